/*
 * Copies one node's configuration from the in-memory RamGlobale structure into database tables
 * through the OleDbConnection the caller passes in, with one static method per table: group list
 * items, timers, triggers, codes, the HORNET board, CAN status and modules. Every method follows
 * the same order: a SELECT scoped by solution, cluster and node checks whether rows exist, a
 * DELETE removes them if so, and new INSERT statements built by string concatenation then run one
 * at a time, so a save replaces the stored rows instead of merging with them. Row counts come from
 * fixed loop bounds or from the in-memory lists, and row ids are loop indexes. ExecuteNonQuery
 * needs miaConn to be open already, and no method here opens or closes it. Each method returns
 * true when its statements ran; when an exception reaches its outer catch, it shows the message in
 * a message box and returns false.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace PanelAnchise {
	partial class Database {

		/// <summary>
		/// Replaces the stored items of one group list of one node with the entries of GroupIN
		/// (TYPEIO 1) or GroupOUT (TYPEIO 0) taken from RamGlobale.
		/// </summary>
		static public Boolean SalvaMYGROUPLIST_ITEM(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, Int32 TYPEIO, Int32 ID_MYGROUPLIST, OleDbConnection miaConn) {

			OleDbCommand MIOCOMMAND;
			OleDbDataAdapter AMMIAZZELABASE;
			// A new DataSet is made on each call, so Tables[0] below is always the result of this
			// call's SELECT.
			DataSet MIODATASET = new DataSet();
			string STRINGA;

			bool isExistID_MYLIST;


			try {

				isExistID_MYLIST = false;
				STRINGA = "";

				// The existence check filters by solution, cluster, list and TYPEIO but not by
				// ID_NODO. Rows of another node with the same list and direction therefore also
				// make the DELETE below run, though the DELETE itself is narrowed to this node.
				STRINGA = STRINGA + "SELECT * FROM MYGROUPLIST_ITEM ";
				STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
				STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
				STRINGA = STRINGA + " AND ID_MYGROUPLIST=" + ID_MYGROUPLIST.ToString();
				STRINGA = STRINGA + " AND TYPEIO=" + TYPEIO.ToString();
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				AMMIAZZELABASE = new OleDbDataAdapter(MIOCOMMAND);
				AMMIAZZELABASE.Fill(MIODATASET);

				// Fill puts the single query result in Tables[0], and any row count above zero
				// counts as old rows being present.
				if (MIODATASET.Tables[0].Rows.Count == 0)
					isExistID_MYLIST = false;
				else
					isExistID_MYLIST = true;
				MIOCOMMAND = null;
				AMMIAZZELABASE = null;

				// Only this node's rows for this list and direction are removed, so the inserts
				// below do not duplicate them when the same list is saved again.
				if (isExistID_MYLIST) {
					STRINGA = "";
					STRINGA = STRINGA + "DELETE * FROM MYGROUPLIST_ITEM ";
					STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
					STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
					STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
					STRINGA = STRINGA + " AND ID_MYGROUPLIST=" + ID_MYGROUPLIST.ToString();
					STRINGA = STRINGA + " AND TYPEIO=" + TYPEIO.ToString();
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}


				// TYPEIO picks the source collection: 1 reads GroupIN and 0 reads GroupOUT. Any
				// other value still deletes the old rows but inserts none, and the method returns
				// true.
				if (TYPEIO == 1) {
					Int32 indice = 0;
					// One row is written per list entry, in enumeration order, so an empty GroupIN
					// leaves this list with no stored items.
					foreach (AnchiseGeneral.T_GroupList_IN tgroup in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupList[ID_MYGROUPLIST].GroupIN) {

						STRINGA = "";
						STRINGA += "INSERT INTO [MYGROUPLIST_ITEM] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MYGROUPLIST_ITEM], [ID_MYGROUPLIST], [TYPEIO], [PANEL], [TIPO], [MODULO], [LOOP], [INDICE], [PROTOCOLLO], [COMMONTYPE]) values (";
						STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
						STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
						STRINGA = STRINGA + ID_NODO.ToString() + ",";
						// ID_MYGROUPLIST_ITEM is the entry's position, not a stored id. With three
						// entries the rows get 0, 1 and 2, and they are renumbered on every save.
						STRINGA = STRINGA + indice.ToString() + ",";
						STRINGA = STRINGA + ID_MYGROUPLIST.ToString() + ",";
						STRINGA = STRINGA + TYPEIO.ToString() + ",";
						STRINGA = STRINGA + tgroup.A_panel_IN.ToString() + ",";
						STRINGA = STRINGA + tgroup.A_tipo_IN.ToString() + ",";
						STRINGA = STRINGA + tgroup.Modulo_IN.ToString() + ",";
						STRINGA = STRINGA + tgroup.Loop_IN.ToString() + ",";
						STRINGA = STRINGA + tgroup.indice_IN.ToString() + ",";
						STRINGA = STRINGA + tgroup.protocollo_IN.ToString() + ",";
						STRINGA = STRINGA + tgroup.commontype_IN.ToString() + ")";
						MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
						MIOCOMMAND.ExecuteNonQuery();

						indice++;
					}
				}
				else if (TYPEIO == 0) {
					// Same column layout as the input branch, filled from the _OUT fields of each
					// GroupOUT entry, with indice starting again at 0.
					Int32 indice = 0;
					foreach (AnchiseGeneral.T_GroupList_OUT tgroup in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MyGrupList[ID_MYGROUPLIST].GroupOUT) {

						STRINGA = "";
						STRINGA += "INSERT INTO [MYGROUPLIST_ITEM] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MYGROUPLIST_ITEM], [ID_MYGROUPLIST], [TYPEIO], [PANEL], [TIPO], [MODULO], [LOOP], [INDICE], [PROTOCOLLO], [COMMONTYPE]) values (";
						STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
						STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
						STRINGA = STRINGA + ID_NODO.ToString() + ",";
						STRINGA = STRINGA + indice.ToString() + ",";
						STRINGA = STRINGA + ID_MYGROUPLIST.ToString() + ",";
						STRINGA = STRINGA + TYPEIO.ToString() + ",";
						STRINGA = STRINGA + tgroup.A_panel_OUT.ToString() + ",";
						STRINGA = STRINGA + tgroup.A_tipo_OUT.ToString() + ",";
						STRINGA = STRINGA + tgroup.Modulo_OUT.ToString() + ",";
						STRINGA = STRINGA + tgroup.Loop_OUT.ToString() + ",";
						STRINGA = STRINGA + tgroup.indice_OUT.ToString() + ",";
						STRINGA = STRINGA + tgroup.protocollo_OUT.ToString() + ",";
						STRINGA = STRINGA + tgroup.commontype_OUT.ToString() + ")";
						MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
						MIOCOMMAND.ExecuteNonQuery();

						indice++;
					}

				}

				MIOCOMMAND = null;
				MIODATASET = null;
				return true;
			}
			catch (Exception ex) {
				// Any failure in the select, the delete or an insert ends the method here, and
				// rows already deleted or inserted before the failure are not undone by this
				// method.
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}
		}



		/// <summary>
		/// Stores the 32 timers of one node as rows of TIMER, replacing whatever rows that node had
		/// before.
		/// </summary>
		static public Boolean SaveTimer(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn) {

			OleDbCommand MIOCOMMAND;
			OleDbDataAdapter AMMIAZZELABASE;
			DataSet MIODATASET = new DataSet();
			string STRINGA;

			bool isExistID_MYLIST;


			try {
				isExistID_MYLIST = false;
				STRINGA = "";

				STRINGA = STRINGA + "SELECT * FROM TIMER ";
				STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
				STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
				STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				AMMIAZZELABASE = new OleDbDataAdapter(MIOCOMMAND);
				AMMIAZZELABASE.Fill(MIODATASET);

				if (MIODATASET.Tables[0].Rows.Count == 0)
					isExistID_MYLIST = false;
				else
					isExistID_MYLIST = true;
				MIOCOMMAND = null;
				AMMIAZZELABASE = null;

				// The delete covers every timer row of this node, so the loop can insert ids 0 to
				// 31 again without clashing with old rows.
				if (isExistID_MYLIST) {
					STRINGA = "";
					STRINGA = STRINGA + "DELETE * FROM TIMER ";
					STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
					STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
					STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}

				// The count is fixed at 32 whatever the timers contain, so Timers must hold at
				// least 32 entries. A shorter array throws at index i, and the outer catch reports
				// it and returns false after the rows inserted so far.
				for (Int32 i = 0; i < 32; i++) {

					STRINGA = "";
					STRINGA += "INSERT INTO [TIMER] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_TIMER], [LABEL], [ORASTART1], [ORASTOP1], [MINSTART1], [MINSTOP1], [ORASTART2], [ORASTOP2], [MINSTART2], [MINSTOP2], [DAY], [MONTH], [YEAR], [DOMENICA], [LUNEDI], [MARTEDI], [MERCOLEDI], [GIOVEDI], [VENERDI], [SABATO], [FESTIVI], [NOFESTIVO], [ENABLED], [STARTACTIONID], [STOPACTIONID]) values (";
					STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
					STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
					STRINGA = STRINGA + ID_NODO.ToString() + ",";
					STRINGA = STRINGA + i.ToString() + ",";
					// The label goes through saveLabel and is then wrapped in single quotes; it is
					// the only text column here, and every other value is written unquoted with
					// ToString.
					STRINGA = STRINGA + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Label) + "',";
					// Fascia1 and then Fascia2 are each written as OraStart, OraStop, MinStart,
					// MinStop, matching the column order ORASTART, ORASTOP, MINSTART, MINSTOP of
					// the column list.
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia1.OraStart.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia1.OraStop.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia1.MinStart.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia1.MinStop.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia2.OraStart.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia2.OraStop.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia2.MinStart.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Fascia2.MinStop.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Day.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Month.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].Year.ToString() + ",";
					// The DayOfWeek fields follow in the same order as the DOMENICA to NOFESTIVO
					// columns, and the ENABLED column is also read from DayOfWeek.
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Domenica.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Lunedi.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Martedi.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Mercoledi.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Giovedi.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Venerdi.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Sabato.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Festivi.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.NoFestivo.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].DayOfWeek.Enabled.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].StartActionId.ToString() + ",";
					// The last value takes no trailing comma, and the parenthesis on the next line
					// closes the VALUES list.
					STRINGA += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Timers[i].StopActionId.ToString();
					STRINGA += ")";
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}


				MIOCOMMAND = null;
				MIODATASET = null;
				return true;
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}

		}

		/// <summary>
		/// Stores 500 trigger slots of one node as TRIGGER rows, replacing the node's previous
		/// rows.
		/// </summary>
		static public Boolean SaveTrigger(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn) {

			OleDbCommand MIOCOMMAND;
			OleDbDataAdapter AMMIAZZELABASE;
			DataSet MIODATASET = new DataSet();
			string STRINGA;

			bool isExistID_MYLIST;
			try {
				isExistID_MYLIST = false;


				STRINGA = "";
				STRINGA = STRINGA + "SELECT * FROM TRIGGER ";
				STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
				STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
				STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				AMMIAZZELABASE = new OleDbDataAdapter(MIOCOMMAND);
				AMMIAZZELABASE.Fill(MIODATASET);

				if (MIODATASET.Tables[0].Rows.Count == 0)
					isExistID_MYLIST = false;
				else
					isExistID_MYLIST = true;
				MIOCOMMAND = null;
				AMMIAZZELABASE = null;

				if (isExistID_MYLIST) {
					STRINGA = "";
					STRINGA = STRINGA + "DELETE * FROM TRIGGER ";
					STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
					STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
					STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}

				// Exactly 500 inserts are attempted, one per index b, which becomes ID_TRIGGER.
				for (Int32 b = 0; b < 500; b++) {
					// Each insert has its own try. An exception while building or running one row,
					// for instance when Triggers has fewer than 500 entries, is caught and
					// dropped, so the loop goes on with the next b and the method still returns
					// true with that row absent.
					try {
						STRINGA = "";
						STRINGA += "INSERT INTO [TRIGGER] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_TRIGGER], [LABEL], [EVENT_START], [EVENT_STOP], [PANEL], [CLUSTER], [ZONA_START], [ZONA_END], [POINT_BLOCK], [POINT_START], [POINT_END], [OUT_BLOCK], [OUT_ADDRESS], [MODE], [ACTIVATIONEVT], [SIGNAL]) values (";
						STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
						STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
						STRINGA = STRINGA + ID_NODO.ToString() + ",";
						STRINGA = STRINGA + b.ToString() + ",";
						STRINGA = STRINGA + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Label) + "',";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Event_start.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Event_stop.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Panel.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Cluster.ToString() + ",";
						// The Start and End of Zona fill ZONA_START and ZONA_END, and those of
						// Punto.Address fill POINT_START and POINT_END. Punto.Block, Uscita.block
						// and Uscita.address fill the block and address columns in between.
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Zona.Start.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Zona.End.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Punto.Block.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Punto.Address.Start.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Punto.Address.End.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Uscita.block.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Uscita.address.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Option.Mode.ToString() + ",";
						STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Option.ActivationEvt.ToString() + ",";
						STRINGA += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Triggers[b].Option.Signal.ToString();
						STRINGA += ")";
						MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
						MIOCOMMAND.ExecuteNonQuery();
					}
					catch (Exception) {

					}
				}


				MIOCOMMAND = null;
				MIODATASET = null;
				return true;
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}

		}

		/// <summary>
		/// Stores the 100 codes of one repeater entry (IndexRepeater) of a node in CODE, replacing
		/// only rows with that ID_REPEATER.
		/// </summary>
		static public Boolean SaveCode(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn, Int32 IndexRepeater) {

			OleDbCommand MIOCOMMAND;
			OleDbDataAdapter AMMIAZZELABASE;
			DataSet MIODATASET = new DataSet();
			string STRINGA;

			bool isExistID_MYLIST;


			try {

				isExistID_MYLIST = false;


				STRINGA = "";
				// Unlike the other tables, CODE rows are also scoped by ID_REPEATER, so saving one
				// repeater leaves the rows of the node's other repeaters untouched.
				STRINGA = STRINGA + "SELECT * FROM CODE ";
				STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
				STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
				STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
				STRINGA = STRINGA + " AND ID_REPEATER=" + IndexRepeater.ToString();
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				AMMIAZZELABASE = new OleDbDataAdapter(MIOCOMMAND);
				AMMIAZZELABASE.Fill(MIODATASET);

				if (MIODATASET.Tables[0].Rows.Count == 0)
					isExistID_MYLIST = false;
				else
					isExistID_MYLIST = true;
				MIOCOMMAND = null;
				AMMIAZZELABASE = null;

				if (isExistID_MYLIST) {

					STRINGA = "";
					STRINGA = STRINGA + "DELETE * FROM CODE ";
					STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
					STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
					STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
					STRINGA = STRINGA + " AND ID_REPEATER=" + IndexRepeater.ToString();
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}

				// The count is fixed at 100 codes, ID_CODE 0 to 99, so
				// CodeOfCode[IndexRepeater].Codici must have at least 100 entries or the outer
				// catch ends the method with false.
				for (Int32 i = 0; i < 100; i++) {
					STRINGA = "";
					STRINGA += "INSERT INTO [CODE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [ID_CODE], [LABEL], [DIGIT], [LEVEL]) values (";
					STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
					STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
					STRINGA = STRINGA + ID_NODO.ToString() + ",";
					STRINGA = STRINGA + IndexRepeater.ToString() + ",";
					STRINGA = STRINGA + i.ToString() + ",";
					// The label's closing quote is followed at once by an opening one, so the
					// digits appended below land inside a second quoted string for DIGIT.
					STRINGA = STRINGA + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Label) + "','";
					// The five Digit values are appended with no separator: Digit {1, 2, 3, 4, 0}
					// becomes '12340'. The stored text is five characters long only when each
					// value's ToString yields a single character.
					for (Int32 ay = 0; ay < 5; ay++)
						STRINGA += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Digit[ay].ToString();
					STRINGA += "',";
					// Level is written unquoted after the closing quote of DIGIT, as the last
					// value.
					STRINGA += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciList.CodeOfCode[IndexRepeater].Codici[i].Level.ToString();
					STRINGA += ")";
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}

				MIOCOMMAND = null;
				MIODATASET = null;
				return true;
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}

		}

		/// <summary>
		/// Writes the single HORNET board record of one node, replacing any earlier row for that
		/// node.
		/// </summary>
		static public Boolean SaveHORNET(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn) {

			OleDbCommand MIOCOMMAND;
			OleDbDataAdapter AMMIAZZELABASE;
			DataSet MIODATASET = new DataSet();
			string STRINGA;

			bool isExistID_MYLIST;

			try {

				isExistID_MYLIST = false;


				STRINGA = "";
				STRINGA = STRINGA + "SELECT * FROM HORNET ";
				STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
				STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
				STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				AMMIAZZELABASE = new OleDbDataAdapter(MIOCOMMAND);
				AMMIAZZELABASE.Fill(MIODATASET);

				if (MIODATASET.Tables[0].Rows.Count == 0)
					isExistID_MYLIST = false;
				else
					isExistID_MYLIST = true;
				MIOCOMMAND = null;
				AMMIAZZELABASE = null;

				if (isExistID_MYLIST) {

					STRINGA = "";
					STRINGA = STRINGA + "DELETE * FROM HORNET ";
					STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
					STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
					STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}


				// Exactly one row is inserted, however many rows the delete removed.
				STRINGA = "";
				STRINGA += "INSERT INTO [HORNET] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_HORNET], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [BITRATE], [ADDRESS], [CANCHANNEL], [PANELCONFIG], [PRESENCEFILTER]) values (";
				STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
				STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
				STRINGA = STRINGA + ID_NODO.ToString() + ",";
				// ID_NODO is written a second time, as ID_HORNET, so the HORNET id always equals
				// the node index.
				STRINGA = STRINGA + ID_NODO.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.SerialNumber.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.SLot.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.Position.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BitRate.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.Address.ToString() + ",";
				// The trailing quote opens the PANELCONFIG text value, which the loop below fills
				// and the line after the loop closes.
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.CanChannel.ToString() + ",'";
				// Each of the six PanelConfig values is turned into a string by ConvertAny2Any
				// with arguments 10 and 2, left-padded with '0' to eight characters and appended,
				// so a result of "101" becomes "00000101". When every result is at most eight
				// characters long, PANELCONFIG holds 48 characters in PanelConfig order.
				for (Int32 y = 0; y < 6; y++) {
					string stringa = "";
					stringa = AnchiseFunction.ConvertAny2Any(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.PanelConfig[y]), 10, 2);
					// Padding only adds characters, so a result that already has eight or more
					// characters is appended as it is, and the groups after it shift position.
					if (stringa.Length < 8) {
						for (Int32 x = stringa.Length; x < 8; x++)
							stringa = "0" + stringa;
					}

					STRINGA += stringa;
				}

				// The quote closes PANELCONFIG, and PresenceFilter follows as the last, unquoted
				// value.
				STRINGA = STRINGA + "'," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.PresenceFilter.ToString();
				STRINGA += ")";
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				MIOCOMMAND.ExecuteNonQuery();


				MIOCOMMAND = null;
				MIODATASET = null;
				return true;
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}

		}

		/// <summary>
		/// Writes one CANSTATUS row for a node from its CanStatus fields, replacing any earlier
		/// row.
		/// </summary>
		static public Boolean SaveCANSTATUS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn) {

			OleDbCommand MIOCOMMAND;
			OleDbDataAdapter AMMIAZZELABASE;
			DataSet MIODATASET = new DataSet();
			string STRINGA;

			bool isExistID_MYLIST;

			try {
				isExistID_MYLIST = false;
				STRINGA = "";
				STRINGA = STRINGA + "SELECT * FROM CANSTATUS ";
				STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
				STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
				STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				AMMIAZZELABASE = new OleDbDataAdapter(MIOCOMMAND);
				AMMIAZZELABASE.Fill(MIODATASET);

				if (MIODATASET.Tables[0].Rows.Count == 0)
					isExistID_MYLIST = false;
				else
					isExistID_MYLIST = true;
				MIOCOMMAND = null;
				AMMIAZZELABASE = null;

				if (isExistID_MYLIST) {

					STRINGA = "";
					STRINGA = STRINGA + "DELETE * FROM CANSTATUS ";
					STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
					STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
					STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}


				STRINGA = "";
				STRINGA += "INSERT INTO [CANSTATUS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CANSTATUS], [FLAGS], [DOUBLEADDRESS], [INVALIDADDRESS], [NOTCONFIGUREADDRESS], [MISSINGMODULE]) values (";
				STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
				STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
				STRINGA = STRINGA + ID_NODO.ToString() + ",";
				// ID_CANSTATUS is set to ID_NODO, the same value SaveMODULES writes into each
				// module's ID_CANSTATUS column, which ties the two tables together by node.
				STRINGA = STRINGA + ID_NODO.ToString() + ",";
				// FLAGS stores only Flags.Changed, and the remaining four columns come from the
				// ByBit fields of MultiPacketCommand.
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Flags.Changed.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.DoubleAddress.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.InvalidAddress.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.notConfiguredAddress.ToString() + ",";
				STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.MissingModule.ToString() + ")";
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				MIOCOMMAND.ExecuteNonQuery();

				MIOCOMMAND = null;
				MIODATASET = null;
				return true;
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}

		}
		/// <summary>
		/// Writes one MODULES row per module slot of a node's CanStatus, replacing the node's
		/// previous rows. The number of slots depends on the result of isGoodVersion.
		/// </summary>
		static public Boolean SaveMODULES(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn) {

			OleDbCommand MIOCOMMAND;
			OleDbDataAdapter AMMIAZZELABASE;
			DataSet MIODATASET = new DataSet();
			string STRINGA;

			bool isExistID_MYLIST;

			try {
				isExistID_MYLIST = false;
				STRINGA = "";
				STRINGA = STRINGA + "SELECT * FROM MODULES ";
				STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
				STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
				STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
				MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
				AMMIAZZELABASE = new OleDbDataAdapter(MIOCOMMAND);
				AMMIAZZELABASE.Fill(MIODATASET);

				if (MIODATASET.Tables[0].Rows.Count == 0)
					isExistID_MYLIST = false;
				else
					isExistID_MYLIST = true;
				MIOCOMMAND = null;
				AMMIAZZELABASE = null;

				if (isExistID_MYLIST) {

					STRINGA = "";
					STRINGA = STRINGA + "DELETE * FROM MODULES ";
					STRINGA = STRINGA + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
					STRINGA = STRINGA + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
					STRINGA = STRINGA + " AND ID_NODO=" + ID_NODO.ToString();
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}



				// The four-byte array and the 0 are handed unchanged to isGoodVersion; only its
				// boolean result is used here.
				byte[] mioarray = new byte[4];
				mioarray[0] = 10;
				mioarray[1] = 10;
				mioarray[2] = 10;
				mioarray[3] = 10;
				bool isGood = AnchiseFunction.isGoodVersion(RamGlobale, ID_CLUSTER, ID_NODO, mioarray, 0);

				// The row count is 39 when isGoodVersion returns false and 44 when it returns
				// true. Modules must have at least that many entries, or the outer catch ends the
				// method with false after the rows inserted so far.
				Int32 MAXMODULI = 39;
				if (isGood)
					MAXMODULI = 44;


				// The loop index i becomes ID_MODULES, running from 0 to MAXMODULI - 1.
				for (Int32 i = 0; i < MAXMODULI; i++) {

					STRINGA = "";
					STRINGA += "INSERT INTO [MODULES] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MODULES], [ID_CANSTATUS], [SERILANUMBER], [ADDRESS], [POSITION], [CABINET], [TIPO], [PRESENCE], [IGNORE], [CHANNEL], [TIMEOUT]) values (";
					STRINGA = STRINGA + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
					STRINGA = STRINGA + ID_CLUSTER.ToString() + ",";
					STRINGA = STRINGA + ID_NODO.ToString() + ",";
					STRINGA = STRINGA + i.ToString() + ",";
					// ID_CANSTATUS gets ID_NODO, matching the ID_CANSTATUS value SaveCANSTATUS
					// writes for the same node.
					STRINGA = STRINGA + ID_NODO.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].SerialNumber.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].Address.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].Position.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].Cabinet.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].Tipo.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].ModuleFlag.Presence.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].ModuleFlag.Ignore.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].ModuleFlag.Channel.ToString() + ",";
					STRINGA = STRINGA + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[i].Timeout.ToString() + ")";
					MIOCOMMAND = new OleDbCommand(STRINGA, miaConn);
					MIOCOMMAND.ExecuteNonQuery();
				}

				MIOCOMMAND = null;
				MIODATASET = null;
				return true;
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show(ex.Message);
				return false;
			}

		}
	}
}
