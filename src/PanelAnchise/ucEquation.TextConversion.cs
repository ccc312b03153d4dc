/*
 * Converts equation items between their stored forms and display text for the equation editor
 * control. ConvertToText reads one 4-byte item from the EquationPrg byte buffer: a type byte, then
 * a little-endian value in bytes 2 and 3. It builds the item's label, appends it to txtEquation
 * and returns it. FormToStructEquation copies the edited label into the buffer, then copies the
 * buffer's items and the form's fields into the Equation entry under _Ram_Globale, and refreshes
 * the entry's list row. The two to_infix overloads rebuild readable text or an item-level infix
 * array from postfix item arrays ended by an item with itype 0xFF and ivalue 0xFFFF, and
 * to_postfixSmart turns infix back into postfix using operator ranks from oplist.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using static PanelAnchise.AnchiseGeneral;
using System.Text;

namespace PanelAnchise
{
    public partial class ucEquation : UserControl
    {

        //++ Riferimento ad aree standard equazioni
        private string ConvertToText(uint idx)
        {
            // s stays empty when the type byte matches no case, and that empty text is still
            // appended in black before being returned.
            string s="";
            byte type, value;

            // The high nibble of the type byte picks the family. Group, zone and point items are
            // handled and returned inside this first switch; every other type falls through to the
            // second switch, which compares the whole byte. idx must point at the start of a
            // 4-byte item, with bytes idx+2 and idx+3 in range.
            switch (EquationPrg[idx] & 240)
            {
                case EQU_TYPE_GROUP:
                    s = "GROUP ";
                    // The group number is shown 1-based from the 16-bit value: bytes 0x04 and 0x01
                    // give 4 + 1*256 + 1 = 261.
                    s += (Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1));
                    // The state word is matched on the whole type byte, and only bytes 0 to 5 add
                    // one; any other byte in this family leaves the number without a state.
                    switch (EquationPrg[idx])
                    {
                        case 0:
                            s += " ACTIVE";
                            break;

                        case 1:
                            s += " PRE ACTIVE";
                            break;

                        case 2:
                            s += " ALERT";
                            break;

                        case 3:
                            s += " COUNT ACTIVE";
                            break;

                        case 4:
                            s += " COUNT PREACTIVE";
                            break;

                        case 5:
                            s += " COUNT ALERT";
                            break;
                    }
                    // Operator items are drawn in red and all others in black; each return path
                    // applies this same colour rule before returning.
                    if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                        AppendText(ref txtEquation, s, Color.Red);
                    else
                        AppendText(ref txtEquation, s, Color.Black);

                    return s;
                case EQU_TYPE_ZONE:
                    s = "ZONE ";
                    s += (Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1));
                    // Zone states are matched on the whole type byte, 0x10 to 0x19; any other byte
                    // leaves just ZONE and the number.
                    switch (EquationPrg[idx])
                    {
                        case 0x10:
                            s += " ALARM";
                            break;

                        case 0x11:
                            s += " PREALARM";
                            break;

                        case 0x12:
                            s += " ALERT";
                            break;

                        case 0x13:
                            s += " SUPERVISORY";
                            break;

                        case 0x14:
                            s += " FAULT";
                            break;

                        case 0x15:
                            s += " MONITOR";
                            break;

                        case 0x16:
                            s += " TEST";
                            break;

                        case 0x17:
                            s += " DISABLE";
                            break;

                        case 0x18:
                            s += " NOT IN STANDBY";
                            break;

                        case 0x19:
                            s += " WHOLE DISABLED";
                            break;
                    }
                    if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                        AppendText(ref txtEquation, s, Color.Red);
                    else
                        AppendText(ref txtEquation, s, Color.Black);

                    return s;

                case EQU_TYPE_POINT:

                    // For type 0x20 items, byte 3 selects the loop or module block and byte 2 is
                    // the index inside it. The block ranges come from the AnchiseFunction base
                    // constants and are tested in ascending order.
                    byte r = EquationPrg[idx + 3];
                    byte l = EquationPrg[idx + 2];
                    // When byte 3 is below the NAC base, the point index in byte 2 is shown as
                    // stored, without adding 1, while the loop from byte 3 is shown 1-based: bytes
                    // 5 and 0 would give POINT 5 LOOP 1.
                    if(r< AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                    {
                        s = "POINT ";
                        s += (Convert.ToString(EquationPrg[idx + 2]));
                        s += (" LOOP " + Convert.ToString(EquationPrg[idx + 3] + 1));
                    }
                    else if (r >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && r < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                    {
                        // On the PRAESIDIA-MICRO model, a NAC-range item is shown as a numbered IO
                        // channel from AnchiseFunction.IndexIO instead of a module and output
                        // pair.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                        {
                            // Module numbers are 1-based offsets from the block base: with byte 3
                            // equal to BLOCK_NAC_MODULE_BASE + 2 the text starts NAC MODULE 3, and
                            // the output number is byte 2 plus 1.
                            s = "NAC MODULE " + Convert.ToString(r - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                            s += (" NAC " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1));// -- Aggiunto mod 256 per lasciare invariato indice delle uscite x equazioni convenute
                        }
                        else
                        {
                            // out_io starts at 0 and is filled through the ref parameter by
                            // IndexIO from the raw index in byte 2, then shown as is.
                            int out_io= 0;
                            AnchiseFunction.IndexIO(l, ref out_io);
                            s = "IO " + out_io.ToString();
                        }

                    }
                    else if (r >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && r < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                    {
                        // Same 1-based numbering as the NAC block, counted from
                        // BLOCK_PSU_MODULE_BASE.
                        s = "PSU MODULE " + Convert.ToString(r- AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                        s += (" PSU " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1));// '++ Modifica 02-04-21 Visualizzazione uscite selezionate su schede
                    }
                    else if (r >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && r < AnchiseFunction.BLOCK_LED_MODULE_BASE )
                    {
                        // Same model test as in the NAC branch; here it selects between a full
                        // module and output address and a bare word.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                        {
                            s = "RELE MODULE " + Convert.ToString(r - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                            s += (" RELE " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1));// '++ Modifica 02-04-21 Visualizzazione uscite selezionate su schede
                        }
                        else
                        {
                            // s is still empty at this point, so on that model the text is just
                            // RELE followed by the state word, with no module or output number.
                            s+="RELE";
                        }
                    }
                    else if (r >= AnchiseFunction.BLOCK_LED_MODULE_BASE && r < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                    {
                        // LED modules are numbered from BLOCK_LED_MODULE_BASE, and the output is
                        // byte 2 plus 1.
                        s = "LED MODULE " + Convert.ToString(r - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                        s += (" LED " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1));// '++ Modifica 02-04-21 Visualizzazione uscite selezionate su schede
                    }
                    else if (r >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && r <AnchiseFunction.BLOCK_L_TERM)
                    {
                        // 16IO modules span from BLOCK_16_IO_MODULE_BASE up to, but not including,
                        // BLOCK_L_TERM.
                        s = "16IO MODULE " + Convert.ToString(r - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                        s += (" IO " + Convert.ToString(EquationPrg[idx + 2] % 256 + 1));// '++ Modifica 02-04-21 Visualizzazione uscite selezionate su schede
                    }
                    else if (r >= AnchiseFunction.BLOCK_L_TERM && r < AnchiseFunction.BLOCK_T_TERM)
                    {
                        // index_line is filled only through the ref parameter; if the lookup
                        // returns false, s stays empty and only the state word below is appended,
                        // giving text such as " ACTIVE".
                        byte index_line = 0;
                        if (AnchiseFunction.IndexTerminaliToLine(ref index_line, l))
                            s = "LINE " + Convert.ToString(index_line);
                    }
                    else if (r >= AnchiseFunction.BLOCK_T_TERM)
                    {
                        // This last branch has no upper bound, so every block byte from
                        // BLOCK_T_TERM up is looked up as a terminal.
                        byte index_line = 0;
                        if (AnchiseFunction.IndexTerminaliToTerminal(ref index_line, l))
                            s = "TERMINAL " + Convert.ToString(index_line);
                    }
                    // Point states are matched on the whole type byte through the EQU_TYPE_POINT_*
                    // constants; an unmatched byte leaves the address without a state word.
                    switch (EquationPrg[idx])
                    {
                        case EQU_TYPE_POINT_ACTIVE:
                            s += " ACTIVE";
                            break;

                        case EQU_TYPE_POINT_PRE_ACTIVE:
                            s += " PRE ACTIVE";
                            break;

                        case EQU_TYPE_POINT_ALERT:
                            s += " ALERT";
                            break;

                        case EQU_TYPE_POINT_DISABLE:
                            s += " DISABLE";
                            break;

                        case EQU_TYPE_POINT_FAULT:
                            s += " FAULT";
                            break;
                    }
                    if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                        AppendText(ref txtEquation, s, Color.Red);
                    else
                        AppendText(ref txtEquation, s, Color.Black);

                    return s;
            }

            // Reached only for families other than group, zone and point. Here the whole type byte
            // is compared, and any sub-code is taken from byte idx+2.
            switch (EquationPrg[idx])
            {
                case EQU_TYPE_PANEL_SIGNAL:
                    s = "PANEL ";
                    // Panel signal codes come from byte 2 alone; byte 3 is not read for this type.
                    switch (EquationPrg[idx + 2])
                    {
                        case EQU_TYPE_PAN_SIG_SILENCE_ALARM:
                            s += " ALARM SILENCE";
                            break;

                        case EQU_TYPE_PAN_SIG_SILENCE_FAULT:
                            s += " FAULT SILENCE";
                            break;

                        case EQU_TYPE_PAN_SIG_SILENCE:
                            s += " SILENCE";
                            break;

                        case EQU_TYPE_PAN_SIG_FESTIVE:
                            s += " FESTIVE";
                            break;

                        case EQU_TYPE_PAN_SIG_DAY_NIGHT:
                            s += " DAY MODE";
                            break;

                        case EQU_TYPE_PAN_SIG_ALARM:
                            s += " GENERAL ALARM";
                            break;

                        case EQU_TYPE_PAN_SIG_FAULT:
                            s += " GENERAL FAULT";
                            break;

                        case EQU_TYPE_PAN_SIG_NO_MAIN:
                            s += " MAINS FAULT";
                            break;

                        case EQU_TYPE_PAN_SIG_SUPERVISORY:
                            s += " SUPERVISORY";
                            break;
                    }
                    break;

                case EQU_TYPE_DIALLER_SIGNAL:
                    s = "DIALER ";
                    // Dialer signal codes also come from byte 2 alone; a code other than the three
                    // listed leaves just DIALER.
                    switch (EquationPrg[idx + 2])
                    {
                        case DIAL_SIG_ACTIVE:
                            s += " ACTIVE";
                            break;

                        case DIAL_SIG_FAULT:
                            s += " FAULT";
                            break;

                        case DIAL_SIG_DISABLED:
                            s += " DISABLE";
                            break;
                    }
                    break;

                case EQU_TYPE_TIMER:
                    // Timers, counters and equation references are shown 1-based from the 16-bit
                    // value, so a stored value of 0 reads TIMER 1.
                    s += ("TIMER " + Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1));
                    break;
                case EQU_TYPE_COUNTER:
                    s += ("COUNTER " + Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1));
                    break;
                case EQU_TYPE_NUMBER:
                    // Numeric constants are shown as stored, not 1-based, with a space on each
                    // side: bytes 0x2C and 0x01 give " 300 ".
                    s += " " + Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256) + " ";
                    break;

                case EQU_TYPE_EQUATION:
                    s += ("EQUATION " + Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1));
                    break;

                case EQU_TYPE_LOOP_FAULT:
                    // Only byte 2 is used for the loop number, shown 1-based; byte 3 is ignored.
                    s += ("FAULT LOOP " + Convert.ToString(EquationPrg[idx + 2] + 1));
                    break;

                case EQU_TYPE_EXTINGUISH_SIGNAL:
                    // Extinguish items split the value: byte 3 is the module, shown 1-based, and
                    // byte 2 is the signal code 0 to 6. Any other code leaves just the module
                    // text.
                    type = EquationPrg[idx + 3];
                    value = EquationPrg[idx + 2];
                    s += ("EXT MODULE " + Convert.ToString(type + 1));
                    switch (value)
                    {
                        case 0:
                            s += " EXTINCTION";
                            break;

                        case 1:
                            s += " PRE EXTINCTION";
                            break;

                        case 2:
                            s += " CONFIRM EXTINCTION";
                            break;

                        case 3:
                            s += " NOT CONFIRM EXTINCTION";
                            break;

                        case 4:
                            s += " DISBLED EXTINCTION";
                            break;

                        case 5:
                            s += " AUTO DISBLED EXTINCTION";
                            break;

                        case 6:
                            s += " MANUAL DISBLED EXTINCTION";
                            break;

                    }
                    break;

                case EQU_TYPE_OPERATOR:
                    // The operator code in byte 2 becomes its symbol or word padded by spaces, so
                    // consecutive appended items stay apart in the text box. An unknown code
                    // leaves s empty.
                    switch (EquationPrg[idx + 2])
                    {
                        case OP_RPAREN:
                            s += " ) ";
                            break;

                        case OP_LPAREN:
                            s += " ( ";
                            break;

                        case OP_XOR:
                            s += " XOR ";
                            break;

                        case OP_PLUS:
                            s += " + ";
                            break;
                        case OP_GT:
                            s += " > ";
                            break;
                        case OP_LT:
                            s += " < ";
                            break;
                        case OP_GTE:
                            s += " >= ";
                            break;
                        case OP_LTE:
                            s += " <= ";
                            break;
                        case OP_NEQ:
                            s += " != ";
                            break;
                        case OP_EQU:
                            s += " = ";
                            break;
                        case OP_AND:
                            s += " AND ";
                            break;

                        case OP_OR:
                            s += " OR ";
                            break;

                        case OP_NOT:
                            s += " NOT ";
                            break;
                    }
                    break;
            }
            // Shared ending for every type handled by the second switch: operators red, everything
            // else black, then the same text is returned.
            if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                AppendText(ref txtEquation, s, Color.Red);
            else
                AppendText(ref txtEquation, s, Color.Black);

            return s;
        }

        /// <summary>
        /// Writes the edited equation back in two directions. The label goes from the text box into
        /// both the Equation entry and the first bytes of this equation's slice of EquationPrg. The
        /// 100 items go the other way, from EquationPrg into the entry's EquationItem array, so
        /// EquationPrg must already hold the edited items. The form's action, group and time fields
        /// are then copied, and the list row's icon and text are refreshed. Any exception, such as
        /// a non-numeric time field, is shown in a message box, and fields written before it keep
        /// their new values.
        /// </summary>
        public void FormToStructEquation(byte equation)
        {
            try
            {
                int n;
                // Start of this equation's slice: equation 2 begins at 2 * SingleEquation_SIZE.
                int e_index = equation * SingleEquation_SIZE;

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label != txtDescrizione.Text)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label = txtDescrizione.Text;
                }

                // A clone is taken because the encoding returned by GetEncoding is read-only and
                // its fallback cannot be set. The empty replacement fallback makes characters
                // UTF-8 cannot encode, such as lone surrogate halves, disappear instead of
                // becoming a substitute.
                Encoding enc = (Encoding)Encoding.GetEncoding("utf-8").Clone();
                enc.EncoderFallback = new EncoderReplacementFallback("");
                // numbytes is the character count before padding, used to work out how many spaces
                // to add: a 4-character label gets 16.
                int numbytes = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label.Length;
                // A label shorter than 20 characters is padded with spaces to 20 characters, so
                // the label area is always filled. A longer label keeps its full length, but only
                // its first bytes go into the 20-byte label area.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label.Length < 20)
                {
                    // The padding is written into the entry's Label itself, so after a save the
                    // stored label carries trailing spaces up to 20 characters.
                    for (int i = 0; i < 20 - numbytes; i++) { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label += " "; }
                }
                // The buffer is the character count plus 40 bytes, since UTF-8 can take more than
                // one byte per character.
                byte[] bytes = new byte[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label.Length + 40];
                enc.GetBytes(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label, 0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label.Length, bytes, 0);
                // Because the label is at least 20 characters by now, this always copies exactly
                // 19 bytes, from e_index to e_index + 18; the byte at e_index + 19 is not written
                // here.
                for (n = 0; n < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label.Length - 1 && n < 19; n++)
                    EquationPrg[e_index + n] = bytes[n];

                // Items start 20 bytes into the slice and take 4 bytes each. Item n's type is at
                // e_index + 20 + 4n, its value is little-endian at +2 and +3, and byte +1 is not
                // read. Item 3, for example, is read from e_index + 32. All 100 are copied,
                // including those after an end item.
                for (n = 0; n < 100; n++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].EquationItem[n].itype = EquationPrg[equation * SingleEquation_SIZE + 20 + n * 4];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].EquationItem[n].ivalue = (ushort)(EquationPrg[equation * SingleEquation_SIZE + 20 + n * 4 + 2] + (EquationPrg[equation * SingleEquation_SIZE + 20 + n * 4 + 3] * 256));
                }
                // Convert.ToUInt16 turns a null SelectedValue into 0, but throws on a value it
                // cannot convert, which sends control to the catch with the label and items
                // already saved.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].OffActionId = Convert.ToUInt16(cmbActionID_OFF.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].OnActionId = Convert.ToUInt16(cmbActionID_ON.SelectedValue);
                // With no selection the index is -1, and the previous StatusToGroup value is kept.
                if (cmbStatusGroup.SelectedIndex >= 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].StatusToGroup = Convert.ToByte(cmbStatusGroup.SelectedIndex);
                // Both times must parse as whole numbers from 0 to 65535; empty or out-of-range
                // text throws here and skips the list refresh below.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].ValidationTime = Convert.ToUInt16(txtValidationTime.Text);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].SustainTime = Convert.ToUInt16(txtSustainTime.Text);
                // List rows are taken by equation number, so row n must belong to equation n. The
                // row text becomes the padded label plus the 1-based number, so a label PUMP on
                // equation 2 shows PUMP, 16 spaces, then " (3)".
                ListViewItem item = lswEquation.Items[equation];

                //+++ Modifica per equazioni con status = disabled ma non vincolante
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].EquationItem[0].ivalue != 0xFFFF
                    || ((EquationPrg[e_index + 20 + equation * 4] != 0xFF) && !(EquationPrg[e_index + 20 + equation * 4 + 3] == 0xFF)))

                {
                    // Icon 2 is used when the first item's value is not the 0xFFFF end value, or
                    // when the byte test on EquationPrg passes; otherwise icon 1 is used.
                    item.ImageIndex = 2;
                }
                else
                {
                    item.ImageIndex = 1;
                }
                //'Rinominare Equazioni in base alla label
                item.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[equation].Label + " (" + Convert.ToString(equation + 1) + ")";
            }
            catch (Exception ex)
            {
                // The message box is the only report of a failure. Nothing is rethrown, so the
                // caller cannot tell whether the save finished.
                MessageBox.Show(ex.Message);
            }
        }

        
        //+++ Test 22-5-19 funzioni per conversione equazioni lette da centrale in struct
        private int IsOperatore(string op)
        {
            // Linear, case-sensitive search of Operatori. It returns the index of the first exact
            // match, which is the operator code that to_infix uses to index Operatori, or -1 when
            // nothing matches.
            int r = -1;
            for (int i = 0; i < Operatori.Length; i++)
                if (Operatori[i] == op)
                {
                    r = i;
                    break;
                }

            return r;
        }
        //--

        //++ Conversione equazione postfissa in testo
        public string to_infix(t_equation_item[] postfix)
        {

            // Rebuilds readable infix text from a postfix item array using a string stack. Each
            // operand pushes its label. Each operator pops the top two entries and pushes " ( left
            // op right ) ", with the operator word taken from Operatori at the item's value.
            // Reading stops at the first item with itype 0xFF and ivalue 0xFFFF, or after 255
            // items, and the result is the bottom stack entry.
            int stack_ptr = 0;
            int idx = 0;
            // Slot 0 is never used, because every push pre-increments stack_ptr and the first
            // operand lands in slot 1. Only the first 100 slots start as empty strings.
            string[] in_stack = new string[256];
            string s;
            for (int i = 0; i < 100; i++) in_stack[i] = "";
            s = "";
            while (postfix[idx].itype != 0xFF || postfix[idx].ivalue != 0xFFFF)
            {
                if (postfix[idx].itype != EQU_TYPE_OPERATOR)
                {
                    // Groups and zones are matched on the high nibble, with the state word taken
                    // from the whole type byte as in ConvertToText; the number shown is ivalue +
                    // 1.
                    if ((postfix[idx].itype & 0xF0) == EQU_TYPE_GROUP)
                    {
                        s = "GROUP ";
                        in_stack[++stack_ptr] = "GROUP ";
                        s += Convert.ToString(postfix[idx].ivalue + 1);
                        in_stack[stack_ptr] += Convert.ToString(postfix[idx].ivalue + 1);

                        switch (postfix[idx].itype)
                        {
                            case 0:
                                s += " ACTIVE";
                                in_stack[stack_ptr] += " ACTIVE";
                                break;

                            case 1:
                                s += " PRE ACTIVE";
                                in_stack[stack_ptr] += " PRE ACTIVE";
                                break;

                            case 2:
                                s += " ALERT";
                                in_stack[stack_ptr] += " ALERT";
                                break;

                            case 3:
                                s += " COUNT ACTIVE";
                                in_stack[stack_ptr] += " COUNT ACTIVE";
                                break;

                            case 4:
                                s += " COUNT PREACTIVE";
                                in_stack[stack_ptr] += " COUNT PREACTIVE";
                                break;

                            case 5:
                                s += " COUNT ALERT";
                                in_stack[stack_ptr] += " COUNT ALERT";
                                break;
                        }
                    }
                    else if ((postfix[idx].itype & 0xF0) == EQU_TYPE_ZONE)
                    {
                        s = "ZONE ";
                        in_stack[++stack_ptr] = "ZONE ";
                        s += Convert.ToString(postfix[idx].ivalue + 1);
                        in_stack[stack_ptr] += Convert.ToString(postfix[idx].ivalue + 1);

                        switch (postfix[idx].itype)
                        {
                            case 0x10:
                                s += " ALARM";
                                in_stack[stack_ptr] += " ALARM";
                                break;

                            case 0x11:
                                s += " PREALARM";
                                in_stack[stack_ptr] += " PREALARM";
                                break;

                            case 0x12:
                                s += " ALERT";
                                in_stack[stack_ptr] += " ALERT";
                                break;

                            case 0x13:
                                s += " SUPERVISORY";
                                in_stack[stack_ptr] += " SUPERVISORY";
                                break;

                            case 0x14:
                                s += " FAULT";
                                in_stack[stack_ptr] += " FAULT";
                                break;

                            case 0x15:
                                s += " MONITOR";
                                in_stack[stack_ptr] += " MONITOR";
                                break;

                            case 0x16:
                                s += " TEST";
                                in_stack[stack_ptr] += " TEST";
                                break;

                            case 0x17:
                                s += " DISABLE";
                                in_stack[stack_ptr] += " DISABLE";
                                break;

                            case 0x18:
                                s += " NOT IN STANDBY";
                                in_stack[stack_ptr] += " NOT IN STANDBY";
                                break;

                            case 0x19:
                                s += " WHOLE DISABLED";
                                in_stack[stack_ptr] += " WHOLE DISABLED";
                                break;
                        }
                    }
                    else if (postfix[idx].itype == EQU_TYPE_DIALLER_SIGNAL)
                    {
                        s = "DIALER ";
                        in_stack[++stack_ptr] = "DIALER ";

                        // Dialer and panel sub-codes are compared against the whole 16-bit ivalue,
                        // not a single byte.
                        switch (postfix[idx].ivalue)
                        {
                            case DIAL_SIG_ACTIVE:
                                s += " ACTIVE";
                                in_stack[stack_ptr] += " ACTIVE";
                                break;

                            case DIAL_SIG_FAULT:
                                s += " FAULT";
                                in_stack[stack_ptr] += " FAULT";
                                break;

                            case DIAL_SIG_DISABLED:
                                s += " DISABEL";
                                in_stack[stack_ptr] += " DISABLE";
                                break;
                        }
                    }
                    else if (postfix[idx].itype == EQU_TYPE_PANEL_SIGNAL)
                    {
                        s = "PANEL ";
                        in_stack[++stack_ptr] = "PANEL ";

                        switch (postfix[idx].ivalue)
                        {
                            case EQU_TYPE_PAN_SIG_SILENCE_ALARM:
                                s += " ALARM SILENCE";
                                in_stack[stack_ptr] += " ALARM SILENCE";
                                break;

                            case EQU_TYPE_PAN_SIG_SILENCE_FAULT:
                                s += " FAULT SILENCE";
                                in_stack[stack_ptr] += " FAULT SILENCE";
                                break;

                            case EQU_TYPE_PAN_SIG_SILENCE:
                                s += " SILENCE";
                                in_stack[stack_ptr] += " SILENCE";
                                break;

                            case EQU_TYPE_PAN_SIG_FESTIVE:
                                s += " FESTIVE";
                                in_stack[stack_ptr] += " FESTIVE";
                                break;

                            case EQU_TYPE_PAN_SIG_DAY_NIGHT:
                                s += " DAY MODE";
                                in_stack[stack_ptr] += " DAY MODE";
                                break;

                            case EQU_TYPE_PAN_SIG_ALARM:
                                s += " GENERAL ALARM";
                                in_stack[stack_ptr] += " GENERAL ALARM";
                                break;

                            case EQU_TYPE_PAN_SIG_FAULT:
                                s += " GENERAL FAULT";
                                in_stack[stack_ptr] += " GENERAL FAULT";
                                break;

                            case EQU_TYPE_PAN_SIG_NO_MAIN:
                                s += " MAINS FAULT";
                                in_stack[stack_ptr] += " MAINS FAULT";
                                break;

                            case EQU_TYPE_PAN_SIG_SUPERVISORY:
                                s += " SUPERVISORY";
                                in_stack[stack_ptr] += " SUPERVISORY";
                                break;
                        }
                    }
                    else if (postfix[idx].itype == EQU_TYPE_TIMER)
                    {
                        // Timer, counter, equation and loop-fault entries carry their 1-based
                        // number only in the stack entry.
                        s += ("TIMER ");
                        in_stack[++stack_ptr] = "TIMER ";
                        in_stack[stack_ptr] += Convert.ToString(postfix[idx].ivalue + 1);
                    }
                    else if (postfix[idx].itype == EQU_TYPE_COUNTER)
                    {
                        s += ("COUNTER ");
                        in_stack[++stack_ptr] = "COUNTER ";
                        in_stack[stack_ptr] += Convert.ToString(postfix[idx].ivalue + 1);
                    }
                    else if (postfix[idx].itype == EQU_TYPE_NUMBER)
                    {
                        // Number constants are pushed as stored, with no +1.
                        in_stack[++stack_ptr] = Convert.ToString(postfix[idx].ivalue);
                    }
                    else if (postfix[idx].itype == EQU_TYPE_EQUATION)
                    {
                        s += ("EQUATION ");
                        in_stack[++stack_ptr] = "EQUATION ";
                        in_stack[stack_ptr] += Convert.ToString(postfix[idx].ivalue + 1);
                    }
                    else if (postfix[idx].itype == EQU_TYPE_LOOP_FAULT)
                    {
                        s += ("FAULT LOOP ");
                        in_stack[++stack_ptr] = "FAULT LOOP ";
                        in_stack[stack_ptr] += Convert.ToString(postfix[idx].ivalue + 1);
                    }
                    else if (postfix[idx].itype == EQU_TYPE_EXTINGUISH_SIGNAL)
                    {
                        // The extinguish ivalue packs the module in its high byte and the signal
                        // code in its low byte: 0x0203 gives EXT MODULE 3 NOT CONFIRM EXTINCTION.
                        byte type = (byte)(postfix[idx].ivalue / 256);
                        byte value = (byte)(postfix[idx].ivalue % 256);
                        s += ("EXT MODULE " + Convert.ToString(type + 1));
                        in_stack[++stack_ptr] = "EXT MODULE " + Convert.ToString(type + 1);
                        switch (value)
                        {
                            case 0:
                                s += " EXTINCTION";
                                in_stack[stack_ptr] += " EXTINCTION";
                                break;

                            case 1:
                                s += " PRE EXTINCTION";
                                in_stack[stack_ptr] += " PRE EXTINCTION";
                                break;

                            case 2:
                                s += " CONFIRM EXTINCTION";
                                in_stack[stack_ptr] += " CONFIRM EXTINCTION";
                                break;

                            case 3:
                                s += " NOT CONFIRM EXTINCTION";
                                in_stack[stack_ptr] += " NOT CONFIRM EXTINCTION";
                                break;

                            case 4:
                                s += " DISBLED EXTINCTION";
                                in_stack[stack_ptr] += " DISBLED EXTINCTION";
                                break;

                            case 5:
                                s += " AUTO DISBLED EXTINCTION";
                                in_stack[stack_ptr] += " AUTO DISBLED EXTINCTION";
                                break;

                            case 6:
                                s += " MANUAL DISBLED EXTINCTION";
                                in_stack[stack_ptr] += " MANUAL DISBLED EXTINCTION";
                                break;

                        }
                    }
                    else if (postfix[idx].itype >= 0x20)
                    {
                        // Any other type from 0x20 up is handled as a point-family item. The high
                        // byte of ivalue selects the block and the low byte the index, like bytes
                        // 3 and 2 in ConvertToText. The mask-and-shift lines below recompute the
                        // same two bytes.
                        byte type = (byte)(postfix[idx].ivalue / 256);
                        byte value = (byte)(postfix[idx].ivalue % 256);
                        value = Convert.ToByte(postfix[idx].ivalue & 0xFF);
                        type = Convert.ToByte((postfix[idx].ivalue >> 8) & 0xFF);
                        if (type < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                        {
                            s = "POINT ";
                            in_stack[++stack_ptr] = "POINT ";
                            s += (Convert.ToString(value));
                            // Loop points keep the raw index without +1, and the loop number is
                            // shown 1-based.
                            in_stack[stack_ptr] += value+ " ";
                            s += (" LOOP " + Convert.ToString(type + 1));

                            in_stack[stack_ptr] += (" LOOP " + Convert.ToString(type + 1));
                        }
                        else if (type >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && type < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
                        {
                            // Module and output numbers are 1-based, counted from each block's
                            // base constant.
                            s = "NAC MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                            in_stack[++stack_ptr] = "NAC MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                            s += (" NAC " + Convert.ToString(value + 1));
                            in_stack[stack_ptr] += (" NAC " + Convert.ToString(value + 1));
                        }
                        else if (type >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && type < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
                        {
                            s = "PSU MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                            in_stack[++stack_ptr] = "PSU MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                            s += (" PSU " + Convert.ToString(value + 1));
                            in_stack[stack_ptr] += (" PSU " + Convert.ToString(value + 1));
                        }
                        else if (type >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && type < AnchiseFunction.BLOCK_LED_MODULE_BASE)
                        {
                            s = "RELE MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                            in_stack[++stack_ptr] = "RELE MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                            s += (" RELE " + Convert.ToString(value + 1));
                            in_stack[stack_ptr] += (" RELE " + Convert.ToString(value + 1));
                        }
                        else if (type >= AnchiseFunction.BLOCK_LED_MODULE_BASE && type < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                        {
                            s = "LED MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                            in_stack[++stack_ptr] = "LED MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                            s += (" LED " + Convert.ToString(value + 1));
                            in_stack[stack_ptr] += (" LED " + Convert.ToString(value + 1));
                        }
                        else if (type >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                        {
                            // There is no LINE or TERMINAL branch here, so every block from
                            // BLOCK_16_IO_MODULE_BASE up is shown as a 16IO module. There is also
                            // no per-model text as in ConvertToText.
                            s = "16IO MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                            in_stack[++stack_ptr] = "16IO MODULE " + Convert.ToString(type - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                            s += (" IO " + Convert.ToString(value + 1));
                            in_stack[stack_ptr] += (" IO " + Convert.ToString(value + 1));
                        }


                        // The state word is added to the entry just pushed; an unmatched type byte
                        // leaves the address alone.
                        switch (postfix[idx].itype)
                        {
                            case EQU_TYPE_POINT_ACTIVE:
                                s += " ACTIVE";
                                in_stack[stack_ptr] += " ACTIVE";
                                break;
                            case EQU_TYPE_POINT_PRE_ACTIVE:
                                s += " PRE ACTIVE";
                                in_stack[stack_ptr] += " PRE ACTIVE";
                                break;

                            case EQU_TYPE_POINT_ALERT:
                                s += " ALERT";
                                in_stack[stack_ptr] += " ALERT";
                                break;

                            case EQU_TYPE_POINT_DISABLE:
                                s += " DISABLE";
                                in_stack[stack_ptr] += " DISABLE";
                                break;

                            case EQU_TYPE_POINT_FAULT:
                                s += " FAULT";
                                in_stack[stack_ptr] += " FAULT";
                                break;
                        }
                    }
                    else
                    {
                        // Type bytes below 0x20 that match none of the families above are pushed
                        // as the bare number.
                        in_stack[++stack_ptr] = postfix[idx].ivalue.ToString();
                    }
                }
                else
                {
                    // For an operator, the top entry becomes the right operand s2 and the one
                    // below it the left operand s1; a missing entry leaves that side empty.
                    string s1 = "";
                    string s2 = "";
                    string stmp = "";

                    // With fewer than two entries, the operator word is first appended to the top
                    // entry. An operator code outside Operatori throws at that point and the
                    // method returns ERROR.
                    if (stack_ptr < 2)
                    {
                        try
                        {
                            if (idx >= 0)
                            {
                                in_stack[stack_ptr] += " " + Operatori[postfix[idx].ivalue];
                            }
                        }
                        catch (Exception)
                        {
                            return "ERROR";
                        }
                    }

                    if (stack_ptr > 0) s2 = in_stack[stack_ptr--];
                    if (stack_ptr > 0) s1 = in_stack[stack_ptr--];

                    // Example: with a group shown as GROUP 1 ACTIVE and a zone shown as ZONE 2
                    // ALARM on the stack, an operator whose Operatori text is AND pushes " ( GROUP
                    // 1 ACTIVE AND ZONE 2 ALARM ) ".
                    stmp = " ( " + s1 + " " + Operatori[postfix[idx].ivalue] + " " + s2 + " ) ";
                    in_stack[++stack_ptr] = stmp;
                }
                idx++;
                // The walk stops after 255 items even without an end item, so the array needs an
                // end item or at least 255 entries.
                if (idx == 255)
                {
                    break;
                }
            }

            // Both branches return in_stack[1]. An empty postfix returns the empty string that
            // slot was given, and any entries left above slot 1 are dropped.
            if (stack_ptr != 1) return in_stack[1];
            else return in_stack[stack_ptr];
        }
        //--

        //++ Conversione equazione postfissa in infissa
        public bool to_infix(t_equation_item[] postfix, ref t_equation_item[] infix)
        {
            // Rebuilds an item-level infix form from postfix items and wraps each operator's
            // result in OP_LPAREN and OP_RPAREN items. temp collects the output: an operand is
            // appended, and an operator is inserted just before the last item, after which an
            // opening item goes at the front and a closing item at the end. For postfix A B op1 C
            // op2 this gives ( ( A op1 B ) op2 C ).
            List<t_equation_item> temp = new List<t_equation_item>();
            // stack_ptr rises by 2 for each operand and drops by 3 at each operator before being
            // restored. Its only effect is to check that at least two operands came before an
            // operator.
            int stack_ptr = 0;
            int idx = 0;
            string[] in_stack = new string[256];
            int no_op;
            for (int i = 0; i < 100; i++) in_stack[i] = "";

            // infix is reset to end items first, so a postfix that starts with its end item
            // returns true with infix empty.
            for (int i = 0; i < 100; i++)
            {
                infix[i].itype = 255;
                infix[i].ivalue = 65535;
            }
            no_op = 0;
            while (postfix[idx].itype != 0xFF || postfix[idx].ivalue != 0xFFFF)
            {
                if (postfix[idx].itype != EQU_TYPE_OPERATOR)
                {
                    temp.Add(postfix[idx]);
                    // These direct writes into infix are working values only; when temp holds
                    // anything, the copy at the end overwrites them.
                    infix[stack_ptr].itype = postfix[idx].itype;
                    infix[stack_ptr].ivalue = postfix[idx].ivalue;
                    stack_ptr++;
                    stack_ptr++;
                    no_op++;
                }
                else
                {
                    stack_ptr--;
                    stack_ptr--;
                    stack_ptr--;
                    // An operator seen before two operands drives stack_ptr below zero. The method
                    // then returns false, with infix already reset and possibly partly written.
                    if (stack_ptr < 0)
                    {
                        return false;
                    }
                    infix[stack_ptr].itype = postfix[idx].itype;
                    infix[stack_ptr].ivalue = postfix[idx].ivalue;
                    t_equation_item ti;
                    ti = new t_equation_item();
                    t_equation_item tp;
                    tp = new t_equation_item();
                    ti.itype = EQU_TYPE_OPERATOR;
                    ti.ivalue = OP_LPAREN;
                    tp.itype = EQU_TYPE_OPERATOR;
                    tp.ivalue = OP_RPAREN;
                    // The operator goes before the last item in temp, so it sits between the
                    // previous result and the most recent operand.
                    temp.Insert(temp.Count - 1, postfix[idx]);
                    temp.Insert(0, ti);
                    temp.Insert(temp.Count, tp);
                    stack_ptr++;
                    stack_ptr++;
                    stack_ptr++;
                    no_op = 0;
                }
                idx++;
                // At most 100 postfix items are read.
                if (idx == 100)
                {
                    break;
                }

            }
            // infix receives temp's items in order from slot 0, and the remaining slots stay end
            // items. temp holds every input item plus two parenthesis items per operator.
            if (temp.Count > 0)
            {
                for (int i = 0; i < 100; i++)
                {
                    infix[i].itype = 255;
                    infix[i].ivalue = 65535;
                }
                int ptr = 0;
                foreach (t_equation_item ti in temp)
                {
                    infix[ptr].itype = ti.itype;
                    infix[ptr].ivalue = ti.ivalue;
                    ptr++;
                }
            }
            return true;
        }

        private void AddParentesi(ref t_equation_item[] postfix)
        {
            t_equation_item[] tmp = new t_equation_item[100];
            for (int j = 0; j < 100; j++)
            {
                if (postfix[j].itype == 255 && postfix[j].ivalue == 65535)
                {
                    break;
                }
            }
        }
        // Shunting Yard Algorithm
        public void to_postfixSmart(ref t_equation_item[] infix, ref t_equation_item[] postfix)
        {
            // Converts infix items to postfix using operator ranks from oplist, indexed by
            // operator code. Operands go straight to the output, while operators, including both
            // parentheses, pass through opStack. postfix is reset to 100 end items before anything
            // is written. Any exception shows the text CercaStringa returns for 206 and leaves
            // postfix as far as it was filled.
            try
            {
                ushort[] stack = new ushort[100];
                ushort[] opStack = new ushort[100];
                // opStack is used from slot 1 up; slot 0 stays 0, and that is what the top test
                // reads when the stack is empty.
                int stack_ptr = 0;
                int ptr = 0;
                int out_ptr = 0;
                for (int i = 0; i < 100; i++)
                {
                    postfix[i].itype = 255;
                    postfix[i].ivalue = 65535;
                }


                // The walk has no count limit and stops only at an end item; running past the
                // array throws and lands in the catch.
                while (infix[ptr].itype != 0xFF || infix[ptr].ivalue != 0xFFFF)
                {
                    if (infix[ptr].itype != EQU_TYPE_OPERATOR) // !( ')' or '(' )
                    {
                        postfix[out_ptr].itype = infix[ptr].itype;
                        postfix[out_ptr].ivalue = infix[ptr].ivalue;
                        out_ptr++;
                    }
                    else
                    {
                        // The incoming operator is pushed at once when the stack is empty, when it
                        // ranks above the top operator, or when the top is an opening parenthesis.
                        // Example: if oplist ranks AND above OR, A OR B AND C pushes AND over OR
                        // and ends as A B C AND OR.
                        if (!(stack_ptr != 0 && oplist[infix[ptr].ivalue] <= oplist[opStack[stack_ptr]]) || opStack[stack_ptr] == OP_LPAREN)
                        {
                            opStack[++stack_ptr] = infix[ptr].ivalue;
                        }
                        else
                        {
                            // Otherwise operators are popped to the output while they rank at
                            // least as high as the incoming one. marker counts closing parentheses
                            // met on the stack: while it is above zero, popping goes on regardless
                            // of rank, and the matching opening parenthesis brings it back down.
                            // An opening parenthesis met with marker at 0 stops the popping, and
                            // parentheses are never output. With AND ranked above OR, A AND B OR C
                            // gives A B AND C OR.
                            int marker = 0;
                            while (stack_ptr > 0 && (oplist[opStack[stack_ptr]] >= oplist[infix[ptr].ivalue] || marker != 0) && (marker != 0 || opStack[stack_ptr] != OP_LPAREN))
                            {
                                if (opStack[stack_ptr] == OP_RPAREN) marker++;
                                else if (opStack[stack_ptr] == OP_LPAREN) marker--;
                                else
                                {
                                    postfix[out_ptr].itype = EQU_TYPE_OPERATOR;
                                    postfix[out_ptr].ivalue = opStack[stack_ptr];
                                    out_ptr++;
                                }
                                stack_ptr--;
                            }
                            // After the pops, the incoming operator is pushed, so it is output
                            // only later or at the end.
                            opStack[++stack_ptr] = infix[ptr].ivalue;
                        }
                    }
                    ptr++;
                }
                // Remaining operators are emitted from top to bottom, and leftover parenthesis
                // items are dropped.
                while (stack_ptr > 0)
                {
                    if (opStack[stack_ptr] != OP_LPAREN && opStack[stack_ptr] != OP_RPAREN)
                    {
                        postfix[out_ptr].itype = EQU_TYPE_OPERATOR;
                        postfix[out_ptr].ivalue = opStack[stack_ptr];
                        out_ptr++;
                    }
                    stack_ptr--;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 159, true));
            }
        }
        //--
    }
}
