/*
 * Keeps a single stored solution in an OLE DB database by deleting, from a fixed list of tables,
 * every row whose ID_SOLUZIONE value differs from the id passed in. The caller supplies the
 * connection and must have opened it already; the method neither opens nor closes it and keeps no
 * state of its own between calls. For each table it builds one DELETE statement by appending the
 * id's decimal text to a fixed string, then runs it immediately on that connection. Statements run
 * strictly in source order. The first exception stops the sequence, shows its message in a message
 * box and makes the method return false instead of throwing.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using PanelAnchise;
namespace PanelAnchise
{
    partial class Database
    { 
        /// <summary>
        /// Returns true only when every DELETE below finishes without throwing. The row count each
        /// statement reports is ignored, so a table that holds no rows of other solutions still
        /// counts as success. The id is not checked against SOLUZIONI first: an id with no solution
        /// row still causes all rows tagged with any other id to be removed. Example: with
        /// ID_SOLUZIONE = 7 and rows tagged 3, 7 and 9 in a table, only the rows tagged 7 remain.
        /// Rows whose ID_SOLUZIONE is NULL also stay, because NULL &lt;&gt; 7 is not true in SQL.
        /// </summary>
        public static bool EliminaTutteSOLUZIONI(int ID_SOLUZIONE, OleDbConnection miaConn)
        {

            // A new OleDbCommand is bound to miaConn for each table and assigned here, so this
            // variable only ever refers to the command for the table currently being purged.
            OleDbCommand oleComm;
            OleDbDataAdapter adattatore;
            DataSet ds = new DataSet();

            // Holds the text of the current statement. It is cleared and rebuilt before each
            // command, so no text from the previous table can leak into the next one.
            string Q;
            // Starts as false so the method reports failure unless control reaches the last line
            // of the try block.
            bool result = false;
            try
            {


                // Every block that follows repeats the same three steps for one table: clear Q,
                // append the DELETE text with the id, and run it with ExecuteNonQuery before
                // moving on to the next table.
                Q = "";
                // With ID_SOLUZIONE = 12, this yields DELETE * FROM [EXPANSIONPRG] WHERE
                // [ID_SOLUZIONE]<>12. The DELETE * form is Access SQL syntax, and the square
                // brackets let each table and column name be used exactly as written.
                Q = Q + "DELETE * FROM [EXPANSIONPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                // ExecuteNonQuery requires miaConn to be open. On a closed connection it throws
                // InvalidOperationException, which the catch below handles, so a closed connection
                // fails at this first table before any row has been deleted.
                oleComm.ExecuteNonQuery();                

                Q = "";
                Q = Q + "DELETE * FROM [TERMINALICFG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                // From the second statement on, a failure leaves the tables handled before it
                // already purged. The method starts no transaction of its own, so it does not
                // restore those rows before returning false.
                oleComm.ExecuteNonQuery();
                
                Q = "";
                Q = Q + "DELETE * FROM [NEWIOPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [AUX_AUDIO_INPUTS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [THRESHOLD] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [DAYLIGHTSAVING] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MODBUSADD_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // Tables with the _IAS suffix are cleared by their own statements, separate from
                // the tables of the same base name further down (CODE is handled much later).
                // Removing a name from this list would leave that table holding rows of other
                // solutions while the rest are emptied of them.
                Q = Q + "DELETE * FROM [CODE_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LOGGERELEMENT_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [ACTION_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();


                Q = "";
                Q = Q + "DELETE * FROM [AUDIO_SECTOR] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [AUDIO_FILE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [SD_AUDIO_FILE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [AUDIO_ZONE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CANSTATUS_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                // Each statement depends only on the id and the table name, not on the outcome of
                // the statements before it. Reordering blocks therefore changes only which tables
                // are already purged when a later statement throws.
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [GRUPPO_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [GROUPLIST_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [EQUATION_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [EQUATIONITEM_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MAN_EMERGPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MODULES_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [PAGER] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [PAGER_KEYS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // The provider resolves every table name when the statement runs. If a listed
                // table is absent from the database file, the error is raised at that statement,
                // so every table named in this method must exist in each database it is run
                // against.
                Q = Q + "DELETE * FROM [PANEL_FPAMIAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [PERIODICACTION_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [TIMER_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [IFAMAMP] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [RISE_IFAMFFT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [IFAMFFT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();


                Q = "";
                Q = Q + "DELETE * FROM [IFAMIDANET] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [NODECFG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [IFAMEVAC] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [AUDIO_INPUTS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [COMP_MESSAGE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [AUDIO_SOURCES] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LOGICAL_AUDIO_SOURCES] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [FLASHMEXPRIORITY] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [SDMEXPRIORITY] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // The same column name is used as the filter for every table, so each listed table
                // must have an ID_SOLUZIONE column. If it does not, the provider raises an error
                // at that statement and every table after it is left unpurged.
                Q = Q + "DELETE * FROM [NETWORKPRG_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CUSTOMBITMAP_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CUSTOMBUTTON_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();


                Q = "";
                Q = Q + "DELETE * FROM [CUSTOMLABEL_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [IMGPANEL_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MYGROUPLIST_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MYGROUPLIST_ITEM_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // FIRMAROM_IAS is cleared here, and the FIRMAROM table is cleared by its own
                // statement further down. The two are handled independently.
                Q = Q + "DELETE * FROM [FIRMAROM_IAS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [INIMEVACPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CLOUD] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CCCOMMODULEPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CCCOMLOCALPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [SMART485IN] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [DIALER_CONTACT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // LANMAP, LANMAP_OBJECT and LANMAP_IMAGE are purged in that order, one statement
                // each. Only the ID_SOLUZIONE filter is applied, and no link between these tables
                // is followed.
                Q = Q + "DELETE * FROM [LANMAP] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LANMAP_OBJECT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LANMAP_IMAGE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // MIMIC, MIMIC_IN and MIMIC_OUT are each filtered on ID_SOLUZIONE alone. A row in
                // any of them that belongs to the kept solution stays, whatever it refers to
                // elsewhere.
                Q = Q + "DELETE * FROM [MIMIC] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MIMIC_IN] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MIMIC_OUT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [DIALERSMS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [DIALERVOICEMSG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MODBUSADD] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [WALKTEST] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [EVACZONE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [BACNET] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [FIRMAROM] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [PRINTERFILTERACCEPTEVENT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [TELECAMEREONVIF] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [SNAPSHOTINFO] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MAPROW] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // IMGPANEL_IAS was cleared earlier; this handles IMGPANEL. A failure between the
                // two statements leaves one purged and the other not.
                Q = Q + "DELETE * FROM [IMGPANEL] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [ADDRESSBOOK] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LAN] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [REMOTELANACTION] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();


                Q = "";
                // ACTION is handled here, separately from ACTION_IAS near the top. The same
                // applies to PERIODICACTION just below and PERIODICACTION_IAS earlier.
                Q = Q + "DELETE * FROM [ACTION] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [PERIODICACTION] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CANALENODO] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CANSTATUS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CLUSTER] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CLUSTERPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CMDSMS] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CODE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [COMMONLINE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CUSTOMBITMAP] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CUSTOMBUTTON] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [CUSTOMLABEL] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // Rows are matched on ID_SOLUZIONE only. Rows of the kept solution are left
                // unchanged in every table regardless of their other columns, and a second call
                // with the same id finds nothing more to delete and still returns true.
                Q = Q + "DELETE * FROM [DEVICE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [DIALER] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [EQUATION] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [EQUATIONITEM] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [EXTIN] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();


                Q = "";
                Q = Q + "DELETE * FROM [EXTINGUISHMODULE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [EXTOUT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [FESTIVE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [FILTERACCEPTEVENT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // GROUP is an SQL keyword. The square brackets are what let it be used as a table
                // name here; without them the statement would not parse.
                Q = Q + "DELETE * FROM [GROUP] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [GROUPLIST] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [GROUPMATRIX] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [HORNET] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [IO16MODULE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LED] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LEDMODULE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LOGGERELEMENT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LOOP] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [LOOPMODULE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // MODULES is cleared here, independently of MODULES_IAS, which was cleared near
                // the top of the sequence.
                Q = Q + "DELETE * FROM [MODULES] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MYGROUPLIST] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [MYGROUPLIST_ITEM] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [NACMODULE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [NETWORKPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [PANELPRG] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [POINTTOEXT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [POINTTOZONEEXT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();


                Q = "";
                Q = Q + "DELETE * FROM [PSUMODULE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [RELEMODULE] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [REMOTECALLACTION] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [REMOTENUMTEL] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [REPEATER] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // The solution table itself is purged here rather than last, and four more tables
                // follow it. If one of those four fails, SOLUZIONI already holds only the kept
                // solution, while TIMER, TRIGGER, ZONA or ZONETOEXT may still contain rows tagged
                // with the removed ids.
                Q = Q + "DELETE * FROM [SOLUZIONI] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [TIMER] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                // TRIGGER is also an SQL keyword, and the square brackets are needed for it to be
                // read as a table name.
                Q = Q + "DELETE * FROM [TRIGGER] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();

                Q = "";
                Q = Q + "DELETE * FROM [ZONA] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();
                
                Q = "";
                // Last of the 122 statements. Once this returns, every listed table holds only
                // rows tagged with the kept id or with NULL in ID_SOLUZIONE.
                Q = Q + "DELETE * FROM [ZONETOEXT] WHERE [ID_SOLUZIONE]<>" + ID_SOLUZIONE.ToString();
                oleComm = new OleDbCommand(Q, miaConn);
                oleComm.ExecuteNonQuery();


                // Reached only when all statements ran without an exception, so true here means
                // every listed table was processed in full.
                result = true;
            }
            catch (Exception exc)
            {
                // Any exception from building or running a statement ends up here. The message box
                // waits for the user to close it, and the exception is not rethrown, so the caller
                // learns of the failure only through the false return value and cannot tell which
                // table was reached.
                MessageBox.Show(exc.Message);
                // Keeps the failure result explicit: result can only become true on the final line
                // of the try block, so any path through the catch returns false.
                result = false;
            }
            // Single exit point for both the success and failure paths. The connection is returned
            // to the caller in whatever open state it was in.
            return result;
        }


    }
}
