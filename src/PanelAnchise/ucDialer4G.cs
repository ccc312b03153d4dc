/*
 * Keeps one dialer configuration inside the shared global structure in step with this control's
 * editors. The entry used is `_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]`. `LoadForm` builds the
 * contact editor and grids from that entry, then fills the voice and SMS lists and selects the
 * first action. `formToStructAction` commits pending grid edits and writes everything back in a
 * fixed order. It runs from `OnHandleDestroyed`, only when `AggiornaStruttura` is set.
 * `NumTelToStruct` encodes one address-book contact from the `uc_contact` editor, and
 * `EliminaAction` clears the slot of a deleted action. `CompattaIndirizziVoiceMsg` repacks voice
 * message address ranges so they follow one another.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Pipes;
using Newtonsoft.Json;
using static PanelAnchise.AnchiseFunction;

namespace PanelAnchise
{
    public partial class ucDialer4G : UserControl
    {


        /// <summary>
        /// Writes every editor back into the global entry, in this order: address book and options,
        /// the current action body, voice message packing, the current SMS, descriptions, and the
        /// cloud panel.
        /// </summary>
        public void formToStructAction()
        {
            // Commit and end edits in both grids first, so that a cell still in edit mode has its
            // typed text stored in its Value before anything is read.
            dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgAzioni.EndEdit();
            dgRubrica.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgRubrica.EndEdit();

            // The Dialer4G entry is passed by ref, so ExtractPrg can write straight into the
            // global entry.
            ExtractPrg(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G);
            // Both branches pass the current oldRow, so UnBodyActionToStruct is also called when
            // oldRow is negative.
            if (oldRow >= 0)
            {
                UnBodyActionToStruct(0, oldRow);
            }
            else UnBodyActionToStruct(0, oldRow);

            // Packing runs after the action body is saved and before the SMS data is written.
            CompattaIndirizziVoiceMsg();

            // The SMS editor is written back only when an SMS row has been selected before
            // (oldRowListSms not negative).
            if (oldRowListSms >= 0)
            {
                FormTostructSms(oldRowListSms);
            }
            // onLoad is raised only while formToStructDescSmsVoice runs and is cleared right
            // after, so code that reads this shared flag sees it set during that call only.
            onLoad = true;
            formToStructDescSmsVoice();
            onLoad = false;
            // The cloud panel is saved only in Dialer4G mode.
            if(IsDialer4G)
                pnl_cloud.FormToStruct();
        }
        /// <summary>
        /// Walks Message_Head entries 1 to 99 of the Dialer entry and keeps entry 0 where it is.
        /// Each non-empty entry that does not start right after the previous non-empty entry is
        /// moved there, and its end is recomputed from its body length.
        /// </summary>
        public void CompattaIndirizziVoiceMsg()
        {
            // The anchor starts at entry 0's end, so the first non-empty entry after it is packed
            // against entry 0.
            UInt32 OldAddressFinish = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[0].addr_fine;
            // The fixed bound of 100 requires Message_Head and Message_Body to hold at least 100
            // entries.
            for (int j = 1; j < 100; j++)
            {
                // An entry whose start is not below its end counts as empty: it is neither moved
                // nor used as the anchor for the next entry.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[j].addr_inizio < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[j].addr_fine)
                {
                    // An entry that already starts at anchor + 1 keeps both its addresses
                    // unchanged.
                    if (OldAddressFinish + 1 != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[j].addr_inizio)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[j].addr_inizio = OldAddressFinish + 1;
                        // The end is the new start plus the body length. Example: if entry 0 ends
                        // at 99 and entry 1 starts at 150 with a 20-byte body, entry 1 becomes
                        // 100..120.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[j].addr_fine = OldAddressFinish + 1 + Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Body[j].body.Length);
                    }
                    // The next non-empty entry is packed after this one's end, whether or not this
                    // entry moved.
                    OldAddressFinish = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[j].addr_fine;
                }
            }
        }
        /// <summary>
        /// Copies the contact editor into Dial.NumTel[index] and then refreshes row index of
        /// dgRubrica from the stored values. Almost every field is written only when a type is
        /// selected. The address and option bits are written only when the type lies between 1 and
        /// 0xFE.
        /// </summary>
        void NumTelToStruct(int index, ref T_RemoteDial4GPrg Dial)
        {
            byte[] bytes = new byte[10];
            Encoding ec = Encoding.UTF8;

            // An empty label leaves the stored Label unchanged. The address and client code follow
            // the same rule when their text is empty.
            if (uc_contact.txtLabel.Text != "")
                Dial.NumTel[index].Label = uc_contact.txtLabel.Text;

            if (uc_contact.cmbType.SelectedValue != null)
            {
                // Types 0 and 0xFF skip the address and option block. Convert.ToByte throws if the
                // selected value is not a number from 0 to 255.
                if (Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) > 0 && Convert.ToByte(uc_contact.cmbType.SelectedValue.ToString()) < 0xFF)
                {
                    if (uc_contact.txtAddress.Text != "")
                    {
                        // In Dialer4G mode the address is stored as UTF-8 bytes in Numero[0..99]
                        // and the rest is padded with 0xFF. Example: "123" gives 0x31 0x32 0x33
                        // followed by 97 bytes of 0xFF. Bytes past the 100th are dropped.
                        if (IsDialer4G)
                        {
                            bytes = ec.GetBytes(uc_contact.txtAddress.Text);
                            for (int i = 0; i < 100; i++)
                            {
                                if (i < bytes.Length)
                                    Dial.NumTel[index].Numero[i] = bytes[i];
                                else
                                    Dial.NumTel[index].Numero[i] = 0xFF;
                            }
                        }
                        else
                        {
                            // In the other mode only the first 20 positions are used. Each
                            // character becomes one code: digits give 0 to 9, A to D give 0xA to
                            // 0xD, '*' gives 0xE, '#' gives 0xF, and ',' keeps its character code.
                            // Positions from 20 to 99 are not touched.
                            string strTempo;
                            char[] testb = new char[100];
                            for (int i = 0; i < 20; i++)
                            {
                                // Preset to 0xFF, so characters that match none of the cases
                                // below, and positions past the text, stay 0xFF. Example: "12*#"
                                // gives 1, 2, 0xE, 0xF followed by 0xFF.
                                Dial.NumTel[index].Numero[i] = 0xFF;
                            }
                            strTempo = Convert.ToString(uc_contact.txtAddress.Text);
                            testb = strTempo.ToCharArray();

                            for (int i = 0; i < 20; i++)
                            {
                                // Characters past the 20th are ignored.
                                if (!(i < strTempo.Length)) break;
                                if ((testb[i] >= '0') && (testb[i] <= '9')) Dial.NumTel[index].Numero[i] = Convert.ToByte(testb[i] - 0x30);
                                if (testb[i] == ',') Dial.NumTel[index].Numero[i] = Convert.ToByte(',');
                                if (testb[i] == 'A') Dial.NumTel[index].Numero[i] = 0xA;
                                if (testb[i] == 'B') Dial.NumTel[index].Numero[i] = 0xB;
                                if (testb[i] == 'C') Dial.NumTel[index].Numero[i] = 0xC;
                                if (testb[i] == 'D') Dial.NumTel[index].Numero[i] = 0xD;
                                if (testb[i] == '*') Dial.NumTel[index].Numero[i] = 0xE;
                                if (testb[i] == '#') Dial.NumTel[index].Numero[i] = 0xF;
                            }
                        }
                    }
                    // All flag and option fields are cleared before being set from the checkboxes,
                    // so an unchecked box always ends as 0.
                    Dial.NumTel[index].SIAFlags = 0;
                    Dial.NumTel[index].Opzioni.SIA_ZoneSet = 0;
                    Dial.NumTel[index].Opzioni.SIA_PointSet = 0;
                    Dial.NumTel[index].Opzioni.SIA_BlockSet = 0;
                    Dial.NumTel[index].Opzioni.SIA_EventLabel = 0;
                    Dial.NumTel[index].Opzioni.SIA_PointLabel = 0;
                    Dial.NumTel[index].Opzioni.SIA_ZoneLabel = 0;
                    Dial.NumTel[index].Opzioni.SIA_PanelLabel = 0;
                    Dial.NumTel[index].Opzioni.SIA_Type = 0;
                    Dial.NumTel[index].Opzioni.SIA_SendMac = 0;
                    Dial.NumTel[index].Opzioni.LanBackup = 0;

                    // Each option has its own byte but is set to a different bit value, from 0x01
                    // for ZoneSet to 0x40 for PanelLabel. So each field holds either 0 or its own
                    // bit, not 1.
                    if (uc_contact.ckbSIA_ZoneSet.Checked)
                        Dial.NumTel[index].Opzioni.SIA_ZoneSet = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_ZoneSet | 0x1);
                    if (uc_contact.ckbSiaPointSet.Checked)
                        Dial.NumTel[index].Opzioni.SIA_PointSet = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_PointSet | 0x02);
                    if (uc_contact.ckbSiaBlockSet.Checked)
                        Dial.NumTel[index].Opzioni.SIA_BlockSet = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_BlockSet | 0x04);
                    if (uc_contact.ckbSiaEventLabel.Checked)
                        Dial.NumTel[index].Opzioni.SIA_EventLabel = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_EventLabel | 0x08);
                    if (uc_contact.ckbSiaPointlabel.Checked)
                        Dial.NumTel[index].Opzioni.SIA_PointLabel = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_PointLabel | 0x10);
                    if (uc_contact.ckbSiaZoneLabel.Checked)
                        Dial.NumTel[index].Opzioni.SIA_ZoneLabel = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_ZoneLabel | 0x20);
                    if (uc_contact.ckbSiaPanelLabel.Checked)
                        Dial.NumTel[index].Opzioni.SIA_PanelLabel = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_PanelLabel | 0X40);

                    // SIA_Type takes bits 0 to 2 of the selected value and bit 6 from the LAN
                    // backup checkbox. It was zeroed above, so its other bits stay 0. Example: 5
                    // with backup checked gives 0x45.
                    if (uc_contact.cmbSiaType.SelectedValue != null)
                    {
                        byte sia = Convert.ToByte(uc_contact.cmbSiaType.SelectedValue);

                        Dial.NumTel[index].Opzioni.SIA_Type = Dial.NumTel[index].Opzioni.SIA_Type.SetBit(0, sia.IsBitSet(0));
                        Dial.NumTel[index].Opzioni.SIA_Type = Dial.NumTel[index].Opzioni.SIA_Type.SetBit(1, sia.IsBitSet(1));
                        Dial.NumTel[index].Opzioni.SIA_Type = Dial.NumTel[index].Opzioni.SIA_Type.SetBit(2, sia.IsBitSet(2));
                        Dial.NumTel[index].Opzioni.SIA_Type = Dial.NumTel[index].Opzioni.SIA_Type.SetBit(6, uc_contact.ckbLanBackup.Checked);

                        // SendMac and LanBackup are set only when a SIA type is selected.
                        // Otherwise they keep the 0 written above.
                        if (uc_contact.ckbSIA_SendMac.Checked)
                            Dial.NumTel[index].Opzioni.SIA_SendMac = Convert.ToByte(Dial.NumTel[index].Opzioni.SIA_SendMac | 0x1);

                        if (uc_contact.ckbLanBackup.Checked)
                            Dial.NumTel[index].Opzioni.LanBackup = Convert.ToByte(Dial.NumTel[index].Opzioni.LanBackup | 0x1);
                    }

                    // The channel is written here and again after the type, so types 0 and 0xFF
                    // store it too.
                    if (uc_contact.cmbChannel.SelectedValue != null)
                    {
                        Dial.NumTel[index].Opzioni.canale = Convert.ToByte(uc_contact.cmbChannel.SelectedValue);
                    }
                }

                if (uc_contact.cmbType.SelectedValue != null)
                {
                    // The type byte is stored for every selected type, including 0 and 0xFF, which
                    // skipped the block above.
                    Dial.NumTel[index].Tipo = Convert.ToByte(uc_contact.cmbType.SelectedValue);
                }
                else
                    Dial.NumTel[index].Tipo = 0xFF;

                if (uc_contact.cmbChannel.SelectedValue != null)
                {
                    Dial.NumTel[index].Opzioni.canale = Convert.ToByte(uc_contact.cmbChannel.SelectedValue);
                }

                // The stored encryption mode is the combo's position, not its value.
                if (uc_contact.cmbEncryption.SelectedIndex >= 0)
                    Dial.NumTel[index].Opzioni.SIA_ModeAes = Convert.ToByte(uc_contact.cmbEncryption.SelectedIndex);
                // A port of 0 leaves the stored port unchanged. Convert.ToUInt16 throws for values
                // above 65535.
                if (uc_contact.txtPort.Value != 0)
                    Dial.NumTel[index].Port = Convert.ToUInt16(uc_contact.txtPort.Value);

                // The client code is stored as up to 6 UTF-8 bytes and padded with 0x00. Both
                // branches produce the same bytes. Example: "12345" gives 0x31 to 0x35 and then
                // 0x00.
                if (uc_contact.txtCodCli.Text != "")
                {
                    if (IsDialer4G)
                    {
                        bytes = ec.GetBytes(uc_contact.txtCodCli.Text);
                        for (int i = 0; i < 6; i++)
                        {
                            if (i < bytes.Length)
                                Dial.NumTel[index].CodCliente[i] = bytes[i];
                            else
                                Dial.NumTel[index].CodCliente[i] = 0x00;
                        }
                    }
                    else
                    {
                        byte[] bytesCod = new byte[10];
                        Encoding ecCod = Encoding.UTF8;
                        if (Convert.ToString(uc_contact.txtCodCli.Text) != "")
                        {
                            bytesCod = ecCod.GetBytes(uc_contact.txtCodCli.Text);
                            for (int i = 0; i < 6; i++)
                            {
                                if (i < bytesCod.Length)
                                    Dial.NumTel[index].CodCliente[i] = bytesCod[i];
                                else
                                    Dial.NumTel[index].CodCliente[i] = 0x0;
                            }
                        }
                    }
                }

                // Controls.Find searches all nested controls. Taking element [0] throws if no
                // control with that name exists.
                CheckBox ckbEsad = (CheckBox)uc_contact.Controls.Find("ckbEsadecimale", true)[0];
                if (ckbEsad.Checked == false)
                {
                    // In text mode an empty key leaves the stored key unchanged. Otherwise
                    // positions past the text become 0x20 and characters past the 32nd are
                    // ignored.
                    if (uc_contact.txtKey.Text != "")
                    {
                        for (int i = 0; i < 32; i++)
                        {
                            if (i < uc_contact.txtKey.Text.Length)
                            {
                                try
                                {
                                    // Convert.ToByte throws for a character above 0xFF. The empty
                                    // catch then leaves the previous byte at that position.
                                    Dial.NumTel[index].Key[i] = Convert.ToByte(Convert.ToChar(uc_contact.txtKey.Text.Substring(i, 1)));
                                }
                                catch (System.Exception)
                                { }
                            }
                            else
                                Dial.NumTel[index].Key[i] = 0x20;
                        }
                    }
                }
                else
                {
                    // In hex mode the text is split on single spaces, and each token is read as a
                    // base-16 byte. All 32 positions are always written, even when the text is
                    // empty. Example: "0A FF zz" gives 0x0A, 0xFF, then 0x20 from the catch, and
                    // 0x20 for the remaining 29 positions.
                    string[] hexValuesSplit = uc_contact.txtKeyHex.Text.Split(' ');
                    for (int i = 0; i < 32; i++)
                    {
                        if (i < hexValuesSplit.Length)
                        {
                            try
                            {
                                Dial.NumTel[index].Key[i] = Convert.ToByte(hexValuesSplit[i], 16);
                            }
                            catch (Exception)
                            {
                                Dial.NumTel[index].Key[i] = 0x20;
                            }
                        }
                        else
                        {
                            Dial.NumTel[index].Key[i] = 0x20;
                        }
                    }
                }
                // The supervision time is written whenever a type is selected. Convert.ToUInt16
                // throws above 65535.
                Dial.NumTel[index].SupervisionTime = Convert.ToUInt16(uc_contact.txtSupervisionTime.Value);
            }

            // The grid row is refreshed from the struct even when no type is selected. Type codes
            // above 0x0C leave the type cell as it was.
            dgRubrica.Rows[index].Cells[0].Value = Dial.NumTel[index].Label;
            switch (Dial.NumTel[index].Tipo)
            {
                case 0x00: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111); break;
                case 0x01: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112); break;
                case 0x02: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 113); break;
                case 0x03: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 114); break;
                case 0x04: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 115); break;
                case 0x05: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 116); break;
                case 0x06: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 117); break;
                case 0x07: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118); break;
                case 0x08: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 119); break;
                case 0x09: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 120); break;
                case 0x0A: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 121); break;
                case 0x0B: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122); break;
                case 0x0C: dgRubrica.Rows[index].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104); break;
                default: break;
            }
        }

        /// <summary>
        /// Sets the captions, tooltips and grid headers from the global string table. Each text is
        /// looked up by a group number and an entry number. The same entries are used in InitForm
        /// and NumTelToStruct for the headers and the type names.
        /// </summary>
        private void ImpostaLingua()
        {
            btnAddressTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 100);
            btnOptionTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 103);
            // The SMS and message tab buttons read the same string entry.
            btnSmsTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104);
            btnMsgTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104);
            btnVocalTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101);
            btnActionTab.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102);

            ttMenuButton.SetToolTip(btnLoadFrom, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 124));
            ttMenuButton.SetToolTip(btnTextToSpech, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 125));
            ttMenuButton.SetToolTip(btnRecFrom, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 126));
            ttMenuButton.SetToolTip(btnFormatta, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 123));
            ttMenuButton.SetToolTip(btnFormatSms, StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 123));

            ttMenuButton.SetToolTip(btnActionAdd, StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 107));
            ttMenuButton.SetToolTip(btnActionDel, StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 108));
            ttMenuButton.SetToolTip(btnClear, StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 109));

            lblDelayMissingPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 149);
            lblCallAttempts.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 148);
            lblRepeatMessage.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 147);
            lblCreditCheckPeriod.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 131);
            ckbCheckPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 132);
            ckbGSM.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 152);
            ckbAllDigit.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 139);
            ckbAllVoice.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 138);
            ckbConfermaAst.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 144);
            ckbTonoSelect.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 130);
            ckbSIA.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 145);
            ckbJamming.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 146);

            lblVolumeIn.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 150);
            lblVolumeOut.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 151);
            lblVolumeVoce.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 137);
            lblVolumeDTMF.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 136);
            lblVolumeToniIngPSTN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 180);

            ckbVoceDopo.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 134);
            ckbImpulsi.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 135);
            ckbInvertiRipristino.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 140);
            lblCreditThreshold.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 133);
            lblNumSmsRedirect.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 141);

            dgRubrica.Columns[0].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 169);
            dgRubrica.Columns[1].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 170);

            btnPlaly.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 127);
            btnElimina.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 128);

            lblSelectVocal.Text = StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 101);
            lblAddVocal.Text = StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 102);
            lblSelectSMS.Text = StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 106);
            lblAddNewSMS.Text = StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 102);
            lblEmpty.Text = StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 103);
            lblAddNew.Text = StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 104);
            lblSMSCont.Text = StringheFunct.CercaStringa(0x13D, _DatiGlobali.StringheGlobali, 105);
            lblVoiceMsg.Text = StringheFunct.CercaStringa(0x12C, _DatiGlobali.StringheGlobali, 113);

            ckbRitardoGuastoGSM.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 0x6E);
            lblAPN_Name.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 166);
            lblUser_APN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 167);
            lblPass_APN.Text = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 168);
            btnCloudTab.Text = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 140);
        }
        /// <summary>
        /// Applies the shared colours and button and table styles to the panel, buttons, lists and
        /// both grids, then repaints the control.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSmsTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMsgTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnVocalTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLoadFrom);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnTextToSpech);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRecFrom);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFormatta);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionDel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFake3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button1);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button2);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button3);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button4);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button5);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button6);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(button7);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFormatSms);
            lswVoiceMsg.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            lswVoiceMsg.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            lswSms.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            lswSms.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            AnchiseGraphics.SetDefaultTable(dgRubrica, false, false);
            AnchiseGraphics.SetDefaultTable(dgAzioni, false, false);
            this.Refresh();
            this.Invalidate();
        }
        /// <summary>
        /// The write-back runs before the base handler, while the child controls still hold their
        /// values. It runs only when AggiornaStruttura is set.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                formToStructAction();
            }
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Closing the parent form uses the same save path as handle destruction, including the
        /// AggiornaStruttura check and the base call.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        public void ucDialer4G_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds the editors from the global entry, then fills the voice combo and the SMS and
        /// voice lists while updateOnChange is false. Any exception is swallowed, so a failure
        /// partway through leaves the control partly filled and shows no error.
        /// </summary>
        private void LoadForm()
        {
            try
            {
                // DisplaySettings(0) is called first, before the editors are built.
                DisplaySettings(0);
                // InitForm must come before ShowPrg, because it creates uc_contact and the grid
                // rows that the struct values are shown in.
                InitForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.CommChannels);
                ShowPrg(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G);
                updateOnChange = false;

                RiempiComboVoice(ref cmbVoice);
                RiempiListSms(ref lswSms, 0, 0);
                RiempiList(ref lswVoiceMsg, 0, 0);


                // updateOnChange is turned back on only after all three lists are filled.
                updateOnChange = true;
                dgAzioni.Columns[0].ReadOnly = true;

                onLoad = false;

                // When actions exist, the first action's body is loaded and the selection handler
                // is called directly, so the detail view matches row 0. Otherwise the no-selection
                // panel is brought to the front.
                if (dgAzioni.RowCount > 0)
                {

                    StructToUnBodyAction(0, 0);
                    dgAzioni_SelectionChanged(dgAzioni, EventArgs.Empty);
                }
                else
                    pnlActionNoSelect.BringToFront();
                dgAzioni.Columns[0].ReadOnly = true;
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Creates a new ucContact4G for the given channels and stores it in uc_contact, which
        /// NumTelToStruct reads. It then rebuilds the address book, the action list and the SMS
        /// command rows.
        /// </summary>
        public void InitForm(AnchiseGeneral.T_CommChannels CommChannels)
        {
            uc_contact = new ucContact4G(_DatiGlobali, CommChannels, _Ram_Globale, _A);
            tableLayoutPanel1.Controls.Add(uc_contact);

            dgRubrica.Rows.Clear();
            dgRubrica.Columns[0].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 169);
            dgRubrica.Columns[1].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 170);
            // Fills 15 address rows, one per NumTel entry, so row x matches NumTel[x].
            // NumTelToStruct depends on this when it writes dgRubrica.Rows[index]. Type codes
            // above 0x0C leave the type cell blank.
            for (int x = 0; x < 15; x++)
            {
                dgRubrica.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.NumTel[x].Label, "");
                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.NumTel[x].Tipo)
                {
                    case 0x00: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111); break;
                    case 0x01: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112); break;
                    case 0x02: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 113); break;
                    case 0x03: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 114); break;
                    case 0x04: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 115); break;
                    case 0x05: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 116); break;
                    case 0x06: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 117); break;
                    case 0x07: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118); break;
                    case 0x08: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 119); break;
                    case 0x09: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 120); break;
                    case 0x0A: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 121); break;
                    case 0x0B: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122); break;
                    case 0x0C: dgRubrica.Rows[x].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104); break;
                    default: break;
                }
            }
            RiempiActionList();
            dgSmsCommand.Rows.Clear();
            // The SMS command grid always gets 10 rows, labelled 0 to 9.
            for (int x = 0; x < 10; x++)
            {
                dgSmsCommand.Rows.Add(x.ToString());
            }
        }

        /// <summary>
        /// Deletes the first selected action row, in grid order, and resets that action's slot in
        /// the Dialer entry. With no selected row, nothing changes.
        /// </summary>
        public void EliminaAction()
        {
            DataGridView dgv = dgAzioni;

            int eliminaRow = -1;
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (r.Selected == true)
                {
                    eliminaRow = Convert.ToByte(r.Index);
                    break;
                }
            }

            if (eliminaRow >= 0)
            {
                // The struct slot comes from the row's IndiceAction cell, not from the row index.
                // This keeps deletion right after earlier rows have been removed and the indexes
                // have shifted.
                int iAct = Convert.ToInt32(dgAzioni.Rows[eliminaRow].Cells["IndiceAction"].Value.ToString());

                dgAzioni.Rows.RemoveAt(eliminaRow);



                // The slot is reset to its empty state: number mask 0, all four voice message
                // slots 0xFF, and SMS index 0xFF.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[iAct].MaskNumeri = 0;

                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[iAct].MessaggiVocali[0] = 0xFF;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[iAct].MessaggiVocali[1] = 0xFF;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[iAct].MessaggiVocali[2] = 0xFF;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[iAct].MessaggiVocali[3] = 0xFF;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[iAct].IdxSms = 0xFF;
                // When the last row is gone and the action list panel holds exactly one control,
                // that control is treated as the body editor: its combos are cleared and it is
                // disposed.
                if (dgAzioni.RowCount == 0)
                {
                    if (pnlActionList.Controls.Count == 1)
                    {
                        ucBodyAction ucBody = (ucBodyAction)pnlActionList.Controls[0];
                        ucBody.ClearCombo();
                        ucBody.Dispose();
                    }
                }
            }
        }
    }
}
