/*
 * Fills the action grid of a dialer settings control from the dialer data of the node picked by
 * _A[0] and _A[1], and handles the control's tab buttons, list icons and contact grid.
 * formToStructDescSmsVoice rebuilds dgAzioni from scratch: one check column per phone number, four
 * voice message combos and one SMS combo that share lookup tables, then one row per action that
 * has any number assigned. SwitchToPanel resets every tab button and toolbar button before showing
 * the chosen panel. Contact selection changes write the previous row back into Dialer4G before
 * loading the new one, using oldRowContacts as the shared cursor.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using System.Runtime.InteropServices;
using System.Web;
using Newtonsoft.Json;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using PanelAnchise.Properties;
using System.Security.Cryptography;
using System.Net.Http;
using System.Linq;

#endregion

namespace PanelAnchise {
	public partial class ucDialer4G : UserControl {
		public void formToStructDescSmsVoice() {
			// Rows and columns are cleared first so repeated calls rebuild the grid rather than
			// appending; the resulting column order is 0 Action, 1 to 15 numbers, 16 to 19 voice
			// messages, 20 SMS and 21 IndiceAction, and later code indexes cells by these
			// positions.
			dgAzioni.Rows.Clear();
			dgAzioni.Columns.Clear();
			dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102));
			DataGridViewCheckBoxColumn[] chkColumn = new DataGridViewCheckBoxColumn[15];
			// Column i shows the label of phone number i and later mirrors bit i of an action's
			// MaskNumeri, sitting at grid index i + 1 because column 0 holds the action name.
			for (int i = 0; i < 15; i++) {
				chkColumn[i] = new DataGridViewCheckBoxColumn();
				chkColumn[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.NumTel[i].Label;
				chkColumn[i].Width = 20;
				chkColumn[i].Name = i.ToString();
				dgAzioni.Columns.Add(chkColumn[i]);
			}
			DataGridViewComboBoxColumn dgcbxMsg1 = new DataGridViewComboBoxColumn();
			DataGridViewComboBoxColumn dgcbxMsg2 = new DataGridViewComboBoxColumn();
			DataGridViewComboBoxColumn dgcbxMsg3 = new DataGridViewComboBoxColumn();
			DataGridViewComboBoxColumn dgcbxMsg4 = new DataGridViewComboBoxColumn();
			DataGridViewComboBoxColumn dgcbxSms = new DataGridViewComboBoxColumn();
			dgcbxMsg1.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157) + "1";
			dgcbxMsg1.Name = "cmbMsg1";
			dgcbxMsg1.Width = 105;
			dgcbxMsg1.FlatStyle = FlatStyle.Flat;
			dgcbxMsg2.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157) + "2";
			dgcbxMsg2.Name = "cmbMsg1";
			dgcbxMsg2.Width = 105;
			dgcbxMsg2.FlatStyle = FlatStyle.Flat;
			dgcbxMsg3.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157) + "3";
			dgcbxMsg3.Name = "cmbMsg1";
			dgcbxMsg3.Width = 105;
			dgcbxMsg3.FlatStyle = FlatStyle.Flat;
			dgcbxMsg4.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157) + "4";
			dgcbxMsg4.Name = "cmbMsg1";
			dgcbxMsg4.Width = 105;
			dgcbxMsg4.FlatStyle = FlatStyle.Flat;
			dgcbxSms.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104);
			dgcbxSms.Name = "cmbSms";
			dgcbxSms.Width = 105;
			dgcbxSms.FlatStyle = FlatStyle.Flat;

			DataSet dSet = new DataSet();
			dSet.Tables.Add();
			// Indice is a string column, so the integer indices stored below become strings, and
			// the cell values assigned later with ToString() must match them for the combo to show
			// a selection.
			System.Data.DataColumn dCol1 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
			System.Data.DataColumn dCol2 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
			dSet.Tables[0].Columns.Add(dCol1);
			dSet.Tables[0].Columns.Add(dCol2);

			//Inserimento della prima riga fittizia(VUOTO)
			object[] drrow = new object[2];
			// Index 255 is the placeholder entry meaning no message selected, listed first.
			drrow[0] = 255;
			drrow[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129); //[Non Selezionato]
			dSet.Tables[0].Rows.Add(drrow);

			for (int i = 0; i < 100; i++) {
				drrow = new object[2];
				int j = i + 1;
				drrow[0] = i;
				// A blank label falls back to a generic caption numbered from one with three
				// digits; for example i = 4 gives the caption followed by "005".
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label == "")
					drrow[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101) + " " + j.ToString("000");
				else
					drrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label;
				dSet.Tables[0].Rows.Add(drrow);
			}

			// The four voice message columns bind to the same table, so they offer identical
			// choices.
			dgcbxMsg1.DataSource = dSet.Tables[0];
			dgcbxMsg1.DisplayMember = "Descrizione";
			dgcbxMsg1.ValueMember = "Indice";

			dgAzioni.Columns.Add(dgcbxMsg1);
			dgcbxMsg2.DataSource = dSet.Tables[0];
			dgcbxMsg2.DisplayMember = "Descrizione";
			dgcbxMsg2.ValueMember = "Indice";
			dgAzioni.Columns.Add(dgcbxMsg2);
			dgcbxMsg3.DataSource = dSet.Tables[0];
			dgcbxMsg3.DisplayMember = "Descrizione";
			dgcbxMsg3.ValueMember = "Indice";
			dgAzioni.Columns.Add(dgcbxMsg3);
			dgcbxMsg4.DataSource = dSet.Tables[0];
			dgcbxMsg4.DisplayMember = "Descrizione";
			dgcbxMsg4.ValueMember = "Indice";
			dgAzioni.Columns.Add(dgcbxMsg4);

			//Messaggi Testo
			dSet = new DataSet();
			dSet.Tables.Add();
			dCol1 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
			dCol2 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
			dSet.Tables[0].Columns.Add(dCol1);
			dSet.Tables[0].Columns.Add(dCol2);
			//Inserimento della prima riga fittizia(VUOTO)
			drrow = new object[2];
			drrow[0] = 255;
			drrow[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129); //[Non Selezionato]
			dSet.Tables[0].Rows.Add(drrow);
			for (int i = 0; i < 100; i++) {
				drrow = new object[2];
				int j = i + 1;
				drrow[0] = i;
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label == "")
					drrow[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 114) + " " + j.ToString("000"); //Testo SMS 
				else
					drrow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label;
				dSet.Tables[0].Rows.Add(drrow);
			}

			dgcbxSms.DataSource = dSet.Tables[0];
			dgcbxSms.DisplayMember = "Descrizione";
			dgcbxSms.ValueMember = "Indice";
			dgAzioni.Columns.Add(dgcbxSms);
			// This column holds the real action index for each row, because rows exist only for
			// some actions and row position no longer equals action index.
			dgAzioni.Columns.Add("IndiceAction", "IndiceAction");


			// An action gets a row only if one of bits 0 to 14 of MaskNumeri is set; for example a
			// mask of 5 sets bits 0 and 2, so the action is listed and columns 1 and 3 are later
			// ticked.
			for (int i = 0; i < 100; i++) { //X Multi Num
				bool FlgNum = false;
				for (int j = 0; j < 15; j++) {
					if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[i].MaskNumeri & (1 << j)) != 0) {
						FlgNum = true;
						break;
					}
				}
				if (FlgNum) {
					dgAzioni.Rows.Add(new object[] { false });
					// The visible label numbers actions from one, so action index 0 appears as
					// Action 1.
					dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102) + " " + (i + 1); //ACTION
					dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["IndiceAction"].Value = i;
				}
			}

			dgAzioni.Columns["IndiceAction"].Visible = false;

			for (int i = 0; i < dgAzioni.RowCount; i++) {
				// Each row reads its action index from the hidden column to find the matching
				// Action entry.
				var Idx = Convert.ToInt32(dgAzioni.Rows[i].Cells["IndiceAction"].Value);
				for (int j = 0; j < 15; j++) {
					if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MaskNumeri & (1 << j)) != 0) {
						dgAzioni.Rows[i].Cells[j + 1].Value = true;
					} else {
						dgAzioni.Rows[i].Cells[j + 1].Value = false;
					}
				}
				// Stored message and SMS indices are written as strings so they match the Indice
				// values; a stored 255 selects the placeholder.
				dgAzioni.Rows[i].Cells[16].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[0].ToString();
				dgAzioni.Rows[i].Cells[17].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[1].ToString();
				dgAzioni.Rows[i].Cells[18].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[2].ToString();
				dgAzioni.Rows[i].Cells[19].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].MessaggiVocali[3].ToString();
				dgAzioni.Rows[i].Cells[20].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[Idx].IdxSms.ToString();
			}


		}

		private void dgAzioni_KeyPress(object sender, KeyPressEventArgs e) {
			// Pressing a key while column 0 is current commits and ends any pending edit at once.
			if (dgAzioni.CurrentCell.ColumnIndex == 0) { //valori checkbox
				dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
				dgAzioni.EndEdit();
			}
		}

		private void dgAzioni_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
			// Column 0 is made read-only whenever any cell begins editing, and an edit that starts
			// in column 0 is committed immediately.
			dgAzioni.Columns[0].ReadOnly = true;
			if (e.ColumnIndex == 0) { //valori checkbox
				dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
				dgAzioni.EndEdit();
			}
		}

		private void btnAddressTab_Click(object sender, EventArgs e) {
			try {
				var btn = (Button)sender;
				// The target panel comes from the Tag of the clicked button; a sender that is not
				// a Button or a null Tag throws, and the message is shown to the user.
				var name = btn.Tag.ToString();
				this.SwitchToPanel(name);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
			}
		}

		private void SwitchToPanel(string type) {
			//Setto lo Stile tutti i pulsanti ai valori di default, e alla fine seleziono il pulsante interessato
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnAddressTab);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnVocalTab);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnActionTab);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnOptionTab);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnMsgTab);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnSmsTab);
			AnchiseGraphics.SetDefaultCloudButtonStyle(this.btnCloudTab);
			//Setto Invisibili le gruppo dei controlli a seocnda del tipo di pulsante
			this.btnLoadFrom.Visible = false;
			this.btnTextToSpech.Visible = false;
			this.btnRecFrom.Visible = false;
			this.btnActionAdd.Visible = false;
			this.btnActionDel.Visible = false;
			this.btnFormatta.Visible = false;
			this.btnClear.Visible = false;
			this.btnFormatSms.Visible = false;
			switch (type) {
				// The cloud case makes its panel visible but does not give its button the selected
				// style.
				case "_cloud": //Pulsante Cloud
					this.pnlCloudTab.Visible = true;
					this.pnlCloudTab.BringToFront();
					break;

				case "_address": //Pulsante Anagrafica
					AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnAddressTab);
					this.pnlAddressTab.BringToFront();
					break;

				case "_vocal": //Pulsante Vocale
					AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnVocalTab);
					this.btnLoadFrom.Visible = true;
					this.btnTextToSpech.Visible = true;
					this.btnRecFrom.Visible = true;
					this.btnFormatta.Visible = true;
					this.pnlVocalTab.BringToFront();

					break;

				case "_action": //Pulsante Azioni
					AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnActionTab);
					this.btnActionAdd.Visible = true;
					this.btnActionDel.Visible = true;
					this.btnClear.Visible = true;
					this.pnlActionTab.BringToFront();
					break;

				case "_option": //Pulsante Opzioni
					AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnOptionTab);
					this.pnlOptionTab.BringToFront();
					break;

				case "_msg": //Pulsante SMS
					AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnMsgTab);
					this.btnFormatSms.Visible = true;
					this.pnlMsgTab.BringToFront();
					break;

				case "_sms":
					AnchiseGraphics.SetDefaultSelectedButtonStyle(this.btnSmsTab);
					this.pnlSmsTab.BringToFront();
					break;
			}
		}

		private void btnEditName_Click(object sender, EventArgs e) {
		}

		private void btnActionAdd_Click(object sender, EventArgs e) {
			AddAction();
		}


		private void btnActionDel_Click(object sender, EventArgs e) {
			EliminaAction();
		}

		private void lswVoiceMsg_MouseUp(object sender, MouseEventArgs e) {
			try {
				var lsw = (ListView)sender;
				foreach (ListViewItem item in lsw.SelectedItems) {
					// Selected items showing image 4 or 0 end on image 4; any other image becomes
					// 5. Errors are ignored.
					item.ImageIndex = (item.ImageIndex == 4 || item.ImageIndex == 0) ? 4 : 5;
				}
				this.pnlVoiceSettings.Focus();
			} catch (Exception ex) {
			}
		}

		private void lswSMS_MouseUp(object sender, MouseEventArgs e) {
			try {
				var lsw = (ListView)sender;
				foreach (ListViewItem item in lsw.SelectedItems) {
					//UNCHECK   CHECK
					//  7   6 
					item.ImageIndex = (item.ImageIndex == 7 || item.ImageIndex == 3) ? 7 : 6;
				}
				this.pnlVoiceSettings.Focus();
			} catch (Exception ex) {
			}
		}

		private void btnClear_Click(object sender, EventArgs e) {
			try {
				// The clear request is forwarded to the first control inside pnlActionList; if
				// that panel is empty or holds another type, the cast or index fails and nothing
				// happens.
				ucBodyAction pnl = (ucBodyAction)this.pnlActionList.Controls[0];
				pnl.btnClear_Click(null, EventArgs.Empty);
			} catch (Exception E) {
				//Fa Nulla
			}
		}

		private void pbLogo_Click(object sender, EventArgs e) {
		}

		private void txtBodySms_TextChanged(object sender, EventArgs e) {
			var txt = (TextBox)sender;
			try {
				// The icon of the SMS item at oldRowListSms tracks whether the body text is empty;
				// an out-of-range index is ignored.
				this.lswSms.Items[oldRowListSms].ImageIndex = (txt.Text == "") ? 7 : 6;
			} catch (Exception ex) {
			}
		}

		private void lblRitardoGuastoGSM_CheckedChanged(object sender, EventArgs e) {
			// The delay value is editable only while the checkbox is unchecked; the state is read
			// from ckbRitardoGuastoGSM, not from the sender.
			this.nudRitardoGuastoGSM.Enabled = !this.ckbRitardoGuastoGSM.Checked;
		}

		private void dgRubrica_SelectionChanged(object sender, EventArgs e) {

			try {
				// updateOnChange lets callers suppress the save and load while the grid is being
				// refilled.
				if (!updateOnChange)
					return;
				var dg = (DataGridView)sender;
				int index = -1;
				try {
					// With no selected row, or an index above 255 that Convert.ToByte rejects, the
					// exception is caught and index stays -1, so the method returns.
					index = Convert.ToByte(dg.SelectedRows[0].Index);
				} catch (Exception ex) {
					//Do nothing
				}
				if (index < 0)
					return;
				// A negative oldRowContacts means no row has been loaded yet, so there is nothing
				// to save; saving must happen before oldRowContacts is overwritten or edits to the
				// previous row are lost.
				if (!(oldRowContacts < 0)) {
					//Memorizzo i dati della vecchia posizione
					NumTelToStruct(oldRowContacts, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G);
				}
				//memorizzo il nuovo valore
				oldRowContacts = index;
				//In base alla nuova posizione carico i dati in struttura
				StruToNumTel(oldRowContacts, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G);

			} catch (Exception ex) {
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// Only managed components are released when disposing is true, then the base class
			// finishes cleanup.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
