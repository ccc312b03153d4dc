/*
 * Fills the cross-reference grids of ucMatriceEvac for one panel: inputs against groups, inputs
 * against outputs, outputs against groups with a zone column, and inputs against groups with a
 * zone column, plus the type combo. Each Riempi method first picks the groups in use. It then
 * calls the matching Carica...Apparteneti method and reads the Ingressi, IngressiNoGruppo, Uscite,
 * UsciteNOGruppo or UsciteHornet lists. Items are grouped into rows by the text from
 * CreaStringInOut, and "X" is put where an item belongs to a column's group. The DataTable is then
 * bound to the grid and formatted, and IndexVertical decides whether the second column is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using static System.Windows.Forms.LinkLabel;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;
// 
// Using delle NameSpace per le classi di utilità
//
using Newtonsoft.Json;
using System.Net.Http;
using System.Linq.Expressions;

namespace PanelAnchise
{
    public partial class ucMatriceEvac : System.Windows.Forms.UserControl
    {
         /// <summary>
         /// Fills cb with twelve fixed entries whose value is the index 0 to 11 and whose text is a
         /// localized string. The string ids are not in index order, so each pair must stay as
         /// written. The ints go into string columns, so SelectedValue comes back as "0" to "11".
         /// </summary>
         public void RiempiComboType(ref System.Windows.Forms.ComboBox cb)
         {
             var ds = new DataSet();
             ds.Tables.Add();

             var col1 = new DataColumn("Indice", System.Type.GetType("System.String"));
             var col2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

             ds.Tables[0].Columns.Add(col1);
             ds.Tables[0].Columns.Add(col2);

             var values = new object[2];
             values[0] = 0;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 103);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 1;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 105);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 2;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 104);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 3;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 106);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 4;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 108);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 5;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 110);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 6;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 107);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 7;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 109);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 8;
             // Entry 8 takes its text from a different string group than the other entries.
             values[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 138);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 9;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 113);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 10;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 114);
             ds.Tables[0].Rows.Add(values);

             values = new object[2];
             values[0] = 11;
             values[1] = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 115);
             ds.Tables[0].Rows.Add(values);

             // Binding the table replaces whatever items cb held before, and the first entry is
             // selected.
             cb.DataSource = ds.Tables[0];
             cb.SelectedIndex = 0;
             cb.DisplayMember = "Descrizione";
             cb.ValueMember = "Indice";
         }

		/// <summary>
		/// Builds a grid of inputs against the groups in use: one row per distinct input text, with
		/// an X where that input belongs to the column's group.
		/// </summary>
		public void RiempiGrigliaIngressi(int MaxGruppi, bool LabelGruppi, ref System.Windows.Forms.DataGridView dg)
		{
			try
			{
				dg.Columns.Clear();
				// GruppiPresenti holds, in ascending order, each group index below MaxGruppi that
				// has at least one input or output. Its position, not the group number, gives the
				// grid column, and it can never hold more than MaxGruppi entries.
				System.Collections.Generic.List<int> GruppiPresenti = new System.Collections.Generic.List<int> { };
				for (int i = 0; i < MaxGruppi; i++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 ||
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
						GruppiPresenti.Add(i);
				}


				int col_first_gruppo_visibile = 0;

				var ds = new DataSet();

				ds.Tables.Add("Data");
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111), System.Type.GetType("System.String"));
				ds.Tables[0].Columns.Add("Zona", System.Type.GetType("System.String"));

				for (int i = 0; i < GruppiPresenti.Count; i++)
				{
					if (col_first_gruppo_visibile <= MaxGruppi)
					{
						// With LabelGruppi set, the group label becomes the DataTable column name.
						// Otherwise the distinct names G0, G1... are used and the labels are put
						// on the header text afterwards, since DataTable column names must be
						// unique.
						if (LabelGruppi) ds.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i]].Label, System.Type.GetType("System.String"));
						else ds.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
					}
					else
					{
						break;
					}
				}

				// Ingressi and IngressiNoGruppo are read only after this call.
				CaricaIngressiApparteneti("1", "", "", "", "", "", 0, GruppiPresenti, ref ds);

				System.Collections.Generic.List<string> li = new System.Collections.Generic.List<string> { };
				// li collects each distinct input text once, in first-seen order, first from
				// Ingressi and then from IngressiNoGruppo; a text already in the list is skipped.
				foreach (IngressoUscite i_u in Ingressi)
				{
					if (li.Count == 0)
					{
						li.Add(CreaStringInOut(i_u));
					}
					bool found = false;
					foreach (string str in li)
					{
						if (CreaStringInOut(i_u).Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found) li.Add(CreaStringInOut(i_u));
				}

				foreach (IngressoUscite i_u in IngressiNoGruppo)
				{
					if (li.Count == 0)
					{
						li.Add(CreaStringInOut(i_u));
					}
					bool found = false;
					foreach (string str in li)
					{
						if (CreaStringInOut(i_u).Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found) li.Add(CreaStringInOut(i_u));
				}


				foreach (string str in li)
				{
					object[] values = new object[2];
					// GruppiPresenti never exceeds MaxGruppi, so each row gets
					// GruppiPresenti.Count + 2 cells: the two fixed columns plus one per group.
					// Fixed column 1 stays empty.
					if (GruppiPresenti.Count > MaxGruppi) values = new object[MaxGruppi + 2];
					else values = new object[GruppiPresenti.Count + 2];
					for (int i = 1; i < values.Length; i++)
					{
						values[i] = "";
					}
					values[0] = str;

					DateTime before = DateTime.Now;
					Dictionary<string, IngressoUscite> check_duplicati = new Dictionary<string, IngressoUscite> { };
					// check_duplicati keys each input text to its first input in Ingressi. A text
					// that occurs only in IngressiNoGruppo is missing from it, so that text gets
					// no row.
					foreach (IngressoUscite i_u in Ingressi)
					{
						string mystring = CreaStringInOut(i_u);
						if (check_duplicati.ContainsKey(mystring))
						{
						}
						else check_duplicati.Add(mystring, i_u);
					}


					if (!check_duplicati.ContainsKey(values[0].ToString()))
					{

					}
					else
					{
						// For every present group, any input with this row's text and that group
						// marks the column. With GruppiPresenti [0, 3, 7], an input in group 3
						// sets values[3].
						for (int i = 0; i < GruppiPresenti.Count; i++)
						{
							foreach (IngressoUscite i_u in Ingressi)
							{
								if (values[0].ToString() == CreaStringInOut(i_u))
								{
									if (i_u.gruppo == GruppiPresenti[i])
									{
										values[i + 2] = "X";
									}
								}
							}
						}
						ds.Tables[0].Rows.Add(values);
					}
				}

				// Binding the table creates the grid columns, which the formatting below needs to
				// exist.
				dg.DataSource = ds.Tables[0];

				if (dg.ColumnCount > 0)
				{
					dg.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
					if (dg.ColumnCount > 1) dg.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
					dg.Columns[0].Width = 300;
					dg.Columns[0].ReadOnly = true;
					dg.AllowUserToDeleteRows = false;
					dg.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DodgerBlue;
					dg.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;

					if (IndexVertical < 2) dg.Columns[1].Visible = false;
				}

				if (!LabelGruppi)
				{
					for (int i = 2; i < dg.Columns.Count; i++)
					{
						if (col_first_gruppo_visibile <= MaxGruppi)
						{
							// Header i shows the label of the group at position i - 2 of
							// GruppiPresenti, the same order in which the columns were added.
							dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i - 2]].Label;
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Builds a matrix of inputs (rows) against outputs (columns); a cell gets X when the input
		/// shares a group with that column's output.
		/// </summary>
		public void RiempiGrigliaIngressiUscite(int MaxGruppi, bool LabelGruppi, ref System.Windows.Forms.DataGridView dg)
		{
			try
			{
				dg.Columns.Clear();
				System.Collections.Generic.List<int> GruppiPresenti = new System.Collections.Generic.List<int> { };
				for (int i = 0; i < MaxGruppi; i++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 ||
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
						GruppiPresenti.Add(i);
				}


				int col_first_gruppo_visibile = 0;

				var ds = new DataSet();

				ds.Tables.Add("Data");
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111), System.Type.GetType("System.String"));
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 112), System.Type.GetType("System.String"));

				// Both loaders run before Uscite, UsciteNOGruppo, Ingressi and IngressiNoGruppo
				// are read below.
				CaricaUsciteApparteneti("", "", "", "", "", 0, GruppiPresenti, ref ds);

				CaricaIngressiApparteneti("1", "", "", "", "", "", 0, GruppiPresenti, ref ds);

				System.Collections.Generic.List<string> li = new System.Collections.Generic.List<string> { };
				// _GruppiAppartenenti runs parallel to li. Entry k lists, as dash-separated
				// numbers, every group of the outputs whose text is li[k]; for example, "2-5-" for
				// outputs in groups 2 and 5.
				System.Collections.Generic.List<string> _GruppiAppartenenti = new System.Collections.Generic.List<string> { };

				int index = 0;
				foreach (IngressoUscite i_u in Uscite)
				{
					if (li.Count == 0)
					{
						li.Add(CreaStringInOut(i_u));
						_GruppiAppartenenti.Add(i_u.gruppo.ToString() + "-");
					}
					bool found = false;
					index = 0;
					foreach (string str in li)
					{
						if (CreaStringInOut(i_u).Equals(str))
						{
							_GruppiAppartenenti[index] += i_u.gruppo.ToString() + "-";
							found = true;
							break;
						}
						index++;
					}
					if (!found)
					{
						li.Add(CreaStringInOut(i_u));
						_GruppiAppartenenti.Add(i_u.gruppo.ToString() + "-");
					}
				}

				// Outputs with gruppo -1 are recorded as 65535, so their column matches only an
				// input whose gruppo is 65535.
				foreach (IngressoUscite u_uscita in UsciteNOGruppo)
				{
					if (li.Count == 0)
					{
						li.Add(CreaStringInOut(u_uscita));
						if (u_uscita.gruppo != -1) _GruppiAppartenenti.Add(u_uscita.gruppo.ToString() + "-");
						else _GruppiAppartenenti.Add("65535-");
					}
					bool found = false;
					index = 0;
					foreach (string str in li)
					{
						if (CreaStringInOut(u_uscita).Equals(str))
						{
							if (u_uscita.gruppo != -1) _GruppiAppartenenti[index] += u_uscita.gruppo.ToString() + "-";
							else _GruppiAppartenenti[index] += "65535-";
							found = true;
							break;
						}
						index++;
					}
					if (!found)
					{
						li.Add(CreaStringInOut(u_uscita));
						if (u_uscita.gruppo != -1) _GruppiAppartenenti.Add(u_uscita.gruppo.ToString() + "-");
						else _GruppiAppartenenti.Add("65535-");
					}
				}

				index = 0;
				foreach (string str in li)
				{
					// Each distinct output text becomes one column. Without LabelGruppi the
					// columns are named G0, G1... and the output texts are set as headers further
					// down.
					if (LabelGruppi) ds.Tables[0].Columns.Add(str, System.Type.GetType("System.String"));
					else ds.Tables[0].Columns.Add("G" + index.ToString(), System.Type.GetType("System.String"));

					index++;
				}

				// li_ing collects distinct input texts the same way li does for outputs; they
				// become the rows.
				System.Collections.Generic.List<string> li_ing = new System.Collections.Generic.List<string> { };
				foreach (IngressoUscite i_u in Ingressi)
				{
					if (li_ing.Count == 0)
					{
						li_ing.Add(CreaStringInOut(i_u));
					}
					bool found = false;
					foreach (string str in li_ing)
					{
						if (CreaStringInOut(i_u).Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found) li_ing.Add(CreaStringInOut(i_u));
				}
				foreach (IngressoUscite i_u in IngressiNoGruppo)
				{
					if (li_ing.Count == 0)
					{
						li_ing.Add(CreaStringInOut(i_u));
					}
					bool found = false;
					foreach (string str in li_ing)
					{
						if (CreaStringInOut(i_u).Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found) li_ing.Add(CreaStringInOut(i_u));
				}


				// before times the matching pass below; the elapsed seconds are written to the
				// console once it ends.
				DateTime before = DateTime.Now;
				Dictionary<string, IngressoUscite> check_duplicati = new Dictionary<string, IngressoUscite> { };
				foreach (IngressoUscite i_u in Ingressi)
				{
					string mystring = CreaStringInOut(i_u);
					if (check_duplicati.ContainsKey(mystring))
					{
					}
					else check_duplicati.Add(mystring, i_u);
				}

				// Rows come from li_ing, but only texts that occur in Ingressi produce a row.
				foreach (string str in li_ing)
				{
					object[] values = new object[2];
					values = new object[li.Count + 2];
					for (int i = 1; i < values.Length; i++)
					{
						values[i] = "";
					}
					values[0] = str;

					if (!check_duplicati.ContainsKey(values[0].ToString()))
					{

					}
					else
					{
						for (int i = 0; i < li.Count; i++)
						{
							// Splitting "2-5-" gives "2", "5" and an empty last item, which is
							// skipped. The first group number that matches an input with this
							// row's text marks the cell and ends the search for that column.
							string[] list_gruppi = _GruppiAppartenenti[i].Split('-');
							for (int ig = 0; ig < list_gruppi.Length; ig++)
							{
								if (list_gruppi[ig] == "")
								{

								}
								else if (Ingressi.Any(x => CreaStringInOut(x) == values[0].ToString() && x.gruppo == Convert.ToInt32(list_gruppi[ig])))
								{
									values[i + 2] = "X";
									break;
								}
							}
						}
						ds.Tables[0].Rows.Add(values);

					}


				}

				Console.WriteLine((DateTime.Now - before).TotalSeconds);

				dg.DataSource = ds.Tables[0];

				if (dg.ColumnCount > 0)
				{
					dg.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
					if (dg.ColumnCount > 1) dg.Columns[1].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
					dg.Columns[0].Width = 300;
					dg.Columns[0].ReadOnly = true;
					dg.AllowUserToDeleteRows = false;
					dg.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DodgerBlue;
					dg.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
					if (IndexVertical < 2) dg.Columns[1].Visible = false;
				}

				if (!LabelGruppi)
				{
					for (int i = 2; i < dg.Columns.Count; i++)
					{
						if (col_first_gruppo_visibile <= MaxGruppi)
						{
							// Header i shows the output text li[i - 2].
							dg.Columns[i].HeaderText = li[i - 2];
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Builds a grid of outputs against the groups in use, with column 1 holding the zone label
		/// of each output.
		/// </summary>
		public void RiempiGrigliaUsciteZone(int MaxGruppi, bool LabelGruppi, ref System.Windows.Forms.DataGridView dg)
		{
			try
			{
				dg.Columns.Clear();
				System.Collections.Generic.List<int> GruppiPresenti = new System.Collections.Generic.List<int> { };
				for (int i = 0; i < MaxGruppi; i++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 ||
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
						GruppiPresenti.Add(i);
				}


				int col_first_gruppo_visibile = 0;

				var ds = new DataSet();

				ds.Tables.Add("Data");
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111), System.Type.GetType("System.String"));
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 112), System.Type.GetType("System.String"));

				for (int i = 0; i < GruppiPresenti.Count; i++)
				{
					if (col_first_gruppo_visibile <= MaxGruppi)
					{
						if (LabelGruppi) ds.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i]].Label, System.Type.GetType("System.String"));
						else ds.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
					}
					else
					{
						break;
					}
				}

				// Uscite is read only after this call.
				CaricaUsciteApparteneti("", "", "", "", "", 0, GruppiPresenti, ref ds);

				System.Collections.Generic.List<string> li = new System.Collections.Generic.List<string> { };
				foreach (IngressoUscite i_u in Uscite)
				{
					if (li.Count == 0)
					{
						li.Add(CreaStringInOut(i_u));
					}
					bool found = false;
					foreach (string str in li)
					{
						if (CreaStringInOut(i_u).Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found) li.Add(CreaStringInOut(i_u));
				}

				// Rows are added blank here, and the next pass fills them by matching column 0
				// against each output's text.
				foreach (string str in li)
				{
					object[] values = new object[2];
					if (GruppiPresenti.Count > MaxGruppi) values = new object[MaxGruppi + 2];
					else values = new object[GruppiPresenti.Count + 2];
					for (int i = 1; i < values.Length; i++)
					{
						values[i] = "";
					}
					values[0] = str;
					ds.Tables[0].Rows.Add(values);
				}



				foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					for (int i = 0; i < GruppiPresenti.Count; i++)
					{
						foreach (IngressoUscite i_u in Uscite)
						{
							if (dr[0].ToString() == CreaStringInOut(i_u))
							{
								if (i_u.gruppo == GruppiPresenti[i])
								{
									dr[i + 2] = "X";
								}
								// A cabinet of 0xFFFF leaves the zone cell as it is. Otherwise the
								// label of that zone on node _A[1] is written, and a later output
								// with the same text overwrites it.
								if (i_u.cabinet != 0xFFFF) dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i_u.cabinet].Label;
							}
						}
					}
				}

				dg.DataSource = ds.Tables[0];

				if (dg.ColumnCount > 0)
				{
					dg.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
					dg.Columns[0].Width = 300;
					dg.Columns[1].Width = 150;
					dg.Columns[0].ReadOnly = true;
					dg.AllowUserToDeleteRows = false;
					dg.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DodgerBlue;
					dg.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
					if (IndexVertical < 2) dg.Columns[1].Visible = false;
				}

				if (!LabelGruppi)
				{
					for (int i = 2; i < dg.Columns.Count; i++)
					{
						if (col_first_gruppo_visibile <= MaxGruppi)
						{
							dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i - 2]].Label;
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Works like RiempiGrigliaUsciteZone, but also adds rows for outputs of Hornet-flagged
		/// groups and can show another node through _PanelFilter.
		/// </summary>
		public void RiempiGrigliaUsciteZone_Hornet(int MaxGruppi, bool LabelGruppi, ref System.Windows.Forms.DataGridView dg)
		{
			try
			{
				dg.Columns.Clear();
				System.Collections.Generic.List<int> GruppiPresenti = new System.Collections.Generic.List<int> { };
				System.Collections.Generic.List<int> Hornets = new System.Collections.Generic.List<int>();
				System.Collections.Generic.List<int> Hornets_Evasi = new System.Collections.Generic.List<int>();
				int col_first_gruppo_visibile = 0;

				var ds = new DataSet();

				ds.Tables.Add("Data");
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111), System.Type.GetType("System.String"));
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 112), System.Type.GetType("System.String"));


				// With _PanelFilter 255, the own node _A[1] is used and a group counts if it has
				// outputs or the Hornet flag. Any other value reads node _PanelFilter and also
				// counts groups that have only inputs.
				if (_PanelFilter == 255)
				{
					for (int i = 0; i < MaxGruppi; i++)
					{
						if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0) ||
							(Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.HornetGroup)))
						{
							GruppiPresenti.Add(i);
							if (Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.HornetGroup)) Hornets.Add(i);
						}
					}

					// Hornets_Evasi keeps each Hornet group once if any other present node with
					// index 0 to 48 also has outputs in it and the Hornet flag set.
					for (int i = 0; i < Hornets.Count; i++)
					{
						int gruppo = Hornets[i];
						for (int ii = 0; ii <= 48; ii++)
						{
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[ii].IsPresente && ii != _A[1])
							{
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[ii].MyGrupList[gruppo].GroupOUT.Count > 0 &&
									Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[ii].Gruppi[gruppo].Flags.HornetGroup))
								{
									if (!Hornets_Evasi.Contains(gruppo))
										Hornets_Evasi.Add(gruppo);
								}
							}
						}
					}

					for (int i = 0; i < GruppiPresenti.Count; i++)
					{
						if (col_first_gruppo_visibile <= MaxGruppi)
						{
							// The suffix is the 1-based column position, not the group number:
							// with GruppiPresenti [0, 4], the headers end in (G1) and (G2).
							if (LabelGruppi) ds.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i]].Label + " (G" + (i + 1).ToString() + ")", System.Type.GetType("System.String"));
							else ds.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
						}
						else
						{
							break;
						}
					}

					// Only the 255 branch calls CaricaUsciteApparteneti; the filtered branch goes
					// straight to the Hornet loader below.
					CaricaUsciteApparteneti("", "", "", "", "", 0, GruppiPresenti, ref ds);
				}
				else
				{
					for (int i = 0; i < MaxGruppi; i++)
					{
						if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].MyGrupList[i].GroupIN.Count > 0 ||
							_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].MyGrupList[i].GroupOUT.Count > 0) ||
							(Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[i].Flags.HornetGroup)))
						{
							GruppiPresenti.Add(i);
							if (Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[i].Flags.HornetGroup)) Hornets.Add(i);
						}
					}

					for (int i = 0; i < Hornets.Count; i++)
					{
						int gruppo = Hornets[i];
						// This loop runs once, for ii equal to _PanelFilter, and adds nothing when
						// _PanelFilter is the own node _A[1].
						for (int ii = _PanelFilter; ii <= _PanelFilter; ii++)
						{
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[ii].IsPresente && ii != _A[1])
							{
								if ((_Ram_Globale.LanCluster[_A[0]].Nodo[ii].MyGrupList[gruppo].GroupIN.Count > 0 ||
									_Ram_Globale.LanCluster[_A[0]].Nodo[ii].MyGrupList[gruppo].GroupOUT.Count > 0) &&
									Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[ii].Gruppi[gruppo].Flags.HornetGroup))
								{
									if (!Hornets_Evasi.Contains(gruppo))
										Hornets_Evasi.Add(gruppo);
								}
							}
						}
					}

					for (int i = 0; i < GruppiPresenti.Count; i++)
					{
						if (col_first_gruppo_visibile <= MaxGruppi)
						{
							if (LabelGruppi) ds.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[GruppiPresenti[i]].Label + " (G" + (i + 1).ToString() + ")", System.Type.GetType("System.String"));
							else ds.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
						}
						else
						{
							break;
						}
					}
				}

				

				// Runs for both branches, with only the Hornet groups that were also found on
				// another node.
				CaricaUsciteApparteneti_Hornet("", "", "", "", "", 0, Hornets_Evasi, ref ds);

				System.Collections.Generic.List<string> li = new System.Collections.Generic.List<string> { };
				
				// c_t and c_t_h map each output to its text, so the text is built once per output
				// and reused in the marking pass. Hornet outputs get their text from
				// CreaStringInOutHornet.
				Dictionary<IngressoUscite, string> c_t = new Dictionary<IngressoUscite, string>();
				Dictionary<IngressoUscite, string> c_t_h = new Dictionary<IngressoUscite, string>();

				foreach (IngressoUscite i_u in Uscite)
				{
					string mystring = CreaStringInOut(i_u);
					if (li.Count == 0)
					{
						li.Add(mystring);
					}
					bool found = false;
					foreach (string str in li)
					{
						if (mystring.Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found) li.Add(mystring);

					c_t.Add(i_u, mystring);
				}


				foreach (IngressoUscite i_u in UsciteHornet)
				{
					string mystring = CreaStringInOutHornet(i_u);
					if (li.Count == 0)
					{
						li.Add(mystring);
					}
					bool found = false;
					foreach (string str in li)
					{
						if (mystring.Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						li.Add(mystring);
					}

					c_t_h.Add(i_u, mystring);
				}


				foreach (string str in li)
				{
					object[] values = new object[2];
					if (GruppiPresenti.Count > MaxGruppi) values = new object[MaxGruppi + 2];
					else values = new object[GruppiPresenti.Count + 2];
					for (int i = 1; i < values.Length; i++)
					{
						values[i] = "";
					}
					values[0] = str;
					ds.Tables[0].Rows.Add(values);
				}



				// Each row is matched first against the normal outputs and then against the Hornet
				// outputs; both can mark X and set the zone label.
				foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					foreach (KeyValuePair<IngressoUscite, string> i_u in c_t)
					{
						if (i_u.Value == dr[0].ToString())
						{
							for (int i = 0; i < GruppiPresenti.Count; i++)
							{
								if (i_u.Key.gruppo == GruppiPresenti[i])
								{
									dr[i + 2] = "X";
								}
								if (i_u.Key.cabinet != 0xFFFF) dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i_u.Key.cabinet].Label;
							}
						}
					}

					foreach (KeyValuePair<IngressoUscite, string> i_u in c_t_h)
					{
						if (i_u.Value == dr[0].ToString())
						{
							for (int i = 0; i < GruppiPresenti.Count; i++)
							{
								if (i_u.Key.gruppo == GruppiPresenti[i])
								{
									dr[i + 2] = "X";
								}
								// For a Hornet output, the protocollo field picks the node whose
								// zone table supplies the label, instead of _A[1].
								if (i_u.Key.cabinet != 0xFFFF) dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[i_u.Key.protocollo].Zone[i_u.Key.cabinet].Label;
							}
						}
					}

				}

				dg.DataSource = ds.Tables[0];

				if (dg.ColumnCount > 0)
				{
					dg.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
					dg.Columns[0].Width = 300;
					dg.Columns[1].Width = 150;
					dg.Columns[0].ReadOnly = true;
					dg.AllowUserToDeleteRows = false;
					dg.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DodgerBlue;
					dg.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
					if (IndexVertical < 2) dg.Columns[1].Visible = false;
				}

				if (!LabelGruppi)
				{
					for (int i = 2; i < dg.Columns.Count; i++)
					{
						if (col_first_gruppo_visibile <= MaxGruppi)
						{
							// Header labels are always read from node _A[1], even when
							// _PanelFilter selects another node.
							dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i - 2]].Label;
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Builds a grid of inputs against the groups in use, with column 1 holding each input's
		/// zone label, in the same way RiempiGrigliaUsciteZone does for outputs.
		/// </summary>
		public void RiempiGrigliaIngressiZone(int MaxGruppi, bool LabelGruppi, ref System.Windows.Forms.DataGridView dg)
		{
			try
			{
				dg.Columns.Clear();
				System.Collections.Generic.List<int> GruppiPresenti = new System.Collections.Generic.List<int> { };
				for (int i = 0; i < MaxGruppi; i++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 ||
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
						GruppiPresenti.Add(i);
				}


				int col_first_gruppo_visibile = 0;

				var ds = new DataSet();

				ds.Tables.Add("Data");
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111), System.Type.GetType("System.String"));
				ds.Tables[0].Columns.Add(StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101), System.Type.GetType("System.String"));

				for (int i = 0; i < GruppiPresenti.Count; i++)
				{
					if (col_first_gruppo_visibile <= MaxGruppi)
					{
						if (LabelGruppi) ds.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i]].Label, System.Type.GetType("System.String"));
						else ds.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
					}
					else
					{
						break;
					}
				}

				// Only Ingressi is read after this call; IngressiNoGruppo is not used here, so
				// every row comes from Ingressi.
				CaricaIngressiApparteneti("1", "", "", "", "", "", 0, GruppiPresenti, ref ds);

				System.Collections.Generic.List<string> li = new System.Collections.Generic.List<string> { };
				foreach (IngressoUscite i_u in Ingressi)
				{
					if (li.Count == 0)
					{
						li.Add(CreaStringInOut(i_u));
					}
					bool found = false;
					foreach (string str in li)
					{
						if (CreaStringInOut(i_u).Equals(str))
						{
							found = true;
							break;
						}
					}
					if (!found) li.Add(CreaStringInOut(i_u));
				}


				foreach (string str in li)
				{
					object[] values = new object[2];
					if (GruppiPresenti.Count > MaxGruppi) values = new object[MaxGruppi + 2];
					else values = new object[GruppiPresenti.Count + 2];
					for (int i = 1; i < values.Length; i++)
					{
						values[i] = "";
					}
					values[0] = str;
					ds.Tables[0].Rows.Add(values);
				}



				foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
				{
					for (int i = 0; i < GruppiPresenti.Count; i++)
					{
						foreach (IngressoUscite i_u in Ingressi)
						{
							if (dr[0].ToString() == CreaStringInOut(i_u))
							{
								if (i_u.gruppo == GruppiPresenti[i])
								{
									dr[i + 2] = "X";
								}
								// Zone labels come from node _A[1]; a cabinet of 0xFFFF leaves the
								// cell as it is, and a later input with the same text overwrites
								// an earlier label.
								if (i_u.cabinet != 0xFFFF) dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[i_u.cabinet].Label;
							}
						}
					}
				}

				dg.DataSource = ds.Tables[0];

				if (dg.ColumnCount > 0)
				{
					dg.Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
					dg.Columns[0].Width = 300;
					dg.Columns[1].Width = 150;
					dg.Columns[0].ReadOnly = true;
					dg.AllowUserToDeleteRows = false;
					dg.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DodgerBlue;
					dg.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;

					if (IndexVertical < 2) dg.Columns[1].Visible = false;
				}

				if (!LabelGruppi)
				{
					for (int i = 2; i < dg.Columns.Count; i++)
					{
						if (col_first_gruppo_visibile <= MaxGruppi)
						{
							dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[GruppiPresenti[i - 2]].Label;
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (Exception) { }
		}
	}
}
