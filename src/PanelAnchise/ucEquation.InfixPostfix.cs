/*
 * Turns equations kept as fixed arrays of 100 typed items into readable text and back, and fills
 * the list and combo controls that show equations and actions. to_infixAddItem renders one item as
 * a token such as GROUP 3 PRE ACTIVE, or as an operator padded with spaces. string_to_equation
 * parses that space-separated text back into items, so the words and fixed character counts in the
 * two methods must stay in step. to_infixTotale sends every equation through to_infix and
 * string_to_equation and stores the result, while to_pstfixTotale reads items from the EquationPrg
 * byte buffer and sends them through to_postfixSmart. Except for string_to_equation, these methods
 * read or write _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], and an item with itype 255 and ivalue
 * 65535 marks an empty slot.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEquation : UserControl
    {
        /// <summary>
        /// Rebuilds lw with one entry per equation, max_eq entries in all, in index order so that
        /// entry t is equation t. The entry text comes from the equation's Label and the image
        /// index from its first item. The method only reads the equation data and changes nothing
        /// but the list.
        /// </summary>
        public void RiempiListZone(ref ListView lw, byte nCent, byte LoopNum)
        {
            int i;
            // Clearing first means a second call replaces the entries instead of appending a
            // second set.
            lw.Items.Clear();

            for (int t = 0; t < max_eq; t++)
            {
                ushort ii = (ushort)(t * SingleEquation_SIZE);
                object[] row = new object[2];
                i = t + 1;
                row[0] = i.ToString("000");

                // A null Label and an empty one both fall through to the generated text below, so
                // only a non-empty label is shown as is.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[t].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[t].Label != "")
                    {
                        // The number in brackets is 1-based: Label "Pump" at t = 4 gives "Pump
                        // (5)".
                        row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[t].Label + " (" + Convert.ToString(t + 1) + ")";
                    }
                    else
                    {
                        // Generated text is the CercaStringa(206, ..., 101) string, a space and
                        // the 3-digit 1-based number, so t = 4 ends in " 005".
                        row[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 101, true) + " " + i.ToString("000");
                    }
                }
                else
                    row[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 101, true) + " " + i.ToString("000");


                // Only slot 0 is tested: an equation whose first item is the empty marker (itype
                // 255, ivalue 65535) gets image 1, and any other gets image 2, whatever the later
                // slots hold.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[t].EquationItem[0].itype == 255) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[t].EquationItem[0].ivalue == 65535))
                {
                    lw.Items.Add(row[1].ToString(), 1);//non calcolata
                }
                else
                {
                    lw.Items.Add(row[1].ToString(), 2);//calcolata
                }
            }

        }

        /// <summary>
        /// Renders one equation item as the text token that string_to_equation reads back.
        /// EQU_TYPE_OPERATOR items print Operatori[ivalue] with a space on each side. Operands are
        /// chosen by itype in a fixed chain where the first matching branch wins. Groups, zones,
        /// counters, timers, equations, loops and modules are printed as the stored index plus one.
        /// Plain numbers, the point number inside a loop, and the IO, LINE and TERMINAL lookups are
        /// printed as they are. A type code with no state case still gets its prefix without a
        /// state word.
        /// </summary>
        public string to_infixAddItem(t_equation_item postfix)
        {
            // Starts empty, so a branch whose lookup fails can leave only a state word, or
            // nothing, in the result.
            string pIn = "";

            if (postfix.itype != EQU_TYPE_OPERATOR)
            {
                // Group and zone are matched on the high nibble only, so a whole family of codes
                // enters each branch. The state word then comes from the full itype, and here only
                // 0x00 to 0x05 add one.
                if ((postfix.itype & 0xF0) == EQU_TYPE_GROUP)
                {
                    pIn = "GROUP ";
                    // ivalue is 0-based; the +1 here is subtracted again by string_to_equation, so
                    // ivalue 2 prints as "GROUP 3".
                    pIn += Convert.ToString(postfix.ivalue + 1);
                    switch (postfix.itype)
                    {
                        case 0x00:
                            pIn += " ACTIVE";
                            break;
                        case 0x01:
                            pIn += " PRE ACTIVE";
                            break;
                        case 0x02:
                            pIn += " ALERT";
                            break;
                        case 0x03:
                            pIn += " COUNT ACTIVE";
                            break;
                        case 0x04:
                            pIn += " COUNT PREACTIVE";
                            break;
                        case 0x05:
                            pIn += " COUNT ALERT";
                            break;
                    }
                }
                else if (postfix.itype == EQU_TYPE_DIALLER_SIGNAL)
                {
                    // The state comes from ivalue, not itype. "DIALER " followed by " ACTIVE"
                    // yields two spaces, as in "DIALER  ACTIVE"; string_to_equation trims after
                    // every token, so the extra space does no harm.
                    pIn = "DIALER ";
                    switch (postfix.ivalue)
                    {
                        case DIAL_SIG_ACTIVE:
                            pIn += " ACTIVE";
                            break;
                        case DIAL_SIG_FAULT:
                            pIn += " FAULT";
                            break;
                        case DIAL_SIG_DISABLED:
                            pIn += " DISABLE";
                            break;
                    }
                }
                else if ((postfix.itype & 0xF0) == EQU_TYPE_ZONE)
                {
                    // string_to_equation writes these same codes in decimal: 17 is 0x11 PREALARM,
                    // 22 is 0x16 TEST and 25 is 0x19 WHOLE DISABLED. For ALARM it leaves itype at
                    // EQU_TYPE_ZONE.
                    pIn = "ZONE ";
                    pIn += Convert.ToString(postfix.ivalue + 1);
                    switch (postfix.itype)
                    {
                        case 0x10:
                            pIn += " ALARM";
                            break;
                        case 0x11:
                            pIn += " PREALARM";
                            break;
                        case 0x12:
                            pIn += " ALERT";
                            break;
                        case 0x13:
                            pIn += " SUPERVISORY";
                            break;
                        case 0x14:
                            pIn += " FAULT";
                            break;
                        case 0x15:
                            pIn += " MONITOR";
                            break;
                        case 0x16:
                            pIn += " TEST";
                            break;
                        case 0x17:
                            pIn += " DISABLE";
                            break;
                        case 0x18:
                            pIn += " NOT IN STANDBY";
                            break;
                        case 0x19:
                            pIn += " WHOLE DISABLED";
                            break;
                    }
                }
                else if (postfix.itype == EQU_TYPE_PANEL_SIGNAL)
                {
                    // As with DIALER, ivalue picks the signal and the text has two spaces after
                    // PANEL. Each phrase must equal one of the fixed-length comparisons in
                    // string_to_equation, or the text will not parse back.
                    pIn = "PANEL ";
                    switch (postfix.ivalue)
                    {
                        case EQU_TYPE_PAN_SIG_SILENCE_ALARM:
                            pIn += " ALARM SILENCE";
                            break;
                        case EQU_TYPE_PAN_SIG_SILENCE_FAULT:
                            pIn += " FAULT SILENCE";
                            break;
                        case EQU_TYPE_PAN_SIG_SILENCE:
                            pIn += " SILENCE";
                            break;
                        case EQU_TYPE_PAN_SIG_FESTIVE:
                            pIn += " FESTIVE";
                            break;
                        case EQU_TYPE_PAN_SIG_DAY_NIGHT:
                            pIn += " DAY MODE";
                            break;
                        case EQU_TYPE_PAN_SIG_ALARM:
                            pIn += " GENERAL ALARM";
                            break;
                        case EQU_TYPE_PAN_SIG_FAULT:
                            pIn += " GENERAL FAULT";
                            break;
                        case EQU_TYPE_PAN_SIG_NO_MAIN:
                            pIn += " MAINS FAULT";
                            break;
                        case EQU_TYPE_PAN_SIG_SUPERVISORY:
                            pIn += " SUPERVISORY";
                            break;
                    }
                }
                else if (postfix.itype == EQU_TYPE_COUNTER)
                {
                    // Counters, timers and equations print the 0-based ivalue plus one, so ivalue
                    // 0 gives "COUNTER 1".
                    pIn += "COUNTER ";
                    pIn += Convert.ToString(postfix.ivalue + 1);
                }
                else if (postfix.itype == EQU_TYPE_TIMER)
                {
                    pIn += "TIMER ";
                    pIn += Convert.ToString(postfix.ivalue + 1);
                }
                else if (postfix.itype == EQU_TYPE_NUMBER)
                {
                    // Plain numbers print unchanged. string_to_equation reads them with
                    // Convert.ToByte, so only 0 to 255 come back from text; a larger value throws
                    // there.
                    pIn += Convert.ToString(postfix.ivalue);
                }
                else if (postfix.itype == EQU_TYPE_EQUATION)
                {
                    pIn += "EQUATION ";
                    pIn += Convert.ToString(postfix.ivalue + 1);
                }
                else if (postfix.itype == EQU_TYPE_LOOP_FAULT)
                {
                    // Printed as "FAULT LOOP n". The parser drops everything up to and including
                    // the word LOOP before it reads n.
                    pIn += "FAULT LOOP ";
                    pIn += Convert.ToString(postfix.ivalue + 1);
                }
                else if (postfix.itype == EQU_TYPE_EXTINGUISH_SIGNAL)
                {
                    /* il numero del nodo */
                    byte ii = (byte)(postfix.ivalue / 256);
                    /* errore di comunicazione e codice */
                    byte errore = (byte)(postfix.ivalue % 256);

                    // ivalue packs the module in the high byte and the state code in the low byte.
                    // For example, ivalue 515 (0x0203) gives ii = 2 and errore = 3, which prints
                    // "EXT MODULE 3 NOT CONFIRM EXTINCTION". This test comes before the itype >=
                    // 32 branch, so this format is used whatever the code's value.
                    pIn = pIn + "EXT MODULE " + Convert.ToString(ii + 1);
                    switch (errore)
                    {
                        case 0x00:
                            pIn += " EXTINCTION";
                            break;
                        case 0x01:
                            pIn += " PRE EXTINCTION";
                            break;
                        case 0x02:
                            pIn += " CONFIRM EXTINCTION";
                            break;
                        case 0x03:
                            pIn += " NOT CONFIRM EXTINCTION";
                            break;
                        // string_to_equation removes these phrases by a fixed count: 18 characters
                        // for DISBLED EXTINCTION and 23 and 25 for the AUTO and MANUAL forms.
                        // Changing any wording here means changing the matching count there.
                        case 0x04:
                            pIn += " DISBLED EXTINCTION";
                            break;
                        case 0x05:
                            pIn += " AUTO DISBLED EXTINCTION";
                            break;
                        case 0x06:
                            pIn += " MANUAL DISBLED EXTINCTION";
                            break;
                    }
                }
                else if (postfix.itype >= 32)
                {
                    /* il numero del nodo */
                    byte ii = (byte)(postfix.ivalue / 256);
                    /* errore di comunicazione e codice */
                    byte errore = (byte)(postfix.ivalue % 256);

                    // Any itype of 32 or more that reaches this branch is a point-like item. The
                    // high byte of ivalue is matched against the BLOCK_*_BASE ranges, and the low
                    // byte is the index inside that block. For a loop point, ivalue 261 (0x0105)
                    // gives ii = 1 and errore = 5, which prints "POINT 5 LOOP 2": the loop number
                    // is shown 1-based and the point number as stored.
                    if (ii < AnchiseFunction.BLOCK_NAC_MODULE_BASE)//punto analogico
                    {
                        pIn = "POINT ";
                        pIn += Convert.ToString(errore);
                        pIn = pIn + " LOOP " + Convert.ToString(ii + 1);
                    }
                    else if ((ii >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (ii < AnchiseFunction.BLOCK_PSU_MODULE_BASE))
                    {
                        // For the one MODELLO value tested here, the NAC range holds IO points
                        // instead. AnchiseFunction.IndexIO maps the low byte to an IO number, and
                        // when it returns false no prefix is written.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                        {
                            // The module number is the offset from BLOCK_NAC_MODULE_BASE plus one.
                            // So ii = BLOCK_NAC_MODULE_BASE + 1 with errore 3 gives "NAC MODULE 2
                            // NAC 4", which string_to_equation turns back into the same ivalue.
                            pIn = "NAC MODULE " + Convert.ToString(ii - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                            pIn = pIn + " NAC " + Convert.ToString(errore + 1);
                        }
                        else
                        {
                            int indice_IO = 0;
                            if (AnchiseFunction.IndexIO(errore, ref indice_IO))
                                pIn = "IO " + Convert.ToString(indice_IO);
                        }
                    }
                    else if ((ii >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (ii < AnchiseFunction.BLOCK_RELE_MODULE_BASE))
                    {
                        // PSU, RELE, LED and 16IO follow the NAC pattern, each with its own base,
                        // and each prefix word must match the keyword the parser searches for.
                        pIn = "PSU MODULE " + Convert.ToString(ii - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                        pIn = pIn + " PSU " + Convert.ToString(errore + 1);
                    }
                    else if ((ii >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (ii < AnchiseFunction.BLOCK_LED_MODULE_BASE))
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                        {
                            pIn = "RELE MODULE " + Convert.ToString(ii - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                            pIn = pIn + " RELE " + Convert.ToString(errore + 1);
                        }
                        else
                        {
                            pIn += "RELE ";
                        }
                    }
                    else if ((ii >= AnchiseFunction.BLOCK_LED_MODULE_BASE) && (ii < AnchiseFunction.BLOCK_16_IO_MODULE_BASE))
                    {
                        pIn = "LED MODULE " + Convert.ToString(ii - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                        pIn = pIn + " LED " + Convert.ToString(errore + 1);
                    }
                    else if ((ii >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE) && (ii < AnchiseFunction.BLOCK_L_TERM))
                    {
                        pIn = "16IO MODULE " + Convert.ToString(ii - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                        pIn = pIn + " IO " + Convert.ToString(errore + 1);
                    }
                    else if ((ii >= AnchiseFunction.BLOCK_L_TERM) && (ii < AnchiseFunction.BLOCK_T_TERM))
                    {
                        // Line and terminal blocks map the low byte through AnchiseFunction
                        // lookups. If a lookup returns false, the prefix stays empty and only the
                        // state word below is added.
                        byte ll = 0;
                        if (AnchiseFunction.IndexTerminaliToLine(ref ll, errore))
                            pIn = "LINE " + Convert.ToString(ll);
                    }
                    else if (ii >= AnchiseFunction.BLOCK_T_TERM)
                    {
                        byte ll = 0;
                        if (AnchiseFunction.IndexTerminaliToTerminal(ref ll, errore))
                            pIn = "TERMINAL " + Convert.ToString(ll);
                    }

                    // The state word depends only on itype and is appended to whatever prefix the
                    // block produced. An itype of 32 or more that matches none of these codes gets
                    // no state word.
                    switch (postfix.itype)
                    {
                        case EQU_TYPE_POINT_ACTIVE:
                            pIn += " ACTIVE";
                            break;
                        case EQU_TYPE_POINT_PRE_ACTIVE:
                            pIn += " PRE ACTIVE";
                            break;
                        case EQU_TYPE_POINT_ALERT:
                            pIn += " ALERT";
                            break;
                        case EQU_TYPE_POINT_DISABLE:
                            pIn += " DISABLE";
                            break;
                        case EQU_TYPE_POINT_FAULT:
                            pIn += " FAULT";
                            break;
                    }
                }
                else
                {
                    // Reached only by itypes below 32 that matched none of the branches above: the
                    // raw ivalue is printed.
                    pIn += postfix.ivalue.ToString();
                }
            }
            else
                pIn = " " + Operatori[postfix.ivalue] + " ";

            return (pIn);
        }

        /// <summary>
        /// Rewrites every equation by turning its items into text with to_infix, parsing that text
        /// back with string_to_equation, and overwriting the stored items with the result.
        /// Equations run from 0 to max_eq - 1, and each one is written back as soon as it parses,
        /// so the data changes in place. Any exception in the loop ends the whole pass with no
        /// message: equations already handled stay rewritten, and later ones keep their old items.
        /// </summary>
        public void to_infixTotale()
        {
            int nn = 0;

            try
            {
                //CALCOLATORE CALCOLA TUTTE LE EQUAZIONI COME RISULTATO
                for (int nReqLan = 0; nReqLan < max_eq; nReqLan++)
                { //CalcolaEquazioni
                    t_equation_item[] xEquazioneInfix = new t_equation_item[100];
                    t_equation_item[] mEquazioneInfix = new t_equation_item[100];
                    nn = nReqLan;

                    for (int nItem = 0; nItem < 100; nItem++)
                    {    //pulisco lo spazio per una nuova equazione
                        // Both buffers start filled with the empty marker, so any slot not copied
                        // reads as empty.
                        xEquazioneInfix[nItem].itype = 255;
                        xEquazioneInfix[nItem].ivalue = 65535;
                        mEquazioneInfix[nItem].itype = 255;
                        mEquazioneInfix[nItem].ivalue = 65535;
                    }

                    if (nReqLan >= 0)
                    {
                        //converto l'equazione in infix
                        for (int nItem = 0; nItem < 100; nItem++)
                        {
                            // All 100 stored items are copied, trailing empty slots included, so
                            // to_infix sees the full array.
                            mEquazioneInfix[nItem].itype = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[nReqLan].EquationItem[nItem].itype;
                            mEquazioneInfix[nItem].ivalue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[nReqLan].EquationItem[nItem].ivalue;
                        }
                    }

                    // string_to_equation must be able to read this text. Any token it cannot
                    // handle makes it show a message box, so one pass can show one message for
                    // each bad equation.
                    string Stringa = to_infix(mEquazioneInfix);

                    t_equation_item[] eq = new t_equation_item[100];
                    // Threshold example: text with 28 "(" keeps its brackets, while 29 or more
                    // strips every "(" and ")" before parsing, so that equation is stored without
                    // them.
                    if (Stringa.Count(f => f == '(') >= 29)
                    {
                        // LA PARENTESI FA IMPAZZIRE LA FUNZIONE DI INSERIMENTO DELL'EQUAZIONE e NON C'E' NEANCHE BISOGNO
                        Stringa = Stringa.Replace("(", "");
                        Stringa = Stringa.Replace(")", "");
                    }

                    // string_to_equation resets all 100 slots of eq to the empty marker before
                    // parsing, so slots past the last token stay empty when copied back. An
                    // equation whose text does not parse keeps its stored items.
                    if (!string_to_equation(Stringa, ref eq))
                        continue;

                    //Copio il risultato nell'equazione fisica
                    for (int nItem = 0; nItem < 100; nItem++)
                    {
                        // All 100 slots are written, so the parsed equation fully replaces the old
                        // one, including slots that were filled before and are empty now.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[nReqLan].EquationItem[nItem].itype = eq[nItem].itype;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[nReqLan].EquationItem[nItem].ivalue = eq[nItem].ivalue;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Rebuilds every equation from the EquationPrg byte buffer and stores what to_postfixSmart
        /// produces. In each equation's block of SingleEquation_SIZE bytes, the items begin 20
        /// bytes in and take 4 bytes each. Byte 0 holds itype and bytes 2 and 3 hold ivalue, low
        /// byte first. There is no try/catch here, so an exception, such as one from a buffer
        /// shorter than max_eq blocks, reaches the caller after the earlier equations have been
        /// written.
        /// </summary>
        public void to_pstfixTotale()
        {
            //CALCOLATORE CALCOLA TUTTE LE EQUAZIONI COME RISULTATO
            for (int nReqLan = 0; nReqLan < max_eq; nReqLan++)
            {
                t_equation_item[] xEquazioneInfix = new t_equation_item[100];
                t_equation_item[] mEquazioneInfix = new t_equation_item[100];
                for (int nItem = 0; nItem < 100; nItem++)
                {    //pulisco lo spazio per una nuova equazione
                    // The output buffer starts as empty markers, so any slot that to_postfixSmart
                    // leaves alone is stored as empty.
                    xEquazioneInfix[nItem].itype = 255;
                    xEquazioneInfix[nItem].ivalue = 65535;
                    mEquazioneInfix[nItem].itype = 255;
                    mEquazioneInfix[nItem].ivalue = 65535;
                }

                if (nReqLan >= 0)
                {
                    for (int nItem = 0; nItem < 100; nItem++)
                    {
                        // Offset example: equation 2, item 3 reads itype at 2 *
                        // SingleEquation_SIZE + 20 + 12, and byte 1 of each 4-byte record is never
                        // read.
                        mEquazioneInfix[nItem].itype = EquationPrg[nReqLan * SingleEquation_SIZE + 20 + nItem * 4];
                        // ivalue is the low byte plus the high byte times 256, so bytes 0x05 and
                        // 0x01 give 5 + 256 = 261.
                        mEquazioneInfix[nItem].ivalue = (ushort)(EquationPrg[nReqLan * SingleEquation_SIZE + 20 + nItem * 4 + 2] + (EquationPrg[nReqLan * SingleEquation_SIZE + 20 + nItem * 4 + 3] * 256));
                    }
                }

                // Both arrays are passed by ref; the result is taken from xEquazioneInfix, the one
                // filled with empty markers above.
                to_postfixSmart(ref mEquazioneInfix, ref xEquazioneInfix);
                //Copio il risultato nell'equazione fisica
                for (int nItem = 0; nItem < 100; nItem++)
                {
                    // All 100 slots are overwritten, so the equation in RAM becomes exactly the
                    // to_postfixSmart output.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[nReqLan].EquationItem[nItem].itype = xEquazioneInfix[nItem].itype;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[nReqLan].EquationItem[nItem].ivalue = xEquazioneInfix[nItem].ivalue;
                }
            }
        }

        /// <summary>
        /// Binds cb to a new two-column table in which Indice holds the value and Descrizione the
        /// text shown. The first row is the CercaStringa(221, ..., 122) text with value "65535",
        /// followed by one row for each action 0 to 99 of ActionOfAction[0]. Because Indice is a
        /// string column, SelectedValue comes back as a string such as "65535" or "7", not as a
        /// number.
        /// </summary>
        public void RiempiAzione(ref System.Windows.Forms.ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn Dc1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn Dc2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(Dc1);
            ds.Tables[0].Columns.Add(Dc2);

            object[] Items = new object[2];
            Items = new object[2];
            // Stored as text so that it matches the string Indice column like the numbered rows.
            Items[0] = "65535"; //valore associato
            Items[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);
            ds.Tables[0].Rows.Add(Items);

            for (int i = 0; i < 100; i++)
            {
                Items = new object[2];
                // i is an int, but it lands in the string Indice column, so the rows carry "0" to
                // "99".
                Items[0] = i;
                // Items[1] is still null when What is not 255. Adding the label to null yields
                // just the label, so only actions with What == 255 get the CercaStringa(300, ...,
                // 112) prefix and a space.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What == 255)
                {
                    Items[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " ";
                }
                Items[1] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                ds.Tables[0].Rows.Add(Items);
            }

            // Each call builds a fresh DataSet, so cb is rebound to a new table rather than having
            // rows appended.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione"; //il contenuto della stringa "descrizione" è quella visualizzata
            cb.ValueMember = "Indice";  //il valore reale dell'associazione
        }

        /// <summary>
        /// Parses space-separated infix text into eq, one slot per token, with all 100 slots first
        /// reset to empty. Returns false when the text could not be parsed.
        /// </summary>
        public bool string_to_equation(string str, ref t_equation_item[] eq)
        {
            // ii is the next slot to fill, one per token. It is declared outside the try so the
            // catch can tell an overflow of the 100 slots from other errors.
            int ii = 0;

            try
            {
                string Stringa1 = str.Trim();
                string Stringa2 = "";
                int pos = 0;
                // The reset needs eq to have at least 100 elements. A shorter array throws here,
                // and the catch shows the general message and returns false.
                for (int i = 0; i < 100; i++)
                {
                    eq[i].itype = 255;
                    eq[i].ivalue = 65535;
                }

                // Each pass cuts one leading token into Stringa2 and leaves the trimmed rest in
                // Stringa1. Keyword branches then also consume their number and state words from
                // Stringa1, so one slot can span several words. For example, "ZONE 4 FAULT TIMER
                // 2" fills slot 0 with itype 20 and ivalue 3, and slot 1 with EQU_TYPE_TIMER and
                // ivalue 1.
                while (Stringa1 != "")
                {
                    // Stringa1 is trimmed, so its first character is never a space, and starting
                    // the search at 1 still ends a one-character token correctly. With no space
                    // left, the token is the whole remainder.
                    pos = Stringa1.IndexOf(" ", 1);
                    if (pos == -1) pos = Stringa1.Length;

                    Stringa2 = Stringa1.Substring(0, pos);
                    Stringa1 = Stringa1.Remove(0, pos).Trim();

                    // IsOperatore is tried first, so an operator word wins over any keyword. Its
                    // non-negative index becomes ivalue, which to_infixAddItem later looks up in
                    // Operatori.
                    int indice = IsOperatore(Stringa2);
                    if (indice >= 0)
                    {
                        eq[ii].itype = EQU_TYPE_OPERATOR;
                        eq[ii].ivalue = Convert.ToUInt16(indice);
                    }
                    else
                    {
                        // Tokens of three or more characters are sorted by their first three
                        // letters; shorter tokens can only be IO or a number, further below.
                        if (Stringa2.Length > 2)
                        {
                            if (Stringa2.Substring(0, 3) == "GRO")
                            {
                                eq[ii].itype = EQU_TYPE_GROUP;
                                // GROUP and ZONE read their number up to the next space, so a
                                // state word must follow. A text ending in "GROUP 3" finds no
                                // space, Substring gets -1 and throws, and the method returns
                                // false.
                                eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.IndexOf(" ", 1)))) - 1);
                                Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ", 1)).Trim();
                                // State words are tested shortest first, because a longer
                                // Substring on a shorter remainder would throw; this order lets a
                                // state word at the very end match first. For example, "PRE
                                // ACTIVE" fails the ALERT and ACTIVE tests, then matches the
                                // 10-character test and sets itype 1.
                                if (Stringa1.Substring(0, 5) == "ALERT")
                                {
                                    // The literal codes 0 to 5 set in this block are the same
                                    // values to_infixAddItem switches on for group states.
                                    eq[ii].itype = 2;
                                    Stringa1 = Stringa1.Remove(0, 5).Trim();
                                }
                                else if (Stringa1.Substring(0, 6) == "ACTIVE")
                                {
                                    // ACTIVE leaves itype at EQU_TYPE_GROUP and only consumes the
                                    // word.
                                    Stringa1 = Stringa1.Remove(0, 6).Trim();
                                }
                                else if (Stringa1.Substring(0, 10) == "PRE ACTIVE")
                                {
                                    eq[ii].itype = 1;
                                    Stringa1 = Stringa1.Remove(0, 10).Trim();
                                }
                                else if (Stringa1.Substring(0, 11) == "COUNT ALERT")
                                {
                                    eq[ii].itype = 5;
                                    Stringa1 = Stringa1.Remove(0, 11).Trim();
                                }
                                else if (Stringa1.Substring(0, 12) == "COUNT ACTIVE")
                                {
                                    eq[ii].itype = 3;
                                    Stringa1 = Stringa1.Remove(0, 12).Trim();
                                }
                                else if (Stringa1.Substring(0, 15) == "COUNT PREACTIVE")
                                {
                                    eq[ii].itype = 4;
                                    Stringa1 = Stringa1.Remove(0, 15).Trim();
                                }
                            }
                            else if (Stringa2.Substring(0, 3) == "COU")
                            {
                                eq[ii].itype = EQU_TYPE_COUNTER;
                                // Counters, timers and equations may end the text. When no space
                                // follows, the whole rest of Stringa1 is the number and it is
                                // consumed entirely.
                                if (Stringa1.IndexOf(" ", 1) > 0)
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.IndexOf(" ", 1)))) - 1);
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ", 1)).Trim();
                                }
                                else
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.Length))) - 1);
                                    Stringa1 = Stringa1.Remove(0, Stringa1.Length).Trim();
                                }
                            }
                            else if (Stringa2.Substring(0, 3) == "TIM")
                            {
                                eq[ii].itype = EQU_TYPE_TIMER;
                                if (Stringa1.IndexOf(" ", 1) > 0)
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.IndexOf(" ", 1)))) - 1);
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ", 1)).Trim();
                                }
                                else
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.Length))) - 1);
                                    Stringa1 = Stringa1.Remove(0, Stringa1.Length).Trim();
                                }
                            }
                            else if (Stringa2.Substring(0, 3) == "EQU")
                            {
                                eq[ii].itype = EQU_TYPE_EQUATION;
                                if (Stringa1.IndexOf(" ", 1) > 0)
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.IndexOf(" ", 1)))) - 1);
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ", 1)).Trim();
                                }
                                else
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.Length))) - 1);
                                    Stringa1 = Stringa1.Remove(0, Stringa1.Length).Trim();
                                }
                            }
                            else if (Stringa2.Substring(0, 3) == "FAU")
                            {
                                eq[ii].itype = EQU_TYPE_LOOP_FAULT;
                                // For "FAULT LOOP n", everything up to and including LOOP is
                                // dropped before n is read. A zone's FAULT never reaches here
                                // because the ZONE branch consumes it.
                                Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("LOOP") + 4).Trim();
                                if (Stringa1.IndexOf(" ", 1) > 0)
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.IndexOf(" ", 1)))) - 1);
                                    if (Stringa1.IndexOf(" ", 1) > 0)
                                    {
                                        Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    }
                                    else
                                    {
                                        Stringa1 = Stringa1.Remove(0, Stringa1.Length).Trim();
                                    }
                                }
                                else
                                {
                                    eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.Length))) - 1);
                                    Stringa1 = Stringa1.Remove(0, Stringa1.Length).Trim();
                                }
                            }
                            else if (Stringa2.Substring(0, 3) == "DIA")
                            {
                                eq[ii].itype = EQU_TYPE_DIALLER_SIGNAL;
                                // Dialer states are told apart by three letters and removed by
                                // their full length: 6 for ACTIVE, 5 for FAULT and 7 for DISABLE,
                                // the words to_infixAddItem writes.
                                if (Stringa1.Substring(0, 3) == "ACT")
                                {
                                    eq[ii].ivalue = DIAL_SIG_ACTIVE;
                                    Stringa1 = Stringa1.Remove(0, 6).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "FAU")
                                {
                                    eq[ii].ivalue = DIAL_SIG_FAULT;
                                    Stringa1 = Stringa1.Remove(0, 5).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "DIS")
                                {
                                    eq[ii].ivalue = DIAL_SIG_DISABLED;
                                    Stringa1 = Stringa1.Remove(0, 7).Trim();
                                }
                            }
                            else if (Stringa2.Substring(0, 3) == "PAN")
                            {
                                eq[ii].itype = EQU_TYPE_PANEL_SIGNAL;
                                // Panel phrases are compared whole, shortest first, and removed by
                                // their length. SILENCE is tested before ALARM SILENCE and FAULT
                                // SILENCE; this works because the remainder must start with the
                                // phrase it matches.
                                if (Stringa1.Substring(0, 7) == "SILENCE")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_SILENCE;
                                    Stringa1 = Stringa1.Remove(0, 7).Trim();
                                }
                                else if (Stringa1.Substring(0, 7) == "FESTIVE")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_FESTIVE;
                                    Stringa1 = Stringa1.Remove(0, 7).Trim();
                                }
                                else if (Stringa1.Substring(0, 8) == "DAY MODE")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_DAY_NIGHT;
                                    Stringa1 = Stringa1.Remove(0, 8).Trim();
                                }
                                else if (Stringa1.Substring(0, 11) == "SUPERVISORY")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_SUPERVISORY;
                                    Stringa1 = Stringa1.Remove(0, 11).Trim();
                                }
                                else if (Stringa1.Substring(0, 11) == "MAINS FAULT")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_NO_MAIN;
                                    Stringa1 = Stringa1.Remove(0, 11).Trim();
                                }
                                else if (Stringa1.Substring(0, 13) == "ALARM SILENCE")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_SILENCE_ALARM;
                                    Stringa1 = Stringa1.Remove(0, 13).Trim();
                                }
                                else if (Stringa1.Substring(0, 13) == "FAULT SILENCE")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_SILENCE_FAULT;
                                    Stringa1 = Stringa1.Remove(0, 13).Trim();
                                }
                                else if (Stringa1.Substring(0, 13) == "GENERAL ALARM")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_ALARM;
                                    Stringa1 = Stringa1.Remove(0, 13).Trim();
                                }
                                else if (Stringa1.Substring(0, 13) == "GENERAL FAULT")
                                {
                                    eq[ii].ivalue = EQU_TYPE_PAN_SIG_FAULT;
                                    Stringa1 = Stringa1.Remove(0, 13).Trim();
                                }
                            }
                            else if (Stringa2.Substring(0, 3) == "ZON")
                            {
                                eq[ii].itype = EQU_TYPE_ZONE;
                                // The zone number is read like the group number, so "ZONE n" must
                                // be followed by a state word.
                                eq[ii].ivalue = (ushort)((Convert.ToUInt16(Stringa1.Substring(0, Stringa1.IndexOf(" ", 1)))) - 1);
                                Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ", 1)).Trim();
                                // These codes are decimal forms of the hex cases in
                                // to_infixAddItem: 22 = 0x16 TEST, 18 = 0x12 ALERT, 20 = 0x14
                                // FAULT, 21 = 0x15 MONITOR, 23 = 0x17 DISABLE, 17 = 0x11 PREALARM
                                // and 19 = 0x13 SUPERVISORY.
                                if (Stringa1.Substring(0, 4) == "TEST")
                                {
                                    eq[ii].itype = 22;
                                    Stringa1 = Stringa1.Remove(0, 4).Trim();
                                }
                                else if (Stringa1.Substring(0, 5) == "ALARM")
                                {
                                    Stringa1 = Stringa1.Remove(0, 5).Trim();
                                }
                                else if (Stringa1.Substring(0, 5) == "ALERT")
                                {
                                    eq[ii].itype = 18;
                                    Stringa1 = Stringa1.Remove(0, 5).Trim();
                                }
                                else if (Stringa1.Substring(0, 5) == "FAULT")
                                {
                                    eq[ii].itype = 20;
                                    Stringa1 = Stringa1.Remove(0, 5).Trim();
                                }
                                else if (Stringa1.Substring(0, 7) == "MONITOR")
                                {
                                    eq[ii].itype = 21;
                                    Stringa1 = Stringa1.Remove(0, 7).Trim();
                                }
                                else if (Stringa1.Substring(0, 7) == "DISABLE")
                                {
                                    eq[ii].itype = 23;
                                    Stringa1 = Stringa1.Remove(0, 7).Trim();
                                }
                                else if (Stringa1.Substring(0, 8) == "PREALARM")
                                {
                                    eq[ii].itype = 17;
                                    Stringa1 = Stringa1.Remove(0, 8).Trim();
                                }
                                else if (Stringa1.Substring(0, 11) == "SUPERVISORY")
                                {
                                    eq[ii].itype = 19;
                                    Stringa1 = Stringa1.Remove(0, 11).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "NOT")
                                {
                                    // NOT and WHOLE are matched on a prefix, but 14 characters are
                                    // removed, the length of both "NOT IN STANDBY" and "WHOLE
                                    // DISABLED"; codes 24 and 25 are 0x18 and 0x19.
                                    eq[ii].itype = 24;
                                    Stringa1 = Stringa1.Remove(0, 14).Trim();
                                }
                                else if (Stringa1.Substring(0, 5) == "WHOLE")
                                {
                                    eq[ii].itype = 25;
                                    Stringa1 = Stringa1.Remove(0, 14).Trim();
                                }

                            }
                            else if (Stringa2.Substring(0, 3) == "EXT")
                            {
                                ushort NodeNumberByte = 0;
                                eq[ii].itype = EQU_TYPE_EXTINGUISH_SIGNAL;
                                // For "EXT MODULE m state", the text through MODULE is dropped, m
                                // - 1 goes to the high byte and the state code is OR-ed into the
                                // low byte. "EXT MODULE 3 NOT CONFIRM EXTINCTION" gives 2 * 256 |
                                // 3 = 515, matching to_infixAddItem. Module 0 makes
                                // Convert.ToByte(-1) throw, and the method returns false.
                                Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("MODULE") + 6).Trim();
                                NodeNumberByte = Convert.ToUInt16(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                eq[ii].ivalue = (ushort)(Convert.ToByte(NodeNumberByte - 1) * 256);
                                Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();

                                // The removal counts equal the full phrase lengths: 10, 14, 18,
                                // 22, 18, 23 and 25 characters for the seven states in order.
                                if (Stringa1.Substring(0, 3) == "EXT")
                                {
                                    eq[ii].ivalue |= 0;
                                    Stringa1 = Stringa1.Remove(0, 10).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "PRE")
                                {
                                    eq[ii].ivalue |= 1;
                                    Stringa1 = Stringa1.Remove(0, 14).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "CON")
                                {
                                    eq[ii].ivalue |= 2;
                                    Stringa1 = Stringa1.Remove(0, 18).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "NOT")
                                {
                                    eq[ii].ivalue |= 3;
                                    Stringa1 = Stringa1.Remove(0, 22).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "DIS")
                                {
                                    eq[ii].ivalue |= 4;
                                    Stringa1 = Stringa1.Remove(0, 18).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "AUT")
                                {
                                    eq[ii].ivalue |= 5;
                                    Stringa1 = Stringa1.Remove(0, 23).Trim();
                                }
                                else if (Stringa1.Substring(0, 3) == "MAN")
                                {
                                    eq[ii].ivalue |= 6;
                                    Stringa1 = Stringa1.Remove(0, 25).Trim();
                                }
                            }
                            else if ((Stringa2.Substring(0, 3) == "POI") ||
                                     (Stringa2.Substring(0, 3) == "NAC") ||
                                     (Stringa2.Substring(0, 3) == "PSU") ||
                                     (Stringa2.Substring(0, 3) == "REL") ||
                                     (Stringa2.Substring(0, 3) == "LED") ||
                                     (Stringa2.Substring(0, 3) == "16I") ||
                                     (Stringa2.Substring(0, 3) == "LIN") ||
                                     (Stringa2.Substring(0, 3) == "TER") ||
                                     (Stringa2.Substring(0, 2) == "IO") )
                            {
                                // Every point-like prefix starts as EQU_TYPE_POINT; the trailing
                                // state word below may replace itype, and ACTIVE leaves it as it
                                // is. ivalue is rebuilt with the block base plus the module in the
                                // high byte and the index in the low byte, the same ranges
                                // to_infixAddItem decodes.
                                eq[ii].itype = EQU_TYPE_POINT;
                                byte NodeNumberByte = 0;
                                byte LoopNodeNumberByte = 0;

                                if (Stringa2.Substring(0, 3) == "POI")
                                {
                                    // For "POINT p LOOP l", p is stored as is in the low byte and
                                    // l - 1 in the high byte, so "POINT 5 LOOP 2 ACTIVE" gives 5 +
                                    // 256 = 261.
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("LOOP") + 4).Trim();
                                    LoopNodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(NodeNumberByte) + (Convert.ToByte(LoopNodeNumberByte - 1) * 256));
                                }
                                else if (Stringa2.Substring(0, 3) == "NAC")
                                {
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("MODULE") + 6).Trim();
                                    LoopNodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("NAC") + 3).Trim();
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    // For "NAC MODULE k NAC n", ivalue = (n - 1) + (k - 1 +
                                    // BLOCK_NAC_MODULE_BASE) * 256. A zero k or n, or a high byte
                                    // over 255, makes Convert.ToByte throw, and the method returns
                                    // false.
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(NodeNumberByte - 1) + (Convert.ToByte(Convert.ToByte(LoopNodeNumberByte - 1) + AnchiseFunction.BLOCK_NAC_MODULE_BASE) * 256));
                                }
                                else if (Stringa2.Substring(0, 3) == "PSU")
                                {
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("MODULE") + 6).Trim();
                                    LoopNodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("PSU") + 3).Trim();
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    // PSU, RELE, LED and 16IO follow the NAC pattern, each with
                                    // its own base and its own second keyword.
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(NodeNumberByte - 1) + (Convert.ToByte(Convert.ToByte(LoopNodeNumberByte - 1) + AnchiseFunction.BLOCK_PSU_MODULE_BASE) * 256));
                                }
                                else if (Stringa2.Substring(0, 3) == "REL")
                                {
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("MODULE") + 6).Trim();
                                    LoopNodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    // RELE is searched as a whole word, matching the "RELE" that
                                    // to_infixAddItem prints before the relay number.
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("RELE") + 4).Trim();
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(NodeNumberByte - 1) + (Convert.ToByte(Convert.ToByte(LoopNodeNumberByte - 1) + AnchiseFunction.BLOCK_RELE_MODULE_BASE) * 256));
                                }
                                else if (Stringa2.Substring(0, 3) == "LED")
                                {
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("MODULE") + 6).Trim();
                                    LoopNodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("LED") + 3).Trim();
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(NodeNumberByte - 1) + (Convert.ToByte(Convert.ToByte(LoopNodeNumberByte - 1) + AnchiseFunction.BLOCK_LED_MODULE_BASE) * 256));
                                }
                                else if (Stringa2.Substring(0, 3) == "16I")
                                {
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("MODULE") + 6).Trim();
                                    LoopNodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    // For 16IO the second keyword is IO. After the module number
                                    // is removed, the first IO in the remainder is that keyword,
                                    // so "1 IO 3" yields index 3.
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf("IO") + 2).Trim();
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(NodeNumberByte - 1) + (Convert.ToByte(Convert.ToByte(LoopNodeNumberByte - 1) + AnchiseFunction.BLOCK_16_IO_MODULE_BASE) * 256));
                                }
                                else if (Stringa2.Substring(0, 3) == "LIN")
                                {
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();

                                    int mIndLine = 0;
                                    // IsLine turns the printed line number into the index kept in
                                    // the low byte, with BLOCK_L_TERM as the high byte. mIndLine
                                    // keeps its starting 0 unless IsLine sets it.
                                    AnchiseFunction.IsLine(NodeNumberByte, ref mIndLine);
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(mIndLine) + AnchiseFunction.BLOCK_L_TERM * 256);

                                }
                                else if (Stringa2.Substring(0, 3) == "TER")
                                {
                                    NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                    Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                    int mIndTerm = 0;
                                    // Terminals work like lines: IsTerminal gives the low-byte
                                    // index, and BLOCK_T_TERM is the high byte.
                                    AnchiseFunction.IsTerminal(NodeNumberByte, ref mIndTerm);
                                    eq[ii].ivalue = (ushort)(Convert.ToByte(mIndTerm) + Convert.ToByte(AnchiseFunction.BLOCK_T_TERM) * 256);
                                }

                                // The state word is read in the same shortest-first order as for
                                // groups. ALERT, FAULT, DISABLE and PRE ACTIVE set the matching
                                // EQU_TYPE_POINT_* code.
                                if (Stringa1.Substring(0, 5) == "ALERT")
                                {
                                    eq[ii].itype = EQU_TYPE_POINT_ALERT;
                                    Stringa1 = Stringa1.Remove(0, 5).Trim();
                                }
                                else if (Stringa1.Substring(0, 5) == "FAULT")
                                {
                                    eq[ii].itype = EQU_TYPE_POINT_FAULT;
                                    Stringa1 = Stringa1.Remove(0, 5).Trim();
                                }
                                else if (Stringa1.Substring(0, 6) == "ACTIVE")
                                {
                                    Stringa1 = Stringa1.Remove(0, 6).Trim();
                                }
                                else if (Stringa1.Substring(0, 7) == "DISABLE")
                                {
                                    eq[ii].itype = EQU_TYPE_POINT_DISABLE;
                                    Stringa1 = Stringa1.Remove(0, 7).Trim();
                                }
                                else if (Stringa1.Substring(0, 10) == "PRE ACTIVE")
                                {
                                    eq[ii].itype = EQU_TYPE_POINT_PRE_ACTIVE;
                                    Stringa1 = Stringa1.Remove(0, 10).Trim();
                                }
                            }
                            else if (Char.IsDigit(Stringa2, 0))
                            {
                                // Only the first character is checked, so a 3-character token like
                                // "12x" reaches Convert.ToByte and throws. Values above 255 also
                                // throw, and the method returns false.
                                eq[ii].itype = EQU_TYPE_NUMBER;
                                eq[ii].ivalue = Convert.ToByte(Stringa2);
                            }
                            else
                            {
                                // An unknown word shows the same CercaStringa(206, ..., 159) text
                                // as the catch, but parsing goes on. Its slot keeps the empty
                                // marker, ii still advances, and the method can still return true.
                                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true));
                            }
                        }
                        else if (Stringa2 == "IO")
                        {
                            // A bare "IO n state" token, the form to_infixAddItem prints for the
                            // NAC range on the tested model: IsIO gives the low-byte index, and
                            // BLOCK_NAC_MODULE_BASE is the high byte.
                            eq[ii].itype = EQU_TYPE_POINT;
                            byte NodeNumberByte = 0;
                            byte LoopNodeNumberByte = 0;
                            if (Stringa2.Substring(0, 2) == "IO")
                            {
                                NodeNumberByte = Convert.ToByte(Stringa1.Substring(0, Stringa1.IndexOf(" ")));
                                Stringa1 = Stringa1.Remove(0, Stringa1.IndexOf(" ") + 1).Trim();
                                int mIndIO = 0;
                                AnchiseFunction.IsIO(NodeNumberByte, ref mIndIO);
                                eq[ii].ivalue = (ushort)(Convert.ToByte(mIndIO) + (AnchiseFunction.BLOCK_NAC_MODULE_BASE * 256));
                            }


                            // Same shortest-first state words as the longer point tokens, so "IO
                            // n" must be followed by one of them or Substring throws.
                            if (Stringa1.Substring(0, 5) == "ALERT")
                            {
                                eq[ii].itype = EQU_TYPE_POINT_ALERT;
                                Stringa1 = Stringa1.Remove(0, 5).Trim();
                            }
                            else if (Stringa1.Substring(0, 5) == "FAULT")
                            {
                                eq[ii].itype = EQU_TYPE_POINT_FAULT;
                                Stringa1 = Stringa1.Remove(0, 5).Trim();
                            }
                            else if (Stringa1.Substring(0, 6) == "ACTIVE")
                            {
                                Stringa1 = Stringa1.Remove(0, 6).Trim();
                            }
                            else if (Stringa1.Substring(0, 7) == "DISABLE")
                            {
                                eq[ii].itype = EQU_TYPE_POINT_DISABLE;
                                Stringa1 = Stringa1.Remove(0, 7).Trim();
                            }
                            else if (Stringa1.Substring(0, 10) == "PRE ACTIVE")
                            {
                                eq[ii].itype = EQU_TYPE_POINT_PRE_ACTIVE;
                                Stringa1 = Stringa1.Remove(0, 10).Trim();
                            }
                        }
                        else if (Char.IsDigit(Stringa2, 0))
                        {
                            // One- and two-digit numbers, 0 to 99, are read here. Any other token
                            // of one or two characters that is not an operator or IO leaves its
                            // slot empty, with no message.
                            eq[ii].itype = EQU_TYPE_NUMBER;
                            eq[ii].ivalue = Convert.ToByte(Stringa2);
                        }
                    }

                    // ii advances once per token, even when the token matched nothing and its slot
                    // stayed empty.
                    ii++;
                }
            }
            catch (Exception)
            {
                // Text with more than 100 tokens throws when it writes eq[100] while ii equals
                // 100, so that case gets message 160. Every other exception, such as a null str or
                // a malformed number, gets 159.
                if (ii >= 100)
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 160, true));
                else
                    System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true));
                // On failure eq is left partly filled: reset slots plus whatever was parsed before
                // the error. to_infixTotale handles this by skipping the copy back.
                return false;
            }
            // An empty or all-space str skips the loop and returns true with all 100 slots empty.
            return true;
        }
    }
}
