/*
 * Lets the user lay out a panel node's cabinets, express boards and repeaters, and open the editor
 * for any board. A slot or cabinet half is chosen by painting its button with
 * praesidia_color_secondary. The add routines then scan the controls for that colour, write the
 * matching entry in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]] and paint the button DimGray. A
 * button's Tag holds the board type id, with "0" for an empty slot, and its AccessibleName holds
 * the index into that type's array, which is copied into _A[3] before a board is opened.
 * _Main._select is 1 while an add dialog is open and 0 after it, and board clicks and the open
 * menu only open editors while it is 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucPanel : UserControl
    {
        /// <summary>
        /// An empty slot (Tag "0") starts the add flow. A filled slot opens its editor.
        /// </summary>
        public void board_Click(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            if (bus_selected.Tag.ToString() == "0")
            {

                openDialogExpressModule(bus_selected);

            }
            else
            {
                // While an add has set _Main._select to 1, clicking a filled board does nothing.
                if (_Main._select == 0)
                {
                    openModule(bus_selected.Tag.ToString(), bus_selected.AccessibleName);
                }
            }
        }

        /// <summary>
        /// This is the context-menu route into the same add flow as clicking an empty slot. The
        /// slot is marked with the selection colour so that addCanModule can find it after the
        /// dialog closes.
        /// </summary>
        private void cambiaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The button is the menu's source control. It is null when the item was not raised
            // from a ContextMenuStrip.
            Button bus_selected = getButtonFromStripMenu(sender as ToolStripMenuItem);

            // Outside isDemoMode this menu item does nothing.
            if (!isDemoMode)
            {

                return;
            }

            else
            {

                bus_selected.BackColor = AnchiseGraphics.praesidia_color_secondary;
                _Main._select = 1;
                addExpressModule();
            }
        }

        /// <summary>
        /// Opens the right-clicked board's editor, but not while an add is in progress (_select is
        /// 1).
        /// </summary>
        private void apriToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Main._select == 0)
            {

                Button bus_selected = getButtonFromStripMenu(sender as ToolStripMenuItem);

                openModule(bus_selected.Tag.ToString(), bus_selected.AccessibleName);

            }
        }

        private void eliminaToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // deleteCard finds the board by reference in its lists, not by colour, so the marking
            // that follows only changes how the button looks.
            Button bus_selected = getButtonFromStripMenu(sender as ToolStripMenuItem);

            bus_selected.BackColor = AnchiseGraphics.praesidia_color_secondary;

            // deleteCard paints the button DimGray. The two lines after it replace that with the
            // empty-slot colour.
            deleteCard(bus_selected);

            bus_selected.BackColor = AnchiseGraphics.praesidia_empty_slot;
            // A null AccessibleName makes openModule ignore this slot until a new board fills it.
            bus_selected.AccessibleName = null;

        }

        /// <summary>
        /// Handles a click on either half of a cabinet case. The colour is saved and the half is
        /// marked with the selection colour so that the aggiungi/add routines, which scan every
        /// case button for that colour, pick this half. The saved colour is put back at the end
        /// whichever branch ran.
        /// </summary>
        private void btnUpCase_Click(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            Color caseColor = bus_selected.BackColor;

            bus_selected.BackColor = AnchiseGraphics.praesidia_color_secondary;

            // A "Cieca" half takes a new board. Any other AccessibleName names the board already
            // shown there.
            if (bus_selected.AccessibleName == "Cieca")
            {


                // Outside isDemoMode only cpuBck can be placed, after a yes/no question whose
                // texts are strings 104 to 106 of group 301.
                if (!isDemoMode)
                {

                    FormDialogQuestion question = new FormDialogQuestion(StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 104, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 105, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 106, true));
                    question.ShowDialog();
                    byte slot = 0;
                    byte cabinet = 0;

                    if (question.DialogResult == DialogResult.Yes)
                    {


                        // Records cpuBck at the half found by colour, which is this one. The
                        // DimGray it paints is undone by the restore at the end.
                        aggiungiCpuBck(ref cabinet, ref slot);


                        // Hands _A to _Main, pushes the current dock tag onto percorso and reloads
                        // the panel view so the new board is drawn.
                        _Main.A = _A;
                        _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                        _Main.AggiungiControl("ucPanel", "", _Main.A, true);

                    }

                }

                else
                {
                    // In isDemoMode the board type is chosen in addCabinetModule's dialog. That
                    // method sets _select back to 0 once the dialog closes.
                    _Main._select = 1;
                    addCabinetModule();
                }
            }

            else
            {
                switch (bus_selected.AccessibleName)
                {
                    case "CPU":

                        // For a CPU half, the Tag carries the index that is copied into _A[3]
                        // before ucCpu opens.
                        _A[3] = Convert.ToInt32(bus_selected.Tag.ToString());
                        _Main.A = _A;
                        _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                        _Main.AggiungiControl("ucCpu", "ucPanel", _A, false);

                        break;

                    case "LED":

                        // The LED index goes into _A[2]. With a null Tag the previous _A[2] is
                        // kept.
                        if (bus_selected.Tag != null)
                            _A[2] = Convert.ToInt32(bus_selected.Tag.ToString());

                        // ucLed opens only when isLedOrEstinzione finds no enrolled Extinguish
                        // board in this LED's block of five.
                        if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(_A[2])))
                        {
                            _Main.A = _A;
                            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                            _Main.AggiungiControl("ucLed", "ucPanel", _A, false);
                        }

                        break;

                    case "CPUBCK":

                        // A cpuBck half opens no view. Unlike the other cases, it pushes nothing
                        // onto percorso.
                        _Main.ScriviCpuBck();

                        break;

                }

            }
            // A refused or cancelled add, or a board half opened, leaves no mark for the next add's scan to find.
            bus_selected.BackColor = caseColor;
        }


        /// <summary>
        /// Both the click and the menu go through openRepeaterModule, which either enrols a
        /// repeater or opens it, depending on the Tag.
        /// </summary>
        private void btnOpenRepeater_Click(object sender, EventArgs e)
        {

            Button repeater_selected = (Button)sender;

            openRepeaterModule(repeater_selected);
        }

        private void btnOpenRepeaterMenu_Click(object sender, EventArgs e)
        {

            Button repeater_selected = getButtonFromStripMenu(sender as ToolStripMenuItem);


            openRepeaterModule(repeater_selected);
        }

        private void addCabinet_Click(object sender, EventArgs e)
        {

            addCabinet();

        }

        #region layout

        //Resettaggio layout
        private void downCase_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the plain image that MouseHover swapped in, and only on "Cieca" halves.
            Button bus_selected = (Button)sender;
            if (bus_selected.AccessibleName == "Cieca")
            {
                bus_selected.BackgroundImage = Properties.Resources.cabinet_cieca;
            }
        }

        //se il cabinet è vuoto effetto hover
        private void downCase_MouseHover(object sender, MouseEventArgs e)
        {
            Button bus_selected = (Button)sender;
            // Only an empty half shows the hover preview.
            if (bus_selected.AccessibleName != "Cieca")
            {

                return;
            }

            bus_selected.BackgroundImage = Properties.Resources.cabinet_cpu_new;
        }

        //slot vuota
        private void board_MouseLeave(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            // Resets to the empty-slot background image whatever the Tag.
            bus_selected.BackgroundImage = Properties.Resources.cabinet_slot_vuota;
        }

        //se nessun modulo è in hover slot vuota+cross se il la modalità è modifica
        private void board_MouseEnter(object sender, EventArgs e)
        {
            Button bus_selected = (Button)sender;
            // The add preview shows only in isDemoMode and only on an empty (Tag "0") slot, which
            // matches when board_Click starts an add.
            if (!isDemoMode || bus_selected.Tag.ToString() != "0")
            {

                return;
            }

            bus_selected.BackgroundImage = Properties.Resources.cabinet_add_module;
        }

        private void btnAddRepeater_MouseMove(object sender, MouseEventArgs e)
        {
            Button btnAddRepeater = (Button)sender;
            // Only a repeater position with Tag "0" shows the preview.
            if (btnAddRepeater.Tag.ToString() == "0")
                btnAddRepeater.BackgroundImage = Properties.Resources.cabinet_repeater_new;
        }

        //resettaggio layout
        private void btnAddRepeater_MouseLeave(object sender, EventArgs e)
        {
            // Exceptions here, for example from a null Tag, are swallowed.
            try
            {

                Button btnAddRepeater = (Button)sender;

                // Tag "0" marks a repeater position that is not enrolled. refreshRepeater sets it
                // to "1" once the repeater is enrolled.
                if (btnAddRepeater.Tag.ToString() == "0")

                {
                    btnAddRepeater.BackgroundImage = Properties.Resources.cabinet_repeater_empty;
                }
                else
                {
                    btnAddRepeater.BackgroundImage = Properties.Resources.cabinet_repeater;
                }
            }
            catch (Exception) { }
        }

        //resettaggio layout
        private void addCabinet_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                Button bus_selected = (Button)sender;
                // Tag "0" chooses the empty-cabinet image, and any other Tag the other one.
                if (bus_selected.Tag.ToString() == "0")

                {
                    bus_selected.BackgroundImage = Properties.Resources.cabinet_empty;
                }
                else
                {
                    bus_selected.BackgroundImage = Properties.Resources.cabinet_vuota;
                }
            }
            catch (Exception) { }
        }

        //changement layout del foglino
        private void addCabinet_MouseMove(object sender, EventArgs e)
        {
            Button addCabinet = (Button)sender;
            if (addCabinet.Visible)
                addCabinet.BackgroundImage = Properties.Resources.cabinet_new;
        }

        #endregion

        #region inserimento/cancellazione cards

        /// <summary>
        /// A modal dialog of type 5 picks a board type. Afterwards addCanModule finds the slot
        /// button still painted with the selection colour and, if one is found, _Main places
        /// form.index at that cabinet and slot. The panel view is reloaded even when no slot was
        /// marked.
        /// </summary>
        public void addExpressModule()
        {
            FormAddObject form = new FormAddObject(_Ram_Globale, _Main._DatiGlobali, _Main.A, false);
            form.type = 5;
            form.ShowDialog();
            // _select goes back to 0 before the scan, so board clicks work again whatever the
            // outcome.
            _Main._select = 0;
            byte cabinet = 0;
            byte slot = 0;
            string nameMod = "";
            addCanModule(ref cabinet, ref slot, ref nameMod);

            // An empty name means no slot was marked, so nothing is placed.
            if (nameMod != "")
                _Main.AggiungiModuloCanInPosition(form.index, cabinet, slot);
            form.Dispose();
            _Main.AggiungiControl("ucPanel", "", _Main.A, true);


        }

        /// <summary>
        /// A dialog of type 6 picks what goes into the marked cabinet half. Index 0 and 3 add an
        /// LED board without printer, 1 adds one with printer, 2 adds a CPU and 4 adds a cpuBck.
        /// Each helper finds the half by its colour and paints it DimGray.
        /// </summary>
        public void addCabinetModule()
        {
            FormAddObject form = new FormAddObject(_Ram_Globale, _Main._DatiGlobali, _Main.A, false);
            form.type = 6;
            form.ShowDialog();
            _Main._select = 0;
            byte cabinet = 0;
            byte slot = 0;
            switch (form.index)
            {
                case 0:
                    aggiungiLed(ref cabinet, ref slot, false);
                    break;
                case 1:
                    //led
                    aggiungiLed(ref cabinet, ref slot, true);
                    break;
                case 2:
                    //cpu
                    addCPU(ref cabinet, ref slot);
                    break;

                case 3:

                    aggiungiLed(ref cabinet, ref slot, false);
                    break;
                case 4:

                    aggiungiCpuBck(ref cabinet, ref slot);
                    break;
                // Any other form.index returns at once and skips both Dispose and the reload.
                default:
                    return;
            }


            form.Dispose();
            _Main.AggiungiControl("ucPanel", "", _Main.A, true);
        }


        /// <summary>
        /// Shows the first hidden cabinet panel, in the order 1, 2, 3, and swaps in the next add
        /// button. The control grows by 370 pixels for each cabinet shown. Once all three are
        /// visible, a call does nothing.
        /// </summary>
        public void addCabinet()
        {
            if (!pnlCabinet1.Visible)
            {
                addCabinet1.Visible = false;
                addCabinet2.Visible = true;
                pnlCabinet1.Visible = true;

                this.Height += 370;
            }
            else if (!pnlCabinet2.Visible)
            {
                addCabinet2.Visible = false;
                addCabinet3.Visible = true;
                pnlCabinet2.Visible = true;

                this.Height += 370;
            }
            else if (!pnlCabinet3.Visible)
            {
                addCabinet3.Visible = false;
                pnlCabinet3.Visible = true;
                this.Height += 370;
            }
        }

        /// <summary>
        /// Looks through each Panel directly on this control for a Button whose name contains
        /// "btnBord" and which has the selection colour. The break leaves only the inner loop, so a
        /// match in a later panel replaces an earlier one. nameMod is "" when nothing is marked,
        /// and Cabinet and Position then stay as passed.
        /// </summary>
        public void addCanModule(ref byte Cabinet, ref byte Position, ref string nameMod)
        {


            string name = "";

            foreach (Control control in this.Controls)
            {
                if (control is Panel)
                {
                    foreach (Control c in control.Controls)
                    {
                        if (c is Button && c.Name.Contains("btnBord") && c.BackColor == AnchiseGraphics.praesidia_color_secondary)
                        {
                            name = c.Name;
                            break;
                        }
                    }
                }
            }
            nameMod = name;
            if (name != "")
            {

                // Cabinet is the name's last character, and Position is the character two before
                // it minus one. A name ending "4_2" gives Cabinet 2 and Position 3. Both
                // characters must be digits, or Convert.ToByte throws.
                Cabinet = Convert.ToByte(name.Substring(name.Length - 1, 1));
                Position = Convert.ToByte(Convert.ToByte(name.Substring(name.Length - 3, 1)) - 1);
            }
        }

        /// <summary>
        /// Enrols the first listed repeater whose index is not 0 and whose Enrolled is 0, then
        /// refreshes the buttons. Position 0 is never enrolled here. An exception, for example an
        /// AccessibleName that is not a number or an index past the Repeater array, is written to
        /// the console and skips the refresh.
        /// </summary>
        public void addRepeater()
        {
            try
            {
                foreach (Button r in RepeaterList)
                {
                    int indexRepeater = Convert.ToInt32(r.AccessibleName);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[indexRepeater].Flag.Enrolled == 0)
                        if (indexRepeater != 0)
                        {

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[indexRepeater].Flag.Enrolled = 1;
                            break;
                        }
                }
                refreshRepeater();
            }
            catch (Exception ex)
            {
                //Tipo
                Console.Write("ERROR LOG | " + this.GetType().BaseType.Name + " - " + ex.ToString());
            }
        }

        /// <summary>
        /// Shows each repeater whose Enrolled is exactly 1, with its image and Tag "1". Buttons of
        /// repeaters that are not enrolled are left as they are, not hidden.
        /// </summary>
        public void refreshRepeater()
        {
            try
            {
                foreach (Button r in RepeaterList)
                {
                    int indexRepeater = Convert.ToInt32(r.AccessibleName);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[indexRepeater].Flag.Enrolled == 1)
                    {

                        r.BackgroundImage = Properties.Resources.cabinet_repeater;
                        r.Tag = "1";
                        r.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {
                //Tipo
                Console.Write("ERROR LOG | " + this.GetType().BaseType.Name + " - " + ex.ToString());
            }
        }

        /// <summary>
        /// Scans cabinets 0 to 3, upper half before lower, for the case button with the selection
        /// colour. The first hit marks FPMnull at twice the cabinet index, plus one for the lower
        /// half, so cabinet 2's lower half is entry 5. It also returns Cabinet and Slot and paints
        /// the button DimGray.
        /// </summary>
        public void aggiungiFPMNULL(ref byte Cabinet, ref byte Slot)
        {
            for (byte i = 0; i < 4; i++)
            {
                if (Controls.Find("btnUpCase_" + i.ToString(), true).Length > 0)
                {
                    Button btnCase = (Button)Controls.Find("btnUpCase_" + i.ToString(), true)[0];

                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2].presente = true;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2].Slot = 0;
                        Cabinet = i;
                        Slot = 0;
                        btnCase.BackColor = Color.DimGray;

                        // The break ends the whole scan, not just this cabinet. Case buttons that
                        // Find does not return are skipped, and with no hit the ref values stay as
                        // passed.
                        break;

                    }
                }

                if (Controls.Find("btnDownCase_" + i.ToString(), true).Length > 0)
                {
                    Button btnCase = (Button)Controls.Find("btnDownCase_" + i.ToString(), true)[0];

                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2 + 1].presente = true;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2 + 1].Slot = 1;
                        Cabinet = i;
                        Slot = 1;
                        btnCase.BackColor = Color.DimGray;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Uses the same scan as aggiungiFPMNULL. The first highlighted half becomes the node's
        /// single cpuBck position, with WriteProgram cleared. If no half is highlighted, cpuBck is
        /// left unchanged.
        /// </summary>
        public void aggiungiCpuBck(ref byte Cabinet, ref byte Slot)
        {

            bool flagFPM = false;

            for (byte Cabinet_Loop = 0; Cabinet_Loop < 4; Cabinet_Loop++)
            {
                if (Controls.Find("btnUpCase_" + Cabinet_Loop.ToString(), true).Length > 0)
                {
                    Button btnCase = (Button)Controls.Find("btnUpCase_" + Cabinet_Loop.ToString(), true)[0];

                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = true;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = Cabinet_Loop;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 0;
                        Cabinet = Cabinet_Loop;
                        Slot = 0;
                        btnCase.BackColor = Color.DimGray;
                        flagFPM = true;

                        break;

                    }
                }

                if (Controls.Find("btnDownCase_" + Cabinet_Loop.ToString(), true).Length > 0)
                {
                    Button btnCase = (Button)Controls.Find("btnDownCase_" + Cabinet_Loop.ToString(), true)[0];

                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = true;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = Cabinet_Loop;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 1;
                        Cabinet = Cabinet_Loop;
                        Slot = 1;
                        btnCase.BackColor = Color.DimGray;
                        flagFPM = true;
                        break;

                    }
                }
            }
        }

        /// <summary>
        /// Uses the same scan over the case buttons. If a half is found, the first of the 7
        /// LedModule entries that is not enrolled records it, with Cabinet stored in BoardCfg.SLot,
        /// Slot in Position and the printer flag as 0 or 1.
        /// </summary>
        public void aggiungiLed(ref byte Cabinet, ref byte Slot, bool printer)
        {

            Button btnCase = null;
            bool flag = false;
            for (byte Cabinet_Loop = 0; Cabinet_Loop < 4; Cabinet_Loop++)
            {
                if (Controls.Find("btnUpCase_" + Cabinet_Loop.ToString(), true).Length > 0)
                {
                    btnCase = (Button)Controls.Find("btnUpCase_" + Cabinet_Loop.ToString(), true)[0];

                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = Cabinet_Loop;
                        Slot = 0;
                        btnCase.BackColor = Color.DimGray;
                        flag = true;
                        break;

                    }
                }

                if (Controls.Find("btnDownCase_" + Cabinet_Loop.ToString(), true).Length > 0)
                {
                    btnCase = (Button)Controls.Find("btnDownCase_" + Cabinet_Loop.ToString(), true)[0];

                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = Cabinet_Loop;
                        Slot = 1;
                        btnCase.BackColor = Color.DimGray;
                        flag = true;
                        break;

                    }
                }
            }

            if (flag)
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

                // With all 7 entries enrolled nothing is stored, although the button is already
                // DimGray and the ref values are set.
                if (index >= 0)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].BoardCfg.Position = Slot;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[index].HasPrinter = Convert.ToByte(printer);
                }

                // An LED board in cabinet 0's upper half sets Panel.Info to cabinet 0, slot 1.
                // This runs even when no LedModule entry was free.
                if (Cabinet == 0 && Slot == 0)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 1;
                }
            }

        }


        /// <summary>
        /// Records the highlighted half as the panel's position in Panel.Info. It then unenrols any
        /// LED board recorded at that same cabinet and half, so no LED entry is left at the CPU's
        /// position.
        /// </summary>
        public void addCPU(ref byte Cabinet, ref byte Slot)
        {
            bool flagFPM = false;
            Button btnCase = null;
            for (byte Cabinet_Loop = 0; Cabinet_Loop < 4; Cabinet_Loop++)
            {
                if (Controls.Find("btnUpCase_" + Cabinet_Loop.ToString(), true).Length > 0)
                {
                    btnCase = (Button)Controls.Find("btnUpCase_" + Cabinet_Loop.ToString(), true)[0];

                    // The CPU goes to the highlighted half, the one clicked, as with the LED board.
                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = Cabinet_Loop;
                        Slot = 0;
                        btnCase.BackColor = Color.DimGray;
                        flagFPM = true;
                        break;

                    }
                }

                if (Controls.Find("btnDownCase_" + Cabinet_Loop.ToString(), true).Length > 0)
                {
                    btnCase = (Button)Controls.Find("btnDownCase_" + Cabinet_Loop.ToString(), true)[0];

                    if (btnCase.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        Cabinet = Cabinet_Loop;
                        Slot = 1;
                        btnCase.BackColor = Color.DimGray;
                        flagFPM = true;
                        break;

                    }
                }
            }

            if (flagFPM)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = Cabinet;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = Slot;

                //Torno indietro se era un scheda di un led
                int index = -1;
                for (int i = 0; i < 7; i++)
                {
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
        /// Clears the node entry behind a board or repeater button, found by reference in
        /// ExpressModuleList and RepeaterList, and resets _select first.
        /// </summary>
        public void deleteCard(Button button)
        {
            _Main._select = 0;
            foreach (Button bt in ExpressModuleList)
            {
                // _A[3] is written from every express button as the loop passes it. Inside the
                // matching pass it indexes the clicked board, and after the loop it holds the last
                // button's value.
                _A[3] = Convert.ToInt32(bt.AccessibleName);
                if (bt == button)
                {

                    // The Tag gives the board type, using the same ids as openModule. Array types
                    // are cleared at _A[3], and single ones (4, 7, 10, 13, 16) directly. Tag "7"
                    // clears both Dialer and Dialer4G. A Tag not listed clears nothing in the
                    // node, but the button is still emptied below.
                    switch (bt.Tag.ToString())
                    {
                        case "2":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "4":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position = 0;
                            break;
                        case "3":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "8":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "5":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.Position = 0;

                            break;
                        case "1":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "7":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.Position = 0;

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.Position = 0;
                            break;
                        case "10":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.Position = 0;
                            break;
                        case "11":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "13":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.Position = 0;
                            break;
                        case "15":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_A[3]].BoardCfg.Position = 0;
                            break;
                        case "16":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.Position = 0;
                            break;
                        case "17":
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardCfg.SLot = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_A[3]].BoardCfg.Position = 0;
                            break;

                    }

                    bt.BackColor = Color.DimGray;
                    // Tag "0" turns the button back into an empty slot, so the next click on it
                    // starts an add.
                    bt.Tag = "0";
                    bt.Image = null;
                    bt.Text = "";


                }
            }

            foreach (Button bt in RepeaterList)
            {
                if (bt == button)
                {
                    // A deleted repeater's button is hidden, and its Enrolled is cleared only if
                    // it was 1.
                    bt.Visible = false;
                    int index = Convert.ToInt32(bt.AccessibleName);
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[index].Flag.Enrolled == 1)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[index].Flag.Enrolled = 0;
                    break;
                }
            }
        }


        #endregion

        #region apertura moduli, ripetitori ecc

        /// <summary>
        /// Takes the same steps as the Cambia menu item. Outside isDemoMode nothing happens;
        /// otherwise the slot is marked, _select is raised and addExpressModule runs.
        /// </summary>
        private void openDialogExpressModule(Button bus_selected)
        {

            if (!isDemoMode)
            {

                return;
            }

            else
            {

                bus_selected.BackColor = AnchiseGraphics.praesidia_color_secondary;
                _Main._select = 1;
                addExpressModule();
            }
        }

        /// <summary>
        /// For an empty position in isDemoMode, enrols the first repeater from index 1 whose bit 0
        /// of Enrolled is clear, setting only that bit, and refreshes no button. An enrolled
        /// position opens ucRepeater with its AccessibleName as _Main.IndexRepeater. An empty
        /// position outside isDemoMode does nothing.
        /// </summary>
        private void openRepeaterModule(Button mt)
        {

            if (mt.Tag.ToString() == "0" && isDemoMode)
            {

                // The loop bound is read from the node in LanCluster[0], while the entries are
                // read from the node at _Main.A[0].
                for (int i = 1; i < _Ram_Globale.LanCluster[0].Nodo[_Main.A[1]].Repeater.Length; i++)
                {


                    if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Repeater[i].Flag.Enrolled, 0))
                    {

                        _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Repeater[i].Flag.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Repeater[i].Flag.Enrolled, 0, true);
                        break;
                    }
                }

            }

            else if (mt.Tag.ToString() != "0")
            {
                int index = Convert.ToInt32(mt.AccessibleName);
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _Main.IndexRepeater = index;
                _Main.AggiungiControl("ucRepeater", "ucPanel", _A, false);



            }
        }


        /// <summary>
        /// Maps the board type id to the name of the editor control and opens it with _A, after
        /// storing the index from accessible_name in _A[3]. A null accessible_name, as left by the
        /// delete menu, does nothing.
        /// </summary>
        private void openModule(string module_id, string accessible_name)
        {
            if (accessible_name != null)
            {
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _A[3] = Convert.ToInt32(accessible_name);

                string namedControl = "";
                switch (module_id)
                {
                    case "1":
                        namedControl = "ucPsu";
                        break;
                    case "2":
                        namedControl = "ucModuleLoop";
                        break;
                    case "3":
                        namedControl = "ucNac";
                        break;
                    case "4":
                        namedControl = "ucHornet";
                        break;
                    case "5":
                        namedControl = "ucRele";
                        break;
                    case "7":
                        namedControl = "ucDialer";
                        break;
                    case "8":
                        namedControl = "ucIO16";
                        break;
                    case "10":
                        namedControl = "ucLan";
                        break;
                    case "11":
                        namedControl = "ucEstinzione";
                        break;
                    case "12":
                        namedControl = "ucPsu1000";
                        break;
                    case "13":
                        namedControl = "ucIFAMEVAC";
                        break;
                    case "15":
                        namedControl = "ucIFAMAMP";
                        break;
                    case "16":
                        namedControl = "ucIFAMIDANET";
                        break;
                    case "17":
                        namedControl = "ucIFAMFFT";
                        break;
                }
                // An id not in the list leaves the name empty. Any exception from AggiungiControl
                // is swallowed, with the current view already pushed onto percorso.
                try
                {
                    _Main.AggiungiControl(namedControl, "ucPanel", _A, false);
                }
                catch (Exception) { }
            }
        }



        /// <summary>
        /// Returns the control the context menu was opened on, cast to Button. It returns null when
        /// the item is null or is not owned by a ContextMenuStrip. A source control that is not a
        /// Button throws InvalidCastException.
        /// </summary>
        private Button getButtonFromStripMenu(ToolStripMenuItem menuItem)
        {
            if (menuItem != null)
            {
                //Retrieve the ContextMenuStrip that owns this ToolStrip
                ContextMenuStrip owner = menuItem.Owner as ContextMenuStrip;
                if (owner != null)
                {

                    return (Button)owner.SourceControl;
                }
            }
            return null;
        }

        #endregion

        #region check for free cards

        /// <summary>
        /// Returns false when an enrolled Extinguish board sits in the block of five tied to this
        /// LED index, that is, where the index divided by 5 equals led. With Extinguish[7]
        /// enrolled, led 1 gives false and led 0 gives true. Only entries 0 to 23 are checked, so
        /// only led 0 to 4 can give false. The node comes from _A[0] and _A[1]; the Cluster and
        /// Panel arguments are not read.
        /// </summary>
        public bool isLedOrEstinzione(byte Cluster, byte Panel, byte led)
        {
            for (int indexEstinzione = 0; indexEstinzione < 24; indexEstinzione++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[indexEstinzione].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    if (indexEstinzione < 5 && led == 0 || indexEstinzione >= 5 && indexEstinzione < 10 && led == 1 || indexEstinzione >= 10 && indexEstinzione < 15 && led == 2 || indexEstinzione >= 15 && indexEstinzione < 20 && led == 3 || indexEstinzione >= 20 && indexEstinzione < 25 && led == 4 || indexEstinzione >= 25 && indexEstinzione < 30 && led == 5 || indexEstinzione >= 30 && indexEstinzione < 35 && led == 6)
                    {
                        return false;

                    }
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

        #endregion

        //clear selection from module to add
        public void ClearSelection()
        {
            // Takes the selection colour off btnBord1 to btnBord8 where the slot is filled; empty
            // slots keep theirs. It then sets cabinet 0's two case buttons to the primary colour,
            // so a later colour scan finds no old mark there.
            for (int i = 1; i <= 8; i++)
            {
                // Find(...)[0] throws IndexOutOfRangeException if any of these eight buttons is
                // absent.
                Button btn = (Button)Controls.Find("btnBord" + i.ToString(), true)[0];
                if (btn.Tag.ToString() != "0")
                {
                    if (btn.BackColor == AnchiseGraphics.praesidia_color_secondary)
                    {
                        btn.BackColor = AnchiseGraphics.praesidia_color_primary;
                    }
                }
            }
            btnUpCase_0.BackColor = AnchiseGraphics.praesidia_color_primary;
            btnDownCase_0.BackColor = AnchiseGraphics.praesidia_color_primary;
        }
    }
}
