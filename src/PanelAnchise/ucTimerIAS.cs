/*
 * Loads the IAS timers and IAS periodic actions of one node of _Ram_Globale, chosen by cluster
 * _A[0] and node _A[1], into two grids, and writes the edited grids back into the same arrays.
 * StructToForm runs on Load, and FormToStruct is called from outside to save. Every cell is read
 * and written by column position. The column order built in InitializeComponent, the header
 * indexes in ImpostaLingua and the cell indexes in both transfer methods must therefore stay in
 * step. The two buttons switch which grid is shown.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// IAS timers (LanCluster[A0].Nodo[A1].TimersIAS) and IAS periodic actions
    /// (PeriodicActionIAS), the IAS counterpart of ucTimer: one grid row per timer with label,
    /// enable, the two time bands (hh:mm), the days (bit n of each day field, as ucTimer) and the
    /// start/stop actions; the periodic grid sits in pnlPeriodicsNoSelected. Read with section 200.
    /// </summary>
    public partial class ucTimerIAS : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Holds the cluster index at [0] and the node index at [1]; every read and write of the
        /// timer data goes through these two indexes.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// The value set here is replaced in the constructor.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// When false, FormToStruct returns at once, so the grids' edits are never written back.
        /// </summary>
        public bool AggiornaStruttura = true;

        public ucTimerIAS(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A, globaldatatype DatiGlobali = null)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // With no DatiGlobali passed, the strings come from _Main, which must then be set.
            _DatiGlobali = DatiGlobali ?? _Main._DatiGlobali;
            // This runs after InitializeComponent because it looks up columns by index, and those
            // columns only exist once the designer has built them.
            ImpostaLingua();
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgTimer, false, true);
            AnchiseGraphics.SetDefaultTable(dgPeriodics, false, true);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnTimer);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPreriodiche);
        }

        private void ImpostaLingua()
        {
            // Same ids as ucTimer: 140/101 description, 102-105 time bands, 109-115 days,
            // 117 enabled, 118/119 start/stop action, 122 and 126 periodic action and period.
            dgTimer.Columns[1].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 101);
            // Timer grid columns by index: 0 number, 1 label, 2 enabled, 3 to 6 the two bands'
            // start/stop, 7 to 13 Sunday to Saturday, 14 and 15 start and stop action. For
            // example, i = 2 in the loop below gives column 5 (Start2) string 104.
            dgTimer.Columns[2].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 117);
            for (int i = 0; i < 4; i++)
                dgTimer.Columns[3 + i].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 102 + i);
            for (int i = 0; i < 7; i++)
                dgTimer.Columns[7 + i].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 109 + i);
            dgTimer.Columns[14].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 118);
            dgTimer.Columns[15].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 119);
            dgPeriodics.Columns[1].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 126);
            dgPeriodics.Columns[2].HeaderText = StringheFunct.CercaStringa(140, _DatiGlobali.StringheGlobali, 122);
            btnTimer.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 102);
            btnPreriodiche.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 104);
        }

        private void ucTimerIAS_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        public void StructToForm()
        {
            // A null array leaves the grid empty, because the loop condition checks for null
            // first.
            T_Timers[] t = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TimersIAS;
            dgTimer.Rows.Clear();
            for (int i = 0; t != null && i < t.Length; i++)
            {
                T_DayOfWeekTimer d = t[i].DayOfWeek;
                // Values are given in column order. The number is zero-padded, so the first timer
                // shows "001". Each day has its own field, and the bit tested is that day's
                // position: Sunday is bit 0 of Domenica, Monday bit 1 of Lunedi, up to Saturday
                // bit 6 of Sabato.
                dgTimer.Rows.Add((i + 1).ToString("000"), t[i].Label ?? "", AnchiseFunction.IsBitSet(d.Enabled, 0),
                    Ora(t[i].Fascia1.OraStart, t[i].Fascia1.MinStart), Ora(t[i].Fascia1.OraStop, t[i].Fascia1.MinStop),
                    Ora(t[i].Fascia2.OraStart, t[i].Fascia2.MinStart), Ora(t[i].Fascia2.OraStop, t[i].Fascia2.MinStop),
                    AnchiseFunction.IsBitSet(d.Domenica, 0), AnchiseFunction.IsBitSet(d.Lunedi, 1), AnchiseFunction.IsBitSet(d.Martedi, 2),
                    AnchiseFunction.IsBitSet(d.Mercoledi, 3), AnchiseFunction.IsBitSet(d.Giovedi, 4), AnchiseFunction.IsBitSet(d.Venerdi, 5),
                    AnchiseFunction.IsBitSet(d.Sabato, 6), t[i].StartActionId, t[i].StopActionId);
            }
            T_PeriodicActionAudioPrg[] p = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicActionIAS;
            dgPeriodics.Rows.Clear();
            for (int i = 0; p != null && i < p.Length; i++)
                dgPeriodics.Rows.Add((i + 1).ToString(), p[i].Period, p[i].ActionIdx);
        }

        public void FormToStruct()
        {
            if (!AggiornaStruttura) return;
            // Commits any cell still in edit mode, so its new value is what gets read below.
            dgTimer.EndEdit();
            dgPeriodics.EndEdit();
            T_Timers[] t = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TimersIAS;
            // Stops at the shorter of the array and the row count. It writes straight into the
            // elements of the array held in _Ram_Globale, so nothing needs to be assigned back
            // afterwards.
            for (int i = 0; t != null && i < t.Length && i < dgTimer.Rows.Count; i++)
            {
                DataGridViewCellCollection c = dgTimer.Rows[i].Cells;
                string label = Convert.ToString(c[1].Value) ?? "";
                // Labels longer than 19 characters keep only their first 19. For example, a
                // 25-character label is saved as its first 19 characters.
                t[i].Label = label.Length > 19 ? label.Substring(0, 19) : label;
                // An empty checkbox cell holds null, which Convert.ToBoolean turns into false.
                t[i].DayOfWeek.Enabled = AnchiseFunction.SetBit(t[i].DayOfWeek.Enabled, 0, Convert.ToBoolean(c[2].Value));
                LeggiOra(c[3].Value, ref t[i].Fascia1.OraStart, ref t[i].Fascia1.MinStart);
                LeggiOra(c[4].Value, ref t[i].Fascia1.OraStop, ref t[i].Fascia1.MinStop);
                LeggiOra(c[5].Value, ref t[i].Fascia2.OraStart, ref t[i].Fascia2.MinStart);
                LeggiOra(c[6].Value, ref t[i].Fascia2.OraStop, ref t[i].Fascia2.MinStop);
                // Each day uses the same bit index that StructToForm tests, so a save followed by
                // a reload shows the same ticks.
                t[i].DayOfWeek.Domenica = AnchiseFunction.SetBit(t[i].DayOfWeek.Domenica, 0, Convert.ToBoolean(c[7].Value));
                t[i].DayOfWeek.Lunedi = AnchiseFunction.SetBit(t[i].DayOfWeek.Lunedi, 1, Convert.ToBoolean(c[8].Value));
                t[i].DayOfWeek.Martedi = AnchiseFunction.SetBit(t[i].DayOfWeek.Martedi, 2, Convert.ToBoolean(c[9].Value));
                t[i].DayOfWeek.Mercoledi = AnchiseFunction.SetBit(t[i].DayOfWeek.Mercoledi, 3, Convert.ToBoolean(c[10].Value));
                t[i].DayOfWeek.Giovedi = AnchiseFunction.SetBit(t[i].DayOfWeek.Giovedi, 4, Convert.ToBoolean(c[11].Value));
                t[i].DayOfWeek.Venerdi = AnchiseFunction.SetBit(t[i].DayOfWeek.Venerdi, 5, Convert.ToBoolean(c[12].Value));
                t[i].DayOfWeek.Sabato = AnchiseFunction.SetBit(t[i].DayOfWeek.Sabato, 6, Convert.ToBoolean(c[13].Value));
                UInt16 w;
                // Text that is empty, not a number, or outside 0 to 65535 fails TryParse, and the
                // stored id is kept.
                if (UInt16.TryParse(Convert.ToString(c[14].Value), out w)) t[i].StartActionId = w;
                if (UInt16.TryParse(Convert.ToString(c[15].Value), out w)) t[i].StopActionId = w;
            }
            T_PeriodicActionAudioPrg[] p = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PeriodicActionIAS;
            for (int i = 0; p != null && i < p.Length && i < dgPeriodics.Rows.Count; i++)
            {
                UInt16 w;
                // Same rule as the action ids: a cell that does not parse as a UInt16 leaves
                // Period or ActionIdx unchanged.
                if (UInt16.TryParse(Convert.ToString(dgPeriodics.Rows[i].Cells[1].Value), out w)) p[i].Period = w;
                if (UInt16.TryParse(Convert.ToString(dgPeriodics.Rows[i].Cells[2].Value), out w)) p[i].ActionIdx = w;
            }
        }

        private static string Ora(byte h, byte m)
        {
            // For example, 7 and 5 give "07:05", the form LeggiOra reads back.
            return h.ToString("00") + ":" + m.ToString("00");
        }

        /// <summary>
        /// Reads "hh:mm"; a cell that is not a valid time keeps the stored hour and minute.
        /// </summary>
        private static void LeggiOra(object v, ref byte h, ref byte m)
        {
            string[] s = (Convert.ToString(v) ?? "").Split(':');
            byte hh, mm;
            // "7:5" is accepted as 7 and 5. "24:00", "12:60" and "12.30" are rejected, the last
            // because it does not split into two parts.
            if (s.Length == 2 && byte.TryParse(s[0], out hh) && byte.TryParse(s[1], out mm) && hh < 24 && mm < 60)
            {
                h = hh;
                m = mm;
            }
        }

        private void btnTimer_Click(object sender, EventArgs e)
        {
            // Both views are docked to fill the control, so only one is shown at a time.
            pnlPeriodicsNoSelected.Visible = false;
            dgTimer.Visible = true;
        }

        private void btnPreriodiche_Click(object sender, EventArgs e)
        {
            dgTimer.Visible = false;
            pnlPeriodicsNoSelected.Visible = true;
        }
    }
}
