/*
 * Shows and edits the evacuation program of one node, found in the shared _Ram_Globale through the
 * cluster index _A[0] and the node index _A[1]. On load, StructToForm copies the evaluate and
 * accept flags, EndMsgGroups and one grid row per evacuation zone into the controls. FormToStruct
 * writes them back into the same structure, but only while AggiornaStruttura is true. Grid row i
 * always maps to zone i, so both methods rely on the rows keeping the order of the EvacZonePrg
 * array.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Evacuation settings of the panel (LanCluster[A0].Nodo[A1].InimEvacPrg): the accept
    /// rearm/silence and evaluate options, and for each evacuation zone the output group that
    /// drives it, its four messages and its flags. Read from the panel with section 11.
    /// </summary>
    public partial class ucIasEvac : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Holds at least two indices: [0] picks the LanCluster and [1] picks the Nodo whose
        /// InimEvacPrg is shown.
        /// </summary>
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// When false, FormToStruct returns at once and leaves the structure as it is.
        /// </summary>
        public bool AggiornaStruttura = true;

        public ucIasEvac(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // _DatiGlobali is taken from the main form, so Main must already have its global data
            // set.
            _DatiGlobali = _Main._DatiGlobali;
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgEvac, false, true);
        }

        private void ucIasEvac_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        public void StructToForm()
        {
            T_InimEvacPrg ev = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg;
            ckbEvaluate.Checked = ev.Evaluate != 0;
            ckbAcceptRearm.Checked = ev.AcceptRearm != 0;
            ckbAcceptSilence.Checked = ev.AcceptSilence != 0;
            // NumericUpDown.Value throws when set above Maximum, so Math.Min caps the stored count
            // at the designer's Maximum of 65535.
            nudEndMsgGroups.Value = Math.Min(nudEndMsgGroups.Maximum, ev.EndMsgGroups);
            // The grid is cleared before it is filled, so calling this again does not duplicate
            // rows.
            dgEvac.Rows.Clear();
            // With no zone array the grid stays empty.
            if (ev.EvacZonePrg == null) return;
            for (int i = 0; i < ev.EvacZonePrg.Length; i++)
            {
                T_EvacZonePrg z = ev.EvacZonePrg[i];
                // The first cell is a 1-based, read-only row number: zone index 0 shows "1".
                // Silenceble is turned into a bool for the checkbox column, and any non-zero byte
                // shows as checked.
                dgEvac.Rows.Add((i + 1).ToString(), z.EvacGroups, z.Message.MsgForStdby, z.Message.MsgForAlert,
                    z.Message.MsgForPreActive, z.Message.MsgForActive, z.Flag.Silenceble != 0, z.Flag.Delay);
            }
        }

        public void FormToStruct()
        {
            if (!AggiornaStruttura) return;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.Evaluate = ckbEvaluate.Checked ? (byte)1 : (byte)0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.AcceptRearm = ckbAcceptRearm.Checked ? (byte)1 : (byte)0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.AcceptSilence = ckbAcceptSilence.Checked ? (byte)1 : (byte)0;
            // The control's Maximum of 65535 keeps this conversion within UInt16 range.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EndMsgGroups = Convert.ToUInt16(nudEndMsgGroups.Value);
            T_EvacZonePrg[] zone = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].InimEvacPrg.EvacZonePrg;
            // The header flags above are already written when there are no zones.
            if (zone == null) return;
            // EndEdit commits the cell being edited, so text still being typed is included in the
            // read below.
            dgEvac.EndEdit();
            // The loop stops at the shorter of the zone array and the row list.
            for (int i = 0; i < zone.Length && i < dgEvac.Rows.Count; i++)
            {
                DataGridViewCellCollection c = dgEvac.Rows[i].Cells;
                UInt16 w;
                byte b;
                // Text that does not parse, or that is out of range, leaves the stored value
                // unchanged. For example, "300" in a message column fails byte.TryParse and keeps
                // the old byte.
                if (UInt16.TryParse(Convert.ToString(c[1].Value), out w)) zone[i].EvacGroups = w;
                if (byte.TryParse(Convert.ToString(c[2].Value), out b)) zone[i].Message.MsgForStdby = b;
                if (byte.TryParse(Convert.ToString(c[3].Value), out b)) zone[i].Message.MsgForAlert = b;
                if (byte.TryParse(Convert.ToString(c[4].Value), out b)) zone[i].Message.MsgForPreActive = b;
                if (byte.TryParse(Convert.ToString(c[5].Value), out b)) zone[i].Message.MsgForActive = b;
                // Convert.ToBoolean gives false for a null cell, so an untouched checkbox writes
                // 0.
                zone[i].Flag.Silenceble = Convert.ToBoolean(c[6].Value) ? (byte)1 : (byte)0;
                if (byte.TryParse(Convert.ToString(c[7].Value), out b)) zone[i].Flag.Delay = b;
            }
        }
    }
}
