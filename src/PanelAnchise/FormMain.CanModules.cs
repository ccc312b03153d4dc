/*
 * Keeps the hardware configuration in _Ram_Globale in step with the main form's navigation, for
 * the LAN cluster chosen by A[0] and the node chosen by A[1]. ContaObj counts the present panels
 * or enrolled boards of one kind; a right click on a breadcrumb link uses that count to decide
 * whether to open the quick-link dialog. A left click trims the percorso path list and reloads a
 * view through AggiungiControl. New CAN modules are added in two steps: AggiungiModuloCan picks
 * the first free cabinet and position from FindSlotPositionFree, while AggiungiModuloCanInPosition
 * takes them from the caller. Either way, a trova...Free helper then enrolls the first free board
 * of the requested kind by setting bit 0 of its Enrolled flag and storing the cabinet in SLot and
 * the position in Position. The two entry methods number module kinds differently, so each caller
 * must use the numbering of the method it calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Returns how many items of the kind named by control exist in the selected cluster; an
        /// unrecognised name, or a cluster or node that is not present, gives 0. Only ucPanel
        /// counts nodes; every other name counts enrolled boards inside node A[1].
        /// </summary>
        public int ContaObj(String control)
        {
            int cont = 0;

            // Panels are counted as present nodes across all MAX_NUM_PANELS entries of cluster
            // A[0], so A[1] plays no part in this branch.
            if (control == "ucPanel")
            {
                // An absent cluster skips the loop, leaving the count at 0.
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    for (int index = 0; index < AnchiseGeneral.MAX_NUM_PANELS; index++)
                    {
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[index].IsPresente)
                        {
                            cont++;
                        }
                    }
                }
            }

            else if (control == "ucModuleLoop")
            {
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IsPresente)
                    {
                        // A node holds 8 loop-module slots; each one is checked.
                        for (int index = 0; index < 8; index++)
                        {
                            // Here the whole Enrolled value must equal 1, whereas the trova
                            // helpers below test only bit 0. For example, a value of 3 counts as
                            // enrolled there but is not counted here.
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                cont++;
                            }
                        }
                    }
                }
            }

            else if (control == "ucPsu")
            {
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IsPresente)
                    {
                        // A node holds 4 PSU slots.
                        for (int index = 0; index < 4; index++)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                cont++;
                            }
                        }
                    }
                }
            }

            else if (control == "ucLed")
            {
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IsPresente)
                    {
                        // A node holds 7 LED-module slots.
                        for (int index = 0; index < 7; index++)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LedModule[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                cont++;
                            }
                        }
                    }
                }
            }

            else if (control == "ucRele")
            {
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IsPresente)
                    {
                        // A node holds 16 relay-module slots.
                        for (int index = 0; index < 16; index++)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                cont++;
                            }
                        }
                    }
                }
            }

            else if (control == "ucNac")
            {
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IsPresente)
                    {
                        // A node holds 16 NAC-module slots.
                        for (int index = 0; index < 16; index++)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                cont++;
                            }
                        }
                    }
                }
            }

            else if (control == "ucIO16")
            {
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IsPresente)
                    {
                        // A node holds 4 IO16-module slots.
                        for (int index = 0; index < 4; index++)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                cont++;
                            }
                        }
                    }
                }
            }
            else if (control == "ucEstinzione")
            {
                if (_Ram_Globale.LanCluster[A[0]].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IsPresente)
                    {
                        // A node holds 24 extinguishing-module slots, the largest of the counted
                        // arrays.
                        for (int index = 0; index < 24; index++)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[index].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                cont++;
                            }
                        }
                    }
                }
            }
            // The count covers at most one branch, because the names are compared with an else-if
            // chain.
            return cont;
        }

        private void lbl_MouseHover(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// A right click offers a quick jump between sibling items of the clicked kind. Any other
        /// click moves back up the breadcrumb to the clicked level.
        /// </summary>
        private void lblLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The sender is read as a Label, which also works for a LinkLabel because
                // LinkLabel derives from Label. Its Tag holds a view name such as "ucLed", the
                // same strings that ContaObj tests.
                Label lbl = (Label)sender;
                int cont = 0;
                cont = ContaObj(lbl.Tag.ToString());
                // With 0 or 1 matching items there is nothing to choose between, so no dialog
                // opens. For example, two enrolled loop modules give cont = 2, and the dialog
                // appears.
                if (cont > 1)
                {
                    // Copied into a local variable because this cannot be passed by ref to the
                    // FormQuickLink constructor.
                    FormMain main = this;
                    FormQuickLink f2 = new FormQuickLink(ref main, ref _Ram_Globale, ref A, lbl.Tag.ToString(),null);
                    f2.Location = lbl.Location;
                    // Left and Top override the Location set just above, placing the dialog at the
                    // label's right edge and bottom edge.
                    f2.Left = lbl.Left + lbl.Width;
                    f2.Top = lbl.Top + lbl.Height;
                    // Manual start position keeps WinForms from re-centring the dialog over the
                    // coordinates set above.
                    f2.StartPosition = FormStartPosition.Manual;
                    // Modal: execution stays here until the quick-link dialog closes.
                    f2.ShowDialog();
                }
            }
            else
            {
                if (panelMainDock.Tag.ToString() != null)
                {
                    // Leaving the zone view while MultiProgram is 1 switches it back to 0 before
                    // the new view loads.
                    if (panelMainDock.Tag.ToString() == "ucZone" && MultiProgram == 1)
                    {
                        MultiProgram = 0;
                    }
                }

                LinkLabel lbl = (LinkLabel)sender;

                // Keeps the path entries that come before the clicked tag and drops the clicked
                // tag and everything after it. For example, [ucImpianto, ucPanel, ucModuleLoop]
                // with ucPanel clicked becomes [ucImpianto]. If the tag is not in the list, every
                // entry is kept.
                List<string> temp = new List<string>();
                for (int i = 0; i < percorso.Count; i++)
                {
                    if (percorso[i] != lbl.Tag.ToString())
                    {
                        temp.Add(percorso[i]);
                    }
                    else
                    {
                        break;
                    }
                }
                // percorso is cleared and refilled in place rather than replaced, so any other
                // reference to the same list sees the trimmed path.
                percorso.Clear();
                foreach (string ss in temp)
                    percorso.Add(ss);

                // Loads the view named by the clicked tag for the current selection A.
                AggiungiControl(lbl.Tag.ToString(), "", A, true);

                // If the menu panel holds a button named "_Map", btn8's Tag is reset to "0"; btn8
                // is the control changed, whichever button matched.
                foreach (Control contmap in panelButtonMenu.Controls)
                {
                    if (contmap is Button)
                    {
                        if (contmap.Name != null)
                        {
                            if (contmap.Name == "_Map")
                            {
                                btn8.Tag = "0";
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Returns to the root ucImpianto view and removes every breadcrumb link deeper than level
        /// 0.
        /// </summary>
        private void lblLocation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AggiungiControl("ucImpianto", "", A, true);

            // Setting the root label's level to "0" and reading it back means iLivPrec is always 0
            // here, so every link with a higher level is queued for removal.
            lblLocation.AccessibleDescription = "0";


            int iLivPrec = Convert.ToInt32(lblLocation.AccessibleDescription);
            List<Control> controllbltoremove = new List<Control>();
            foreach (Control contlnk in panelMainTitle.Controls)
            {
                if (contlnk is LinkLabel)
                {
                    if (contlnk.AccessibleDescription != null)
                    {
                        // AccessibleDescription holds each link's breadcrumb depth as integer
                        // text; text that is not numeric makes Convert.ToInt32 throw.
                        if (Convert.ToInt32(contlnk.AccessibleDescription) > iLivPrec)
                        {
                            // Controls.Find matches on control Name, searching recursively, so a
                            // link is found only when its Name equals its Tag; the first match is
                            // queued.
                            if (panelMainTitle.Controls.Find(contlnk.Tag.ToString(), true).Length > 0)
                                controllbltoremove.Add(panelMainTitle.Controls.Find(contlnk.Tag.ToString(), true)[0]);
                        }
                    }
                }
            }
            // Links are taken from the end of the queue. Each is disposed, which takes it off its
            // parent, and its tag is removed from percorso; Tag can still be read after Dispose.
            while (controllbltoremove.Count > 0)
            {
                Control dd = controllbltoremove[controllbltoremove.Count - 1];
                dd.Dispose();
                percorso.Remove(dd.Tag.ToString());
                controllbltoremove.RemoveAt(controllbltoremove.Count - 1);
            }

            // The same "_Map" check as in lblLink_LinkClicked resets btn8's Tag after returning to
            // the root.
            foreach (Control cont1 in panelButtonMenu.Controls)
            {
                if (cont1 is Button)
                {
                    if (cont1.Name != null)
                    {
                        if (cont1.Name == "_Map")
                        {
                            btn8.Tag = "0";
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Fills the window caption, title label, two menu tooltips and the location label. Any
        /// exception is reported in a message box prefixed with the method name, and the remaining
        /// assignments are skipped.
        /// </summary>
        void ImpostaLingua()
        {
            try
            {
                // This caption is replaced a few lines below by the product name and version.
                Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 100, true);

                // The version is split on dots and ver[3] is read, so a version with fewer than
                // four parts throws IndexOutOfRangeException, which the catch below reports.
                String[] ver = Application.ProductVersion.Split('.');
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Diagnostics.FileVersionInfo fvi =
                System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                string copyright = fvi.LegalTrademarks;
                string programName = fvi.ProductName;
                string exeVersion = fvi.ProductVersion;



                Text = programName + " " + ver[0].ToString() + "." + ver[1] + "." + ver[2] + "." + ver[3] + " " + RetrieveLinkerTimestamp().ToShortDateString().ToString() + " " + RetrieveLinkerTimestamp().ToShortTimeString().ToString();
                lblTitle.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 100, true);
                // The two menu buttons get tooltips from string table entries 103 and 104 in group
                // 100.
                ttMenuButton.SetToolTip(btn0, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 103, true));
                ttMenuButton.SetToolTip(btn1, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 104, true));
                lblLocation.Text = StringheFunct.CercaStringa(242, _DatiGlobali.StringheGlobali, 100, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ImpostaLingua" + ex.Message);
            }
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {

        }

        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {

        }

        private void btnMassimaze_Click(object sender, EventArgs e)
        {
            // Maximizes the main window.
            this.WindowState = FormWindowState.Maximized;
        }

        private void btnMinimizza_Click(object sender, EventArgs e)
        {
            // Restores the window to its normal size; it does not minimize it.
            this.WindowState = FormWindowState.Normal;
        }



        /// <summary>
        /// Fills list with the indices of devices that have any Enrolled bit set on loop A[4] of
        /// loop module A[3] in node A[1]. The list always starts with 255 ahead of those indices.
        /// CaricaListaFather below builds the same list in the same way.
        /// </summary>
        private void CaricaListaFather3IO(ref List<byte> list)
        {
            list.Clear();
            // Inserting at 0 into the just-cleared list puts 255 first, so list[0] is never a
            // device index.
            list.Insert(0, 255);

            // 241 device slots are scanned; a byte counter is enough because 241 is below 256.
            for (byte i = 0; i < 241; i++)
            {
                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                    list.Add(i);
            }
        }
        /// <summary>
        /// Builds the same list as CaricaListaFather3IO, from the same loop A[4] of loop module
        /// A[3] and the same rule.
        /// </summary>
        private void CaricaListaFather(ref List<byte> list)
        {
            list.Clear();
            list.Insert(0, 255);

            for (byte i = 0; i < 241; i++)
            {
                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[A[3]].LoopPrg[A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                    list.Add(i);
            }
        }



        /// <summary>
        /// Adds a module of the kind given by index at the first free cabinet position. Nothing is
        /// added when no position is free, when index is 5, or when index is above 9.
        /// </summary>
        public void AggiungiModuloCan(int index)
        {
            // 32 entries cover 4 cabinets of 8 positions each, with entry = cabinet * 8 +
            // position. All entries start at 255.
            byte[] allradr = new byte[32];
            byte Cabinet, Position;
            for (byte i = 0; i < allradr.Length; i++)
                allradr[i] = 255;

            // FindSlotPositionFree receives the prefilled array; any entry still 255 afterwards is
            // treated as a free position.
            FindSlotPositionFree(ref allradr);
            Cabinet = 255;
            Position = 255;
            // The first free entry is converted back to a cabinet and a position. For example,
            // entry 19 gives Cabinet 2 and Position 19 - 16 = 3.
            for (byte i = 0; i < allradr.Length; i++)
            {
                if (allradr[i] == 255)
                {
                    if (i <= 7)
                    {
                        Cabinet = 0;
                        Position = i;
                        break;
                    }
                    else if (i > 7 && i <= 15)
                    {
                        Cabinet = 1;
                        Position = Convert.ToByte(i - 8);
                        break;
                    }
                    else if (i > 15 && i <= 23)
                    {
                        Cabinet = 2;
                        Position = Convert.ToByte(i - 16);
                        break;
                    }
                    else if (i > 23 && i <= 31)
                    {
                        Cabinet = 3;
                        Position = Convert.ToByte(i - 24);
                        break;
                    }
                }
            }
            // Both values are still 255 only when the scan found no free entry.
            if (Cabinet != 255 && Position != 255)
            {
                bool bTrovato = false;
                // Numbering here: 0 PSU, 1 loop, 2 NAC, 3 Hornet, 4 relay, 6 IO16, 7 dialer, 8
                // extinguishing, 9 LAN.
                if (index == 0)
                {
                    bTrovato = trovaPsuFree(Cabinet, Position);
                }
                else if (index == 1)////AGGIUNGI MODULO LOOP elettronico VUOTO
                {
                    bTrovato = trovaLoopModuleFree(Cabinet, Position);
                }
                else if (index == 2)////AGGIUNGI MODULO REP NAC
                {
                    bTrovato = trovaNacModuleFree(Cabinet, Position);
                }
                else if (index == 3)////AGGIUNGI MODULO HORNET
                {
                    bTrovato = trovaHornetModuleFree(Cabinet, Position);
                }
                else if (index == 4)////AGGIUNGI MODULO RELE
                {
                    bTrovato = trovaReleModuleFree(Cabinet, Position);
                }
                else if (index == 6)////AGGIUNGI MODULO REP IO16
                {
                    bTrovato = trovaIO16ModuleFree(Cabinet, Position);
                }
                else if (index == 7)////AGGIUNGI MODULO DIALER
                {
                    bTrovato = trovaDialerModuleFree(Cabinet, Position);
                }
                else if (index == 8)////AGGIUNGI MODULO estinzione
                {
                    bTrovato = trovaEstinzioneModuleFree(Cabinet, Position);
                }
                else if (index == 9)////AGGIUNGI MODULO LAN ETHERNET
                {
                    bTrovato = trovaLanModuleFree(Cabinet, Position);
                }
            }
        }

        /// <summary>
        /// Adds a module of the kind given by index at a cabinet and position supplied by the
        /// caller, with no free-slot search. The helpers' results are not returned.
        /// </summary>
        public void AggiungiModuloCanInPosition(int index, byte Cabinet, byte Position)
        {
            // The call returns early only when both values are 255; if just one of them is 255,
            // the module is still added.
            if (Cabinet == 255 && Position == 255)
                return;
            // Numbering here differs from AggiungiModuloCan: IO16 is 5, dialer 6, extinguishing 7
            // and LAN 8, and 9 to 13 add PSU1000 and the four IFAM kinds. An index outside 0 to 13
            // does nothing.
            switch (index)
            {
                case 0:
                    trovaPsuFree(Cabinet, Position);
                    break;
                case 1:
                    trovaLoopModuleFree(Cabinet, Position);
                    break;
                case 2:
                    trovaNacModuleFree(Cabinet, Position);
                    break;
                case 3:
                    trovaHornetModuleFree(Cabinet, Position);
                    break;
                case 4:
                    trovaReleModuleFree(Cabinet, Position);
                    break;
                case 5:
                    trovaIO16ModuleFree(Cabinet, Position);
                    break;
                case 6:
                    trovaDialerModuleFree(Cabinet, Position);
                    break;
                case 7:
                    trovaEstinzioneModuleFree(Cabinet, Position);
                    break;
                case 8:
                    trovaLanModuleFree(Cabinet, Position);
                    break;
                case 9:
                    trovaPsu1000Free(Cabinet, Position);
                    break;
                case 10:
                    trovaIFAMAMPModuleFree(Cabinet, Position);
                    break;
                case 11:
                    trovaIFAMEVACModuleFree(Cabinet, Position);
                    break;
                case 12:
                    trovaIFAMFFTModuleFree(Cabinet, Position);
                    break;
                case 13:
                    trovaIFAMIDANETModuleFree(Cabinet, Position);
                    break;
            }
        }

        /// <summary>
        /// Each trova helper works the same way: scan the board array in order, and enroll the
        /// first board whose Enrolled bit 0 is clear by setting that bit and writing Cabinet to
        /// SLot and Position to Position. It returns false when every board already has bit 0 set.
        /// This one scans 24 extinguishing boards.
        /// </summary>
        private bool trovaEstinzioneModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 24; i++)
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Extinguish[i].BoardCfg.Position = Position;
                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }
        /// <summary>
        /// The dialer is a single board, so there is no scan; the method returns false if it is
        /// already enrolled.
        /// </summary>
        private bool trovaDialerModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            //c# viene gestito anche se il primo bit non è 0 ma x es 1
            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled, 0))
            {
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.SLot = Cabinet;
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.BoardCfg.Position = Position;
                bTrovato = true;
            }
            return bTrovato;
        }
        /// <summary>
        /// The LAN board is a single board, checked and enrolled like the dialer.
        /// </summary>
        private bool trovaLanModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            //c# viene gestito anche se il primo bit non è 0 ma x es 1
            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled, 0))
            {
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.SLot = Cabinet;
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Lan.BoardCfg.Position = Position;
                bTrovato = true;
            }
            return bTrovato;
        }
        /// <summary>
        /// Enrolls the first free of 4 IO16 boards. For each of that board's 16 lines whose
        /// OutputGroup is 0 and whose Type is 0, it also passes a record to
        /// CaricaUsciteInGruppoZero.
        /// </summary>
        private bool trovaIO16ModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 4; i++)
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.Position = Position;

                    // The lines are scanned only after SLot has been written, because each record
                    // reads its cabinet back from the board just enrolled.
                    for (int j = 0; j < 16; j++)
                    {
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].LinePrg[j].OutputGroup == 0)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].LinePrg[j].Type == 0)//solo se ingresso
                            {
                                IngressoUscite iu = new IngressoUscite();
                                iu.cabinet = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].BoardCfg.SLot;
                                // The record identifies the line by board index i and line index
                                // j, with loopOnModulo fixed at 0 and tipo fixed at 4 for this
                                // kind of board.
                                iu.loopModulo = i;
                                iu.loopOnModulo = 0;
                                iu.indice = j;
                                iu.tipo = 4;
                                iu.tipoDevice = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[i].LinePrg[j].Type;
                                AnchiseFunction.CaricaUsciteInGruppoZero(ref _Ram_Globale, A, 0, iu);
                            }
                        }
                    }

                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }
        /// <summary>
        /// Scans 16 relay boards and enrolls the first free one.
        /// </summary>
        private bool trovaReleModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 16; i++)
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[i].BoardCfg.Position = Position;
                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }
        /// <summary>
        /// The Hornet board is single, so the one-pass loop only keeps the same break-based shape
        /// as the array helpers.
        /// </summary>
        private bool trovaHornetModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 1; i++)//modulo singolo deve avere un indice per potere essere caricato con la funzione comune
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.BoardCfg.Position = Position;
                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }
        /// <summary>
        /// Scans 16 NAC boards and enrolls the first free one.
        /// </summary>
        private bool trovaNacModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 16; i++)
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[i].BoardCfg.Position = Position;
                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }
        /// <summary>
        /// Scans 8 loop modules and enrolls the first free one.
        /// </summary>
        private bool trovaLoopModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 8; i++)
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].BoardCfg.Position = Position;
                    // The new module's loops 0 and 1 both get Type 4, overwriting whatever values
                    // they held before.
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].LoopPrg[0].Type = 4;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[i].LoopPrg[1].Type = 4;
                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }

        /// <summary>
        /// Scans 32 IFAMAMP boards and enrolls the first free one.
        /// </summary>
        private bool trovaIFAMAMPModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 32; i++)
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMAMPModulePrg[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMAMPModulePrg[i].BoardCfg.Position = Position;
                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }
        /// <summary>
        /// Scans 16 IFAMFFT boards and enrolls the first free one.
        /// </summary>
        private bool trovaIFAMFFTModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;
            for (int i = 0; i < 16; i++)
            {
                //c# viene gestito anche se il primo bit non è 0 ma x es 1
                if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled, 0))
                {
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMFFTModulePrg[i].BoardCfg.SLot = Cabinet;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMFFTModulePrg[i].BoardCfg.Position = Position;
                    bTrovato = true;
                    break;
                }
            }
            return bTrovato;
        }

        /// <summary>
        /// The IFAMEVAC board is single; it is enrolled only if its bit 0 is clear.
        /// </summary>
        private bool trovaIFAMEVACModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;

            //c# viene gestito anche se il primo bit non è 0 ma x es 1
            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled, 0))
            {
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMEVACModulePrg.BoardCfg.SLot = Cabinet;
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMEVACModulePrg.BoardCfg.Position = Position;
                bTrovato = true;
            }

            return bTrovato;
        }

        /// <summary>
        /// The IFAMIDANET board is single; it is enrolled only if its bit 0 is clear.
        /// </summary>
        private bool trovaIFAMIDANETModuleFree(byte Cabinet, byte Position)
        {
            bool bTrovato = false;

            //c# viene gestito anche se il primo bit non è 0 ma x es 1
            if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled, 0))
            {
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled, 0, true);
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMIDANETModulePrg.BoardCfg.SLot = Cabinet;
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IFAMIDANETModulePrg.BoardCfg.Position = Position;
                bTrovato = true;
            }
            return bTrovato;
        }
    }
}
