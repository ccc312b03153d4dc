/*
 * Compares the devices listed in dgLoop (column 0 is the value taken as an address, column 1 a
 * serial) with change lists from an app and from a procedure. RiempiLoopFromApp builds a 240-row
 * table of add, swap and delete operations from _currentLoop.points and copies it into a grid.
 * controllaDifferenzaRam_App then reads and scores the columns that grid layout fills.
 * RiempiLoop2NewAGGIORNA_FROM_APP moves the Logical of points in _Ram_Globale.TempLoop[nCent] to
 * follow dgLoop and lists them by address. controllaDifferenzaRamProcedure scores
 * dgLoopFromProcedure rows through the parallel lists LogiciRamStep1, TypeOperation and
 * ValueOperation and the Case helpers. Comparisons are row-aligned: row i of each grid is checked
 * against row i of dgLoop, which these methods read but never write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class FormReaddressFromApp : Form
	{
		/// <summary>
		/// Writes a numeric status into column 6 of each dgFromApp row. It uses the operation in
		/// column 5 and compares that row's serial (column 2, or the old serial in column 4 for
		/// swaps) with the same row of dgLoop and with all of dgLoop. Rows past dgLoop's end, or
		/// with no operation, get 11.
		/// </summary>
		private void controllaDifferenzaRam_App()
		{
			for (int num = 0; num < dgFromApp.Rows.Count; num++)
			{
				if (dgLoop.RowCount > num)
				{
					if (dgFromApp.Rows[num].Cells[5].Value != null)
					{
						if (dgFromApp.Rows[num].Cells[5].Value.ToString() != "")
						{
							if (dgFromApp.Rows[num].Cells[5].Value.ToString() == "_Add")
							{
								if (dgLoop.Rows[num].Cells[1].Value.ToString() != "")
								{
									// Add on an occupied row gives 0 when the row already holds
									// this serial, 3 when the serial sits on some other dgLoop
									// row, and 2 when it is nowhere. For example, a serial found
									// on dgLoop row 9 while checking row 4 gives 3.
									if (AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[2].Value.ToString(), 16, 10) == AnchiseFunction.ConvertAny2Any(dgLoop.Rows[num].Cells[1].Value.ToString(), 16, 10))
									{
										dgFromApp[6, num].Value = 0;
									}
									else if (ControllaSnPresenteRam(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[2].Value.ToString(), 16, 10)))
									{
										dgFromApp[6, num].Value = 3;
									}
									else
									{
										dgFromApp[6, num].Value = 2;
									}
								}
								else if (dgLoop.Rows[num].Cells[1].Value.ToString() == "")
								{
									// Add on an empty row gives 1 when the serial is nowhere in
									// dgLoop and 4 when another row already holds it; it can't be
									// this row, which is empty.
									if (!ControllaSnPresenteRam(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[2].Value.ToString(), 16, 10)))
									{
										dgFromApp[6, num].Value = 1;
									}
									else
									{
										dgFromApp[6, num].Value = 4;
									}
								}
							}
							else if (dgFromApp.Rows[num].Cells[5].Value.ToString() == "_Swap")
							{
								if (dgLoop.Rows[num].Cells[1].Value.ToString() != "")
								{
									// Swap checks the row's current serial against the old serial
									// in column 4. On a match, 6 or 5 says whether the new serial
									// is already on the loop; when the row holds something else, 7
									// or 8 gives the same presence test.
									if (AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[4].Value.ToString(), 16, 10) == AnchiseFunction.ConvertAny2Any(dgLoop.Rows[num].Cells[1].Value.ToString(), 16, 10))
									{
										if (ControllaSnPresenteRam(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[2].Value.ToString(), 16, 10)))
										{
											dgFromApp[6, num].Value = 6;
										}
										else
										{
											dgFromApp[6, num].Value = 5;
										}
									}
									else if (ControllaSnPresenteRam(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[2].Value.ToString(), 16, 10)))
									{
										dgFromApp[6, num].Value = 7;
									}
									else
									{
										dgFromApp[6, num].Value = 8;
									}
								}
								else if (dgLoop.Rows[num].Cells[1].Value.ToString() == "")
								{
									// An empty dgLoop row is scored exactly like a row holding a
									// different serial.
									if (ControllaSnPresenteRam(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[2].Value.ToString(), 16, 10)))
									{
										dgFromApp[6, num].Value = 7;
									}
									else
									{
										dgFromApp[6, num].Value = 8;
									}
								}
							}
							else if (dgFromApp.Rows[num].Cells[5].Value.ToString() == "_Del")
							{
								// Delete gets 9 only while the row still holds that serial;
								// otherwise column 6 keeps whatever value it had.
								if (dgLoop.Rows[num].Cells[1].Value.ToString() != "")
								{
									if (AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[num].Cells[2].Value.ToString(), 16, 10) == AnchiseFunction.ConvertAny2Any(dgLoop.Rows[num].Cells[1].Value.ToString(), 16, 10))
									{
										dgFromApp[6, num].Value = 9;
									}
								}
							}
						}
						else
						{
							dgFromApp[6, num].Value = 11;
						}
					}
					else
					{
						dgFromApp[6, num].Value = 11;
					}
				}
				else
				{
					dgFromApp[6, num].Value = 11;
				}
			}
		}

		/// <summary>
		/// Returns true at the first dgLoop row whose converted serial equals seriale and skips
		/// null or empty cells. The test is plain string equality, so the caller must pass seriale
		/// already put through ConvertAny2Any(…, 16, 10). An empty grid gives false.
		/// </summary>
		private bool ControllaSnPresenteRam(string seriale)
		{
			bool result = false;
			for (int num = 0; num < dgLoop.Rows.Count; num++)
			{
				if (dgLoop.Rows[num].Cells[1].Value != null)
				{
					if (dgLoop.Rows[num].Cells[1].Value.ToString() != "")
					{
						if (AnchiseFunction.ConvertAny2Any(dgLoop.Rows[num].Cells[1].Value.ToString(), 16, 10) == seriale)
						{
							result = true;
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the index of the first zone on the current loop's panel whose id parses to ID,
		/// skipping id "0". No match, or an id or index that fails to convert, also returns 0
		/// because the catch swallows the error, so callers can't tell these apart from a real
		/// index 0.
		/// </summary>
		public int zonaIDtozonaIndex(int ID)
		{
			int result = 0;
			try
			{
				for (int num = 0; num < _currentSys.zones.Count; num++)
				{
					if (_currentSys.zones[num].id != "0")
					{
						// The panel is compared as text, so _currentLoop.panel is turned into a
						// string first.
						if (_currentSys.zones[num].panel == Convert.ToString(_currentLoop.panel))
						{
							if (Convert.ToInt32(_currentSys.zones[num].id) == ID)
							{
								result = Convert.ToInt32(_currentSys.zones[num].index);
								return result;
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>
		/// Builds one row per address 001–240, lays the add, swap and delete operations on it, and
		/// copies the result into dg. Table row i and dgLoop row i both stand for address i+1; the
		/// swap and delete lookups and the free-row test rely on this. Any exception ends the fill
		/// silently and can leave dg cleared or part-filled.
		/// </summary>
		public void RiempiLoopFromApp(ref DataGridView dg, byte nCent, byte LoopNum)
		{
			try
			{
				DataSet dataSet = new DataSet();
				dataSet.Tables.Add();
				DataColumn dataColumn = new DataColumn("Logico", Type.GetType("System.String"));
				DataColumn dataColumn2 = new DataColumn("Padre", Type.GetType("System.String"));
				DataColumn dataColumn3 = new DataColumn("Fisico", Type.GetType("System.String"));
				DataColumn dataColumn4 = new DataColumn("Label", Type.GetType("System.String"));
				DataColumn dataColumn5 = new DataColumn("serial_OLD", Type.GetType("System.String"));
				DataColumn dataColumn6 = new DataColumn("TypeOp", Type.GetType("System.String"));
				DataColumn dataColumn7 = new DataColumn("Stato", Type.GetType("System.String"));
				DataColumn dataColumn8 = new DataColumn("Zona", Type.GetType("System.String"));
				dataSet.Tables[0].Columns.Add(dataColumn);
				dataSet.Tables[0].Columns.Add(dataColumn2);
				dataSet.Tables[0].Columns.Add(dataColumn3);
				dataSet.Tables[0].Columns.Add(dataColumn4);
				dataSet.Tables[0].Columns.Add(dataColumn5);
				dataSet.Tables[0].Columns.Add(dataColumn6);
				dataSet.Tables[0].Columns.Add(dataColumn7);
				dataSet.Tables[0].Columns.Add(dataColumn8);
				// Only the first add whose logic_addr matches is used for an address, and later
				// adds for it are dropped. An add with logic_addr 0 or above 240 never matches.
				for (int num = 0; num < 240; num++)
				{
					bool flag = false;
					if (_currentLoop.points.add != null)
					{
						foreach (AnchiseFunction.Add current in _currentLoop.points.add)
						{
							if (current.logic_addr == num + 1)
							{
								object[] cells = new object[8];
								cells[0] = current.logic_addr.ToString("000");
								cells[1] = "";
								cells[2] = current.serial;
								cells[3] = current.label;
								cells[5] = "_Add";
								cells[6] = 1;
								// The state is 10 instead of 1 when dgLoop already has a serial at
								// that address. For example, an add at logic_addr 5 checks dgLoop
								// row 4.
								if (current.logic_addr > 0)
								{
									if (dgLoop.Rows[current.logic_addr - 1].Cells[1].Value.ToString() != "")
									{
										cells[6] = 10;
									}
								}
								cells[7] = zonaIDtozonaIndex(current.zone);
								dataSet.Tables[0].Rows.Add(cells);
								flag = true;
								break;
							}
						}
					}
					// Rows without an add get only five values, so TypeOp, Stato and Zona stay
					// DBNull and later read as empty text.
					if (!flag)
					{
						object[] cells = new object[5]
						{
							(num + 1).ToString("000"),
							"",
							"",
							"",
							""
						};
						dataSet.Tables[0].Rows.Add(cells);
					}
				}
				if (_currentLoop.points.swap != null)
				{
					foreach (AnchiseFunction.Swap swapPoint in _currentLoop.points.swap)
					{
						bool oldSerialFound = false;
						// The last dgLoop row is not searched. A grid serial equal to serial_old,
						// or contained in it, matches: "1A2B" matches "001A2B". The != "" test is
						// needed because every string contains "".
						for (int swapRow = 0; swapRow < dgLoop.RowCount - 1; swapRow++)
						{
							if ((dgLoop.Rows[swapRow].Cells[1].Value.ToString() == swapPoint.serial_old || swapPoint.serial_old.Contains(dgLoop.Rows[swapRow].Cells[1].Value.ToString())) && dgLoop.Rows[swapRow].Cells[1].Value.ToString() != "")
							{
								// A matched swap overwrites the row, including an add placed there
								// earlier, and takes its address from dgLoop column 0.
								dataSet.Tables[0].Rows[swapRow][0] = dgLoop.Rows[swapRow].Cells[0].Value.ToString();
								dataSet.Tables[0].Rows[swapRow][1] = "";
								dataSet.Tables[0].Rows[swapRow][2] = swapPoint.serial;
								dataSet.Tables[0].Rows[swapRow][3] = swapPoint.label;
								dataSet.Tables[0].Rows[swapRow][4] = swapPoint.serial_old;
								dataSet.Tables[0].Rows[swapRow][5] = "_Swap";
								dataSet.Tables[0].Rows[swapRow][6] = 11;
								oldSerialFound = true;
								break;
							}
						}
						if (!oldSerialFound)
						{
							// A swap whose old serial is not on the loop goes to the first row
							// that is empty both in the table and in dgLoop; with none left, it is
							// dropped. Placing it fills that row's serial, so a later unmatched
							// swap with a non-empty serial takes a different row.
							int freeRow = -1;
							for (int tableRow = 0; tableRow < dataSet.Tables[0].Rows.Count; tableRow++)
							{
								if (dataSet.Tables[0].Rows[tableRow][2].ToString() == "" && dgLoop.Rows[tableRow].Cells[1].Value.ToString() == "")
								{
									freeRow = tableRow;
									break;
								}
							}
							if (freeRow >= 0)
							{
								dataSet.Tables[0].Rows[freeRow][0] = (freeRow + 1).ToString("000");
								dataSet.Tables[0].Rows[freeRow][1] = "";
								dataSet.Tables[0].Rows[freeRow][2] = swapPoint.serial;
								dataSet.Tables[0].Rows[freeRow][3] = swapPoint.label;
								dataSet.Tables[0].Rows[freeRow][4] = swapPoint.serial_old;
								dataSet.Tables[0].Rows[freeRow][5] = "_Swap";
								dataSet.Tables[0].Rows[freeRow][6] = 11;
							}
						}
					}
				}
				if (_currentLoop.points.delete != null)
				{
					foreach (AnchiseFunction.Delete deletePoint in _currentLoop.points.delete)
					{
						// Deletes use the same row match as swaps, but an unmatched delete is
						// ignored. Deletes run after swaps, so a delete wins when both hit one
						// row.
						for (int deleteRow = 0; deleteRow < dgLoop.RowCount - 1; deleteRow++)
						{
							if ((dgLoop.Rows[deleteRow].Cells[1].Value.ToString() == deletePoint.serial || deletePoint.serial.Contains(dgLoop.Rows[deleteRow].Cells[1].Value.ToString())) && dgLoop.Rows[deleteRow].Cells[1].Value.ToString() != "")
							{
								dataSet.Tables[0].Rows[deleteRow][0] = dgLoop.Rows[deleteRow].Cells[0].Value.ToString();
								dataSet.Tables[0].Rows[deleteRow][1] = "";
								dataSet.Tables[0].Rows[deleteRow][2] = deletePoint.serial;
								dataSet.Tables[0].Rows[deleteRow][3] = deletePoint.label;
								dataSet.Tables[0].Rows[deleteRow][4] = "";
								dataSet.Tables[0].Rows[deleteRow][5] = "_Del";
								dataSet.Tables[0].Rows[deleteRow][6] = 11;
								break;
							}
						}
					}
				}
				// Maps zone index to label for the current panel's zones whose id is not "0". A
				// duplicate index or a bad value throws out of the loop, and the catch keeps only
				// the entries added before it.
				Dictionary<int, string> dictionary = new Dictionary<int, string>();
				try
				{
					for (int zoneRow = 0; zoneRow < _currentSys.zones.Count; zoneRow++)
					{
						if (_currentSys.zones[zoneRow].id != "0" && _currentSys.zones[zoneRow].panel == Convert.ToString(_currentLoop.panel))
						{
							dictionary.Add(Convert.ToInt32(_currentSys.zones[zoneRow].index.ToString()), _currentSys.zones[zoneRow].label.ToString());
						}
					}
				}
				catch (Exception)
				{
				}
				// Table column 1 is not copied, and grid column 0 is left as is. Grid columns 2,
				// 4, 5 and 6 get the serial, old serial, operation and state, the same columns
				// controllaDifferenzaRam_App reads and rewrites.
				dg.Rows.Clear();
				for (int gridRow = 0; gridRow < dataSet.Tables[0].Rows.Count; gridRow++)
				{
					dg.Rows.Add(1);
					dg.Rows[dg.Rows.Count - 1].Cells[1].Value = dataSet.Tables[0].Rows[gridRow][0];
					dg.Rows[dg.Rows.Count - 1].Cells[2].Value = dataSet.Tables[0].Rows[gridRow][2];
					dg.Rows[dg.Rows.Count - 1].Cells[3].Value = dataSet.Tables[0].Rows[gridRow][3];
					dg.Rows[dg.Rows.Count - 1].Cells[4].Value = dataSet.Tables[0].Rows[gridRow][4];
					dg.Rows[dg.Rows.Count - 1].Cells[5].Value = dataSet.Tables[0].Rows[gridRow][5];
					dg.Rows[dg.Rows.Count - 1].Cells[6].Value = dataSet.Tables[0].Rows[gridRow][6];
					int key = 0;
					// The zone cell is filled only when the stored index parses and is in the
					// dictionary: the label goes in Value and the index in Tag. Empty rows carry
					// DBNull, which reads as "" and fails the parse.
					if (int.TryParse(dataSet.Tables[0].Rows[gridRow][7].ToString(), out key))
					{
						if (dictionary.ContainsKey(key))
						{
							dg.Rows[dg.Rows.Count - 1].Cells[7].Value = dictionary[Convert.ToInt32(dataSet.Tables[0].Rows[gridRow][7])];
							dg.Rows[dg.Rows.Count - 1].Cells[7].Tag = dataSet.Tables[0].Rows[gridRow][7];
						}
					}
				}
				dg.Columns[0].HeaderText = "";
				// Headers come from StringheFunct.CercaStringa lookups; columns 3, 6 and 7 keep
				// their existing headers.
				dg.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, bUsaMaiuscole: true);
				dg.Columns[2].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, bUsaMaiuscole: true);
				dg.Columns[4].HeaderText = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 135, bUsaMaiuscole: true);
				dg.Columns[5].HeaderText = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 134, bUsaMaiuscole: true);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Rewrites the Logical of points in _Ram_Globale.TempLoop[nCent] to follow dgLoop, then
		/// lists the points by dgLoop row into dg. A valid point whose serial is already in dgLoop
		/// takes that row's column-0 value; the remaining valid points go to empty dgLoop rows in
		/// order. Any exception ends the fill silently.
		/// </summary>
		public void RiempiLoop2NewAGGIORNA_FROM_APP(ref DataGridView dg, byte nCent, byte LoopNum)
		{
			try
			{
				DataSet dataSet = new DataSet();
				dataSet.Tables.Add();
				DataColumn dataColumn = new DataColumn("Logico", Type.GetType("System.String"));
				DataColumn dataColumn2 = new DataColumn("Padre", Type.GetType("System.String"));
				DataColumn dataColumn3 = new DataColumn("Fisico", Type.GetType("System.String"));
				DataColumn dataColumn4 = new DataColumn("Tipo", Type.GetType("System.String"));
				DataColumn dataColumn5 = new DataColumn("Posizione", Type.GetType("System.String"));
				DataColumn dataColumn6 = new DataColumn("MapPos", Type.GetType("System.String"));
				dataSet.Tables[0].Columns.Add(dataColumn);
				dataSet.Tables[0].Columns.Add(dataColumn2);
				dataSet.Tables[0].Columns.Add(dataColumn3);
				dataSet.Tables[0].Columns.Add(dataColumn4);
				dataSet.Tables[0].Columns.Add(dataColumn5);
				dataSet.Tables[0].Columns.Add(dataColumn6);
				List<int> queuedPoints = new List<int>();
				for (int num = 0; num < 240; num++)
				{
					if (_Ram_Globale.TempLoop[nCent].Tpoint[num].Type != 0)
					{
						// A point counts only with a nonzero Type and all four address bytes
						// outside 0 and 255. Other points keep their Logical and are neither
						// matched nor queued.
						if (_Ram_Globale.TempLoop[nCent].Tpoint[num].Type != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[0] != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[0] != 255 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[1] != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[1] != 255 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[2] != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[2] != 255 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[3] != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[3] != 255)
						{
							// The four bytes form a big-endian 32-bit value. For example, 0x12,
							// 0x34, 0x56, 0x78 give ((0x12·256+0x34)·256+0x56)·256+0x78 =
							// 0x12345678 = 305419896, which fits in uint because each byte is
							// below 256.
							uint pointSerial = Convert.ToUInt32(((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[num].Address[0]) * 256u + _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[1]) * 256u + _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[2]) * 256u) + _Ram_Globale.TempLoop[nCent].Tpoint[num].Address[3];
							bool flag = false;
							for (int loopRow = 0; loopRow < dgLoop.RowCount; loopRow++)
							{
								// The value is turned to text with ConvertAny2Any(…, 10, 16) and
								// compared as a string with dgLoop column 1, and the first
								// matching row wins. Convert.ToByte throws for a column-0 value
								// above 255.
								if (dgLoop.Rows[loopRow].Cells[1].Value.ToString() == AnchiseFunction.ConvertAny2Any(Convert.ToString(pointSerial), 10, 16))
								{
									_Ram_Globale.TempLoop[nCent].Tpoint[num].Logical = Convert.ToByte(dgLoop.Rows[loopRow].Cells[0].Value.ToString());
									flag = true;
									break;
								}
							}
							if (!flag)
							{
								queuedPoints.Add(num);
							}
						}
					}
				}
				int nextFreeRow = 0;
				foreach (int current in queuedPoints)
				{
					// nextFreeRow moves past each address it hands out, so no two queued devices get the
					// same empty row; devices left over when empty rows run out keep their old
					// Logical.
					for (int emptyRow = nextFreeRow; emptyRow < dgLoop.RowCount; emptyRow++)
					{
						if (dgLoop.Rows[emptyRow].Cells[1].Value.ToString() == "")
						{
							_Ram_Globale.TempLoop[nCent].Tpoint[current].Logical = Convert.ToByte(dgLoop.Rows[emptyRow].Cells[0].Value.ToString());
							nextFreeRow = emptyRow + 1;
							break;
						}
					}
				}
				// For each dgLoop row, every point whose Logical equals that row's value adds a
				// table row, so two points on one address give two rows. This check rejects zero
				// bytes but not 255.
				for (int loopRow = 0; loopRow < dgLoop.RowCount; loopRow++)
				{
					bool addressUsed = false;
					for (int pointIndex = 0; pointIndex < 240; pointIndex++)
					{
						if (_Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Logical == Convert.ToByte(dgLoop.Rows[loopRow].Cells[0].Value.ToString()))
						{
							// addressUsed is set before the validity check. An address held only
							// by a point with Type 0 or a zero byte therefore adds no row, and the
							// table can end up shorter than dgLoop.
							addressUsed = true;
							if (_Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Type != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[0] != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[1] != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[2] != 0 && _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[3] != 0)
							{
								object[] cells = new object[6];
								cells[0] = _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Logical.ToString("000");
								cells[1] = _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Father.ToString("000");
								uint pointSerial = Convert.ToUInt32(((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[0]) * 256u + _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[1]) * 256u + _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[2]) * 256u) + _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Address[3];
								cells[2] = AnchiseFunction.ConvertAny2Any(Convert.ToString(pointSerial), 10, 16);
								cells[3] = _Ram_Globale.TempLoop[nCent].Tpoint[pointIndex].Type;
								// The position stored is the point's index in Tpoint, which ends
								// up in grid column 7.
								cells[4] = pointIndex.ToString();
								cells[5] = "";
								dataSet.Tables[0].Rows.Add(cells);
							}
						}
					}
					if (!addressUsed)
					{
						object[] emptyCells = new object[6]
						{
							Convert.ToByte(dgLoop.Rows[loopRow].Cells[0].Value.ToString()).ToString("000"),
							"",
							"",
							"",
							"",
							""
						};
						dataSet.Tables[0].Rows.Add(emptyCells);
					}
				}
				// Grid column 1 gets the address, 2 the serial, 3 the type, 4 the parent, 7 the
				// point index and 8 the MapPos text (always "" here); column 5 gets a bitmap.
				// dg[5, gridRow] reaches the newly added row only because dg was cleared first.
				dg.Rows.Clear();
				for (int gridRow = 0; gridRow < dataSet.Tables[0].Rows.Count; gridRow++)
				{
					dg.Rows.Add(1);
					dg.Rows[dg.Rows.Count - 1].Cells[1].Value = dataSet.Tables[0].Rows[gridRow][0];
					dg.Rows[dg.Rows.Count - 1].Cells[2].Value = dataSet.Tables[0].Rows[gridRow][2];
					dg.Rows[dg.Rows.Count - 1].Cells[4].Value = dataSet.Tables[0].Rows[gridRow][1];
					dg.Rows[dg.Rows.Count - 1].Cells[3].Value = dataSet.Tables[0].Rows[gridRow][3];
					dg.Rows[dg.Rows.Count - 1].Cells[7].Value = dataSet.Tables[0].Rows[gridRow][4];
					if (dataSet.Tables[0].Rows[gridRow][3].ToString() != "")
					{
						dg[5, gridRow].Value = new Bitmap(imgLST_Inim_H.Images[18]);
					}
					else
					{
						dg[5, gridRow].Value = new Bitmap(imgLST_Inim_H.Images[18]);
					}
					dg.Rows[dg.Rows.Count - 1].Cells[8].Value = dataSet.Tables[0].Rows[gridRow][5];
				}
				dg.Columns[0].HeaderText = "";
				dg.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, bUsaMaiuscole: true);
				dg.Columns[2].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, bUsaMaiuscole: true);
				dg.Columns[8].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 105, bUsaMaiuscole: true);
				// The type, parent and image columns are filled but hidden.
				dg.Columns[3].Visible = false;
				dg.Columns[4].Visible = false;
				dg.Columns[5].Visible = false;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes a text code into column 6 of each dgLoopFromProcedure row that has a dgLoop row
		/// at the same index. Addresses found in LogiciRamStep1 get a code from the helper for
		/// their operation. Other rows get "000" when the serials match, "101" when only the
		/// procedure row has a serial, and "102" when only dgLoop has one.
		/// </summary>
		private void controllaDifferenzaRamProcedure()
		{
			for (int num = 0; num < dgLoopFromProcedure.Rows.Count; num++)
			{
				if (dgLoop.RowCount > num)
				{
					if (dgLoopFromProcedure.Rows[num].Cells[2].Value != null)
					{
						if (dgLoopFromProcedure.Rows[num].Cells[2].Value.ToString() != "")
						{
							// Convert.ToInt32 throws on a non-numeric address, and nothing in this
							// method catches it.
							int logico = Convert.ToInt32(dgLoopFromProcedure.Rows[num].Cells[1].Value.ToString());
							if (LogiciRamStep1.Contains(logico))
							{
								// LogiciRamStep1, TypeOperation and ValueOperation are read as
								// parallel lists at one position. IndexOf returns the first
								// position, so a repeated address uses only its first operation.
								int index = LogiciRamStep1.IndexOf(logico);
								string text = TypeOperation[index];
								// Operation text other than these three leaves column 6 unchanged.
								switch (text)
								{
								case "_Add":
									dgLoopFromProcedure[6, num].Value = CaseAddToProcedure(logico, index, num);
									break;
								case "_Swap":
									dgLoopFromProcedure[6, num].Value = CaseSwapToProcedure(logico, index, num);
									break;
								case "_Del":
									dgLoopFromProcedure[6, num].Value = CaseRemoveToProcedure(logico, index, num);
									break;
								}
							}
							else if (dgLoopFromProcedure.Rows[num].Cells[2].Value.ToString() == dgLoop.Rows[num].Cells[1].Value.ToString())
							{
								dgLoopFromProcedure[6, num].Value = "000";
							}
							else if (dgLoopFromProcedure.Rows[num].Cells[2].Value.ToString() != "" && dgLoop.Rows[num].Cells[1].Value.ToString() == "")
							{
								dgLoopFromProcedure[6, num].Value = "101";
							}
						}
						else if (dgLoop.Rows[num].Cells[1].Value != null)
						{
							if (dgLoop.Rows[num].Cells[1].Value.ToString() != "")
							{
								dgLoopFromProcedure[6, num].Value = "102";
							}
							else
							{
								dgLoopFromProcedure[6, num].Value = "";
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Chooses a code by the ValueOperation entry at index1. It compares the procedure row's
		/// serial (column 2) with dgLoop's serial on the same row, and its type (column 3) with
		/// Device[addressLogico] under the _A path. An unlisted value returns "".
		/// </summary>
		private string CaseAddToProcedure(int addressLogico, int index1, int indexRowGrid)
		{
			string result = "";
			switch (ValueOperation[index1])
			{
			case "0":
				if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
				{
					result = "00";
				}
				else
				{
					result = "01";
				}
				break;
			case "1":
				if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
				{
					result = "10";
				}
				else if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == "")
				{
					result = "11";
				}
				else
				{
					// A different non-empty serial gives "10", the same code as a match.
					result = "10";
				}
				break;
			case "2":
				// Case "2" looks only at the type: "32" when the types differ, and "" when they
				// match.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type != Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
				{
					result = "32";
				}
				break;
			case "3":
				if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
					{
						// With matching serials, "30" means the same type, "31" that both types
						// are 3 or below, and "32" anything else; differing serials give "33". For
						// example, stored type 2 with row type 3 gives "31", and with row type 7
						// gives "32". A non-numeric type cell makes Convert.ToByte throw here,
						// uncaught.
						result = "30";
					}
					else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
					{
						result = "31";
					}
					else
					{
						result = "32";
					}
				}
				else
				{
					result = "33";
				}
				break;
			case "4":
				if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
				{
					result = "40";
				}
				else
				{
					result = "41";
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Only ValueOperation "9" is scored, using the type rules of case "3" above to give "90",
		/// "91" or "92". Differing serials or any other value return "".
		/// </summary>
		private string CaseRemoveToProcedure(int addressLogico, int index1, int indexRowGrid)
		{
			string result = "";
			switch (ValueOperation[index1])
			{
			case "9":
				if (dgLoopFromProcedure.Rows[indexRowGrid].Cells[2].Value.ToString() == dgLoop.Rows[indexRowGrid].Cells[1].Value.ToString())
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type == Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value))
					{
						result = "90";
					}
					else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressLogico].CommonLinePrg.Type <= 3 && Convert.ToByte(dgLoopFromProcedure.Rows[indexRowGrid].Cells[3].Value) <= 3)
					{
						result = "91";
					}
					else
					{
						result = "92";
					}
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Converts SerialFromProcedure with ConvertAny2Any(…, 16, 10) and Convert.ToUInt32, then
		/// reports whether FisiciRamSwapOld holds it. The conversion is redone for each entry, so
		/// an empty list returns false without converting; otherwise text that doesn't convert to
		/// uint throws.
		/// </summary>
		public bool FindOldSerial(string SerialFromProcedure)
		{
			bool result = false;
			foreach (uint current in FisiciRamSwapOld)
			{
				if (current == Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(SerialFromProcedure, 16, 10)))
				{
					result = true;
					break;
				}
			}
			return result;
		}
	}
}
