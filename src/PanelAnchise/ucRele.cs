/*
 * Edits one four-relay module held in the shared RAM structure, picked by _A[0], _A[1] and _A[3]
 * through LanCluster, Nodo and RelayModule. The constructor builds one ucCommonLinePrg editor and
 * docks its panels into this control, and that single editor is reused for all four relays. On
 * load the board-level fields are filled, the list items are named after the relay labels and one
 * relay is loaded into the editor. Switching relay by picture or list first writes the editor back
 * into the relay named by oldRow and only then loads the new one. The relay still shown is written
 * back when the window handle is destroyed, unless AggiornaStruttura is false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;

namespace PanelAnchise
{
    public partial class ucRele : UserControl
    {
        //VARIABILI GLOBALI
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index path into the RAM structure: [0], [1] and [3] choose the module, [5] is set to the
        /// relay being edited and [8] names the relay to open first.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// When true, OnHandleDestroyed writes the shown relay back; set it false to drop the
        /// edits.
        /// </summary>
        public Boolean AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Index 0..3 of the relay whose data the editor currently holds, or -1 when none is
        /// loaded.
        /// </summary>
        private int oldRow = -1;
        public int selectedIndex = 0;
        private ucCommonLinePrg comm_line;
        private static Logger logger = LogManager.GetCurrentClassLogger();

        public ucRele(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            //ASSEGNAZIONELE VARIABILI GLOBALI
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            //                  
            ImpostaLingua();
            ImpostaGrafica();
            // The editor gets the same index array, and _tipoCline 2 is also what the pattern
            // dialog receives.
            comm_line = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main, true);
            // Only the editor's panels are moved here: pnlGeneral fills the left settings area and
            // pnlIn goes into the right-hand flow panel.
            comm_line._tipoCline = 2;
            pnlNacSettings.Controls.Add(comm_line.pnlGeneral);
            flpRight.Controls.Add(comm_line.pnlIn);
            comm_line.pnlGeneral.Dock = DockStyle.Fill;
            flpRight.Refresh();
            comm_line.Refresh();
        }

        private void ucModuleLoop_Load(object sender, EventArgs e)
        {
           
            RiempiComboCabinetPosition(ref cmbPosition);
            StructToForm();
            // The first relay comes from pubCommnLine.indice when it is set (neither -1 nor 0xFF),
            // else from _A[8], else relay 0; any value of 4 or more falls back to 0, e.g. indice 6
            // opens relay 0.
            Int32 L;
            for (int PL = 0; PL < 4; PL++)
                lswObject.Items[PL].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[PL].Label;
            L = 0;

            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 0XFF)
            {
                if (_Main.pubCommnLine.indice >= 4) _Main.pubCommnLine.indice = 0;
                StructToRele(_Main.pubCommnLine.indice);
                // Clears _A[8], so a later load with no pubCommnLine index opens relay 0.
                _A[8] = 0;
                L = _Main.pubCommnLine.indice;
            }
            else
            {
                if (_A[8] >= 0)
                {
                    if(_A[8] >=4) _A[8] = 0;
                    StructToRele(_A[8]);
                    L = _A[8];
                    
                }
                else
                {
                    StructToRele(0);
                    L = 0;
                }
            }
            // Picture names are pcbRele1..4 while L is 0..3, hence the +1; L 2 finds pcbRele3.
            PictureBox PB = (PictureBox)Controls.Find("pcbRele" + Convert.ToString(L + 1), true)[0];
            PB.BackgroundImage = Properties.Resources.general_icon_selected_blu;
            PB.Refresh();
            // Marks the loaded relay, so the first switch writes this one back.
            oldRow = L;
        }      
        
        private void ImpostaLingua()
        {
            // Captions come from string table 135, entries 100 to 104.
            lblSn.Text = StringheFunct.CercaStringa(135, _DatiGlobali.StringheGlobali, 100, true);
            lblPosition.Text = StringheFunct.CercaStringa(135, _DatiGlobali.StringheGlobali, 101, true);
            lblEnrolled.Text = StringheFunct.CercaStringa(135, _DatiGlobali.StringheGlobali, 102, true);
            lblAddress.Text = StringheFunct.CercaStringa(135, _DatiGlobali.StringheGlobali, 103, true);
            lblIntermittenze.Text = StringheFunct.CercaStringa(135, _DatiGlobali.StringheGlobali, 104, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnIntermittenze);
            this.Refresh();
            this.Invalidate();
        }

        public void FormToStruct()
        {
            ReleToStruct(oldRow);
        }
        
        public void StructToForm()
        {
            // The serial is converted with ConvertAny2Any(…, 10, 16) and left-padded with '0' to
            // at least 8 characters, so a 5-character result gets three leading zeros.
            string Sn = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SerialNumber.ToString(), 10, 16);
            Sn = Sn.PadLeft(8, '0');
            txtSn.Text = Sn;
            try
            {                
                // Row 0 of the combo is always the board's own current cabinet and position, so
                // any position in 0..7 selects it; exceptions in this block are swallowed.
                if( _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.Position >=0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.Position <=7)
                    cmbPosition.SelectedIndex = 0;
                lblCabinet.Text = "_Cabinet "+ _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SLot.ToString() ;
            }
            catch (Exception) { }
            ckbEnrolled.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled);
            // Outside the try: the value must lie within the control's range of 0..255.
            nudCanChannel.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].CanChannel;

            // Shows the module index one-based, e.g. _A[3] = 0 shows "1".
            cmbAddress.Text = (_A[3] + 1).ToString();
        }

        private void ReleToStruct(int oldRow)
        {
            // -1 means no relay is loaded, so there is nothing to write back.
            if (oldRow >= 0)
            {
                comm_line.FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[oldRow]);
            }
        }

        private void StructToRele(Int32 index)
        {
            try
            {
                // The relay index is stored in both arrays before loading, because the next line
                // reads RelePrg[_A[5]]; exceptions are logged and not rethrown.
                comm_line._A[5] = index;
                _A[5] = index;
                comm_line.LoadComLinePrg();
                comm_line.StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[_A[5]]);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// The parameter hides the cmbAddress label field and fills the given combo with "1" to
        /// "16".
        /// </summary>
        private void RiempiComboAddress(ref ComboBox cmbAddress)
        {
            cmbAddress.Items.Clear();
            for (int PL = 0; PL < 16; PL++)
                cmbAddress.Items.Add(Convert.ToString(PL+1));
        }

        public void RiempiComboCabinetPosition(ref ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            // Add the column to the table.
            ds.Tables[0].Columns.Add(colIndice);
            ds.Tables[0].Columns.Add(colDescrizione);

            object[] itemArr = new object[2];
            byte[] tmp = new byte[32];
            byte cabinetpos, cabinetnum;

            // Every slot starts at 0xFF, and only entries still 0xFF after FindSlotPositionFree
            // get a row.
            for (byte PL = 0; PL < tmp.Length; PL++) tmp[PL] = 0xFF;
           
            _Main.FindSlotPositionFree(ref tmp);
            cabinetpos = 0XFF;
            cabinetnum = 0XFF;
            itemArr = new object[2];
            // The first row holds the board's current slot as "SLot#Position", so SelectedIndex 0
            // keeps the present placement.
            itemArr[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SLot.ToString() + "#" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.Position.ToString();
            itemArr[1] = "_Position " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.Position.ToString() + " _Cabinet " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].BoardCfg.SLot.ToString();
            ds.Tables[0].Rows.Add(itemArr);

            // Each of the 32 entries maps to cabinet PL / 8 and position PL % 8; PL 13 gives
            // cabinet 1, position 5, Indice "1#5".
            for (byte PL = 0; PL < tmp.Length; PL++)
            {
                if (tmp[PL] == 0xFF)
                {
                    if (PL <= 7)
                    {
                        cabinetnum = 0; cabinetpos = PL;
                        itemArr = new object[2];
                        itemArr[0] = cabinetnum.ToString() + "#" + cabinetpos.ToString();
                        itemArr[1] = "_Position " + cabinetpos.ToString() + " _Cabinet " + cabinetnum.ToString();
                        ds.Tables[0].Rows.Add(itemArr);
                    }
                    else if (PL > 7 && PL <= 15)
                    {
                        cabinetnum = 1; cabinetpos = Convert.ToByte(PL - 8);
                        itemArr = new object[2];
                        itemArr[0] = cabinetnum.ToString() + "#" + cabinetpos.ToString();
                        itemArr[1] = "_Position " + cabinetpos.ToString() + " _Cabinet " + cabinetnum.ToString();
                        ds.Tables[0].Rows.Add(itemArr);
                    }
                    else if (PL > 15 && PL <= 23)
                    {
                        cabinetnum = 2; cabinetpos = Convert.ToByte(PL - 16);
                        itemArr = new object[2];
                        itemArr[0] = cabinetnum.ToString() + "#" + cabinetpos.ToString();
                        itemArr[1] = "_Position " + cabinetpos.ToString() + " _Cabinet " + cabinetnum.ToString();
                        ds.Tables[0].Rows.Add(itemArr);
                    }
                    else if (PL > 23 && PL <= 31)
                    {
                        cabinetnum = 3; cabinetpos = Convert.ToByte(PL - 24);
                        itemArr = new object[2];
                        itemArr[0] = cabinetnum.ToString() + "#" + cabinetpos.ToString();
                        itemArr[1] = "_Position " + cabinetpos.ToString() + " _Cabinet " + cabinetnum.ToString();
                        ds.Tables[0].Rows.Add(itemArr);
                    }
                }
            }
            // The Indice column ("cabinet#position") is the bound value, and Descrizione is the
            // visible text.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }
       

        private void lswObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when an item is deselected; then no item is
            // selected, sel_index stays -1 and nothing is saved or loaded.
            if (lswObject.SelectedItems.Count == 1)
            {
                // Get the first and only index in the SelectedIndices.
                selectedIndex = lswObject.SelectedIndices[0];
            }
            ListView LSW = (ListView)sender;
            Int32 sel_index = -1;

            foreach (ListViewItem item in LSW.Items)
            {
                if (item.Selected == true)
                {
                    sel_index = item.Index;
                    break;
                }
            }
            if (sel_index >= 0)
            {
                // The old relay is saved before oldRow moves; reversing these lines would store
                // the edits into the newly chosen relay.
                if (oldRow >= 0) ReleToStruct(oldRow);
                oldRow = sel_index;
                StructToRele(sel_index);
            }
        }

        private void pcbRele_Click(object sender, EventArgs e)
        {
            // All four pictures turn white and the clicked one turns blue; Tag "0".."3" gives the
            // relay index.
            ResetButtonBackColor();
            PictureBox PB = (PictureBox)sender;
            PB.BackgroundImage = Properties.Resources.general_icon_selected_blu;
            byte L = Convert.ToByte(PB.Tag.ToString());
            
            if (oldRow >= 0)
            {
                // Writes the editor back into the previous relay while oldRow still points at it,
                // then clears that picture's BackColor.
                ReleToStruct(oldRow);
                if (Controls.Find("pcbRele" + Convert.ToString(oldRow+1), true).Length != 0)
                {
                    PB = (PictureBox)Controls.Find("pcbRele" + Convert.ToString(oldRow + 1), true)[0];
                    PB.BackColor = Color.Transparent;
                    PB.Refresh();
                }
                oldRow = L;
            }
            else
            {
                oldRow = L;
            }
            // Loading comes after oldRow is updated, so the editor and oldRow agree on the relay.
            StructToRele(L);
        }
        /// <summary>
        /// Hover highlight; in the designer it is wired only to pcbRele1's MouseMove.
        /// </summary>
        private void pcbRele_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                PictureBox PB = (PictureBox)sender;
                PB.BackgroundImage = Properties.Resources.general_icon_selected_blu;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }

        }
        private void pcbRele_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                PictureBox PB = (PictureBox)sender;
                Byte index = Convert.ToByte(PB.Tag.ToString());

                // Leaving a picture turns it white unless it is the loaded relay or no relay is
                // loaded.
                if (oldRow != index && oldRow != -1)
                    PB.BackgroundImage = Properties.Resources.general_icon_selected_white;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }

        }

        private void btnIntermittenze_Click(object sender, EventArgs e)
        {
            // The module's Pattern is passed by ref, so the modal dialog edits it in place in the
            // RAM structure.
            FormIntermittenze formint = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Pattern);

            formint._tipoCline = 2;
            formint.ShowDialog();
        }

        /// <summary>
        /// Changes only the background images, not BackColor.
        /// </summary>
        private void ResetButtonBackColor()
        {
            pcbRele1.BackgroundImage = Properties.Resources.general_icon_selected_white;
            pcbRele2.BackgroundImage = Properties.Resources.general_icon_selected_white;
            pcbRele3.BackgroundImage = Properties.Resources.general_icon_selected_white;
            pcbRele4.BackgroundImage = Properties.Resources.general_icon_selected_white;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Runs before base.OnHandleDestroyed so the relay still in the editor reaches
            // RelePrg[oldRow].
            if (AggiornaStruttura)
            {
                FormToStruct();
                ReleToStruct(oldRow);
            }
            base.OnHandleDestroyed(e);
        }

        private void ucRele_Resize(object sender, EventArgs e)
        {
            // Below 1200 px width the editor folds into one column and the right-hand panel is
            // hidden.
            // Mono lays the view out at the end of InitializeComponent, before the line editor exists.
            if (comm_line == null) return;
            // With the default 1305 px width both columns show; at 1100 px val is true, the editor
            // folds and flpRight hides.
            bool val = (pnlMain.Size.Width < 1200 );
            comm_line.MoveAllToSingleCol(val);
            flpRight.Visible = !val;
            // Keeps the editor's input panel as tall as the right-hand column.
            comm_line.pnlIn.Height = flpRight.Height;

        }
    }
}
