/*
 * Shows and drives the live mixer view of one panel node held in the shared RAM image: amplifier
 * strips, evacuation-board source strips, file-source lists, and the 8 internal and 8 external
 * channel states. The start button toggles a BackgroundWorker loop that calls LeggiMixer over and
 * over. Each call opens a fresh link, reads the two channel blocks on every third pass, does a
 * one-shot volume read, sends any pending play/stop command, and writes the results into the RAM
 * image. On the UI thread, a 300 ms timer redraws channel labels, file LEDs and strip indicators
 * from that same image through AggiornaMixer, and copies volumes into the child strips once per
 * start. The two sides meet only in the RAM image and a few flags: btnStart.Tag, ReadVolumi,
 * InLeggiMixier and the MixerIDsource/MixerSetReset pair. Zone masks are edited in a picker grid
 * whose check state lives in cell Tags and is packed into per-source bitmasks on OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Mixer screen for one panel, selected by _A[0] (cluster) and _A[1] (node) in the shared RAM
    /// image. A background worker polls the panel while a 300 ms UI timer redraws the channel,
    /// amplifier and audio source states from that image.
    /// </summary>
    public class ucMixer : UserControl
    {
        /// <summary>
        /// Host form. It is passed by ref to every child strip and to FormStipa, and its
        /// _DatiGlobali supplies the string tables behind every caption on this screen.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared RAM image. LeggiMixer writes channel states, volumes and command results into it
        /// on the worker thread, and the timer reads it on the UI thread. Child strips and
        /// FormStipa are handed it too.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair used in every RAM image access: _A[0] selects the LanCluster entry and _A[1]
        /// the Nodo entry. Comm calls convert both to byte, so values outside 0..255 throw there as
        /// well as in the constructor.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced by a new AnchiseComm on every LeggiMixer call, so no link state carries over
        /// between polls. The catch path in LeggiMixer closes whichever instance is current.
        /// </summary>
        public AnchiseComm _Comm;
        /// <summary>
        /// The instance created here is replaced in the constructor by the host form's
        /// _DatiGlobali, so string lookups always use the host's tables.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Settings object passed to the AnchiseComm constructor in LeggiMixer. The link fields are
        /// then filled through _Comm._myCanale on each call.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// Set to 1 to make the next poll read all mixer volumes. LeggiMixer clears it when it
        /// issues the read.
        /// </summary>
        public int ReadVolumi = 1;
        /// <summary>
        /// Becomes 1 after the first timer tick that follows a volume read has copied the volumes
        /// into the child controls. It is reset to 0 on stop so a restart copies them again.
        /// </summary>
        public int AggiornaVolumiAfterRead = 0;
        /// <summary>
        /// Used only by the _Resize handler.
        /// </summary>
        private clsResize _form_resize;
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Select-all toggle state for the zone picker. btnSelectAllZone_Click flips it, and
        /// CheckSelected recomputes it from the row Tags after every cell click.
        /// </summary>
        private bool isZoneSelected = false;
        /// <summary>
        /// Polls since the last channel-state read. LeggiMixer reads channels when this reaches 2,
        /// so once every three polls.
        /// </summary>
        public int CountAggiornaMixer = 0;
        /// <summary>
        /// Set while LeggiMixer runs. The poll loop checks it to avoid starting overlapping reads.
        /// </summary>
        public bool InLeggiMixier = false;
        /// <summary>
        /// Source group chosen in the file panel: 10 SD card, 80 flash audio file, 70 composed
        /// message, 255 none. AssegnaIDSource adds the selected row index to it to form the source
        /// ID.
        /// </summary>
        public byte IDAudioSource = 255;

        /// <summary>
        /// Builds the child strips before filling the grids. The zone grid is sized from
        /// SystemZonesNum. The mixer starts stopped, with no pending play/stop request (both fields
        /// set to 255).
        /// </summary>
        public ucMixer(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // InitializeComponent must run first. CreaMixer adds strips to pnlAmp and
            // pnlAudioSource, and the grid fillers bind to the designer grids; both only exist
            // once this call returns.
            InitializeComponent();

            // The fields are assigned before CreaMixer because it, and every strip it builds,
            // reads _Main, _Ram_Globale and _A.
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // From here on, the string tables used by ImpostaLingua, the grid fillers and the
            // strip captions come from the host form.
            _DatiGlobali = _Main._DatiGlobali;
            // A throws if _A[0] or _A[1] is outside 0..255.
            CreaMixer(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
            // Applies shared styling to the four file grids before they are filled. The same
            // false, false arguments are passed for each grid.
            AnchiseGraphics.SetDefaultTableS(dgAudioFile, false, false);
            AnchiseGraphics.SetDefaultTableS(dgSDcard, false, false);
            AnchiseGraphics.SetDefaultTableS(dgCompMsg, false, false);
            AnchiseGraphics.SetDefaultTableS(dgIasServer, false, false);

            // Repaints the newly added strips before the grids are populated.
            Refresh();
            Invalidate();

            // SystemZonesNum sets the picker's row count. StructToZoneAudio and AudioZoneToStruct
            // later walk exactly that many rows, so the source masks must hold at least
            // ceil(SystemZonesNum / 8) bytes.
            RiempiGridMatrix(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum);
            // Each filler swallows its own exceptions, so a failure in one list does not stop the
            // others from being built.
            RiempidgSD_Priority(ref dgSDcard);
            RiempidgAudioFile_Priority(ref dgAudioFile);
            RiempidgCompMsg_Priority(ref dgCompMsg);
            RiempidgIasServer_Priority(ref dgIasServer);
            // Captions are applied after the grids are built. The select-all caption belongs to
            // the zone picker panel.
            ImpostaLingua();
            // MixerActive is set to true only by the first timer tick after volumes are read, so
            // other code sees the mixer as inactive until then.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MixerActive = false;
            // The whole mixer area stays disabled until the start button switches live mode on.
            // AvviaStoppMixer enables and disables it together with the polling.
            pnlMixer.Enabled = false;
            // 255 in both fields means no pending source command. LeggiMixer sends a command only
            // when both fields differ from 255.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource = 255;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset = 255;
        }

        private void _Resize(object sender, EventArgs e)
        {
            // _form_resize is never assigned in the code shown, so this handler throws if it is
            // ever wired up.
            _form_resize._resize();
            GC.Collect();
        }

        /// <summary>
        /// Looks up every caption through StringheFunct.CercaStringa with the same first argument
        /// and a per-caption index. The eight internal labels share one caption and append their
        /// number 1..8; the external labels do the same with the next index.
        /// </summary>
        public void ImpostaLingua()
        {
            lblIC1.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 1";           //"Internal Channel 1"
            lblIC2.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 2";            //"Internal Channel 2"
            lblIC3.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 3";            //"Internal Channel 3"
            lblIC4.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 4";            //"Internal Channel 4"
            lblIC5.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 5";            //"Internal Channel 5"
            lblIC6.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 6";            //"Internal Channel 6"
            lblIC7.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 7";            //"Internal Channel 7"
            lblIC8.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 100, true) + " 8";            //"Internal Channel 8"
            // External channel captions use string index 101 with the same 1..8 numbering. The
            // names lblEC1..8 must stay, because label15_Click reads the channel number from them.
            lblEC1.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 1";            //"External Channel 1"
            lblEC2.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 2";            //"External Channel 2"
            lblEC3.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 3";            //"External Channel 3"
            lblEC4.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 4";            //"External Channel 4"
            lblEC5.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 5";            //"External Channel 5"
            lblEC6.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 6";            //"External Channel 6"
            lblEC7.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 7";            //"External Channel 7"
            lblEC8.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 101, true) + " 8";            //"External Channel 8"
            // The track panel and the four file-source tabs use consecutive indices 102..106. Each
            // tab keeps its designer Tag 0..3, which lblSDcard_Click switches on.
            lblTrackInfo.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 102, true);               //"Track Info"
            lblSDcard.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 103, true);                 //"SD Card"
            lblAudioFile.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 104, true);               //"Audio File"
            lblIasServer.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 105, true);               //"IAS Server"
            lblComMsg.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 106, true);                  //"ComMsg"
            // Select-all caption for the zone picker, string index 107.
            lblSelectAllZone.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 107, true);
        }

        /// <summary>
        /// Builds the zone picker with one row per system zone: a read-only label column plus one
        /// image column. Each checkbox's true/false state is kept as the string "True"/"False" in
        /// the cell's Tag, not in its Value. AudioZoneToStruct and StructToZoneAudio read and write
        /// that Tag.
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg, int numZone)
        {
            // Starts from an empty column set, so each call rebuilds the picker rather than
            // appending to it.
            dg.Columns.Clear();
            dg.Columns.Add("ZoneAudio", "ZoneAudio");
            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            // Width of the label column. The check column added below gets 40 at creation and is
            // then set to 30.
            dg.Columns[dg.ColumnCount - 1].Width = 205;
            // numCol is fixed at 1, so exactly one check column follows the label column, at index
            // 1. Every picker method hard-codes that index.
            int numCol = 1;

            for (int i = 0; i < numCol; i++)
            {
                // The image column only displays a picture. The cell Value is swapped between
                // imgButton images 0 and 1 to draw the state, while the state itself stays in the
                // Tag.
                DataGridViewImageColumn imgButtonLum = new DataGridViewImageColumn();
                imgButtonLum.HeaderText = StringheFunct.CercaStringa(507, _DatiGlobali.StringheGlobali, 100, true) + " " + i.ToString(); //"Channel"
                imgButtonLum.Width = 40;
                // Image 0 is the empty box (check_empty.png), the default picture for new rows in
                // this column.
                imgButtonLum.Image = imgButton.Images[0];
                imgButtonLum.Tag = "false";

                dg.Columns.Add(imgButtonLum);
                // Replaces the 40-pixel width set when the column was created, so the column ends
                // up 30 pixels wide.
                dg.Columns[dg.ColumnCount - 1].Width = 30;
                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            }
            // Headers are hidden, so the Channel header text built above never shows, and clicks
            // never land on a header row.
            dg.ColumnHeadersVisible = false;
            for (int i = 0; i < numZone; i++)
            {
                // Rows are added one at a time, so row i lines up with AudioZone[i] in the RAM
                // image and with zone bit i in every mask.
                dg.Rows.Add();
                // Zone label from the node's AudioZone table. That table needs at least numZone
                // entries or this line throws, and the constructor has no catch.
                dg.Rows[i].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label;
                for (int j = 0; j < numCol; j++)
                {
                    // The initial Tag is "false"; Convert.ToBoolean accepts it case-insensitively,
                    // like the "True"/"False" written later.
                    dg.Rows[i].Cells[j + 1].Tag = "false";
                }
            }

            // Both columns are made non-sortable so the row order keeps matching zone numbers. The
            // bit packing depends on row i being zone i.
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
        /// Lists the 40 SD card messages with their priorities. Any exception leaves the grid
        /// partly filled and is swallowed.
        /// </summary>
        public void RiempidgSD_Priority(ref DataGridView dg)
        {
            try
            {
                // Builds a fresh DataSet on each call and binds its first table. The grid then
                // shows the bound rows, so a second call replaces the list.
                DataSet tmp = new DataSet();

                tmp.Tables.Add();

                // N° and Priority are typed Int32. The string values in newRow are converted by
                // the DataTable when each row is added.
                DataColumn c0 = new DataColumn("N°", System.Type.GetType("System.Int32"));
                DataColumn c1 = new DataColumn("Label", System.Type.GetType("System.String"));
                DataColumn c2 = new DataColumn("Priority", System.Type.GetType("System.Int32"));
                // The Type column is created but never given a value, and it is hidden after
                // binding.
                DataColumn c3 = new DataColumn("Type", System.Type.GetType("System.String"));

                tmp.Tables[0].Columns.Add(c0);
                tmp.Tables[0].Columns.Add(c1);
                tmp.Tables[0].Columns.Add(c2);
                tmp.Tables[0].Columns.Add(c3);

                // One row per SD message, SD_MEX_NUM rows in all. Row index i (0-based) becomes
                // source 10 + i in AssegnaIDSource, which falls in the 10..49 range AggiornaMixer
                // lights as SD.
                for (int i = 0; i < AnchiseGeneral.SD_MEX_NUM; i++)
                {
                    object[] newRow = new object[4];
                    // The number shown is 1-based, while selection handling uses the 0-based row
                    // index: displayed N° 1 is source 10.
                    newRow[0] = (i + 1).ToString();
                    // Labels and priorities are taken from the RAM image when the control is
                    // built. Nothing on this screen refreshes them while polling.
                    newRow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SdAudioFile[i].Label;
                    newRow[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.SDMexPriority[i].ToString();

                    tmp.Tables[0].Rows.Add(newRow);
                }
                // Binding creates the grid columns from the table, so column indices 0..3 below
                // follow the DataColumn order N°, Label, Priority, Type.
                dg.DataSource = tmp.Tables[0];

                // MultiSelect is turned on here although the designer set it off. AssegnaIDSource
                // still uses only SelectedRows[0].
                dg.MultiSelect = true;
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 25;
                dg.Columns[1].Width = 120;
                dg.Columns[2].Width = 50;

                // N° and Label are read-only. Priority keeps the grid default, but edits there
                // only change the grid cell, never the RAM image.
                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[2].Visible = true;
                dg.Columns[3].Visible = false;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                // Priority colours: 220 and above red, 190..219 orange, 170..189 yellow, below 170
                // green-yellow. Convert.ToByte throws above 255, which would abandon the colouring
                // at that row.
                for (int i = 0; i < dg.RowCount; i++)
                {
                    if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Red;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 190 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Orange;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 170 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 190)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Yellow;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) < 170)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.GreenYellow;
                }
                // Repaints so the new cell colours show at once.
                dg.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists the 60 flash audio files with their priorities. The row index plus 80 becomes the
        /// source ID in AssegnaIDSource.
        /// </summary>
        public void RiempidgAudioFile_Priority(ref DataGridView dg)
        {
            try
            {
                DataSet tmp = new DataSet();

                tmp.Tables.Add();

                DataColumn c0 = new DataColumn("N°", System.Type.GetType("System.Int32"));
                DataColumn c1 = new DataColumn("Label", System.Type.GetType("System.String"));
                DataColumn c2 = new DataColumn("Priority", System.Type.GetType("System.Int32"));
                DataColumn c3 = new DataColumn("Type", System.Type.GetType("System.String"));

                tmp.Tables[0].Columns.Add(c0);
                tmp.Tables[0].Columns.Add(c1);
                tmp.Tables[0].Columns.Add(c2);
                tmp.Tables[0].Columns.Add(c3);

                // FLASH_MEX_NUM rows. Row i becomes source 80 + i, inside the 80..139 range that
                // AggiornaMixer lights as an audio file when a channel reports it.
                for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
                {
                    object[] newRow = new object[4];
                    newRow[0] = (i + 1).ToString();
                    // Labels come from AudioFile and priorities from FlashMexPriority, two
                    // parallel arrays indexed by the same i.
                    newRow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Label;
                    newRow[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.FlashMexPriority[i].ToString();

                    tmp.Tables[0].Rows.Add(newRow);
                }
                // Replaces whatever table was bound before, like the SD filler.
                dg.DataSource = tmp.Tables[0];

                dg.MultiSelect = true;
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 25;
                dg.Columns[1].Width = 120;
                dg.Columns[2].Width = 50;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[2].Visible = true;
                dg.Columns[3].Visible = false;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                // Same priority colour bands as the SD list: 220+ red, 190..219 orange, 170..189
                // yellow, below 170 green-yellow.
                for (int i = 0; i < dg.RowCount; i++)
                {
                    if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Red;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 190 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Orange;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 170 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 190)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Yellow;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) < 170)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.GreenYellow;
                }
                dg.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists the 8 composed messages. The row index plus 70 becomes the source ID in
        /// AssegnaIDSource.
        /// </summary>
        public void RiempidgCompMsg_Priority(ref DataGridView dg)
        {
            try
            {
                DataSet tmp = new DataSet();

                tmp.Tables.Add();

                DataColumn c0 = new DataColumn("N°", System.Type.GetType("System.Int32"));
                DataColumn c1 = new DataColumn("Label", System.Type.GetType("System.String"));
                DataColumn c2 = new DataColumn("Priority", System.Type.GetType("System.Int32"));
                DataColumn c3 = new DataColumn("Type", System.Type.GetType("System.String"));

                tmp.Tables[0].Columns.Add(c0);
                tmp.Tables[0].Columns.Add(c1);
                tmp.Tables[0].Columns.Add(c2);
                tmp.Tables[0].Columns.Add(c3);

                // COMPOSED_MEX_NUM rows. Row i becomes source 70 + i, matching the 70..77 range
                // that AggiornaMixer lights as a composed message.
                for (int i = 0; i < AnchiseGeneral.COMPOSED_MEX_NUM; i++)
                {
                    object[] newRow = new object[4];
                    newRow[0] = (i + 1).ToString();
                    // Label and priority both come from the same ComposedMexPanelPrg[i] entry.
                    newRow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Label;
                    newRow[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Priority.ToString();

                    tmp.Tables[0].Rows.Add(newRow);
                }
                dg.DataSource = tmp.Tables[0];

                dg.MultiSelect = true;
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 25;
                dg.Columns[1].Width = 120;
                dg.Columns[2].Width = 50;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[2].Visible = true;
                dg.Columns[3].Visible = false;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                for (int i = 0; i < dg.RowCount; i++)
                {
                    // Same colour bands as the SD list. A value that does not fit a byte throws,
                    // and the whole filler's catch ends the colouring there.
                    if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Red;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 190 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Orange;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 170 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 190)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Yellow;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) < 170)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.GreenYellow;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lists the 4 audio servers. A nonzero address entry is shown as an IP followed by the
        /// server label; zero shows only the label. The priority column is taken from
        /// ComposedMexPanelPrg, not from the servers.
        /// </summary>
        public void RiempidgIasServer_Priority(ref DataGridView dg)
        {
            try
            {
                DataSet tmp = new DataSet();

                tmp.Tables.Add();

                DataColumn c0 = new DataColumn("N°", System.Type.GetType("System.Int32"));
                DataColumn c1 = new DataColumn("Label", System.Type.GetType("System.String"));
                DataColumn c2 = new DataColumn("Priority", System.Type.GetType("System.Int32"));
                DataColumn c3 = new DataColumn("Type", System.Type.GetType("System.String"));

                tmp.Tables[0].Columns.Add(c0);
                tmp.Tables[0].Columns.Add(c1);
                tmp.Tables[0].Columns.Add(c2);
                tmp.Tables[0].Columns.Add(c3);

                // Fixed four rows, one per AddressList entry 0..3, shown as servers 1..4.
                for (int i = 0; i < 4; i++)
                {
                    object[] newRow = new object[4];
                    // js is the 1-based server number, formatted with three digits: server 2 shows
                    // as "002".
                    int js = i + 1;
                    newRow[0] = (i + 1).ToString();
                    // A zero entry skips the IP prefix and shows only the caption and number.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[i] != 0)
                    {
                        // IPAddress(long) reads the value as a little-endian IPv4 address, so the
                        // low byte is the first octet.
                        System.Net.IPAddress ip = new System.Net.IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.AddressList[i]);
                        // newRow[1] holds the IPAddress object, so += calls its ToString before
                        // appending the label.
                        newRow[1] = ip;
                        // With an address, the cell reads the IP text followed directly by the
                        // caption and number, with no separator between them.
                        newRow[1] += StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 108, true) + " " + js.ToString("000"); //"Server"
                    }
                    else
                        newRow[1] = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 108, true) + " " + js.ToString("000"); //"Server"
                    newRow[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Priority.ToString();

                    tmp.Tables[0].Rows.Add(newRow);
                }
                dg.DataSource = tmp.Tables[0];

                dg.MultiSelect = true;
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

                dg.Columns[0].Width = 25;
                dg.Columns[1].Width = 120;
                dg.Columns[2].Width = 50;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[2].Visible = true;
                dg.Columns[3].Visible = false;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                for (int i = 0; i < dg.RowCount; i++)
                {
                    if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Red;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 190 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 220)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Orange;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) >= 170 && Convert.ToByte(dg.Rows[i].Cells[2].Value) < 190)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.Yellow;
                    else if (Convert.ToByte(dg.Rows[i].Cells[2].Value) < 170)
                        dg.Rows[i].Cells[2].Style.BackColor = Color.GreenYellow;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates one ucMixerAmp per enrolled amplifier board (up to 32), placed left to right.
        /// The eight audio source strips exist only when the evacuation board is enrolled. Their
        /// order in pnlAudioSource.Controls is source 0..7, which ApriZoneAudio and others rely on
        /// when casting every child.
        /// </summary>
        public void CreaMixer(byte Cluster, byte Panel)
        {
            // x holds the previous strip's Left and xAudioSource its Width, so their sum is the
            // next Left. Despite its name, xAudioSource tracks amplifier strip widths. Example
            // with 100-pixel strips: 0, 100, 200.
            int x = 0;
            int xAudioSource = 0;

            //Carica AUDIO SOURCES ON VFAMAMP
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
            {
                // Only enrolled boards get a strip. Placement depends on the previous strip, not
                // on i, so gaps in board numbering leave no gap on screen.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    // Each strip is constructed with the board index i and the same _Main,
                    // _Ram_Globale and _A as this control.
                    ucMixerAmp myUC = new ucMixerAmp(ref _Main, ref _Ram_Globale, _A, i);
                    pnlAmp.Controls.Add(myUC);
                    // The event carries no board index, so the handler rescans all strips for the
                    // one whose ApriStipaFlag is 1.
                    myUC.ApriStipa += new ucMixerAmp.EventHandler(delegate (object send, EventArgs args) 
                    {
                        ApriStipa();
                    });
                    // Places each strip right after the previous one: Left = previous Left +
                    // previous Width.
                    myUC.Left = x + xAudioSource;
                    x = myUC.Left;
                    xAudioSource = myUC.Width;
                    // The name "ucMixerAmp" + board index is how every other method finds this
                    // strip again with Controls.Find. Renaming breaks those lookups.
                    myUC.Name = "ucMixerAmp" + i.ToString();
                    // Clears the local-audio request flags for each enrolled board so a stale
                    // request is not acted on after the screen opens.
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i].isActiveLocalAudio = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i].AttivaLocalAudio = 0;
                    _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMAMPModulePrg[i].StopLocalAudio = 0;
                }
            }

            //Carico AUDIO SOURCES ON VFAMECV
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                // Panel visibility follows the evacuation board's enrollment. When hidden,
                // pnlAudioSource has no children, and the foreach loops over it elsewhere do
                // nothing.
                pnlAudioSource.Visible = true;
                // Each source strip is told its input number 0..7 through the last constructor
                // argument. It keeps that number as _AudioSource, which other methods compare
                // against channel IDs and the picker Tag.
                ucMixerAudioSource adauiosource1 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 0);
                pnlAudioSource.Controls.Add(adauiosource1);
                // As with the amplifiers, the event has no arguments. ApriZoneAudio finds the
                // requesting strip by its ApriAudioZone flag.
                adauiosource1.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                ucMixerAudioSource adauiosource2 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 1);
                pnlAudioSource.Controls.Add(adauiosource2);
                adauiosource2.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                ucMixerAudioSource adauiosource3 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 2);
                pnlAudioSource.Controls.Add(adauiosource3);
                adauiosource3.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                ucMixerAudioSource adauiosource4 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 3);
                pnlAudioSource.Controls.Add(adauiosource4);
                adauiosource4.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                ucMixerAudioSource adauiosource5 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 4);
                pnlAudioSource.Controls.Add(adauiosource5);
                adauiosource5.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                ucMixerAudioSource adauiosource6 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 5);
                pnlAudioSource.Controls.Add(adauiosource6);
                adauiosource6.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                ucMixerAudioSource adauiosource7 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 6);
                pnlAudioSource.Controls.Add(adauiosource7);
                adauiosource7.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                ucMixerAudioSource adauiosource8 = new ucMixerAudioSource(ref _Main, ref _Ram_Globale, _A, 7);
                pnlAudioSource.Controls.Add(adauiosource8);
                adauiosource8.ApriZoneAudio += new ucMixerAudioSource.EventHandler(delegate (object send, EventArgs args)
                {
                    ApriZoneAudio();
                });

                //Sistema le posiioni dei controlli
                adauiosource2.Left = adauiosource1.Left + adauiosource1.Width;
                // Strips are chained left to right from the first strip's default Left. Each Left
                // is the previous Left plus the previous Width.
                adauiosource3.Left = adauiosource2.Left + adauiosource2.Width;
                adauiosource4.Left = adauiosource3.Left + adauiosource3.Width;
                adauiosource5.Left = adauiosource4.Left + adauiosource4.Width;
                adauiosource6.Left = adauiosource5.Left + adauiosource5.Width;
                adauiosource7.Left = adauiosource6.Left + adauiosource6.Width;
                adauiosource8.Left = adauiosource7.Left + adauiosource7.Width;

                // Captions for inputs 0..7 use string indices 109..116 in the same order, so input
                // n gets index 109 + n.
                adauiosource1.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 109, true); //"EMERGENCY"
                adauiosource2.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 110, true); //"PUBLIC ADDR."
                adauiosource3.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 111, true); //"SD CARD"
                adauiosource4.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 112, true); //"CHIME"
                adauiosource5.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 113, true); //"CALL STATION"
                adauiosource6.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 114, true); //"ALERT"
                adauiosource7.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 115, true); //"SIGNALLING"
                adauiosource8.lblType.Text = StringheFunct.CercaStringa(513, _DatiGlobali.StringheGlobali, 116, true); //"COMPOSED MSG"
            }
            else
                pnlAudioSource.Visible = false;
        }

        /// <summary>
        /// A strip raises its event after setting ApriAudioZone = 1. This scan finds that strip,
        /// opens its zone panel, and clears the flag. Every child of pnlAudioSource must be a
        /// ucMixerAudioSource or the cast throws.
        /// </summary>
        void ApriZoneAudio()
        {
            // Exceptions, including a failed cast, are swallowed, so the zone panel simply does
            // not open.
            try
            {
                foreach (Control ctrl in pnlAudioSource.Controls)
                {
                    ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                    // Only flag value 1 counts. If several strips are flagged at once, each one
                    // calls ShowPanelAudioZone, and the last one's mask ends up in the picker.
                    if (myUC.ApriAudioZone == 1)
                    {
                        ShowPanelAudioZone(myUC._AudioSource);
                        // Clearing the flag after the panel opens lets the same strip raise the
                        // request again later.
                        myUC.ApriAudioZone = 0;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks for the amplifier strip that set ApriStipaFlag = 1 and opens its dialog modally.
        /// AvviaStoppMixer is called before and after, toggling polling off while the dialog is
        /// open and back on afterwards. This assumes the mixer was running when the request came
        /// in.
        /// </summary>
        void ApriStipa()
        {
            try
            {
                // Walks board indices rather than pnlAmp's children, so the lookup name matches
                // CreaMixer's "ucMixerAmp" + index naming.
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        // With searchAllChildren true, Find returns an array. Indexing [0] throws
                        // if the strip is missing, and the catch swallows that.
                        ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + i.ToString(), true)[0];

                        if (myUC.ApriStipaFlag == 1)
                        {
                            AvviaStoppMixer();
                            FormStipa Form2 = new FormStipa(ref _Main, ref _Ram_Globale, _A, i);
                            // Blocks this handler until the dialog closes. The dispose and the
                            // restart of polling only run after that.
                            Form2.ShowDialog();
                            Form2.Dispose();
                            Form2 = null;
                            GC.Collect();
                            // -1 marks the request as handled so the same strip does not reopen
                            // the dialog.
                            myUC.ApriStipaFlag = -1;
                            AvviaStoppMixer();
                            // Stops after the first flagged strip. Any other flagged strip waits
                            // for a later event.
                            break;
                        }
                    }
                }
                    
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads the zone mask of the given source into the picker. 0..7 are the evacuation board
        /// inputs, 10 the SD card, 70 composed messages, 80 flash files. Any other value leaves the
        /// grid as it was. The Tag keeps the source so btnOk_Click knows where to save.
        /// </summary>
        private void ShowPanelAudioZone(int audioSource)
        {
            // The switch is on the decimal text of the int, so 0..7, 10, 70 and 80 each match
            // their literal string.
            switch (audioSource.ToString())
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                    // audioSource indexes InputPrg directly. Only 0..7 reach this line, so the
                    // index is always in range for eight inputs.
                    StructToZoneAudio(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[audioSource].MixerAudioZone);
                    break;

                case "10":
                    StructToZoneAudio(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneSD);
                    break;

                case "70":
                    StructToZoneAudio(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneComp);
                    break;

                case "80":
                    StructToZoneAudio(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneFLASH);
                    break;
            }
            // The Tag is set for every value, including ones no case matched. btnOk_Click then
            // finds no case for them and saves nothing.
            pnlZoneAudio.Tag = audioSource.ToString();
            // When no case matched, the picker still shows the rows it held last.
            pnlZoneAudio.Visible = true;
        }

        /// <summary>
        /// Packs the picker rows into a bitmask: zone i goes to byte i / 8, bit i % 8. For example
        /// zone 13 is byte 1, bit 5. Returns true when any byte of the whole mask is nonzero,
        /// including bits beyond the rows shown. ZoneMask must hold at least ceil(rows / 8) bytes.
        /// </summary>
        public bool AudioZoneToStruct(ref byte[] ZoneMask)
        {
            bool ret = false;
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                byte DivBy8 = Convert.ToByte(i / 8);
                // Convert.ToBoolean accepts "True"/"False" in any case, and a null Tag converts to
                // false, so an unset cell clears its bit. The byte SetBit returns is stored back
                // into the mask.
                ZoneMask[DivBy8] = AnchiseFunction.SetBit(ZoneMask[DivBy8], Convert.ToByte(i - (DivBy8 * 8)), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
            }

            foreach (byte b in ZoneMask)
            {
                if (b != 0)
                {
                    ret = true;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Reverse of AudioZoneToStruct: sets each row's Tag and image from bit i % 8 of byte i /
        /// 8.
        /// </summary>
        public void StructToZoneAudio(byte[] ZoneMask)
        {
            // Same byte and bit mapping as AudioZoneToStruct, so ZoneMask must also cover
            // ceil(rows / 8) bytes.
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                byte DivBy8 = 0;
                DivBy8 = Convert.ToByte(i / 8);
                // The Tag receives bool.ToString(), that is "True" or "False", the same form the
                // click and select-all handlers write.
                dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(ZoneMask[DivBy8], Convert.ToByte(i - (DivBy8 * 8))).ToString();
                // Parsing the Tag just written ties the image choice to the stored string, so
                // picture and state cannot disagree.
                bool Valore = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (Valore)
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[1];
                else
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
            }
        }

        /// <summary>
        /// Shared click handler for the four file-source labels, chosen by the label's Tag: 0 SD
        /// card, 1 audio file, 2 IAS server, 3 composed message. Highlights the clicked label,
        /// shows its grid, sets IDAudioSource, colours the zone button by whether any zone is
        /// assigned, and restores the play/stop icons from the grid's Tag.
        /// </summary>
        private void lblSDcard_Click(object sender, EventArgs e)
        {
            // The cast assumes the sender is a Label. The designer wires only the four file-source
            // labels to this handler.
            Label l = (Label)sender;
            // The first highlight is overwritten by the reset of all four labels below. Only the
            // second highlight, after the reset, takes effect.
            l.BackColor = Color.Crimson; l.ForeColor = Color.White;
            // Play, stop and zone buttons are shown for every tab first. The IAS case hides them
            // again.
            btnPlay.Visible = true;
            btnStop.Visible = true;
            btnAudioZone.Visible = true;
            lblAudioFile.BackColor = Color.WhiteSmoke; lblAudioFile.ForeColor = Color.Crimson;
            lblIasServer.BackColor = Color.WhiteSmoke; lblIasServer.ForeColor = Color.Crimson;
            lblSDcard.BackColor = Color.WhiteSmoke; lblSDcard.ForeColor = Color.Crimson;
            lblComMsg.BackColor = Color.WhiteSmoke; lblComMsg.ForeColor = Color.Crimson;
            l.BackColor = Color.Crimson; l.ForeColor = Color.White;
            
            // Zone button colour: crimson when the source's mask has any zone set, silver when it
            // is empty.
            bool zonaAudioSelezionata = false;
            // Switches on the designer-set Tag string, not on the label's name or text.
            switch (l.Tag.ToString())
            {
                case "0":
                    dgAudioFile.Visible = false;
                    dgSDcard.Visible = true;
                    dgCompMsg.Visible = false;
                    dgIasServer.Visible = false;
                    // Sets the group base for SD. AssegnaIDSource adds the selected row index, so
                    // SD row 0 is source 10.
                    IDAudioSource = 10;

                    byte[] ZonaSD = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneSD;

                    for (int i = 0; i < ZonaSD.Length; i++)
                    {
                        byte zonaSD = ZonaSD[i];
                        if (zonaSD != 0)
                        {
                            zonaAudioSelezionata = true;
                            break;
                        }
                    }

                    if (zonaAudioSelezionata)
                        btnAudioZone.BackColor = Color.Crimson;
                    else
                        btnAudioZone.BackColor = Color.Silver;

                    // Forces an immediate repaint of the new zone button colour.
                    btnAudioZone.Refresh();
                    // AssegnaIDSource stores a byte in this Tag, so ToString gives "1" or "2".
                    // While it is null, nothing has been sent from this list and the play/stop
                    // images are left as they are.
                    if (dgSDcard.Tag != null)
                    {
                        // The grid's Tag holds the last SetReset sent from it: 1 after play, 2
                        // after stop.
                        if (dgSDcard.Tag.ToString() == "2")
                        {
                            btnPlay.BackgroundImage = Properties.Resources.gi_play_empty;
                            btnStop.BackgroundImage = Properties.Resources.gi_stop;
                        }
                        else if (dgSDcard.Tag.ToString() == "1")
                        {
                            btnPlay.BackgroundImage = Properties.Resources.gi_play;
                            btnStop.BackgroundImage = Properties.Resources.gi_stop_empty;
                        }
                    }
                    break;

                case "1":
                    dgAudioFile.Visible = true;
                    dgSDcard.Visible = false;
                    dgCompMsg.Visible = false;
                    dgIasServer.Visible = false;
                    // Flash files use base 80: row 3 gives source 83.
                    IDAudioSource = 80;

                    byte[] ZonaFLASH = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneFLASH;

                    for (int i = 0; i < ZonaFLASH.Length; i++)
                    {
                        byte zonaFLASH = ZonaFLASH[i];
                        if (zonaFLASH != 0)
                        {
                            zonaAudioSelezionata = true;
                            break;
                        }
                    }

                    if (zonaAudioSelezionata)
                        btnAudioZone.BackColor = Color.Crimson;
                    else
                        btnAudioZone.BackColor = Color.Silver;

                    btnAudioZone.Refresh();
                    if (dgAudioFile.Tag != null)
                    {
                        if (dgAudioFile.Tag.ToString() == "2")
                        {
                            btnPlay.BackgroundImage = Properties.Resources.gi_play_empty;
                            btnStop.BackgroundImage = Properties.Resources.gi_stop;
                        }
                        else if (dgAudioFile.Tag.ToString() == "1")
                        {
                            btnPlay.BackgroundImage = Properties.Resources.gi_play;
                            btnStop.BackgroundImage = Properties.Resources.gi_stop_empty;
                        }
                    }
                    break;

                case "2":
                    dgAudioFile.Visible = false;
                    dgSDcard.Visible = false;
                    dgCompMsg.Visible = false;
                    dgIasServer.Visible = true;
                    // With the buttons hidden, play, stop and zone cannot be used while the IAS
                    // list is shown.
                    btnPlay.Visible = false;
                    btnStop.Visible = false;
                    btnAudioZone.Visible = false;
                    // IAS servers have no play/stop or zone controls. 255 makes AssegnaIDSource
                    // and btnAudioZone ignore the buttons.
                    IDAudioSource = 255;
                    break;

                case "3":
                    dgAudioFile.Visible = false;
                    dgSDcard.Visible = false;
                    dgCompMsg.Visible = true;
                    dgIasServer.Visible = false;
                    // Composed messages use base 70: row 0 gives source 70.
                    IDAudioSource = 70;
                    byte[] ZonaMsgComposed = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneComp;

                    for (int i = 0; i < ZonaMsgComposed.Length; i++)
                    {
                        byte zonaMsgComposed = ZonaMsgComposed[i];
                        if (zonaMsgComposed != 0)
                        {
                            zonaAudioSelezionata = true;
                            break;
                        }
                    }

                    if (zonaAudioSelezionata)
                        btnAudioZone.BackColor = Color.Crimson;
                    else
                        btnAudioZone.BackColor = Color.Silver;

                    btnAudioZone.Refresh();
                    if (dgCompMsg.Tag != null)
                    {
                        if (dgCompMsg.Tag.ToString() == "2")
                        {
                            btnPlay.BackgroundImage = Properties.Resources.gi_play_empty;
                            btnStop.BackgroundImage = Properties.Resources.gi_stop;
                        }
                        else if (dgCompMsg.Tag.ToString() == "1")
                        {
                            btnPlay.BackgroundImage = Properties.Resources.gi_play;
                            btnStop.BackgroundImage = Properties.Resources.gi_stop_empty;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Shared handler for the lblICn and lblECn labels. The digit at position 5 of the name
        /// (e.g. "lblIC3" gives 3) is the channel number. "I" or "E" picks internal or external,
        /// tested in that order. Every name contains "lbl", so it must not be used to tell them
        /// apart.
        /// </summary>
        private void label15_Click(object sender, EventArgs e)
        {
            try
            {
                // The track panel opens on any channel click and hides again when the mouse moves
                // over pnlMixer.
                pnlTrack.Visible = true;
                //Prendo il Label che ha generato l'evento
                Label l = (Label)sender;

                // Substring(5, 1) takes the sixth character, so "lblEC8" gives 8. A name shorter
                // than six characters throws, and the catch swallows it.
                int ID = Convert.ToInt32(l.Name.Substring(5, 1));

                // Example: "lblIC3" contains 'I' and is internal. "lblEC3" has no 'I', because
                // Contains is case-sensitive and "lbl" is lowercase, so the 'E' test decides it.
                if (l.Name.Contains("I"))
                {
                    // Channel numbers 1..8 become array indices 0..7.
                    StructrToChannell(0, ID - 1);
                }
                else if (l.Name.Contains("E"))
                {
                    StructrToChannell(1, ID - 1);
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// type 0 shows an internal channel, 1 an external one, index 0..7. The panel label comes
        /// from the node whose index is stored in the channel's Panel byte.
        /// </summary>
        public void StructrToChannell(int type, int index)
        {
            // Any type other than 0 or 1 leaves the four track labels unchanged.
            if (type == 0)
            {
                lblChannel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[index].LabelSource;
                // Priority is shown as its decimal byte value, the same number AggiornaMixer
                // compares.
                lblPriorty.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[index].Priority.ToString();
                lblPanel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[index].Panel].PanelFPAMIAS.Label;
                // Cause label as decoded by LeggiStringa on the last successful channel read.
                lblCause.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[index].LabelCause;
            }
            else if (type == 1)
            {
                lblChannel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[index].LabelSource;
                lblPriorty.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[index].Priority.ToString();
                lblPanel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[index].Panel].PanelFPAMIAS.Label;
                lblCause.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[index].LabelCause;
            }
        }

        /// <summary>
        /// Wired to pnlMixer.MouseMove, so any movement over the mixer area hides the track info.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            pnlTrack.Visible = false;
        }

        /// <summary>
        /// Only toggles. AvviaStoppMixer decides between start and stop from btnStart.Tag.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            AvviaStoppMixer();
        }

        /// <summary>
        /// Toggles live mode. btnStart.Tag "1" means running, and the poll loop exits as soon as
        /// the Tag leaves "1". Both branches clear any pending source command first (255/255) so a
        /// stale play or stop is not sent on start or after stop.
        /// </summary>
        public void AvviaStoppMixer()
        {
            // Only "0" and "1" are handled. Any other Tag value leaves everything unchanged.
            if (btnStart.Tag.ToString() == "0")
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset = 255;
                // The strips and lists are clickable only while live mode is on.
                pnlMixer.Enabled = true;
                btnStart.Tag = "1";
                // Image 1 of startImageList is the stop icon (realtime_stop.gif) and image 0 the
                // start icon.
                btnStart.ImageIndex = 1;
                // With the counter at 0, the first channel read happens on the third poll after
                // start (0 to 1, 1 to 2, then read at 2).
                CountAggiornaMixer = 0;
                // If the previous loop has not exited yet it keeps polling, because the Tag is
                // "1" again, so a new run is started only when the worker is idle.
                if (!thrPolling.IsBusy)
                    thrPolling.RunWorkerAsync();

                // For a WinForms Timer, Start and Enabled = true have the same effect; both are
                // set here.
                timerAggiornaMixer.Start();
                timerAggiornaMixer.Enabled = true;
            }
            else if (btnStart.Tag.ToString() == "1")
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource = 255;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset = 255;
                pnlMixer.Enabled = false;
                // This Tag change is what ends the poll loop. CancelAsync below only sets
                // CancellationPending, which the loop never checks.
                btnStart.Tag = "0";
                btnStart.ImageIndex = 0;
                // On stop, the timer halts first. AggiornaVolumiAfterRead = 0 makes the next start
                // copy volumes into the controls again. Every indicator is then reset to its idle
                // image.
                timerAggiornaMixer.Stop();
                timerAggiornaMixer.Enabled = false;
                CountAggiornaMixer = 0;

                AggiornaVolumiAfterRead = 0;

                thrPolling.CancelAsync();

                // Other code sees the mixer as inactive at once, while a LeggiMixer call already
                // in progress on the worker may still finish its writes.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MixerActive = false;
                // File LEDs, channel caption colours, amplifier strips and source strips are all
                // put back to their idle look, so nothing appears live after stop.
                ResetAudioSource();
                for (int i = 0; i < 8; i++)
                {
                    Label l;
                    // Labels are found by name. A missing one throws here, and this method has no
                    // catch.
                    l = (Label)this.Controls.Find("lblIC" + (i + 1).ToString(), true)[0];
                    l.ForeColor = Color.DimGray;
                    l = (Label)this.Controls.Find("lblEC" + (i + 1).ToString(), true)[0];
                    l.ForeColor = Color.DimGray;
                }

                for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        // Each enrolled amplifier strip clears its source indicators and its track
                        // display.
                        ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + i.ToString(), true)[0];
                        myUC.ResetAudioSource();
                        myUC.ResetAmpTrack();
                    }
                }

                // Source strips exist only when the evacuation board is enrolled, which matches
                // CreaMixer.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    foreach (Control ctrl in pnlAudioSource.Controls)
                    {
                        ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                        myUC.ResetAudioSource();
                        myUC.ResetAudioSorceTrack(myUC._AudioSource);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the values from the RAM image into every enrolled amplifier and source strip.
        /// </summary>
        public void AggiornaVolumiForm()
        {
            // Called once per start by the timer, after the volume read has cleared ReadVolumi.
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + i.ToString(), true)[0];
                    // The strip reloads its controls from its own board's values in the RAM image.
                    myUC.StructToForm();
                }
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                foreach (Control ctrl in pnlAudioSource.Controls)
                {
                    ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                    // Each source strip is passed its own input number, so it reads its own
                    // InputPrg entry.
                    myUC.structToForm(myUC._AudioSource);
                }
            }
        }

        /// <summary>
        /// Writes back only the strips flagged ChangeVolumi, so values the operator did not touch
        /// are not overwritten.
        /// </summary>
        public void AggiornaVolumiStruct()
        {
            // Amplifier strips first, then source strips. Each is written back only if its own
            // ChangeVolumi flag is set.
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + i.ToString(), true)[0];
                    if (myUC.ChangeVolumi)
                        myUC.FormToStruct();
                }
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                foreach (Control ctrl in pnlAudioSource.Controls)
                {
                    ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                    if (myUC.ChangeVolumi)
                        myUC.FormToStruct(myUC._AudioSource);
                }
            }
        }

        /// <summary>
        /// True as soon as one enrolled strip has unsent volume changes.
        /// </summary>
        public bool CheckChangeVolumi()
        {
            // The break leaves only the amplifier loop. The source loop still runs even though ret
            // is already true.
            bool ret = false;
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + i.ToString(), true)[0];
                    if (myUC.ChangeVolumi)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                foreach (Control ctrl in pnlAudioSource.Controls)
                {
                    ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                    if (myUC.ChangeVolumi)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// ResetAll clears every change flag. ResetIFchange clears the flag only where IFChange()
        /// is false, and refreshes that strip's backup. UpdateBCK always refreshes the backup
        /// afterwards, whichever option cleared the flags.
        /// </summary>
        public void ResetChangeVolumi(bool ResetAll, bool ResetIFchange, bool UpdateBCK)
        {
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + i.ToString(), true)[0];
                    // Example: the timer's call (true, false, true) clears every flag and then
                    // refreshes every backup.
                    if (ResetAll)
                        myUC.ChangeVolumi = false;
                    else if (ResetIFchange)
                    {
                        // When IFChange() returns true, the flag stays set and no backup is taken
                        // here, unless UpdateBCK is also true.
                        if (!myUC.IFChange())
                        {
                            myUC.ChangeVolumi = false;
                            myUC.FormToStructBck();
                        }
                    }
                    if (UpdateBCK)
                        myUC.FormToStructBck();
                }
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                foreach (Control ctrl in pnlAudioSource.Controls)
                {
                    ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                    if (ResetAll)
                        myUC.ChangeVolumi = false;
                    else if (ResetIFchange)
                    {
                        if (!myUC.IFChange(myUC._AudioSource))
                        {
                            myUC.ChangeVolumi = false;
                            myUC.FormToStructBCK(myUC._AudioSource);
                        }
                    }
                    if (UpdateBCK)
                        myUC.FormToStructBCK(myUC._AudioSource);
                }
            }
        }

        /// <summary>
        /// Sets every file source LED (SD, AD, IS, CM, 1..8) to image 0, the idle image.
        /// </summary>
        public void ResetAudioSource()
        {
            // Each group names its LEDs 1..8. Every lookup throws if a PictureBox is missing, and
            // there is no catch here.
            for (int i = 1; i <= 8; i++)
            {
                PictureBox l;
                l = (PictureBox)this.Controls.Find("pcbSD" + i.ToString(), true)[0];
                // Refresh paints each LED at once instead of waiting for the next paint message.
                l.Image = ImgStati.Images[0];
                l.Refresh();
                l = (PictureBox)this.Controls.Find("pcbAD" + i.ToString(), true)[0];
                l.Image = ImgStati.Images[0];
                l.Refresh();
                l = (PictureBox)this.Controls.Find("pcbIS" + i.ToString(), true)[0];
                l.Image = ImgStati.Images[0];
                l.Refresh();
                l = (PictureBox)this.Controls.Find("pcbCM" + i.ToString(), true)[0];
                l.Image = ImgStati.Images[0];
                l.Refresh();
            }
        }

        /// <summary>
        /// type 1 SD card, 2 audio file, 3 IAS server, 4 composed message. index 1..8 picks the
        /// LED, value picks the ImgStati image (0..2). Any other type gives an empty name prefix,
        /// and Find then fails with an index exception.
        /// </summary>
        public void AggiornaAudioSource(int index, int value, byte type)
        {
            string audioSource = "";
            switch (type)
            {
                //audio sources
                case 1:
                    audioSource = "pcbSD";
                    break;
                case 2:
                    audioSource = "pcbAD";
                    break;
                case 3:
                    audioSource = "pcbIS";
                    break;
                case 4:
                    audioSource = "pcbCM";
                    break;
            }
            PictureBox l;
            // Example: type 2 with index 3 looks up "pcbAD3".
            l = (PictureBox)this.Controls.Find(audioSource + index.ToString(), true)[0];
            // value indexes ImgStati directly. AggiornaMixer passes NowPlaying, which LeggiMixer
            // stores as 0 or 1.
            l.Image = ImgStati.Images[value];
            l.Refresh();
        }

        /// <summary>
        /// Redraws all source and channel indicators from the RAM image on every timer tick.
        /// Everything is reset first, then only channels with NowPlaying == 1 are lit again.
        /// Exceptions are swallowed, so one bad lookup leaves the rest of the tick undrawn.
        /// </summary>
        public void AggiornaMixer()
        {
            try
            {
                // Clearing every LED first is what turns off a channel that stopped since the
                // previous tick. Only channels still playing are lit again below.
                ResetAudioSource();
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + i.ToString(), true)[0];
                        // Each enrolled amplifier strip's source indicators are cleared for the
                        // same reason.
                        myUC.ResetAudioSource();
                    }
                }

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    foreach (Control ctrl in pnlAudioSource.Controls)
                    {
                        ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                        myUC.ResetAudioSource();
                    }
                }

                // Per-channel contest priority, index 0..7. It stays 0 for a channel that is not
                // playing or whose zones reach no enrolled amplifier.
                byte[] externalFirstChance;
                byte[] internalFirstChance;

                //Adesso verifico se il Mex attivo è più prioritario dei più prioritari già in riproduzione:
                externalFirstChance = new byte[8];
                internalFirstChance = new byte[8];

                //Prendo il Mex più prioritario delle Zone attive ExtentelNamel
                for (int i = 0; i < 8; i++)
                {
                    // NowPlaying comes from the last successful channel read in LeggiMixer, not
                    // from this tick.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].NowPlaying == 1)
                    {
                        Label l;
                        // Playing channels get a crimson caption. AvviaStoppMixer sets the
                        // captions back to DimGray on stop.
                        l = (Label)this.Controls.Find("lblEC" + (i + 1).ToString(), true)[0];
                        l.ForeColor = Color.Crimson;

                        byte DivBy8 = 0;
                        // j runs over zone numbers below SystemZonesNum. When a whole mask byte is
                        // zero, j moves to the last zone of that byte, so the loop ++ lands on the
                        // next byte's first zone.
                        for (int j = 0; j < 1000; j++)
                        {
                            // The 1000 bound only caps the loop. Zones at or beyond SystemZonesNum
                            // are skipped, and 1000 also equals the 125 mask bytes times 8 bits.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum > j)
                            {
                                DivBy8 = Convert.ToByte(j / 8);
                                // Example: if zones 0..7 are all clear, AudioZone[0] is 0, j jumps
                                // to 7, and the loop ++ tests zone 8 next.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].AudioZone[DivBy8] != 0)
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].AudioZone[DivBy8], Convert.ToByte(j - (DivBy8 * 8))))
                                    {
                                        // k scans all amplifier boards for an enrolled one
                                        // assigned to zone j.
                                        for (int k = 0; k < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; k++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                // Each amplifier has a single zone number, compared
                                                // directly with j.
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].AmpBoardParams.Zone == j)
                                                {
                                                    // The channel counts in the priority contest once
                                                    // any of its zones is driven by an enrolled
                                                    // amplifier. A channel with no such zone keeps 0 and
                                                    // never wins.
                                                    externalFirstChance[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].Priority;
                                                    // The break leaves only the k loop. A later zone of
                                                    // the same channel may set the same priority again,
                                                    // which changes nothing.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                    j = DivBy8 * 8 + 7;
                            }
                        }
                    }
                }

                // Same contest entry for internal channels, filling internalFirstChance.
                for (int i = 0; i < 8; i++)
                {
                    //Prendo il Mex più prioritario delle Zone attive InternalNamel
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying == 1)
                    {
                        Label l;
                        l = (Label)this.Controls.Find("lblIC" + (i + 1).ToString(), true)[0];
                        l.ForeColor = Color.Crimson;

                        byte DivBy8 = 0;
                        for (int j = 0; j < 1000; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum > j)
                            {
                                DivBy8 = Convert.ToByte(j / 8);
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].AudioZone[DivBy8] != 0)
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].AudioZone[DivBy8], Convert.ToByte(j - (DivBy8 * 8))))
                                    {
                                        for (int k = 0; k < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; k++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].AmpBoardParams.Zone == j)
                                                {
                                                    internalFirstChance[i] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].Priority;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                    j = DivBy8 * 8 + 7;
                            }
                        }
                    }
                }

                // Second pass over external channels. Every enrolled amplifier covering a zone of
                // a playing channel now gets that channel's indicator, coloured by the contest
                // result.
                for (int i = 0; i < 8; i++)
                {
                    //Se la ExternalNamel attiva è prioritaria sulle altre analizzo i codici
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].NowPlaying == 1)
                    {
                        //Prendo la zona dell'ImpueNamel dove visualizzare il Mixer
                        byte DivBy8 = 0;
                        for (int j = 0; j < 1000; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum > j)
                            {
                                DivBy8 = Convert.ToByte(j / 8);
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].AudioZone[DivBy8] != 0)
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].AudioZone[DivBy8], Convert.ToByte(j - (DivBy8 * 8))))
                                    {
                                        for (int k = 0; k < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; k++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].AmpBoardParams.Zone == j)
                                                {
                                                    // k is the amplifier matched to zone j, so the
                                                    // indicator goes to the strip of the amplifier that
                                                    // drives that zone.
                                                    ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + k.ToString(), true)[0];
                                                    // type starts as 1 (winner). The comparisons below
                                                    // can lower it to 2 (loser).
                                                    byte type = 1;
                                                    byte value = externalFirstChance[i];
                                                    // Computed once per amplifier match: the highest
                                                    // priorities across all external and internal
                                                    // channels.
                                                    byte maxValueEC = externalFirstChance.Max();
                                                    byte maxValueIC = internalFirstChance.Max();
                                                    for (int a = 0; a < externalFirstChance.Length; a++)
                                                    {
                                                        if (externalFirstChance[a] != 0)
                                                        {
                                                            if (externalFirstChance[a] > value && i != a)
                                                            {
                                                                type = 2;
                                                                break;
                                                            }
                                                            else if (externalFirstChance[a] == value && i != a)
                                                            {
                                                                if (a > i)
                                                                    type = 1;
                                                                else
                                                                    type = 2;

                                                                break;
                                                            }
                                                        }
                                                        if (internalFirstChance[a] != 0)
                                                        {
                                                            
                                                                if (internalFirstChance[a] > value && i != a)
                                                                {
                                                                    type = 2;
                                                                    break;
                                                                }
                                                        }
                                                    }
                                                    // This result replaces the type from the loop above.
                                                    // The channel wins (type 1) only when no channel of
                                                    // either kind has a higher priority. Ties count as a
                                                    // win for every tied channel.
                                                    if (maxValueEC > value || maxValueIC > value)
                                                        type = 2;
                                                    else
                                                        type = 1;

                                                    // Winner colours: priority 180 and above type 5,
                                                    // live voice type 4, otherwise type 3. Losers stay
                                                    // type 2.
                                                    if (type == 1)
                                                    {
                                                        if (value >= 180)
                                                            type = 5; //EXT Namel ROSSO                         TASTO EXT EMERGENZA
                                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].LiveVoice != 0)
                                                            type = 4; //EXT Namel LIVE VOICE --> BLU            TASTO EXT LIVE VOICE
                                                        else
                                                            type = 3;   //EXT Namel VERDE                       TASTO EXT PUBBLICO 
                                                    }
                                                    // Sends channel number 1..8 and the final type 2..5.
                                                    // An amplifier that covers several zones of the same
                                                    // channel is updated once per matching zone, with
                                                    // the same values.
                                                    myUC.AggiornaExternalAudioSource(i + 1, type);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                    j = DivBy8 * 8 + 7;
                            }
                        }
                    }
                }


                // Internal channels also drive the file-source LEDs, before their amplifier pass.
                for (int i = 0; i < 8; i++)
                {
                    //Se la InternalNamel attiva è prioritaria sulle altre analizzo i codici
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying == 1)
                    {
                        // Source ID ranges decide which LED lights. Below 10 goes to the matching
                        // evacuation input strip, 10..49 SD, 50..57 IAS server, 70..77 composed
                        // message, 80..139 audio file. IDs 58..69 and 140 and above light nothing.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID < 10)
                        {
                            // Inputs below 10 are matched to a strip by _AudioSource. When the
                            // evacuation board is not enrolled there are no strips, and nothing
                            // lights.
                            foreach (Control ctrl in pnlAudioSource.Controls)
                            {
                                ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                                if (myUC._AudioSource == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID)
                                {
                                    // The LED row is the channel number i + 1. Its state is
                                    // NowPlaying, which is 1 inside this branch.
                                    myUC.AggiornaAudioSource(i + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying);
                                    break;
                                }
                            }
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID >= 10 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID < 50)
                        {
                            // Group 1 selects the SD LEDs. The channel number, not the source
                            // number, picks which of the eight LEDs lights.
                            AggiornaAudioSource(i + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying, 1);
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID >= 50 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID < 58)
                        {
                            AggiornaAudioSource(i + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying, 3);
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID >= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID < 78)
                        {
                            AggiornaAudioSource(i + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying, 4);
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID >= 80 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID < 140)
                        {
                            AggiornaAudioSource(i + 1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying, 2);
                        }
                        // This amplifier pass mirrors the external one, but fills the internal
                        // indicators through AggiornaInternalAudioSource.
                        byte DivBy8 = 0;
                        for (int j = 0; j < 1000; j++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum > j)
                            {
                                DivBy8 = Convert.ToByte(j / 8);
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].AudioZone[DivBy8] != 0)
                                {
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].AudioZone[DivBy8], Convert.ToByte(j - (DivBy8 * 8))))
                                    {
                                        for (int k = 0; k < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; k++)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                            {
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[k].AmpBoardParams.Zone == j)
                                                {
                                                    ucMixerAmp myUC = (ucMixerAmp)pnlAmp.Controls.Find("ucMixerAmp" + k.ToString(), true)[0];
                                                    byte type = 1;
                                                    // Example: two internal channels both at 150 and no
                                                    // external channel. Both get type 1 after the max
                                                    // comparison, then type 4 if LiveVoice is set,
                                                    // otherwise type 3.
                                                    byte value = internalFirstChance[i];
                                                    byte maxValueIC = internalFirstChance.Max();
                                                    byte maxValueEC = externalFirstChance.Max();
                                                    for (int a = 0; a < externalFirstChance.Length; a++)
                                                    {
                                                        if (externalFirstChance[a] != 0)
                                                        {
                                                            if (externalFirstChance[a] > value && i != a)
                                                            {
                                                                type = 2;
                                                                break;
                                                            }
                                                        }
                                                        if (internalFirstChance[a] != 0)
                                                        {
                                                            if (internalFirstChance[a] > value && i != a)
                                                            {
                                                                type = 2;
                                                                break;
                                                            }
                                                            else if (internalFirstChance[a] == value && i != a)
                                                            {
                                                                if (a > i)
                                                                {
                                                                    if (maxValueEC < value)
                                                                        type = 1;
                                                                    else
                                                                        type = 2;
                                                                }
                                                                else
                                                                    type = 2;

                                                                break;
                                                            }
                                                        }
                                                    }
                                                    // As in the external pass, this replaces the tie
                                                    // logic above. Only the comparison with the highest
                                                    // priorities across both channel kinds decides the
                                                    // type.
                                                    if (maxValueIC > value || maxValueEC > value)
                                                        type = 2;
                                                    else
                                                        type = 1;

                                                    if (type == 1)
                                                    {
                                                        if (value >= 180)
                                                            type = 5;
                                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].LiveVoice != 0)
                                                            type = 4;
                                                        else
                                                            type = 3;
                                                    }
                                                    // Internal indicators are written separately from
                                                    // external ones, so one amplifier can show both
                                                    // kinds at the same time.
                                                    myUC.AggiornaInternalAudioSource(i + 1, type);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                    j = DivBy8 * 8 + 7;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the background poll thread, not the UI thread. It opens a fresh connection on
        /// every call and closes it before returning. Only every third call (CountAggiornaMixer
        /// reaching 2) reads the channel registers; the other calls only count up. InLeggiMixier
        /// stays true for the whole call so the poll loop does not start a second read.
        /// </summary>
        public bool LeggiMixer()
        {
            bool ret = false;
            InLeggiMixier = true;
            try
            {
                byte Panel = 0;
                // A new AnchiseComm on every call means no connection state survives between
                // polls. Each poll pays for a full open and close.
                _Comm = new AnchiseComm(_Canale);
                // When the node is reached through a gateway, the link settings (address, port,
                // type, firmware) come from the channel at indexCanaleNodoIAS. The target panel is
                // this node's Hornet.Address. Without a gateway, the node's own channel entry is
                // used and the panel address is 0.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].TipoComm;
                    // Assigning SerialeLocale after NumPorta means the port now in use is the one
                    // inside the gateway entry's SerialeLocale.
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    Panel = 0;
                }
                // MaxTent is set to 3 on every call, whatever the stored channel entry held.
                _Comm._myCanale.MaxTent = 3;

                // The channel is built from TipoComm and the settings just filled, so every link
                // field must be set before this line.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                // Cloud credentials are copied from the RAM image onto the channel. DirectOpen
                // below reads them back from the channel.
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                // On a cloud link (TipoComm 4), the serial/LAN open alone is not enough.
                // DirectOpen must also succeed, otherwise the call closes the link and returns
                // false.
                if (_Comm.openSenzaClose() >= 0)
                {
                    // Only TipoComm 4 takes this extra step. Every other link type goes straight
                    // to the reads once openSenzaClose succeeds.
                    if (_Comm._myCanale.TipoComm == 4)
                    {
                        MyCloud c = new MyCloud();
                        // Handle is passed by ref, so DirectOpen can set it on the channel for the
                        // reads that follow.
                        if (c.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
                        {
                            _Comm.close();
                            InLeggiMixier = false;
                            return false;
                        }
                    }

                    // 1376 bytes hold 8 channel records of 172 bytes each (8 * 172 = 1376). The
                    // length is passed to the read as a count of 16-bit words, split into high and
                    // low bytes: 1376 / 2 = 688 words.
                    byte[] Buffer;
                    Buffer = new byte[1376];
                    ushort Lunghezza = Convert.ToUInt16(Buffer.Length);
                    byte LunghezzaL, LunghezzaH;
                    LunghezzaL = 0;
                    LunghezzaH = 0;
                    // Example: 688 is 0x02B0, so FromShort gives low 0xB0 and high 0x02. The read
                    // takes them in high, low order.
                    AnchiseFunction.FromShort(Convert.ToUInt16(Lunghezza / 2), out LunghezzaL, out LunghezzaH);
                    // Channel state is read only once in every three polls (counts 0, 1, 2). That
                    // keeps traffic down while volume reads and play/stop commands below still go
                    // out on every poll.
                    if (CountAggiornaMixer == 2)
                    {
                        // The internal channel block is read from register 6000. Only when that
                        // read succeeds is the external block read from 6688. 6000 + 688 words =
                        // 6688, so the two blocks are contiguous.
                        if (_Comm.LeggiRegisterObjectIAS(ref Buffer, 6000u, Lunghezza, 0, 0, LunghezzaH, LunghezzaL, 0, Panel, 4) > 0)
                        {
                            // Record layout, offsets from j: +0 panel, +1 source ID, +2 flag bits
                            // 0..5, +3..127 a 125-byte zone bitmask, +128 priority, +130 source
                            // label (20 bytes), +151 cause panel, +152 cause ID, +153 cause label
                            // (20 bytes). The last label ends at 153 + 20 = 173, one byte past the
                            // 172-byte stride. For the eighth record that is index 1377, past the
                            // 1376-byte buffer, so LeggiStringa's own catch swallows it and
                            // LabelCause keeps its old text.
                            int j = 0;
                            // j is each record's start: 0, 172, 344, up to 1204 for the eighth
                            // record.
                            for (int i = 0; i < 8; i++)
                            {
                                // Raw panel byte. StructrToChannell later uses it as a node index
                                // within the same cluster.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].Panel = Buffer[j];
                                // Source ID, which AggiornaMixer sorts into LED groups by range.
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].ID = Buffer[j + 1];

                                // Each flag byte bit is stored as a separate 0/1 byte. Bit 0 is
                                // LiveVoice, bit 1 PlayingMex, bit 2 Pause, bit 3 Quiet, bit 4
                                // EndMexPlayback, bit 5 NowPlaying. AggiornaMixer tests NowPlaying
                                // == 1, so the stored value must stay exactly 0 or 1.
                                Byte FlagsChannel = 0;
                                FlagsChannel = 0;
                                // Example: flag byte 0x21 has bits 0 and 5 set, which gives
                                // LiveVoice 1 and NowPlaying 1, with the other four flags 0.
                                FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 0));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].LiveVoice = FlagsChannel;
                                FlagsChannel = 0;
                                FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 1));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].PlayingMex = FlagsChannel;
                                FlagsChannel = 0;
                                FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 2));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].Pause = FlagsChannel;
                                FlagsChannel = 0;
                                FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 3));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].Quiet = FlagsChannel;
                                FlagsChannel = 0;
                                FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 4));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].EndMexPlayback = FlagsChannel;
                                FlagsChannel = 0;
                                FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 5));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].NowPlaying = FlagsChannel;
                                // Copies exactly 125 bytes. AudioZone must be at least that long,
                                // or Array.Copy throws and the outer catch ends this poll with
                                // false.
                                Array.Copy(Buffer, j + 3, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].AudioZone, 0, 125);
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].Priority = Buffer[j + 125 + 3];
                                LeggiStringa(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].LabelSource, Buffer, j + 125 + 5);
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].PanelCause = Buffer[j + 125 + 6 + 20];
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].IDCause = Buffer[j + 125 + 7 + 20];
                                LeggiStringa(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InternalChannel[i].LabelCause, Buffer, j + 125 + 8 + 20);
                                // Sets the offset for the next record: record i+1 starts at (i+1)
                                // * 172, for example 172, 344, ... 1204.
                                j = (i + 1) * 172;
                            }

                            // A new buffer is allocated so the external read does not see bytes
                            // left over from the internal block.
                            Buffer = new byte[1376];
                            Lunghezza = Convert.ToUInt16(Buffer.Length);
                            LunghezzaL = 0;
                            LunghezzaH = 0;
                            AnchiseFunction.FromShort(Convert.ToUInt16(Lunghezza / 2), out LunghezzaL, out LunghezzaH);

                            // The external block uses the same 172-byte record layout as the
                            // internal one. ret turns true only when both blocks have been read.
                            if (_Comm.LeggiRegisterObjectIAS(ref Buffer, 6688u, Lunghezza, 0, 0, LunghezzaH, LunghezzaL, 0, Panel, 4) > 0)
                            {
                                // Offsets restart at 0 for the external buffer.
                                j = 0;
                                for (int i = 0; i < 8; i++)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].Panel = Buffer[j];
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].ID = Buffer[j + 1];

                                    Byte FlagsChannel = 0;
                                    FlagsChannel = 0;
                                    FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 0));
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].LiveVoice = FlagsChannel;
                                    FlagsChannel = 0;
                                    FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 1));
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].PlayingMex = FlagsChannel;
                                    FlagsChannel = 0;
                                    FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 2));
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].Pause = FlagsChannel;
                                    FlagsChannel = 0;
                                    FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 3));
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].Quiet = FlagsChannel;
                                    FlagsChannel = 0;
                                    FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 4));
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].EndMexPlayback = FlagsChannel;
                                    FlagsChannel = 0;
                                    FlagsChannel = AnchiseFunction.SetBit(FlagsChannel, 0, AnchiseFunction.IsBitSet(Buffer[j + 2], 5));
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].NowPlaying = FlagsChannel;
                                    Array.Copy(Buffer, j + 3, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].AudioZone, 0, 125);
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].Priority = Buffer[j + 125 + 3];
                                    LeggiStringa(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].LabelSource, Buffer, j + 125 + 5);
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].PanelCause = Buffer[j + 125 + 6 + 20];
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].IDCause = Buffer[j + 125 + 7 + 20];
                                    LeggiStringa(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExternalChannel[i].LabelCause, Buffer, j + 125 + 8 + 20);
                                    j = (i + 1) * 172;
                                }


                                ret = true;
                            }
                        }

                        // The counter resets only on the third poll, whatever the result of the
                        // two reads.
                        CountAggiornaMixer = 0;
                    }
                    else
                    {
                        CountAggiornaMixer++;
                    }

                    // ReadVolumi is one-shot: it is cleared once the read has returned, so a failed
                    // read is not retried automatically and the timer copies the volumes only after
                    // it. ret is overwritten here, so the return value reflects the volume read
                    // rather than the channel read.
                    if (ReadVolumi == 1)
                    {
                        // The volume read uses the same open link and passes cluster and node as
                        // bytes. Its boolean result replaces ret.
                        ret = _Comm.LeggiVolumiMIXER(ref _Ram_Globale, 0, 255, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0);
                        ReadVolumi = 0;
                    }

                    // A pending play/stop request exists only while both MixerIDsource and
                    // MixerSetReset differ from 255, the value that means "nothing pending". Both
                    // are reset to 255 only after the send succeeds, so a failed send is tried
                    // again on the next poll.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource != 255 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset != 255)
                    {
                        // AttivaAudioSource receives the RAM image by ref, so it can read the
                        // pending MixerIDsource and MixerSetReset from it.
                        ret = _Comm.AttivaAudioSource(ref _Ram_Globale, 255, 255, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0);
                        if (ret)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource = 255;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset = 255;
                        }
                    }

                    // When the open succeeded, the link is closed at this point whatever the
                    // individual read and send results were.
                    _Comm.close();
                }
                // This line is also reached when openSenzaClose fails; ret is still false then.
                InLeggiMixier = false;
                return ret;
            }
            catch (Exception)
            {
                // Any exception closes the link and clears the busy flag. Without this, the poll
                // loop would never call LeggiMixer again.
                _Comm.close();
                InLeggiMixier = false;
                return false;
            }
        }

        /// <summary>
        /// Decodes a fixed 20-byte UTF-8 field starting at offset and cuts it at the first NUL. If
        /// the field would run past the end of the buffer, the exception is swallowed and p keeps
        /// its previous value.
        /// </summary>
        public static void LeggiStringa(ref string p, byte[] buffer, int offset)
        {
            try
            {
                // Clone gives a writable Encoding. The shared instance from GetEncoding is
                // read-only, and setting a fallback on it would throw.
                Encoding encoding = (Encoding)Encoding.GetEncoding("utf-8").Clone();
                // This sets the encoder fallback only. GetString uses the decoder, so invalid
                // bytes still decode to the replacement character.
                encoding.EncoderFallback = new EncoderReplacementFallback("");

                // Always decodes exactly 20 bytes from offset, so offset + 20 must not exceed the
                // buffer length.
                string nextString = encoding.GetString(buffer, offset, 20);
                if (nextString.Contains('\0'))
                    nextString = nextString.Substring(0, nextString.IndexOf('\0'));
                // p is replaced only after decoding succeeds. An exception leaves the previous
                // text in place.
                p = nextString;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Saves the picker into the mask chosen by pnlZoneAudio.Tag. For inputs 0..7 the matching
        /// strip redraws its own zone button; for 10, 70 and 80 the shared zone button turns
        /// crimson or silver.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Hides the picker before saving, so it closes whichever case runs.
            pnlZoneAudio.Visible = false;
            bool ret = false;
            // The Tag holds the source set by ShowPanelAudioZone as text: "0".."7", "10", "70" or
            // "80".
            switch (pnlZoneAudio.Tag.ToString())
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                    // The row count of the picker must not need more bytes than MixerAudioZone
                    // holds, or AudioZoneToStruct indexes past the end.
                    ret = AudioZoneToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[Convert.ToInt32(pnlZoneAudio.Tag.ToString())].MixerAudioZone);

                    // The matching strip is found by comparing its _AudioSource text with the Tag.
                    foreach (Control ctrl in pnlAudioSource.Controls)
                    {
                        ucMixerAudioSource myUC = (ucMixerAudioSource)ctrl;
                        if (pnlZoneAudio.Tag.ToString() == myUC._AudioSource.ToString()) {
                            // ret tells the strip whether any zone bit is set in its mask.
                            myUC.AggiornabtAudioZone(ret);
                            break;
                        }
                    }
                    break;

                case "10":
                    ret = AudioZoneToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneSD);
                    if (ret)
                        btnAudioZone.BackColor = Color.Crimson;
                    else
                        btnAudioZone.BackColor = Color.Silver;

                    btnAudioZone.Refresh();
                    break;

                case "70":
                    ret = AudioZoneToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneComp);
                    if (ret)
                        btnAudioZone.BackColor = Color.Crimson;
                    else
                        btnAudioZone.BackColor = Color.Silver;

                    btnAudioZone.Refresh();
                    break;

                case "80":
                    ret = AudioZoneToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerAudioZoneFLASH);
                    if (ret)
                        btnAudioZone.BackColor = Color.Crimson;
                    else
                        btnAudioZone.BackColor = Color.Silver;

                    btnAudioZone.Refresh();
                    break;
            }
        }

        private void btnSelectAllZone_Click(object sender, EventArgs e)
        {
            // Toggles the whole picker. A second press clears all rows, whatever individual rows
            // were set before.
            isZoneSelected = !isZoneSelected;
            // ImageIndex 1 (checked) when selecting all, 0 when clearing.
            btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);
            // Changes stay in the picker until btnOk_Click packs them into a mask. Cancel leaves
            // the RAM masks untouched.
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                // Writes "True" or "False", the Tag format that AudioZoneToStruct and
                // CheckSelected read.
                dgZone.Rows[i].Cells[1].Tag = isZoneSelected.ToString();
                bool Valore = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (Valore)
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[1];
                else
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
            }
        }

        /// <summary>
        /// Keeps isZoneSelected true when at least one zone is ticked, so the next select-all press
        /// clears rather than sets.
        /// </summary>
        private void CheckSelected ()
        {
            isZoneSelected = false;
            foreach (DataGridViewRow row in dgZone.Rows)
            {
                try
                {
                    // A Tag that is not a boolean string throws. The per-row catch skips that row
                    // and the scan goes on.
                    if (Convert.ToBoolean(row.Cells[1].Tag)) {
                        isZoneSelected = true;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Only clicks in column 1 toggle a zone. Clicks on the label column still re-check the
        /// selection state.
        /// </summary>
        private void dgZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            // Only the check column toggles. The label column is read-only, and with headers
            // hidden no header click reaches here.
            if (e.ColumnIndex == 1)
            {
                // The Tag holds the state; the image is only how it is shown.
                Boolean Valore = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[1].Tag.ToString());
                Valore = !Valore;
                if (Valore)
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1];
                else
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0];
                // The Tag is written after the image, so both reflect the toggled value.
                dg.Rows[e.RowIndex].Cells[1].Tag = Valore.ToString();
            }
            CheckSelected();
        }

        /// <summary>
        /// Closing without OK leaves the RAM masks unchanged. The picker rows keep their edits
        /// until the next ShowPanelAudioZone reloads them.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            pnlZoneAudio.Visible = false;
        }

        /// <summary>
        /// The timer stops during the redraw so slow ticks do not pile up. It restarts only while
        /// the mixer is running.
        /// </summary>
        private void timerAggiornaMixer_Tick(object sender, EventArgs e)
        {
            timerAggiornaMixer.Stop();
            timerAggiornaMixer.Enabled = false;
            // Runs on the UI thread and reads the RAM image, which the worker may be writing at
            // the same time.
            AggiornaMixer();
            // Runs once per start: after the poll thread has done its one-shot volume read, the
            // volumes are copied into the controls, change flags and backups are reset, and
            // MixerActive is raised.
            if (AggiornaVolumiAfterRead == 0 && ReadVolumi == 0)
            {
                AggiornaVolumiAfterRead = 1;
                AggiornaVolumiForm();
                ResetChangeVolumi(true, false, true);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MixerActive = true;
            }
            // After stop the Tag is "0", so the timer stays off even if this tick was queued
            // before the stop.
            if (btnStart.Tag.ToString() == "1")
            {
                timerAggiornaMixer.Start();
                timerAggiornaMixer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the timer, sets the Tag to "0" so the poll loop exits, then waits a fixed second
        /// before disposing the worker. thrPolling is null afterwards, so this must run only once.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            timerAggiornaMixer.Stop();
            timerAggiornaMixer.Enabled = false;
            btnStart.Tag = "0";
            this.thrPolling.CancelAsync();
            // The one-second sleep runs on the UI thread, so the window does not respond for that
            // time.
            System.Threading.Thread.Sleep(1000);
            this.thrPolling.Dispose();

            this.thrPolling = null;
            // The base call comes last, so the handle is released only after the timer is stopped
            // and the worker has been told to end.
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same shutdown steps as OnHandleDestroyed, passing an empty EventArgs.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Tight loop with no delay. It ends only when btnStart.Tag is no longer "1", not on
        /// CancelAsync. The Tag is read from the worker thread.
        /// </summary>
        private void thrPolling_DoWork(object sender, DoWorkEventArgs e)
        {
            while (btnStart.Tag.ToString() == "1")
            {
                // LeggiMixer runs synchronously on this thread, so each pass waits for the
                // previous call to return before starting another.
                if (!InLeggiMixier)
                {
                    // The return value is ignored. A failed poll is followed by the next one
                    // without delay.
                    LeggiMixer();
                }
            }
        }

        /// <summary>
        /// A start clicked while the previous loop was ending found the worker still busy, so the
        /// loop is run again here while the mixer is running.
        /// </summary>
        private void thrPolling_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. IsBusy is already false when this event fires, so
            // RunWorkerAsync does not throw here.
            if (btnStart.Tag.ToString() == "1")
                thrPolling.RunWorkerAsync();
        }

        /// <summary>
        /// The play/stop images change even when no row is selected and nothing is queued.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // 1 queues a play request for the selected row of the current list.
            AssegnaIDSource(1);
            btnPlay.BackgroundImage = Properties.Resources.gi_play;
            btnStop.BackgroundImage = Properties.Resources.gi_stop_empty;
        }

        /// <summary>
        /// SetReset 1 means play and 2 means stop. Only the first selected row is used: source ID =
        /// group base + row index, e.g. flash row 3 gives 83. LeggiMixer sends the request on its
        /// next poll and clears it after a successful send.
        /// </summary>
        private void AssegnaIDSource(byte SetReset) {
            // 255 (IAS tab, or no tab chosen yet) queues nothing.
            if (IDAudioSource != 255) {
                switch (IDAudioSource) {
                    case 10:
                        // With no selected row, any pending request is left as it was.
                        if (dgSDcard.SelectedRows.Count > 0) {
                            byte index = Convert.ToByte(dgSDcard.SelectedRows[0].Index);
                            // Writing both fields arms the request for the next poll. A newer
                            // click before that poll overwrites an unsent one.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource = Convert.ToByte(10 + index); ;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset = SetReset;
                            // The grid keeps the last command, so lblSDcard_Click can restore the
                            // play/stop images when the tab is chosen again.
                            dgSDcard.Tag = SetReset;
                        }
                        break;

                    case 70:
                        if (dgCompMsg.SelectedRows.Count > 0) {
                            byte index = Convert.ToByte(dgCompMsg.SelectedRows[0].Index);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource = Convert.ToByte(70 + index); ;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset = SetReset;
                            dgCompMsg.Tag = SetReset;
                        }
                        break;

                    case 80:
                        if (dgAudioFile.SelectedRows.Count > 0) {
                            byte index = Convert.ToByte(dgAudioFile.SelectedRows[0].Index);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerIDsource = Convert.ToByte(80 + index); ;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.MixerSetReset = SetReset;
                            dgAudioFile.Tag = SetReset;
                        }
                        break;
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // 2 queues a stop request for the selected row of the current list.
            AssegnaIDSource(2);
            btnPlay.BackgroundImage = Properties.Resources.gi_play_empty;
            btnStop.BackgroundImage = Properties.Resources.gi_stop;
        }

        /// <summary>
        /// Opens the picker for the current list's group ID: 10, 70 or 80.
        /// </summary>
        private void btnAudioZone_Click(object sender, EventArgs e)
        {
            ShowPanelAudioZone(IDAudioSource);
        }

        /// <summary>
        /// Both branches are identical. The amplifier panel takes the width left over after the
        /// source and file panels and a fixed 154-pixel margin.
        /// </summary>
        private void pnlMain_Resize(object sender, EventArgs e)
        {
            if (this.Width > 1270)
            {
                pnlMixer.Width = this.Width - 10;
                pnlContainer.Width = this.Width - 10;
                // Example: width 1400 with pnlAudioSource 400 and pnlFile 272 gives 1400 - 400 -
                // 272 - 154 = 574 pixels for the amplifiers.
                pnlAmp.Width = Convert.ToInt32(this.Width - pnlAudioSource.Width - pnlFile.Width - 154);
            }
            else
            {
                pnlMixer.Width = this.Width - 10;
                pnlContainer.Width = this.Width - 10;
                pnlAmp.Width = Convert.ToInt32(this.Width - pnlAudioSource.Width - pnlFile.Width - 154);
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the timer and the three image lists.
        /// thrPolling is not in it; OnHandleDestroyed disposes the worker.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer-built layout: creates every child control, wires the file-source labels to
        /// lblSDcard_Click and the channel labels to label15_Click, sets the timer to 300 ms, and
        /// enables worker cancellation. The control names set here are the ones other methods look
        /// up with Controls.Find, so renaming one in the designer breaks those lookups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMixer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlZoneAudio = new System.Windows.Forms.Panel();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.lblSelectAllZone = new System.Windows.Forms.Label();
            this.btnSelectAllZone = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlMixer = new System.Windows.Forms.Panel();
            this.btnAudioZone = new System.Windows.Forms.Button();
            this.lblComMsg = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.dgAudioFile = new System.Windows.Forms.DataGridView();
            this.dgSDcard = new System.Windows.Forms.DataGridView();
            this.dgCompMsg = new System.Windows.Forms.DataGridView();
            this.dgIasServer = new System.Windows.Forms.DataGridView();
            this.lblIasServer = new System.Windows.Forms.Label();
            this.pnlFile = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pcbCM8 = new System.Windows.Forms.PictureBox();
            this.pcbCM7 = new System.Windows.Forms.PictureBox();
            this.pcbCM6 = new System.Windows.Forms.PictureBox();
            this.pcbCM5 = new System.Windows.Forms.PictureBox();
            this.pcbCM4 = new System.Windows.Forms.PictureBox();
            this.pcbCM3 = new System.Windows.Forms.PictureBox();
            this.pcbCM2 = new System.Windows.Forms.PictureBox();
            this.pcbCM1 = new System.Windows.Forms.PictureBox();
            this.pnlIasServer = new System.Windows.Forms.Panel();
            this.pcbIS8 = new System.Windows.Forms.PictureBox();
            this.pcbIS7 = new System.Windows.Forms.PictureBox();
            this.pcbIS6 = new System.Windows.Forms.PictureBox();
            this.pcbIS5 = new System.Windows.Forms.PictureBox();
            this.pcbIS4 = new System.Windows.Forms.PictureBox();
            this.pcbIS3 = new System.Windows.Forms.PictureBox();
            this.pcbIS2 = new System.Windows.Forms.PictureBox();
            this.pcbIS1 = new System.Windows.Forms.PictureBox();
            this.pnlAudio = new System.Windows.Forms.Panel();
            this.pcbAD8 = new System.Windows.Forms.PictureBox();
            this.pcbAD7 = new System.Windows.Forms.PictureBox();
            this.pcbAD6 = new System.Windows.Forms.PictureBox();
            this.pcbAD5 = new System.Windows.Forms.PictureBox();
            this.pcbAD4 = new System.Windows.Forms.PictureBox();
            this.pcbAD3 = new System.Windows.Forms.PictureBox();
            this.pcbAD2 = new System.Windows.Forms.PictureBox();
            this.pcbAD1 = new System.Windows.Forms.PictureBox();
            this.pnlSd = new System.Windows.Forms.Panel();
            this.pcbSD8 = new System.Windows.Forms.PictureBox();
            this.pcbSD7 = new System.Windows.Forms.PictureBox();
            this.pcbSD6 = new System.Windows.Forms.PictureBox();
            this.pcbSD5 = new System.Windows.Forms.PictureBox();
            this.pcbSD4 = new System.Windows.Forms.PictureBox();
            this.pcbSD3 = new System.Windows.Forms.PictureBox();
            this.pcbSD2 = new System.Windows.Forms.PictureBox();
            this.pcbSD1 = new System.Windows.Forms.PictureBox();
            this.lblAudioFile = new System.Windows.Forms.Label();
            this.lblSDcard = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.lblEC8 = new System.Windows.Forms.Label();
            this.lblEC7 = new System.Windows.Forms.Label();
            this.lblEC6 = new System.Windows.Forms.Label();
            this.lblEC5 = new System.Windows.Forms.Label();
            this.lblEC4 = new System.Windows.Forms.Label();
            this.lblEC3 = new System.Windows.Forms.Label();
            this.lblEC2 = new System.Windows.Forms.Label();
            this.lblEC1 = new System.Windows.Forms.Label();
            this.lblIC8 = new System.Windows.Forms.Label();
            this.lblIC7 = new System.Windows.Forms.Label();
            this.lblIC6 = new System.Windows.Forms.Label();
            this.lblIC5 = new System.Windows.Forms.Label();
            this.lblIC4 = new System.Windows.Forms.Label();
            this.lblIC3 = new System.Windows.Forms.Label();
            this.lblIC2 = new System.Windows.Forms.Label();
            this.lblIC1 = new System.Windows.Forms.Label();
            this.pnlAudioSource = new System.Windows.Forms.Panel();
            this.pnlAmp = new System.Windows.Forms.Panel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnStart = new System.Windows.Forms.Button();
            this.startImageList = new System.Windows.Forms.ImageList(this.components);
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.pnlTrack = new System.Windows.Forms.Panel();
            this.lblPanel = new System.Windows.Forms.Label();
            this.lblCause = new System.Windows.Forms.Label();
            this.lblPriorty = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblTrackInfo = new System.Windows.Forms.Label();
            this.lblLegend = new System.Windows.Forms.Label();
            this.ImgStati = new System.Windows.Forms.ImageList(this.components);
            this.timerAggiornaMixer = new System.Windows.Forms.Timer(this.components);
            this.thrPolling = new System.ComponentModel.BackgroundWorker();
            this.pnlMain.SuspendLayout();
            this.pnlZoneAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.pnlMixer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAudioFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSDcard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCompMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgIasServer)).BeginInit();
            this.pnlFile.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM1)).BeginInit();
            this.pnlIasServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS1)).BeginInit();
            this.pnlAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD1)).BeginInit();
            this.pnlSd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD1)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            this.pnlTrack.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlZoneAudio);
            this.pnlMain.Controls.Add(this.pnlContainer);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1270, 800);
            this.pnlMain.TabIndex = 217;
            this.pnlMain.Resize += new System.EventHandler(this.pnlMain_Resize);
            // 
            // pnlZoneAudio
            // 
            this.pnlZoneAudio.BackColor = System.Drawing.Color.White;
            this.pnlZoneAudio.Controls.Add(this.dgZone);
            this.pnlZoneAudio.Controls.Add(this.lblSelectAllZone);
            this.pnlZoneAudio.Controls.Add(this.btnSelectAllZone);
            this.pnlZoneAudio.Controls.Add(this.btnCancel);
            this.pnlZoneAudio.Controls.Add(this.btnOk);
            this.pnlZoneAudio.Location = new System.Drawing.Point(395, 162);
            this.pnlZoneAudio.Name = "pnlZoneAudio";
            this.pnlZoneAudio.Size = new System.Drawing.Size(481, 477);
            this.pnlZoneAudio.TabIndex = 217;
            this.pnlZoneAudio.Visible = false;
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.BackgroundColor = System.Drawing.Color.White;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgZone.ColumnHeadersHeight = 100;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.Silver;
            this.dgZone.Location = new System.Drawing.Point(25, 57);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(257, 405);
            this.dgZone.TabIndex = 206;
            this.dgZone.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellClick);
            // 
            // lblSelectAllZone
            // 
            this.lblSelectAllZone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSelectAllZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllZone.Location = new System.Drawing.Point(67, 28);
            this.lblSelectAllZone.Name = "lblSelectAllZone";
            this.lblSelectAllZone.Size = new System.Drawing.Size(170, 18);
            this.lblSelectAllZone.TabIndex = 205;
            this.lblSelectAllZone.Text = "_SelectAll";
            this.lblSelectAllZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectAllZone
            // 
            this.btnSelectAllZone.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllZone.FlatAppearance.BorderSize = 0;
            this.btnSelectAllZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllZone.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllZone.ImageIndex = 0;
            this.btnSelectAllZone.ImageList = this.imgButton;
            this.btnSelectAllZone.Location = new System.Drawing.Point(237, 17);
            this.btnSelectAllZone.Name = "btnSelectAllZone";
            this.btnSelectAllZone.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllZone.TabIndex = 204;
            this.btnSelectAllZone.Tag = "_zone";
            this.btnSelectAllZone.UseVisualStyleBackColor = false;
            this.btnSelectAllZone.Click += new System.EventHandler(this.btnSelectAllZone_Click);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(435, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 199;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(389, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 198;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlContainer
            // 
            this.pnlContainer.AutoScroll = true;
            this.pnlContainer.Controls.Add(this.pnlMixer);
            this.pnlContainer.Location = new System.Drawing.Point(3, 54);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(1260, 743);
            this.pnlContainer.TabIndex = 215;
            // 
            // pnlMixer
            // 
            this.pnlMixer.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlMixer.AutoScroll = true;
            this.pnlMixer.Controls.Add(this.btnAudioZone);
            this.pnlMixer.Controls.Add(this.lblComMsg);
            this.pnlMixer.Controls.Add(this.flowLayoutPanel1);
            this.pnlMixer.Controls.Add(this.lblIasServer);
            this.pnlMixer.Controls.Add(this.pnlFile);
            this.pnlMixer.Controls.Add(this.lblAudioFile);
            this.pnlMixer.Controls.Add(this.lblSDcard);
            this.pnlMixer.Controls.Add(this.btnStop);
            this.pnlMixer.Controls.Add(this.btnPlay);
            this.pnlMixer.Controls.Add(this.lblEC8);
            this.pnlMixer.Controls.Add(this.lblEC7);
            this.pnlMixer.Controls.Add(this.lblEC6);
            this.pnlMixer.Controls.Add(this.lblEC5);
            this.pnlMixer.Controls.Add(this.lblEC4);
            this.pnlMixer.Controls.Add(this.lblEC3);
            this.pnlMixer.Controls.Add(this.lblEC2);
            this.pnlMixer.Controls.Add(this.lblEC1);
            this.pnlMixer.Controls.Add(this.lblIC8);
            this.pnlMixer.Controls.Add(this.lblIC7);
            this.pnlMixer.Controls.Add(this.lblIC6);
            this.pnlMixer.Controls.Add(this.lblIC5);
            this.pnlMixer.Controls.Add(this.lblIC4);
            this.pnlMixer.Controls.Add(this.lblIC3);
            this.pnlMixer.Controls.Add(this.lblIC2);
            this.pnlMixer.Controls.Add(this.lblIC1);
            this.pnlMixer.Controls.Add(this.pnlAudioSource);
            this.pnlMixer.Controls.Add(this.pnlAmp);
            this.pnlMixer.Location = new System.Drawing.Point(1, 1);
            this.pnlMixer.Name = "pnlMixer";
            this.pnlMixer.Size = new System.Drawing.Size(1260, 742);
            this.pnlMixer.TabIndex = 0;
            this.pnlMixer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // btnAudioZone
            // 
            this.btnAudioZone.BackColor = System.Drawing.Color.Silver;
            this.btnAudioZone.BackgroundImage = global::PanelAnchise.Properties.Resources.zona_audio;
            this.btnAudioZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAudioZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAudioZone.FlatAppearance.BorderSize = 0;
            this.btnAudioZone.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnAudioZone.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnAudioZone.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAudioZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnAudioZone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAudioZone.ImageIndex = 0;
            this.btnAudioZone.Location = new System.Drawing.Point(206, 316);
            this.btnAudioZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnAudioZone.Name = "btnAudioZone";
            this.btnAudioZone.Size = new System.Drawing.Size(27, 22);
            this.btnAudioZone.TabIndex = 282;
            this.btnAudioZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAudioZone.UseVisualStyleBackColor = false;
            this.btnAudioZone.Visible = false;
            this.btnAudioZone.Click += new System.EventHandler(this.btnAudioZone_Click);
            // 
            // lblComMsg
            // 
            this.lblComMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComMsg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblComMsg.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblComMsg.ForeColor = System.Drawing.Color.Crimson;
            this.lblComMsg.Location = new System.Drawing.Point(356, 296);
            this.lblComMsg.Name = "lblComMsg";
            this.lblComMsg.Size = new System.Drawing.Size(65, 18);
            this.lblComMsg.TabIndex = 281;
            this.lblComMsg.Tag = "3";
            this.lblComMsg.Text = "COMP MSG";
            this.lblComMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComMsg.Click += new System.EventHandler(this.lblSDcard_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.dgAudioFile);
            this.flowLayoutPanel1.Controls.Add(this.dgSDcard);
            this.flowLayoutPanel1.Controls.Add(this.dgCompMsg);
            this.flowLayoutPanel1.Controls.Add(this.dgIasServer);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(160, 340);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(268, 381);
            this.flowLayoutPanel1.TabIndex = 280;
            // 
            // dgAudioFile
            // 
            this.dgAudioFile.AllowUserToAddRows = false;
            this.dgAudioFile.AllowUserToDeleteRows = false;
            this.dgAudioFile.AllowUserToResizeColumns = false;
            this.dgAudioFile.AllowUserToResizeRows = false;
            this.dgAudioFile.BackgroundColor = System.Drawing.Color.White;
            this.dgAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAudioFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgAudioFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAudioFile.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgAudioFile.EnableHeadersVisualStyles = false;
            this.dgAudioFile.GridColor = System.Drawing.Color.LightGray;
            this.dgAudioFile.Location = new System.Drawing.Point(2, 3);
            this.dgAudioFile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgAudioFile.MultiSelect = false;
            this.dgAudioFile.Name = "dgAudioFile";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAudioFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgAudioFile.RowHeadersVisible = false;
            this.dgAudioFile.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dgAudioFile.RowTemplate.Height = 15;
            this.dgAudioFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAudioFile.Size = new System.Drawing.Size(225, 370);
            this.dgAudioFile.TabIndex = 271;
            this.dgAudioFile.Visible = false;
            // 
            // dgSDcard
            // 
            this.dgSDcard.AllowUserToAddRows = false;
            this.dgSDcard.AllowUserToDeleteRows = false;
            this.dgSDcard.AllowUserToResizeColumns = false;
            this.dgSDcard.AllowUserToResizeRows = false;
            this.dgSDcard.BackgroundColor = System.Drawing.Color.White;
            this.dgSDcard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSDcard.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgSDcard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSDcard.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgSDcard.EnableHeadersVisualStyles = false;
            this.dgSDcard.GridColor = System.Drawing.Color.LightGray;
            this.dgSDcard.Location = new System.Drawing.Point(2, 379);
            this.dgSDcard.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgSDcard.MultiSelect = false;
            this.dgSDcard.Name = "dgSDcard";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSDcard.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgSDcard.RowHeadersVisible = false;
            this.dgSDcard.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dgSDcard.RowTemplate.Height = 15;
            this.dgSDcard.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSDcard.Size = new System.Drawing.Size(225, 370);
            this.dgSDcard.TabIndex = 270;
            this.dgSDcard.Visible = false;
            // 
            // dgCompMsg
            // 
            this.dgCompMsg.AllowUserToAddRows = false;
            this.dgCompMsg.AllowUserToDeleteRows = false;
            this.dgCompMsg.AllowUserToResizeColumns = false;
            this.dgCompMsg.AllowUserToResizeRows = false;
            this.dgCompMsg.BackgroundColor = System.Drawing.Color.White;
            this.dgCompMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCompMsg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgCompMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCompMsg.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgCompMsg.EnableHeadersVisualStyles = false;
            this.dgCompMsg.GridColor = System.Drawing.Color.LightGray;
            this.dgCompMsg.Location = new System.Drawing.Point(2, 755);
            this.dgCompMsg.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgCompMsg.MultiSelect = false;
            this.dgCompMsg.Name = "dgCompMsg";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCompMsg.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dgCompMsg.RowHeadersVisible = false;
            this.dgCompMsg.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dgCompMsg.RowTemplate.Height = 15;
            this.dgCompMsg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCompMsg.Size = new System.Drawing.Size(225, 370);
            this.dgCompMsg.TabIndex = 272;
            this.dgCompMsg.Visible = false;
            // 
            // dgIasServer
            // 
            this.dgIasServer.AllowUserToAddRows = false;
            this.dgIasServer.AllowUserToDeleteRows = false;
            this.dgIasServer.AllowUserToResizeColumns = false;
            this.dgIasServer.AllowUserToResizeRows = false;
            this.dgIasServer.BackgroundColor = System.Drawing.Color.White;
            this.dgIasServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgIasServer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dgIasServer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgIasServer.DefaultCellStyle = dataGridViewCellStyle13;
            this.dgIasServer.EnableHeadersVisualStyles = false;
            this.dgIasServer.GridColor = System.Drawing.Color.LightGray;
            this.dgIasServer.Location = new System.Drawing.Point(2, 1131);
            this.dgIasServer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.dgIasServer.MultiSelect = false;
            this.dgIasServer.Name = "dgIasServer";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgIasServer.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dgIasServer.RowHeadersVisible = false;
            this.dgIasServer.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dgIasServer.RowTemplate.Height = 15;
            this.dgIasServer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgIasServer.Size = new System.Drawing.Size(225, 370);
            this.dgIasServer.TabIndex = 273;
            this.dgIasServer.Visible = false;
            // 
            // lblIasServer
            // 
            this.lblIasServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIasServer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIasServer.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIasServer.ForeColor = System.Drawing.Color.Crimson;
            this.lblIasServer.Location = new System.Drawing.Point(291, 296);
            this.lblIasServer.Name = "lblIasServer";
            this.lblIasServer.Size = new System.Drawing.Size(65, 18);
            this.lblIasServer.TabIndex = 279;
            this.lblIasServer.Tag = "2";
            this.lblIasServer.Text = "IAS SERVER";
            this.lblIasServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIasServer.Click += new System.EventHandler(this.lblSDcard_Click);
            // 
            // pnlFile
            // 
            this.pnlFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlFile.Controls.Add(this.panel3);
            this.pnlFile.Controls.Add(this.pnlIasServer);
            this.pnlFile.Controls.Add(this.pnlAudio);
            this.pnlFile.Controls.Add(this.pnlSd);
            this.pnlFile.Location = new System.Drawing.Point(155, 6);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Size = new System.Drawing.Size(272, 286);
            this.pnlFile.TabIndex = 278;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::PanelAnchise.Properties.Resources.Source_Line;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.pcbCM8);
            this.panel3.Controls.Add(this.pcbCM7);
            this.panel3.Controls.Add(this.pcbCM6);
            this.panel3.Controls.Add(this.pcbCM5);
            this.panel3.Controls.Add(this.pcbCM4);
            this.panel3.Controls.Add(this.pcbCM3);
            this.panel3.Controls.Add(this.pcbCM2);
            this.panel3.Controls.Add(this.pcbCM1);
            this.panel3.Location = new System.Drawing.Point(200, 165);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(65, 118);
            this.panel3.TabIndex = 254;
            // 
            // pcbCM8
            // 
            this.pcbCM8.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM8.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM8.Image")));
            this.pcbCM8.Location = new System.Drawing.Point(26, 100);
            this.pcbCM8.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM8.Name = "pcbCM8";
            this.pcbCM8.Size = new System.Drawing.Size(12, 12);
            this.pcbCM8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM8.TabIndex = 26;
            this.pcbCM8.TabStop = false;
            // 
            // pcbCM7
            // 
            this.pcbCM7.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM7.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM7.Image")));
            this.pcbCM7.Location = new System.Drawing.Point(26, 87);
            this.pcbCM7.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM7.Name = "pcbCM7";
            this.pcbCM7.Size = new System.Drawing.Size(12, 12);
            this.pcbCM7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM7.TabIndex = 23;
            this.pcbCM7.TabStop = false;
            // 
            // pcbCM6
            // 
            this.pcbCM6.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM6.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM6.Image")));
            this.pcbCM6.Location = new System.Drawing.Point(26, 74);
            this.pcbCM6.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM6.Name = "pcbCM6";
            this.pcbCM6.Size = new System.Drawing.Size(12, 12);
            this.pcbCM6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM6.TabIndex = 20;
            this.pcbCM6.TabStop = false;
            // 
            // pcbCM5
            // 
            this.pcbCM5.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM5.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM5.Image")));
            this.pcbCM5.Location = new System.Drawing.Point(26, 61);
            this.pcbCM5.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM5.Name = "pcbCM5";
            this.pcbCM5.Size = new System.Drawing.Size(12, 12);
            this.pcbCM5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM5.TabIndex = 16;
            this.pcbCM5.TabStop = false;
            // 
            // pcbCM4
            // 
            this.pcbCM4.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM4.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM4.Image")));
            this.pcbCM4.Location = new System.Drawing.Point(26, 48);
            this.pcbCM4.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM4.Name = "pcbCM4";
            this.pcbCM4.Size = new System.Drawing.Size(12, 12);
            this.pcbCM4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM4.TabIndex = 13;
            this.pcbCM4.TabStop = false;
            // 
            // pcbCM3
            // 
            this.pcbCM3.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM3.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM3.Image")));
            this.pcbCM3.Location = new System.Drawing.Point(26, 35);
            this.pcbCM3.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM3.Name = "pcbCM3";
            this.pcbCM3.Size = new System.Drawing.Size(12, 12);
            this.pcbCM3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM3.TabIndex = 11;
            this.pcbCM3.TabStop = false;
            // 
            // pcbCM2
            // 
            this.pcbCM2.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM2.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM2.Image")));
            this.pcbCM2.Location = new System.Drawing.Point(26, 21);
            this.pcbCM2.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM2.Name = "pcbCM2";
            this.pcbCM2.Size = new System.Drawing.Size(12, 12);
            this.pcbCM2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM2.TabIndex = 10;
            this.pcbCM2.TabStop = false;
            // 
            // pcbCM1
            // 
            this.pcbCM1.BackColor = System.Drawing.Color.Transparent;
            this.pcbCM1.Image = ((System.Drawing.Image)(resources.GetObject("pcbCM1.Image")));
            this.pcbCM1.Location = new System.Drawing.Point(26, 6);
            this.pcbCM1.Margin = new System.Windows.Forms.Padding(0);
            this.pcbCM1.Name = "pcbCM1";
            this.pcbCM1.Size = new System.Drawing.Size(12, 12);
            this.pcbCM1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbCM1.TabIndex = 3;
            this.pcbCM1.TabStop = false;
            // 
            // pnlIasServer
            // 
            this.pnlIasServer.BackgroundImage = global::PanelAnchise.Properties.Resources.Source_Line;
            this.pnlIasServer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlIasServer.Controls.Add(this.pcbIS8);
            this.pnlIasServer.Controls.Add(this.pcbIS7);
            this.pnlIasServer.Controls.Add(this.pcbIS6);
            this.pnlIasServer.Controls.Add(this.pcbIS5);
            this.pnlIasServer.Controls.Add(this.pcbIS4);
            this.pnlIasServer.Controls.Add(this.pcbIS3);
            this.pnlIasServer.Controls.Add(this.pcbIS2);
            this.pnlIasServer.Controls.Add(this.pcbIS1);
            this.pnlIasServer.Location = new System.Drawing.Point(135, 165);
            this.pnlIasServer.Name = "pnlIasServer";
            this.pnlIasServer.Size = new System.Drawing.Size(65, 118);
            this.pnlIasServer.TabIndex = 253;
            // 
            // pcbIS8
            // 
            this.pcbIS8.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS8.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS8.Image")));
            this.pcbIS8.Location = new System.Drawing.Point(26, 100);
            this.pcbIS8.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS8.Name = "pcbIS8";
            this.pcbIS8.Size = new System.Drawing.Size(12, 12);
            this.pcbIS8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS8.TabIndex = 26;
            this.pcbIS8.TabStop = false;
            // 
            // pcbIS7
            // 
            this.pcbIS7.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS7.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS7.Image")));
            this.pcbIS7.Location = new System.Drawing.Point(26, 87);
            this.pcbIS7.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS7.Name = "pcbIS7";
            this.pcbIS7.Size = new System.Drawing.Size(12, 12);
            this.pcbIS7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS7.TabIndex = 23;
            this.pcbIS7.TabStop = false;
            // 
            // pcbIS6
            // 
            this.pcbIS6.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS6.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS6.Image")));
            this.pcbIS6.Location = new System.Drawing.Point(26, 74);
            this.pcbIS6.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS6.Name = "pcbIS6";
            this.pcbIS6.Size = new System.Drawing.Size(12, 12);
            this.pcbIS6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS6.TabIndex = 20;
            this.pcbIS6.TabStop = false;
            // 
            // pcbIS5
            // 
            this.pcbIS5.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS5.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS5.Image")));
            this.pcbIS5.Location = new System.Drawing.Point(26, 61);
            this.pcbIS5.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS5.Name = "pcbIS5";
            this.pcbIS5.Size = new System.Drawing.Size(12, 12);
            this.pcbIS5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS5.TabIndex = 16;
            this.pcbIS5.TabStop = false;
            // 
            // pcbIS4
            // 
            this.pcbIS4.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS4.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS4.Image")));
            this.pcbIS4.Location = new System.Drawing.Point(26, 48);
            this.pcbIS4.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS4.Name = "pcbIS4";
            this.pcbIS4.Size = new System.Drawing.Size(12, 12);
            this.pcbIS4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS4.TabIndex = 13;
            this.pcbIS4.TabStop = false;
            // 
            // pcbIS3
            // 
            this.pcbIS3.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS3.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS3.Image")));
            this.pcbIS3.Location = new System.Drawing.Point(26, 35);
            this.pcbIS3.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS3.Name = "pcbIS3";
            this.pcbIS3.Size = new System.Drawing.Size(12, 12);
            this.pcbIS3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS3.TabIndex = 11;
            this.pcbIS3.TabStop = false;
            // 
            // pcbIS2
            // 
            this.pcbIS2.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS2.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS2.Image")));
            this.pcbIS2.Location = new System.Drawing.Point(26, 21);
            this.pcbIS2.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS2.Name = "pcbIS2";
            this.pcbIS2.Size = new System.Drawing.Size(12, 12);
            this.pcbIS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS2.TabIndex = 10;
            this.pcbIS2.TabStop = false;
            // 
            // pcbIS1
            // 
            this.pcbIS1.BackColor = System.Drawing.Color.Transparent;
            this.pcbIS1.Image = ((System.Drawing.Image)(resources.GetObject("pcbIS1.Image")));
            this.pcbIS1.Location = new System.Drawing.Point(26, 6);
            this.pcbIS1.Margin = new System.Windows.Forms.Padding(0);
            this.pcbIS1.Name = "pcbIS1";
            this.pcbIS1.Size = new System.Drawing.Size(12, 12);
            this.pcbIS1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbIS1.TabIndex = 3;
            this.pcbIS1.TabStop = false;
            // 
            // pnlAudio
            // 
            this.pnlAudio.BackgroundImage = global::PanelAnchise.Properties.Resources.Source_Line;
            this.pnlAudio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlAudio.Controls.Add(this.pcbAD8);
            this.pnlAudio.Controls.Add(this.pcbAD7);
            this.pnlAudio.Controls.Add(this.pcbAD6);
            this.pnlAudio.Controls.Add(this.pcbAD5);
            this.pnlAudio.Controls.Add(this.pcbAD4);
            this.pnlAudio.Controls.Add(this.pcbAD3);
            this.pnlAudio.Controls.Add(this.pcbAD2);
            this.pnlAudio.Controls.Add(this.pcbAD1);
            this.pnlAudio.Location = new System.Drawing.Point(70, 165);
            this.pnlAudio.Name = "pnlAudio";
            this.pnlAudio.Size = new System.Drawing.Size(65, 118);
            this.pnlAudio.TabIndex = 252;
            // 
            // pcbAD8
            // 
            this.pcbAD8.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD8.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD8.Image")));
            this.pcbAD8.Location = new System.Drawing.Point(26, 100);
            this.pcbAD8.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD8.Name = "pcbAD8";
            this.pcbAD8.Size = new System.Drawing.Size(12, 12);
            this.pcbAD8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD8.TabIndex = 26;
            this.pcbAD8.TabStop = false;
            // 
            // pcbAD7
            // 
            this.pcbAD7.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD7.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD7.Image")));
            this.pcbAD7.Location = new System.Drawing.Point(26, 87);
            this.pcbAD7.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD7.Name = "pcbAD7";
            this.pcbAD7.Size = new System.Drawing.Size(12, 12);
            this.pcbAD7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD7.TabIndex = 23;
            this.pcbAD7.TabStop = false;
            // 
            // pcbAD6
            // 
            this.pcbAD6.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD6.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD6.Image")));
            this.pcbAD6.Location = new System.Drawing.Point(26, 74);
            this.pcbAD6.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD6.Name = "pcbAD6";
            this.pcbAD6.Size = new System.Drawing.Size(12, 12);
            this.pcbAD6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD6.TabIndex = 20;
            this.pcbAD6.TabStop = false;
            // 
            // pcbAD5
            // 
            this.pcbAD5.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD5.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD5.Image")));
            this.pcbAD5.Location = new System.Drawing.Point(26, 61);
            this.pcbAD5.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD5.Name = "pcbAD5";
            this.pcbAD5.Size = new System.Drawing.Size(12, 12);
            this.pcbAD5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD5.TabIndex = 16;
            this.pcbAD5.TabStop = false;
            // 
            // pcbAD4
            // 
            this.pcbAD4.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD4.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD4.Image")));
            this.pcbAD4.Location = new System.Drawing.Point(26, 48);
            this.pcbAD4.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD4.Name = "pcbAD4";
            this.pcbAD4.Size = new System.Drawing.Size(12, 12);
            this.pcbAD4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD4.TabIndex = 13;
            this.pcbAD4.TabStop = false;
            // 
            // pcbAD3
            // 
            this.pcbAD3.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD3.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD3.Image")));
            this.pcbAD3.Location = new System.Drawing.Point(26, 35);
            this.pcbAD3.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD3.Name = "pcbAD3";
            this.pcbAD3.Size = new System.Drawing.Size(12, 12);
            this.pcbAD3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD3.TabIndex = 11;
            this.pcbAD3.TabStop = false;
            // 
            // pcbAD2
            // 
            this.pcbAD2.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD2.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD2.Image")));
            this.pcbAD2.Location = new System.Drawing.Point(26, 21);
            this.pcbAD2.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD2.Name = "pcbAD2";
            this.pcbAD2.Size = new System.Drawing.Size(12, 12);
            this.pcbAD2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD2.TabIndex = 10;
            this.pcbAD2.TabStop = false;
            // 
            // pcbAD1
            // 
            this.pcbAD1.BackColor = System.Drawing.Color.Transparent;
            this.pcbAD1.Image = ((System.Drawing.Image)(resources.GetObject("pcbAD1.Image")));
            this.pcbAD1.Location = new System.Drawing.Point(26, 6);
            this.pcbAD1.Margin = new System.Windows.Forms.Padding(0);
            this.pcbAD1.Name = "pcbAD1";
            this.pcbAD1.Size = new System.Drawing.Size(12, 12);
            this.pcbAD1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAD1.TabIndex = 3;
            this.pcbAD1.TabStop = false;
            // 
            // pnlSd
            // 
            this.pnlSd.BackgroundImage = global::PanelAnchise.Properties.Resources.Source_Line;
            this.pnlSd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSd.Controls.Add(this.pcbSD8);
            this.pnlSd.Controls.Add(this.pcbSD7);
            this.pnlSd.Controls.Add(this.pcbSD6);
            this.pnlSd.Controls.Add(this.pcbSD5);
            this.pnlSd.Controls.Add(this.pcbSD4);
            this.pnlSd.Controls.Add(this.pcbSD3);
            this.pnlSd.Controls.Add(this.pcbSD2);
            this.pnlSd.Controls.Add(this.pcbSD1);
            this.pnlSd.Location = new System.Drawing.Point(5, 165);
            this.pnlSd.Name = "pnlSd";
            this.pnlSd.Size = new System.Drawing.Size(65, 118);
            this.pnlSd.TabIndex = 249;
            // 
            // pcbSD8
            // 
            this.pcbSD8.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD8.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD8.Image")));
            this.pcbSD8.Location = new System.Drawing.Point(26, 100);
            this.pcbSD8.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD8.Name = "pcbSD8";
            this.pcbSD8.Size = new System.Drawing.Size(12, 12);
            this.pcbSD8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD8.TabIndex = 26;
            this.pcbSD8.TabStop = false;
            // 
            // pcbSD7
            // 
            this.pcbSD7.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD7.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD7.Image")));
            this.pcbSD7.Location = new System.Drawing.Point(26, 87);
            this.pcbSD7.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD7.Name = "pcbSD7";
            this.pcbSD7.Size = new System.Drawing.Size(12, 12);
            this.pcbSD7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD7.TabIndex = 23;
            this.pcbSD7.TabStop = false;
            // 
            // pcbSD6
            // 
            this.pcbSD6.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD6.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD6.Image")));
            this.pcbSD6.Location = new System.Drawing.Point(26, 74);
            this.pcbSD6.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD6.Name = "pcbSD6";
            this.pcbSD6.Size = new System.Drawing.Size(12, 12);
            this.pcbSD6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD6.TabIndex = 20;
            this.pcbSD6.TabStop = false;
            // 
            // pcbSD5
            // 
            this.pcbSD5.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD5.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD5.Image")));
            this.pcbSD5.Location = new System.Drawing.Point(26, 61);
            this.pcbSD5.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD5.Name = "pcbSD5";
            this.pcbSD5.Size = new System.Drawing.Size(12, 12);
            this.pcbSD5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD5.TabIndex = 16;
            this.pcbSD5.TabStop = false;
            // 
            // pcbSD4
            // 
            this.pcbSD4.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD4.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD4.Image")));
            this.pcbSD4.Location = new System.Drawing.Point(26, 48);
            this.pcbSD4.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD4.Name = "pcbSD4";
            this.pcbSD4.Size = new System.Drawing.Size(12, 12);
            this.pcbSD4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD4.TabIndex = 13;
            this.pcbSD4.TabStop = false;
            // 
            // pcbSD3
            // 
            this.pcbSD3.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD3.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD3.Image")));
            this.pcbSD3.Location = new System.Drawing.Point(26, 35);
            this.pcbSD3.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD3.Name = "pcbSD3";
            this.pcbSD3.Size = new System.Drawing.Size(12, 12);
            this.pcbSD3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD3.TabIndex = 11;
            this.pcbSD3.TabStop = false;
            // 
            // pcbSD2
            // 
            this.pcbSD2.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD2.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD2.Image")));
            this.pcbSD2.Location = new System.Drawing.Point(26, 21);
            this.pcbSD2.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD2.Name = "pcbSD2";
            this.pcbSD2.Size = new System.Drawing.Size(12, 12);
            this.pcbSD2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD2.TabIndex = 10;
            this.pcbSD2.TabStop = false;
            // 
            // pcbSD1
            // 
            this.pcbSD1.BackColor = System.Drawing.Color.Transparent;
            this.pcbSD1.Image = ((System.Drawing.Image)(resources.GetObject("pcbSD1.Image")));
            this.pcbSD1.Location = new System.Drawing.Point(26, 6);
            this.pcbSD1.Margin = new System.Windows.Forms.Padding(0);
            this.pcbSD1.Name = "pcbSD1";
            this.pcbSD1.Size = new System.Drawing.Size(12, 12);
            this.pcbSD1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSD1.TabIndex = 3;
            this.pcbSD1.TabStop = false;
            // 
            // lblAudioFile
            // 
            this.lblAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAudioFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAudioFile.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAudioFile.ForeColor = System.Drawing.Color.Crimson;
            this.lblAudioFile.Location = new System.Drawing.Point(226, 296);
            this.lblAudioFile.Name = "lblAudioFile";
            this.lblAudioFile.Size = new System.Drawing.Size(65, 18);
            this.lblAudioFile.TabIndex = 277;
            this.lblAudioFile.Tag = "1";
            this.lblAudioFile.Text = "AUDIO FILE";
            this.lblAudioFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAudioFile.Click += new System.EventHandler(this.lblSDcard_Click);
            // 
            // lblSDcard
            // 
            this.lblSDcard.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSDcard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSDcard.Font = new System.Drawing.Font("Arial Black", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSDcard.ForeColor = System.Drawing.Color.Crimson;
            this.lblSDcard.Location = new System.Drawing.Point(161, 296);
            this.lblSDcard.Name = "lblSDcard";
            this.lblSDcard.Size = new System.Drawing.Size(65, 18);
            this.lblSDcard.TabIndex = 274;
            this.lblSDcard.Tag = "0";
            this.lblSDcard.Text = "SD CARD";
            this.lblSDcard.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSDcard.Click += new System.EventHandler(this.lblSDcard_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Silver;
            this.btnStop.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_stop_empty;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStop.ForeColor = System.Drawing.Color.DimGray;
            this.btnStop.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnStop.ImageIndex = 1;
            this.btnStop.Location = new System.Drawing.Point(183, 316);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(22, 22);
            this.btnStop.TabIndex = 272;
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Silver;
            this.btnPlay.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_play_empty;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPlay.ForeColor = System.Drawing.Color.DimGray;
            this.btnPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlay.ImageIndex = 0;
            this.btnPlay.Location = new System.Drawing.Point(160, 316);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(22, 22);
            this.btnPlay.TabIndex = 273;
            this.btnPlay.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Visible = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lblEC8
            // 
            this.lblEC8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC8.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC8.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC8.Location = new System.Drawing.Point(8, 143);
            this.lblEC8.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC8.Name = "lblEC8";
            this.lblEC8.Size = new System.Drawing.Size(140, 14);
            this.lblEC8.TabIndex = 269;
            this.lblEC8.Text = "LABEL 8";
            this.lblEC8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC8.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblEC7
            // 
            this.lblEC7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC7.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC7.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC7.Location = new System.Drawing.Point(8, 129);
            this.lblEC7.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC7.Name = "lblEC7";
            this.lblEC7.Size = new System.Drawing.Size(140, 14);
            this.lblEC7.TabIndex = 268;
            this.lblEC7.Text = "LABEL 7";
            this.lblEC7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC7.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblEC6
            // 
            this.lblEC6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC6.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC6.Location = new System.Drawing.Point(8, 115);
            this.lblEC6.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC6.Name = "lblEC6";
            this.lblEC6.Size = new System.Drawing.Size(140, 14);
            this.lblEC6.TabIndex = 267;
            this.lblEC6.Text = "LABEL 6";
            this.lblEC6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC6.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblEC5
            // 
            this.lblEC5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC5.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC5.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC5.Location = new System.Drawing.Point(8, 101);
            this.lblEC5.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC5.Name = "lblEC5";
            this.lblEC5.Size = new System.Drawing.Size(140, 14);
            this.lblEC5.TabIndex = 266;
            this.lblEC5.Text = "LABEL 5";
            this.lblEC5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC5.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblEC4
            // 
            this.lblEC4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC4.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC4.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC4.Location = new System.Drawing.Point(8, 87);
            this.lblEC4.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC4.Name = "lblEC4";
            this.lblEC4.Size = new System.Drawing.Size(140, 14);
            this.lblEC4.TabIndex = 265;
            this.lblEC4.Text = "LABEL 4";
            this.lblEC4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC4.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblEC3
            // 
            this.lblEC3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC3.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC3.Location = new System.Drawing.Point(8, 73);
            this.lblEC3.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC3.Name = "lblEC3";
            this.lblEC3.Size = new System.Drawing.Size(140, 14);
            this.lblEC3.TabIndex = 264;
            this.lblEC3.Text = "LABEL 3";
            this.lblEC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC3.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblEC2
            // 
            this.lblEC2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC2.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC2.Location = new System.Drawing.Point(8, 59);
            this.lblEC2.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC2.Name = "lblEC2";
            this.lblEC2.Size = new System.Drawing.Size(140, 14);
            this.lblEC2.TabIndex = 263;
            this.lblEC2.Text = "LABEL 2";
            this.lblEC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC2.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblEC1
            // 
            this.lblEC1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEC1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEC1.ForeColor = System.Drawing.Color.DimGray;
            this.lblEC1.Location = new System.Drawing.Point(8, 45);
            this.lblEC1.Margin = new System.Windows.Forms.Padding(0);
            this.lblEC1.Name = "lblEC1";
            this.lblEC1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblEC1.Size = new System.Drawing.Size(140, 14);
            this.lblEC1.TabIndex = 262;
            this.lblEC1.Text = "LABEL TRACK - AUX - 240";
            this.lblEC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEC1.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC8
            // 
            this.lblIC8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC8.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC8.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC8.Location = new System.Drawing.Point(8, 272);
            this.lblIC8.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC8.Name = "lblIC8";
            this.lblIC8.Size = new System.Drawing.Size(140, 14);
            this.lblIC8.TabIndex = 260;
            this.lblIC8.Text = "LABEL 8";
            this.lblIC8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC8.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC7
            // 
            this.lblIC7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC7.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC7.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC7.Location = new System.Drawing.Point(8, 258);
            this.lblIC7.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC7.Name = "lblIC7";
            this.lblIC7.Size = new System.Drawing.Size(140, 14);
            this.lblIC7.TabIndex = 259;
            this.lblIC7.Text = "LABEL 7";
            this.lblIC7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC7.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC6
            // 
            this.lblIC6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC6.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC6.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC6.Location = new System.Drawing.Point(8, 244);
            this.lblIC6.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC6.Name = "lblIC6";
            this.lblIC6.Size = new System.Drawing.Size(140, 14);
            this.lblIC6.TabIndex = 258;
            this.lblIC6.Text = "LABEL 6";
            this.lblIC6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC6.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC5
            // 
            this.lblIC5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC5.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC5.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC5.Location = new System.Drawing.Point(8, 230);
            this.lblIC5.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC5.Name = "lblIC5";
            this.lblIC5.Size = new System.Drawing.Size(140, 14);
            this.lblIC5.TabIndex = 257;
            this.lblIC5.Text = "LABEL 5";
            this.lblIC5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC5.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC4
            // 
            this.lblIC4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC4.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC4.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC4.Location = new System.Drawing.Point(8, 216);
            this.lblIC4.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC4.Name = "lblIC4";
            this.lblIC4.Size = new System.Drawing.Size(140, 14);
            this.lblIC4.TabIndex = 256;
            this.lblIC4.Text = "LABEL 4";
            this.lblIC4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC4.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC3
            // 
            this.lblIC3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC3.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC3.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC3.Location = new System.Drawing.Point(8, 202);
            this.lblIC3.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC3.Name = "lblIC3";
            this.lblIC3.Size = new System.Drawing.Size(140, 14);
            this.lblIC3.TabIndex = 255;
            this.lblIC3.Text = "LABEL 3";
            this.lblIC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC3.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC2
            // 
            this.lblIC2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC2.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC2.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC2.Location = new System.Drawing.Point(8, 188);
            this.lblIC2.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC2.Name = "lblIC2";
            this.lblIC2.Size = new System.Drawing.Size(140, 14);
            this.lblIC2.TabIndex = 254;
            this.lblIC2.Text = "LABEL 2";
            this.lblIC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC2.Click += new System.EventHandler(this.label15_Click);
            // 
            // lblIC1
            // 
            this.lblIC1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIC1.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblIC1.ForeColor = System.Drawing.Color.DimGray;
            this.lblIC1.Location = new System.Drawing.Point(8, 174);
            this.lblIC1.Margin = new System.Windows.Forms.Padding(0);
            this.lblIC1.Name = "lblIC1";
            this.lblIC1.Size = new System.Drawing.Size(140, 14);
            this.lblIC1.TabIndex = 253;
            this.lblIC1.Text = "LABEL TRACK - AUX - 240";
            this.lblIC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblIC1.Click += new System.EventHandler(this.label15_Click);
            // 
            // pnlAudioSource
            // 
            this.pnlAudioSource.Location = new System.Drawing.Point(431, 5);
            this.pnlAudioSource.Name = "pnlAudioSource";
            this.pnlAudioSource.Size = new System.Drawing.Size(400, 716);
            this.pnlAudioSource.TabIndex = 2;
            this.pnlAudioSource.Visible = false;
            // 
            // pnlAmp
            // 
            this.pnlAmp.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.pnlAmp.AutoScroll = true;
            this.pnlAmp.Location = new System.Drawing.Point(834, 5);
            this.pnlAmp.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAmp.Name = "pnlAmp";
            this.pnlAmp.Size = new System.Drawing.Size(425, 716);
            this.pnlAmp.TabIndex = 1;
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnStart);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.pnlTrack);
            this.flpTitle.Controls.Add(this.lblLegend);
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(0, 5, 5, 5);
            this.flpTitle.Size = new System.Drawing.Size(1200, 54);
            this.flpTitle.TabIndex = 213;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStart.BackColor = System.Drawing.Color.Transparent;
            this.btnStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.ForeColor = System.Drawing.Color.DimGray;
            this.btnStart.ImageIndex = 0;
            this.btnStart.ImageList = this.startImageList;
            this.btnStart.Location = new System.Drawing.Point(0, 8);
            this.btnStart.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(40, 40);
            this.btnStart.TabIndex = 179;
            this.btnStart.Tag = "0";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // startImageList
            // 
            this.startImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("startImageList.ImageStream")));
            this.startImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.startImageList.Images.SetKeyName(0, "realtime_start.gif");
            this.startImageList.Images.SetKeyName(1, "realtime_stop.gif");
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(46, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(118, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // pnlTrack
            // 
            this.pnlTrack.Controls.Add(this.lblPanel);
            this.pnlTrack.Controls.Add(this.lblCause);
            this.pnlTrack.Controls.Add(this.lblPriorty);
            this.pnlTrack.Controls.Add(this.lblChannel);
            this.pnlTrack.Controls.Add(this.lblTrackInfo);
            this.pnlTrack.Location = new System.Drawing.Point(170, 8);
            this.pnlTrack.Name = "pnlTrack";
            this.pnlTrack.Size = new System.Drawing.Size(544, 40);
            this.pnlTrack.TabIndex = 209;
            this.pnlTrack.Visible = false;
            // 
            // lblPanel
            // 
            this.lblPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPanel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPanel.ForeColor = System.Drawing.Color.DimGray;
            this.lblPanel.Location = new System.Drawing.Point(380, 2);
            this.lblPanel.Margin = new System.Windows.Forms.Padding(0);
            this.lblPanel.Name = "lblPanel";
            this.lblPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPanel.Size = new System.Drawing.Size(152, 14);
            this.lblPanel.TabIndex = 279;
            this.lblPanel.Text = "LABEL TRACK - AUX - 240";
            this.lblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCause
            // 
            this.lblCause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCause.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCause.ForeColor = System.Drawing.Color.DimGray;
            this.lblCause.Location = new System.Drawing.Point(3, 21);
            this.lblCause.Margin = new System.Windows.Forms.Padding(0);
            this.lblCause.Name = "lblCause";
            this.lblCause.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCause.Size = new System.Drawing.Size(152, 14);
            this.lblCause.TabIndex = 278;
            this.lblCause.Text = "LABEL TRACK - AUX - 240";
            this.lblCause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPriorty
            // 
            this.lblPriorty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPriorty.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPriorty.ForeColor = System.Drawing.Color.DimGray;
            this.lblPriorty.Location = new System.Drawing.Point(297, 2);
            this.lblPriorty.Margin = new System.Windows.Forms.Padding(0);
            this.lblPriorty.Name = "lblPriorty";
            this.lblPriorty.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblPriorty.Size = new System.Drawing.Size(67, 14);
            this.lblPriorty.TabIndex = 277;
            this.lblPriorty.Text = "LABEL TRACK - AUX - 240";
            this.lblPriorty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblChannel
            // 
            this.lblChannel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChannel.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblChannel.ForeColor = System.Drawing.Color.DimGray;
            this.lblChannel.Location = new System.Drawing.Point(137, 2);
            this.lblChannel.Margin = new System.Windows.Forms.Padding(0);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblChannel.Size = new System.Drawing.Size(152, 14);
            this.lblChannel.TabIndex = 276;
            this.lblChannel.Text = "LABEL TRACK - AUX - 240";
            this.lblChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTrackInfo
            // 
            this.lblTrackInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTrackInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTrackInfo.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTrackInfo.ForeColor = System.Drawing.Color.Crimson;
            this.lblTrackInfo.Location = new System.Drawing.Point(3, 0);
            this.lblTrackInfo.Name = "lblTrackInfo";
            this.lblTrackInfo.Size = new System.Drawing.Size(131, 18);
            this.lblTrackInfo.TabIndex = 275;
            this.lblTrackInfo.Tag = "0";
            this.lblTrackInfo.Text = "TRACK INFO";
            this.lblTrackInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLegend
            // 
            this.lblLegend.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLegend.Font = new System.Drawing.Font("Arial", 12F);
            this.lblLegend.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegend.Location = new System.Drawing.Point(720, 19);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(104, 18);
            this.lblLegend.TabIndex = 208;
            this.lblLegend.Text = "_legend";
            this.lblLegend.Visible = false;
            // 
            // ImgStati
            // 
            this.ImgStati.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImgStati.ImageStream")));
            this.ImgStati.TransparentColor = System.Drawing.Color.Transparent;
            this.ImgStati.Images.SetKeyName(0, "Disabilitato.png");
            this.ImgStati.Images.SetKeyName(1, "Verde.png");
            this.ImgStati.Images.SetKeyName(2, "Vioala.png");
            // 
            // timerAggiornaMixer
            // 
            this.timerAggiornaMixer.Interval = 300;
            this.timerAggiornaMixer.Tick += new System.EventHandler(this.timerAggiornaMixer_Tick);
            // 
            // thrPolling
            // 
            this.thrPolling.WorkerSupportsCancellation = true;
            this.thrPolling.DoWork += new System.ComponentModel.DoWorkEventHandler(this.thrPolling_DoWork);
            this.thrPolling.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.thrPolling_RunWorkerCompleted);
            // 
            // ucMixer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Name = "ucMixer";
            this.Size = new System.Drawing.Size(1270, 800);
            this.pnlMain.ResumeLayout(false);
            this.pnlZoneAudio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.pnlMixer.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAudioFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgSDcard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCompMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgIasServer)).EndInit();
            this.pnlFile.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbCM1)).EndInit();
            this.pnlIasServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbIS1)).EndInit();
            this.pnlAudio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbAD1)).EndInit();
            this.pnlSd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbSD1)).EndInit();
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            this.pnlTrack.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for the timer and image lists, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        /// <summary>
        /// Its Tag, "0" or "1", is the run state read by both the UI thread and the poll loop.
        /// </summary>
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlMixer;
        /// <summary>
        /// Holds only ucMixerAudioSource children. Several methods cast every child without
        /// checking.
        /// </summary>
        private System.Windows.Forms.Panel pnlAudioSource;
        /// <summary>
        /// Holds the amplifier strips, each named "ucMixerAmp" + board index.
        /// </summary>
        private System.Windows.Forms.Panel pnlAmp;
        /// <summary>
        /// The channel captions are public and found by name, lblIC1..8 and lblEC1..8, in
        /// AggiornaMixer and AvviaStoppMixer.
        /// </summary>
        public System.Windows.Forms.Label lblIC8;
        public System.Windows.Forms.Label lblIC7;
        public System.Windows.Forms.Label lblIC6;
        public System.Windows.Forms.Label lblIC5;
        public System.Windows.Forms.Label lblIC4;
        public System.Windows.Forms.Label lblIC3;
        public System.Windows.Forms.Label lblIC2;
        public System.Windows.Forms.Label lblIC1;
        public System.Windows.Forms.Label lblEC8;
        public System.Windows.Forms.Label lblEC7;
        public System.Windows.Forms.Label lblEC6;
        public System.Windows.Forms.Label lblEC5;
        public System.Windows.Forms.Label lblEC4;
        public System.Windows.Forms.Label lblEC3;
        public System.Windows.Forms.Label lblEC2;
        public System.Windows.Forms.Label lblEC1;
        /// <summary>
        /// Its Tag holds the last SetReset sent from this list, as with dgSDcard and dgCompMsg.
        /// </summary>
        private System.Windows.Forms.DataGridView dgAudioFile;
        private System.Windows.Forms.DataGridView dgSDcard;
        public System.Windows.Forms.Label lblAudioFile;
        public System.Windows.Forms.Label lblSDcard;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Panel pnlFile;
        private System.Windows.Forms.Panel pnlSd;
        /// <summary>
        /// The LED PictureBoxes pcbSD1..8, pcbAD1..8, pcbIS1..8 and pcbCM1..8 are looked up by name
        /// in ResetAudioSource and AggiornaAudioSource.
        /// </summary>
        private System.Windows.Forms.PictureBox pcbSD8;
        private System.Windows.Forms.PictureBox pcbSD7;
        private System.Windows.Forms.PictureBox pcbSD6;
        private System.Windows.Forms.PictureBox pcbSD5;
        private System.Windows.Forms.PictureBox pcbSD4;
        private System.Windows.Forms.PictureBox pcbSD3;
        private System.Windows.Forms.PictureBox pcbSD2;
        private System.Windows.Forms.PictureBox pcbSD1;
        private System.Windows.Forms.Panel pnlIasServer;
        private System.Windows.Forms.PictureBox pcbIS8;
        private System.Windows.Forms.PictureBox pcbIS7;
        private System.Windows.Forms.PictureBox pcbIS6;
        private System.Windows.Forms.PictureBox pcbIS5;
        private System.Windows.Forms.PictureBox pcbIS4;
        private System.Windows.Forms.PictureBox pcbIS3;
        private System.Windows.Forms.PictureBox pcbIS2;
        private System.Windows.Forms.PictureBox pcbIS1;
        private System.Windows.Forms.Panel pnlAudio;
        private System.Windows.Forms.PictureBox pcbAD8;
        private System.Windows.Forms.PictureBox pcbAD7;
        private System.Windows.Forms.PictureBox pcbAD6;
        private System.Windows.Forms.PictureBox pcbAD5;
        private System.Windows.Forms.PictureBox pcbAD4;
        private System.Windows.Forms.PictureBox pcbAD3;
        private System.Windows.Forms.PictureBox pcbAD2;
        private System.Windows.Forms.PictureBox pcbAD1;
        public System.Windows.Forms.Label lblIasServer;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// Shown when a channel label is clicked, hidden on mouse movement over pnlMixer.
        /// </summary>
        private System.Windows.Forms.Panel pnlTrack;
        public System.Windows.Forms.Label lblChannel;
        public System.Windows.Forms.Label lblTrackInfo;
        public System.Windows.Forms.Label lblComMsg;
        private System.Windows.Forms.DataGridView dgCompMsg;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pcbCM8;
        private System.Windows.Forms.PictureBox pcbCM7;
        private System.Windows.Forms.PictureBox pcbCM6;
        private System.Windows.Forms.PictureBox pcbCM5;
        private System.Windows.Forms.PictureBox pcbCM4;
        private System.Windows.Forms.PictureBox pcbCM3;
        private System.Windows.Forms.PictureBox pcbCM2;
        private System.Windows.Forms.PictureBox pcbCM1;
        public System.Windows.Forms.Label lblPanel;
        public System.Windows.Forms.Label lblCause;
        public System.Windows.Forms.Label lblPriorty;
        /// <summary>
        /// Image 0 is the idle LED used by ResetAudioSource. AggiornaAudioSource picks any index by
        /// its value argument.
        /// </summary>
        private System.Windows.Forms.ImageList ImgStati;
        private System.Windows.Forms.DataGridView dgIasServer;
        /// <summary>
        /// Its BackColor, crimson or silver, shows whether the current list's mask has any zone
        /// set.
        /// </summary>
        private System.Windows.Forms.Button btnAudioZone;
        /// <summary>
        /// Its Tag holds, as text, the source whose mask is being edited.
        /// </summary>
        private System.Windows.Forms.Panel pnlZoneAudio;
        /// <summary>
        /// Public picker grid. The column-1 cell Tags hold the zone states.
        /// </summary>
        public System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Label lblSelectAllZone;
        private System.Windows.Forms.Button btnSelectAllZone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Image 0 unchecked, image 1 checked. Used by the picker cells and the select-all button.
        /// </summary>
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.ImageList startImageList;
        /// <summary>
        /// 300 ms redraw timer. It is stopped during each tick and restarted only while running.
        /// </summary>
        private System.Windows.Forms.Timer timerAggiornaMixer;
        /// <summary>
        /// Poll worker. It is set to null in OnHandleDestroyed.
        /// </summary>
        private System.ComponentModel.BackgroundWorker thrPolling;
    }
}
