/*
 * Fills the evacuation matrix grids from the shared panel data. Each fill method first picks the
 * indices below MaxGruppi whose MyGrupList entry has GroupIN or GroupOUT items; the Hornet
 * variants also pick indices whose Gruppi flag HornetGroup is set. A Carica... loader then fills
 * the shared Ingressi, Uscite or IngressiHornet lists. Every entry is turned into a text key by
 * CreaStringInOut or CreaStringInOutHornet, and one row is written per distinct key, with "X"
 * under each column whose index equals the entry's gruppo. A _PanelFilter of 255 scans Nodo 0 to
 * 48, and RiempiComboPanel offers 255 as its first value; dgMatrix_CellPainting draws the column
 * headers rotated.
 */
using static PanelAnchise.AnchiseGeneral;
using Ionic.Zip;
using NAudio.Wave.SampleProviders;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Xml.Serialization;
using static NAudio.Wave.WaveFileWriter;
namespace PanelAnchise
{
    public partial class ucMatriceEvac : UserControl
    {
        /// <summary>
        /// Builds the zone grid in dt and binds it to dg. Column 0 holds the key text, column 1 a
        /// zone label, and columns 2 onward hold one column per nrGruppi entry. dt must not already
        /// hold a table named "Data", since adding a second table with that name throws and the
        /// empty catch then ends the fill with nothing bound.
        /// </summary>
        public void RiempiGrigliaIngressiZone_and_Equation_Hornet(int MaxGruppi, bool LabelGruppi, ref DataGridView dg, ref DataSet dt)
        {
            try
            {


                // Removes columns left by an earlier fill before the new table is bound below.
                dg.Columns.Clear();

                // Holds the indices that become columns, in ascending order.
                List<int> nrGruppi = new List<int>();
                // Holds the subset of nrGruppi whose HornetGroup flag is set.
                List<int> nrGruppi_Hornet = new List<int>();
                // Holds Hornet indices that another present node also uses, without repeats; it is
                // what the Hornet loader receives.
                List<int> nrGruppi_Hornet_x_Registro = new List<int>();

                // ctr is never changed in this method, so each ctr <= MaxGruppi test passes
                // whenever MaxGruppi is zero or more.
                int ctr = 0;


                dt.Tables.Add("Data");
                // Both captions are looked up through CercaStringa, so their text depends on the
                // loaded string table rather than on this code.
                dt.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111, true) + " + " + StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 104, true), System.Type.GetType("System.String"));
                dt.Tables[0].Columns.Add(StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101, true), System.Type.GetType("System.String"));
                // 255 selects the path over all nodes; any other value is used directly as a Nodo
                // index, so it must be a valid one.
                if (_PanelFilter == 255)
                {


                    for (int i = 0; i < MaxGruppi; i++)
                    {
                        // An index is kept if its MyGrupList entry has any GroupIN or GroupOUT
                        // item, or if its HornetGroup flag converts to true. For example, with
                        // MaxGruppi 8 and only indices 1 and 5 matching, nrGruppi becomes {1, 5}.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0 || Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.HornetGroup))
                        {
                            nrGruppi.Add(i);

                            if (Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.HornetGroup))
                                nrGruppi_Hornet.Add(i);
                        }
                    }

                    // For each Hornet index, every present node in Nodo 0 to 48 other than
                    // Nodo[_A[1]] is checked. The index is recorded if that node has GroupIN or
                    // GroupOUT items for it and the same flag set.
                    for (int ik = 0; ik < nrGruppi_Hornet.Count; ik++)
                    {
                        int Hornet_Index_Gruppo = nrGruppi_Hornet[ik];
                        for (int IndexPannelli = 0; (IndexPannelli <= 48); IndexPannelli++)
                        {
                            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].IsPresente) && (IndexPannelli != _A[1]))
                            {
                                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].MyGrupList[Hornet_Index_Gruppo].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].MyGrupList[Hornet_Index_Gruppo].GroupOUT.Count > 0) &&
                                    Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].Gruppi[Hornet_Index_Gruppo].Flags.HornetGroup))
                                {
                                    // The Contains check keeps each index once when several nodes
                                    // share it.
                                    if (!nrGruppi_Hornet_x_Registro.Contains(Hornet_Index_Gruppo))
                                        nrGruppi_Hornet_x_Registro.Add(Hornet_Index_Gruppo);
                                }
                            }

                        }
                    }


                    // Adds one column per nrGruppi entry. With LabelGruppi the caption is Label
                    // plus the 1-based position in nrGruppi, not the index itself: nrGruppi {1, 5}
                    // gives "... (G1)" and "... (G2)". Otherwise the captions are "G0", "G1" and
                    // so on, and are replaced after binding. DataTable column names must be
                    // unique, so two equal captions make Columns.Add throw.
                    for (int i = 0; i < nrGruppi.Count; i++)
                    {
                        if (ctr <= MaxGruppi)
                        {
                            if (LabelGruppi)
                                dt.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[nrGruppi[i]].Label + " (G" + (i + 1).ToString() + ")", System.Type.GetType("System.String"));
                            else
                                dt.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
                        }
                        else
                        {
                            break;
                        }
                    }

                    // The "1" loader fills Ingressi from nrGruppi. This call sits only in the
                    // all-nodes branch; the filtered branch leaves Ingressi as it already is.
                    CaricaIngressiApparteneti("1", "", "", "", "", "", 0, nrGruppi, ref dt);

                }
                else
                {
                    //ciclo panelli filtro
                    for (int i = 0; i < MaxGruppi; i++)
                    {
                        // Same selection as the all-nodes branch, but it reads Nodo[_PanelFilter]
                        // instead of Nodo[_A[1]].
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].MyGrupList[i].GroupOUT.Count > 0 || Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[i].Flags.HornetGroup))
                        {
                            nrGruppi.Add(i);

                            if (Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[i].Flags.HornetGroup))
                                nrGruppi_Hornet.Add(i);
                        }
                    }

                    for (int ik = 0; ik < nrGruppi_Hornet.Count; ik++)
                    {
                        int Hornet_Index_Gruppo = nrGruppi_Hornet[ik];
                        // This loop runs exactly once, with IndexPannelli equal to _PanelFilter.
                        // If that node is absent or equals _A[1], nothing is recorded.
                        for (int IndexPannelli = _PanelFilter; IndexPannelli <= _PanelFilter; IndexPannelli++)
                        {
                            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].IsPresente) && (IndexPannelli != _A[1]))
                            {
                                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].MyGrupList[Hornet_Index_Gruppo].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].MyGrupList[Hornet_Index_Gruppo].GroupOUT.Count > 0) &&
                                    Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[IndexPannelli].Gruppi[Hornet_Index_Gruppo].Flags.HornetGroup))
                                {
                                    if (!nrGruppi_Hornet_x_Registro.Contains(Hornet_Index_Gruppo))
                                        nrGruppi_Hornet_x_Registro.Add(Hornet_Index_Gruppo);
                                }
                            }

                        }
                    }


                    for (int i = 0; i < nrGruppi.Count; i++)
                    {
                        if (ctr <= MaxGruppi)
                        {
                            if (LabelGruppi)
                                dt.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[nrGruppi[i]].Label + " (G" + (i + 1).ToString() + ")", System.Type.GetType("System.String"));
                            else
                                dt.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                // Runs on both paths and fills IngressiHornet from the recorded Hornet indices; an
                // empty list is passed when no other node shares a Hornet index.
                CaricaIngressiAppartenetiHornet("1", "", "", "", "", "", 0, nrGruppi_Hornet_x_Registro, ref dt);



                // ListaInOut collects the distinct keys from both entry lists in first-seen order,
                // and that order becomes the row order. The two dictionaries remember each entry's
                // key for the marking pass.
                List<string> ListaInOut = new List<string>();
                Dictionary<IngressoUscite, string> IngressiUsciteIndice = new Dictionary<IngressoUscite, string>();
                Dictionary<IngressoUscite, string> IngressiUsciteIndice_Hornet = new Dictionary<IngressoUscite, string>();

                foreach (IngressoUscite Ig in Ingressi)
                {
                    string c = CreaStringInOut(Ig);

                    // Seeding the list with the first key means the scan below finds it and does
                    // not add it a second time, so every key is stored exactly once.
                    if (ListaInOut.Count == 0) { ListaInOut.Add(c); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (c.Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato)
                    {
                        ListaInOut.Add(c);
                    }

                    // The entry object itself is the dictionary key, so the same entry appearing
                    // twice in Ingressi makes Add throw, and the catch ends the fill with a partly
                    // built table.
                    IngressiUsciteIndice.Add(Ig, c);



                }

                // Hornet keys go into the same ListaInOut, so a key produced by both lists yields
                // a single row.
                foreach (IngressoUscite Ig in IngressiHornet)
                {
                    string c = CreaStringInOutHornet(Ig);

                    if (ListaInOut.Count == 0) { ListaInOut.Add(c); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (c.Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato)
                    {
                        ListaInOut.Add(c);
                    }

                    IngressiUsciteIndice_Hornet.Add(Ig, c);



                }

                // Builds one row per distinct key, with the key in cell 0.
                foreach (string IngUsc in ListaInOut)
                {
                    object[] Nested_Zone = new object[2];
                    // nrGruppi only collects indices below MaxGruppi, so it never holds more than
                    // MaxGruppi entries and the array is nrGruppi.Count + 2 long. For example,
                    // three indices give five cells.
                    if (nrGruppi.Count > MaxGruppi)
                        Nested_Zone = new object[MaxGruppi + 2];
                    else
                        Nested_Zone = new object[nrGruppi.Count + 2];
                    // Cells from 1 onward start as empty strings, so unmarked cells show blank
                    // text rather than DBNull.
                    for (int i = 1; i < Nested_Zone.Length; i++)
                    {
                        Nested_Zone[i] = "";
                    }

                    Nested_Zone[0] = IngUsc;

                    dt.Tables[0].Rows.Add(Nested_Zone);
                }

                // Marking pass. For each row, every entry whose key equals the row text puts "X"
                // in column j + 2, where nrGruppi[j] equals its gruppo. With nrGruppi {1, 5} and
                // gruppo 5, column 3 is marked.
                foreach (DataRow dr in dt.Tables[0].Rows)
                {
                    foreach (KeyValuePair<IngressoUscite, string> kp in IngressiUsciteIndice)
                    {
                        if (kp.Value == dr[0].ToString())
                        {
                            for (int j = 0; j < nrGruppi.Count; j++)
                            {
                                if (kp.Key.gruppo == nrGruppi[j])
                                {
                                    dr[j + 2] = "X";
                                }
                                // A cabinet other than 65535 copies that Zone label from
                                // Nodo[_A[1]] into column 1. When several entries share a row, the
                                // last match wins. The test sits inside the j loop, so it repeats
                                // for each column with the same result.
                                if (kp.Key.cabinet != 65535)
                                    dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[kp.Key.cabinet].Label;
                            }
                        }
                    }

                    foreach (KeyValuePair<IngressoUscite, string> kp in IngressiUsciteIndice_Hornet)
                    {
                        if (kp.Value == dr[0].ToString())
                        {
                            for (int j = 0; j < nrGruppi.Count; j++)
                            {
                                if (kp.Key.gruppo == nrGruppi[j])
                                {
                                    dr[j + 2] = "X";
                                }
                                if (kp.Key.cabinet != 65535)
                                    dr[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[kp.Key.protocollo].Zone[kp.Key.cabinet].Label;
                            }
                        }
                    }
                }

                // Binding happens only after all rows and marks are in place.
                dg.DataSource = dt.Tables[0];
                // Layout applies only when binding produced columns. Column 1 is hidden when
                // IndexVertical is below 2.
                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[0].Width = 300;
                    dg.Columns[1].Width = 150;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    if (IndexVertical < 2) dg.Columns[1].Visible = false;
                }

                // Without LabelGruppi, the "G0", "G1" captions are replaced by the plain Label
                // from Nodo[_A[1]]; grid column i maps to nrGruppi[i - 2].
                if (!LabelGruppi)
                {
                    for (int i = 2; i < dg.Columns.Count; i++)
                    {
                        if (ctr <= MaxGruppi)
                        {
                            dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[nrGruppi[i - 2]].Label;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Adds rows for the "2" loader to dt without creating columns or binding. dt.Tables[0]
        /// must already exist with columns that match the row width. dg is only formatted here,
        /// using whatever columns it already has.
        /// </summary>
        public void RiempiGrigliaEquationAttivano_and_InputConZone(int MaxGruppi, bool LabelGruppi, ref DataGridView dg, ref DataSet dt)
        {
            try
            {

                List<int> nrGruppi = new List<int>();

                // Unlike the zone grid, there is no HornetGroup test here; only indices with
                // GroupIN or GroupOUT items are kept.
                for (int i = 0; i < MaxGruppi; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                    {
                        nrGruppi.Add(i);
                    }
                }

                var ctr = 0;

                // Fills Ingressi and IngressiNoGruppo, which are read below, from nrGruppi.
                CaricaIngressiApparteneti("2", "", "", "", "", "", 0, nrGruppi, ref dt);

                // Collects the distinct keys from Ingressi and then IngressiNoGruppo, in
                // first-seen order.
                List<string> ListaInOut = new List<string>();
                foreach (IngressoUscite Ig in Ingressi)
                {
                    if (ListaInOut.Count == 0) { ListaInOut.Add(CreaStringInOut(Ig)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOut(Ig).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato) ListaInOut.Add(CreaStringInOut(Ig));
                }
                foreach (IngressoUscite Ig in IngressiNoGruppo)
                {
                    if (ListaInOut.Count == 0) { ListaInOut.Add(CreaStringInOut(Ig)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOut(Ig).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato) ListaInOut.Add(CreaStringInOut(Ig));
                }

                // Each distinct key yields at most one row, and only if the key also comes from
                // Ingressi.
                foreach (string IngUsc in ListaInOut)
                {
                    object[] Nested_Attivano = new object[2];
                    // nrGruppi never holds more than MaxGruppi entries, so the array is
                    // nrGruppi.Count + 2 long.
                    if (nrGruppi.Count > MaxGruppi)
                        Nested_Attivano = new object[MaxGruppi + 2];
                    else
                        Nested_Attivano = new object[nrGruppi.Count + 2];
                    for (int i = 1; i < Nested_Attivano.Length; i++)
                    {
                        Nested_Attivano[i] = "";
                    }

                    Nested_Attivano[0] = IngUsc;

                    DateTime tm = DateTime.Now;

                    // Dic_AT is rebuilt for every key from Ingressi alone and keeps the first
                    // entry for each key.
                    Dictionary<string, IngressoUscite> Dic_AT = new Dictionary<string, IngressoUscite>();

                    foreach (IngressoUscite he in Ingressi)
                    {
                        string KeyS = CreaStringInOut(he);
                        if (!Dic_AT.ContainsKey(KeyS))
                            Dic_AT.Add(KeyS, he);
                    }

                    // A key that comes only from IngressiNoGruppo is not in Dic_AT, so it gets no
                    // row.
                    if (Dic_AT.ContainsKey(Nested_Attivano[0].ToString()))
                    {
                        // For each column j, every Ingressi entry with the same key and a gruppo
                        // equal to nrGruppi[j] marks cell j + 2.
                        for (int j = 0; j < nrGruppi.Count; j++)
                        {
                            foreach (IngressoUscite Reg in Ingressi)
                            {
                                if (Nested_Attivano[0].ToString() == CreaStringInOut(Reg))
                                {
                                    if (Reg.gruppo == nrGruppi[j])
                                    {
                                        Nested_Attivano[j + 2] = "X";

                                    }
                                }
                            }
                        }

                        dt.Tables[0].Rows.Add(Nested_Attivano);
                    }

                }


                // Column 1 sorting and visibility are set only when the grid already has a second
                // column.
                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (dg.ColumnCount > 1) dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[0].Width = 300;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    if (IndexVertical < 2) dg.Columns[1].Visible = false;
                }
                if (!LabelGruppi)
                {
                    for (int i = 2; i < dg.Columns.Count; i++)
                    {
                        if (ctr <= MaxGruppi)
                        {
                            // The caption is Label plus the 1-based index, so index 4 shows as
                            // "(5)".
                            dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[nrGruppi[i - 2]].Label + " (" + Convert.ToString(nrGruppi[i - 2] + 1) + ")";
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The Hornet variant adds two sets of rows to dt.Tables[0]: first rows keyed from
        /// Ingressi, then rows keyed from IngressiHornet. As in the method above, the table and the
        /// dg columns must already exist. The filtered branch does not call the "2" loader.
        /// </summary>
        public void RiempiGrigliaEquationAttivano_and_InputConZone_Hornet(int MaxGruppi, bool LabelGruppi, ref DataGridView dg, ref DataSet dt)
        {
            try
            {

                List<int> nrGruppi = new List<int>();
                List<int> nrGruppi_Hornet = new List<int>();
                List<int> nrGruppi_Hornet_x_Registro = new List<int>();

                // 255 scans all nodes; any other value must be a valid Nodo index.
                if (_PanelFilter == 255)
                {
                    for (int i = 0; i < MaxGruppi; i++)
                    {
                        // Keeps indices with GroupIN or GroupOUT items or with the HornetGroup
                        // flag set, and also notes the Hornet ones separately.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0 || Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.HornetGroup))
                        {
                            nrGruppi.Add(i);

                            if (Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Flags.HornetGroup))
                                nrGruppi_Hornet.Add(i);
                        }
                    }

                    for (int i = 0; i < nrGruppi_Hornet.Count; i++)
                    {
                        int Hornet_Index_Gruppo = nrGruppi_Hornet[i];
                        // Like the zone grid, this scan covers indices 0 to 48.
                        for (int j = 0; j <= 48; j++)
                        {
                            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[j].IsPresente) && (j != _A[1]))
                            {
                                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[j].MyGrupList[Hornet_Index_Gruppo].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[Hornet_Index_Gruppo].GroupOUT.Count > 0) &&
                                    Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[j].Gruppi[Hornet_Index_Gruppo].Flags.HornetGroup))
                                {
                                    // Each shared Hornet index is recorded once.
                                    if (!nrGruppi_Hornet_x_Registro.Contains(Hornet_Index_Gruppo))
                                        nrGruppi_Hornet_x_Registro.Add(Hornet_Index_Gruppo);
                                }
                            }
                        }
                    }

                    CaricaIngressiApparteneti("2", "", "", "", "", "", 0, nrGruppi, ref dt);
                }
                else
                {
                    for (int i = 0; i < MaxGruppi; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].MyGrupList[i].GroupOUT.Count > 0 || Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[i].Flags.HornetGroup))
                        {
                            nrGruppi.Add(i);

                            if (Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_PanelFilter].Gruppi[i].Flags.HornetGroup))
                                nrGruppi_Hornet.Add(i);
                        }
                    }

                    for (int i = 0; i < nrGruppi_Hornet.Count; i++)
                    {
                        int Hornet_Index_Gruppo = nrGruppi_Hornet[i];
                        // This loop runs once, for _PanelFilter only; it records nothing if that
                        // node is absent or equals _A[1].
                        for (int j = _PanelFilter; j <= _PanelFilter; j++)
                        {
                            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[j].IsPresente) && (j != _A[1]))
                            {
                                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[j].MyGrupList[Hornet_Index_Gruppo].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[j].MyGrupList[Hornet_Index_Gruppo].GroupOUT.Count > 0) &&
                                    Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[j].Gruppi[Hornet_Index_Gruppo].Flags.HornetGroup))
                                {
                                    if (!nrGruppi_Hornet_x_Registro.Contains(Hornet_Index_Gruppo))
                                        nrGruppi_Hornet_x_Registro.Add(Hornet_Index_Gruppo);
                                }
                            }
                        }
                    }

                }


                var ctr = 0;

                // Fills IngressiHornet from the recorded indices; this happens on both paths.
                CaricaIngressiAppartenetiHornet("2", "", "", "", "", "", 0, nrGruppi_Hornet_x_Registro, ref dt);

                // First pass: keys from Ingressi and IngressiNoGruppo, built with CreaStringInOut.
                List<string> ListaInOut = new List<string>();
                foreach (IngressoUscite Ig in Ingressi)
                {
                    if (ListaInOut.Count == 0) { ListaInOut.Add(CreaStringInOut(Ig)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOut(Ig).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato) ListaInOut.Add(CreaStringInOut(Ig));
                }
                foreach (IngressoUscite Ig in IngressiNoGruppo)
                {
                    if (ListaInOut.Count == 0) { ListaInOut.Add(CreaStringInOut(Ig)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOut(Ig).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato) ListaInOut.Add(CreaStringInOut(Ig));
                }


                foreach (string IngUsc in ListaInOut)
                {
                    object[] Nested_Attivano = new object[2];
                    if (nrGruppi.Count > MaxGruppi)
                        Nested_Attivano = new object[MaxGruppi + 2];
                    else
                        Nested_Attivano = new object[nrGruppi.Count + 2];
                    for (int i = 1; i < Nested_Attivano.Length; i++)
                    {
                        Nested_Attivano[i] = "";
                    }

                    Nested_Attivano[0] = IngUsc;

                    DateTime tm = DateTime.Now;

                    Dictionary<string, IngressoUscite> Dic_AT = new Dictionary<string, IngressoUscite>();

                    foreach (IngressoUscite he in Ingressi)
                    {
                        string KeyS = CreaStringInOut(he);
                        if (!Dic_AT.ContainsKey(KeyS))
                            Dic_AT.Add(KeyS, he);
                    }

                    // Only keys present in Ingressi produce a row; keys found only in
                    // IngressiNoGruppo are skipped.
                    if (Dic_AT.ContainsKey(Nested_Attivano[0].ToString()))
                    {
                        for (int j = 0; j < nrGruppi.Count; j++)
                        {
                            foreach (IngressoUscite Reg in Ingressi)
                            {
                                if (Nested_Attivano[0].ToString() == CreaStringInOut(Reg))
                                {
                                    if (Reg.gruppo == nrGruppi[j])
                                    {
                                        Nested_Attivano[j + 2] = "X";

                                    }
                                }
                            }
                        }

                        dt.Tables[0].Rows.Add(Nested_Attivano);
                    }

                }



                // Second pass: a fresh key list built with CreaStringInOutHornet from
                // IngressiHornet and IngressiNoGruppo.
                ListaInOut = new List<string>();
                foreach (IngressoUscite Ig in IngressiHornet)
                {
                    if (ListaInOut.Count == 0) { ListaInOut.Add(CreaStringInOutHornet(Ig)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOutHornet(Ig).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato) ListaInOut.Add(CreaStringInOutHornet(Ig));
                }
                foreach (IngressoUscite Ig in IngressiNoGruppo)
                {
                    if (ListaInOut.Count == 0) { ListaInOut.Add(CreaStringInOutHornet(Ig)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOutHornet(Ig).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato) ListaInOut.Add(CreaStringInOutHornet(Ig));
                }


                foreach (string IngUsc in ListaInOut)
                {
                    object[] Nested_Attivano = new object[2];
                    if (nrGruppi.Count > MaxGruppi)
                        Nested_Attivano = new object[MaxGruppi + 2];
                    else
                        Nested_Attivano = new object[nrGruppi.Count + 2];
                    for (int i = 1; i < Nested_Attivano.Length; i++)
                    {
                        Nested_Attivano[i] = "";
                    }

                    Nested_Attivano[0] = IngUsc;

                    DateTime tm = DateTime.Now;

                    // This dictionary holds IngressiHornet keys only, so keys that come only from
                    // IngressiNoGruppo get no row here either.
                    Dictionary<string, IngressoUscite> Dic_AT = new Dictionary<string, IngressoUscite>();

                    foreach (IngressoUscite he in IngressiHornet)
                    {
                        string KeyS = CreaStringInOutHornet(he);
                        if (!Dic_AT.ContainsKey(KeyS))
                            Dic_AT.Add(KeyS, he);
                    }

                    if (Dic_AT.ContainsKey(Nested_Attivano[0].ToString()))
                    {
                        for (int j = 0; j < nrGruppi.Count; j++)
                        {
                            foreach (IngressoUscite Reg in IngressiHornet)
                            {
                                if (Nested_Attivano[0].ToString() == CreaStringInOutHornet(Reg))
                                {
                                    if (Reg.gruppo == nrGruppi[j])
                                    {
                                        Nested_Attivano[j + 2] = "X";
                                    }
                                    // Column 1 receives the protocollo number itself, not a label,
                                    // when it differs from _A[1]. Every matching entry overwrites
                                    // it, so the last match wins.
                                    if (Reg.protocollo != _A[1])
                                        Nested_Attivano[1] = Reg.protocollo;
                                }
                            }
                        }

                        // Hornet rows are appended after the Ingressi rows, so the same key can
                        // appear in both sets of rows.
                        dt.Tables[0].Rows.Add(Nested_Attivano);
                    }

                }

                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (dg.ColumnCount > 1) dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[0].Width = 300;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    if (IndexVertical < 2) dg.Columns[1].Visible = false;
                }
                if (!LabelGruppi)
                {
                    for (int i = 2; i < dg.Columns.Count; i++)
                    {
                        if (ctr <= MaxGruppi)
                        {
                            // Captions come from Nodo[_A[1]] on both paths, even when _PanelFilter
                            // selected another node.
                            dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[nrGruppi[i - 2]].Label + " (" + Convert.ToString(nrGruppi[i - 2] + 1) + ")";
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds the Uscite grid in a DataSet of its own and binds it to dg. Column 0 holds the
        /// key, column "Zona" is left blank by this method, and columns 2 onward hold one column
        /// per active index.
        /// </summary>
        public void RiempiGrigliaUscite(int MaxGruppi, bool LabelGruppi, ref DataGridView dg)
        {
            try
            {
                dg.Columns.Clear();
                List<int> nrGruppi = new List<int>();

                // Only indices with GroupIN or GroupOUT items are kept; there is no HornetGroup
                // test.
                for (int i = 0; i < MaxGruppi; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT.Count > 0)
                    {
                        nrGruppi.Add(i);
                    }
                }

                var ctr = 0;

                DataSet dt = new DataSet();
                dt.Tables.Add("Data");
                // The first caption comes from the string table via CercaStringa.
                dt.Tables[0].Columns.Add(StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 111, true), System.Type.GetType("System.String"));
                dt.Tables[0].Columns.Add("Zona", System.Type.GetType("System.String"));
                for (int i = 0; i < nrGruppi.Count; i++)
                {
                    if (ctr <= MaxGruppi)
                    {
                        // Captions follow the same rule as in the zone grid: the 1-based position
                        // with LabelGruppi, otherwise "G" plus the 0-based position.
                        if (LabelGruppi)
                            dt.Tables[0].Columns.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[nrGruppi[i]].Label + " (G" + (i + 1).ToString() + ")", System.Type.GetType("System.String"));
                        else
                            dt.Tables[0].Columns.Add("G" + i.ToString(), System.Type.GetType("System.String"));
                    }
                    else
                    {
                        break;
                    }
                }

                // The loader receives dt by ref and fills Uscite and UsciteNOGruppo from nrGruppi.
                CaricaUsciteApparteneti("", "", "", "", "", 0, nrGruppi, ref dt);

                List<string> ListaInOut = new List<string>();
                // Distinct keys from Uscite come first, then any new keys from UsciteNOGruppo.
                foreach (IngressoUscite Ug in Uscite)
                {
                    if (ListaInOut.Count == 0)
                    { ListaInOut.Add(CreaStringInOut(Ug)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOut(Ug).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato)
                        ListaInOut.Add(CreaStringInOut(Ug));
                }
                // UsciteNOGruppo only adds rows; the marking pass reads Uscite alone, so such rows
                // stay blank from column 2 onward.
                foreach (IngressoUscite Ug in UsciteNOGruppo)
                {
                    if (ListaInOut.Count == 0) { ListaInOut.Add(CreaStringInOut(Ug)); }
                    bool trovato = false;
                    foreach (string item in ListaInOut)
                    {
                        if (CreaStringInOut(Ug).Equals(item)) { trovato = true; break; }
                    }
                    if (!trovato)
                        ListaInOut.Add(CreaStringInOut(Ug));
                }
                foreach (string IngUsc in ListaInOut)
                {
                    object[] Nested2_InAttivo = new object[2];
                    // nrGruppi never exceeds MaxGruppi entries, so each row is nrGruppi.Count + 2
                    // cells long.
                    if (nrGruppi.Count > MaxGruppi)
                        Nested2_InAttivo = new object[MaxGruppi + 2];
                    else
                        Nested2_InAttivo = new object[nrGruppi.Count + 2];
                    for (int i = 1; i < Nested2_InAttivo.Length; i++)
                    {
                        Nested2_InAttivo[i] = "";
                    }

                    Nested2_InAttivo[0] = IngUsc;

                    dt.Tables[0].Rows.Add(Nested2_InAttivo);


                }

                // For each row and column j, every Uscite entry with the row's key and gruppo
                // equal to nrGruppi[j] puts "X" in cell j + 2.
                foreach (DataRow dr in dt.Tables[0].Rows)
                {

                    for (int j = 0; j < nrGruppi.Count; j++)
                    {
                        foreach (IngressoUscite IG in Uscite)
                        {
                            if (dr[0].ToString() == CreaStringInOut(IG))
                            {
                                if (IG.gruppo == nrGruppi[j])
                                {
                                    dr[j + 2] = "X";
                                }
                            }
                        }
                    }

                }
                // Binding happens after marking, so the grid shows the finished table.
                dg.DataSource = dt.Tables[0];
                if (dg.ColumnCount > 0)
                {
                    dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if (dg.ColumnCount > 1) dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    dg.Columns[0].Width = 300;
                    dg.Columns[0].ReadOnly = true;
                    dg.AllowUserToDeleteRows = false;
                    dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                    dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                    if (IndexVertical < 2) dg.Columns[1].Visible = false;
                }

                // Without LabelGruppi, the captions become the plain Label for nrGruppi[i - 2].
                if (!LabelGruppi)
                {
                    for (int i = 2; i < dg.Columns.Count; i++)
                    {
                        if (ctr <= MaxGruppi)
                        {
                            dg.Columns[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[nrGruppi[i - 2]].Label;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Draws the header text of matrix columns rotated, reading bottom to top, and grows the
        /// header height to fit the longest text.
        /// </summary>
        private void dgMatrix_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the header row. Columns before IndexVertical keep the default
            // painting.
            if (e.RowIndex == -1 && e.ColumnIndex >= IndexVertical)
            {
                //draw background
                e.PaintBackground(e.ClipBounds, true);
                Rectangle rect = dgMatrix.GetColumnDisplayRectangle(e.ColumnIndex, true);
                // The text width becomes the height the header needs once the text is turned
                // upright.
                Size size = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                // The header only grows here and never shrinks, so it keeps the widest text seen
                // so far.
                if (dgMatrix.ColumnHeadersHeight < size.Width)
                {
                    dgMatrix.ColumnHeadersHeight = size.Width;
                }

                // Translating down by the text width and then rotating -90 maps a drawing point
                // (x, y) to the screen point (y, width - x). With a header height H of 150, a text
                // width of 120 and a column at X 300, Y 0, the point (-30, 300) lands at (300,
                // 150), so the text starts at the header's bottom edge and runs upward.
                e.Graphics.TranslateTransform(0, size.Width);
                e.Graphics.RotateTransform(-90);
                e.Graphics.DrawString(e.Value.ToString(),
                     this.Font, Brushes.White, new PointF(rect.Y - (dgMatrix.ColumnHeadersHeight - size.Width), rect.X));
                // Undoing the rotation and then the translation, in reverse order, restores the
                // Graphics for the cells painted after this one.
                e.Graphics.RotateTransform(90);
                e.Graphics.TranslateTransform(0, -size.Width);

                // Handled stops the grid from painting its default header text over the rotated
                // text.
                e.Handled = true;

                // The width is forced to 25 each time the header paints, so the grid overrides any
                // width set elsewhere.
                dgMatrix.Columns[e.ColumnIndex].Width = 25;

            }
        }

        /// <summary>
        /// Fills cb with an "all" item followed by one item per present node other than Nodo[_A[1]]
        /// in the given cluster.
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb, byte cluster)
        {
            DataSet ds4 = new DataSet();
            ds4.Tables.Add();

            // Both columns are typed as String, so the numbers stored below are kept as text, such
            // as "255", and SelectedValue returns a string.
            DataColumn Indice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds4.Tables[0].Columns.Add(Indice);
            ds4.Tables[0].Columns.Add(Descrizione);

            object[] Nested4 = new object[2];


            Nested4 = new object[2];
            // 255 is the same value the fill methods treat as "scan all nodes".
            Nested4[0] = 255;
            Nested4[1] = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 116, true);
            ds4.Tables[0].Rows.Add(Nested4);

            // Covers Nodo 0 to 48, the same range the Hornet scans use.
            for (int index = 0; index < 49; index++) // ciclo per cercare se il nodo è nel nostro panel_net
            {
                if ((_Ram_Globale.LanCluster[cluster].Nodo[index].IsPresente) && (index != _A[1]))
                {
                    // A nonzero Hornet.Address becomes the item's value; otherwise the node index
                    // does. For example, node 7 with address 12 gives "12", and node 3 with
                    // address 0 gives "3".
                    if (_Ram_Globale.LanCluster[cluster].Nodo[index].Hornet.Address != 0)
                    {

                        Nested4 = new object[2];
                        Nested4[0] = _Ram_Globale.LanCluster[cluster].Nodo[index].Hornet.Address;
                        Nested4[1] = _Ram_Globale.LanCluster[cluster].Nodo[index].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[index].Hornet.Address) + ")";
                        ds4.Tables[0].Rows.Add(Nested4);
                    }
                    else
                    {
                        Nested4 = new object[2];
                        Nested4[0] = index;
                        // The description always shows the address, so a node without one is
                        // listed as "Label ( 0)".
                        Nested4[1] = _Ram_Globale.LanCluster[cluster].Nodo[index].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[index].Hornet.Address) + ")";
                        ds4.Tables[0].Rows.Add(Nested4);
                    }


                }
            }

            cb.DataSource = ds4.Tables[0];
            // The combo shows Descrizione and returns Indice as its value.
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";



        }

        private void ucMatriceEvac_Load(object sender, EventArgs e)
        {

        }
    }
}
