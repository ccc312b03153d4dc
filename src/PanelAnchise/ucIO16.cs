/*
 * Edits the settings of one 16-line I/O module held in the shared RAM image, addressed by _A[0]
 * (cluster), _A[1] (node) and _A[3] (module). The constructor copies the address array and builds
 * a ucCommonLinePrg editor whose panels are hosted in pnlNacSettings and flpRight. On Load, the
 * module's board data fills the labels, and one of the sixteen picture boxes is marked as the
 * selected line. Clicking a picture box writes the open line back through NacToStruct before
 * StructToNac loads the new one. When the handle is destroyed, the open line is saved if
 * AggiornaStruttura is true.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using NLog;
using onvif.services;


namespace PanelAnchise
{
    public partial class ucIO16 : UserControl
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// When true, OnHandleDestroyed writes the edited line back into _Ram_Globale; set it to
        /// false to discard edits on close.
        /// </summary>
        public bool AggiornaStruttura = true;

        public FormMain _Main;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;

        private ucCommonLinePrg comm_line = new ucCommonLinePrg();
        /// <summary>
        /// Index (0..15) of the line currently loaded in comm_line; -1 means none, which
        /// NacToStruct treats as nothing to save.
        /// </summary>
        private int oldRow = -1;
        public int selectedIndex = 0;

        public ucIO16(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            // Copies the address into a new array, so the later writes to _A[5] change only this
            // control's copy and not the caller's array.
            _A = new int[A.Length];
            for (int c = 0; c < A.Length; c++) _A[c] = A[c];
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();
            // Replaces the placeholder editor created by the field initializer; its panels exist
            // only after this call, so docking them must follow it.
            comm_line = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main, true);
            comm_line._tipoCline = 3;
            pnlNacSettings.Controls.Add(comm_line.pnlGeneral);
            flpRight.Controls.Add(comm_line.pnlIn);
            comm_line.pnlGeneral.Dock = DockStyle.Fill;
            flpRight.Refresh();
            comm_line.Refresh();
        }


        private void ucModuleLoop_Load(object sender, EventArgs e)
        {
            StructToForm();
            RiempiComboCabinetPosition(ref cmbPosition);
            int selIndex = 0;

            // Takes the line from pubCommnLine.indice unless it is -1 or 255, and only if it is in
            // 0..15. Example: indice 20 leaves selIndex at 0 without consulting _A[8].
            if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255)
            {
                if ((_Main.pubCommnLine.indice >= 0) & (_Main.pubCommnLine.indice < 16))
                    selIndex = _Main.pubCommnLine.indice;
            }
            else
            {
                // Falls back to _A[8] when indice is -1 or 255, accepting 0..15 and otherwise
                // keeping 0.
                if (_A[8] >= 0)
                {
                    if ((_A[8] >= 0) & (_A[8] < 16)) selIndex = _A[8];
                }
            }
            // Picture boxes are named pcbIO1..pcbIO16 and tagged 0..15. For example, selIndex 4
            // finds pcbIO5, whose Tag is "4", so the click handlers see the same row number.
            PictureBox p = (PictureBox)(Controls.Find("pcbIO" + Convert.ToString(selIndex + 1), true)[0]);
            p.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
            p.Refresh();
            // oldRow must be set before StructToNac, which reads LinePrg[oldRow] rather than its
            // index argument.
            oldRow = selIndex;

            StructToNac(0, selIndex);
        }

        /// <summary>
        /// Label texts come from the global string table; only these five labels are translated
        /// here.
        /// </summary>
        private void ImpostaLingua()
        {
            lblSn.Text = StringheFunct.CercaStringa(137, _DatiGlobali.StringheGlobali, 100, true);
            lblPosition.Text = StringheFunct.CercaStringa(137, _DatiGlobali.StringheGlobali, 101, true);
            lblEnrolled.Text = StringheFunct.CercaStringa(137, _DatiGlobali.StringheGlobali, 102, true);
            lblAddress.Text = StringheFunct.CercaStringa(137, _DatiGlobali.StringheGlobali, 103, true);
            lblIntermittenze.Text = StringheFunct.CercaStringa(137, _DatiGlobali.StringheGlobali, 104, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this.pnlMain);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button1);
            this.Refresh();
            this.Invalidate();
        }

        public void FormToStruct()
        {
            NacToStruct(oldRow);
        }

        /// <summary>
        /// Publishes the line index in _A[5] for both this control and comm_line, reloads the line
        /// editor, then fills it from LinePrg[oldRow]. Any exception is logged and swallowed,
        /// leaving the editor as it was.
        /// </summary>
        private void StructToNac(int p, int index)
        {
            try
            {
                comm_line._A[5] = index;
                _A[5] = index;
                comm_line.LoadComLinePrg();
                comm_line.StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[oldRow]);
            }
            catch (Exception err)
            {
                logger.Error(err.Message);
            }
        }

        /// <summary>
        /// Copies the editor's values into LinePrg[oldRow] by reference; a negative row is ignored.
        /// </summary>
        private void NacToStruct(int oldRow)
        {
            if (oldRow >= 0)
            {
                comm_line.FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].LinePrg[oldRow]);
            }
        }

        public void StructToForm()
        {
            // The serial number is passed as decimal text through ConvertAny2Any with 10 and 16,
            // then left-padded with zeros to eight characters.
            string w_SerNum = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SerialNumber.ToString(), 10, 16);
            w_SerNum = w_SerNum.PadLeft(8, '0');
            txtSn.Text = w_SerNum;

            try
            {
                // Only positions 0..7 are applied; other values leave the combo unchanged. Load
                // later calls RiempiComboCabinetPosition, which rebinds this combo and selects its
                // first row.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.Position >= 0) & (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.Position <= 7)) cmbPosition.SelectedIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.Position;
                lblCabinet.Text = "_Cabinet " + _Ram_Globale.LanCluster[0].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot;
            }
            catch (Exception)
            {
            }

            ckbEnrolled.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled);
            // NumericUpDown throws if the value is outside its 0..255 range, and nothing here
            // catches that.
            nudCanChannel.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].CanChannel;
            // The displayed address is one-based: module index 0 shows "1".
            cmbAddress.Text = (_A[3] + 1).ToString();
        }

        /// <summary>
        /// Fills a combo with "cabinet#position" values. The first row is always the module's
        /// current slot and position, followed by every free slot.
        /// </summary>
        public void RiempiComboCabinetPosition(ref ComboBox cb)
        {
            DataSet d = new DataSet();
            d.Tables.Add();
            DataColumn c0 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn c1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            d.Tables[0].Columns.Add(c0);
            d.Tables[0].Columns.Add(c1);
            Object[] myArray = new Object[2];
            byte[] BoardPos = new byte[32];
            byte Cabinet, Position;

            // All 32 slots start at 0xFF; the entries still 0xFF after FindSlotPositionFree are
            // the ones listed as free.
            for (byte q = 0; q < BoardPos.Length; q++) BoardPos[q] = 0xFF;
            _Main.FindSlotPositionFree(ref BoardPos);
            Cabinet = 255; Position = 255;

            myArray = new Object[2];
            myArray[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot.ToString() + "#" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.Position.ToString();
            myArray[1] = "_Position " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.Position.ToString() + " _Cabinet " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].BoardCfg.SLot;
            d.Tables[0].Rows.Add(myArray);

            // Slot i maps to cabinet i / 8 and position i % 8. Example: i = 13 gives cabinet 1,
            // position 5, value "1#5".
            for (byte i = 0; i < BoardPos.Length; i++)
            {
                if (BoardPos[i] == 0xFF)
                {
                    if (i <= 7)
                    {
                        Cabinet = 0;
                        Position = i;
                        myArray = new Object[2];
                        myArray[0] = Cabinet.ToString() + "#" + Position.ToString();
                        myArray[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        d.Tables[0].Rows.Add(myArray);
                    }
                    else if ((i > 7) & (i <= 15))
                    {
                        Cabinet = 1;
                        Position = Convert.ToByte(i - 8);
                        myArray = new Object[2];
                        myArray[0] = Cabinet.ToString() + "#" + Position.ToString();
                        myArray[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        d.Tables[0].Rows.Add(myArray);
                    }
                    else if ((i > 15) & (i <= 23))
                    {
                        Cabinet = 2;
                        Position = Convert.ToByte(i - 16);
                        myArray = new Object[2];
                        myArray[0] = Cabinet.ToString() + "#" + Position.ToString();
                        myArray[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        d.Tables[0].Rows.Add(myArray);
                    }
                    else if ((i > 23) & (i <= 31))
                    {
                        Cabinet = 3;
                        Position = Convert.ToByte(i - 24);
                        myArray = new Object[2];
                        myArray[0] = Cabinet.ToString() + "#" + Position.ToString();
                        myArray[1] = "_Position " + Position.ToString() + " _Cabinet " + Cabinet.ToString();
                        d.Tables[0].Rows.Add(myArray);
                    }
                }
            }
            cb.DataSource = d.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Index 0 is the module's own current slot, added before the loop.
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Turns all sixteen line markers white; the click handler then marks the chosen one red.
        /// </summary>
        private void ResetButtonBackColor()
        {
            pcbIO1.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO2.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO3.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO4.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO5.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO6.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO7.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO8.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO9.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO10.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO11.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO12.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO13.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO14.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO15.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
            pcbIO16.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;
        }

        /// <summary>
        /// Hover highlight, shared by all sixteen picture boxes despite the name.
        /// </summary>
        private void pcbIO16_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox b = (PictureBox)sender;
            b.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
        }

        private void pcbNac_MouseLeave(object sender, EventArgs e)
        {
            PictureBox b = (PictureBox)sender;
            byte currRow = Convert.ToByte(b.Tag.ToString());
            // Leaves the marker red when it is the selected line, or when no line has been
            // selected yet (oldRow -1).
            if (oldRow != currRow && oldRow != -1) b.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_white;

        }

        private void pcbNac_Click(object sender, EventArgs e)
        {
            ResetButtonBackColor();
            PictureBox b = (PictureBox)sender;
            b.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_selected_red;
            byte currRow = Convert.ToByte(b.Tag.ToString());
            // The previous line is saved before oldRow changes; reversing these steps would write
            // the editor's contents into the newly clicked line.
            if (oldRow >= 0)
            {
                NacToStruct(oldRow);
            }
            oldRow = currRow;
            StructToNac(0, currRow);
        }


        private void btnIntermittenze_Click(object sender, EventArgs e)
        {
            // The module's Pattern is passed by reference, so the modal form edits the RAM image
            // directly; _tipoCline 3 matches the value given to comm_line.
            FormIntermittenze Form = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_A[3]].Pattern);
            Form._tipoCline = 3;
            Form.ShowDialog();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // FormToStruct already saves oldRow, so the open line is written twice with the same
            // editor values.
            if (AggiornaStruttura)
            {
                FormToStruct();
                NacToStruct(oldRow);
            }
            base.OnHandleDestroyed(e);
        }

        private void ucIO16_Resize(object sender, EventArgs e)
        {
            // Below 1200 px of panel width, the line editor is switched to one column and the
            // right-hand panel is hidden.
            bool singleColumn = (pnlMain.Size.Width < 1200);
            comm_line.MoveAllToSingleCol(singleColumn);
            flpRight.Visible = !singleColumn;
            // Keeps the editor's input panel as tall as flpRight after each resize.
            comm_line.pnlIn.Height = flpRight.Height;
        }
    }
}
