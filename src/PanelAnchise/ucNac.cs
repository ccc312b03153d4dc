/*
 * Edits one NAC module inside the global RAM structure, reached through the copied index array _A:
 * cluster _A[0], node _A[1], module _A[3]. A single shared ucCommonLinePrg editor shows one line
 * at a time. Its general panel sits in the left column and its input panel in the right column.
 * Clicking a line picture or list item first writes the shown line back with NacToStruct, then
 * loads the new one with StructToNac; oldRow tracks the shown NAC line, and -1 means the relay
 * line is shown. For models other than the two checked strings, a compact layout with an extra
 * relay picture is used, and the relay line is saved through ReleToStruct. When the handle is
 * destroyed, pending edits are written back if AggiornaStruttura is true.
 */
using MetroFramework.Controls;
using System;
using System.Data;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Management;
using System.Security.Policy;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucNac : UserControl
    {
        #region Variabili Globali
        /// <summary>
        /// When true, OnHandleDestroyed writes the editor's current line back to the structure;
        /// setting it false drops unsaved edits when the control closes.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so string lookups use the
        /// shared table.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Private copy of the index array: [0] cluster, [1] node, [3] module, [5] line index
        /// written by StructToNac and StructToRele, [8] read by ucNac_Load to pick the first line.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Index 0–3 of the NAC line loaded in the editor, whose edits are saved on the next
        /// switch; -1 when the relay line is loaded.
        /// </summary>
        public int oldRow = -1;
        public int selectedIndex = 0;
        /// <summary>
        /// 0 while the relay line is loaded after pcbRele1_Click, -1 otherwise; pcbNac_Click reads
        /// it to save the relay line before switching.
        /// </summary>
        private int rele = -1;

        #endregion

        /// <summary>
        /// Shared line editor whose panels are moved into this control's left and right columns.
        /// </summary>
        ucCommonLinePrg comm_line;

        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public ucNac(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            try
            {
                InitializeComponent();
                _Main = Main;
                _Ram_Globale = Ram_Globale;
                // Element-wise copy, so writes to _A[5] and _A[8] here leave the caller's array
                // unchanged.
                _A = new int[A.Length];
                for (int d = 0; d < A.Length; d++)
                    _A[d] = A[d];
                _DatiGlobali = _Main._DatiGlobali;
                ImpostaLingua();
                ImpostaGrafica();

                // Mode 1 puts the editor in NAC line mode before any line is loaded.
                comm_line = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main, true);
                comm_line._tipoCline = 1;
                // The right flow panel that receives pnlIn is the one pnlLeft_Resize hides at
                // narrow widths.
                pnlNacSettings.Controls.Add(comm_line.pnlGeneral);
                flpRight.Controls.Add(comm_line.pnlIn);

                comm_line.pnlGeneral.Dock = DockStyle.Fill;

                flpRight.Refresh();
                comm_line.Refresh();
            }
            catch (Exception ex)
            {
            }
        }

        private void ucNac_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before StructToForm, which selects an entry of this combo by its
                // Slot#Position key.
                RiempiComboCabinetPosition(ref cmbPosition);
                StructToForm();

                int index = 0;
                if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255)
                {
                    if (_Main.pubCommnLine.indice >= 4) _Main.pubCommnLine.indice = 0;
                    StructToNac(_Main.pubCommnLine.indice);
                    _A[8] = 0;
                    index = _Main.pubCommnLine.indice;
                }
                else if (_A[8] >= 0)
                {
                    if (_A[8] >= 4) _A[8] = 0;
                    StructToNac(_A[8]);
                    index = _A[8];
                }
                else
                {
                    StructToNac(0);
                    index = 0;
                }

                // The model decides the layout. With index 2, the two checked models highlight
                // "pcbNac3"; other models highlight "pcbNac3Compact" and switch to the compact
                // panel, hiding the serial number and address rows.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                {
                    PictureBox pbc = (PictureBox)Controls.Find("pcbNac" + Convert.ToString(index + 1), true)[0];
                    pbc.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
                    pbc.Refresh();
                    oldRow = index;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    PictureBox pbc = (PictureBox)Controls.Find("pcbNac" + Convert.ToString(index + 1), true)[0];
                    pbc.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
                    pbc.Refresh();
                    oldRow = index;
                }
                else
                {
                    PictureBox pbc = (PictureBox)Controls.Find("pcbNac" + Convert.ToString(index + 1) + "Compact", true)[0];
                    pbc.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
                    pbc.Refresh();
                    oldRow = index;
                    lblSn.Visible = false;
                    txtSn.Visible = false;
                    pnlNac.Visible = false;
                    pnlCompact.Visible = true;
                    pnlAddress.Visible = false;
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Fills the labels from the global string table by group and entry number; the realtime
        /// label comes from a different group.
        /// </summary>
        private void ImpostaLingua()
        {
            lblSn.Text = StringheFunct.CercaStringa(133, _DatiGlobali.StringheGlobali, 100, true);
            lblPosition.Text = StringheFunct.CercaStringa(133, _DatiGlobali.StringheGlobali, 101, true);
            lblEnrolled.Text = StringheFunct.CercaStringa(133, _DatiGlobali.StringheGlobali, 102, true);
            lblAddress.Text = StringheFunct.CercaStringa(133, _DatiGlobali.StringheGlobali, 103, true);
            lblIntermittenze.Text = StringheFunct.CercaStringa(133, _DatiGlobali.StringheGlobali, 104, true);

            lblRealTime.Text = StringheFunct.CercaStringa(316, _DatiGlobali.StringheGlobali, 115, true);
        }

        /// <summary>
        /// Applies the shared colour scheme to the main panel and both buttons, then repaints.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnRealtime);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Saves the line shown in the editor. For models other than the two checked strings,
        /// oldRow -1 means the relay line is shown, so it goes to RelePrg[0]. For the two checked
        /// models NacToStruct is always used, and it does nothing when oldRow is negative.
        /// </summary>
        public void FormToStruct()
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" &&
              _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
            {
                if (oldRow == -1)
                    ReleToStruct(0);
                else
                    NacToStruct(oldRow);
            }
            else
                NacToStruct(oldRow);
        }

        public void StructToForm()
        {
            // The serial number is converted with base arguments 10 and 16, and a shorter result
            // is left-padded with zeros to eight characters, e.g. "FF" becomes "000000FF".
            string SerialHexa = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SerialNumber.ToString(), 10, 16);
            SerialHexa = SerialHexa.PadLeft(8, '0');

            txtSn.Text = SerialHexa;

            try
            {
                // Only positions 0–7 are selected, matching the keys RiempiComboCabinetPosition
                // builds. Otherwise the combo stays on row 0, which is this module's own slot.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.Position >= 0 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.Position <= 7)
                    cmbPosition.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot.ToString() + "#" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.Position;

                lblCabinet.Text = "_Cabinet " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot.ToString();
            }
            catch (Exception ex) { }

            ckbEnrolled.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled);
            nudCanChannel.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].CanChannel;
            // Shows the module index one-based: _A[3] = 0 displays "1".
            cmbAddress.Text = (_A[3] + 1).ToString();
        }

        /// <summary>
        /// Stores the line index in both the editor's array and this copy, reloads the editor, then
        /// fills it from NacPrg[index]. An index outside NacPrg throws inside the try, and the
        /// exception is logged.
        /// </summary>
        private void StructToNac(int index)
        {
            try
            {
                comm_line._tipoCline = 1; // Tipo comuni nac
                comm_line._A[5] = index;
                _A[5] = index;
                comm_line.LoadComLinePrg();
                comm_line.StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[_A[5]].CommonLinePrg);
            }
            catch (Exception ex) { logger.Error(ex.Message); }
        }

        /// <summary>
        /// Mode 2 switches the editor to relay lines. Whatever index is passed, the editor is
        /// filled from RelePrg[0]; index only lands in _A[5].
        /// </summary>
        private void StructToRele(int index)
        {
            try
            {
                comm_line._tipoCline = 2; // Tipo comuni rele
                _A[5] = index;
                comm_line.LoadComLinePrg();
                comm_line.StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[0]);
            }
            catch (Exception ex) { logger.Error(ex.Message); }
        }

        /// <summary>
        /// Writes the editor back into NacPrg[oldRow] by reference; a negative oldRow, as when the
        /// relay line is shown, writes nothing.
        /// </summary>
        private void NacToStruct(int oldRow)
        {
            if (oldRow >= 0)
            {
                comm_line.FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[oldRow].CommonLinePrg);
                comm_line.ImpostaTipoNacToStruct();
            }
        }

        /// <summary>
        /// Lists addresses "1" to "16" for indices 0–15.
        /// </summary>
        private void RiempiComboAddress(ref ComboBox cmbAddress)
        {
            cmbAddress.Items.Clear();
            for (int i = 0; i < 16; i++) cmbAddress.Items.Add(Convert.ToString(i + 1));
        }

        /// <summary>
        /// Builds a two-column table: Indice holds the "Cabinet#Position" key and Descrizione holds
        /// the display text. The module's own slot is added first, so row 0 always exists and is
        /// selected at the end. Each of the 32 BoardInfo entries still 255 after the main form's
        /// search is treated as free. Entry y maps to cabinet y / 8 and position y % 8; e.g. y = 19
        /// gives cabinet 2, position 3, key "2#3".
        /// </summary>
        public void RiempiComboCabinetPosition(ref ComboBox cb)
        {
            DataSet combo = new DataSet();

            combo.Tables.Add();

            DataColumn col1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            combo.Tables[0].Columns.Add(col1);
            combo.Tables[0].Columns.Add(col2);

            object[] objRows = new object[2];

            byte[] BoardInfo = new byte[32];
            byte Cabinet, Position;

            //Prima inserisco me.
            for (byte k = 0; k < BoardInfo.Length; k++)
                BoardInfo[k] = 255;

            // The array starts as all 255; entries the main form leaves at 255 are listed below as
            // free slots.
            _Main.FindSlotPositionFree(ref BoardInfo);
            //Inserisco me stesso.							
            Cabinet = 255;
            Position = 255;

            objRows = new object[2];
            //Tupla Slot#Pos;
            objRows[0] = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot.ToString() + "#" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.Position).ToString();
            objRows[1] = "_Position " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.Position + " _Cabinet " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].BoardCfg.SLot;
            combo.Tables[0].Rows.Add(objRows);

            // Riempio
            for (byte y = 0; y < BoardInfo.Length; y++)
            {
                if (BoardInfo[y] == 255)
                {
                    if (y <= 7)
                    {
                        Cabinet = 0;
                        Position = y;

                        objRows = new object[2];

                        objRows[0] = Cabinet.ToString() + "#" + Position.ToString();
                        objRows[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        combo.Tables[0].Rows.Add(objRows);

                    }
                    else if (y > 7 && y <= 15)
                    {
                        Cabinet = 1;
                        Position = Convert.ToByte(y - 8);

                        objRows = new object[2];
                        objRows[0] = Cabinet.ToString() + "#" + Position.ToString();
                        objRows[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        combo.Tables[0].Rows.Add(objRows);
                    }
                    else if (y > 15 && y <= 23)
                    {
                        Cabinet = 2;
                        Position = Convert.ToByte(y - 16);

                        objRows = new object[2];
                        objRows[0] = Cabinet.ToString() + "#" + Position.ToString();
                        objRows[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        combo.Tables[0].Rows.Add(objRows);
                    }
                    else if (y > 23 && y <= 31)
                    {
                        Cabinet = 3;
                        Position = Convert.ToByte(y - 24);

                        objRows = new object[2];

                        objRows[0] = Cabinet.ToString() + "#" + Position.ToString();
                        objRows[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        combo.Tables[0].Rows.Add(objRows);
                    }
                }
            }

            // ValueMember is the key column, so the SelectedValue assigned in StructToForm is
            // matched against the "Cabinet#Position" strings.
            cb.DataSource = combo.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Uses the first selected item. SelectedIndexChanged also fires when the selection is
        /// cleared; num then stays -1 and nothing is saved or loaded. Otherwise the previous line
        /// is saved before the new one replaces it in the editor.
        /// </summary>
        private void lswObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView l = (ListView)sender;

            int num = -1;
            foreach (ListViewItem i in l.Items)
            {
                if (i.Selected) { num = i.Index; break; }
            }

            if (num >= 0)
            {
                if (oldRow >= 0)
                    NacToStruct(oldRow);

                oldRow = num;

                StructToNac(num);
            }
        }

        /// <summary>
        /// Opens the flash pattern dialog modally. The pattern field is passed by ref, so the
        /// dialog edits the structure in place. For other models, when oldRow is below 0 (relay
        /// line shown), the relay module's pattern is edited instead of the NAC module's.
        /// </summary>
        private void btnIntermittenze_Click(object sender, EventArgs e)
        {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
            {

                FormIntermittenze frmIntermittenze = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Pattern);
                frmIntermittenze._tipoCline = 1;
                frmIntermittenze.ShowDialog();
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
            {

                FormIntermittenze frmIntermittenze = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Pattern);
                frmIntermittenze._tipoCline = 1;
                frmIntermittenze.ShowDialog();
            }
            else
            {
                if (oldRow >= 0)
                {
                    FormIntermittenze frmIntermittenze = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].Pattern);
                    frmIntermittenze._tipoCline = 1;
                    frmIntermittenze.ShowDialog();
                }
                else
                {
                    FormIntermittenze frmIntermittenze = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].Pattern);
                    frmIntermittenze._tipoCline = 1;
                    frmIntermittenze.ShowDialog();
                }
            }
        }

        #region Eventi riordinati
        /// <summary>
        /// Restores the white background unless the picture's tag equals oldRow, so the selected
        /// line stays red. The relay tag "-1" matches oldRow -1 while the relay is shown.
        /// </summary>
        private void pcbNac_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            int indice = Convert.ToInt32(pb.Tag.ToString());
            if (oldRow != indice)
                pb.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
        }

        /// <summary>
        /// Any mouse movement over a picture turns it red; MouseLeave undoes this for unselected
        /// ones.
        /// </summary>
        private void pcbNac_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;

        }
        /// <summary>
        /// Clears the highlight on all nine pictures of both layouts.
        /// </summary>
        private void ResetButtonBackColor()
        {
            pcbNac1.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbNac2.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbNac3.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbNac4.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbNac1Compact.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbNac2Compact.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbNac3Compact.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbNac4Compact.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbRele1.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
        }
        /// <summary>
        /// Order matters: the line shown must be saved before StructToNac overwrites the editor. A
        /// shown NAC line goes back through NacToStruct. A shown relay line (rele 0) goes to
        /// RelePrg[0], and rele resets to -1. The tag, 0–3, then becomes the new oldRow and line
        /// index.
        /// </summary>
        private void pcbNac_Click(object sender, EventArgs e)
        {
            comm_line.CommonLinePrgDestroyed();
            ResetButtonBackColor();
            try
            {
                PictureBox pb = (PictureBox)sender;
                pb.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
            
                
                byte oldIndice = Convert.ToByte(pb.Tag.ToString());

                if (oldRow >= 0)
                {
                    NacToStruct(oldRow);
                    oldRow = oldIndice;
                }
                else
                {
                    oldRow = oldIndice;
                    if (rele >= 0)
                    {
                        ReleToStruct(rele);
                        rele = -1;
                    }
                }

                StructToNac(oldIndice);
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// The parameter is not used; the editor is always written into RelePrg[0].
        /// </summary>
        private void ReleToStruct(int oldRow)
        {
            comm_line.FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_A[3]].RelePrg[0]);
        }
        /// <summary>
        /// Saves the NAC line shown, then whitens its picture in whichever layout has it;
        /// Controls.Find returns an empty array when the name is absent. Setting oldRow to -1 and
        /// rele to 0 makes later clicks and FormToStruct save to the relay line.
        /// </summary>
        private void pcbRele1_Click(object sender, EventArgs e)
        {
            PictureBox pb = (PictureBox)sender;
            pb.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
                       

            if (oldRow >= 0)
            {
                NacToStruct(oldRow);

                if (this.Controls.Find("pcbNac" + Convert.ToString(oldRow + 1), true).Length != 0)
                {
                    pb = (PictureBox)Controls.Find("pcbNac" + Convert.ToString(oldRow + 1), true)[0];
                    pb.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
                    pb.Refresh();
                }
                if (this.Controls.Find("pcbNac" + Convert.ToString(oldRow + 1) + "Compact", true).Length != 0)
                {
                    pb = (PictureBox)Controls.Find("pcbNac" + Convert.ToString(oldRow + 1) + "Compact", true)[0];
                    pb.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
                    pb.Refresh();
                }
                oldRow = -1;
            }
            else
                oldRow = -1;

            rele = 0;
            StructToRele(0);
        }
        /// <summary>
        /// Last point at which edits reach the structure when the control goes away; skipped
        /// entirely when AggiornaStruttura is false.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
                NacToStruct(oldRow);
            }
            base.OnHandleDestroyed(e);
        }
        #endregion

        /// <summary>
        /// Passes the request straight to the main form.
        /// </summary>
        private void btnRealtime_Click(object sender, EventArgs e)
        {
            _Main.RealTime();
        }

        private void pnlLeft_Resize(object sender, EventArgs e)
        {
            // Below 1200 px of width, the line editor collapses into a single column and the
            // right-hand panel is hidden.
            // Mono lays the view out at the end of InitializeComponent, before the line editor exists.
            if (comm_line == null) return;
            // pnlMain fills the control, so its width follows the control's: the designer width
            // 1336 keeps two columns, while 1100 collapses to one.
            bool compact = pnlMain.Size.Width < 1200 ? true : false;
            comm_line.MoveAllToSingleCol(compact);
            flpRight.Visible = !compact;
            // Matches the input panel's height to the right column.
            comm_line.pnlIn.Height = flpRight.Height;
        }
    }
}
