/*
 * Turns equation items into readable text and moves an edited equation from the form into the
 * shared configuration. Each item is four bytes in EquationPrg: byte 0 holds the type, and bytes 2
 * and 3 hold a value with the low byte first. ConvertToText renders one such item and passes it to
 * AppendText with txtEquation, red for operators and black otherwise. FormToStructEquation writes
 * the label bytes first and then decodes the same equation's item area back from EquationPrg, so
 * that area must already hold the items. Both to_infix overloads read a postfix list up to the
 * item with itype 255 and ivalue 65535; OperandStart helps the list form find where an operand
 * begins.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Text;

namespace PanelAnchise
{
    public partial class ucEquationIAS : UserControl
    {
        /// <summary>
        /// Renders the item that starts at idx in EquationPrg; byte 1 of the item is not read. The
        /// text is both passed to AppendText and returned. Group, zone and point families return
        /// from inside the first switch. Every other type falls through to the checks below and the
        /// shared AppendText call at the end. A type matched by no branch leaves result empty, and
        /// that empty text is still handed to AppendText and returned.
        /// </summary>
        private string ConvertToText(uint idx)
        {
            // Cases below that use += append to whatever result already holds. That is empty
            // unless the 0x30 to 0x33 block has already set zone text.
            string result = "";
            byte tmpAbsBase, tmpOffsBase;

            // Only the upper four bits pick the family here. Every code sharing the group, zone or
            // point nibble lands in that case, and the exact code then chooses the state word.
            switch (EquationPrg[idx] & 0xF0)
            {
                case EQU_TYPE_GROUP:
                    {
                        result = "GROUP ";
                        // Numbers are stored from zero and shown from one. Low byte 5 and high
                        // byte 1 give 5 + 256 + 1 = 262.
                        result += Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1);

                        // Exact codes 0x00 to 0x05 add a state word; any other code with this
                        // nibble keeps only the group number.
                        switch (EquationPrg[idx])
                        {
                            case 0x00:
                                result += " ACTIVE";
                                break;
                            case 0x01:
                                result += " PRE ACTIVE";
                                break;
                            case 0x02:
                                result += " ALERT";
                                break;
                            case 0x03:
                                result += " COUNT ACTIVE";
                                break;
                            case 0x04:
                                result += " COUNT PREACTIVE";
                                break;
                            case 0x05:
                                result += " COUNT ALERT";
                                break;

                        }
                        // These family branches return early, so each one makes its own AppendText
                        // call with the same colour rule as the end of the method.
                        if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                            AppendText(ref txtEquation, result, Color.Red);
                        else
                            AppendText(ref txtEquation, result, Color.Black);

                        return result;
                    }
                case EQU_TYPE_ZONE:
                    {
                        result = "ZONE ";
                        // Zone numbers use the same two-byte, one-based numbering as groups.
                        result += Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1);

                        // Codes 0x30 to 0x33 reach this switch only if their upper nibble equals
                        // EQU_TYPE_ZONE. Otherwise the range check after the family switch gives
                        // them the same words.
                        switch (EquationPrg[idx])
                        {
                            case 0x10:
                                result += " ALARM";
                                break;
                            case 0x11:
                                result += " PREALARM";
                                break;
                            case 0x12:
                                result += " ALERT";
                                break;
                            case 0x13:
                                result += " SUPERVISORY";
                                break;
                            case 0x14:
                                result += " FAULT";
                                break;
                            case 0x15:
                                result += " MONITOR";
                                break;
                            case 0x16:
                                result += " TEST";
                                break;
                            case 0x17:
                                result += " DISABLE";
                                break;
                            case 0x30:
                                result += " IN EVACUATION";
                                break;
                            case 0x31:
                                result += " IN ALERT";
                                break;
                            case 0x32:
                                result += " IN STAFF ALERT";
                                break;
                            case 0x33:
                                result += " IN PLAYING PA";
                                break;
                        }

                        if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                            AppendText(ref txtEquation, result, Color.Red);
                        else
                            AppendText(ref txtEquation, result, Color.Black);

                        return result;
                    }
                case EQU_TYPE_POINT:
                    {
                        // The high byte is a block number whose range selects the device kind, and
                        // the low byte is the point or channel inside that block.
                        tmpAbsBase = EquationPrg[idx + 3];
                        tmpOffsBase = EquationPrg[idx + 2];

                        // Below the NAC base the high byte is a loop. The point is printed as
                        // stored and the loop plus one, so low 12 and high 0 give "POINT 12 LOOP
                        // 1".
                        if (tmpAbsBase < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                        {
                            result = "POINT ";
                            result += Convert.ToString(EquationPrg[idx + 2]);
                            result += " LOOP " + Convert.ToString(EquationPrg[idx + 3] + 1);
                        }
                        else if ((tmpAbsBase >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (tmpAbsBase < AnchiseFunction.BLOCK_PSU_MODULE_BASE))
                        {
                            // Modules count from the start of their own block. A high byte three
                            // above BLOCK_NAC_MODULE_BASE reads NAC MODULE 4, and low byte 0 reads
                            // NAC 1.
                            result = "NAC MODULE " + Convert.ToString(tmpAbsBase - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                            result += " NAC " + Convert.ToString((EquationPrg[idx + 2] % 0x100) + 1);
                        }
                        else if ((tmpAbsBase >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (tmpAbsBase < AnchiseFunction.BLOCK_RELE_MODULE_BASE))
                        {
                            // Each module kind covers its own base up to the next kind's base. A
                            // high byte inside none of these ranges leaves result empty apart from
                            // the state word added below.
                            result = "PSU MODULE " + Convert.ToString(tmpAbsBase - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                            result += " PSU " + Convert.ToString((EquationPrg[idx + 2] % 0x100) + 1);
                        }
                        else if ((tmpAbsBase >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (tmpAbsBase < AnchiseFunction.BLOCK_LED_MODULE_BASE))
                        {
                            result = "RELE MODULE " + Convert.ToString(tmpAbsBase - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                            result += " RELE " + Convert.ToString((EquationPrg[idx + 2] % 0x100) + 1);
                        }
                        else if ((tmpAbsBase >= AnchiseFunction.BLOCK_LED_MODULE_BASE) && (tmpAbsBase < AnchiseFunction.BLOCK_16_IO_MODULE_BASE))
                        {
                            result = "LED MODULE " + Convert.ToString(tmpAbsBase - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                            result += " LED " + Convert.ToString((EquationPrg[idx + 2] % 0x100) + 1);
                        }
                        else if (tmpAbsBase >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                        {
                            // From BLOCK_16_IO_MODULE_BASE upward there is no top limit, so every
                            // higher block number is shown as a 16IO module.
                            result = "16IO MODULE " + Convert.ToString(tmpAbsBase - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                            result += " IO " + Convert.ToString((EquationPrg[idx + 2] % 0x100) + 1);
                        }
                        // The state word comes from the exact point type code. Point codes not
                        // listed keep only the device text.
                        switch (EquationPrg[idx])
                        {
                            case EQU_TYPE_POINT_ACTIVE:
                                result += " ACTIVE";
                                break;
                            case EQU_TYPE_POINT_PRE_ACTIVE:
                                result += " PRE ACTIVE";
                                break;
                            case EQU_TYPE_POINT_ALERT:
                                result += " ALERT";
                                break;
                            case EQU_TYPE_POINT_DISABLE:
                                result += " DISABLE";
                                break;
                            case EQU_TYPE_POINT_FAULT:
                                result += " FAULT";
                                break;
                        }

                        if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                            AppendText(ref txtEquation, result, Color.Red);
                        else
                            AppendText(ref txtEquation, result, Color.Black);

                        return result;
                    }
            }
            // Codes 0x30 to 0x33 not already returned above are shown as zone states, numbered
            // like groups. result then carries on through the exact-type switch and the shared
            // AppendText call.
            if ((EquationPrg[idx] >= 0x30) && (EquationPrg[idx] <= 0x33))
            {
                result = "ZONE ";
                result += Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1);

                switch (EquationPrg[idx])
                {
                    case 0x30:
                        result += " IN EVACUATION";
                        break;
                    case 0x31:
                        result += " IN ALERT";
                        break;
                    case 0x32:
                        result += " IN STAFF ALERT";
                        break;
                    case 0x33:
                        result += " IN PLAYING PA";
                        break;
                }

            }
            // Types match exactly here. Cases that assign with = replace any zone text set just
            // above, while cases using += keep it in front of their own text.
            switch (EquationPrg[idx])
            {
                case EQU_TYPE_PANEL_SIGNAL:
                    {
                        result = "PANEL ";
                        switch (EquationPrg[idx])
                        {
                            case EQU_TYPE_PANEL_SIGNAL:
                                // The panel signal is chosen by the low value byte only. A code
                                // not listed leaves just "PANEL ".
                                switch (EquationPrg[idx + 2])
                                {
                                    case EQU_TYPE_PAN_SIG_SILENCE_ALARM:
                                        result += " ALARM SILENCE";
                                        break;
                                    case EQU_TYPE_PAN_SIG_SILENCE_FAULT:
                                        result += " FAULT SILENCE";
                                        break;
                                    case EQU_TYPE_PAN_SIG_SILENCE:
                                        result += " SILENCE";
                                        break;
                                    case EQU_TYPE_PAN_SIG_FESTIVE:
                                        result += " FESTIVE";
                                        break;
                                    case EQU_TYPE_PAN_SIG_DAY_NIGHT:
                                        result += " DAY MODE";
                                        break;
                                    case EQU_TYPE_PAN_SIG_ALARM:
                                        result += " GENERAL ALARM";
                                        break;
                                    case EQU_TYPE_PAN_SIG_FAULT:
                                        result += " GENERAL FAULT";
                                        break;
                                    case EQU_TYPE_PAN_SIG_NO_MAIN:
                                        result += " MAINS FAULT";
                                        break;
                                    case EQU_TYPE_PAN_SIG_SUPERVISORY:
                                        result += " SUPERVISORY";
                                        break;
                                    case EQU_TYPE_PAN_SIG_EVAC:
                                        result += " EVACUATION";
                                        break;
                                    case EQU_TYPE_PAN_SIG_ALERT:
                                        result += " ALERT";
                                        break;
                                    case EQU_TYPE_PAN_SIG_STAFF_ALERT:
                                        result += " STAFF ALERT";
                                        break;
                                    case EQU_TYPE_PAN_SIG_DISABLEMENTS:
                                        result += " DISABLEMENTS";
                                        break;
                                }
                                break;
                        }

                        break;
                    }
                case EQU_TYPE_DIALLER_SIGNAL:
                    {
                        result = "DIALER ";
                        switch (EquationPrg[idx])
                        {
                            case EQU_TYPE_DIALLER_SIGNAL:
                                // The dialler state is also chosen by the low value byte alone; an
                                // unlisted code leaves "DIALER ".
                                switch (EquationPrg[idx + 2])
                                {
                                    case DIAL_SIG_ACTIVE:
                                        result += " ACTIVE";
                                        break;
                                    case DIAL_SIG_FAULT:
                                        result += " FAULT";
                                        break;
                                    case DIAL_SIG_DISABLED:
                                        result += " DISABLE";
                                        break;
                                }
                                break;
                        }
                        break;
                    }
                case EQU_TYPE_FFT_CALLING:

                    result = "FFT CALLING MODULE ";
                    // The low byte packs four raisers per module. Value 6 gives module 6 / 4 + 1 =
                    // 2 and raiser 6 % 4 + 1 = 3.
                    result += Convert.ToString(Convert.ToByte(EquationPrg[idx + 2] / 4) + 1);
                    result += " RAISER ";
                    result += Convert.ToString(Convert.ToByte(EquationPrg[idx + 2] % 4) + 1);
                    break;

                case EQU_TYPE_FFT_TALKING:
                    result = "FFT TALKING MODULE ";
                    result += Convert.ToString(Convert.ToByte(EquationPrg[idx + 2] / 4) + 1);
                    result += " RAISER ";
                    result += Convert.ToString(Convert.ToByte(EquationPrg[idx + 2] % 4) + 1);
                    break;
                case EQU_TYPE_TIMER:
                    {
                        result += "TIMER ";
                        // Timer numbers are one-based from the two value bytes, as for groups;
                        // bytes 0 and 0 read TIMER 1.
                        result += Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1);

                        break;
                    }
                case EQU_TYPE_PERIODIC_TIMER:
                    {
                        result += "P.TIMER ";
                        result += Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1);

                        break;
                    }
                case EQU_TYPE_NUMBER:
                    {
                        // Numbers are constants, so they are shown as stored, without the +1, and
                        // padded with a space on each side. Bytes 30 and 0 give " 30 ".
                        result += " " + Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256) + " ";

                        break;
                    }
                case EQU_TYPE_EQUATION:
                    {
                        result += "EQUATION ";
                        result += Convert.ToString(EquationPrg[idx + 2] + EquationPrg[idx + 3] * 256 + 1);
                        break;
                    }
                case EQU_TYPE_EXTINGUISH_SIGNAL:
                    {
                        // The high byte is the module, shown from one, and the low byte picks the
                        // extinguishing state. A state above 0x06 leaves only the module text.
                        byte module2 = EquationPrg[idx + 3];
                        byte point2 = EquationPrg[idx + 2];

                        result +=  "EXT MODULE " + Convert.ToString(module2 + 1);

                        switch (point2)
                        {
                            case 0x00:
                                result += " EXTINCTION";
                                break;

                            case 0x01:
                                result += " PRE EXTINCTION";
                                break;

                            case 0x02:
                                result += " CONFIRM EXTINCTION";
                                break;

                            case 0x03:
                                result += " NOT CONFIRM EXTINCTION";
                                break;

                            case 0x04:
                                result += " DISBLED EXTINCTION";
                                break;

                            case 0x05:
                                result += " AUTO DISBLED EXTINCTION";
                                break;

                            case 0x06:
                                result += " MANUAL DISBLED EXTINCTION";
                                break;
                        }


                        break;
                    }
                case EQU_TYPE_OPERATOR:
                    {
                        // The operator code sits in the low value byte; the high byte is not read.
                        // An unlisted code leaves result empty.
                        switch (EquationPrg[idx + 2])
                        {
                            case OP_RPAREN:
                                result += " ) ";
                                break;
                            case OP_LPAREN:
                                result += " ( ";
                                break;
                            case OP_XOR:
                                result += " XOR ";
                                break;
                            case OP_PLUS:
                                result += " + ";
                                break;
                            case OP_GT:
                                result += " > ";
                                break;
                            case OP_LT:
                                result += " < ";
                                break;
                            case OP_GTE:
                                result += " >= ";
                                break;
                            case OP_LTE:
                                result += " <= ";
                                break;
                            case OP_NEQ:
                                result += " != ";
                                break;
                            case OP_EQU:
                                result += " = ";
                                break;
                            case OP_AND:
                                result += " AND ";
                                break;
                            case OP_OR:
                                result += " OR ";
                                break;
                            case OP_NOT:
                                result += " NOT ";
                                break;
                        }
                        break;
                    }
            }

            // Operator items go to AppendText in red and every other item in black, so the two
            // stand apart in txtEquation.
            if (EquationPrg[idx] == EQU_TYPE_OPERATOR)
                AppendText(ref txtEquation, result, Color.Red);
            else
                AppendText(ref txtEquation, result, Color.Black);

            return result;
        }


        //-------------------------------------
        public void FormToStructEquation(byte equation)
        {
            // Copies equation number equation from the form into _Ram_Globale for the node picked
            // by _A[0] and _A[1], and writes its label bytes into EquationPrg. All steps share one
            // try. If a step fails, such as a non-numeric time box, the message is shown, and
            // fields written before that step stay changed.
            try
            {
                // Each equation takes SingleEquation_SIZE bytes. The first 20 are the label area,
                // and the items follow from offset 20 in four-byte slots.
                int index = equation * SingleEquation_SIZE;        // posizione su array dati ram: ogni equazione di una lunghezza tot

                //-
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label = txtDescrizione.Text;

                // The instance from GetEncoding is read-only, so it is cloned before its fallback
                // can be set. The empty replacement fallback drops any character the encoder
                // cannot encode instead of inserting a substitute.
                System.Text.Encoding enc = (System.Text.Encoding)System.Text.Encoding.GetEncoding("utf-8").Clone();
                enc.EncoderFallback = new System.Text.EncoderReplacementFallback("");
                // len is read before padding, so the loop below adds exactly 20 - len spaces; a
                // 7-character label gets 13.
                int len = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label.Length;

                // The label is padded to at least 20 characters but not trimmed. A longer label
                // keeps its length, but only its first bytes below go into the 20-byte label area.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label.Length < 20)
                {
                    // Spaces are appended to the stored Label itself, so the padded text is what
                    // the list row shows later.
                    for (int i = 0; i < 20 - len; i++)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label += " ";
                }

                // The buffer is sized from the padded label length plus 40 bytes, and GetBytes
                // writes the encoded label from byte 0 of it.
                byte[] ss = new byte[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label.Length + 40];
                enc.GetBytes(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label, 0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label.Length, ss, 0);

                // At most 19 bytes, and no more than Length - 1, are copied. For a
                // 20-character ASCII label, bytes 0 to 18 are written.
                for (byte i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label.Length - 1 && i < 19; i++)
                    EquationPrg[index + i] = ss[i];
                // Decodes all 100 item slots of this equation into EquationItem. Slot byte 0 is
                // itype, and bytes 2 and 3 form ivalue low byte first, so 0x05 and 0x01 give
                // 0x0105 = 261. The label bytes just written lie before offset 20 and so never
                // reach the items.
                for (int i = 0; i < 100; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].EquationItem[i].itype = EquationPrg[equation * SingleEquation_SIZE + 20 + i * 4];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].EquationItem[i].ivalue = (ushort)(EquationPrg[equation * SingleEquation_SIZE + 20 + i * 4 + 2] + (EquationPrg[equation * SingleEquation_SIZE + 20 + i * 4 + 3] * 0x100));


                }

                if (EquationModify[equation])
                {
                }

                // Convert.ToUInt16 turns a null SelectedValue into 0, so a combo with nothing
                // selected stores action id 0. A value that cannot be converted throws, and the
                // method ends in the catch.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].OffActionId = Convert.ToUInt16(cmbActionID_OFF.SelectedValue);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].OnActionId = Convert.ToUInt16(cmbActionID_ON.SelectedValue);

                if (cmbStatusGroup.SelectedIndex >= 0) // the user can select nothing
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].StatusToGroup = Convert.ToByte(cmbStatusGroup.SelectedIndex);
                // Both times are parsed from the text boxes. Empty or non-numeric text, or a
                // number above 65535, throws, and the list row below is then left unchanged.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].ValidationTime = Convert.ToUInt16(txtValidationTime.Text);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].SustainTime = Convert.ToUInt16(txtSustainTime.Text);

                // The row in lswEquation has the same index as the equation it shows.
                ListViewItem item = lswEquation.Items[equation];
                // Image 2 is chosen when the first decoded item's ivalue is not 0xFFFF, or when
                // both tested EquationPrg bytes differ from 0xFF. Otherwise image 1 is used.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].EquationItem[0].ivalue != 0xFFFF ||
                    ((EquationPrg[index + 20 + equation * 4] != 0xFF) && (EquationPrg[index + 20 + equation * 4 + 3] != 0xFF)))
                {
                    item.ImageIndex = 2;
                }
                else
                {
                    item.ImageIndex = 1;
                }

                // The row shows the padded label, trailing spaces included, then the one-based
                // equation number, so equation 0 ends in " (1)".
                item.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].Label + " (" + Convert.ToString(equation+1) + ")";

            }
            catch (Exception ex)
            {
                // The exception is shown and not rethrown, so the caller cannot tell that the copy
                // stopped part-way.
                MessageBox.Show(ex.Message);
            }
        }
        // ret = -1 non operatore
        private int IsOperatore(string op)
        {
            // Linear search by exact string match that returns the first matching position, so a
            // duplicate entry is never found by its later index. This position is the value
            // to_infix uses as an operator item's ivalue when it reads Operatori.
            int ret = -1;
            for (int i = 0; i < Operatori.Length; i++)
                if (Operatori[i] == op)
                {
                    ret = i;
                    break;
                }
            return ret;
        }

        /// <summary>
        /// Rebuilds a postfix item list as text with a string stack. Operands push their text, and
        /// each operator pops two entries and pushes " ( left name right ) ". Reading stops at the
        /// end marker or after 255 items, and the bottom stack entry is returned.
        /// </summary>
        public string to_infix(AnchiseGeneral.t_equation_item[] postfix)
        {
            // s is the stack top. Entries start at val[1], so s == 0 means the stack is empty; i
            // walks postfix.
            int s = 0, i = 0;
            string[] val = new string[256];
            string ret;

            // Only the first 100 of the 256 slots start as empty text; the rest stay null until a
            // push sets them.
            for (int c = 0; c < 100; c++)
                val[c] = "";

            ret = "";
            // The loop ends only when type and value both hold the end marker; an item with just
            // one of them is still read.
            while ((postfix[i].itype != 255) || (postfix[i].ivalue != 65535))
            {
                if (postfix[i].itype != EQU_TYPE_OPERATOR)
                {
                    // Same family test as ConvertToText: the upper four bits select groups, and
                    // the group number is shown from one.
                    if ((postfix[i].itype & 0xF0) == EQU_TYPE_GROUP)
                    {
                        ret = "GROUP ";
                        val[++s] = "GROUP ";
                        ret += Convert.ToString(postfix[i].ivalue + 1);
                        val[s] += Convert.ToString(postfix[i].ivalue + 1);

                        switch (postfix[i].itype)
                        {
                            case 0x00:
                                ret += " ACTIVE";
                                val[s] += " ACTIVE";
                                break;
                            case 0x01:
                                ret += " PRE ACTIVE";
                                val[s] += " PRE ACTIVE";
                                break;
                            case 0x02:
                                ret += " ALERT";
                                val[s] += " ALERT";
                                break;
                            case 0x03:
                                ret += " COUNT ACTIVE";
                                val[s] += " COUNT ACTIVE";
                                break;
                            case 0x04:
                                ret += " COUNT PREACTIVE";
                                val[s] += " COUNT PREACTIVE";
                                break;
                            case 0x05:
                                ret += " COUNT ALERT";
                                val[s] += " COUNT ALERT";
                                break;
                        }
                    }
                    else if (((postfix[i].itype & 0xF0) == EQU_TYPE_ZONE) || ((postfix[i].itype >= 0x30) && (postfix[i].itype <= 0x33)))
                    {
                        ret = "ZONE ";
                        val[++s] = "ZONE ";
                        ret += Convert.ToString(postfix[i].ivalue + 1);
                        val[s] += Convert.ToString(postfix[i].ivalue + 1);

                        switch (postfix[i].itype)
                        {
                            case 0x10:
                                ret += " ALARM";
                                val[s] += " ALARM";
                                break;
                            case 0x11:
                                ret += " PREALARM";
                                val[s] += " PREALARM";
                                break;
                            case 0x12:
                                ret += " ALERT";
                                val[s] += " ALERT";
                                break;
                            case 0x13:
                                ret += " SUPERVISORY";
                                val[s] += " SUPERVISORY";
                                break;
                            case 0x14:
                                ret += " FAULT";
                                val[s] += " FAULT";
                                break;
                            case 0x15:
                                ret += " MONITOR";
                                val[s] += " MONITOR";
                                break;
                            case 0x16:
                                ret += " TEST";
                                val[s] += " TEST";
                                break;
                            case 0x17:
                                ret += " DISABLE";
                                val[s] += " DISABLE";
                                break;
                            case 0x30:
                                ret += " IN EVACUATION";
                                val[s] += " IN EVACUATION";
                                break;
                            case 0x31:
                                ret += " IN ALERT";
                                val[s] += " IN ALERT";
                                break;
                            case 0x32:
                                ret += " IN STAFF ALERT";
                                val[s] += " IN STAFF ALERT";
                                break;
                            case 0x33:
                                ret += " IN PLAYING PA";
                                val[s] += " IN PLAYING PA";
                                break;
                        }
                    }
                    else if (postfix[i].itype == EQU_TYPE_DIALLER_SIGNAL)
                    {
                        ret = "DIALER ";
                        val[++s] = "DIALER ";
                        // Here the dialler state is chosen by the whole ivalue, where
                        // ConvertToText read only the low byte.
                        switch (postfix[i].ivalue)
                        {
                            case DIAL_SIG_ACTIVE:
                                ret += " ACTIVE";
                                val[s] += " ACTIVE";
                                break;
                            case DIAL_SIG_FAULT:
                                ret += " FAULT";
                                val[s] += " FAULT";
                                break;
                            case DIAL_SIG_DISABLED:
                                ret += " DISABEL";
                                val[s] += " DISABLE";
                                break;
                        }
                    }
                    else if (postfix[i].itype == EQU_TYPE_FFT_CALLING)
                    {
                        ret = "FFT CALLING MODULE ";
                        // Same packing as ConvertToText, so ivalue 6 pushes "FFT CALLING MODULE 2
                        // RAISER 3". An ivalue above 1023 makes Convert.ToByte throw
                        // OverflowException, which is not caught here.
                        val[++s] = "FFT CALLING MODULE " + Convert.ToString(Convert.ToByte(postfix[i].ivalue / 4) + 1);
                        ret += Convert.ToString(Convert.ToByte(postfix[i].ivalue / 4) + 1);
                        ret += " RAISER ";
                        ret += Convert.ToString(Convert.ToByte(postfix[i].ivalue % 4) + 1);

                        val[s] += " RAISER ";
                        val[s] += Convert.ToString(Convert.ToByte(postfix[i].ivalue % 4) + 1);
                    }
                    else if (postfix[i].itype == EQU_TYPE_FFT_TALKING)
                    {
                        ret = "FFT TALKING MODULE ";
                        val[++s] = "FFT TALKING MODULE " + Convert.ToString(Convert.ToByte(postfix[i].ivalue / 4) + 1);
                        ret += Convert.ToString(Convert.ToByte(postfix[i].ivalue / 4) + 1);
                        ret += " RAISER ";
                        ret += Convert.ToString(Convert.ToByte(postfix[i].ivalue % 4) + 1);

                        val[s] += " RAISER ";
                        val[s] += Convert.ToString(Convert.ToByte(postfix[i].ivalue % 4) + 1);
                    }
                    else if (postfix[i].itype == EQU_TYPE_PANEL_SIGNAL)
                    {
                        ret = "PANEL ";
                        val[++s] = "PANEL ";
                        switch (postfix[i].ivalue)
                        {
                            case EQU_TYPE_PAN_SIG_SILENCE_ALARM:
                                ret += " ALARM SILENCE";
                                val[s] += " ALARM SILENCE";
                                break;
                            case EQU_TYPE_PAN_SIG_SILENCE_FAULT:
                                ret += " FAULT SILENCE";
                                val[s] += " FAULT SILENCE";
                                break;
                            case EQU_TYPE_PAN_SIG_SILENCE:
                                ret += " SILENCE";
                                val[s] += " SILENCE";
                                break;
                            case EQU_TYPE_PAN_SIG_FESTIVE:
                                ret += " FESTIVE";
                                val[s] += " FESTIVE";
                                break;
                            case EQU_TYPE_PAN_SIG_DAY_NIGHT:
                                ret += " DAY MODE";
                                val[s] += " DAY MODE";
                                break;
                            case EQU_TYPE_PAN_SIG_ALARM:
                                ret += " GENERAL ALARM";
                                val[s] += " GENERAL ALARM";
                                break;
                            case EQU_TYPE_PAN_SIG_FAULT:
                                ret += " GENERAL FAULT";
                                val[s] += " GENERAL FAULT";
                                break;
                            case EQU_TYPE_PAN_SIG_NO_MAIN:
                                ret += " MAINS FAULT";
                                val[s] += " MAINS FAULT";
                                break;
                            case EQU_TYPE_PAN_SIG_SUPERVISORY:
                                ret += " SUPERVISORY";
                                val[s] += " SUPERVISORY";
                                break;
                            case EQU_TYPE_PAN_SIG_EVAC:
                                ret += " EVACUATION";
                                val[s] += " EVACUATION";
                                break;
                            case EQU_TYPE_PAN_SIG_ALERT:
                                ret += " ALERT";
                                val[s] += " ALERT";
                                break;
                            case EQU_TYPE_PAN_SIG_STAFF_ALERT:
                                ret += " STAFF ALERT";
                                val[s] += " STAFF ALERT";
                                break;
                            case EQU_TYPE_PAN_SIG_DISABLEMENTS:
                                ret += " DISABLEMENTS";
                                val[s] += " DISABLEMENTS";
                                break;
                        }
                    }
                    else if (postfix[i].itype == EQU_TYPE_TIMER)
                    {
                        ret += "TIMER ";
                        val[++s] = "TIMER ";
                        // Timer entries are one-based, so ivalue 0 pushes "TIMER 1".
                        val[s] += Convert.ToString(postfix[i].ivalue + 1);
                    }
                    else if (postfix[i].itype == EQU_TYPE_PERIODIC_TIMER)
                    {
                        ret += "P.TIMER ";
                        val[++s] = "P.TIMER ";
                        val[s] += Convert.ToString(postfix[i].ivalue + 1);
                    }
                    else if (postfix[i].itype == EQU_TYPE_NUMBER)
                    {
                        // Numbers are pushed as stored, without the +1 used for numbered items.
                        val[++s] = Convert.ToString(postfix[i].ivalue);
                    }
                    else if (postfix[i].itype == EQU_TYPE_EQUATION)
                    {
                        ret += "EQUATION ";
                        val[++s] = "EQUATION ";
                        val[s] += Convert.ToString(postfix[i].ivalue + 1);
                    }
                    else if (postfix[i].itype == EQU_TYPE_EXTINGUISH_SIGNAL)
                    {
                        // ivalue packs the module in the high byte and the state in the low byte;
                        // 0x0203 pushes "EXT MODULE 3 NOT CONFIRM EXTINCTION".
                        byte module2 = (byte)(postfix[i].ivalue / 256);
                        byte point2 = (byte)(postfix[i].ivalue % 256);
                        ret += "EXT MODULE " + Convert.ToString(module2 + 1);
                        val[++s] = "EXT MODULE " + Convert.ToString(module2 + 1);

                        switch (point2)
                        {
                            case 0x00:
                                ret += " EXTINCTION";
                                val[s] += " EXTINCTION";
                                break;

                            case 0x01:
                                ret += " PRE EXTINCTION";
                                val[s] += " PRE EXTINCTION";
                                break;

                            case 0x02:
                                ret += " CONFIRM EXTINCTION";
                                val[s] += " CONFIRM EXTINCTION";
                                break;

                            case 0x03:
                                ret += " NOT CONFIRM EXTINCTION";
                                val[s] += " NOT CONFIRM EXTINCTION";
                                break;

                            case 0x04:
                                ret += " DISBLED EXTINCTION";
                                val[s] += " DISBLED EXTINCTION";
                                break;

                            case 0x05:
                                ret += " AUTO DISBLED EXTINCTION";
                                val[s] += " AUTO DISBLED EXTINCTION";
                                break;

                            case 0x06:
                                ret += " MANUAL DISBLED EXTINCTION";
                                val[s] += " MANUAL DISBLED EXTINCTION";
                                break;
                        }
                    }
                    else if (postfix[i].itype >= 0x20)
                    {
                        // Any type from 0x20 up that no branch above matched is read as a point or
                        // module channel. module2 is the high byte and point2 the low byte of
                        // ivalue, and the shift lines below compute the same two bytes again.
                        byte module2 = (byte)(postfix[i].ivalue / 256);// nac/diam/rele/opt
                        byte point2 = (byte)(postfix[i].ivalue % 256);//point/mod nac/diam/rele/opt

                        point2 = Convert.ToByte(postfix[i].ivalue & 0x00FF);
                        module2 = Convert.ToByte((postfix[i].ivalue >> 8) & 0x00FF);

                        // Loop points show the point as stored and the loop plus one. The pushed
                        // text has two spaces before LOOP, so 0x000C gives "POINT 12  LOOP 1".
                        if (module2 < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                        {
                            ret = "POINT ";
                            val[++s] = "POINT ";
                            ret += Convert.ToString(point2);
                            val[s] += point2 + " ";
                            ret += " LOOP " + Convert.ToString(module2 + 1);
                            val[s] += " LOOP " + Convert.ToString(module2 + 1);
                        }
                        else if ((module2 >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (module2 < AnchiseFunction.BLOCK_PSU_MODULE_BASE))
                        {
                            // Channels count from one inside their module: module2 two above
                            // BLOCK_NAC_MODULE_BASE with point2 0 gives "NAC MODULE 3 NAC 1".
                            ret = "NAC MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                            val[++s] = "NAC MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1);
                            ret += " NAC " + Convert.ToString(point2 + 1);
                            val[s] += " NAC " + Convert.ToString(point2 + 1);
                        }
                        else if ((module2 >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (module2 < AnchiseFunction.BLOCK_RELE_MODULE_BASE))
                        {
                            ret = "PSU MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                            val[++s] = "PSU MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1);
                            ret += " PSU " + Convert.ToString(point2 + 1);
                            val[s] += " PSU " + Convert.ToString(point2 + 1);
                        }
                        else if ((module2 >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (module2 < AnchiseFunction.BLOCK_LED_MODULE_BASE))
                        {
                            ret = "RELE MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                            val[++s] = "RELE MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1);
                            ret += " RELE " + Convert.ToString(point2 + 1);
                            val[s] += " RELE " + Convert.ToString(point2 + 1);
                        }
                        else if ((module2 >= AnchiseFunction.BLOCK_LED_MODULE_BASE) && (module2 < AnchiseFunction.BLOCK_16_IO_MODULE_BASE))
                        {
                            ret = "LED MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                            val[++s] = "LED MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1);
                            ret += " LED " + Convert.ToString(point2 + 1);
                            val[s] += " LED " + Convert.ToString(point2 + 1);
                        }
                        else if (module2 >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
                        {
                            ret = "16IO MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                            val[++s] = "16IO MODULE " + Convert.ToString(module2 - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1);
                            ret += " IO " + Convert.ToString(point2 + 1);
                            val[s] += " IO " + Convert.ToString(point2 + 1);
                        }
                        // The exact type adds the state word; unlisted codes keep only the device
                        // text.
                        switch (postfix[i].itype)
                        {
                            case EQU_TYPE_POINT_ACTIVE:
                                ret += " ACTIVE";
                                val[s] += " ACTIVE";
                                break;
                            case EQU_TYPE_POINT_PRE_ACTIVE:
                                ret += " PRE ACTIVE";
                                val[s] += " PRE ACTIVE";
                                break;
                            case EQU_TYPE_POINT_ALERT:
                                ret += " ALERT";
                                val[s] += " ALERT";
                                break;
                            case EQU_TYPE_POINT_DISABLE:
                                ret += " DISABLE";
                                val[s] += " DISABLE";
                                break;
                            case EQU_TYPE_POINT_FAULT:
                                ret += " FAULT";
                                val[s] += " FAULT";
                                break;
                        }
                    }
                    else
                    {
                        // A type below 0x20 that no branch above matched pushes its raw ivalue as
                        // decimal text.
                        val[++s] = postfix[i].ivalue.ToString();
                    }
                }
                else
                {
                    // val2 takes the top entry as the right operand, and val1 takes the entry
                    // beneath it as the left.
                    string val1 = "", val2 = "", res = "";
                    // With fewer than two entries, the operator name is appended to the top entry
                    // first. An ivalue outside Operatori throws there, and the method returns
                    // "ERROR".
                    if (s < 2)
                    {
                        try
                        {
                            if (i >= 0)
                                val[s] += " " + Operatori[postfix[i].ivalue];
                        }
                        catch (Exception)
                        {
                            return "ERROR";
                        }
                    }
                    // Pops happen only while entries remain, so a missing side is empty text.
                    if (s > 0)
                        val2 = val[s--];
                    if (s > 0)
                        val1 = val[s--];

                    // Operatori is indexed here outside any try, so an out-of-range ivalue throws
                    // to the caller. Entries "ZONE 1 ALARM" and "ZONE 2 ALARM" give " ( ZONE 1
                    // ALARM name ZONE 2 ALARM ) ".
                    res = " ( " + val1 + " " + Operatori[postfix[i].ivalue] + " " + val2 + " ) ";

                    // The wrapped text is pushed back, so a later operator nests it whole inside
                    // its own brackets.
                    val[++s] = res;
                }
                i++;
                // i counts items read, not stack depth, so this cap limits the input to 255 items.
                if (i == 255)
                {
                    //qualche errore...
                    //operazioni non chiuse con (ivalue=65535) o 255
                    //potrebbero comparire strani errori
                    break;
                }//emergency out
            }
            // Both branches give val[1], the bottom of the stack. With one entry left that is the
            // whole expression; with more, later entries are dropped.
            return (s != 1) ? val[1] : val[s];
        }

        /// <summary>
        /// Rebuilds the item order into prefix-like order with bracket items, not a string.
        /// Operands are appended to l, and each operator is inserted just before its right operand. A
        /// "(" item (0xFF, 1) is then put before its left operand and a ")" item (0xFF, 0) appended,
        /// so every operator wraps its two operands. Returns false only when an operator arrives
        /// with fewer than two slots to step back over; otherwise true, even if the loop hit its
        /// length cap.
        /// </summary>
        public bool to_infix(AnchiseGeneral.t_equation_item[] postfix, ref AnchiseGeneral.t_equation_item[] infix)
        {
            // l collects the output items and is what finally fills infix.
            List<AnchiseGeneral.t_equation_item> l = new List<AnchiseGeneral.t_equation_item>();
            int i = 0, j = 0;
            string[] val = new string[256];
            int level;

            for (int c = 0; c < 100; c++)
                val[c] = "";

            // infix is reset to end markers first, so a list with nothing to copy comes back
            // empty. Only the first 100 slots are reset.
            for (int c = 0; c < 100; c++)
            {
                infix[c].itype = 255;
                infix[c].ivalue = 65535;
            }

            level = 0;
            while ((postfix[j].itype != 255) || (postfix[j].ivalue != 65535))
            {
                // Operands go to the end of l. i moves two slots per operand, and an operator
                // moves it back three and then forward three, so i stays twice the number of
                // operands read.
                if (postfix[j].itype != EQU_TYPE_OPERATOR)
                {
                    l.Add(postfix[j]);
                    infix[i].itype = postfix[j].itype;
                    infix[i].ivalue = postfix[j].ivalue;
                    i += 2;
                    level++;
                }
                else
                {
                    // i below 3 means fewer than two operands have been read. false is returned,
                    // and infix holds the reset markers plus any operand already written at slot
                    // 0.
                    i -= 3;
                    if (i < 0)
                    {
                        return false;
                    }
                    //valore
                    infix[i].itype = postfix[j].itype;
                    // These writes into infix are scratch; they are replaced by the copy from l
                    // whenever l holds any item.
                    infix[i].ivalue = postfix[j].ivalue;

                    // tmp and tmp1 are the bracket items: both use the operator type, with
                    // OP_LPAREN and OP_RPAREN as their values.
                    AnchiseGeneral.t_equation_item tmp = default(AnchiseGeneral.t_equation_item), tmp1 = default(AnchiseGeneral.t_equation_item);
                    tmp.itype = EQU_TYPE_OPERATOR;
                    tmp1.itype = EQU_TYPE_OPERATOR;
                    tmp.ivalue = OP_LPAREN;
                    tmp1.ivalue = OP_RPAREN;
                    // The operator goes before the most recent operand. With
                    // only one entry in l, that means index 0.
                    int start2 = OperandStart(l, l.Count - 1);
                    // start1 is where the left operand begins, found by scanning back from just
                    // before the right one. With l = [A, B] and operator op, start2 is 1 and
                    // start1 is 0, giving [(, A, op, B, )].
                    int start1 = (start2 > 0) ? OperandStart(l, start2 - 1) : 0;
                    // start1 is always at or before start2, so inserting the operator first does
                    // not shift the spot where "(" goes.
                    l.Insert(start2, postfix[j]);
                    // Each operator adds one "(" before its left operand and one ")" at the end,
                    // so the brackets follow the nesting in the source.
                    l.Insert(start1, tmp); l.Insert(l.Count, tmp1);
                    i += 3;
                    level = 0;
                }
                j++;
                if (j == 100) //se si supera la massima lunghezza dello stack fermati
                {
                    break;
                }//emergency out
            }
            // When l holds anything, the loop's scratch writes are wiped and infix is refilled
            // from l in order. l is empty only when the first item is the end marker, and then
            // infix stays all end markers.
            if (l.Count > 0)
            {
                for (int c = 0; c < 100; c++)
                {
                    infix[c].itype = 255;
                    infix[c].ivalue = 65535;
                }
                i = 0;
                // Slots after the last copied item keep the end marker, which tells the next
                // reader where the list stops.
                foreach (AnchiseGeneral.t_equation_item o in l)
                {
                    infix[i].itype = o.itype;
                    infix[i].ivalue = o.ivalue;
                    i++;
                }
            }

            return true;

        }

        /// <summary>
        /// Finds where the operand that ends at index end begins by scanning back. ")" raises depth
        /// and "(" lowers it, and the first index where depth is zero or less is returned, so a
        /// plain item returns its own index. For [(, A, op, B, ), C] and end 4, depth rises to 1 at
        /// ")" and drops to 0 at index 0. If the brackets never balance, 0 is returned.
        /// </summary>
        private static int OperandStart(List<AnchiseGeneral.t_equation_item> l, int end)
        {
            int depth = 0;
            for (int k = end; k >= 0; k--)
            {
                if ((l[k].itype == EQU_TYPE_OPERATOR) && (l[k].ivalue == OP_RPAREN))
                    depth++;
                else if ((l[k].itype == EQU_TYPE_OPERATOR) && (l[k].ivalue == OP_LPAREN))
                    depth--;
                if (depth <= 0)
                    return k;
            }
            return 0;
        }

        private void AddParentesi(ref AnchiseGeneral.t_equation_item[] postfix)
        {
            AnchiseGeneral.t_equation_item[] tmp = new AnchiseGeneral.t_equation_item[100];
            for (int c = 0; c < 100; c++)
            {
                if ((postfix[c].itype != 255) && (postfix[c].ivalue != 65535))
                {
                }
            }
        }
    }
}
