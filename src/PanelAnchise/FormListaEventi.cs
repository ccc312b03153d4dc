using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Modal choice of a range of panel events, for triggers and dialer/LAN actions. The caller
    /// sets start and stop before ShowDialog and reads them back afterwards: OK stores the
    /// events chosen, Cancel leaves the values given. As in the trigger view, a range starts on
    /// an even event and ends on an odd one not lower than the start, both taken from the events
    /// enabled in the event table of the cluster given; 255 means no event.
    /// </summary>
    public partial class FormListaEventi : Form
    {
        public int start = 255;
        public int stop = 255;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public FormMain _Main;
        private int _cluster;

        public FormListaEventi(AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int cluster, FormMain Main)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _cluster = cluster;
            _Main = Main;
            if (_Ram_Globale.Icona != null) this.Icon = _Ram_Globale.Icona;
            ImpostaLingua();
            ImpostaGrafica();
        }

        private void ImpostaLingua()
        {
            lblTitle.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 120, true);
            lblStart.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 119, true);
            lblStop.Text = StringheFunct.CercaStringa(611, _DatiGlobali.StringheGlobali, 120, true);
            btnOk.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 113);
            btnCancel.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 114);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            AnchiseGraphics.SetDefaultTextStyle(lblStart);
            AnchiseGraphics.SetDefaultTextStyle(lblStop);
            AnchiseGraphics.SetDefaultConfirmButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultCancelButtonStyle(btnCancel);
        }

        /// <summary>
        /// start and stop are set by the caller after the constructor, so the lists are filled
        /// and positioned here.
        /// </summary>
        private void FormListaEventi_Load(object sender, EventArgs e)
        {
            RiempiEventi(cmbStart, 0, 0, true);
            cmbStart.SelectedValue = start.ToString();
            RiempiEventi(cmbStop, 1, start, start == 255);
            cmbStop.SelectedValue = stop.ToString();
        }

        /// <summary>
        /// Lists the enabled events of the given parity from filtro on, with the same string ids
        /// as the trigger view: 200/101+i below 99, 200/199 for 99, 200/501+i from 100.
        /// </summary>
        private void RiempiEventi(ComboBox cmb, int parita, int filtro, bool nessuno)
        {
            DataTable t = new DataTable();
            t.Columns.Add("N°", typeof(string));
            t.Columns.Add("Descrizione", typeof(string));
            if (nessuno) t.Rows.Add("255", StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 122, true));
            bool[] eventi = _Ram_Globale.LanCluster[_cluster].Eventi;
            for (int i = 0; eventi != null && i < eventi.Length; i++)
            {
                if (eventi[i] && i % 2 == parita && i >= filtro)
                {
                    string testo;
                    if (i < 99) testo = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i, true);
                    else if (i == 99) testo = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i, true);
                    else testo = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i, true);
                    t.Rows.Add(i.ToString(), i.ToString() + " - " + testo);
                }
            }
            cmb.DataSource = t;
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }

        /// <summary>
        /// A new start refills the stop list with the events that can close its range.
        /// </summary>
        private void cmbStart_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbStart.SelectedValue == null) return;
            int s = Convert.ToInt32(cmbStart.SelectedValue.ToString());
            RiempiEventi(cmbStop, 1, s, s == 255);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cmbStart.SelectedValue != null) start = Convert.ToInt32(cmbStart.SelectedValue.ToString());
            if (cmbStop.SelectedValue != null) stop = Convert.ToInt32(cmbStop.SelectedValue.ToString());
            else stop = start;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormListaEventi_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) btnCancel_Click(sender, e);
        }
    }
}
