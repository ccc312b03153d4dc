/*
 * Reads and writes the initial checklist of one node of the current solution in the Access table
 * LISTACONTROLLOINIZIALE through OleDb. LoadLISTACONTROLLOINIZIALE_TESTATA fetches only the header
 * columns of the matching rows. SaveLISTACONTROLLOINIZIALE writes the in-memory checklist held in
 * RamGlobale back as a single row: it either replaces the row with the given list id or takes a
 * new id from GetMaxID. Free text is bound as positional OleDb parameters collected by Parametro
 * while the INSERT text is assembled, and everything else is written into the SQL text itself.
 * Both public methods report errors through a message box and return null or false, so callers
 * learn of a failure only from the return value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Management;
using System.Windows.Forms;


namespace PanelAnchise
{
    partial class Database
    {

        /// <summary>
        /// Loads the header fields (list id, start date and intervention date) of the initial
        /// checklists of one node in the current solution. The result is placed in a table named
        /// "Tabella" inside the returned DataSet. On any error the message is shown to the user and
        /// null is returned, so callers must check for null before reading the tables.
        /// </summary>
        static public DataSet LoadLISTACONTROLLOINIZIALE_TESTATA(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,int ID_CLUSTER,int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();

            string sSql;
            bool Esito = false;

            
            try
            {
                // The DataSet that is returned is this one, named "Tabella", and Fill below adds a
                // table also named "Tabella". Callers therefore read ds.Tables["Tabella"].
                ds = new DataSet("Tabella");
                sSql = "";
                // Each fragment ends with spaces so that the pieces stay separated once joined.
                // For example, solution 3, cluster 1 and node 2 give "SELECT ID_LISTA, DATADA,
                // DATAINTERVENTO  FROM LISTACONTROLLOINIZIALE  WHERE ID_SOLUZIONE=3 AND
                // ID_CLUSTER=1 AND ID_NODO=2".
                sSql = sSql + "SELECT ID_LISTA, DATADA, DATAINTERVENTO  ";
                sSql = sSql + "FROM LISTACONTROLLOINIZIALE  ";
                // The solution id comes from RamGlobale, while the cluster and node come from the
                // arguments. The same three keys are used by SaveLISTACONTROLLOINIZIALE, so a save
                // followed by a load for the same node finds the saved row.
                sSql = sSql + "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                sSql = sSql + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                sSql = sSql + " AND ID_NODO=" + ID_NODO.ToString();

                comando = new OleDbCommand(sSql, miaConn);
                da = new OleDbDataAdapter(comando);
                OleDbCommandBuilder objCommandBuilder = new OleDbCommandBuilder(da);
                // Fill opens and closes the connection itself when it is closed, so the caller may
                // pass either an open or a closed connection.
                da.Fill(ds, "Tabella");
                da = null;
                comando = null;
                
                // A node with no saved checklist still gives a DataSet here, just with no rows.
                // Only an exception leads to the null below.
                return ds;
            }

            catch (Exception e)
            {
                // The user has already been shown e.Message by the time the caller receives null,
                // and the partly filled DataSet is dropped.
                ds = null;
                MessageBox.Show(e.Message);
                return ds;

            }
        }

        /// <summary>
        /// Adds one value to the positional parameter list and returns the "?" placeholder to put
        /// in the SQL text at that point. A null value is stored as an empty string, so text
        /// columns receive "" rather than a database null. The order of calls must follow the order
        /// of the placeholders in the statement.
        /// </summary>
        static private string Parametro(List<object> parametri, object valore)
        {
            // The stored value is always a string, so every bound value reaches OleDb as text. For
            // example, an int 7 is bound as "7", and a null is bound as "".
            parametri.Add(valore == null ? "" : valore.ToString());
            // Only the bare marker is returned, so the caller appends its own separator. In
            // SaveLISTACONTROLLOINIZIALE that is the "," after each field.
            return "?";
        }

        /// <summary>
        /// Saves the initial checklist of one node by deleting and reinserting its row, keyed by
        /// solution, cluster, node and list id. The data comes from the in-memory copy in
        /// RamGlobale, indexed by ID_CLUSTER and ID_NODO, so both must be valid indexes there.
        /// Returns true on success. On any error it shows the message and returns false. The delete
        /// and the insert are not wrapped in a transaction, so a failing insert leaves the old row
        /// already removed.
        /// </summary>
        static public bool SaveLISTACONTROLLOINIZIALE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO,int ID_LISTA, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();

            string sSql;
            bool Esito = false;
            try
            {
                
               
                sSql = "";
                // Holds the list id written into the INSERT below. It is either the caller's
                // ID_LISTA reused after the delete, or the new id from GetMaxID when ID_LISTA is
                // -1.
                int miaLista = 0;
                // An ID_LISTA of -1 means there is no stored row yet, so a new id is taken from
                // GetMaxID. Any other value replaces the stored row: it is deleted here and
                // inserted again below with the same id.
                if (ID_LISTA!=-1)
                {
                    // For example, solution 3, cluster 1, node 2 and list 4 give "DELETE * FROM
                    // LISTACONTROLLOINIZIALE  WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=1 AND ID_NODO=2
                    // AND ID_LISTA=4". The "DELETE *" form is accepted by Access SQL, and the four
                    // keys limit the delete to a single list.
                    sSql = "";
                    sSql = sSql + "DELETE * FROM LISTACONTROLLOINIZIALE  ";
                    sSql = sSql + "WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    sSql = sSql + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                    sSql = sSql + " AND ID_NODO=" + ID_NODO.ToString();
                    sSql = sSql + " AND ID_LISTA=" + ID_LISTA.ToString();
                    comando = new OleDbCommand(sSql, miaConn);
                    // The delete and the insert below run as separate statements on miaConn, which
                    // must already be open here.
                    comando.ExecuteNonQuery();
                    // Reusing the caller's id keeps the list id the same across saves, so the
                    // reinserted row has the same four keys as the one just deleted.
                    miaLista = ID_LISTA;
                }
                else
                {
                    // The new list id comes from GetMaxID, scoped to this solution, cluster and
                    // node in table LISTACONTROLLOINIZIALE.
                    miaLista = GetMaxID(miaConn, "[LISTACONTROLLOINIZIALE]", "ID_LISTA", ID_CLUSTER, ID_NODO, RamGlobale.Soluzione.ID_SOLUZIONE);
                }


                // Only a checklist marked as present (presente == 1) is written back. When an
                // existing list was deleted above and the flag is not 1, the row stays deleted and
                // the method still returns true.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.presente == 1)
                {
                    // A new list is made on every save, so the first value added matches the first
                    // "?" of this INSERT and not of any earlier statement.
                    List<object> parametri = new List<object>();
                    // Clearing sSql drops the DELETE text built above. From here on sSql only
                    // holds the INSERT, which names 142 columns.
                    sSql = "";
                    // The column lists and the values list below must match one to one and in the
                    // same order. Some note numbers are skipped on purpose on both sides
                    // (A3NOTEAZIONI6 to 8 and 14, A4NOTEAZIONI5 and 6). Adding or removing a
                    // column means changing both lists at the same position.
                    sSql += "INSERT INTO [LISTACONTROLLOINIZIALE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LISTA], [PRESENTE],[DATADA],[DATAA],[TIPOVERIFICA],[PAGINAA2],[PAGINAA3],[PAGINAA4],[ALLEGATI]";
                    sSql += ",[COMMREG],[COMMINDIRIZZO],[COMMUBICAZIONE],[COLLETTIVA ],[INDIRIZZATA],[ASD],[ESTINZIONE],[CIVILE],[INDUSTRIALE],[RISCHIO],[DOC1],[DOC2],[DOC3],[DOC4],[DOC5],[DOC6],[NOMEDOC1],[NOMEDOC2],[NOMEDOC3]";
                    sSql += ",[NOMEDOC4],[NOMEDOC5],[NOMEDOC6],[DIFFORMITA ],[SOLUZIONEDIFF],[INFOCOMM],[NOTE1],[GRUPPOVERIFICANOME1],[GRUPPOVERIFICANOME2],[GRUPPOVERIFICANOME3],[GRUPPOVERIFICANOME4],[GRUPPOVERIFICAFUNZ1],[GRUPPOVERIFICAFUNZ2],[GRUPPOVERIFICAFUNZ3]";
                    sSql += ",[GRUPPOVERIFICAFUNZ4],[DATAINTERVENTO],[A2CHECK1],[A2CHECK2],[A2CHECK3],[A2CHECK4],[A2CHECK5],[A2CHECK6],[A2CHECK7],[A2CHECK8],[A2CHECK9],[A2CHECK10 ],[A2CHECK11 ],[A2CHECK12 ],[A2CHECK13 ],[A2CHECK14 ]";
                    sSql += ",[A2CHECK15 ],[A2CHECK16 ],[A2CHECK17 ],[A2CHECK18 ],[A2NOTEAZIONI1],[A2NOTEAZIONI2],[A2NOTEAZIONI3],[A2NOTEAZIONI4],[A2NOTEAZIONI5],[A2NOTEAZIONI6],[A2NOTEAZIONI7],[A2NOTEAZIONI8],[A2NOTEAZIONI9],[A2NOTEAZIONI10],[A2NOTEAZIONI11]";
                    sSql += ",[A2NOTEAZIONI12],[A2NOTEAZIONI13],[A2NOTEAZIONI14],[A2NOTEAZIONI15],[A2NOTEAZIONI16],[A2NOTEAZIONI17],[A2NOTEAZIONI18],[A2NOTE],[A3CHECK1],[A3CHECK2],[A3CHECK3],[A3CHECK4],[A3CHECK5],[A3CHECK6]";
                    sSql += ",[A3CHECK7],[A3CHECK8],[A3CHECK9],[A3CHECK10],[A3CHECK11],[A3CHECK12],[A3CHECK13],[A3CHECK14],[A3CHECK15],[A3CHECK16],[A3CHECK17],[A3NOTEAZIONI1],[A3NOTEAZIONI2],[A3NOTEAZIONI3],[A3NOTEAZIONI4]";
                    sSql += ",[A3NOTEAZIONI5],[A3NOTEAZIONI9],[A3NOTEAZIONI10],[A3NOTEAZIONI11],[A3NOTEAZIONI12],[A3NOTEAZIONI13],[A3NOTEAZIONI15],[A3NOTEAZIONI16],[A3NOTEAZIONI17],[A3NOTE],[A4CHECK1],[A4CHECK2]";
                    sSql += ",[A4CHECK3],[A4CHECK4],[A4CHECK5],[A4CHECK6],[A4CHECK7],[A4CHECK8],[A4CHECK9],[A4CHECK10],[A4CHECK11],[A4CHECK12],[A4CHECK13],[A4CHECK14],[A4CHECK15],[A4NOTEAZIONI1],[A4NOTEAZIONI2]";
                    sSql += ",[A4NOTEAZIONI3],[A4NOTEAZIONI4],[A4NOTEAZIONI7],[A4NOTEAZIONI8],[A4NOTEAZIONI9],[A4NOTEAZIONI10],[A4NOTEAZIONI11],[A4NOTEAZIONI12],[A4NOTE],[A4ASDTIME]) values (";

                    // Numeric and flag fields are written straight into the SQL text through
                    // ToString. Only the free-text fields go through Parametro, so quotes or
                    // commas typed by the user cannot break the statement.
                    sSql = sSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sSql = sSql + ID_CLUSTER.ToString() + ",";
                    sSql = sSql + ID_NODO.ToString() + ",";
                    sSql = sSql + miaLista.ToString() + ",";

                    // The enclosing if has already required presente to be 1, so this always
                    // writes the text 1 into PRESENTE.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.presente.ToString() + ",";
                    // The dates and the other header values are inserted exactly as their ToString
                    // output, so they have to produce SQL literals that Access accepts.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.DataDa.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.DataA.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.TipoVerifica.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.PaginaA2.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.PaginaA3.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.PaginaA4.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Allegati.ToString() + ",";
                    // This is the first "?" of the statement. CommRag lands in [COMMREG] purely by
                    // position, even though the field and the column are spelled differently.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.CommRag) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.CommIndirizzo) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.CommUbicazione) + ",";
                    // The seven flags from Collettiva to Rischio are values 16 to 22. They are
                    // written as literal text, like the header values before them.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Collettiva.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Indirizzata.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Asd.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Estinzione.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Civile.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Industriale.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Rischio.ToString() + ",";
                    // doc1 to doc6 fill DOC1 to DOC6 as literal values 23 to 28. The document
                    // names that follow them, Nomedoc1 to Nomedoc6, are bound as parameters 4 to
                    // 9.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc1.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc2.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc3.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc4.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc5.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc6.ToString() + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc1) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc2) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc3) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc4) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc5) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc6) + ",";
                    // Difformita, SoluzioneDiff and InfoComm are values 35 to 37. They are written
                    // through ToString into the text, not bound, even though Note1 right after
                    // them is bound.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Difformita.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.SoluzioneDiff.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.InfoComm.ToString() + ",";
                    // Note1 is parameter 10. The eight verification group names and roles that
                    // follow are parameters 11 to 18.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Note1) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome1) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome2) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome3) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome4) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz1) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz2) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz3) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz4) + ",";
                    // DataIntervento is value 47, stored in DATAINTERVENTO.
                    // LoadLISTACONTROLLOINIZIALE_TESTATA reads that column back together with
                    // DATADA.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.DataIntervento.ToString() + ",";
                    // The 18 page A2 check values are written as literals, as values 48 to 65, and
                    // map one to one onto A2CHECK1 to A2CHECK18.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check1.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check2.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check3.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check4.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check5.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check6.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check7.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check8.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check9.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check10.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check11.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check12.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check13.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check14.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check15.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check16.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check17.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check18.ToString() + ",";
                    // The A2 action notes are parameters 19 to 36, in the same order as
                    // A2NOTEAZIONI1 to A2NOTEAZIONI18.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni1) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni2) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni3) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni4) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni5) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni6) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni7) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni8) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni9) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni10) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni11) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni12) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni13) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni14) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni15) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni16) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni17) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni18) + ",";
                    // A2Note is parameter 37 and the last value of the A2 page, which ends at
                    // value 84.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Note) + ",";
                    // The 17 page A3 checks are values 85 to 101, written as literals.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check1.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check2.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check3.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check4.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check5.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check6.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check7.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check8.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check9.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check10.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check11.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check12.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check13.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check14.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check15.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check16.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check17.ToString() + ",";
                    // The A3 action notes that are saved are parameters 38 to 50. Numbers 1 to 5,
                    // 9 to 13 and 15 to 17 appear here, in the same order as the column names.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni1) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni2) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni3) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni4) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni5) + ",";
                    // The value list jumps from A3NoteAzioni5 straight to A3NoteAzioni9, mirroring
                    // the jump from [A3NOTEAZIONI5] to [A3NOTEAZIONI9] in the column list.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni9) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni10) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni11) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni12) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni13) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni15) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni16) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni17) + ",";
                    // A3Note is parameter 51, stored in [A3NOTE], and is value 115.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Note) + ",";
                    // The 15 page A4 checks are values 116 to 130, written as literals.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check1.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check2.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check3.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check4.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check5.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check6.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check7.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check8.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check9.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check10.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check11.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check12.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check13.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check14.ToString() + ",";
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check15.ToString() + ",";
                    // The A4 action notes are parameters 52 to 61: numbers 1 to 4 and then 7 to
                    // 12.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni1) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni2) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni3) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni4) + ",";
                    // A4NoteAzioni7 follows A4NoteAzioni4 directly, matching [A4NOTEAZIONI7] after
                    // [A4NOTEAZIONI4] in the column list.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni7) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni8) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni9) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni10) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni11) + ",";
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni12) + ",";
                    // A4Note is the 62nd and last parameter, so parametri holds 62 strings when
                    // the binding loop below runs.
                    sSql = sSql + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Note) + ",";
                    // A4AsdTime is the last value and so carries no trailing comma. Whatever is
                    // appended after it must come before the closing parenthesis.
                    sSql = sSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4AsdTime.ToString() ;
                    // This closes the values list opened by "values (" at the end of the column
                    // list.
                    sSql = sSql + ")";
                    // The command is created only once the SQL text is complete. This keeps the
                    // count of "?" marks fixed before any value is bound to them.
                    comando = new OleDbCommand(sSql, miaConn);
                    // Placeholders are bound by position with OLE DB, not by name, so the values
                    // are added in the exact order Parametro collected them while the SQL text was
                    // built. Reordering these calls without reordering the "?" marks would store
                    // each text in another column.
                    foreach (object valore in parametri)
                        comando.Parameters.AddWithValue("?", valore);
                    // Runs the single INSERT of the method. If it fails, control passes to the
                    // catch below, after the DELETE above may already have run.
                    comando.ExecuteNonQuery();

                }
                comando = null;
                da = null;

                // True is returned both after an insert and when presente is not 1. For example,
                // ID_LISTA -1 with presente 0 only calls GetMaxID, writes nothing and still
                // returns true.
                return true;
            }

            catch (Exception e)
            {
                // The caller gets only false and cannot tell whether the DELETE, GetMaxID, an
                // index into LanCluster or Nodo, or the INSERT failed. The user sees only the
                // exception text.
                MessageBox.Show(e.Message);
                return false;

            }
        }
    }
}
