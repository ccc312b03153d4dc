/*
 * Edits the settings of the two loops on one loop module, reading and writing the shared
 * configuration in _Ram_Globale at the element picked by the _A index array (_A[0] into
 * LanCluster, _A[1] into Nodo, _A[3] into LoopModulePrg). On Load, StructToForm copies the stored
 * values into the controls. FormToStruct copies them back before the electrical-parameter and
 * consumption pages open, and when the handle is destroyed while AggiornaStruttura is true.
 * Voltage thresholds are kept as byte codes and shown in volts through VoltInValore and
 * ValoreInVolt, and the loop Type (1, 3 or 4) decides which threshold fields are read or written.
 * Navigation writes the chosen loop into _A[4], records the current page in _Main.percorso and
 * asks _Main.AggiungiControl to show the next control.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucModuleLoop : UserControl
    {
        /// <summary>
        /// Number of device slots scanned in each loop when counting, retyping or resetting
        /// devices, covering indices 0 to 240.
        /// </summary>
        private const int DispositiviPerLoop = 241;
        /// <summary>
        /// Loops handled per module; each of the two loops has its own set of controls, and a
        /// control's Tag "0" or "1" selects the loop.
        /// </summary>
        private const int LoopPerModulo = 2;
        /// <summary>
        /// Modules counted per node when ContaAllDecive totals the whole node.
        /// </summary>
        private const int ModuliPerNodo = 8;
        /// <summary>
        /// Bit tested in a device's CommonLinePrg.Flags.Enrolled to decide whether that device
        /// counts as enrolled.
        /// </summary>
        private const int BitEnrolled = 4;
        private const int SlotTotali = 32;
        /// <summary>
        /// A free-slot index is split into cabinet and position with this value. For example, slot
        /// 19 gives cabinet 19 / 8 = 2 and position 19 % 8 = 3.
        /// </summary>
        private const int SlotPerCabinet = 8;

        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Shared with the caller, so the loop index written to _A[4] before navigating is visible
        /// to the code that holds the same array.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// InitializeComponent must run first because ImpostaLingua and ImpostaGrafica change the
        /// designer controls. _DatiGlobali is taken from Main before ImpostaLingua because every
        /// Testo lookup reads its string table.
        /// </summary>
        public ucModuleLoop(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();
        }

        /// <summary>
        /// The type combos get their data source before StructToForm, because StructToForm selects
        /// loop types by SelectedValue. SetModeView runs last because it appends device counts to
        /// the label text that ImpostaLingua set.
        /// </summary>
        private void ucModuleLoop_Load(object sender, EventArgs e)
        {
            RiempiComboLoopType(ref cmbTypeLoop1);
            RiempiComboLoopType(ref cmbTypeLoop2);
            StructToForm();
            RiempiComboCabinetPosition(ref cmbPosition);

            // When the level check with 0 fails for the current user, both electrical-parameter
            // buttons are hidden.
            if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                btnParametriElectr1.Visible = false;
                btnParametriElectr2.Visible = false;
            }

            SetModeView();
        }

        /// <summary>
        /// Looks up a localized string by section and index in the global string table.
        /// </summary>
        private string Testo(int sezione, int indice)
        {
            return StringheFunct.CercaStringa(sezione, _DatiGlobali.StringheGlobali, indice, true);
        }

        /// <summary>
        /// Sets tooltips and label texts from the string table. The tooltip for each loop's edit
        /// buttons is the shared "edit" text plus " 1" or " 2".
        /// </summary>
        private void ImpostaLingua()
        {
            string modificaLoop = Testo(120, 103);
            ttMenuButton.SetToolTip(btnEditLoop1, modificaLoop + " 1");
            ttMenuButton.SetToolTip(btnEditLoopC1, modificaLoop + " 1");
            ttMenuButton.SetToolTip(btnEditFastLoop1, modificaLoop + " 1");
            ttMenuButton.SetToolTip(btnEditLoop2, modificaLoop + " 2");
            ttMenuButton.SetToolTip(btnEditLoopC2, modificaLoop + " 2");
            ttMenuButton.SetToolTip(btnEditFastLoop2, modificaLoop + " 2");

            string parametriElettrici = Testo(120, 113);
            ttMenuButton.SetToolTip(btnParametriElectr1, parametriElettrici);
            ttMenuButton.SetToolTip(btnParametriElectr2, parametriElettrici);

            string consumi = Testo(316, 126);
            ttMenuButton.SetToolTip(btnConsumiLoop1, consumi);
            ttMenuButton.SetToolTip(btnConsumiLoop2, consumi);

            lblSn.Text = Testo(120, 100);
            lblPosition.Text = Testo(120, 101);
            lblEnrolled.Text = Testo(120, 102);
            lblAdvancedView1.Text = Testo(316, 100);
            lblAdvancedView2.Text = Testo(316, 100);
            lblTypeLoop1.Text = Testo(120, 105);
            lblTypeLoop2.Text = Testo(120, 105);
            lblEvalDirty1.Text = Testo(120, 106);
            lblEvalDirty2.Text = Testo(120, 106);
            lblSkipNotEnrolled1.Text = Testo(120, 107);
            lblSkipNotEnrolled2.Text = Testo(120, 107);
            lblDoppioDriving1.Text = Testo(120, 108);
            lblDoppioDriving2.Text = Testo(120, 108);
            lblReCheckLoop1.Text = Testo(120, 109);
            lblReCheckLoop2.Text = Testo(120, 109);
            lblWires1.Text = Testo(120, 110);
            lblWires2.Text = Testo(120, 110);
            lblMaxNumLedOn1.Text = Testo(120, 111);
            lblMaxNumLedOn2.Text = Testo(120, 111);
            lblMaxNumRemoteOn1.Text = Testo(120, 112);
            lblMaxNumRemoteOn2.Text = Testo(120, 112);
            lblVhi1.Text = Testo(120, 114);
            lblVhi2.Text = Testo(120, 114);
            lblVhiAllarm1.Text = Testo(120, 115);
            lblVhiAllarm2.Text = Testo(120, 115);

            // The designer's wiring entries are replaced. The order matters: FormToStruct stores
            // SelectedIndex as LoopFlags.Wires, so the first entry is value 0 and the second is
            // value 1.
            cmbWires1.Items.Clear();
            cmbWires2.Items.Clear();
            cmbWires1.Items.Add(Testo(120, 116));
            cmbWires1.Items.Add(Testo(120, 117));
            cmbWires2.Items.Add(Testo(120, 116));
            cmbWires2.Items.Add(Testo(120, 117));

            lblNDevice1.Text = "N° " + Testo(109, 100);
            lblNDevice2.Text = "N° " + Testo(109, 100);
        }

        /// <summary>
        /// Applies the shared colour scheme to the main panel and the primary button style to every
        /// action button of both loops, then repaints.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLoop1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLoop2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLoopC1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLoopC2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditFastLoop1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditFastLoop2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLabel1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditLabel2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnParametriElectr1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnParametriElectr2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnConsumiLoop1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnConsumiLoop2);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Chooses between the full view and the compact view from the node's model, and fills in
        /// the "devices enrolled / total" counts.
        /// </summary>
        private void SetModeView()
        {
            var nodo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]];

            // Any RtMapVersion other than 65535 disables the basic settings panels, so the loop
            // type and wiring cannot be edited.
            if (nodo.Repeater[0].Panel.FirmaRom.RtMapVersion != 65535)
            {
                pnlBasicSettingsLoop1.Enabled = false;
                pnlBasicSettingsLoop2.Enabled = false;
            }

            // For these two models the total covers all modules of the node, and the method
            // returns early. The full panel, its background and the serial label stay as the
            // designer set them.
            bool centraleMax = nodo.MODELLO == "PRAESIDIA" || nodo.MODELLO == "PRAESIDIA-ULTRA";
            if (centraleMax)
            {
                int totale = ContaAllDecive(true);
                lblNDevice1.Text = lblNDevice1.Text + " " + ContaDecive(0).ToString() + "/" + totale.ToString();
                lblNDevice2.Text = lblNDevice2.Text + " " + ContaDecive(1).ToString() + "/" + totale.ToString();
                return;
            }

            // In the other models the total counts only this module. For example, 5 devices
            // enrolled on loop 1 and 7 on loop 2 give "… 5/12".
            lblNDevice1.Text = lblNDevice1.Text + " " + ContaDecive(0).ToString() + "/" + ContaAllDecive(false).ToString();
            pnlCompact.Visible = true;
            pcbLoop1Compact.Visible = true;
            pcbLoop2Compact.Visible = true;

            // When bit 2 of the node's Panel.Model is set, the second loop's compact picture and
            // edit button are disabled and its settings column is hidden. Its picture is set to
            // InitialImage, which the designer leaves null.
            bool singoloLoop = AnchiseFunction.IsBitSet(nodo.Panel.Model, 2);
            pcbLoop2Compact.Enabled = !singoloLoop;
            if (singoloLoop)
            {
                pcbLoop2Compact.Image = pcbLoop2Compact.InitialImage;
            }
            pnlLoop2Settings.Visible = !singoloLoop;
            btnEditLoopC2.Enabled = !singoloLoop;
            if (!singoloLoop)
            {
                lblNDevice2.Text = lblNDevice2.Text + " " + ContaDecive(1).ToString() + "/" + ContaAllDecive(false).ToString();
            }

            // The compact view hides the serial label and clears the full-module background.
            lblSn.Visible = false;
            pnlMax.BackgroundImage = null;
        }

        /// <summary>
        /// Counts the enrolled devices on one loop (0 or 1) of the current module by testing
        /// BitEnrolled on each of the 241 device slots.
        /// </summary>
        private int ContaDecive(int Loop)
        {
            var dispositivi = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device;
            int conteggio = 0;
            for (int indice = 0; indice < DispositiviPerLoop; indice++)
            {
                if (AnchiseFunction.IsBitSet(dispositivi[indice].CommonLinePrg.Flags.Enrolled, BitEnrolled))
                {
                    conteggio++;
                }
            }
            return conteggio;
        }

        /// <summary>
        /// With isMax true, counts enrolled devices on both loops of modules 0 to 7, which scans 8
        /// × 2 × 241 = 3856 slots. With isMax false, it counts only module _A[3], which is 482
        /// slots.
        /// </summary>
        private int ContaAllDecive(bool isMax)
        {
            var nodo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]];
            int primoModulo = isMax ? 0 : _A[3];
            int ultimoModulo = isMax ? ModuliPerNodo - 1 : _A[3];
            int conteggio = 0;

            for (int modulo = primoModulo; modulo <= ultimoModulo; modulo++)
            {
                for (int loop = 0; loop < LoopPerModulo; loop++)
                {
                    var dispositivi = nodo.LoopModulePrg[modulo].LoopPrg[loop].Device;
                    for (int indice = 0; indice < DispositiviPerLoop; indice++)
                    {
                        if (AnchiseFunction.IsBitSet(dispositivi[indice].CommonLinePrg.Flags.Enrolled, BitEnrolled))
                        {
                            conteggio++;
                        }
                    }
                }
            }
            return conteggio;
        }

        /// <summary>
        /// Saves the form before leaving, then opens the consumption page for the loop in the
        /// button's Tag. The path entry and _A[4] are written before the Type check, but the page
        /// opens only when the loop Type is 4.
        /// </summary>
        private void btnConsumiLoop_Click(object sender, EventArgs e)
        {
            FormToStruct();
            Button pulsante = (Button)sender;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = Convert.ToInt32(pulsante.Tag.ToString());

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
            {
                _Main.A = _A;
                _Main.AggiungiControl("ucConsumiLoop", "ucModuleLoop", _A, false);
            }
        }

        /// <summary>
        /// Shared by the edit buttons and the loop pictures of both views; each control's Tag gives
        /// the loop index. Unlike the other navigation handlers, it does not call FormToStruct
        /// first. Any exception is logged and the page stays as it is.
        /// </summary>
        private void btnLoop_Click(object sender, EventArgs e)
        {
            try
            {
                Control origine = (Control)sender;
                _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                _A[4] = Convert.ToInt32(origine.Tag.ToString());
                _Main.A = _A;
                _Main.AggiungiControl("ucLoop", "ucModuleLoop", _A, true);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves the form, then opens the electrical-parameter page for the loop named by the
        /// button's Tag.
        /// </summary>
        private void btnParametriElectr_Click(object sender, EventArgs e)
        {
            FormToStruct();
            Button pulsante = (Button)sender;
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[4] = Convert.ToInt32(pulsante.Tag.ToString());
            _Main.A = _A;
            _Main.AggiungiControl("ucElettricParam", "ucModuleLoop", _A, false);
        }

        private void pcbNac_MouseHover(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = Properties.Resources.general_icon_selected_red;
        }

        private void pcbNac_MouseHover(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Restores the white background on a loop picture when the pointer leaves it.
        /// </summary>
        private void pcbNac_MouseLeave(object sender, EventArgs e)
        {
            ((PictureBox)sender).BackgroundImage = Properties.Resources.general_icon_selected_white;
        }

        /// <summary>
        /// Handles a type change committed by the user. The Tag gives the loop, and SelectedValue
        /// is the "Indice" string from RiempiComboLoopType, converted to a byte.
        /// </summary>
        private void cmbTypeLoop_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                ComboBox combo = (ComboBox)sender;
                int loop = Convert.ToInt32(combo.Tag.ToString());
                var loops = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg;
                byte nuovoTipo = Convert.ToByte(combo.SelectedValue.ToString());

                // Choosing the type the loop already has changes nothing.
                if (loops[loop].Type == nuovoTipo)
                {
                    return;
                }

                // If the loop has enrolled devices, the user must confirm. Yes sets the new type,
                // reinitializes every one of the 241 devices for that type and clears its Enrolled
                // flags. No puts the combo back to the stored type.
                if (ContaDecive(loop) > 0)
                {
                    DialogResult risposta = MessageBox.Show(Testo(120, 118), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (risposta == DialogResult.Yes)
                    {
                        loops[loop].Type = nuovoTipo;
                        for (int indice = 0; indice < DispositiviPerLoop; indice++)
                        {
                            AnchiseGeneral.inizializzaDeviceLoop(ref loops[loop].Device[indice], nuovoTipo);
                            loops[loop].Device[indice].CommonLinePrg.Flags.Enrolled = 0;
                        }
                    }
                    else
                    {
                        combo.SelectedValue = Convert.ToString(loops[loop].Type);
                    }
                }
                else
                {
                    loops[loop].Type = nuovoTipo;
                }

                // Reloads the voltage controls, because the new type decides which threshold
                // fields are shown.
                StructToVhighLoop();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Toggles the advanced-settings panel of the loop named by the Tag. Both arrow images are
        /// then set from the current visibility, so each arrow matches its own panel whichever loop
        /// was clicked.
        /// </summary>
        private void splitterSettingsAdvancedLoop_Click(object sender, EventArgs e)
        {
            try
            {
                switch (((Control)sender).Tag.ToString())
                {
                    case "0":
                        pnlAdvSettingsLoop1.Visible = !pnlAdvSettingsLoop1.Visible;
                        break;
                    case "1":
                        pnlAdvSettingsLoop2.Visible = !pnlAdvSettingsLoop2.Visible;
                        break;
                }

                btnAdvancedView1.BackgroundImage = pnlAdvSettingsLoop1.Visible
                    ? Properties.Resources.splitter__settings_open
                    : Properties.Resources.splitter__settings_closed;
                btnAdvancedView2.BackgroundImage = pnlAdvSettingsLoop2.Visible
                    ? Properties.Resources.splitter__settings_open
                    : Properties.Resources.splitter__settings_closed;
                pnlLoopSettings.Refresh();
                pnlLoop2Settings.Refresh();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Highlights both pictures of the loop named by the panel's Tag, the full one and the
        /// compact one.
        /// </summary>
        private void pnlLoopSettings_MouseHover(object sender, EventArgs e)
        {
            try
            {
                switch (((Control)sender).Tag.ToString())
                {
                    case "0":
                        pcbLoop1.BackgroundImage = Properties.Resources.general_icon_selected_red;
                        pcbLoop1Compact.BackgroundImage = Properties.Resources.general_icon_selected_red;
                        break;
                    case "1":
                        pcbLoop2.BackgroundImage = Properties.Resources.general_icon_selected_red;
                        pcbLoop2Compact.BackgroundImage = Properties.Resources.general_icon_selected_red;
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Puts all four loop pictures back to the white background.
        /// </summary>
        private void pnlMain_MouseMove(object sender, MouseEventArgs e)
        {
            pcbLoop1.BackgroundImage = Properties.Resources.general_icon_selected_white;
            pcbLoop2.BackgroundImage = Properties.Resources.general_icon_selected_white;
            pcbLoop1Compact.BackgroundImage = Properties.Resources.general_icon_selected_white;
            pcbLoop2Compact.BackgroundImage = Properties.Resources.general_icon_selected_white;
        }

        /// <summary>
        /// Moves focus to the description box of the loop named by the Tag, so the label can be
        /// edited in place.
        /// </summary>
        private void btnEditLabel_Click(object sender, EventArgs e)
        {
            try
            {
                switch (((Control)sender).Tag.ToString())
                {
                    case "0":
                        txtDescLoop1.Focus();
                        break;
                    case "1":
                        txtDescLoop2.Focus();
                        break;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Writes every loop setting from the controls into the configuration. Toggles become 0 or
        /// 1, and the counters fit a byte because their controls allow 0 to 255. A Wires combo with
        /// no selection gives -1, which Convert.ToByte rejects with an OverflowException.
        /// </summary>
        public void FormToStruct()
        {
            var loops = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg;

            loops[0].Label = txtDescLoop1.Text;
            loops[1].Label = txtDescLoop2.Text;
            loops[0].LoopFlags.EvalDirty = Convert.ToByte(ckbEvalDirty1.Checked);
            loops[1].LoopFlags.EvalDirty = Convert.ToByte(ckbEvalDirty2.Checked);
            loops[0].LoopFlags.SkipNotEnrolled = Convert.ToByte(ckbSkipNotEnrolled1.Checked);
            loops[1].LoopFlags.SkipNotEnrolled = Convert.ToByte(ckbSkipNotEnrolled2.Checked);
            loops[0].LoopFlags.DoppioDriving = Convert.ToByte(ckbDoppioDriving1.Checked);
            loops[1].LoopFlags.DoppioDriving = Convert.ToByte(ckbDoppioDriving2.Checked);
            loops[0].LoopFlags.ReCheckLoop = Convert.ToByte(ckbReCheckLoop1.Checked);
            loops[1].LoopFlags.ReCheckLoop = Convert.ToByte(ckbReCheckLoop2.Checked);
            loops[0].LoopFlags.Wires = Convert.ToByte(cmbWires1.SelectedIndex);
            loops[1].LoopFlags.Wires = Convert.ToByte(cmbWires2.SelectedIndex);
            loops[0].MaxNumLedOn = Convert.ToByte(nudMaxNumLedOn1.Value);
            loops[1].MaxNumLedOn = Convert.ToByte(nudMaxNumLedOn2.Value);
            loops[0].MaxNumRemoteOn = Convert.ToByte(nudMaxNumRemoteOn1.Value);
            loops[1].MaxNumRemoteOn = Convert.ToByte(nudMaxNumRemoteOn2.Value);

            // The type is written only when the combo has a selected value; otherwise the stored
            // type is kept.
            if (cmbTypeLoop1.SelectedValue != null)
            {
                loops[0].Type = Convert.ToByte(cmbTypeLoop1.SelectedValue.ToString());
            }
            if (cmbTypeLoop2.SelectedValue != null)
            {
                loops[1].Type = Convert.ToByte(cmbTypeLoop2.SelectedValue.ToString());
            }

            // Thresholds are written last, because SalvaSoglie picks the target fields from the
            // Type written just above.
            SalvaSoglie(0, nudVhi1, nudVhiAllarm1);
            SalvaSoglie(1, nudVhi2, nudVhiAllarm2);
        }

        /// <summary>
        /// Stores one loop's thresholds in the fields for its Type. Type 1 stores quiet and alarm
        /// values, type 3 stores only the quiet value, and type 4 stores quiet and alarm values.
        /// Any other type stores nothing.
        /// </summary>
        private void SalvaSoglie(int loop, NumericUpDown nudQuiete, NumericUpDown nudAllarme)
        {
            var loops = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg;

            switch (loops[loop].Type)
            {
                case 1:
                    loops[loop].ArgusPhy.VHighQuiet = VoltInValore(nudQuiete.Value);
                    loops[loop].ArgusPhy.VHighAlarm = VoltInValore(nudAllarme.Value);
                    break;
                case 3:
                    loops[loop].ApolloPhy.VHigh = VoltInValore(nudQuiete.Value);
                    break;
                case 4:
                    loops[loop].InimPhy.VHighQuiet = VoltInValore(nudQuiete.Value);
                    loops[loop].InimPhy.VHighAlarm = VoltInValore(nudAllarme.Value);
                    break;
            }
        }

        /// <summary>
        /// Maps volts to the stored code with (volt − 27.5) / 0.225 + 140, rounded by
        /// Convert.ToByte. For example, 27.5 V gives 140, 28.0 V gives 142.2, which rounds to 142,
        /// and 34.0 V gives 168.9, which rounds to 169.
        /// </summary>
        private static byte VoltInValore(decimal volt)
        {
            double valore = Convert.ToDouble(volt);
            valore -= 27.5;
            valore /= 0.225;
            valore += 140d;
            return Convert.ToByte(valore);
        }

        /// <summary>
        /// Inverse of VoltInValore. For example, code 142 gives 27.95 V. The upper bound is clamped
        /// to the controls' Maximum of 34, so code 169 gives 34.025 V, which is shown as 34. No
        /// lower clamp is applied.
        /// </summary>
        private static decimal ValoreInVolt(double valore)
        {
            decimal volt = Convert.ToDecimal(27.5 + (valore - 140d) * 0.225);
            return volt < 34m ? volt : 34m;
        }

        /// <summary>
        /// Fills the controls from the configuration. Any exception is logged, and the controls not
        /// yet reached keep their designer values.
        /// </summary>
        public void StructToForm()
        {
            try
            {
                var modulo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]];
                var loops = modulo.LoopPrg;

                // The serial number string goes through ConvertAny2Any with 10 and 16 and is
                // left-padded with zeros to 8 characters.
                string seriale = AnchiseFunction.ConvertAny2Any(modulo.BoardCfg.SerialNumber.ToString(), 10, 16).PadLeft(8, '0');
                lblSn.Text = lblSn.Text + " " + seriale;

                ckbEnrolled.Checked = Convert.ToBoolean(modulo.BoardCfg.BoardCfg_Flags.Enrolled);
                txtDescLoop1.Text = loops[0].Label;
                txtDescLoop2.Text = loops[1].Label;
                // Position indexes the designer's eight entries here. On Load,
                // RiempiComboCabinetPosition then replaces these entries with its own list.
                cmbPosition.SelectedIndex = modulo.BoardCfg.Position;

                ckbEnrolled1.Checked = Convert.ToBoolean(loops[0].LoopFlags.Enrolled);
                ckbEnrolled2.Checked = Convert.ToBoolean(loops[1].LoopFlags.Enrolled);
                ckbEvalDirty1.Checked = Convert.ToBoolean(loops[0].LoopFlags.EvalDirty);
                ckbEvalDirty2.Checked = Convert.ToBoolean(loops[1].LoopFlags.EvalDirty);
                ckbSkipNotEnrolled1.Checked = Convert.ToBoolean(loops[0].LoopFlags.SkipNotEnrolled);
                ckbSkipNotEnrolled2.Checked = Convert.ToBoolean(loops[1].LoopFlags.SkipNotEnrolled);
                ckbDoppioDriving1.Checked = Convert.ToBoolean(loops[0].LoopFlags.DoppioDriving);
                ckbDoppioDriving2.Checked = Convert.ToBoolean(loops[1].LoopFlags.DoppioDriving);
                ckbReCheckLoop1.Checked = Convert.ToBoolean(loops[0].LoopFlags.ReCheckLoop);
                ckbReCheckLoop2.Checked = Convert.ToBoolean(loops[1].LoopFlags.ReCheckLoop);

                cmbWires1.SelectedIndex = loops[0].LoopFlags.Wires;
                cmbWires2.SelectedIndex = loops[1].LoopFlags.Wires;

                nudMaxNumLedOn1.Value = loops[0].MaxNumLedOn;
                nudMaxNumLedOn2.Value = loops[1].MaxNumLedOn;
                nudMaxNumRemoteOn1.Value = loops[0].MaxNumRemoteOn;
                nudMaxNumRemoteOn2.Value = loops[1].MaxNumRemoteOn;

                // A stored type of 0 is shown as type 4. The second combo has its own try block,
                // so a failure there still lets the thresholds load.
                cmbTypeLoop1.SelectedValue = loops[0].Type == 0 ? (byte)4 : loops[0].Type;
                try
                {
                    cmbTypeLoop2.SelectedValue = loops[1].Type == 0 ? (byte)4 : loops[1].Type;
                }
                catch
                {
                }

                StructToVhighLoop();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the voltage controls of both loops from the stored codes.
        /// </summary>
        public void StructToVhighLoop()
        {
            CaricaSoglie(0, nudVhi1, nudVhiAllarm1, pnlVhiAllarm1);
            CaricaSoglie(1, nudVhi2, nudVhiAllarm2, pnlVhiAllarm2);
        }

        /// <summary>
        /// Shows one loop's thresholds for its Type. Type 3 has a single value and hides the alarm
        /// row. Other types not listed leave the controls unchanged.
        /// </summary>
        private void CaricaSoglie(int loop, NumericUpDown nudQuiete, NumericUpDown nudAllarme, Panel pannelloAllarme)
        {
            var loops = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg;

            switch (loops[loop].Type)
            {
                case 1:
                    nudQuiete.Value = ValoreInVolt(loops[loop].ArgusPhy.VHighQuiet);
                    nudAllarme.Value = ValoreInVolt(loops[loop].ArgusPhy.VHighAlarm);
                    break;
                case 3:
                    nudQuiete.Value = ValoreInVolt(loops[loop].ApolloPhy.VHigh);
                    pannelloAllarme.Visible = false;
                    break;
                case 4:
                    nudQuiete.Value = ValoreInVolt(loops[loop].InimPhy.VHighQuiet);
                    nudAllarme.Value = ValoreInVolt(loops[loop].InimPhy.VHighAlarm);
                    break;
            }
        }

        /// <summary>
        /// Binds the combo to a table of the three supported types, 1, 3 and 4. Indice is a string
        /// column, so SelectedValue comes back as "1", "3" or "4". Index 0 (type 1) is selected
        /// until StructToForm sets the stored type.
        /// </summary>
        public void RiempiComboLoopType(ref ComboBox cb)
        {
            DataSet dati = new DataSet();
            DataTable tabella = dati.Tables.Add();
            tabella.Columns.Add(new DataColumn("Indice", typeof(string)));
            tabella.Columns.Add(new DataColumn("Descrizione", typeof(string)));

            tabella.Rows.Add((byte)1, Testo(111, 101));
            tabella.Rows.Add((byte)3, Testo(111, 103));
            tabella.Rows.Add((byte)4, Testo(111, 104));

            cb.DataSource = tabella;
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            ResetDevice();
        }

        /// <summary>
        /// Lists the module's current cabinet and position first, then each slot the main form
        /// leaves at 255 after FindSlotPositionFree. Each entry has the value "cabinet#position";
        /// slot 19, for example, becomes "2#3". Index 0 keeps the current location selected.
        /// </summary>
        public void RiempiComboCabinetPosition(ref ComboBox cb)
        {
            DataSet dati = new DataSet();
            DataTable tabella = dati.Tables.Add();
            tabella.Columns.Add(new DataColumn("Indice", typeof(string)));
            tabella.Columns.Add(new DataColumn("Descrizione", typeof(string)));

            byte[] slotLiberi = new byte[SlotTotali];
            for (int slot = 0; slot < slotLiberi.Length; slot++)
            {
                slotLiberi[slot] = 255;
            }
            _Main.FindSlotPositionFree(ref slotLiberi);

            var scheda = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].BoardCfg;
            string cabinetAttuale = scheda.SLot.ToString();
            string posizioneAttuale = scheda.Position.ToString();
            tabella.Rows.Add(cabinetAttuale + "#" + posizioneAttuale, "_Position " + posizioneAttuale + " _Cabinet " + cabinetAttuale);

            for (int slot = 0; slot < slotLiberi.Length && slot < SlotTotali; slot++)
            {
                if (slotLiberi[slot] != 255)
                {
                    continue;
                }

                string cabinet = (slot / SlotPerCabinet).ToString();
                string posizione = (slot % SlotPerCabinet).ToString();
                tabella.Rows.Add(cabinet + "#" + posizione, "_Position " + posizione + " _Cabinet " + cabinet);
            }

            cb.DataSource = tabella;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs only when the board's Enrolled flag is 1. It then reinitializes each enrolled
        /// device on both loops for that loop's current Type, and leaves devices that are not
        /// enrolled untouched.
        /// </summary>
        private void ResetDevice()
        {
            var modulo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]];
            if (modulo.BoardCfg.BoardCfg_Flags.Enrolled != 1)
            {
                return;
            }

            var loops = modulo.LoopPrg;
            for (int loop = 0; loop < LoopPerModulo; loop++)
            {
                for (int indice = 0; indice < DispositiviPerLoop; indice++)
                {
                    if (AnchiseFunction.IsBitSet(loops[loop].Device[indice].CommonLinePrg.Flags.Enrolled, BitEnrolled))
                    {
                        AnchiseGeneral.inizializzaDeviceLoop(ref loops[loop].Device[indice], loops[loop].Type);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the form into the configuration before the base handling, unless the owner has set
        /// AggiornaStruttura to false.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }
    }
}
