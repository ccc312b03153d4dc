/*
 * Copies what the user has entered on the form into the ListaControlloInizialePrg record of one
 * node in _Ram_Globale. That node is the one reached through LanCluster[_A[0]].Nodo[_A[1]], so
 * both indexes must point at the intended node before the method runs. Header data comes first:
 * check boxes become byte flags, text boxes are copied verbatim, Yes/No pairs collapse into one
 * value, and the intervention date is stored as seconds only when it parses. The page sections A2,
 * A3 and A4 then share one pattern: every check field is cleared to 0, set again from the ticked
 * boxes, and followed by the section's note boxes. Nothing is read back or validated, so the
 * record mirrors the controls as they stand at the moment of the call.
 */
using System;
using System.Windows.Forms;
using Ionic.Crc;
using NLog;
using System.Net.Mail;
using System.Timers;
using System.Drawing.Printing;


namespace PanelAnchise
{
    public partial class FormA1 : Form
    {
        #region Dichiarazioni


        #endregion
        #region Proprieta


        #endregion
        #region Metodi
        //inserisce dati controllo iniziale nella struttura in base a itemR e itemC
        private void FormToStruct()
        {
            // TipoVerifica takes the same 1/0 form as the flags below, written here as an explicit
            // if/else. There is no third value, so an unticked box always overwrites an earlier 1
            // with 0.
            if (ckbTipoVerifica1.Checked)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica = 1;
            }
            else
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica = 0;
            }
            // These page and attachment flags are 1 when their box is ticked and 0 when it is not.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA2 = (byte)(ckbPaginaA2.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA3 = (byte)(ckbPaginaA3.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA4 = (byte)(ckbPaginaA4.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Allegati = (byte)(ckbAllegati.Checked ? 1 : 0);

