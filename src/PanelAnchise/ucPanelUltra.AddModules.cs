/*
 * Handlers and helpers for a panel view of cabinets, board slots and repeaters, which read and
 * write one node's records in _Ram_Globale, addressed by _A[0] and _A[1]. Selection is passed by
 * colour. A handler paints the target button with praesidia_color_secondary, and an add method
 * then scans for that colour, records the cabinet and slot, and repaints the button. _Main._select
 * is set to 1 while an add dialog is open, and it blocks module opening until the add finishes.
 * Navigation pushes the current dock Tag onto _Main.percorso and then asks _Main.AggiungiControl
 * for the target control, passing _A. A Tag of "0" marks an empty board or repeater slot.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucPanelUltra : UserControl
    {
        /// <summary>
        /// A click on a board slot adds a module if the slot is empty and opens it if the slot is
        /// occupied.
        /// </summary>
        public void board_Click(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            // Tag "0" is the empty-slot value that deleteCard writes back, so a cleared slot
            // returns to the add path.
            if (bus_selected.Tag.ToString() == "0")
            {
                openDialogExpressModule(bus_selected);
            }
            else
            {
                // _select stays 1 only while an add dialog is running, so this stops a second
                // click from opening a module in the middle of an add.
                if (_Main._select == 0)
                {
                    openModule(bus_selected.Tag.ToString(), bus_selected.AccessibleName);
                }
            }
        }
        /// <summary>
        /// Context-menu version of the add path; unlike board_Click it does not check the Tag, so
        /// in demo mode an occupied slot can also be chosen as the target. Outside demo mode it
        /// does nothing.
        /// </summary>
        private void cambiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Button _selectedExpressButton = getButtonFromStripMenu(sender as ToolStripMenuItem);

            if (isDemoMode)
            {
                _selectedExpressButton.BackColor = AnchiseGraphics.praesidia_color_secondary;
                _Main._select = 1;
                addExpressModule();
            }
        }
        /// <summary>
        /// Context-menu open, with the same _select guard as board_Click, so nothing opens while an
        /// add dialog is pending.
        /// </summary>
        private void apriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Main._select == 0)
            {
                Button _selectedExpressButton = getButtonFromStripMenu(sender as ToolStripMenuItem);
                openModule(_selectedExpressButton.Tag.ToString(), _selectedExpressButton.AccessibleName);
            }
        }
        /// <summary>
        /// Deleting goes through deleteCard, which clears the module record or repeater flag that
        /// matches this button.
        /// </summary>
        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Button _selectedExpressButton = getButtonFromStripMenu(sender as ToolStripMenuItem);
            _selectedExpressButton.BackColor = AnchiseGraphics.praesidia_color_secondary;
            deleteCard(_selectedExpressButton);
            // The empty-slot colour replaces the DimGray that deleteCard paints. The null
            // AccessibleName makes openModule skip this slot, and deleteCard's Convert.ToInt32
            // reads the null as 0 on later passes.
            _selectedExpressButton.BackColor = AnchiseGraphics.praesidia_empty_slot;
            _selectedExpressButton.AccessibleName = null;
        }
        /// <summary>
        /// Click on a cabinet case button. A blank case ("Cieca") becomes the target of an add, and
        /// a case that is already fitted opens its configuration control, chosen by AccessibleName.
        /// </summary>
        private void btnUpCase_Click(object sender, EventArgs e)
        {
            Button Case1_selected = (Button)sender;
            Color caseColor = Case1_selected.BackColor;
            // Painting the case with the secondary colour is what aggiungiCpuBck, aggiungiLed and
            // addCPU search for, so this must happen before either add path runs.
            Case1_selected.BackColor = AnchiseGraphics.praesidia_color_secondary;
            // Outside demo mode a blank case can only receive a backup CPU, after the user
            // confirms; in demo mode the cabinet module dialog offers every kind.
            if (Case1_selected.AccessibleName == "Cieca")
            {
                if (!isDemoMode)
                {
                    // All three dialog texts come from the global string table through
                    // CercaStringa; only a Yes answer changes the data.
                    FormDialogQuestion formDlg = new FormDialogQuestion(StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 104, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 105, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 106, true));
                    formDlg.ShowDialog();
                    byte burst1 = 0, burst2 = 0;
                    if (formDlg.DialogResult == DialogResult.Yes)
                    {
                        // Registers the backup CPU in the case marked above, then rebuilds this
                        // panel through AggiungiControl with the refresh flag set, so the new case
                        // content is drawn.
                        aggiungiCpuBck(ref burst1, ref burst2);
                        _Main.A = _A;
                        _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                        _Main.AggiungiControl("ucPanelUltra", "", _Main.A, true);
                    }
                }
                else
                {
                    // _select is raised before the dialog opens; addCabinetModule lowers it again
                    // once the dialog closes.
                    _Main._select = 1;
                    addCabinetModule();
                }
            }
            else
            {
                switch (Case1_selected.AccessibleName)
                {
                    case "CPUFPAMIAS":      //QUANDO VIENE SELEZIONATA LA CPU SI APRE LA FINESTRA PER CONFIGURARLA 
                        //Find the module
                        _A[3] = Convert.ToInt32(Case1_selected.Tag.ToString());
                        // _A[3] now holds the CPU button's Tag as a number. The same array is
                        // copied to _Main.A and handed to the configuration control.
                        _Main.A = _A;
                        _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                        _Main.AggiungiControl("ucCpuFPAMIAS", "ucPanelUltra", _A, false);

                        break;
                    case "CPU":      //QUANDO VIENE SELEZIONATA LA CPU SI APRE LA FINESTRA PER CONFIGURARLA 
                        //Find the module
                        _A[3] = Convert.ToInt32(Case1_selected.Tag.ToString());
                        _Main.A = _A;
                        _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                        _Main.AggiungiControl("ucCpu", "ucPanelUltra", _A, false);
                        break;
                    case "LED":     //INSERISCO I LED
                        // For a LED case the Tag, when present, becomes the LED position in _A[2];
                        // with a null Tag, _A[2] keeps its earlier value.
                        if (Case1_selected.Tag != null)
                            _A[2] = Convert.ToInt32(Case1_selected.Tag.ToString());
                        // The LED control opens only when no enrolled extinguish module is mapped
                        // to this LED position; otherwise the click does nothing.
                        if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(_A[2])))
                        {
                            _Main.A = _A;
                            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                            _Main.AggiungiControl("ucLed", "ucPanelUltra", _A, false);
                        }
                        break;
                    case "CPUBCK":
                        // A backup CPU case does not navigate; it calls the main form's
                        // ScriviCpuBck instead.
                        _Main.ScriviCpuBck();
                        break;
                    default:
                        break;
                }
            }
            // A refused or cancelled add, or a board case opened, leaves no mark for the next add's scan to find.
            Case1_selected.BackColor = caseColor;
        }
        /// <summary>
        /// Direct click on a repeater button; openRepeaterModule decides from the Tag whether to
        /// enroll or to open.
        /// </summary>
        private void btnOpenRepeater_Click(object sender, EventArgs e)
        {
            Button Mt = (Button)sender;
            openRepeaterModule(Mt);
        }
        /// <summary>
        /// Menu variant: it needs a ContextMenuStrip opened over a repeater Button, because
        /// getButtonFromStripMenu casts its SourceControl.
        /// </summary>
        private void btnOpenRepeaterMenu_Click(object sender, EventArgs e)
        {
            Button Mt = getButtonFromStripMenu(sender as ToolStripMenuItem);
            openRepeaterModule(Mt);
        }
        private void addCabinet_Click(object sender, EventArgs e)
        {
            addCabinet();
        }
        /// <summary>
        /// Hover feedback for blank cases only; fitted cases keep their own image.
        /// </summary>
        private void downCase_MouseLeave(object sender, EventArgs e)
        {
            Button caseBtn = (Button)sender;

            if (caseBtn.AccessibleName == "Cieca")
                caseBtn.BackgroundImage = Properties.Resources.cabinet_cieca;
        }
        private void downCase_MouseHover(object sender, MouseEventArgs e)
        {
            Button caseBtn = (Button)sender;
            if (caseBtn.AccessibleName == "Cieca")
                caseBtn.BackgroundImage = Properties.Resources.cabinet_cpu_new;
        }
        /// <summary>
        /// On leave the empty-slot image is set whatever the Tag is.
        /// </summary>
        private void board_MouseLeave(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            bus_selected.BackgroundImage = Properties.Resources.cabinet_slot_vuota;
        }
        /// <summary>
        /// The "add module" image appears only in demo mode and only over an empty slot, the same
        /// cases where board_Click opens the add dialog.
        /// </summary>
        private void board_MouseEnter(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            if (isDemoMode)
            {
                if (bus_selected.Tag.ToString() == "0")
                {
                    bus_selected.BackgroundImage = Properties.Resources.cabinet_add_module;
                }
            }
        }
        /// <summary>
        /// Same hover pair as the board slots, using the PSU 1000 slot images.
        /// </summary>
        private void boardPS1000_MouseLeave(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            bus_selected.BackgroundImage = Properties.Resources.cabinet_slot_PSU100_vuota;
        }
        private void boardPSU1000_MouseEnter(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            if (isDemoMode)
            {
                if (bus_selected.Tag.ToString() == "0")
                {
                    bus_selected.BackgroundImage = Properties.Resources.cabinet_cpu_new;
                }
            }
        }
        /// <summary>
        /// The "new repeater" image is shown only over a slot whose Tag marks it as not enrolled.
        /// </summary>
        private void btnAddRepeater_MouseMove(object sender, MouseEventArgs e)
        {
            Button BtnRepeater = (Button)sender;
            if (BtnRepeater.Tag.ToString() == "0")
                BtnRepeater.BackgroundImage = Properties.Resources.cabinet_repeater_new;
        }
        /// <summary>
        /// Restores the empty or the enrolled repeater image from the Tag; refreshRepeater sets the
        /// Tag to "1". The catch discards any exception, such as one from a null Tag.
        /// </summary>
        private void btnAddRepeater_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Button btnRepeater = (Button)sender;
                if (btnRepeater.Tag.ToString() == "0")
                {
                    btnRepeater.BackgroundImage = Properties.Resources.cabinet_repeater_empty;
                }
                else
                {
                    btnRepeater.BackgroundImage = Properties.Resources.cabinet_repeater;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same Tag-driven restore for the add-cabinet buttons, with exceptions discarded.
        /// </summary>
        private void addCabinet_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Button AddCabinet = (Button)sender;
                if (AddCabinet.Tag.ToString() == "0")
                {
                    AddCabinet.BackgroundImage = Properties.Resources.cabinet_empty_IAS;
                }
                else
                {
                    AddCabinet.BackgroundImage = Properties.Resources.cabinet_vuota_IAS;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The hover image is applied only while the button is visible; addCabinet hides each add
        /// button once its cabinet is shown.
        /// </summary>
        private void addCabinet_MouseMove(object sender, EventArgs e)
        {
            Button AddCabinet = (Button)sender;
            if (AddCabinet.Visible)
                AddCabinet.BackgroundImage = Properties.Resources.cabinet_new;
        }

        /// <summary>
        /// Runs the express-module dialog (type 8), then places the chosen module into the board
        /// slot that the caller marked with the secondary colour.
        /// </summary>
        public void addExpressModule()
        {
            FormAddObject formadder = new FormAddObject(this._Ram_Globale, _Main._DatiGlobali, _Main.A, false);
            formadder.type = 8;   //8 type for Express
            formadder.ShowDialog();
            // The dialog is modal, so by this point the user has finished and module opening can
            // be unblocked.
            _Main._select = 0;
            byte Burst1 = 0;
            byte Burst2 = 0;
            string NameModule = "";
            // addCanModule finds the marked board and returns its cabinet and position; an empty
            // name means no board was marked.
            addCanModule(ref Burst1, ref Burst2, ref NameModule);
            // formadder.index is the dialog's choice of module; the main form inserts it at the
            // cabinet and position found above.
            if (NameModule != "")
                _Main.AggiungiModuloCanInPosition(formadder.index, Burst1, Burst2);
            formadder.Dispose();
            // The panel is rebuilt after every add attempt, including one where no slot was found.
            _Main.AggiungiControl("ucPanelUltra", "", _Main.A, true);
        }
        /// <summary>
        /// Runs the cabinet module dialog (type 6) and fills the case that btnUpCase_Click marked
        /// with the secondary colour.
        /// </summary>
        public void addCabinetModule()
        {
            FormAddObject formadder = new FormAddObject(this._Ram_Globale, _Main._DatiGlobali, _Main.A, false);
            formadder.type = 6;   //6 type for Cabinet
            formadder.ShowDialog();
            _Main._select = 0;
            byte Burst1 = 0;
            byte Burst2 = 0;
            // Dialog index to action: 0 adds a LED without a printer, 1 a LED with a printer, 2 a
            // CPU, 3 a LED without a printer, and 4 a backup CPU. Each action scans for the marked
            // case.
            switch (formadder.index)
            {
                case 0: //LED
                    aggiungiLed(ref Burst1, ref Burst2, false);
                    break;
                case 1: //LED+PRINTER
                    aggiungiLed(ref Burst1, ref Burst2, true);
                    break;
                case 2: //CPU
                    addCPU(ref Burst1, ref Burst2);
                    break;
                case 3: //CPUFPAMIAS
                    aggiungiLed(ref Burst1, ref Burst2, false);
                    break;
                case 4: //CPUBCK
                    aggiungiCpuBck(ref Burst1, ref Burst2);
                    break;
                default:
                    // Any other index returns at once, so the panel is not rebuilt and formadder
                    // is not disposed on this path.
                    return;
            }
            formadder.Dispose();
            _Main.AggiungiControl("ucPanelUltra", "", _Main.A, true);
        }
        /// <summary>
        /// Reveals the next hidden cabinet panel in the order 1, 2, 3 and adds 370 pixels of height
        /// for each one. It hides the add button just used and shows the next one. Once cabinet 3
        /// is visible, further calls change nothing.
        /// </summary>
        public void addCabinet()
        {
            if (pnlCabinet1.Visible == false)
            {
                this.addCabinet1.Visible = false;
                this.addCabinet2.Visible = true;
                this.pnlCabinet1.Visible = true;
                this.Height += 370;
            }
            else
            {
                if (pnlCabinet2.Visible == false)
                {
                    this.addCabinet2.Visible = false;
                    this.addCabinet3.Visible = true;
                    this.pnlCabinet2.Visible = true;
                    this.Height += 370;
                }
                else
                {
                    // The last cabinet has no following add button to show.
                    if (pnlCabinet3.Visible == false)
                    {
                        this.addCabinet3.Visible = false;
                        this.pnlCabinet3.Visible = true;
                        this.Height += 370;
                    }
                }
            }
        }
        /// <summary>
        /// Scans the Buttons inside each top-level Panel for one whose name contains "btnBord" and
        /// which is painted with the secondary colour. It returns that button's name, and the
        /// cabinet and position parsed from it. If none is found, the refs are left unchanged and
        /// nameMod is "".
        /// </summary>
        public void addCanModule(ref byte Cabinet, ref byte Position, ref string nameMod)
        {
            string selectedButtonName = "";
            foreach (Control p in this.Controls)
            {
                if (p is Panel)
                {
                    foreach (Control ctrl in p.Controls)
                    {
                        if (ctrl is Button)
                        {
                            if (ctrl.Name.Contains("btnBord") && ctrl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                            {
                                selectedButtonName = ctrl.Name;
                                // This break leaves only the inner loop, so the remaining panels
                                // are still scanned and a marked board in a later panel replaces
                                // the earlier match.
                                break;
                            }

                        }
                    }
                }
            }
            nameMod = selectedButtonName;
            if (selectedButtonName != "")
            {
                // The last character of the name is the cabinet, and the character three from the
                // end, minus one, is the position. For a name ending in "3_1", Cabinet is 1 and
                // Position is 2. Both characters must be digits, and the position digit must be at
                // least 1 or the byte conversion throws.
                Cabinet = Convert.ToByte(selectedButtonName.Substring(selectedButtonName.Length - 1, 1));
                Position = Convert.ToByte(Convert.ToByte(selectedButtonName.Substring(selectedButtonName.Length - 3, 1)) - 1);
            }
        }
        /// <summary>
        /// Enrolls the first repeater, in RepeaterList order, whose flag is 0 and whose id (taken
        /// from the button's AccessibleName) is not 0. It then redraws the repeater buttons. A bad
        /// AccessibleName or an out-of-range id is caught and written to the console.
        /// </summary>
        public void addRepeater()
        {
            try
            {
                foreach (Button m in RepeaterList)
                {
                    int idrep = Convert.ToInt32(m.AccessibleName);
                    // Id 0 is never enrolled here; openRepeaterModule also starts its search at 1.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[idrep].Flag.Enrolled == 0 && idrep != 0)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[idrep].Flag.Enrolled = 1;  //  ENROLLED
                        break;
                    }
                }
                // The redraw runs even when no repeater was free, so the buttons always match the
                // current flags.
                refreshRepeater();
            }
            catch (Exception err)
            {
                Console.Write("ERROR LOG | " + this.GetType().BaseType.Name + " - " + err.ToString());
            }
        }
        /// <summary>
        /// Shows each repeater button whose flag equals 1, with the enrolled image, and sets its
        /// Tag to "1". Buttons for repeaters that are not enrolled are left as they are.
        /// </summary>
        public void refreshRepeater()
        {
            try
            {
                foreach (Button m in RepeaterList)
                {
                    int idrep = Convert.ToInt32(m.AccessibleName);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[idrep].Flag.Enrolled == 1)
                    {
                        m.BackgroundImage = Properties.Resources.cabinet_repeater;
                        // Tag "1" is what the hover handlers and openRepeaterModule read as
                        // enrolled.
                        m.Tag = "1";
                        m.Visible = true;
                    }
                }
            }
            catch (Exception err)
            {
                Console.Write("ERROR LOG | " + this.GetType().BaseType.Name + " - " + err.ToString());
            }
        }
        /// <summary>
        /// Scans cabinets 0 to 3, checking the upper case before the lower one, and marks the first
        /// case painted with the secondary colour as an FPMnull position. Cases that do not exist
        /// in the form are skipped, and if nothing is marked the refs keep the caller's values.
        /// </summary>
        public void aggiungiFPMNULL(ref byte Cabinet, ref byte Slot)
        {

            for (byte i = 0; i < 4; i++)
            {
                if (this.Controls.Find("btnUpCase_" + i, true).Length > 0)
                {
                    Button lbl = (Button)this.Controls.Find("btnUpCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        // Each cabinet owns two FPMnull entries: the upper case is i*2 and the
                        // lower case is i*2+1. A marked btnDownCase_2 therefore fills FPMnull[5]
                        // with Slot 1 and returns Cabinet 2.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(i * 2)].presente = true;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(i * 2)].Slot = 0;
                        Cabinet = i;
                        Slot = 0;
                        // Repainting to DimGray removes the mark, so a later scan does not reuse
                        // this case.
                        lbl.BackColor = Color.DimGray;
                        return;
                    }
                }
                if (this.Controls.Find("btnDownCase_" + i, true).Length > 0)
                {
                    Button lbl = (Button)this.Controls.Find("btnDownCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(i * 2) + 1].presente = true;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(i * 2) + 1].Slot = 1;
                        Cabinet = i;
                        Slot = 1;
                        lbl.BackColor = Color.DimGray;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Same upper-then-lower scan over cabinets 0 to 3. The first marked case becomes the
        /// node's backup CPU position, and the method returns at once.
        /// </summary>
        public void aggiungiCpuBck(ref byte Cabinet, ref byte Slot)
        {
            bool trovato = false;
            for (byte i = 0; i < 4; i++)
            {
                if (this.Controls.Find("btnUpCase_" + i, true).Length > 0)
                {
                    Button lbl = (Button)this.Controls.Find("btnUpCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = true;
                        // WriteProgram is reset to false for every newly placed backup CPU.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = i;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 0;
                        Cabinet = i;
                        Slot = 0;
                        lbl.BackColor = Color.DimGray;
                        trovato = true;
                        return;
                    }
                }
                if (this.Controls.Find("btnDownCase_" + i, true).Length > 0)
                {
                    Button lbl = (Button)this.Controls.Find("btnDownCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = true;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = i;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 1;
                        Cabinet = i;
                        Slot = 1;
                        lbl.BackColor = Color.DimGray;
                        trovato = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Finds the marked case with the same scan, then enrolls the first free LED module (of
        /// entries 0 to 6) at that cabinet and slot. If all seven are enrolled, no LED record is
        /// written, but the panel info step below still runs.
        /// </summary>
        public void aggiungiLed(ref byte Cabinet, ref byte Slot, bool printer)
        {
            Button lbl = null;
            bool trovato = false;
            for (byte i = 0; i < 4; i++)
            {
                if (this.Controls.Find("btnUpCase_" + i, true).Length > 0)
                {
                    lbl = (Button)this.Controls.Find("btnUpCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = i;
                        Slot = 0;
                        lbl.BackColor = Color.DimGray;
                        trovato = true;
                        break;
                    }
                }
                if (this.Controls.Find("btnDownCase_" + i, true).Length > 0)
                {
                    lbl = (Button)this.Controls.Find("btnDownCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = i;
                        Slot = 1;
                        lbl.BackColor = Color.DimGray;
                        trovato = true;
                        break;
                    }
                }
            }
            if (trovato)
            {
                int index = -1;
                for (int i = 0; i < 7; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 0)
                    {
                        index = i;
                        break;
                    }
                }
                if (index >= 0)
                {
                    // In the LED record the cabinet number is stored in SLot and the upper/lower
                    // slot in Position; addCPU and deleteCard use the fields the same way.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].BoardCfg.Position = Slot;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].HasPrinter = Convert.ToByte(printer);
                }
                // When the LED takes the upper case of cabinet 0, the panel info is set to cabinet
                // 0, slot 1.
                if (Cabinet == 0 && Slot == 0)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 1;
                }
            }
        }
        /// <summary>
        /// Like the other scans, this picks the selected case. The panel info then points to it.
        /// </summary>
        public void addCPU(ref byte Cabinet, ref byte Slot)
        {
            bool trovato = false;
            Button lbl = null;
            for (byte i = 0; i < 4; i++)
            {
                if (this.Controls.Find("btnUpCase_" + i, true).Length > 0)
                {
                    lbl = (Button)this.Controls.Find("btnUpCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = i;
                        Slot = 0;
                        lbl.BackColor = Color.DimGray;
                        trovato = true;
                        break;
                    }
                }
                if (this.Controls.Find("btnDownCase_" + i, true).Length > 0)
                {
                    lbl = (Button)this.Controls.Find("btnDownCase_" + i, true)[0];
                    if (lbl.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = i;
                        Slot = 1;
                        lbl.BackColor = Color.DimGray;
                        trovato = true;
                        break;
                    }
                }
            }
            // When no case is marked, neither the panel info nor the LED records are touched.
            if (trovato)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = Cabinet;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = Slot;
                int index = -1;
                // set empty slots for the led/printer in the selected position
                for (int i = 0; i < 7; i++)
                {
                    // An enrolled LED module whose SLot and Position match the case the CPU just
                    // took is unenrolled and its place zeroed, so the case holds only the CPU.
                    // LEDs in other cases keep their records.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.SLot == Cabinet && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.Position == Slot)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[i].BoardCfg.Position = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears the node record behind a board or repeater button and resets the button. _select
        /// is lowered first, so modules can be opened again afterwards.
        /// </summary>
        public void deleteCard(Button button)
        {
            _Main._select = 0;
            foreach (Button m in ExpressModuleList)
            {
                // _A[3] is overwritten for every button in the list, not only the match, so after
                // the loop it holds the last button's AccessibleName value. A null AccessibleName
                // converts to 0.
                _A[3] = Convert.ToInt32(m.AccessibleName);
                if (m == button)
                {

                    // The Tag is the module kind, the same code openModule uses. Kinds stored in
                    // arrays are indexed by _A[3]; kinds that have one record per node are cleared
                    // directly. Any Tag without a case leaves the records alone, but the button is
                    // still reset below.
                    switch (m.Tag.ToString())
                    {
                        case "2":       //LOOP
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "4":       //HORNETS
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position = 0;
                            break;
                        case "3":       // NACS     
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "8":       // MODULO I/O
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "5":       // MODULO REle
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "1":       //PSU
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.Position = 0;
                            break;
                        // A dialer slot clears both the Dialer and the Dialer4G records.
                        case "7":       // Dialer
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.Position = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.Position = 0;
                            break;
                        case "10":       //Lan
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.Position = 0;
                            break;
                        case "11":      //Extinguish
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "13":      //IFAME VAC
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.Position = 0;
                            break;
                        case "15":      //IFAME AMP
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "16":      //IFAMIDANET
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.Position = 0;
                            break;
                        case "17":      //IFAMFFT
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardCfg.Position = 0;
                            break;
                    }
                    // Tag "0" makes board_Click and the hover handlers treat the slot as empty
                    // from now on.
                    m.BackColor = Color.DimGray;
                    m.Tag = "0";
                    m.Image = null;
                    m.Text = "";

                }
            }
            // A repeater button is hidden, and its flag is cleared only if it was exactly 1. The
            // loop stops at the first match.
            foreach (Button m in RepeaterList)
            {
                if (m == button)
                {
                    m.Visible = false;

                    int idrep = Convert.ToInt32(m.AccessibleName);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[idrep].Flag.Enrolled == 1)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[idrep].Flag.Enrolled = 0;
                    break;
                }
            }
        }
        /// <summary>
        /// Marks the empty board as the target and runs the express dialog, in demo mode only;
        /// addExpressModule finds the target again through the colour mark.
        /// </summary>
        private void openDialogExpressModule(Button bus_selected)
        {
            if (isDemoMode)
            {
                bus_selected.BackColor = AnchiseGraphics.praesidia_color_secondary;
                _Main._select = 1;
                addExpressModule();
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// An unenrolled repeater slot in demo mode sets bit 0 on the first repeater (from index 1)
        /// whose bit 0 is clear. An enrolled slot opens the repeater control whatever the mode. An
        /// unenrolled slot outside demo mode does nothing.
        /// </summary>
        private void openRepeaterModule(Button mt)
        {
            if (mt.Tag.ToString() == "0" && isDemoMode)     // NOT ENROLLED
            {
                // The search stops after the first repeater it enrolls, so each click adds at most
                // one.
                for (int i = 1; i < _Ram_Globale.LanCluster[0].Nodo[_Main.A[1]].Repeater.Length; i++)
                {
                    //  Se il flag di enroll del repeater è impostato controllo il successivo altrimenti setto il bit di enroll
                    if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Repeater[i].Flag.Enrolled, 0))
                    {
                        _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Repeater[i].Flag.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Repeater[i].Flag.Enrolled, 0, true);
                        break;
                    }
                }
            }
            else
            {
                // The repeater index comes from the button's AccessibleName and is passed through
                // _Main.IndexRepeater, not through _A.
                if (mt.Tag.ToString() != "0")
                {
                    int index = Convert.ToInt32(mt.AccessibleName);
                    _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                    _Main.IndexRepeater = index;
                    _Main.AggiungiControl("ucRepeater", "ucPanelUltra", _A, false);
                }
            }
        }
        /// <summary>
        /// Maps a board Tag to the name of the control that configures that module kind, puts the
        /// module index from accessible_name into _A[3], and asks the main form to show that
        /// control.
        /// </summary>
        private void openModule(string module_id, string accessible_name)
        {
            // A null name is what eliminaToolStripMenuItem leaves on a deleted slot, so such a
            // slot opens nothing.
            if (accessible_name != null)
            {
                string ModuleControl = "";
                // The current dock Tag is pushed before the switch, so the entry is added
                // whichever Tag arrives.
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _A[3] = Convert.ToInt32(accessible_name);
                switch (module_id)       //empty slot 0
                {
                    case "1":       //PSU
                        ModuleControl = "ucPsu";
                        break;
                    case "2":       //LOOP
                        ModuleControl = "ucModuleLoop";
                        break;
                    case "3":
                        ModuleControl = "ucNac";    //NACS
                        break;
                    case "4":       //HORNETS
                        ModuleControl = "ucHornet";
                        break;
                    case "5":       //RELE
                        ModuleControl = "ucRele";
                        break;
                    case "7":       //DIALER
                        ModuleControl = "ucDialer";
                        break;
                    case "8":       //MODULO I/O
                        ModuleControl = "ucIO16";
                        break;
                    case "10":     //LAN CPU
                        ModuleControl = "ucLan";
                        break;
                    case "11":      //ESTINZIONE
                        ModuleControl = "ucEstinzione";
                        break;
                    case "12":     //PSU 1000
                        ModuleControl = "ucPsu1000";
                        break;
                    case "13":      //IFAME VAC
                        ModuleControl = "ucIFAMEVAC";
                        break;
                    case "15":      //IFAME AMP
                        ModuleControl = "ucIFAMAMP";
                        break;
                    case "16":      //IFAMIDANET
                        ModuleControl = "ucIFAMIDANET";
                        break;
                    case "17":      //IFAMFFT
                        ModuleControl = "ucIFAMFFT";
                        break;
                    default:
                        break;
                }
                // Tags with no case, such as "0" for an empty slot, leave ModuleControl empty, and
                // no control is shown.
                if (ModuleControl != "")
                    _Main.AggiungiControl(ModuleControl, "ucPanelUltra", _A, false);
            }
        }
        /// <summary>
        /// Returns the Button over which the context menu was opened, or null when the item has no
        /// ContextMenuStrip owner. Callers dereference the result without checking it, and the cast
        /// needs the source control to be a Button.
        /// </summary>
        private Button getButtonFromStripMenu(ToolStripMenuItem menuItem)
        {
            // Retrieve the ContextMenuStrip that owns this ToolStripMenuItem
            if (menuItem!= null)
            {
                ContextMenuStrip owner = menuItem.Owner as ContextMenuStrip;
                if (owner != null)
                {
                    // Return the control that is associated with this ContextMenuStrip
                    return (Button)owner.SourceControl;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns false when an enrolled extinguish module is mapped to this LED position, and
        /// true otherwise. Extinguish entries are grouped five per position: indices 0 to 4 belong
        /// to LED 0, 5 to 9 to LED 1, and so on. The node comes from _A[0] and _A[1], and the loop
        /// checks indices 0 to 23.
        /// </summary>
        public bool isLedOrEstinzione(byte Cluster, byte Panel, byte led)
        {
            for (int i = 0; i < 24; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    // With led = 2 and Extinguish[12] enrolled, the clause 10 <= i < 15 with 2 <=
                    // led < 3 holds, so the method returns false and btnUpCase_Click does not open
                    // the LED control.
                    if ((i < 5 && led < 1) || (i >= 5 && i < 10 && led >= 1 && led < 2) || (i >= 10 && i < 15 && led >= 2 && led < 3) || (i >= 15 && i < 20 && led >= 3 && led < 4)
                        || (i >= 20 && i < 25 && led >= 4 && led < 5) || (i >= 25 && i < 30 && led >= 5 && led < 6) || (i >= 30 && i < 35 && led >= 6 && led < 7))
                        return false;
                }
            }
            return true;
        }
        private int trovaPsuFree()
        {
            int index = -1;

            return index;
        }
        private int trovaLoopModuleFree()
        {
            int index = -1;
            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg.Length; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                }
            }
            return index;
        }
        private int trovaNacModuleFree()
        {
            int index = -1;
            return index;
        }
        private int trovaHornetModuleFree()
        {
            int index = -1;
            return index;
        }
        private int trovaReleModuleFree()
        {
            int index = -1;
            return index;
        }

        /// <summary>
        /// Removes the selection colour from occupied boards, then resets both cases of cabinet 0
        /// to the primary colour. Empty boards that carry the mark keep their colour.
        /// </summary>
        public void ClearSelection()
        {
            for (int i = 1; i <= 8; i++)
            {
                // Find(...)[0] needs every one of btnBord1 to btnBord8 to exist somewhere under
                // this control; a missing one throws here.
                Button bus_selected = (Button)this.Controls.Find("btnBord" + i, true)[0];
                if (bus_selected.Tag.ToString() != "0")
                {
                    if (bus_selected.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        bus_selected.BackColor = AnchiseGraphics.praesidia_color_primary;
                    }
                }
            }
            // Only cabinet 0's case buttons are reset; the case buttons of other cabinets keep
            // whatever colour they have.
            btnUpCase_0.BackColor = AnchiseGraphics.praesidia_color_primary;
            btnDownCase_0.BackColor = AnchiseGraphics.praesidia_color_primary;
        }
    }
}
