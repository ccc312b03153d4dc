/*
 * Removes one panel project from an OLE DB database by running a fixed sequence of single-table
 * DELETE statements, each filtered on the project's ID_SOLUZIONE, over a connection the caller
 * supplies. The static EliminaSOLUZIONE builds each statement by concatenating text, runs it with
 * ExecuteNonQuery and moves straight on, so the order of the blocks is the order in which rows
 * disappear. The _IAS and add-on tables go first. The core tables follow, largely in alphabetical
 * order, with the SOLUZIONI row removed at its alphabetical place rather than last. Any exception
 * stops the sequence, is shown in a message box and becomes a false result; finishing every
 * statement gives true.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace PanelAnchise
{
    partial class Database
    {
        #region METODI_MANIPOLAZIONE_SOLUZIONE_PANNELLO

        
        /// <summary>
        /// Funzione di cancellazione di una soluzione di pannello dal database
        /// Dovrebbe eliminare tutte le tabelle interessate partendo da quelle che non si possono cancellare per le relazioni
        /// </summary>
        /// <returns></returns>
        //******************************************************************************************************
        public static bool EliminaSOLUZIONE(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, OleDbConnection miaConn)
        //******************************************************************************************************
        {
            // These locals, together with ERRORI, are declared here and the deletes never read
            // them.
            DataSet AppoggioDataSet = new DataSet();
            OleDbDataAdapter AppoggioAdapter;

            // This string is the only value carried from block to block. Each OleDbCommand lives
            // in its own local, so deleting or editing one block leaves the text and command of
            // every other block untouched.
            string MIA_QUERY;
            bool ERRORI = false;

            // Each DELETE runs as its own command with no shared transaction. If one statement
            // fails, the deletes already run stay done and the later ones never run, so the
            // project can be left partly removed. A retry with the same ID is harmless, because
            // tables already emptied just match zero rows.
            try
            {
                //cancello le tabelle che hanno dipendenze
                MIA_QUERY = "";

                //cerco prima le tabelle senza dipendenze

                MIA_QUERY = MIA_QUERY + "DELETE * FROM [ONTRUIMINGALARMPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                // ExecuteNonQuery returns the number of rows removed, and that count is ignored. A
                // table with no rows for this project returns 0 without an exception. An ID that
                // matches nothing therefore still makes the method return true.
                OleDbCommand AppoggioCancellaRelazioni = new OleDbCommand(MIA_QUERY, miaConn);
                // ExecuteNonQuery needs miaConn to be open already. On a closed connection it
                // throws InvalidOperationException, which the catch turns into a message and a
                // false result before any row is removed. The method neither opens nor closes
                // miaConn, so the connection is left in whatever state the caller gave it.
                AppoggioCancellaRelazioni.ExecuteNonQuery();


                // Every block resets MIA_QUERY to an empty string before concatenating, so each
                // command carries exactly one statement. If a reset is dropped, the next command
                // receives two statements joined together, which the Access engine does not run as
                // a batch.
                MIA_QUERY = "";
                // Worked example: with ID_SOLUZIONE = 42 this builds DELETE * FROM [BESS] WHERE
                // [ID_SOLUZIONE]=42. The value is an int, so only digits follow the equals sign,
                // with a leading minus for a negative ID. No check rejects 0 or -1; they are sent
                // as written and simply match whatever rows hold that value.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [BESS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                // The Transaction property is never set on these commands. If the caller has begun
                // an OleDbTransaction on miaConn, ADO.NET makes this first ExecuteNonQuery throw,
                // so the method returns false before any row has been removed.
                OleDbCommand AppoggioCancellaRelazioni5 = new OleDbCommand(MIA_QUERY, miaConn);
                // The WHERE clause tests for equality, and a Null never equals a number. Rows
                // whose ID_SOLUZIONE is Null are therefore left in place by this statement and by
                // every other DELETE in the method.
                AppoggioCancellaRelazioni5.ExecuteNonQuery();

                MIA_QUERY = "";
                // Every table named in this method must exist in the database file. A missing
                // table makes the Access engine raise an error on its statement, and the sequence
                // ends at that block.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EXPANSIONPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni6 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni6.ExecuteNonQuery();
                
                MIA_QUERY = "";
                // Every table also needs an ID_SOLUZIONE column. The Access engine reads an
                // unknown column name as a parameter and fails with a missing-parameter error,
                // which stops the sequence here just as a missing table would.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [TERMINALICFG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni7 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni7.ExecuteNonQuery();

                MIA_QUERY = "";
                // Adding a table means copying a whole block: the reset, the DELETE with the table
                // name in brackets, a command under a new local name and its ExecuteNonQuery.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [NEWIOPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni8 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni8.ExecuteNonQuery();
                
                MIA_QUERY = "";
                // AUX_AUDIO_INPUTS is a separate table from AUDIO_INPUTS, which is cleared much
                // further down after the IFAM tables. Each of the two needs its own statement.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [AUX_AUDIO_INPUTS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni51 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni51.ExecuteNonQuery();
                
                MIA_QUERY = "";
                // MODBUSADD_IAS has a counterpart, MODBUSADD, that is cleared much later, just
                // after the dialer message tables. Removing either block leaves that table's rows
                // for the deleted ID.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MODBUSADD_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni52 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni52.ExecuteNonQuery();

                MIA_QUERY = "";
                // CODE_IAS is cleared here. The table CODE, without the suffix, is cleared in the
                // alphabetical run near the end, between CMDSMS and COMMONLINE.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CODE_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni53 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni53.ExecuteNonQuery();

                MIA_QUERY = "";
                // LOGGERELEMENT_IAS pairs with LOGGERELEMENT, which is cleared later between
                // LEDMODULE and LOOP.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LOGGERELEMENT_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni54 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni54.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [ACTION_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni55 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni55.ExecuteNonQuery();

                MIA_QUERY = "";
                // AUDIO_SECTOR, AUDIO_FILE, SD_AUDIO_FILE and AUDIO_ZONE run back to back. The
                // other audio tables (AUDIO_INPUTS, AUDIO_SOURCES and LOGICAL_AUDIO_SOURCES) come
                // after the IFAM group.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [AUDIO_SECTOR] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni56 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni56.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [AUDIO_FILE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni57 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni57.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [SD_AUDIO_FILE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni58 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni58.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [AUDIO_ZONE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni59 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni59.ExecuteNonQuery();

                MIA_QUERY = "";
                // CANSTATUS_IAS pairs with CANSTATUS, which is cleared right after CANALENODO at
                // the start of the alphabetical run.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CANSTATUS_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni12 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni12.ExecuteNonQuery();


                MIA_QUERY = "";
                // The _IAS group table is named GRUPPO_IAS, not GROUP_IAS. A search for GROUP
                // names finds GROUP, GROUPLIST, GROUPMATRIX and GROUPLIST_IAS but misses this one.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [GRUPPO_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni13 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni13.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [GROUPLIST_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni14 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni14.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EQUATION_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni15 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni15.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EQUATIONITEM_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni16 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni16.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MAN_EMERGPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni17 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni17.ExecuteNonQuery();


                MIA_QUERY = "";
                // MODULES_IAS pairs with MODULES, which is cleared after LOOP and LOOPMODULE near
                // the end.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MODULES_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni18 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni18.ExecuteNonQuery();


                MIA_QUERY = "";
                // PAGER is cleared before PAGER_KEYS. If an enforced relation required the key
                // rows to go first, this statement would be the one to throw and stop the
                // sequence.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PAGER] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni19 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni19.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PAGER_KEYS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni20 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni20.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PANEL_FPAMIAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni21 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni21.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PERIODICACTION_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni22 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni22.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [TIMER_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni23 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni23.ExecuteNonQuery();


                MIA_QUERY = "";
                // IFAMAMP, RISE_IFAMFFT, IFAMFFT, IFAMIDANET and IFAMEVAC are cleared as one
                // group, with NODECFG placed between the last two.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [IFAMAMP] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni24 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni24.ExecuteNonQuery();


                // RISE_IFAMFFT is cleared before IFAMFFT. If rows of the first refer to the
                // second, this order lets the IFAMFFT delete succeed.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [RISE_IFAMFFT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni25 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni25.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [IFAMFFT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni26 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni26.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [IFAMIDANET] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni27 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni27.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [NODECFG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni28 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni28.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [IFAMEVAC] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni29 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni29.ExecuteNonQuery();


                MIA_QUERY = "";
                // AUDIO_INPUTS is cleared here, apart from AUX_AUDIO_INPUTS near the top.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [AUDIO_INPUTS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni30 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni30.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [COMP_MESSAGE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni31 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni31.ExecuteNonQuery();


                // AUDIO_SOURCES and LOGICAL_AUDIO_SOURCES are cleared in this order, one statement
                // each.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [AUDIO_SOURCES] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni32 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni32.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LOGICAL_AUDIO_SOURCES] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni33 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni33.ExecuteNonQuery();


                // The two message priority tables, FLASHMEXPRIORITY and SDMEXPRIORITY, are cleared
                // one after the other.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [FLASHMEXPRIORITY] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni34 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni34.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [SDMEXPRIORITY] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni35 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni35.ExecuteNonQuery();


                MIA_QUERY = "";
                // NETWORKPRG_IAS pairs with NETWORKPRG, which is cleared later between THRESHOLD
                // and PANELPRG.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [NETWORKPRG_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni36 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni36.ExecuteNonQuery();


                MIA_QUERY = "";
                // CUSTOMBITMAP_IAS, CUSTOMBUTTON_IAS and CUSTOMLABEL_IAS run in this order. Their
                // counterparts without the suffix run in the same order later, right after
                // COMMONLINE.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CUSTOMBITMAP_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni37 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni37.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CUSTOMBUTTON_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni38 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni38.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CUSTOMLABEL_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni39 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni39.ExecuteNonQuery();


                MIA_QUERY = "";
                // IMGPANEL_IAS pairs with IMGPANEL, which is cleared after MAPROW in the group
                // that comes before the alphabetical run.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [IMGPANEL_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni40 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni40.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MYGROUPLIST_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni41 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni41.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MYGROUPLIST_ITEM_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni42 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni42.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [FIRMAROM_IAS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni43 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni43.ExecuteNonQuery();



                MIA_QUERY = "";
                // INIMEVACPRG is cleared here, separately from IFAMEVAC above and EVACZONE below.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [INIMEVACPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni60 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni60.ExecuteNonQuery();

                MIA_QUERY = "";
                // Project rows for CLOUD, the CCCOM tables, SMART485IN and the dialer contacts are
                // removed here. They sit in the same ordered sequence as the rest, so moving a
                // block changes which deletes are already applied if an earlier one throws.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CLOUD] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                // Two name prefixes for the commands coexist, AppoggioCancellaRelazioniN and
                // CancellaRelazioniN, and their numbers do not follow table order. All these
                // locals share one scope, so a copied block needs a name not used anywhere else in
                // the method, or it will not compile.
                OleDbCommand CancellaRelazioni60 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni60.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CCCOMMODULEPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni61 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni61.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CCCOMLOCALPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();

                OleDbCommand CancellaRelazioni62 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni62.ExecuteNonQuery();
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [SMART485IN] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni63 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni63.ExecuteNonQuery();

                MIA_QUERY = "";
                // The dialer rows are spread over four blocks. DIALER_CONTACT is cleared here,
                // DIALERSMS and DIALERVOICEMSG a little further on, and DIALER itself after DEVICE
                // in the alphabetical run.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [DIALER_CONTACT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni64 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni64.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LANMAP] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni65 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni65.ExecuteNonQuery();

                // LANMAP is cleared before LANMAP_OBJECT and LANMAP_IMAGE. If an enforced relation
                // makes those two depend on LANMAP, the LANMAP delete throws and the sequence
                // stops there.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LANMAP_OBJECT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni66 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni66.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LANMAP_IMAGE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni67 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni67.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MIMIC] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni68 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni68.ExecuteNonQuery();

                // MIMIC is cleared before MIMIC_IN and MIMIC_OUT, in the same parent-first order
                // as LANMAP above.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MIMIC_IN] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni69 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni69.ExecuteNonQuery();

                MIA_QUERY = "";
                // MIMIC_OUT closes the MIMIC group; the dialer message tables follow.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MIMIC_OUT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni70 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni70.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [DIALERSMS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni71 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni71.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [DIALERVOICEMSG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni72 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni72.ExecuteNonQuery();

                MIA_QUERY = "";
                // MODBUSADD is cleared here, long after its counterpart MODBUSADD_IAS near the
                // top.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MODBUSADD] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni73 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni73.ExecuteNonQuery();

                MIA_QUERY = "";
                // WALKTEST and DEVICETEST are cleared in this middle group. DEVICE itself is
                // cleared much later, so DEVICETEST rows are gone before the DEVICE rows.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [WALKTEST] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni74 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni74.ExecuteNonQuery();

                MIA_QUERY = "";
                // EVACZONE is a separate table from ZONA, AUDIO_ZONE and ZONETOEXT. Each of these
                // has its own statement.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EVACZONE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni75 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni75.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [BACNET] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni76 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni76.ExecuteNonQuery();

                MIA_QUERY = "";
                // DAYLIGHTSAVING is cleared here, while FESTIVE comes later in the alphabetical
                // run.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [DAYLIGHTSAVING] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni77 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni77.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [DEVICETEST] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni78 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni78.ExecuteNonQuery();

                // FIRMAROM is cleared here, while FIRMAROM_IAS was cleared earlier. Both must be
                // removed for the project to leave no rows behind.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [FIRMAROM] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni79 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni79.ExecuteNonQuery();

                MIA_QUERY = "";
                // PRINTERFILTERACCEPTEVENT pairs by name with FILTERACCEPTEVENT, which is cleared
                // after FESTIVE. The two are separate tables.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PRINTERFILTERACCEPTEVENT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni80 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni80.ExecuteNonQuery();

                MIA_QUERY = "";
                // TELECAMEREONVIF is cleared just before SNAPSHOTINFO, with nothing else in
                // between.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [TELECAMEREONVIF] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni81 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni81.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [SNAPSHOTINFO] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni82 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni82.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MAPROW] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni8 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni8.ExecuteNonQuery();


                MIA_QUERY = "";
                // IMGPANEL pairs with IMGPANEL_IAS, which was cleared in the _IAS group.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [IMGPANEL] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni1 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni1.ExecuteNonQuery();



                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [ADDRESSBOOK] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni2 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni2.ExecuteNonQuery();



                MIA_QUERY = "";
                // LAN comes after LANMAP and its two tables, and just before REMOTELANACTION.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LAN] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni5 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni5.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [REMOTELANACTION] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni6 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni6.ExecuteNonQuery();


                // ACTION is cleared after REMOTELANACTION and before PERIODICACTION. The _IAS
                // counterparts ACTION_IAS and PERIODICACTION_IAS were cleared much earlier in the
                // sequence.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [ACTION] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni7 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni7.ExecuteNonQuery();



                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PERIODICACTION] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni10 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni10.ExecuteNonQuery();



                // This statement is split across two lines but builds the same single DELETE as
                // the others.
                MIA_QUERY = "";
                // From CANALENODO down to ZONETOEXT the tables are taken in alphabetical order,
                // with one exception, THRESHOLD. This run follows name order rather than any order
                // set out in the code.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CANALENODO] WHERE [ID_SOLUZIONE]=" + 
                    ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni11 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni11.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CANSTATUS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni12 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni12.ExecuteNonQuery();


                MIA_QUERY = "";
                // CLUSTER is cleared before CLUSTERPRG simply because of name order.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CLUSTER] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni13 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni13.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CLUSTERPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni14 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni14.ExecuteNonQuery();


                MIA_QUERY = "";
                // CMDSMS has its own statement, separate from the dialer tables.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CMDSMS] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni15 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni15.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CODE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni16 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni16.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [COMMONLINE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni17 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni17.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CUSTOMBITMAP] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni18 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni18.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CUSTOMBUTTON] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni19 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni19.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [CUSTOMLABEL] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni20 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni20.ExecuteNonQuery();



                MIA_QUERY = "";
                // DEVICE is cleared here, well after DEVICETEST.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [DEVICE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni23 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni23.ExecuteNonQuery();


                MIA_QUERY = "";
                // DIALER is the last dialer table cleared; its related tables were all removed
                // earlier.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [DIALER] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni24 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni24.ExecuteNonQuery();


                // EQUATION is cleared before EQUATIONITEM, the same order used for EQUATION_IAS
                // and EQUATIONITEM_IAS. With a relation between them enforced, the parent delete
                // here would throw and stop the sequence.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EQUATION] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni25 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni25.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EQUATIONITEM] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni26 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni26.ExecuteNonQuery();


                MIA_QUERY = "";
                // EXTIN, EXTINGUISHMODULE and EXTOUT run in name order. POINTTOEXT, POINTTOZONEEXT
                // and ZONETOEXT, which also carry EXT in their names, come later.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EXTIN] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni27 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni27.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EXTINGUISHMODULE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni28 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni28.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [EXTOUT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni29 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni29.ExecuteNonQuery();


                MIA_QUERY = "";
                // FESTIVE has its own statement, separate from DAYLIGHTSAVING above.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [FESTIVE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni30 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni30.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [FILTERACCEPTEVENT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni31 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni31.ExecuteNonQuery();


                // GROUP is a reserved word in SQL, so the square brackets around the table name
                // are required here. The other names are bracketed the same way for consistency.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [GROUP] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni32 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni32.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [GROUPLIST] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni33 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni33.ExecuteNonQuery();


                MIA_QUERY = "";
                // GROUPMATRIX ends the GROUP tables, after GROUP and GROUPLIST.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [GROUPMATRIX] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni34 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni34.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [HORNET] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni35 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni35.ExecuteNonQuery();


                MIA_QUERY = "";
                // The module tables are spread by name: IO16MODULE here, then LEDMODULE,
                // LOOPMODULE, NACMODULE, PSUMODULE and RELEMODULE, with EXTINGUISHMODULE earlier.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [IO16MODULE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni36 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni36.ExecuteNonQuery();


                MIA_QUERY = "";
                // LED is cleared before LEDMODULE, again because of name order.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LED] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni37 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni37.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LEDMODULE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni38 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni38.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LOGGERELEMENT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni39 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni39.ExecuteNonQuery();


                // LOOP is cleared before LOOPMODULE and MODULES, in the same order as the device
                // tables above. Any relation enforced between these tables decides whether this
                // order completes.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LOOP] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni40 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni40.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [LOOPMODULE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni41 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni41.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MODULES] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni42 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni42.ExecuteNonQuery();


                // MYGROUPLIST is cleared before MYGROUPLIST_ITEM, in the same order as the _IAS
                // pair above.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MYGROUPLIST] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni43 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni43.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [MYGROUPLIST_ITEM] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni44 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni44.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [NACMODULE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni45 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni45.ExecuteNonQuery();


                MIA_QUERY = "";
                // THRESHOLD is the one name out of alphabetical order in this run, sitting between
                // NACMODULE and NETWORKPRG. Moving it only changes which tables are already
                // cleared if a statement throws.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [THRESHOLD] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni46 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni46.ExecuteNonQuery();


                MIA_QUERY = "";
                // NETWORKPRG pairs with NETWORKPRG_IAS, cleared in the _IAS group.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [NETWORKPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni47 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni47.ExecuteNonQuery();


                MIA_QUERY = "";
                // PANELPRG has its own statement. PANEL_FPAMIAS, cleared near the top, is a
                // separate table.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PANELPRG] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni48 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni48.ExecuteNonQuery();


                MIA_QUERY = "";
                // POINTTOEXT and POINTTOZONEEXT run back to back; ZONETOEXT is the last statement
                // of all.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [POINTTOEXT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni49 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni49.ExecuteNonQuery();


                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [POINTTOZONEEXT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand CancellaRelazioni50 = new OleDbCommand(MIA_QUERY, miaConn);
                CancellaRelazioni50.ExecuteNonQuery();


                // The deletes from PSUMODULE to REPEATER are the last project tables cleared
                // before the SOLUZIONI row.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [PSUMODULE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni1 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni1.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [RELEMODULE] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni2 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni2.ExecuteNonQuery();

                MIA_QUERY = "";
                // REMOTECALLACTION and REMOTENUMTEL come in name order, followed by REPEATER.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [REMOTECALLACTION] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni3 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni3.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [REMOTENUMTEL] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni4 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni4.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [REPEATER] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni44 = new OleDbCommand(MIA_QUERY, miaConn);
                AppoggioCancellaRelazioni44.ExecuteNonQuery();

                //cerco tabelle madre
                MIA_QUERY = "";
                // This removes the project row itself. Any table added to the project schema needs
                // its DELETE placed in this method, or its rows for the deleted ID stay in the
                // database.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [SOLUZIONI] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni45 = new OleDbCommand(MIA_QUERY, miaConn);
                // If this statement throws, the project row stays and TIMER, TRIGGER, ZONA and
                // ZONETOEXT are never reached. If one of the four after it throws, the project row
                // is already gone while the later tables still keep rows with its ID.
                AppoggioCancellaRelazioni45.ExecuteNonQuery();

                MIA_QUERY = "";
                // Runs after the project row is deleted, unlike TIMER_IAS, which is cleared
                // earlier in the sequence.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [TIMER] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni46 = new OleDbCommand(MIA_QUERY, miaConn);
                // TIMER follows SOLUZIONI because S comes before T in the alphabetical run.
                AppoggioCancellaRelazioni46.ExecuteNonQuery();

                // TRIGGER is also a reserved word, so its brackets must stay.
                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [TRIGGER] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni9 = new OleDbCommand(MIA_QUERY, miaConn);
                // TRIGGER is cleared between TIMER and ZONA, in name order.
                AppoggioCancellaRelazioni9.ExecuteNonQuery();

                MIA_QUERY = "";
                // ZONA and ZONETOEXT are cleared last, after both the project row and TRIGGER.
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [ZONA] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni10 = new OleDbCommand(MIA_QUERY, miaConn);
                // ZONA is cleared here, apart from EVACZONE and AUDIO_ZONE, which were cleared
                // earlier.
                AppoggioCancellaRelazioni10.ExecuteNonQuery();

                MIA_QUERY = "";
                MIA_QUERY = MIA_QUERY + "DELETE * FROM [ZONETOEXT] WHERE [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                OleDbCommand AppoggioCancellaRelazioni47 = new OleDbCommand(MIA_QUERY, miaConn);
                // ZONETOEXT is the last statement. Once it completes, control reaches the return
                // true with every table processed.
                AppoggioCancellaRelazioni47.ExecuteNonQuery();
                // Reached only when every statement above completed without an exception, whether
                // or not any rows were matched.
                return true;


            }
            catch (Exception EX)
            {
                // Only the exception text is shown, with no table name. The table that failed is
                // identified by the message from the database engine alone.
                MessageBox.Show(EX.Message);
                // A false result does not mean nothing was deleted. Every statement before the
                // failing one has already been applied.
                return false;
            }

        }

        #endregion
    }
}
