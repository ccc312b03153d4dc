/*
 * Binds a 4G dialer program struct to this control's widgets and converts the struct's fields on
 * the way in and out. ShowPrg copies the struct into the controls and ExtractPrg writes the
 * controls back into a struct passed by reference. RiempiActionList must build the action grid
 * before either of them runs, because both address its cells by position: column 0 is the label,
 * 1–15 are number checkboxes, 16–19 are voice-message combos, 20 is the SMS combo and the hidden
 * "IndiceAction" column holds the action's slot in the struct arrays. The rest drives a shared
 * SpeechSynthesizer in the speaker field to preview text or save it as a wave file, fills the
 * voice combo, and rebuilds the voice-message list.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.IO;

namespace PanelAnchise
{
	public partial class ucDialer4G : UserControl
	{
		/// <summary>
		/// Adds a grid row for the lowest action slot from 0 to 99 that no row's IndiceAction uses
		/// yet, loads that slot's messages into it and makes it the current row. For example, if
		/// rows hold slots 0, 1 and 3, slot 2 is taken, the label ends in " 3" and IndiceAction is
		/// 2.
		/// </summary>
		public void AddAction()
		{

			int tmp = 0;
			dgAzioni.Columns[0].ReadOnly = true;
			// Runs with the previous oldRow before oldRow is moved to the new row;
			// StructToUnBodyAction at the end is its counterpart for the new row.
			if (oldRow >= 0) UnBodyActionToStruct(0, oldRow);
			// If every slot from 0 to 99 is in use, no row is added and tmp stays 0.
			for (int norm_id = 0; norm_id < 100; norm_id++)
			{
				bool occupated = false;
				for (int x = 0; x < dgAzioni.RowCount; x++)
				{
					if (Convert.ToInt32(dgAzioni.Rows[x].Cells["IndiceAction"].Value) == norm_id)
					{
						occupated = true;
						break;
					}
				}
				if (!occupated)
				{
					tmp = norm_id;
					dgAzioni.Rows.Add(new object[] { false });
					dgAzioni.Rows[dgAzioni.RowCount - 1].Cells[0].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true) + " " + (norm_id + 1).ToString();
					dgAzioni.Rows[dgAzioni.RowCount - 1].Cells["IndiceAction"].Value = norm_id;
					dgAzioni.Columns[0].ReadOnly = true;
					break;
				}

			}
			InizilizzaAction(tmp, dgAzioni.RowCount - 1);
			// Selects the new row by its grid position, which is the last row.
			dgAzioni.Rows[dgAzioni.RowCount - 1].Selected = true;
			// oldRow tracks the current row and is read again by the next AddAction and by
			// dgAzioni_CellContentClick.
			oldRow = dgAzioni.RowCount - 1;
			StructToUnBodyAction(0, oldRow);



		}

		/// <summary>
		/// Fills cells 16–19 of the grid row with the four voice-message indices of the global
		/// dialer's action at index, and cell 20 with its SMS index. Values are written as strings
		/// so they match the string "Indice" values of the combo columns.
		/// </summary>
		void InizilizzaAction(int index, int row)
		{
			dgAzioni.Rows[row].Cells[16].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[index].MessaggiVocali[0].ToString();
			dgAzioni.Rows[row].Cells[17].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[index].MessaggiVocali[1].ToString();
			dgAzioni.Rows[row].Cells[18].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[index].MessaggiVocali[2].ToString();
			dgAzioni.Rows[row].Cells[19].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[index].MessaggiVocali[3].ToString();
			dgAzioni.Rows[row].Cells[20].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Action[index].IdxSms.ToString();
			
		}
		/// <summary>
		/// Loads every control from DialPrg. Most numeric assignments sit in their own try block
		/// because NumericUpDown.Value throws when the number lies outside Minimum..Maximum; the
		/// empty catch keeps the control's previous value and lets the other fields still load.
		/// </summary>
		public void ShowPrg(AnchiseGeneral.T_RemoteDial4GPrg DialPrg)
		{
			try
			{


				System.Text.Encoding enc = System.Text.Encoding.UTF8;
				char[] cc;

				// Decodes the whole fixed-size byte field as UTF-8, so any zero padding becomes
				// '\0' characters in the text.
				cc = enc.GetChars(DialPrg.GPRS.APN_Name);
				txtAPN_Name.Text = new string(cc);
				cc = enc.GetChars(DialPrg.GPRS.User_APN);
				txtUser_APN.Text = new string(cc);
				cc = enc.GetChars(DialPrg.GPRS.Pass_APN);
				txtPass_APN.Text = new string(cc);


				try
				{
					nudDelayMissingPSTN.Value = Convert.ToDecimal(DialPrg.Options.DelayMissingPSTN);
				}
				catch (Exception) { }
				try
				{
					nudCallAttempts.Value = Convert.ToDecimal(DialPrg.Options.CallAttempts);
				}
				catch (Exception) { }
				try
				{
					nudRepeatMessage.Value = Convert.ToDecimal(DialPrg.Options.RepeatMessage);
				}
				catch (Exception) { }
				try
				{
					nudVolumeVoce.Value = Convert.ToDecimal(DialPrg.Options.VolumeVoce);
				}
				catch (Exception) { }
				try
				{
					nudVolumeDTMF.Value = Convert.ToDecimal(DialPrg.Options.VolumeDTMF);
				}
				catch (Exception) { }
				try
				{
					nudVolumeToniIngPSTN.Value = Convert.ToDecimal(DialPrg.Options.VolumeToniIngPSTN);
				}
				catch (Exception) { }
			}
			catch (Exception) { }
			try
			{
				nudVolumeIn.Value = Convert.ToDecimal(DialPrg.Gsm.VolumeIn.ToString());
			}
			catch (Exception) { }
			try
			{
				nudVolumeOut.Value = Convert.ToDecimal(DialPrg.Gsm.VolumeOut.ToString());
			}
			catch (Exception) { }
			try
			{
				// A stored delay of 0 is shown by a checked box; any other value unchecks it and
				// loads the number. ExtractPrg applies the reverse rule.
				if (DialPrg.Options.DelayFaultGsm != 0)
				{
					ckbRitardoGuastoGSM.Checked = false;
					nudRitardoGuastoGSM.Value = Convert.ToDecimal(DialPrg.Options.DelayFaultGsm);
				}
				else ckbRitardoGuastoGSM.Checked = true;
			}
			catch (Exception) { }

			cmbNumSms.SelectedValue = DialPrg.Gsm.NumSmsRedirect.ToString();
			txtCreditThreshold.Text = DialPrg.Gsm.CreditThreshold.ToString();
			txtCreditCheckPeriod.Text = DialPrg.Gsm.CreditCheckPeriod.ToString();

			// When this check fails for the current user, the volume, SMS-count and
			// credit-threshold controls and their labels are hidden. Their values are still loaded
			// here and still written back by ExtractPrg.
			if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				nudVolumeVoce.Visible = false;
				nudVolumeDTMF.Visible = false;
				nudVolumeToniIngPSTN.Visible = false;
				nudVolumeIn.Visible = false;
				nudVolumeOut.Visible = false;
				cmbNumSms.Visible = false;
				txtCreditThreshold.Visible = false;
				lblVolumeVoce.Visible = false;
				lblVolumeDTMF.Visible = false;
				lblVolumeToniIngPSTN.Visible = false;
				lblVolumeIn.Visible = false;
				lblVolumeOut.Visible = false;
				lblNumSmsRedirect.Visible = false;
				lblCreditThreshold.Visible = false;

			}

			// Each of the seven low bits of Flags drives one checkbox; for example, Flags 0x0005
			// checks ckbCheckPSTN and ckbAllDigit only.
			ckbCheckPSTN.Checked = ((DialPrg.Options.Flags & 0x0001) != 0);
			ckbGSM.Checked = ((DialPrg.Options.Flags & 0x0002) != 0);
			ckbAllDigit.Checked = ((DialPrg.Options.Flags & 0x0004) != 0);
			ckbAllVoice.Checked = ((DialPrg.Options.Flags & 0x0008) != 0);
			ckbVoceDopo.Checked = ((DialPrg.Options.Flags & 0x0010) != 0);
			ckbConfermaAst.Checked = ((DialPrg.Options.Flags & 0x0020) != 0);
			ckbEnableCallShutter.Checked = ((DialPrg.Options.Flags & 0x0040) != 0);



			// Each row's IndiceAction picks its struct slot, and bit j of MaskNumeri becomes
			// checkbox column j+1. For example, MaskNumeri 0x0006 checks columns 2 and 3.
			for (int i = 0; i < dgAzioni.RowCount; i++)
			{
				int index = Convert.ToInt32(dgAzioni.Rows[i].Cells["IndiceAction"].Value);
				for (int j = 0; j < 15; j++)
				{
					if ((DialPrg.Action[index].MaskNumeri & (1 << j)) != 0)
					{
						dgAzioni.Rows[i].Cells[j + 1].Value = true;
					}
					else
					{
						dgAzioni.Rows[i].Cells[j + 1].Value = false;
					}
				}
				dgAzioni.Rows[i].Cells[16].Value = DialPrg.Action[index].MessaggiVocali[0].ToString();
				dgAzioni.Rows[i].Cells[17].Value = DialPrg.Action[index].MessaggiVocali[1].ToString();
				dgAzioni.Rows[i].Cells[18].Value = DialPrg.Action[index].MessaggiVocali[2].ToString();
				dgAzioni.Rows[i].Cells[19].Value = DialPrg.Action[index].MessaggiVocali[3].ToString();
				dgAzioni.Rows[i].Cells[20].Value = DialPrg.Action[index].IdxSms.ToString();

			}

			// Fills the ten SMS command rows, which must already exist in dgSmsCommand. Only the
			// first 20 bytes of each Text field are decoded.
			for (int i = 0; i < 10; i++)
			{
				System.Text.Encoding enc = System.Text.Encoding.UTF8;
				char[] cc = enc.GetChars(DialPrg.SmsCmdx[i].Text, 0, 20);
				dgSmsCommand.Rows[i].Cells[0].Value = new string(cc);
				// Action 255 maps to the first combo item, and any other action n maps to item
				// n+1; for example, action 3 selects item 4.
				if (DialPrg.SmsCmdx[i].Action == 255)
					dgSmsCommand.Rows[i].Cells[1].Value = SmsAction.Items[0];
				else
          dgSmsCommand.Rows[i].Cells[1].Value = SmsAction.Items[DialPrg.SmsCmdx[i].Action + 1];      
			}


		}

		/// <summary>
		/// Writes the control values back into the program struct. The Convert.ToByte and ToUInt16
		/// calls throw on out-of-range or non-numeric text; a credit field with such text keeps
		/// its stored value.
		/// </summary>
		public void ExtractPrg(ref AnchiseGeneral.T_RemoteDial4GPrg	DialPrg)
		{
			// Each APN string is stored as UTF-8 in a 30-byte field padded with zeros. Text longer
			// than 30 bytes is cut at byte 30, which can split a multi-byte character, and then no
			// zero terminator is left.
			System.Text.Encoding enc = System.Text.Encoding.UTF8;
			byte[] imb = enc.GetBytes(txtAPN_Name.Text);
			int n;
			for (n = 0; n < 30; n++)
			{
				if (n < imb.Length)
					DialPrg.GPRS.APN_Name[n] = imb[n];
				else
					DialPrg.GPRS.APN_Name[n] = 0;
			}
			imb = enc.GetBytes(txtUser_APN.Text);
			for (n = 0; n < 30; n++)
			{
				if (n < imb.Length)
					DialPrg.GPRS.User_APN[n] = imb[n];
				else
					DialPrg.GPRS.User_APN[n] = 0;
			}
			imb = enc.GetBytes(txtPass_APN.Text);
			for (n = 0; n < 30; n++)
			{
				if (n < imb.Length)
					DialPrg.GPRS.Pass_APN[n] = imb[n];
				else
					DialPrg.GPRS.Pass_APN[n] = 0;
			}
			

			DialPrg.Options.DelayMissingPSTN = Convert.ToUInt16(nudDelayMissingPSTN.Value);
			DialPrg.Options.CallAttempts = Convert.ToByte(nudCallAttempts.Value);
			DialPrg.Options.RepeatMessage = Convert.ToByte(nudRepeatMessage.Value);
			DialPrg.Options.VolumeVoce = Convert.ToByte(nudVolumeVoce.Value);
			DialPrg.Options.VolumeDTMF = Convert.ToByte(nudVolumeDTMF.Value);
			DialPrg.Options.VolumeToniIngPSTN = Convert.ToByte(nudVolumeToniIngPSTN.Value);
			// Flags is rebuilt from zero, so any bit above 0x0040 in the incoming struct is
			// cleared on write.
			DialPrg.Options.Flags = 0;

			if (ckbRitardoGuastoGSM.Checked)
				DialPrg.Options.DelayFaultGsm = 0;
			else
				DialPrg.Options.DelayFaultGsm = Convert.ToUInt16(nudRitardoGuastoGSM.Value);

			if (ckbCheckPSTN.Checked) DialPrg.Options.Flags |= 0x0001;
			if (ckbGSM.Checked) DialPrg.Options.Flags |= 0x0002;
			if (ckbAllDigit.Checked) DialPrg.Options.Flags |= 0x0004;
			if (ckbAllVoice.Checked) DialPrg.Options.Flags |= 0x0008;
			if (ckbVoceDopo.Checked) DialPrg.Options.Flags |= 0x0010;
			if (ckbConfermaAst.Checked) DialPrg.Options.Flags |= 0x0020;
			if (ckbEnableCallShutter.Checked) DialPrg.Options.Flags |= 0x0040;

			// Runs only while a contacts row is current, that is, while oldRowContacts is 0 or
			// more.
			if (oldRowContacts >= 0)
				NumTelToStruct(oldRowContacts, ref DialPrg);
			// Scrittura delle action in struct
			for (int i = 0; i < dgAzioni.RowCount; i++)
			{
				int x = Convert.ToInt32(dgAzioni.Rows[i].Cells["IndiceAction"].Value);
				// Only bits 0–14 are rewritten, so bit 15 of MaskNumeri keeps its stored value.
				// Clearing uses the inverted mask; for n2 = 2 it is 0xFFFB.
				for (int n2 = 0; n2 < 15; n2++)
				{
					if (!Convert.ToBoolean(dgAzioni.Rows[i].Cells[n2 + 1].Value))
						DialPrg.Action[x].MaskNumeri &= Convert.ToUInt16((1 << n2) ^ 0xffff);
					else
						DialPrg.Action[x].MaskNumeri |= Convert.ToUInt16((1 << n2));
				}
				// The combo cells hold string values such as "255", which Convert.ToByte parses.
				// An empty cell whose value is null converts to 0.
				DialPrg.Action[x].MessaggiVocali[0] = Convert.ToByte(dgAzioni.Rows[i].Cells[16].Value);
				DialPrg.Action[x].MessaggiVocali[1] = Convert.ToByte(dgAzioni.Rows[i].Cells[17].Value);
				DialPrg.Action[x].MessaggiVocali[2] = Convert.ToByte(dgAzioni.Rows[i].Cells[18].Value);
				DialPrg.Action[x].MessaggiVocali[3] = Convert.ToByte(dgAzioni.Rows[i].Cells[19].Value);
				DialPrg.Action[x].IdxSms = Convert.ToByte(dgAzioni.Rows[i].Cells[20].Value);
			}

			for (int i = 0; i < 10; i++)
			{
				enc = System.Text.Encoding.UTF8;
				imb = enc.GetBytes(dgSmsCommand.Rows[i].Cells[0].Value.ToString());
				// Copies at most 19 bytes and forces byte 19 to zero, so every 20-byte command
				// text ends with a terminator.
				for (int j = 0; j < 19; j++)
				{
					if (j >= imb.Length)
						DialPrg.SmsCmdx[i].Text[j] = 0;
					else
						DialPrg.SmsCmdx[i].Text[j] = imb[j];
				}
				DialPrg.SmsCmdx[i].Text[19] = 0;
				var cb = dgSmsCommand.Rows[i].Cells[1] as DataGridViewComboBoxCell;
				// Reverses the mapping used in ShowPrg: combo item 0 becomes 255 and item k
				// becomes k-1.
				DialPrg.SmsCmdx[i].Action = (byte)cb.Items.IndexOf(cb.Value.ToString());
				if (DialPrg.SmsCmdx[i].Action == 0) DialPrg.SmsCmdx[i].Action = 255;
				else DialPrg.SmsCmdx[i].Action -= 1;
			}
			DialPrg.Gsm.VolumeIn = Convert.ToByte(nudVolumeIn.Value);
			DialPrg.Gsm.VolumeOut = Convert.ToByte(nudVolumeOut.Value);
			DialPrg.Gsm.NumSmsRedirect = Convert.ToByte(cmbNumSms.SelectedValue.ToString());
			byte bCredit;
			if (byte.TryParse(txtCreditThreshold.Text, out bCredit))
				DialPrg.Gsm.CreditThreshold = bCredit;
			if (byte.TryParse(txtCreditCheckPeriod.Text, out bCredit))
				DialPrg.Gsm.CreditCheckPeriod = bCredit;

		}
		/// <summary>
		/// Once attached, even an empty DataError handler stops DataGridView from showing its
		/// default error dialog.
		/// </summary>
		private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}

		private void dataGridView3_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		private void dataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}
		private void dgRubrica_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void mtbRubrica_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Reacts only to clicks on the fifteen number checkbox columns. CommitEdit pushes the
		/// checkbox's new state into the cell value at once; without it the value would change only
		/// after the cell is left, and the recalculation below would read the old state.
		/// </summary>
		private void dgAzioni_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= 15))
				{
					dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
					dgAzioni.EndEdit();
					int oldprot = -1;
					// The recalculated code reaches the body editor only when pnlActionList holds
					// exactly one control. Any exception is swallowed, so a failed click leaves
					// the editor unchanged.
					if (oldRow >= 0)
					{
						TrovaCodiceEventoInviato(ref oldprot, oldRow);
						if (pnlActionList.Controls.Count == 1)
						{
							ucBodyAction gg = (ucBodyAction)pnlActionList.Controls[0];
							gg.protocollo = oldprot;
							gg.AggiornaCodiceEventoInviato();
						}

					}

				}
			}
			catch (Exception) { }
		}

		private void button1_Click(object sender, EventArgs e)
		{

		}

		private void btnIntermittenze_Click(object sender, EventArgs e)
		{
			// A new synthesizer is made on each press and given the voice chosen through cmbVoice.
			if (speaker != null) speaker.Dispose();
			speaker = new System.Speech.Synthesis.SpeechSynthesizer();
			// "<select>" is the placeholder value that RiempiComboVoice adds first; while it is
			// selected, the synthesizer's default voice is used.
			if (cmbVoice.SelectedValue != null && cmbVoice.SelectedValue.ToString() != "<select>")
				speaker.SelectVoice(cmbVoice.SelectedValue.ToString());
			// SpeechSynthesizer accepts Rate from -10 to 10 and Volume from 0 to 100, and throws
			// for values outside those ranges.
			speaker.Rate = Convert.ToInt32(speedUpDown.Value);
			speaker.Volume = Convert.ToInt32(volumeUpDown.Value);
			speaker.SpeakAsync(speakTextBox.Text);
		}

		private void fileButton_Click(object sender, EventArgs e)
		{
			// Only sets the target path; nothing is written until btnExport_Click runs.
			saveFileDialog1.FileName = fileTextBoxWave.Text;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				fileTextBoxWave.Text = saveFileDialog1.FileName;
			}
		}

		/// <summary>
		/// Speaks the text into a wave file at the chosen path. Cancelling the dialog, or choosing
		/// an empty path, ends the method before any file is touched.
		/// </summary>
		private void btnExport_Click(object sender, EventArgs e)
		{
			saveFileDialog1.FileName = fileTextBoxWave.Text;
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				fileTextBoxWave.Text = saveFileDialog1.FileName;
			}
			else return;
			if (fileTextBoxWave.Text == string.Empty)
			{ MessageBox.Show("Please select a location to save the file.", "File not defined", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
			try
			{
				speaker = new System.Speech.Synthesis.SpeechSynthesizer();
				if (cmbVoice.SelectedValue != null && cmbVoice.SelectedValue.ToString() != "<select>")
					speaker.SelectVoice(cmbVoice.SelectedValue.ToString());
				speaker.Rate = Convert.ToInt32(speedUpDown.Value);
				speaker.Volume = Convert.ToInt32(volumeUpDown.Value);

				// Audio format of the saved file: 8000 samples per second, 8 bits per sample, one
				// channel.
				System.Speech.AudioFormat.SpeechAudioFormatInfo asu1 = new System.Speech.AudioFormat.SpeechAudioFormatInfo(8000, System.Speech.AudioFormat.AudioBitsPerSample.Eight, System.Speech.AudioFormat.AudioChannel.Mono);


				speaker.SetOutputToWaveFile(fileTextBoxWave.Text, asu1);

				// Speak is synchronous, so the whole file has been written before Dispose releases
				// it.
				speaker.Speak(speakTextBox.Text);



				speaker.Dispose();

				MessageBox.Show("File written successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception ex)
			{
				// Errors from voice selection, from the rate and volume ranges or from file access
				// all end here, and the message shows the exception text.
				MessageBox.Show("There was an error writing the file." + "\n" + ex.Message, "File error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Rebuilds dgAzioni from nothing, first its columns and then its rows. The order in which
		/// columns are added fixes the cell positions that ShowPrg, ExtractPrg and InizilizzaAction
		/// use.
		/// </summary>
		public void RiempiActionList()
		{
			dgAzioni.Rows.Clear();
			dgAzioni.Columns.Clear();
			dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true));
			dgAzioni.Columns[0].ReadOnly = true;
			DataGridViewCheckBoxColumn[] ccc = new DataGridViewCheckBoxColumn[15];
			for (int i = 0; i < 15; i++)
			{
				ccc[i] = new DataGridViewCheckBoxColumn();
				// Each checkbox column takes its header from the label of the matching
				// phone-number entry, 0–14, and its name from that index.
				ccc[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.NumTel[i].Label;
				ccc[i].Width = 20;

				ccc[i].Name = i.ToString();
				dgAzioni.Columns.Add(ccc[i]);

			}
			DataGridViewComboBoxColumn cmbMessaggio;

			cmbMessaggio = new DataGridViewComboBoxColumn();
			cmbMessaggio.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "1";
			cmbMessaggio.Name = "cmbMsg1";
			cmbMessaggio.Width = 105;
			cmbMessaggio.FlatStyle = FlatStyle.Flat;
			DataGridViewComboBoxColumn cmbMessaggio2 = new DataGridViewComboBoxColumn();
			cmbMessaggio2.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "2";
			cmbMessaggio2.Name = "cmbMsg1";
			cmbMessaggio2.Width = 105;
			cmbMessaggio2.FlatStyle = FlatStyle.Flat;
			DataGridViewComboBoxColumn cmbMessaggio3 = new DataGridViewComboBoxColumn();
			cmbMessaggio3.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "3";
			cmbMessaggio3.Name = "cmbMsg1";
			cmbMessaggio3.Width = 105;
			cmbMessaggio3.FlatStyle = FlatStyle.Flat;
			DataGridViewComboBoxColumn cmbMessaggio4 = new DataGridViewComboBoxColumn();
			cmbMessaggio4.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 157, true) + "4";
			cmbMessaggio4.Name = "cmbMsg1";
			cmbMessaggio4.Width = 105;
			cmbMessaggio4.FlatStyle = FlatStyle.Flat;
			DataGridViewComboBoxColumn cmbSms = new DataGridViewComboBoxColumn();
			cmbSms.HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);
			cmbSms.Name = "cmbSms";
			cmbSms.Width = 105;
			cmbSms.FlatStyle = FlatStyle.Flat;
			// COMBO MESSAGGI
			System.Data.DataSet ds0 = new System.Data.DataSet();
			ds0.Tables.Add();
			System.Data.DataColumn column;
			// Create new DataColumn, set DataType
			column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
			System.Data.DataColumn column2;
			// Create second column
			column2 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds0.Tables[0].Columns.Add(column);
			ds0.Tables[0].Columns.Add(column2);
			object[] ciut;
			ciut = new object[2];
			// Value 255 is the combo's first entry, matching the 255 that the struct's index
			// fields can hold.
			ciut[0] = 255;
			ciut[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 129, true);
			ds0.Tables[0].Rows.Add(ciut);
			for (int i = 0; i < 100; i++)
			{
				ciut = new object[2];
				int chn = i + 1;
				ciut[0] = i;
				// An empty message label falls back to the text string plus a three-digit number;
				// for example, i = 4 gives "... 005".
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label == "") ciut[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 101, true) + " " + chn.ToString("000"); else ciut[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Message_Head[i].Label;
				ds0.Tables[0].Rows.Add(ciut);
			}
			// All four message columns share this same DataTable.
			cmbMessaggio.DataSource = ds0.Tables[0];
			cmbMessaggio.DisplayMember = "Descrizione";
			cmbMessaggio.ValueMember = "Indice";
			dgAzioni.Columns.Add(cmbMessaggio);
			cmbMessaggio2.DataSource = ds0.Tables[0];
			cmbMessaggio2.DisplayMember = "Descrizione";
			cmbMessaggio2.ValueMember = "Indice";
			dgAzioni.Columns.Add(cmbMessaggio2);
			cmbMessaggio3.DataSource = ds0.Tables[0];
			cmbMessaggio3.DisplayMember = "Descrizione";
			cmbMessaggio3.ValueMember = "Indice";
			dgAzioni.Columns.Add(cmbMessaggio3);
			cmbMessaggio4.DataSource = ds0.Tables[0];
			cmbMessaggio4.DisplayMember = "Descrizione";
			cmbMessaggio4.ValueMember = "Indice";
			dgAzioni.Columns.Add(cmbMessaggio4);

			// COMBO SMS

			ds0 = new System.Data.DataSet();
			ds0.Tables.Add();
			// Create new DataColumn, set DataType
			column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
			// Create second column
			column2 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds0.Tables[0].Columns.Add(column);
			ds0.Tables[0].Columns.Add(column2);

			ciut = new object[2];
			ciut[0] = 255;
			ciut[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 178, true);
			ds0.Tables[0].Rows.Add(ciut);
			for (int i = 0; i < 100; i++)
			{
				ciut = new object[2];
				int chn = i + 1;
				ciut[0] = i;
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label == "") ciut[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true) + " " + chn.ToString("000"); else ciut[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.Sms[i].Label;
				ds0.Tables[0].Rows.Add(ciut);
			}
			cmbSms.DataSource = ds0.Tables[0];
			cmbSms.DisplayMember = "Descrizione";
			cmbSms.ValueMember = "Indice";
			dgAzioni.Columns.Add(cmbSms);
			dgAzioni.Columns.Add("IndiceAction", "IndiceAction");

			// Adds a row only for actions with at least one of bits 0–14 set in MaskNumeri; for
			// example, 0x8000 on its own adds no row. The mask is read from Dialer4G, while
			// InizilizzaAction reads message indices from Dialer.
			for (int i = 0; i < 100; i++)
			{
				bool occupated = false;
				for (int x = 0; x < 15; x++)
				{
					if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.Action[i].MaskNumeri & (1 << x)) != 0)
					{
						occupated = true;
						break;
					}
				}
				if (occupated)
				{
					dgAzioni.Rows.Add(new object[] { false });
					dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 102, true) + " " + (i + 1).ToString();
					dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["IndiceAction"].Value = i;
				}
			}
			dgAzioni.Columns["IndiceAction"].Visible = false;
			dgAzioni.Columns[0].ReadOnly = true;
		}
		/// <summary>
		/// Fills cb with a "&lt;select&gt;" placeholder followed by one entry per installed voice,
		/// using the voice name as value. speaker must already exist, because it lists the voices.
		/// </summary>
		public void RiempiComboVoice(ref ComboBox cb)
		{
			try
			{
				System.Data.DataSet ds0 = new System.Data.DataSet();
				ds0.Tables.Add();
				// Create new DataColumn, set DataType
				System.Data.DataColumn column;
				column = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
				System.Data.DataColumn column2;
				// Create second column
				column2 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
				ds0.Tables[0].Columns.Add(column);
				ds0.Tables[0].Columns.Add(column2);
				object[] ciut;
				ciut = new object[2];
				ciut[0] = "<select>";
				ciut[1] = StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110, true);
				ds0.Tables[0].Rows.Add(ciut);
				string clo = "";
				foreach (System.Speech.Synthesis.InstalledVoice voce in speaker.GetInstalledVoices())
				{
					try
					{
						System.Speech.Synthesis.VoiceInfo quale = voce.VoiceInfo;
						ciut = new object[2];
						ciut[0] = quale.Name;
						ciut[1] = quale.Name + " " + StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 111, true) + " " + quale.Culture?.ToString();
						ds0.Tables[0].Rows.Add(ciut);
						// Remembers a voice whose culture display name matches the current
						// culture; when several match, the last one wins.
						if (quale.Culture.DisplayName == System.Globalization.CultureInfo.CurrentCulture.DisplayName)
							clo = quale.Name;

					}
					catch (Exception er)
					{
						// A failure on one voice shows a message and skips only that voice.
						MessageBox.Show("FOREACH" + er.Message);
					}
				}
				cb.DataSource = ds0.Tables[0];
				cb.DisplayMember = "Descrizione";
				cb.ValueMember = "Indice";
				try
				{
					// With no match the placeholder stays selected; otherwise the match is
					// selected and also applied to speaker.
					if (clo == "")
						cb.SelectedIndex = 0;
					else
					{
						cb.SelectedValue = clo;
						speaker.SelectVoice(cb.SelectedValue.ToString());
					}
				}
				catch (Exception er)
				{
					MessageBox.Show("SELECT" + er.Message);
				}
			}
			catch (Exception er)
			{
				MessageBox.Show("RiempiComboVoice" + er.Message);
			}

		}

		/// <summary>
		/// Creates a new synthesizer with the chosen voice unless the placeholder was picked; rate
		/// and volume are applied later, at playback or export.
		/// </summary>
		private void cmbVoice_SelectionChangeCommitted(object sender, EventArgs e)
		{

			if (cmbVoice.SelectedValue.ToString() != "<select>")
			{
				speaker = new System.Speech.Synthesis.SpeechSynthesizer();
				speaker.SelectVoice(cmbVoice.SelectedValue.ToString());
			}
		}

		/// <summary>
		/// The dialog is created fresh each time, so a cancelled dialog leaves FileName empty and
		/// nothing happens.
		/// </summary>
		private void btnCarica_Click(object sender, EventArgs e)
		{
			OpenFileDialog browseDialog = new OpenFileDialog();
			browseDialog.Filter = "Wave Files (*.wav)|*.wav";
			browseDialog.ShowDialog();
			if (browseDialog.FileName != "")
			{
				fileTextBoxWave.Text = browseDialog.FileName;
				// Clears mActualWaveFile before rebuilding, so the newly chosen path is used
				// instead of earlier data.
				mActualWaveFile = null;
				CreaFileAdpcm();
			}
		}

		private void btnCrea_Click(object sender, EventArgs e)
		{
			CreaFileAdpcm();
		}


		/// <summary>
		/// Rebuilds the file for the selected voice-message row in oldRowList, refreshes
		/// lswVoiceMsg and selects that row again. It does nothing while no row is selected, that
		/// is, while oldRowList is negative.
		/// </summary>
		void CreaFileAdpcm()
		{
			int tmp = oldRowList;
			if (tmp >= 0)
			{
				CreaFileAdpcm(tmp);
				RiempiList(ref lswVoiceMsg, 0, 0);
				SelectItem(tmp);
			}
		}
		/// <summary>
		/// Sets the item's image to 4 when it was 0 and to 5 otherwise. An index outside the list
		/// throws, and the exception is swallowed.
		/// </summary>
		void SelectItem(int index)
		{
			try
			{
				if (lswVoiceMsg.Items[index].ImageIndex == 0)
					lswVoiceMsg.Items[index].ImageIndex = 4;

				else
					lswVoiceMsg.Items[index].ImageIndex = 5;
			}
			catch (Exception ) { }
		}
	}
}
