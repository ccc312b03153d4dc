/*
 * Sets up the early-warning and sensitivity controls for the device currently selected by the
 * index array _A, reading its stored programming from _Ram_Globale through cluster, node, loop
 * module, loop and device (positions 0, 1, 3, 4 and 5 of _A). The three ImpostaEarlyWaring methods
 * load EWSensitivity and EW2Sensitivity into the two numeric editors. The Inim variant then also
 * sets unit labels and sensitivity combos according to the device type. ImpostaOggettiSensibilita
 * first resets the heat, smoke and mode combos and the sensitivity panels, then fills them
 * according to the loop Type and, for Type 4, the device type.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class ucCommonLinePrg : UserControl
	{
		private void ImpostaEarlyWaringArgus(byte Classe, byte type)
		{
			cmbHeatSens.Enabled = false;
			cmbHeatSens2.Enabled = false;
			// Maximum is raised before Value is assigned, because a NumericUpDown throws
			// ArgumentOutOfRangeException when Value is set above Maximum. A stored 200, for
			// example, would fail against the default maximum of 100.
			nudEWSensitivity.Maximum = 255m;
			nudEW2Sensitivity.Maximum = 255m;
			// If the stored sensitivity is a wider numeric type outside 0..255, Convert.ToByte
			// throws OverflowException before the editor is touched.
			nudEWSensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity);
			nudEW2Sensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity);
		}

		private void ImpostaEarlyWaringApollo(byte Classe, byte type)
		{
			cmbHeatSens.Enabled = false;
			cmbHeatSens2.Enabled = false;
			nudEWSensitivity.Maximum = 255m;
			nudEW2Sensitivity.Maximum = 255m;
			nudEWSensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity);
			nudEW2Sensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity);
		}

		private void ImpostaEarlyWaringInim(byte Classe, byte type)
		{
			cmbHeatSens.Enabled = false;
			cmbHeatSens2.Enabled = false;
			nudEWSensitivity.Maximum = 255m;
			nudEW2Sensitivity.Maximum = 255m;
			nudEWSensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EWSensitivity);
			nudEW2Sensitivity.Value = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.EW2Sensitivity);
			// Whole-number steps of 1 make the editors show the raw byte values unscaled.
			nudEWSensitivity.DecimalPlaces = 0;
			nudEW2Sensitivity.DecimalPlaces = 0;
			nudEWSensitivity.Increment = 1m;
			nudEW2Sensitivity.Increment = 1m;
			// Types 4, 5, 8, 9 and 10 share unit string 122. Types not listed, such as 6 or 7,
			// leave the labels and combos as they were.
			switch (type)
			{
			case 1:
				lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 120, true);
				break;
			case 2:
				lblUmEw2.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 121, true);
				SetOBJECTHeatSensitivity(ref cmbHeatSens);
				SetOBJECTHeatSensitivity(ref cmbHeatSens2);
				break;
			case 3:
				SetOBJECTHeatSensitivity(ref cmbHeatSens);
				SetOBJECTHeatSensitivity(ref cmbHeatSens2);
				break;
			case 4:
				lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 122, true);
				break;
			case 5:
				lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 122, true);
				break;
			case 8:
				lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 122, true);
				break;
			case 9:
				lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 122, true);
				break;
			case 10:
				lblUmEw1.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 122, true);
				break;
			case 11:
			{
				pnlEW2Sensitivity.Enabled = true;
				SetMoreInfoGas(ref cmbMoreInfo);
				// The low four bits of MoreInfo give the gas type, 0 to 15. For example, MoreInfo
				// 0x23 gives 3.
				byte gasType = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.MoreInfo & 0xF);
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule == 1)
				{
					// A multi-module device overrides the decoded value with 15 before the combo
					// is set.
					gasType = 15;
				}
				SetMoreInfoGasValue(gasType);
				// The gas combo only displays the value, so the user cannot change the gas type
				// here.
				cmbMoreInfo.Enabled = false;
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[_A[5]].CommonLinePrg.Flags.IsMultiModule == 1)
				{
					lblEWSensitivity.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 124, true);
					lblEW2Sensitivity.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 125, true);
					SetGasSensitivity(ref cmbSmokeSens, gasType);
					SetGasSensitivity(ref cmbSmokeSens2, gasType);
				}
				else
				{
					lblEWSensitivity.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 124, true);
					lblEW2Sensitivity.Text = StringheFunct.CercaStringa(224, _DatiGlobali.StringheGlobali, 125, true);
					SetGasSensitivity(ref cmbSmokeSens, gasType);
					SetGasSensitivity(ref cmbSmokeSens2, gasType);
				}
				break;
			}
			}
		}

		/// <summary>
		/// Disabling every combo and hiding both panels up front gives each case the same starting
		/// state. A loop Type other than 1, 3 or 4 therefore ends with everything disabled and
		/// hidden.
		/// </summary>
		private void ImpostaOggettiSensibilita(byte Classe, byte type)
		{
			cmbHeatSens.Enabled = false;
			cmbHeatSens2.Enabled = false;
			cmbSmokeSens.Enabled = false;
			cmbSmokeSens2.Enabled = false;
			cmbModeSens.Enabled = false;
			cmbModeSens2.Enabled = false;
			pnlSens.Visible = false;
			pnlSens2.Visible = false;
			switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
			{
			case 3:
				SetOBJECTSmokeSensitivity();
				cmbHeatSens.Enabled = false;
				cmbHeatSens2.Enabled = false;
				cmbSmokeSens.Enabled = false;
				cmbSmokeSens2.Enabled = false;
				cmbModeSens.Enabled = false;
				cmbModeSens2.Enabled = false;
				break;
			case 1:
				SetOBJECTSmokeSensitivity();
				cmbHeatSens.Enabled = false;
				cmbHeatSens2.Enabled = false;
				// Only Classe 1 shows the sensitivity panels. Any other class keeps the smoke
				// combos disabled even though they were just filled.
				if (Classe == 1)
				{
					pnlSens.Visible = true;
					pnlSens2.Visible = true;
				}
				else
				{
					cmbSmokeSens.Enabled = false;
					cmbSmokeSens2.Enabled = false;
				}
				cmbModeSens.Enabled = false;
				cmbModeSens2.Enabled = false;
				break;
			case 4:
				// For Type 4 loops, the device type chooses which combos to fill. Type 3 fills the
				// heat, smoke and mode combos. Type 11 enables only the two smoke combos and
				// leaves their contents as they were.
				switch (type)
				{
				case 1:
					pnlSens.Visible = false;
					pnlSens2.Visible = false;
					SetOBJECTSmokeSensitivity();
					break;
				case 2:
					SetOBJECTHeatSensitivity(ref cmbHeatSens);
					SetOBJECTHeatSensitivity(ref cmbHeatSens2);
					break;
				case 3:
					SetOBJECTHeatSensitivity(ref cmbHeatSens);
					SetOBJECTHeatSensitivity(ref cmbHeatSens2);
					SetOBJECTSmokeSensitivity();
					SetModeSens(ref cmbModeSens);
					SetModeSens(ref cmbModeSens2);
					break;
				case 11:
					cmbHeatSens.Enabled = false;
					cmbHeatSens2.Enabled = false;
					cmbSmokeSens.Enabled = true;
					cmbSmokeSens2.Enabled = true;
					cmbModeSens.Enabled = false;
					cmbModeSens2.Enabled = false;
					break;
				}
				break;
			}
		}
	}
}
