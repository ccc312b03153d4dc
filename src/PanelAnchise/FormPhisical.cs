using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Data;

namespace PanelAnchise
{
    /// <summary>
    /// Classe per la gestione dell'indirizzo fisico di un rilevatore
    /// </summary>
    public partial class FormPhisical : Form
    {
        // RAM locale
        globaldatatype _DatiGlobali;
        // RAM Globale
        Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public byte[] address;
        public byte LogicAdd = 0xFF;
        public bool setLogicAdd = false;
        public bool setLogicFather = false;
        public byte LogicAddSwap = 0xFF;


        /// <summary>
        /// Costruttore della classe
        /// </summary>
        /// <param name="SP_RAMGlobale">RAM globale di sistema</param>
        /// <param name="DatiGlobali">RAM Locale</param>
        /// <param name="A">Percorso redirezionamento</param>
        /// <param name="_LogicAdd">Indirizzo logico del device</param>
        public FormPhisical(ref Tag_RAM_Globale SP_RAMGlobale, globaldatatype DatiGlobali, int[] A, byte _LogicAdd)
        {
            InitializeComponent();
            _DatiGlobali = DatiGlobali;
            _Ram_Globale = SP_RAMGlobale;
            ImpostaGrafica();
            _A = A;
            LogicAdd = _LogicAdd;
            this.Icon = _Ram_Globale.Icona;
        }

        /// <summary>
        /// Metodo per la gestione della grafica della form
        /// </summary>
        public void ImpostaGrafica()
        {
            // Sfondo
            AnchiseGraphics.SetDefaultPanelColor(pnlMain);
            //Pulsanti
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);
            // Label
            lblMsg.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            lblMsg.Font = AnchiseGraphics.sydatro_font_style_l;
            // Refresh
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Metodo per la gestione dell'evento kepress di un campo
        /// </summary>
        /// <param name="sender">Control del campo</param>
        /// <param name="e">Informazioni keypress</param>
        private void txtFisico_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((!Char.IsDigit(e.KeyChar)) && e.KeyChar != 8
                && e.KeyChar != 'a' && e.KeyChar != 'b' && e.KeyChar != 'c' && e.KeyChar != 'd' && e.KeyChar != 'e' && e.KeyChar != 'f'
                && e.KeyChar != 'A' && e.KeyChar != 'B' && e.KeyChar != 'C' && e.KeyChar != 'D' && e.KeyChar != 'E' && e.KeyChar != 'F')
                e.Handled = true;
        }

        /// <summary>
        /// Metodo per la gestione dell'evento click del pulsante di conferma
        /// </summary>
        /// <param name="sender">Control del pulsante</param>
        /// <param name="e">Informazioni click del mouse</param>
        private void btOk_Click(object sender, EventArgs e)
        {
            // Nothing changes when the chosen address equals the current one, so confirming
            // without a new selection only closes the form.
            if(Convert.ToByte(cmbLogico.SelectedValue) != LogicAdd)
            {
                List<int> figli = new List<int>();//array per i figli
                // A slot counts as free only when its Enrolled flag is zero. Any non-zero value,
                // including the 16 written below, means the address is taken.
                if (IsFree(Convert.ToByte(cmbLogico.SelectedValue)))
                {
                    //se l'indirizzo è libero
                    this.address = new byte[1];
                    // The old address is kept here because LogicAdd is overwritten further down,
                    // but the old slot still has to be reset afterwards.
                    byte appoIndirizzo = LogicAdd;
                    // The device data is copied to the new address before the Enrolled flags
                    // change. Children are then looked up under the old address, which still
                    // matches their Father value at that point.
                    AggiornaStruct(LogicAdd, Convert.ToByte(cmbLogico.SelectedValue));
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].CommonLinePrg.Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToByte(cmbLogico.SelectedValue)].CommonLinePrg.Flags.Enrolled = 16;
                    // trovaFigli returns only enrolled devices. The moved device's old slot was
                    // just set to 0, so it cannot be listed as its own child.
                    trovaFigli(LogicAdd, ref figli);
                    foreach(int item in figli)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Father = Convert.ToByte(cmbLogico.SelectedValue);
                    }
                    // The caller reads address and LogicAdd after the form closes. On a move,
                    // address holds one entry: the new address.
                    LogicAdd = Convert.ToByte(cmbLogico.SelectedValue);
                    address[0] = LogicAdd;

