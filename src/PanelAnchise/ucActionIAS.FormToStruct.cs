/*
 * Copies the action editor's control values into one ActionIAS record of the global _Ram_Globale
 * tree, the entry at LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow], and refreshes that row in
 * listAction. FormToStruct first stores the label, the action code (What), the row's icon and
 * caption, and the panel and cluster targets. It then switches on cmbWhat's value, and that action
 * code decides which combos fill ActionElement's Where.Block, Where.Idx, How and For. The location
 * cases call SetIndexBlock, which turns a block kind plus a common-line number into a block code
 * and index pair through two ref integers. Every step runs inside one try, so a failure shows a
 * message box and leaves the fields already written in place.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using System;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class ucActionIAS : UserControl
    {
        /// <summary>
        /// oldRow must be a valid index both into ActionIAS and into listAction.Items, because both
        /// are indexed with it directly. An out-of-range value throws, and the catch below reports
        /// it.
        /// </summary>
        public void FormToStruct(int oldRow)
        {
            try
            {

                // The label is written first and unconditionally, so it is kept even when a later
                // conversion throws.
                _Ram_Globale.LanCluster[_A [0]].Nodo[_A [1]].ActionIAS[oldRow ].Label = txtLabel.Text;

                // What changes only when a code is selected, and the value must parse as a byte
                // (0–255). With no selection, the previously stored code stays and drives the icon
                // below.
                if (cmbWhat.SelectedValue != null) _Ram_Globale.LanCluster[_A [0]].Nodo[_A [1]].ActionIAS[oldRow ].ActionElement.What = Convert.ToByte(cmbWhat.SelectedValue.ToString());
                // The positional item is only a fallback. The loop looks for the item whose Tag
                // converts to oldRow and uses it instead when found. Convert.ToInt32 on a null Tag
                // yields 0, so an untagged item matches row 0.
                var item = listAction.Items[oldRow];
                foreach (ListViewItem i in listAction.Items)
                {
                    if (oldRow == Convert.ToInt32(i.Tag))
                    {
                        item = i;
                        break;
                    }
                }
                // The icon is chosen from the stored What, not the combo: index 3 for NOTUSED and
                // 1 for any other code.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow ].ActionElement.What == StructAction.Azione.NOTUSED) item.ImageIndex = 3; else item.ImageIndex = 1;
                listAction.Refresh();
                // The caption is set on the item at position oldRow, not on the one found by Tag,
                // and it uses a 1-based number. For example, label "Siren" at oldRow 4 becomes
                // "Siren (5)".
                listAction.Items[oldRow].Text = _Ram_Globale.LanCluster[_A [0]].Nodo[_A [1]].ActionIAS[oldRow ].Label + " (" + Convert.ToString(oldRow + 1) + ")";

                int clustervalue;
                // Panel is written only when both cmbPanel and cmbCluster have a selection. The
                // initial -1 in clustervalue is never used, because every path inside the cluster
                // check assigns it first.
                if (cmbPanel.SelectedValue != null)
                {
                    clustervalue = -1;
                    if(cmbCluster.SelectedValue !=null)
                    {
                        // Cluster values "0" and "255" are taken literally. Any other value must
                        // convert to a byte, or an OverflowException or FormatException goes to
                        // the catch.
                        if (cmbCluster.SelectedValue.ToString() == "0")
                        {
                            clustervalue = 0;
                        }
                        else if (cmbCluster.SelectedValue.ToString() == "255")
                        {
                            clustervalue = 255;
                        }
                        else
                        {
                            clustervalue = Convert.ToByte(cmbCluster.SelectedValue);
                        }

                        // Panel values other than 0 and 255 are node indices, not addresses. The
                        // cluster value is mapped to a LanCluster index by indiceClusterFromCombo,
                        // and Panel receives the Hornet.Address of that node. For example, panel
                        // "3" stores Nodo[3].Hornet.Address of the mapped cluster. The values 0
                        // and 255 are stored as they are.
                        if (cmbPanel.SelectedValue.ToString() != "255" && cmbPanel.SelectedValue.ToString() != "0")
                        {
                            byte panelIndice = indiceClusterFromCombo(Convert.ToByte(clustervalue));
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].Panel = _Ram_Globale.LanCluster[panelIndice].Nodo[Convert.ToByte(cmbPanel.SelectedValue)].Hornet.Address;
                        } else
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].Panel = Convert.ToByte(cmbPanel.SelectedValue);
                        }
                    }


                }

                // Cluster is saved independently of the panel branch, so it is written whenever
                // cmbCluster has a value, even if cmbPanel is empty.
                if (cmbCluster.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].Cluster = Convert.ToByte(cmbCluster.SelectedValue);

                // Both indices start at 0 and are handed to SetIndexBlock by ref. After that call,
                // IndiceCommonLine holds the value for Where.Block and IndiceBlock the value for
                // Where.Idx.
                int IndiceCommonLine = 0;
                int IndiceBlock = 0;
                switch (cmbWhat.SelectedValue.ToString())
                {
                    case "0":
                        if (cmbBlock.SelectedValue != null)
                        {
                            // TryParse already stores the parsed number. The Convert call only
                            // repeats it, and a non-numeric value leaves IndiceCommonLine at 0.
                            if (cmbCommonLine.SelectedValue != null) if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out IndiceCommonLine)) IndiceCommonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());
                            // Example: block "ZONE" with common line "5" leaves IndiceBlock = 5
                            // and IndiceCommonLine = BLOCK_ZONE. For "POINT", IndiceBlock stays 0
                            // and IndiceCommonLine keeps the line number.
                            SetIndexBlock(ref IndiceBlock, ref IndiceCommonLine, cmbBlock.SelectedValue.ToString());


                            // Convert.ToByte throws if the block code or line number exceeds 255.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(IndiceCommonLine);
                            // In this case only, block "EXT" skips writing Idx from IndiceBlock.
                            // Idx may still be set from cmbPuntoStart further down.
                            if (cmbBlock.SelectedValue.ToString() != "EXT") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(IndiceBlock); else { 
                            }

                            // GROUP, ZONE, TIMER, EQUATION and DIALER keep the Idx computed by
                            // SetIndexBlock. Every other kind (POINT, NAC, PSU, RELE, 16IO, EXT,
                            // AUDIO SOURCE) has Idx overwritten by cmbPuntoStart when that combo
                            // has a value.
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER"
                                || cmbBlock.SelectedValue.ToString() == "EQUATION" || cmbBlock.SelectedValue.ToString() == "DIALER" )
                            {
                                // As a side effect on the form, choosing DIALER here disables
                                // cmbCommonLine and cmbPuntoStart. Nothing in this method enables
                                // them again.
                                if(cmbBlock.SelectedValue.ToString() == "DIALER") { 
                                        cmbCommonLine.Enabled = false;
                                        cmbPuntoStart.Enabled = false;
                                }
                            }
                            else
                            {
                                if(cmbPuntoStart.SelectedValue!=null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        // How is stored only when cmbHow has a value. Otherwise the previous How
                        // stays.
                        if (cmbHow.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());
                        if (cmbFor.SelectedValue != null)
                        {
                            // "65535" in cmbFor is stored directly. Any other choice takes the
                            // numeric value of nudFor, which must fit in 0–65535 or the conversion
                            // throws.
                            if(cmbFor.SelectedValue.ToString()=="65535") _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535; else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = Convert.ToUInt16(nudFor.Value);

                        }
                        break;
                    case "1":
                        // Code 1 stores only How, taken from cmbActionSilence. Location and For
                        // are left as they were.
                        if (cmbActionSilence.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbActionSilence.SelectedValue.ToString());

                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        // Codes 4, 5, 9, 12 and 13 repeat the location logic of code 0 with two
                        // differences. Idx is always written from IndiceBlock, EXT included.
                        // DIALER is not among the kept kinds, so its Idx is replaced by
                        // cmbPuntoStart when that combo is set.
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null) if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out IndiceCommonLine)) IndiceCommonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());
                            SetIndexBlock(ref IndiceBlock, ref IndiceCommonLine, cmbBlock.SelectedValue.ToString());


                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(IndiceCommonLine);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(IndiceBlock);

                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER"
                                || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue!=null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        // For is fixed at 65535 here, whatever cmbFor shows.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        if (cmbHow.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());
                        break;
                    case "5":
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null) if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out IndiceCommonLine)) IndiceCommonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());
                            SetIndexBlock(ref IndiceBlock, ref IndiceCommonLine, cmbBlock.SelectedValue.ToString());


                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(IndiceCommonLine);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(IndiceBlock);

                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER"
                                || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue!=null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        if (cmbHow.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());
                        // Same stored result as code 4: How from cmbHow and For fixed at 65535.
                        // Only the order of the two writes differs.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                    case "6":
                        break;
                    case "7":
                        break;
                    case "8":
                        break;
                    case "9":
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null) if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out IndiceCommonLine)) IndiceCommonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());
                            SetIndexBlock(ref IndiceBlock, ref IndiceCommonLine, cmbBlock.SelectedValue.ToString());


                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(IndiceCommonLine);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(IndiceBlock);

                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER"
                                || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue!=null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        // Code 9, like code 12, ignores cmbHow. It fixes For at 65535 and How at
                        // 255.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(255);
                        break;
                    case "10":
                        // Codes 10 and 11, like code 1, store only How from cmbActionSilence.
                        if(cmbActionSilence.SelectedValue!=null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =Convert.ToByte( cmbActionSilence.SelectedValue.ToString());
                        break;
                    case "11":
                        if (cmbActionSilence.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =Convert.ToByte( cmbActionSilence.SelectedValue.ToString());

                        break;
                    case "12":
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null) if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out IndiceCommonLine)) IndiceCommonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());
                            SetIndexBlock(ref IndiceBlock, ref IndiceCommonLine, cmbBlock.SelectedValue.ToString());


                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(IndiceCommonLine);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(IndiceBlock);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER"
                                || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue!=null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(255);
                        break;
                    case "13":
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null) if (Int32.TryParse(cmbCommonLine.SelectedValue.ToString(), out IndiceCommonLine)) IndiceCommonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());
                            SetIndexBlock(ref IndiceBlock, ref IndiceCommonLine, cmbBlock.SelectedValue.ToString());


                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(IndiceCommonLine);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(IndiceBlock);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || cmbBlock.SelectedValue.ToString() == "TIMER"
                                || cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue!=null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        // Code 13 differs from code 9 and code 12 only in taking How from cmbHow
                        // instead of fixing it at 255.
                        if (cmbHow.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());
                        break;
                    case "14":
                    case "15":
                        // For codes 14 and 15, cmbActionSilence goes into Where.Block, not into
                        // How as in codes 1, 10 and 11.
                        if (cmbActionSilence.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbActionSilence.SelectedValue.ToString());
                        if (cmbHow.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue.ToString());
                        // What is rewritten unconditionally here. The dialer branches below may
                        // then replace it with 14.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.What = Convert.ToByte(cmbWhat.SelectedValue.ToString());
                        if (cmbFor.SelectedValue != null)
                        {
                            // The model name is compared exactly. On these two models, cmbFor's
                            // text picks the encoding, and any value other than "CONTACTID" or
                            // "SIA-IP" leaves Idx and For untouched.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO== "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (cmbFor.SelectedValue.ToString() == "CONTACTID")
                                {
                                    if (cmbEventCode.SelectedValue != null)
                                    {
                                        // Contact ID code: each of the first four characters must
                                        // be a single digit, and the digits are packed in pairs as
                                        // high and low bytes. For example, "1234" gives Idx =
                                        // 1*256+2 = 258 and For = 3*256+4 = 772. A code shorter
                                        // than four characters, or one with a non-digit, throws
                                        // and is shown by the catch.
                                        string ff = cmbEventCode.SelectedValue.ToString();
                                        byte hh = Convert.ToByte(ff.Substring(0, 1));
                                        byte mm = Convert.ToByte(ff.Substring(1, 1));
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16((hh * 256) + mm);
                                        hh = Convert.ToByte(ff.Substring(2, 1));
                                        mm = Convert.ToByte(ff.Substring(3, 1));
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = Convert.ToUInt16((hh * 256) + mm);

                                    }

                                }
                                else if (cmbFor.SelectedValue.ToString() == "SIA-IP")
                                {
                                    if (cmbEventCode.SelectedValue != null)
                                    {
                                        // SIA-IP keeps the first two characters as ASCII codes,
                                        // packed high and low. For example, "BA" gives 66*256+65 =
                                        // 16961, and For is cleared. A code shorter than two
                                        // characters throws, and a non-ASCII character is encoded
                                        // as '?'.
                                        string ff = cmbEventCode.SelectedValue.ToString();
                                        byte[] te = Encoding.ASCII.GetBytes(ff.Substring(0, 1));
                                        byte[] ta = Encoding.ASCII.GetBytes(ff.Substring(1, 1));
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16((te[0] * 256) + ta[0]);
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 0;

                                    }

                                }
                            }
                            else
                            {
                                // On other models, cmbActionSilence is read as a byte index into
                                // DialerCompact.NumTel, and that entry's Tipo picks the encoding.
                                // A non-byte value, or a Tipo outside 0–3, leaves Idx, For and
                                // What as already set.
                                if (cmbActionSilence.SelectedValue != null)
                                {
                                    byte NUMDIAL = 0;
                                    if (byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out NUMDIAL))
                                    {
                                        // Tipo 1 packs the digits the same way as CONTACTID and
                                        // keeps the What chosen in the combo.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[NUMDIAL].Tipo == 1)
                                        {
                                            if (cmbEventCode.SelectedValue != null)
                                            {
                                                string ff = cmbEventCode.SelectedValue.ToString();
                                                byte hh = Convert.ToByte(ff.Substring(0, 1));
                                                byte mm = Convert.ToByte(ff.Substring(1, 1));
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16((hh * 256) + mm);
                                                hh = Convert.ToByte(ff.Substring(2, 1));
                                                mm = Convert.ToByte(ff.Substring(3, 1));
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = Convert.ToUInt16((hh * 256) + mm);

                                            }
                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[NUMDIAL].Tipo == 0)
                                        {
                                            // Tipo 0 forces What to 14 even when 15 was selected,
                                            // then packs the first two characters as ASCII codes,
                                            // the same way as SIA-IP.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.What = 14;
                                            if (cmbEventCode.SelectedValue != null)
                                            {
                                                string ff = cmbEventCode.SelectedValue.ToString();
                                                byte[] te = Encoding.ASCII.GetBytes(ff.Substring(0, 1));
                                                byte[] ta = Encoding.ASCII.GetBytes(ff.Substring(1, 1));
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16((te[0] * 256) + ta[0]);
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 0;
                                            }
                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[NUMDIAL].Tipo == 2)
                                        {
                                            // Tipo 2 forces What to 14. Idx becomes the cmbFor
                                            // byte in the high half with 255 in the low half; for
                                            // example, "3" gives 3*256+255 = 1023. For becomes
                                            // 65535.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.What = 14;

                                            if (cmbFor.SelectedValue != null)
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(Convert.ToByte(cmbFor.SelectedValue.ToString()) * 256 + 255);
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                                            }
                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[NUMDIAL].Tipo == 3)
                                        {
                                            // Tipo 3 stores exactly what Tipo 2 stores.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.What = 14;

                                            if (cmbFor.SelectedValue != null)
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(Convert.ToByte(cmbFor.SelectedValue.ToString()) * 256 + 255);
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                                            }

                                        }
                                    }
                                }
                                }
                        }
                        break;
                    case "16":
                        // Codes 16 to 20 have no null checks. Convert.ToByte on a null object
                        // returns 0, so an empty combo stores 0, while a non-numeric value or one
                        // above 255 throws.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = 0;
                        // Code 16 crosses the combos: How comes from cmbFor, Idx from cmbHow, and
                        // For from nudFor. Because of the byte conversion, a nudFor value above
                        // 255 throws.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbFor.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToByte(cmbHow.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = Convert.ToByte(nudFor.Value);
                        break;
                    case "17":
                        // Code 17 reads cmbBlock as a plain number, not as a block name like
                        // "ZONE". Idx is cleared and For fixed at 65535.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                    case "18":
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue);
                        // Code 18 stores the same Block and How as code 17, but takes Idx from
                        // cmbFor instead of clearing it.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToByte(cmbFor.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                    case "19":
                        // Code 19 clears Block and For, takes How from cmbHow and takes Idx from
                        // cmbFor.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = Convert.ToByte(cmbHow.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToByte(cmbFor.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 0;
                        break;
                    case "20":
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = 0;
                        // Code 20 clears Block and How, takes Idx from cmbActionSilence and fixes
                        // For at 65535.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = Convert.ToByte(cmbActionSilence.SelectedValue); ;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                    // Any code not listed keeps the earlier ActionElement fields, apart from the
                    // What written at the start.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an empty cmbWhat, a code string that is too short or an
                // out-of-range index, is shown to the user; the record may be only partly updated.
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Callers pass IndiceBlock as the first argument and IndiceCommonLine as the second. On
        /// entry the first is 0 and the second holds the selected line number. For GROUP, ZONE,
        /// TIMER, EQUATION, DIALER and AUDIO SOURCE, the number moves to the first argument and the
        /// second becomes that kind's block constant. For NAC, PSU, RELE, 16IO and EXT, the second
        /// keeps the number and the first becomes its offset from the module base. An unrecognised
        /// block string leaves both unchanged.
        /// </summary>
        private void SetIndexBlock(ref int indexCommonLine, ref int commonlineIvalue, string Block)
        {
            if (Block == "GROUP")
            {
                // UInt16 conversion throws on a negative number, and the TIMER and EQUATION
                // branches below use a byte limit of 255. After returning, the caller converts
                // both values to a byte and a UInt16.
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = Convert.ToUInt16(AnchiseFunction.BLOCK_GROUP);
            }
            else if (Block == "ZONE")
            {
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = Convert.ToUInt16(AnchiseFunction.BLOCK_ZONE);
            }
            else if (Block == "TIMER")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_TIMER);
            }
            else if (Block == "EQUATION")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_EQUATION);
            }
            else if (Block == "POINT")
            {
                // POINT only range-checks the value as a byte. The index stays 0, so the caller
                // normally takes Where.Idx from cmbPuntoStart.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
            }
            else if (Block == "NAC")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                // The index is the line value minus the module base. For example, base+2 gives 2.
                // A value below the base makes the difference negative, and Convert.ToByte throws
                // an OverflowException.
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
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
                // DIALER follows the GROUP pattern: the selected number becomes the index and the
                // second argument becomes BLOCK_DIALLER.
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = Convert.ToUInt16(AnchiseFunction.BLOCK_DIALLER);
            }
            else if (Block == "AUDIO SOURCE")
            {
                // AUDIO SOURCE follows the GROUP pattern with BLOCK_AUDIO_SOURCE. Case 0 still
                // overwrites its Idx from cmbPuntoStart when that combo is set.
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = Convert.ToUInt16(AnchiseFunction.BLOCK_AUDIO_SOURCE);
            }

        }
    }
}
