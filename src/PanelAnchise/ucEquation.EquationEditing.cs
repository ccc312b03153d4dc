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
		void AggiungiToEquation(int CurrentEquation)
		{
			byte num1 = 0;
			ushort num2 = 0;
			Button button = null;
			uint index1;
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
			switch (button.Tag.ToString())
			{
				case "COUNTER":
					num1 |= 247;
					break;
				case "GROUP":
					num1 |= 0;
					break;
				case "ZONE":
					num1 |= 16;
					break;
				case "POINT":
					num1 |= 32;
					break;
				case "PANEL":
					num1 |= 240;
					break;
				case "TIMER":
					num1 |= 241;
					break;
				case "NUMBER":
					num1 |= 242;
					break;
				case "EQUATION":
					num1 |= 243;
					break;
				case "FESTIVE":
					num1 |= 244;
					break;
				case "NAC":
					num1 |= 32;
					break;
				case "PSU":
					num1 |= 32;
					break;
				case "RELE":
					num1 |= 32;
					break;
				case "LED":
					num1 |= 32;
					break;
				case "16IO":
					num1 |= 32;
					break;
				case "EXT":
					num1 |= 244;
					break;
				case "DIALER":
					num1 |= 245;
					break;
                case "LINE":
                case "TERMINALI":
                    num1 |= 32;
                    break;
                case "LOOP":
                    num1 |= 248;
                    break;
                case "I/O":
					num1 |= 32;
					break;
			}
			// Type codes below 240 are device families whose low bits carry the sub-state chosen
			// in cmbValore; codes 240 and up are taken as they stand, with no state bits merged
			// in.
			if (num1 < (byte)240)
			{
				// For a 16IO module, state indexes 0 and 1 go in as they are, and from index 2
				// upward each is shifted up by one, so index 2 is stored as 3.
				if (button.Tag.ToString() == "16IO")
				{
					if ((int)cmbValore.SelectedIndex > 1)
						num1 |= (byte)((uint)(byte)cmbValore.SelectedIndex + 1U);
					else
						num1 |= (byte)cmbValore.SelectedIndex;
				}
				else
				{
					num1 |= (byte)cmbValore.SelectedIndex;
				}
			}
			// For PANEL, DIALER and COUNTER, the combo index itself is the operand value, and no
			// line or number is read.
			if (num1 == 240)
			{
				num2 = (byte)cmbValore.SelectedIndex;
			}
            else if (num1 == 245)
				num2 = (byte)cmbValore.SelectedIndex;
			else if (num1 == 247)
            {
                num2 = (byte)cmbValore.SelectedIndex;
            }
            else
			{
				int num2a = -1;
				byte num3 = 0;
				// These operands take a line or module from cmbCommonLine, and the method stops if
				// none is selected. num2a then holds the block number (the high byte), and num3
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
							num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
                            break;
						case "NAC":
							num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
							// The module offset is the selected block minus the family's base
							// block, and Convert.ToByte throws if the selection lies below that
							// base.
							num3 = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
							break;
						case "PSU":
							num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
							num3 =
                                Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
							break;
						case "RELE":
							num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
							num3 =Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
							break;
						case "LED":
							num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
							num3 = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
							break;
						case "16IO":
							num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
							num3 = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
							break;
						case "EXT":
							num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
							num3 = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue));
							break;
                        case "LINE":
                            // For LINE and TERMINALI, the block is fixed and the offset comes from
                            // the selection. The number typed in txtNum is not used for these.
                            num2a = AnchiseFunction.BLOCK_L_TERM;
							num3 = Convert.ToByte(Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue))- AnchiseFunction.BLOCK_L_TERM);
                            break;
						case "TERMINALI":
							num2a = AnchiseFunction.BLOCK_T_TERM;
							num3 = Convert.ToByte(Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue)) - AnchiseFunction.BLOCK_T_TERM);
							break;
                        case "LOOP":
                            num2a = Convert.ToByte(cmbCommonLine.SelectedValue);
                            break;
                        case "I/O":
                            {
								// A plain I/O operand maps to the first NAC module block, with the
								// selection as the offset. The first relay module block is the
								// exception: it maps onto itself with an offset of zero.
								num2a = AnchiseFunction.BLOCK_NAC_MODULE_1;
								num3 = Convert.ToByte(Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue)));
								if (Convert.ToByte(cmbCommonLine.SelectedValue) == AnchiseFunction.BLOCK_RELE_MODULE_1)
								{
									num2a = AnchiseFunction.BLOCK_RELE_MODULE_1;
									num3 = 0;
								}
								break;
							}
					}
				}
				// The method goes on only if a number was typed or a block was chosen. Otherwise
				// no item is added.
				if (this.txtNum.Text != "" || num2a >= 0)
				{
					if (button.Tag.ToString() != "EXT")
					{
						if (num2a >= 0)
						{
							// For blocks at or above the NAC module base, value = offset or typed
							// number + block * 256. For example, block 0x41 with number 5 gives
							// 0x4105.
							if (num2a >= AnchiseFunction.BLOCK_NAC_MODULE_BASE)
							{
								if (num2a == AnchiseFunction.BLOCK_L_TERM)
									num2 = (ushort)((uint)Convert.ToByte(num3) + (uint)num2a * 256U);
								else if (num2a == AnchiseFunction.BLOCK_T_TERM)
									num2 = (ushort)((uint)Convert.ToByte(num3) + (uint)num2a * 256U);
								else
									num2 = (ushort)((uint)Convert.ToByte(this.txtNum.Text) + (uint)num2a * 256U);
							}
							else if (button.Tag.ToString() == "LOOP")
								num2 = (ushort)num2a;
							else if (num2a < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
								num2 = (ushort)((uint)Convert.ToByte(this.txtNum.Text) + (uint)num2a * 256U);
						}
						else
						{
							// Operands that have no block, such as ZONE, GROUP, TIMER and NUMBER,
							// take the typed number as a full 16-bit value, which must fit a
							// ushort.
							if (this.txtNum.Text != "")
								num2 = Convert.ToUInt16(this.txtNum.Text);
							else
								return;
						}
					}
					else
					{
						// For EXT, the block goes in the high byte and the state index in the low
						// byte. For example, block 3 with state 2 gives 0x0302.
						num2 = (ushort)((uint)num2a * 256U);
						num2 |= (byte)cmbValore.SelectedIndex;
					}
				}
				else
				{
					return;
				}

			}
			Tag_RAM_Globale ramGlobale = this._Ram_Globale;
			int[] numArray = this._A;
			int index3 = (int)numArray[0];
			numArray = this._A;
			int index4 = (int)numArray[1];
			uint index5 = (uint)CurrentEquation;
			// The item is placed in the first free slot of the equation. A result of 100 or more
			// means the equation's 100 slots are full.
			byte num4 = this.findnextfreeelement((ushort)index5);
			if (num4 >= (byte)100)
				return;
			// Layout of each equation record: 20 bytes of label, then 100 items of 4 bytes
			// starting at offset 20. Byte 0 holds the type, and bytes 2 and 3 hold the value, low
			// byte first.
			index1 = index5 * (uint)SingleEquation_SIZE;
			// The item is written both into the raw EquationPrg buffer and into the RAM structure,
			// and the two must stay in step.
			this.EquationPrg[(long)((ulong)(index1 + 20U) + (ulong)num4 * 4UL)] = num1;
			ramGlobale.LanCluster[index3].Nodo[index4].Equation[CurrentEquation].EquationItem[(int)num4].itype =(byte)num1;
			this.EquationPrg[(long)((ulong)(index1 + 20U) + (ulong)num4 * 4UL) + 2L] = (byte)((uint)num2 % 256U);
			this.EquationPrg[(long)((ulong)(index1 + 20U) + (ulong)num4 * 4UL) + 3L] = (byte)((uint)num2 / 256U);
			ramGlobale.LanCluster[index3].Nodo[index4].Equation[CurrentEquation].EquationItem[(int)num4].ivalue = num2;
			string str = to_infixAddItem(ramGlobale.LanCluster[index3].Nodo[index4].Equation[CurrentEquation].EquationItem[(int)num4]);
			ucEquation.AppendText(ref this.txtEquation, str, Color.Black);
		}

		/// <summary>
		/// Follows the NextGroup chain from id and counts the links. 65535 ends the chain, and
		/// 10000 steps are the most it takes.
		/// </summary>
		public int CaricaNumGruppi(int id)
		{
			bool flag = true;
			int num1 = id;
			int num2 = 0;
			int num3 = 0;
			while (flag)
			{
				// An id of 65535 on entry returns 0.
				if (num1 != (int)ushort.MaxValue)
				{
					int groupId = (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num1].GroupId;
					++num3;
					num1 = (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num1].NextGroup;
				}
				else
					flag = false;
				++num2;
				if (num2 >= 10000)
					flag = false;
			}
			return num3;
		}

		/// <summary>
		/// Loads one equation into the form, taking its label, item list, actions, times and group
		/// settings. Any exception is swallowed, so a failure partway leaves the fields only partly
		/// filled.
		/// </summary>
		private void StructToFormEquation(byte equation)
		{
			try
			{
				uint index = (uint)equation * (uint)SingleEquation_SIZE;
				txtDescrizione.ResetText();
				string str1 = "";
				for (int index1 = 0; index1 < 20; ++index1)
				{
					// The label ends at its first zero byte or after 20 bytes.
					if ((int)EquationPrg[(long)index + (long)index1] == 0)
					{
						break;
					}
					txtDescrizione.Text += Convert.ToChar(EquationPrg[(long)index + (long)index1]).ToString();
				}
                // The label read byte by byte just above is read again here as UTF-8 over the same
                // 20 bytes, cut at the first NUL, and this result replaces it.
                Encoding encoding = (Encoding)Encoding.GetEncoding("utf-8").Clone();
                encoding.EncoderFallback = (EncoderFallback)new EncoderReplacementFallback("");
                string str2 = encoding.GetString(EquationPrg, (int)index, 20);
                if (str2.Contains<char>(char.MinValue))
                    str2 = str2.Substring(0, str2.IndexOf(char.MinValue));
                txtDescrizione.Text = str2;
				// Equations 0 and 1 are read-only: editing and the operand and operator panels are
				// turned off for them.
				if ((int)equation > 1)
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
                // Any status byte above 3 has no combo entry, so the selection is cleared.
                if ((int)EquationPrg[(long)index + 424L] > 3)
						cmbStatusGroup.SelectedIndex = -1;
					else
						cmbStatusGroup.SelectedIndex = (int)EquationPrg[(long)index + 424L];

				this.txtEquation.Text = "";
				ListViewItem item = this.lswEquation.Items[(int)equation];
				item.ImageIndex = 1;
				t_equation_item[] tex1 = new t_equation_item[100];
				for (int index1 = 0; index1 < 100; ++index1)
				{
					tex1[index1].itype = (byte) 255;
                    tex1[index1].ivalue = (ushort)65535;
                }
				for (int index1 = 0; index1 < 100; ++index1)
				{
					tex1[index1].itype = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[(int)equation].EquationItem[index1].itype;
					tex1[index1].ivalue = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[(int)equation].EquationItem[index1].ivalue;
				}
				if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[(int)equation].EquationItem[0].itype != (ushort)255 && this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Equation[(int)equation].EquationItem[0].ivalue != (ushort)65535)
					item.ImageIndex = 2;
				for (int index1 = 0; index1 < 100; ++index1)
				{
					// A slot with 255 in both the type byte and the high value byte marks the end
					// of the equation.
					if (this.EquationPrg[(long)index + 20L + (long)index1 * 4L] == (byte) 255 && this.EquationPrg[(long)index + 20L + (long)index1 * 4L + 3L] == (byte)255)
						break;
					item.ImageIndex = 2;
					str1 += this.ConvertToText((uint)index + 20U + (uint)index1 * 4U);
				}
				// This overrides the status group taken from the raw buffer above, using the value
				// in the RAM structure.
				if ((int)this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].StatusToGroup > 3)
					this.cmbStatusGroup.SelectedIndex = -1;
				else
					this.cmbStatusGroup.SelectedIndex =(int) this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].StatusToGroup;
				// Users who pass this level check see the input group label. All others see only a
				// button, coloured to show how many groups are linked.
				if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
				{
					txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].InputGroups);
                    int num = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].InputGroups);
                    // A value outside 0 to 9999 is taken as no group, since 65535 ends the list.
                    if (num >= 0 && num < 10000)
                    {
                        int index1 = (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num].GroupId;
                        txtInputGroups.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index1].Label + " (" + Convert.ToString(index1 + 1) + ")";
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
					int num = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].InputGroups);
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
				cmbActionID_ON.SelectedValue = (object)Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].OnActionId);
				cmbActionID_OFF.SelectedValue = (object)Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].OffActionId);
				txtValidationTime.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].ValidationTime);
				txtSustainTime.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[(int)equation].SustainTime);
				item.ImageIndex = 0;
				this.lblN.Text = Convert.ToString(equation + (byte)1);
			}
			catch (Exception ex)
			{
			}
		}

		/// <summary>
		/// Appends the text in the given colour, then puts the colour back so that later typing is
		/// not tinted.
		/// </summary>
		public static void AppendText(ref RichTextBox box, string text,Color color)
		{
			box.SelectionStart = box.TextLength;
			box.SelectionLength = 0;
			box.SelectionColor = color;
			box.AppendText(text);
			box.SelectionColor = box.ForeColor;
		}

		private void btnEditName_Click(object sender, EventArgs e)
		{
			txtDescrizione.Focus();
		}

		private void btnGroupIn_Click(object sender, EventArgs e)
		{
			if (this.oldRow == -1)
				return;
			int inputGroups = (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups;
			_Main.pubCommnLine.cabinet = 0;
			_Main.pubCommnLine.loopModulo = 0;
			_Main.pubCommnLine.loopOnModulo = 0;
			_Main.pubCommnLine.indice = oldRow;
			_Main.pubCommnLine.tipo = 7;
			_Main.pubCommnLine.protocollo = 0;
			_Main.pubCommnLine.tipoDevice = 0;
			// The group list dialog edits InputGroups of the equation in place, so the value is
			// read again once the dialog closes.
			FormGroupList formGroupList = new FormGroupList(ref this._Ram_Globale, this._DatiGlobali, inputGroups, 0, this._Main, 0);
			formGroupList._A = this._A;
			formGroupList.indiceCommonline = 0;
			formGroupList.Location = new Point(txtInputGroups.Left, txtInputGroups.Top);
			int num = (int)formGroupList.ShowDialog();
			this.txtInputGroups.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups.ToString();
			// When the input groups have changed, the status group is set to index 3.
			if (inputGroups != (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups)
			{
				this.cmbStatusGroup.SelectedIndex = 3;
			}
			if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				txtInputGroups.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups);
				int num2 = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups);
				if (num2 >= 0 && num2 < 10000)
				{
					int index = (int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[(int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups].GroupId;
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
				int num3 = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[oldRow].InputGroups);
				if (num3 == 0)
				{
					btnViewInG.ImageIndex = 0;
					btnViewInG.BackColor = Color.Crimson;
				}
				else if (num3 == 1)
				{
					btnViewInG.ImageIndex = 1;
					btnViewInG.BackColor = Color.Green;
				}
				else if (num3 > 0)
				{
					btnViewInG.ImageIndex = 2;
					btnViewInG.BackColor = Color.Green;
				}
				btnViewInG.Refresh();
			}
		}

		/// <summary>
		/// Opens the action dialog for the ON or OFF action, as the button's Tag says, then refills
		/// both combos. The combo that was not edited keeps its earlier selection.
		/// </summary>
		private void btnActionID_Click(object sender, EventArgs e)
		{
			try
			{
				if (this.oldRow == -1)
					return;
				Button button = (Button)sender;
				string str = button.Tag.ToString();
				int num1 = str == "_on" ? (int)this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[this.oldRow].OnActionId : (int)this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[this.oldRow].OffActionId;
				this._Main.pubCommnLine.cabinet = 0;
				this._Main.pubCommnLine.loopModulo = 0;
				this._Main.pubCommnLine.loopOnModulo = 0;
				this._Main.pubCommnLine.indice = this.oldRow;
				this._Main.pubCommnLine.tipo = 7;
				this._Main.pubCommnLine.protocollo = 0;
				this._Main.pubCommnLine.tipoDevice = 0;
				int actionIdOn = -1;
				int actionIdOff = -1;
				// An empty or non-numeric selection leaves the id at -1.
				try
				{
					actionIdOn = Convert.ToInt32(this.cmbActionID_ON.SelectedValue);
					actionIdOff = Convert.ToInt32(this.cmbActionID_OFF.SelectedValue);
				}
				catch (Exception ex)
				{
				}
				int indexAction = str == "_on" ? actionIdOn : actionIdOff;
				FormDialogAction formDialogAction = new FormDialogAction(ref this._Ram_Globale, this._A, _DatiGlobali, (byte)0, indexAction, _Main.ModalitaIAS);
				int num2 = (int)formDialogAction.ShowDialog();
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
		/// Only digits and backspace are let through. Pasted text can still slip past this filter.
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

		private void btnCopy_Click(object sender, EventArgs e)
		{
			// Equations 0 and 1 are read-only and are never copied.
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
				for (int index2 = 0; index2 < 100; ++index2)
				{
					equationItemArray[index2].itype = byte.MaxValue;
					equationItemArray[index2].ivalue = (ushort)65535;
					sourceItems[index2].itype = byte.MaxValue;
					sourceItems[index2].ivalue = (ushort)65535;
				}
				if (source >= 0)
				{
					for (int index2 = 0; index2 < 100; ++index2)
					{
						// The items are rebuilt from the raw buffer, with the value as the low
						// byte plus the high byte times 256. They are converted to postfix form
						// before being stored.
						sourceItems[index2].itype =
							(byte)this.EquationPrg[(long)(source * (int)SingleEquation_SIZE) + 20L + (long)index2 * 4L];
						sourceItems[index2].ivalue = (ushort)((int)this.EquationPrg[(long)(source * (int)SingleEquation_SIZE) + 20L + (long)index2 * 4L + 2L] + (int)this.EquationPrg[(long)(source * (int)SingleEquation_SIZE) + 20L + (long)index2 * 4L + 3L] * 256);
					}
				}
				this.to_postfixSmart(ref sourceItems, ref equationItemArray);
				for (int index2 = 0; index2 < 100; ++index2)
				{
					this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[index2].itype = equationItemArray[index2].itype;
					this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[index2].ivalue = equationItemArray[index2].ivalue;
				}
				// Copies the label, items, actions, status and times to the same equation index on
				// every panel that is present, out of the 48 in the cluster.
				for (byte index2 = 0; index2 < (byte)48; ++index2)
				{
					if (this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].IsPresente)
					{
						int num = (int)((uint)oldRow * (uint)this.SingleEquation_SIZE);
						this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label = this.txtDescrizione.Text;
						Encoding encoding = (Encoding)Encoding.GetEncoding("utf-8").Clone();
						encoding.EncoderFallback = (EncoderFallback)new EncoderReplacementFallback("");
						int length = this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label.Length;
						// The label is padded with spaces to 20 characters.
						if (this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label.Length < 20)
						{
							for (int index1 = 0; index1 < 20 - length; ++index1)
								this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label += " ";
						}
						byte[] numArray = new byte[this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label.Length + 40];
						encoding.GetBytes(this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label, 0, this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label.Length, numArray, 0);
						// The bytes go into the local EquationPrg buffer, not into the buffer of
						// each node, and the last byte is left out.
						for (byte index1 = 0; index1 < this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].Label.Length - 1 && index1 < 19; ++index1)
							this.EquationPrg[num + (int)index1] = numArray[(int)index1];
						for (int index1 = 0; index1 < 100; ++index1)
						{
							this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].EquationItem[index1].itype = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[index1].itype;
							this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].EquationItem[index1].ivalue = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[source].EquationItem[index1].ivalue;
						}
						this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].OffActionId = Convert.ToUInt16(this.cmbActionID_OFF.SelectedValue);
						this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].OnActionId = Convert.ToUInt16(this.cmbActionID_ON.SelectedValue);
						if (this.cmbStatusGroup.SelectedIndex >= 0)
							this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].StatusToGroup = Convert.ToByte(this.cmbStatusGroup.SelectedIndex);
						this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].ValidationTime = validationTime;
						this._Ram_Globale.LanCluster[_A[0]].Nodo[(int)index2].Equation[oldRow].SustainTime = sustainTime;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void pictureBox3_DoubleClick(object sender, EventArgs e)
		{
			new FormEquationList(ref this._Main, ref this._Ram_Globale, this._A, this.oldRow).ShowDialog();
		}

	}
}
