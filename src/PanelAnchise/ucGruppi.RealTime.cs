/*
 * Edits and monitors the alarm groups of one node, taken from the shared in-memory panel structure
 * `_Ram_Globale` at cluster `_A[0]` and node `_A[1]`. `StructToGroup` copies one group into the
 * editing controls, and `OnHandleDestroyed` writes the edited row back through `GroupToStruct`
 * before the control goes away. `runRealTimeMode` must run first to create `_Comm`; `pollaPoint`
 * and the timer then reuse it to read one status byte per group and repaint the list or grid by
 * legend bit. Group labels can also be exported to, and imported from, semicolon-separated CSV
 * files.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework.Controls;
using NLog;

namespace PanelAnchise;

public partial class ucGruppi : UserControl
{

	/// <summary>
	/// Binds two string rows, "0" and "1" with localized text, through columns `Indice` and
	/// `Descrizione`, so `SelectedValue` must be set as the strings "0" or "1". The `ref` is never
	/// reassigned; only the combo's properties change.
	/// </summary>
	public void RiempiComboLogicMode(ref ComboBox cb)
	{
		DataSet dataSet = new DataSet();
		dataSet.Tables.Add();
		DataColumn column = new DataColumn("Indice", typeof(string));
		DataColumn column2 = new DataColumn("Descrizione", typeof(string));
		dataSet.Tables[0].Columns.Add(column);
		dataSet.Tables[0].Columns.Add(column2);
		object[] values = new string[2]
		{
			"0",
			StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 111)
		};
		dataSet.Tables[0].Rows.Add(values);
		values = new string[2]
		{
			"1",
			StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 112)
		};
		dataSet.Tables[0].Rows.Add(values);
		cb.DataSource = dataSet.Tables[0];
		cb.DisplayMember = "Descrizione";
		cb.ValueMember = "Indice";
	}

	/// <summary>
	/// Same binding as the logic-mode combo, with four rows "0" to "3", which match the four low
	/// bits `StructToGroup` extracts from `EvacScenario`.
	/// </summary>
	public void RiempiComboScenario(ref ComboBox cb)
	{
		DataSet dataSet = new DataSet();
		dataSet.Tables.Add();
		DataColumn column = new DataColumn("Indice", typeof(string));
		DataColumn column2 = new DataColumn("Descrizione", typeof(string));
		dataSet.Tables[0].Columns.Add(column);
		dataSet.Tables[0].Columns.Add(column2);
		object[] values = new string[2]
		{
			"0",
			StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 116)
		};
		dataSet.Tables[0].Rows.Add(values);
		values = new string[2]
		{
			"1",
			StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 117)
		};
		dataSet.Tables[0].Rows.Add(values);
		values = new string[2]
		{
			"2",
			StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 118)
		};
		dataSet.Tables[0].Rows.Add(values);
		values = new string[2]
		{
			"3",
			StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 119)
		};
		dataSet.Tables[0].Rows.Add(values);
		cb.DataSource = dataSet.Tables[0];
		cb.DisplayMember = "Descrizione";
		cb.ValueMember = "Indice";
	}

	/// <summary>
	/// `index` is zero-based, so the label shows `index + 1`. Groups below 240 load the full lamp
	/// and timing settings; higher groups load only the label. `inStructTuForm` is held at -1 while
	/// controls are filled and set back to 0 afterwards.
	/// </summary>
	private void StructToGroup(int index)
	{
		lblN.Text = Convert.ToString(index + 1);
		if (index < 240)
		{
			pnlLampade.Visible = true;
			inStructTuForm = -1;
			// The group-out button is only ever hidden here, never shown again, so it stays hidden
			// for a user who fails the level-0 check.
			if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				btnGroupOut.Visible = false;
			}
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Label != null)
			{
				txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Label;
			}
			ckbImpulsiva.Checked = false;
			txtActivation_time.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].activation_time);
			// 65535 in `deactivation_time` means the group is not impulsive; any other value
			// checks the box and makes the deactivation field visible.
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].deactivation_time != 65535)
			{
				ckbImpulsiva.Checked = true;
			}
			txtDeactivation_time.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].deactivation_time);
			txtDeactivation_time.Visible = ckbImpulsiva.Checked;
			// Inverse rule: 65535 keeps the auto-delay box checked and hides the value, while any
			// other value unchecks it and shows the delay.
			ckbAutoAlarmDelay.Checked = true;
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].AutoAlarmDelay != 65535)
			{
				ckbAutoAlarmDelay.Checked = false;
			}
			txtAutoAlarmDelay.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].AutoAlarmDelay);
			txtAutoAlarmDelay.Visible = !ckbAutoAlarmDelay.Checked;
			ckbHornetGroup.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.HornetGroup);
			ckbClusterGroup.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.ClusterGroup);
			ckbLampFuncTest.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampFuncTest);
			ckbLampBattTest.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampBattTest);
			ckbLampRestMode.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampRestMode);
			ckbProtected.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.Protected);
			ckbCorrelationB.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.force_deactivation);
			ckbLampDimmer.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampDimmer);
			nudDimming.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Dimming;
			inStructTuForm = 0;
			// Copies only bits 0 to 3 of `EvacScenario` into `b`. For example, `0x12` gives `b =
			// 2`, so the combo gets "2", and bit 4 is dropped.
			byte b = 0;
			if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].EvacScenario, 0))
			{
				b = AnchiseFunction.SetBit(b, 0, stato: true);
			}
			if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].EvacScenario, 1))
			{
				b = AnchiseFunction.SetBit(b, 1, stato: true);
			}
			if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].EvacScenario, 2))
			{
				b = AnchiseFunction.SetBit(b, 2, stato: true);
			}
			if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].EvacScenario, 3))
			{
				b = AnchiseFunction.SetBit(b, 3, stato: true);
			}
			cmbScenario.SelectedValue = b.ToString();
			cmbLogicMode.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].LogicMode.ToString();
			ckbDoorHolder.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].DoorHolder);
		}
		else
		{
			inStructTuForm = -1;
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Label != null)
			{
				txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Label;
			}
			pnlLampade.Visible = false;
			inStructTuForm = 0;
		}
		caricaListViewIngressoAssegnati(ref listPuntiIn, index);
		caricaListViewUsciteAssegnati(ref listPuntOut, index);
		// Runs for both branches: a group with no lamps, no dimmer flag and zero dimming hides the
		// lamp panel and ticks the no-test box.
		if (contaLampade(index) == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Flags.LampDimmer == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[index].Dimming == 0)
		{
			pnlLampade.Visible = false;
			ckbNotest.Checked = true;
		}
		// The description can be edited only from the third group on for PRAESIDIA models and from
		// the fifth group on for other models, so the first two or four labels are locked.
		if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
		{
			if (index > 1)
			{
				txtDescrizione.Enabled = true;
			}
			else
			{
				txtDescrizione.Enabled = false;
			}
		}
		else if (index > 3)
		{
			txtDescrizione.Enabled = true;
		}
		else
		{
			txtDescrizione.Enabled = false;
		}
	}

	/// <summary>
	/// Acts as a toggle. On entry it builds a fresh `AnchiseComm` and starts the timer only if the
	/// first poll succeeds. After a failed poll `isInRealTimeMode` stays true, so the next call
	/// goes to `switchOffRealtime`.
	/// </summary>
	public void runRealTimeMode()
	{
		try
		{
			if (!isInRealTimeMode)
			{
				SelezionaTutti(false);
				btnRealtime.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
				_Comm = new AnchiseComm(_Canale);
				isInRealTimeMode = true;
				scGroupPoint.Visible = false;
				pnlGroupSettings.Visible = false;
				pnlNoSelect.Visible = false;
				pnlLegend.Visible = true;
				if (pollaPoint())
				{
					timer1.Enabled = true;
					return;
				}
				lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 110);
				pbLogoLegend.BackgroundImage = PanelAnchise.Properties.Resources.previdia_unconnected;
			}
			else
			{
				switchOffRealtime();
			}
		}
		catch (Exception ex)
		{
			logger.Error(ex.Message);
		}
	}

	/// <summary>
	/// The timer is stopped while `pollaPoint` runs, so a slow read cannot overlap the next tick;
	/// it restarts whatever the poll returns.
	/// </summary>
	private void timer1_Tick(object sender, EventArgs e)
	{
		timer1.Stop();
		timer1.Enabled = false;
		pollaPoint();
		timer1.Start();
		timer1.Enabled = true;
	}

	/// <summary>
	/// Returns true only when the channel opens, any cloud session opens, and the register read
	/// returns a positive count.
	/// </summary>
	public bool pollaPoint()
	{
		bool result = false;
		try
		{
			byte hornet = 0;
			// Through a hornet gateway, address, port, transport and firmware come from the
			// cluster channel at `indexCanaleNodo`, and the node's hornet address is passed to the
			// read. Otherwise the node's own channel is used with hornet 0.
			if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
			{
				_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
				_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
				_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
				_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
				_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
				_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
				hornet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
			}
			else
			{
				_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
				_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
				_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
				_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
				_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
				_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
				hornet = 0;
			}
			// A new `AnchiseChannel` is built on every poll with up to 3 attempts, and it carries
			// the token, client ID, panel ID and tunneling settings from the shared structure.
			_Comm._myCanale.MaxTent = 3;
			_Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
			_Comm.channel.Token = _Ram_Globale.Token;
			_Comm.channel.ClientID = _Ram_Globale.ClientID;
			_Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
			_Comm.channel.Tunneling = _Ram_Globale.Tunneling;
			if (_Comm.openSenzaClose() >= 0)
			{
				// Transport type 4 also needs a direct cloud session; any nonzero result from
				// `DirectOpen` ends the poll with false, before any read.
				if (_Comm._myCanale.TipoComm == 4)
				{
					MyCloud myCloud = new MyCloud();
					if (myCloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
					{
						return false;
					}
				}
				byte[] array = new byte[480];
				// `isInRealTimeMode` is checked again so a poll finishing after switch-off does
				// not repaint. The call reads 480 bytes from register 600, and `SetRealTime` uses
				// only the first 240 of them, one per group.
				if (isInRealTimeMode && _Comm.LeggiRegisterObject(ref array, 600u, 480, 0, 0, 240, 0, 0, hornet) > 0)
				{
					result = true;
					SetRealTime(array);
				}
			}
			return result;
		}
		catch (Exception)
		{
			_Comm.close();
			return false;
		}
	}

	/// <summary>
	/// Restores default colors for every group number 0 to 999 that `ListIndexof` finds in the
	/// list.
	/// </summary>
	public void setOFFRealTime()
	{
		for (int i = 0; i < 1000; i++)
		{
			int num = AnchiseFunction.ListIndexof(listGroup, i);
			if (num != -1)
			{
				listGroup.Items[num].BackColor = listGroup.BackColor;
				listGroup.Items[num].ForeColor = AnchiseGraphics.praesidia_font_color_dark;
			}
		}
	}

	/// <summary>
	/// Bit n of a group's byte is shown only if bit n of `legend` is set, and its colors come from
	/// the panel `pnlBit(n+1)`. Bits are scanned from 7 down to 0, so the lowest enabled set bit is
	/// applied last and wins. For example, with `legend` 0xFF and byte 0x05, `pnlBit3` is applied
	/// and then `pnlBit1`.
	/// </summary>
	public void SetRealTime(byte[] bufferTem)
	{
		for (int i = 0; i < 240; i++)
		{
			// In grid mode, `dgGruppi.Rows[i]` must exist for each of the 240 groups. Colors are
			// written only when they differ, to avoid redundant style updates.
			if (isInTableViewMode)
			{
				bool flag = false;
				for (int num = 7; num >= 0; num--)
				{
					if (!AnchiseFunction.IsBitSet(legend, Convert.ToByte(num)))
					{
						continue;
					}
					if (AnchiseFunction.IsBitSet(bufferTem[i], Convert.ToByte(num)))
					{
						if (Controls.Find("pnlBit" + (num + 1), searchAllChildren: true).Length != 0)
						{
							Panel panel = (Panel)Controls.Find("pnlBit" + (num + 1), searchAllChildren: true)[0];
							if (dgGruppi.Rows[i].DefaultCellStyle.BackColor != panel.BackColor)
							{
								dgGruppi.Rows[i].DefaultCellStyle.BackColor = panel.BackColor;
								dgGruppi.Rows[i].DefaultCellStyle.ForeColor = panel.ForeColor;
							}
						}
						flag = true;
					}
					else if (!flag && dgGruppi.Rows[i].DefaultCellStyle.BackColor != AnchiseGraphics.praesidia_bk_color_light_secondary)
					{
						dgGruppi.Rows[i].DefaultCellStyle.BackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;
						dgGruppi.Rows[i].DefaultCellStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
					}
				}
				continue;
			}
			int itemIndex = AnchiseFunction.ListIndexof(listGroup, i);
			if (itemIndex == -1)
			{
				continue;
			}
			// In list mode each item is reset first, so a group with no enabled set bit ends with
			// the list's default colors.
			listGroup.Items[itemIndex].BackColor = listGroup.BackColor;
			listGroup.Items[itemIndex].ForeColor = AnchiseGraphics.praesidia_font_color_dark;
			for (int bitIndex = 7; bitIndex >= 0; bitIndex--)
			{
				if (AnchiseFunction.IsBitSet(legend, Convert.ToByte(bitIndex)) && AnchiseFunction.IsBitSet(bufferTem[i], Convert.ToByte(bitIndex)) && Controls.Find("pnlBit" + (bitIndex + 1), searchAllChildren: true).Length != 0)
				{
					Panel panel2 = (Panel)Controls.Find("pnlBit" + (bitIndex + 1), searchAllChildren: true)[0];
					listGroup.Items[itemIndex].BackColor = panel2.BackColor;
					listGroup.Items[itemIndex].ForeColor = panel2.ForeColor;
				}
			}
		}
	}

	/// <summary>
	/// If a row is open and `AggiornaStruttura` is true, the form fields are written back and the
	/// group list is rebuilt with the model-specific routine. It also stops polling and stores the
	/// view mode and the hide-empty choice in `_Main`.
	/// </summary>
	protected override void OnHandleDestroyed(EventArgs e)
	{
		if (oldRow >= 0)
		{
			if (AggiornaStruttura)
			{
				GroupToStruct(oldRow, true);
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
				{
					AnchiseFunction.CreaGrupList(ref _Ram_Globale, _A);
				}
				else
				{
					AnchiseFunction.CreaGrupList_COMPACT(ref _Ram_Globale, _A);
				}
			}
		}
		if (isInRealTimeMode)
		{
			isInRealTimeMode = false;
			timer1.Stop();
			timer1.Enabled = false;
		}
		_Main.MultiProgram = (isInTableViewMode ? 1 : 0);
		_Main.hideEmpty = cbHideEmpty_Checked;
		base.OnHandleDestroyed(e);
	}

	private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Routes form closing through the same save-and-stop path used when the handle is
		// destroyed.
		OnHandleDestroyed(new EventArgs());
	}

	private void btnDelete_Click(object sender, EventArgs e)
	{
		EliminaIngressoUscita();
	}

	private void btnInimEvac_Click(object sender, EventArgs e)
	{
		try
		{
			_Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
			_Main.AggiungiControl("ucIasEvac", "ucGruppi", _A);
		}
		catch (Exception ex)
		{
			logger.Error(ex.Message);
		}
	}

	private void ckbCorrelationB_CheckedChanged(object sender, EventArgs e)
	{
		// Logic mode applies only with the correlation box checked; unchecking it disables the
		// combo and resets it to "0".
		lblLogicMode.Enabled = ckbCorrelationB.Checked;
		cmbLogicMode.Enabled = ckbCorrelationB.Checked;
		if (!ckbCorrelationB.Checked)
		{
			cmbLogicMode.SelectedValue = "0";
		}
	}

	private void btnLabelImport_Click(object sender, EventArgs e)
	{
		// Clearing `AggiornaStruttura` keeps `OnHandleDestroyed` from writing the old form fields
		// over the imported labels before the view reloads.
		if (importLabel())
		{
			AggiornaStruttura = false;
			_Main.AggiungiControl("ucGruppi", "ucLogicProgram", _A, reload: true);
		}
	}

	private void btnLabelExport_Click(object sender, EventArgs e)
	{
		exportLabel();
	}

	/// <summary>
	/// The file name joins the current date and time parts without zero padding. Rows are numbered
	/// "001" to "1000" for groups 0 to 999, and a null label writes an empty field.
	/// </summary>
	public void exportLabel()
	{
		try
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Csv files (*.csv)|*.csv";
			saveFileDialog.RestoreDirectory = true;
			string text = ("ExportDescrption-GROUP-" + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + "-" + DateTime.Now.Hour + "-" + DateTime.Now.Minute + "-" + DateTime.Now.Second).ToString() + ".csv";
			saveFileDialog.FileName = text;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName, append: false);
				streamWriter.WriteLine("NUMBER;DESCRIPTION;MAX LEN 19 CHAR;");
				for (int i = 0; i < 1000; i++)
				{
					streamWriter.WriteLine((i + 1).ToString("000") + ";" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[i].Label + ";MAX LEN 19 CHAR;");
				}
				streamWriter.Close();
			}
		}
		catch (Exception ex)
		{
			logger.Warn(ex.Message);
			MessageBox.Show(StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 127));
		}
	}

	/// <summary>
	/// The first line is taken as a header, and the last element after splitting on
	/// `Environment.NewLine` is not read. Only numbers 1 to 240 are applied, with labels cut to 20
	/// characters; for example, `005;Stairs;` sets group index 4 to "Stairs". "1000" fails the byte
	/// parse and is skipped.
	/// </summary>
	public bool importLabel()
	{
		try
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			string text = "";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.Filter = "Csv files (*.csv)|*.csv;";
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return false;
			}
			if (openFileDialog.FileName == "")
			{
				return false;
			}
			StreamReader streamReader = new StreamReader(openFileDialog.FileName, detectEncodingFromByteOrderMarks: true);
			text = streamReader.ReadToEnd();
			streamReader.Close();
			string[] array = text.Split(new string[1] { Environment.NewLine }, StringSplitOptions.None);
			for (int i = 1; i < array.Length - 1; i++)
			{
				// A line without a `;` throws when field 1 is read. The catch then reports
				// failure, but labels from earlier lines are already changed.
				string[] lineFields = array[i].Split(new string[1] { ";" }, StringSplitOptions.None);
				if (lineFields[0] != "")
				{
					byte result;
					bool flag = byte.TryParse(lineFields[0], out result);
					if (flag && result - 1 >= 0 && result - 1 < 240)
					{
						if (lineFields[1].Length > 20)
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[result - 1].Label = lineFields[1].Substring(0, 20);
						}
						else
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[result - 1].Label = lineFields[1];
						}
					}
				}
			}
			return true;
		}
		catch (Exception ex)
		{
			logger.Warn(ex.Message);
			MessageBox.Show(StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 126));
			return false;
		}
	}

	/// <summary>
	/// Disposes the designer container only on explicit disposal, then the base control.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
}
