/*
 * Edits the logic equations of one panel, kept in two copies: the byte buffer EquationPrg and the
 * EquationItem structures under _Ram_Globale. _A[0] picks the LanCluster entry and _A[1] the Nodo
 * entry. In EquationPrg each equation record starts at equation * SingleEquation_SIZE, with a
 * 20-byte label followed by 4-byte items from offset 20. AggiungiToEquation turns the chosen
 * operand and combo values into one item, writes it to both copies and appends its infix text to
 * txtEquation. StructToFormEquation fills the form from a stored equation. The click handlers work
 * on the equation in oldRow, where -1 means none is selected, and btnCopy_Click spreads that
 * equation to every present panel.
 */
using System;
using System.Linq;
using System.Text;
using static PanelAnchise.AnchiseGeneral;
using System.Windows.Forms;
using System.Drawing;

namespace PanelAnchise
{
	public partial class ucEquation : UserControl
	{
		/// <summary>
		/// Builds one item from the highlighted operand button, cmbValore, cmbCommonLine and
		/// txtNum, and stores it in the first free slot of equation CurrentEquation. Each early
		/// return leaves both the buffer and the RAM structures unchanged: no highlighted button,
		/// no line selected for a line-based operand, no number or block, or no free slot.
		/// </summary>
		void AggiungiToEquation(int CurrentEquation)
		{
			byte itemType = 0;
			ushort itemValue = 0;
			Button button = null;
			uint recordStart;
			// The chosen operand is the button whose BackColor is Crimson; if more than one is
			// painted, the first in control order wins.
			foreach (Control control in pnlOperandi.Controls)
			{
				if (control is Button && control.BackColor == Color.Crimson)
				{
					button = (Button)control;
					break;
				}
			}
			if (button == null)
				return;
			// Each case ORs a base type into a zero byte, so it simply sets it. NAC, PSU, RELE,
			// LED, 16IO, LINE, TERMINALI and I/O all become point items and differ only in the
			// block they get below. An unknown tag leaves the type at 0.
			switch (button.Tag.ToString())
			{
				case "COUNTER":
					itemType |= EQU_TYPE_COUNTER;
					break;
				case "GROUP":
					itemType |= EQU_TYPE_GROUP;
					break;
				case "ZONE":
					itemType |= EQU_TYPE_ZONE;
					break;
				case "POINT":
					itemType |= EQU_TYPE_POINT;
					break;
				case "PANEL":
					itemType |= EQU_TYPE_PANEL_SIGNAL;
					break;
				case "TIMER":
					itemType |= EQU_TYPE_TIMER;
					break;
				case "NUMBER":
					itemType |= EQU_TYPE_NUMBER;
					break;
				case "EQUATION":
					itemType |= EQU_TYPE_EQUATION;
					break;
				case "FESTIVE":
					// FESTIVE uses the literal 244, which is not below 240, so it skips the
					// subtype merge that follows.
					itemType |= 244;
					break;
				case "NAC":
					itemType |= EQU_TYPE_POINT;
					break;
				case "PSU":
					itemType |= EQU_TYPE_POINT;
					break;
				case "RELE":
					itemType |= EQU_TYPE_POINT;
					break;
				case "LED":
					itemType |= EQU_TYPE_POINT;
					break;
				case "16IO":
					itemType |= EQU_TYPE_POINT;
					break;
				case "EXT":
					itemType |= EQU_TYPE_EXTINGUISH_SIGNAL;
					break;
				case "DIALER":
					itemType |= EQU_TYPE_DIALLER_SIGNAL;
					break;
                case "LINE":
                case "TERMINALI":
                    itemType |= EQU_TYPE_POINT;
                    break;
                case "LOOP":
                    itemType |= EQU_TYPE_LOOP_FAULT;
                    break;
                case "I/O":
					itemType |= EQU_TYPE_POINT;
					break;
			}
			// Types below 240 get the cmbValore index merged into their low bits. For 16IO,
			// indexes 0 and 1 pass unchanged while higher ones are raised by one, so index 2
			// becomes 3 and index 3 becomes 4, leaving the value 2 unused.
			if (itemType < 240)
			{
				if (button.Tag.ToString() == "16IO")
				{
					if (cmbValore.SelectedIndex > 1)
						itemType |= (byte)((byte)cmbValore.SelectedIndex + 1U);
					else
						itemType |= (byte)cmbValore.SelectedIndex;
				}
				else
				{
					itemType |= (byte)cmbValore.SelectedIndex;
				}
			}
			// These comparisons use the type after the merge above. When one matches, the item
			// value is just the cmbValore index cut to a byte, and no line or number is read.
			if (itemType == EQU_TYPE_PANEL_SIGNAL)
			{
				itemValue = (byte)cmbValore.SelectedIndex;
			}
            else if (itemType == EQU_TYPE_DIALLER_SIGNAL)
				itemValue = (byte)cmbValore.SelectedIndex;
			else if (itemType == EQU_TYPE_COUNTER)
            {
                itemValue = (byte)cmbValore.SelectedIndex;
            }
            else
			{
				int blockNumber = -1;
				byte blockOffset = 0;
				// These operands take a line or module from cmbCommonLine, and the method stops if
				// none is selected. blockNumber then holds the block number (the high byte), and blockOffset
				// the offset within that block.
				if (button.Tag.ToString() == "POINT" || button.Tag.ToString() == "NAC" || button.Tag.ToString() == "PSU" || button.Tag.ToString() == "RELE" || button.Tag.ToString() == "LED" || button.Tag.ToString() == "16IO" 
                        || button.Tag.ToString() == "EXT"
                        || button.Tag.ToString() == "LINE" || button.Tag.ToString() == "TERMINALI" || button.Tag.ToString() == "LOOP" || button.Tag.ToString() == "I/O")
				{
					if (cmbCommonLine.SelectedValue == null)
						return;
					switch (button.Tag.ToString())
					{
						case "POINT":
							blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
                            break;
						case "NAC":
							blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
							blockOffset = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
							break;
						case "PSU":
							blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
							blockOffset =
                                Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
							break;
						case "RELE":
							blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
							blockOffset =Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
							break;
						case "LED":
							blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
							blockOffset = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
							break;
						case "16IO":
							blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
							blockOffset = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
							break;
						case "EXT":
							blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
							blockOffset = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue));
							break;
                        case "LINE":
                            blockNumber = AnchiseFunction.BLOCK_L_TERM;
							blockOffset = Convert.ToByte(Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue))- AnchiseFunction.BLOCK_L_TERM);
                            break;
						case "TERMINALI":
							blockNumber = AnchiseFunction.BLOCK_T_TERM;
							blockOffset = Convert.ToByte(Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue)) - AnchiseFunction.BLOCK_T_TERM);
							break;
                        case "LOOP":
                            blockNumber = Convert.ToByte(cmbCommonLine.SelectedValue);
                            break;
                        case "I/O":
                            {
								blockNumber = AnchiseFunction.BLOCK_NAC_MODULE_1;
								blockOffset = Convert.ToByte(Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue)));
								if (Convert.ToByte(cmbCommonLine.SelectedValue) == AnchiseFunction.BLOCK_RELE_MODULE_1)
								{
									blockNumber = AnchiseFunction.BLOCK_RELE_MODULE_1;
									blockOffset = 0;
								}
								break;
							}
					}
				}
				// A value needs either text in txtNum or a block taken from cmbCommonLine. The
				// block goes in the high byte: for block 3 and txtNum "12", the value is 12 + 3 *
				// 256 = 780.
				if (this.txtNum.Text != "" || blockNumber >= 0)
				{
					if (button.Tag.ToString() != "EXT")
					{
						if (blockNumber >= 0)
						{
							// From BLOCK_NAC_MODULE_BASE upward, L_TERM, T_TERM and I/O items take
							// their low byte from blockOffset, while other module items take it
							// from txtNum. Convert.ToByte throws on txtNum text that is empty or
							// above 255. A LOOP block below that base is stored alone as the
							// value.
							if (blockNumber >= AnchiseFunction.BLOCK_NAC_MODULE_BASE)
							{
								if (blockNumber == AnchiseFunction.BLOCK_L_TERM)
									itemValue = (ushort)(Convert.ToByte(blockOffset) + (uint)blockNumber * 256U);
								else if (blockNumber == AnchiseFunction.BLOCK_T_TERM || button.Tag.ToString() == "I/O")
									itemValue = (ushort)(Convert.ToByte(blockOffset) + (uint)blockNumber * 256U);
								else
									itemValue = (ushort)(Convert.ToByte(this.txtNum.Text) + (uint)blockNumber * 256U);
							}
							else if (button.Tag.ToString() == "LOOP")
								itemValue = (ushort)blockNumber;
							else if (blockNumber < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
								itemValue = (ushort)(Convert.ToByte(this.txtNum.Text) + (uint)blockNumber * 256U);
						}
						else
						{
							// Without a block, txtNum is the whole 16-bit value, so 0 to 65535
							// fit; empty text ends the method.
							if (this.txtNum.Text != "")
								itemValue = Convert.ToUInt16(this.txtNum.Text);
							else
								return;
						}
					}
					else
					{
						// EXT keeps the selected block in the high byte and ORs the cmbValore
						// index into the low byte; txtNum is not read.
						itemValue = (ushort)((uint)blockNumber * 256U);
						itemValue |= (byte)cmbValore.SelectedIndex;
					}
				}
				else
				{
					return;
				}

			}
			Tag_RAM_Globale ramGlobale = this._Ram_Globale;
			int[] numArray = this._A;
			int clusterIndex = numArray[0];
			numArray = this._A;
			int nodeIndex = numArray[1];
			uint equationIndex = (uint)CurrentEquation;
			// An equation holds 100 item slots; a result of 100 or more means it is full and
			// nothing is written.
			byte freeSlot = this.findnextfreeelement((ushort)equationIndex);
			if (freeSlot >= 100)
				return;
			// Slot n lives at recordStart + 20 + n * 4. Byte 0 holds the type, bytes 2 and 3 hold
			// the value low then high, and byte 1 is not written here. For equation 2, slot 5, the
			// type byte sits at 2 * SingleEquation_SIZE + 40.
			recordStart = equationIndex * SingleEquation_SIZE;
			this.EquationPrg[(long)(recordStart + 20U + freeSlot * 4UL)] = itemType;
			ramGlobale.LanCluster[clusterIndex].Nodo[nodeIndex].Equation[CurrentEquation].EquationItem[freeSlot].itype = itemType;
			// The value is split little-endian: 780 gives 12 in byte 2 and 3 in byte 3.
			this.EquationPrg[(long)(recordStart + 20U + freeSlot * 4UL) + 2L] = (byte)(itemValue % 256U);
			this.EquationPrg[(long)(recordStart + 20U + freeSlot * 4UL) + 3L] = (byte)(itemValue / 256U);
			ramGlobale.LanCluster[clusterIndex].Nodo[nodeIndex].Equation[CurrentEquation].EquationItem[freeSlot].ivalue = itemValue;
			// The infix text is built from the RAM copy just written, so the display matches what
			// was stored.
			string str = to_infixAddItem(ramGlobale.LanCluster[clusterIndex].Nodo[nodeIndex].Equation[CurrentEquation].EquationItem[freeSlot]);
			ucEquation.AppendText(ref this.txtEquation, str, Color.Black);
		}

		/// <summary>
		/// Counts the groups in a chain within GrupList, starting at index id and following
		/// NextGroup until the end marker ushort.MaxValue. Example: id 5 whose NextGroup is 9, and
		/// 9 whose NextGroup is 65535, gives 2. An id equal to 65535 gives 0.
		/// </summary>
		public int CaricaNumGruppi(int id)
		{
			bool flag = true;
			int currentGroup = id;
			int stepCount = 0;
			int linkCount = 0;
			while (flag)
			{
				if (currentGroup != ushort.MaxValue)
				{
					int groupId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[currentGroup].GroupId;
					++linkCount;
					currentGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[currentGroup].NextGroup;
				}
				else
					flag = false;
				++stepCount;
				// The step cap ends the walk after 10000 rounds, so a chain that loops back on
				// itself still returns, with a count of at most 10000.
				if (stepCount >= 10000)
					flag = false;
			}
			return linkCount;
		}

		/// <summary>
		/// Fills the form from equation number equation. The label comes from the first 20 bytes of
		/// its EquationPrg record; the status group, actions, times and input groups come mostly
		/// from the RAM copy. Any exception is swallowed, so a failure part way leaves the form
		/// partly filled.
		/// </summary>
		private void StructToFormEquation(byte equation)
		{
			try
			{
				uint index = equation * (uint)SingleEquation_SIZE;
				txtDescrizione.ResetText();
				string equationText = "";
				for (int charIndex = 0; charIndex < 20; ++charIndex)
				{
					if (EquationPrg[index + charIndex] == 0)
					{
						break;
					}
					txtDescrizione.Text += Convert.ToChar(EquationPrg[index + charIndex]).ToString();
				}
                // The label is decoded as UTF-8 over all 20 bytes and cut at the first NUL. This
                // replaces the one-byte-per-char text built above, so multi-byte characters show
                // correctly.
                Encoding encoding = (Encoding)Encoding.GetEncoding("utf-8").Clone();
                encoding.EncoderFallback = new EncoderReplacementFallback("");
                string utf8Label = encoding.GetString(EquationPrg, (int)index, 20);
                if (utf8Label.Contains<char>(char.MinValue))
                    utf8Label = utf8Label.Substring(0, utf8Label.IndexOf(char.MinValue));
                txtDescrizione.Text = utf8Label;
				// Equations 0 and 1 are shown with every editing control disabled; btnCopy_Click
				// also refuses them.
				if (equation > 1)
				{
					txtDescrizione.Enabled = true;
					pnlOperatori.Enabled = true;
					pnlOperandi.Enabled = true;
					btnAdd.Enabled = true;
					btnCheck.Enabled = true;
					btnClear.Enabled = true;
					btnDel.Enabled = true;
					btnAdd.Enabled = true;
					btnCheck.Enabled = true;
					btnClear.Enabled = true;
					btnDel.Enabled = true;
				}
				else
				{
					txtDescrizione.Enabled = false;
					pnlOperatori.Enabled = false;
					pnlOperandi.Enabled = false;
					btnAdd.Enabled = false;
					btnCheck.Enabled = false;
					btnClear.Enabled = false;
					btnDel.Enabled = false;
					btnAdd.Enabled = false;
					btnCheck.Enabled = false;
					btnClear.Enabled = false;
					btnDel.Enabled = false;
				}
                // Byte 424 of the record holds the status-to-group index, and values above 3 clear
                // the selection. The RAM StatusToGroup read further down sets the same combo
                // again, and that value is the one that stays.
                if (EquationPrg[index + 424L] > 3)
						cmbStatusGroup.SelectedIndex = -1;
					else
						cmbStatusGroup.SelectedIndex = EquationPrg[index + 424L];

				this.txtEquation.Text = "";
				ListViewItem item = this.lswEquation.Items[equation];
				item.ImageIndex = 1;
				t_equation_item[] tex1 = new t_equation_item[100];
				for (int itemIndex = 0; itemIndex < 100; ++itemIndex)
				{
					tex1[itemIndex].itype = 255;
                    tex1[itemIndex].ivalue = 65535;
                }
				for (int itemIndex = 0; itemIndex < 100; ++itemIndex)
				{
					tex1[itemIndex].itype = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[equation].EquationItem[itemIndex].itype;
					tex1[itemIndex].ivalue = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[equation].EquationItem[itemIndex].ivalue;
				}
				if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[equation].EquationItem[0].itype != 255 && this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[equation].EquationItem[0].ivalue != 65535)
					item.ImageIndex = 2;
				// Items are read until the first slot whose type byte and high value byte are both
				// 255, the empty mark also used when item arrays are cleared.
				for (int itemIndex = 0; itemIndex < 100; ++itemIndex)
				{
					if (this.EquationPrg[index + 20L + itemIndex * 4L] == 255 && this.EquationPrg[index + 20L + itemIndex * 4L + 3L] == 255)
						break;
					item.ImageIndex = 2;
					equationText += this.ConvertToText(index + 20U + (uint)itemIndex * 4U);
				}
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].StatusToGroup > 3)
					this.cmbStatusGroup.SelectedIndex = -1;
				else
					this.cmbStatusGroup.SelectedIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].StatusToGroup;
				// ControllaLivelloUser on the current user chooses the view. When it is true, the
				// head of the input group chain is shown as text. Otherwise the text box is hidden
				// and btnViewInG shows how long the chain is.
				if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
				{
					txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].InputGroups);
                    int num = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].InputGroups);
                    // Only indexes 0 to 9999 are looked up in GrupList; others, such as the 65535
                    // end marker, leave the raw number in the box.
                    if (num >= 0 && num < 10000)
                    {
                        int groupIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num].GroupId;
                        // The label is followed by its GroupId plus one, so GroupId 4 shows as the
                        // label with (5).
                        txtInputGroups.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[groupIndex].Label + " (" + Convert.ToString(groupIndex + 1) + ")";
                    }
                    else
                        btnViewInG.SendToBack();
                }
                else
				{
					txtInputGroups.Visible = false;
					btnViewInG.Visible = false;
					btnViewInG.Visible = true;
					btnViewInG.BringToFront();
					// No groups paints the button Crimson with image 0, one group paints it green
					// with image 1, and more paint it green with image 2.
					int num = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].InputGroups);
					if (num == 0)
					{
						btnViewInG.ImageIndex = 0;
						btnViewInG.BackColor = Color.Crimson;
					}
					else if (num == 1)
					{
						btnViewInG.ImageIndex = 1;
						btnViewInG.BackColor = Color.Green;
					}
					else if (num > 0)
					{
						btnViewInG.ImageIndex = 2;
						btnViewInG.BackColor = Color.Green;
					}
					btnViewInG.Refresh();
				}
				// Action ids are given to the combos as strings, and the two times are shown as
				// plain numbers.
				cmbActionID_ON.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].OnActionId);
				cmbActionID_OFF.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].OffActionId);
				txtValidationTime.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].ValidationTime);
				txtSustainTime.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].SustainTime);
				item.ImageIndex = 0;
				this.lblN.Text = Convert.ToString(equation + 1);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Appends text in a given color at the end of a RichTextBox. The caret moves to the end
		/// with an empty selection, so the color applies only to the new text.
		/// </summary>
		public static void AppendText(ref RichTextBox box, string text,Color color)
		{
			box.SelectionStart = box.TextLength;
			box.SelectionLength = 0;
			box.SelectionColor = color;
			box.AppendText(text);
			// The color goes back to ForeColor so text added later is not drawn in this color.
			box.SelectionColor = box.ForeColor;
		}

		private void btnEditName_Click(object sender, EventArgs e)
		{
			txtDescrizione.Focus();
		}

		/// <summary>
		/// Lets the user edit the input groups of the selected equation in FormGroupList, then
		/// refreshes the group display the same way StructToFormEquation does.
		/// </summary>
		private void btnGroupIn_Click(object sender, EventArgs e)
		{
			if (this.oldRow == -1)
				return;
			int inputGroups = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups;
			// The shared pubCommnLine fields set the context for the dialog: type 7 with the
			// equation index in indice, and the other fields zero.
			_Main.pubCommnLine.cabinet = 0;
			_Main.pubCommnLine.loopModulo = 0;
			_Main.pubCommnLine.loopOnModulo = 0;
			_Main.pubCommnLine.indice = oldRow;
			_Main.pubCommnLine.tipo = 7;
			_Main.pubCommnLine.protocollo = 0;
			_Main.pubCommnLine.tipoDevice = 0;
			FormGroupList formGroupList = new FormGroupList(ref this._Ram_Globale, this._DatiGlobali, inputGroups, 0, this._Main, 0);
			formGroupList._A = this._A;
			formGroupList.indiceCommonline = 0;
			formGroupList.Location = new Point(txtInputGroups.Left, txtInputGroups.Top);
			int num = (int)formGroupList.ShowDialog();
			this.txtInputGroups.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups.ToString();
			// When the dialog changed the input group chain, the status group combo switches to
			// index 3.
			if (inputGroups != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups)
			{
				this.cmbStatusGroup.SelectedIndex = 3;
			}
			if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups);
				int inputGroupId = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups);
				if (inputGroupId >= 0 && inputGroupId < 10000)
				{
					int index = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups].GroupId;
					txtInputGroups.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Label + " (" + Convert.ToString(index + 1) + ")";
				}
				btnViewInG.SendToBack();
			}
			else
			{
				txtInputGroups.Visible = false;
				btnViewInG.Visible = false;
				btnViewInG.Visible = true;
				btnViewInG.BringToFront();
				int groupCount = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups);
				if (groupCount == 0)
				{
					btnViewInG.ImageIndex = 0;
					btnViewInG.BackColor = Color.Crimson;
				}
				else if (groupCount == 1)
				{
					btnViewInG.ImageIndex = 1;
					btnViewInG.BackColor = Color.Green;
				}
				else if (groupCount > 0)
				{
					btnViewInG.ImageIndex = 2;
					btnViewInG.BackColor = Color.Green;
				}
				btnViewInG.Refresh();
			}
		}

		/// <summary>
		/// Opens FormDialogAction for the ON action when the clicked button's Tag is "_on",
		/// otherwise for the OFF action, and afterwards sets both combos again.
		/// </summary>
		private void btnActionID_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.oldRow == -1)
					return;
				Button button = (Button)sender;
				string str = button.Tag.ToString();
				int currentActionId = str == "_on" ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].OnActionId : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].OffActionId;
				this._Main.pubCommnLine.cabinet = 0;
				this._Main.pubCommnLine.loopModulo = 0;
				this._Main.pubCommnLine.loopOnModulo = 0;
				this._Main.pubCommnLine.indice = this.oldRow;
				this._Main.pubCommnLine.tipo = 7;
				this._Main.pubCommnLine.protocollo = 0;
				this._Main.pubCommnLine.tipoDevice = 0;
				int actionIdOn = -1;
				int actionIdOff = -1;
				// ON is converted first, so a failure leaves -1 in the id it failed on and in any
				// not yet read.
				try
				{
					actionIdOn = Convert.ToInt32(this.cmbActionID_ON.SelectedValue);
					actionIdOff = Convert.ToInt32(this.cmbActionID_OFF.SelectedValue);
				}
				catch (Exception ex)
				{
				}
				int indexAction = str == "_on" ? actionIdOn : actionIdOff;
				FormDialogAction formDialogAction = new FormDialogAction(ref this._Ram_Globale, this._A, _DatiGlobali, 0, indexAction, _Main.ModalitaIAS);
				int dialogResult = (int)formDialogAction.ShowDialog();
				// After both lists are refilled, the clicked side is set to the dialog's
				// IndexAction and the other side to the id it held before.
				this.RiempiAzione(ref this.cmbActionID_ON);
				this.RiempiAzione(ref this.cmbActionID_OFF);
				if (str == "_on")
				{
					this.cmbActionID_ON.SelectedValue = Convert.ToString((object)formDialogAction.IndexAction);
					this.cmbActionID_OFF.SelectedValue = Convert.ToString((object)actionIdOff);
				}
				else
				{
					this.cmbActionID_ON.SelectedValue = Convert.ToString((object)actionIdOn);
					this.cmbActionID_OFF.SelectedValue = Convert.ToString((object)formDialogAction.IndexAction);
				}
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Lets only digits and backspace be typed into txtNum; every other key is marked handled
		/// and dropped.
		/// </summary>
		private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (char.IsDigit(e.KeyChar))
				return;
			if (e.KeyChar == '\b')
				e.Handled = false;
			else
				e.Handled = true;
		}

		private void lswEquation_MouseUp(object sender, MouseEventArgs e)
		{
			this.pnlEquation.Focus();
		}

		/// <summary>
		/// After the user confirms, copies the selected equation's label, items, actions, status
		/// group and times to the same equation number on every present panel of the cluster.
		/// Equations 0 and 1, and no selection, are refused.
		/// </summary>
		private void btnCopy_Click(object sender, EventArgs e)
		{
			if (this.oldRow <= 1)
				return;
			int oldRow = this.oldRow;
			if (DialogResult.Yes != MessageBox.Show("_Copy current Equation to alla Panels", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;
			try
			{
				// Text in the time fields that is empty or not numeric throws here, before any
				// panel is changed.
				ushort validationTime = Convert.ToUInt16(this.txtValidationTime.Text);
				ushort sustainTime = Convert.ToUInt16(this.txtSustainTime.Text);
				int source = oldRow;
				t_equation_item[] equationItemArray = new t_equation_item[100];
				t_equation_item[] sourceItems = new t_equation_item[100];
				for (int itemIndex = 0; itemIndex < 100; ++itemIndex)
				{
					equationItemArray[itemIndex].itype = byte.MaxValue;
					equationItemArray[itemIndex].ivalue = 65535;
					sourceItems[itemIndex].itype = byte.MaxValue;
					sourceItems[itemIndex].ivalue = 65535;
				}
				// Items are read from the EquationPrg record, each rebuilt from its type byte and
				// its two value bytes, so bytes 12 and 3 give 780.
				if (source >= 0)
				{
					for (int itemIndex = 0; itemIndex < 100; ++itemIndex)
					{
						sourceItems[itemIndex].itype =
                            this.EquationPrg[source * SingleEquation_SIZE + 20L + itemIndex * 4L];
						sourceItems[itemIndex].ivalue = (ushort)(this.EquationPrg[source * SingleEquation_SIZE + 20L + itemIndex * 4L + 2L] + this.EquationPrg[source * SingleEquation_SIZE + 20L + itemIndex * 4L + 3L] * 256);
					}
				}
				// to_postfixSmart converts the read items into equationItemArray. That array then
				// replaces the current node's RAM items, which are the source for every panel
				// below.
				this.to_postfixSmart(ref sourceItems, ref equationItemArray);
				for (int itemIndex = 0; itemIndex < 100; ++itemIndex)
				{
					this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[itemIndex].itype = equationItemArray[itemIndex].itype;
					this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[itemIndex].ivalue = equationItemArray[itemIndex].ivalue;
				}
				// Panel indexes 0 to 47 are tried, and only those marked IsPresente are written;
				// the current panel is written too when it is present.
				for (byte panelIndex = 0; panelIndex < 48; ++panelIndex)
				{
					if (this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].IsPresente)
					{
						int num = (int)((uint)oldRow * SingleEquation_SIZE);
						this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label = this.txtDescrizione.Text;
						Encoding encoding = (Encoding)Encoding.GetEncoding("utf-8").Clone();
						encoding.EncoderFallback = new EncoderReplacementFallback("");
						int length = this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label.Length;
						// Labels shorter than 20 characters are padded with spaces to 20; longer
						// ones are kept as they are.
						if (this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label.Length < 20)
						{
							for (int padIndex = 0; padIndex < 20 - length; ++padIndex)
								this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label += " ";
						}
						// The buffer has 40 bytes beyond the label length, leaving room for
						// characters that take more than one byte in UTF-8.
						byte[] numArray = new byte[this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label.Length + 40];
						encoding.GetBytes(this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label, 0, this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label.Length, numArray, 0);
						// At most 19 bytes, and fewer than the label length, are copied to the
						// start of the EquationPrg record; byte 19 is left as it was.
						for (byte byteIndex = 0; byteIndex < this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].Label.Length - 1 && byteIndex < 19; ++byteIndex)
							this.EquationPrg[num + byteIndex] = numArray[byteIndex];
						for (int itemIndex = 0; itemIndex < 100; ++itemIndex)
						{
							this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].EquationItem[itemIndex].itype = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[itemIndex].itype;
							this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].EquationItem[itemIndex].ivalue = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[itemIndex].ivalue;
						}
						this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].OffActionId = Convert.ToUInt16(this.cmbActionID_OFF.SelectedValue);
						this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].OnActionId = Convert.ToUInt16(this.cmbActionID_ON.SelectedValue);
						// The status group is written only when one is selected; otherwise each
						// panel keeps its own.
						if (this.cmbStatusGroup.SelectedIndex >= 0)
							this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].StatusToGroup = Convert.ToByte(this.cmbStatusGroup.SelectedIndex);
						this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].ValidationTime = validationTime;
						this._Ram_Globale.LanCluster[_A[0]].Nodo[panelIndex].Equation[oldRow].SustainTime = sustainTime;
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception stops the loop, and panels handled before it keep their changes.
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens FormEquationList modally for the selected equation number.
		/// </summary>
		private void pictureBox3_DoubleClick(object sender, EventArgs e)
		{
			new FormEquationList(ref this._Main, ref this._Ram_Globale, this._A, this.oldRow).ShowDialog();
		}

	}
}
