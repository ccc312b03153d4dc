
/*
 * Edits the access-code table (label, five digits, level) of one node in the shared global RAM
 * structure, plus that node's panel PIN, from a WinForms user control. The constructor sets up the
 * localized texts, styles and level choices, and loading fills the code list from the structure.
 * The editor fields hold one code at a time, and oldRow names the slot they came from. Selecting
 * another entry writes the fields back into that slot before the new code is loaded, and
 * FormToStruct, handle destruction and the copy buttons do the same write-back. Toolbar buttons
 * copy the whole table from a source node or out to every present node, then rebuild the list and
 * load code 0.
 */
using Ionic.Zip;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public class ucCodeIAS : UserControl
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();


        /// <summary>
        /// When false, FormToStruct and OnHandleDestroyed leave the structure untouched and any
        /// pending edits in the fields are dropped.
        /// </summary>
        public bool AggiornaStruttura = true;
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// The first element picks the cluster in LanCluster and the second the node in Nodo, and
        /// every read and write of codes and PIN goes to that node.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// The constructor replaces this with the main form's instance, which is where all
        /// localized strings are looked up.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// When above 0, SetButtonCopy shows the import button and hides the button that copies the
        /// PIN to all panels, and the import copies from _A's own cluster and node.
        /// </summary>
        public int IndexRepeater = 0;

        /// <summary>
        /// This is a code index, not a list position, because hidden entries make the two differ.
        /// It stays -1 while no code is open in the editor, and CodeToStruct writes the fields back
        /// to this slot.
        /// </summary>
        public int oldRow = -1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because the later steps set properties on its
        /// controls. _DatiGlobali must be taken from Main before ImpostaLingua and RiempiLevel,
        /// since both look strings up in it.
        /// </summary>
        public ucCodeIAS(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            _DatiGlobali = _Main._DatiGlobali;


            ImpostaLingua();
            ImpostaGrafica();


            // The list built at load then follows the main form's hide-empty setting.
            cbHideEmpty_Checked = Main.hideEmpty;

            RiempiLevel(ref cmbLevel);
        }

        private void ucCode_Load(object sender, EventArgs e)
        {

            // Setting Text raises txtCodePanel_TextChanged, which writes the same value straight
            // back to Pin_Panel.
            txtCodePanel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel;

            // viewMode is still "_code" here, so the placeholder panel shows until a code is
            // selected.
            RiempiListCode();
            SetModeView();
            SetButtonCopy();
        }

        private void ImpostaLingua()
        {
            lblLabel.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 101, true);
            lblDigit.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 102, true);
            lblLevel.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 103, true);
            lblDescCode.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 106, true);
            lblCodePanel.Text = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 102, true);

            ttMenuButton.SetToolTip(btnImportToRepeater, StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 105, true));
            ttMenuButton.SetToolTip(btnUserCodeCopyToAll, StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 107, true));
            ttMenuButton.SetToolTip(btnCopyToAll, StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 113, true));


            lblSelectCode.Text = StringheFunct.CercaStringa(310, _DatiGlobali.StringheGlobali, 100, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this.pnlMain);

            AnchiseGraphics.SetDefaultColor(listViewCode);

            AnchiseGraphics.SetDefaultPanelColor(pnlCodeSettings);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCopyToAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnUserCodeCopyToAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnHide);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnShow);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnShow2);

            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Drops the selected look from every entry: a filled icon (0, or selected 2) becomes 0,
        /// and an empty one (1 or 3) becomes 1.
        /// </summary>
        private void ResetIcon()
        {
            foreach (ListViewItem item in listViewCode.Items)
            {
                item.ImageIndex = (item.ImageIndex == 2 || item.ImageIndex == 0) ? 0 : 1;
            }
        }



        /// <summary>
        /// The two panels overlap inside pnlLeft, so each mode shows exactly one of them. Any other
        /// viewMode value leaves both as they are.
        /// </summary>
        private void SetModeView()
        {
            switch (viewMode)
            {
                case "_code":
                    pnlNoSelect.Visible = true;
                    pnlCodeSettings.Visible = false;
                    break;

                case "_code_selected":
                    pnlNoSelect.Visible = false;
                    pnlCodeSettings.Visible = true;

                    break;

            }
        }

        /// <summary>
        /// The import button starts hidden in the designer. Once shown here it is never hidden
        /// again.
        /// </summary>
        private void SetButtonCopy()
        {


            //TOOLBAR
            if (IndexRepeater > 0)
            {
                btnImportToRepeater.Visible = true;
                btnUserCodeCopyToAll.Visible = false;
            }


            //REPEATER MODE
            if ((IndexRepeater == 0) && (_Ram_Globale.LanCluster[_A[0]].IsRepeater))
                btnImportToRepeater.Visible = true;
        }

        /// <summary>
        /// Copies label, five digits and level for every code slot from the source cluster and
        /// panel into _A's node. An exception ends the copy at the slot reached and leaves the
        /// earlier slots already overwritten.
        /// </summary>
        private void CopyCode(byte ClusterOrigine, byte PanelOrigine, byte RepeaterOrigine)
        {
            try
            {
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_CODE; i++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Label = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciIAS[i].Label;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Digit[0] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciIAS[i].Digit[0];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Digit[1] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciIAS[i].Digit[1];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Digit[2] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciIAS[i].Digit[2];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Digit[3] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciIAS[i].Digit[3];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Digit[4] = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciIAS[i].Digit[4];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Level = _Ram_Globale.LanCluster[ClusterOrigine].Nodo[PanelOrigine].CodiciIAS[i].Level;
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Binds the combo to a table of five rows with values "0" to "4" and localized names, so
        /// SelectedValue is a string. For example, Level 3 is shown as "3" by StructToCode and read
        /// back through Convert.ToByte in CodeToStruct. The bound table supplies the entries the
        /// combo displays.
        /// </summary>
        private void RiempiLevel(ref ComboBox cb)
        {

            DataSet dsLivello = new DataSet();
            dsLivello.Tables.Add();

            //Dati livello
            DataColumn colIndex = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsLivello.Tables[0].Columns.Add(colIndex);
            dsLivello.Tables[0].Columns.Add(colDescrizione);

            object[] riga;

            riga = new object[2];
            riga[0] = "0";
            riga[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 108, true);
            dsLivello.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "1";
            riga[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 109, true);
            dsLivello.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "2";
            riga[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 110, true);
            dsLivello.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "3";
            riga[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 111, true);
            dsLivello.Tables[0].Rows.Add(riga);

            riga = new object[2];
            riga[0] = "4";
            riga[1] = StringheFunct.CercaStringa(208, _DatiGlobali.StringheGlobali, 112, true);
            dsLivello.Tables[0].Rows.Add(riga);

            cb.DataSource = dsLivello.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        /// <summary>
        /// Rebuilds the list from the structure. Each entry's text is the stored label, or "Codice"
        /// and the 1-based number when the label is empty, so slot 6 shows "Codice 007". The
        /// 0-based slot index is kept in Tag.
        /// </summary>
        private void RiempiListCode()
        {
            listViewCode.Items.Clear();


            for (int i = 0; i < AnchiseGeneral.MAX_NUM_CODE; i++)
            {
                // tutti i codici presenti
                object[] item = new object[2];
                item[0] = (i + 1).ToString("000");
                if (String.IsNullOrEmpty(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Label))
                    item[1] = "Codice " + (i + 1).ToString("000");
                else item[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Label;

                // A code counts as empty only when all five digits are 255.
                bool emptycode = true;

                for (int j = 0; j < 5; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Digit[j] != 255)
                    {
                        emptycode = false;
                        break;
                    }
                }

                byte currentLevel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[i].Level;

                // Empty or level-0 codes get icon 1. With hiding on they get no entry at all, so
                // list positions no longer match slot indices.
                if (emptycode || currentLevel == 0)
                {
                    if (cbHideEmpty_Checked)
                        continue;
                    listViewCode.Items.Add(item[1].ToString(), 1);    //codici da mettere bianchi
                }

                else
                    listViewCode.Items.Add(item[1].ToString(), 0);  //codici da mettere in grigio


                // The newly added entry is always the last one. Hidden codes skip this line
                // through continue, so they have no Tag.
                listViewCode.Items[listViewCode.Items.Count - 1].Tag = i.ToString(); //indice
                
            }
        }

        /// <summary>
        /// Switches the selected entry to its selected icon: filled (0 or 2) becomes 2, and empty
        /// (1 or 3) becomes 3. Then moves focus to the settings panel.
        /// </summary>
        private void listViewCode_MouseUp(object sender, MouseEventArgs e)
        {

            foreach (ListViewItem item in listViewCode.SelectedItems)
            {
                item.ImageIndex = (item.ImageIndex == 2 || item.ImageIndex == 0) ? 2 : 3;
            }




            pnlCodeSettings.Focus();
        }


        /// <summary>
        /// ResetIcon runs first, so only the entry that MouseUp then marks keeps a selected icon.
        /// </summary>
        private void listViewCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lv = (ListView)sender;

            ResetIcon();

            viewMode = "_code";

            if (lv.SelectedItems.Count > 0)
            {

                // The list position is only a fallback. If Tag cannot be converted, the error is
                // logged and the position is used as the slot index.
                int currentRow = lv.SelectedIndices[0];

                try
                {
                    currentRow = Convert.ToInt32(lv.SelectedItems[0].Tag);
                }
                catch(Exception exc)
                {
                    logger.Error(exc.Message);
                }


                if (currentRow >= 0)
                {
                    viewMode = "_code_selected";

                    // The old code must be written back before StructToCode overwrites the fields.
                    // For example, moving from slot 4 to slot 9 saves the fields into 4, sets
                    // oldRow to 9 and loads 9.
                    if (oldRow >= 0)
                    {
                        CodeToStruct(oldRow); //salvo i dati da aggiornare
                        oldRow = currentRow;
                    }      
                    else //Primo passaggio
                        oldRow = currentRow;

                    StructToCode(currentRow);
                   
                }

                SetModeView();

            }
            else
            {
                if (oldRow >= 0)
                    CodeToStruct(oldRow);
                oldRow = -1;
                SetModeView();
            }
        }

        /// <summary>
        /// Toggled by btnHide and read by RiempiListCode.
        /// </summary>
        bool cbHideEmpty_Checked = false;
        /// <summary>
        /// Takes "_code" (placeholder shown) or "_code_selected" (editor shown) and is applied by
        /// SetModeView.
        /// </summary>
        private string viewMode = "_code";


        /// <summary>
        /// Shared by two buttons, and each button's Tag picks which text box toggles its password
        /// masking.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {

            Button bSender = (Button)sender;
            switch (bSender.Tag.ToString())
            {

                case "_digit1":
                    txtDigit.UseSystemPasswordChar = !txtDigit.UseSystemPasswordChar;
                    break;

                case "_digit2":
                    txtCodePanel.UseSystemPasswordChar = !txtCodePanel.UseSystemPasswordChar;
                    break;
            }
        }

        /// <summary>
        /// Shared by the code and PIN boxes. A key is let through only if its single character
        /// parses as an integer, or it is backspace (8).
        /// </summary>
        private void txtDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            int nKeyVal = 0;
            e.Handled = !int.TryParse(e.KeyChar.ToString(), out nKeyVal);
            if (e.KeyChar == 8) e.Handled = false;
        }

        private void btnImportToRepeater_Click(object sender, EventArgs e)
        {
            // Clearing oldRow first drops any pending field edits, so they are not written over
            // the freshly copied table.
            oldRow = -1;  

            if (IndexRepeater > 0) CopyCode(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(0));
            //MODALITA REPEATER //importo il codice da nodo a repeater
            if ((IndexRepeater == 0) && (_Ram_Globale.LanCluster[_A[0]].IsRepeater))
            {
                //copio il codice dal nodo a repeater
                byte clutermaster = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[0]].ClusterPrg[_A[0]].RepeaterOf.Cluster;
                byte pannellomaster = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[0]].ClusterPrg[_A[0]].RepeaterOf.Panels;
                CopyCode(clutermaster, pannellomaster, Convert.ToByte(0));
            }
            // After the copy the list is rebuilt and code 0 is loaded. Setting oldRow to 0 makes
            // the next write-back go to slot 0, even though no list entry is selected.
            RiempiListCode();
            StructToCode(0);
            oldRow = 0;
        }

        /// <summary>
        /// Writes the PIN text to every cluster and panel slot, whether or not the node is marked
        /// present, and without the five-character padding.
        /// </summary>
        private void btnAllCodePanel_Click(object sender, EventArgs e)
        {
            for (int j = 0; j < AnchiseGeneral.MAX_NUM_CLUSTER; j++)
            {
                for (int k = 0; k < AnchiseGeneral.MAX_NUM_PANELS; k++)
                {
                    _Ram_Globale.LanCluster[j].Nodo[k].Pin_Panel = txtCodePanel.Text;
                }
            }
            
        }

        private void btnCopyAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending edits are saved first, so the table being spread includes them.
                if (oldRow >= 0)
                    CodeToStruct(oldRow); //salvo i dati da aggiornare
                oldRow = -1;
                for (int c = 0; c < AnchiseGeneral.MAX_NUM_CLUSTER; c++)
                {
                    for (int p = 0; p < AnchiseGeneral.MAX_NUM_PANELS; p++)
                    {
                        // Only nodes marked present are overwritten. _A's own node is also present
                        // and is copied onto itself.
                        if (_Ram_Globale.LanCluster[c].Nodo[p].IsPresente)
                        {

                            // nodo
                            for (int t = 0; t < AnchiseGeneral.MAX_NUM_CODE; t++)
                            {
                                _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[t].Label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[t].Label;
                                _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[t].Digit[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[t].Digit[0];
                                _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[t].Digit[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[t].Digit[1];
                                _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[t].Digit[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[t].Digit[2];
                                _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[t].Digit[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[t].Digit[3];
                                _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[t].Digit[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[t].Digit[4];
                                _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[t].Level = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[t].Level;
                            }

                            // Repeater
                            for (int i = 1; i < AnchiseGeneral.MAX_NUM_REPEATER; i++)  //i= indice repeater
                            {
                                // repeater
                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[c].Nodo[p].Repeater[i].Flag.Enrolled, 0))
                                {
                                    for (int r = 0; r < AnchiseGeneral.MAX_NUM_CODE; r++)
                                    {
                                        _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[r].Label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[r].Label;
                                        _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[r].Digit[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[r].Digit[0];
                                        _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[r].Digit[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[r].Digit[1];
                                        _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[r].Digit[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[r].Digit[2];
                                        _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[r].Digit[3] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[r].Digit[3];
                                        _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[r].Digit[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[r].Digit[4];
                                        _Ram_Globale.LanCluster[c].Nodo[p].CodiciIAS[r].Level = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[r].Level;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }

            // An exception anywhere leaves the nodes already handled overwritten. Either way the
            // list is rebuilt and code 0 is loaded with oldRow set to 0.
            RiempiListCode();
            StructToCode(0);
            oldRow = 0;
        }

        /// <summary>
        /// The list is rebuilt right after the toggle, so empty and level-0 codes disappear or
        /// reappear at once.
        /// </summary>
        private void btnHide_Click(object sender, EventArgs e)
        {
            AnchiseFunction.ListSelectAll(listViewCode ,false);
            cbHideEmpty_Checked = !cbHideEmpty_Checked;
            RiempiListCode();
        }


        /// <summary>
        /// Each keystroke goes straight to Pin_Panel. Padding to five with '0' happens only in
        /// CodeToStruct, so "12" becomes "12000" at the next write-back.
        /// </summary>
        private void txtCodePanel_TextChanged(object sender, EventArgs e)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel = txtCodePanel.Text;
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
           txtLabel.Focus();
        }

        /// <summary>
        /// Lets the host save the open code on demand. It does nothing when updating is off or no
        /// code is open.
        /// </summary>
        public void FormToStruct()
        {
            if (!AggiornaStruttura) return;


            if (oldRow >= 0)
            {
                CodeToStruct(oldRow);
            }
        }

        /// <summary>
        /// Fills the editor from slot index. Digits are joined as decimal text, so {1,2,3,255,255}
        /// gives "123", and a stored 12 would add the two characters "12".
        /// </summary>
        private void StructToCode(int index)
        {
            txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[index].Label;
            txtDigit.Text = "";
            byte livello = 0;
            for (int j = 0; j < 5; j++)
            {
                // A 254 or 255 marks an unused slot and is left out of the text. Any other value is
                // written as its decimal number.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[index].Digit[j] != 254 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[index].Digit[j] != 255) //stringa da vuota
                {
                    txtDigit.Text += System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[index].Digit[j]);
                }
            }
            // The level is given as a string, as the list's values are.
            cmbLevel.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[index].Level);

            livello = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[index].Level;

            // This turns the code index into its position in the list. A hidden entry has none
            // (-1), and its icon is left alone.
            index = AnchiseFunction.ListIndexof(listViewCode, index);
            // The icon is set by the same test CodeToStruct uses: no digit text or level 0 gives
            // icon 1, and anything else gives icon 0.
            if (index >= 0)
            {
                if (txtDigit.Text == "" || livello == 0)
                    listViewCode.Items[index].ImageIndex = 1;
                else listViewCode.Items[index].ImageIndex = 0;
            }
        }
        /// <summary>
        /// The parameter shadows the oldRow field. The list position is looked up first so the
        /// visible entry can be refreshed after the write.
        /// </summary>
        private void CodeToStruct(int oldRow)
        {
            int listIndex = AnchiseFunction.ListIndexof(listViewCode, oldRow);

            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel.Length < 5)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Pin_Panel.PadRight(5,'0');

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[oldRow].Label = txtLabel.Text;

            int len = txtDigit.Text.Length;

            // Each character becomes one byte of 0 to 9, and unused slots are filled with 254. For
            // example "123" gives {1,2,3,254,254} and an empty box gives five 254s. A non-digit
            // character makes Convert.ToByte throw, and the KeyPress filter keeps typed input to
            // digits.
            for (int j = 0; j < len; j++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[oldRow].Digit[j] = System.Convert.ToByte(txtDigit.Text.Substring(j, 1));
            }

            if (len < 5)
                for (int j = len; j < 5; j++) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[oldRow].Digit[j] = 254;

            // With no value selected in the combo, the stored level is kept.
            if (cmbLevel.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[oldRow].Level = System.Convert.ToByte(cmbLevel.SelectedValue.ToString());
            byte currentLevel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CodiciIAS[oldRow].Level;
            if (listIndex >= 0)
            {
                listViewCode.Items[listIndex].Text = txtLabel.Text;
                if (txtDigit.Text == "" ||  currentLevel == 0)
                    listViewCode.Items[listIndex].ImageIndex = 1;
                else listViewCode.Items[listIndex].ImageIndex = 0;
            }

            

        }

        /// <summary>
        /// Saves the open code when the control's handle is destroyed, unless updating is off, and
        /// then runs the base handling.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                if (oldRow >= 0)
                    CodeToStruct(oldRow);
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same write-back as handle destruction by calling OnHandleDestroyed directly,
        /// which also runs the base handler.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            OnHandleDestroyed(new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }






        #region codice generato dal designer di windows form


        /// <summary>
        /// Builds the layout and wires all event handlers. Both code boxes are limited to 5
        /// characters and masked by default, and the level combo is a drop-down list. The image
        /// list's indices 0 to 3 (filled, empty, filled selected, empty selected) are the values
        /// the icon logic switches between.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCodeIAS));
            listViewCode = new System.Windows.Forms.ListView();
            imageListCode = new System.Windows.Forms.ImageList(components);
            pnlMain = new System.Windows.Forms.Panel();
            pnlFill = new System.Windows.Forms.Panel();
            pnlLeft = new System.Windows.Forms.Panel();
            pnlNoSelect = new System.Windows.Forms.Panel();
            lblSelectCode = new System.Windows.Forms.Label();
            pbArrow = new System.Windows.Forms.PictureBox();
            pbLogo = new System.Windows.Forms.PictureBox();
            pnlCodeSettings = new System.Windows.Forms.FlowLayoutPanel();
            pnlLabel = new System.Windows.Forms.Panel();
            lblLevel = new System.Windows.Forms.Label();
            btnShow = new System.Windows.Forms.Button();
            txtDigit = new System.Windows.Forms.TextBox();
            lblDigit = new System.Windows.Forms.Label();
            btnEditName = new System.Windows.Forms.Button();
            cmbLevel = new System.Windows.Forms.ComboBox();
            cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            txtLabel = new System.Windows.Forms.TextBox();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            lblLabel = new System.Windows.Forms.Label();
            lblDescCode = new System.Windows.Forms.Label();
            pnlTime = new System.Windows.Forms.Panel();
            btnUserCodeCopyToAll = new System.Windows.Forms.Button();
            btnShow2 = new System.Windows.Forms.Button();
            lblCodePanel = new System.Windows.Forms.Label();
            txtCodePanel = new System.Windows.Forms.TextBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnHide = new System.Windows.Forms.Button();
            btnImportToRepeater = new System.Windows.Forms.Button();
            btnCopyToAll = new System.Windows.Forms.Button();
            ttMenuButton = new System.Windows.Forms.ToolTip(components);
            pnlMain.SuspendLayout();
            pnlFill.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlNoSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pbArrow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pbLogo)).BeginInit();
            pnlCodeSettings.SuspendLayout();
            pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).BeginInit();
            pnlTime.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // listViewCode
            // 
            listViewCode.BackColor = System.Drawing.Color.WhiteSmoke;
            listViewCode.BackgroundImageTiled = true;
            listViewCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listViewCode.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewCode.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            listViewCode.ForeColor = System.Drawing.Color.DimGray;
            listViewCode.LargeImageList = imageListCode;
            listViewCode.Location = new System.Drawing.Point(0, 0);
            listViewCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            listViewCode.MultiSelect = false;
            listViewCode.Name = "listViewCode";
            listViewCode.Size = new System.Drawing.Size(454, 546);
            listViewCode.TabIndex = 21;
            listViewCode.TileSize = new System.Drawing.Size(300, 300);
            listViewCode.UseCompatibleStateImageBehavior = false;
            listViewCode.SelectedIndexChanged += listViewCode_SelectedIndexChanged;
            listViewCode.MouseUp += listViewCode_MouseUp;
            // 
            // imageListCode
            // 
            imageListCode.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListCode.ImageStream");
            imageListCode.TransparentColor = System.Drawing.Color.Transparent;
            imageListCode.Images.SetKeyName(0, "codes_fill.gif");
            imageListCode.Images.SetKeyName(1, "codes_empty_fill.gif");
            imageListCode.Images.SetKeyName(2, "codes_fill_selected.gif");
            imageListCode.Images.SetKeyName(3, "codes_empty_selected.gif");
            // 
            // pnlMain
            // 
            pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            pnlMain.Controls.Add(pnlFill);
            pnlMain.Controls.Add(pnlLeft);
            pnlMain.Controls.Add(flowLayoutPanel1);
            pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(783, 600);
            pnlMain.TabIndex = 35;
            // 
            // pnlFill
            // 
            pnlFill.Controls.Add(listViewCode);
            pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFill.Location = new System.Drawing.Point(329, 54);
            pnlFill.Name = "pnlFill";
            pnlFill.Size = new System.Drawing.Size(454, 546);
            pnlFill.TabIndex = 172;
            // 
            // pnlLeft
            // 
            pnlLeft.Controls.Add(pnlNoSelect);
            pnlLeft.Controls.Add(pnlCodeSettings);
            pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            pnlLeft.Location = new System.Drawing.Point(0, 54);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            pnlLeft.Size = new System.Drawing.Size(329, 546);
            pnlLeft.TabIndex = 213;
            // 
            // pnlNoSelect
            // 
            pnlNoSelect.BackColor = System.Drawing.Color.Transparent;
            pnlNoSelect.Controls.Add(lblSelectCode);
            pnlNoSelect.Controls.Add(pbArrow);
            pnlNoSelect.Controls.Add(pbLogo);
            pnlNoSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlNoSelect.Location = new System.Drawing.Point(10, 10);
            pnlNoSelect.Name = "pnlNoSelect";
            pnlNoSelect.Size = new System.Drawing.Size(309, 526);
            pnlNoSelect.TabIndex = 1;
            // 
            // lblSelectCode
            // 
            lblSelectCode.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            lblSelectCode.ForeColor = System.Drawing.Color.DimGray;
            lblSelectCode.Location = new System.Drawing.Point(3, 74);
            lblSelectCode.Name = "lblSelectCode";
            lblSelectCode.Size = new System.Drawing.Size(160, 123);
            lblSelectCode.TabIndex = 1;
            lblSelectCode.Text = "_Select Same Code";
            lblSelectCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbArrow
            // 
            pbArrow.BackgroundImage = Properties.Resources.zone_select;
            pbArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pbArrow.Location = new System.Drawing.Point(169, 3);
            pbArrow.Name = "pbArrow";
            pbArrow.Size = new System.Drawing.Size(136, 310);
            pbArrow.TabIndex = 0;
            pbArrow.TabStop = false;
            // 
            // pbLogo
            // 
            pbLogo.BackgroundImage = Properties.Resources.codes_logo;
            pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            pbLogo.Location = new System.Drawing.Point(3, 285);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new System.Drawing.Size(302, 263);
            pbLogo.TabIndex = 2;
            pbLogo.TabStop = false;
            // 
            // pnlCodeSettings
            // 
            pnlCodeSettings.BackColor = System.Drawing.Color.Transparent;
            pnlCodeSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pnlCodeSettings.Controls.Add(pnlLabel);
            pnlCodeSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlCodeSettings.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            pnlCodeSettings.Font = new System.Drawing.Font("Arial", 12F);
            pnlCodeSettings.Location = new System.Drawing.Point(10, 10);
            pnlCodeSettings.Name = "pnlCodeSettings";
            pnlCodeSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            pnlCodeSettings.Size = new System.Drawing.Size(309, 526);
            pnlCodeSettings.TabIndex = 0;
            // 
            // pnlLabel
            // 
            pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            pnlLabel.Controls.Add(lblLevel);
            pnlLabel.Controls.Add(btnShow);
            pnlLabel.Controls.Add(txtDigit);
            pnlLabel.Controls.Add(lblDigit);
            pnlLabel.Controls.Add(btnEditName);
            pnlLabel.Controls.Add(cmbLevel);
            pnlLabel.Controls.Add(txtLabel);
            pnlLabel.Controls.Add(pictureBox3);
            pnlLabel.Controls.Add(lblLabel);
            pnlLabel.Location = new System.Drawing.Point(13, 8);
            pnlLabel.Name = "pnlLabel";
            pnlLabel.Size = new System.Drawing.Size(283, 199);
            pnlLabel.TabIndex = 67;
            // 
            // lblLevel
            // 
            lblLevel.BackColor = System.Drawing.Color.Transparent;
            lblLevel.ForeColor = System.Drawing.Color.DimGray;
            lblLevel.Location = new System.Drawing.Point(26, 139);
            lblLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLevel.Name = "lblLevel";
            lblLevel.Size = new System.Drawing.Size(232, 21);
            lblLevel.TabIndex = 174;
            lblLevel.Text = "_Level";
            lblLevel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnShow
            // 
            btnShow.BackColor = System.Drawing.Color.Crimson;
            btnShow.BackgroundImage = Properties.Resources.button_hide;
            btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnShow.Cursor = System.Windows.Forms.Cursors.Hand;
            btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnShow.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnShow.ForeColor = System.Drawing.Color.White;
            btnShow.Location = new System.Drawing.Point(233, 110);
            btnShow.Name = "btnShow";
            btnShow.Size = new System.Drawing.Size(24, 24);
            btnShow.TabIndex = 173;
            btnShow.Tag = "_digit1";
            btnShow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnShow.UseVisualStyleBackColor = false;
            btnShow.Click += btnShow_Click;
            // 
            // txtDigit
            // 
            txtDigit.BackColor = System.Drawing.Color.WhiteSmoke;
            txtDigit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDigit.Font = new System.Drawing.Font("Arial", 12F);
            txtDigit.ForeColor = System.Drawing.Color.DimGray;
            txtDigit.Location = new System.Drawing.Point(26, 109);
            txtDigit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtDigit.MaxLength = 5;
            txtDigit.Name = "txtDigit";
            txtDigit.Size = new System.Drawing.Size(232, 26);
            txtDigit.TabIndex = 172;
            txtDigit.UseSystemPasswordChar = true;
            txtDigit.KeyPress += txtDigit_KeyPress;
            // 
            // lblDigit
            // 
            lblDigit.BackColor = System.Drawing.Color.Transparent;
            lblDigit.ForeColor = System.Drawing.Color.DimGray;
            lblDigit.Location = new System.Drawing.Point(26, 84);
            lblDigit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDigit.Name = "lblDigit";
            lblDigit.Size = new System.Drawing.Size(232, 21);
            lblDigit.TabIndex = 171;
            lblDigit.Text = "_Digit";
            lblDigit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnEditName
            // 
            btnEditName.BackColor = System.Drawing.Color.Crimson;
            btnEditName.BackgroundImage = Properties.Resources.general_icons_edit;
            btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnEditName.ForeColor = System.Drawing.Color.White;
            btnEditName.Location = new System.Drawing.Point(233, 55);
            btnEditName.Name = "btnEditName";
            btnEditName.Size = new System.Drawing.Size(24, 24);
            btnEditName.TabIndex = 170;
            btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnEditName.UseVisualStyleBackColor = false;
            btnEditName.Click += btnEditName_Click;
            // 
            // cmbLevel
            // 
            cmbLevel.Font = new System.Drawing.Font("Arial", 12F);
            cmbLevel.ForeColor = System.Drawing.Color.DimGray;
            cmbLevel.FormattingEnabled = true;
            cmbLevel.Items.AddRange(new object[] { "NO_CODE", "USER_CODE_LEVEL\t\t\t", "SUPERUSER_CODE_LEVEL\t\t", "MAINTENANCE_CODE_LEVEL\t\t", "INSTALLER_CODE_LEVEL" });
            cmbLevel.Location = new System.Drawing.Point(26, 164);
            cmbLevel.Name = "cmbLevel";
            cmbLevel.Size = new System.Drawing.Size(232, 26);
            cmbLevel.TabIndex = 133;
            // 
            // txtLabel
            // 
            txtLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtLabel.Font = new System.Drawing.Font("Arial", 12F);
            txtLabel.ForeColor = System.Drawing.Color.DimGray;
            txtLabel.Location = new System.Drawing.Point(26, 54);
            txtLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtLabel.Name = "txtLabel";
            txtLabel.Size = new System.Drawing.Size(232, 26);
            txtLabel.TabIndex = 169;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = Properties.Resources.splitter_label;
            pictureBox3.Location = new System.Drawing.Point(4, 3);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(276, 20);
            pictureBox3.TabIndex = 64;
            pictureBox3.TabStop = false;
            // 
            // lblLabel
            // 
            lblLabel.BackColor = System.Drawing.Color.Transparent;
            lblLabel.ForeColor = System.Drawing.Color.DimGray;
            lblLabel.Location = new System.Drawing.Point(26, 29);
            lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLabel.Name = "lblLabel";
            lblLabel.Size = new System.Drawing.Size(232, 21);
            lblLabel.TabIndex = 35;
            lblLabel.Text = "_Descrizione";
            lblLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDescCode
            // 
            lblDescCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblDescCode.AutoEllipsis = true;
            lblDescCode.AutoSize = true;
            lblDescCode.BackColor = System.Drawing.Color.Transparent;
            lblDescCode.Font = new System.Drawing.Font("Arial", 11.25F);
            lblDescCode.ForeColor = System.Drawing.Color.DimGray;
            lblDescCode.Location = new System.Drawing.Point(147, 19);
            lblDescCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDescCode.Name = "lblDescCode";
            lblDescCode.Size = new System.Drawing.Size(230, 17);
            lblDescCode.TabIndex = 216;
            lblDescCode.Text = "_Use this code for communication";
            lblDescCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTime
            // 
            pnlTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            pnlTime.Controls.Add(btnUserCodeCopyToAll);
            pnlTime.Controls.Add(btnShow2);
            pnlTime.Controls.Add(lblCodePanel);
            pnlTime.Controls.Add(txtCodePanel);
            pnlTime.Location = new System.Drawing.Point(384, 14);
            pnlTime.Name = "pnlTime";
            pnlTime.Size = new System.Drawing.Size(244, 28);
            pnlTime.TabIndex = 66;
            // 
            // btnUserCodeCopyToAll
            // 
            btnUserCodeCopyToAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnUserCodeCopyToAll.BackColor = System.Drawing.Color.Crimson;
            btnUserCodeCopyToAll.BackgroundImage = Properties.Resources.button_exportToAll;
            btnUserCodeCopyToAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnUserCodeCopyToAll.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            btnUserCodeCopyToAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUserCodeCopyToAll.ForeColor = System.Drawing.Color.DimGray;
            btnUserCodeCopyToAll.Location = new System.Drawing.Point(106, 1);
            btnUserCodeCopyToAll.Name = "btnUserCodeCopyToAll";
            btnUserCodeCopyToAll.Size = new System.Drawing.Size(26, 26);
            btnUserCodeCopyToAll.TabIndex = 171;
            btnUserCodeCopyToAll.Tag = "2";
            btnUserCodeCopyToAll.UseVisualStyleBackColor = false;
            btnUserCodeCopyToAll.Click += btnAllCodePanel_Click;
            // 
            // btnShow2
            // 
            btnShow2.BackColor = System.Drawing.Color.Crimson;
            btnShow2.BackgroundImage = Properties.Resources.button_hide;
            btnShow2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnShow2.Cursor = System.Windows.Forms.Cursors.Hand;
            btnShow2.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            btnShow2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnShow2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            btnShow2.ForeColor = System.Drawing.Color.White;
            btnShow2.Location = new System.Drawing.Point(2, 1);
            btnShow2.Name = "btnShow2";
            btnShow2.Size = new System.Drawing.Size(26, 26);
            btnShow2.TabIndex = 176;
            btnShow2.Tag = "_digit2";
            btnShow2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnShow2.UseVisualStyleBackColor = false;
            btnShow2.Click += btnShow_Click;
            // 
            // lblCodePanel
            // 
            lblCodePanel.BackColor = System.Drawing.Color.Transparent;
            lblCodePanel.ForeColor = System.Drawing.Color.DimGray;
            lblCodePanel.Location = new System.Drawing.Point(154, 3);
            lblCodePanel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblCodePanel.Name = "lblCodePanel";
            lblCodePanel.Size = new System.Drawing.Size(82, 21);
            lblCodePanel.TabIndex = 215;
            lblCodePanel.Text = "_digit";
            lblCodePanel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCodePanel
            // 
            txtCodePanel.BackColor = System.Drawing.Color.WhiteSmoke;
            txtCodePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtCodePanel.Font = new System.Drawing.Font("Arial", 12F);
            txtCodePanel.ForeColor = System.Drawing.Color.DimGray;
            txtCodePanel.Location = new System.Drawing.Point(27, 1);
            txtCodePanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtCodePanel.MaxLength = 5;
            txtCodePanel.Name = "txtCodePanel";
            txtCodePanel.Size = new System.Drawing.Size(105, 26);
            txtCodePanel.TabIndex = 175;
            txtCodePanel.UseSystemPasswordChar = true;
            txtCodePanel.TextChanged += txtCodePanel_TextChanged;
            txtCodePanel.KeyPress += txtDigit_KeyPress;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            flowLayoutPanel1.Controls.Add(btnHide);
            flowLayoutPanel1.Controls.Add(btnImportToRepeater);
            flowLayoutPanel1.Controls.Add(btnCopyToAll);
            flowLayoutPanel1.Controls.Add(lblDescCode);
            flowLayoutPanel1.Controls.Add(pnlTime);
            flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            flowLayoutPanel1.Size = new System.Drawing.Size(783, 54);
            flowLayoutPanel1.TabIndex = 214;
            // 
            // btnHide
            // 
            btnHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnHide.BackColor = System.Drawing.Color.Crimson;
            btnHide.BackgroundImage = Properties.Resources.button_hide;
            btnHide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnHide.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            btnHide.ForeColor = System.Drawing.Color.White;
            btnHide.Location = new System.Drawing.Point(8, 8);
            btnHide.Name = "btnHide";
            btnHide.Size = new System.Drawing.Size(40, 40);
            btnHide.TabIndex = 214;
            btnHide.UseVisualStyleBackColor = false;
            btnHide.Click += btnHide_Click;
            // 
            // btnImportToRepeater
            // 
            btnImportToRepeater.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnImportToRepeater.BackColor = System.Drawing.Color.Crimson;
            btnImportToRepeater.BackgroundImage = Properties.Resources.button_copyToAll;
            btnImportToRepeater.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnImportToRepeater.FlatAppearance.BorderSize = 0;
            btnImportToRepeater.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnImportToRepeater.ForeColor = System.Drawing.Color.DimGray;
            btnImportToRepeater.Location = new System.Drawing.Point(54, 8);
            btnImportToRepeater.Name = "btnImportToRepeater";
            btnImportToRepeater.Size = new System.Drawing.Size(40, 40);
            btnImportToRepeater.TabIndex = 169;
            btnImportToRepeater.Tag = "2";
            btnImportToRepeater.UseVisualStyleBackColor = false;
            btnImportToRepeater.Visible = false;
            btnImportToRepeater.Click += btnImportToRepeater_Click;
            // 
            // btnCopyToAll
            // 
            btnCopyToAll.BackColor = System.Drawing.Color.Crimson;
            btnCopyToAll.BackgroundImage = Properties.Resources.button_exportToAll;
            btnCopyToAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnCopyToAll.FlatAppearance.BorderSize = 0;
            btnCopyToAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCopyToAll.ForeColor = System.Drawing.Color.DimGray;
            btnCopyToAll.Location = new System.Drawing.Point(100, 8);
            btnCopyToAll.Name = "btnCopyToAll";
            btnCopyToAll.Size = new System.Drawing.Size(40, 40);
            btnCopyToAll.TabIndex = 170;
            btnCopyToAll.Tag = "2";
            btnCopyToAll.UseVisualStyleBackColor = false;
            btnCopyToAll.Click += btnCopyAll_Click;
            // 
            // ucCodeIAS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = System.Drawing.Color.DimGray;
            Controls.Add(pnlMain);
            Font = new System.Drawing.Font("Segoe UI", 8.25F);
            Name = "ucCodeIAS";
            Size = new System.Drawing.Size(783, 600);
            Load += ucCode_Load;
            pnlMain.ResumeLayout(false);
            pnlFill.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            pnlNoSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(pbArrow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pbLogo)).EndInit();
            pnlCodeSettings.ResumeLayout(false);
            pnlLabel.ResumeLayout(false);
            pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBox3)).EndInit();
            pnlTime.ResumeLayout(false);
            pnlTime.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        private Panel pnlMain;
        /// <summary>
        /// Each entry's Tag holds its 0-based code slot as a string.
        /// </summary>
        private ListView listViewCode;
        private ImageList imageListCode;
        private Panel pnlFill;
        private Panel pnlLeft;
        private FlowLayoutPanel pnlCodeSettings;
        private Panel pnlLabel;
        private Label lblLevel;
        private Button btnShow;
        /// <summary>
        /// Holds the open code's digits, one character per digit, at most five.
        /// </summary>
        private TextBox txtDigit;
        private Label lblDigit;
        private Button btnEditName;
        private ComboBox cmbLevel;
        private TextBox txtLabel;
        private PictureBox pictureBox3;
        private Label lblLabel;
        private Panel pnlNoSelect;
        private Label lblSelectCode;
        private PictureBox pbArrow;
        private PictureBox pbLogo;
        private FlowLayoutPanel flowLayoutPanel1;
        private ToolTip ttMenuButton;
        private Panel pnlTime;
        private Button btnUserCodeCopyToAll;
        private Button btnShow2;
        private Label lblCodePanel;
        /// <summary>
        /// Holds the node's panel PIN, written to the structure on every change.
        /// </summary>
        private TextBox txtCodePanel;
        private Label lblDescCode;
        private Button btnHide;
        private Button btnImportToRepeater;
        private Button btnCopyToAll;

        #endregion
    }
}
