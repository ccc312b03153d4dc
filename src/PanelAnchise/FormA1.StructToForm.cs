/*
 * Copies one record of the shared _Ram_Globale data into the controls of FormA1, filling the first
 * page and the A2, A3 and A4 pages of the form. Every value comes from
 * LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg, resolved through that full path on each
 * read, so the two index values must stay the same for the whole call. Integer fields become
 * checkbox states by code value: 1 ticks one box, and on paired rows 2 ticks a second box and 3
 * ticks both. Strings are copied into text boxes as they are, and one seconds value is turned into
 * a date. The method assigns nothing in the record; data flows only from the record to the form.
 */
using System;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormA1 : Form
    {
        /// <summary>
        /// Fills the form from the record without clearing it first. Apart from the two
        /// TipoVerifica boxes, every checkbox is only ever set to true, so a box whose field is 0
        /// keeps whatever state it already had. Call it on a form whose checkboxes start unchecked,
        /// or after unchecking them, when the display must match the record exactly. Setting
        /// Checked or Text raises the controls' CheckedChanged or TextChanged events when the value
        /// changes, so any handlers on these controls run in the middle of this fill, with some
        /// controls updated and others not yet.
        /// </summary>
        void StructToForm()
        {
            // TipoVerifica is the one field that sets both of its boxes explicitly, so they end up
            // mutually exclusive regardless of their earlier state. Only the value 1 selects
            // ckbTipoVerifica1; every other value, such as 0 or 2, selects ckbTipoVerifica2.
            // Example: a record with TipoVerifica = 0 shows ckbTipoVerifica2 checked and
            // ckbTipoVerifica1 cleared.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica == 1)
            {
                ckbTipoVerifica1.Checked = true;
                ckbTipoVerifica2.Checked = false;
            }
            else
            {
                // Clearing ckbTipoVerifica1 here is what keeps the pair exclusive when the form
                // was filled before with TipoVerifica = 1; without this line both boxes would stay
                // ticked.
                ckbTipoVerifica2.Checked = true;
                ckbTipoVerifica1.Checked = false;
            }

            // Single-flag pattern used for most checkboxes below: the box is ticked only when the
            // field equals exactly 1. Any other value, including 0, 2 or a negative number, leaves
            // the box untouched rather than clearing it. PaginaA2, PaginaA3, PaginaA4 and Allegati
            // are independent flags, so any combination of them can show as ticked.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA2 == 1)
                ckbPaginaA2.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA3 == 1)
                ckbPaginaA3.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.PaginaA4 == 1)
                ckbPaginaA4.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Allegati == 1)
                ckbAllegati.Checked = true;


            ///PAGINA 1
            txtCommRag.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommRag;
            // The commission text fields are copied into the text boxes unchanged, with no
            // trimming, length check or formatting. txtCommRag is assigned just above, so all
            // three commission boxes are filled together from the same record.
            txtCommIndirizzo.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommIndirizzo;
            txtCommUbicazione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.CommUbicazione;

            // Collettiva and Indirizzata are tested separately rather than as an either/or pair,
            // so a record holding 1 in both ticks both boxes. The same holds for Asd, Estinzione,
            // Civile, Industriale and Rischio below.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Collettiva == 1)
                ckbCollettiva.Checked = true;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Indirizzata == 1)
                ckbIndirizzata.Checked = true;

            // Asd is read here only as a flag for ckbAsd. The A4AsdTime choice at the end of the
            // method comes from its own field and is not tied to this box.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Asd == 1)
                ckbAsd.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Estinzione == 1)
                ckbEstinzione.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Civile == 1)
                ckbCivile.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Industriale == 1)
                ckbIndustriale.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Rischio == 1)
                ckbRischio.Checked = true;


            // doc1 to doc6 only decide whether each document box is ticked. The matching Nomedoc
            // strings are copied afterwards whatever these flags hold, so a document name can
            // appear next to an unticked box.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc1 == 1)
                ckbDoc1.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc2 == 1)
                ckbDoc2.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc3 == 1)
                ckbDoc3.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc4 == 1)
                ckbDoc4.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc5 == 1)
                ckbDoc5.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.doc6 == 1)
                ckbDoc6.Checked = true;

            // Nomedoc1 to Nomedoc6 fill the six name boxes by matching number, txtNomeDoc1 from
            // Nomedoc1 and so on. Keep this numbering aligned with ckbDoc1 to ckbDoc6 when adding
            // or moving a document row.
            txtNomeDoc1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc1;
            txtNomeDoc2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc2;
            txtNomeDoc3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc3;
            txtNomeDoc4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc4;
            txtNomeDoc5.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc5;
            txtNomeDoc6.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Nomedoc6;


            // Yes/No pair stored in one integer: 1 ticks ckbDifformitaSi, 2 ticks ckbDifformitaNo,
            // and 0 or any other value ticks neither, which is how an unanswered question shows.
            // Unlike the paired checks on the A pages, no value here ticks both boxes. For
            // example, Difformita = 2 leaves the Si box as it was and ticks the No box.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Difformita == 1)
                ckbDifformitaSi.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Difformita == 2)
                ckbDifformitaNo.Checked = true;

            // SoluzioneDiff follows the same coding as Difformita above: 1 for Si, 2 for No, any
            // other value for neither.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.SoluzioneDiff == 1)
                ckbSoluzioneDiffSi.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.SoluzioneDiff == 2)
                ckbSoluzioneDiffNo.Checked = true;

            // InfoComm uses that same coding, so a record whose field is still 0 shows both
            // InfoComm boxes unticked.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.InfoComm == 1)
                ckbInfoCommSi.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.InfoComm == 2)
                ckbInfoCommNo.Checked = true;

            // Note1 is the source for txtNote1 here. It is also copied into txtNote2, txtNote3 and
            // txtNote4 in the page blocks further down, so one stored note is shown on all four
            // pages.
            txtNote1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Note1;

            // The four verification group names fill the first page's boxes. The same four values
            // are copied again into the txt2, txt3 and txt4 sets below, so the same group appears
            // on every page. Adding a fifth member means changing all four blocks.
            txtGruppoVerificaNome1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome1;
            txtGruppoVerificaNome2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome2;
            txtGruppoVerificaNome3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome3;
            txtGruppoVerificaNome4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome4;

            // The functions are kept in fields separate from the names and paired by number:
            // GruppoVerificaFunz1 belongs beside GruppoVerificaNome1, and so on up to 4.
            txtGruppoVerificaFunz1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz1;
            txtGruppoVerificaFunz2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz2;
            txtGruppoVerificaFunz3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz3;
            txtGruppoVerificaFunz4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz4;

            // DataIntervento is stored as a count of seconds and converted once through
            // AnchiseFunction.SecondsToDateTime. The same DateTime then feeds all four date boxes,
            // so the pages cannot show different dates. ToShortDateString formats with the current
            // culture's short date pattern and drops the time of day. If the conversion throws,
            // the controls filled above keep their new values and everything below stays unfilled.
            DateTime DataTemp = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.DataIntervento);
            txtDataIntervento.Text = DataTemp.ToShortDateString();
            txtDataIntervento2.Text = DataTemp.ToShortDateString();
            txtDataIntervento3.Text = DataTemp.ToShortDateString();
            txtDataIntervento4.Text = DataTemp.ToShortDateString();


            /////// PAGINA 2 /////
            txtNote2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Note1;

            // Page 2 repeats the verification group from the first page. These boxes are filled
            // from the same eight fields, not from any page-specific copy in the record.
            txt2GruppoVerificaNome1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome1;
            txt2GruppoVerificaNome2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome2;
            txt2GruppoVerificaNome3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome3;
            txt2GruppoVerificaNome4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome4;

            txt2GruppoVerificaFunz1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz1;
            txt2GruppoVerificaFunz2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz2;
            txt2GruppoVerificaFunz3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz3;
            txt2GruppoVerificaFunz4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz4;


            //// PAGINA 3 ////
            txtNote3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Note1;

            // Page 3 gets the same eight group values again and mirrors the page 2 block line for
            // line.
            txt3GruppoVerificaNome1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome1;
            txt3GruppoVerificaNome2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome2;
            txt3GruppoVerificaNome3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome3;
            txt3GruppoVerificaNome4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome4;

            txt3GruppoVerificaFunz1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz1;
            txt3GruppoVerificaFunz2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz2;
            txt3GruppoVerificaFunz3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz3;
            txt3GruppoVerificaFunz4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz4;

            //// PAGINA 4 ///
            txtNote4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.Note1;

            // Page 4 is the last copy of the group names and functions. Together with the blocks
            // above, each GruppoVerifica field is written into four text boxes.
            txt4GruppoVerificaNome1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome1;
            txt4GruppoVerificaNome2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome2;
            txt4GruppoVerificaNome3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome3;
            txt4GruppoVerificaNome4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaNome4;

            txt4GruppoVerificaFunz1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz1;
            txt4GruppoVerificaFunz2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz2;
            txt4GruppoVerificaFunz3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz3;
            txt4GruppoVerificaFunz4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.GruppoVerificaFunz4;

            /// PAGINA 2 /////
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check1 == 1)
                ckbA2Check1.Checked = true;

            // A2Check1 to A2Check3 use the single-flag rule: only the value 1 ticks the box, and
            // these rows have no A2_1 second box.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check2 == 1)
                ckbA2Check2.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check3 == 1)
                ckbA2Check3.Checked = true;


            // Paired-row coding used for most A2, A3 and A4 rows: the field holds 1 to tick the
            // main box, 2 to tick the secondary A2_1 box, and 3 to tick both, so 3 acts as 1 and 2
            // combined. A value of 0, or anything above 3, ticks neither. Example: A2Check4 = 2
            // leaves ckbA2Check4 as it was and ticks ckbA2_1Check4, while A2Check4 = 3 ticks both.
            // The else-if chain tests each value once, so at most one branch runs per row.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4 == 1)
                ckbA2Check4.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4 == 2)
            {
                ckbA2_1Check4.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check4 ==3)
            {
                ckbA2Check4.Checked = true;
                ckbA2_1Check4.Checked = true;
            }

            // A2Check5 to A2Check9 repeat the paired-row coding. Each row reads its own field and
            // touches only its own two boxes.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5 == 1)
                ckbA2Check5.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5 == 2)
            {
                ckbA2_1Check5.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check5 == 3)
            {
                ckbA2Check5.Checked = true;
                ckbA2_1Check5.Checked = true;
            }


            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6 == 1)
                ckbA2Check6.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6 == 2)
            {
                ckbA2_1Check6.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check6 == 3)
            {
                ckbA2Check6.Checked = true;
                ckbA2_1Check6.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7 == 1)
                ckbA2Check7.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7 == 2)
            {
                ckbA2_1Check7.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check7 == 3)
            {
                ckbA2Check7.Checked = true;
                ckbA2_1Check7.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8 == 1)
                ckbA2Check8.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8 == 2)
            {
                ckbA2_1Check8.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check8 == 3)
            {
                ckbA2Check8.Checked = true;
                ckbA2_1Check8.Checked = true;
            }


            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9 == 1)
                ckbA2Check9.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9 == 2)
            {
                ckbA2_1Check9.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check9 == 3)
            {
                ckbA2Check9.Checked = true;
                ckbA2_1Check9.Checked = true;
            }


            // Rows 10 to 12 have no secondary box, so only the value 1 matters. A stored 2 or 3 in
            // these fields leaves the box as it was.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check10 == 1)
                ckbA2Check10.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check11 == 1)
                ckbA2Check11.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check12 == 1)
                ckbA2Check12.Checked = true;

            // The paired coding resumes for rows 13 to 16: the A2_1 box is ticked on 2 and both
            // boxes on 3.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13 == 1)
                ckbA2Check13.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13 == 2)
            {
                ckbA2_1Check13.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check13 == 3)
            {
                ckbA2Check13.Checked = true;
                ckbA2_1Check13.Checked = true;
            }


            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14 == 1)
                ckbA2Check14.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14 == 2)
            {
                ckbA2_1Check14.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check14 == 3)
            {
                ckbA2Check14.Checked = true;
                ckbA2_1Check14.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15 == 1)
                ckbA2Check15.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15 == 2)
            {
                ckbA2_1Check15.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check15 == 3)
            {
                ckbA2Check15.Checked = true;
                ckbA2_1Check15.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16 == 1)
                ckbA2Check16.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16 == 2)
            {
                ckbA2_1Check16.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check16 == 3)
            {
                ckbA2Check16.Checked = true;
                ckbA2_1Check16.Checked = true;
            }

            // Row 17 is single-flag like rows 10 to 12, and row 18 below returns to the paired
            // coding.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check17 == 1)
                ckbA2Check17.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18 == 1)
                ckbA2Check18.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18 == 2)
            {
                ckbA2_1Check18.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Check18 == 3)
            {
                ckbA2Check18.Checked = true;
                ckbA2_1Check18.Checked = true;
            }

            // Each A2NoteAzioniN string fills txtA2NoteAzioniN for N from 1 to 18, so each note
            // index matches the A2CheckN row it sits beside.
            txtA2NoteAzioni1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni1;
            txtA2NoteAzioni2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni2;
            txtA2NoteAzioni3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni3;
            txtA2NoteAzioni4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni4;
            txtA2NoteAzioni5.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni5;
            txtA2NoteAzioni6.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni6;
            txtA2NoteAzioni7.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni7;
            txtA2NoteAzioni8.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni8;
            txtA2NoteAzioni9.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni9;
            txtA2NoteAzioni10.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni10;
            txtA2NoteAzioni11.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni11;
            txtA2NoteAzioni12.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni12;
            txtA2NoteAzioni13.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni13;
            txtA2NoteAzioni14.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni14;
            txtA2NoteAzioni15.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni15;
            txtA2NoteAzioni16.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni16;
            txtA2NoteAzioni17.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni17;
            txtA2NoteAzioni18.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2NoteAzioni18;
            // This second assignment to txtNote2 replaces the Note1 text written in the page 2
            // block above, so the box ends up showing A2Note. Because the later write wins,
            // swapping the order of the two assignments would change which field is displayed.
            txtNote2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A2Note;
            



            //// PAGINA A3 /////
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1 == 1)
                ckbA3Check1.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1 == 2)
            {
                // A3Check1 uses the paired coding: 2 ticks only ckbA3_1Check1 and 3 ticks both
                // boxes.
                ckbA3_1Check1.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check1 == 3)
            {
                ckbA3Check1.Checked = true;
                ckbA3_1Check1.Checked = true;
            }

            // A3Check2 to A3Check5 are single-flag rows, so only the value 1 ticks their box.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check2 == 1)
                ckbA3Check2.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check3 == 1)
                ckbA3Check3.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check4 == 1)
                ckbA3Check4.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check5 == 1)
                ckbA3Check5.Checked = true;

            // Rows 6 to 8 on page A3 return to the paired coding, each with its own A3_1 secondary
            // box.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6 == 1)
                ckbA3Check6.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6 == 2)
            {
                ckbA3_1Check6.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check6 == 3)
            {
                ckbA3Check6.Checked = true;
                ckbA3_1Check6.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7 == 1)
                ckbA3Check7.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7 == 2)
            {
                ckbA3_1Check7.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check7 == 3)
            {
                ckbA3Check7.Checked = true;
                ckbA3_1Check7.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8 == 1)
                ckbA3Check8.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8 == 2)
            {
                ckbA3_1Check8.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check8 == 3)
            {
                ckbA3Check8.Checked = true;
                ckbA3_1Check8.Checked = true;
            }

            // Rows 9 to 11 are single-flag, so a stored 2 or 3 in these fields leaves the box as
            // it was.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check9 == 1)
                ckbA3Check9.Checked = true;
            
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check10 == 1)
                ckbA3Check10.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check11 == 1)
                ckbA3Check11.Checked = true;

            // Rows 12 to 14 use the paired coding again. For example, A3Check13 = 3 ticks both
            // ckbA3Check13 and ckbA3_1Check13.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12 == 1)
                ckbA3Check12.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12 == 2)
            {
                ckbA3_1Check12.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check12 == 3)
            {
                ckbA3Check12.Checked = true;
                ckbA3_1Check12.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13 == 1)
                ckbA3Check13.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13 == 2)
            {
                ckbA3_1Check13.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check13 == 3)
            {
                ckbA3Check13.Checked = true;
                ckbA3_1Check13.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14 == 1)
                ckbA3Check14.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14 == 2)
            {
                ckbA3_1Check14.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check14 == 3)
            {
                ckbA3Check14.Checked = true;
                ckbA3_1Check14.Checked = true;
            }

            // The last three A3 rows, 15 to 17, are single-flag rows.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check15 == 1)
                ckbA3Check15.Checked = true; 

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check16 == 1)
                ckbA3Check16.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3Check17 == 1)
                ckbA3Check17.Checked = true;

            
            // The A3 note boxes are filled by matching index, txtA3NoteAzioniN from A3NoteAzioniN.
            // The indices copied are 1 to 5, 9 to 13 and 15 to 17.
            txtA3NoteAzioni1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni1;
            txtA3NoteAzioni2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni2;
            txtA3NoteAzioni3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni3;
            txtA3NoteAzioni4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni4;
            txtA3NoteAzioni5.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni5;           
            txtA3NoteAzioni9.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni9;
            txtA3NoteAzioni10.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni10;
            txtA3NoteAzioni11.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni11;
            txtA3NoteAzioni12.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni12;
            txtA3NoteAzioni13.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni13;           
            txtA3NoteAzioni15.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni15;
            txtA3NoteAzioni16.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni16;
            txtA3NoteAzioni17.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A3NoteAzioni17;

            ///PAGINA A4 /////
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check1 == 1)
                ckbA4Check1.Checked = true;

            // A4Check2 to A4Check4 follow A4Check1 just above as single-flag rows, each ticked
            // only on the value 1.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check2 == 1)
                ckbA4Check2.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check3 == 1)
                ckbA4Check3.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check4 == 1)
                ckbA4Check4.Checked = true;

            // Rows 5 to 8 on page A4 use the paired coding: 2 ticks the A4_1 box and 3 ticks both
            // boxes.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5 == 1)
                ckbA4Check5.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5 == 2)
            {
                ckbA4_1Check5.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check5 == 3)
            {
                ckbA4Check5.Checked = true;
                ckbA4_1Check5.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6 == 1)
                ckbA4Check6.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6 == 2)
            {
                ckbA4_1Check6.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check6 == 3)
            {
                ckbA4Check6.Checked = true;
                ckbA4_1Check6.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7 == 1)
                ckbA4Check7.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7 == 2)
            {
                ckbA4_1Check7.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check7 == 3)
            {
                ckbA4Check7.Checked = true;
                ckbA4_1Check7.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8 == 1)
                ckbA4Check8.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8 == 2)
            {
                ckbA4_1Check8.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check8 == 3)
            {
                ckbA4Check8.Checked = true;
                ckbA4_1Check8.Checked = true;
            }

            // Row 9 is single-flag, row 10 is paired and row 11 is single-flag again. Check which
            // branch shape a row uses before copying a block from one row to another.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check9 == 1)
                ckbA4Check9.Checked = true;

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10 == 1)
                ckbA4Check10.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10 == 2)
            {
                ckbA4_1Check10.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check10 == 3)
            {
                ckbA4Check10.Checked = true;
                ckbA4_1Check10.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check11 == 1)
                ckbA4Check11.Checked = true;

            // Rows 12 to 14 are paired. For example, A4Check12 = 1 ticks only ckbA4Check12 and
            // leaves ckbA4_1Check12 as it was.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12 == 1)
                ckbA4Check12.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12 == 2)
            {
                ckbA4_1Check12.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check12 == 3)
            {
                ckbA4Check12.Checked = true;
                ckbA4_1Check12.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13 == 1)
                ckbA4Check13.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13 == 2)
            {
                ckbA4_1Check13.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check13 == 3)
            {
                ckbA4Check13.Checked = true;
                ckbA4_1Check13.Checked = true;
            }

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14 == 1)
                ckbA4Check14.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14 == 2)
            {
                ckbA4_1Check14.Checked = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check14 == 3)
            {
                ckbA4Check14.Checked = true;
                ckbA4_1Check14.Checked = true;
            }

            // Row 15 closes the A4 checks as a single-flag row.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4Check15 == 1)
                ckbA4Check15.Checked = true;

            // The A4 note boxes are filled by matching index from A4NoteAzioni1 to 4 and
            // A4NoteAzioni7 to 12.
            txtA4NoteAzioni1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni1;
            txtA4NoteAzioni2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni2;
            txtA4NoteAzioni3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni3;
            txtA4NoteAzioni4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni4;          
            txtA4NoteAzioni7.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni7;
            txtA4NoteAzioni8.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni8;
            txtA4NoteAzioni9.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni9;
            txtA4NoteAzioni10.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni10;
            txtA4NoteAzioni11.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni11;
            txtA4NoteAzioni12.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4NoteAzioni12;

            // A4AsdTime picks one of three boxes: 1, 2 and 3 each tick a different box. Unlike the
            // paired rows, the value 3 here does not mean two boxes. A value of 0, or anything
            // above 3, ticks none. Example: A4AsdTime = 3 ticks only ckbA4AsdTime3 and leaves
            // ckbA4AsdTime1 and ckbA4AsdTime2 untouched.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime == 1)
                ckbA4AsdTime1.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime == 2)
                ckbA4AsdTime2.Checked = true;
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.A4AsdTime == 3)
                ckbA4AsdTime3.Checked = true;
        }
    }
}
