/*
 * Edits the 32 timers and 5 periodic actions of one node in the shared RAM structure, hosts the
 * holidays editor, and polls the panel to colour timers by their live state. The Load handler
 * fills the lists and combos and loads a first timer. After that, every selection change saves the
 * row on screen with TimerToStruct or PeriodicToStruct and loads the new one with StructToTimer or
 * StructToPeriodic. oldRow and oldRowPeridcTimer track which row the form currently shows, and
 * viewMode plus SetModeView decide which panels are visible. In real-time mode RealTime opens a
 * channel, timer1 calls pollaPoint every 2 seconds, and SetRealTime recolours the list from the
 * reply.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTimer : UserControl
    {
        /// <summary>
        /// Shared NLog logger. Most failures while loading, saving or polling are written here and
        /// swallowed, so the UI keeps running, possibly with only part of a row applied.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        public FormMain _Main;
        /// <summary>
        /// Shared configuration store. Every read and write in this control goes through
        /// LanCluster[_A[0]] and its Nodo or CanaleNodo entry at _A[1], so both indices must be
        /// valid for the node being edited.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Two-element address: _A[0] selects the LanCluster entry and _A[1] the Nodo and
        /// CanaleNodo entry inside it. It is also passed on to ucFestivita and FormDialogAction.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Handed to AnchiseComm each time real-time mode starts. pollaPoint then overwrites the
        /// connection fields of _Comm._myCanale from the node's channel on every poll.
        /// </summary>
        private AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        private AnchiseSerialTcpSetting myCanale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// Created anew each time real-time mode is switched on and null until then. SetOFFRealTime
        /// and failed polls close it.
        /// </summary>
        private AnchiseComm _Comm;
        /// <summary>
        /// Bit mask for SetVisibilitaLegend: bit 0 shows the first legend entry and bit 1 the
        /// second, so 3 shows both.
        /// </summary>
        private byte legend = 3;
        /// <summary>
        /// When false, FormToStruct and OnHandleDestroyed leave the shared structure untouched and
        /// on-screen edits are dropped. OnHandleDestroyed also copies this value to the holidays
        /// control.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Holds the string table from which every localized text in this control is looked up.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Set by RealTime before its first poll, and cleared when that poll fails or when
        /// SetOFFRealTime runs. pollaPoint reads the timer registers only while it is true.
        /// </summary>
        private bool isInRealTimeMode = false;
        /// <summary>
        /// Created in the Load handler, so it is null before Load runs; FormToStruct checks for
        /// that.
        /// </summary>
        private ucFestivita ucHolidays = null;

        // Indice dell'ultima riga selezionata dal user (per salvataggio dati riga in RAM_Globale quando si cambia selezione o si esce da timer)
        private int oldRow = -1;
        /// <summary>
        /// Periodic counterpart of oldRow: the index (0 to 4) of the entry the periodic panel
        /// shows, or -1 when none is shown.
        /// </summary>
        private int oldRowPeridcTimer = -1;

        /// <summary>
        /// Layout that SetModeView applies: "_timer", "_timer_selected", "_periodics",
        /// "_periodics_selected", "_realtime" or "_holidays". The title buttons copy their Tag
        /// strings into it, so each button Tag must match one of the cases.
        /// </summary>
        private string viewMode = "_timer";

        /// <summary>
        /// Only stores references and builds, localizes and styles the controls. Data is loaded
        /// later by the Load handler, once the list and combo contents can be filled.
        /// </summary>
        public ucTimer(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, globaldatatype DatiGlobali)
        {
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Main = Main;
            _DatiGlobali = DatiGlobali;
            InitializeComponent();
            pnlHolidays.Refresh();
            // With legend at 3, both legend colour samples and their labels stay visible.
            SetVisibilitaLegend(legend);
            // Only the timer list gets double buffering; it is the one recoloured on every
            // real-time poll.
            ImpostaBuffer(listViewTimer);
            ImpostaLingua();
            ImpostaGrafica();
        }

        /// <summary>
        /// Order matters here. The minute, action, year and month combos must be filled before
        /// StructToTimer, which selects by index and by value. The minute combos built in
        /// InitializeComponent hold only 24 items, so a stored minute above 23 would otherwise be
        /// out of range.
        /// </summary>
        private void ucZone_Load(object sender, EventArgs e)
        {
            cmbOraStart1.SelectedIndex = 0;
            cmbOraStop1.SelectedIndex = 0;
            // The holidays editor is created here rather than in the constructor, so it receives
            // the same node address and shared store once the control is loading.
            ucHolidays = new ucFestivita(ref _Main, ref _Ram_Globale, _A);
            pnlHolidays.Controls.Add(ucHolidays);
            ucHolidays.Dock = DockStyle.Fill;

            RiempiListTimer();
            RiempiListPeriodics();

            RiempiComboMinuti(ref cmbMinStart1);
            RiempiComboMinuti(ref cmbMinStop1);
            RiempiComboMinuti(ref cmbMinStart2);
            RiempiComboMinuti(ref cmbMinStop2);

            RiempiAzione(ref cmbStartActionID);
            RiempiAzione(ref cmbStopActionID);
            RiempiYear(ref cmbYear);
            RiempiMounth(ref cmbMounth);

            // The starting timer comes from the main form's pubCommnLine.indice. Any value from 0
            // to 31 opens that timer, while -1, 255 or anything else outside the 32 timers falls
            // back to timer 0. For example, 12 loads list item 12 and 40 loads item 0.
            if ((_Main.pubCommnLine.indice != -1) & (_Main.pubCommnLine.indice != 255))
            {
                if ((_Main.pubCommnLine.indice >= 0) & (_Main.pubCommnLine.indice < 32))
                {
                    StructToTimer(_Main.pubCommnLine.indice);
                    // oldRow is set without selecting any list item. The first user selection
                    // therefore saves the form into this row before loading the chosen one.
                    oldRow = _Main.pubCommnLine.indice;
                }
                else
                {
                    StructToTimer(0);
                    oldRow = 0;
                }
            }
            else
            {
                StructToTimer(0);
                oldRow = 0;
            }

            // The periodic action combo is filled last; StructToPeriodic only reads it once a
            // periodic entry is selected.
            RiempiAzione(ref cmbPeriodicAction);
            // viewMode is still "_timer" here, so the timer list appears with the no-selection
            // panel beside it.
            SetModeView();
        }

        /// <summary>
        /// Replaces the placeholder texts set in InitializeComponent with entries from the global
        /// string table, looked up by section number and id. Both enrolled labels share id 117.
        /// </summary>
        private void ImpostaLingua()
        {
            lblDescrizione.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 101);
            lblFasciaStart1.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 102);
            lblFasciStop1.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 103);
            lblFasciaStart2.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 104);
            lblFasciaStop2.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 105);
            lblDay.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 106);
            lblMounth.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 107);
            lblYear.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 108);
            ckbDomenica.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 109);
            ckbLunedi.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 110);
            ckbMartedi.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 111);
            ckbMercoledi.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 112);
            ckbGiovedi.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 113);
            ckbVenerdi.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 114);
            ckbSabato.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 115);
            ckbFestivi.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 120);
            ckbNoFestivi.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 116);
            lblEnrolled.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 117);
            lblStartActionID.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 118);
            lblStopActionID.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 119);
            lblPeriodicAction.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 122);
            lblPeriodicEnrolled.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 117);
            ckblPeriodicNow.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 125);
            lblPeriodicPeriod.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 126);
            lblSelectTimer.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 100);
            lblPeriodicsLegend.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 101);
            lblBit1.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 128);
            lblBit2.Text = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 129);
            btnTimer.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 102);
            btnRealtime.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 103);
            btnPreriodiche.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 104);
            btnHolidays.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 105);
            lblLegend.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 106);
            lblLegendSelect.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 107);
            lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 108);
        }

        /// <summary>
        /// Applies the shared colours and button styles. btnPeriodicAction gets the primary style
        /// and then the secondary one, so wherever the two overlap the secondary style wins.
        /// btnTimer is not styled here and keeps its initial colours until ResetLoadButton
        /// recolours it.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultColor(pnlLeft);
            AnchiseGraphics.SetDefaultColor(listViewTimer);
            AnchiseGraphics.SetDefaultColor(listViewPeriodics);
            AnchiseGraphics.SetDefaultColor(pnlFill);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRealtime);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPreriodiche);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnHolidays);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClean);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnHide);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnStopActionID);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnStartActionID);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPeriodicAction);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnPeriodicAction);
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// DoubleBuffered is not public on ListView, so it is set through reflection on the
        /// instance's non-public property. This reduces flicker when many items are repainted at
        /// once.
        /// </summary>
        private void ImpostaBuffer(ListView lv)
        {
            var type = lv.GetType();
            var prop = type.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            prop.SetValue(lv, true, null);
        }

        /// <summary>
        /// Any type other than "_periodics" targets the timer list. Deselecting raises that list's
        /// SelectedIndexChanged, whose empty-selection branch saves the shown row, resets its row
        /// index and calls SetModeView. So this call also commits pending edits.
        /// </summary>
        private void ClearSelection(string type = "_timers")
        {
            var listView = listViewTimer;
            if (type == "_periodics") listView = listViewPeriodics;
            foreach (ListViewItem item in listView.SelectedItems)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Bit 0 of the mask drives the first colour sample and its label, bit 1 the second. For
        /// example, 1 shows only the first and 2 shows only the second.
        /// </summary>
        private void SetVisibilitaLegend(byte legend)
        {
            pnlBit1.Visible = AnchiseFunction.IsBitSet(legend, 0);
            lblBit1.Visible = AnchiseFunction.IsBitSet(legend, 0);
            pnlBit2.Visible = AnchiseFunction.IsBitSet(legend, 1);
            lblBit2.Visible = AnchiseFunction.IsBitSet(legend, 1);
        }

        /// <summary>
        /// Replaces the existing entries with 60 items, "00" to "59", so the selected index equals
        /// the minute. TimerToStruct stores that index directly and StructToTimer selects by it.
        /// The hour combos keep their 24 initial items, where the index likewise equals the hour.
        /// </summary>
        private void RiempiComboMinuti(ref ComboBox cb)
        {
            cb.Items.Clear();
            for (int i = 0, loopTo = 60 - 1; i <= loopTo; i++)
                cb.Items.Add(i.ToString("00"));
            cb.SelectedIndex = 0;
        }

        /// <summary>
        /// The first row has value "255" and the localized wildcard text; the rest have value and
        /// text equal to a year. Values land in a string column, so SelectedValue must be matched
        /// as "2024", not as the number 2024. StructToTimer converts the stored two-digit year into
        /// that form before selecting.
        /// </summary>
        private void RiempiYear(ref ComboBox cb)
        {
            var ds = new DataSet();
            ds.Tables.Add();
            var Indice = new global::System.Data.DataColumn("Indice", Type.GetType("System.String"));
            var Descrizione = new global::System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Indice);
            ds.Tables[0].Columns.Add(Descrizione);
            object[] m;
            m = new object[] { "255", StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 127) };
            ds.Tables[0].Rows.Add(m);
            // loopTo is 2050 and the bound is inclusive, giving 35 year rows, 2016 to 2050.
            for (int i = 2016, loopTo = 2051 - 1; i <= loopTo; i++)
            {
                m = new object[] { i, i };
                ds.Tables[0].Rows.Add(m);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Same layout as RiempiYear: the "255" wildcard, then values 1 to 12 shown with the
        /// current culture's month names. For example, value "3" shows the third month's name.
        /// </summary>
        private void RiempiMounth(ref ComboBox cb)
        {
            var ds = new DataSet();
            ds.Tables.Add();
            var Indice = new global::System.Data.DataColumn("Indice", Type.GetType("System.String"));
            var Descrizione = new global::System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Indice);
            ds.Tables[0].Columns.Add(Descrizione);
            object[] m;
            m = new object[] { "255", StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 127) };
            ds.Tables[0].Rows.Add(m);
            for (int i = 1, loopTo = 13 - 1; i <= loopTo; i++)
            {
                m = new object[] { i, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i).ToString() };
                ds.Tables[0].Rows.Add(m);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// The list always starts with the "255" wildcard. Real day counts are used only when both
        /// year and month are real values, neither 255 nor 0. For example, 2024 and 2 give 29 days,
        /// while a wildcard year or month gives 31, so every day number stays selectable.
        /// </summary>
        private void RiempiDay(ref ComboBox cb, int year, int month)
        {
            var ds = new DataSet();
            ds.Tables.Add();
            var Indice = new global::System.Data.DataColumn("Indice", Type.GetType("System.String"));
            var Descrizione = new global::System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Indice);
            ds.Tables[0].Columns.Add(Descrizione);
            object[] m;
            m = new object[] { "255", StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 127) };
            ds.Tables[0].Rows.Add(m);

            // Metto il tipo *  quando la year e mounth = 255
            if (Convert.ToInt32(year) != 255 && Convert.ToInt32(month) != 255 && Convert.ToInt32(year) != 0 && Convert.ToInt32(month) != 0)
            {
                for (int i = 1, loopTo = DateTime.DaysInMonth(year, month); i <= loopTo; i++)
                {
                    m = new object[] { i, i };
                    ds.Tables[0].Rows.Add(m);
                }
            }
            else
            {
                for (int i = 1; i <= 31; i++)
                {
                    m = new object[] { i, i };
                    ds.Tables[0].Rows.Add(m);
                }
            }

            // Setting a new DataSource replaces the whole list, so the previous day selection is
            // lost. Callers must select the day after this runs.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Image indices follow the image lists: 0 is filled (enabled), 1 is empty (disabled), and
        /// 2 and 3 are their selected variants. Every item goes back to its unselected form and
        /// keeps its enabled or disabled look, so 2 becomes 0 and 3 becomes 1. The MouseUp handlers
        /// do the reverse for selected items.
        /// </summary>
        private void ResetIcon(string type = "_timers")
        {
            var listView = listViewTimer;
            if (type == "_periodics") listView = listViewPeriodics;

            foreach (ListViewItem item in listView.Items)
            {
                // disattvato con icona
                if ((item.ImageIndex == 2) | (item.ImageIndex == 0))
                    item.ImageIndex = 0;
                else
                    item.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Puts all four title buttons in the secondary colour; SetModeView then highlights the
        /// button for the current view.
        /// </summary>
        private void ResetLoadButton()
        {
            btnTimer.BackColor = AnchiseGraphics.praesidia_color_secondary;
            btnPreriodiche.BackColor = AnchiseGraphics.praesidia_color_secondary;
            btnHolidays.BackColor = AnchiseGraphics.praesidia_color_secondary;
            btnRealtime.BackColor = AnchiseGraphics.praesidia_color_secondary;
        }

        private void SetModeView()
        {
            // Any view change leaves real-time mode, so status colours never stay on screen in
            // another view. Pressing real time again is left to RealTime, which turns it off.
            if (isInRealTimeMode && viewMode != "_realtime") SetOFFRealTime();
            ResetLoadButton();
            // The panels inside pnlLeft are all docked Fill over the same area, so each case hides
            // the ones it does not want. A mode string with no matching case leaves every panel as
            // it was and no button highlighted.
            switch (viewMode ?? "")
            {
                case "_timer":
                    {
                        pnlTimer.Visible = true;
                        pnlNoSelect.Visible = true;
                        listViewTimer.Visible = true;
                        pnlLegend.Visible = false;
                        pnlHolidays.Visible = false;
                        pnlAzioniPeriodiche.Visible = false;
                        pnlTimerSettings.Visible = false;
                        listViewPeriodics.Visible = false;
                        pnlPeriodicsNoSelected.Visible = false;
                        btnTimer.BackColor = AnchiseGraphics.praesidia_btn_color_selected;
                        break;
                    }

                case "_timer_selected":
                    {
                        pnlTimer.Visible = true;
                        pnlTimerSettings.Visible = true;
                        listViewTimer.Visible = true;
                        pnlHolidays.Visible = false;
                        pnlAzioniPeriodiche.Visible = false;
                        pnlNoSelect.Visible = false;
                        listViewPeriodics.Visible = false;
                        pnlPeriodicsNoSelected.Visible = false;
                        btnTimer.BackColor = AnchiseGraphics.praesidia_btn_color_selected;
                        break;
                    }

                case "_periodics":
                    {
                        pnlTimer.Visible = true;
                        listViewPeriodics.Visible = true;
                        pnlPeriodicsNoSelected.Visible = true;
                        listViewTimer.Visible = false;
                        pnlLegend.Visible = false;
                        pnlHolidays.Visible = false;
                        pnlAzioniPeriodiche.Visible = false;
                        pnlNoSelect.Visible = false;
                        pnlTimerSettings.Visible = false;
                        btnPreriodiche.BackColor = AnchiseGraphics.praesidia_btn_color_selected;
                        break;
                    }

                case "_periodics_selected":
                    {
                        pnlTimer.Visible = true;
                        pnlAzioniPeriodiche.Visible = true;
                        listViewPeriodics.Visible = true;
                        pnlLegend.Visible = false;
                        listViewTimer.Visible = false;
                        pnlHolidays.Visible = false;
                        pnlNoSelect.Visible = false;
                        pnlTimerSettings.Visible = false;
                        pnlPeriodicsNoSelected.Visible = false;
                        btnPreriodiche.BackColor = AnchiseGraphics.praesidia_btn_color_selected;
                        break;
                    }

                case "_realtime":
                    {
                        pnlTimer.Visible = true;
                        pnlLegend.Visible = true;
                        listViewTimer.Visible = true;
                        pnlHolidays.Visible = false;
                        pnlAzioniPeriodiche.Visible = false;
                        pnlNoSelect.Visible = false;
                        pnlTimerSettings.Visible = false;
                        listViewPeriodics.Visible = false;
                        pnlPeriodicsNoSelected.Visible = false;
                        btnRealtime.BackColor = AnchiseGraphics.praesidia_btn_color_selected;
                        break;
                    }

                // Only the outer panels are swapped here. The panels inside pnlTimer keep their
                // state until another mode shows pnlTimer and sets them again.
                case "_holidays":
                    {
                        pnlTimer.Visible = false;
                        pnlHolidays.Visible = true;
                        btnHolidays.BackColor = AnchiseGraphics.praesidia_btn_color_selected;
                        break;
                    }
            }
        }

        /// <summary>
        /// In the shown wiring, only the four first-band combos carry Tag "1" and this handler, so
        /// fascia arrives as "1". Controls.Find searches the whole control tree by name, and [0]
        /// takes the first match. Times become minutes after midnight, for example 08:30 gives 8 ×
        /// 60 + 30 = 510. A stop earlier than the start is raised to the start.
        /// </summary>
        public void ImpostaFascia(string fascia)
        {
            ComboBox _cbx;
            int btStart, btStop;
            _cbx = (ComboBox)Controls.Find("cmbOraStart" + fascia, true)[0];
            btStart = Convert.ToInt32(_cbx.SelectedItem.ToString()) * 60;
            _cbx = (ComboBox)Controls.Find("cmbMinStart" + fascia, true)[0];
            btStart = btStart + Convert.ToInt32(_cbx.SelectedItem.ToString());
            _cbx = (ComboBox)Controls.Find("cmbOraStop" + fascia, true)[0];
            btStop = Convert.ToInt32(_cbx.SelectedItem.ToString()) * 60;
            _cbx = (ComboBox)Controls.Find("cmbMinStop" + fascia, true)[0];
            btStop = btStop + Convert.ToInt32(_cbx.SelectedItem.ToString());
            if (btStop < btStart)
                btStop = btStart;
        }

        /// <summary>
        /// Five fixed entries, each shown as a localized prefix plus a 1-based number. The icon is
        /// 1 (empty) when the whole Flag.Enabled byte is 0, and 0 (filled) otherwise;
        /// StructToPeriodic tests only bit 0 of the same byte.
        /// </summary>
        private void RiempiListPeriodics()
        {
            listViewPeriodics.BeginUpdate();
            listViewPeriodics.Items.Clear();
            for (var i = 0; i <= 4; i++) // ***** lunghezza fissa delle periodiche
            {
                var items = new object[2];
                items[0] = i.ToString("000");
                items[1] = global::PanelAnchise.StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 121) + " " + (i + 1).ToString();
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[i].Flag.Enabled == 0)
                    listViewPeriodics.Items.Add(items[1].ToString(), 1);
                else
                    listViewPeriodics.Items.Add(items[1].ToString(), 0);
            }

            listViewPeriodics.EndUpdate();
        }

        /// <summary>
        /// 32 fixed entries whose list index equals the timer index. StructToTimer, TimerToStruct,
        /// SetOFFRealTime and SetRealTime all rely on that mapping.
        /// </summary>
        private void RiempiListTimer()
        {
            listViewTimer.BeginUpdate();
            listViewTimer.Items.Clear();
            for (var i = 0; i <= 32 - 1; i++) // ***** lunghezza fissa dei timer
            {
                var items = new object[2];
                int g = i + 1;
                items[0] = g.ToString("000");
                // A null or empty label falls back to the localized default plus the 3-digit
                // 1-based number. For example, timer index 4 shows the default text followed by
                // "005".
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].Label is object)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].Label != "")
                    {
                        items[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].Label;
                    }
                    else
                    {
                        items[1] = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 100) + " " + g.ToString("000");
                    }
                }
                else
                    items[1] = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 100) + " " + g.ToString("000");
                // The icon is 1 (empty) when DayOfWeek.Enabled is 0, and 0 (filled) otherwise.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].DayOfWeek.Enabled == 0)
                    listViewTimer.Items.Add(items[1].ToString(), 1);
                else
                    listViewTimer.Items.Add(items[1].ToString(), 0);
            }

            listViewTimer.EndUpdate();
        }

        /// <summary>
        /// The first row, value "65535", stands for "no action", and btnActionID_Click refuses to
        /// open the editor for it. Then come 100 rows whose value is the 0-based action index and
        /// whose text is the label plus a 1-based number. For example, index 4 labelled "Door"
        /// shows "Door (5)".
        /// </summary>
        public void RiempiAzione(ref ComboBox cb)
        {
            var ds = new DataSet();
            ds.Tables.Add();
            var Indice = new global::System.Data.DataColumn("Indice", Type.GetType("System.String"));
            var Descrizione = new global::System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(Indice);
            ds.Tables[0].Columns.Add(Descrizione);
            object[] m;
            // Sostituito 0 con 65535 per valore non valido.
            m = new object[] { "65535", StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 123) };
            ds.Tables[0].Rows.Add(m);
            for (int i = 0, loopTo = 100 - 1; i <= loopTo; i++)
            {
                m = new object[] { i, "" };
                // Actions whose What field is 255 get an extra localized prefix before their
                // label. The list is always read from ActionOfAction[0].
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What == 255)
                {
                    m[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112) + " ";
                }
                m[1] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label + " (" + Convert.ToString(i + 1) + ")";
                ds.Tables[0].Rows.Add(m);
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Writes whatever is on screen back into the shared structure: the shown timer row, the
        /// shown periodic row and the holidays control, each only if present.
        /// </summary>
        public void FormToStruct()
        {
            if (AggiornaStruttura == false)
                return;
            if (oldRow >= 0)
                TimerToStruct(oldRow);
            if (oldRowPeridcTimer >= 0)
                PeriodicToStruct(oldRowPeridcTimer);
            if (ucHolidays != null)
                ucHolidays.FormToStruct();
        }

        /// <summary>
        /// Items[index] throws for an index outside the 32 items, which lands in the catch before
        /// any field has changed.
        /// </summary>
        private void StructToTimer(int index)
        {
            try
            {
                var item = listViewTimer.Items[index];
                var tim = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index];
                if (tim.Label is object) txtDescrizione.Text = tim.Label;
                // The stored year is an offset from 2000, so 24 selects "2024". The values 255 and
                // 0 are passed through unchanged.
                if (tim.Year != 255 && tim.Year != 0)
                    cmbYear.SelectedValue = Convert.ToString(2000 + tim.Year);
                else
                    cmbYear.SelectedValue = Convert.ToString(tim.Year);
                cmbMounth.SelectedValue = Convert.ToString(tim.Month);
                // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
                // handler is called by hand to rebuild the day list for the loaded year and month.
                // The year must therefore be set before this call and the day after it.
                cmbMounth_SelectionChangeCommitted(cmbMounth, EventArgs.Empty);
                cmbDay.SelectedValue = Convert.ToString(tim.Day);
                // Stored hours and minutes are used directly as indices into the 0-based "00"
                // lists. An out-of-range value throws, and the catch leaves all later fields
                // unloaded.
                cmbOraStart1.SelectedIndex = tim.Fascia1.OraStart;
                cmbMinStart1.SelectedIndex = tim.Fascia1.MinStart;
                cmbOraStop1.SelectedIndex = tim.Fascia1.OraStop;
                cmbMinStop1.SelectedIndex = tim.Fascia1.MinStop;
                cmbOraStart2.SelectedIndex = tim.Fascia2.OraStart;
                cmbMinStart2.SelectedIndex = tim.Fascia2.MinStart;
                cmbOraStop2.SelectedIndex = tim.Fascia2.OraStop;
                cmbMinStop2.SelectedIndex = tim.Fascia2.MinStop;
                // This must come before the day boxes. If the toggle changes,
                // ckbEnrolled_CheckedChanged sets every day box to the toggle's value, and the
                // lines below then restore the stored days.
                ckbEnrolled.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Enabled, 0);
                // Each day field is tested at its own bit position, from Domenica at bit 0 up to
                // Festivi at bit 7, while NoFestivo and Enabled use bit 0. TimerToStruct writes
                // the same positions.
                ckbDomenica.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Domenica, 00);
                ckbLunedi.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Lunedi, 01);
                ckbMartedi.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Martedi, 2);
                ckbMercoledi.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Mercoledi, 3);
                ckbGiovedi.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Giovedi,4);
                ckbVenerdi.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Venerdi, 5);
                ckbSabato.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Sabato, 6);
                ckbFestivi.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.Festivi, 7);
                ckbNoFestivi.Checked = AnchiseFunction.IsBitSet(tim.DayOfWeek.NoFestivo, 0);
                // Action ids are matched as strings against the Indice column, so a stored 65535
                // selects the no-action row.
                cmbStartActionID.SelectedValue = Convert.ToString(tim.StartActionId);
                cmbStopActionID.SelectedValue = Convert.ToString(tim.StopActionId);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reverse of StructToTimer. It also renames the list item, so an edited label shows in the
        /// list at once.
        /// </summary>
        private void TimerToStruct(int index)
        {
            try
            {
                listViewTimer.Items[index].Text = txtDescrizione.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Label = txtDescrizione.Text;
                // Day and month values are strings such as "255" or "14", converted straight to
                // bytes.
                if (cmbDay.SelectedValue is object) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Day = Convert.ToByte(cmbDay.SelectedValue);
                if (cmbMounth.SelectedValue is object) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Month = Convert.ToByte(cmbMounth.SelectedValue);
                // A real year is stored as an offset from 2000, so "2024" becomes 24, while "255"
                // stays 255. With nothing selected, Convert.ToByte(null) yields 0.
                if (cmbYear.SelectedValue is object)
                    if (cmbYear.SelectedValue.ToString() != "255")
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Year = Convert.ToByte(Convert.ToInt32(cmbYear.SelectedValue) - 2000);
                    else
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Year = Convert.ToByte(cmbYear.SelectedValue);
                else
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Year = Convert.ToByte(cmbYear.SelectedValue);
                // These guards skip combos with no selection (index -1) and leave the stored value
                // unchanged.
                if (cmbOraStart1.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia1.OraStart = Convert.ToByte(cmbOraStart1.SelectedIndex);
                if (cmbMinStart1.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia1.MinStart = Convert.ToByte(cmbMinStart1.SelectedIndex);
                if (cmbOraStop1.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia1.OraStop = Convert.ToByte(cmbOraStop1.SelectedIndex);
                if (cmbMinStop1.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia1.MinStop = Convert.ToByte(cmbMinStop1.SelectedIndex);
                if (cmbOraStart2.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia2.OraStart = Convert.ToByte(cmbOraStart2.SelectedIndex);
                if (cmbMinStart2.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia2.MinStart = Convert.ToByte(cmbMinStart2.SelectedIndex);
                if (cmbOraStop2.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia2.OraStop = Convert.ToByte(cmbOraStop2.SelectedIndex);
                if (cmbMinStop2.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].Fascia2.MinStop = Convert.ToByte(cmbMinStop2.SelectedIndex);
                if (cmbStartActionID.SelectedValue is object) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].StartActionId = Convert.ToUInt16(cmbStartActionID.SelectedValue);
                if (cmbStopActionID.SelectedValue is object) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].StopActionId = Convert.ToUInt16(cmbStopActionID.SelectedValue);
                // SetBit changes only the named bit and keeps the other bits of each byte.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Domenica = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Domenica, 0, ckbDomenica.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Lunedi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Lunedi, 1, ckbLunedi.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Martedi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Martedi, 2, ckbMartedi.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Mercoledi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Mercoledi, 3, ckbMercoledi.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Giovedi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Giovedi, 4, ckbGiovedi.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Venerdi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Venerdi, 5, ckbVenerdi.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Sabato = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Sabato, 6, ckbSabato.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Festivi = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Festivi, 7, ckbFestivi.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.NoFestivo = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.NoFestivo, 0, ckbNoFestivi.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Enabled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[index].DayOfWeek.Enabled, 0, ckbEnrolled.Checked);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Loads a periodic entry only if bit 0 of its Flag.Enabled is set. Otherwise the panel
        /// shows the no-action row with zeros, whatever else is stored.
        /// </summary>
        private void StructToPeriodic(int index)
        {
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[index].Flag.Enabled, 0))
            {
                cmbPeriodicAction.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[index].ActionIdx);
                ckbPeriodicEnrolled.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[index].Flag.Enabled, 0);
                // The Now box first follows Delay > 0, and its handler is also called by hand for
                // the case where Checked did not change. It is then overwritten by bit 1 of
                // Flag.Now. Period and delay are written last, after any handler run that zeroed
                // the delay, so the stored delay is what shows.
                ckblPeriodicNow.Checked = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[index].Delay > 0;
                ckblPeriodicNow_CheckedChanged(ckblPeriodicNow, EventArgs.Empty);
                ckblPeriodicNow.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[index].Flag.Now, 1);
                nudlblPeriodicPeriod.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[index].Period;
                nudPeriodicDelay.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[index].Delay;
            }
            else
            {
                // Unchecking the enrolled toggle raises its handler, which disables the periodic
                // settings panel.
                cmbPeriodicAction.SelectedValue = "65535";
                ckbPeriodicEnrolled.Checked = false;
                ckblPeriodicNow_CheckedChanged(ckblPeriodicNow, EventArgs.Empty);
                ckblPeriodicNow.Checked = false;
                nudlblPeriodicPeriod.Value = 0M;
                nudPeriodicDelay.Value = 0M;
            }
        }

        /// <summary>
        /// The parameter is the periodic entry index, 0 to 4; it hides the oldRow field of timers
        /// inside this method.
        /// </summary>
        private void PeriodicToStruct(int oldRow)
        {
            if (ckbPeriodicEnrolled.Checked)
            {
                if (cmbPeriodicAction.SelectedValue is object) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].ActionIdx = Convert.ToUInt16(cmbPeriodicAction.SelectedValue);
                // This branch runs only while the toggle is checked, so bit 0 always ends up set
                // here.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Flag.Enabled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Flag.Enabled, 0, ckbPeriodicEnrolled.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Flag.Now = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Flag.Now, 1, ckblPeriodicNow.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Period = Convert.ToUInt16(nudlblPeriodicPeriod.Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Delay = Convert.ToUInt16(nudPeriodicDelay.Value);
            }
            else
            {
                // A disabled entry is wiped to zeros, ActionIdx included. StructToPeriodic ignores
                // ActionIdx when bit 0 is clear, so this 0 never reaches the combo.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].ActionIdx = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Flag.Enabled = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Flag.Now = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Period = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicAction[oldRow].Delay = 0;
            }
        }

        /// <summary>
        /// Toggles real-time mode: the first call connects and starts polling, and a call while it
        /// is active tears it down.
        /// </summary>
        public void RealTime()
        {
            try
            {
                if (!isInRealTimeMode)
                {
                    // Set before the first poll, because pollaPoint reads the registers only while
                    // this flag is true.
                    isInRealTimeMode = true;
                    _Comm = new AnchiseComm(_Canale);
                    // On success timer1 repeats the poll every 2000 ms. On failure the flag is
                    // reset, the disconnected text and image are shown, and the hint and arrow are
                    // hidden.
                    if (pollaPoint())
                    {
                        timer1.Enabled = true;
                        lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 109);
                        lblLegendSelect.Visible = true;
                        pictureBox2.Visible = true;
                        pbLogoLegend.BackgroundImage = PanelAnchise.Properties.Resources.previdia_connected;
                    }
                    else
                    {
                        isInRealTimeMode = false;
                        lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 110);
                        lblLegendSelect.Visible = false;
                        pictureBox2.Visible = false;
                        pbLogoLegend.BackgroundImage = PanelAnchise.Properties.Resources.previdia_unconnected;
                    }
                }
                else
                {
                    // SetOFFRealTime already clears the item colours, stops the timer and closes
                    // the channel before the lines below.
                    SetOFFRealTime();
                    isInRealTimeMode = false;
                    _Comm.close();
                    timer1.Stop();
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Stopping the timer during the poll makes the next 2-second interval count from the end
        /// of the poll. A failed poll skips SetRealTime, so the previous colours stay and polling
        /// continues.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1.Enabled = false;
            pollaPoint();
            timer1.Start();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Returns true only when the register read succeeds while real-time mode is on. Any
        /// exception closes the channel and returns false.
        /// </summary>
        public bool pollaPoint()
        {
            var rit = false;
            try
            {
                byte add = 0;
                // For a node behind a gateway, the connection settings come from the cluster's
                // channel at indexCanaleNodo, the hornetGateway flag from the node's own channel,
                // and the read is addressed to the node's Hornet.Address. Otherwise the node's own
                // channel is used with address 0.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    add = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                    add = 0;
                }

                // A new channel is built on every poll, with the session fields Token, ClientID,
                // ID_Panel and Tunneling copied from the shared store.
                _Comm._myCanale.MaxTent = 3;
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale) { Token = _Ram_Globale.Token, ClientID = _Ram_Globale.ClientID, ID_Panel = _Ram_Globale.ID_Panel, Tunneling = _Ram_Globale.Tunneling };
                // A negative result from openSenzaClose skips the read and returns false.
                if (_Comm.openSenzaClose() >= 0)
                {
                    // With TipoComm 4 a DirectOpen on the cloud URL must succeed first; it fills
                    // the channel Handle by reference. A nonzero reply ends the poll with false.
                    if (_Comm._myCanale.TipoComm == 4)
                    {
                        // 'READ PANEL da cloud'
                        var myCloud = new MyCloud();
                        var reply = myCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle);
                        if (reply != 0)
                            return false;
                    }

                    // The 8 bytes returned hold the four 16-bit masks that SetRealTime decodes.
                    var bufferTem = new byte[8];
                    if (isInRealTimeMode)
                    {
                        if (_Comm.LeggiRegisterObject(ref bufferTem, 8, 8, 0, 0, 8, 0, 0, add) > 0)
                        {
                            rit = true;
                            SetRealTime(bufferTem);
                        }
                    }
                }

                return rit;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                _Comm.close();
                return false;
            }
        }

        /// <summary>
        /// Also works when real-time mode never started: the timer stop is skipped if the timer is
        /// not enabled, and _Comm is checked for null.
        /// </summary>
        public void SetOFFRealTime()
        {
            for (int i = 0, loopTo = 32 - 1; i <= loopTo; i++)
            {
                if (listViewTimer.Items[i].BackColor != listViewTimer.BackColor)
                {
                    listViewTimer.Items[i].BackColor = listViewTimer.BackColor;
                    listViewTimer.Items[i].ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                }
            }

            listViewTimer.Refresh();
            isInRealTimeMode = false;
            if (timer1.Enabled == true)
            {
                timer1.Stop();
            }

            if (_Comm != null)
                _Comm.close();
        }

        // Imposta il tipo di colore da mostrare durante il real time
        public void SetRealTime(byte[] bufferTem)
        {
            byte t = 0;
            // Each word is little-endian. For example, bytes 0x05 and 0x00 give 5.
            var ReportletTimers = new ushort[4];
            ReportletTimers[0] = (ushort)(bufferTem[0] + bufferTem[1] * 256);
            ReportletTimers[1] = (ushort)(bufferTem[2] + bufferTem[3] * 256);
            ReportletTimers[2] = (ushort)(bufferTem[4] + bufferTem[5] * 256);
            ReportletTimers[3] = (ushort)(bufferTem[6] + bufferTem[7] * 256);
            // All items are reset first, so a timer whose bit has dropped since the last poll
            // loses its colour.
            for (int i = 0, loopTo = 32 - 1; i <= loopTo; i++)
            {
                if (listViewTimer.Items[i].BackColor != listViewTimer.BackColor)
                {
                    listViewTimer.Items[i].BackColor = listViewTimer.BackColor;
                    listViewTimer.Items[i].ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                }
            }

            // Two passes of 16 items. The pass with i = 0 and t = 0 reads words 2 and 0 for items
            // 0 to 15, and the pass with i = 16 and t = 1 reads words 3 and 1 for items 16 to 31.
            // A bit in the higher word wins. For example, word 0 = 5 sets bits 0 and 2, so items 0
            // and 2 take pnlBit1's colours unless word 2 has the same bits.
            for (int i = 0; i <= 32 - 1; i += 16)
            {
                for (int j = 0; j <= 16 - 1; j++)
                {
                    if (AnchiseFunction.IsBitSet16(ReportletTimers[t + 2], Convert.ToByte(j)))
                    {
                        // Colours are read from the legend sample panels, so changing the colours
                        // of pnlBit1 or pnlBit2 also changes the list colours.
                        var p = (Panel)Controls.Find("pnlBit2", true)[0];
                        listViewTimer.Items[i + j].BackColor = p.BackColor;
                        listViewTimer.Items[i + j].ForeColor = p.ForeColor;
                    }
                    else if (AnchiseFunction.IsBitSet16(ReportletTimers[t], Convert.ToByte(j)))
                    {
                        var p = (Panel)Controls.Find("pnlBit1", true)[0];
                        listViewTimer.Items[i + j].BackColor = p.BackColor;
                        listViewTimer.Items[i + j].ForeColor = p.ForeColor;
                    }
                }

                t = 1;
            }
        }

        private void btnRealtime_Click(object sender, EventArgs e)
        {
            RunRealTimeMode();
        }

        /// <summary>
        /// Clearing both selections first commits any edited rows. Because viewMode is already
        /// "_realtime", SetModeView does not switch polling off, and RealTime toggles it
        /// afterwards.
        /// </summary>
        public void RunRealTimeMode()
        {
            ClearSelection();
            ResetIcon();
            ResetIcon("_periodics");
            ClearSelection("_periodics");
            viewMode = "_realtime";
            SetModeView();
            RealTime();
        }

        /// <summary>
        /// Clearing the timer selection commits the shown timer row. The Tag "_periodics" sets the
        /// mode.
        /// </summary>
        private void btnPreriodiche_Click(object sender, EventArgs e)
        {
            var btn = (Control)sender;
            ClearSelection();
            ResetIcon();
            viewMode = btn.Tag.ToString();
            SetModeView();
        }

        /// <summary>
        /// The sender's Tag names the time band, "1" for the first-band combos.
        /// </summary>
        private void cmbImpostaFascia_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var c = (ComboBox)sender;
            ImpostaFascia(c.Tag.ToString());
        }

        /// <summary>
        /// The ListView raises this event on both deselect and select, so moving from item A to
        /// item B usually arrives as two calls. The first, with nothing selected, saves A and sets
        /// oldRow to -1; the second skips the save and loads B. Icons are reset here, and MouseUp
        /// then marks the new selection.
        /// </summary>
        private void listViewTimer_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcon("_timers");
            var listView = (ListView)sender;
            viewMode = "_timer";
            if (listView.SelectedItems.Count > 0)
            {
                int row = listView.SelectedIndices[0];
                if (row >= 0)
                {
                    viewMode = "_timer_selected";
                    // This save also covers the first selection after Load, where oldRow was set
                    // without any list item being selected.
                    if (oldRow >= 0) TimerToStruct(oldRow);
                    oldRow = row;
                    StructToTimer(row);
                }

                SetModeView();
            }
            else
            {
                TimerToStruct(oldRow);
                oldRow = -1;
                SetModeView();
            }
        }

        /// <summary>
        /// The Tag picks the combo: "_start_timer", "_stop_timer" or "_periodics". Nothing happens
        /// unless a row of the matching list is currently shown.
        /// </summary>
        private void btnActionID_Click(object sender, EventArgs e)
        {
            try
            {
                var Btn = (Button)sender;
                string tag = Btn.Tag.ToString();
                if ((tag == "_periodics" ? oldRowPeridcTimer : oldRow) >= 0)
                {
                    int ActionId = -1;
                    try
                    {
                        switch (tag ?? "")
                        {
                            case "_start_timer":
                                {
                                    ActionId = Convert.ToInt32(cmbStartActionID.SelectedValue);
                                    break;
                                }

                            case "_stop_timer":
                                {
                                    ActionId = Convert.ToInt32(cmbStopActionID.SelectedValue);
                                    break;
                                }

                            case "_periodics":
                                {
                                    ActionId = Convert.ToInt32(cmbPeriodicAction.SelectedValue);
                                    break;
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed conversion leaves ActionId at -1, and the dialog still opens
                        // with that value.
                        logger.Warn(ex.Message);
                    }

                    // The no-action row has nothing to edit.
                    if (ActionId == 65535)
                        return;

                    // The dialog is modal. After it closes, the combo is rebuilt from the shared
                    // store, which drops its selection, and is then set to the dialog's
                    // IndexAction.
                    var Form = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, 0, ActionId);
                    Form.ShowDialog();
                    switch (tag ?? "")
                    {
                        case "_start_timer":
                            {
                                RiempiAzione(ref cmbStartActionID);
                                cmbStartActionID.SelectedValue = Convert.ToString(Form.IndexAction);
                                break;
                            }

                        case "_stop_timer":
                            {
                                RiempiAzione(ref cmbStopActionID);
                                cmbStopActionID.SelectedValue = Convert.ToString(Form.IndexAction);
                                break;
                            }

                        case "_periodics":
                            {
                                RiempiAzione(ref cmbPeriodicAction);
                                cmbPeriodicAction.SelectedValue = Convert.ToString(Form.IndexAction);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Only user picks raise this event; StructToTimer calls the method directly. The day is
        /// reset to the wildcard and its list rebuilt from the year combo and the new month.
        /// </summary>
        private void cmbMounth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbDay.SelectedValue = "255"; // azzero lo stato di day ogni volta che viene modificato il mese
            RiempiDay(ref cmbDay, Convert.ToInt32(cmbYear.SelectedValue), Convert.ToInt32(cmbMounth.SelectedValue));
        }

        /// <summary>
        /// The toggle enables the band, calendar, action and name controls, and forces the seven
        /// weekday boxes and Festivi to its own value; NoFestivi is left as it is. The selected
        /// item then gets icon 2 or 3, the selected look for enabled or disabled.
        /// </summary>
        private void ckbEnrolled_CheckedChanged(object sender, EventArgs e)
        {
            pnlAlert.Enabled = ckbEnrolled.Checked;
            pnlCalendar.Enabled = ckbEnrolled.Checked;
            pnlAction.Enabled = ckbEnrolled.Checked;
            txtDescrizione.Enabled = ckbEnrolled.Checked;
            btnEditName.Enabled = ckbEnrolled.Checked;
            ckbDomenica.Checked = ckbEnrolled.Checked;
            ckbLunedi.Checked = ckbEnrolled.Checked;
            ckbMartedi.Checked = ckbEnrolled.Checked;
            ckbMercoledi.Checked = ckbEnrolled.Checked;
            ckbGiovedi.Checked = ckbEnrolled.Checked;
            ckbVenerdi.Checked = ckbEnrolled.Checked;
            ckbSabato.Checked = ckbEnrolled.Checked;
            ckbFestivi.Checked = ckbEnrolled.Checked;
            if (listViewTimer.SelectedItems.Count == 0)
                return;
            if (ckbEnrolled.Checked != true)
                listViewTimer.SelectedItems[0].ImageIndex = 3;
            else
                listViewTimer.SelectedItems[0].ImageIndex = 2;
        }

        /// <summary>
        /// Clears both lists' selections, which commits both edited rows before the holidays view
        /// is shown.
        /// </summary>
        private void btnFestivita_Click(object sender, EventArgs e)
        {
            var btn = (Control)sender;
            ClearSelection();
            ResetIcon();
            ResetIcon("_periodics");
            ClearSelection("_periodics");
            viewMode = btn.Tag.ToString();
            SetModeView();
        }

        /// <summary>
        /// Only the periodic selection is cleared, which commits the shown periodic row. The Tag
        /// gives "_timer".
        /// </summary>
        private void btnTimer_Click(object sender, EventArgs e)
        {
            var btn = (Control)sender;
            ClearSelection("_periodics");
            ResetIcon("_periodics");
            viewMode = btn.Tag.ToString();
            SetModeView();
        }

        /// <summary>
        /// Runs after the click's selection change and gives the selected items their selected
        /// icon: enabled (0 or 2) becomes 2, anything else becomes 3.
        /// </summary>
        private void listViewTimer_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (ListViewItem item in listViewTimer.SelectedItems)
            {
                // disattivati
                if ((item.ImageIndex == 2) | (item.ImageIndex == 0))
                    item.ImageIndex = 2;
                else
                    item.ImageIndex = 3;
            }

            pnlTimerSettings.Focus();
        }

        /// <summary>
        /// The delay is editable only while this box is checked. Unchecking zeroes it, so
        /// PeriodicToStruct then stores a delay of 0.
        /// </summary>
        private void ckblPeriodicNow_CheckedChanged(object sender, EventArgs e)
        {
            nudPeriodicDelay.Enabled = ckblPeriodicNow.Checked;
            if (ckblPeriodicNow.Checked == false)
                nudPeriodicDelay.Value = 0M;
        }

        /// <summary>
        /// Same icon marking as the timer list, using the periodic image indices, with focus moving
        /// to the periodic panel.
        /// </summary>
        private void listViewPeriodics_MouseUp(object sender, MouseEventArgs e)
        {
            foreach (ListViewItem item in listViewPeriodics.SelectedItems)
            {
                // disattivati
                if ((item.ImageIndex == 2) | (item.ImageIndex == 0))
                    item.ImageIndex = 2;
                else
                    item.ImageIndex = 3;
            }

            pnlAzioniPeriodiche.Focus();
        }

        /// <summary>
        /// Same two-step deselect and select pattern as the timer list, saving through
        /// PeriodicToStruct and loading through StructToPeriodic.
        /// </summary>
        private void listViewPeriodics_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetIcon("_periodics");
            var listView = (ListView)sender;
            viewMode = "_periodics";
            if (listView.SelectedItems.Count > 0)
            {
                int row = listView.SelectedIndices[0];
                if (row >= 0)
                {
                    viewMode = "_periodics_selected";
                    if (oldRowPeridcTimer >= 0)
                    {
                        PeriodicToStruct(oldRowPeridcTimer);
                        oldRowPeridcTimer = row;
                    }
                    else
                        oldRowPeridcTimer = row;

                    StructToPeriodic(row);
                }

                SetModeView();
            }
            else
            {
                PeriodicToStruct(oldRowPeridcTimer);
                oldRowPeridcTimer = -1;
                SetModeView();
            }
        }

        /// <summary>
        /// When no periodic item is selected, SelectedItems[0] throws and is only logged as a
        /// warning. The panel's enabled state has already been applied by then.
        /// </summary>
        private void ckbPeriodicEnrolled_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                pnlPeriodicSettings.Enabled = ckbPeriodicEnrolled.Checked;
                if (ckbPeriodicEnrolled.Checked != true)
                    listViewPeriodics.SelectedItems[0].ImageIndex = 3;
                else
                    listViewPeriodics.SelectedItems[0].ImageIndex = 2;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Last write-back point. The holidays control gets the same AggiornaStruttura, then the
        /// shown rows are saved and the polling timer is stopped.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // ucHolidays exists only once the Load handler has run.
            ucHolidays.AggiornaStruttura = AggiornaStruttura;
            if (AggiornaStruttura)
            {
                if (oldRow >= 0)
                    TimerToStruct(oldRow);
                if (oldRowPeridcTimer >= 0)
                    PeriodicToStruct(oldRowPeridcTimer);
            }

            if (isInRealTimeMode)
            {
                isInRealTimeMode = false;
                timer1.Stop();
                timer1.Enabled = false;
            }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same save and stop steps from a form-closing event, including the base
        /// HandleDestroyed notification.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }
    }
}
