/*
 * Edits logic equations that are kept twice: as a flat byte buffer, EquationPrg, and as structured
 * items under _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS. In the buffer, each equation
 * takes SingleEquation_SIZE bytes: a 20-byte name, then 4-byte items from offset 20 (type byte,
 * then value low byte at +2 and high byte at +3), input groups at offsets 420–421 and a status
 * byte at 424. AggiungiToEquation builds one operand item from the selected operand button and the
 * combos, writes it to both stores and appends its text to the editor. StructToFormEquation loads
 * an equation back into the controls. to_postfixSmart reorders infix items into postfix with an
 * operator stack. The click handlers open the group and action dialogs through _Main.pubCommnLine
 * and refresh the display afterwards.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucEquationIAS : UserControl
    {

        #region "dichiarazioni"

        /// <summary>
        /// Both arrays must hold at least 100 entries, because postfix is reset over 100 slots. The
        /// infix list ends at the first item whose itype is 255 and whose ivalue is 65535; one of
        /// the two alone does not end it. Operands are copied straight through in order. Operators
        /// pass through a stack and are written out by priority from oplist. Parentheses are never
        /// written to postfix. Any exception is caught and shown as a message, and postfix keeps
        /// what was written before the failure.
        /// </summary>
        public void to_postfixSmart(ref AnchiseGeneral.t_equation_item[] infix, ref AnchiseGeneral.t_equation_item[] postfix)
        {
            try
            {
                ushort[] itype = new ushort[100];
                // This is the operator stack. Pushes pre-increment, so slot 0 is never used, and
                // nstack is both the count and the index of the top; nstack == 0 means the stack
                // is empty.
                ushort[] number = new ushort[100];
                int nstack = 0;
                int i = 0;
                int j = 0;

                // The whole output is filled with the 255/65535 terminator, so the slots after the
                // last written item read as the end of the equation.
                for (int k = 0; k < 100; k++)
                {
                    postfix[k].itype = 255;
                    postfix[k].ivalue = 65535;
                }
                while (infix[i].itype != 255 || (infix[i].ivalue != 65535))
                {
                    if (infix[i].itype != EQU_TYPE_OPERATOR)
                    {
                        postfix[j].itype = infix[i].itype;
                        postfix[j].ivalue = infix[i].ivalue;
                        j++;
                    }
                    else
                    {
                        // Example: with '+' on top and '*' arriving, if oplist ranks '*' higher,
                        // then '*' is pushed. a+b*c then comes out as a b c * +.
                        if (nstack == 0 || oplist[infix[i].ivalue] > oplist[number[nstack]] || number[nstack] == OP_LPAREN) number[++nstack] = infix[i].ivalue; //if stack empty or has higher priority op is admitted
                        else
                        {
                            int bracket = 0;

                            // Pops while the top ranks the same as or higher than the incoming
                            // operator, so equal priorities leave left to right (a-b-c gives a b -
                            // c -). It stops at an unmatched left parenthesis, which stays on the
                            // stack. The bracket counter keeps popping across a nested pair of
                            // parentheses that are already on the stack.
                            while (nstack > 0 && (oplist[number[nstack]] >= oplist[infix[i].ivalue] || bracket != 0) && (bracket != 0 || number[nstack] != OP_LPAREN))//check priority
                            {
                                // Parentheses met while popping only adjust the counter and are
                                // dropped, not written out.
                                if (number[nstack] == OP_RPAREN) bracket++;
                                else if (number[nstack] == OP_LPAREN) bracket--;
                                else
                                {
                                    postfix[j].itype = EQU_TYPE_OPERATOR;
                                    postfix[j].ivalue = number[nstack];
                                    j++;
                                }
                                nstack--;
                            }
                            // The incoming operator is always pushed after popping, parentheses
                            // included.
                            number[++nstack] = infix[i].ivalue;
                        }
                    }
                    i++;
                }
                // When the input ends, what is left on the stack is written out top first,
                // skipping any parenthesis.
                while (nstack > 0)
                {
                    if (number[nstack] != OP_LPAREN && number[nstack] != OP_RPAREN)
                    {
                        postfix[j].itype = EQU_TYPE_OPERATOR;
                        postfix[j].ivalue = number[nstack];
                        j++;
                    }
                    nstack--;
                }
            }

            catch (Exception)
            {
                // The text comes from the global string table by numeric ids.
                MessageBox.Show(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali ,159, true));
            }
        }

        /// <summary>
        /// Appends one operand to the first free slot of equation CurrentEquation. The operand kind
        /// is the button in pnlOperandi whose BackColor is Crimson, which serves as the selection
        /// mark. It returns without a change when no button is marked, a module kind has no common
        /// line chosen, a needed number is empty, or the equation already has 100 items.
        /// </summary>
        private void AggiungiToEquation(int CurrentEquation)
        {
            // Pre becomes the item's type byte, and valore becomes its 16-bit value.
            byte Pre = 0;
            ushort valore = 0;
            Button selectedObj = null;

            foreach (Control objControl in pnlOperandi.Controls)
            {
                if (objControl is Button)
                    if (objControl.BackColor == Color.Crimson)
                    {
                        selectedObj = (Button)objControl;
                        break;
                    }
            }
            if (selectedObj == null) return;
            //************* Operando  Pre  *************       

            switch (selectedObj.Tag.ToString())
            {
                case "GROUP":
                    Pre |= EQU_TYPE_GROUP;
                    break;
                case "ZONE":
                    Pre |= EQU_TYPE_ZONE;
                    break;
                case "POINT":
                    Pre |= EQU_TYPE_POINT;
                    break;

                case "PANEL":
                    Pre |= EQU_TYPE_PANEL_SIGNAL;
                    break;
                case "TIMER":
                    Pre |= EQU_TYPE_TIMER;
                    break;

                case "NUMBER":
                    Pre |= EQU_TYPE_NUMBER;
                    break;

                case "EQUATION":
                    Pre |= EQU_TYPE_EQUATION;
                    break;

                case "FESTIVE":
                    Pre |= 0xF4;
                    break;

                // NAC, PSU, RELE, LED and 16IO all use the point type. They differ only in how the
                // common line and the value are worked out below.
                case "NAC":
                    Pre |= EQU_TYPE_POINT;
                    break;

                case "PSU":
                    Pre |= EQU_TYPE_POINT;
                    break;
                case "RELE":
                    Pre |= EQU_TYPE_POINT;
                    break;
                case "LED":
                    Pre |= EQU_TYPE_POINT;
                    break;
                case "16IO":
                    Pre |= EQU_TYPE_POINT;
                    break;

                case "EXT":
                    Pre |= EQU_TYPE_EXTINGUISH_SIGNAL;
                    break;

                case "DIALER":
                    Pre |= EQU_TYPE_DIALLER_SIGNAL;
                    break;
                case "PERIODT":
                    Pre |= EQU_TYPE_PERIODIC_TIMER;
                    break;
                case "FFT":
                    // For FFT, the whole type byte comes from cmbValore.
                    Pre |= System.Convert.ToByte(cmbValore.SelectedValue);
                    break;
            }

            // PANNELLO 0XF0
            //ZONA 0X10
            //GRUPPO 0X00
            //PUNTO 0X20
            //TIMER 0XF1

            if (Pre < 0xF0)
            {
                // Types below 0xF0 carry a sub-type in their low bits, ORed in from cmbValore. For
                // example, a base of 0x20 with combo value 3 gives 0x23.
                if (selectedObj.Tag.ToString() == "16IO")
                {
                    if (System.Convert.ToByte(cmbValore.SelectedValue.ToString()) > 1)
                        Pre |= System.Convert.ToByte(cmbValore.SelectedValue.ToString());
                    else
                        Pre |= System.Convert.ToByte(cmbValore.SelectedValue.ToString());
                }
                else
                {
                    Pre |= System.Convert.ToByte(cmbValore.SelectedValue.ToString());
                }

            }

            // Panel and dialler signals take their value directly from cmbValore and skip the
            // common-line and number logic.
            if (Pre == EQU_TYPE_PANEL_SIGNAL) valore = System.Convert.ToByte(cmbValore.SelectedValue.ToString());
            else if (Pre == EQU_TYPE_DIALLER_SIGNAL) valore = System.Convert.ToByte(cmbValore.SelectedValue.ToString());
            else
            {
                // -1 means no common line applies. Only the module kinds listed below set it.
                int CommonLine = -1;
                byte tipo = 0;

                // These kinds need a common line. If cmbCommonLine has no value, nothing is added.
                if (selectedObj.Tag.ToString() == "POINT"
                    || selectedObj.Tag.ToString() == "NAC"
                    || selectedObj.Tag.ToString() == "PSU"
                    || selectedObj.Tag.ToString() == "RELE"
                    || selectedObj.Tag.ToString() == "LED"
                    || selectedObj.Tag.ToString() == "16IO"
                    || selectedObj.Tag.ToString() == "EXT"
                    || selectedObj.Tag.ToString() == "FFT"
                    )
                {
                    // Commonline
                    if (cmbCommonLine.SelectedValue == null) return;

                    if (selectedObj.Tag.ToString() == "POINT")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                    }
                    else if (selectedObj.Tag.ToString() == "NAC")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                        tipo = System.Convert.ToByte(CommonLine - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    }
                    else if (selectedObj.Tag.ToString() == "PSU")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                        tipo = System.Convert.ToByte(CommonLine - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                    }
                    else if (selectedObj.Tag.ToString() == "RELE")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                        tipo = System.Convert.ToByte(CommonLine - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    }
                    else if (selectedObj.Tag.ToString() == "LED")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                        tipo = System.Convert.ToByte(CommonLine - AnchiseFunction.BLOCK_LED_MODULE_BASE);
                    }
                    else if (selectedObj.Tag.ToString() == "16IO")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                        tipo = System.Convert.ToByte(CommonLine - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    }
                    else if (selectedObj.Tag.ToString() == "EXT")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                        tipo = System.Convert.ToByte(CommonLine);
                    }
                    else if (selectedObj.Tag.ToString() == "FFT")
                    {
                        CommonLine = System.Convert.ToByte(cmbCommonLine.SelectedValue);
                    }

                }


                if (txtNum.Text != "" || CommonLine >= 0)
                {
                    if (selectedObj.Tag.ToString() != "EXT")
                    {
                        if (CommonLine >= 0)
                        {
                            if (selectedObj.Tag.ToString() == "FFT")
                            {
                                // An FFT value is just the common line, with no number.
                                valore = System.Convert.ToByte(CommonLine);
                            }
                            else
                                if (CommonLine >= AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                            {
                                valore = (ushort)(System.Convert.ToByte(txtNum.Text) + CommonLine * 256);
                            }
                            else
                                if (CommonLine < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                                valore = (ushort)(System.Convert.ToByte(txtNum.Text) + CommonLine * 256);
                        }
                        else
                        {
                            // Kinds without a common line, such as group, zone, timer, number or
                            // equation, take the whole 16-bit value from txtNum (0–65535). If
                            // txtNum is empty, nothing is added.
                            if (txtNum.Text != "") valore = System.Convert.ToUInt16(txtNum.Text);
                            else return;
                        }
                    }
                    else
                    {
                        valore = (ushort)(CommonLine * 256);
                        valore |= System.Convert.ToByte(cmbValore.SelectedValue.ToString());
                    }
                }
                else return;

            }

            uint CurEqu = (uint)CurrentEquation;

            // Returns the index of the next free item. A result of 100 or more means the equation
            // is full.
            byte next = findnextfreeelement((ushort)CurEqu);
            if (next >= 100) return;
            // Byte address of the slot: the equation base plus 20 plus next*4. Example: equation
            // 3, slot 5 gives 3*SingleEquation_SIZE + 40. Byte +1 of the slot is not written here.
            CurEqu = CurEqu * SingleEquation_SIZE;
            EquationPrg[CurEqu + 20 + (uint)(next * 4)] = Pre;
            // The buffer and the structured item are updated together so the two stores keep the
            // same content.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[CurrentEquation].EquationItem[next].itype = Pre;

            // The value is stored little-endian: 527 becomes the bytes 15 and 2.
            EquationPrg[CurEqu + 20 + (uint)(next * 4) + 2] = (byte)(valore % 256);
            EquationPrg[CurEqu + 20 + (uint)(next * 4) + 3] = (byte)(valore / 256);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[CurrentEquation].EquationItem[next].ivalue = valore;

            //Ricostruisce la formula
            string strText = to_infixAddItem(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[CurrentEquation].EquationItem[next]);
            // Only the new item's text is appended, in black. The text already in the editor is
            // left as it is.
            AppendText(ref txtEquation, strText, Color.Black);
        }


        /// <summary>
        /// Counts the groups in a chain that starts at index id and follows NextGroup until it
        /// reaches 65535. A start of 65535 gives 0. The walk stops after 10000 steps, so a chain
        /// that loops back on itself still ends and gives at most 10000.
        /// </summary>
        public int CaricaNumGruppi(int id)
        {
            //Conta il numero di gruppi
            bool trovato = true;
            int puntatore = id;
            int contatore = 0;
            int nGruppi = 0;
            while (trovato)
            {
                if (puntatore != 65535)
                {
                    int idelemento = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[puntatore].GroupId;
                    nGruppi++;
                    puntatore = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupListIAS[puntatore].NextGroup;
                }
                else
                {
                    trovato = false;
                }
                contatore++;
                if (contatore >= 10000) trovato = false;

            }
            return nGruppi;
        }

        /// <summary>
        /// Fills the editor controls from one equation: the name, input groups and status from
        /// EquationPrg, then the items' status, groups, actions and times from the structured
        /// store. Any exception is swallowed, which can leave the controls partly filled.
        /// </summary>
        private void StructToFormEquation(byte equation)
        {

            try
            {

                int EquPosizione = equation * SingleEquation_SIZE;

                //Nome formula
                txtDescrizione.ResetText();
                string strText = "";
                // Builds the name one byte per character up to the first zero byte. The UTF-8
                // decode below then replaces this text.
                for (int i = 0; i < 20; i++)
                {
                    if (EquationPrg[EquPosizione + i] == 0)
                    {
                        break;
                    }
                    txtDescrizione.Text += System.Convert.ToChar(EquationPrg[EquPosizione + i]);
                }
                //ricostruisce la formula                
                Encoding utf8_enc = (Encoding)Encoding.GetEncoding("utf-8").Clone();

                // Param. fallback per la conversione
                utf8_enc.EncoderFallback = new EncoderReplacementFallback("");
                // Decodes the full 20-byte field and then cuts at the first NUL. A shorter name
                // ends at its terminator; a name that fills all 20 bytes has none.
                var str = utf8_enc.GetString(EquationPrg, EquPosizione, 20);
                if (str.Contains('\0')) str = str.Substring(0, str.IndexOf('\0'));

                txtDescrizione.Text = str;
                // Equations 0 and 1 are shown but cannot be edited; their editing controls are
                // disabled.
                if (equation > 1)
                {
                    txtDescrizione.Enabled = true;
                    pnlOperatori.Enabled = true;
                    pnlOperandi.Enabled = true;
                    btnAdd.Enabled = true;
                    btnCheck.Enabled = true;
                    btnClear.Enabled = true;
                    btnDel.Enabled = true;
                    btnAdd.Enabled = true;
                    btnCheck.Enabled = true;
                    btnClear.Enabled = true;
                    btnDel.Enabled = true;
                }
                else
                {
                    txtDescrizione.Enabled = false;
                    pnlOperatori.Enabled = false;
                    pnlOperandi.Enabled = false;
                    btnAdd.Enabled = false;
                    btnCheck.Enabled = false;
                    btnClear.Enabled = false;
                    btnDel.Enabled = false;
                    btnAdd.Enabled = false;
                    btnCheck.Enabled = false;
                    btnClear.Enabled = false;
                    btnDel.Enabled = false;
                }

                // Input groups are little-endian at offsets 420–421, and any value above 10000 is
                // shown as 0. Example: bytes 0x10 and 0x27 give 16 + 39*256 = 10000, which is
                // shown; 10001 would show as 0.
                if (EquationPrg[EquPosizione + 420] + EquationPrg[EquPosizione + 421] * 256 > 10000) txtInputGroups.Text = System.Convert.ToString(0);
                else txtInputGroups.Text = System.Convert.ToString(EquationPrg[EquPosizione + 420] + EquationPrg[EquPosizione + 421] * 256);

                // A status byte of 0 to 3 selects that combo entry; any other value clears the
                // selection. StatusToGroup from the structured store overrides this further down.
                if (EquationPrg[EquPosizione + 424] <= 3) cmbStatusGroup.SelectedIndex = EquationPrg[EquPosizione + 424];
                else cmbStatusGroup.SelectedIndex = -1;

                //Clear panel
                txtEquation.Text = "";

                //outline lstview
                var item = lswEquation.Items[equation];
                // The list icon moves to 2 when the equation has items, but the end of the method
                // sets it to 0. The earlier values only remain if an exception stops the method
                // first.
                item.ImageIndex = 1;

                //======== dichiarazioni di struttura per la copia dell'equazione =========
                AnchiseGeneral.t_equation_item[] infixEquation;
                // ------------------------------------------------------------------------

                infixEquation = new AnchiseGeneral.t_equation_item[100];
                for (int i = 0; i < 100; i++)
                {
                    infixEquation[i].itype = 0xFF;
                    infixEquation[i].ivalue = 0xFFFF;
                }
                for (int i = 0; i < 100; i++)
                {
                    infixEquation[i].itype = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].EquationItem[i].itype;
                    infixEquation[i].ivalue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].EquationItem[i].ivalue;
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].EquationItem[0].itype != 0xFF && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].EquationItem[0].ivalue != 0xFFFF)
                {
                    item.ImageIndex = 2;
                }
                // Walks the buffer items, at most 100, and stops at the first slot whose type byte
                // and value high byte are both 0xFF.
                for (int i = 0; i < 100; i++)
                {
                    if (EquationPrg[EquPosizione + 20 + i * 4] == 0xFF && EquationPrg[EquPosizione + 20 + i * 4 + 3] == 0xFF)
                    {
                        break;
                    }
                    else
                    {
                        item.ImageIndex = 2;
                        strText += ConvertToText((uint)(EquPosizione + 20 + (i * 4)));
                    }
                } // fine for(int i=0;i<100;i++) 

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].StatusToGroup > 3)
                    cmbStatusGroup.SelectedIndex = -1;
                else
                    cmbStatusGroup.SelectedIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].StatusToGroup;
                // When this user-level check passes, the raw InputGroups number is shown in the
                // text box. Otherwise the text box is hidden and btnViewInG sums up the group
                // chain instead.
                if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                {
                    //normale codice
                    txtInputGroups.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].InputGroups);
                    btnViewInG.SendToBack();
                }
                else
                {
                    //Se utente default visualizza il button del gruppi
                    //nasconde la textbox
                    txtInputGroups.Visible = false;

                    //Cambia immagine del button
                    btnViewInG.Visible = false;
                    // The button is hidden and shown again and brought to the front so it covers
                    // the hidden text box.
                    btnViewInG.Visible = true;
                    btnViewInG.BringToFront();
                    // Shows the chain length: 0 gives image 0 on crimson, 1 gives image 1 on
                    // green, more than 1 gives image 2 on green.
                    int nNumGru = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].InputGroups);

                    if (nNumGru == 0)
                    {
                        btnViewInG.ImageIndex = 0;
                        btnViewInG.BackColor = Color.Crimson;
                    }
                    else if (nNumGru == 1)
                    {
                        btnViewInG.ImageIndex = 1;
                        btnViewInG.BackColor = Color.Green;
                    }
                    else if (nNumGru > 0)
                    {
                        btnViewInG.ImageIndex = 2;
                        btnViewInG.BackColor = Color.Green;
                    }
                    btnViewInG.Refresh();
                }
                //============= popola comboAzioni ===========
                cmbActionID_ON.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].OnActionId);
                // Action ids are matched against the combo values as strings.
                cmbActionID_OFF.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].OffActionId);

                txtValidationTime.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].ValidationTime);
                txtSustainTime.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[equation].SustainTime);


                item.ImageIndex = 0;
                // The label shows a 1-based equation number.
                lblN.Text = System.Convert.ToString(equation + 1);


            }
            catch (Exception) { }



        }

        /// <summary>
        /// Moves the caret to the end and sets the colour for the appended text only. ForeColor is
        /// then restored so later typing is not tinted.
        /// </summary>
        public static void AppendText(ref RichTextBox box, string text, Color color)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(text);
            box.SelectionColor = box.ForeColor;
        }



        /// <summary>
        /// OPERANDI E OPERATORI
        /// </summary>

        private void btnEditName_Click(object sender, EventArgs e)
        {
            this.txtDescrizione.Focus();
        }

        /// <summary>
        /// oldRow == -1 means no equation is selected. The pubCommnLine fields are reset before the
        /// group dialog opens, and the dialog starts from the current head of the InputGroups
        /// chain.
        /// </summary>
        private void btnGroupIn_Click(object sender, EventArgs e)
        {
            if (oldRow == -1) return;
            int oldProps = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[oldRow].InputGroups;
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = 0;
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = oldRow;
            _Main.pubCommnLine.tipo = (int)AnchiseGeneral.PubCommonLine.tipoc.NESSUNO;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;
            // The common-line index passed to the dialog is always 0.
            int NodA = 0;
            FormGroupList formG = new FormGroupList(ref _Ram_Globale, _DatiGlobali, oldProps,0, _Main, (int)GROUP_TYPE.GT_INPUT_IAS);
            formG._A = _A;
            formG.indiceCommonline = NodA;
            formG.Location = new Point(txtInputGroups.Left, txtInputGroups.Top);
            formG.ShowDialog();

            txtInputGroups.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[oldRow].InputGroups.ToString();


            // If the stored chain head changed while the dialog was open, the status combo is set
            // to entry 3.
            if (oldProps != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[oldRow].InputGroups)
            {
                cmbStatusGroup.SelectedIndex = 3;
            }

            // Same display choice as when an equation is loaded: the raw number in the text box,
            // or the summary button with a count.
            if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                //normale codice
                txtInputGroups.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[oldRow].InputGroups);

                btnViewInG.SendToBack();
            }
            else
            {
                //Se utente default visualizza il button del gruppi
                //nasconde la textbox
                txtInputGroups.Visible = false;

                //Cambia immagine del button
                btnViewInG.Visible = false;
                btnViewInG.Visible = true;
                btnViewInG.BringToFront();
                int nNumGru = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[oldRow].InputGroups);

                if (nNumGru == 0)
                {
                    btnViewInG.ImageIndex = 0;
                    btnViewInG.BackColor = Color.Crimson;
                }
                else if (nNumGru == 1)
                {
                    btnViewInG.ImageIndex = 1;
                    btnViewInG.BackColor = Color.Green;
                }
                else if (nNumGru > 0)
                {
                    btnViewInG.ImageIndex = 2;
                    btnViewInG.BackColor = Color.Green;
                }
                btnViewInG.Refresh();
            }
               
           

        }

        /// <summary>
        /// The sender's Tag "_on" selects the ON action; any other tag selects the OFF action. The
        /// dialog opens on the id currently selected in that combo.
        /// </summary>
        private void btnActionID_Click(object sender, EventArgs e)
        {
            try
            {
                if (oldRow == -1) return;

                Button selObj = (Button)sender;
                string tipo = selObj.Tag.ToString();
                int IDAzAttuale = tipo == "_on" ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[oldRow].OnActionId : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[oldRow].OffActionId;

                _Main.pubCommnLine.cabinet = 0;
                _Main.pubCommnLine.loopModulo = 0;
                _Main.pubCommnLine.loopOnModulo = 0;
                _Main.pubCommnLine.indice = oldRow;
                _Main.pubCommnLine.tipo = (int)AnchiseGeneral.PubCommonLine.tipoc.NESSUNO;
                _Main.pubCommnLine.protocollo = 0;
                _Main.pubCommnLine.tipoDevice = 0;
                int IDazAtOn = -1, IDazAtOff = -1;
                // A failed conversion leaves -1 for that id and for the one after it.
                try
                {
                    IDazAtOn = System.Convert.ToInt32(cmbActionID_ON.SelectedValue);
                    IDazAtOff = System.Convert.ToInt32(cmbActionID_OFF.SelectedValue);
                }
                catch (Exception) { }
                int Azione = tipo == "_on" ? IDazAtOn :  IDazAtOff;

                FormDialogActionIAS formAction = new FormDialogActionIAS(ref _Ram_Globale, _A, _DatiGlobali, 0, Azione);

                formAction.ShowDialog();

                // Both lists are refilled and then reselected. The edited side takes
                // formAction.IndexAction, and the other side gets back the id saved before the
                // dialog opened.
                RiempiAzione(ref cmbActionID_ON);
                RiempiAzione(ref cmbActionID_OFF);

                if (tipo == "_on")
                {
                    cmbActionID_ON.SelectedValue = formAction.IndexAction;
                    cmbActionID_OFF.SelectedValue = IDazAtOff;
                }
                else
                {
                    cmbActionID_ON.SelectedValue = IDazAtOn;
                    cmbActionID_OFF.SelectedValue = formAction.IndexAction;
                }
            }
            catch (Exception) { }
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character code 8) get through; any other key is
            // swallowed.
            if (!Char.IsDigit(e.KeyChar))
            {
                if (e.KeyChar == 8)
                    e.Handled = false;
                else e.Handled = true;
            }
        }

        private void lswEquation_MouseUp(object sender, MouseEventArgs e)
        {
            pnlEquation.Focus();  //Per attivare il KeyEnter
        }
        #endregion
        #region WindowsFormDesigner


        #endregion
    }
}
