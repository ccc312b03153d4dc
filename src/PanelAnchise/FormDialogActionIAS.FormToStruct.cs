/*
 * Copies the choices made in the action dialog into one ActionIAS entry of the configuration held
 * in _Ram_Globale, and works out the packed Where.Block, Where.Idx, How and For values that an
 * action stores. FormToStruct first writes the label, the What code, the panel and the cluster. It
 * then branches on the What code to decide which combos feed which ActionElement fields. For
 * targets chosen by block type, it passes the block name and the line number by reference to
 * SetIndexBlock, which turns them into a block code and an index within that block. Fields are
 * written one at a time into the shared structure, and the first exception stops the copy and is
 * shown in a message box.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    public partial class FormDialogActionIAS : Form
    {

        /// <summary>
        /// Copies the dialog controls into the action entry at index oldRow of the selected node,
        /// _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]. Fields are written in place on the shared
        /// configuration, so a failure part way leaves the entry partly updated. Any exception is
        /// shown to the user by the catch below, so a save that stopped early is not taken as done.
        /// </summary>
        public void FormToStruct(int oldRow)
        {
            // Everything below runs inside one try. A bad cast, a null SelectedValue where it is
            // not checked, or an index outside an array stops the copy at that point, with a message.
            try
            {
                // The label comes first and cannot fail to convert, so it is kept even when a
                // later step throws.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].Label = txtLabel.Text;

                // What is parsed from the combo value's text. A value that is not numeric, or is
                // outside 0..255, throws from Convert.ToByte and ends the copy after the label.
                if (cmbWhat.SelectedValue != null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.What =
                        Convert.ToByte(this.cmbWhat.SelectedValue.ToString());

                // commonLine holds the line number read from cmbCommonLine and, after
                // SetIndexBlock, the block code. commonlineIndex holds the index within that
                // block. Every block-based case below reuses both locals.
                Int32 commonLine, commonlineIndex;


                //Panel
                if (cmbPanel.SelectedValue != null)
                {
                    // The panel is written only when both panel and cluster have selections. With
                    // no cluster selected, Panel keeps its previous value, even for 255 and 0,
                    // which need no lookup.
                    if (cmbCluster.SelectedValue != null)
                    {
                        // Any other panel value is used as a node index, and the stored Panel is
                        // that node's Hornet.Address, not the combo value. For example, panel
                        // value 3 stores Nodo[3].Hornet.Address of the chosen cluster.
                        if (cmbPanel.SelectedValue.ToString() != "255" && cmbPanel.SelectedValue.ToString() != "0")
                        {
                            // The cluster combo value goes through indiceClusterFromCombo before
                            // it indexes LanCluster. A result outside the array throws and ends
                            // the copy.
                            Byte Cl =
                                indiceClusterFromCombo(Convert.ToByte(cmbCluster.SelectedValue));
                            // The node index is read from cmbPanel again. A panel number past the
                            // end of the Nodo array throws here.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].Panel =
                                _Ram_Globale.LanCluster[Cl].Nodo[Convert.ToByte(this.cmbPanel.SelectedValue)].Hornet
                                    .Address;
                        }
                        else
                        {
                            // 255 and 0 are stored exactly as selected, with no node lookup.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].Panel =
                                Convert.ToByte(this.cmbPanel.SelectedValue);
                        }
                    }
                }


                //Cluster
                if (cmbCluster.SelectedValue != null)

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].Cluster = Convert.ToByte(this.cmbCluster.SelectedValue);

                // Both locals need a definite value because they are passed by ref to
                // SetIndexBlock. When cmbCommonLine is empty, the line number stays 0 all the way
                // through SetIndexBlock.
                commonLine = 0;
                commonlineIndex = 0;

                // This is not null-checked. If nothing is selected, a NullReferenceException is
                // raised and shown, and only the label, What, panel and cluster have been
                // saved by then.
                switch (cmbWhat.SelectedValue.ToString())
                {
                    // For a block target, Block and Idx come from cmbBlock and cmbCommonLine.
                    // cmbPuntoStart may then replace Idx, How comes from cmbHow, and For comes
                    // from cmbFor or nudFor.
                    case "0"://SELEZIONE
                        // With no block type selected, Where is not touched at all, and Block and
                        // Idx keep the values the entry already had.
                        if (cmbBlock.SelectedValue != null)
                        {
                            // TryParse already leaves the parsed number in commonLine, or 0 when
                            // the text is not an integer. The Convert call after it runs only on
                            // success and yields the same number.
                            if (cmbCommonLine.SelectedValue != null)
                                if (int.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonLine))
                                    commonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref commonlineIndex, ref commonLine, cmbBlock.SelectedValue.ToString());
                            // For a block name that SetIndexBlock does not recognise, the raw line
                            // number reaches this conversion unchanged, and a value above 255
                            // throws.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                                Convert.ToByte(commonLine);
                            // For EXT the derived offset is not stored. Idx then comes only from
                            // cmbPuntoStart in the else branch below, or keeps its old value when
                            // that combo is empty.
                            if (cmbBlock.SelectedValue.ToString() != "EXT")
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                    Convert.ToUInt16(commonlineIndex);
                            else
                            {
                            }

                            // For these five block types the SetIndexBlock index stands, and
                            // cmbPuntoStart is not read.
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" ||
                                cmbBlock.SelectedValue.ToString() == "ZONE" ||
                                cmbBlock.SelectedValue.ToString() == "TIMER" ||
                                cmbBlock.SelectedValue.ToString() == "EQUATION" ||
                                cmbBlock.SelectedValue.ToString() == "DIALER")
                            {
                                // Saving a DIALER target also disables cmbCommonLine and
                                // cmbPuntoStart, so this method changes the form as well as the
                                // data.
                                if (cmbBlock.SelectedValue.ToString() == "DIALER")
                                {
                                    cmbCommonLine.Enabled = false;
                                    cmbPuntoStart.Enabled = false;
                                }
                            }
                            else
                            {
                                // For every other block type, a start point selection overwrites
                                // the index just written. The SetIndexBlock index therefore
                                // survives only when cmbPuntoStart is empty.
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                        Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        // How is written whether or not a block type was chosen.
                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(this.cmbHow.SelectedValue.ToString());

                        // For changes only when cmbFor has a selection.
                        if (cmbFor.SelectedValue != null)
                        {
                            // The combo value 65535 is stored as it is. Any other selection takes
                            // nudFor, rounded and converted to 16 bits, so a value outside
                            // 0..65535 throws.
                            if (cmbFor.SelectedValue.ToString() == "65535")
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                            else
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For =
                                    Convert.ToUInt16(nudFor.Value);
                        }

                        break;

                    // Only How is written, from cmbActionSilence rather than cmbHow. Where and For
                    // keep the entry's earlier values.
                    case "1":// SEGNALAZIONE LOCALE
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(this.cmbActionSilence.SelectedValue.ToString());
                        break;
                    // Cases 2 and 3 write nothing into ActionElement beyond What. Where, How and
                    // For stay as they were.
                    case "2":// DECISIONE ALLARME 20 SEC
                        break;
                    case "3":// DECISIONE ALLARME 30 SEC
                        break;
                    // Block handling works as in case 0, but with no DIALER or EXT special case,
                    // and For is fixed instead of read from the dialog.
                    case "4"://ACCENSIONE
                        if (cmbBlock.SelectedValue != null)
                        {
                            // Same parse as in case 0: the line number, or 0 when the combo is
                            // empty or its text is not an integer.
                            if (cmbCommonLine.SelectedValue != null)
                                if (int.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonLine))
                                    commonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref commonlineIndex, ref commonLine, cmbBlock.SelectedValue.ToString());
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                                Convert.ToByte(commonLine);
                            // The index is stored as 16 bits, as in case "0", so group and zone
                            // indices up to 65535 are kept.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                Convert.ToUInt16(commonlineIndex);
                            // The empty branch keeps the SetIndexBlock index for these four types.
                            // DIALER is not in this list, so a DIALER index is replaced when
                            // cmbPuntoStart has a selection.
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" ||
                                cmbBlock.SelectedValue.ToString() == "ZONE" ||
                                cmbBlock.SelectedValue.ToString() == "TIMER" ||
                                cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                        Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        // For becomes 65535 even when no block type was chosen.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;

                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(this.cmbHow.SelectedValue.ToString());
                        break;
                    // Same writes as case 4, with How written before For.
                    case "5": //SPEGNIMENTO
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (int.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonLine))
                                    commonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            // The same SetIndexBlock conversion as in case 4, so the same overflow
                            // limits apply.
                            SetIndexBlock(ref commonlineIndex, ref commonLine, cmbBlock.SelectedValue.ToString());
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                                Convert.ToByte(commonLine);
                            // This index is also stored as 16 bits, as in case "4".
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                Convert.ToUInt16(commonlineIndex);
                            // Again only GROUP, ZONE, TIMER and EQUATION keep the derived index
                            // against cmbPuntoStart.
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" ||
                                cmbBlock.SelectedValue.ToString() == "ZONE" ||
                                cmbBlock.SelectedValue.ToString() == "TIMER" ||
                                cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                        Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(cmbHow.SelectedValue.ToString());
                        // For is fixed at 65535 whatever cmbFor or nudFor hold.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                    // Cases 6, 7 and 8, like 2 and 3, leave ActionElement unchanged apart from
                    // What.
                    case "6": //ACQUISIZIONE SET               
                        break;
                    case "7": // RIPRISTINO SET                
                        break;
                    case "8": //SIGNAL VALIDATION             
                        break;
                    // Block handling as in case 4, then For and How are both fixed. For is 65535
                    // and How is 255, so cmbHow is ignored here.
                    case "9":                        
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (int.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonLine))
                                    commonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            // An overflow in SetIndexBlock here leaves For and How at their
                            // previous values, because those two are written only after the block
                            // fields.
                            SetIndexBlock(ref commonlineIndex, ref commonLine, cmbBlock.SelectedValue.ToString());
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                                Convert.ToByte(commonLine);
                            // The index is stored as 16 bits, as in case "4".
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                Convert.ToUInt16(commonlineIndex);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" ||
                                cmbBlock.SelectedValue.ToString() == "ZONE" ||
                                cmbBlock.SelectedValue.ToString() == "TIMER" ||
                                cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                        Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        // This fixed How replaces anything an earlier save wrote from the dialog.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = 255;
                        break;
                    // Cases 10 and 11 behave like case 1, writing only How, from cmbActionSilence.
                    case "10":                        
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(this.cmbActionSilence.SelectedValue.ToString());
                        break;
                    case "11": //DEMANDO                        
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(this.cmbActionSilence.SelectedValue.ToString());
                        break;
                    // Same as case "9": the derived index is stored as 16 bits, so group and
                    // zone indices above 255 are kept.
                    case "12":                        
                        // Same block handling as case 9, and For and How are again fixed
                        // afterwards.
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (int.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonLine))
                                    commonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref commonlineIndex, ref commonLine, cmbBlock.SelectedValue.ToString());
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                                Convert.ToByte(commonLine);
                            // As in case "9", the index is not limited to a byte here.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                Convert.ToUInt16(commonlineIndex);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" ||
                                cmbBlock.SelectedValue.ToString() == "ZONE" ||
                                cmbBlock.SelectedValue.ToString() == "TIMER" ||
                                cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                        Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                            255;
                        break;
                    // Same as case 5, except that For is fixed at 65535 before How is read from
                    // cmbHow.
                    case "13": //Disinibimento FASCIA ORARIA
                        if (cmbBlock.SelectedValue != null)
                        {
                            if (cmbCommonLine.SelectedValue != null)
                                if (int.TryParse(cmbCommonLine.SelectedValue.ToString(), out commonLine))
                                    commonLine = Convert.ToInt32(cmbCommonLine.SelectedValue.ToString());

                            // Uses the same block conversion and the same limits as the cases
                            // above.
                            SetIndexBlock(ref commonlineIndex, ref commonLine, cmbBlock.SelectedValue.ToString());
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                                Convert.ToByte(commonLine);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                Convert.ToUInt16(commonlineIndex);
                            if (cmbBlock.SelectedValue.ToString() == "GROUP" ||
                                cmbBlock.SelectedValue.ToString() == "ZONE" ||
                                cmbBlock.SelectedValue.ToString() == "TIMER" ||
                                cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {
                            }
                            else
                            {
                                if (cmbPuntoStart.SelectedValue != null)
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                        Convert.ToUInt16(cmbPuntoStart.SelectedValue.ToString());
                            }
                        }

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(cmbHow.SelectedValue.ToString());
                        break;
                    // Case 14 has no body of its own, so it runs the case 15 code.
                    case "14": //DIALLER
                        
                    case "15": // Segnalazione all'Utente 
                        // The cmbActionSilence value becomes Where.Block. On models other than
                        // PRAESIDIA, the same value also picks the DialerCompact.NumTel entry
                        // below.
                        if (cmbActionSilence.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                                Convert.ToByte(cmbActionSilence.SelectedValue.ToString());
                        if (cmbHow.SelectedValue != null)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                                Convert.ToByte(this.cmbHow.SelectedValue.ToString());
                        // What is written again from cmbWhat, as at the top. The Tipo 0, 2 and 3
                        // branches below may replace it with 14, while on a Tipo 1 entry it stays
                        // as chosen.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.What =
                            Convert.ToByte(this.cmbWhat.SelectedValue.ToString());
                        // Every encoding branch below needs a cmbFor selection. With none, Idx and
                        // For keep their previous values.
                        if (cmbFor.SelectedValue != null)
                        {
                            // On PRAESIDIA nodes cmbFor holds text. Only CONTACTID and SIA-IP are
                            // handled, and any other text writes nothing further.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                            {
                                if (cmbFor.SelectedValue.ToString() == "CONTACTID")
                                {
                                    if (cmbEventCode.SelectedValue != null)
                                    {
                                        // The event code is packed as single digits into high and
                                        // low bytes: Idx is d0*256+d1 and For is d2*256+d3. Code
                                        // 1302 gives Idx 1*256+3 = 259 and For 0*256+2 = 2.
                                        String s = cmbEventCode.SelectedValue.ToString();
                                        Byte val1 = Convert.ToByte(s.Substring(0, 1));
                                        Byte val2 = Convert.ToByte(s.Substring(1, 1));

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where
                                                .Idx =
                                            Convert.ToUInt16(
                                                Convert.ToUInt16(val1) * 256 + Convert.ToUInt16(val2));
                                        // A non-digit character throws FormatException, and a code
                                        // shorter than four characters throws from Substring.
                                        val1 = Convert.ToByte(s.Substring(2, 1));
                                        val2 = Convert.ToByte(s.Substring(3, 1));
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For =
                                            Convert.ToUInt16(
                                                Convert.ToUInt16(val1) * 256 + Convert.ToUInt16(val2));
                                    }
                                }
                                else if (cmbFor.SelectedValue.ToString() == "SIA-IP")
                                {
                                    if (cmbEventCode.SelectedValue != null)
                                    {
                                        // The first two characters are stored by their ASCII
                                        // codes, high byte then low, and For is cleared. Code BA
                                        // gives Idx 66*256+65 = 16961. Encoding.ASCII turns
                                        // non-ASCII characters into '?', code 63.
                                        String s = cmbEventCode.SelectedValue.ToString();
                                        byte[] e1 = Encoding.ASCII.GetBytes(s.Substring(0, 1));
                                        byte[] e2 = Encoding.ASCII.GetBytes(s.Substring(1, 1));
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                                            Convert.ToUInt16(
                                                Convert.ToUInt16(e1[0]) * 256 + Convert.ToUInt16(e2[0]));

                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 0;
                                           
                                    }
                                }
                            }
                            else
                            {
                                // Other models take the phone entry number from cmbActionSilence,
                                // and that entry's Tipo chooses the encoding. A value that does
                                // not parse as a byte skips everything below, and a number beyond
                                // the NumTel array throws.
                                if (cmbActionSilence.SelectedValue != null)
                                {
                                    Byte number = 0;
                                    if (Byte.TryParse(cmbActionSilence.SelectedValue.ToString(), out number))
                                    {
                                        // Tipo 1 uses the same four-digit packing as the CONTACTID
                                        // branch and leaves What as chosen in cmbWhat.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[number]
                                                .Tipo == 1)
                                        {
                                            if (cmbEventCode.SelectedValue != null)
                                            {
                                                String s = cmbEventCode.SelectedValue.ToString();
                                                Byte val1 = Convert.ToByte(s.Substring(0, 1));
                                                Byte val2 = Convert.ToByte(s.Substring(1, 1));

                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.Where.Idx =
                                                    Convert.ToUInt16(
                                                        Convert.ToUInt16(val1) * 256 + Convert.ToUInt16(val2));
                                                val1 = Convert.ToByte(s.Substring(2, 1));
                                                val2 = Convert.ToByte(s.Substring(3, 1));
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.For =
                                                    Convert.ToUInt16(
                                                        Convert.ToUInt16(val1) * 256 + Convert.ToUInt16(val2));
                                            }
                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[number]
                                                     .Tipo == 0)
                                        {
                                            // Tipo 0 sets What to 14 even when no event code is
                                            // selected, then packs two ASCII codes as in the
                                            // SIA-IP branch, with For 0.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement
                                                    .What = 14;

                                            if (cmbEventCode.SelectedValue != null)
                                            {
                                                String s = cmbEventCode.SelectedValue.ToString();
                                                byte[] e1 = Encoding.ASCII.GetBytes(s.Substring(0, 1));
                                                byte[] e2 = Encoding.ASCII.GetBytes(s.Substring(1, 1));
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.Where
                                                        .Idx =
                                                    Convert.ToUInt16(
                                                        Convert.ToUInt16(e1[0]) * 256 + Convert.ToUInt16(e2[0]));

                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.For = 0;
                                            }
                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[number]
                                                     .Tipo == 2)
                                        {
                                            // Tipo 2 sets What to 14, puts the cmbFor number in
                                            // the high byte of Idx and 255 in the low byte, and
                                            // fixes For. cmbFor 3 gives 3*256+255 = 1023. A cmbFor
                                            // value outside 0..255 throws.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement
                                                    .What = 14;
                                            if (cmbFor.SelectedValue != null)
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.Where.Idx =
                                                    (UInt16)(Convert.ToByte(cmbFor.SelectedValue.ToString()) * 256 +
                                                             255);
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.For = 65535;
                                            }
                                        }
                                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[number]
                                                     .Tipo == 3)
                                        {
                                            // Tipo 3 is handled exactly like Tipo 2. Any other
                                            // Tipo leaves Idx and For unchanged, with only What,
                                            // Where.Block and How written.
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement
                                                    .What = 14;
                                            if (cmbFor.SelectedValue != null)
                                            {
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.Where.Idx =
                                                    (UInt16)(Convert.ToByte(cmbFor.SelectedValue.ToString()) * 256 +
                                                             255);
                                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow]
                                                        .ActionElement.For = 65535;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    // From here on, SelectedValue is passed to Convert.ToByte as an object, and
                    // Convert.ToByte(object) returns 0 for null. An empty combo therefore stores 0
                    // instead of throwing. In this case cmbFor feeds How and cmbHow feeds
                    // Where.Idx.
                    case "16": // Gestione crono                        
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                            Convert.ToByte(cmbFor.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                            Convert.ToByte(cmbHow.SelectedValue);
                        // nudFor is converted to a byte here, so values above 255 throw, unlike
                        // case 0, where For takes 16 bits.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For =
                            Convert.ToByte(nudFor.Value);
                        break;
                    // cmbBlock must hold a numeric value here, because it is stored directly as
                    // Where.Block. Text such as GROUP would throw FormatException. Idx is cleared
                    // and For is fixed at 65535.
                    case "17"://SINOTTICO GRAFICO                       
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                            Convert.ToByte(cmbBlock.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                            Convert.ToByte(cmbHow.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                    // Like case 17, but Idx comes from cmbFor and is limited to 0..255.
                    case "18":                    
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =
                        Convert.ToByte(cmbBlock.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =
                            Convert.ToByte(cmbHow.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                            Convert.ToByte(cmbFor.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                    // Block is cleared, How comes from cmbHow, Idx comes from cmbFor as a byte,
                    // and For is 0 rather than 65535.
                    case "19"://INVIA EVENTO A IO600                        
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block =0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How =  Convert.ToByte(cmbHow.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =Convert.ToByte(cmbFor.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 0;
                        break;
                    // Only Idx comes from the dialog, from cmbActionSilence, while Block and How
                    // are cleared and For is fixed. The switch has no default, so a What code
                    // without a case leaves ActionElement unchanged apart from What.
                    case "20":
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Block = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.How = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.Where.Idx =
                            Convert.ToByte(cmbActionSilence.SelectedValue);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[oldRow].ActionElement.For = 65535;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Only the message text is shown. Nothing is rethrown or returned, so the caller
                // gets no signal and the fields written before the throw stay in the entry.
                MessageBox.Show(ex.Message);
            }
        }


        #region Fill Combo

        /// <summary>
        /// Turns a block name and a line number into the block code and index that FormToStruct
        /// stores. For GROUP, ZONE, TIMER, EQUATION, DIALER and AUDIO SOURCE, the number becomes
        /// the index and the block becomes a fixed AnchiseFunction code. For NAC, PSU, RELE, 16IO
        /// and EXT, the number stays as the block and the index is its offset from that module's
        /// base. For POINT the number stays as the block, and an unknown name changes neither
        /// value.
        /// </summary>
        private void SetIndexBlock(ref Int32 indexCommonLine, ref Int32 commonlineIvalue, string Block)
        {
            switch (Block)
            {
                // GROUP and ZONE accept indices up to 65535. Convert.ToUInt16 throws
                // OverflowException outside 0..65535.
                case "GROUP":
                    indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                    // FormToStruct later stores this code through Convert.ToByte, so the constant
                    // has to fit in a byte.
                    commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
                    break;
                case "ZONE":
                    indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                    commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
                    break;
                case "TIMER":
                    // TIMER and EQUATION accept indices only up to 255, and larger line numbers
                    // throw.
                    indexCommonLine = Convert.ToByte(commonlineIvalue);
                    commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
                    break;
                case "EQUATION":
                    indexCommonLine = Convert.ToByte(commonlineIvalue);
                    commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
                    break;
                // POINT leaves indexCommonLine as the caller passed it, 0 from FormToStruct, and
                // only checks that the line number fits in a byte.
                case "POINT":

                    commonlineIvalue = Convert.ToByte(commonlineIvalue);

                    break;
                // The index is the line's offset from the NAC base, so a line of
                // BLOCK_NAC_MODULE_BASE + 2 gives index 2. A line below the base, or 256 or more
                // above it, throws from Convert.ToByte.
                case "NAC":
                    commonlineIvalue = Convert.ToByte(commonlineIvalue);
                    indexCommonLine =
                        Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    break;
                // PSU follows the same offset rule against its own base constant.
                case "PSU":
                    commonlineIvalue = Convert.ToByte(commonlineIvalue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) -
                                                     AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                    break;
                // RELE follows the same offset rule against its own base.
                case "RELE":
                    commonlineIvalue = Convert.ToByte(commonlineIvalue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) -
                                                     AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    break;
                // 16IO follows the same offset rule against its own base.
                case "16IO":
                    commonlineIvalue = Convert.ToByte(commonlineIvalue);
                    indexCommonLine =Convert.ToByte(Convert.ToByte(commonlineIvalue) -AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    break;
                // EXT computes its offset too, but FormToStruct does not store it as Idx for EXT
                // in case 0, although the other block cases do.
                case "EXT":
                    commonlineIvalue = Convert.ToByte(commonlineIvalue);
                    indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) -
                                                     AnchiseFunction.BLOCK_Extinguish_MODULE_BASE);
                    break;
                // DIALER and AUDIO SOURCE work like GROUP: the line becomes a 16-bit index and the
                // block becomes the fixed code.
                case "DIALER":
                    indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                    commonlineIvalue = AnchiseFunction.BLOCK_DIALLER;
                    break;
                case "AUDIO SOURCE":
                    indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                    commonlineIvalue = AnchiseFunction.BLOCK_AUDIO_SOURCE;
                    break;
            }
        }

        #endregion
        
    }
}
