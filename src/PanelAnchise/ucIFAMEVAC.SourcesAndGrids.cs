/*
 * Helper and event code for the IFAMEVAC panel that moves values between on-screen controls and
 * the node record at _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], so _A must point at a valid
 * cluster and node before any of it runs. Choosing a source reconfigures the source panel, but
 * first writes back any aux input still pending. The zone grid stores each row's selection as a
 * "True"/"False" string in the Tag of column 1, shows it with an image, and sums it up in
 * isZoneSelected. The audio-server list shows four stored addresses and writes the edited one back
 * when the selection leaves it, while the two message tables list flash and SD clips with their
 * priority band and per-source chime settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Net;
using System.Speech.Synthesis;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;
using Control = System.Windows.Forms.Control;
using RadioButton = System.Windows.Forms.RadioButton;
using TabControl = System.Windows.Forms.TabControl;
using Timer = System.Windows.Forms.Timer;
using UserControl = System.Windows.Forms.UserControl;
using PanelAnchise.Properties;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCell = System.Windows.Forms.DataGridViewCell;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using DataGridViewComboBoxColumn = System.Windows.Forms.DataGridViewComboBoxColumn;
using DataGridViewComboBoxCell = System.Windows.Forms.DataGridViewComboBoxCell;
using DataGridViewImageColumn = System.Windows.Forms.DataGridViewImageColumn;
using DataGridViewTextBoxCell = System.Windows.Forms.DataGridViewTextBoxCell;
using DataGridViewTextBoxColumn = System.Windows.Forms.DataGridViewTextBoxColumn;

namespace PanelAnchise
{
    public partial class ucIFAMEVAC : UserControl
    {
        #region "Funzioni Utilità"

        /// <summary>
        /// Switches the view to the source panel for the given index. Indexes 0 to 7 pick localized
        /// titles 131 to 138, 9 is the speaker monitor, and any other index keeps the previous
        /// title. lblSorgente.Tag ends as "0" or "1" for sources 6 and 7, which also enable the
        /// trigger tab, and as "-1" for every other index.
        /// </summary>
        public void ImpostaFormSorgente(byte index)
        {
            // An aux input still being edited is written back to the node record before _AuxIn is
            // cleared; swapping these two steps would drop that edit.
            if (_AuxIn != -1)
                AuxToStruct(_AuxIn);
            _AuxIn = -1;
            pnlSorgente.Visible = true;
            pnlSorgente.BringToFront();
            pnlTrigger.Visible = false;
            btnTriggerTab.Enabled = false;
            btnChimeTab.Enabled = true;
            // The tone controls are shown again here because case 9 hides them; txtPriorty and
            // lblPriorty are also hidden by case 9, but no case in this method shows them again.
            trcToneLow.Visible = true;
            lblTone.Visible = true;
            lblSorgente.Tag = "-1";
            switch (index)
            {
                case 0:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 131);
                    break;
                case 1:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 132);
                    break;
                case 2:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 133);
                    break;
                case 3:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 134);
                    break;
                case 4:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 135);
                    break;
                case 5:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 136);
                    break;
                case 6:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 137);
                    btnTriggerTab.Enabled = true;
                    lblSorgente.Tag = "0";
                    break;
                case 7:
                    lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 138);
                    btnTriggerTab.Enabled = true;
                    lblSorgente.Tag = "1";
                    break;
                case 9:
                    lblSorgente.Text = "SPEAKER MONITOR";
                    btnChimeTab.Enabled = false;
                    trcToneLow.Visible = false;
                    lblTone.Visible = false;
                    txtPriorty.Visible = false;
                    lblPriorty.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Highlights a PTT picture only when its Tag, parsed as a byte, differs from oldRow, so
        /// the current row keeps its own image; a Tag that is not a number from 0 to 255 throws
        /// here, unlike in the leave handler.
        /// </summary>
        private void pcbPTT_MouseHover(object sender, EventArgs e)
        {
            var t = (PictureBox)sender;
            var old = Convert.ToByte(t.Tag.ToString());
            if (oldRow != old)
                t.BackgroundImage = Resources.general_icon_selected_white;
        }

        /// <summary>
        /// Restores the blue background on leave, using the same oldRow test; errors from parsing
        /// the Tag are caught and ignored.
        /// </summary>
        private void pcbPTT_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                var t = (PictureBox)sender;
                var old = Convert.ToByte(t.Tag.ToString());
                if (oldRow != old)
                    t.BackgroundImage = Resources.general_icon_selected_blu;
            }
            catch (Exception ex)
            {
                ;
            }
        }

        /// <summary>
        /// Level triggering and the contact-type radios exclude each other: turning it on enables
        /// both level inputs, disables the radios and forces normally closed; turning it off resets
        /// only the first level input to 0, while the second keeps its value.
        /// </summary>
        private void ckbLevelTriggered_CheckedChanged(object sender, EventArgs e)
        {
            nudLevelTriggered.Enabled = Convert.ToBoolean(ckbLevelTriggered.Value);
            nudLevelTriggered2.Enabled = Convert.ToBoolean(ckbLevelTriggered.Value);
            rdbNormallyClosed.Enabled = !Convert.ToBoolean(ckbLevelTriggered.Value);
            rdbNormallyOpen.Enabled = !Convert.ToBoolean(ckbLevelTriggered.Value);
            if (Convert.ToBoolean(ckbLevelTriggered.Value)) rdbNormallyClosed.Checked = true;
            else nudLevelTriggered.Value = 0;
        }

        /// <summary>
        /// Rebuilds the zone grid from scratch: column 0 holds zone labels, followed by numOutput
        /// image columns that act as toggles. Each toggle cell starts with Tag "false" and no
        /// Value, so it shows the column's default image, imgButton.Images[0]. numZone must not
        /// exceed the node's AudioZone count, or the label lookup throws.
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg, int numZone)
        {
            dg.Columns.Clear();
            #region colonna fissa
            dg.Columns.Add("ZoneAudio", "ZoneAudio");
            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            dg.Columns[dg.ColumnCount - 1].Width = 205;
            #endregion

            // With one output the only toggle column is column 1, the column the dgZone selection
            // handlers read and write.
            int numOutput = 1;

            for (var i = 0; i < numOutput; i++)
            {
                var c = new DataGridViewImageColumn
                {
                    HeaderText = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 142) + i,
                    Width = 40,
                    Image = imgButton.Images[0],
                    Tag = "false"
                };
                dg.Columns.Add(c);
                // This width overrides the 40 set in the initializer above.
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            }

            dg.ColumnHeadersVisible = false;
            for (var i = 0; i < numZone; i++)
            {
                dg.Rows.Add();
                dg.Rows[i].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label;
                for (var j = 0; j < numOutput; j++)
                {
                    dg.Rows[i].Cells[j + 1].Tag = "false";
                }
            }

            // Sorting stays off for the label column and the first toggle column, so row indexes
            // keep matching the AudioZone indexes used to fill them.
            if (dg.ColumnCount > 0)
            {
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dg.ColumnCount > 1)
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].ReadOnly = true;
                dg.AllowUserToDeleteRows = false;
            }
        }
        /// <summary>
        /// The target panel comes from the button's Tag string, passed as is to SwitchToPanel; a
        /// null Tag throws here.
        /// </summary>
        private void btnTriggerTab_Click(object sender, EventArgs e)
        {
            var t = (Button)sender;
            SwitchToPanel(t.Tag.ToString());
        }

        private void btnChimeTab_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Flips isZoneSelected and applies it to every row, so the button clears all rows whenever
        /// any row is selected. For example, with one row ticked CheckSelected has set the flag to
        /// true, and a click sets it to false and unticks every row.
        /// </summary>
        private void btnSelectAllZone_Click(object sender, EventArgs e)
        {
            isZoneSelected = !isZoneSelected;
            btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);
            for (var i = 0; i < dgZone.RowCount; i++)
            {
                dgZone.Rows[i].Cells[1].Tag = isZoneSelected.ToString();
                // Reads back the tag just written, so the image always matches the stored flag.
                var taglet = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (taglet)
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[1];
                else
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
            }
        }

        /// <summary>
        /// Sets isZoneSelected to true if at least one row's column-1 tag converts to true. Rows
        /// whose tag fails to convert are skipped, and a null tag counts as false.
        /// </summary>
        private void CheckSelected()
        {
            isZoneSelected = false;
            foreach (DataGridViewRow item in dgZone.Rows)
            {
                try
                {
                    if (Convert.ToBoolean(item.Cells[1].Tag))
                    {
                        isZoneSelected = true;
                        break;
                    }
                }
                catch (Exception ex)
                {
                    ;
                }
            }
        }
        /// <summary>
        /// Toggles one zone on a click in column 1 of a data row; header clicks have RowIndex -1
        /// and are ignored. The image is set from the new state, and the tag is stored as "True" or
        /// "False", the form that CheckSelected and btnSelectAllZone read back.
        /// </summary>
        private void dgZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            var dg = (DataGridView)sender;
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                var taglet = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[1].Tag.ToString());
                taglet = !taglet;
                if (taglet)
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1];
                else
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0];
                dg.Rows[e.RowIndex].Cells[1].Tag = taglet.ToString();
            }

            // Runs after every click, including clicks in other columns, so isZoneSelected always
            // reflects the grid after a click.
            CheckSelected();
        }

        /// <summary>
        /// Fills the list with four fixed slots numbered 001 to 004. A stored address of 0 marks an
        /// empty slot, shown with image 0 and only the localized label. Any other value is shown as
        /// dotted text before the label, with image 1.
        /// </summary>
        private void RiempiListAudioServer(ListView lw)
        {
            lw.Items.Clear();
            for (var i = 0; i < 4; i++)
            {
                var datilet = new object[2];

                datilet[0] = (i + 1).ToString("000");
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[i] != 0)
                {
                    var temp = new IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[i]);
                    // Adding a string to the IPAddress object on the next line concatenates its
                    // ToString form, so the item text starts with the dotted address.
                    datilet[1] = temp;
                    datilet[1] += StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 143) + ' ' + (i + 1).ToString("000");
                }
                else
                    datilet[1] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 143) + ' ' + (i + 1).ToString("000");

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[i] != 0)
                    lw.Items.Add(datilet[1].ToString(), 1);
                else
                    lw.Items.Add(datilet[1].ToString(), 0);
            }
        }

        /// <summary>
        /// Reduces every item's image to 0 or 1: indexes 0 and 2 become 0, and all others become 1.
        /// </summary>
        void ResetIcon()
        {
            foreach (ListViewItem item in lsvAudioServer.Items)
            {
                item.ImageIndex = ((item.ImageIndex == 2) || (item.ImageIndex == 0)) ? 0 : 1;
            }
        }

        /// <summary>
        /// Writes back the edit of the server shown before loading the newly selected one.
        /// oldRowServer tracks which row the text box belongs to, with -1 meaning none.
        /// </summary>
        private void lsvAudioServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcon();
            var lsv = (ListView)sender;
            if (lsv.SelectedItems.Count > 0)
            {
                var newRowServer = lsv.SelectedIndices[0];
                if (newRowServer >= 0)
                {
                    // Both branches end with oldRowServer on the new row; only an existing
                    // previous row is written back first.
                    if (oldRowServer >= 0)
                    {
                        AudioServerToStruct(oldRowServer);
                        oldRowServer = newRowServer;
                    }
                    else
                        oldRowServer = newRowServer;
                    StructToAudioServer(newRowServer);
                }
            }
            else
            {
                // With nothing selected, the row shown is written back and the text box detached.
                // If oldRowServer is already -1, AudioServerToStruct hides the fields and then
                // throws on Items[-1], and that exception is swallowed there.
                AudioServerToStruct(oldRowServer);
                oldRowServer = -1;
            }
        }

        public void StructToAudioServer(int index)
        {
            txtIpAudioServer.Visible = true;
            lblIpAudioServer.Visible = true;
            var ipAddress = new IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[index]);
            txtIpAudioServer.Text = ipAddress.ToString();
        }

        /// <summary>
        /// Writes the text box back to slot oldRowServer and hides the editor. The item text is
        /// replaced before parsing, so text that is not a valid address still shows in the list
        /// while the slot keeps its previous value; the exception from Parse is swallowed.
        /// </summary>
        public void AudioServerToStruct(int oldRowServer)
        {
            try
            {
                txtIpAudioServer.Visible = false;
                lblIpAudioServer.Visible = false;
                lsvAudioServer.Items[oldRowServer].Text = txtIpAudioServer.Text;
                var ipaddress = IPAddress.Parse(txtIpAudioServer.Text).GetAddressBytes();
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[oldRowServer] = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(ipaddress[3] * 256) + ipaddress[2]) * 256) + ipaddress[1]) * 256) + ipaddress[0]);
                // A zero address gets the empty-slot image 0 and any other value gets image 1, as
                // in RiempiListAudioServer.
                lsvAudioServer.Items[oldRowServer].ImageIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[oldRowServer] <= 0 ? 0 : 1;
            }
            catch (Exception ex)
            {
                ;
            }
        }

        /// <summary>
        /// Rebuilds the flash-message grid with nine columns: number, label, size in KB, hidden
        /// priority, priority band, three combo columns for chime, chime repetition and repetition,
        /// and pause. Any exception ends the fill and is swallowed, leaving whatever was already
        /// added.
        /// </summary>
        public void RiempiTableAudioFile(ref DataGridView dg)
        {
            try
            {
                dg.Rows.Clear();
                dg.Columns.Clear();

                dg.Columns.Add("N°", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 144));
                dg.Columns.Add("Descrizione", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 145));
                dg.Columns.Add("Dimension", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 146));
                dg.Columns.Add("Priority", "Priority");
                dg.Columns.Add("Type", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147));

                DataSet dsServerChimeTypes = new DataSet();
                RiempiComboChimeDataSet(ref dsServerChimeTypes);
                RiempiComboRepetitionDataSet(ref dsServerChimeTypes);
                // The combo columns bind Tables[0], [1] and [2] by position, so the order of these
                // three calls decides which list each column shows.
                RiempiComboRepetitionDataSet(ref dsServerChimeTypes);

                var columnChime = new DataGridViewComboBoxColumn();
                columnChime.HeaderText = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148);
                columnChime.Name = "Chime";
                columnChime.Width = 105;
                columnChime.FlatStyle = FlatStyle.Flat;
                columnChime.DataSource = dsServerChimeTypes.Tables[0];
                columnChime.DisplayMember = "Descrizione";
                columnChime.ValueMember = "Indice";
                dg.Columns.Add(columnChime);

                var columnRepetition = new DataGridViewComboBoxColumn();
                columnRepetition.HeaderText = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149);
                columnRepetition.Name = "ChimeRepetition";
                columnRepetition.Width = 105;
                columnRepetition.FlatStyle = FlatStyle.Flat;
                columnRepetition.DataSource = dsServerChimeTypes.Tables[1];
                columnRepetition.DisplayMember = "Descrizione";
                columnRepetition.ValueMember = "Indice";
                dg.Columns.Add(columnRepetition);

                var columnRepetition2 = new DataGridViewComboBoxColumn();
                columnRepetition2.HeaderText = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150);
                columnRepetition2.Name = "Repetition";
                columnRepetition2.Width = 105;
                columnRepetition2.FlatStyle = FlatStyle.Flat;
                columnRepetition2.DataSource = dsServerChimeTypes.Tables[2];
                columnRepetition2.DisplayMember = "Descrizione";
                columnRepetition2.ValueMember = "Indice";
                dg.Columns.Add(columnRepetition2);

                dg.Columns.Add("Pause", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151));

                // Only used slots appear, those with a nonzero start address or length. The number
                // column keeps the slot number, so if only slots 0 and 3 are used, the rows read
                // 01 and 04.
                for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length != 0)
                    {
                        Object[] datilet = new Object[9];
                        datilet[0] = (i + 1).ToString("00");
                        datilet[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Label;
                        // The size in KB uses Math.Round's default round-to-even: 1536 bytes gives
                        // 1.5 and shows 2, and 2560 bytes gives 2.5 and also shows 2.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length != 0)
                            datilet[2] = Convert.ToString(Math.Round(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length) / 1024, 0));
                        else
                            datilet[2] = 0;
                        datilet[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.FlashMexPriority[i];
                        // Priority bands: 220 and above uses string 153, 190 to 219 uses 154, 170
                        // to 189 uses 155, 164 to 169 uses 156, and 163 or below uses 157. For
                        // example, a priority of 165 falls in the fourth band.
                        if (Convert.ToInt32(datilet[3]) >= 220)
                            datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 153);
                        else if (Convert.ToInt32(datilet[3]) >= 190 && Convert.ToInt32(datilet[3]) < 220)
                            datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 154);
                        else if (Convert.ToByte(datilet[3]) >= 170 && Convert.ToByte(datilet[3]) < 190)
                            datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 155);
                        else if (Convert.ToByte(datilet[3]) >= 164 && Convert.ToByte(datilet[3]) < 170)
                            datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 156);
                        if (Convert.ToInt32(datilet[3]) <= 163)
                            datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 157);

                        //Sorgenti
                        datilet[5] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[80 + i].ChimeID;
                        // Flash slot i takes its chime, repetition and pause settings from source
                        // entry 80 + i, so slot 0 reads SourcePrg[80].
                        datilet[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[80 + i].ChimeRepetition;
                        datilet[7] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[80 + i].Repetition;
                        datilet[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[80 + i].Pause;

                        dg.Rows.Add(datilet);
                        // After the row is added, the three combo cells are assigned again as the
                        // ToString form of the stored values; the pause in column 8 stays as
                        // added.
                        dg.Rows[dg.RowCount - 1].Cells[5].Value = datilet[5].ToString();
                        dg.Rows[dg.RowCount - 1].Cells[6].Value = datilet[6].ToString();
                        dg.Rows[dg.RowCount - 1].Cells[7].Value = datilet[7].ToString();
                    }
                }
                dg.MultiSelect = true;
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].Width = 50;
                dg.Columns[1].Width = 200;
                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                // The priority column is hidden but is still read below to color the band cell.
                dg.Columns[3].Visible = false;
                // At the low end the colors do not follow the text bands: every priority under 170
                // is GreenYellow, so 165 and 100 share a color even though they get different band
                // strings.
                for (int i = 0; i < dg.RowCount; i++)
                {
                    if (Convert.ToByte(dg.Rows[i].Cells[3].Value) >= 220)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.Red;
                    else if (Convert.ToByte(dg.Rows[i].Cells[3].Value) >= 190 && Convert.ToByte(dg.Rows[i].Cells[3].Value) < 220)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.Orange;
                    else if (Convert.ToByte(dg.Rows[i].Cells[3].Value) >= 170 && Convert.ToByte(dg.Rows[i].Cells[3].Value) < 190)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.Yellow;
                    else if (Convert.ToByte(dg.Rows[i].Cells[3].Value) < 170)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.GreenYellow;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Builds the SD-message grid with the same nine-column layout as RiempiTableAudioFile, but
        /// lists every one of the SD_MEX_NUM slots, used or not. The column named Path is filled
        /// with the body size in KB, or 0 when the body is null or empty.
        /// </summary>
        public void RiempiTableSDFile(ref DataGridView dg)
        {
            try
            {
                dg.Rows.Clear();
                dg.Columns.Clear();

                dg.Columns.Add("N°", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 144));
                dg.Columns.Add("Descrizione", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 145));
                dg.Columns.Add("Path", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 146));
                dg.Columns.Add("Priority", "Priority");
                dg.Columns.Add("Type", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147));

                DataSet dsServerChimeTypes = new DataSet();
                RiempiComboChimeDataSet(ref dsServerChimeTypes);
                RiempiComboRepetitionDataSet(ref dsServerChimeTypes);
                RiempiComboRepetitionDataSet(ref dsServerChimeTypes);

                var columnChime = new DataGridViewComboBoxColumn();
                columnChime.HeaderText = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148);
                columnChime.Name = "Chime";
                columnChime.Width = 105;
                columnChime.FlatStyle = FlatStyle.Flat;
                columnChime.DataSource = dsServerChimeTypes.Tables[0];
                columnChime.DisplayMember = "Descrizione";
                columnChime.ValueMember = "Indice";
                dg.Columns.Add(columnChime);

                var columnRepetitionChime = new DataGridViewComboBoxColumn();
                columnRepetitionChime.HeaderText = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149);
                columnRepetitionChime.Name = "ChimeRepetition";
                columnRepetitionChime.Width = 105;
                columnRepetitionChime.FlatStyle = FlatStyle.Flat;
                columnRepetitionChime.DataSource = dsServerChimeTypes.Tables[1];
                columnRepetitionChime.DisplayMember = "Descrizione";
                columnRepetitionChime.ValueMember = "Indice";
                dg.Columns.Add(columnRepetitionChime);

                var columnRepetition = new DataGridViewComboBoxColumn();
                columnRepetition.HeaderText = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150);
                columnRepetition.Name = "Repetition";
                columnRepetition.Width = 105;
                columnRepetition.FlatStyle = FlatStyle.Flat;
                columnRepetition.DataSource = dsServerChimeTypes.Tables[2];
                columnRepetition.DisplayMember = "Descrizione";
                columnRepetition.ValueMember = "Indice";
                dg.Columns.Add(columnRepetition);

                dg.Columns.Add("Pause", StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151));

                for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++)
                {
                    Object[] datilet = new Object[9];
                    datilet[0] = (i + 1).ToString("00");
                    datilet[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body != null)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body.Length != 0)
                            datilet[2] = Convert.ToString(Math.Round(Convert.ToDouble(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body.Length) / 1024, 0));
                        else
                            datilet[2] = 0;
                    }
                    else
                        datilet[2] = 0;
                    // The SD priorities come from SDMexPriority and map to the same bands as in
                    // the flash table.
                    datilet[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.SDMexPriority[i];
                    if (Convert.ToInt32(datilet[3]) >= 220)
                        datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 153);
                    else if (Convert.ToInt32(datilet[3]) >= 190 && Convert.ToInt32(datilet[3]) < 220)
                        datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 154);
                    else if (Convert.ToByte(datilet[3]) >= 170 && Convert.ToByte(datilet[3]) < 190)
                        datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 155);
                    else if (Convert.ToByte(datilet[3]) >= 164 && Convert.ToByte(datilet[3]) < 170)
                        datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 156);
                    if (Convert.ToInt32(datilet[3]) <= 163)
                        datilet[4] = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 157);

                    //Sorgenti
                    datilet[5] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[10 + i].ChimeID;
                    // SD slot i reads its source settings from entry 10 + i, so slot 0 reads
                    // SourcePrg[10].
                    datilet[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[10 + i].ChimeRepetition;
                    datilet[7] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[10 + i].Repetition;
                    datilet[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[10 + i].Pause;

                    dg.Rows.Add(datilet);
                    dg.Rows[dg.RowCount - 1].Cells[5].Value = datilet[5].ToString();
                    dg.Rows[dg.RowCount - 1].Cells[6].Value = datilet[6].ToString();
                    dg.Rows[dg.RowCount - 1].Cells[7].Value = datilet[7].ToString();
                }
                dg.MultiSelect = true;
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].Width = 50;
                dg.Columns[1].Width = 200;
                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                dg.Columns[3].Visible = false;
                // Same coloring as in the flash table: red, orange, yellow, and GreenYellow for
                // everything under 170.
                for (int i = 0; i < dg.RowCount; i++)
                {
                    if (Convert.ToByte(dg.Rows[i].Cells[3].Value) >= 220)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.Red;
                    else if (Convert.ToByte(dg.Rows[i].Cells[3].Value) >= 190 && Convert.ToByte(dg.Rows[i].Cells[3].Value) < 220)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.Orange;
                    else if (Convert.ToByte(dg.Rows[i].Cells[3].Value) >= 170 && Convert.ToByte(dg.Rows[i].Cells[3].Value) < 190)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.Yellow;
                    else if (Convert.ToByte(dg.Rows[i].Cells[3].Value) < 170)
                        dg.Rows[i].Cells[4].Style.BackColor = Color.GreenYellow;
                }
            }
            catch (Exception ex)
            {
            }
        }
        #endregion
    }
}
