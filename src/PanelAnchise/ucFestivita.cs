using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace PanelAnchise
{
    public partial class ucFestivita : UserControl
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;

        private AnchiseSerialTcpSetting myCanale = new AnchiseSerialTcpSetting();

        public bool AggiornaStruttura = true; //Variabile che se settata a false impedisce che venga eseguito il codice FormToStruct()

        public globaldatatype _DatiGlobali = new globaldatatype();

        private int oldRow = -1; //Variabile utilizzata per recuperare l'indice dell'ultima selezione effettuata.

        private string viewMode = "_holiday";

        //Inizializzazione unit
        public  ucFestivita(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            //Inizializzazione degli oggetti di scambio
            _Ram_Globale = Ram_Globale;
            // _A[0] selects the LAN cluster and _A[1] the node. Every read and write of the
            // holidays goes through these two indices.
            _A = A;

            //Recupera i dati DatiGlobali
            _DatiGlobali = Main._DatiGlobali;

            // InitializeComponent must run before ImpostaLingua and ImpostaGrafica, which both use
            // the designer's controls.
            InitializeComponent();

            ImpostaLingua();

            ImpostaGrafica();
        }

        //Carico lo user control
        private void ucZone_Load(object sender, EventArgs e)
        {
            //Riempio la combo box Anno
            RiempiYear(cmbYear);

            //Riempio la combo box Mese
            RiempiMounth(cmbMounth);

            //Riempio la collectione delle festivita
            RiempiListFestivita(listViewHoliday);

            //Visualizzo l'elemento index = 0
            StructToFestivita(0);
           
            //Aggiungo il primo ussegno alla festivita
            oldRow = 0;

            // The view starts in "no selection" mode even though holiday 0 is loaded and oldRow is
            // 0, so holiday 0 is still written back on the next save.
            SetModeView();
        }

        //Imposta i colori di default i vari oggetti
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(pnlLeft);
            AnchiseGraphics.SetDefaultColor(listViewHoliday);
            AnchiseGraphics.SetDefaultColor(pnlFill);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);

            //Aggiorna lo Usercotrol
            this.Refresh();
            this.Invalidate();
        }

        private void ImpostaLingua()
        {
            // Labels come from string table 207, one id for each control, and are looked up from
            // _DatiGlobali, so the constructor must set _DatiGlobali before ImpostaLingua runs.
            lblDescrizione.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 101, true);
            lblDay.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 102, true);
            lblMounth.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 103, true);
            lblYear.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 104, true);
            ckbDomenica.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 105, true);
            ckbLunedi.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 106, true);
            ckbMartedi.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 107, true);
            ckbMercoledi.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 108, true);
            ckbGiovedi.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 109, true);
            ckbVenerdi.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 110, true);
            ckbSabato.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 111, true);
            lblEndurance.Text = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 113, true);

            ////Tabella "StringheGlobali" id "309", colonna "StrVal1"
            lblHolidayLegend.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 111, true);
        }
        //Aggiorno le modifiche effettuate sul comonente
        public void FormToStruct()
        {
            //Se impostato a false impedisce che venga eseguito il codice
            if (AggiornaStruttura == false) return;

            // oldRow is -1 while no holiday is open, so there is nothing to save.
            if (oldRow >= 0) FestivitaToStruct(oldRow);
        }
        
        //Riempio tutti gli oggetti della componente a partire dalla Struttura
        private void StructToFestivita(int index)
        {
            //Imposto il nome della festivita
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Label != null) txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Label;

            //Sposto la combo box nel campo indicato nella struttura
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Year != 255 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Year != 0)
                this.cmbYear.SelectedValue = Convert.ToString(2000 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Year);
            else
                this.cmbYear.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Year);

            //Chiamo l'evento per riempire i giorni del mese
            this.cmbYear_SelectionChangeCommitted(cmbYear, EventArgs.Empty);

            //Sposto la combo box nel campo indicato nella struttura
            this.cmbMounth.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Month);

            //Chiamo l'evento per riempire i giorni del mese
            this.cmbMounth_SelectionChangeCommitted(cmbMounth, EventArgs.Empty);

            //Sposto la combo box nel campo indicato nella struttura
            this.cmbDay.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Day);

            //Imposto gli Endurance
            nudEndurance.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Endurance;

            //Seleziono gli spunta flag con cui riempio il campo DayOfWeek nella struttura
            ckbDomenica.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Domenica, 0);
            // Each weekday has its own field, with its own bit from 0 (Sunday) to 6 (Saturday),
            // and the same bit numbers are used when writing back.
            ckbLunedi.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Lunedi, 1);
            ckbMartedi.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Martedi, 2);
            ckbMercoledi.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Mercoledi, 3);
            ckbGiovedi.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Giovedi, 4);
            ckbVenerdi.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Venerdi, 5);
            ckbSabato.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Sabato, 6);
        }

        //Riempio tutti gli oggetti della componente a aprtire dalla Struttura
        private void FestivitaToStruct(int index)
        {
            //Visualizzo il nome nella list view
            listViewHoliday.Items[index].Text = txtDescrizione.Text;

            //Recupero il nome delle festivita
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Label = txtDescrizione.Text;

            //Riempio il campo Day nella struttura con il valore della combo box
            if (cmbDay.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Day = Convert.ToByte(cmbDay.SelectedValue);

            //Riempio il campo Month nella struttura con il valore della combo box
            if (cmbMounth.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Month = Convert.ToByte(cmbMounth.SelectedValue);

            //Riempio il campo Year nella struttura con il valore della combo box
            if (cmbYear.SelectedValue != null) if (cmbYear.SelectedValue.ToString() != "255") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Year = Convert.ToByte(Convert.ToInt32(cmbYear.SelectedValue) - 2000); else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Year = Convert.ToByte(cmbYear.SelectedValue);
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Year = Convert.ToByte(cmbYear.SelectedValue);

            //Recupero gli endurance
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].Endurance = Convert.ToByte(nudEndurance.Text);

            //Preelevo il valore di tutti gli spunta flag e li inserisce nel campo DayOfWeek nella struttura
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Domenica = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Domenica, 0, ckbDomenica.Checked);
            // The weekday bit positions here must stay the same as the ones read in
            // StructToFestivita.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Lunedi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Lunedi, 1, ckbLunedi.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Martedi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Martedi, 2, ckbMartedi.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Mercoledi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Mercoledi, 3, ckbMercoledi.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Giovedi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Giovedi, 4, ckbGiovedi.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Venerdi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Venerdi, 5, ckbVenerdi.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Sabato = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[index].DayOfWeek.Sabato, 6, ckbSabato.Checked);
        }

        // Riempie la list view fetivita
        private void RiempiListFestivita(ListView lw)
        {
            // Pulisce tutte le righe
            lw.Items.Clear();

            // Riempi la riga con i valori della struttura
            for (int i = 0; i < 15; i++)
            {
                // 0 - Numero Festivita
                // 1 - Nome Festivita
                object[] riga = new object[2];

                // Holidays are shown with 1-based numbers, so slot 0 is shown as "001".
                int index = i + 1;

                riga[0] = index.ToString("000"); //Festivita numero
                // A holiday with no name is shown with the generic localized label followed by its
                // number, for example "… 003".
                if (string.IsNullOrEmpty(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[i].Label)) riga[1] = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 100, true) + " " + index.ToString("000");
                else riga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[i].Label;

                //Colora la intestazioni in base all"endurance
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Festivita[i].Endurance > 0) lw.Items.Add(riga[1].ToString(), 0);
                else lw.Items.Add(riga[1].ToString(), 1);
            }
        }

        //Riempie la combo box Day
        private void RiempiDay(ComboBox cb, int year, int month)
        {
            DataSet d = new DataSet();
            d.Tables.Add();
            //aggiungo la colonna indice
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            //aggiungo la colonna descrizione
            DataColumn ds = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            d.Tables[0].Columns.Add(dc);
            d.Tables[0].Columns.Add(ds);

            //aggiungo i valori di default
            Object[] default_row = new Object[2];
            default_row = new Object[2];
            // The first row always has the value "255" and the localized "any" text. The code that
            // stores a date relies on this value.
            default_row[0] = "255";
            default_row[1] = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 112, true);
            d.Tables[0].Rows.Add(default_row);

            // 255 (and 0) mean "any" year or month. DateTime.DaysInMonth throws for a month
            // outside 1–12, so those cases fall back to a fixed 31-day list. Example: year 2024
            // with month 2 gives days 1 to 29.
            if (Convert.ToInt32(year) != 255 && Convert.ToInt32(month) != 255 && Convert.ToInt32(year) != 0 && Convert.ToInt32(month) != 0)
            {
                //aggiungo i giorni in base all'anno e al mese
                for (int i = 1; i <= DateTime.DaysInMonth(year, month); i++)
                {
                    default_row = new Object[2];
                    default_row[0] = i;
                    default_row[1] = i;
                    d.Tables[0].Rows.Add(default_row);
                }
            }
            else
            {
                //aggiungo tutti i giorni da 1 a 31
                for (int i = 1; i <= 31; i++)
                {
                    default_row = new Object[2];
                    default_row[0] = i;
                    default_row[1] = i;
                    d.Tables[0].Rows.Add(default_row);
                }
            }
            // Binding a new table replaces the day list, so whatever day was selected before is no
            // longer kept.
            cb.DataSource = d.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        //Riempie la combo box Year
        private void RiempiYear(ComboBox cb)
        {
            DataSet d = new DataSet();
            d.Tables.Add();
            //aggiungo la colonna indice
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            //aggiungo la colonna descrizione
            DataColumn ds = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            d.Tables[0].Columns.Add(dc);
            d.Tables[0].Columns.Add(ds);

            //aggiungo i valori di default
            Object[] default_row = new Object[2];
            default_row = new Object[2];
            // The same "255" entry is used for "any year", so it matches the check in
            // FestivitaToStruct.
            default_row[0] = "255";
            default_row[1] = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 112, true);
            d.Tables[0].Rows.Add(default_row);

            //aggiungo tutti gli anni da 2016 a 2050
            for (int i = 2016; i < 2051; i++)
            {
                default_row = new Object[2];
                default_row[0] = i;
                default_row[1] = i;
                d.Tables[0].Rows.Add(default_row);
            }

            cb.DataSource = d.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        //Riempie la combo box Mounth
        private void RiempiMounth(ComboBox cb)
        {
            DataSet d = new DataSet();
            d.Tables.Add();
            //aggiungo la colonna indice
            DataColumn dc = new DataColumn("Indice", System.Type.GetType("System.String"));
            //aggiungo la colonna descrizione
            DataColumn ds = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            d.Tables[0].Columns.Add(dc);
            d.Tables[0].Columns.Add(ds);

            //aggiungo i valori di default
            Object[] default_row = new Object[2];
            default_row = new Object[2];
            // The "any month" entry is kept first, so a month of 255 can always be selected.
            default_row[0] = "255";
            default_row[1] = StringheFunct.CercaStringa(207, _DatiGlobali.StringheGlobali, 112, true);
            d.Tables[0].Rows.Add(default_row);

            //aggiungo tutti i mesi da 1 a 12
            for (int i = 1; i < 13; i++)
            {
                default_row = new Object[2];
                default_row[0] = i;
                // Month names follow the current culture, but the stored value is always the
                // number 1 to 12.
                default_row[1] = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i).ToString();
                d.Tables[0].Rows.Add(default_row);
            }

            cb.DataSource = d.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        //Reset Icon
        private void ResetIcon()
        {
            foreach (ListViewItem itm in listViewHoliday.Items)
            {
                // Image indices are 0 filled, 1 empty, 2 filled selected and 3 empty selected.
                // This resets each icon to its unselected form and keeps whether it is filled.
                itm.ImageIndex = itm.ImageIndex == 2 || itm.ImageIndex == 0 ? 0 : 1;
            }
        }

        // Modifica la visualizzazione quando nessun elemento della test list è selezionato 
        //  or
        // quanto invece almeno un elemento della test list è selezionato
        private void SetModeView()
        {
            // Any other viewMode value leaves both panels as they are.
            switch (viewMode)
            {
                case "_holiday":
                    pnHolidaysNoSelected.Visible = true;
                    pnlHolidaySettings.Visible = false;
                    break;
                case "_holiday_selected":
                    pnlHolidaySettings.Visible = true;
                    pnHolidaysNoSelected.Visible = false;
                    break;
            }
        }

        //Aggiorno la componente in base alla festivita selezionata
        private void listViewFestivita_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcon();

            //Recupero l'oggetto che ha scatenato l'evento
            ListView lw = (ListView)sender;

            //Imposto la modalità
            this.viewMode = "_holiday";

            //Se l'elemento é 0 abortisce
            if (lw.SelectedItems.Count <= 0)
            {
                // With the selection cleared, the row that was being edited is written back before
                // the editor is hidden; oldRow = -1 then marks that no row is open.
                FestivitaToStruct(oldRow);
                oldRow = -1;
                SetModeView();
                return;
            }

            // SelectedIndices holds only non-negative indices, so the next check does not take
            // effect once at least one item is selected.
            int index = lw.SelectedIndices[0];

            //Se l'elemento é 0 abortisce
            if (index < 0) { SetModeView(); return; }

            // The editor panel is shown only after a valid index has been found.
            this.viewMode = "_holiday_selected";

            //Salva la precedentemente selezionata
            if (oldRow >= 0)
            {
                // Save the row being left before loading the new one, because StructToFestivita
                // overwrites every editor control and unsaved edits would be lost.
                FestivitaToStruct(oldRow);

                //Reimposto il nuovo indice
                oldRow = index;
            }
            //Altrimenti lo imposta solo
            else oldRow = index;

            //Visualizza la nuova selezione
            StructToFestivita(index);

            SetModeView();
            return;
        }

        //Riempio la combo box del giorno quando viene cambiata quella del mese
        private void cmbYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //Abilito la select box del mese
            cmbMounth.Enabled = true;

            // Changing the year resets month and day to "any", because the set of valid days may
            // depend on the year.
            cmbMounth.SelectedValue = "255";
            cmbDay.SelectedValue = "255";
        }

        //Riempio la combo box del giorno quando viene cambiata quella del mese
        private void cmbMounth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //Abilito la select box del giorno
            cmbDay.Enabled = true;

            //Riempie la Combo di Days
            RiempiDay(cmbDay, Convert.ToInt32(cmbYear.SelectedValue), Convert.ToInt32(cmbMounth.SelectedValue));
        }

        //Evento che alla pressione viene richiamato in malniera sincrona mentre la selezione (evento click)
        //viene richiamata in undo thread asincrono. I cambiamenti fatti direttamente all'interno dell'evento Change
        //Impediscono il cambiamento alla page index
        private void listViewHoliday_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (ListViewItem itm in listViewHoliday.SelectedItems)
            {
                // Turns each selected item's icon into its selected form (filled becomes 2, empty
                // becomes 3).
                itm.ImageIndex = itm.ImageIndex == 2 || itm.ImageIndex == 0 ? 2 : 3;
            }

            // Focus is moved away from the list once the mouse is released.
            pnlHolidaySettings.Focus();
        }

        private void nudEndurance_ValueChanged(object sender, EventArgs e)
        {
            try 
            {
                // The icon shows whether the endurance is non-zero. SelectedItems[0] throws when
                // nothing is selected (for example while the controls are being filled), and that
                // case is only logged.
                listViewHoliday.SelectedItems[0].ImageIndex = nudEndurance.Value > 0 ? 2 : 3;
             }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }

        }

        /// <summary>
        /// Pending edits are written back when the handle is destroyed, unless AggiornaStruttura
        /// has been set to false.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Codice che gesici l'evendo chiusura del form
            if (AggiornaStruttura == true) FormToStruct();
            base.OnHandleDestroyed(e);
        }

        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the form goes through the same save path as destroying the handle.
            OnHandleDestroyed(new EventArgs());
        }
    }
}