            // The client text fields are copied exactly as the boxes hold them, with no trimming
            // or length check. An empty box therefore replaces any earlier text with an empty
            // string.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommRag = txtCommRag.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommIndirizzo = txtCommIndirizzo.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommUbicazione = txtCommUbicazione.Text;
            // Each system-type and building-type flag is 1 when its box is ticked and 0 otherwise.
            // More than one can be 1 at the same time, because nothing here makes them exclusive.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Collettiva = (byte)(ckbCollettiva.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Indirizzata = (byte)(ckbIndirizzata.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Asd = (byte)(ckbAsd.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Estinzione = (byte)(ckbEstinzione.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Civile = (byte)(ckbCivile.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Industriale = (byte)(ckbIndustriale.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Rischio = (byte)(ckbRischio.Checked ? 1 : 0);
            // The six document flags are stored independently of the name boxes further down.
            // Nothing ties doc1 to Nomedoc1 here, so a ticked box may have an empty name and a
            // name is kept even when its box is not ticked.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc1 = (byte)(ckbDoc1.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc2 = (byte)(ckbDoc2.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc3 = (byte)(ckbDoc3.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc4 = (byte)(ckbDoc4.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc5 = (byte)(ckbDoc5.Checked ? 1 : 0);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc6 = (byte)(ckbDoc6.Checked ? 1 : 0);
            // Nomedoc1 to Nomedoc6 are copied verbatim from the text box with the matching number,
            // whatever the state of the doc flags above.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc1 = txtNomeDoc1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc2 = txtNomeDoc2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc3 = txtNomeDoc3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc4 = txtNomeDoc4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc5 = txtNomeDoc5.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc6 = txtNomeDoc6.Text;
            // The Yes/No pair maps to 1 for Yes and 2 for No, which leaves 0 for "not answered".
            // Yes is tested first, so if both boxes are ticked the value is 1. If neither is
            // ticked 0 is stored.
            if (ckbDifformitaSi.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Difformita = 1;
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Difformita = (byte)(ckbDifformitaNo.Checked ? 2 : 0);
            // This uses the same Yes = 1, No = 2 mapping, with Yes taking priority when both are
            // ticked. If neither box is ticked 0 is stored.
            if (ckbSoluzioneDiffSi.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.SoluzioneDiff = 1;
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.SoluzioneDiff = (byte)(ckbSoluzioneDiffNo.Checked ? 2 : 0);
            // This uses the same Yes = 1, No = 2 mapping as the pairs above. When neither box is
            // ticked 0 is stored.
            if (ckbInfoCommSi.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.InfoComm = 1;
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.InfoComm = (byte)(ckbInfoCommNo.Checked ? 2 : 0);
            // Note1 and the verification-group texts are copied verbatim. The four Nome fields and
            // the four Funz fields are each filled from the box with the same number, with no
            // check that a name has a matching function or the other way round.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Note1 = txtNote1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome1 = txtGruppoVerificaNome1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome2 = txtGruppoVerificaNome2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome3 = txtGruppoVerificaNome3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome4 = txtGruppoVerificaNome4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz1 = txtGruppoVerificaFunz1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz2 = txtGruppoVerificaFunz2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz3 = txtGruppoVerificaFunz3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz4 = txtGruppoVerificaFunz4.Text;
            DateTime DTConv;
            DTConv = new DateTime();
            // TryParse reads the text using the current culture's date formats. When it fails, for
            // example on an empty box or on text that is not a date, the branch is skipped and
            // DataIntervento keeps whatever value it already had. The fields above behave
            // differently, because they are overwritten on every call.
            if (DateTime.TryParse(txtDataIntervento.Text, out DTConv))
            {
                // The parsed date is turned into a count of seconds by
                // AnchiseFunction.DateTimeToSeconds, called with a first argument of 1. The record
                // keeps that count, not a DateTime.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.DataIntervento = AnchiseFunction.DateTimeToSeconds(1, DTConv);
            }

            //***A2
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Note = txtNote2.Text;
            //***A3
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Note = txtNote3.Text;
            //***A4
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Note = txtNote4.Text;
            // All eighteen A2 check fields are cleared before any box is read, because the tests
            // that follow only assign a value when a box is ticked. Without this reset, an item
            // whose boxes are all unticked would keep the code stored by an earlier call. A box
            // the user has just cleared would then still read as ticked in the record.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check1 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check2 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check3 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check10 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check11 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check12 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check17 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18 = 0;
            // A2 items 1, 2, 3, 10, 11, 12 and 17 have a single box, so they only take 0 or 1.
            // Each stores 1 when its box is ticked and otherwise keeps the 0 set by the reset
            // above.
            if (ckbA2Check1.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check1 = 1;
            if (ckbA2Check2.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check2 = 1;
            if (ckbA2Check3.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check3 = 1;
            // Items with a second box (the ckbA2_1 controls) use three non-zero codes: 1 for the
            // first box alone, 2 for the second box alone and 3 for both. When neither is ticked,
            // the 0 from the reset stays. The combined case is tested first, because otherwise the
            // single-box tests after it would catch it. Read as bits, the first box is 1 and the
            // second is 2, so both together give 1 + 2 = 3. For example, with ckbA2Check4 ticked
            // and ckbA2_1Check4 clear, the first test fails and the second stores 1.
            if (ckbA2Check4.Checked && ckbA2_1Check4.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4 = 3; else if (ckbA2Check4.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4 = 1; else if (ckbA2_1Check4.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4 = 2;
            // Items 5 to 9 repeat the same three-code rule, and each item reads its own pair of
            // boxes.
            if (ckbA2Check5.Checked && ckbA2_1Check5.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5 = 3; else if (ckbA2Check5.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5 = 1; else if (ckbA2_1Check5.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5 = 2;
            if (ckbA2Check6.Checked && ckbA2_1Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6 = 3; else if (ckbA2Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6 = 1; else if (ckbA2_1Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6 = 2;
            if (ckbA2Check7.Checked && ckbA2_1Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7 = 3; else if (ckbA2Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7 = 1; else if (ckbA2_1Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7 = 2;
            if (ckbA2Check8.Checked && ckbA2_1Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8 = 3; else if (ckbA2Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8 = 1; else if (ckbA2_1Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8 = 2;
            if (ckbA2Check9.Checked && ckbA2_1Check9.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9 = 3; else if (ckbA2Check9.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9 = 1; else if (ckbA2_1Check9.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9 = 2;
            if (ckbA2Check10.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check10 = 1;
            if (ckbA2Check11.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check11 = 1;
            if (ckbA2Check12.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check12 = 1;
            // Items 13 to 16 and 18 also use the paired rule. If only ckbA2_1Check13 is ticked,
            // the first two tests fail and the third stores 2.
            if (ckbA2Check13.Checked && ckbA2_1Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13 = 3; else if (ckbA2Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13 = 1; else if (ckbA2_1Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13 = 2;
            if (ckbA2Check14.Checked && ckbA2_1Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14 = 3; else if (ckbA2Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14 = 1; else if (ckbA2_1Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14 = 2;
            if (ckbA2Check15.Checked && ckbA2_1Check15.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15 = 3; else if (ckbA2Check15.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15 = 1; else if (ckbA2_1Check15.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15 = 2;
            if (ckbA2Check16.Checked && ckbA2_1Check16.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16 = 3; else if (ckbA2Check16.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16 = 1; else if (ckbA2_1Check16.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16 = 2;
            // Item 17 sits between the paired items 16 and 18 but has only one box, so it is 0 or
            // 1.
            if (ckbA2Check17.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check17 = 1;
            // Item 18 is the last paired item of A2. With both of its boxes ticked the first test
            // matches, 3 is stored and the else branches are never reached.
            if (ckbA2Check18.Checked && ckbA2_1Check18.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18 = 3; else if (ckbA2Check18.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18 = 1; else if (ckbA2_1Check18.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18 = 2;
            // The eighteen A2 action notes are copied verbatim, one box per item number,
            // regardless of the item's check state. A note is stored even for an item whose boxes
            // are all clear.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni1 = txtA2NoteAzioni1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni2 = txtA2NoteAzioni2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni3 = txtA2NoteAzioni3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni4 = txtA2NoteAzioni4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni5 = txtA2NoteAzioni5.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni6 = txtA2NoteAzioni6.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni7 = txtA2NoteAzioni7.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni8 = txtA2NoteAzioni8.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni9 = txtA2NoteAzioni9.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni10 = txtA2NoteAzioni10.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni11 = txtA2NoteAzioni11.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni12 = txtA2NoteAzioni12.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni13 = txtA2NoteAzioni13.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni14 = txtA2NoteAzioni14.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni15 = txtA2NoteAzioni15.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni16 = txtA2NoteAzioni16.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni17 = txtA2NoteAzioni17.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni18 = txtA2NoteAzioni18.Text;
            // A3 is cleared in the same way before its boxes are read, for the same reason: the
            // assignments below only happen for ticked boxes. A3 has seventeen items, one fewer
            // than A2.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check2 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check3 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check4 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check5 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check9 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check10 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check11 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check15 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check16 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check17 = 0;

            // In A3 the paired items are 1, 6, 7, 8, 12, 13 and 14. They are coded 1 for the first
            // box, 2 for the ckbA3_1 box and 3 for both. So A3 item 1 stores 3 when both of its
            // boxes are ticked and keeps the 0 from the reset when neither is.
            if (ckbA3Check1.Checked && ckbA3_1Check1.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1 = 3; else if (ckbA3Check1.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1 = 1; else if (ckbA3_1Check1.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1 = 2;
            // Items 2 to 5, 9 to 11 and 15 to 17 have one box each and store 1 only when that box
            // is ticked.
            if (ckbA3Check2.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check2 = 1;
            if (ckbA3Check3.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check3 = 1;
            if (ckbA3Check4.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check4 = 1;
            if (ckbA3Check5.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check5 = 1;
            if (ckbA3Check6.Checked && ckbA3_1Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6 = 3; else if (ckbA3Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6 = 1; else if (ckbA3_1Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6 = 2;
            if (ckbA3Check7.Checked && ckbA3_1Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7 = 3; else if (ckbA3Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7 = 1; else if (ckbA3_1Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7 = 2;
            if (ckbA3Check8.Checked && ckbA3_1Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8 = 3; else if (ckbA3Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8 = 1; else if (ckbA3_1Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8 = 2;
            if (ckbA3Check9.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check9 = 1;
            if (ckbA3Check10.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check10 = 1;
            if (ckbA3Check11.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check11 = 1;
            // Items 12 to 14 use the paired rule again. With only ckbA3_1Check12 ticked, the first
            // two tests fail and 2 is stored.
            if (ckbA3Check12.Checked && ckbA3_1Check12.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12 = 3; else if (ckbA3Check12.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12 = 1; else if (ckbA3_1Check12.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12 = 2;
            if (ckbA3Check13.Checked && ckbA3_1Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13 = 3; else if (ckbA3Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13 = 1; else if (ckbA3_1Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13 = 2;
            if (ckbA3Check14.Checked && ckbA3_1Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14 = 3; else if (ckbA3Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14 = 1; else if (ckbA3_1Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14 = 2;
            if (ckbA3Check15.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check15 = 1;
            if (ckbA3Check16.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check16 = 1;
            if (ckbA3Check17.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check17 = 1;
            // The A3 action notes are copied verbatim by item number. Only items 1 to 5, 9 to 13
            // and 15 to 17 have their note text written here; this method stores no note text for
            // items 6 to 8 or 14.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni1 = txtA3NoteAzioni1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni2 = txtA3NoteAzioni2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni3 = txtA3NoteAzioni3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni4 = txtA3NoteAzioni4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni5 = txtA3NoteAzioni5.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni9 = txtA3NoteAzioni9.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni10 = txtA3NoteAzioni10.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni11 = txtA3NoteAzioni11.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni12 = txtA3NoteAzioni12.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni13 = txtA3NoteAzioni13.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni15 = txtA3NoteAzioni15.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni16 = txtA3NoteAzioni16.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni17 = txtA3NoteAzioni17.Text;
            // A4 is cleared the same way before its fifteen items are read. As a result, an item
            // whose boxes are all clear stores 0 rather than its previous code.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check1 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check2 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check3 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check4 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check9 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check11 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14 = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check15 = 0;

            // The single-box A4 items are 1 to 4, 9, 11 and 15. Each stores 1 when ticked and
            // otherwise stays 0.
            if (ckbA4Check1.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check1 = 1;
            if (ckbA4Check2.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check2 = 1;
            if (ckbA4Check3.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check3 = 1;
            if (ckbA4Check4.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check4 = 1;
            // The paired A4 items are 5 to 8, 10 and 12 to 14, using the same codes as A2 and A3:
            // 1 for ckbA4CheckN alone, 2 for ckbA4_1CheckN alone and 3 for both. For item 5 with
            // both boxes ticked, the first test matches and 3 is stored without the later tests
            // being reached.
            if (ckbA4Check5.Checked && ckbA4_1Check5.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5 = 3; else if (ckbA4Check5.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5 = 1; else if (ckbA4_1Check5.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5 = 2;
            if (ckbA4Check6.Checked && ckbA4_1Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6 = 3; else if (ckbA4Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6 = 1; else if (ckbA4_1Check6.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6 = 2;
            if (ckbA4Check7.Checked && ckbA4_1Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7 = 3; else if (ckbA4Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7 = 1; else if (ckbA4_1Check7.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7 = 2;
            if (ckbA4Check8.Checked && ckbA4_1Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8 = 3; else if (ckbA4Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8 = 1; else if (ckbA4_1Check8.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8 = 2;
            // Item 9 breaks the run of paired items and has only one box, so it is 0 or 1.
            if (ckbA4Check9.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check9 = 1;
            // Item 10 is paired. If only ckbA4_1Check10 is ticked, it stores 2.
            if (ckbA4Check10.Checked && ckbA4_1Check10.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10 = 3; else if (ckbA4Check10.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10 = 1; else if (ckbA4_1Check10.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10 = 2;
            if (ckbA4Check11.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check11 = 1;
            if (ckbA4Check12.Checked && ckbA4_1Check12.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12 = 3; else if (ckbA4Check12.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12 = 1; else if (ckbA4_1Check12.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12 = 2;
            if (ckbA4Check13.Checked && ckbA4_1Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13 = 3; else if (ckbA4Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13 = 1; else if (ckbA4_1Check13.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13 = 2;
            if (ckbA4Check14.Checked && ckbA4_1Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14 = 3; else if (ckbA4Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14 = 1; else if (ckbA4_1Check14.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14 = 2;
            if (ckbA4Check15.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check15 = 1;
            // The A4 notes are copied verbatim for items 1 to 4 and 7 to 12. This method stores no
            // note text for items 5, 6, 13, 14 or 15.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni1 = txtA4NoteAzioni1.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni2 = txtA4NoteAzioni2.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni3 = txtA4NoteAzioni3.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni4 = txtA4NoteAzioni4.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni7 = txtA4NoteAzioni7.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni8 = txtA4NoteAzioni8.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni9 = txtA4NoteAzioni9.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni10 = txtA4NoteAzioni10.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni11 = txtA4NoteAzioni11.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni12 = txtA4NoteAzioni12.Text;
            // A4AsdTime holds a single choice out of three boxes. It is cleared first so that it
            // reads 0 when none of the boxes is ticked.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime = 0;
            // The boxes are tested in the order 1, 2, 3, and the first ticked one decides. If more
            // than one is ticked, the lowest number wins: with boxes 2 and 3 both ticked, 2 is
            // stored. Nothing here stops several boxes from being ticked at once; this order is
            // what resolves it.
            if (ckbA4AsdTime1.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime = 1;
            else if (ckbA4AsdTime2.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime = 2;
            else if (ckbA4AsdTime3.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime = 3;
        }


        #endregion
    }
}
