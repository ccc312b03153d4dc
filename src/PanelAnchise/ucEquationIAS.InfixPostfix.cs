/*
 * Converts logic equations between their stored item form and readable text, and fills an action
 * picker. to_infixAddItem turns one item (an itype plus an ivalue) into words, and
 * string_to_equation parses those words back into items, so the two must share the same phrases
 * and the same +1 offsets on displayed numbers. to_infixTotale rewrites every stored equation of
 * the node at LanCluster[_A[0]].Nodo[_A[1]] by rendering it with to_infix and reparsing the text.
 * to_pstfixTotale rebuilds every equation of that node from the EquationPrg byte buffer through
 * to_postfixSmart. Both work on 100-item arrays in which itype 255 with ivalue 65535 marks an
 * empty slot, and RiempiAzione binds a ComboBox to the node's 100 actions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucEquationIAS : UserControl
    {
        #region Funzioni
        /// <summary>
        /// Renders one item as words; string_to_equation reads these exact phrases back by matching
        /// substrings of fixed length and removing fixed character counts, so changing any wording
        /// here needs the matching length and count changed there. Most displayed numbers are
        /// ivalue + 1, and the parser subtracts 1 again. Branches are tried in order, so an itype
        /// caught by an earlier test never reaches a later one. An item matching no branch comes
        /// out as its bare ivalue, and an unlisted sub-state adds no state word.
        /// </summary>
        public string to_infixAddItem(t_equation_item postfix)
        {
            string output = "";
            // Operator items skip all of the branches below and go to the final else, which looks
            // up their symbol.
            if (postfix.itype != EQU_TYPE_OPERATOR)
            {
                // Group items share a high nibble and the state sits in the low bits. The switch
                // below only adds a word for itype 0 to 5, the codes string_to_equation assigns:
                // ACTIVE keeps EQU_TYPE_GROUP, PRE ACTIVE is 1, ALERT 2, COUNT ACTIVE 3, COUNT
                // PREACTIVE 4 and COUNT ALERT 5.
                if ((postfix.itype & 0xF0) == EQU_TYPE_GROUP)
                {
                    output = "GROUP ";
                    // Group numbers are shown 1-based, so ivalue 2 is printed as GROUP 3 and
                    // parsed back to 2.
                    output += Convert.ToString(postfix.ivalue + 1);
                    switch (postfix.itype) 
                    {
                        case 0: output += " ACTIVE"; break;
                        case 1: output += " PRE ACTIVE"; break;
                        case 2: output += " ALERT"; break;
                        case 3: output += " COUNT ACTIVE"; break;
                        case 4: output += " COUNT PREACTIVE"; break;
                        case 5: output += " COUNT ALERT"; break;
                    }
                }
                else if (postfix.itype == EQU_TYPE_DIALLER_SIGNAL)
                {
                    // Each state word starts with its own space, giving two spaces after DIALER;
                    // the parser trims between words, so the gap does no harm. An ivalue outside
                    // the three signals prints only the prefix.
                    output = "DIALER ";
                    switch (postfix.ivalue)
                    {
                        case DIAL_SIG_ACTIVE: output += " ACTIVE"; break;
                        case DIAL_SIG_FAULT: output += " FAULT"; break;
                        case DIAL_SIG_DISABLED: output += " DISABLE"; break;
                    }
                }
                else if (postfix.itype == EQU_TYPE_FFT_CALLING)
                {
                    output = "FFT CALLING MODULE ";
                    // ivalue packs four raisers per module: module = ivalue / 4 + 1 and raiser =
                    // ivalue % 4 + 1, using integer division, so ivalue 9 prints MODULE 3 RAISER
                    // 2. string_to_equation rebuilds it as (3 - 1) * 4 + (2 - 1) = 9.
                    output += Convert.ToString(Convert.ToInt32(postfix.ivalue / 4) + 1);
                    output += " RAISER ";
                    output += Convert.ToString((Convert.ToInt32(postfix.ivalue % 4) + 1));
                }
                else if (postfix.itype == EQU_TYPE_FFT_TALKING)
                {
                    // Same packing as the calling branch, four raisers per module; only the
                    // leading phrase differs.
                    output = "FFT TALKING MODULE ";
                    output += Convert.ToString(Convert.ToInt32(postfix.ivalue / 4) + 1);
                    output += " RAISER ";
                    output += Convert.ToString((Convert.ToInt32(postfix.ivalue % 4) + 1));
                }
                else if (((postfix.itype & 0xF0) == EQU_TYPE_ZONE) || ((postfix.itype >= 0x30) && (postfix.itype <= 0x33)))
                {
                    // The zone number is ivalue + 1. The parser stores the same state codes
                    // written in decimal, for example 22 for 0x16 TEST, 17 for 0x11 PREALARM and
                    // 49 for 0x31 IN ALERT.
                    output = "ZONE ";
                    output += Convert.ToString(postfix.ivalue+1);
                    switch (postfix.itype)
                    {
                        case 0x10: output += " ALARM"; break;
                        case 0x11: output += " PREALARM"; break;
                        case 0x12: output += " ALERT"; break;
                        case 0x13: output += " SUPERVISORY"; break;
                        case 0x14: output += " FAULT"; break;
                        case 0x15: output += " MONITOR"; break;
                        case 0x16: output += " TEST"; break;
                        case 0x17: output += " DISABLE"; break;
                        // The zone "IN ..." states sit at 0x30 to 0x33, past the point codes 0x20
                        // to 0x24, which the test above leaves to the point branch.
                        case 0x30: output += " IN EVACUATION"; break;
                        case 0x31: output += " IN ALERT"; break;
                        case 0x32: output += " IN STAFF ALERT"; break;
                        case 0x33: output += " IN PLAYING PA"; break;
                    }
                }
                else if (postfix.itype == EQU_TYPE_PANEL_SIGNAL) 
                {
                    // Here ivalue, not itype, picks the panel signal; itype is always
                    // EQU_TYPE_PANEL_SIGNAL. As with the dialler, the state word brings its own
                    // leading space.
                    output = "PANEL ";
                    switch (postfix.ivalue)
                    {
                        case EQU_TYPE_PAN_SIG_SILENCE_ALARM: output += " ALARM SILENCE"; break;
                        case EQU_TYPE_PAN_SIG_SILENCE_FAULT: output += " FAULT SILENCE"; break;
                        case EQU_TYPE_PAN_SIG_SILENCE: output += " SILENCE"; break;
                        case EQU_TYPE_PAN_SIG_FESTIVE: output += " FESTIVE"; break;
                        case EQU_TYPE_PAN_SIG_DAY_NIGHT: output += " DAY MODE"; break;
                        case EQU_TYPE_PAN_SIG_ALARM: output += " GENERAL ALARM"; break;
                        case EQU_TYPE_PAN_SIG_FAULT: output += " GENERAL FAULT"; break;
                        case EQU_TYPE_PAN_SIG_NO_MAIN: output += " MAINS FAULT"; break;
                        case EQU_TYPE_PAN_SIG_SUPERVISORY: output += " SUPERVISORY"; break;
                        case EQU_TYPE_PAN_SIG_EVAC: output += " EVACUATION"; break;
                        case EQU_TYPE_PAN_SIG_ALERT: output += " ALERT"; break;
                        case EQU_TYPE_PAN_SIG_STAFF_ALERT: output += " STAFF ALERT"; break;
                        case EQU_TYPE_PAN_SIG_DISABLEMENTS: output += " DISABLEMENTS"; break;
                    }
                }
                else if (postfix.itype == EQU_TYPE_TIMER)
                {
                    output += "TIMER ";
                    // Timer numbers are 1-based, so ivalue 3 prints TIMER 4; output is still empty
                    // at this point, so += behaves like assignment.
                    output += Convert.ToString(postfix.ivalue + 1);
                }
                else if (postfix.itype == EQU_TYPE_PERIODIC_TIMER)
                {
                    // The parser keys on the first three letters, P.T, which keeps this prefix
                    // apart from TIMER and its TIM prefix.
                    output += "P.TIMER ";
                    output += Convert.ToString(postfix.ivalue + 1);
                }
                else if (postfix.itype == EQU_TYPE_NUMBER)
                {
                    // Numbers print as stored, with no offset; the parser reads them back with
                    // Convert.ToByte, so only 0 to 255 survive a round trip.
                    output += Convert.ToString(postfix.ivalue);
                }
                else if (postfix.itype == EQU_TYPE_EQUATION)
                {
                    // Equation references are 1-based, so ivalue 0 prints EQUATION 1.
                    output += "EQUATION ";
                    output += Convert.ToString(postfix.ivalue + 1);
                }
                else if (postfix.itype == EQU_TYPE_EXTINGUISH_SIGNAL)
                {
                    // The high byte is the module and the low byte the state: ivalue 0x0203 prints
                    // EXT MODULE 3 NOT CONFIRM EXTINCTION.
                    byte ModuloExt = (byte)(postfix.ivalue / 256);
                    byte StatoExt = (byte)(postfix.ivalue % 256);

                    output += "EXT MODULE " + Convert.ToString(ModuloExt + 1);
                    // Each phrase length, without its leading space, is the count
                    // string_to_equation removes after matching the first three letters: 10, 14,
                    // 18, 22, 18, 23 and 25 characters for states 0 to 6. The wording must
                    // therefore stay letter for letter.
                    switch (StatoExt)
                    {
                        case 0x00: output += " EXTINCTION"; break;
                        case 0x01: output += " PRE EXTINCTION"; break;
                        case 0x02: output += " CONFIRM EXTINCTION"; break;
                        case 0x03: output += " NOT CONFIRM EXTINCTION"; break;
                        case 0x04: output += " DISBLED EXTINCTION"; break;
                        case 0x05: output += " AUTO DISBLED EXTINCTION"; break;
                        case 0x06: output += " MANUAL DISBLED EXTINCTION"; break;
                    }
                }
                else if (postfix.itype >= 0x20) 
                {
                    // Any remaining itype of 0x20 or more is a point-type item, with the block in
                    // the high byte of ivalue and the index in the low byte. Block ranges are
                    // tested in NAC, PSU, RELE, LED and 16IO order, each bounded by the next base,
                    // so those bases are expected to rise in that order.
                    byte Blocco = (byte)(postfix.ivalue / 256);
                    byte Indice = (byte)(postfix.ivalue % 256);
                    if (Blocco < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                    {
                        output = "POINT ";
                        // Loop points print the index as stored and the loop 1-based: ivalue 261 =
                        // 1 * 256 + 5 prints POINT 5 LOOP 2. Module kinds below print both numbers
                        // 1-based.
                        output += Convert.ToString(Indice); 
                        output += " LOOP "+Convert.ToString(Blocco+1);
                    }
                    else if (Blocco >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && Blocco < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                    {
                        // The module number counts from its block base: block
                        // BLOCK_NAC_MODULE_BASE + 1 with index 2 prints NAC MODULE 2 NAC 3. The
                        // PSU, RELE, LED and 16IO branches follow the same pattern with their own
                        // bases.
                        output = "NAC MODULE " + Convert.ToString(Blocco - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                        output += " NAC " + Convert.ToString(Indice + 1);
                    }
                    else if (Blocco >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && Blocco < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                    {
                        output = "PSU MODULE " + Convert.ToString(Blocco - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                        output += " PSU " + Convert.ToString(Indice + 1);
                    }
                    else if (Blocco >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && Blocco < AnchiseFunction.BLOCK_LED_MODULE_BASE)
                    {
                        output = "RELE MODULE " + Convert.ToString(Blocco - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                        output += " RELE " + Convert.ToString(Indice + 1);
                    }
                    else if (Blocco >= AnchiseFunction.BLOCK_LED_MODULE_BASE && Blocco < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                    {
                        output = "LED MODULE " + Convert.ToString(Blocco - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                        output += " LED " + Convert.ToString(Indice + 1);
                    }
                    else if (Blocco >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                    {
                        output = "16IO MODULE " + Convert.ToString(Blocco - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                        output += " IO " + Convert.ToString(Indice + 1);
                    }
                    // The state word follows the location for every block kind; an itype not among
                    // these five adds no state word.
                    switch (postfix.itype) 
                    {
                        case EQU_TYPE_POINT_ACTIVE: output += " ACTIVE"; break;
                        case EQU_TYPE_POINT_PRE_ACTIVE: output += " PRE ACTIVE"; break;
                        case EQU_TYPE_POINT_ALERT: output += " ALERT"; break;
                        case EQU_TYPE_POINT_DISABLE: output += " DISABLE"; break;
                        case EQU_TYPE_POINT_FAULT: output += " FAULT"; break;
                    }
                }
                else
                {
                    output += postfix.ivalue.ToString();
                }
            }
            else
            {
                // ivalue is used as an index into Operatori, and the symbol is padded with a space
                // on each side. For operators, string_to_equation stores the index returned by
                // IsOperatore as ivalue.
                output = " " + Operatori[postfix.ivalue] + " ";
            }
            return output;
        }

        /// <summary>
        /// For every equation slot of the node, renders the stored items through to_infix, parses
        /// the text back with string_to_equation and writes the parsed items over the stored ones.
        /// The stored items therefore end up in the order the text lists them. It works in place on
        /// _Ram_Globale and returns nothing.
        /// </summary>
        public void to_infixTotale()
        {
            int i = 0;
            // Any exception ends the whole pass without a message. Equations already rewritten
            // stay rewritten, and the later ones keep their old items.
            try
            {
                for (i = 0; i < max_eq; i++)
                {
                    // Fresh arrays are made for each equation, with every slot starting at the
                    // 255/65535 empty marker.
                    t_equation_item[] equation_postfix = new t_equation_item[100];
                    t_equation_item[] equation_infix = new t_equation_item[100];
                    for (int k = 0; k < 100; k++)
                    {
                        equation_postfix[k].itype = 255;
                        equation_postfix[k].ivalue = 65535;
                        equation_infix[k].itype = 255;
                        equation_infix[k].ivalue = 65535;
                    }

                    if (i >= 0)
                    {
                        for (int k = 0; k < 100; k++)
                        {
                            // All 100 stored items of equation i, empty slots included, are copied
                            // as the input to to_infix.
                            equation_infix[k].itype = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[k].itype;
                            equation_infix[k].ivalue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[k].ivalue;
                        }
                    }
                    // The text returned here is the same kind of word sequence that
                    // string_to_equation expects.
                    string output = to_infix(equation_infix);
                
                    t_equation_item[] equation_con_output = new t_equation_item[100];
                    // The parser shows its own message box on failure; the stored equation is then
                    // kept as it was.
                    if (!string_to_equation(output, ref equation_con_output))
                        continue;
                    // All 100 slots are copied, including the cleared 255/65535 slots past the
                    // last parsed word, so no items from the old equation are left behind.
                    for (int k = 0; k < 100; k++)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[k].itype = equation_con_output[k].itype;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[k].ivalue = equation_con_output[k].ivalue;
                    }
                
                }
            }
            catch (Exception) { }
            
        }

        /// <summary>
        /// Rebuilds every equation of the node from the raw EquationPrg bytes: it reads 100 items
        /// per equation, converts them with to_postfixSmart and stores the result in EquationIAS.
        /// Unlike to_infixTotale it has no catch, so an exception reaches the caller with the
        /// earlier equations already overwritten.
        /// </summary>
        public void to_pstfixTotale()
        {
            for (int i = 0; i < max_eq; i++)
            {
                t_equation_item[] equation_postfix = new t_equation_item[100];
                t_equation_item[] equation_infix = new t_equation_item[100];
                for (int k = 0; k < 100; k++)
                {
                    equation_postfix[k].itype = 255;
                    equation_postfix[k].ivalue = 65535;
                    equation_infix[k].itype = 255;
                    equation_infix[k].ivalue = 65535;
                }

                if (i >= 0)
                {
                    for (int k = 0; k < 100; k++)
                    {
                        // Equation i starts at i * SingleEquation_SIZE, and its items begin 20
                        // bytes in, four bytes each. Byte 0 is itype, byte 1 is not read, and
                        // bytes 2 and 3 are ivalue, low byte first. For example, bytes 05 xx 34 12
                        // give itype 5 and ivalue 0x1234. The 100 items span 400 bytes after the
                        // offset.
                        equation_infix[k].itype = EquationPrg[((i * SingleEquation_SIZE) + 20) + (k * 4)];
                        equation_infix[k].ivalue = (UInt16)(EquationPrg[((i * SingleEquation_SIZE) + 20) + (k * 4) + 2] +
                                                            EquationPrg[((i * SingleEquation_SIZE) + 20) + (k * 4) + 3] * 256);
                    }
                }
                
                // Both arrays are passed by ref; the converted items are read from
                // equation_postfix afterwards.
                to_postfixSmart(ref equation_infix, ref equation_postfix);
                for (int k = 0; k < 100; k++)
                {
                    // All 100 slots of the stored equation are replaced, including those still
                    // holding the empty marker.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[k].itype = equation_postfix[k].itype;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].EquationItem[k].ivalue = equation_postfix[k].ivalue;
                }
            }
        }

        /// <summary>
        /// Binds cb to a two-column table of action choices. The first row has value 65535, the
        /// same number this file puts in unused item slots, and it is followed by one row for each
        /// action index 0 to 99 of the node. Descrizione is displayed and Indice, a string column,
        /// is the value, so SelectedValue carries the index as text.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb) 
        {
            DataSet ds_leds = new DataSet();
            ds_leds.Tables.Add();

            DataColumn colIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds_leds.Tables[0].Columns.Add(colIndice);
            ds_leds.Tables[0].Columns.Add(colDescrizione);

            Object[] objRow = new Object[2];
            objRow = new Object[2];
            // This first row comes before the 100 action rows, so list position 0 is never action
            // 0.
            objRow[0] = "65535".ToString();
            objRow[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);
            ds_leds.Tables[0].Rows.Add(objRow);

            // Always 100 rows, one for each ActionIAS entry from 0 to 99, whether or not the
            // action is set up.
            for (int i = 0; i < 100; i++)
            {
                objRow = new Object[2];
                objRow[0] = i;
                // An action whose What is 255 gets a looked-up text and a space before its label.
                // Any other action shows only its label, because objRow[1] is still null there,
                // null?.ToString() yields null, and string concatenation treats null as empty.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].ActionElement.What == 255)
                {
                    objRow[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " ";
                }
                objRow[1] = objRow[1]?.ToString() + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label;
                ds_leds.Tables[0].Rows.Add(objRow);
            }
            cb.DataSource = ds_leds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Parses equation text into at most 100 items. It reads word by word: a word is either an
        /// operator from IsOperatore, a keyword whose first three letters pick the item kind, or a
        /// bare number. Keyword phrases must match to_infixAddItem's wording exactly. Returns false
        /// when the text could not be parsed.
        /// </summary>
        public bool string_to_equation(string str, ref t_equation_item[] eq)
        {
            // i is declared outside the try so the catch can tell from it whether the text ran
            // past slot 99.
            int i = 0;
            try
            {
                string Linea = str.Trim();
                string Parola = "";
                int x = 0;

                // All 100 slots are cleared first, so any slot left unfilled reads as empty. An eq
                // shorter than 100 throws here, and the call returns false.
                for (int equ = 0; equ < 100; equ++)
                {
                    eq[equ].itype = 255;
                    eq[equ].ivalue = 65535;
                }

                // Each pass fills slot i with one item, and a keyword branch may consume several
                // more words from Linea. The loop stops when the text runs out; a 101st item
                // indexes eq[100], throws, and is caught below.
                for (i = 0; Linea != ""; i++)
                {

                    // A word ends at the first space after position 0, and with no space left the
                    // rest of the line is the last word. Linea is trimmed after every removal, so
                    // leading spaces never produce empty words.
                    x = Linea.IndexOf(" ", 1);
                    if (x == -1) x = Linea.Length;
                    Parola = Linea.Substring(0, x);
                    Linea = Linea.Remove(0, x).Trim();

                    int index = -1;
                    // Operators are tested before any keyword, so a word IsOperatore recognises
                    // never reaches the prefix checks.
                    index = IsOperatore(Parola);

                    if (index >= 0)
                    {
                        eq[i].itype = EQU_TYPE_OPERATOR;
                        eq[i].ivalue = Convert.ToUInt16(index);
                    }
                    else
                    {
                        // Words of three or more characters are matched on their first three
                        // letters only, so GROUP, GRO and any other word starting with GRO all
                        // begin a group item.
                        if (Parola.Length > 2)
                        {
                            if (Parola.Substring(0, 3) == "GRO") //gruppo
                            {
                                eq[i].itype = EQU_TYPE_GROUP;
                                // The number must be followed by another word, because IndexOf
                                // returns -1 otherwise and Substring then throws. For example,
                                // GROUP 3 ALERT gives ivalue 2 and leaves ALERT in Linea.
                                eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" ", 1))) - 1);
                                Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                // State phrases are tested shortest first. Substring(0, n) throws
                                // when fewer than n characters remain, so a short phrase at the
                                // end of the text must match before any longer test runs; new
                                // phrases have to keep this order. Text matching none of them
                                // throws, and the call returns false.
                                if (Linea.Substring(0, 5) == "ALERT")
                                {
                                    // These literal codes are the ones to_infixAddItem's group
                                    // switch prints: 2 is ALERT, 1 PRE ACTIVE, 5 COUNT ALERT, 3
                                    // COUNT ACTIVE and 4 COUNT PREACTIVE, while ACTIVE keeps
                                    // EQU_TYPE_GROUP.
                                    eq[i].itype = 2;
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 6) == "ACTIVE")
                                {
                                    Linea = Linea.Remove(0, 6).Trim();
                                }
                                else if (Linea.Substring(0, 10) == "PRE ACTIVE")
                                {
                                    eq[i].itype = 1;
                                    Linea = Linea.Remove(0, 10).Trim();
                                }
                                else if (Linea.Substring(0, 11) == "COUNT ALERT")
                                {
                                    eq[i].itype = 5;
                                    Linea = Linea.Remove(0, 11).Trim();
                                }
                                else if (Linea.Substring(0, 12) == "COUNT ACTIVE")
                                {
                                    eq[i].itype = 3;
                                    Linea = Linea.Remove(0, 12).Trim();
                                }
                                else if (Linea.Substring(0, 15) == "COUNT PREACTIVE")
                                {
                                    eq[i].itype = 4;
                                    Linea = Linea.Remove(0, 15).Trim();
                                }
                            }
                            else if (Parola.Substring(0, 3) == "P.T") //Timer PULSE
                            {
                                eq[i].itype = EQU_TYPE_PERIODIC_TIMER;
                                // The timer number may be the last word or be followed by more.
                                // IndexOf from position 1 returns -1 at the end, so the whole
                                // remaining text is taken as the number; TIMER 4 gives ivalue 3.
                                if (Linea.IndexOf(" ", 1) > 0)
                                {
                                    eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" ", 1))) - 1);
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                }
                                else
                                {
                                    eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.Length)) - 1);
                                    Linea = Linea.Remove(0, Linea.Length).Trim();
                                }
                            }
                            else if (Parola.Substring(0, 3) == "TIM") //Timer Enable
                            {
                                eq[i].itype = EQU_TYPE_TIMER;
                                if (Linea.IndexOf(" ", 1) > 0)
                                {
                                    eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" ", 1))) - 1);
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                }
                                else
                                {
                                    eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.Length)) - 1);
                                    Linea = Linea.Remove(0, Linea.Length).Trim();
                                }
                            }
                            else if (Parola.Substring(0, 3) == "FFT")
                            {
                                // Removing 15 characters drops CALLING MODULE or TALKING MODULE
                                // together with its trailing space, leaving text such as 3 RAISER
                                // 2.
                                if (Linea.Substring(0, 3) == "CAL") 
                                {
                                    eq[i].itype = EQU_TYPE_FFT_CALLING;
                                    Linea = Linea.Remove(0, 15);
                                }
                                else if (Linea.Substring(0, 3) == "TAL")
                                {
                                    eq[i].itype = EQU_TYPE_FFT_TALKING;
                                    Linea = Linea.Remove(0, 15);
                                }
                                // Module and raiser are read 1-based and combined as (module - 1)
                                // * 4 + (raiser - 1): 3 RAISER 2 gives 2 * 4 + 1 = 9. The two
                                // Removes that follow skip the module number and then the word
                                // RAISER.
                                UInt16 Modulo = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" "))) - 1);
                                Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                UInt16 Raiser = 0;
                                if (Linea.IndexOf(" ", 1) > 0)
                                {
                                    Raiser = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" "))) - 1);
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                }
                                else
                                {
                                    Raiser = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.Length)) - 1);
                                    Linea = Linea.Remove(0, Linea.Length).Trim();
                                }
                                eq[i].ivalue = (UInt16)(Modulo * 4 + Raiser);
                            }
                            else if (Parola.Substring(0, 3) == "EQU") 
                            {
                                eq[i].itype = EQU_TYPE_EQUATION;
                                if (Linea.IndexOf(" ", 1) > 0)
                                {
                                    // EQUATION n stores n - 1, mirroring the + 1 in
                                    // to_infixAddItem; the end-of-text handling is the same as for
                                    // timers.
                                    eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" ", 1))) - 1);
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                }
                                else
                                {
                                    eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.Length)) - 1);
                                    Linea = Linea.Remove(0, Linea.Length).Trim();
                                }
                            }else if (Parola.Substring(0, 3) == "DIA") 
                            {
                                eq[i].itype = EQU_TYPE_DIALLER_SIGNAL;
                                // The removed counts match ACTIVE (6), FAULT (5) and DISABLE (7).
                                // Any other word leaves ivalue at 65535 and stays in Linea, where
                                // the next pass reads it as a new word.
                                if (Linea.Substring(0, 3) == "ACT")
                                {
                                    eq[i].ivalue = DIAL_SIG_ACTIVE;
                                    Linea = Linea.Remove(0, 6).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "FAU")
                                {
                                    eq[i].ivalue = DIAL_SIG_FAULT;
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "DIS")
                                {
                                    eq[i].ivalue = DIAL_SIG_DISABLED;
                                    Linea = Linea.Remove(0, 7).Trim();
                                }
                            }
                            else if (Parola.Substring(0, 3) == "PAN") 
                            {
                                eq[i].itype = EQU_TYPE_PANEL_SIGNAL;
                                // Same shortest-first order as the group states. Only ivalue
                                // changes with the phrase; itype stays EQU_TYPE_PANEL_SIGNAL.
                                if (Linea.Substring(0, 5) == "ALERT")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_ALERT;
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 7) == "SILENCE")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_SILENCE;
                                    Linea = Linea.Remove(0, 7).Trim();
                                }
                                else if (Linea.Substring(0, 7) == "FESTIVE")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_FESTIVE;
                                    Linea = Linea.Remove(0, 7).Trim();
                                }
                                else if (Linea.Substring(0, 8) == "DAY MODE")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_DAY_NIGHT;
                                    Linea = Linea.Remove(0, 8).Trim();
                                }
                                else if (Linea.Substring(0, 10) == "EVACUATION")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_EVAC;
                                    Linea = Linea.Remove(0, 10).Trim();
                                }
                                else if (Linea.Substring(0, 11) == "STAFF ALERT")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_STAFF_ALERT;
                                    Linea = Linea.Remove(0, 11).Trim();
                                }
                                else if (Linea.Substring(0, 11) == "SUPERVISORY")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_SUPERVISORY;
                                    Linea = Linea.Remove(0, 11).Trim();
                                }
                                else if (Linea.Substring(0, 11) == "MAINS FAULT")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_NO_MAIN;
                                    Linea = Linea.Remove(0, 11).Trim();
                                }
                                else if (Linea.Substring(0, 12) == "DISABLEMENTS")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_DISABLEMENTS;
                                    Linea = Linea.Remove(0, 12).Trim();
                                }
                                else if (Linea.Substring(0, 13) == "ALARM SILENCE")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_SILENCE_ALARM;
                                    Linea = Linea.Remove(0, 13).Trim();
                                }
                                else if (Linea.Substring(0, 13) == "FAULT SILENCE")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_SILENCE_FAULT;
                                    Linea = Linea.Remove(0, 13).Trim();
                                }
                                else if (Linea.Substring(0, 13) == "GENERAL ALARM")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_ALARM;
                                    Linea = Linea.Remove(0, 13).Trim();
                                }
                                else if (Linea.Substring(0, 13) == "GENERAL FAULT")
                                {
                                    eq[i].ivalue = EQU_TYPE_PAN_SIG_FAULT;
                                    Linea = Linea.Remove(0, 13).Trim();
                                }
                            }
                            else if (Parola.Substring(0, 3) == "ZON") 
                            {
                                // ALARM keeps EQU_TYPE_ZONE, and the other states use decimal
                                // codes that to_infixAddItem's zone switch prints: 17 = 0x11
                                // PREALARM, 18 = 0x12 ALERT, 19 = 0x13 SUPERVISORY, 20 = 0x14
                                // FAULT, 21 = 0x15 MONITOR, 22 = 0x16 TEST, 23 = 0x17 DISABLE, and
                                // 48 to 51 = 0x30 to 0x33 for the IN states.
                                eq[i].itype = EQU_TYPE_ZONE;
                                eq[i].ivalue = (UInt16)(Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" ", 1))) - 1);
                                Linea = Linea.Remove(0, Linea.IndexOf(" ", 1)).Trim();
                                // TEST, at four letters, is the shortest zone phrase, so it is
                                // tested first.
                                if (Linea.Substring(0, 4) == "TEST")
                                {
                                    eq[i].itype = 22;
                                    Linea = Linea.Remove(0, 4).Trim();
                                }
                                else if (Linea.Substring(0, 5) == "ALARM")
                                {
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 5) == "ALERT")
                                {
                                    eq[i].itype = 18;
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 5) == "FAULT")
                                {
                                    eq[i].itype = 0x14;
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 7) == "MONITOR")
                                {
                                    eq[i].itype = 21;
                                    Linea = Linea.Remove(0, 7).Trim();
                                }
                                else if (Linea.Substring(0, 7) == "DISABLE")
                                {
                                    eq[i].itype = 23;
                                    Linea = Linea.Remove(0, 7).Trim();
                                }
                                else if (Linea.Substring(0, 8) == "PREALARM")
                                {
                                    eq[i].itype = 17;
                                    Linea = Linea.Remove(0, 8).Trim();
                                }
                                else if (Linea.Substring(0, 8) == "IN ALERT")
                                {
                                    eq[i].itype = 49;
                                    Linea = Linea.Remove(0, 8).Trim();
                                }
                                else if (Linea.Substring(0, 11) == "SUPERVISORY")
                                {
                                    eq[i].itype = 19;
                                    Linea = Linea.Remove(0, 11).Trim();
                                }
                                else if (Linea.Substring(0, 13) == "IN EVACUATION")
                                {
                                    eq[i].itype = 48;
                                    Linea = Linea.Remove(0, 13).Trim();
                                }
                                else if (Linea.Substring(0, 13) == "IN PLAYING PA")
                                {
                                    eq[i].itype = 51;
                                    Linea = Linea.Remove(0, 13).Trim();
                                }
                                else if (Linea.Substring(0, 14) == "IN STAFF ALERT")
                                {
                                    eq[i].itype = 50;
                                    Linea = Linea.Remove(0, 14).Trim();
                                }
                            }
                            else if (Parola.Substring(0, 3) == "EXT") 
                            {
                                UInt16 ModuloExt = 0;
                                eq[i].itype = EQU_TYPE_EXTINGUISH_SIGNAL;
                                // Tracing EXT MODULE 3 NOT CONFIRM EXTINCTION: the text after
                                // MODULE yields 3, ivalue becomes (3 - 1) * 256 = 512, and the
                                // state NOT then ORs in 3, giving 515 = 0x0203.
                                Linea = Linea.Remove(0, Linea.IndexOf("MODULE") + 6).Trim();
                                ModuloExt = Convert.ToUInt16(Linea.Substring(0, Linea.IndexOf(" ")));
                                // Convert.ToByte throws OverflowException for module 0, because 0
                                // - 1 is negative, so that module fails the whole parse.
                                eq[i].ivalue = (UInt16)(Convert.ToByte(ModuloExt - 1) * 256);
                                Linea = Linea.Remove(0, Linea.IndexOf(" ") + 1).Trim();
                                // The state is picked by its first three letters, and then exactly
                                // the length of the printed phrase is removed: 10, 14, 18, 22, 18,
                                // 23 and 25 characters for states 0 to 6.
                                if (Linea.Substring(0, 3) == "EXT")
                                {
                                    eq[i].ivalue |= 0;
                                    Linea = Linea.Remove(0, 10).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "PRE")
                                {
                                    eq[i].ivalue |= 1;
                                    Linea = Linea.Remove(0, 14).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "CON")
                                {
                                    eq[i].ivalue |= 2;
                                    Linea = Linea.Remove(0, 18).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "NOT")
                                {
                                    eq[i].ivalue |= 3;
                                    Linea = Linea.Remove(0, 22).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "DIS")
                                {
                                    eq[i].ivalue |= 4;
                                    Linea = Linea.Remove(0, 18).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "AUT")
                                {
                                    eq[i].ivalue |= 5;
                                    Linea = Linea.Remove(0, 23).Trim();
                                }
                                else if (Linea.Substring(0, 3) == "MAN")
                                {
                                    eq[i].ivalue |= 6;
                                    Linea = Linea.Remove(0, 25).Trim();
                                }
                            }
                            else if (Parola.Substring(0, 3) == "POI" ||
                                Parola.Substring(0, 3) == "NAC" ||
                                Parola.Substring(0, 3) == "PSU" ||
                                Parola.Substring(0, 3) == "REL" ||
                                Parola.Substring(0, 3) == "LED" ||
                                Parola.Substring(0, 3) == "16I")
                            {
                                // itype starts at EQU_TYPE_POINT and changes only for a state word
                                // other than ACTIVE.
                                eq[i].itype = EQU_TYPE_POINT;
                                byte Punto = 0;
                                byte Blocco = 0;
                                if (Parola.Substring(0, 3) == "POI")
                                {
                                    // For POINT 5 LOOP 2 ACTIVE, the point index is taken as
                                    // written with no -1 and the loop is 1-based, giving 5 + (2 -
                                    // 1) * 256 = 261, which matches to_infixAddItem's output.
                                    Punto = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf("LOOP") + 4).Trim();
                                    Blocco = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ") + 1).Trim();
                                    eq[i].ivalue = (UInt16)(Convert.ToByte(Punto) + Convert.ToByte(Blocco - 1) * 256);
                                }
                                else if (Parola.Substring(0, 3) == "NAC")
                                {
                                    // The text after MODULE gives the module number, and the text
                                    // after the repeated kind word gives the index, both 1-based.
                                    // NAC MODULE 2 NAC 3 stores index 2 in the low byte and block
                                    // (2 - 1) + BLOCK_NAC_MODULE_BASE in the high byte.
                                    // Convert.ToByte throws when either number is 0 or the block
                                    // passes 255.
                                    Linea = Linea.Remove(0, Linea.IndexOf("MODULE") + 6).Trim();
                                    Blocco = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    // IndexOf finds the second NAC, the one before the index,
                                    // because the first was already removed as Parola.
                                    Linea = Linea.Remove(0, Linea.IndexOf("NAC") + 3).Trim();
                                    Punto = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ") + 1).Trim();
                                    eq[i].ivalue = (UInt16)(Convert.ToByte(Punto - 1) +
                                                            Convert.ToByte(Convert.ToByte(Blocco - 1) + AnchiseFunction.BLOCK_NAC_MODULE_BASE) * 256);
                                }
                                else if (Parola.Substring(0, 3) == "PSU")
                                {
                                    Linea = Linea.Remove(0, Linea.IndexOf("MODULE") + 6).Trim();
                                    Blocco = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf("PSU") + 3).Trim();
                                    Punto = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ") + 1).Trim();
                                    eq[i].ivalue = (UInt16)(Convert.ToByte(Punto - 1) +
                                                            Convert.ToByte(Convert.ToByte(Blocco - 1) + AnchiseFunction.BLOCK_PSU_MODULE_BASE) * 256);
                                }
                                else if (Parola.Substring(0, 3) == "REL")
                                {
                                    Linea = Linea.Remove(0, Linea.IndexOf("MODULE") + 6).Trim();
                                    Blocco = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf("RELE") + 4).Trim();
                                    Punto = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ") + 1).Trim();
                                    eq[i].ivalue = (UInt16)(Convert.ToByte(Punto - 1) +
                                                            Convert.ToByte(Convert.ToByte(Blocco - 1) + AnchiseFunction.BLOCK_RELE_MODULE_BASE) * 256);
                                }
                                else if (Parola.Substring(0, 3) == "LED")
                                {
                                    Linea = Linea.Remove(0, Linea.IndexOf("MODULE") + 6).Trim();
                                    Blocco = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf("LED") + 3).Trim();
                                    Punto = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ") + 1).Trim();
                                    eq[i].ivalue = (UInt16)(Convert.ToByte(Punto - 1) +
                                                            Convert.ToByte(Convert.ToByte(Blocco - 1) + AnchiseFunction.BLOCK_LED_MODULE_BASE) * 256);
                                }
                                else if (Parola.Substring(0, 3) == "16I")
                                {
                                    Linea = Linea.Remove(0, Linea.IndexOf("MODULE") + 6).Trim();
                                    Blocco = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    // IndexOf finds the IO word before the index, because the
                                    // leading 16IO was taken as Parola and is no longer in Linea.
                                    Linea = Linea.Remove(0, Linea.IndexOf("IO") + 2).Trim();
                                    Punto = Convert.ToByte(Linea.Substring(0, Linea.IndexOf(" ")));
                                    Linea = Linea.Remove(0, Linea.IndexOf(" ") + 1).Trim();
                                    eq[i].ivalue = (UInt16)(Convert.ToByte(Punto - 1) +
                                                            Convert.ToByte(Convert.ToByte(Blocco - 1) + AnchiseFunction.BLOCK_16_IO_MODULE_BASE) * 256);
                                }
                                // Same shortest-first order as the other state lists; ACTIVE
                                // leaves itype at EQU_TYPE_POINT.
                                if (Linea.Substring(0, 5) == "ALERT")
                                {
                                    eq[i].itype = EQU_TYPE_POINT_ALERT;
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 5) == "FAULT")
                                {
                                    eq[i].itype = EQU_TYPE_POINT_FAULT;
                                    Linea = Linea.Remove(0, 5).Trim();
                                }
                                else if (Linea.Substring(0, 6) == "ACTIVE")
                                {
                                    Linea = Linea.Remove(0, 6).Trim();
                                }
                                else if (Linea.Substring(0, 7) == "DISABLE")
                                {
                                    eq[i].itype = EQU_TYPE_POINT_DISABLE;
                                    Linea = Linea.Remove(0, 7).Trim();
                                }
                                else if (Linea.Substring(0, 10) == "PRE ACTIVE")
                                {
                                    eq[i].itype = EQU_TYPE_POINT_PRE_ACTIVE;
                                    Linea = Linea.Remove(0, 10).Trim();
                                }

                            }
                            else if (Char.IsDigit(Parola, 0))
                            {
                                // Convert.ToByte accepts only 0 to 255: a word such as 300
                                // overflows and a word such as 12A fails to parse, and either one
                                // ends the parse with false.
                                eq[i].itype = EQU_TYPE_NUMBER;
                                eq[i].ivalue = Convert.ToByte(Parola);
                            }
                            else
                            {
                                // An unknown keyword shows the message, leaves slot i at
                                // 255/65535, and parsing goes on with the next word.
                                MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true));
                            }
                        }
                        else
                        {
                            // A one- or two-character word that is not an operator is stored only
                            // if it starts with a digit. Otherwise slot i stays empty and parsing
                            // continues with no message.
                            if (Char.IsDigit(Parola, 0))
                            {
                                eq[i].itype = EQU_TYPE_NUMBER;
                                eq[i].ivalue = Convert.ToByte(Parola);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // i at 100 or more means the text held more than 100 items, which gets its own
                // message string. Every other exception gets the general parse message.
                if (i >= 100)
                    MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 160, true));
                else
                    MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true));
                return false;
            }
            return true;
        }
        #endregion
    }
}
