/*
 * Fills the priority grid and manages the audio-file slots of one node, the one reached through
 * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], for whichever store _currentSource names:
 * "_audiofiles" works on the AudioFile flash slots and "_sdcard" on the SdAudioFile slots. Adding
 * and deleting edit those slots in memory; for flash slots, each file's start address is then
 * recomputed before the tables are refilled. For the SD card, writing lays out four type folders
 * plus a 960-byte EvacFiles.bin descriptor of 24-byte records, and reading parses the same layout
 * back and reloads each body from its folder. Transfers go through _Main.Scrivi and _Main.Leggi
 * with YS command codes. Playback wraps a slot body in a mono 31250 Hz WAV that the shared player
 * field plays until Stop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using Gary.Perkin.UserControls;
using ColorSlider;
using System.Media;
using NAudio.Wave;
using NAudio.Utils;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace PanelAnchise
{
    public partial class ucIFAMEVAC : UserControl
    {
        /// <summary>
        /// Rebuilds dg from a new single-table DataSet with one row per source: the 8 panel
        /// sources, then SD_MEX_NUM SD messages, COMPOSED_MEX_NUM composed messages and
        /// FLASH_MEX_NUM flash messages, in that order. Each row holds a running number, a
        /// localized source name, the stored label, a hidden index, the priority and a localized
        /// priority class. The grid is a snapshot of the node data taken at call time, so it must
        /// be called again after slot or priority changes, as the add handler does.
        /// </summary>
        public void RiempidgPriority(ref DataGridView dg)
        {
            // Any exception is swallowed, so dg keeps whatever data source and column settings it
            // had reached when the exception occurred.
            try
            {
                DataSet ds = new DataSet();
                // The table added here has no name and is addressed as Tables[0] throughout.
                ds.Tables.Add();
                //colonne
                DataColumn c1 = new DataColumn("N°", Type.GetType("System.Int32"));
                DataColumn c2 = new DataColumn("Sorgente", Type.GetType("System.String"));
                DataColumn c3 = new DataColumn("Descrizione", Type.GetType("System.String"));
                DataColumn c5 = new DataColumn("Indice", Type.GetType("System.String"));
                DataColumn c6 = new DataColumn("Priority", Type.GetType("System.Int32"));
                DataColumn c7 = new DataColumn("Type", Type.GetType("System.String"));
                // The order of these Add calls fixes the positions used below: 0 N°, 1 Sorgente, 2
                // Descrizione, 3 Indice, 4 Priority, 5 Type; both R[k] and dg.Columns[k] rely on
                // it.
                ds.Tables[0].Columns.Add(c1);
                ds.Tables[0].Columns.Add(c2);
                ds.Tables[0].Columns.Add(c3);
                ds.Tables[0].Columns.Add(c5);
                ds.Tables[0].Columns.Add(c6);
                ds.Tables[0].Columns.Add(c7);
                // i counts rows across all four loops, so N° runs 1, 2, 3 ... without restarting
                // per group.
                int i = 0;

                //Addiziona descrizione sorgenti preregistrate
                for (int j = 0; j < 8; j++)
                {
                    // Each of the eight panel sources takes its name from string ids 131 to 138,
                    // so source j uses id 131 + j.
                    object[] R = new object[6];
                    switch (j)
                    {
                        case 0: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 131, true);
                            break;
                        case 1: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 132, true);
                            break;
                        case 2: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 133, true);
                            break;
                        case 3: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 134, true);
                            break;
                        case 4: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 135, true);
                            break;
                        case 5: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 136, true);
                            break;
                        case 6: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 137, true);
                            break;
                        case 7: 
                            R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 138, true);
                            break;
                    }
                    // Panel rows carry the hidden index j itself, 0 to 7, and the label and
                    // priority of AudioSourcePanelPrg[j].
                    R[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.AudioSourcePanelPrg[j].Label;
                    R[3] = j;
                    // The priority is stored as text and converted back for each test below; the
                    // Int32 column receives it through the DataTable's own conversion on Add.
                    R[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.AudioSourcePanelPrg[j].Priority.ToString();
                    // Class text by priority band: 220 and up takes id 153, 190–219 id 154,
                    // 170–189 id 155, exactly 169 id 135, 164–168 id 156. For example, priority
                    // 200 fails the first test and passes the second, giving id 154.
                    if ((Convert.ToInt32(R[4]) >= 220)) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 153, true);
                    else if (Convert.ToInt32(R[4]) >= 190 && Convert.ToInt32(R[4]) < 220) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 154, true);
                    else if (Convert.ToByte(R[4]) >= 170 && Convert.ToByte(R[4]) < 190) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 155, true);
                    else if (Convert.ToByte(R[4]) >= 169 && Convert.ToByte(R[4]) <= 169) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 135, true);
                    else if (Convert.ToByte(R[4]) >= 164 && Convert.ToByte(R[4]) < 169) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 156, true);
                    // This test stands outside the else chain and sets id 157 for 163 and below;
                    // it never overrides a chain result, because every chain branch needs 164 or
                    // more.
                    if (Convert.ToInt32(R[4]) <= 163) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 157, true);
                    // R[0] is text but the column is Int32, so the DataTable converts it on Add; i
                    // + 1 makes the numbering 1-based.
                    R[0] = (i + 1).ToString();
                    ds.Tables[0].Rows.Add(R);
                    i++;
                }
                
                //Addiziona Descrizione Sd Card
                for (int j = 0; j < AnchiseGeneral.SD_MEX_NUM; j++)
                {
                    // SD card rows take their name from id 188 plus the 1-based slot number, their
                    // label from SdAudioFile[j], their priority from SDMexPriority[j], and the
                    // hidden index j + 10.
                    object[] R = new object[6];
                    R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 188, true) + " " + (j + 1).ToString();
                    R[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].Label;
                    R[3] = j + 10;
                    R[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.SDMexPriority[j].ToString();
                    // Same bands and ids as for the panel rows, with no branch for exactly 169.
                    if (Convert.ToInt32(R[4]) >= 220) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 153, true);
                    else if (Convert.ToInt32(R[4]) >= 190 && Convert.ToInt32(R[4]) < 220) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 154, true);
                    else if (Convert.ToByte(R[4]) >= 170 && Convert.ToByte(R[4]) < 190) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 155, true);
                    else if (Convert.ToByte(R[4]) >= 164 && Convert.ToByte(R[4]) < 169) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 156, true);
                    if (Convert.ToInt32(R[4]) <= 163) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 157, true);
                    R[0] = (i + 1).ToString();
                    ds.Tables[0].Rows.Add(R);
                    i++;
                }

                //Addiziona Descrizione Sorgenti
                for (int j = 0; j < AnchiseGeneral.COMPOSED_MEX_NUM; j++)
                {
                    // Composed-message rows take their name from id 105 plus the 1-based number,
                    // their label and priority from ComposedMexPanelPrg[j], and the hidden index j
                    // + 70.
                    object[] R = new object[6];
                    R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 105, true) + " " + (j + 1).ToString();
                    R[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[j].Label;
                    R[3] = j + 70;
                    R[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[j].Priority.ToString();
                    if (Convert.ToInt32(R[4]) >= 220) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 153, true);
                    else if (Convert.ToInt32(R[4]) >= 190 && Convert.ToInt32(R[4]) < 220) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 154, true);
                    else if (Convert.ToByte(R[4]) >= 170 && Convert.ToByte(R[4]) < 190) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 155, true);
                    else if (Convert.ToByte(R[4]) >= 164 && Convert.ToByte(R[4]) < 169) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 156, true);
                    if (Convert.ToInt32(R[4]) <= 163) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 157, true);
                    R[0] = (i + 1).ToString();
                    ds.Tables[0].Rows.Add(R);
                    i++;
                }

                //Addiziona Descrizione EvacMex Sd Card
                for (int j = 0; j < AnchiseGeneral.FLASH_MEX_NUM; j++)
                {
                    // Flash rows take their name from id 187 plus the 1-based number, their label
                    // from AudioFile[j], their priority from FlashMexPriority[j], and the hidden
                    // index j + 80.
                    object[] R = new object[6];
                    R[1] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 187, true) + " " + (j + 1).ToString();
                    R[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[j].Label;
                    R[3] = j + 80;
                    R[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.FlashMexPriority[j].ToString();
                    if (Convert.ToInt32(R[4]) >= 220) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 153, true);
                    else if (Convert.ToInt32(R[4]) >= 190 && Convert.ToInt32(R[4]) < 220) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 154, true);
                    else if (Convert.ToByte(R[4]) >= 170 && Convert.ToByte(R[4]) < 190) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 155, true);
                    else if (Convert.ToByte(R[4]) >= 164 && Convert.ToByte(R[4]) < 169) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 156, true);
                    if (Convert.ToInt32(R[4]) <= 163) R[5] = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 157, true);
                    R[0] = (i + 1).ToString();
                    ds.Tables[0].Rows.Add(R);
                    i++;
                }

                // Binding replaces whatever dg showed before, so the column settings below must
                // follow it; they address columns by their position in the table.
                dg.DataSource = ds.Tables[0];
                dg.MultiSelect = true;                

                // Only N° and Priority can be sorted by clicking their headers.
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
                dg.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 50;
                dg.Columns[1].Width = 150;
                dg.Columns[2].Width = 200;
                dg.Columns[5].Width = 200;

                // Priority is the only editable column; the others are display only.
                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[2].ReadOnly = true;
                dg.Columns[4].ReadOnly = false;
                dg.Columns[5].ReadOnly = true;
                
                // Indice stays hidden; it carries the per-group index (0–7, 10+, 70+, 80+) of each
                // row.
                dg.Columns[3].Visible = false;

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                //dataGrid con riga colorata
                for (int z = 0; z < dg.RowCount; z++)
                {
                    // Colours the Type cell by priority: 220 and up red, 190–219 orange, 170–189
                    // yellow, below 170 green-yellow. This runs after binding because cell styles
                    // belong to the grid rows, not to the table.
                    if (Convert.ToByte(dg.Rows[z].Cells[4].Value) >= 220) dg.Rows[z].Cells[5].Style.BackColor = System.Drawing.Color.Red;
                    else if (Convert.ToByte(dg.Rows[z].Cells[4].Value) >= 190 && Convert.ToByte(dg.Rows[z].Cells[4].Value) < 220) dg.Rows[z].Cells[5].Style.BackColor = System.Drawing.Color.Orange;
                    else if (Convert.ToByte(dg.Rows[z].Cells[4].Value) >= 170 && Convert.ToByte(dg.Rows[z].Cells[4].Value) < 190) dg.Rows[z].Cells[5].Style.BackColor = System.Drawing.Color.Yellow;
                    else if (Convert.ToByte(dg.Rows[z].Cells[4].Value) < 170) dg.Rows[z].Cells[5].Style.BackColor = System.Drawing.Color.GreenYellow;
                }

                //##########################################################
                //LANGUAGE UPDATE
                //##########################################################
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 144, true);
                // The headers replace the DataTable column names with localized texts; the hidden
                // Indice column keeps its name.
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 152, true);
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 145, true);
                dg.Columns[4].HeaderText = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 127, true);
                dg.Columns[5].HeaderText = StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 147, true);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Opens FormDialogAudioFile on the first free slot of the current store and, after it
        /// closes, refreshes everything that shows that store.
        /// </summary>
        private void btnMusicAdd_Click(object sender, EventArgs e)
        {
            //aggiunta file audio
            int ind = -1;
            // st tells the dialog which store to use: 0 for flash, 1 for SD; it stays 0 when
            // _currentSource matches neither store.
            int st = 0;
            if (_currentSource == "_audiofiles")
            {               
                // A flash slot is free when both StartAddress and Length are 0, the state that
                // delete leaves it in; the first such slot is taken.
                for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length == 0)
                    {
                        ind = i;
                        break;
                    }
                }
            }
            else if (_currentSource == "_sdcard")
            {
                st = 1;
                // An SD slot is free when its body is null.
                for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body == null)
                    {
                        ind = i;
                        break;
                    }
                }
            }

            // The dialog opens even when ind is still -1, because no slot is free or the source is
            // unknown; in that case nothing is refreshed afterwards.
            FormDialogAudioFile fa = new FormDialogAudioFile(ref _Ram_Globale, _A, st, ind, _DatiGlobali);
            fa.ShowDialog();
            if (ind < 0) return;

            //aggiornare per ogni modulo
            if (st == 0)
            {
                // When the slot's Type is 1, the nine chime combos are refilled; the test reads
                // slot ind whether or not the dialog stored anything there.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[ind].Type == 1)
                {
                    RiempiComboChime(ref cmbChime);
                    RiempiComboChime(ref cmbChimeC1);
                    RiempiComboChime(ref cmbChimeC2);
                    RiempiComboChime(ref cmbChimeC3);
                    RiempiComboChime(ref cmbChimeC4);
                    RiempiComboChime(ref cmbChimeC5);
                    RiempiComboChime(ref cmbChimeC6);
                    RiempiComboChime(ref cmbChimeC7);
                    RiempiComboChime(ref cmbChimeC8);
                }
                // Start addresses are recomputed first, before FormToAudioFileChime and the table
                // refills run.
                ricompattaAudioFileTruct();
                FormToAudioFileChime();//aggiorna la matrice e il file bin
                RiempiTableAudioFile(ref dgAudioFile);
                RiempidgPriority(ref dgPriority);
            }
            else if (st == 1)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[ind].Type == 1)
                {
                    RiempiComboChime(ref cmbChime);
                    RiempiComboChime(ref cmbChimeC1);
                    RiempiComboChime(ref cmbChimeC2);
                    RiempiComboChime(ref cmbChimeC3);
                    RiempiComboChime(ref cmbChimeC4);
                    RiempiComboChime(ref cmbChimeC5);
                    RiempiComboChime(ref cmbChimeC6);
                    RiempiComboChime(ref cmbChimeC7);
                    RiempiComboChime(ref cmbChimeC8);
                }
                // SD slots have no start addresses, so no recompaction is done; FormToSdChime runs
                // before the SD table and the priority grid are rebuilt.
                FormToSdChime();//aggiorna la matrice e il file bin
                RiempiTableSDFile(ref dgSdAudioFile);
                RiempidgPriority(ref dgPriority);
            }
        }

        /// <summary>
        /// Packs flash files back to back from 0x200780 in slot order, skipping slots whose Length
        /// is 0. Example: lengths 1000, 0, 500 give slot 0 the address 0x200780 and slot 2 the
        /// address 0x200780 + 1000 = 0x200B68, while slot 1 keeps its old StartAddress. Call it
        /// after any change to a Length so the addresses stay contiguous.
        /// </summary>
        public void ricompattaAudioFileTruct()//ricompatta la struttura e calcola lo start address di ogni file audio
        {
            uint stm = 0x200780;//indirizzo inizio scrittura
            for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length != 0)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress = stm;
                    stm += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length;
                }
            }
        }

        /// <summary>
        /// Clears the slot of every selected row in the current store after a yes/no confirmation.
        /// </summary>
        private void btnMusicDel_Click(object sender, EventArgs e)
        {
            //Cancella file audio
            int indice = -1;
            int sor = 0;

            List<int> A = new List<int>();

            if (_currentSource == "_audiofiles")
            {
                foreach (DataGridViewRow r in dgAudioFile.SelectedRows)
                {
                    // Column 0 holds the 1-based slot number, so subtracting 1 gives the array
                    // index; all indices are collected before the dialog opens.
                    indice = Convert.ToInt32(r.Cells[0].Value) - 1;

                    A.Add(indice);
                }

				FormDialogQuestion m = new FormDialogQuestion(StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 182, true), StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 165, true), StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 166, true));
                m.ShowDialog();
                
                // Any answer other than Yes leaves all slots untouched.
                if (System.Windows.Forms.DialogResult.Yes == m.DialogResult)
                {                    
                    foreach (int i in A)
                    {
                        // Each listed flash slot is reset to the free state that btnMusicAdd_Click
                        // looks for, with StartAddress and Length both 0, and its priority is set
                        // to 0.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].body = null;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Label = "";
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Type = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.FlashMexPriority[i] = 0;
                    }
					// Recompacting closes the gaps left by the deleted files before the table is
					// redrawn.
					ricompattaAudioFileTruct();
					RiempiTableAudioFile(ref dgAudioFile);
				}                
            }
            else if (_currentSource == "_sdcard")
            {
                foreach (DataGridViewRow r in dgSdAudioFile.SelectedRows)
                {
                    indice = Convert.ToInt32(r.Cells[0].Value) - 1;
                    A.Add(indice);
                }
				FormDialogQuestion m = new FormDialogQuestion(StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 182, true), StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 165, true), StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 166, true));
				m.ShowDialog();                
                if (System.Windows.Forms.DialogResult.Yes == m.DialogResult)
                {
                    
                    foreach (int i in A)
                    {
                        // An SD slot becomes free through a null body; its priority is zeroed as
                        // well.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body = null;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label = "";
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.SDMexPriority[i] = 0;
                    }
                    // Only the SD table is redrawn here; dgPriority keeps its old rows until it is
                    // filled again.
                    RiempiTableSDFile(ref dgSdAudioFile);
                }
            }
        }

        /////////////////////////////////
        //SCRITTURA/LETTURA
        /////////////////////////////////

        private void btnScrivi_Click(object sender, EventArgs e)//scrive su sd card Evacfile
        {
            // Flash files go out as a single _Main.Scrivi command, while the SD card store is
            // written into a folder the user picks.
            if (_currentSource == "_audiofiles")
            {
                _Main.Scrivi(YS.CMD_PRG_AUDIO_FILES);
            }
            else if (_currentSource == "_sdcard")
            {
                //porta seriale per EvacBuildSD
                //nota: non bisogna effettuare l'aggiornamento dopo l'operazione di scrittura perche nel buffer che scrive
                //messaggi alla seriale non ci sta l'opzione selezionata della SD card.
                FolderBrowserDialog o = new FolderBrowserDialog();
                // Nothing is written if the folder dialog is cancelled.
                if (o.ShowDialog() == DialogResult.OK)
                {
                    // tbox has room for 40 records of 24 bytes each: one type byte, three zero
                    // bytes and a 20-byte label field.
                    byte[] tbox = new byte[960];
                    int iS = 0;
                    int iCh = 1;
                    string fold = o.SelectedPath;

                    // CreateDirectory does nothing if the folder already exists, so writing into
                    // the same folder again works; the four folders match types 0 to 3.
                    Directory.CreateDirectory(fold + "\\EMERGENCY");
                    Directory.CreateDirectory(fold + "\\WARNINGS");
                    Directory.CreateDirectory(fold + "\\MUSIC");
                    Directory.CreateDirectory(fold + "\\VOICE");

                    for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++)
                    {
                        // The record of slot i starts at byte 24 * i; for example, slot 2 has its
                        // type at 48 and its label at 52 to 71.
                        tbox[iS] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type;
                        iS = iS + 4;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body != null)
                        {
                            // At most 20 ASCII bytes of the label are copied, so it stays inside
                            // its own record. Empty slots leave the label field zeroed.
                            byte[] b = System.Text.Encoding.ASCII.GetBytes(
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label);
                            Array.Copy(b, 0, tbox, iS, Math.Min(b.Length, 20));
                        }
                        // The offset always advances by 20, whether or not a label was written,
                        // which keeps every record aligned.
                        iS += 20;
                        //scrive file audio
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body != null)
                        {
                            //Scrive  file temporaneo

                            string nomeFile = Path.GetFileName(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label);
                            // The body is written to a temporary file in the application folder
                            // under the label's file-name part, then copied into the folder for
                            // its type, overwriting any file of that name.
                            string pF = Application.StartupPath + "\\\\" + nomeFile;
                            string nF = "\\\\" + nomeFile;

                            File.WriteAllBytes(pF,
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].body);

                            //Sposta file temporaneo

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type == 0)
                            {
                                File.Copy(pF, fold + "\\EMERGENCY" + nF, true);
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type == 1)
                            {
                                File.Copy(pF, fold + "\\WARNINGS" + nF, true);
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type == 2)
                            {
                                File.Copy(pF, fold + "\\MUSIC" + nF, true);
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Type == 3)
                            {
                                File.Copy(pF, fold + "\\VOICE" + nF, true);
                            }

                            // The temporary file is deleted whatever the type; a type outside 0–3
                            // gets no copy in the card folder.
                            File.Delete(pF);
                        }
                    }

                    //scrittura del binario
                    FileStream efs = new FileStream(fold + "\\EvacFiles.bin", FileMode.Create);
                    // The descriptor always holds all 960 bytes, including the unused tail.
                    BinaryWriter ebw = new BinaryWriter(efs);
                    ebw.Write(tbox, 0, 960);
                    // Closing the writer also closes efs.
                    ebw.Close();

                    //EvacBuildSD porta seriale
                    _Main.Scrivi(YS.CMD_PRG_AUDIO_EVAC_FILES);//messaggi alla seriale nel buffer SD man.
                                                    
                }                      
            }
        }

        /// <summary>
        /// Loads an EvacFiles.bin chosen by the user into the SD slots and reloads each audio body
        /// from the type folders beside it. It returns false only on an exception; cancelling the
        /// dialog returns true with nothing changed.
        /// </summary>
        private bool LeggiFileSD()
        {
            bool ret = false;

            try
            {
                OpenFileDialog x = new OpenFileDialog();
                x.Filter = "File Evac (*.bin)|*.bin";
                x.ShowDialog();
                // A cancelled dialog leaves FileName empty, so nothing is read.
                if (x.FileName != "")
                {
                    string f = x.FileName;

                    if (File.Exists(f))
                    {
                        string _fileName = System.IO.Path.GetFileName(f);
                        // A copy of the chosen file is placed in the application folder, but the
                        // reading below uses the chosen file itself.
                        File.Copy(f, Application.StartupPath + "\\\\" + _fileName, true);

                        using (BinaryReader b = new BinaryReader(File.Open(f, FileMode.Open)))
                        {
                            byte[] leggiBoxEvac = new byte[960];
                            // A shorter file fills only part of the buffer; the rest stays zero
                            // and reads as slots with type 0 and empty labels.
                            b.Read(leggiBoxEvac, 0, leggiBoxEvac.Length);
                            int n1 = 0;

                            for (int j = 0; j < AnchiseGeneral.SD_MEX_NUM; j++)
                            {
                                // This uses the same 24-byte layout that btnScrivi_Click writes:
                                // type at n1, label at n1 + 4.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].Type = leggiBoxEvac[n1];
                                n1 += 4;
                                System.Text.Encoding enc = System.Text.Encoding.ASCII;
                                string c2 = enc.GetString(leggiBoxEvac, n1, 20);
                                c2 = c2.Replace("\0", "");//servono perche putta caso resta lo \0 e sballa tutto

                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].Label = c2;
                                n1 += 20;
                                //apri file audio estratti
                                string ff = Path.GetDirectoryName(f);
                                // The body is looked up under the label's file-name part, in the
                                // folder for its type, next to the .bin file.
                                string nomeFile = Path.GetFileName(c2);
                                // An empty label means the slot was unused, so its body is
                                // cleared here.
                                if (c2 != "")
                                {
                                    // A non-empty label with a type outside 0–3 leaves the slot's
                                    // old body in place.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].Type == 0)
                                    {
                                        // A missing file makes ReadAllBytes throw; the catch then
                                        // returns false, and slots already parsed keep their new
                                        // values.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].body =
                                            File.ReadAllBytes(ff + "\\EMERGENCY" + "\\" + nomeFile);
                                    }
                                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].Type == 1)
                                    {
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].body =
                                            File.ReadAllBytes(ff + "\\WARNINGS" + "\\" + nomeFile);
                                    }
                                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].Type == 2)
                                    {
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].body =
                                            File.ReadAllBytes(ff + "\\MUSIC" + "\\" + nomeFile);
                                    }
                                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].Type == 3)
                                    {
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].body =
                                            File.ReadAllBytes(ff + "\\VOICE" + "\\" + nomeFile);
                                    }
                                }
                                else
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[j].body = null;
                                }
                            }
                        }
                    }
                }

                ret = true;
                return ret;
            }
            catch (Exception err)
            {
                return false;
            }
        }

        /// <summary>
        /// The SD table is redrawn only when LeggiFileSD reports success.
        /// </summary>
        private void btnLeggiSD_Click(object sender, EventArgs e)//legge evacfile su sd
        {
            if (LeggiFileSD()) RiempiTableSDFile(ref dgSdAudioFile);

        }

        private void btnScriviDescittore_Click(object sender, EventArgs e)
        {
            if (txtIp.Text != "0.0.0.0" && txtCommPort.Text != "0")
            {
                if (ChekAudioFiles())
                {
                    // The second write runs only when the first returns true, so a failed
                    // describer write sends no files.
                    if (_Main.Scrivi(YS.CMD_PRG_AUDIO_DESCRIBER)) _Main.Scrivi(YS.CMD_PRG_AUDIO_FILES);                    
                }
                else
                {
                    FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 140, true), 0);
                    f.ShowDialog();
                }
            }
            else
            {
                FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 183, true), 0);
                f.ShowDialog();
            }
        }

        private void btnLeggiDescittore_Click(object sender, EventArgs e)
        {
            // Same address check as the write button; the read goes through _Main.Leggi.
            if (txtIp.Text != "0.0.0.0" && txtCommPort.Text != "0")
            {
                _Main.Leggi(YS.CMD_PRG_AUDIO_DESCRIBER);
            }
            else
            {
                FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(_DatiGlobali.StringheCorrenti.ANCHISE_STR, _DatiGlobali.StringheGlobali, 183, true), 0);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Reads the current store: CMD_PRG_AUDIO_FILES for flash, CMD_PRG_AUDIO_SD for the card.
        /// </summary>
        private void btnLeggi_Click(object sender, EventArgs e)
        {
            if (_currentSource == "_audiofiles")
            {
                _Main.Leggi(YS.CMD_PRG_AUDIO_FILES);
            }
            else if (_currentSource == "_sdcard")
            {
                _Main.Leggi(YS.CMD_PRG_AUDIO_SD);
            }
        }

        /// <summary>
        /// Plays the first selected slot of the current store by wrapping its raw body in a WAV
        /// file and handing that file to SoundPlayer.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {            
            int m = -1;


            if (_currentSource == "_audiofiles")
            {
                // Only the first selected row is used; with no selection, m stays -1 and nothing
                // plays.
                foreach (DataGridViewRow r in dgAudioFile.SelectedRows)
                {
                    m = Convert.ToInt32(r.Cells[0].Value) - 1;
                    break;
                }
                if (m >= 0)
                {
                    // Each flash slot has its own WAV name; for example, slot index 2 writes
                    // FILE_AUDIO_3_0.wav in the application folder.
                    string percorso = Application.StartupPath + "\\\\FILE_AUDIO_" + (m + 1) + "_0.wav";

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[m].body != null)
                    {
                        int sar = 31250;
                        // The old file is removed first so the writer starts a new one.
                        if (File.Exists(percorso)) File.Delete(percorso);
                        // NAudio's WaveFormat(rate, channels) means 16-bit PCM, so the body is
                        // read as 16-bit mono samples at 31250 Hz: 62500 bytes play for one
                        // second.
                        var wr = new WaveFormat(sar, 1);

                        // Disposing the writer finishes the WAV header before SoundPlayer opens
                        // the file.
                        using (var writer = new NAudio.Wave.WaveFileWriter(percorso, wr))
                            writer.WriteData(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[m].body, 0,
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[m].body.Length);
                        
                        // player is a field so that btnStop_Click can stop the sound later; Play
                        // returns at once while the sound keeps playing.
                        player = new SoundPlayer(percorso);
                        player.Play();
                        // Stop is enabled here only after player has been assigned.
                        btnStop.Enabled = true;
                    }
                }
            }
            else if (_currentSource == "_sdcard")
            {
                foreach (DataGridViewRow r in dgSdAudioFile.SelectedRows)
                {
                    m = Convert.ToInt32(r.Cells[0].Value) - 1;
                    break;
                }

                if (m >= 0)
                {
                    // SD playback writes the WAV under the label's file-name part instead of a
                    // numbered name.
                    string percorso = Application.StartupPath + "\\\\" + Path.GetFileName(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[m].Label);

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[m].body != null)
                    {
                        // The SD body is taken in the same 16-bit mono 31250 Hz format as flash
                        // bodies.
                        int sar = 31250;

                        if (File.Exists(percorso)) File.Delete(percorso);

                        var wr = new WaveFormat(sar, 1);

                        using (var writer = new WaveFileWriter(percorso, wr))

                            writer.WriteData(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[m].body, 0,
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[m].body.Length);
                        
                        player = new SoundPlayer(percorso);
                        player.Play();
                        btnStop.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the player assigned by btnPlay_Click and disables itself until the next play.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            player.Stop();
            btnStop.Enabled = false;
        }

        private void dgAudioFile_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void trc3_Scroll(object sender, ScrollEventArgs e)
        {
            
        }

        /// <summary>
        /// Shared by the four sliders: Tag "1" to "4" picks the value label to update, for volume,
        /// low, mid or high tone.
        /// </summary>
        private void trcVolume_Scroll(object sender, EventArgs e)
        {
            ColorSlider.ColorSlider ctr = ((ColorSlider.ColorSlider)sender);

            switch (ctr.Tag.ToString())
            {
                case "1":
                    lblVolumeVal.Text = ctr.Value.ToString();
                    break;
                case "2":
                    lblToneLowVal.Text = ctr.Value.ToString();
                    break;
                case "3":
                    lblToneMidVal.Text = ctr.Value.ToString();
                    break;
                case "4":
                    lblToneHigVal.Text = ctr.Value.ToString();
                    break;
            }

            // The meters are paired in reverse order: tag 4 drives vuMeterLED1 and tag 1 drives
            // vuMeterLED4.
            switch (ctr.Tag.ToString())
            {
                case "4":
                    // The value is scaled by 15/100 in integer math; for example, 70 gives 1050 /
                    // 100 = 10, and 100 gives 15.
                    vuMeterLED1.Volume = Convert.ToInt32(ctr.Value) * 15 / 100;
                    break;
                case "3":
                    vuMeterLED2.Volume = Convert.ToInt32(ctr.Value) * 15 / 100;
                    break;
                case "2":
                    vuMeterLED3.Volume = Convert.ToInt32(ctr.Value) * 15 / 100;
                    break;
                case "1":
                    vuMeterLED4.Volume = Convert.ToInt32(ctr.Value) * 15 / 100;
                    break;
            }

        }

       
        private void cmbMsgA3_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmbMsgA2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }
    }
}
