/*
 * Edits one mimic board's settings in the shared RAM image, at the slot picked by _A[0], _A[1] and
 * _A[9]. The three buzzer check boxes are read from that slot on construction and written back by
 * FormToStruct. The board picture holds 5 input boxes and 32 output boxes; their Tag values give a
 * zero-based index that is stored in _Main.A[8] when a box is clicked. A click swaps the editor in
 * pnlRight: ucMimicInput for an input, ucLedMaskMIMIC for an output. The copy combo lists mimic
 * slots, and the copy button duplicates the current slot's inputs, outputs and buzzer flags into
 * the chosen slot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;

namespace PanelAnchise
{
    public partial class ucMimic : UserControl
    {
        public FormMain _Main;
        /// <summary>
        /// Shared configuration image that every read and write in this control goes through, using
        /// LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]] for the edited board.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index array passed in by the caller and handed unchanged to each child editor; _A[0],
        /// _A[1] and _A[9] pick cluster, node and mimic slot, and _A[8] can seed the first selected
        /// input.
        /// </summary>
        public int[] _A;
        public AnchiseComm _Comm;
        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// When true, the check box states are written back to _Ram_Globale as the window handle is
        /// destroyed; set it to false to close without saving the buzzer flags.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// Current right-hand editor; only one of this and uc_ledmask is shown in pnlRight at a
        /// time.
        /// </summary>
        ucMimicInput uc_input;
        ucLedMaskMIMIC uc_ledmask;

        public int OnWalkTest = 0;
        #region "Funzioni"

        /// <summary>
        /// Replaces the designer placeholder texts (those starting with an underscore) with entries
        /// looked up in the global string table.
        /// </summary>
        private void ImpostaLingua()
        {
            ckbBeepInAlarm.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 100, true);
            ckbBeepInFault.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 101, true);
            ckbBeepNewLedOn.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 102, true);
            lblCopyTo.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 168, true);
        }

        // Grafica scelta
        private void ImpostaGrafica()
        {
            // Applies the shared default colours to this control and its children, then forces a
            // repaint so the new colours show at once.
            AnchiseGraphics.SetDefaultColor(this);
            Refresh();
            Invalidate();
        }

        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();


        #endregion

        private List<int> listZone = new List<int>();
        private List<T_LogElement> LoggerElem = new List<T_LogElement>();

        public ushort lastEvent = 0;
        public int FormWalkTest = 0;
        public string TipoReport = "1";

        /// <summary>
        /// Main and Ram_Globale are passed by ref but copied into fields, so later changes go
        /// through whatever objects those fields point to. StructToForm must run after
        /// InitializeComponent, because it writes to the check boxes.
        /// </summary>
        public ucMimic(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;

            ImpostaLingua();
            ImpostaGrafica();
            StructToForm();

            // Chooses which input editor opens first: the main form's pubCommnLine.indice if it is
            // set (not -1 and not 0xff), otherwise _A[8] if it is not negative, otherwise input 0.
            int n = 0;
            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 0xff)
            {
                n = _Main.pubCommnLine.indice;
            }
            else
            {
                if (_A[8] >= 0)
                {
                    n = _A[8];
                }
                else
                {
                    n = 0;
                }
            }

            // Only 5 input boxes exist (Tags 0 to 4), so an index of 5 or more falls back to the
            // first one; for example, indice 7 opens pcbIn1.
            if (n >= 5) n = 0;

            // The input boxes sit inside panel1, so the search has to include child controls. A
            // negative indice other than -1 would build a name that matches nothing, and indexing
            // the empty result would throw.
            PictureBox pcbImp = (PictureBox)pnlMain.Controls.Find("pcbIn" + (n + 1).ToString(), true)[0];
            // Simulates a click so the chosen box is highlighted, _Main.A[8] is set and the
            // ucMimicInput editor is loaded, all by the same path a user click takes.
            pcbIn1_Click(pcbImp, EventArgs.Empty);

            RiempiComboAdressMimic(ref cmbCopyTo, Convert.ToByte(_A[9]));
            
        }
        /// <summary>
        /// The buzzer flags are saved here instead of on every check box change, so they reach
        /// _Ram_Globale only when the control is torn down or when FormToStruct is called directly.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }

        public void FormToStruct()
        {
            // Convert.ToByte on a bool gives 1 for checked and 0 for unchecked.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].Buzzer.BeepInAlarm = Convert.ToByte(ckbBeepInAlarm.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].Buzzer.BeepInFault = Convert.ToByte(ckbBeepInFault.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].Buzzer.BeepNewLedOn = Convert.ToByte(ckbBeepNewLedOn.Checked);
        }

        public void StructToForm()
        {
            // Any nonzero stored byte shows as checked.
            ckbBeepInAlarm.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].Buzzer.BeepInAlarm);
            ckbBeepInFault.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].Buzzer.BeepInFault);
            ckbBeepNewLedOn.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].Buzzer.BeepNewLedOn);
        }

        /// <summary>
        /// Shared by all 37 picture boxes: hovering paints the box in the primary button colour.
        /// </summary>
        private void pcbIn1_MouseHover(object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            pcb.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
        }

        /// <summary>
        /// Clears the hover colour, then paints the currently selected box again so the selection
        /// stays visible. The selected box is found by name from _Main.A[8]+1, so an open output
        /// editor with A[8] = 4 re-highlights pcbOut5.
        /// </summary>
        private void pcbIn1_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pcb = (PictureBox)sender;
            // The Tag must parse as a number from 0 to 255, or Convert.ToByte throws; every Tag
            // set in the designer is 0 to 31.
            int n = Convert.ToByte(pcb.Tag.ToString());

            pcb.BackColor = Color.Transparent;

            if (pnlRight.Controls.Count == 1)
            {
                var control = pnlRight.Controls[0];
                if (control is ucLedMaskMIMIC)
                {
                    // Find returns an empty array when no box has that name, for example pcbIn32
                    // while an input editor is open, so the length check avoids an index error.
                    if (Controls.Find("pcbOut" + Convert.ToString(_Main.A[8] + 1), true).Length != 0)
                    {
                        PictureBox pcbTranOut = (PictureBox)Controls.Find("pcbOut" + Convert.ToString(_Main.A[8] + 1), true)[0];
                        pcbTranOut.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
                    }
                }
                else
                {
                    if (control is ucMimicInput)
                    {
                        if (Controls.Find("pcbIn" + Convert.ToString(_Main.A[8] + 1), true).Length != 0)
                        {
                            PictureBox pnlDel = (PictureBox)Controls.Find("pcbIn" + Convert.ToString(_Main.A[8] + 1), true)[0];
                            pnlDel.BackColor = AnchiseGraphics.praesidia_btn_color_primary;

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Shared click handler for all 32 output boxes. The old selection is cleared first because
        /// its name comes from _Main.A[8], which is overwritten further down with the new Tag.
        /// </summary>
        private void pcbOut1_Click(object sender, EventArgs e)
        {
            if (pnlRight.Controls.Count == 1)
            {

                var control = pnlRight.Controls[0];
                if (control is ucLedMaskMIMIC)
                {
                    ucLedMaskMIMIC uc_ledmask = (ucLedMaskMIMIC)pnlRight.Controls[0];
                    // Disposing the child also removes it from pnlRight's Controls collection.
                    control.Dispose();
                    if (Controls.Find("pcbOut" + Convert.ToString(_Main.A[8] + 1), true).Length != 0)
                    {
                        PictureBox pcbTranOut = (PictureBox)Controls.Find("pcbOut" + Convert.ToString(_Main.A[8] + 1), true)[0];
                        pcbTranOut.BackColor = Color.Transparent;
                    }
                }
                else 
                {
                  
                    if (control is ucMimicInput)
                    {
                        ucMimicInput uc_input = (ucMimicInput)pnlRight.Controls[0];
                        control.Dispose();
                        if (Controls.Find("pcbIn" + Convert.ToString(_Main.A[8] + 1), true).Length != 0)
                        {
                            PictureBox pcbTranInp = (PictureBox)Controls.Find("pcbIn" + Convert.ToString(_Main.A[8] + 1), true)[0];
                            pcbTranInp.BackColor = Color.Transparent;
                        }
                    }
                }
            }

            PictureBox pcb = (PictureBox)sender;
            // Tag is zero-based: clicking pcbOut17 (Tag "16") sets A[8] to 16, and the LED mask
            // editor reads that index.
            _Main.A[8] = Convert.ToInt32(pcb.Tag.ToString());
            pcb.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
            // Clears anything still left in pnlRight, such as when more than one control was
            // present and the branch above was skipped.
            pnlRight.Controls.Clear();
            // Builds a new editor on each click, so it reads the current values from _Ram_Globale
            // for the output now held in _Main.A[8].
            uc_ledmask = new ucLedMaskMIMIC(_A, ref _Ram_Globale, _DatiGlobali, 1, _Main);
            pnlRight.Controls.Add(uc_ledmask);
           
        }

        /// <summary>
        /// Mirror of pcbOut1_Click for the 5 input boxes: it clears the previous selection by the
        /// old A[8], stores the new Tag, and loads a new ucMimicInput. The constructor also calls
        /// it directly to open the first input.
        /// </summary>
        private void pcbIn1_Click(object sender, EventArgs e)
        {
            if (pnlRight.Controls.Count == 1)
            {
                var control = pnlRight.Controls[0];
                if (control is ucMimicInput)
                {
                    ucMimicInput uc_input = (ucMimicInput)pnlRight.Controls[0];
                    control.Dispose();
                    if (Controls.Find("pcbIn" + Convert.ToString(_Main.A[8] + 1), true).Length != 0)
                    {
                        PictureBox pcbTranInp = (PictureBox)Controls.Find("pcbIn" + Convert.ToString(_Main.A[8] + 1), true)[0];
                        pcbTranInp.BackColor = Color.Transparent;
                    }
                }
                else 
                {
                  

                    if (control is ucLedMaskMIMIC)
                    {
                        ucLedMaskMIMIC uc_ledmask = (ucLedMaskMIMIC)pnlRight.Controls[0];
                        control.Dispose();
                        if (Controls.Find("pcbOut" + Convert.ToString(_Main.A[8] + 1), true).Length != 0)
                        {
                            PictureBox pcbTranOut = (PictureBox)Controls.Find("pcbOut" + Convert.ToString(_Main.A[8] + 1), true)[0];
                            pcbTranOut.BackColor = Color.Transparent;
                        }
                    }
                }
            }

            PictureBox pcb = (PictureBox)sender;
            pcb.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
            // Refresh repaints the box at once, so the highlight shows even when this runs from
            // the constructor before the editor is added.
            pcb.Refresh();
            _Main.A[8] = Convert.ToInt32(pcb.Tag.ToString());
            pnlRight.Controls.Clear();
            uc_input = new ucMimicInput(_A, ref _Ram_Globale, _DatiGlobali,  _Main);
            pnlRight.Controls.Add(uc_input);
        }


        /// <summary>
        /// Fills the copy-target combo from a one-table DataSet (Valore = slot index, Descrizione =
        /// label). As a side effect it rebuilds IsPresent for all 64 mimic slots of this node.
        /// </summary>
        private void RiempiComboAdressMimic(ref ComboBox cb, byte current)
        {

            DataSet dst = new DataSet();
            dst.Tables.Add();
            DataColumn c1 = new DataColumn("Valore", Type.GetType("System.Int32"));
            DataColumn c2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dst.Tables[0].Columns.Add(c1);
            dst.Tables[0].Columns.Add(c2);

            object[] newRow;
            newRow = new Object[2];
            // Row 255 is the "no target" entry; btnCopyTo_Click ignores any value of 255 or more.
            newRow[0] = 255;
            newRow[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120, true);
            dst.Tables[0].Rows.Add(newRow);

            List<byte> target = new List<byte>();
            // Scans 8 loop modules, 2 loops each and devices 0 to 240. It collects the
            // ExtendedDataIndex of each device that is enrolled (bit 4 of Flags.Enrolled), has
            // Type 14 and has an index other than 255. The index is used directly as a MimicPrg
            // slot below.
            for (int i = 0; i < 8; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int l = 0; l < 2; l++)
                    {
                        for (int d = 0; d < 241; d++)
                        {

                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[l].Device[d].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[l].Device[d].CommonLinePrg.Type == 14)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[l].Device[d].ExtendedDataIndex != 255)
                                    {
                                        target.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[l].Device[d].ExtendedDataIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // IsPresent is reset for all 64 slots before marking, so slots no longer referenced by
            // any device go back to 0. Duplicate indexes just set the same slot again.
            for (int i = 0; i < 64; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[i].IsPresent = 0;
            }
            foreach (var item in target)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[item].IsPresent = 1;
            }

            // Lists the free slots plus the current one. If current = 0 and devices use slots 0
            // and 3, the rows after 255 are 0, 1, 2, 4 … 63, shown to the user as 1, 2, 3, 5 … 64.
            for (int i = 0; i < 64; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[i].IsPresent == (0))
                {
                    newRow = new Object[2];
                    newRow[0] = i;
                    newRow[1] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 114, true) + (i + 1).ToString();
                    dst.Tables[0].Rows.Add(newRow);
                }
                else
                {
                    if (current == i)
                    {
                        newRow = new Object[2];
                        newRow[0] = i;
                        newRow[1] = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 114, true) + (i + 1).ToString();
                        dst.Tables[0].Rows.Add(newRow);
                    }
                }
            }
            // DisplayMember and ValueMember are set after binding, and SelectedValue = 255 then
            // selects the "no target" row, so the button does nothing until the user picks a slot.
            cb.DataSource = dst.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            cb.SelectedValue = 255;


        }

        /// <summary>
        /// Saves the on-screen state into _Ram_Globale before copying. Otherwise edits still held
        /// in the check boxes or in the open child editor would be missing from the copy.
        /// </summary>
        private void btnCopyTo_Click(object sender, EventArgs e)
        {
            if (cmbCopyTo.SelectedValue != null)
            {
                // SelectedValue comes from the Valore column, so it is 0 to 63 or the 255
                // sentinel.
                byte sel = Convert.ToByte(cmbCopyTo.SelectedValue.ToString());
                if (sel < 255)
                {
                    FormToStruct();
                    if (pnlRight.Controls.Count == 1)
                    {
                          var control = pnlRight.Controls[0];
                        if (control is ucLedMaskMIMIC)
                        {
                            ucLedMaskMIMIC uc_LedMask = (ucLedMaskMIMIC)pnlRight.Controls[0];
                            uc_LedMask.FormToStruct();
                         }
                        else 
                        {
                            if (control is ucMimicInput)
                            {
                                ucMimicInput uc_Input = (ucMimicInput)pnlRight.Controls[0];
                                uc_Input.FormToStruct();
                            }
                        }
                    }
                    // The message numbers slots from 1: copying slot index 2 to index 5 reports
                    // "Mimic 3 … 6". Nothing is shown when CopyTo returns false.
                    if (CopyTo(Convert.ToByte(_A[9]), sel)) MessageBox.Show("Mimic " + Convert.ToString(Convert.ToByte(_A[9]) + 1) + " " + StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 168, true) + " " + Convert.ToString(sel+1), "", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// Serializes the source slot into a byte buffer, then deserializes it into the
        /// destination. Because of the buffer, copying a slot onto itself just writes the same
        /// values back. Only the first 224 bytes of the buffer are used: 5 inputs × 6 bytes, 32
        /// outputs × 6 bytes, then 1 buzzer byte and 1 spare. Any exception returns false, and
        /// fields already pasted by then stay changed.
        /// </summary>
        private bool CopyTo(byte source, byte dest)
        {
            try
            {
                byte[] array = new byte[16384 - 2048];
                int j = 0;
                byte flags;
                
                // Copy
                // input
                for (int i = 0; i < 5; i++)
                {
                    // 16-bit ids are stored low byte first: an OnActionId of 4660 becomes 52 then
                    // 18.
                    array[j] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicInputPrg[i].OnActionId % 256);
                    array[j + 1] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicInputPrg[i].OnActionId / 256);
                    array[j + 2] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicInputPrg[i].OffActionId % 256);
                    array[j + 3] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicInputPrg[i].OffActionId / 256);
                    array[j + 4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicInputPrg[i].Function;
                    array[j + 5] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicInputPrg[i].Option.L2Required;
                    j += 6;

                }
                // outputs
                flags = 0;
                for (int i = 0; i < 32; i++)
                {
                    array[j] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].BmsRegister % 256);
                    array[j + 1] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].BmsRegister / 256);
                    array[j + 2] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].Mask % 256);
                    array[j + 3] = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].Mask / 256);
                    array[j + 4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].BmsPanel;

                    // Packs bit 0 of each of the three options into bits 0, 1 and 2 of one byte.
                    // For example, BlinkIfFirst = 1, IgnoreForBlink = 0 and IgnoreForBuzzer = 1
                    // give 5. Higher bits of the option bytes are not copied.
                    flags = 0;
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].Option.BlinkIfFirst, 0))
                        flags = AnchiseFunction.SetBit(flags, 0, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].Option.IgnoreForBlink, 0))
                        flags = AnchiseFunction.SetBit(flags, 1, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].MimicOutput[i].Option.IgnoreForBuzzer, 0))
                        flags = AnchiseFunction.SetBit(flags, 2, true);

                    array[j + 5] = flags;
                    j += 6;
                }

                //Buzzer
                flags = 0;
                // Buzzer flags are packed the same way: BeepInAlarm goes to bit 0, BeepInFault to
                // bit 1 and BeepNewLedOn to bit 2, at offset 222 after the 30 input bytes and 192
                // output bytes.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].Buzzer.BeepInAlarm, 0))
                    flags = AnchiseFunction.SetBit(flags, 0, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].Buzzer.BeepInFault, 0))
                    flags = AnchiseFunction.SetBit(flags, 1, true);
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[source].Buzzer.BeepNewLedOn, 0))
                    flags = AnchiseFunction.SetBit(flags, 2, true);

                array[j] = flags;
                j += 2;

                // Restarts at offset 0 so the paste reads fields in exactly the order they were
                // written; both halves must change together if the layout changes.
                j = 0;
                // Paste
                for (int i = 0; i < 5; i++)
                    {
                    // Rebuilds each 16-bit value from low plus high × 256, which reverses the
                    // split used while packing.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicInputPrg[i].OnActionId = (ushort)(array[j] + array[j + 1] * 256);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicInputPrg[i].OffActionId = (ushort)(array[j + 2] + array[j + 3] * 256);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicInputPrg[i].Function = array[j + 4];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicInputPrg[i].Option.L2Required = array[j + 5];

                    j += 6;
                }

                for (int i = 0; i < 32; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicOutput[i].BmsRegister = (ushort)(array[j] + array[j + 1] * 256);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicOutput[i].Mask = (ushort)(array[j + 2] + array[j + 3] * 256);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicOutput[i].BmsPanel = array[j + 4];

                    // Each option gets a fresh byte holding only its own packed bit, stored in
                    // bit 0.
                    flags = 0;
                    if (AnchiseFunction.IsBitSet(array[j + 5], 0))
                        flags = AnchiseFunction.SetBit(flags, 0, true);

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicOutput[i].Option.BlinkIfFirst = flags;

                    flags = 0;
                    if (AnchiseFunction.IsBitSet(array[j + 5], 1))
                        flags = AnchiseFunction.SetBit(flags, 0, true);

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicOutput[i].Option.IgnoreForBlink = flags;
                    flags = 0;
                    if (AnchiseFunction.IsBitSet(array[j + 5], 2))
                        flags = AnchiseFunction.SetBit(flags, 0, true);

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].MimicOutput[i].Option.IgnoreForBuzzer = flags;
                    j += 6;
                }


                // Buzzer flags are unpacked from offset 222, one bit per setting, with each stored
                // in bit 0.
                flags = 0;
                if (AnchiseFunction.IsBitSet(array[j], 0))
                    flags = AnchiseFunction.SetBit(flags, 0, true);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].Buzzer.BeepInAlarm = flags;

                flags = 0;
                if (AnchiseFunction.IsBitSet(array[j], 1))
                    flags = AnchiseFunction.SetBit(flags, 0, true);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].Buzzer.BeepInFault = flags;

                flags = 0;
                if (AnchiseFunction.IsBitSet(array[j], 2))
                    flags = AnchiseFunction.SetBit(flags, 0, true);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[dest].Buzzer.BeepNewLedOn = flags;

                j += 2;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
