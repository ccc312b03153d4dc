/*
 * Loads one stored IAS action of the current node into this dialog's controls and shows or hides
 * the controls that describe where the action acts. StructToForm reads the record at
 * LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index] and sets the label, cluster, panel and action
 * type first. It then runs each combo's SelectionChangeCommitted handler by hand, in that order,
 * and fills the remaining controls according to the action type. pnlOnFF shows or hides the block,
 * line, point, How and For controls as one group.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class FormDialogActionIAS : Form {
		/// <summary>
		/// index selects an entry of the ActionIAS array of the node addressed by _A[0] (cluster)
		/// and _A[1] (node). Any exception thrown while filling is caught and discarded, so the
		/// dialog keeps whatever values were set before the failing step.
		/// </summary>
		public void StructToForm(int index) {

			try {
			txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].Label;
			int traduzione_block = 0;
			int traduzione_zona = 0;

				// Setting SelectedValue from code does not raise SelectionChangeCommitted in
				// WinForms, so the handler is called directly. It runs before cmbPanel is set, so
				// anything it does to the panel combo happens before the stored Panel value is
				// applied.
				cmbCluster.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].Cluster;
				cmbCluster_SelectionChangeCommitted(cmbCluster, EventArgs.Empty);

				cmbPanel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].Panel;

				// On models other than the two named here, a stored What of 15 is shown as "14".
				// For example, What = 15 selects "14" and What = 9 selects "9". On the two named
				// models the stored value is used as it is.
				if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA"
				&& _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA") {
					if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.What == 15)
						cmbWhat.SelectedValue = "14";
					else
						cmbWhat.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.What.ToString();
				} else {
					cmbWhat.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.What.ToString();
				}
				// The handler runs before the switch below reads cmbWhat.SelectedValue and fills
				// the controls for that action type.
				cmbWhat_SelectionChangeCommitted(cmbWhat, EventArgs.Empty);
				// ped and clud start from the node's own indices. A combo value of "0" is then
				// replaced by those indices, "255" is kept, and any other value is parsed as a
				// byte. For example, with _A = {2, 5}, a panel value "0" and a cluster value "7",
				// the result is ped = 5 and clud = 7 before the conversion below.
				int ped = _A[1];
				int clud = _A[0];
				if(cmbPanel.SelectedValue.ToString() == "0") {
					ped = 0;
				} else if(cmbPanel.SelectedValue.ToString() == "255") {
					ped = 255;
				} else {
					if(cmbPanel.SelectedValue != null)
						ped = Convert.ToByte(cmbPanel.SelectedValue.ToString());
				}
				if(cmbCluster.SelectedValue.ToString() == "0") {
					clud = 0;
				} else if(cmbCluster.SelectedValue.ToString() == "255") {
					clud = 255;
				} else {
					if(cmbCluster.SelectedValue != null)
						clud = Convert.ToByte(cmbCluster.SelectedValue.ToString());
				}
				if(ped == 0)
					ped = Convert.ToByte(_A[1]);
				if(clud == 0)
					clud = Convert.ToByte(_A[0]);
				// The cluster number is passed through indiceClusterFromCombo before use. The
				// result and ped are what SetCommnLineBlock receives in each case below.
				clud = indiceClusterFromCombo(Convert.ToByte(clud));
				// The switch compares strings, so it works only while cmbWhat values are decimal
				// strings. The types with empty cases, and any value with no case, set nothing
				// beyond the label, cluster, panel and type.
				switch(cmbWhat.SelectedValue.ToString()) {
					case "0": //collegamento raw
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						// The raw Where.Block and Where.Idx are passed with the resolved cluster
						// and panel. The three combos are passed by ref so the method can fill
						// them.
						SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, traduzione_block, traduzione_zona, clud, ped);
						cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						// For the EXT block, both For controls are disabled and cmbFor is set to
						// "0". For other blocks, a stored For of 0xFFFF selects "65535" and
						// disables nudFor; any other value selects "0" and puts the number into
						// nudFor.
						if(cmbBlock.SelectedValue.ToString() != "EXT") {
							if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For == 0xFFFF) {
								cmbFor.SelectedValue = "65535";
								nudFor.Enabled = false;
							} else {
								cmbFor.SelectedValue = "0";
								nudFor.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For);
								nudFor.Enabled = true;
							}
						} else {
							cmbFor.SelectedValue = "0";
							cmbFor.Enabled = false;
							nudFor.Enabled = false;
						}

						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;

						cmbHow_SelectionChangeCommitted(cmbHow, EventArgs.Empty);
						if(cmbWhat.SelectedValue.ToString() == "0") {
							// Only the GROUP, ZONE, TIMER and DIALER blocks enable the For
							// controls, and DIALER also locks the line and start point. Every
							// other block resets For to "65535" and sets nudFor to 0.
							if(cmbBlock.SelectedValue.ToString() == "GROUP"
								|| cmbBlock.SelectedValue.ToString() == "ZONE"
								|| cmbBlock.SelectedValue.ToString() == "TIMER"
								|| cmbBlock.SelectedValue.ToString() == "DIALER") { //modifica 14/06/2023 per gruppi
								cmbFor.Enabled = true;
								nudFor.Enabled = true;
								if(cmbBlock.SelectedValue.ToString() == "DIALER") {
									cmbCommonLine.Enabled = false;
									cmbPuntoStart.Enabled = false;
								}
							} else {
								cmbFor.Enabled = false;
								nudFor.Enabled = false;
								cmbFor.SelectedValue = "65535";
								nudFor.Value = 0;
							}
						}
						// The stored For is applied last, so it sets the final cmbFor selection,
						// the nudFor value and whether nudFor is enabled, overriding the steps
						// above. cmbFor.Enabled keeps what the block check chose.
						if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For == 0xFFFF) {
							cmbFor.SelectedValue = "65535";
							nudFor.Enabled = false;
						} else {
							cmbFor.SelectedValue = "0";
							nudFor.Value = Convert.ToDecimal(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For);
							nudFor.Enabled = true;
						}


						break;
					case "1": //tacet
						cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						break;
					case "2": //test sistema
						break;
					case "3": //reset
						break;
					case "4": //attiva ingresso
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, traduzione_block, traduzione_zona, clud, ped);
							// cmbCommonLine is set to the raw Where.Block after SetCommnLineBlock
							// has run. The start point is restored only when the block is POINT.
							cmbCommonLine.SelectedValue = traduzione_block;
							if(cmbBlock.SelectedValue.ToString() == "POINT")
								cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;

							cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						
						break;
					case "5": //blocca ingresso
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, traduzione_block, traduzione_zona, clud, ped);
						cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;

						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						
						break;
					case "6": //serve a nulla
						break;
					case "7": //impostazioni chiave di teletrasmissione
						break;
					case "8":
						break;
					case "9": //punto forzato
						traduzione_block = 0;
						traduzione_zona = 0;
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, traduzione_block, traduzione_zona, clud, ped);
						if(cmbBlock.SelectedValue.ToString() == "POINT")
							cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						break;
					case "10": //tacitazione sirene
						cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						break;
					case "11": //riattivazione sirene
						cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						break;
					case "12": //area forzata
						traduzione_block = 0;
						traduzione_zona = 0;
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, traduzione_block, traduzione_zona, clud, ped);
						if(cmbBlock.SelectedValue.ToString() == "POINT")
							cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						break;
					case "13": //inserimento
						traduzione_block = 0;
						traduzione_zona = 0;
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						SetCommnLineBlock(ref cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, traduzione_block, traduzione_zona, clud, ped);
						if(cmbBlock.SelectedValue.ToString() == "POINT")
							cmbPuntoStart.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;

						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						
						break;
					// Where.Block selects the dialer entry in cmbActionSilence, and its handler
					// runs before How is set. Where.Idx and For carry the event code.
					case "14": //programmazioni
						traduzione_block = 0;
						traduzione_zona = 0;
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						cmbActionSilence_SelectionChangeCommitted(cmbActionSilence, EventArgs.Empty);
						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						// Only the exact model "PRAESIDIA" skips the dialer-type lookup and always
						// uses the CONTACTID layout in the else branch. "PRAESIDIA-ULTRA" goes
						// through the lookup.
						if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA") {
							byte selezioneComboDialer = 0;
							
							// The selected dialer value indexes DialerCompact.NumTel, and that
							// entry's Tipo picks the event-code layout. If the value is not a
							// byte, nothing more is filled.
							if(byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out selezioneComboDialer)) {
								if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[selezioneComboDialer].Tipo == 1) {

									cmbFor.SelectedValue = "CONTACTID";

									cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
									// The CONTACTID code is the decimal text of the high and low
									// bytes of Where.Idx, then of For, joined together. For
									// example, Idx = 0x0102 and For = 0x0304 give "1" + "2" + "3"
									// + "4" = "1234".
									byte x1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
									byte x2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
									byte x3 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
									byte x4 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);
									string codice = Convert.ToString(x1.ToString() + x2.ToString() + x3.ToString() + x4.ToString());
									cmbEventCode.SelectedValue = codice.ToString();
								} else if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[selezioneComboDialer].Tipo == 0) {
									cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
									cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
									cmbFor.SelectedValue = "SIA-IP";
									cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
									// The SIA-IP code is two characters whose codes are the high
									// and low bytes of Where.Idx. For example, Idx = 0x4142 gives
									// 'A' then 'B', which makes "AB".
									byte x1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
									byte x2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
									string codice = Convert.ToChar(x1).ToString() + Convert.ToChar(x2).ToString();
									cmbEventCode.SelectedValue = codice.ToString();
								} else if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[selezioneComboDialer].Tipo == 2) {
									byte x1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
									byte x2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
									byte x3 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
									byte x4 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);

									// For Tipo 2 the high byte of Where.Idx is assigned to cmbFor
									// as a byte, not as a string.
									cmbFor.SelectedValue = x1;

								} else if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[selezioneComboDialer].Tipo == 3) {
									byte x1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
									byte x2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
									byte x3 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
									byte x4 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);

									// Tipo 3 fills cmbFor the same way as Tipo 2.
									cmbFor.SelectedValue = x1;

								}
							}
						} else {
							cmbFor.SelectedValue = "CONTACTID";
							cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
							byte x1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
							byte x2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
							byte x3 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For / 256);
							byte x4 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For % 256);
							string codice = Convert.ToString(x1.ToString() + x2.ToString() + x3.ToString() + x4.ToString());
							cmbEventCode.SelectedValue = codice.ToString();
						}
						break;
					// The SMS action always uses the two-character SIA-IP layout. It does not
					// check the dialer's Tipo.
					case "15": //SMS
						traduzione_block = 0;
						traduzione_zona = 0;
						traduzione_block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						traduzione_zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						cmbFor.SelectedValue = "SIA-IP";
						cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
						byte a1 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx / 256);
						byte a2 = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx % 256);
						string codiceSms = Convert.ToChar(a1).ToString() + Convert.ToChar(a2).ToString();
						cmbEventCode.SelectedValue = codiceSms.ToString();
						break;
					// Here the fields map differently: Where.Idx selects the How entry, How
					// selects the For entry, and For goes straight into nudFor.
					// NumericUpDown.Value throws when the number is outside the control's Minimum
					// and Maximum, and the catch then stops filling.
					case "16":
						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						cmbFor.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						nudFor.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.For;
						break;
					case "17": //STATUS LOOP
						// Only How and the block are restored. The block handler is not called
						// here.
						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						cmbBlock.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						break;
					case "18": //PULSANTI EVACUAZIONE
						// The block handler runs before cmbFor is set, so the For entry is chosen
						// after that handler has run. Where.Idx selects the For entry.
						cmbBlock.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Block;
						cmbBlock_SelectionChangeCommitted(cmbBlock, EventArgs.Empty);
						cmbFor.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						break;
					case "19":
						// Where.Idx selects the For entry and How selects the How entry. No block
						// or line is restored.
						cmbFor.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						cmbHow.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.How;
						break;
					case "20": //SIRENE
						// Where.Idx, not How, selects the entry in cmbActionSilence.
						cmbActionSilence.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].ActionElement.Where.Idx;
						break;
				}

			}
			catch(Exception ) {
			}
		}
		/// <summary>
		/// visibile sets the Visible property of the block, line, start point, How and For controls
		/// and their labels to the same value. Callers use it to show or hide these controls as one
		/// group.
		/// </summary>
		public void pnlOnFF(bool visibile) {
			cmbBlock.Visible = visibile;
			lblBlock.Visible = visibile;
			lblLoop.Visible = visibile;
			cmbCommonLine.Visible = visibile;
			cmbPuntoStart.Visible = visibile;
			lblPuntoStart.Visible = visibile;
			cmbHow.Visible = visibile;
			lblHow.Visible = visibile;
			lblFor.Visible = visibile;
			cmbFor.Visible = visibile;
			nudFor.Visible = visibile;
		}
    }
}
