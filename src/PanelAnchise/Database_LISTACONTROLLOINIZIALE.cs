/*
 * Reads the stored initial check-list record for one node of one cluster from the
 * LISTACONTROLLOINIZIALE table and copies every column into that node's ListaControlloInizialePrg
 * structure inside the global RAM image. A single static method builds a SELECT from the current
 * solution id plus the cluster, node and list ids. It fills a DataSet through an OLE DB adapter on
 * the caller's connection, then walks the rows and converts each column to text and then to a
 * byte, uint or string. The caller must have set RamGlobale.Soluzione.ID_SOLUZIONE and sized
 * LanCluster and Nodo before the call; success is reported as true, and any exception becomes a
 * message box and false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {
        #region Load

            /// <summary>
            /// Returns true when the query ran and every returned row converted, including when no
            /// row matches; in that case the node's structure keeps whatever it held before.
            /// RamGlobale is passed by ref, so the writes through
            /// LanCluster[ID_CLUSTER].Nodo[ID_NODO] reach the caller's variable even if the type is
            /// a value type. The connection belongs to the caller and is not disposed here.
            /// </summary>
            public static bool LoadLISTACONTROLLOINIZIALE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO,
                int ID_LISTA, OleDbConnection miaConn)
            {
                OleDbCommand mioCom;
                OleDbDataAdapter miodb;
                DataSet dsTest = new DataSet();
                string sSQL;
                bool bRis = false;

                try
                {
                    dsTest = new DataSet("Tabella");

                    sSQL = "";
                    // The filter is assembled as text from four integers, so each id appears as
                    // its decimal digits. For example, solution 3, cluster 1, node 2 and list 0
                    // give WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=1 AND ID_NODO=2 AND ID_LISTA=0. If
                    // several rows match all four values, the loop below reads every one of them.
                    sSQL = sSQL + "SELECT * FROM LISTACONTROLLOINIZIALE " +
                                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + 
                                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                    " AND ID_NODO=" + ID_NODO.ToString() +
                                    " AND ID_LISTA=" + ID_LISTA.ToString();

                    // The command runs on the caller's connection with no transaction attached. If
                    // the caller has begun a local transaction on this connection, OleDbCommand
                    // requires that transaction to be set on the command, otherwise execution
                    // throws and the method returns false.
                    mioCom = new OleDbCommand(sSQL, miaConn);
                    // The adapter takes this command as its SelectCommand, which is the command
                    // Fill executes.
                    miodb = new OleDbDataAdapter(mioCom);

                    // The command builder attaches to the adapter and derives INSERT, UPDATE and
                    // DELETE commands from its single-table SELECT when an update is requested;
                    // Fill runs only the SELECT.
                    OleDbCommandBuilder mioCom1 = new OleDbCommandBuilder(miodb);
                    // Fill runs the SELECT and loads the result into a table named "Tabella". If
                    // the connection is closed, Fill opens it and closes it again afterwards; an
                    // open connection is left open. Every later lookup uses Tables["Tabella"], so
                    // the name must match the one given here; otherwise the lookup returns null
                    // and the loop throws.
                    miodb.Fill(dsTest, "Tabella");

                    int id;
                    // Each row overwrites the same node structure field by field, so with several
                    // matching rows the last one wins. With no rows the body never runs and the
                    // method still returns true. LanCluster[ID_CLUSTER].Nodo[ID_NODO] is indexed
                    // only inside the loop, so an out-of-range cluster or node index throws only
                    // when at least one row was found.
                    for (id = 0; id < dsTest.Tables["Tabella"].Rows.Count; id++)
                    {
                        // The id read back from the row replaces only the method's copy of the
                        // parameter; ID_LISTA is passed by value, so the caller's variable is
                        // untouched. A NULL in this column cannot be parsed by Convert.ToInt32 and
                        // ends the load in the catch block.
                        ID_LISTA = Convert.ToInt32(dsTest.Tables["Tabella"].Rows[id]["ID_LISTA"].ToString());
                        // Numeric columns go through ToString and then Convert.ToByte, which
                        // parses the text. A database NULL produces text that cannot be parsed and
                        // throws FormatException, and a fractional value such as 1.5 also throws
                        // FormatException. A value outside 0 to 255, for example 300 or -1, throws
                        // OverflowException. Any of these jumps to the catch block, so the fields
                        // already assigned for this row keep their new values and the rest keep
                        // their old ones.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.presente = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["PRESENTE"].ToString());
                        // DataDa, and DataA on the next line, are parsed as unsigned 32-bit
                        // values, so the columns must hold whole numbers from 0 to 4294967295. A
                        // negative number throws OverflowException and a NULL throws
                        // FormatException, and both end in the catch block.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.DataDa = Convert.ToUInt32(dsTest.Tables["Tabella"].Rows[id]["DATADA"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.DataA = Convert.ToUInt32(dsTest.Tables["Tabella"].Rows[id]["DATAA"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.TipoVerifica = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["TIPOVERIFICA"].ToString());
                        // The three Pagina flags and Allegati follow the same byte rule, so each
                        // of these columns must hold an integer from 0 to 255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.PaginaA2 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["PAGINAA2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.PaginaA3 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["PAGINAA3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.PaginaA4 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["PAGINAA4"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Allegati = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["ALLEGATI"].ToString());
                        // Text columns are copied with ToString alone, so a NULL arrives as an
                        // empty string rather than null and never throws. This field is filled
                        // from the COMMREG column, and any rename on either side has to keep that
                        // pairing.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.CommRag = dsTest.Tables["Tabella"].Rows[id]["COMMREG"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.CommIndirizzo = dsTest.Tables["Tabella"].Rows[id]["COMMINDIRIZZO"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.CommUbicazione = dsTest.Tables["Tabella"].Rows[id]["COMMUBICAZIONE"].ToString();
                        // Collettiva, Indirizzata, Asd, Estinzione, Civile, Industriale and
                        // Rischio are each read from their own column as a single byte. They have
                        // the same 0 to 255 range and fail the same way on NULL.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Collettiva = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["COLLETTIVA"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Indirizzata = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["INDIRIZZATA"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Asd = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["ASD"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Estinzione = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["ESTINZIONE"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Civile = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["CIVILE"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Industriale = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["INDUSTRIALE"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Rischio = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["RISCHIO"].ToString());
                        // DOC1 to DOC6 are byte columns, while NOMEDOC1 to NOMEDOC6 below are
                        // copied as text. Of these twelve columns, only the DOC group can make the
                        // load fail.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc1 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["DOC1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc2 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["DOC2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc3 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["DOC3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc4 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["DOC4"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc5 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["DOC5"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.doc6 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["DOC6"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc1 = dsTest.Tables["Tabella"].Rows[id]["NOMEDOC1"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc2 = dsTest.Tables["Tabella"].Rows[id]["NOMEDOC2"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc3 = dsTest.Tables["Tabella"].Rows[id]["NOMEDOC3"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc4 = dsTest.Tables["Tabella"].Rows[id]["NOMEDOC4"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc5 = dsTest.Tables["Tabella"].Rows[id]["NOMEDOC5"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Nomedoc6 = dsTest.Tables["Tabella"].Rows[id]["NOMEDOC6"].ToString();
                        // Difformita, SoluzioneDiff and InfoComm return to byte conversion after
                        // the text block. A NULL in any of these three ends the load, even though
                        // the neighbouring text columns accept NULL.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Difformita = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["DIFFORMITA"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.SoluzioneDiff = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["SOLUZIONEDIFF"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.InfoComm = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["INFOCOMM"].ToString());
                        // Note1 and the eight GruppoVerifica fields are text; names 1 to 4 and
                        // functions 1 to 4 are separate columns, each copied on its own.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.Note1 = dsTest.Tables["Tabella"].Rows[id]["NOTE1"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome1 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICANOME1"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome2 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICANOME2"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome3 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICANOME3"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaNome4 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICANOME4"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz1 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICAFUNZ1"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz2 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICAFUNZ2"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz3 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICAFUNZ3"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.GruppoVerificaFunz4 = dsTest.Tables["Tabella"].Rows[id]["GRUPPOVERIFICAFUNZ4"].ToString();
                        // DataIntervento uses the same unsigned 32-bit conversion as DataDa and
                        // DataA, with the same range of 0 to 4294967295.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.DataIntervento = Convert.ToUInt32(dsTest.Tables["Tabella"].Rows[id]["DATAINTERVENTO"].ToString());
                        // The A2 block holds eighteen check bytes, A2CHECK1 to A2CHECK18, each
                        // limited to 0 to 255. They are converted in numeric order, so a failure
                        // at, say, A2CHECK5 leaves A2Check1 to A2Check4 already updated from this
                        // row.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check1 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check2 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check3 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check4 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK4"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check5 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK5"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check6 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK6"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check7 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK7"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check8 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK8"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check9 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK9"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check10 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK10"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check11 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK11"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check12 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK12"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check13 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK13"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check14 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK14"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check15 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK15"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check16 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK16"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check17 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK17"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Check18 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A2CHECK18"].ToString());
                        // The eighteen A2 action notes, A2NOTEAZIONI1 to A2NOTEAZIONI18, and
                        // A2NOTE after them are copied as text and cannot make the load fail.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni1 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI1"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni2 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI2"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni3 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI3"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni4 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI4"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni5 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI5"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni6 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI6"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni7 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI7"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni8 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI8"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni9 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI9"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni10 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI10"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni11 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI11"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni12 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI12"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni13 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI13"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni14 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI14"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni15 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI15"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni16 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI16"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni17 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI17"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2NoteAzioni18 = dsTest.Tables["Tabella"].Rows[id]["A2NOTEAZIONI18"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A2Note = dsTest.Tables["Tabella"].Rows[id]["A2NOTE"].ToString();
                        // The A3 block has seventeen check bytes, A3CHECK1 to A3CHECK17, under the
                        // same 0 to 255 rule and the same failure on NULL.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check1 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check2 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check3 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check4 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK4"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check5 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK5"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check6 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK6"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check7 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK7"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check8 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK8"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check9 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK9"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check10 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK10"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check11 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK11"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check12 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK12"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check13 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK13"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check14 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK14"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check15 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK15"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check16 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK16"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Check17 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A3CHECK17"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni1 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI1"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni2 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI2"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni3 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI3"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni4 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI4"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni5 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI5"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni9 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI9"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni10 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI10"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni11 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI11"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni12 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI12"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni13 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI13"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni15 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI15"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni16 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI16"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3NoteAzioni17 = dsTest.Tables["Tabella"].Rows[id]["A3NOTEAZIONI17"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A3Note = dsTest.Tables["Tabella"].Rows[id]["A3NOTE"].ToString();
                        // The A4 block has fifteen check bytes, A4CHECK1 to A4CHECK15, converted
                        // in order like the A2 and A3 checks.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check1 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK1"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check2 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK2"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check3 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK3"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check4 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK4"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check5 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK5"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check6 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK6"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check7 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK7"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check8 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK8"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check9 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK9"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check10 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK10"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check11 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK11"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check12 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK12"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check13 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK13"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check14 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK14"].ToString());
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Check15 = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4CHECK15"].ToString());
                        // A4 action notes and A4NOTE are plain text copies, so a NULL in them
                        // leaves an empty string in the field.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni1 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI1"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni2 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI2"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni3 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI3"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni4 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI4"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni7 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI7"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni8 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI8"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni9 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI9"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni10 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI10"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni11 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI11"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4NoteAzioni12 = dsTest.Tables["Tabella"].Rows[id]["A4NOTEAZIONI12"].ToString();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4Note = dsTest.Tables["Tabella"].Rows[id]["A4NOTE"].ToString();
                        // A4ASDTIME is converted to a byte and must be a whole number from 0 to
                        // 255. Because this is the last assignment, a row that gets past this line
                        // has been copied completely.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialePrg.A4AsdTime = Convert.ToByte(dsTest.Tables["Tabella"].Rows[id]["A4ASDTIME"].ToString());
                    }

                    // The local references are cleared only on the success path. After an
                    // exception these lines are skipped, and the objects become unreachable once
                    // the method returns.
                    miodb = null;
                    mioCom = null;
                    dsTest = null;

                    // A true result means the query ran and every returned row converted without
                    // error, which includes the case of zero rows.
                    return true;

                }
                catch (Exception ex)
                {
                    // The exception is not rethrown; the user sees only its message text in a
                    // blocking dialog. The caller learns of the failure only through the false
                    // result, and the node structure may hold a mix of new and old values.
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }

        #endregion
    }


}
