/*
 * Saves the extinguishing configuration of one panel node from the in-memory RamGlobale tree into
 * an OleDb database, with one table per method: the compact module row, zone links, point links,
 * the point-to-zone map, inputs and outputs. Every method follows the same steps on the caller's
 * connection. A SELECT counts the stored rows for the key, a DELETE removes them if any exist, and
 * then a fixed number of INSERT statements are built by joining values read from RamGlobale.
 * RamGlobale is passed by ref but is only read here. The methods do not call each other, so the
 * caller decides which tables are refreshed and in what order. Each method catches every
 * exception, shows its message and returns false, and whatever the earlier statements already
 * wrote is kept.
 */
using System.Data.OleDb;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace PanelAnchise
{
    partial class Database
    {
        //////////////////////////////////////////////
        // memorizza i dati di configurazione sul DB
        /////////////////////////////////////////////
        public static bool SaveEXTINGUISHMODULE_COMPACT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // Writes the single compact extinguishing row of a node. The node's stored rows are
            // looked up and deleted if present, and a new row is inserted only when the panel
            // model allows it. The same myComm variable is reused for the SELECT, the DELETE and
            // the INSERT.
            OleDbCommand myComm;
            OleDbDataAdapter myAdapter;
            // The DataSet is filled only to count the matching rows; none of its data is read
            // back.
            DataSet myDataSet = new DataSet();




            string SQL;
            // trovato only decides whether the DELETE runs. An empty result skips it, because
            // there would be nothing to remove.
            bool trovato = false;
            try
            {
                SQL = "";
                // The key has no ID_EXTINGUISHMODULE term. The lookup, and the DELETE built the
                // same way, therefore cover every EXTINGUISHMODULE row of the node, whatever its
                // module index, and not only the compact row with index 0.
                SQL = SQL + "SELECT * FROM EXTINGUISHMODULE  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                myComm = new OleDbCommand(SQL, miaConn);
                myAdapter = new OleDbDataAdapter(myComm);
                // The SELECT always yields one table, so Tables[0] exists even when no row
                // matches.
                myAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    trovato = false;
                else
                    trovato = true;

                // Only the references are cleared here; miaConn itself is left in the state the
                // caller gave it.
                myComm = null;
                myAdapter = null;

                // The DELETE removes every matching row, duplicates included, so afterwards there
                // is at most the one row inserted below.
                if (trovato)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM EXTINGUISHMODULE  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                        + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    myComm = new OleDbCommand(SQL, miaConn);
                    // ExecuteNonQuery needs miaConn to be open already, whereas Fill above would
                    // open and close a closed connection by itself. No transaction is attached, so
                    // this DELETE stays done even if the INSERT below throws, and the method then
                    // returns false with the node's rows gone.
                    myComm.ExecuteNonQuery();
                }


                // Only panels with bit 1 of Model set get a compact extinguishing row; the
                // deletion above happens either way.
                if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Panel.Model, 1))
                {

                    // The VALUES part is positional, so the column list and the values appended
                    // below must stay in the same order. There are 46 columns, filled as 4 key
                    // values, 5 constants, 8 groups, 4 actions, 5 times, 1 constant, 2
                    // confirmation values, 8 NAC constants, 7 levels, the zone mask and the
                    // number.
                    SQL = "";
                    SQL += "INSERT INTO [EXTINGUISHMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EXTINGUISHMODULE], [SERIALNUMBER], [SLOT], [POSITION], [ENROLLED], [LABEL], [GROUPBYEXT], [GROUPPREEXT], [GROUPAUTOEXT], [GROUPMANUALEXT], [GROUPMANUALSTOP], [GROUPEXTERNALSTOP], [GROUPBYFAULT], [GROUPTOEXT], [ACTIONONEXT], [ACTIONONPREEXT], [ACTIONAUTOEXT], [ACTIONONMANUALEXT], [AUTOPREEXTINGUISHTIME], [MANUALPREEXTINGUISHTIME], [VALVETIME], [AFTEREXTWAITTIME], [AFTERCHECKWAITTIME], [PRESSOSTATEASFLOWSWITCH], [USECONFIRM], [LOCALSTOPMODE], [NACPATTERN1], [LENGTH1], [NACPATTERN2], [LENGTH2], [NACPATTERN3], [LENGTH3], [NACPATTERN4], [LENGTH4], [LEVELBYEXT], [LEVELBYPREEXT], [LEVELBYAUTOEXT], [LEVELBYMANUALEXT], [LEVELBYMANUALSTOP], [LEVELBYEXTERNALSTOP], [LEVELBYFAULT], [ZONAMASK], [NUMBER]) values (";

                    // The first three values repeat the lookup key, so the same WHERE clause finds
                    // the new row on the next save.
                    SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    SQL = SQL + ID_CLUSTER.ToString() + ",";
                    SQL = SQL + ID_NODO.ToString() + ",";
                    // The compact module is always stored with ID_EXTINGUISHMODULE 0, whatever
                    // other module indices the node has.
                    SQL = SQL + 0.ToString() + ",";
                    // No node data is read for these five columns; the compact row always stores
                    // constants here.
                    SQL += "0,";//SERIALNUMBER
                    SQL += "0,";//SLOT
                    SQL += "0,";//POSITION
                    SQL += "0,";//ENROLLED
                    SQL += "'',";//LABEL
                    // Values 10 to 17 are the eight group numbers from
                    // ExtinguishCompact.PanelOnly, in the same order as GROUPBYEXT through
                    // GROUPTOEXT in the column list.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByPreExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByAutoExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByManualExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByManualStop.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByExternalStop.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupByFault.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.GroupToExt.ToString() + ",";
                    // Values 18 to 21 fill ACTIONONEXT, ACTIONONPREEXT, ACTIONAUTOEXT and
                    // ACTIONONMANUALEXT. The column names differ slightly from the property names,
                    // but only position decides where each value lands.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnPreExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnAutoExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.ActionOnManualExt.ToString() + ",";
                    // Values 22 to 26, the five timing columns, are read from ModuleOnly rather
                    // than PanelOnly.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.ValveTime.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.AfterExtWaitTime.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime.ToString() + ",";
                    // Value 27 is always 0 for the compact row.
                    SQL += "0,";//PRESSOSTATEASFLOWSWITCH

                    // Value 28 is the UseConfirm flag, read from ModuleOnly.Flag.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.Flag.UseConfirm.ToString() + ",";
                    // MissingConfirmationTests is the 29th value, so position alone puts it in
                    // LOCALSTOPMODE; any reader of that column must use the same pairing.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.ModuleOnly.MissingConfirmationTests.ToString() + ",";//LOCALSTOPMODE, where the load reads it
                    // Values 30 to 37 are the four NAC pattern and length pairs, and all of them
                    // are written as 0.
                    SQL += "0,";//NACPATTERN1
                    SQL += "0,";//LENGTH1
                    SQL += "0,";//NACPATTERN2
                    SQL += "0,";//LENGTH2
                    SQL += "0,";//NACPATTERN3
                    SQL += "0,";//LENGTH3
                    SQL += "0,";//NACPATTERN4
                    SQL += "0,";//LENGTH4

                    // Values 38 to 44 are the seven level settings from PanelOnly. The last of
                    // them, LevelByFault, is appended together with the quote that opens ZONAMASK.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByPreExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByAutoExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByManualExt.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByManualStop.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByExternalStop.ToString() + ",";
                    // The trailing quote opens the text literal for ZONAMASK; it is closed where
                    // NUMBER is appended.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelOnly.LevelByFault.ToString() + ", '";

                    // ZONAMASK is built from 9 mask bytes, each written as binary and left-padded
                    // to 8 digits. For example, 5 becomes "101" and then "00000101", so nine
                    // values give a 72-character string in index order.
                    for (int ind = 0; ind < 9; ind++)
                    {
                        // s holds one mask byte as binary text and is rebuilt on every pass.
                        string s = "";

                        // ZonaMask must hold at least 9 entries. Otherwise the index throws before
                        // the INSERT runs, after the DELETE above has already removed the node's
                        // rows.
                        s = AnchiseFunction.ConvertAny2Any(Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZonaToExtMicro.ZonaMask[ind]), 10, 2);

                        // Padding only adds digits and never cuts, so a value above 255 would give
                        // more than 8 digits and shift every later byte in the string.
                        if (s.Length < 8)
                        {
                            // Zeros are prepended one at a time until the length is 8. For a
                            // 3-digit result the loop runs with x = 3 to 7, which adds five zeros.
                            for (int x = s.Length; x < 8; x++)
                                s = "0" + s;
                        }

                        // The bytes are joined with no separator, so byte ind occupies characters
                        // ind*8 to ind*8+7. Byte 2, for example, is characters 16 to 23.
                        SQL += s;
                    }
                    // Closes the ZONAMASK literal and appends NUMBER, the last column of the
                    // insert.
                    SQL = SQL + "'," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZonaToExtMicro.Number.ToString() + ")";
                    // The whole row is one statement, so either all 46 columns are written or, on
                    // an exception, none are.
                    myComm = new OleDbCommand(SQL, miaConn);
                    myComm.ExecuteNonQuery();
                }


                myComm = null;

                myDataSet = null;
                // True means only that no statement threw. When the Model bit is clear, true is
                // returned with no EXTINGUISHMODULE row left for the node.
                return true;
            }
            catch (Exception ex)
            {
                // The exception is shown to the user and not rethrown, so the caller gets only
                // false and cannot tell which statement failed.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the 10 zone links of one extinguishing module. All stored rows for the key are
        /// deleted, then rows 0 to 9 are inserted with ID_ZONETOEXT equal to the array index. An
        /// exception during the inserts leaves only the rows written so far, and the method returns
        /// false after showing the message.
        /// </summary>
        public static bool SaveZONETOEXT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, OleDbConnection miaConn)
        {
            OleDbCommand myComm;
            OleDbDataAdapter myAdapter;
            // As in the other save methods, the DataSet is used only to count the existing rows.
            DataSet myDataSet = new DataSet();




            string SQL;
            bool trovato = false;
            try
            {
                SQL = "";
                // This key includes ID_EXTINGUISHMODULE, so only the rows of this one module are
                // looked up and deleted, and the links stored for the node's other modules stay.
                SQL = SQL + "SELECT * FROM ZONETOEXT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                myComm = new OleDbCommand(SQL, miaConn);
                myAdapter = new OleDbDataAdapter(myComm);
                myAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    trovato = false;
                else
                    trovato = true;

                myComm = null;
                myAdapter = null;

                if (trovato)
                {
                    SQL = "";
                    // The DELETE uses the same four-part key as the SELECT, so it removes exactly
                    // the rows just counted.
                    SQL = SQL + "DELETE * FROM ZONETOEXT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                        + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                    myComm = new OleDbCommand(SQL, miaConn);
                    myComm.ExecuteNonQuery();
                }

                // The comparison is exact and case-sensitive. Only the two PRAESIDIA model names
                // read the per-module Extinguish array. Every other model reads ExtinguishCompact,
                // whose data does not depend on ID_EXTINGUISHMODULE, although that index is still
                // written into the key.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" ||
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // ZoneToExt must hold at least 10 entries, otherwise the index throws and the
                    // save stops partway.
                    for (int ind = 0; ind < 10; ind++)
                    {
                        SQL = "";
                        // The column list puts ID_ZONETOEXT before ID_EXTINGUISHMODULE, and the
                        // values follow that order. Saving module 1, for example, gives
                        // ID_ZONETOEXT 0 to 9, each paired with ID_EXTINGUISHMODULE 1.
                        SQL += "INSERT INTO [ZONETOEXT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_ZONETOEXT], [ID_EXTINGUISHMODULE], [ZONA], [NUMBER]) values (";


                        SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        SQL = SQL + ID_CLUSTER.ToString() + ",";
                        SQL = SQL + ID_NODO.ToString() + ",";
                        SQL = SQL + ind.ToString() + ",";
                        SQL = SQL + ID_EXTINGUISHMODULE.ToString() + ",";
                        // Extinguish[ID_EXTINGUISHMODULE] must exist. An index outside the array
                        // throws on the first insert, after the DELETE has already run, so the
                        // method returns false with no zone links stored for the module.
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.ZoneToExt[ind].Zona.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.ZoneToExt[ind].Number.ToString();

                        SQL += ")";

                        myComm = new OleDbCommand(SQL, miaConn);
                        myComm.ExecuteNonQuery();
                    }
                }
                else
                {
                    // Same 10-row layout as above, taken from the node's single compact block.
                    for (int ind = 0; ind < 10; ind++)
                    {
                        SQL = "";
                        SQL += "INSERT INTO [ZONETOEXT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_ZONETOEXT], [ID_EXTINGUISHMODULE], [ZONA], [NUMBER]) values (";


                        SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        SQL = SQL + ID_CLUSTER.ToString() + ",";
                        SQL = SQL + ID_NODO.ToString() + ",";
                        SQL = SQL + ind.ToString() + ",";
                        SQL = SQL + ID_EXTINGUISHMODULE.ToString() + ",";
                        // These values ignore ID_EXTINGUISHMODULE. Saving module 0 and then module
                        // 1 on such a node therefore stores two sets of 10 rows with identical
                        // ZONA and NUMBER that differ only in the module column.
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZoneToExt[ind].Zona.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZoneToExt[ind].Number.ToString();

                        SQL += ")";

                        myComm = new OleDbCommand(SQL, miaConn);
                        myComm.ExecuteNonQuery();
                    }
                }


                myComm = null;

                myDataSet = null;
                // Reached only when all 10 inserts succeeded; any exception goes to the catch
                // first.
                return true;
            }
            catch (Exception ex)
            {
                // The message box takes the place of rethrowing, so a partial save is reported to
                // the caller only as false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the 20 point links of one extinguishing module. The stored rows are deleted,
        /// then rows 0 to 19 are inserted with ID_POINTTOEXT equal to the index. The model selects
        /// the data source in the same way as SaveZONETOEXT.
        /// </summary>
        public static bool SavePOINTTOEXT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, OleDbConnection miaConn)
        {
            OleDbCommand myComm;
            OleDbDataAdapter myAdapter;
            DataSet myDataSet = new DataSet();




            string SQL;
            bool trovato = false;
            try
            {
                SQL = "";
                // The key includes the module index, so only this module's point links are
                // replaced and the node's other modules keep theirs.
                SQL = SQL + "SELECT * FROM POINTTOEXT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                myComm = new OleDbCommand(SQL, miaConn);
                myAdapter = new OleDbDataAdapter(myComm);
                myAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    trovato = false;
                else
                    trovato = true;

                myComm = null;
                myAdapter = null;

                if (trovato)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM POINTTOEXT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                        + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                    myComm = new OleDbCommand(SQL, miaConn);
                    myComm.ExecuteNonQuery();
                }

                // Exact, case-sensitive model names; any other value falls through to the compact
                // data.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" ||
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                {
                    // PointToExt must hold at least 20 entries for this loop.
                    for (int ind = 0; ind < 20; ind++)
                    {
                        SQL = "";
                        // Each row stores a BLOCK, a POINT and a FUNCTION value. ID_POINTTOEXT,
                        // appended as the fourth value, is the loop index 0 to 19.
                        SQL += "INSERT INTO [POINTTOEXT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_POINTTOEXT], [ID_EXTINGUISHMODULE], [BLOCK], [POINT], [FUNCTION]) values (";


                        SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        SQL = SQL + ID_CLUSTER.ToString() + ",";
                        SQL = SQL + ID_NODO.ToString() + ",";
                        SQL = SQL + ind.ToString() + ",";
                        SQL = SQL + ID_EXTINGUISHMODULE.ToString() + ",";
                        // Extinguish[ID_EXTINGUISHMODULE] must be a valid index. Otherwise the
                        // first insert throws after the DELETE, and the module is left with no
                        // point links.
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.PointToExt[ind].Block.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.PointToExt[ind].Point.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.PointToExt[ind].Function.ToString();

                        SQL += ")";

                        myComm = new OleDbCommand(SQL, miaConn);
                        myComm.ExecuteNonQuery();
                    }
                }
                else
                {
                    // The compact branch writes the same 20 rows, but takes the values from
                    // ExtinguishCompact.
                    for (int ind = 0; ind < 20; ind++)
                    {
                        SQL = "";
                        SQL += "INSERT INTO [POINTTOEXT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_POINTTOEXT], [ID_EXTINGUISHMODULE], [BLOCK], [POINT], [FUNCTION]) values (";


                        SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        SQL = SQL + ID_CLUSTER.ToString() + ",";
                        SQL = SQL + ID_NODO.ToString() + ",";
                        SQL = SQL + ind.ToString() + ",";
                        SQL = SQL + ID_EXTINGUISHMODULE.ToString() + ",";
                        // PointToExt in ExtinguishCompact must also hold at least 20 entries. The
                        // same 20 values are written whichever module index is passed.
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.PointToExt[ind].Block.ToString() + ",";
                        SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.PointToExt[ind].Point.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.PointToExt[ind].Function.ToString();

                        SQL += ")";

                        myComm = new OleDbCommand(SQL, miaConn);
                        myComm.ExecuteNonQuery();
                    }
                }

                myComm = null;

                myDataSet = null;
                // True is returned only after all 20 inserts of the chosen branch have run.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Replaces the point-to-zone map of one extinguishing module with exactly 200 rows.
        /// ID_POINTTOZONEEXT runs from 0 to 199. Unlike the zone and point links, this map always
        /// reads Extinguish[ID_EXTINGUISHMODULE], whatever the model.
        /// </summary>
        public static bool SavePOINTTOZONEEXT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, OleDbConnection miaConn)
        {
            OleDbCommand myComm;
            OleDbDataAdapter myAdapter;
            DataSet myDataSet = new DataSet();




            string SQL;
            bool trovato = false;
            try
            {
                SQL = "";
                // As with the zone and point links, the module index is part of the key, so only
                // this module's map is looked up and replaced.
                SQL = SQL + "SELECT * FROM POINTTOZONEEXT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                myComm = new OleDbCommand(SQL, miaConn);
                myAdapter = new OleDbDataAdapter(myComm);
                myAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    trovato = false;
                else
                    trovato = true;

                myComm = null;
                myAdapter = null;

                if (trovato)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM POINTTOZONEEXT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                        + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                    myComm = new OleDbCommand(SQL, miaConn);
                    myComm.ExecuteNonQuery();
                }

                // All 200 entries are written, including unused ones, so the row count per module
                // is fixed. With one statement per row, a failure partway leaves a partial map.
                for (int ind = 0; ind < 200; ind++)
                {
                    SQL = "";
                    // BLOCK, POINT and ZONA come from one PointToZoneExt entry, and
                    // ID_POINTTOZONEEXT is the loop index, so entry 150 is stored with
                    // ID_POINTTOZONEEXT 150.
                    SQL += "INSERT INTO [POINTTOZONEEXT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_POINTTOZONEEXT], [ID_EXTINGUISHMODULE], [BLOCK], [POINT], [ZONA]) values (";


                    SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    SQL = SQL + ID_CLUSTER.ToString() + ",";
                    SQL = SQL + ID_NODO.ToString() + ",";
                    SQL = SQL + ind.ToString() + ",";
                    SQL = SQL + ID_EXTINGUISHMODULE.ToString() + ",";
                    // The map is read from Extinguish[ID_EXTINGUISHMODULE].ModuleOnly even on
                    // nodes whose zone and point links come from ExtinguishCompact. That array
                    // entry must therefore exist, and its PointToZoneExt must hold at least 200
                    // entries.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PointToZoneExt[ind].Block.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PointToZoneExt[ind].Point.ToString() + ",";
                    SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PointToZoneExt[ind].Zona.ToString();

                    SQL += ")";

                    myComm = new OleDbCommand(SQL, miaConn);
                    // Each of the 200 rows is a separate statement on miaConn, so one call runs
                    // 200 inserts after the lookup and the delete.
                    myComm.ExecuteNonQuery();
                }


                myComm = null;

                myDataSet = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Replaces the 3 input settings (OPEN, ALARM, SHORT) of one extinguishing module. ID_EXTIN
        /// is the index 0 to 2 into PrgExtIn.
        /// </summary>
        public static bool SaveEXTIN(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, OleDbConnection miaConn)
        {
            OleDbCommand myComm;
            OleDbDataAdapter myAdapter;
            DataSet myDataSet = new DataSet();




            string SQL;
            bool trovato = false;
            try
            {
                SQL = "";
                // The key includes the module index like the other per-module tables, so the
                // inputs of the node's other modules are untouched.
                SQL = SQL + "SELECT * FROM EXTIN  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                myComm = new OleDbCommand(SQL, miaConn);
                myAdapter = new OleDbDataAdapter(myComm);
                myAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    trovato = false;
                else
                    trovato = true;

                myComm = null;
                myAdapter = null;

                if (trovato)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM EXTIN  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                        + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                    myComm = new OleDbCommand(SQL, miaConn);
                    myComm.ExecuteNonQuery();
                }

                // PrgExtIn must hold at least 3 entries; the count is fixed and independent of the
                // model.
                for (int ind = 0; ind < 3; ind++)
                {
                    SQL = "";
                    SQL += "INSERT INTO [EXTIN] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EXTIN], [ID_EXTINGUISHMODULE], [OPEN], [ALARM], [SHORT]) values (";


                    SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    SQL = SQL + ID_CLUSTER.ToString() + ",";
                    SQL = SQL + ID_NODO.ToString() + ",";
                    // ind is written as ID_EXTIN, the fourth column, and ID_EXTINGUISHMODULE
                    // follows it, matching the order of the column list.
                    SQL = SQL + ind.ToString() + ",";
                    SQL = SQL + ID_EXTINGUISHMODULE.ToString() + ",";
                    // The three settings of entry ind go to OPEN, ALARM and SHORT in that order.
                    // All of them are read from ModuleOnly of Extinguish[ID_EXTINGUISHMODULE], so
                    // the node's model plays no part and that module entry must exist.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtIn[ind].Open.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtIn[ind].Alarm.ToString() + ",";
                    SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtIn[ind].Short.ToString();

                    SQL += ")";

                    myComm = new OleDbCommand(SQL, miaConn);
                    // Each input is its own statement, so an exception on input 1 keeps input 0
                    // stored and drops inputs 1 and 2.
                    myComm.ExecuteNonQuery();
                }


                myComm = null;

                myDataSet = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }



        /// <summary>
        /// Replaces the 4 output settings of one extinguishing module. ID_EXTOUT is the index 0 to
        /// 3 into PrgExtOut. The thresholds and parameters are stored as flat columns.
        /// </summary>
        public static bool SaveEXTOUT(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, OleDbConnection miaConn)
        {
            OleDbCommand myComm;
            OleDbDataAdapter myAdapter;
            DataSet myDataSet = new DataSet();




            string SQL;
            bool trovato = false;
            try
            {

                SQL = "";
                // Keyed by module index like the other per-module tables, so only this module's
                // outputs are replaced.
                SQL = SQL + "SELECT * FROM EXTOUT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                myComm = new OleDbCommand(SQL, miaConn);
                myAdapter = new OleDbDataAdapter(myComm);
                myAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count == 0)
                    trovato = false;
                else
                    trovato = true;

                myComm = null;
                myAdapter = null;

                if (trovato)
                {
                    SQL = "";
                    SQL = SQL + "DELETE * FROM EXTOUT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                        + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE.ToString();
                    myComm = new OleDbCommand(SQL, miaConn);
                    myComm.ExecuteNonQuery();
                }

                // PrgExtOut must hold at least 4 entries. A failure after the delete leaves only
                // the outputs already inserted.
                for (int ind = 0; ind < 4; ind++)
                {
                    SQL = "";
                    // There are eleven columns: the five key values, then Threshold.Open,
                    // Threshold.Short, Delay, Endurance, and the two Parameters flags
                    // NoSupervision and Inverted, one row per output.
                    SQL += "INSERT INTO [EXTOUT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EXTOUT], [ID_EXTINGUISHMODULE], [OPEN], [SHORT], [DELAY], [ENDURANCE], [NOSUPERVISION], [INVERTED]) values (";


                    SQL = SQL + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    SQL = SQL + ID_CLUSTER.ToString() + ",";
                    SQL = SQL + ID_NODO.ToString() + ",";
                    SQL = SQL + ind.ToString() + ",";
                    SQL = SQL + ID_EXTINGUISHMODULE.ToString() + ",";
                    // Extinguish[ID_EXTINGUISHMODULE] is read for every model here as well. An
                    // out-of-range module index therefore throws on the first output, after the
                    // DELETE.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ind].Threshold.Open.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ind].Threshold.Short.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ind].Delay.ToString() + ",";
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ind].Endurance.ToString() + ",";
                    // The nested Parameters flags become the last two columns; the value order
                    // must keep matching NOSUPERVISION and then INVERTED.
                    SQL = SQL + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ind].Parameters.NoSupervision.ToString() + ",";
                    SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PrgExtOut[ind].Parameters.Inverted.ToString();

                    SQL += ")";

                    myComm = new OleDbCommand(SQL, miaConn);
                    myComm.ExecuteNonQuery();
                }


                myComm = null;

                myDataSet = null;
                // Reached only after all four outputs have been inserted.
                return true;
            }
            catch (Exception ex)
            {
                // As in every method here, the exception is not rethrown, so the caller sees only
                // false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
