/*
 * Edits one initial-checklist record held in the shared in-memory structure, at cluster _A[0] and
 * node _A[1]. The form is borderless and splits the record over three pages (panel1, panel2,
 * panel3), showing one at a time. The back and forward buttons share a Tag that holds the current
 * page. On load, StructToForm copies the record into the controls, after a database reload when
 * index is above zero. FormToStruct copies the controls back into the same record on close, on
 * print and on save. Save also writes the record to the database, and print turns it into a
 * one-row table for the print form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormB1 : Form
    {
        /// <summary>
        /// Message the system sends to ask which part of the window lies under the cursor; WndProc
        /// answers it so the form can be dragged.
        /// </summary>
        private const int WM_NCHITTEST = 0x84;
        private const int HT_CLIENT = 0x1;

        /// <summary>
        /// Used only by the catch in FormB1_Load.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// InitializeComponent must run first, because the styling and tooltip calls below use the
        /// controls it creates. ImpostaLingua reads _DatiGlobali, so it must come after that field
        /// is set. The index and LoadDB fields are not set here. FormB1_Load reads index, so a
        /// caller must set it before the form is shown for the database reload to happen.
        /// </summary>
        public FormB1(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int[] A)
        {
            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _A = A;
            Icon = _Ram_Globale.Icona;
            ImpostaGrafica();
            ImpostaLingua();
        }

        /// <summary>
        /// Applies the shared colour and button styles. Invalidate and Refresh then repaint at
        /// once, so the form does not first appear in its designer colours.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPanelColor(mainPanel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSave);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBack);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnForw);
            Invalidate();
            Refresh();
        }

        /// <summary>
        /// Every tooltip text is looked up in the global string table through CercaStringa, so the
        /// buttons follow the loaded language. The close button gets a tooltip too, even though it
        /// is not styled in ImpostaGrafica.
        /// </summary>
        private void ImpostaLingua()
        {
            ttMenuButton.SetToolTip(btnBack, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 101, true));
            ttMenuButton.SetToolTip(btnForw, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 100, true));
            ttMenuButton.SetToolTip(btnSave, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 103, true));
            ttMenuButton.SetToolTip(btnExit, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 104, true));
            ttMenuButton.SetToolTip(btnPrint, StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 102, true));
        }

        /// <summary>
        /// Gives a per-solution file when the solution has a name. For example, NOME_FILE
        /// "Impianto" gives StartupPath\Data\Impianto.mdb. If the name is null or empty, it falls
        /// back to the general data database. Load and save both use this path.
        /// </summary>
        private string PercorsoDatabase()
        {
            if (!string.IsNullOrEmpty(_Ram_Globale.Soluzione.NOME_FILE))
                return Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb";
            return AnchiseGeneral.PathDataDB();
        }

        /// <summary>
        /// Every step is inside one try block. A failure is logged, and the form still opens with
        /// whatever the controls hold at that point.
        /// </summary>
        private void FormB1_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the first page starts visible, which matches the "1" Tag both navigation
                // buttons get in the designer. A FlowLayoutPanel skips hidden controls, so the
                // visible page always sits at the top of flpDoc.
                panel1.Visible = true;
                panel2.Visible = false;
                panel3.Visible = false;

                // Position and height come from the primary screen size. On a 1920x1080 screen,
                // the left edge is at 480, the top at 20 and the height is 972.
                int sinistra = (int)(System.Windows.SystemParameters.PrimaryScreenWidth * 0.25);
                Location = new Point(sinistra, 20);
                Height = (int)(System.Windows.SystemParameters.PrimaryScreenHeight * 0.9);

                // With index 0 (the default), nothing is read from the database, and the form
                // shows what the shared structure already holds.
                if (index > 0)
                {
                    OleDbConnection connessione = new OleDbConnection();
                    // The record is reloaded only when the connection helper reports success.
                    // Close is called whether or not the connection opened.
                    if (Database.ApriChiudiConnessione(ref connessione, "", "", PercorsoDatabase(), true))
                    {
                        // Fills the record at _A[0], _A[1] inside _Ram_Globale. StructToForm reads
                        // that same record next, so this load must come before it.
                        Database.LoadLISTACONTROLLOINIZIALE_B(ref _Ram_Globale, _A[0], _A[1], index, connessione);
                    }
                    connessione.Close();
                }

                // Copies the record into the controls. The DecodificaCoppia and ImpostaSeUno
                // helpers only ever check boxes, so this relies on every box starting unchecked,
                // as the designer leaves them.
                StructToForm();

                // The page-three date and team boxes are copies of the page-two boxes (see
                // AggiornInfoComuni), and FormToStruct never reads them. Locking them keeps page
                // two as the only place these values are edited.
                txtDataIntervento4.ReadOnly = true;
                txt4GruppoVerificaNome1.ReadOnly = true;
                txt4GruppoVerificaNome2.ReadOnly = true;
                txt4GruppoVerificaNome3.ReadOnly = true;
                txt4GruppoVerificaNome4.ReadOnly = true;
                txt4GruppoVerificaFunz1.ReadOnly = true;
                txt4GruppoVerificaFunz2.ReadOnly = true;
                txt4GruppoVerificaFunz3.ReadOnly = true;
                txt4GruppoVerificaFunz4.ReadOnly = true;
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Copies the date and the four name/role pairs from the page-two boxes into the read-only
        /// page-three boxes. Both navigation handlers call it before switching pages, so page three
        /// always reflects the latest edits on page two.
        /// </summary>
        public void AggiornInfoComuni()
        {
            string nome1 = txt2GruppoVerificaNome1.Text;
            string nome2 = txt2GruppoVerificaNome2.Text;
            string nome3 = txt2GruppoVerificaNome3.Text;
            string nome4 = txt2GruppoVerificaNome4.Text;
            string funz1 = txt2GruppoVerificaFunz1.Text;
            string funz2 = txt2GruppoVerificaFunz2.Text;
            string funz3 = txt2GruppoVerificaFunz3.Text;
            string funz4 = txt2GruppoVerificaFunz4.Text;

            txtDataIntervento4.Text = txtDataIntervento2.Text;
            txt4GruppoVerificaNome1.Text = nome1;
            txt4GruppoVerificaNome2.Text = nome2;
            txt4GruppoVerificaNome3.Text = nome3;
            txt4GruppoVerificaNome4.Text = nome4;
            txt4GruppoVerificaFunz1.Text = funz1;
            txt4GruppoVerificaFunz2.Text = funz2;
            txt4GruppoVerificaFunz3.Text = funz3;
            txt4GruppoVerificaFunz4.Text = funz4;
        }

        /// <summary>
        /// Checks the box only for the value 1. Any other stored value, such as 2, leaves the box
        /// unchecked, and FormToStruct then writes 0 back for that field.
        /// </summary>
        private static void ImpostaSeUno(int valore, CheckBox casella)
        {
            if (valore == 1)
                casella.Checked = true;
        }

        /// <summary>
        /// Decodes a field that drives two boxes: 1 checks the first box, 2 the second, 3 both. Any
        /// other value checks neither. Boxes are never cleared here.
        /// </summary>
        private static void DecodificaCoppia(int valore, CheckBox primo, CheckBox secondo)
        {
            if (valore == 1)
            {
                primo.Checked = true;
            }
            else if (valore == 2)
            {
                secondo.Checked = true;
            }
            else if (valore == 3)
            {
                primo.Checked = true;
                secondo.Checked = true;
            }
        }

        /// <summary>
        /// Inverse of DecodificaCoppia. Both boxes checked gives 3, only the first gives 1, only
        /// the second gives 2, neither gives 0. A stored 3 therefore round-trips as 3.
        /// </summary>
        private static int CodificaCoppia(CheckBox primo, CheckBox secondo)
        {
            if (primo.Checked && secondo.Checked)
                return 3;
            if (primo.Checked)
                return 1;
            if (secondo.Checked)
                return 2;
            return 0;
        }

        /// <summary>
        /// Fills all three pages from the record at _A[0], _A[1]. Shared values (the intervention
        /// date and the verification team) are written to both their page-two and page-three boxes.
        /// </summary>
        private void StructToForm()
        {
            // Read once into a local only for reading; FormToStruct writes through the full path
            // instead.
            var lista = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg;

            ImpostaSeUno(lista.PaginaA2, ckbPaginaA2);
            ImpostaSeUno(lista.PaginaA3, ckbPaginaA3);
            ImpostaSeUno(lista.PaginaA4, ckbPaginaA4);

            txtCommRag.Text = lista.CommRag;
            txtCommIndirizzo.Text = lista.CommIndirizzo;
            txtCommUbicazione.Text = lista.CommUbicazione;

            ImpostaSeUno(lista.Collettiva, ckbCollettiva);
            ImpostaSeUno(lista.Indirizzata, ckbIndirizzata);
            ImpostaSeUno(lista.Asd, ckbAsd);
            ImpostaSeUno(lista.Estinzione, ckbEstinzione);
            ImpostaSeUno(lista.Civile, ckbCivile);
            ImpostaSeUno(lista.Industriale, ckbIndustriale);
            ImpostaSeUno(lista.Rischio, ckbRischio);

            ImpostaSeUno(lista.doc1, ckbDoc1);
            ImpostaSeUno(lista.doc2, ckbDoc2);
            ImpostaSeUno(lista.doc3, ckbDoc3);
            ImpostaSeUno(lista.doc4, ckbDoc4);
            ImpostaSeUno(lista.doc5, ckbDoc5);
            ImpostaSeUno(lista.doc6, ckbDoc6);

            txtNomeDoc1.Text = lista.Nomedoc1;
            txtNomeDoc2.Text = lista.Nomedoc2;
            txtNomeDoc3.Text = lista.Nomedoc3;
            txtNomeDoc4.Text = lista.Nomedoc4;
            txtNomeDoc5.Text = lista.Nomedoc5;
            txtNomeDoc6.Text = lista.Nomedoc6;

            // Each yes/no pair is stored as 1 for yes and 2 for no. A value of 0 or any other
            // number leaves both boxes of the pair unchecked.
            if (lista.Difformita == 1) ckbDifformitaSi.Checked = true;
            else if (lista.Difformita == 2) ckbDifformitaNo.Checked = true;
            if (lista.SoluzioneDiff == 1) ckbSoluzioneDiffSi.Checked = true;
            else if (lista.SoluzioneDiff == 2) ckbSoluzioneDiffNo.Checked = true;
            if (lista.InfoComm == 1) ckbInfoCommSi.Checked = true;
            else if (lista.InfoComm == 2) ckbInfoCommNo.Checked = true;

            txtNote1.Text = lista.Note1;

            // The stored date is a count of seconds converted through AnchiseFunction. It is shown
            // in the short date format of the current culture, which is the same format the
            // TryParse in FormToStruct reads back.
            DateTime dataIntervento = AnchiseFunction.SecondsToDateTime(1, lista.DataIntervento);
            // The same converted date fills both pages. FormToStruct reads only the page-two box
            // back.
            txtDataIntervento2.Text = dataIntervento.ToShortDateString();
            txtDataIntervento4.Text = dataIntervento.ToShortDateString();

            txtNote2.Text = lista.Note1;
            txt2GruppoVerificaNome1.Text = lista.GruppoVerificaNome1;
            txt2GruppoVerificaNome2.Text = lista.GruppoVerificaNome2;
            txt2GruppoVerificaNome3.Text = lista.GruppoVerificaNome3;
            txt2GruppoVerificaNome4.Text = lista.GruppoVerificaNome4;
            txt2GruppoVerificaFunz1.Text = lista.GruppoVerificaFunz1;
            txt2GruppoVerificaFunz2.Text = lista.GruppoVerificaFunz2;
            txt2GruppoVerificaFunz3.Text = lista.GruppoVerificaFunz3;
            txt2GruppoVerificaFunz4.Text = lista.GruppoVerificaFunz4;

            txtNote4.Text = lista.Note1;
            txt4GruppoVerificaNome1.Text = lista.GruppoVerificaNome1;
            txt4GruppoVerificaNome2.Text = lista.GruppoVerificaNome2;
            txt4GruppoVerificaNome3.Text = lista.GruppoVerificaNome3;
            txt4GruppoVerificaNome4.Text = lista.GruppoVerificaNome4;
            txt4GruppoVerificaFunz1.Text = lista.GruppoVerificaFunz1;
            txt4GruppoVerificaFunz2.Text = lista.GruppoVerificaFunz2;
            txt4GruppoVerificaFunz3.Text = lista.GruppoVerificaFunz3;
            txt4GruppoVerificaFunz4.Text = lista.GruppoVerificaFunz4;

            ImpostaSeUno(lista.A2Check1, ckbA2Check1);
            ImpostaSeUno(lista.A2Check2, ckbA2Check2);
            ImpostaSeUno(lista.A2Check3, ckbA2Check3);
            ImpostaSeUno(lista.A2Check4, ckbA2Check4);
            // Pair example: A2Check5 = 3 checks both ckbA2Check5 and ckbA2_1Check5, and
            // CodificaCoppia turns those two boxes back into 3 on save.
            DecodificaCoppia(lista.A2Check5, ckbA2Check5, ckbA2_1Check5);
            DecodificaCoppia(lista.A2Check6, ckbA2Check6, ckbA2_1Check6);
            ImpostaSeUno(lista.A2Check7, ckbA2Check7);
            ImpostaSeUno(lista.A2Check8, ckbA2Check8);
            ImpostaSeUno(lista.A2Check9, ckbA2Check9);
            ImpostaSeUno(lista.A2Check10, ckbA2Check10);
            ImpostaSeUno(lista.A2Check11, ckbA2Check11);
            ImpostaSeUno(lista.A2Check12, ckbA2Check12);
            ImpostaSeUno(lista.A2Check13, ckbA2Check13);

            txtA2NoteAzioni1.Text = lista.A2NoteAzioni1;
            txtA2NoteAzioni2.Text = lista.A2NoteAzioni2;
            txtA2NoteAzioni3.Text = lista.A2NoteAzioni3;
            txtA2NoteAzioni4.Text = lista.A2NoteAzioni4;
            txtA2NoteAzioni9.Text = lista.A2NoteAzioni9;
            txtA2NoteAzioni11.Text = lista.A2NoteAzioni11;
            txtA2NoteAzioni12.Text = lista.A2NoteAzioni12;
            txtA2NoteAzioni13.Text = lista.A2NoteAzioni13;
            txtNote2.Text = lista.A2Note;

            ImpostaSeUno(lista.A4Check1, ckbA4Check1);
            ImpostaSeUno(lista.A4Check2, ckbA4Check2);
            ImpostaSeUno(lista.A4Check3, ckbA4Check3);
            ImpostaSeUno(lista.A4Check4, ckbA4Check4);
            DecodificaCoppia(lista.A4Check5, ckbA4Check5, ckbA4_1Check5);
            DecodificaCoppia(lista.A4Check6, ckbA4Check6, ckbA4_1Check6);
            DecodificaCoppia(lista.A4Check7, ckbA4Check7, ckbA4_1Check7);
            DecodificaCoppia(lista.A4Check8, ckbA4Check8, ckbA4_1Check8);
            ImpostaSeUno(lista.A4Check9, ckbA4Check9);
            DecodificaCoppia(lista.A4Check10, ckbA4Check10, ckbA4_1Check10);
            ImpostaSeUno(lista.A4Check11, ckbA4Check11);
            DecodificaCoppia(lista.A4Check12, ckbA4Check12, ckbA4_1Check12);
            DecodificaCoppia(lista.A4Check13, ckbA4Check13, ckbA4_1Check13);
            DecodificaCoppia(lista.A4Check14, ckbA4Check14, ckbA4_1Check14);
            ImpostaSeUno(lista.A4Check15, ckbA4Check15);

            txtA4NoteAzioni1.Text = lista.A4NoteAzioni1;
            txtA4NoteAzioni2.Text = lista.A4NoteAzioni2;
            txtA4NoteAzioni3.Text = lista.A4NoteAzioni3;
            txtA4NoteAzioni4.Text = lista.A4NoteAzioni4;
            txtA4NoteAzioni7.Text = lista.A4NoteAzioni7;
            txtA4NoteAzioni8.Text = lista.A4NoteAzioni8;
            txtA4NoteAzioni9.Text = lista.A4NoteAzioni9;
            txtA4NoteAzioni10.Text = lista.A4NoteAzioni10;
            txtA4NoteAzioni11.Text = lista.A4NoteAzioni11;
            txtA4NoteAzioni12.Text = lista.A4NoteAzioni12;
            txtNote4.Text = lista.A4Note;

            // Exactly one of the three boxes is checked for a stored 1, 2 or 3. Any other value
            // checks none.
            if (lista.A4AsdTime == 1) ckbA4AsdTime1.Checked = true;
            else if (lista.A4AsdTime == 2) ckbA4AsdTime2.Checked = true;
            else if (lista.A4AsdTime == 3) ckbA4AsdTime3.Checked = true;
        }

        /// <summary>
        /// Copies every control back into the record at _A[0], _A[1]. Each write goes through the
        /// full path into _Ram_Globale rather than a local variable, so the value is stored in the
        /// shared structure whether the record type is a class or a struct. Close, print and save
        /// all call it before using the record.
        /// </summary>
        private void FormToStruct()
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.PaginaA2 = (byte)(ckbPaginaA2.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.PaginaA3 = (byte)(ckbPaginaA3.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.PaginaA4 = (byte)(ckbPaginaA4.Checked ? 1 : 0);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.CommRag = txtCommRag.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.CommIndirizzo = txtCommIndirizzo.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.CommUbicazione = txtCommUbicazione.Text;

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Collettiva = (byte)(ckbCollettiva.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Indirizzata = (byte)(ckbIndirizzata.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Asd = (byte)(ckbAsd.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Estinzione = (byte)(ckbEstinzione.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Civile = (byte)(ckbCivile.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Industriale = (byte)(ckbIndustriale.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Rischio = (byte)(ckbRischio.Checked ? 1 : 0);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.doc1 = (byte)(ckbDoc1.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.doc2 = (byte)(ckbDoc2.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.doc3 = (byte)(ckbDoc3.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.doc4 = (byte)(ckbDoc4.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.doc5 = (byte)(ckbDoc5.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.doc6 = (byte)(ckbDoc6.Checked ? 1 : 0);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Nomedoc1 = txtNomeDoc1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Nomedoc2 = txtNomeDoc2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Nomedoc3 = txtNomeDoc3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Nomedoc4 = txtNomeDoc4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Nomedoc5 = txtNomeDoc5.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Nomedoc6 = txtNomeDoc6.Text;

            // If both boxes of a yes/no pair are checked, yes wins and 1 is stored. Only the no
            // box gives 2, and neither box gives 0.
            if (ckbDifformitaSi.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Difformita = 1;
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Difformita = (byte)(ckbDifformitaNo.Checked ? 2 : 0);
            if (ckbSoluzioneDiffSi.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.SoluzioneDiff = 1;
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.SoluzioneDiff = (byte)(ckbSoluzioneDiffNo.Checked ? 2 : 0);
            if (ckbInfoCommSi.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.InfoComm = 1;
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.InfoComm = (byte)(ckbInfoCommNo.Checked ? 2 : 0);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.Note1 = txtNote1.Text;

            DateTime dataIntervento;
            // If the text does not parse as a date, for example when it is empty, DataIntervento
            // keeps its previous value instead of being reset.
            if (DateTime.TryParse(txtDataIntervento2.Text, out dataIntervento))
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.DataIntervento = AnchiseFunction.DateTimeToSeconds(1, dataIntervento);
            }

            // The team names and roles come from the page-two boxes only. Their page-three copies
            // are read-only and are never read back.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Note = txtNote2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaNome1 = txt2GruppoVerificaNome1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaNome2 = txt2GruppoVerificaNome2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaNome3 = txt2GruppoVerificaNome3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaNome4 = txt2GruppoVerificaNome4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaFunz1 = txt2GruppoVerificaFunz1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaFunz2 = txt2GruppoVerificaFunz2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaFunz3 = txt2GruppoVerificaFunz3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.GruppoVerificaFunz4 = txt2GruppoVerificaFunz4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Note = txtNote4.Text;

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check1 = (byte)(ckbA2Check1.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check2 = (byte)(ckbA2Check2.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check3 = (byte)(ckbA2Check3.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check4 = (byte)(ckbA2Check4.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check5 = (byte)CodificaCoppia(ckbA2Check5, ckbA2_1Check5);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check6 = (byte)CodificaCoppia(ckbA2Check6, ckbA2_1Check6);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check7 = (byte)(ckbA2Check7.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check8 = (byte)(ckbA2Check8.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check9 = (byte)(ckbA2Check9.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check10 = (byte)(ckbA2Check10.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check11 = (byte)(ckbA2Check11.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check12 = (byte)(ckbA2Check12.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2Check13 = (byte)(ckbA2Check13.Checked ? 1 : 0);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni1 = txtA2NoteAzioni1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni2 = txtA2NoteAzioni2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni3 = txtA2NoteAzioni3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni4 = txtA2NoteAzioni4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni9 = txtA2NoteAzioni9.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni11 = txtA2NoteAzioni11.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni12 = txtA2NoteAzioni12.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A2NoteAzioni13 = txtA2NoteAzioni13.Text;

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check1 = (byte)(ckbA4Check1.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check2 = (byte)(ckbA4Check2.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check3 = (byte)(ckbA4Check3.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check4 = (byte)(ckbA4Check4.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check5 = (byte)CodificaCoppia(ckbA4Check5, ckbA4_1Check5);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check6 = (byte)CodificaCoppia(ckbA4Check6, ckbA4_1Check6);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check7 = (byte)CodificaCoppia(ckbA4Check7, ckbA4_1Check7);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check8 = (byte)CodificaCoppia(ckbA4Check8, ckbA4_1Check8);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check9 = (byte)(ckbA4Check9.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check10 = (byte)CodificaCoppia(ckbA4Check10, ckbA4_1Check10);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check11 = (byte)(ckbA4Check11.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check12 = (byte)CodificaCoppia(ckbA4Check12, ckbA4_1Check12);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check13 = (byte)CodificaCoppia(ckbA4Check13, ckbA4_1Check13);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check14 = (byte)CodificaCoppia(ckbA4Check14, ckbA4_1Check14);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4Check15 = (byte)(ckbA4Check15.Checked ? 1 : 0);

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni1 = txtA4NoteAzioni1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni2 = txtA4NoteAzioni2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni3 = txtA4NoteAzioni3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni4 = txtA4NoteAzioni4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni7 = txtA4NoteAzioni7.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni8 = txtA4NoteAzioni8.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni9 = txtA4NoteAzioni9.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni10 = txtA4NoteAzioni10.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni11 = txtA4NoteAzioni11.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4NoteAzioni12 = txtA4NoteAzioni12.Text;

            // The first checked box wins. If boxes 1 and 3 are both checked, 1 is stored; with
            // none checked, 0 is stored.
            int asdTime = 0;
            if (ckbA4AsdTime1.Checked) asdTime = 1;
            else if (ckbA4AsdTime2.Checked) asdTime = 2;
            else if (ckbA4AsdTime3.Checked) asdTime = 3;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.A4AsdTime = (byte)asdTime;
        }

        /// <summary>
        /// Runs on every way of closing: the close button, Escape and any other Close call. The
        /// edits are kept in the shared in-memory record even when they were never saved to the
        /// database.
        /// </summary>
        private void FormB1_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormToStruct();
        }

        /// <summary>
        /// Just closes the form; FormB1_FormClosed then copies the controls into the record.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The Tag holds the current page, "1" to "3". From "1" the form goes to page two; from "2"
        /// or "3" it goes to page three, so pressing forward on the last page keeps it there. Both
        /// buttons always get the same new Tag.
        /// </summary>
        private void btnForw_Click(object sender, EventArgs e)
        {
            AggiornInfoComuni();
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;

            // The Tag set in the designer is "1", so the first press shows panel2.
            switch (btnForw.Tag.ToString())
            {
                case "1":
                    panel2.Visible = true;
                    btnForw.Tag = "2";
                    btnBack.Tag = "2";
                    break;
                default:
                    panel3.Visible = true;
                    btnForw.Tag = "3";
                    btnBack.Tag = "3";
                    break;
            }
        }

        /// <summary>
        /// Mirror of forward: from "3" the form goes to page two, and from "2" or "1" to page one,
        /// so pressing back on the first page stays there.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            AggiornInfoComuni();
            panel1.Visible = false;
            panel2.Visible = false;
            panel3.Visible = false;

            switch (btnBack.Tag.ToString())
            {
                case "3":
                    panel2.Visible = true;
                    btnForw.Tag = "2";
                    btnBack.Tag = "2";
                    break;
                default:
                    panel1.Visible = true;
                    btnForw.Tag = "1";
                    btnBack.Tag = "1";
                    break;
            }
        }

        /// <summary>
        /// The print builds its row from the in-memory record, so the controls are copied into it
        /// first, without writing to the database.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            FormToStruct();
            Stampa();
        }

        /// <summary>
        /// Saving needs an open solution. Without one (ID_SOLUZIONE -1), only a warning is shown
        /// and the record is not touched.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_Ram_Globale.Soluzione.ID_SOLUZIONE != -1)
            {
                FormToStruct();
                // DataDa is stamped with the current time, converted to seconds, just before the
                // database write.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.DataDa = AnchiseFunction.DateTimeToSeconds(1, DateTime.Now);

                OleDbConnection connessione = new OleDbConnection();
                if (Database.ApriChiudiConnessione(ref connessione, "", "", PercorsoDatabase(), true))
                {
                    int indiceSalvataggio = -1;
                    // The index passed to the save stays -1 unless the record came from the
                    // database (LoadDB). In that case the user is asked, and only a Yes answer
                    // passes the loaded index instead.
                    if (LoadDB)
                    {
                        FormDialogQuestion domanda = new FormDialogQuestion(
                            StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 105, true),
                            StringheFunct.CercaStringa(307, _DatiGlobali.StringheGlobali, 101, true),
                            StringheFunct.CercaStringa(307, _DatiGlobali.StringheGlobali, 102, true));
                        domanda.ShowDialog();
                        if (domanda.DialogResult == DialogResult.Yes)
                            indiceSalvataggio = index;
                    }
                    // The save runs only if the connection opened, and the confirmation message
                    // only if the save succeeded (a failed save has shown its error).
                    if (Database.SaveLISTACONTROLLOINIZIALE_B(ref _Ram_Globale, _A[0], _A[1], indiceSalvataggio, connessione))
                    {
                        FormDialogMessage messaggio = new FormDialogMessage(StringheFunct.CercaStringa(307, _DatiGlobali.StringheGlobali, 100, true), 2);
                        messaggio.ShowDialog();
                    }
                }

                // Closed whether or not the connection opened or the save succeeded.
                connessione.Close();
            }
            else
            {
                // Warning shown in place of the save when no solution is open.
                FormDialogMessage avviso = new FormDialogMessage(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 175, true), 0);
                avviso.ShowDialog();
            }
        }

        /// <summary>
        /// A left press on the form surface starts a window drag, which the borderless form needs
        /// because it has no title bar. The mouse capture is released first, so that the non-client
        /// caption press sent next is handled as a drag of the window.
        /// </summary>
        private void Form1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// Builds a dataset with one table called "Tabella" for FormStampe. The column names are
        /// taken from the first table of the dataset loaded from the database, and the one row is
        /// filled from the in-memory record. Any exception anywhere in here ends the method without
        /// showing the print form.
        /// </summary>
        public void Stampa()
        {
            try
            {
                FormStampe formStampe = new FormStampe(_Ram_Globale, _DatiGlobali);
                DataSet dsOrigine = new DataSet();
                DataSet dsStampa = new DataSet();
                DataTable tabella = new DataTable("Tabella");
                OleDbConnection connessione = new OleDbConnection();

                // This path is the general data database, not the PercorsoDatabase result used by
                // load and save.
                if (Database.ApriChiudiConnessione(ref connessione, "", "", AnchiseGeneral.PathDataDB(), true))
                {
                    dsOrigine = Database.LoadLISTACONTROLLOINIZIALE_B_DATASET(ref _Ram_Globale, _A[0], _A[1], connessione);
                    // If the load returns null, dsStampa stays empty, but the print form is still
                    // shown with it.
                    if (dsOrigine != null)
                    {
                        // Only the column names are copied, so every new column takes the default
                        // string type.
                        dsStampa.Tables.Add(tabella);
                        foreach (DataColumn colonna in dsOrigine.Tables[0].Columns)
                            tabella.Columns.Add(colonna.ColumnName);

                        var lista = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg;
                        List<object> riga = new List<object>();

                        // The values follow a fixed order: solution id, the two indices, a
                        // constant 0, then the record fields.
                        riga.Add(_Ram_Globale.Soluzione.ID_SOLUZIONE);
                        riga.Add(_A[0]);
                        riga.Add(_A[1]);
                        riga.Add(0);
                        riga.Add(lista.presente);
                        // The dates are added as short-date strings in the current culture, not as
                        // numbers of seconds.
                        riga.Add(AnchiseFunction.SecondsToDateTime(1, lista.DataDa).ToShortDateString());
                        riga.Add(AnchiseFunction.SecondsToDateTime(1, lista.DataA).ToShortDateString());
                        riga.Add(lista.TipoVerifica);
                        riga.Add(lista.PaginaA2);
                        riga.Add(lista.PaginaA3);
                        riga.Add(lista.PaginaA4);
                        riga.Add(lista.CommRag);
                        riga.Add(lista.CommIndirizzo);
                        riga.Add(lista.CommUbicazione);
                        riga.Add(lista.Collettiva);
                        riga.Add(lista.Indirizzata);
                        riga.Add(lista.Asd);
                        riga.Add(lista.Estinzione);
                        riga.Add(lista.Civile);
                        riga.Add(lista.Industriale);
                        riga.Add(lista.Rischio);
                        riga.Add(lista.doc1);
                        riga.Add(lista.doc2);
                        riga.Add(lista.doc3);
                        riga.Add(lista.doc4);
                        riga.Add(lista.doc5);
                        riga.Add(lista.doc6);
                        riga.Add(lista.Nomedoc1);
                        riga.Add(lista.Nomedoc2);
                        riga.Add(lista.Nomedoc3);
                        riga.Add(lista.Nomedoc4);
                        riga.Add(lista.Nomedoc5);
                        riga.Add(lista.Nomedoc6);
                        riga.Add(lista.Difformita);
                        riga.Add(lista.SoluzioneDiff);
                        riga.Add(lista.InfoComm);
                        riga.Add(lista.Note1);
                        riga.Add(lista.GruppoVerificaNome1);
                        riga.Add(lista.GruppoVerificaNome2);
                        riga.Add(lista.GruppoVerificaNome3);
                        riga.Add(lista.GruppoVerificaNome4);
                        riga.Add(lista.GruppoVerificaFunz1);
                        riga.Add(lista.GruppoVerificaFunz2);
                        riga.Add(lista.GruppoVerificaFunz3);
                        riga.Add(lista.GruppoVerificaFunz4);
                        riga.Add(AnchiseFunction.SecondsToDateTime(1, lista.DataIntervento).ToShortDateString());
                        riga.Add(lista.A2Check1);
                        riga.Add(lista.A2Check2);
                        riga.Add(lista.A2Check3);
                        riga.Add(lista.A2Check4);
                        riga.Add(lista.A2Check5);
                        riga.Add(lista.A2Check6);
                        riga.Add(lista.A2Check7);
                        riga.Add(lista.A2Check8);
                        riga.Add(lista.A2Check9);
                        riga.Add(lista.A2Check10);
                        riga.Add(lista.A2Check11);
                        riga.Add(lista.A2Check12);
                        riga.Add(lista.A2Check13);
                        riga.Add(lista.A2NoteAzioni1);
                        riga.Add(lista.A2NoteAzioni2);
                        riga.Add(lista.A2NoteAzioni3);
                        riga.Add(lista.A2NoteAzioni4);
                        riga.Add(lista.A2NoteAzioni9);
                        riga.Add(lista.A2NoteAzioni11);
                        riga.Add(lista.A2NoteAzioni12);
                        riga.Add(lista.A2NoteAzioni13);
                        riga.Add(lista.A2Note);
                        riga.Add(lista.A4Check1);
                        riga.Add(lista.A4Check2);
                        riga.Add(lista.A4Check3);
                        riga.Add(lista.A4Check4);
                        riga.Add(lista.A4Check5);
                        riga.Add(lista.A4Check6);
                        riga.Add(lista.A4Check7);
                        riga.Add(lista.A4Check8);
                        riga.Add(lista.A4Check9);
                        riga.Add(lista.A4Check10);
                        riga.Add(lista.A4Check11);
                        riga.Add(lista.A4Check12);
                        riga.Add(lista.A4Check13);
                        riga.Add(lista.A4Check14);
                        riga.Add(lista.A4Check15);
                        riga.Add(lista.A4NoteAzioni1);
                        riga.Add(lista.A4NoteAzioni2);
                        riga.Add(lista.A4NoteAzioni3);
                        riga.Add(lista.A4NoteAzioni4);
                        riga.Add(lista.A4NoteAzioni7);
                        riga.Add(lista.A4NoteAzioni8);
                        riga.Add(lista.A4NoteAzioni9);
                        riga.Add(lista.A4NoteAzioni10);
                        riga.Add(lista.A4NoteAzioni11);
                        riga.Add(lista.A4NoteAzioni12);
                        riga.Add(lista.A4Note);
                        riga.Add(lista.A4AsdTime);

                        // Rows.Add maps the values to columns by position, so the order above must
                        // match the column order of the source table. A row with more values than
                        // the table has columns throws, and the catch below then ends the print.
                        tabella.Rows.Add(riga.ToArray());
                    }
                }
                connessione.Close();

                // The dataset, a report type number and a localized title are handed to the print
                // form, which is shown modally.
                formStampe.dsMain = dsStampa;
                formStampe.tipo = 10;
                formStampe.Titolo = StringheFunct.CercaStringa(236, _DatiGlobali.StringheGlobali, 107, true);
                formStampe.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// After the default handling, every hit test that reaches the form itself is answered as
        /// caption. The system then lets the user drag the window from any point of the form's own
        /// surface.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST)
                m.Result = (IntPtr)HT_CAPTION;
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a text box or check box has
        /// focus. Closing goes through btnExit_Click, so the record is still copied back on close.
        /// </summary>
        private void FormB1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
                btnExit_Click(sender, e);
        }
    }
}
