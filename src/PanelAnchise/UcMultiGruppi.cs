/*
 * Edits shared settings for several groups of one node at once: three time values and five flags.
 * The constructor loads the controls from a baseline group and reads them back. The change
 * handlers paint any control the user touches red. When the handle is destroyed, ConfrontaGruppo
 * copies each field that differs from the baseline, or whose control is red, into every group
 * listed in list. The node is chosen by _A[0] and _A[1] inside _Ram_Globale, so list and _A must
 * be set before the control closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace PanelAnchise
{
    public partial class ucMultiGruppi : UserControl
    {
        public FormMain _Main;
        /// <summary>
        /// Baseline that edits are compared against. It starts at the default value, so all times
        /// are 0 and all flags clear, and only GruppoToStruct changes it afterwards.
        /// </summary>
        private AnchiseGeneral.T_GroupPrg _GruppoInizio = default(AnchiseGeneral.T_GroupPrg);
        private AnchiseGeneral.T_ZonaPrg _Fine = default(AnchiseGeneral.T_ZonaPrg);
        /// <summary>
        /// Only the first two entries are read: cluster index, then node index, into
        /// _Ram_Globale.LanCluster.
        /// </summary>
        public int[] _A;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int _tipoCline = 0;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public int indiceCommonline = -1;
        public int MultiProgram = 0;
        public int tipo = 0;
        /// <summary>
        /// Indices into the node's Gruppi array that receive the edited values. An empty list makes
        /// ConfrontaGruppo write nothing, and each index must be in range for Gruppi.
        /// </summary>
        public List<int> list = new List<int>();
        public bool NoLoad = false;
        /// <summary>
        /// Set to false to close the control without writing any edit back.
        /// </summary>
        public bool AggiornaStruttura = true;
        public ucMultiGruppi(int[] A, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int tipoCline, FormMain Main)
        {
            InitializeComponent();
            _Main = Main;
            MultiProgram = _Main.MultiProgram;
            _A = A;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _tipoCline = tipoCline;
            ImpostaLingua();
            // Controls take the baseline, then the baseline is read back from the controls, so
            // both agree before any user edit.
            StructToGruppo();
            GruppoToStruct();
        }
        /// <summary>
        /// Each caption is looked up in the global string table in section 125 by its own id,
        /// including the caption for the no-test option.
        /// </summary>
        private void ImpostaLingua()
        {
            lblActivation_time.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 101, true);
            lblDeactivation_time.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 102, true);
            lblAutoAlarmDelay.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 103, true);
            lblHornetGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 105, true);
            lblClusterGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 106, true);
            lblLampFuncTest.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 107, true);
            lblLampBattTest.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 108, true);
            lblLampRestMode.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 109, true);
            lblNotest.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 143, true);
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Runs each time the handle is destroyed, not only once, and writes to _Ram_Globale
            // before the base handler runs.
            if (AggiornaStruttura) ConfrontaGruppo();
            base.OnHandleDestroyed(e);
        }
        public void StructToGruppo()
        {
            // A nonzero flag byte shows as checked, so a stored 2 appears the same as a stored 1.
            txtActivation_time.Text = Convert.ToString(_GruppoInizio.activation_time);
            txtDeactivation_time.Text = Convert.ToString(_GruppoInizio.deactivation_time);
            txtAutoAlarmDelay.Text = Convert.ToString(_GruppoInizio.AutoAlarmDelay);
            ckbHornetGroup.Checked = Convert.ToBoolean(_GruppoInizio.Flags.HornetGroup);
            ckbClusterGroup.Checked = Convert.ToBoolean(_GruppoInizio.Flags.ClusterGroup);
            ckbLampFuncTest.Checked = Convert.ToBoolean(_GruppoInizio.Flags.LampFuncTest);
            ckbLampBattTest.Checked = Convert.ToBoolean(_GruppoInizio.Flags.LampBattTest);
            ckbLampRestMode.Checked = Convert.ToBoolean(_GruppoInizio.Flags.LampRestMode);
        }
        public void GruppoToStruct()
        {
            // An empty box keeps the previous baseline value, so clearing a box does not reset the
            // field to 0.
            if (txtActivation_time.Text != "") _GruppoInizio.activation_time = Convert.ToUInt16(txtActivation_time.Text);
            if (txtDeactivation_time.Text != "") _GruppoInizio.deactivation_time = Convert.ToUInt16(txtDeactivation_time.Text);
            if (txtAutoAlarmDelay.Text != "") _GruppoInizio.AutoAlarmDelay = Convert.ToUInt16(txtAutoAlarmDelay.Text);
            // Flags are stored as 1 for checked and 0 for unchecked.
            _GruppoInizio.Flags.HornetGroup = Convert.ToByte(ckbHornetGroup.Checked);
            _GruppoInizio.Flags.ClusterGroup = Convert.ToByte(ckbClusterGroup.Checked);
            _GruppoInizio.Flags.LampFuncTest = Convert.ToByte(ckbLampFuncTest.Checked);
            _GruppoInizio.Flags.LampBattTest = Convert.ToByte(ckbLampBattTest.Checked);
            _GruppoInizio.Flags.LampRestMode = Convert.ToByte(ckbLampRestMode.Checked);
        }
        private void ConfrontaGruppo()
        {
            // Each field is written back when it differs from the baseline or its control turned
            // red, so an edit the user reverted (say typed 5, then 0 again) is still written. A time
            // box that is empty or not a number from 0 to 65535 leaves its field unchanged.
            if (UInt16.TryParse(txtActivation_time.Text, out UInt16 activation) && (_GruppoInizio.activation_time != activation || txtActivation_time.BackColor == Color.Red))
            {
                // The same value goes to every group index in list, whatever each group held
                // before.
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].activation_time = Convert.ToUInt16(txtActivation_time.Text);
                }
            }
            if (UInt16.TryParse(txtDeactivation_time.Text, out UInt16 deactivation) && (_GruppoInizio.deactivation_time != deactivation || txtDeactivation_time.BackColor == Color.Red))
            {
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].deactivation_time = Convert.ToUInt16(txtDeactivation_time.Text);
                }
            }
            if (UInt16.TryParse(txtAutoAlarmDelay.Text, out UInt16 delay) && (_GruppoInizio.AutoAlarmDelay != delay || txtAutoAlarmDelay.BackColor == Color.Red))
            {
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].AutoAlarmDelay = Convert.ToUInt16(txtAutoAlarmDelay.Text);
                }
            }
            // Flags are compared as booleans, so a stored byte of 2 and a checked box count as
            // equal and write nothing unless the box is red.
            if ((Convert.ToBoolean(_GruppoInizio.Flags.HornetGroup) != ckbHornetGroup.Checked || ckbHornetGroup.BackColor == Color.Red))
            {
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.HornetGroup = Convert.ToByte(ckbHornetGroup.Checked);
                }
            }

            if ((Convert.ToBoolean(_GruppoInizio.Flags.ClusterGroup) != ckbClusterGroup.Checked || ckbClusterGroup.BackColor == Color.Red))
            {
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.ClusterGroup = Convert.ToByte(ckbClusterGroup.Checked);
                }
            }
            if ((Convert.ToBoolean(_GruppoInizio.Flags.LampFuncTest) != ckbLampFuncTest.Checked || ckbLampFuncTest.BackColor == Color.Red))
            {
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.LampFuncTest = Convert.ToByte(ckbLampFuncTest.Checked);
                }
            }
            if ((Convert.ToBoolean(_GruppoInizio.Flags.LampBattTest) != ckbLampBattTest.Checked || ckbLampBattTest.BackColor == Color.Red))
            {
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.LampBattTest = Convert.ToByte(ckbLampBattTest.Checked);
                }
            }
            if ((Convert.ToBoolean(_GruppoInizio.Flags.LampRestMode) != ckbLampRestMode.Checked || ckbLampRestMode.BackColor == Color.Red))
            {
                foreach (int i in list)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.LampRestMode = Convert.ToByte(ckbLampRestMode.Checked);
                }
            }
        }
        private void ucMultiZone_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by all three time boxes. Any text change, including one made in code, marks the
        /// box red, and nothing here turns it white again.
        /// </summary>
        private void txtActivation_time_TextChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            c.BackColor = Color.Red;
        }

        /// <summary>
        /// Shared by both check boxes and the three lamp radio buttons. ckbNotest has no handler,
        /// but if choosing it unchecks a lamp button, that button's own event marks it red, so its
        /// cleared flag is written.
        /// </summary>
        private void ckbHornetGroup_CheckedChanged(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            c.BackColor = Color.Red;
        }
    }
}
