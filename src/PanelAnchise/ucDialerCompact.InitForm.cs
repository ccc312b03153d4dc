/*
 * Fills the dialer-compact editor with the data of one node, picked by _A[0] (cluster) and _A[1]
 * (node) in _Ram_Globale, and writes it back when the control is torn down. InitForm builds the
 * phone-book grid, the action grid and the SMS-command grid, and sets each grid's column layout.
 * ShowPrg then fills values into that layout by fixed column positions and by the hidden
 * IndiceAction column, so InitForm has to run first. AddAction and EliminaAction add and remove
 * action rows and keep the shared structure in step. formToStructAction commits pending grid
 * edits, saves the open action, packs the voice-message addresses and saves the SMS list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework;

namespace PanelAnchise


{
    public partial class ucDialerCompact : UserControl
    {

        public void InitForm(AnchiseGeneral.T_CommChannels CommChannels)
        {

            // The contact sub-control gets the same global data, channels and node address _A as
            // this control, so both edit the same node.
            uc_contact = new ucContact(_DatiGlobali, CommChannels, _Ram_Globale, _A, 0);


            tableLayoutPanel1.Controls.Add(uc_contact);
            
                // Clears the rows first so a second call does not add a second set of 32 entries
                // below the first.
                dgRubrica.Rows.Clear();
                dgRubrica.Columns[0].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 169, true);
                dgRubrica.Columns[1].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 170, true);
                // One row per phone-book slot; the loop bound of 32 matches the 32 number checkbox
                // columns built for dgAzioni below.
                for (Int16 i = 0; i < 32; i++)
                {
                    // The type cell starts empty and is filled by the switch below. A Tipo value
                    // that no case lists leaves it as an empty string.
                    dgRubrica.Rows.Add(new Object[] {  _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.NumTel[i].Label, ""});
                    // Each known Tipo value picks a localized label through CercaStringa. The
                    // values 4–6 read from a different string group than the others.
                    switch (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.NumTel[i].Tipo)
                    {
                        case 255: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true); break;
                        case 0: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122, true); break;
                        case 1: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118, true); break;
                        case 2: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112, true); break;
                        case 3: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true); break;
                        case 4: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 127, true); break; // ADD EMAIL
                        case 5: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 128, true); break; // ADD JSON
                        case 6: dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 134, true); break; // ADD XML
                    }
                }
            // Columns are cleared as well as rows because every column is built here. This fixes
            // the layout used later: column 0 is the action label, 1–32 hold one checkbox per
            // number, 33–36 are the four voice combos, 37 is SMS and 38 is IndiceAction.
            dgAzioni.Rows.Clear();
                dgAzioni.Columns.Clear();
                dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true));
                // Number i goes to column i+1, and the column Name is the plain index as text
                // ("0".."31"). The header repeats the phone-book label, so the columns line up
                // with dgRubrica rows.
                DataGridViewCheckBoxColumn[] checkBoxColumn = new DataGridViewCheckBoxColumn[32];
                for (int i = 0; i < 32; i++)
                {
                    checkBoxColumn[i] = new DataGridViewCheckBoxColumn();
                    checkBoxColumn[i].HeaderText = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.NumTel[i].Label;
                    checkBoxColumn[i].Width = 20;
                    checkBoxColumn[i].Name = i.ToString();
                    dgAzioni.Columns.Add(checkBoxColumn[i]);
                }

                // The four voice-message combo columns differ only in the digit appended to the
                // header text.
                DataGridViewComboBoxColumn msg1 = new DataGridViewComboBoxColumn();
                msg1.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "1";
                msg1.Name = "cmbMsg1";
                msg1.Width = 105;
                msg1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                DataGridViewComboBoxColumn msg2 = new DataGridViewComboBoxColumn();
                msg2.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "2";
                msg2.Name = "cmbMsg1";
                msg2.Width = 105;
                msg2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                DataGridViewComboBoxColumn msg3 = new DataGridViewComboBoxColumn();
                msg3.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "3";
                msg3.Name = "cmbMsg1";
                msg3.Width = 105;
                msg3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                DataGridViewComboBoxColumn msg4 = new DataGridViewComboBoxColumn();
                msg4.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "4";
                msg4.Name = "cmbMsg1";
                msg4.Width = 105;
                msg4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                DataGridViewComboBoxColumn sms = new DataGridViewComboBoxColumn();
                sms.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
                sms.Name = "cmbSms";
                sms.Width = 105;
                sms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;

                // Crea la sorgente dei dati              
                DataSet dList = new DataSet();
                // Both columns are typed String. The combo cells compare their value against these
                // strings, so callers later store MessaggiVocali values with ToString(), for
                // example "255" and not the byte 255.
                dList.Tables.Add();
                DataColumn column1 = new DataColumn("Indice", System.Type.GetType("System.String"));
                DataColumn column2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                dList.Tables[0].Columns.Add(column1);
                dList.Tables[0].Columns.Add(column2);
                object[] row = new object[2];
                // A leading entry with value 255 comes before the 100 message entries. Because the
                // column is String, the int is stored as "255".
                row[0] = 255;               
                row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129, true); 
                dList.Tables[0].Rows.Add(row);
                // Message i keeps its own label when it has one. An empty label gets a generic
                // text plus a 3-digit number, so i = 4 shows "... 005".
                for (int i = 0; i < 100; i++)
                {
                    row = new object[2];
                    Int32 _p = i + 1;
                    row[0] = i;
                    if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].Label == "")
                        row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true) + " " + _p.ToString("000");
                    else
                        row[1] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].Label;
                    dList.Tables[0].Rows.Add(row);
                }
                // All four voice combos bind to the same DataTable, so they offer the same 101
                // choices.
                msg1.DataSource = dList.Tables[0];
                msg1.DisplayMember = "Descrizione";
                msg1.ValueMember = "Indice";
                dgAzioni.Columns.Add(msg1);
                msg2.DataSource = dList.Tables[0];
                msg2.DisplayMember = "Descrizione";
                msg2.ValueMember = "Indice";
                dgAzioni.Columns.Add(msg2);
                msg3.DataSource = dList.Tables[0];
                msg3.DisplayMember = "Descrizione";
                msg3.ValueMember = "Indice";
                dgAzioni.Columns.Add(msg3);
                msg4.DataSource = dList.Tables[0];
                msg4.DisplayMember = "Descrizione";
                msg4.ValueMember = "Indice";
                dgAzioni.Columns.Add(msg4);




                // The SMS list is built the same way, with an entry valued 255 first and then 32
                // SMS slots. An empty label gets a generic text plus the slot number padded to
                // three digits.
                DataSet dListSms = new DataSet();
                dListSms.Tables.Add();
                DataColumn column1Sms = new DataColumn("Indice", System.Type.GetType("System.String"));
                DataColumn column2Sms = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                dListSms.Tables[0].Columns.Add(column1Sms);
                dListSms.Tables[0].Columns.Add(column2Sms);
                object[] row1 = new object[2];
                row1[0] = 255;
                row1[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 178, true);
                dListSms.Tables[0].Rows.Add(row1);
                for (Int16 i = 0; i < 32; i++)
                {
                    row1 = new object[2];
                    Int32 _p = i + 1;
                    row1[0] = i;
                    if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Sms[i].Label == "")
                        row1[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true) + " " + _p.ToString("000");
                    else
                        row1[1] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Sms[i].Label;
                    dListSms.Tables[0].Rows.Add(row1);
                }
                sms.DataSource = dListSms.Tables[0];
                sms.DisplayMember = "Descrizione";
                sms.ValueMember = "Indice";
                dgAzioni.Columns.Add(sms);

                // The hidden column holds the action index in the structure. Rows are skipped when
                // an action has no numbers, so a row's position is not its action index.
                dgAzioni.Columns.Add("IndiceAction", "IndiceAction");


                // An action gets a row only if at least one of its 32 number bits is set.
                for (Int16 i = 0; i < 32; i++)
                {
                    Boolean found = false;
                    for (Int16 y = 0; y < 32; y++)
                    {
                        // The cast binds before the shift, so a 64-bit 1 is shifted by y. For
                        // example, MaskNumeri = 0x20 is found at y = 5.
                        if ((_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[i].MaskNumeri & (ulong)1 << y) != 0)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (i < 2) found = true;   // Solo per la versione Cloud
                    if (found)
                    {
                        // The row starts with false in its first cell. The next two lines
                        // overwrite that cell with the action label and fill the hidden index.
                        dgAzioni.Rows.Add(new Object[] { false });
                        dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.ActionLabel[i];
                        dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["IndiceAction"].Value = i;
                    }

                }
                // The column is hidden only after the rows are filled, and it stays readable
                // through Cells["IndiceAction"].
                dgAzioni.Columns["IndiceAction"].Visible = false;

                // Creates the 10 rows that ShowPrg later fills by index, and puts the row number
                // as placeholder text in the first cell. ShowPrg expects exactly these rows to
                // exist.
                dgSmsCommand.Rows.Clear();
                for (Int16 i = 0; i < 10; i++)
                {
                    dgSmsCommand.Rows.Add(new Object[] { i.ToString() });
                }
                
            

        }
        /// <summary>
        /// Fills a combo box with an entry valued "255" followed by the 32 phone-book labels. Its
        /// values are strings so that ShowPrg can select an entry with NumSmsRedirect.ToString().
        /// </summary>
        public void RiempiComboSmsRedirect(ref MetroComboBox cb)
        {
            // Crea la sorgente dei dati              
            DataSet dList = new DataSet();
            dList.Tables.Add();
           DataColumn column1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dList.Tables[0].Columns.Add(column1);
            dList.Tables[0].Columns.Add(column2);
            object[] row = new object[2];

            row = new object[2];
            row[0] = "255";
            row[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            dList.Tables[0].Rows.Add(row);
            for (int i = 0; i < 32; i++)
            {
                row = new object[2];
                row[0] = i.ToString();
                row[1] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.NumTel[i].Label;
                dList.Tables[0].Rows.Add(row);
            }

            cb.DataSource = dList.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Saves the grids into the node structure before the window handle goes away, but only
        /// when AggiornaStruttura is set.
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
        /// Reads all edited values from the controls back into the node's dialer structure.
        /// </summary>
        public void formToStructAction()
        {
            // METTERE VALORI NELLA STRUTTURA
            dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
            // The pending cell edits are committed before anything is read, so a checkbox or combo
            // still in edit mode is included in the save.
            dgAzioni.EndEdit();
            dgRubrica.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgRubrica.EndEdit();

            // The node's dialer structure is passed by ref, so ExtractPrg can write straight into
            // _Ram_Globale and not into a copy.
            ExtractPrg(ref _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact);

            // oldRow is only used when it is non-negative. AddAction sets it to the action index
            // of the row just added, which is then passed to UnBodyActionToStruct.
            if (oldRow >= 0)
            {
                UnBodyActionToStruct(0, oldRow);    //aggiorna struttura per ultima action
            }
            // The voice addresses are packed after the open action has been saved, so the packing
            // sees its final data.
            CompattaIndirizziVoiceMsg();
            if (oldRowListSms >= 0)
            {
                FormTostructSms(oldRowListSms);
            }

            // The cloud panel is saved only when the structure's Version is not zero.
            if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Version != 0)
            {
                pnl_cloud.FormToStruct();
            }

        }
        /// <summary>
        /// Moves each non-empty voice message so it starts one address after the end of the
        /// previous non-empty message, starting from the end of message 0.
        /// </summary>
        public void CompattaIndirizziVoiceMsg()
        {
            // Message 0 is never moved; its end address is the starting point for packing.
            UInt32 lastaddr = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[0].addr_fine;
            for (Int32 i = 1; i < 100; i++)
            {
                // A message counts as present only when its start address is below its end
                // address. Empty slots are skipped and do not move lastaddr.
                if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].addr_inizio < _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].addr_fine)
                {
                    // A message already in the right place keeps its original end. A moved message
                    // gets a new end of start plus body length. Example: message 0 ends at 99 and
                    // message 3 spans 300–340 with a 40-byte body, so message 3 becomes 100–140
                    // and the next present message starts at 141.
                    if (lastaddr + 1 != _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].addr_inizio)
                    {
                        _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].addr_inizio = lastaddr + 1;
                        _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].addr_fine = lastaddr + 1 + Convert.ToUInt32(_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Body[i].body.Length);
                    }
                    lastaddr = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Message_Head[i].addr_fine;
                }
            }

        }


        /// <summary>
        /// Runs the same save path when the parent form closes, while the grids still hold their
        /// values.
        /// </summary>
        private void ParentForm_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            this.OnHandleDestroyed(new EventArgs());
        }


        /// <summary>
        /// Removes the first selected action row and resets that action in the structure.
        /// </summary>
        public void EliminaAction()
        {



            DataGridView dgv1 = dgAzioni;
            int indice = -1;
            // Only the first selected row is used. When no row is selected, indice stays -1 and
            // nothing changes.
            foreach (DataGridViewRow dr in dgv1.Rows)
            {
                if (dr.Selected)
                {
                    indice = Convert.ToByte(dr.Index);
                    break;
                }
            }
            if (indice >= 0)
            {
                // The action index is read before RemoveAt, because after removal the row and its
                // hidden cell are gone.
                Int32 _v = Convert.ToInt32(dgAzioni.Rows[indice].Cells["IndiceAction"].Value.ToString());
                dgAzioni.Rows.RemoveAt(indice);
                // A zero mask keeps InitForm from showing this action again, except for indices 0
                // and 1, which it always shows. All four voice slots and the SMS slot are set to
                // 255.
                _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[_v].MaskNumeri = 0;
                _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[_v].MessaggiVocali[0] = 255;
                _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[_v].MessaggiVocali[1] = 255;
                _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[_v].MessaggiVocali[2] = 255;
                _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[_v].MessaggiVocali[3] = 255;
                _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[_v].IdxSms = 255;
                // When the last row is gone and the action panel holds exactly one child, that
                // child is cleared and disposed.
                if (dgAzioni.RowCount == 0)
                {
                    if (pnlActionList.Controls.Count == 1)
                    {
                        ucBodyAction panel = (ucBodyAction)pnlActionList.Controls[0];
                        panel.ClearCombo();
                        panel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the open action, then adds a row for the lowest action index from 0 to 31 not yet
        /// in the grid, and opens it.
        /// </summary>
        public void AddAction()
        {
            if (oldRow >= 0)
            {
                UnBodyActionToStruct(0, oldRow);    //aggiorna struttura per ultima action
            }
            // If all 32 indices are already in the grid, no row is added and _indice stays 0.
            int _indice = 0;
            for (Int32 i = 0; i < 32; i++)
            {
                bool found = false;
                for (int x = 0; x < dgAzioni.RowCount; x++)
                {
                    // The search uses the hidden IndiceAction value, not the row position. With
                    // indices 0, 1 and 3 present, the new action gets index 2.
                    if (Convert.ToInt32(dgAzioni.Rows[x].Cells["IndiceAction"].Value) == i)
                    {
                        found = true;
                        break;
                    }
                }
                if (found == false)
                {
                    _indice = i;
                    dgAzioni.Rows.Add(new Object[] { false });
                    dgAzioni.Rows[dgAzioni.RowCount - 1].Cells[0].Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.ActionLabel[i];
                    dgAzioni.Rows[dgAzioni.RowCount - 1].Cells["IndiceAction"].Value = i;
                    break;
                }
            }

            // The new row is always the last one, so RowCount - 1 addresses it.
            InizilizzaAction(_indice, dgAzioni.RowCount - 1);
            onLoad = false;
            dgAzioni.Rows[dgAzioni.RowCount - 1].Selected = true;
            // oldRow now holds the new action's index. The next save or switch writes this action
            // back through UnBodyActionToStruct.
            oldRow = _indice;
            StructToUnBodyAction(0, oldRow);
        }
        /// <summary>
        /// Copies one action's four voice indices and SMS index from the structure into combo
        /// columns 33–37 of a grid row. The values are written as strings to match the String-typed
        /// combo lists.
        /// </summary>
        private void InizilizzaAction(int index, int row)
        {
            dgAzioni.Rows[row].Cells[33].Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[index].MessaggiVocali[0].ToString();
            dgAzioni.Rows[row].Cells[34].Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[index].MessaggiVocali[1].ToString();
            dgAzioni.Rows[row].Cells[35].Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[index].MessaggiVocali[2].ToString();
            dgAzioni.Rows[row].Cells[36].Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[index].MessaggiVocali[3].ToString();
            dgAzioni.Rows[row].Cells[37].Value = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.Action[index].IdxSms.ToString();
        }

        /// <summary>
        /// Shows a remote dialer program: text fields, channel flags, numeric options, option
        /// flags, the per-action grid cells and the SMS commands.
        /// </summary>
        public void ShowPrg(AnchiseGeneral.T_RemoteDialCompactPrg DialPrg)
        {
            System.Text.Encoding enc = System.Text.Encoding.UTF8;

            // Each byte array is decoded as UTF-8 in full, so any zero bytes in a field end up as
            // '\0' characters in the text.
            txtAPN_Name.Text = new string(enc.GetChars(DialPrg.GPRS.APN_Name));
            txtUser_APN.Text = new string(enc.GetChars(DialPrg.GPRS.User_APN));
            txtPass_APN.Text = new string(enc.GetChars(DialPrg.GPRS.Pass_APN));
            txtGreeting.Text = new string(enc.GetChars(DialPrg.GPRS.Greeting));
            txtPort.Text = new string(enc.GetChars(DialPrg.GPRS.Port));
            txtDomainName.Text = new string(enc.GetChars(DialPrg.GPRS.DomainName));
            txtUserName.Text = new string(enc.GetChars(DialPrg.GPRS.UserName));
            txtURLs_Cloud.Text = new string(enc.GetChars(DialPrg.GPRS.URLs_Cloud));
            txtSIA_Key.Text = new string(enc.GetChars(DialPrg.GPRS.SIA_Key));

            try
            {
                // A SIA_ModeAES value outside the combo's item range throws. The empty catch then
                // leaves the current selection in place.
                cmbSIA_ModeAES.SelectedIndex = DialPrg.GPRS.SIA_ModeAES;
            }
            catch (Exception)
            {
            }

            //Canali di comunicazione
            ckbIP.Checked = AnchiseFunction.IsBitSet(DialPrg.CommChannels.IP, 0);
            // Each channel checkbox reflects only bit 0 of its channel byte.
            ckbGprs.Checked = AnchiseFunction.IsBitSet(DialPrg.CommChannels.GPRS, 0);
            ckbGSM.Checked = AnchiseFunction.IsBitSet(DialPrg.CommChannels.GSM, 0);
            ckbPSTN.Checked = AnchiseFunction.IsBitSet(DialPrg.CommChannels.PSTN, 0);

            try
            {
                // Each NumericUpDown assignment has its own try, because a value outside the
                // control's Minimum–Maximum throws. One bad value leaves only that control
                // unchanged and does not skip the rest.
                try
                {
                    nudDelayMissingPSTN.Value = Convert.ToDecimal(DialPrg.Options.DelayMissingPSTN);
                }
                catch (Exception)
                {
                }
                try
                {
                    nudCallAttempts.Value = Convert.ToDecimal(DialPrg.Options.CallAttempts);
                }
                catch (Exception)
                {
                }
                try
                {
                    nudRepeatMessage.Value = Convert.ToDecimal(DialPrg.Options.RepeatMessage);
                }
                catch (Exception)
                {
                }
                try
                {
                    nudVolumeVoce.Value = Convert.ToDecimal(DialPrg.Options.VolumeVoce);
                }
                catch (Exception)
                {
                }
                try
                {
                    nudVolumeDTMF.Value = Convert.ToDecimal(DialPrg.Options.VolumeDTMF);
                }
                catch (Exception)
                {
                }
                try
                {
                    nudVolumeToniIngPSTN.Value = Convert.ToDecimal(DialPrg.Options.VolumeToniIngPSTN);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
            try
            {
                nudVolumeIn.Value = Convert.ToDecimal(DialPrg.Gsm.VolumeIn.ToString());
            }
            catch (Exception)
            {
            }
            try
            {
                nudVolumeOut.Value = Convert.ToDecimal(DialPrg.Gsm.VolumeOut.ToString());
            }
            catch (Exception)
            {
            }
            try
            {
                nudVolumeBalance.Value = Convert.ToDecimal(DialPrg.Gsm.VolumeBalance.ToString());
            }
            catch (Exception)
            {
            }

            // The value is set as a string because RiempiComboSmsRedirect stores "255" and
            // "0".."31" as string values.
            cmbNumSms.SelectedValue = DialPrg.Gsm.NumSmsRedirect.ToString();
            txtCreditThreshold.Text = DialPrg.Gsm.CreditThreshold.ToString();
            try
            {
                nudCreditCheckPeriod.Value = Convert.ToDecimal(DialPrg.Gsm.CreditCheckPeriod);
            }
            catch (Exception)
            {
            }


            // When the level check fails, the volume, SMS-redirect and credit controls are hidden
            // with their labels. Their values are still loaded above.
            if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
            {
                nudVolumeVoce.Visible = false;
                nudVolumeDTMF.Visible = false;
                nudVolumeToniIngPSTN.Visible = false;
                nudVolumeIn.Visible = false;
                nudVolumeOut.Visible = false;
                nudVolumeBalance.Visible = false;
                cmbNumSms.Visible = false;
                txtCreditThreshold.Visible = false;

                lblVolumeVoce.Visible = false;
                lblVolumeDTMF.Visible = false;
                lblVolumeToniIngPSTN.Visible = false;
                lblVolumeIn.Visible = false;
                lblVolumeOut.Visible = false;
                lblVolumeBalance.Visible = false;
                lblNumSmsRedirect.Visible = false;
                lblCreditThreshold.Visible = false;

                panel12.Visible = false;
            }

            // Panels panel10 and panel11 are always hidden here, whatever the user's level.
            NascondiOpzioni(false);
            // Each checkbox reads one bit of Flags. For example, Flags = 0x0105 checks CheckPSTN,
            // AllDigit and SIA and clears the others.
            ckbCheckPSTN.Checked = ((DialPrg.Options.Flags & 0x01) == 0x01);
            ckbCheckGSM.Checked = ((DialPrg.Options.Flags & 0x02) == 0x02);
            ckbAllDigit.Checked = ((DialPrg.Options.Flags & 0x04) == 0x04);
            ckbAllVoice.Checked = ((DialPrg.Options.Flags & 0x08) == 0x08);
            ckbVoceDopo.Checked = ((DialPrg.Options.Flags & 0x010) == 0x010);
            ckbConfermaAst.Checked = ((DialPrg.Options.Flags & 0x020) == 0x020);
            ckbTonoSelect.Checked = ((DialPrg.Options.Flags & 0x040) == 0x040);
            ckbImpulsi.Checked = ((DialPrg.Options.Flags & 0x080) == 0x080);
            ckbSIA.Checked = ((DialPrg.Options.Flags & 0x0100) == 0x0100);
            ckbInvertiRipristino.Checked = ((DialPrg.Options.Flags & 0x0200) == 0x0200);
            ckbJamming.Checked = ((DialPrg.Options.Flags & 0x0400) == 0x0400);

            // dgAzioni Sorgente dati azioni


            Int32 i = 0;
            Int32 index;
            // Fills the grid cells for each row's action, using the action index in the hidden
            // IndiceAction column and not the row position.
            while (i < dgAzioni.RowCount)
            {
                try
                {
                    index = Convert.ToInt32(dgAzioni.Rows[i].Cells["IndiceAction"].Value);

                    for (byte j = 0; j < 32; j++)
                    {
                        // Bit j of MaskNumeri sets the checkbox in column j+1; bit 0 goes to
                        // column 1 and bit 31 to column 32.
                        if (AnchiseFunction.IsBitSet32(DialPrg.Action[index].MaskNumeri, j))
                        {
                            dgAzioni.Rows[i].Cells[j + 1].Value = true;
                        }
                        else
                        {
                            dgAzioni.Rows[i].Cells[j + 1].Value = false;
                        }
                    }
                    // The voice and SMS indices are written as strings so they match the String
                    // values of the combo lists. If a row throws, the empty catch skips the rest
                    // of that row.
                    dgAzioni.Rows[i].Cells[33].Value = DialPrg.Action[index].MessaggiVocali[0].ToString();
                    dgAzioni.Rows[i].Cells[34].Value = DialPrg.Action[index].MessaggiVocali[1].ToString();
                    dgAzioni.Rows[i].Cells[35].Value = DialPrg.Action[index].MessaggiVocali[2].ToString();
                    dgAzioni.Rows[i].Cells[36].Value = DialPrg.Action[index].MessaggiVocali[3].ToString();
                    dgAzioni.Rows[i].Cells[37].Value = DialPrg.Action[index].IdxSms.ToString();
                }
                catch (Exception)
                { }
                i++;
            }
            //Display sms cmd list
            Int32 l = 0;
            while (l < 10)
            {
                try
                {
                    enc = System.Text.Encoding.UTF8;
                    // Only the first 20 bytes of each command text are decoded into the first
                    // cell.
                    char[] c1 = enc.GetChars(DialPrg.SmsCmdx[l].Text, 0, 20);
                    dgSmsCommand.Rows[l].Cells[0].Value = new string(c1);
                    // An Action of 255 selects item 0. Any other value v selects item v + 1, so
                    // Action 0 shows item 1.
                    if (DialPrg.SmsCmdx[l].Action == 255)
                        dgSmsCommand.Rows[l].Cells[1].Value = SmsAction.Items[0];
                    else
                        dgSmsCommand.Rows[l].Cells[1].Value = SmsAction.Items[DialPrg.SmsCmdx[l].Action + 1];
                }
                catch (Exception)
                { }
                l++;
            }
        }

        /// <summary>
        /// Sets panel10 and panel11 to the given visibility together.
        /// </summary>
        private void NascondiOpzioni(Boolean visible)
        {
            panel11.Visible = visible;
            panel10.Visible = visible;
        }




    }
}
