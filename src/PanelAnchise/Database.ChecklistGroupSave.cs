/*
 * Copies the in-memory state of one node, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO], into
 * database tables for the current solution, using an OleDb connection the caller supplies. It
 * writes an initial check list record, a 240 by 240 group matrix, a 10000-entry group list and a
 * 1000-entry my-group list. Each save first removes the node's earlier rows, filtered by
 * ID_SOLUZIONE, ID_CLUSTER and ID_NODO, and then inserts fresh ones, so a save replaces data
 * rather than merging it. The methods open no transaction themselves, so a failure partway through
 * keeps whatever was already deleted or inserted. On any exception each method shows the message
 * in a message box and returns false.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;
using static System.Net.WebRequestMethods;

namespace PanelAnchise
{
    internal partial class Database
    {

        /// <summary>
        /// Adds a positional OleDb parameter holding the value's text and returns the "?"
        /// placeholder for the caller to splice into the SQL. OleDb binds parameters by position,
        /// not by name, so the list order must match the order of the "?" marks. Because the caller
        /// concatenates the returned placeholder at the same moment the parameter is added, the two
        /// orders stay in step. Every parameter is a string, whatever the source type.
        /// </summary>
        private static string Parametro(List<OleDbParameter> parametri, object valore)
        {
            // A null value is stored as an empty string, not as DBNull. For example, a null note
            // becomes "" in its column.
            parametri.Add(new OleDbParameter("?", valore == null ? "" : valore.ToString()));
            return "?";
        }

        /// <summary>
        /// Saves the node's initial check list as one row. When ID_LISTA is -1 a new list id comes
        /// from GetMaxID; otherwise the row with that id is deleted and written again under the
        /// same id. The insert runs only when the in-memory list has presente equal to 1. With an
        /// existing ID_LISTA and presente not 1, the old row is deleted, nothing replaces it, and
        /// the method still returns true.
        /// </summary>
        public static bool SaveLISTACONTROLLOINIZIALE_B(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_LISTA, OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter miodap;
            DataSet mydataset = new System.Data.DataSet();

            string stringa;
            bool ret = false;
            try
            {
                stringa = "";
                int ilista = 0;
                // -1 marks a list that has no row yet; any other value names an existing list to
                // overwrite.
                if (ID_LISTA != -1)
                {

                    stringa = "";
                    // The delete targets only this list id, so other lists of the same node keep
                    // their rows.
                    stringa = stringa + "DELETE * FROM LISTACONTROLLOINIZIALE_B  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString()+ " AND ID_LISTA=" + ID_LISTA.ToString();
                    myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                    myCommand.ExecuteNonQuery();
                    ilista = ID_LISTA;
                }
                else
                {
                    // The value GetMaxID returns becomes the ID_LISTA of the inserted row; nothing
                    // is deleted on this path.
                    ilista = GetMaxID(miaConn, "[LISTACONTROLLOINIZIALE_B]", "ID_LISTA", ID_CLUSTER, ID_NODO, RamGlobale.Soluzione.ID_SOLUZIONE);
                }
                // presente acts as the gate for writing the record at all; any value other than 1
                // skips the insert.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.presente==1)
                {

                    // Collects the parameters in the order Parametro is called, which is also the
                    // order of the "?" marks in the values list.
                    List<OleDbParameter> parametri = new List<OleDbParameter>();
                    stringa = "";
                // The column list must line up one-to-one with the values appended below. Columns
                // whose numbers are skipped, such as A2NOTEAZIONI5 to 8, are left out on both
                // sides, so adding or removing a field means editing both lists at the same
                // position.
                stringa += "INSERT INTO [LISTACONTROLLOINIZIALE_B] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LISTA], [PRESENTE],[DATADA],[DATAA],[TIPOVERIFICA],[PAGINAA2],[PAGINAA3],[PAGINAA4]";
                stringa +=",[COMMREG],[COMMINDIRIZZO],[COMMUBICAZIONE],[COLLETTIVA ],[INDIRIZZATA],[ASD],[ESTINZIONE],[CIVILE],[INDUSTRIALE],[RISCHIO],[DOC1],[DOC2],[DOC3],[DOC4],[DOC5],[DOC6],[NOMEDOC1],[NOMEDOC2],[NOMEDOC3]";
                stringa += ",[NOMEDOC4],[NOMEDOC5],[NOMEDOC6],[DIFFORMITA ],[SOLUZIONEDIFF],[INFOCOMM],[NOTE1],[GRUPPOVERIFICANOME1],[GRUPPOVERIFICANOME2],[GRUPPOVERIFICANOME3],[GRUPPOVERIFICANOME4],[GRUPPOVERIFICAFUNZ1],[GRUPPOVERIFICAFUNZ2],[GRUPPOVERIFICAFUNZ3]";
                stringa += ",[GRUPPOVERIFICAFUNZ4],[DATAINTERVENTO],[A2CHECK1],[A2CHECK2],[A2CHECK3],[A2CHECK4],[A2CHECK5],[A2CHECK6],[A2CHECK7],[A2CHECK8],[A2CHECK9],[A2CHECK10],[A2CHECK11],[A2CHECK12],[A2CHECK13]";
                stringa += ",[A2NOTEAZIONI1],[A2NOTEAZIONI2],[A2NOTEAZIONI3],[A2NOTEAZIONI4],[A2NOTEAZIONI9],[A2NOTEAZIONI11]";
                stringa += ",[A2NOTEAZIONI12],[A2NOTEAZIONI13],[A2NOTE]";
                stringa += ",[A4CHECK1],[A4CHECK2]";
                stringa += ",[A4CHECK3],[A4CHECK4],[A4CHECK5],[A4CHECK6],[A4CHECK7],[A4CHECK8],[A4CHECK9],[A4CHECK10],[A4CHECK11],[A4CHECK12],[A4CHECK13],[A4CHECK14],[A4CHECK15],[A4NOTEAZIONI1],[A4NOTEAZIONI2]";
                stringa += ",[A4NOTEAZIONI3],[A4NOTEAZIONI4],[A4NOTEAZIONI7],[A4NOTEAZIONI8],[A4NOTEAZIONI9],[A4NOTEAZIONI10],[A4NOTEAZIONI11],[A4NOTEAZIONI12],[A4NOTE],[A4ASDTIME]) values (";
                // The key columns and the fields through PaginaA4 are inlined as text via
                // ToString(), not bound as parameters. Their text must form a valid SQL literal,
                // or the insert throws and the method returns false.
                stringa = stringa + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()+",";
                stringa = stringa + ID_CLUSTER.ToString() + ",";
                stringa = stringa + ID_NODO.ToString() + ",";
                stringa = stringa + ilista.ToString() + ",";
                stringa = stringa+ RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.presente.ToString()+",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.DataDa.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.DataA.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.TipoVerifica.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.PaginaA2.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.PaginaA3.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.PaginaA4.ToString() + ",";
                    // Free-text fields go through Parametro as "?" placeholders, so their contents
                    // never become part of the SQL text. CommRag fills the COMMREG column.
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.CommRag) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.CommIndirizzo) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.CommUbicazione) + ",";
                    // The flags from Collettiva through doc6 are inlined as ToString() text like
                    // the other numeric fields.
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Collettiva.ToString()+",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Indirizzata.ToString()+",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Asd.ToString()+",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Estinzione.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Civile.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Industriale.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Rischio.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc1.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc2.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc3.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc4.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc5.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.doc6.ToString() + ",";
                    // The six document names are bound as parameters, in the same order as the
                    // NOMEDOC1 to NOMEDOC6 columns.
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc1) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc2) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc3) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc4) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc5) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Nomedoc6) + ",";
                    // Difformita, SoluzioneDiff and InfoComm are inlined, not parameterised. Their
                    // text therefore ends up directly in the SQL.
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Difformita.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.SoluzioneDiff.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.InfoComm.ToString() + ",";
                    // Note1 and the four name and four function fields of the verification group
                    // are bound as parameters, in column order.
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.Note1) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome1) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome2) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome3) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaNome4) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz1) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz2) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz3) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.GruppoVerificaFunz4) + ",";
                    // DataIntervento is inlined like DataDa and DataA.
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.DataIntervento.ToString() + ",";
                    // A2Check1 to A2Check13 fill thirteen consecutive columns, each inlined as
                    // text.
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check1.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check2.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check3.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check4.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check5.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check6.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check7.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check8.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check9.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check10.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check11.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check12.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Check13.ToString() + ",";
                    // Only the A2 action notes 1, 2, 3, 4, 9, 11, 12 and 13 are saved, matching
                    // the columns listed. A2Note follows as the last A2 parameter.
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni1) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni2) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni3) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni4) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni9) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni11) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni12) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2NoteAzioni13) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A2Note) + ",";
                    // A4Check1 to A4Check15 fill fifteen consecutive columns, each inlined as
                    // text.
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check1.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check2.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check3.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check4.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check5.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check6.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check7.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check8.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check9.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check10.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check11.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check12.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check13.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check14.ToString() + ",";
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Check15.ToString() + ",";
                    // The A4 action notes saved are 1 to 4 and 7 to 12, followed by A4Note, all as
                    // parameters in column order.
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni1) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni2) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni3) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni4) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni7) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni8) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni9) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni10) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni11) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4NoteAzioni12) + ",";
                    stringa = stringa + Parametro(parametri, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4Note) + ",";
                    // A4AsdTime is the last value, so no comma follows it before the closing
                    // parenthesis.
                    stringa +=  RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ListaControlloInizialeBPrg.A4AsdTime.ToString();
                 
                    stringa += ")";

                // The SQL is complete before the parameters are attached. ExecuteNonQuery then
                // binds the collected values to the "?" marks left to right.
                myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                myCommand.Parameters.AddRange(parametri.ToArray());
                myCommand.ExecuteNonQuery();
                    }
                // This point is reached whether or not the insert ran, so true means only that no
                // exception occurred.
                myCommand = null;
                mydataset = null;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is reported to the user here and turned into false. A delete that
                // already ran is not undone.
                MessageBox.Show(ex.Message);
                return false;
            }

        }
        /// <summary>
        /// Replaces the node's group matrix with 240 rows, one per GrupMatrix entry. Row i stores
        /// GrupMatrix[i].Row[0..239] in columns VALUE1 to VALUE240. The rows are added to a
        /// DataTable shaped by a SELECT and written through an OleDbDataAdapter with a command
        /// builder.
        /// </summary>
        public static bool SaveGroupMatrix(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter miodap;
            DataSet mydataset = new System.Data.DataSet();

            string stringa;
            bool ret = false;
            try
            {
                // The DataSet and the table filled below both use the name "Tabella", and the
                // later Update targets that table by name.
                mydataset = new DataSet("Tabella");
                // Deletes every matrix row of this node for the current solution before the new
                // rows are written.
                stringa = "DELETE * FROM GROUPMATRIX  WHERE ID_SOLUZIONE="+ RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER="+ID_CLUSTER.ToString()+" AND ID_NODO="+ID_NODO.ToString();
                myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                myCommand.ExecuteNonQuery();

                stringa = ""; 
                // Runs after the delete, so the SELECT normally returns no rows. It serves to load
                // the table's column layout into the DataTable, which lets NewRow create rows with
                // the right columns.
                stringa = stringa + "SELECT * FROM GROUPMATRIX  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                miodap = new System.Data.OleDb.OleDbDataAdapter(myCommand);
                // The command builder generates the adapter's insert command from the SELECT when
                // Update runs.
                System.Data.OleDb.OleDbCommandBuilder mycmbld = new System.Data.OleDb.OleDbCommandBuilder(miodap);
                miodap.Fill(mydataset, "Tabella");
                DataRow riga;
                // The matrix is 240 by 240. GrupMatrix must have at least 240 entries, each with
                // at least 240 Row values, or indexing throws and the method returns false.
                for (int i = 0; i < 240; i++)
                {
                     riga = mydataset.Tables["Tabella"].NewRow();
                    riga["ID_SOLUZIONE"] = RamGlobale.Soluzione.ID_SOLUZIONE;
                    riga["ID_CLUSTER"] = ID_CLUSTER;
                    riga["ID_NODO"] = ID_NODO;
                    riga["ID_ROW"] = i;
                    // ID_COLUMN is set to the same value as ID_ROW. For example, the row for i = 7
                    // has ID_ROW = 7 and ID_COLUMN = 7, and the columns of the matrix live in
                    // VALUE1 to VALUE240.
                    riga["ID_COLUMN"] = i;
                    for (int j = 0; j < 240; j++)
                    {

                        // Column names are 1-based while j is 0-based. For example, j = 0 writes
                        // GrupMatrix[i].Row[0] into VALUE1, and j = 239 writes Row[239] into
                        // VALUE240.
                        riga["VALUE" + (j + 1).ToString()] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupMatrix[i].Row[j];
                    }
                    mydataset.Tables["Tabella"].Rows.Add(riga);
                }


                // A new adapter and command builder are made on the same SELECT command before
                // Update.
                miodap = new System.Data.OleDb.OleDbDataAdapter(myCommand);
                mycmbld = new System.Data.OleDb.OleDbCommandBuilder(miodap);
                // All 240 rows are in the Added state, so Update issues one INSERT per row.
                miodap.Update(mydataset, "Tabella");
                miodap = null;
                myCommand = null;
                mydataset = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }


        }
        /// <summary>
        /// Replaces the node's group list with 10000 rows, one per GrupList entry. ID_GROUPLIST
        /// takes the entry's index, and GROUPID and NEXTGROUP come from the entry's GroupId and
        /// NextGroup.
        /// </summary>
        public static bool SaveGruppiList(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter miodap;
            DataSet mydataset = new System.Data.DataSet();

            string stringa;
            bool ret = false;
            try
            {

                stringa = "";
                // Checks first whether the node already has group list rows for this solution.
                stringa = stringa + "SELECT * FROM GROUPLIST  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                miodap = new System.Data.OleDb.OleDbDataAdapter(myCommand);
                // The fill has no table name, so the result is read from Tables[0].
                miodap.Fill(mydataset);
                if (mydataset.Tables[0].Rows.Count == 0)
                    ret = false;
                else
                    ret = true;
                myCommand = null;
                miodap = null;

                // The delete runs only when the SELECT found at least one row.
                if (ret == true)
                {
                    stringa = "";
                    stringa = stringa + "DELETE * FROM GROUPLIST  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                    myCommand.ExecuteNonQuery();
                }

                // Always writes exactly 10000 rows, one INSERT command each. GrupList must hold at
                // least 10000 entries; otherwise indexing throws after the earlier rows were
                // inserted, and the method returns false.
                for (int i = 0; i < 10000; i++)
                {

                    stringa = "";
                    stringa += "INSERT INTO [GROUPLIST] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_GROUPLIST], [GROUPID], [NEXTGROUP]) values (";
                    stringa = stringa + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    stringa = stringa + ID_CLUSTER.ToString() + ",";
                    stringa = stringa + ID_NODO.ToString() + ",";

                    // The loop index is the row key. For example, GrupList[42] is stored with
                    // ID_GROUPLIST = 42.
                    stringa = stringa + i.ToString() + ",";
                    // GroupId and NextGroup are inlined as ToString() text, not as parameters.
                    stringa = stringa + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupList[i].GroupId.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].GrupList[i].NextGroup.ToString();

                    stringa += ")";
                    myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                    myCommand.ExecuteNonQuery();
                }
                myCommand = null;
                mydataset = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }


        }
        /// <summary>
        /// Replaces the node's my-group list with 1000 rows. Each row i has ID_MYGROUPLIST and
        /// GROUPID both equal to i, and no in-memory values are read for these rows. After each row
        /// is inserted, SalvaMYGROUPLIST_ITEM is called twice for index i.
        /// </summary>
        public static bool SaveMYGROUPLIST(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter miodap;
            DataSet mydataset = new System.Data.DataSet();

            string stringa;
            bool ret = false;
            try
            {

                stringa = "";
                // Checks whether the node already has rows in MYGROUPLIST for this solution.
                stringa = stringa + "SELECT * FROM MYGROUPLIST  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                miodap = new System.Data.OleDb.OleDbDataAdapter(myCommand);
                miodap.Fill(mydataset);
                if (mydataset.Tables[0].Rows.Count == 0)
                    ret = false;
                else
                    ret = true;
                myCommand = null;
                miodap = null;

                // Existing rows are deleted only when the SELECT returned some.
                if (ret == true)
                {
                    stringa = "";
                    stringa = stringa + "DELETE * FROM MYGROUPLIST  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                    myCommand.ExecuteNonQuery();
                }

                // Always writes 1000 rows, so a save makes 1000 inserts plus 2000
                // SalvaMYGROUPLIST_ITEM calls.
                for (int i = 0; i < 1000; i++)
                {

                    stringa = "";
                    stringa += "INSERT INTO [MYGROUPLIST] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MYGROUPLIST], [GROUPID]) values (";
                    stringa = stringa + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    stringa = stringa + ID_CLUSTER.ToString() + ",";
                    stringa = stringa + ID_NODO.ToString() + ",";
                    stringa = stringa + i.ToString() + ",";
                    // GROUPID is written as the loop index, the same value as ID_MYGROUPLIST. For
                    // example, row 5 stores 5 in both columns.
                    stringa += i.ToString();

                    stringa += ")";
                    myCommand = new System.Data.OleDb.OleDbCommand(stringa, miaConn);
                    myCommand.ExecuteNonQuery();



                    // The row for index i is already inserted when these calls run. They differ
                    // only in the fourth argument, 1 and then 0, and an exception thrown from
                    // either reaches the catch below and makes this method return false.
                    SalvaMYGROUPLIST_ITEM(ref  RamGlobale, ID_CLUSTER, ID_NODO, 1, i, miaConn);
                    SalvaMYGROUPLIST_ITEM(ref  RamGlobale, ID_CLUSTER, ID_NODO, 0, i, miaConn);
                }
                myCommand = null;
                mydataset = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }


        }
    }
}
