using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTerminaliPrg : UserControl
    {
        /// <summary>
        /// Writes the line shown in the form back to memory (FormMain, before a write or a page
        /// change): a terminal line with its type, or the relay when indiceCommonline is -1.
        /// </summary>
        public void FormToStructGeneral()
        {
            if (indiceCommonline != -1)
            {
                FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline] = Convert.ToByte(cmbType.SelectedValue);
            }
            else
                FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.Zone, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.NewIOPrg);
        }
            /// <summary>
        /// Loads the line chosen in the constructor, as a click on its picture does.
        /// </summary>
        private void ucTerminaliPrg_Load(object sender, EventArgs e)
        {
            try
            {
                cmbType.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[indiceCommonline];
                LoadT = true;
                SetTypeTerminal(true);
                StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].CommonLinePrg, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Zone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].NewIOPrg);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Blink patterns of the shown line (the relay when indiceCommonline is -1), edited in
        /// place as ucRele and ucNac do for their boards.
        /// </summary>
        private void btnIntermittenze_Click(object sender, EventArgs e)
        {
            FormIntermittenze formint;
            if (indiceCommonline != -1)
                formint = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[indiceCommonline].Pattern);
            else
                formint = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.Pattern);
            formint._tipoCline = _tipoCline;
            formint.ShowDialog();
        }
    }
}
