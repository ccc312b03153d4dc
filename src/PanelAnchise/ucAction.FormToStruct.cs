/*
 * Copies the action editor's controls back into one action record of the in-memory configuration
 * and refreshes that row's icon and caption in listAction. The record is entry Action[oldRow] of
 * repeater IndexRepeater in the action list of node _A[1] in cluster _A[0] of _Ram_Globale.
 * FormToStruct first writes the fields every action has (label, What, panel, cluster), then
 * switches on the What combo value to decide how Where.Block, Where.Idx, How and For are filled.
 * For targets picked by block name it calls SetIndexBlock, which turns the combo's line value and
 * block name into the block code and index pair stored in Where. All conversions run inside one
 * try block, so a failing conversion shows its message and leaves the fields written before it in
 * place.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class   ucAction
    {
        /// <summary>
        /// oldRow is both the index into the Action array and a listAction row, so it must be valid
        /// for both or the first indexing throws into the catch. Fields whose combo has no
        /// selection mostly keep their previous values rather than being cleared.
        /// </summary>
        public void FormToStruct(int oldRow)
        {
            // This single try covers the whole method. Any exception from indexing or Convert ends
            // the save with a message box and keeps whatever was written up to that point.
            try
            {

                // Label is saved first because the list caption below is built from the stored
                // value.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].Label = txtLabel.Text;

                // What is written before the icon is chosen below, so the icon reflects the new
                // value. With no selection the stored What is kept.
                if (cmbWhat.SelectedValue != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.What = Convert.ToByte(cmbWhat.SelectedValue.ToString());

                // Starts from the row at position oldRow, then prefers the row whose Tag converts
                // to oldRow, so the icon lands on the matching item even if positions and tags
                // differ. Convert.ToInt32 turns a null Tag into 0, so an untagged row matches
                // oldRow 0.
                ListViewItem selectedItem = listAction.Items[oldRow];
                foreach (ListViewItem item in listAction.Items)
                {
                    if (oldRow == Convert.ToInt32(item.Tag))
                    {
                        selectedItem = item;
                        break;
                    }
                }


                // A stored What of 255 gets image 3 and any other value gets image 1; for example,
                // What 4 shows image 1.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.What == 255)
                    selectedItem.ImageIndex = 3;
                else
                    selectedItem.ImageIndex = 1;

                listAction.Refresh();
                // The caption goes to the row at position oldRow and shows a one-based number:
                // label "Siren" at oldRow 4 becomes "Siren (5)".
                listAction.Items[oldRow].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].Label + " (" + Convert.ToString(oldRow + 1) + ")";
                int tmpC;
                byte indexTmpC;

                // Panel is written only when both the panel combo and the cluster combo have a
                // selection.
                if (cmbPanel.SelectedValue != null)
                {
                    tmpC = -1;
                    if (cmbCluster.SelectedValue != null)
                    {
                        // All three branches give the numeric byte value of the cluster selection,
                        // so tmpC ends in 0..255. A non-numeric or larger value throws into the
                        // catch.
                        if (cmbCluster.SelectedValue.ToString() == "0")
                        {
                            tmpC = 0;
                        }
                        else if (cmbCluster.SelectedValue.ToString() == "255")
                        {
                            tmpC = 255;
                        }
                        else
                        {
                            tmpC = Convert.ToByte(cmbCluster.SelectedValue);
                        }

                        // Panel values 0 and 255 are stored as they are. Any other value is taken
                        // as a node index in the chosen cluster, and that node's Hornet.Address is
                        // stored instead, so Panel then holds an address rather than a combo
                        // index. The result of indiceClusterFromCombo is used as the LanCluster
                        // index.
                        if (cmbPanel.SelectedValue.ToString() != "255" && cmbPanel.SelectedValue.ToString() != "0")
                        {
                            indexTmpC = indiceClusterFromCombo(Convert.ToByte(tmpC));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].Panel = _Ram_Globale.LanCluster[indexTmpC].Nodo[Convert.ToByte(cmbPanel.SelectedValue)].Hornet.Address;
                        }
                        else
                        {
                            // Here the selected 0 or 255 itself becomes Panel.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].Panel = Convert.ToByte(cmbPanel.SelectedValue);
                        }
                    }
                }

                // Cluster is written even when no panel is selected.
                if (cmbCluster.SelectedValue != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].Cluster = Convert.ToByte(cmbCluster.SelectedValue);


                // Both values start at 0. If no common line is selected, SetIndexBlock works on
                // value 0, and for blocks that set no index, such as POINT, Where.Idx is 0 unless
                // a start point overrides it.
                int commonlineIvalue = 0, indexCommonLine = 0;

                // The switch reads cmbWhat.SelectedValue without a null check, so with no What
                // selection it throws into the catch after the common fields are saved. Values
                // with no case, and cases 2, 3, 6, 7 and 8, save nothing beyond those common
                // fields.
                switch (cmbWhat.SelectedValue.ToString())
                {
                    case "0":

                        // Case 0 builds the target from block and line. SetIndexBlock turns the
                        // block name and the line value into the block code stored in Where.Block
                        // and the index stored in Where.Idx.
                        if (cmbBlock.SelectedValue != null)
                        {
                            // TryParse already leaves either the parsed number or 0 (when the text
                            // is not an integer) in commonlineIvalue, and the Convert then rereads
                            // the same text.
                            if (cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonlineIvalue))
                                    commonlineIvalue = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref indexCommonLine, ref commonlineIvalue, cmbBlock.SelectedValue.ToString());

                            // After SetIndexBlock this holds the block code, which must fit a byte
                            // or the catch is reached.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(commonlineIvalue);

                            // For EXT the computed module index is not stored here. Where.Idx
                            // instead comes from the start point below, or keeps its old value
                            // when no start point is selected.
                            if (cmbBlock.SelectedValue.ToString() != "EXT")
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(indexCommonLine);

                            // GROUP, ZONE, TIMER, EQUATION and DIALER keep the index from
                            // SetIndexBlock. For DIALER, saving also disables the line and start
                            // point combos.
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "EQUATION" || cmbBlock.SelectedValue.ToString() == "DIALER")
                            {
                                if (cmbBlock.SelectedValue.ToString() == "DIALER")
                                {
                                    cmbCommonLine.Enabled = false;
                                    cmbPuntoStart.Enabled = false;
                                }
                            }
                            else
                            {
                                // Other blocks take Where.Idx from the start point combo,
                                // overwriting the index computed above. BESS is excluded because
                                // SetIndexBlock has already added the start point into its index.
                                if (cmbPuntoStart.SelectedValue != null)
                                {
                                    if (cmbBlock.SelectedValue.ToString() != "BESS")
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                                }
                            }
                        }

                        // How stays unchanged when nothing is selected.
                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());

                        if (cmbFor.SelectedValue != null)
                        {
                            // The text "65535" in cmbFor is stored as For 65535. Any other
                            // selection stores the nudFor number instead, which must fit 0..65535.
                            if (cmbFor.SelectedValue.ToString() == "65535")
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;
                            else
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(nudFor.Value);
                        }


                        break;
                    // Cases 1, 10 and 11 only store the cmbActionSilence value as How.
                    case "1":
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbActionSilence.SelectedValue.ToString());
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        // Cases 4, 5, 9, 12 and 13 fill Where like case 0, but they always store
                        // SetIndexBlock's index first and have no DIALER or BESS handling. As a
                        // result, for BESS and EXT a selected start point replaces the computed
                        // index.
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonlineIvalue))
                                    commonlineIvalue = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref indexCommonLine, ref commonlineIvalue, cmbBlock.SelectedValue.ToString());

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(commonlineIvalue);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(indexCommonLine);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        // For is fixed at 65535 whether or not a block is selected.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;

                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());

                        break;
                    // Same as case 4 apart from the order of the How and For writes, which touch
                    // different fields.
                    case "5":
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonlineIvalue))
                                    commonlineIvalue = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref indexCommonLine, ref commonlineIvalue, cmbBlock.SelectedValue.ToString());

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(commonlineIvalue);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(indexCommonLine);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                                }
                            }
                        }

                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;

                        break;
                    case "6":
                        break;
                    case "7":
                        break;
                    case "8":
                        break;
                    case "9":
                        // Like case 4, but How is fixed at 0xFF instead of being read from cmbHow.
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonlineIvalue))
                                    commonlineIvalue = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref indexCommonLine, ref commonlineIvalue, cmbBlock.SelectedValue.ToString());

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(commonlineIvalue);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(indexCommonLine);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = 0xFF;

                        break;
                    case "10":
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbActionSilence.SelectedValue.ToString());
                        break;
                    case "11":
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbActionSilence.SelectedValue.ToString());
                        break;
                    // Like case 9: For 65535 and How 255 are both fixed.
                    case "12":
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonlineIvalue))
                                    commonlineIvalue = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref indexCommonLine, ref commonlineIvalue, cmbBlock.SelectedValue.ToString());

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(commonlineIvalue);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(indexCommonLine);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = 255;

                        break;
                    // Like case 4, with How taken from cmbHow when selected.
                    case "13":
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonlineIvalue))
                                    commonlineIvalue = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref indexCommonLine, ref commonlineIvalue, cmbBlock.SelectedValue.ToString());

                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(commonlineIvalue);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(indexCommonLine);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER" || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;

                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());

                        break;
                    // Cases 14 and 15 share one path. The cmbActionSilence value becomes
                    // Where.Block, and the meaning of Where.Idx and For depends on the node's
                    // MODELLO and on cmbFor.
                    case "14":
                    case "15":
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbActionSilence.SelectedValue.ToString());

                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());

                        // What is written again here from cmbWhat; the dialer branches below may
                        // then replace it with 14.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.What = Convert.ToByte(cmbWhat.SelectedValue.ToString());

                        if (cmbFor.SelectedValue != null)
                        {

                            // For PRAESIDIA and PRAESIDIA-ULTRA nodes, cmbFor holds a protocol
                            // name. For other models it holds a number, and the NumTel entry
                            // chosen by cmbActionSilence decides the encoding.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {

                                switch (cmbFor.SelectedValue.ToString())
                                {
                                    // The event code must start with four decimal digits, each
                                    // stored as one byte. Digits one and two go to Where.Idx as
                                    // high and low byte, and digits three and four go to For:
                                    // "1302" gives Idx 1*256+3 = 259 and For 0*256+2 = 2. Fewer
                                    // characters or a non-digit throws into the catch.
                                    case "CONTACTID":
                                        if (cmbEventCode.SelectedValue != null)
                                        {
                                            string value = cmbEventCode.SelectedValue.ToString();
                                            byte inc, inc2;


                                            inc = Convert.ToByte(value.Substring(0, 1));
                                            inc2 = Convert.ToByte(value.Substring(1, 1));

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = (ushort)(inc * 256 + inc2);

                                            inc = Convert.ToByte(value.Substring(2, 1));
                                            inc2 = Convert.ToByte(value.Substring(3, 1));

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = (ushort)(inc * 256 + inc2);
                                        }
                                        break;
                                    // The first two characters are stored by their ASCII codes as
                                    // the high and low byte of Where.Idx, and For is set to 0:
                                    // "BA" gives 66*256+65 = 16961. Any protocol name other than
                                    // these two stores nothing here.
                                    case "SIA-IP":

                                        if (cmbEventCode.SelectedValue != null)
                                        {
                                            string value = cmbEventCode.SelectedValue.ToString();
                                            byte[] inc, inc2;


                                            inc = System.Text.Encoding.ASCII.GetBytes(value.Substring(0, 1));
                                            inc2 = System.Text.Encoding.ASCII.GetBytes(value.Substring(1, 1));

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = (ushort)(inc[0] * 256 + inc2[0]);

                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 0;
                                        }

                                        break;

                                }
                            }
                            else
                            {
                                // cmbActionSilence must parse as a byte to serve as the NumTel
                                // index; if it does not, nothing is stored. Tipo values other than
                                // 0 to 3 also store nothing.
                                if (cmbActionSilence.SelectedValue != null)
                                {
                                    byte numeAux = 0;
                                    if (byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out numeAux))
                                    {

                                        // Tipo 1 uses the same four-digit encoding as CONTACTID
                                        // above and keeps What as selected.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[numeAux].Tipo == 1)
                                        {
                                            if (cmbEventCode.SelectedValue != null)
                                            {
                                                string value = cmbEventCode.SelectedValue.ToString();
                                                byte inc, inc2;
                                                inc = Convert.ToByte(value.Substring(0, 1));
                                                inc2 = Convert.ToByte(value.Substring(1, 1));
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = (ushort)(inc * 256 + inc2);
                                                inc = Convert.ToByte(value.Substring(2, 1));
                                                inc2 = Convert.ToByte(value.Substring(3, 1));
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = (ushort)(inc * 256 + inc2);
                                            }
                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[numeAux].Tipo == 0)
                                        {
                                            // Tipo 0 forces What to 14, so a case 15 action is
                                            // saved as 14, and then uses the two-character ASCII
                                            // encoding of SIA-IP.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.What = 14;

                                            if (cmbEventCode.SelectedValue != null)
                                            {
                                                string value = cmbEventCode.SelectedValue.ToString();
                                                byte[] inc, inc2;


                                                inc = System.Text.Encoding.ASCII.GetBytes(value.Substring(0, 1));
                                                inc2 = System.Text.Encoding.ASCII.GetBytes(value.Substring(1, 1));

                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = (ushort)(inc[0] * 256 + inc2[0]);

                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 0;
                                            }

                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[numeAux].Tipo == 2)
                                        {
                                            // Tipo 2 forces What to 14, puts the cmbFor number in
                                            // the high byte of Where.Idx with 255 in the low byte,
                                            // and sets For to 65535: cmbFor "3" gives 3*256+255 =
                                            // 1023.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.What = 14;
                                            if (cmbFor.SelectedValue != null)
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = (ushort)(Convert.ToByte(cmbFor.SelectedValue.ToString()) * 256 + 255);
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;
                                            }

                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[numeAux].Tipo == 3)
                                        {
                                            // Tipo 3 forces What to 14, sets Where.Idx to 65535,
                                            // and puts the cmbFor number in the low byte of For
                                            // under a high byte of 255: cmbFor "3" gives 65280+3 =
                                            // 65283.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.What = 14;
                                            if (cmbFor.SelectedValue != null)
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = 255 * 256 + 255;
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = (ushort)(65280 + Convert.ToByte(cmbFor.SelectedValue.ToString()));
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    // Case 16 clears Block and How and stores the cmbActionSilence value as
                    // Where.Idx. Convert.ToByte turns a null selection into 0, and a value above
                    // 255 throws.
                    case "16":
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToByte(cmbActionSilence.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;
                        break;

                    // Case 17 is case 16 except that How is then replaced by cmbHow when it has a
                    // selection; otherwise How stays 0.
                    case "17":

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Block = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToByte(cmbActionSilence.SelectedValue);

                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[oldRow].ActionElement.For = 65535;

                        break;

                }
            }
            catch (Exception ex)
            {
                // Errors are shown but not rethrown, so the caller cannot tell a partial save from
                // a full one.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Translates a block name and the selected line value into the pair written to Where: on
        /// return commonlineIvalue holds the block code and indexCommonLine the index inside that
        /// block. Names it does not know leave both unchanged, so the raw line value becomes the
        /// block code and the index stays as the caller set it.
        /// </summary>
        private void SetIndexBlock(ref int indexCommonLine, ref int commonlineIvalue, string Block)
        {
            // GROUP, ZONE and DIALER use the line value as a 16-bit index under a fixed block
            // code. TIMER and EQUATION do the same, but the value must fit a byte.
            if (Block == "GROUP")
            {
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
            }
            else if (Block == "ZONE")
            {
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
            }
            else if (Block == "TIMER")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
            }
            else if (Block == "EQUATION")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
            }
            else if (Block == "POINT")
            {
                // POINT keeps the line value as the block code after checking that it fits a byte,
                // and sets no index.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
            }
            else if (Block == "NAC")
            {
                // NAC, PSU, RELE, 16IO and EXT keep the line value as the block code and store its
                // distance from the module's base as the index: a value of base plus 2 gives index
                // 2. A value below the base makes Convert.ToByte throw.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            }
            else if (Block == "PSU")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
            }
            else if (Block == "RELE")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            }
            else if (Block == "16IO")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
            }
            else if (Block == "EXT")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_Extinguish_MODULE_BASE);
            }
            else if (Block == "DIALER")
            {
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_DIALLER;
            }
            else if (Block == "LINE")
            {
                // LINE, TERMINALI, IO and RELE-M compute the index the same way but then replace
                // the block code with the base constant itself, so all lines of one kind share a
                // single block code. IO measures from BLOCK_NAC_MODULE_BASE and RELE-M from
                // BLOCK_RELE_MODULE_BASE.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_L_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
            }
            else if (Block == "TERMINALI")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_T_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
            }
            else if (Block == "IO")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            }
            else if (Block == "RELE-M")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            }
            else if (Block == "BESS")
            {
                // BESS multiplies the distance from BLOCK_BESS by 20 and adds the start point read
                // straight from cmbPuntoStart: distance 1 with start point 5 gives index 1*20+5 =
                // 25. The block code becomes BLOCK_BESS, and a value below BLOCK_BESS throws.
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_BESS);
                int tmpB = indexCommonLine * 20;//valore per console può essere 0 20 o 40
                if (cmbPuntoStart.SelectedValue != null) tmpB += Convert.ToByte(cmbPuntoStart.SelectedValue.ToString());
                indexCommonLine = tmpB;
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_BESS);
            }
        }
    }
}