                    // setLogicAdd is raised only for the Repeater and Mxp14 loop types. The swap
                    // branch below checks only Repeater.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (int)T_LoopPrg.apparecchiatura.Repeater)
                    {
                        setLogicAdd = true;
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (int)T_LoopPrg.apparecchiatura.Mxp14)
                    {
                        setLogicAdd = true;
                    }

                    // The old slot is reset to a fresh record with an empty label, so that no old
                    // data remains at the address just left.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[appoIndirizzo] = new T_LoopDevPrg();
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[appoIndirizzo].CommonLinePrg.Label = "";
                }
                else
                {  
                    //se l'indirizzo è occupato
                    this.address = new byte[2];
                    address[0] = Convert.ToByte(cmbLogico.SelectedValue);
                    address[1] = LogicAdd;

                    // The swap has three steps and uses a parking slot as temporary space: target to
                    // parking, mover to target, then parking to the mover's old address. The parking
                    // slot is 0, or the first free slot when the mover itself sits at 0. Each step
                    // re-points the children before the next step overwrites Father values.
                    byte temp = Convert.ToByte(cmbLogico.SelectedValue);
                    byte parcheggio = 0;
                    if (LogicAdd == 0)
                        for (byte c = 1; c < 241 && parcheggio == 0; c++)
                            if (IsFree(c))
                                parcheggio = c;
                    // First step: the device at the target address is parked in the parking slot,
                    // and its children are re-pointed to it.
                    AggiornaStruct(temp, parcheggio);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[temp].CommonLinePrg.Flags.Enrolled = 0;//disattivo la enrolled del device da switchare
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[parcheggio].CommonLinePrg.Flags.Enrolled = 16;//attivo la enrolled del device nell'indirizzo 0
                   trovaFigli(temp, ref figli);
                    foreach (int item in figli)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Father = parcheggio;
                    }

                    // Second step: the device being moved goes to the now-empty target address,
                    // and its children follow it.
                    AggiornaStruct(LogicAdd, Convert.ToByte(cmbLogico.SelectedValue));
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].CommonLinePrg.Flags.Enrolled = 0;//disattivo la enrolled del device dove switchare
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToByte(cmbLogico.SelectedValue)].CommonLinePrg.Flags.Enrolled = 16;//attivo la enrolled dove ho messo il device nel nuovo indirizzo
                    // This runs after the Father = parcheggio pass above. Children of the parked
                    // device already point to the parking slot, so they are not caught here.
                    trovaFigli(LogicAdd, ref figli);
                    foreach (int item in figli)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Father = Convert.ToByte(cmbLogico.SelectedValue);
                    }


                    // Third step: the parked device in the parking slot goes to the address the mover
                    // left, and its children are re-pointed from the parking slot to that address.
                    AggiornaStruct(parcheggio,LogicAdd);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[parcheggio].CommonLinePrg.Flags.Enrolled = 0;//disattivo la enrolled del device dove switchare
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].CommonLinePrg.Flags.Enrolled = 16;//attivo la enrolled del device nell'indirizzo 0
                    trovaFigli(parcheggio, ref figli);
                    foreach (int item in figli)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[item].Father = LogicAdd;
                    }
                    // LogicAdd is updated only after the third step, because that step still needs
                    // the old value as its destination.
                    LogicAdd = Convert.ToByte(cmbLogico.SelectedValue);

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (int)T_LoopPrg.apparecchiatura.Repeater)
                    {
                        setLogicAdd = true;
                    }

                    // The parking slot is cleared after use. Any data it held before the swap is not
                    // restored.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[parcheggio] = new T_LoopDevPrg();
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[parcheggio].CommonLinePrg.Label = "";
                }
            }
            this.Close();
        }

        /// <summary>
        /// Metodo per verificare se un indirizzo è libero
        /// </summary>
        /// <param name="p">Indirizzo da controllare</param>
        /// <returns>true/false</returns>
        private bool IsFree(byte p)
        {
            //ritorna la flag enrolled del device interessato
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[p].CommonLinePrg.Flags.Enrolled == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Metodo per trovare i figli di un apparecchiatura
        /// </summary>
        /// <param name="Padre">indirizzo logico del padre</param>
        /// <param name="figli">array di byte degli indirizzi dal figlio</param>
        public void trovaFigli(int Padre, ref List<int> figli)
        {
            // The list is cleared on every call, so one list can be reused across several lookups
            // in btOk_Click.
            figli.Clear();
            // Addresses 0 to 240 are scanned, which is the same range the address combo offers.
            for(int c=0;c< 241; c++)
            {
                if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].Father == Padre)
                    {
                        figli.Add(c);
                    }
                }
            }
        }


        /// <summary>
        /// Metodo per aggiornare la RAM globale dopo una variazione del logico
        /// </summary>
        /// <param name="LogicAdd">Logico attuale</param>
        /// <param name="logicNew">Logico nuovo</param>
        public void AggiornaStruct(byte LogicAdd, byte logicNew)
        {
            // Only Disegnato, X and Y are saved separately. They are restored onto logicNew after
            // the buffer round trip, so the drawing position travels with the device.
            T_LoopDevPrg AppoDevPrg = new T_LoopDevPrg() { CommonLinePrg = new T_CommonLinePrg(), MainSensitivity = new T_MainSensitivity(), SecondSensitivity = new T_SecondSensitivity(), Options = new T_OptionsLoopDevPrg() };
            
            // Riporto disegno, X e Y
            AppoDevPrg.Disegnato = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].Disegnato;
            AppoDevPrg.X = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].X;
            AppoDevPrg.Y = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].Y;

            // Indice per comporre i buffer
            byte[] appoBufferCommonLine = new byte[100];
            int indice = 0;

            // Whether the new common-line layout applies depends on the firmware signature and the
            // model of the node. The same flag has to be used for both encoding and decoding, or
            // the buffer would be read with a different layout than it was written with.
            bool isNewCommonLine = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom,_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO);

            // Decodificando il buffer riempio i parametri per la ram globale
            AnchiseComm.ScriviDevice(ref _Ram_Globale, ref appoBufferCommonLine, ref indice, 0, LogicAdd, Convert.ToByte(LogicAdd + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), isNewCommonLine);

            // Riporto tutto su LogicNew
            indice = 0;
            // Decoding the buffer writes the same data into the slot at logicNew. The source slot
            // is not cleared here; the callers reset it.
            AnchiseComm.leggiCOMMONLINE(ref _Ram_Globale, appoBufferCommonLine, ref indice, 0, logicNew, Convert.ToByte(logicNew + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), isNewCommonLine);

            // Riporto disegno, X e Y
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].Disegnato = AppoDevPrg.Disegnato;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].X = AppoDevPrg.X;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].Y = AppoDevPrg.Y;
        }

        /// <summary>
        /// Metodo richiamato al caricamento della form
        /// </summary>
        /// <param name="sender">Control della form</param>
        /// <param name="e">Informazioni di evento</param>
        private void FormPhisical_Load(object sender, EventArgs e)
        {
            ImpostaLingua();
            riempiComboLogici(ref cmbLogico);
            // This runs after the combo is filled, because SelectedValue can only match a row that
            // already exists.
            cmbLogico.SelectedValue = LogicAdd;
            // The parent selector is shown only on IOModule3 loops, and only when at least one
            // enrolled RISOLOOP device exists to choose from.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == (int)T_LoopPrg.apparecchiatura.IOModule3)
            {
                bool trovato = false;
                for (byte c = 0; c < 241; c++)//verifico se è presente un riso loop
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Flags.Enrolled != 0)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Type == (int)AppDecriptor.tipoApparecchi.RISOLOOP)
                        {
                            trovato = true;
                            break;
                        }
                    }
                }
                if (trovato)
                {
                    riempiComboFather3IO(ref cmbFather);
                    cmbFather.Visible = true;
                    lblFather.Visible = true;
                }
            }


        }

        /// <summary>
        /// Metodo per impostare le stringhe sui campi in base alla lingua selezionata
        /// </summary>
        private void ImpostaLingua()
        {
            btnOk.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 130, true);
            lblLogic.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
            btnCancel.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 131, true);
            lblFather.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 101, true);
        }

        /// <summary>
        /// Metodo per riempire la combo del logico
        /// </summary>
        /// <param name="cmb">Control combo</param>
        public void riempiComboLogici(ref ComboBox cmb)
        {
            // Creazione tabella di appoggio per la combo
            System.Data.DataSet cons_Tipo_Calib_Asp = new System.Data.DataSet();
            cons_Tipo_Calib_Asp.Tables.Add();
            DataColumn _id = new DataColumn("ID", Type.GetType("System.Int32"));
            DataColumn _logico = new DataColumn("Logico", Type.GetType("System.String"));
            cons_Tipo_Calib_Asp.Tables[0].Columns.Add(_id);
            cons_Tipo_Calib_Asp.Tables[0].Columns.Add(_logico);
            DataRow tipo = cons_Tipo_Calib_Asp.Tables[0].NewRow();
            // The current address is added as the first row and appears again in the 1 to 240
            // range. If the current address is 0, this first row is the only row for 0.
            tipo[0] = LogicAdd;
            tipo[1] = LogicAdd.ToString("000");
            cons_Tipo_Calib_Asp.Tables[0].Rows.Add(tipo);
            for (byte c = 1; c < 241; c++)
            {
                Object[] items = new Object[2];
                    items[0] = c;
                    items[1] = c.ToString("000");
                    cons_Tipo_Calib_Asp.Tables[0].Rows.Add(items);
            }
            cmb.DataSource = cons_Tipo_Calib_Asp.Tables[0];
            cmb.DisplayMember = "Logico";
            cmb.ValueMember = "ID";
        }

        /// <summary>
        /// Metodo richiamato al cambiamento di selezione dell'indirizzo
        /// </summary>
        /// <param name="sender">Control della combo</param>
        /// <param name="e">Informazioni di evento</param>
        private void cmbLogico_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Icon states: 0 means the current address is selected, 1 means the target is occupied
            // by another device (a swap), 2 means the target is free (a move). The Tag value is
            // read back on hover.
            int tipoIcona = 0;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToByte(cmbLogico.SelectedValue)].CommonLinePrg.Flags.Enrolled != 0)
            {
                if (Convert.ToByte(cmbLogico.SelectedValue) != LogicAdd)
                {
                    tipoIcona = 1;
                }
                else
                    tipoIcona = 0;
            }
            else
                tipoIcona = 2;
            switch (tipoIcona)
            {
                case 1:
                    pictureBox1.Image = imageList1.Images[1];
                    pictureBox1.Tag = 1;
                    lblMsg.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 128, true);
                    break;
                case 2:
                    pictureBox1.Image = imageList1.Images[0];
                    pictureBox1.Tag = 2;
                    lblMsg.Text = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 129, true);
                    break;
                default:
                    pictureBox1.Image = null;
                    pictureBox1.Tag = 0;
                    lblMsg.Text = "";
                    break;
            }
        }

        /// <summary>
        /// Espone una spiegazione in modo da aiutare l'utente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            if (pictureBox1.Tag != null)
            {
                // The Tag values were stored as ints, so they are compared through ToString
                // against the strings "1" and "2".
                if (pictureBox1.Tag.ToString() == "1")
                {
                    toolTip1.SetToolTip(pictureBox1, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 128, true));
                }
                else if (pictureBox1.Tag.ToString() == "2")
                {
                    toolTip1.SetToolTip(pictureBox1, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 129, true));
                }
            }
        }

        /// <summary>
        /// medoto per chiudere senza campo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Metodo per riempire la combo del 3io
        /// </summary>
        /// <param name="cmb">Control combo</param>
        public void riempiComboFather3IO(ref ComboBox cmb)
        {
            // Creo la lista
            List<byte> item3IO = new List<byte>();
            // These lists collect the parents already used by SIRENATARGET and OUTINDIRIZZABILE
            // devices. Father 255 means no parent and is skipped.
            List<byte> padriSirena = new List<byte>();
            List<byte> padriIndirizzabile = new List<byte>();
            for (byte c = 0; c < 241; c++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Type == (int)AppDecriptor.tipoApparecchi.RISOLOOP)
                    {
                        item3IO.Add(c);
                    }
                }
            }
            for (byte c = 0; c < 241; c++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Type == (int)AppDecriptor.tipoApparecchi.SIRENATARGET && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].Father != 255)
                    {
                        padriSirena.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].Father);
                    }
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Type == (int)AppDecriptor.tipoApparecchi.OUTINDIRIZZABILE && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].Father != 255)
                    {
                        padriIndirizzabile.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].Father);
                    }
                }
            }
            // Riempio la combo
            System.Data.DataSet cons_Tipo_Calib_Asp = new System.Data.DataSet();
            cons_Tipo_Calib_Asp.Tables.Add();
            DataColumn _id = new DataColumn("ID", Type.GetType("System.Int32"));
            DataColumn _logico = new DataColumn("Logico", Type.GetType("System.String"));
            cons_Tipo_Calib_Asp.Tables[0].Columns.Add(_id);
            cons_Tipo_Calib_Asp.Tables[0].Columns.Add(_logico);
            DataRow tipo = cons_Tipo_Calib_Asp.Tables[0].NewRow();
            // The row with ID 255 stands for no parent. Its text comes from formatting LogicAdd
            // with a localized format string.
            tipo[0] = 255;
            tipo[1] = this.LogicAdd.ToString(StringheFunct.CercaStringa(122,_DatiGlobali.StringheGlobali,132,true));
            cons_Tipo_Calib_Asp.Tables[0].Rows.Add(tipo);
            foreach (byte item in item3IO)
            {
                bool appoSirena = true;
                bool appoIndir = true;
                foreach (byte itemsirena in padriSirena)
                {
                    if (item == itemsirena)
                    {
                        appoSirena = false;
                        break;
                    }
                }
                foreach (byte itemindir in padriIndirizzabile)
                {
                    if (item == itemindir)
                    {
                        appoIndir = false;
                        break;
                    }
                }
                // A module is offered only if no device of the current device's type already uses
                // it, or if it is the current device's own parent. Devices of any other type get
                // no module rows.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[this.LogicAdd].CommonLinePrg.Type == (int)AppDecriptor.tipoApparecchi.SIRENATARGET)
                {
                    //sirenipresenti
                    if (appoSirena | (item == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[this.LogicAdd].Father))
                    {
                        Object[] items = new Object[2];
                        items[0] = item;
                        items[1] = item.ToString("000");
                        cons_Tipo_Calib_Asp.Tables[0].Rows.Add(items);
                    }
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[this.LogicAdd].CommonLinePrg.Type == (int)AppDecriptor.tipoApparecchi.OUTINDIRIZZABILE)
                {
                    if (appoIndir | (item == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[this.LogicAdd].Father))
                    {
                        Object[] items = new Object[2];
                        items[0] = item;
                        items[1] = item.ToString("000");
                        cons_Tipo_Calib_Asp.Tables[0].Rows.Add(items);
                    }
                }
            }
            cmb.DataSource = cons_Tipo_Calib_Asp.Tables[0];
            cmb.DisplayMember = "Logico";
            cmb.ValueMember = "ID";
            // The current parent is preselected. If it is not among the rows, nothing is selected.
            cmb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[this.LogicAdd].Father;
        }

        private void cmbFather_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This only records that the user changed the parent. The caller is expected to read
            // cmbFather and apply the change.
            setLogicFather = true;
        }

        private void FormPhisical_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Escape reaches the form even while a combo has focus, and it
            // behaves like Cancel.
            if (e.KeyChar == (char)Keys.Escape)
                btnCancel_Click(sender, e);
        }
    }
}
