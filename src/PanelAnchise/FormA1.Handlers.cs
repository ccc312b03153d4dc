/*
 * Runs a four-page checklist form whose Forward and Back buttons hide all four panels, show one,
 * and keep matching string tags on both buttons to remember which page is shown. Every page change
 * first copies the date and the verification-team names and roles from page one into the copies on
 * pages two to four. Save writes the checklist picked by the _A index pair from _Ram_Globale into
 * an .mdb database and stamps DataDa with the current time. Print flattens the same in-memory
 * record into one row shaped like the table the database returns, then hands it to FormStampe.
 * FormToStruct runs before save, before print and on close. The form can also be dragged from
 * anywhere on its surface.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormA1 : Form
    {
        /// <summary>
        /// Moves one page forward. The tag holds the page now shown as a string: "1" leads to
        /// panel2, "2" to panel3, and any other value, "3" and "4" included, leads to panel4, so
        /// pressing Forward on the last page shows it again. Both tags get the same value so Back
        /// starts from the page just shown. Tag must hold a value before the first click, because
        /// ToString on a null Tag throws NullReferenceException.
        /// </summary>
        private void btnForw_Click(object sender, EventArgs e)
        {
            // Runs before the panels change, so whichever page appears carries the latest date and
            // team entries typed on page one.
            AggiornInfoComuni();
            // All four panels are hidden first, and the switch then makes exactly one of them
            // visible.
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;
            panel4.Visible = false;
            switch (btnForw.Tag.ToString())
            {
                case "1":
                    panel2.Visible = true;
                    btnForw.Tag = "2";
                    btnBack.Tag = "2";
                    break;
                case "2":
                    panel3.Visible = true;
                    btnForw.Tag = "3";
                    btnBack.Tag = "3";
                    break;
                // The default case covers "3" and any unexpected tag. From the last page the tag
                // is "4", so panel4 stays shown and both tags stay "4".
                default:
                    panel4.Visible = true;
                    btnForw.Tag = "4";
                    btnBack.Tag = "4";
                    break;
            }
        }
        /// <summary>
        /// Mirrors the forward handler: "3" goes back to panel2, "4" to panel3, and any other
        /// value, that is "1" or "2", shows panel1. Back from page one therefore stays on page one.
        /// Both tags are reset together to the new page number.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            AggiornInfoComuni();
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;
            panel4.Visible = false;
            switch (btnBack.Tag.ToString())
            {
                case "3":
                    panel2.Visible = true;
                    btnForw.Tag = "2";
                    btnBack.Tag = "2";
                    break;
                case "4":
                    panel3.Visible = true;
                    btnForw.Tag = "3";
                    btnBack.Tag = "3";
                    break;
                // Trace: on page two both tags are "2", which no case matches, so panel1 shows and
                // both tags become "1".
                default:
                    panel1.Visible = true;
                    btnForw.Tag = "1";
                    btnBack.Tag = "1";
                    break;
            }
        }
        /// <summary>
        /// Copies the shared header data one way only, from the page-one controls with unprefixed
        /// names into the txt2, txt3 and txt4 copies. Anything typed directly into a copy on pages
        /// two to four is overwritten by the next navigation, because nothing copies in the other
        /// direction.
        /// </summary>
        public void AggiornInfoComuni()
        {
            string n1 = "";
            string n2 = "";
            string n3 = "";
            string n4 = "";
            string f1 = "";
            string f2 = "";
            string f3 = "";
            string f4 = "";
            // The eight page-one values are read once into locals and then written to each of the
            // three copy sets, so all copies receive the same snapshot.
            n1 = txtGruppoVerificaNome1.Text;
            n2 = txtGruppoVerificaNome2.Text;
            n3 = txtGruppoVerificaNome3.Text;
            n4 = txtGruppoVerificaNome4.Text;
            f1 = txtGruppoVerificaFunz1.Text;
            f2 = txtGruppoVerificaFunz2.Text;
            f3 = txtGruppoVerificaFunz3.Text;
            f4 = txtGruppoVerificaFunz4.Text;
            // The intervention date is copied as raw text with no parsing, so whatever was typed
            // is repeated as-is on each page.
            txtDataIntervento2.Text = txtDataIntervento.Text;
            txtDataIntervento3.Text = txtDataIntervento.Text;
            txtDataIntervento4.Text = txtDataIntervento.Text;
            txt2GruppoVerificaNome1.Text = n1;
            txt2GruppoVerificaNome2.Text = n2;
            txt2GruppoVerificaNome3.Text = n3;
            txt2GruppoVerificaNome4.Text = n4;
            txt2GruppoVerificaFunz1.Text = f1;
            txt2GruppoVerificaFunz2.Text = f2;
            txt2GruppoVerificaFunz3.Text = f3;
            txt2GruppoVerificaFunz4.Text = f4;
            txt3GruppoVerificaNome1.Text = n1;
            txt3GruppoVerificaNome2.Text = n2;
            txt3GruppoVerificaNome3.Text = n3;
            txt3GruppoVerificaNome4.Text = n4;
            txt3GruppoVerificaFunz1.Text = f1;
            txt3GruppoVerificaFunz2.Text = f2;
            txt3GruppoVerificaFunz3.Text = f3;
            txt3GruppoVerificaFunz4.Text = f4;
            txt4GruppoVerificaNome1.Text = n1;
            txt4GruppoVerificaNome2.Text = n2;
            txt4GruppoVerificaNome3.Text = n3;
            txt4GruppoVerificaNome4.Text = n4;
            txt4GruppoVerificaFunz1.Text = f1;
            txt4GruppoVerificaFunz2.Text = f2;
            txt4GruppoVerificaFunz3.Text = f3;
            txt4GruppoVerificaFunz4.Text = f4;
        }
        /// <summary>
        /// Saves the checklist only when ID_SOLUZIONE is not -1. With -1 it shows an error text
        /// from the string table and writes nothing. The database file comes from the solution's
        /// file name when one is set, and otherwise from the default data path.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_Ram_Globale.Soluzione.ID_SOLUZIONE != -1)
            {
                    // Called before the timestamp and the save. The save reads _Ram_Globale, not
                    // the controls, so whatever FormToStruct leaves in the record is what gets
                    // written.
                    FormToStruct();
                    // DataDa is overwritten with the current time on every save. It is converted
                    // to seconds with first argument 1, the same argument Stampa passes to
                    // SecondsToDateTime when turning it back into a date.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.DataDa = AnchiseFunction.DateTimeToSeconds(1, System.DateTime.Now);
                    OleDbConnection dbConn = new OleDbConnection();
                    UInt32 Data_Util = AnchiseFunction.DateTimeToSeconds(1, System.DateTime.Now);
                    string DB_Path = "";
                    // Example: with NOME_FILE set to Impianto the path becomes the startup folder
                    // plus \Data\Impianto.mdb. With a null or empty NOME_FILE,
                    // AnchiseGeneral.PathDataDB supplies the path instead.
                    if (!string.IsNullOrEmpty(_Ram_Globale.Soluzione.NOME_FILE))
                    {
                        DB_Path = Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";
                    }
                    else DB_Path = AnchiseGeneral.PathDataDB();
                    // The question, the save and the confirmation run only if
                    // ApriChiudiConnessione reports success. The connection is closed afterwards
                    // in either case.
                    if (Database.ApriChiudiConnessione(ref dbConn, "", "", DB_Path, true))
                    {
                        // -1 is passed to the save unless the user confirms the question below;
                        // only then is the form's own index field used.
                        int index = -1;
                        // The question is asked only when LoadDB is set. Any answer other than
                        // Yes, including closing the dialog, keeps index at -1.
                        if (LoadDB)
                        {
                            // All three texts are looked up in the global string table by group
                            // and entry number.
                            FormDialogQuestion frmDQ = new FormDialogQuestion(StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 105, true), StringheFunct.CercaStringa(307, _DatiGlobali.StringheGlobali, 101, true), StringheFunct.CercaStringa(307, _DatiGlobali.StringheGlobali, 102, true));
                            frmDQ.ShowDialog();
                            if (frmDQ.DialogResult == DialogResult.Yes)
                            {
                                // this.index is the form's field, distinct from the local of the
                                // same name declared above.
                                index = this.index;
                            }
                        }
                        // The indices in _A pick the cluster and node whose checklist is written.
                        // The same pair is used again when printing.
                        // The confirmation is shown only when the connection opened and the save
                        // succeeded (a failed save has shown its error), and before the connection
                        // is closed, so the database stays open while the message is on screen.
                        if (Database.SaveLISTACONTROLLOINIZIALE(ref _Ram_Globale, _A[0], _A[1], index, dbConn))
                        {
                            FormDialogMessage frmDMSalvato = new FormDialogMessage(StringheFunct.CercaStringa(307, _DatiGlobali.StringheGlobali, 100, true), 2);
                            frmDMSalvato.ShowDialog();
                        }
                    }
                    // Close is called whether or not the connection opened, and
                    // OleDbConnection.Close does nothing on a connection that is already closed.
                    dbConn.Close();
            }
            else
            {
                // Reached only when ID_SOLUZIONE is -1. The return ends the handler after the
                // message, with no record touched and no timestamp set.
                FormDialogMessage frmDMErr = new FormDialogMessage(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 175, true), 0);
                frmDMErr.ShowDialog();
                return;
            }
        }
        /// <summary>
        /// Prints from the in-memory record: FormToStruct runs first, then Stampa builds the report
        /// row from _Ram_Globale. Nothing is written to the database here, although Stampa opens it
        /// to read the column layout.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            FormToStruct();
            Stampa();
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// On close the form contents go only through FormToStruct into _Ram_Globale. No database
        /// write happens here, so nothing reaches the file unless Save was pressed.
        /// </summary>
        private void FormA1_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormToStruct();
        }
        /// <summary>
        /// Lets the user move the window by pressing the left button on it. Releasing capture and
        /// sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows start its usual title-bar move
        /// loop. Other mouse buttons are ignored.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The capture taken by the mouse-down is released so that the system move loop can
                // take over the mouse.
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Default handling runs first. Then the hit-test answer for the form is replaced with
        /// HT_CAPTION, so every point of the form's own surface behaves as the title bar for
        /// dragging, including edges that would otherwise report a border. Child controls are
        /// separate windows with their own hit testing, so they still receive their clicks.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST)
                m.Result = (IntPtr)HT_CAPTION;
        }
        /// <summary>
        /// Builds the report data for FormStampe. The dataset loaded for the _A pair supplies only
        /// its column names, and the single data row is filled from the record in _Ram_Globale.
        /// Values are placed by position, so their order must match the loaded table's column
        /// order. The table also needs at least 142 columns: with fewer, writing past the array's
        /// end throws IndexOutOfRangeException, which the catch only logs, and no print dialog
        /// appears.
        /// </summary>
        public void Stampa()
        {
            try
            {
                // FormStampe is created before the database is touched and gets the dataset, type
                // and title only after the connection is closed.
                FormStampe frm = new FormStampe(_Ram_Globale, _DatiGlobali);
                System.Data.DataSet dsTmp = new System.Data.DataSet();
                System.Data.DataSet dsMain = new System.Data.DataSet();
                System.Data.DataTable tblMain = new System.Data.DataTable("Tabella");

                System.Data.OleDb.OleDbConnection dbConn
                    = new System.Data.OleDb.OleDbConnection();
                // Unlike the save, this always opens the path from AnchiseGeneral.PathDataDB,
                // whatever NOME_FILE holds.
                if (Database.ApriChiudiConnessione(ref dbConn, "", "", AnchiseGeneral.PathDataDB(), true))
                {
                    // The first table of the returned dataset provides the column names and count.
                    // A null result skips row building entirely.
                    dsTmp = Database.LoadLISTACONTROLLOINIZIALE_DATASET(ref _Ram_Globale, _A[0], _A[1], dbConn);
                    // se il dataset e' stato creato
                    if (dsTmp != null)
                    {
                        // tblMain joins dsMain only when data came back. Otherwise dsMain reaches
                        // FormStampe with no tables.
                        dsMain.Tables.Add(tblMain);
                        // inizio ad aggiungere le colonne alla tabella principale
                        foreach (System.Data.DataColumn c in dsTmp.Tables[0].Columns)
                            tblMain.Columns.Add(c.ColumnName);
                        // Columns.Add with only a name creates string columns, so each value below
                        // is converted to text when the row is added. The array has one slot per
                        // loaded column.
                        object[] rows = new object[dsTmp.Tables[0].Columns.Count];
                        // coloreIndex is the running position in rows, and each ++ moves to the
                        // next column. Inserting or removing an assignment therefore shifts every
                        // later value into a different column.
                        int coloreIndex = 0;
                        // This Allegati is a local fixed at 0 that fills the fourth column. The
                        // record's own Allegati is written later, in its own position.
                        int Allegati = 0;
                        // Trace: with _A = {2, 5}, slots 0 to 3 hold the solution id, 2, 5 and 0,
                        // and the record's presente flag goes into slot 4.
                        rows[coloreIndex++] = _Ram_Globale.Soluzione.ID_SOLUZIONE;
                        rows[coloreIndex++] = this._A[0];
                        rows[coloreIndex++] = this._A[1];
                        rows[coloreIndex++] = Allegati;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.presente;
                        DateTime theD;
                        // Stored seconds are turned back into a DateTime and printed as a short
                        // date in the current culture's format, so the time of day is dropped.
                        theD = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.DataDa);
                        rows[coloreIndex++] = theD.ToShortDateString();
                        theD = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.DataA);
                        rows[coloreIndex++] = theD.ToShortDateString();
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.TipoVerifica;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.PaginaA2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.PaginaA3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.PaginaA4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Allegati;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.CommRag;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.CommIndirizzo;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.CommUbicazione;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Collettiva;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Indirizzata;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Asd;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Estinzione;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Civile;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Industriale;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Rischio;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.doc1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.doc2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.doc3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.doc4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.doc5;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.doc6;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Nomedoc1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Nomedoc2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Nomedoc3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Nomedoc4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Nomedoc5;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Nomedoc6;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Difformita;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.SoluzioneDiff;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.InfoComm;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.Note1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaNome1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaNome2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaNome3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaNome4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaFunz1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaFunz2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaFunz3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.GruppoVerificaFunz4;
                        // DataIntervento goes through the same seconds-to-date conversion as
                        // DataDa and DataA.
                        theD = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.DataIntervento);
                        rows[coloreIndex++] = theD.ToShortDateString();
                        // The 18 A2 checks are followed by 18 A2 action notes and one A2 note,
                        // giving 37 consecutive columns.
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check5;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check6;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check7;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check8;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check9;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check10;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check11;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check12;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check13;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check14;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check15;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check16;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check17;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Check18;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni5;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni6;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni7;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni8;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni9;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni10;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni11;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni12;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni13;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni14;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni15;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni16;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni17;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2NoteAzioni18;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A2Note;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check5;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check6;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check7;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check8;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check9;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check10;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check11;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check12;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check13;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check14;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check15;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check16;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Check17;
                        // Only A3 action notes 1 to 5, 9 to 13 and 15 to 17 are placed, thirteen
                        // values in all, so the column layout has to line up with exactly these.
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni5;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni9;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni10;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni11;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni12;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni13;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni15;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni16;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3NoteAzioni17;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A3Note;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check5;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check6;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check7;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check8;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check9;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check10;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check11;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check12;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check13;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check14;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Check15;
                        // For A4, action notes 1 to 4 and 7 to 12 are placed, ten values in all.
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni1;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni2;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni3;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni4;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni7;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni8;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni9;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni10;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni11;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4NoteAzioni12;
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4Note;
                        // A4AsdTime is the last of the 142 values. In a table with more columns,
                        // the remaining slots stay null and those cells are left empty.
                        rows[coloreIndex++] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ListaControlloInizialePrg.A4AsdTime;
                        // Exactly one row is added, so the report receives a single record for the
                        // _A pair.
                        tblMain.Rows.Add(rows);
                    }
                }
                // Closed before the print dialog so the database is not held open while the report
                // is on screen. This also runs when opening failed.
                dbConn.Close();

                // faccio aprire il dialog di stampa

                frm.dsMain = dsMain;
                frm.tipo = 8;
                frm.Titolo = StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 106, true);
                // ShowDialog blocks until the print form closes. It opens even when dsMain has no
                // table, for example when the database could not be opened or returned no dataset.
                frm.ShowDialog();

            }
            catch (Exception ex)
            {
                // Any failure, from building FormStampe to showing it, is reduced to its message
                // in the log. The user sees no dialog, and the stack trace is not recorded.
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Disposes components only on explicit disposal, not on the finalizer path, and the base
        /// class then releases the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
