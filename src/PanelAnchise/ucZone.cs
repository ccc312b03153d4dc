using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Zone table of the panel (LanCluster[A0].Nodo[A1].Zone): label, pre-alarm and recognize
    /// times and the zone flags, one grid row per zone. Read from the panel with section 1.
    /// </summary>
    public partial class ucZone : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool AggiornaStruttura = true;

        public ucZone(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            ImpostaGrafica();
        }

        private void ImpostaLingua()
        {
            colLabel.HeaderText = StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 101, true);
            colPreAlarm.HeaderText = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 101, true);
            colRecognize.HeaderText = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 102, true);
            colTwoPrealarm.HeaderText = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 103, true);
            colCorrelationB.HeaderText = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 105, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgZone, false, true);
        }

        private void ucZone_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        public void StructToForm()
        {
            T_ZonaPrg[] zone = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone;
            dgZone.Rows.Clear();
            if (zone == null) return;
            for (int i = 0; i < zone.Length; i++)
            {
                dgZone.Rows.Add((i + 1).ToString(), zone[i].Label ?? "", zone[i].PreAlarmTime, zone[i].RecognizeTime,
                    zone[i].Flags.TwoPrealarmForceAlarm != 0, zone[i].Flags.CorrelationTypeB != 0);
            }
        }

        public void FormToStruct()
        {
            // As in the other pages, nothing is written back while AggiornaStruttura is false.
            if (!AggiornaStruttura) return;
            T_ZonaPrg[] zone = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone;
            if (zone == null) return;
            dgZone.EndEdit();
            for (int i = 0; i < zone.Length && i < dgZone.Rows.Count; i++)
            {
                DataGridViewRow r = dgZone.Rows[i];
                string label = Convert.ToString(r.Cells[1].Value) ?? "";
                zone[i].Label = label.Length > 20 ? label.Substring(0, 20) : label;
                zone[i].PreAlarmTime = ToUInt16(r.Cells[2].Value, zone[i].PreAlarmTime);
                zone[i].RecognizeTime = ToUInt16(r.Cells[3].Value, zone[i].RecognizeTime);
                zone[i].Flags.TwoPrealarmForceAlarm = Convert.ToBoolean(r.Cells[4].Value) ? (byte)1 : (byte)0;
                zone[i].Flags.CorrelationTypeB = Convert.ToBoolean(r.Cells[5].Value) ? (byte)1 : (byte)0;
            }
        }

        /// <summary>
        /// The edits go back into the model when the view is closed, as in the other pages.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            FormToStruct();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// A cell that does not hold a number from 0 to 65535 keeps the stored value.
        /// </summary>
        private static UInt16 ToUInt16(object v, UInt16 old)
        {
            UInt16 res;
            return UInt16.TryParse(Convert.ToString(v), out res) ? res : old;
        }
    }
}
