/*
 * Builds the loop grid and works out per-row current totals for a second grid, all in one method.
 * SetGridLoop first rebuilds the columns of the grid passed in and then adds one row for each
 * non-empty entry of TypeDevice. Each row gets combo cells whose choices come from NumeroTipi,
 * ListaToni, ListaToniSireneOld, ListaLivelloTono and ListaFlash, with defaults from
 * CalcolaMaxConsumoTono and CalcolaMaxFlash. It then walks dgLoop and writes a standby and an
 * alarm total into cells 9 and 10 of each row, using the shared fields Istby and Iall as
 * accumulators. ListaToniSireneOld supplies the tone list used by rows 12 to 14.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucConsumiLoop : System.Windows.Forms.UserControl
    {
		/// <summary>
		/// The grid is rebuilt from scratch on every call. Column positions 0 to 10 are fixed by
		/// the order of the Add calls, and every later index in this method depends on that order.
		/// </summary>
		public void SetGridLoop(ref System.Windows.Forms.DataGridView dg)
		{
			// The same index serves both passes: first over TypeDevice, then over the rows of
			// dgLoop.
			int ix;
			try
			{
				// Clearing first means a second call does not append a duplicate set of columns.
				dg.Columns.Clear();
				var Indice = new System.Windows.Forms.DataGridViewTextBoxColumn();
				var Immagine = new System.Windows.Forms.DataGridViewImageColumn();
				var Device_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
				var Input1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
				var Input2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
				var Zona = new System.Windows.Forms.DataGridViewTextBoxColumn();
				var Sirena = new System.Windows.Forms.DataGridViewComboBoxColumn();
				var LivelloTono = new System.Windows.Forms.DataGridViewComboBoxColumn();
				var LivelloFlash = new System.Windows.Forms.DataGridViewComboBoxColumn();
				var SirenaCod = new System.Windows.Forms.DataGridViewTextBoxColumn();
				var ZonaCod = new System.Windows.Forms.DataGridViewTextBoxColumn();

				// These settings are made on the column object before it is added; the same width
				// is set again by index further down.
				Immagine.HeaderText = "";
				Immagine.Width = 30;
				// The Add order fixes the positions: 0 index, 1 image, 2 device id, 3 and 4 the
				// two input combos, 5 zone, 6 siren, 7 tone level, 8 flash level, 9 siren code, 10
				// zone code.
				dg.Columns.Add(Indice);
				dg.Columns.Add(Immagine);
				dg.Columns.Add(Device_Id);
				dg.Columns.Add(Input1);
				dg.Columns.Add(Input2);
				dg.Columns.Add(Zona);
				dg.Columns.Add(Sirena);
				dg.Columns.Add(LivelloTono);
				dg.Columns.Add(LivelloFlash);
				dg.Columns.Add(SirenaCod);
				dg.Columns.Add(ZonaCod);

				// Header text comes from the global string table through CercaStringa. Column 5
				// gets no header because it is hidden below.
				dg.Columns[0].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 100, true);
				dg.Columns[1].HeaderText = "";
				dg.Columns[2].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 101, true);
				dg.Columns[3].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 102, true);
				dg.Columns[4].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 103, true);
				dg.Columns[6].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 106, true);
				dg.Columns[7].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 106, true);
				dg.Columns[8].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 107, true);
				dg.Columns[9].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 108, true);
				dg.Columns[10].HeaderText = StringheFunct.CercaStringa(255, _DatiGlobali.StringheGlobali, 109, true);

				dg.Columns[0].Width = 120;
				dg.Columns[1].Width = 30;
				dg.Columns[2].Width = 120;
				dg.Columns[3].Width = 120;
				dg.Columns[4].Width = 120;

				// Column 0 holds the device type text and cannot be edited. Column 5 stays in the
				// row data but is not shown.
				dg.Columns[0].ReadOnly = true;
				dg.Columns[5].Visible = false;
				dg.Columns[6].Width = 120;
				dg.Columns[7].Width = 120;
				dg.Columns[8].Width = 120;
				// Column 7, the tone level, is hidden even though a width is set for it.
				dg.Columns[7].Visible = false;
				dg.Columns[9].Width = 100;
				dg.Columns[10].Width = 100;

				// Builds one grid row per TypeDevice slot. Empty entries are skipped, so grid row
				// numbers can fall behind ix, while ix itself still drives images, lists and
				// codes.
				ix = 0;
				while (ix < TypeDevice.Count)
				{
					if (TypeDevice[ix] != "")
					{
						// A new table is made for each row. Both input combos of that row bind to
						// this same table, so they offer the same choices.
						var dsi = new System.Data.DataSet();
						dsi.Tables.Add();
						var column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
						var column1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
						dsi.Tables[0].Columns.Add(column);
						dsi.Tables[0].Columns.Add(column1);

						// Each cell is created by hand and added in a fixed order. The row's cell
						// positions come from that Add order, not from the variable names.
						var rowSts = new System.Windows.Forms.DataGridViewRow();
						System.Windows.Forms.DataGridViewCell cellSts1 = new System.Windows.Forms.DataGridViewTextBoxCell();
						System.Windows.Forms.DataGridViewCell cellSts2 = new System.Windows.Forms.DataGridViewImageCell();
						System.Windows.Forms.DataGridViewCell cellSts3 = new System.Windows.Forms.DataGridViewTextBoxCell();
						var cellStsIN1 = new System.Windows.Forms.DataGridViewComboBoxCell();
						var cellStsIN2 = new System.Windows.Forms.DataGridViewComboBoxCell();
						System.Windows.Forms.DataGridViewCell cellStsZona = new System.Windows.Forms.DataGridViewTextBoxCell();
						var cellStsSirena = new System.Windows.Forms.DataGridViewComboBoxCell();
						var cellStsLivTono = new System.Windows.Forms.DataGridViewComboBoxCell();
						var cellStsLivFlash = new System.Windows.Forms.DataGridViewComboBoxCell();
						System.Windows.Forms.DataGridViewCell cellStsSirCod = new System.Windows.Forms.DataGridViewTextBoxCell();
						System.Windows.Forms.DataGridViewCell cellStsZonCod = new System.Windows.Forms.DataGridViewTextBoxCell();

						cellSts1.Value = TypeDevice[ix];
						// SetImage maps the TypeDevice slot to an index into the imgLST_Inim_H
						// image list.
						cellSts2.Value = imgLST_Inim_H.Images[SetImage(ix)];
						// If NumeroTipi has entries it is indexed by ix, so it must have at least
						// as many entries as TypeDevice has non-empty slots up to ix.
						if (NumeroTipi.Count > 0)
						{
							cellSts3.Value = NumeroTipi[ix];
							// The bound is inclusive. For example, NumeroTipi[ix] = 3 gives the
							// choices 0, 1, 2 and 3, which is four rows. Each row stores the same
							// number as both key and text.
							for (int i = 0, loopTo = Convert.ToInt32(NumeroTipi[ix]); i <= loopTo; i++)
							{
								object[] row = {
									i,
									i
								};
								dsi.Tables[0].Rows.Add(row);
							}
						}
						else
						{
							cellSts3.Value = "0";
							// When NumeroTipi is empty, the quantity is shown as "0" and the input
							// combos offer a fixed range of 0 to 240, which is 241 choices.
							for (int i1 = 0; i1 <= 240; i1++)
							{
								object[] row = {
									i1,
									i1
								};
								dsi.Tables[0].Rows.Add(row);
							}
						}

						cellStsIN1.FlatStyle = FlatStyle.Flat;
						cellStsIN1.DataSource = dsi.Tables[0];
						cellStsIN1.DisplayMember = "Descrizione";
						cellStsIN1.ValueMember = "Indice";
						// The value must match an Indice in the bound table. "0" is always present
						// because both branches start at 0.
						cellStsIN1.Value = "0";

						cellStsIN2.FlatStyle = FlatStyle.Flat;
						cellStsIN2.DataSource = dsi.Tables[0];
						cellStsIN2.DisplayMember = "Descrizione";
						cellStsIN2.ValueMember = "Indice";
						cellStsIN2.Value = "0";

						cellStsSirena.FlatStyle = FlatStyle.Flat;
						// Slots 12 to 14 take their tone list from ListaToniSireneOld, and every
						// other slot uses ListaToni.
						if (ix == 12 || ix == 13 || ix == 14)
							cellStsSirena.DataSource = ListaToniSireneOld(ix, false);
						else
							cellStsSirena.DataSource = ListaToni(ix, false);

						cellStsSirena.DisplayMember = "Descrizione";
						cellStsSirena.ValueMember = "Indice";

						// Slots 15 to 20 start with the value computed by CalcolaMaxConsumoTono.
						// Slots 12 to 14 start at tone "1", the first entry of the old list. All
						// others start at "-1".
						if (ix == 15 || ix == 16 || ix == 17 || ix == 18 || ix == 19 || ix == 20)
						{
							int v;
							v = CalcolaMaxConsumoTono(ix);
							cellStsSirena.Value = v.ToString();
						}
						else
						{
							if (ix == 12 || ix == 13 || ix == 14)
							{
								cellStsSirena.Value = "1";
							}
							else
								cellStsSirena.Value = "-1";
						}

						cellStsLivTono.FlatStyle = FlatStyle.Flat;
						cellStsLivTono.DataSource = ListaLivelloTono(ix, false);
						cellStsLivTono.DisplayMember = "Descrizione";
						cellStsLivTono.ValueMember = "Indice";
						// The tone level starts at "0" only for slots 15 to 20, and at "-1"
						// everywhere else.
						if (ix == 15 || ix == 16 || ix == 17 || ix == 18 || ix == 19 || ix == 20)
						{
							cellStsLivTono.Value = "0";
						}
						else
							cellStsLivTono.Value = "-1";

						cellStsLivFlash.FlatStyle = FlatStyle.Flat;
						cellStsLivFlash.DataSource = ListaFlash(ix, false);
						cellStsLivFlash.DisplayMember = "Descrizione";
						cellStsLivFlash.ValueMember = "Indice";
						cellStsLivFlash.Value = "-1";
						// Only slots 16, 18 and 20 get a computed flash level from
						// CalcolaMaxFlash. Every other slot stays at "-1".
						if (ix == 16 | ix == 18 | ix == 20)
						{
							int v;
							v = CalcolaMaxFlash(ix);
							cellStsLivFlash.Value = v.ToString();
						}
						else
							cellStsLivFlash.Value = "-1";

						// The code is one-based, so slot ix = 12 stores 13.
						cellStsSirCod.Value = ix + 1;

						// Cells are added in this order: the code cell goes to position 5, the
						// hidden column, and the zone cell goes to position 9. Position 5 is where
						// the second loop reads its type code. The tone-list choices match those
						// codes: codes 13 to 15 use es0020, and codes 16 to 21 use the consumiTono
						// tables, which lines up with slots 12 to 20 stored as ix + 1.
						rowSts.Cells.Add(cellSts1);
						rowSts.Cells.Add(cellSts2);
						rowSts.Cells.Add(cellSts3);
						rowSts.Cells.Add(cellStsIN1);
						rowSts.Cells.Add(cellStsIN2);
						rowSts.Cells.Add(cellStsSirCod);
						rowSts.Cells.Add(cellStsSirena);
						rowSts.Cells.Add(cellStsLivTono);
						rowSts.Cells.Add(cellStsLivFlash);
						rowSts.Cells.Add(cellStsZona);
						rowSts.Cells.Add(cellStsZonCod);
						dg.Rows.Add(rowSts);
					}

					ix = ix + 1;
				}

				ix = 0;
				// Second pass: one total per row of dgLoop. Cell 5 holds the type code, cell 2 the
				// multiplier for standby, cells 3 and 4 the multipliers for alarm, cell 6 a tone
				// index and cell 7 a level.
				while (ix < dgLoop.RowCount)
				{
					// Istby and Iall are fields, reset for each row. After the loop they hold the
					// last row's totals. An unmatched code leaves both at 0.
					Istby = 0.0d;
					Iall = 0.0d;
					// The comparison is on strings. A null cell 5 throws here, and the catch below
					// then drops every remaining row.
					if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "1")
					{
						// Worked example for code "1": with cell 2 = 4 and cell 3 = 2, Istby =
						// 0.35 × 4 = 1.4 and Iall = 7.0 × 2 = 14.
						Istby += 0.35d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 7.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "2")
					{
						// Some codes add two alarm terms. For code "2" with cell 2 = 3, cell 3 = 2
						// and cell 4 = 1, Istby = 1.35 and Iall = 13 + 2.5 = 15.5.
						Istby += 0.45d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 6.5d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
						Iall += 2.5d * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "3")
					{
						Istby += 0.45d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 7.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "4")
					{
						Istby += 3.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 60.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
						Iall += 5.5d * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "5")
					{
						Istby += 0.4d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 0.4d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "6")
					{
						Istby += 5.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 13.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
						Iall += 7.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "7")
					{
						Istby += 0.4d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 13.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "8")
					{
						Istby += 0.5d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "9")
					{
						Istby += 0.5d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
					}
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "10")
					{
						Istby += 0.25d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
						Iall += 6.0d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "11")
			        {
				        Istby += 0.35d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        Iall += 5.3d * Convert.ToDouble(dgLoop.Rows[ix].Cells[3].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "12")
			        {
				        Istby += 0.45d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "13")
			        {
				        Istby += 0.4d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        // The tone in cell 6 is used directly as an array index. A value outside
				        // es0020 throws, and the catch then stops the pass. A null cell becomes
				        // tone 0 through Convert.ToInt32.
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        Iall += (es0020[tono] - 6.0d) * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "14")
			        {
				        Istby += 0.4d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        // For code "14", a level of -1 lowers the tone figure by 6.0 before
				        // multiplying. Any other level uses the tone figure as it is.
				        if (Convert.ToInt32(dgLoop.Rows[ix].Cells[7].Value) == -1)
					        Iall += (es0020[tono] - 6.0d) * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
				        else
					        Iall += es0020[tono] * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "15")
			        {
				        Istby += 0.4d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        // For code "15", levels -1, 0 and 1 add 0, 20.0 or 40.0 to the tone
				        // figure. Any other level adds no alarm current at all.
				        if (Convert.ToInt32(dgLoop.Rows[ix].Cells[7].Value) == -1)
					        Iall += es0020[tono] * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
				        else if (Convert.ToInt32(dgLoop.Rows[ix].Cells[7].Value) == 0)
					        Iall += (es0020[tono] + 20.0d) * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
				        else if (Convert.ToInt32(dgLoop.Rows[ix].Cells[7].Value) == 1)
					        Iall += (es0020[tono] + 40.0d) * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "16")
			        {
				        Istby += 0.9d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        // From code "16" on, the tone figure comes from the consumiTono family of
				        // tables, and only cell 4 feeds the alarm total.
				        Iall += consumiTono[tono] * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "17")
			        {
				        Istby += 0.9d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        double iF;
				        // A level of exactly 0 picks the low-flash table. Any other value,
				        // including -1, picks the high-flash table.
				        if (Convert.ToInt32(dgLoop.Rows[ix].Cells[7].Value) == 0)
					        iF = consumiTonoFlashLow[tono];
				        else
					        iF = consumiTonoFlashHigh[tono];

				        Iall += iF * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "18")
			        {
				        Istby += 0.9d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        Iall += consumiTono[tono] * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "19")
			        {
				        Istby += 0.9d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        double iF;
				        if (Convert.ToInt32(dgLoop.Rows[ix].Cells[7].Value) == 0)
					        iF = consumiTonoFlashLow[tono];
				        else
					        iF = consumiTonoFlashHigh[tono];

				        Iall += iF * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "20")
			        {
				        Istby += 0.9d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        // Code "20" has no flash choice and uses the consumiTono_Low table.
				        Iall += consumiTono_Low[tono] * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }
					else if (dgLoop.Rows[ix].Cells[5].Value.ToString() == "21")
			        {
				        Istby += 0.9d * Convert.ToDouble(dgLoop.Rows[ix].Cells[2].Value.ToString());
				        int tono = Convert.ToInt32(dgLoop.Rows[ix].Cells[6].Value);
				        double iF;
				        // Same flash rule as codes "17" and "19", but applied to the
				        // consumiTono_Low flash tables.
				        if (Convert.ToInt32(dgLoop.Rows[ix].Cells[7].Value) == 0)
					        iF = consumiTono_LowFlashLow[tono];
				        else
					        iF = consumiTono_LowFlashHigh[tono];
				        Iall += iF * Convert.ToDouble(dgLoop.Rows[ix].Cells[4].Value.ToString());
			        }

					// Cell 9 receives the standby total and cell 10 the alarm total.
					dgLoop.Rows[ix].Cells[9].Value = Istby;
					// The doubles are stored as they are, with no rounding or formatting.
					dgLoop.Rows[ix].Cells[10].Value = Iall;

					ix = ix + 1;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Returns a two-column string table, Indice and Descrizione, for binding to combo cells.
		/// Slots 12, 13 and 14 get the numbered tone list. Any other index gets a single
		/// placeholder row.
		/// </summary>
		private System.Data.DataTable ListaToniSireneOld(int index, bool Convenzionale)
		{
			var dsSirene = new System.Data.DataSet();
			dsSirene.Tables.Add();
			var column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
			var column1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
			dsSirene.Tables[0].Columns.Add(column);
			dsSirene.Tables[0].Columns.Add(column1);

			// Each entry is written into row and then added with Rows.Add. Its Indice string is
			// the value the siren cell's default "1" refers to.
			object[] row = {};
			switch (index)
			{
				case 12:
				case 13:
				case 14:
					{
						row = new object[]{"1", "1. 970Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"2", "2. 800Hz/970Hz @ 2Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"3", "3. 800Hz – 970Hz @ 1Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"4", "4. 970Hz 1s OFF/1s ON"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"5", "5. 970Hz, 0.5s/ 630Hz, 0.5s"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"6", "6. 554Hz, 0.1s/ 440Hz, 0.4s  (AFNOR NF S 32 001 )"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"7", "7. 500 – 1200Hz, 3.5s/ 0.5s OFF (NEN 2575:2000 Dutch Slow Whoop)"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"8", "8. 420Hz 0.6s ON/0.6s OFF (Australia AS1670 Alert tone)"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"9", "9. 1000 - 2500Hz, 0.5s/ 0.5s OFF x 3/1.5s OFF ( AS1670 Evacuation)"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"10", "10. 550Hz/440Hz @ 0.5Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"11", "11. 970Hz, 0.5s ON/0.5s OFF x 3/ 1.5s OFF (ISO 8201 )"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"12", "12. 2850Hz, 0.5s ON/0.5s OFF x 3/1.5s OFF (ISO 8201)"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"13", "13. 1200Hz – 500Hz @ 1Hz (DIN 33 404)"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"14", "14. 400Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"15", "15. 550Hz, 0.7s/1000Hz, 0.33s"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"16", "16. 1500Hz – 2700Hz @ 3Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"17", "17. 750Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"18", "18. 2400Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"19", "19. 660Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"20", "20. 660Hz 1.8s ON/1.8s OFF"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"21", "21. 660Hz 0.15s ON/0.15s OFF"};
						row = new object[]{"22", "22. 510Hz, 0.25s/ 610Hz, 0.25s"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"23", "23. 800/1000Hz 0.5s each (1Hz)"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"24", "24. 250Hz – 1200Hz @ 12Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"25", "25. 500Hz – 1200Hz @ 0.33Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"26", "26. 2400Hz – 2900Hz @  9Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"27", "27. 2400Hz – 2900Hz @ 3Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"28", "28. 500 - 1200Hz, 0.5s/ 0.5s OFF x 3/1.5s OFF ( AS1670 Evacuation)"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"29", "29. 800Hz – 970Hz @ 9Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"30", "30. 800Hz – 970Hz @ 3Hz"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"31", "31. 800Hz, 0.25s ON/1s OFF"};
						dsSirene.Tables[0].Rows.Add(row);
						row = new object[]{"32", "32. 500Hz – 1200Hz, 3.75s/0.25s OFF (AS2220)"};
						dsSirene.Tables[0].Rows.Add(row);
						break;
					}

				default:
					// The placeholder row has Indice "<select>", and its text is looked up in the
					// global string table.
					row = new object[]{"<select>", StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110, true)};
					dsSirene.Tables[0].Rows.Add(row);
					break;
			}

			// The caller gets the table itself; the DataSet that holds it is not returned.
			return dsSirene.Tables[0];
		}
    }
}
