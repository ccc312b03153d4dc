/*
 * Builds the pick lists and the zone grid of a user control that chooses a common line (loop
 * point, NAC, PSU, relay or 16IO line) from the in-memory panel configuration. The selections
 * cascade: committing cmbOperandi refills cmbCommonLine with the enrolled modules of that kind and
 * resets cmbNum to a placeholder. Committing cmbCommonLine then decodes the module from its value
 * and fills cmbNum with that module's lines. Each list is a DataTable with a text value column and
 * a "Descrizione" column, bound as DataSource of the combo. Every configuration lookup goes
 * through _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], so those two entries of _A must index a
 * valid cluster and node before any handler runs.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class ucEstinzioneCompact : UserControl
	{
		/// <summary>
		/// Adds the zone chosen in cmbZonaToExt, with the count from cmbNumero, as a new grid row.
		/// This happens only when both selected values are non-negative, so a "-1" placeholder is
		/// rejected, and when the grid has fewer than 10 rows.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (Convert.ToInt32(cmbZonaToExt.SelectedValue) >= 0 && Convert.ToInt32(cmbNumero.SelectedValue) >= 0 && dgZoneToExt.RowCount < 10)
			{
				// A zone whose ID is already in the grid returns at once, which also skips the
				// reset below, so the user's choices stay selected.
				for (int i = 0; i < dgZoneToExt.RowCount; i++)
				{
					if (Convert.ToInt32(dgZoneToExt.Rows[i].Cells["ID"].Value) == Convert.ToInt32(cmbZonaToExt.SelectedValue))
					{
						return;
					}
				}
				// Rows.Add(1) appends exactly one row, so RowCount - 1 addresses the new row in
				// the three assignments that follow.
				dgZoneToExt.Rows.Add(1);
				// The displayed name is the Label of the Zone entry indexed by the selected zone
				// value, while the raw index is kept in the hidden "ID" cell used by the duplicate
				// check.
				dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["Zona"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[Convert.ToInt32(cmbZonaToExt.SelectedValue)].Label;
				dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["ID"].Value = Convert.ToInt32(cmbZonaToExt.SelectedValue);
				dgZoneToExt.Rows[dgZoneToExt.RowCount - 1].Cells["Numero"].Value = Convert.ToInt32(cmbNumero.SelectedValue);
			}
			// Both combos go back to "-1", the value the guard above rejects, so a second click
			// without a new choice adds nothing.
			cmbZonaToExt.SelectedValue = "-1";
			cmbNumero.SelectedValue = "-1";
		}

		/// <summary>
		/// Fills cb with a placeholder and the enrolled modules of the kind named by tipo. POINT
		/// values encode module and loop as module * 2 + loop; the other kinds use their block base
		/// constant plus the module index. A null or unknown tipo leaves only the placeholder row.
		/// </summary>
		public void CaricaCommonLine(ref ComboBox cb, string tipo)
		{
			// Detaching the old source before rebuilding means the combo never shows a half-built
			// table.
			cb.DataSource = null;
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Valore", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			// The placeholder value "<seleziona>" is not a number, so byte.TryParse in
			// cmbCommonLine_SelectionChangeCommitted fails on it and nothing is loaded into
			// cmbNum.
			array = new object[2]
			{
				"<seleziona>",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			int num = 0;
			string text = tipo;
			if (text != null)
			{
				int loopModule;
				int nacModule;
				int psuModule;
				int releModule;
				int ioModule;
				switch (text)
				{
				case "POINT":
					num = AnchiseFunction.BLOCK_LOOP_BASE;
					// b is the number of loops listed per module: 2 by default, and 1 when the
					// model is not "PRAESIDIA" and bit 2 of Panel.Model is set.
					byte b = 2;
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2))
					{
						b = 1;
					}
					loopModule = 0;
					// Scans the 8 loop-module slots and lists only those whose Enrolled flag
					// equals 1.
					while (loopModule < 8)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
						{
							for (int i = 0; i < b; i++)
							{
								// POINT values carry no block base. For example, module 3 loop 1
								// gives 7, which cmbCommonLine_SelectionChangeCommitted splits
								// back into 7 / 2 = 3 and 7 % 2 = 1.
								array = new object[2]
								{
									loopModule * 2 + i,
									_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[loopModule].LoopPrg[i].Label
								};
								dataSet.Tables[0].Rows.Add(array);
							}
						}
						loopModule++;
					}
					break;
				case "NAC":
					num = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
					// Scans 16 NAC slots. The stored value is the module index plus
					// BLOCK_NAC_MODULE_BASE, and the later handler subtracts the same base to
					// recover the index.
					for (nacModule = 0; nacModule < 16; nacModule++)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[nacModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
						{
							array = new object[2]
							{
								nacModule + num,
								null
							};
							// On "PRAESIDIA" each module gets a numbered name, 1-based, so slot 0
							// reads as "... 1". Other models show the same fixed string for every
							// enrolled module.
							array[1] = ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ? (StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true) + " " + (nacModule + 1)) : StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true));
							dataSet.Tables[0].Rows.Add(array);
						}
					}
					break;
				case "PSU":
					num = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
					// Scans the 4 PSU slots; entries are always given a 1-based numbered name.
					for (psuModule = 0; psuModule < 4; psuModule++)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[psuModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
						{
							array = new object[2]
							{
								psuModule + num,
								null
							};
							array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 162, true) + " " + (psuModule + 1);
							dataSet.Tables[0].Rows.Add(array);
						}
					}
					break;
				case "RELE":
				{
					num = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
					// Scans 16 relay slots, with the same value encoding and naming rule as the
					// NAC case.
					for (releModule = 0; releModule < 16; releModule++)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[releModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
						{
							array = new object[2]
							{
								releModule + num,
								null
							};
							array[1] = ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") ? (StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 163, true) + " " + (releModule + 1)) : StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true));
							dataSet.Tables[0].Rows.Add(array);
						}
					}
					break;
				}
				case "16IO":
					num = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
					// Scans the 4 16IO slots, named with 1-based numbers like the PSU case.
					for (ioModule = 0; ioModule < 4; ioModule++)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[ioModule].BoardCfg.BoardCfg_Flags.Enrolled == 1)
						{
							array = new object[2]
							{
								ioModule + num,
								null
							};
							array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true) + " " + (ioModule + 1);
							dataSet.Tables[0].Rows.Add(array);
						}
					}
					break;
				}
			}
			// DisplayMember and ValueMember are set after binding, naming the two columns created
			// above.
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Valore";
		}

		/// <summary>
		/// Offers only the placeholder, "POINT" and "NAC". These codes must match the case labels
		/// in CaricaCommonLine and the string tests in cmbCommonLine_SelectionChangeCommitted,
		/// which also handle kinds not offered here.
		/// </summary>
		public void RiempiComboOperandi(ref ComboBox cb)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Valore", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			array = new object[2]
			{
				"<seleziona>",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				"POINT",
				StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				"NAC",
				StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Valore";
		}

		/// <summary>
		/// Lists devices of loop `loop` on loop module Block whose Enrolled flag has bit 4 set. A
		/// device qualifies when DeterminaClasse returns 2, 4 or 6, or, for any other class, when
		/// its CommonLinePrg.Type is 11. Values are device indexes, and there is no placeholder, so
		/// the list is empty when nothing qualifies.
		/// </summary>
		public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			// 241 device slots are scanned, indexes 0 to 240.
			for (int i = 0; i < 241; i++)
			{
				if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
				{
					continue;
				}
				byte b = 0;
				// The class depends on both the device and the Type of the loop it sits on.
				b = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Type);
				bool flag;
				switch (b)
				{
				case 2:
				case 4:
				case 6:
					flag = true;
					break;
				default:
					flag = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Type == 11;
					break;
				}
				if (flag)
				{
					array = new object[2]
					{
						i,
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Four fixed choices with values "0" to "3" and no placeholder, so the first real option
		/// is selected by default.
		/// </summary>
		public void RiempiComboLocalStopMode(ref ComboBox cb)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			array = new object[2]
			{
				"0",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 165, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				"1",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 166, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				"2",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 167, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				"3",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 168, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Starts with the placeholder under value "255", then levels 0 to 3. The integers are
		/// stored as text because the value column is typed String.
		/// </summary>
		public void RiempiComboLevel(ref ComboBox cb)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			array = new object[2]
			{
				"255",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				0,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 177, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				1,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 178, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				2,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 179, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			// Rows.Add copies the values into a new row, so overwriting the same array for the
			// last entry leaves the row added before unchanged.
			array[0] = 3;
			array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 180, true);
			dataSet.Tables[0].Rows.Add(array);
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Starts with the placeholder "-1", then actions 0 to 10. Actions 0–7 take string ids
		/// 126–133 and actions 8–10 take ids 170–172.
		/// </summary>
		public void RiempiComboAzione(ref ComboBox cb)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			array = new object[2]
			{
				"-1",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				0,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 126, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				1,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 127, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				2,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 128, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				3,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 129, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				4,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 130, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				5,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 131, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				6,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 132, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				7,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 133, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				8,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 170, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				9,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 171, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			array = new object[2]
			{
				10,
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 172, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Decodes the selected common line for the current operand kind and fills cmbNum with that
		/// module's lines. cmbNum is shown and enabled even when the method returns early, and any
		/// exception is swallowed, leaving cmbNum as it was.
		/// </summary>
		private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				byte result = byte.MaxValue;
				cmbNum.Visible = true;
				cmbNum.Enabled = true;
				// SelectedValue is null while cmbOperandi has no selection, and then nothing is
				// loaded.
				if (cmbOperandi.SelectedValue == null)
				{
					return;
				}
				if (cmbOperandi.SelectedValue.ToString() == "POINT")
				{
					// TryParse screens out the "<seleziona>" placeholder; only a numeric value
					// reaches the decoding step.
					if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out result))
					{
						result = Convert.ToByte(cmbCommonLine.SelectedValue);
						// Inverts the module * 2 + loop encoding of CaricaCommonLine; value 5
						// gives block 2, loop 1.
						byte block = Convert.ToByte(Convert.ToByte(result) / 2);
						byte loop = Convert.ToByte(Convert.ToByte(result) % 2);
						RiempiComboPoint(ref cmbNum, block, loop);
						cmbNum.Visible = true;
						cmbNum.Enabled = true;
					}
					return;
				}
				if (cmbOperandi.SelectedValue.ToString() == "NAC")
				{
					if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out result))
					{
						result = Convert.ToByte(cmbCommonLine.SelectedValue);
						// Removes the NAC block base to get the module index. A value below the
						// base makes Convert.ToByte throw OverflowException, which lands in the
						// empty catch.
						byte num = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
						int cluster = _A[0];
						int panel = _A[1];
						// DaNac = 0 lists a module from its first line. Cluster and panel come
						// from _A, so the configured-label branch of RiempiComboNac is taken
						// unless they equal 255.
						byte daNac = 0;
						RiempiComboNac(ref cmbNum, num, Convert.ToByte(cluster), Convert.ToByte(panel), daNac);
					}
					return;
				}
				if (cmbOperandi.SelectedValue.ToString() == "PSU")
				{
					if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out result))
					{
						result = Convert.ToByte(cmbCommonLine.SelectedValue);
						// Same decoding as the NAC branch, using the PSU block base.
						byte psuModule = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
						int cluster2 = _A[0];
						int panel2 = _A[1];
						byte daNac2 = 0;
						RiempiComboPsu(ref cmbNum, psuModule, Convert.ToByte(cluster2), Convert.ToByte(panel2), daNac2);
					}
					return;
				}
				if (cmbOperandi.SelectedValue.ToString() == "RELE")
				{
					if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out result))
					{
						result = Convert.ToByte(cmbCommonLine.SelectedValue);
						// Same decoding, using the relay block base.
						byte releModule = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
						int cluster3 = _A[0];
						int panel3 = _A[1];
						byte daNac3 = 0;
						RiempiComboRele(ref cmbNum, releModule, Convert.ToByte(cluster3), Convert.ToByte(panel3), daNac3);
					}
					return;
				}
				if (cmbOperandi.SelectedValue.ToString() == "LED")
				{
					if (byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out result))
					{
						result = Convert.ToByte(cmbCommonLine.SelectedValue);
						byte ledModule = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
					}
					return;
				}
				// The last kind, "16IO", is handled inline: any other value, or a non-numeric
				// selection, returns without touching cmbNum.
				if (cmbOperandi.SelectedValue.ToString() != "16IO" || !byte.TryParse(cmbCommonLine.SelectedValue.ToString(), out result))
				{
					return;
				}
				result = Convert.ToByte(cmbCommonLine.SelectedValue);
				byte ioModule = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
				int cluster4 = _A[0];
				int panel4 = _A[1];
				byte daNac4 = 0;
				RiempiCombo16IO(ref cmbNum, ioModule, Convert.ToByte(cluster4), Convert.ToByte(panel4), daNac4);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Lists NAC lines DaNac to 3 of module Block. When Cluster and Panel are both real (not
		/// 255), a line is kept only if its CommonLinePrg.Type is 5, 6 or 7, and it is shown by its
		/// configured label. When either is 255, every line gets a generic numbered name with no
		/// configuration lookup.
		/// </summary>
		public void RiempiComboNac(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < 4; i++)
				{
					// The condition reduces to Type == 5 || Type == 6 || Type == 7. Type is read
					// from the node chosen by _A, while the label is read through Cluster and
					// Panel, which the handler above sets to the same indices.
					if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Block].NacPrg[i].CommonLinePrg.Type != 5 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Block].NacPrg[i].CommonLinePrg.Type != 6) || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Block].NacPrg[i].CommonLinePrg.Type == 7)
					{
						array = new object[2]
						{
							i,
							_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label
						};
						dataSet.Tables[0].Rows.Add(array);
					}
				}
			}
			else
			{
				for (int j = DaNac; j < 4; j++)
				{
					array = new object[2]
					{
						j,
						StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true) + " " + (j + 1)
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Lists PSU lines DaNac to 2 with no type filter. Labels come from the configuration, or
		/// are generic numbered names when Cluster or Panel is 255.
		/// </summary>
		public void RiempiComboPsu(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < 3; i++)
				{
					array = new object[2]
					{
						i,
						_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			else
			{
				for (int j = DaNac; j < 3; j++)
				{
					array = new object[2]
					{
						j,
						StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 162, true) + " " + (j + 1)
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Lists relay lines from DaNac up to b: 4 lines on "PRAESIDIA", 1 on other models. The
		/// model is read through Cluster and Panel before the 255 test.
		/// </summary>
		public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			byte b = 4;
			if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
			{
				b = 1;
			}
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < b; i++)
				{
					array = new object[2]
					{
						i,
						_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			else
			{
				for (int j = DaNac; j < b; j++)
				{
					array = new object[2]
					{
						j,
						StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 163, true) + " " + (j + 1)
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Lists lines DaNac to 15 of 16IO module Block, using configured labels or generic
		/// numbered names under the same 255 rule.
		/// </summary>
		public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < 16; i++)
				{
					array = new object[2]
					{
						i,
						_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			else
			{
				for (int j = DaNac; j < 16; j++)
				{
					array = new object[2]
					{
						j,
						StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true) + " " + (j + 1)
					};
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Counts the entries of a GrupList chain that starts at id and follows NextGroup until the
		/// 65535 terminator. For example, id 5 → 9 → 65535 returns 2, and an id of 65535 returns 0.
		/// The 10000-step cap ends the walk, and caps the count, if the links form a cycle.
		/// </summary>
		public int CaricaNumGruppi(int id)
		{
			int num = id;
			int stepCount = 0;
			int groupCount = 0;
			while (num != 65535)
			{
				int groupId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num].GroupId;
				groupCount++;
				num = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num].NextGroup;
				if (++stepCount >= 10000)
				{
					break;
				}
			}
			return groupCount;
		}

		/// <summary>
		/// The control opens on the "_front" panel.
		/// </summary>
		private void ucEstinzione_Load(object sender, EventArgs e)
		{
			SwitchToPanel("_front");
		}

		/// <summary>
		/// Removes only the first row enumerated from SelectedRows, even when several rows are
		/// selected. Clearing the selection afterwards stops a following click from deleting
		/// another row without a new choice.
		/// </summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			int num = -1;
			foreach (DataGridViewRow selectedRow in dgZoneToExt.SelectedRows)
			{
				num = selectedRow.Index;
				break;
			}
			if (num >= 0)
			{
				dgZoneToExt.Rows.Remove(dgZoneToExt.Rows[num]);
			}
			dgZoneToExt.ClearSelection();
		}

		/// <summary>
		/// Refills cmbCommonLine for the newly chosen kind. cmbNum is then reset to a single
		/// placeholder row, so lines of a previously chosen module no longer appear.
		/// </summary>
		private void cmbOperandi_SelectionChangeCommitted(object sender, EventArgs e)
		{
			CaricaCommonLine(ref cmbCommonLine, cmbOperandi.SelectedValue.ToString());
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			array = new object[2]
			{
				"<seleziona>",
				StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true)
			};
			dataSet.Tables[0].Rows.Add(array);
			cmbNum.DataSource = dataSet.Tables[0];
			cmbNum.DisplayMember = "Descrizione";
			cmbNum.ValueMember = "Indice";
		}
	}
}
