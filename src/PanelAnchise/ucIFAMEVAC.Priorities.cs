/*
 * Manages the priority, audio-image and STIPA parts of the ucIFAMEVAC control, working on the node
 * that _A selects inside _Ram_Globale. RiempiListaPriority flattens the node's priorities into one
 * 255-slot table: audio sources from slot 0, SD messages from 10, composed messages from 70 and
 * flash messages from 80. FindFreePriority and ImpostaPriority search that table for an unused
 * value inside a message type's band. ControllaPrioritàForm writes edited dgPriority rows back
 * through the same slot offsets, then relabels and recolours them. The image handlers save and
 * reload the flash-message entries as a 1920-byte file plus one body file per label, and
 * ScriviaStipa opens a channel and pushes data to the panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class ucIFAMEVAC
    {
        private void ckbLocalSource_CheckedChanged(object sender, EventArgs e)
        {
            // Every local-source control follows the checkbox: unchecking hides the level-trigger
            // numerics, contact radios, zone grid and select-all button together.
            nudLevelTriggered.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            nudLevelTriggered2.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            ckbLevelTriggered.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            rdbNormallyClosed.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            rdbNormallyOpen.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            btnSelectAllZone.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            dgZone.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            lblSelectAllZone.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            lblLevelTriggered1.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            lblLevelTriggered2.Visible = Convert.ToBoolean(ckbLocalSource.Value);
            // Enabling is refreshed only while the group is visible; when hidden, the controls
            // keep whatever Enabled state they had.
            if (Convert.ToBoolean(ckbLocalSource.Value))
            {
                // The two modes exclude each other: with level triggering on, the level numerics
                // are editable and the normally-open/closed radios are locked, and the reverse
                // when it is off.
                nudLevelTriggered.Enabled = Convert.ToBoolean(ckbLevelTriggered.Value);
                nudLevelTriggered2.Enabled = Convert.ToBoolean(ckbLevelTriggered.Value);
                rdbNormallyClosed.Enabled = !Convert.ToBoolean(ckbLevelTriggered.Value);
                rdbNormallyOpen.Enabled = !Convert.ToBoolean(ckbLevelTriggered.Value);
            }
        }

        /// <summary>
        /// Re-applies the priority colours after a sort, because the per-cell BackColor is set row
        /// by row and has to be rebuilt for the new row order.
        /// </summary>
        private void dgPriority_Sorted(object sender, EventArgs e)
        {
            for (int c = 0; c < dgPriority.RowCount; c++)
            {
                // Column 4 holds the priority and column 5 gets the colour: 220 and above red,
                // 190–219 orange, 170–189 yellow, below 170 GreenYellow. Convert.ToByte throws on
                // a non-numeric cell or a value over 255.
                if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 220)            // colore impostazione
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.Red;
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 190 && Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 220)
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.Orange;
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 170 && Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 190)
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.Yellow;
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 170)
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.GreenYellow;
            }
        }
        /// <summary>
        /// Fills a combo with the five message-type codes as ValueMember and their translated text
        /// from StringheFunct.CercaStringa as DisplayMember. These are the same codes
        /// ImpostaPriority switches on, apart from "25".
        /// </summary>
        public void RiempiComboType(ref ComboBox cb)
        {
            DataSet dsDataSet = new DataSet();
            dsDataSet.Tables.Add();
            DataColumn dtColumn = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dtColumn1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsDataSet.Tables[0].Columns.Add(dtColumn);
            dsDataSet.Tables[0].Columns.Add(dtColumn1);
            object[] values = new object[2];
            // Entries 153–157 are also the labels ControllaPrioritàForm puts in column 5 for the
            // matching priority bands, so the combo text and the grid text agree.
            values = new object[2] { "00", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 153, true) };
            dsDataSet.Tables[0].Rows.Add(values);
            values = new object[2] { "01", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 154, true) };
            dsDataSet.Tables[0].Rows.Add(values);
            values = new object[2] { "02", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 155, true) };
            dsDataSet.Tables[0].Rows.Add(values);
            values = new object[2] { "13", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 156, true) };
            dsDataSet.Tables[0].Rows.Add(values);
            values = new object[2] { "34", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 157, true) };
            dsDataSet.Tables[0].Rows.Add(values);

            cb.DataSource = dsDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Maps a message-type code to a free priority inside its band. For example, "00" searches
        /// 253 down to 220; if FindFreePriority finds nothing (-1), the band's bottom value, here
        /// 220, is used even though it may already be taken.
        /// </summary>
        private byte ImpostaPriority(string typeMsg)
        {
            byte p = 0;
            int i = -1;
            // Each case owns a band: 00 → 253..220, 01 → 219..190, 02 → 189..170, 13 → 168..164,
            // and 34 and 25 share 156..1. Any other code falls through and returns 0.
            switch (typeMsg)
            {
                case "00": // fire alarm
                    i = FindFreePriority(Convert.ToByte(253), Convert.ToByte(220));
                    if (i != -1) p = Convert.ToByte(i);
                    else p = Convert.ToByte(220);
                    break;
                case "01":  // evacution alarm
                    i = FindFreePriority(Convert.ToByte(219), Convert.ToByte(190));
                    if (i != -1) p = Convert.ToByte(i);
                    else p = Convert.ToByte(190);
                    break;
                case "02":  // building alarm
                    i = FindFreePriority(Convert.ToByte(189), Convert.ToByte(170));
                    if (i != -1) p = Convert.ToByte(i);
                    else p = Convert.ToByte(170);
                    break;
                case "13": // fire emergency
                    i = FindFreePriority(Convert.ToByte(168), Convert.ToByte(164));
                    if (i != -1) p = Convert.ToByte(i);
                    else p = Convert.ToByte(164);
                    break;
                case "34":  // regulatory
                    i = FindFreePriority(Convert.ToByte(156), Convert.ToByte(1));
                    if (i != -1) p = Convert.ToByte(i);
                    else p = Convert.ToByte(1);
                    break;
                case "25": // guida alla fuga
                    i = FindFreePriority(Convert.ToByte(156), Convert.ToByte(1));
                    if (i != -1) p = Convert.ToByte(i);
                    else p = Convert.ToByte(1);
                    break;


            }
            return p;
        }
        /// <summary>
        /// Returns the highest unused priority in [Min, Max], scanning downward from Max, or -1
        /// when the band counts as full. Full means that at least Max − Min used priorities fall
        /// inside the band, so a band of 34 values (253..220) reports full at 33 entries.
        /// </summary>
        private int FindFreePriority(Byte Max, Byte Min)
        {
            int i = -1;
            // Both arrays are sized to cover every slot index RiempiListaPriority writes, up to
            // the flash block that starts at 80.
            int[] sourceAraay = new int[255];
            Byte[] priorityAraay = new Byte[255];
            RiempiListaPriority(ref sourceAraay, ref priorityAraay);
            List<Byte> prioritylist = new List<Byte>();
            for (int c = 0; c < sourceAraay.Length; c++)
            {
                // Slots left at -1 by RiempiListaPriority are unused and skipped. Duplicates are
                // kept, so two sources sharing one priority count twice toward the full test.
                if (sourceAraay[c] != -1)
                {
                    if (priorityAraay[c] <= Max && priorityAraay[c] >= Min)
                    {
                        prioritylist.Add(priorityAraay[c]);
                    }
                }
            }
            if (prioritylist.Count < (Max - Min))
            {
                // Sorting ascending and then reversing yields a descending list, so the walk
                // starts at the highest used value.
                prioritylist.Sort();
                prioritylist.Reverse();
                if (prioritylist.Count > 0)
                {
                    for (int j = 0; j < prioritylist.Count; j++)
                    {
                        // If the top of the band is unused, it is taken at once. For example, used
                        // {250, 245} with Max 253 returns 253.
                        if (j == 0) { if (prioritylist[0] < Max) return Max; }
                        if (j <= prioritylist.Count - 2)
                        {
                            // A gap between neighbours yields the value just below the higher one.
                            // For example, used {253, 252, 250} returns 251 at j = 1. Equal
                            // neighbours also count as a gap, so {253, 253} returns 252.
                            if (prioritylist[j] - 1 != prioritylist[j + 1])
                            {
                                return prioritylist[j] - 1;
                            }
                        }
                        else if (j <= prioritylist.Count - 1)
                        {
                            // At the last element, with no gap found, the value below it is
                            // returned. For example, {253, 252} returns 251. When that last
                            // element is Min itself, the result is Min − 1, one below the band:
                            // 219 for the 253..220 band.
                            if (prioritylist[j] == Min) return Min - 1;
                            else return prioritylist[prioritylist.Count - 1] - 1;
                        }
                    }
                    // Reached only when the loop ends without returning, which the branches above
                    // leave for no input; with an empty list the else below returns Max.
                    return prioritylist[prioritylist.Count - 1] - 1;
                }
                else { return Max; }
            }
            else return i;

        }

        /// <summary>
        /// Builds the shared slot table that FindFreePriority scans. source[i] holds the slot index
        /// for used slots and -1 for free ones, and priority[i] holds that slot's value from the
        /// node's IFAMEVACModulePrg.
        /// </summary>
        private void RiempiListaPriority(ref int[] source, ref byte[] priority)
        {
            // Marks every slot free first, so slots 8–9, any gap before 70, and all slots past the
            // flash block stay out of the search.
            for (int i = 0; i < source.Length; i++) { source[i] = -1; }
            for (int c = 0; c < 8; c++)
            {
                // Audio sources fill slots 0–7. ControllaPrioritàForm maps any row id below 10
                // back to AudioSourcePanelPrg, so these offsets must match there.
                source[c] = c;
                priority[c] = _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.AudioSourcePanelPrg[c].Priority;
            }
            for (int c = 0; c < AnchiseGeneral.SD_MEX_NUM; c++)
            {
                // SD messages start at slot 10, and ControllaPrioritàForm subtracts 10 for ids
                // 10–69. Enough SD messages to pass slot 69 would overlap the composed block.
                source[c + 10] = c + 10;
                priority[c + 10] = this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.SDMexPriority[c];
            }
            for (int c = 0; c < AnchiseGeneral.COMPOSED_MEX_NUM; c++)
            {
                // Composed messages take slots 70–79 and flash messages start at 80, so ids are
                // translated back by subtracting 70 and 80.
                source[c + 70] = c + 70;
                priority[c + 70] = _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.ComposedMexPanelPrg[c].Priority;
            }
            for (int c = 0; c < AnchiseGeneral.FLASH_MEX_NUM; c++)
            {
                source[c + 80] = c + 80;
                priority[c + 80] = this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.FlashMexPriority[c];
            }


        }

        /// <summary>
        /// Any finished edit in the priority grid re-runs the full write-back and relabel pass over
        /// every row.
        /// </summary>
        private void dgPriority_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {


            ControllaPrioritàForm();

        }
        /// <summary>
        /// Walks every grid row, copying column 4's priority into RAM for the source whose slot id
        /// is in column 3. It then writes the band label into column 5, recolours it, and finally
        /// updates the priority tab button from ControllaWarningPriority.
        /// </summary>
        public void ControllaPrioritàForm()
        {
            for (int c = 0; c < dgPriority.RowCount; c++)
            {
                #region Update RAM
                // The id ranges mirror the offsets in RiempiListaPriority: below 10 audio source,
                // 10–69 SD message, 70–79 composed message, 80 and above flash message, each
                // indexed after subtracting its block start.
                if (Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) < 10)
                {
                    _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.AudioSourcePanelPrg[Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value)].Priority
                        = Convert.ToByte(dgPriority.Rows[c].Cells[4].Value);
                }
                else if (Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) >= 10 &&
                         Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) < 70)
                {
                    _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.SDMexPriority[Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) - 10]
                        = Convert.ToByte(dgPriority.Rows[c].Cells[4].Value);

                }
                else if (Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) >= 70 &&
                         Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) < 80)
                {
                    _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.ComposedMexPanelPrg[Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) - 70].Priority
                        = Convert.ToByte(dgPriority.Rows[c].Cells[4].Value);
                }
                else if (Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) >= 80)
                {
                    _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.FlashMexPriority[Convert.ToInt32(dgPriority.Rows[c].Cells[3].Value) - 80]
                        = Convert.ToByte(dgPriority.Rows[c].Cells[4].Value);
                }

                #endregion



                // Label bands match ImpostaPriority: 220 and above uses entry 153, 190–219 uses
                // 154, 170–189 uses 155, exactly 169 uses 135, and 164–168 uses 156.
                if (Convert.ToInt32(dgPriority.Rows[c].Cells[4].Value) >= 220)
                    dgPriority.Rows[c].Cells[5].Value = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 153, true);
                else if (Convert.ToInt32(dgPriority.Rows[c].Cells[4].Value) >= 190 && Convert.ToInt32(dgPriority.Rows[c].Cells[4].Value) < 220)
                    dgPriority.Rows[c].Cells[5].Value = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 154, true);
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 170 && Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 190)
                    dgPriority.Rows[c].Cells[5].Value = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 155, true);
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 169 && Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) <= 169)
                    dgPriority.Rows[c].Cells[5].Value = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 135, true);
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 164 && Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 169)
                    dgPriority.Rows[c].Cells[5].Value = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 156, true);
                // This is a separate if, not part of the chain: any value of 163 or less gets
                // entry 157. Values 164–169 keep their earlier label, and no branch rewrites
                // column 5 for them here.
                if (Convert.ToInt32(dgPriority.Rows[c].Cells[4].Value) <= 163)
                    dgPriority.Rows[c].Cells[5].Value = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 157, true);



                // Colours use coarser bands than the labels: everything below 170, including the
                // 164–169 labels, shows GreenYellow.
                if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 220)            // colore impostazione
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.Red;
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 190 && Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 220)
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.Orange;
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) >= 170 && Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 190)
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.Yellow;
                else if (Convert.ToByte(dgPriority.Rows[c].Cells[4].Value) < 170)
                    dgPriority.Rows[c].Cells[5].Style.BackColor = Color.GreenYellow;


            }
            // The outcome of ControllaWarningPriority picks the tab button's look: a false result
            // gives the warning image on gold, otherwise the priority image on crimson.
            if (!ControllaWarningPriority())
            {
                btnPriorityTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_warning;
                btnPriorityTab.BackColor = Color.Gold;
            }
            else
            {
                btnPriorityTab.BackgroundImage = PanelAnchise.Properties.Resources.button_switch_priority;
                btnPriorityTab.BackColor = Color.Crimson;

            }
        }

        private void btnMicroTab_Click(object sender, EventArgs e)
        {
            // Stores the module index from the button's Tag before navigating, so the pager
            // control opens on that module.
            _A[(int)UDP_2010.Index.A_MODULE] = Convert.ToInt32(btnMicroTab.Tag);
            // Pushes the current panel's tag onto the navigation path before swapping in
            // ucIASPager.
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _Main.AggiungiControl("ucIASPager", "ucIFAMEVAC", _A, false);


        }
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            // Grids are rebuilt only when LoadImage returns true. That also happens when the open
            // dialog is cancelled, so a cancel still refreshes both grids from RAM.
            if (LoadImage()) { RiempiTableAudioFile(ref dgAudioFile); RiempidgPriority(ref dgPriority); }

        }
        /// <summary>
        /// Saves the node's flash-message table as a fixed 1920-byte image. Each entry uses 32
        /// bytes, so the buffer holds 60 entries. The audio bodies are written next to it under a
        /// FILE folder, one file per label.
        /// </summary>
        private void btnSaveImage_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "File Audio Image (*.image)|*.image";
                saveDialog.ShowDialog();
                if (saveDialog.FileName != "")
                {

                    byte[] img = new byte[1920];
                    int indexImg = 0;
                    string path = System.IO.Path.GetDirectoryName(saveDialog.FileName);
                    // CreateDirectory does nothing if FILE already exists, so saving again into
                    // the same folder overwrites the body files in place.
                    System.IO.Directory.CreateDirectory(path + "\\FILE");
                    int offset = 0;
                    img = new byte[offset + 1920];
                    // ricompattaAudioFileTruct runs before anything is read, so StartAddress and
                    // Length are taken after it has updated the node's AudioFile entries.
                    ricompattaAudioFileTruct();
                    for (int c = 0; c < AnchiseGeneral.FLASH_MEX_NUM; c++)
                    {
                        // StartAddress is written little-endian, low byte first. For example,
                        // 0x00020010 becomes 10 00 02 00 at offsets 0–3.
                        img[indexImg] = Convert.ToByte(this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].StartAddress & 0x000000FF);
                        img[indexImg + 1] = Convert.ToByte((this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].StartAddress & 0x0000FF00) >> 8); ;
                        img[indexImg + 2] = Convert.ToByte((this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].StartAddress & 0x00FF0000) >> 16); ;
                        img[indexImg + 3] = Convert.ToByte((this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].StartAddress & 0xFF000000) >> 24); ;

                        img[indexImg + 4] = Convert.ToByte(this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Length & 0x000000FF);
                        img[indexImg + 5] = Convert.ToByte((this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Length & 0x0000FF00) >> 8);
                        img[indexImg + 6] = Convert.ToByte((this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Length & 0x00FF0000) >> 16);
                        img[indexImg + 7] = Convert.ToByte((this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Length & 0xFF000000) >> 24);

                        indexImg += 8;
                        // After the 8 address and length bytes come Type at +8 and the flash
                        // priority at +9. Bytes +10 and +11 are skipped, and the label starts at
                        // +12.
                        img[indexImg] = this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Type;
                        img[indexImg + 1] = this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.FlashMexPriority[c];
                        indexImg = indexImg + 4;
                        // The label is stored only for entries that have a body. Entries without
                        // one leave 20 zero bytes, which LoadImage reads back as an empty label
                        // and therefore no body.
                        if (this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].body != null)
                        {
                            // The label is copied as raw ASCII with no terminator. The slot is 20
                            // bytes, and a longer label would run into the next entry's bytes or
                            // past the buffer end.
                            Byte[] label = System.Text.Encoding.ASCII.GetBytes(this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Label);
                            label.CopyTo(img, indexImg);
                        }
                        indexImg += 20;
                        if (this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].body != null)
                        {
                            // Each body file is named by its label alone, so two entries with the
                            // same label write the same file, and the one saved later is kept.
                            string p = @"\\" + this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Label;
                            File.WriteAllBytes(path + @"\FILE" + p, _Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].body);
                        }
                    }
                    System.IO.FileStream oFileStream;
                    System.IO.BinaryWriter oBinaryWriter = null;
                    // FileMode.Create truncates an existing image. BinaryWriter.Close also closes
                    // the underlying FileStream.
                    oFileStream = new System.IO.FileStream(saveDialog.FileName, System.IO.FileMode.Create);
                    oBinaryWriter = new System.IO.BinaryWriter(oFileStream);
                    oBinaryWriter.Write(img, 0, img.Length);
                    oBinaryWriter.Close();
                }
            }
            catch (Exception ex) { MessageBox.Show(StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 184, true) + ex.Message); }

        }
        /// <summary>
        /// Reads an image written by btnSaveImage_Click back into the node's AudioFile entries and
        /// flash priorities, using the same 32-byte layout. Each body is reloaded from
        /// FILE\&lt;label&gt;. A missing body file or any other exception shows a message and
        /// returns false.
        /// </summary>
        private bool LoadImage()
        {
            bool aa = false;
            try
            {
                OpenFileDialog saveDialog = new OpenFileDialog();
                saveDialog.Filter = "File Audio Image (*.image)|*.image";
                saveDialog.ShowDialog();
                // A cancelled dialog or a file that no longer exists skips loading but still
                // reaches the true return below.
                if (saveDialog.FileName != "")
                {
                    string fileName = saveDialog.FileName;
                    if (System.IO.File.Exists(fileName))
                    {

                        using (var reader = new System.IO.BinaryReader(System.IO.File.Open(fileName, System.IO.FileMode.Open)))
                        {
                            byte[] img = new byte[1920];
                            // A single Read is used, so a file shorter than 1920 bytes leaves the
                            // rest of the buffer zero, and those entries load as empty.
                            reader.Read(img, 0, img.Length);

                            int indexImg = 0;
                            for (int c = 0; c < AnchiseGeneral.FLASH_MEX_NUM; c++)
                            {
                                // Rebuilds the little-endian 32-bit value by Horner's rule,
                                // ((b3·256 + b2)·256 + b1)·256 + b0. For example, bytes 10 00 02
                                // 00 give 0x00020010 = 131088.
                                this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].StartAddress =
                                    Convert.ToUInt32(((Convert.ToUInt32(img[indexImg + 3]) * 256u + img[indexImg + 2]) * 256u + img[indexImg + 1]) * 256u) + img[indexImg];
                                this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Length =
                                    Convert.ToUInt32(((Convert.ToUInt32(img[indexImg + 7]) * 256u + img[indexImg + 6]) * 256u + img[indexImg + 5]) * 256u) + img[indexImg + 4];
                                indexImg += 8;
                                this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Type = img[indexImg];
                                this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].IFAMEVACModulePrg.FlashMexPriority[c] = img[indexImg + 1];
                                indexImg = indexImg + 4;
                                System.Text.Encoding fileLabel = System.Text.Encoding.ASCII;
                                // The 20-byte label is decoded and its zero padding removed, so a
                                // label stored with no body comes back as "" and its body is set
                                // to null.
                                string fileLabel1 = fileLabel.GetString(img, indexImg, 20);
                                fileLabel1 = fileLabel1.Replace("\0", "");
                                this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].Label = fileLabel1;
                                indexImg += 20;
                                string path = System.IO.Path.GetDirectoryName(fileName);
                                if (fileLabel1 != "")
                                {
                                    // Bodies are looked up in the FILE folder beside the image. If
                                    // one file is missing, ReadAllBytes throws and loading stops,
                                    // leaving earlier entries already overwritten.
                                    this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].body = System.IO.File.ReadAllBytes(path + @"\FILE\" + fileLabel1);
                                }
                                else
                                {
                                    this._Ram_Globale.LanCluster[this._A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[this._A[(int)UDP_2010.Index.A_NODO]].AudioFile[c].body = null;
                                }
                            }
                        }
                    }
                }
                aa = true;
                return aa;
            }
            catch (Exception ex) { MessageBox.Show(StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 185, true) + ex.Message); return false; }

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The two level controls mirror each other, so a change in either one is copied to the
        /// other.
        /// </summary>
        private void nudLevelTriggered_ValueChanged(object Sender)
        {
            nudLevelTriggered2.Value = nudLevelTriggered.Value;
        }

        private void nudLevelTriggered2_ValueChanged(object sender, EventArgs e)
        {
            // The cast to int drops any fractional part before the value goes to
            // nudLevelTriggered.
            nudLevelTriggered.Value = (int)nudLevelTriggered2.Value;
        }

        private void pnlBoard_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Opens a channel to the node and calls ScriviSTIPA with the node's STIPA data. It returns
        /// ScriviSTIPA's result, or false if the channel fails to open or an exception is thrown.
        /// </summary>
        public bool ScriviaStipa()
        {
            try
            {
                bool aa = false;
                Byte Hornet = 0;

                _Comm = new AnchiseComm(this._Canale);
                // When the node is reached through a hornet gateway, the address, port, type and
                // firmware come from the cluster's channel at indexCanaleNodoIAS rather than the
                // node's own. Panel is then set to the node's Hornet address.
                if (_Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].indexCanaleNodoIAS].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].hornetGateway;
                    _Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].indexCanaleNodoIAS].TipoComm;
                    _Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].indexCanaleNodoIAS].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].indexCanaleNodoIAS].FirmwareVer;
                    _Comm._myCanale.Panel = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].Hornet.Address;
                    Hornet = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].Hornet.Address;
                }
                else
                {
                    // Without a gateway, every channel setting comes from the node's own
                    // CanaleNodoIAS entry.
                    _Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].hornetGateway;
                    _Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].TipoComm;
                    _Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].CanaleNodoIAS[_A[(int)UDP_2010.Index.A_NODO]].FirmwareVer;
                    Hornet = 0;
                }
                // Three attempts are allowed for each exchange on this channel.
                _Comm._myCanale.MaxTent = 3;
                
                // The channel is built from the settings just copied, and then it gets the session
                // token, client id, panel id and tunneling flag from _Ram_Globale.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = this._Ram_Globale.Token;
                _Comm.channel.ClientID = this._Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = this._Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = this._Ram_Globale.Tunneling;
                if (_Comm.open() >= 0)
                {
                    // Timeouts are set only after a successful open, just before the write.
                    _Comm.channel.TimeOutIP = _Ram_Globale.TimeOutIP;
                    _Comm.channel.TimeOUTSeriale = _Ram_Globale.TimeOUTSeriale;

                    _Comm._DatiGlobali = this._DatiGlobali;
                    // The progress bar and label are lent to the comm object for the write, and
                    // they are hidden again below whether or not the open succeeded.
                    _Comm.pb = _Main.pbbReW;
                    _Comm.lblRW = _Main.lblReW;
                    aa = _Comm.ScriviSTIPA(ref this._Ram_Globale, 0, 0xFF, Convert.ToByte(_A[(int)UDP_2010.Index.A_CLUSTER]), Convert.ToByte(_A[(int)UDP_2010.Index.A_NODO]), false, _Comm._myCanale.hornetGateway, 1);


                    _Comm.close();

                }
                _Main.pbbReW.Visible = false;
                _Main.lblReW.Visible = false;
                return aa;
            }
            catch (Exception) { _Comm.close(); return false; }

        }

        /// <summary>
        /// Sends the audio file at the selected row of dgAudioFile. It needs a non-default IP and
        /// port, a row from 0 to 59, and ChekAudioFiles passing.
        /// </summary>
        private void tsmPanelSetting_Click(object sender, EventArgs e)
        {
            if (txtIp.Text != "0.0.0.0" && txtCommPort.Text != "0")
            {
                int s = this.dgAudioFile.CurrentRow.Index;
                if (s >= 0 && s < 60)
                {
                    if (ChekAudioFiles())
                    {
                        // A_FILE carries the selected row to _Main.Scrivi. The message write runs
                        // only if the type write succeeds, and A_FILE goes back to 0 afterwards in
                        // both cases.
                        _Main.A[(int)UDP_2010.Index.A_FILE] = s;
                        if (_Main.Scrivi((int)Main_Anchise.ESPerazioni.SCRIVI_TIPO_MESSAGES))
                            _Main.Scrivi((int)Main_Anchise.ESPerazioni.SCRIVI_MESSAGES);
                        _Main.A[(int)UDP_2010.Index.A_FILE] = 0;
                    }
                    else
                    {

                        FormDialogMessage df = new FormDialogMessage(StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 140, true), 0);
                        df.ShowDialog();
                    }
                }
            }
            else
            {
                FormDialogMessage df = new FormDialogMessage(StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 183, true), 0);
                df.ShowDialog();

            }

        }

        /// <summary>
        /// After the user confirms, loads STIPA.wav from the application folder as the node's STIPA
        /// body, sets Length from its byte count, and sends it with ScriviaStipa.
        /// </summary>
        private void btnStipa_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 181, true),
                                                    "",
                                                    MessageBoxButtons.YesNo,
                                                    MessageBoxIcon.Question))
            {

                this.Cursor = Cursors.WaitCursor;
                string img = Application.StartupPath + @"\\STIPA.wav";
                // ReadAllBytes throws if the wav file is absent, and nothing here catches that
                // exception.
                _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].STIPA.body = File.ReadAllBytes(img);
                _Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].STIPA.Length = Convert.ToUInt32(_Ram_Globale.LanCluster[_A[(int)UDP_2010.Index.A_CLUSTER]].Nodo[_A[(int)UDP_2010.Index.A_NODO]].STIPA.body.Length);
                // The result of ScriviaStipa is not checked here, so the cursor is reset whether
                // or not the write succeeded.
                ScriviaStipa();
                this.Cursor = Cursors.Default;
            }
        }

        private void ckbPredefEq_CheckedChanged(object sender, EventArgs e)
        {
            // With the predefined equalizer checked, the three tone sliders are locked.
            trcToneLow.Enabled = !ckbPredefEq.Checked;
            trcToneMid.Enabled = !ckbPredefEq.Checked;
            trcToneHig.Enabled = !ckbPredefEq.Checked;
        }
        /// <summary>
        /// Opens the clock dialog. While the dialog is open, its onUpdateClock event triggers
        /// LeggiSDclock.
        /// </summary>
        private void btnSDClock_Click(object sender, EventArgs e)
        {
            frm = new FormDialogStringa(_DatiGlobali, StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 139, true), (int)FormDialogStringa.ETIPI_MSG.INK);
            frm.onUpdateClock += (object send, EventArgs args) =>
            {
                LeggiSDclock();
            };
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // A non-empty reply is converted with Convert.ToByte, which throws on non-numeric
                // text or values over 255. The result is then passed to ScriviSDclock.
                if (frm.return_string != "")
                    ScriviSDclock(Convert.ToByte(frm.return_string));

            }
        }
    }
}
