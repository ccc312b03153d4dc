/*
 * Handles the report control's page events: sizing its tab controls on load, choosing a report
 * type from radio buttons, opening checklist editors, printing the initial-check appendix and
 * refreshing power readings in the diagnostics grid. Most handlers work on the same in-memory
 * node, reached as _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], so _A must already hold a valid
 * cluster index and node index. The radio-button handler stores the chosen Tag in TipoReport, and
 * btnModulo_Click later switches on that value, so a report type has to be picked before the
 * module button does anything. Changing tab checks that tab's first radio button, which in turn
 * can refill the grids.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using MetroFramework.Controls;
using NLog;

using Ionic.Zip;

namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {

        /// <summary>
        /// Prints the initial-check appendix. The query result is used only for its column names.
        /// The single printed row is built from the node's in-memory checklist, not from database
        /// rows, and the table goes to FormStampe as print type 8 with a fixed title.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            //stampa appendice riscontro
            FormStampe f = new FormStampe(_Ram_Globale, _DatiGlobali);

            // ds is replaced by the query result. ds1 is what gets printed, and dt is attached to
            // it only when the query returns a dataset.
            System.Data.DataSet ds = new System.Data.DataSet();
            DataSet ds1 = new DataSet();
            DataTable dt = new System.Data.DataTable("Tabella");

            System.Data.OleDb.OleDbConnection cnn = new System.Data.OleDb.OleDbConnection();

            // Opens the connection to the data database with empty user and password arguments.
            // When this returns false the whole block is skipped and ds1 stays without tables.
            if (Database.ApriChiudiConnessione(ref cnn
                                                   , ""
                                                   , ""
                                                   , AnchiseGeneral.PathDataDB()
                                                   , true))
            {
                // The load call gets the cluster and node indexes from _A, and its result supplies
                // only the schema for the printed table.
                ds = Database.LoadLISTACONTROLLOINIZIALE_DATASET(
                          ref _Ram_Globale,
                          _A[0],
                          _A[1],
                          cnn
                          );

                // A null result skips row building entirely, so ds1 again ends up with no tables.
                if (ds != null)
                {
                    ds1.Tables.Add(dt);

                    // Columns are added by name alone, so each one takes the default string type,
                    // and they keep the order of the query's columns.
                    foreach (DataColumn c in ds.Tables[0].Columns)
                        dt.Columns.Add(c.ColumnName);

                    // One slot per column. Values below are written by position through c1, so the
                    // field order must match the column order exactly. If there are more columns
                    // than values, the trailing slots stay null; if there are fewer, writing the
                    // next slot throws IndexOutOfRangeException.
                    object[] r = new object[ds.Tables[0].Columns.Count];

                    int c1 = 0;

                    int b = 0;

                    // Positions are 0 solution id, 1 cluster index, 2 node index, 3 the constant b
                    // (0), 4 the presente flag, then 5 and 6 the two period dates.
                    r[c1] = _Ram_Globale.Soluzione.ID_SOLUZIONE; c1++;
                    r[c1] = _A[0]; c1++;
                    r[c1] = _A[1]; c1++;
                    r[c1] = b; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.presente; c1++;

                    // Stored seconds are turned into dates by SecondsToDateTime and printed with
                    // ToShortDateString. That method follows the current culture's short date
                    // pattern, so the printed text depends on the machine's regional settings.
                    DateTime d = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.DataDa);
                    r[c1] = d.ToShortDateString(); c1++;

                    d = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.DataA);
                    r[c1] = d.ToShortDateString(); c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA4; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Allegati; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommRag; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommIndirizzo; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommUbicazione; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Collettiva; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Indirizzata; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Asd; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Estinzione; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Civile; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Industriale; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Rischio; c1++;

                    // The six doc flags come first, followed by the six matching document names,
                    // so each name sits six slots after its flag.
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc5; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc6; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc5; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc6; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Difformita; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.SoluzioneDiff; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.InfoComm; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Note1; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz4; c1++;

                    // Same conversion as the period dates, applied to the intervention date that
                    // follows the eight verification-group fields.
                    d = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.DataIntervento);
                    r[c1] = d.ToShortDateString(); c1++;

                    // The A2 block is 18 checks, then 18 action notes, then the A2 page note.
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check10; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check11; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check12; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check17; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni5; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni6; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni7; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni8; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni9; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni10; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni11; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni12; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni13; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni14; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni15; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni16; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni17; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni18; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Note; c1++;

                    // The A3 block starts with 17 checks.
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check5; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check9; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check10; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check11; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check15; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check16; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check17; c1++;

                    // For A3 only action notes 1–5, 9–13 and 15–17 are written, so the query must
                    // list its A3 note columns in this same sequence for each value to land under
                    // the right heading.
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni5; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni9; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni10; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni11; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni12; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni13; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni15; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni16; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni17; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Note; c1++;

                    // The A4 block starts with 15 checks.
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check9; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check11; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check15; c1++;


                    // For A4 only action notes 1–4 and 7–12 are written, followed by the A4 note
                    // and A4AsdTime in the last slot.
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni1; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni2; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni3; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni4; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni7; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni8; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni9; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni10; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni11; c1++;
                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni12; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Note; c1++;

                    r[c1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime; c1++;

                    // Exactly one row is added, holding the current node's checklist.
                    System.Data.DataRow rr = dt.Rows.Add(r);

                }

            }
            // Runs whether or not opening the connection succeeded.
            cnn.Close();

            // When opening or loading failed, ds1 has no tables but the print dialog is still
            // shown.
            f.dsMain = ds1;

            f.tipo = 8;
            f.Titolo = "APPENDICE A LISTE DI RISCONTRO PER CONTROLLO INIZIALE";

            f.ShowDialog();
        }

        /// <summary>
        /// Sizes the report tab control to the dock panel minus 15 pixels in each direction, then
        /// copies that size to the three inner tab controls. For example, an 800×600 panel gives
        /// 785×585 for all four. mtbReport must be sized first because the others read its size.
        /// </summary>
        private void ucReport_Load(object sender, EventArgs e)
        {
            mtbReport.Height = _Main.panelMainDock.Height - 15 ;
            mtbReport.Width = _Main.panelMainDock.Width - 15;

            mtbEmergencyLight.Height = mtbReport.Height;
            mtbEmergencyLight.Width = mtbReport.Width;

            mtbTestReport.Height = mtbReport.Height;
            mtbTestReport.Width = mtbReport.Width;

            mtbDiagnostica.Height = mtbReport.Height;
            mtbDiagnostica.Width = mtbReport.Width;
        }
        /// <summary>
        /// Shared CheckedChanged handler. The sender's Tag becomes TipoReport, then the grid for
        /// the selected tab is refilled. CheckedChanged is raised whenever Checked changes, so this
        /// also runs for a radio button being cleared, and TipoReport keeps the Tag of whichever
        /// call runs last.
        /// </summary>
        private void rdbRptT3_CheckedChanged(object sender, EventArgs e)
        {
            MetroRadioButton r = (MetroRadioButton)sender;
            // Tag.ToString() throws NullReferenceException if a radio button using this handler
            // has no Tag. The same holds for the selected tab's Tag compared below.
            TipoReport = r.Tag.ToString();
            
            if (mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
            {
                // SelectedValue goes through Convert.ToInt32, so the module combo must hold a
                // numeric value when this tab is active.
                RiempiGridReport(
                    ref dgLampade, 
                    Convert.ToInt32(cmbModulo.SelectedValue.ToString())
                    , TipoReport);
                
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_TestReport")
            {
               
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica")
            {
                // The contamination button starts disabled and is enabled again only for the D2,
                // D3 and D4 views.
                btnContaminazione.Enabled = false;
                // Values are cleared before the -1 check, so ClearValueRead also receives -1 when
                // no module is chosen.
                ClearValueRead( Convert.ToInt32(cmbModuloD.SelectedValue.ToString()));


                // -1 is compared as text. In that case no grid is refilled after clearing.
                if (cmbModuloD.SelectedValue.ToString() != "-1")
                {
                    // D1 always loads report type "7" whatever TipoReport holds. D2, D3 and D4 all
                    // pass TipoReport to the contamination grid instead.
                    if (rdbRptD1.Checked)
                        RiempiGridReport(ref dgPoint
                            , Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), "7");
                    else if (rdbRptD2.Checked)
                    {
                        btnContaminazione.Enabled = true;
                        RiempiGridContaminazione(ref dgPoint
                            , Convert.ToInt32(cmbModuloD.SelectedValue.ToString())
                            , TipoReport);
                    }
                    else if (rdbRptD3.Checked)
                    {
                        btnContaminazione.Enabled = true;
                        RiempiGridContaminazione(ref dgPoint
                            , Convert.ToInt32(cmbModuloD.SelectedValue.ToString())
                            , TipoReport);
                    }
                    else if (rdbRptD4.Checked)
                    {
                        btnContaminazione.Enabled = true;
                        RiempiGridContaminazione(ref dgPoint
                            , Convert.ToInt32(cmbModuloD.SelectedValue.ToString())
                            , TipoReport);
                    }
                        
                }

            }
        }

        /// <summary>
        /// Opens the checklist editor chosen by TipoReport. "2" marks the node's A checklist as
        /// present and opens FormA1. "3" does the same for the B checklist with FormB1. "1" and any
        /// other value do nothing.
        /// </summary>
        private void btnModulo_Click(object sender, EventArgs e)
        {
            switch (TipoReport)
            {
                case "1":
                    break;
                case "2"://schede di ispezione  A.1
                    try
                    {
                        // presente is set before the form is built, so the node stays flagged even
                        // if creating or showing the form throws.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.presente = 1;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica == 1)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica = 1;
                        // The global state is passed by ref together with _A, so the modal form
                        // receives the same cluster and node indexes used here.
                        FormA1 f1 = new FormA1(ref _Ram_Globale, _DatiGlobali, _A);
                        f1.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                       // Only the exception message is logged, and no dialog is shown to the user.
                       logger.Error(ex.Message);
                    }

                    break;
                case "3":
                    try
                    {
                        // Same sequence as case "2", applied to the B checklist.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.presente = 1;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.TipoVerifica == 1)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.TipoVerifica = 1;
                        FormB1 f2 = new FormB1(ref _Ram_Globale, _DatiGlobali, _A);
                        f2.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.Message);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The from and to combos are refilled only when LeggiLogger reports success. The second
        /// argument differs: 1 for cmbDal and 0 for cmbAl.
        /// </summary>
        private void btnLeggiLogger_Click(object sender, EventArgs e)
        {
            
            if (LeggiLogger())
            {
                RiempiComboDalAlTest(ref cmbDal, 1);
                RiempiComboDalAlTest(ref cmbAl, 0);
            }


        }

        /// <summary>
        /// Resets each tab to its first report radio button. Setting Checked raises CheckedChanged
        /// only when the value actually changes, so if that button is already checked, nothing is
        /// refilled from here.
        /// </summary>
        private void mtbReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
            {
                rdbRptE1.Checked = true;
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_TestReport")
            {
                rdbRptT1.Checked = true;
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica")
            {
                rdbRptD1.Checked = true;
            }

        }
        /// <summary>
        /// Updates the Firma column of every selected diagnostics row from the raw bytes in the
        /// node's PassingCmd buffers. Each raw byte is also copied into the matching
        /// DeviceInfoBackup lamp's Future field. indexCommonLine must be 0–255, because
        /// Convert.ToByte throws OverflowException outside that range.
        /// </summary>
        public void AggiornaREAD_POWER(int indexCommonLine)
        {

            //row 
            //indexCommonLine = 255 -> riga 0-7
            byte row1 = 0;
            byte column1 = 0;
            row1 = Convert.ToByte(Convert.ToByte((Convert.ToByte(indexCommonLine)) / 2));

            column1 = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);

            //COMMON 8- AUX 
            byte i = Convert.ToByte(indexCommonLine);
            byte row2 ;

            if (i == 255)
            {

                row1 = 0;
                row2 = 8;
                
            }
            else
            {
                row1 = Convert.ToByte(Convert.ToByte(i) / 2);
                row2 = Convert.ToByte(row1 + 1);
                column1 = Convert.ToByte(Convert.ToByte(i) % 2);
            }
            
            //trova tutte le lampade coinvolte
            foreach (DataGridViewRow r in dgPoint.Rows)
            {
                object[] cellContent = new object[r.Cells.Count];

                foreach (DataGridViewCell cell in r.Cells)
                {
                    cellContent[cell.ColumnIndex] = cell.Value;
                }

                // Only rows whose Sel cell reads "1" are updated. A null Sel value throws
                // NullReferenceException here.
                if (r.Cells["Sel"].Value.ToString() == "1")
                {
                    // The module and loop numbers, and the lamp number below, index the node
                    // arrays. Each must fit in a byte and be within those arrays' bounds.
                    Byte nc = Convert.ToByte(r.Cells["NModule"].Value.ToString());
                    Byte nl = Convert.ToByte(r.Cells["NLoop"].Value.ToString());

                    // The first column's value is taken as the lamp index into the Data buffer.
                    byte np = Convert.ToByte(cellContent[0]);

                    // Scales the raw byte by 121/850. A raw value of 170 gives 121 × 170 / 850 =
                    // 24.2, and 255 gives 36.3.
                    double consumo = Convert.ToDouble(
                        121.0 * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nc].PassingCmd[nl].Bytes.ByDirty.Data[np]
                        / 850);

                    // The "00.00" format pads to two integer digits and two decimals with the
                    // current culture's separator. The example values show as "24.20" and "36.30",
                    // 5.5 as "05.50", and 0 as "00.00".
                    r.Cells["Firma"].Value = consumo.ToString("00.00");
                    // The raw byte, not the scaled value, is what gets stored in Future.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nc].DeviceInfoBackup[nl].Lamp[np].Future
                                = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nc].PassingCmd[nl].Bytes.ByDirty.Data[np];

                }
            }
        }
    }
}
