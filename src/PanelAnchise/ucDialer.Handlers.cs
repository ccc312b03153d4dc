/*
 * Event handlers and setup for a dialer configuration control. formToStructDescSmsVoice rebuilds
 * the dgAzioni grid from the dialer data of the node chosen by _A[0] and _A[1]. It lists each of
 * 100 actions that has at least one of 15 phone-number bits set, with a checkbox per number, four
 * voice-message combos and one SMS combo. The other handlers paint rotated column headers, keep
 * the label column from staying in edit mode and switch tab panels and their toolbar buttons. They
 * also flip list-view icons and update the SMS list icon at oldRowListSms as its body text
 * changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise;

namespace PanelAnchise
{
    public partial class ucDialer : UserControl
    {
        /// <summary>
        /// Only header cells (RowIndex -1) of the 15 phone-number columns are custom painted, so
        /// long number labels fit 25-pixel-wide columns. The header height grows to the widest
        /// measured label and never shrinks here. For example, a label measuring 80 pixels wide
        /// under a 40-pixel header raises the header to 80.
        /// </summary>
        private void dgAzioni_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (e.RowIndex == -1 && e.ColumnIndex >= 1 && e.ColumnIndex <= 15)
            {
                // Draw core.
                e.PaintBackground(e.ClipBounds, true);
                Rectangle lOutBounds = this.dgAzioni.GetColumnDisplayRectangle(e.ColumnIndex, true);
                var lBounds = TextRenderer.MeasureText(e.Value.ToString(), e.CellStyle.Font);
                if (dgAzioni.ColumnHeadersHeight < lBounds.Width)
                {
                    dgAzioni.ColumnHeadersHeight = lBounds.Width; //dynamically auto resize row height as of largest value
                }
                // Translating by the text width and then rotating by -90 maps a drawing point (px,
                // py) to the device point (py, width - px). The text therefore runs upward instead
                // of left to right. The transforms are undone in reverse order so later painting
                // on the same Graphics is not rotated.
                e.Graphics.TranslateTransform(0, lBounds.Width);
                e.Graphics.RotateTransform(-90);
                // Passing Y - (header height - width) as px and X as py places the text start at
                // device (X, header height - Y). The string starts at the column's left edge,
                // header height - Y down from the top, and runs upward.
                e.Graphics.DrawString(e.Value.ToString(), this.Font, Brushes.White, new PointF(lOutBounds.Y - (this.dgAzioni.ColumnHeadersHeight - lBounds.Width), lOutBounds.X));
                e.Graphics.RotateTransform(90);
                e.Graphics.TranslateTransform(0, -(lBounds.Width));
                // Setting Handled stops the grid from drawing its own header text over the rotated
                // string.
                e.Handled = true;
                dgAzioni.Columns[e.ColumnIndex].Width = 25;
            }
        }//--------------------------------------------------------------------------------------------------

        /// <summary>
        /// Rebuilds all columns and rows, so the column order set here is what the positional cell
        /// indices below rely on. Column 0 is the action label, 1 to 15 are number checkboxes, 16
        /// to 19 are voice-message combos, 20 is the SMS combo and 21 is the hidden IndiceAction.
        /// </summary>
        public void formToStructDescSmsVoice()
        {
            int lRowIndex;

            // pulisco dgAzioni
            dgAzioni.Rows.Clear();
            dgAzioni.Columns.Clear();

            dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true));
            DataGridViewCheckBoxColumn[] col = new DataGridViewCheckBoxColumn[15];

            for (int i = 0; i < 15; i++)
            {
                col[i] = new DataGridViewCheckBoxColumn();
                // Each checkbox header shows the label of phone number i. Its name is the
                // zero-based number index, so column j + 1 carries name j.
                col[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.NumTel[i].Label;
                col[i].Width = 20;
                col[i].Name = i.ToString();
                dgAzioni.Columns.Add(col[i]);
            }//--------------------------------------------------------------------------------------------------

            System.Windows.Forms.DataGridViewComboBoxColumn cmbMsg1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            cmbMsg1.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "1";
            cmbMsg1.Name = "cmbMsg1";
            cmbMsg1.Width = 105;
            cmbMsg1.FlatStyle = FlatStyle.Flat;


            System.Windows.Forms.DataGridViewComboBoxColumn cmbMsg2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            cmbMsg2.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "2";
            cmbMsg2.Name = "cmbMsg1";
            cmbMsg2.Width = 105;
            cmbMsg2.FlatStyle = FlatStyle.Flat;

            System.Windows.Forms.DataGridViewComboBoxColumn cmbMsg3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            cmbMsg3.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "3";
            cmbMsg3.Name = "cmbMsg1";
            cmbMsg3.Width = 105;
            cmbMsg3.FlatStyle = FlatStyle.Flat;

            System.Windows.Forms.DataGridViewComboBoxColumn cmbMsg4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            cmbMsg4.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "4";
            cmbMsg4.Name = "cmbMsg1";
            cmbMsg4.Width = 105;
            cmbMsg4.FlatStyle = FlatStyle.Flat;

            System.Windows.Forms.DataGridViewComboBoxColumn cmbSms = new System.Windows.Forms.DataGridViewComboBoxColumn();
            cmbSms.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
            cmbSms.Name = "cmbSms";
            cmbSms.Width = 105;
            cmbSms.FlatStyle = FlatStyle.Flat;

            // cmbMsg1  datatable
            DataSet ds = new DataSet();
            // The combo list has a leading entry with Indice 255 followed by 100 entries with
            // Indice 0 to 99. Indice is a string column, so every stored value becomes text such
            // as "255" or "0".
            ds.Tables.Add();
            DataColumn col1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(col1);
            ds.Tables[0].Columns.Add(col2);
            object[] fields1 = new object[2];
            fields1[0] = 255;
            fields1[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129, true);
            ds.Tables[0].Rows.Add(fields1);
            for (int i1 = 0; i1 < 100; i1++)
            {
                fields1 = new object[2];
                int j1 = i1 + 1;
                fields1[0] = i1;
                // A message with an empty label falls back to a generic text plus its 1-based
                // number padded to three digits. For example, Message_Head[4] with no label shows
                // that text followed by " 005".
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i1].Label == "")
                    fields1[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true) + " " + j1.ToString("000");
                else
                    fields1[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i1].Label;
                ds.Tables[0].Rows.Add(fields1);
            }
            cmbMsg1.DataSource = ds.Tables[0];
            cmbMsg1.DisplayMember = "Descrizione";
            cmbMsg1.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsg1);

            //-- cmbMsg2  datatable
            cmbMsg2.DataSource = ds.Tables[0];
            cmbMsg2.DisplayMember = "Descrizione";
            cmbMsg2.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsg2);
            //-- cmbMsg3  datatable
            cmbMsg3.DataSource = ds.Tables[0];
            cmbMsg3.DisplayMember = "Descrizione";
            cmbMsg3.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsg3);
            //-- cmbMsg4  datatable
            cmbMsg4.DataSource = ds.Tables[0];
            cmbMsg4.DisplayMember = "Descrizione";
            cmbMsg4.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbMsg4);



            // cmbSms  datatable
            ds = new DataSet();
            ds.Tables.Add();
            col1 = new DataColumn("Indice", System.Type.GetType("System.String"));
            col2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(col1);
            ds.Tables[0].Columns.Add(col2);
            fields1 = new object[2];
            fields1[0] = 255;
            fields1[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129, true);
            ds.Tables[0].Rows.Add(fields1);
            for (int i1 = 0; i1 < 100; i1++)
            {
                fields1 = new object[2];
                int j1 = i1 + 1;
                fields1[0] = i1;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i1].Label == "")
                    fields1[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 114, true) + " " + j1.ToString("000");
                else
                    fields1[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i1].Label;
                ds.Tables[0].Rows.Add(fields1);
            }//--------------------------------------------------------------------------------------------------
            cmbSms.DataSource = ds.Tables[0];
            cmbSms.DisplayMember = "Descrizione";
            cmbSms.ValueMember = "Indice";
            dgAzioni.Columns.Add(cmbSms);

            // The hidden IndiceAction column maps each grid row back to its Action slot. This is
            // needed because rows are only added for some actions, so row positions do not match
            // action indices.
            dgAzioni.Columns.Add("IndiceAction", "IndiceAction");




            // cerco per tutte le azioni
            for (int i = 0; i < 100; i++)
            {
                // Only bits 0 to 14 of MaskNumeri are tested, one per checkbox column. An action
                // with none of them set gets no row. For example, MaskNumeri 0x5 has bits 0 and 2
                // set, so a row is added.
                bool a = false;

                for (int j = 0; j < 15; j++)
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].MaskNumeri & ((ulong)1 << j)) != 0)
                    {
                        a = true;
                        break;
                    }

                // se ne trovo uno aggiungo la riga
                if (a)
                {
                    // Rows.Add(false) creates the row. Its first cell is then overwritten with the
                    // label text and the 1-based action number, so Action[0] shows as number 1.
                    dgAzioni.Rows.Add(false);
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true) + " " + (i + 1).ToString();
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["IndiceAction"].Value = i;
                }//--------------------------------------------------------------------------------------------------
            }//--------------------------------------------------------------------------------------------------



            dgAzioni.Columns["IndiceAction"].Visible = false;


            for (lRowIndex = 0; lRowIndex < dgAzioni.RowCount; lRowIndex++)
            {
                // Reads the action index back from the hidden column, so this loop only touches
                // actions that passed the bit test above.
                int i = Convert.ToInt32(dgAzioni.Rows[lRowIndex].Cells["IndiceAction"].Value);

                for (int j = 0; j < 15; j++)
                {
                    // Repeats the bit test per number, so with MaskNumeri 0x5 the checkboxes in
                    // columns 1 and 3 are ticked and the other 13 are cleared.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].MaskNumeri & ((ulong)1 << j)) != 0)
                    {
                        dgAzioni.Rows[lRowIndex].Cells[j + 1].Value = true;
                    }
                    else
                    {
                        dgAzioni.Rows[lRowIndex].Cells[j + 1].Value = false;
                    }
                }
                // Combo values are written with ToString so they compare equal to the string
                // Indice values of the combo lists. This lets a stored index of 255 or 0 to 99
                // select the matching entry.
                dgAzioni.Rows[lRowIndex].Cells[16].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].MessaggiVocali[0].ToString();
                dgAzioni.Rows[lRowIndex].Cells[17].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].MessaggiVocali[1].ToString();
                dgAzioni.Rows[lRowIndex].Cells[18].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].MessaggiVocali[2].ToString();
                dgAzioni.Rows[lRowIndex].Cells[19].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].MessaggiVocali[3].ToString();
                dgAzioni.Rows[lRowIndex].Cells[20].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].IdxSms.ToString();
            }
        }//--------------------------------------------------------------------------------------------------

        private void dgAzioni_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing while the current cell is in the label column commits and ends the edit at
            // once, so that column is not left in edit mode.
            if (dgAzioni.CurrentCell.ColumnIndex == 0)
            {
                dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit); // workaround to reset ReadOnly status
                dgAzioni.EndEdit();
            }
        }

        /// <summary>
        /// Column 0 is set read-only every time any edit starts. An edit that still begins in that
        /// column is committed and ended immediately.
        /// </summary>
        private void dgAzioni_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //  read only label
            dgAzioni.Columns[0].ReadOnly = true;
            // start per modifica checkbox
            if (e.ColumnIndex == 0)
            {
                dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit); // workaround to reset ReadOnly status
                dgAzioni.EndEdit();
            }
            // end  per modifica checkbox
        }

        private void btnAddressTab_Click(object sender, EventArgs e)
        {
            try
            {
                // The clicked button's Tag string names the panel to show. A missing Tag or a
                // sender that is not a Button raises an exception, which is reported in a message
                // box.
                Button b = (Button)sender;
                string s = b.Tag.ToString();
                SwitchToPanel(s);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// First resets all six tab buttons to the default style and hides all eight context
        /// buttons. Then only the case matching type marks its tab selected, shows its own buttons
        /// and brings its panel to the front. An unknown type leaves every tab unselected and
        /// changes no panel.
        /// </summary>
        private void SwitchToPanel(string type)
        {

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnVocalTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMsgTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSmsTab);


            //tolgo i bottoni
            this.btnLoadFrom.Visible = false;
            this.btnTextToSpech.Visible = false;
            this.btnRecFrom.Visible = false;
            btnActionAdd.Visible = false;
            btnActionDel.Visible = false;
            btnFormatta.Visible = false;
            btnClear.Visible = false;
            btnFormatSms.Visible = false;

            switch (type)
            {
                case "_address":

                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAddressTab);

                    this.pnlAddressTab.BringToFront();
                    break;
                case "_vocal":

                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnVocalTab);
                    // The vocal tab is the only one showing the load, text-to-speech, record and
                    // format buttons.
                    this.btnLoadFrom.Visible = true;
                    this.btnTextToSpech.Visible = true;
                    this.btnRecFrom.Visible = true;
                    btnFormatta.Visible = true;

                    this.pnlVocalTab.BringToFront();
                    break;
                case "_action":

                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnActionTab);

                    //new aggiungo bottoni
                    btnActionAdd.Visible = true;
                    btnActionDel.Visible = true;
                    btnClear.Visible = true;


                    pnlActionTab.BringToFront();
                    break;
                case "_option":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnOptionTab);
                    this.pnlOptionTab.BringToFront();
                    break;
                case "_msg":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnMsgTab);
                    // The msg tab shows the SMS format button rather than the vocal format button.
                    btnFormatSms.Visible = true;

                    this.pnlMsgTab.BringToFront();
                    break;
                case "_sms":

                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnSmsTab);
                    this.pnlSmsTab.BringToFront();
                    break;

            }
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {

        }

        private void btnActionAdd_Click(object sender, EventArgs e)
        {
            AddAction();
        }

        private void btnActionDel_Click(object sender, EventArgs e)
        {
            EliminaAction();
        }

        private void lswVoiceMsg_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.ListView list = (System.Windows.Forms.ListView)sender;
                foreach (System.Windows.Forms.ListViewItem item in list.SelectedItems)
                {
                    // A selected item whose image index is 0 or 4 gets index 4, and any other
                    // index gets 5. Focus then moves to pnlVoiceSettings; any exception is caught
                    // and ignored.
                    item.ImageIndex = (item.ImageIndex == 4 || item.ImageIndex == 0) ? 4 : 5;
                }
                pnlVoiceSettings.Focus();
            }
            catch (Exception err)
            {
            }
        }

        private void lswSMS_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                System.Windows.Forms.ListView list = (System.Windows.Forms.ListView)sender;
                foreach (System.Windows.Forms.ListViewItem item in list.SelectedItems)
                {
                    // Same scheme as the voice list with other image indices: 7 or 3 becomes 7,
                    // and any other index becomes 6.
                    item.ImageIndex = (item.ImageIndex == 7 || item.ImageIndex == 3) ? 7 : 6;
                }
                pnlVoiceSettings.Focus();
            }
            catch (Exception err)
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards the click to the ucBodyAction that is the first child of pnlActionList.
                // If the panel has no child or the child is another type, the exception is caught
                // and nothing happens.
                ucBodyAction bodyAction = (ucBodyAction)pnlActionList.Controls[0];
                bodyAction.btnClear_Click(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
            }
        }

        private void pbLogo_Click(object sender, EventArgs e)
        {

        }


        private void txtBodySms_TextChanged(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            try
            {
                // Sets the icon of the SMS list item at oldRowListSms to 7 when the body text is
                // empty and 6 otherwise. This matches the indices lswSMS_MouseUp uses. An index
                // outside the list raises an exception that is caught and ignored.
                lswSms.Items[oldRowListSms].ImageIndex = (t.Text == "") ? 7 : 6;
            }
            catch (Exception err)
            {
            }
        }


        private void lblRitardoGuastoGSM_CheckedChanged(object sender, EventArgs e)
        {
            // Reads the checkbox state directly rather than from the sender. The delay control is
            // enabled only while the checkbox is unchecked.
            this.nudRitardoGuastoGSM.Enabled = !this.ckbRitardoGuastoGSM.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose. Base disposal then
            // runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
