/*
 * Reads rows of the LISTACONTROLLOINIZIALE_B table through an OleDb connection supplied by the
 * caller. Every query is filtered by the solution id in RamGlobale.Soluzione plus a cluster id and
 * a node id. Two methods hand back a filled DataSet whose table is named "Tabella": one with every
 * column, one with only the header columns. The third method also filters by list id and copies
 * each column of the matching rows into the node's ListaControlloInizialeBPrg structure in
 * RamGlobale, returning only a success flag. Any exception is shown in a MessageBox rather than
 * rethrown, so callers learn of failures only through the return value.
 */
using System;

using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {


        /// <summary>
        /// Returns every column of the rows for the current solution, cluster and node, in a table
        /// named "Tabella". RamGlobale is only read here: it supplies ID_SOLUZIONE. The connection
        /// belongs to the caller and is not closed by this method.
        /// </summary>
        public static System.Data.DataSet LoadLISTACONTROLLOINIZIALE_B_DATASET(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // This first instance is replaced by the named DataSet below; the catch block returns
            // whichever instance miodataset holds when the exception happens.
            System.Data.DataSet miodataset = new System.Data.DataSet();
            string strsql;

            //**************************************
            //
            //
            //  CARICAMENTO TABELLE DA DATABASE
            //
            //**************************************

            try
            {

                // The DataSet and the table that Fill creates are both named "Tabella", and
                // callers look the table up by that name.
                miodataset = new System.Data.DataSet("Tabella");




                strsql = "";


                // With ID_SOLUZIONE=3, ID_CLUSTER=1 and ID_NODO=2 the text becomes "SELECT * FROM
                // LISTACONTROLLOINIZIALE_B  WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=1 AND ID_NODO=2".
                // The trailing and leading spaces give a harmless double space. Each value is an
                // Int32 rendered by ToString, so it enters the query as a numeric literal.
                strsql = strsql + "SELECT * FROM LISTACONTROLLOINIZIALE_B ";

                strsql = strsql + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strsql = strsql + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strsql = strsql + " AND ID_NODO=" + ID_NODO.ToString();




                //------------------------
                //esegue query
                //------------------------

                OleDbCommand cmd = new OleDbCommand(strsql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(da);

                // DataAdapter.Fill opens the connection if it is closed and closes it again
                // afterwards; if the caller already opened it, it is left open. With no matching
                // rows the table is still created, with its columns and zero rows.
                da.Fill(miodataset, "Tabella");


                //------------------------------------------
                //chiude oggetti
                //------------------------------------------

                da = null;
                // Clearing these locals only drops the references; neither object is disposed
                // here, and the connection stays with the caller.
                cmd = null;

                builder = null;

                // On success the caller gets the filled DataSet and is responsible for it from
                // here on.
                return miodataset;


            }//try

            catch (Exception ex)
            {

                // The error is only displayed. The DataSet is still returned, so on failure the
                // caller receives a non-null DataSet whose "Tabella" table may be missing or
                // incomplete, and must check for that itself.
                MessageBox.Show(ex.Message);
                return miodataset;

            }

        }




        /// <summary>
        /// Loads one list, selected by ID_LISTA, into
        /// RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg and returns
        /// true when every row was copied. The ref parameter lets these writes reach the caller's
        /// variable even if the structure is a value type. ID_CLUSTER and ID_NODO also serve as
        /// array indexes, so an index outside LanCluster or Nodo throws inside the try and the
        /// method returns false.
        /// </summary>
        public static Boolean LoadLISTACONTROLLOINIZIALE_B(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, Int32 ID_LISTA, OleDbConnection miaConn)
        {
            System.Data.DataSet miodataset = new System.Data.DataSet();
            string strsql;

            // Stays false unless the try block runs to its end, so any exception yields false.
            Boolean ok = false;

            //**************************************
            //
            //
            //  CARICAMENTO TABELLE DA DATABASE
            //
            //**************************************

            try
            {

                miodataset = new System.Data.DataSet("Tabella");




                strsql = "";


                // Same filter as the full-table query plus ID_LISTA. For example, list 5 on
                // cluster 1, node 2 ends with "AND ID_NODO=2 AND ID_LISTA=5".
                strsql = strsql + "SELECT * FROM LISTACONTROLLOINIZIALE_B ";
                strsql = strsql + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strsql = strsql + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strsql = strsql + " AND ID_NODO=" + ID_NODO.ToString();
                strsql = strsql + " AND ID_LISTA=" + ID_LISTA.ToString();


                //------------------------
                //esegue query
                //------------------------

                OleDbCommand cmd = new OleDbCommand(strsql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(da);

                // Only the rows of the requested list land in "Tabella"; the loop below reads them
                // by column name, so a renamed column throws an ArgumentException and the method
                // returns false.
                da.Fill(miodataset, "Tabella");

                //---------------------------------------
                //------ carica le linee di interesse
                //-- la gestione delle stesse modifica quanto presente nella ram


                Int32 x = 0;
                // Every row writes into the same single ListaControlloInizialeBPrg, so when
                // several rows match, the values of the last row read win. With no rows the
                // structure in RAM is left untouched and the method still returns true.
                for (Int32 i = 0; i < miodataset.Tables["Tabella"].Rows.Count; i++)
                {

                    x = System.Convert.ToInt32(miodataset.Tables["Tabella"].Rows[i]["ID_LISTA"].ToString());

                    // Each numeric field is read as text and then parsed. A NULL column gives an
                    // empty string, which makes Convert.ToByte throw FormatException. A value
                    // above 255 or below 0 throws OverflowException. Either way the fields already
                    // assigned from this row keep their new values while the rest keep their old
                    // ones.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.presente = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["PRESENTE"].ToString());
                    
                    // DATADA, DATAA and later DATAINTERVENTO are parsed as UInt32, so a negative
                    // or non-integer value in these columns throws and ends the load with false.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.DataDa = System.Convert.ToUInt32(miodataset.Tables["Tabella"].Rows[i]["DATADA"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.DataA = System.Convert.ToUInt32(miodataset.Tables["Tabella"].Rows[i]["DATAA"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.TipoVerifica = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["TIPOVERIFICA"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.PaginaA2 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["PAGINAA2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.PaginaA3 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["PAGINAA3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.PaginaA4 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["PAGINAA4"].ToString());
                    // Text columns are copied through ToString, so a NULL becomes an empty string
                    // and these fields are never set to null. CommRag takes its value from the
                    // column COMMREG.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.CommRag = miodataset.Tables["Tabella"].Rows[i]["COMMREG"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.CommIndirizzo = miodataset.Tables["Tabella"].Rows[i]["COMMINDIRIZZO"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.CommUbicazione = miodataset.Tables["Tabella"].Rows[i]["COMMUBICAZIONE"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Collettiva = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["COLLETTIVA"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Indirizzata = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["INDIRIZZATA"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Asd = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["ASD"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Estinzione = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["ESTINZIONE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Civile = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["CIVILE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Industriale = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["INDUSTRIALE"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Rischio = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["RISCHIO"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc1 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["DOC1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc2 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["DOC2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc3 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["DOC3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc4 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["DOC4"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc5 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["DOC5"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc6 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["DOC6"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc1 = miodataset.Tables["Tabella"].Rows[i]["NOMEDOC1"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc2 = miodataset.Tables["Tabella"].Rows[i]["NOMEDOC2"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc3 = miodataset.Tables["Tabella"].Rows[i]["NOMEDOC3"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc4 = miodataset.Tables["Tabella"].Rows[i]["NOMEDOC4"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc5 = miodataset.Tables["Tabella"].Rows[i]["NOMEDOC5"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc6 = miodataset.Tables["Tabella"].Rows[i]["NOMEDOC6"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Difformita = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["DIFFORMITA"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.SoluzioneDiff = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["SOLUZIONEDIFF"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.InfoComm = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["INFOCOMM"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Note1 = miodataset.Tables["Tabella"].Rows[i]["NOTE1"].ToString();

                    // The four verification-group names and the four functions that follow are
                    // copied as text, pairing index 1 with 1 through index 4 with 4.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome1 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICANOME1"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome2 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICANOME2"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome3 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICANOME3"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome4 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICANOME4"].ToString();


                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz1 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICAFUNZ1"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz2 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICAFUNZ2"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz3 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICAFUNZ3"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz4 = miodataset.Tables["Tabella"].Rows[i]["GRUPPOVERIFICAFUNZ4"].ToString();

                    // Parsed the same way as DataDa and DataA, so the same range rules apply.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.DataIntervento = System.Convert.ToUInt32(miodataset.Tables["Tabella"].Rows[i]["DATAINTERVENTO"].ToString());


                    // A2Check1 to A2Check13 are parsed as bytes, one column each, under the same
                    // NULL and range rules as the other byte fields.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check1 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check2 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check3 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check4 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK4"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check5 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK5"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check6 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK6"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check7 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK7"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check8 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK8"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check9 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK9"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check10 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK10"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check11 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK11"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check12 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK12"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check13 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A2CHECK13"].ToString());

                    // Only notes 1-4, 9 and 11-13 are read for the A2 page; A2NoteAzioni fields
                    // with other indexes are not touched by this loop and keep whatever RAM
                    // already held.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni1 = miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI1"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni2 = miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI2"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni3 = miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI3"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni4 = miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI4"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni9= miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI9"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni11= miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI11"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni12= miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI12"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni13= miodataset.Tables["Tabella"].Rows[i]["A2NOTEAZIONI13"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Note = miodataset.Tables["Tabella"].Rows[i]["A2NOTE"].ToString();



                    // A4Check1 to A4Check15 are parsed as bytes, one column each.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check1 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK1"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check2 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK2"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check3 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK3"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check4 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK4"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check5 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK5"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check6 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK6"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check7 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK7"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check8 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK8"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check9 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK9"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check10 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK10"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check11 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK11"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check12 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK12"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check13 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK13"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check14 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK14"].ToString());
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check15 = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4CHECK15"].ToString());

                    // Only notes 1-4 and 7-12 are read for the A4 page; other A4NoteAzioni indexes
                    // in RAM are left as they were.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni1 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI1"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni2 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI2"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni3 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI3"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni4 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI4"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni7 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI7"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni8 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI8"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni9 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI9"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni10 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI10"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni11 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI11"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni12 = miodataset.Tables["Tabella"].Rows[i]["A4NOTEAZIONI12"].ToString();
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Note = miodataset.Tables["Tabella"].Rows[i]["A4NOTE"].ToString();

                    // A4ASDTIME must fit in a byte (0-255), otherwise the conversion throws and
                    // the load returns false.
                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4AsdTime = System.Convert.ToByte(miodataset.Tables["Tabella"].Rows[i]["A4ASDTIME"].ToString());




                }


                //------------------------------------------
                //chiude oggetti
                //------------------------------------------

                da = null;
                cmd = null;

                builder = null;

                // The DataSet is dropped once its values are in RAM; from here on the caller sees
                // the list only through ListaControlloInizialeBPrg.
                miodataset = null;

                // Reached only after every row has been copied without an exception.
                ok = true;


            }//try

            catch (Exception ex)
            {

                // After the message box ok is still false. Any fields assigned before the failing
                // line stay changed in RAM; this method does not restore them.
                MessageBox.Show(ex.Message);

            }


            // The only result is true or false; the loaded data itself is in RamGlobale.
            return ok;

        }


        /// <summary>
        /// Returns only ID_LISTA, DATADA and DATAINTERVENTO for every list of the current solution,
        /// cluster and node. The filter is the same as in the full-table query, but fewer columns
        /// are read. The ID_LISTA values it returns are the ones the single-list loader above
        /// accepts.
        /// </summary>
        public static DataSet LoadLISTACONTROLLOINIZIALE_B_TESTATA(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            System.Data.DataSet miodataset = new System.Data.DataSet();
            string strsql;

            //**************************************
            //
            //
            //  CARICAMENTO TABELLE DA DATABASE
            //
            //**************************************

            try
            {

                miodataset = new System.Data.DataSet("Tabella");




                strsql = "";


                // Only these three columns come back, so a caller reading any other column from
                // this table gets an ArgumentException.
                strsql = strsql + "SELECT ID_LISTA, DATADA, DATAINTERVENTO ";
                strsql = strsql + " FROM LISTACONTROLLOINIZIALE_B ";
                strsql = strsql + " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                strsql = strsql + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                strsql = strsql + " AND ID_NODO=" + ID_NODO.ToString();





                //------------------------
                //esegue query
                //------------------------

                OleDbCommand cmd = new OleDbCommand(strsql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(da);

                // Connection handling is as in the full-table query: Fill opens a closed
                // connection and closes it again, and leaves an open one open.
                da.Fill(miodataset, "Tabella");


                //------------------------------------------
                //chiude oggetti
                //------------------------------------------

                da = null;
                cmd = null;

                builder = null;


                return miodataset;


            }//try

            catch (Exception ex)
            {

                // Unlike the full-table query, this method returns null on failure, so callers
                // must test for null before touching Tables["Tabella"].
                miodataset = null;

                MessageBox.Show(ex.Message);

                // The caller receives null here and the error text only appears in the message
                // box.
                return miodataset;

            }


        }



    }//class
}//namespace
