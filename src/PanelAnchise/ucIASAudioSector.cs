/*
 * Edits the audio sectors of one node in the shared RAM image, picked by _A[0] (cluster) and _A[1]
 * (node). The list view shows one tile per sector, and the selected sector's label goes into
 * txtLabel. oldRow records which sector is in the editor, so its label can be written back before
 * another sector is loaded, when the count changes and when the handle is destroyed. The zone grid
 * is built on demand for oldRow. It reads the sector's bitmask into per-row check states and
 * writes them back only on OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucIASAudioSector : UserControl
    {
        /// <summary>
        /// Main form; its _DatiGlobali supplies the string tables used for every localized text
        /// here.
        /// </summary>
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into _Ram_Globale: [0] selects the LAN cluster, [1] the node, [3] the action
        /// line used by the delete check.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// When false, destroying the handle leaves the RAM structure untouched.
        /// </summary>
        public bool AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int isQuickNew = 0;
        public int OnOff = 0;
        public int LineAB = 0;
        /// <summary>
        /// Select-all state of the zone grid; kept in step with the check cells by CheckSelected
        /// and btnSelectAllZone_Click.
        /// </summary>
        bool isZoneSelected = false;
        /// <summary>
        /// Number of sector tiles RiempiListAction builds; follows SystemSectorsNum.
        /// </summary>
        public int numAudioSector = 0;

        public ucIASAudioSector(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Main = Main;
            _DatiGlobali = _Main._DatiGlobali;
            // Must run before ImpostaLingua, which writes into the labels this creates.
            InitializeComponent();
            LineAB = _A[3];
            ImpostaLingua();
            numAudioSector = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemSectorsNum;


        }

        private void ImpostaLingua()
        {
            // All four captions come from string group 506, ids 100 to 103.
            lblType.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 100, true);
            lblLabel.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 101, true);
            lblAudioZonesMask.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 102, true);
            lblSelectAllZone.Text = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 103, true);


        }

        private void setGraphics()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultColor(pnlLeft);
            AnchiseGraphics.SetDefaultColor(listAction);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDelete);
            
            Refresh();
            Invalidate();
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Writes back the sector count and the label of the sector still in the editor, so
            // edits are kept without an explicit save.
            if (AggiornaStruttura)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemSectorsNum = Convert.ToUInt16(cmbNum.Value);
                if (oldRow >= 0)
                {
                    FormToStruct(oldRow);
                }
            }

            base.OnHandleDestroyed(e);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs the same write-back as handle destruction; with AggiornaStruttura true the data
            // is stored twice, which is harmless because the same values are written.
            OnHandleDestroyed(new EventArgs());
        }

        // Our Main Image creator
        private Image DrawText(string text, Font font, Color textColor, Color backColor)
        {
            //first, create a dummy bitmap just to get a graphics object
            Image img = new Bitmap(1, 1);
            // The 1x1 bitmap only supplies a Graphics to measure with; the real size is known
            // after MeasureString.
            Graphics drawing = Graphics.FromImage(img);

            //measure the string to see how big the image needs to be
            SizeF textSize = drawing.MeasureString(text, font);

            //free up the dummy image and old graphics object
            img.Dispose();
            drawing.Dispose();

            //create a new image of the right size
            img = new Bitmap((int)textSize.Width, (int)textSize.Height);

            drawing = Graphics.FromImage(img);

            //paint the background
            drawing.Clear(backColor);

            //create a brush for the text
            Brush textBrush = new SolidBrush(textColor);

            drawing.DrawString(text, font, textBrush, 0, 0);

            drawing.Save();

            textBrush.Dispose();
            drawing.Dispose();

            return img;

        }
        /// <summary>
        /// Rebuilds lw from scratch with one item per sector from 0 to numAudioSector - 1. Each
        /// item's Tag holds the zero-based sector index as a string, and every lookup in this class
        /// uses that Tag rather than the list position.
        /// </summary>
        public void RiempiListAction(ref ListView lw, byte nCent, byte LoopNum)
        {
            
                lw.Items.Clear();
                for (int i = 0; i < numAudioSector ; i++)
                {
                    object[] ob = new object[2];
                    ob[0] = (i + 1).ToString("000");
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[i].Label != null)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[i].Label != "")
                        {
                            ob[1] =_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[i].Label;
                        }
                        else
                        {
                            // An empty or null label falls back to string 104 plus the three-digit
                            // sector number, so index 4 shows as that text followed by "005".
                            ob[1] = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 104, true) + " " + (i + 1).ToString("000");
                        }
                    }
                    else
                        ob[1] = StringheFunct.CercaStringa(506, _DatiGlobali.StringheGlobali, 104, true) + " " + (i + 1).ToString("000");
                // Image 1 marks a sector with no zones and image 2 one with at least one nonzero
                // byte among the first 50 mask bytes.
                int img = 1;
                for(int b = 0; b < 50; b++)
                {
                    if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[i].AudioZoneMask[b]!= 0)
                    {
                        img = 2;
                        break;
                    }
                }


                ListViewItem itm = new ListViewItem(ob[1].ToString(),img);
                    itm.Tag = i.ToString();
                    lw.Items.Add(itm);
                }
            
        }
        #region listView1Click
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // inAdd suppresses selection handling while items are being added.
            if (!inAdd)
            {
                ListView lw = (ListView)sender;
                int index = -1;
                foreach (ListViewItem item in lw.Items)
                {
                    if (item.Selected)
                    {

                        index = item.Index;
                        // The Tag value overrides item.Index, because the sector index is the one
                        // stored in the Tag.
                        index = Convert.ToInt32(item.Tag);
                        break;
                    }
                }
                if (index >= 0)
                {
                    // The previous sector must be saved before StructToForm overwrites txtLabel;
                    // in the other order the old label would be lost.
                    if (oldRow >= 0)
                    {
                        FormToStruct(oldRow);
                        oldRow = index;
                    }
                    else
                        oldRow = index;

                    StructToForm(index);

                }
            }
        }
        #endregion
        /// <summary>
        /// Sector index currently shown in the editor, or -1 when none has been loaded yet.
        /// </summary>
        public int oldRow = -1;
        /// <summary>
        /// Finds the tile whose Tag equals index, refreshes its icon from the zone mask and loads
        /// the label into txtLabel. If no tile matches, the icon change lands on a detached item.
        /// Any exception, such as an index beyond the sector array, is swallowed and leaves the
        /// form unchanged.
        /// </summary>
        public void StructToForm(int index)
        {
            try
            {
                ListViewItem nmSc= new ListViewItem();
                foreach (ListViewItem lv  in listAction.Items)
                {
                    if (index == Convert.ToInt32(lv.Tag))
                    {
                        nmSc = lv;
                        break;
                    }
                }
                nmSc.ImageIndex = 1;
                for (int i = 0; i < AnchiseGeneral.AUDIO_ZONES_MASK_BYTES; i++)
                {
                    if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[index].AudioZoneMask[i]!= 0)
                    {
                        nmSc.ImageIndex = 2;
                        break;
                        }
                }
                    txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[index].Label;
                
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Stores txtLabel into the sector at oldRow and mirrors it on that sector's tile.
        /// Exceptions are swallowed like in StructToForm.
        /// </summary>
        public void FormToStruct(int oldRow)
        {
            try
            {
                ListViewItem nmSc = new ListViewItem();
                foreach (ListViewItem lv in listAction.Items)
                {
                    if (oldRow == Convert.ToInt32(lv.Tag))
                    {
                        nmSc = lv;
                        break;
                    }
                }
                // Hiding the zone panel drops any unconfirmed grid changes, because only
                // btnOk_Click writes the grid back.
                pnlZoneAudio.Visible = false;
                nmSc.ImageIndex = 1;
                for (int i = 0; i < AnchiseGeneral.AUDIO_ZONES_MASK_BYTES; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[oldRow].AudioZoneMask[i] != 0)
                    {
                        nmSc.ImageIndex = 2;
                        break;
                    }
                }
                nmSc.Text = txtLabel.Text;
                listAction.Refresh();
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[oldRow].Label = txtLabel.Text;
                


            }
            catch (Exception)
            {
            }
        }

        private void ucIASAudioSector_Load(object sender, EventArgs e)
        {
            // Assigning Value fires cmbNum_ValueChanged when the value differs; oldRow is still -1
            // then, so only the count is stored and the list rebuilt. The value must lie within
            // the designer's range of 0 to 1000, or NumericUpDown throws.
            cmbNum.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemSectorsNum;
            RiempiListAction(ref listAction, 0, 0);

            int index = -1;
            // Takes only the first tile, so the editor opens on the lowest sector when any exist.
            foreach (ListViewItem item in listAction.Items)
            {
                index = Convert.ToInt32(item.Tag);
                break;
            }
            if (index >= 0)
            {
                StructToForm(index);
                oldRow = index;
            }

        }
      
        private void button1_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (oldRow != -1)
            {

                bool isFree = false;
                // Looks up the action at oldRow + 1 on line LineAB; the step runs only when its
                // What field is 255.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[LineAB].Action[oldRow + 1].ActionElement.What==255)
                    isFree = true;
                else
                    isFree = false;
                
                if (isFree)
                {

                    // Saves the current label, rebuilds the list and moves the editor one sector
                    // back, for example from 3 to 2; at 0 it stays on 0.
                    FormToStruct(oldRow);
                    RiempiListAction(ref listAction, 0, 0);
                    if (oldRow >= 1)
                    {
                        oldRow--;
                        StructToForm(oldRow);
                    }
                    else
                    {
                        oldRow = 0;
                        StructToForm(oldRow);
                    }

                }
            }
        }
        public int freeAction = -1;
        public bool inAdd = false;
        private void listAction_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Builds a two-column grid with a read-only zone name and one check-image column, since
        /// numScen is fixed at 1. There is one row per zone up to numZone. Check state lives in the
        /// cell Tag as the string "True" or "False", and the cell Value only holds the matching
        /// image.
        /// </summary>
        public void RiempiGridMatrix(ref DataGridView dg, int numZone)
        {

            dg.Columns.Clear();
            dg.Columns.Add("ZoneAudio", "ZoneAudio");

            dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
            dg.Columns[dg.ColumnCount - 1].Width = 205;

            int numScen = 1;
            for (int i = 0; i < numScen; i++)
            {
                DataGridViewImageColumn col = new DataGridViewImageColumn();
                col.HeaderText = " _ZONE AUDIO " + i.ToString();
                col.Width = 40;
                col.Image = imgButton.Images[0];
                col.Tag = "false";
                dg.Columns.Add(col);

                dg.Columns[dg.ColumnCount - 1].Width = 30;

                dg.Columns[dg.ColumnCount - 1].ReadOnly = true;

            }
            
            
            // Headers are hidden, so the column header texts never show.
            dg.ColumnHeadersVisible = false;


            for (int i = 0; i < numZone; i++)
            {
                dg.Rows.Add();
                dg.Rows[i].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label; 
               
                for (int j = 0; j < numScen; j++)
                {
                    dg.Rows[i].Cells[j + 1].Tag = "false";
                }
            }

            if (dg.ColumnCount > 0)
            {
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dg.ColumnCount > 1)
                    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].ReadOnly = true;
                
                dg.AllowUserToDeleteRows = false;
            }
        }


        private void btnSelectAllZone_Click(object sender, EventArgs e)
        {
            // Flips the shared state and applies it to every row. Button image index 0 shows
            // unchecked and 1 shows checked.
            isZoneSelected = !isZoneSelected;
            btnSelectAllZone.ImageIndex = Convert.ToInt32(isZoneSelected);

            for (int i = 0; i < dgZone.RowCount; i++)
            {
                dgZone.Rows[i].Cells[1].Tag = isZoneSelected.ToString();
                bool isZSel = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());

                if (isZSel)
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[1];
                else
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
            }

        }

        private void CheckSelected()
        {
            // isZoneSelected becomes true if any row is checked. With at least one zone checked,
            // the next select-all click clears all rows; with none checked, it checks all of them.
            isZoneSelected = false;
            foreach (DataGridViewRow row in dgZone.Rows)
            {
                try
                {
                    // Convert.ToBoolean throws on a Tag it cannot parse; the catch skips that row.
                    if (Convert.ToBoolean(row.Cells[1].Tag))
                    {
                        isZoneSelected = true;
                        break;
                    }

                }
                catch (Exception)
                {

                }
            }
        }
        private void dgZone_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            DataGridView dg = (DataGridView)sender;
            // RowIndex is -1 for header clicks, and only column 1 holds a check image.
            if (e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                bool isFilter = Convert.ToBoolean(dg.Rows[e.RowIndex].Cells[1].Tag.ToString());
                isFilter = !isFilter;
                if (isFilter)
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[1];
                else
                    dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imgButton.Images[0];

                dg.Rows[e.RowIndex].Cells[1].Tag = isFilter.ToString();
            }
            CheckSelected();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            pnlZoneAudio.Visible = false;
            if (oldRow >= 0)
            {
                // Writes the grid into the sector's mask first so the icon check below sees the
                // new bits.
                AudioZoneToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[oldRow].AudioZoneMask);
                ListViewItem nmSc = new ListViewItem();
                foreach (ListViewItem lv in listAction.Items)
                {
                    if (oldRow == Convert.ToInt32(lv.Tag))
                    {
                        nmSc = lv;
                        break;
                    }
                }
                nmSc.ImageIndex = 1;
                for (int i = 0; i < AnchiseGeneral.AUDIO_ZONES_MASK_BYTES; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[oldRow].AudioZoneMask[i] != 0)
                    {
                        nmSc.ImageIndex = 2;
                        break;
                    }
                }
            }
            
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only hides the panel; the mask in the structure stays as it was.
            pnlZoneAudio.Visible = false;
        }

        /// <summary>
        /// Row i maps to byte i / 8 and bit i % 8, so row 11 sets bit 3 of byte 1. Bits for zones
        /// beyond RowCount are left unchanged. ZoneMask must hold at least (RowCount + 7) / 8
        /// bytes.
        /// </summary>
        public void AudioZoneToStruct(ref byte[] ZoneMask)
        {

            for (int i = 0; i < dgZone.RowCount; i++)
            {
                byte c = Convert.ToByte(i / 8);
                ZoneMask[c] = AnchiseFunction.SetBit(ZoneMask[c], Convert.ToByte(i - (c*8)), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
            }
        }
        /// <summary>
        /// Reverse of AudioZoneToStruct with the same byte and bit mapping, turning each bit into a
        /// row's Tag and check image.
        /// </summary>
        public void StructToZoneAudio(byte[] ZoneMask)
        {

            for (int i = 0; i < dgZone.RowCount; i++)
            {
                byte c = 0;
                c = Convert.ToByte(i / 8);
                dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(ZoneMask[c], Convert.ToByte(i - (c * 8))).ToString();
                bool isZSel = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (isZSel)
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[1];
                else
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
            }
        }
        private void btnEvacZonesMask_Click(object sender, EventArgs e)
        {
            // Needs a sector in the editor; the grid is rebuilt for SystemZonesNum zones each time
            // it opens, so earlier unconfirmed checks are gone.
            if (oldRow >= 0)
            {
               
                RiempiGridMatrix(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum);
                StructToZoneAudio(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioSector[oldRow].AudioZoneMask);
                pnlZoneAudio.Visible = true;
            }
        }

        private void cmbNum_ValueChanged(object sender, EventArgs e)
        {
            if (oldRow >=0)
            {
                // Saves the label before the list is rebuilt, because the rebuild replaces the
                // tile for oldRow.
                FormToStruct(oldRow);
        }
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemSectorsNum = Convert.ToUInt16(cmbNum.Value);
            numAudioSector = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemSectorsNum;

            RiempiListAction(ref listAction, 0, 0);
        }
    }
}
