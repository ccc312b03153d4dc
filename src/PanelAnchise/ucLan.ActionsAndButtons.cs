/*
 * Moves data between the LAN configuration structures in _Ram_Globale and the controls of this
 * user control, and handles its buttons and check boxes. FormToStructAddressBook copies the
 * recipient editors into an address book structure, and FormToAction and StructToAction copy one
 * action row and its camera settings in each direction. StructToUnBodyAction and
 * UnBodyActionToStruct add and remove the ucBodyAction editor for the selected action.
 * dgAzioni_SelectionChanged drives that exchange: it saves the action held in the shared oldRow
 * field before loading the newly selected one. The RiempiCombo and CaricaCombo methods bind combo
 * boxes to small DataTables whose string Indice or N° column carries the stored byte, and 255
 * marks the none entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Text;
using System.Windows.Forms;
using InimOnvifCTRL_2010;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucLan : UserControl
    {
        /// <summary>
        /// Copies the address book editors into LanPrg. Child i of flpAddressList fills
        /// Recipient[i] for i from 0 to 31. The method scans the controls of the editor's first
        /// child container and picks each field by its control Name. An empty text box or a combo
        /// with no selection leaves the existing structure value untouched, so a blank field never
        /// clears stored data.
        /// </summary>
        public void FormToStructAddressBook(ref AnchiseGeneral.T_LanPrg LanPrg)
        {
            byte[] b = new byte[10];
            System.Text.Encoding e = System.Text.Encoding.UTF8;

            for (int i = 0; i < 32; i++)
            {
                if (flpAddressList.Controls.Count > 0)
                {
                    // Child order in flpAddressList must match recipient slot order, because the
                    // child at position i is written to Recipient[i].
                    IPModuleAddress ip = (IPModuleAddress)flpAddressList.Controls[i];

                    for (int y = 0; y < ip.Controls[0].Controls.Count; y++)
                    {

                        string name = ip.Controls[0].Controls[y].Name;
                        switch (name)
                        {
                            case "txtLabel":
                                {
                                    if ((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text != "")
                                        LanPrg.AddressBook.Recipient[i].Label = (ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text;
                                }
                                break;

                            case "txtAddress":
                                {
                                    if ((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text != "")
                                    {
                                        b = e.GetBytes((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text);
                                        for (int z = 0; z < 100; z++)
                                        {
                                            if (z < b.Length)
                                                LanPrg.AddressBook.Recipient[i].Address[z] = b[z];
                                            else
                                                LanPrg.AddressBook.Recipient[i].Address[z] = 0;
                                        }
                                    }
                                }
                                break;
                            // SelectedIndex is stored directly as the type code, so the order of
                            // the combo items defines the codes that are saved.
                            case "cmbType":
                                {
                                    if ((ip.Controls[0].Controls[y] as System.Windows.Forms.ComboBox).SelectedIndex >= 0)
                                        LanPrg.AddressBook.Recipient[i].Tipo = System.Convert.ToByte((ip.Controls[0].Controls[y] as System.Windows.Forms.ComboBox).SelectedIndex);
                                }
                                break;
                            case "cmbEncryption":
                                {
                                    if ((ip.Controls[0].Controls[y] as System.Windows.Forms.ComboBox).SelectedIndex >= 0)
                                        LanPrg.AddressBook.Recipient[i].Encryption = System.Convert.ToByte((ip.Controls[0].Controls[y] as System.Windows.Forms.ComboBox).SelectedIndex);
                                }
                                break;
                            // Convert.ToUInt16 throws on text that is not a number or is above
                            // 65535, such as "70000". Nothing in this method catches that
                            // exception, so the caller receives it.
                            case "txtPort":
                                {
                                    if ((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text != "")
                                        LanPrg.AddressBook.Recipient[i].Port = System.Convert.ToUInt16((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text);
                                }
                                break;

                            // Fills the 6-byte customer code field with the UTF-8 bytes of the
                            // text, zero-padded. Longer text such as "123456789" keeps only its
                            // first 6 bytes.
                            case "txtCodCli":
                                {
                                    if ((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text != "")
                                    {
                                        b = e.GetBytes((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text);
                                        for (int z = 0; z < 6; z++)
                                        {
                                            if (z < b.Length)
                                                LanPrg.AddressBook.Recipient[i].CodCliente[z] = b[z];
                                            else
                                                LanPrg.AddressBook.Recipient[i].CodCliente[z] = 0;
                                        }
                                    }
                                }
                                break;


                            // The key is written only when the editor contains a ckbEsadecimale
                            // check box. That box chooses between plain characters from txtKey and
                            // space-separated hex bytes from txtKeyHex. Either way, the 32-byte
                            // Key field is padded with 32 (a space).
                            case "txtKey":
                                {
                                    // check esadecimale
                                    if (ip.Controls[0].Controls.Find("ckbEsadecimale", true).Length > 0)
                                    {
                                        CheckBox cmb = (CheckBox)ip.Controls[0].Controls.Find("ckbEsadecimale", true)[0];

                                        if (!cmb.Checked) //normal
                                        {
                                            if ((ip.Controls[0].Controls[y] as System.Windows.Forms.TextBox).Text != "")
                                            {
                                                // Plain mode writes each character's code as one
                                                // byte. A character above 255 makes ToByte throw,
                                                // the catch ignores it, and that key byte keeps its
                                                // previous value. Positions past the end of the text
                                                // become 32.
                                                for (int z = 0; z < 32; z++)
                                                {
                                                    if (z < ip.txtKey.Text.Length)
                                                    {
                                                        try
                                                        {
                                                            LanPrg.AddressBook.Recipient[i].Key[z] = System.Convert.ToByte(System.Convert.ToChar(ip.txtKey.Text.Substring(z, 1)));
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            ;
                                                        }
                                                    }
                                                    else
                                                        LanPrg.AddressBook.Recipient[i].Key[z] = 32;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //HEX
                                            string test = string.Empty;
                                            // Hex mode runs even when txtKeyHex is empty. The
                                            // split yields one empty token, which fails to parse
                                            // and becomes 32.
                                            string[] test2 = ip.txtKeyHex.Text.Split(' ');

                                            for (int z = 0; z < 32; z++)
                                            {
                                                if (z < test2.Length)
                                                {
                                                    try
                                                    {
                                                        // Each token is parsed as base 16. For example, "1A
                                                        // 2B" gives 0x1A and 0x2B, followed by 30 bytes of
                                                        // 32. A token that is not valid hex or does not fit
                                                        // a byte, such as "1FF", also becomes 32.
                                                        LanPrg.AddressBook.Recipient[i].Key[z] = System.Convert.ToByte(test2[z], 16);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        LanPrg.AddressBook.Recipient[i].Key[z] = 32;
                                                    }

                                                }
                                                else
                                                {
                                                    LanPrg.AddressBook.Recipient[i].Key[z] = 32;
                                                }
                                            }
                                        }
                                    }
                                }
                                break;

                            // SelectedValue is used here rather than SelectedIndex, so the stored
                            // backup index comes from the combo's bound value column.
                            case "cmbBckDial":
                                {
                                    if ((ip.Controls[0].Controls[y] as System.Windows.Forms.ComboBox).SelectedValue != null)
                                        LanPrg.AddressBook.Recipient[i].BackupByDialIdx = System.Convert.ToByte((ip.Controls[0].Controls[y] as System.Windows.Forms.ComboBox).SelectedValue);
                                }
                                break;


                        }
                    }
                    
                }
                   
            }
        
        }

        /// <summary>
        /// Writes the grid row and the side panel for action LastRow back into
        /// LanActionPrg[LastRow] of the selected node. A negative LastRow means no action was
        /// loaded, and then nothing is written. Any exception, for example non-numeric text in
        /// textBox21 or textBox22, is logged and ends the method, and the assignments after it are
        /// skipped.
        /// </summary>
        private void FormToAction(int LastRow)
        {
            try
            {
                int tmpRow = -1;
                if (LastRow >= 0)
                {
                    // Commits a pending cell edit first, so a check box the user just clicked is
                    // already in the cell value that is read below.
                    dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    // The grid row position can differ from the action index, so the row is found
                    // by its Index cell value.
                    foreach (DataGridViewRow row in dgAzioni.Rows)
                    {
                        if (row.Cells["Index"].Value != null)
                            if (System.Convert.ToByte(row.Cells["Index"].Value) == LastRow)
                            {
                                tmpRow = System.Convert.ToByte(row.Index);
                                break;
                            }
                    }
                    if (tmpRow >= 0)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Label = dgAzioni.Rows[tmpRow].Cells[0].Value.ToString();
                        // MaskIP is rebuilt from scratch. Cell i+1 of the row holds the check box
                        // for recipient i, and a checked cell sets bit i. For example, checked
                        // columns 1 and 3 give 1 + 4 = 5.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].MaskIP = 0;
                        for (byte i = 0; i < 32; i++)
                        {
                            if (dgAzioni.Rows[tmpRow].Cells[i + 1].Value != null)
                            {
                                if (System.Convert.ToBoolean(dgAzioni.Rows[tmpRow].Cells[i + 1].Value.ToString()))
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].MaskIP |= 1u << i;
                                }
                            }
                        }
                    }

                    // The camera combo values are strings, and "255" is the none entry added by
                    // RiempiComboCamera. With no camera, or with none chosen, the camera and both
                    // presets are all stored as 255. A preset with no selection is also stored as
                    // 255.
                    if (cmbCamera.SelectedValue != null)
                    {
                        if (cmbCamera.SelectedValue.ToString() != "255")
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = System.Convert.ToByte(cmbCamera.SelectedValue.ToString());
                            if (cmbPreset.SelectedValue != null)
                            {
                                if (cmbPreset.SelectedValue.ToString() != "255")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = System.Convert.ToByte(cmbPreset.SelectedValue.ToString());
                                }
                                else
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 255;
                                }
                            }
                            else
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 255;
                            }

                            if (cmbPreset2.SelectedValue != null)
                            {
                                if (cmbPreset2.SelectedValue.ToString() != "255")
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = System.Convert.ToByte(cmbPreset2.SelectedValue.ToString());
                                }
                                else
                                {
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 255;
                                }
                            }
                            else
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 255;
                            }
                        }
                        else
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = 255;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 255;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 255;
                        }
                        
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = 255;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 255;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 255;
                    }

                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Attach = System.Convert.ToByte(textBox21.Text);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyIdx = System.Convert.ToByte(textBox22.Text);
                    // Bit 0x02 of BodyAction.Flags is the snapshot flag. It is set when the box is
                    // checked and cleared when it is not.
                    if (ckbSnpshotSD.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags |= 0x02; // bit de snapshot degli inseguitori
                    else if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags & 0x02) != 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags ^= 0x02;


                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Loads action index into the side panel controls, which is the reverse of FormToAction.
        /// </summary>
        public void StructToAction(int  index)
        {
            panelAction.Visible = true;
            textBox21.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Attach.ToString();
            textBox22.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].BodyIdx.ToString();
            cmbCamera.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Camera.camera.ToString();
            // The preset lists depend on the chosen camera, so they are refilled before the preset
            // values are set. If the two steps were swapped, a preset value might not exist in the
            // old list and would not be selected.
            cmbCamera_SelectionChangeCommitted(cmbCamera, EventArgs.Empty);
            cmbPreset.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Camera.preset1.ToString();
            cmbPreset2.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].Camera.preset2.ToString();
            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].BodyAction.Flags & 0x02) != 0) ckbSnpshotSD.Checked = true; else ckbSnpshotSD.Checked = false;
        }

        /// <summary>
        /// Shows the ucBodyAction editor for action index. _A[5] records the index, and _A is
        /// passed into the editor. The editor gets the action's BodyAction structure by reference,
        /// so its edits reach _Ram_Globale directly. panelAction is then placed just under the
        /// editor.
        /// </summary>
        private void StructToUnBodyAction(int index)
        {

            pnlActionList.BringToFront();

            _A[5] = index;

            // 11 is the default event code. TrovaCodiceEventoInviato changes it only when all
            // recipients of the action share one recognised protocol type.
            int CodiceEventoInviato = 11;
            TrovaCodiceEventoInviato(ref CodiceEventoInviato, index);
            ucBodyAction ucBod = new ucBodyAction(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[index].BodyAction, CodiceEventoInviato);
            
            ucBod.typeBodyAction = 2;
            ucBod.protocollo = CodiceEventoInviato;
            pnlActionList.Controls.Add(ucBod);
            panelAction.Left = ucBod.Left;
            panelAction.Top = ucBod.Top + ucBod.Height;

        }

        /// <summary>
        /// Chooses an event code from the address book types of the recipients checked in the grid
        /// row whose Index equals index. Unchecked recipients stay at -1. The first recipient whose
        /// type is 0, 1 or 3 sets the candidate. If every checked recipient has that same type, the
        /// code becomes 11, 7 or 4 respectively. Otherwise the caller's value is kept.
        /// </summary>
        private void TrovaCodiceEventoInviato(ref int CodiceEventoInviato, int index)
        {
            int[] Protocol_Type = new int[32];
            int FindProtocol;

            for (int ii = 0; ii < 32; ii++)
            {
                Protocol_Type[ii] = -1;
            }

            for (int i = 0; i < dgAzioni.RowCount; i++)
            {
                if (index == Convert.ToInt32(dgAzioni.Rows[i].Cells["Index"].Value))
                {
                    for (int z = 0; z < 32; z++)
                    {
                        if (Convert.ToBoolean(dgAzioni.Rows[i].Cells[z + 1].Value))
                        {
                            Protocol_Type[z] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.AddressBook.Recipient[z].Tipo;
                        }
                    }
                    break;
                }
            }

            FindProtocol = -1;
            for (int z = 0; z < 32; z++)
            {
                if (Protocol_Type[z] == 0)
                {
                    FindProtocol = 0;
                    break;
                }
                if (Protocol_Type[z] == 1)
                {
                    FindProtocol = 1;
                    break;
                }
                if (Protocol_Type[z] == 3)
                {
                    FindProtocol = 3;
                    break;
                }
            }

            // Example: recipients 2 and 5 are checked with Tipo 1 and 1, which gives 7. With Tipo
            // 1 and 0, the types are mixed and the value stays unchanged. When only recipients of
            // another type are checked, FindProtocol stays -1 and the value also stays unchanged.
            if (FindProtocol >= 0)
            {
                bool FindTutti = true;
                for (int z = 0; z < 32; z++)
                {
                    if (Protocol_Type[z] >= 0)
                    {
                        if (FindProtocol != Protocol_Type[z])
                        {
                            FindTutti = false;
                            break;
                        }
                    }
                }
                if (FindTutti)
                {
                    if (FindProtocol == 0)
                        CodiceEventoInviato = 11;
                    else if (FindProtocol == 1)
                        CodiceEventoInviato = 7;
                    else if (FindProtocol == 3)
                        CodiceEventoInviato = 4;
                }
            }
        }


        /// <summary>
        /// Takes the ucBodyAction editor out of pnlActionList when the panel has more than one
        /// child. This runs before a new editor is added, so only one editor for the current action
        /// stays visible. Errors are logged, not rethrown. The parameters are not read.
        /// </summary>
        private void UnBodyActionToStruct(int p, int oldRow)
        {
            try
            {
                if (pnlActionList.Controls.Count > 1)
                {
                    ucBodyAction ucBod = new ucBodyAction();
                    ucBod = (ucBodyAction)pnlActionList.Controls["ucBodyAction"];
                    ucBod.Dispose();
                    pnlActionList.Controls.Remove(ucBod);
                    foreach (Control ctrl in pnlActionList.Controls)
                    {
                        if (ctrl is ucBodyAction)
                            pnlActionList.Controls.Remove(ctrl);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }


        /// <summary>
        /// Binds cmb to a table built from _Ram_Globale.Times_Zones. Each zone's LOCATION is shown
        /// and its TZ_STRING is used as the value, in the order of the list.
        /// </summary>
        public void RiempiComboTimeZone(ref ComboBox cmb)
        {

            TimeZoneInfo myZone = TimeZoneInfo.Local;

            DataSet dsTimeZone = new DataSet();
            dsTimeZone.Tables.Add();

            DataColumn colIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsTimeZone.Tables[0].Columns.Add(colIndice);
            dsTimeZone.Tables[0].Columns.Add(colDescrizione);


            foreach (AnchiseGeneral.T_TIMES_ZONES item in _Ram_Globale.Times_Zones)
            {
                object[] Row = new object[2];
                Row = new object[2];
                Row[0] = item.TZ_STRING;
                Row[1] = item.LOCATION;
                dsTimeZone.Tables[0].Rows.Add(Row);
            }


            cmb.DataSource = dsTimeZone.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Indice";

        }

        /// <summary>
        /// Binds cb to a camera list for node Cluster/Panel. The first row is the 255 none entry,
        /// followed by one row per ONVIF camera at array positions 0 to 199. A camera is listed
        /// only when it has a non-empty ip and pre is not negative.
        /// </summary>
        public void RiempiComboCamera(ref ComboBox cb, byte Cluster, byte Panel, byte Lan)
        {
            DataSet dsProtocoll = new DataSet();
            dsProtocoll.Tables.Add();

            // The Indice column is typed as String, so numeric values such as 255 or a camera
            // position are stored as text. That is why callers compare SelectedValue with "255"
            // and convert it back with Convert.ToByte.
            DataColumn colIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsProtocoll.Tables[0].Columns.Add(colIndice);
            dsProtocoll.Tables[0].Columns.Add(colDescrizione);

            object[] Row = new object[2];

            Row = new object[2];
            Row[0] = 255;
            Row[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 136, true);
            dsProtocoll.Tables[0].Rows.Add(Row);

            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif != null)
                for (int i = 0; i < 200; i++)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif.Length <= i)
                        break;
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip != "")
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].pre >= 0)
                        {
                            Row = new object[2];
                            // The value is the camera's array position, so it keeps its meaning as
                            // an index even when cameras before it are skipped.
                            Row[0] = i;
                            Row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].descrizione + " " + _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[i].ip;
                            dsProtocoll.Tables[0].Rows.Add(Row);
                        }
                }

            cb.DataSource = dsProtocoll.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        /// <summary>
        /// Binds cb to the preset names of one camera, after the 255 none entry. Presets are listed
        /// only when the camera has a ListaPreset and its ptz field equals "1". The ptz check reads
        /// the camera under _A[0] and _A[1]. Empty names are skipped, but each listed value is
        /// still the preset's position in ListaPreset, so the values can have gaps.
        /// </summary>
        public void RiempiComboPreset(ref ComboBox cb, byte Cluster, byte Panel, byte Camera)
        {
            DataSet dsProtocoll = new DataSet();
            dsProtocoll.Tables.Add();

            DataColumn colIndice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsProtocoll.Tables[0].Columns.Add(colIndice);
            dsProtocoll.Tables[0].Columns.Add(colDescrizione);

            object[] Row = new object[2];

            Row = new object[2];
            Row[0] = 255;
            Row[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 136, true);
            dsProtocoll.Tables[0].Rows.Add(Row);

            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif != null)
            {
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[Camera].ptz == "1")
                    {
                        for (int i = 0; i < _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset.Length; i++)
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset[i] != "")
                            {
                                Row = new object[2];
                                Row[0] = i;
                                Row[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TelecamereOnvif[Camera].ListaPreset[i];
                                dsProtocoll.Tables[0].Rows.Add(Row);
                            }
                        }
                    }
                }
            }
            cb.DataSource = dsProtocoll.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }


        /// <summary>
        /// Fills a serial settings combo chosen by mode. PORT, PARI and STBT bind a two-column
        /// table with value column N°. BaudRate, DataBit and HandShake add items directly, so their
        /// selection is by position. An unknown mode leaves the combo unchanged. sel must be valid
        /// for the list that was built: -1 clears the selection, and an index past the end throws.
        /// </summary>
        private void CaricaCombo(string mode, ref ComboBox cmb, int sel)
        {
            DataSet dsProtocoll = new DataSet();
            dsProtocoll.Tables.Add();
            DataColumn colIndice = new DataColumn("N°", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            dsProtocoll.Tables[0].Columns.Add(colIndice);
            dsProtocoll.Tables[0].Columns.Add(colDescrizione);
            switch (mode)
            {
                case "PORT":
                    object[] Row = new object[2];
                    Row[0] = 255;
                    Row[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 402, true);
                    dsProtocoll.Tables[0].Rows.Add(Row);
                    object[] Row2 = new object[2];
                    Row2[0] = 0;
                    Row2[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 185, true);
                    dsProtocoll.Tables[0].Rows.Add(Row2);
                    cmb.DataSource = dsProtocoll.Tables[0];
                    cmb.DisplayMember = "Descrizione";
                    cmb.ValueMember = "N°";
                    cmb.SelectedIndex = sel;
                    break;

                case "PARI":
                    // The DataSource is cleared before the new table is bound.
                    cmb.DataSource = null;
                    for (int i = 0; i < 3; i++)
                    {

                        object[] Row1 = new object[2];
                        Row1[0] = i;
                        if (i == 0)
                            Row1[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 169, true);
                        else if (i == 1)
                            Row1[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 171, true);
                        else if (i == 2)
                            Row1[1] = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 170, true);
                        dsProtocoll.Tables[0].Rows.Add(Row1);

                    }
                    cmb.DataSource = dsProtocoll.Tables[0];
                    cmb.DisplayMember = "Descrizione";
                    cmb.ValueMember = "N°";
                    cmb.SelectedIndex = sel;
                    break;

                case "STBT":
                    cmb.DataSource = null;
                    for (int i = 0; i < 2; i++)
                    {
                        object[] Row1 = new object[2];
                        Row1[0] = i;
                        if (i == 0)
                            Row1[1] = "1";
                        else if (i == 1)
                            Row1[1] = "2";
                        dsProtocoll.Tables[0].Rows.Add(Row1);
                    }
                    cmb.DataSource = dsProtocoll.Tables[0];
                    cmb.DisplayMember = "Descrizione";
                    cmb.ValueMember = "N°";
                    cmb.SelectedIndex = sel;
                    break;

                // These items are added straight to Items, so callers read the chosen rate by
                // index. For example, sel 5 selects 9600.
                case "BaudRate":
                    cmb.Items.Clear();
                    cmb.Items.Add(300);
                    cmb.Items.Add(600);
                    cmb.Items.Add(1200);
                    cmb.Items.Add(2400);
                    cmb.Items.Add(4800);
                    cmb.Items.Add(9600);
                    cmb.Items.Add(19200);
                    cmb.Items.Add(38400);
                    cmb.Items.Add(57600);
                    cmb.Items.Add(115200);

                    cmb.SelectedIndex = sel;

                    break;

                case "DataBit":
                    cmb.Items.Clear();
                    cmb.Items.Add(7);
                    cmb.Items.Add(8);

                    cmb.SelectedIndex = sel;

                    break;

                case "HandShake":
                    cmb.Items.Clear();
                    cmb.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 181, true));
                  

                    cmb.SelectedIndex = sel;

                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Resets the serial port controls. The table-bound combos get the value "255", and the
        /// combos filled by item get index -1, which means no selection. The label option check
        /// boxes and ckbIsMaster are cleared.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            cmbSeriale.SelectedValue = "255";
            cmbParita.SelectedValue = "255";
            cmbStopBit.SelectedValue = "255";
            cmbBaudRate.SelectedIndex = -1;
            cmbMyAddress.SelectedIndex = -1;
            cmbDataBit.SelectedIndex = -1;
            cmbPagerAddress.SelectedIndex = -1;
            ckbIsMaster.Checked = false;
            ckbAppendPanelLabel.Checked = false;
            ckbAppendZoneLabel.Checked = false;
            ckbAppendPointAddress.Checked = false;
            cmbHandShake.SelectedIndex = -1;

        }

        /// <summary>
        /// Refills both preset combos for the camera the user picked. With no selection, or with
        /// the 255 none entry, the method returns early and both preset lists keep their previous
        /// contents.
        /// </summary>
        private void cmbCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
            byte Cluster = Convert.ToByte(_A[0]);
            byte Panel = Convert.ToByte(_A[1]);
            byte Camera = 255;

            if (cmbCamera.SelectedValue == null) return;
            Camera = Convert.ToByte(cmbCamera.SelectedValue.ToString());
            if (cmbCamera.SelectedValue.ToString() == "255") return;
            RiempiComboPreset(ref cmbPreset, Cluster, Panel, Camera);
            RiempiComboPreset(ref cmbPreset2, Cluster, Panel, Camera);
        }

        /// <summary>
        /// Switches the action editor to the selected grid row. Cell 33 of the first selected row
        /// holds the action index. If that cell is empty or does not convert, the index stays -1,
        /// and the panel for no selection is shown.
        /// </summary>
        private void dgAzioni_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            int selRow = -1;
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Selected)
                {
                    try
                    {
                        if (row.Cells[33].Value != null)
                            selRow = System.Convert.ToByte(row.Cells[33].Value.ToString());
                       
                    }
                    catch (Exception ex)
                    {
                        ;
                    }
                    break;
                }
            }
            if (selRow >= 0)
            {
                pnlActionList.BringToFront();

                // The previous action is saved before oldRow is changed: its editor is removed and
                // its form values are written back. Setting oldRow first would send those edits to
                // the newly selected action.
                if (oldRow >= 0)
                {
                    UnBodyActionToStruct(0, oldRow);
                    FormToAction(oldRow);
                    oldRow = selRow;
                }
                else
                {
                    oldRow = selRow;
                }
                StructToUnBodyAction(selRow);
                StructToAction(oldRow);

            }
            else
            {
                pnlActionNoSelect.BringToFront();
            }

        }

        /// <summary>
        /// Draws the headers of columns 1 and later with vertical text, and leaves column 0 with
        /// its normal header. The header row grows to the widest text measured so far, and each of
        /// those columns is fixed at 25 pixels wide. The transform is rotated and translated back
        /// after drawing, so later painting is not affected.
        /// </summary>
        private void dgAzioni_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 1)
            {
                e.PaintBackground(e.ClipBounds, true);
                Rectangle rect = dgAzioni.GetColumnDisplayRectangle(e.ColumnIndex, true);
                Size size = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                if (dgAzioni.ColumnHeadersHeight < size.Width)
                {
                    dgAzioni.ColumnHeadersHeight = size.Width;
                }
                e.Graphics.TranslateTransform(0f, size.Width);
                e.Graphics.RotateTransform(270f);
                e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.White, new PointF(rect.Y - (dgAzioni.ColumnHeadersHeight - size.Width), rect.X));
                e.Graphics.RotateTransform(90f);
                e.Graphics.TranslateTransform(0f, -size.Width);
                e.Handled = true;
                dgAzioni.Columns[e.ColumnIndex].Width = 25;
            }

        }


        /// <summary>
        /// The BacNet check box enables the ID, name and password fields and the tab button. It
        /// also passes the state to pnl_bacnet before calling its abilitBacnet.
        /// </summary>
        private void ckbBacnet_CheckedChanged(object sender, EventArgs e)
        {
            pnl_bacnet.BacnetEnbled = ckbBacnet.Checked;
            txtDeviceID.Enabled = ckbBacnet.Checked;
            txtDeviceName.Enabled = ckbBacnet.Checked;
            txtPassBacnet.Enabled = ckbBacnet.Checked;
            btnBacnetTab.Visible = ckbBacnet.Checked;
            pnl_bacnet.abilitBacnet();

        }

        /// <summary>
        /// Each toggle replaces the web port with 443 or 80, so a custom port entered earlier is
        /// overwritten.
        /// </summary>
        private void ckbSSL_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbSSL.Checked)
                txtWebPort.Text = "443";
            else
                txtWebPort.Text = "80";
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            if (txtMailPass.UseSystemPasswordChar) txtMailPass.UseSystemPasswordChar = false; else txtMailPass.UseSystemPasswordChar = true;
        }

        /// <summary>
        /// Turning this option on also turns on the SIA event label. Turning it off leaves that
        /// label as it is.
        /// </summary>
        private void ckbSIA_IP2RX_compatible_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbSIA_IP2RX_compatible.Checked) ckbSiaEventLabel.Checked = true;
        }

        /// <summary>
        /// Unchecking resets the period to 0 and locks the field. Checking only unlocks it and
        /// keeps the value 0 until the user changes it.
        /// </summary>
        private void ckbPeriodKE_CheckedChanged(object sender, EventArgs e)
        {
            if (!ckbPeriodKE.Checked)
            {
                nudPeriodKE.Value = 0;
                nudPeriodKE.Enabled = false;                
            }
            else
            {
                
                nudPeriodKE.Enabled = true;               

            }
        }

        /// <summary>
        /// Both web check boxes hand the selected node's Lan structure by reference to
        /// setLanConfigFlag each time they change.
        /// </summary>
        private void ckbWebResetEnabled_CheckedChanged(object sender, EventArgs e)
        {
            setLanConfigFlag(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
        }

        private void ckbWebSilenceEnabled_CheckedChanged(object sender, EventArgs e)
        {
            setLanConfigFlag(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
        }

        /// <summary>
        /// Fills the mail fields with the Gmail SMTP preset: port 587, smtp.gmail.com and a sample
        /// account. It also sets index 1 in the SSL and authentication combos, so those index
        /// choices must match the order of their items.
        /// </summary>
        private void btnGmail_Click(object sender, EventArgs e)
        {
            cmbSSL.SelectedIndex = 1;
            cmbAuthentication.SelectedIndex = 1;
            txtSmtpPort.Text = "587";
            txtMailUser.Text = "user@gmail.com";
            txtMittente.Text = "user@gmail.com";
            txtSmtpServer.Text = "smtp.gmail.com";
        }

        /// <summary>
        /// The button's Tag selects which section's visibility flag to flip, and ShowAdvanced then
        /// lays out the sections again. An unknown tag changes no flag but still calls
        /// ShowAdvanced. A missing Tag throws, and the exception is logged.
        /// </summary>
        private void btnAdvancedView1_Click(object sender, EventArgs e)
        {

            try
            {
                Button button = (Button)sender;

                string tag = button.Tag.ToString();
                switch (tag)
                {
                  
                    case "_network":
                        network_visible = !network_visible;
                        break;
                    case "_bacnet":
                        bacnet_visible = !bacnet_visible;
                        break;
                    case "_mail":
                        mail_visible = !mail_visible;
                        break;
                    case "_dns":
                        dns_visible = !dns_visible;
                        break;
                    case "_ntp":
                        ntp_visible = !ntp_visible;
                        break;
                    case "_sia":
                        sia_visible = !sia_visible;
                        break;
                    case "_server":
                        server_visible = !server_visible;
                        break;
                    case "_espa":
                        espa_visible = !espa_visible;
                        break;
                    case "_LogOn":
                        LogOn_visible = !LogOn_visible;
                        break;
                    case "_Smart":
                        Smart_visible = !Smart_visible;
                        break;
                    default:
                        break;
                }

                ShowAdvanced();
             
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        #region bottone per il cambio tabs
        /// <summary>
        /// The button's Tag is passed as the panel name to SwitchToPanel. A missing Tag is logged
        /// as an error.
        /// </summary>
        private void btnChangeTab_Click(object sender, EventArgs e)
        {
            try
            {
                Button button = (Button)sender;

                string tag = button.Tag.ToString();
                SwitchToPanel(tag);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        #endregion


        private void btnActionAdd_Click(object sender, EventArgs e)
        {
            AddActionLan();
        }

        /// <summary>
        /// Deletes the action in oldRow, which is the last one loaded through
        /// dgAzioni_SelectionChanged.
        /// </summary>
        private void btnActionDel_Click(object sender, EventArgs e)
        {
            EliminaAction(oldRow);
        }

        private void btnOnvifAdd_Click(object sender, EventArgs e)
        {

            AddOnvifCamera();

        }

        private void btnOnvifDel_Click(object sender, EventArgs e)
        {

            DelOnvifCamera();

        }

        private void btnWriteOnvif_Click(object sender, EventArgs e)
        {
            ScriviOnvifCamera();
        }

        /// <summary>
        /// The title bar buttons are disabled while the cameras are read, so no other panel can be
        /// chosen until LeggiOnvifCamera returns.
        /// </summary>
        private void btnReadOnvif_Click(object sender, EventArgs e)
        {
            flpTitle.Enabled = false;
            LeggiOnvifCamera();
            flpTitle.Enabled = true;
        }

        /// <summary>
        /// The map buttons forward their event to the matching handlers of pnl_map.
        /// </summary>
        private void btnNewMap_Click(object sender, EventArgs e)
        {
            pnl_map.tsNewMap_Click(sender, e);
        }

        private void btnChangeImage_Click(object sender, EventArgs e)
        {
            pnl_map.tsImage_Click(sender, e);
        }

        private void btnDeleteMaps_Click(object sender, EventArgs e)
        {
            pnl_map.txEliminaMenu_Click(sender, e);
        }


    }
}
