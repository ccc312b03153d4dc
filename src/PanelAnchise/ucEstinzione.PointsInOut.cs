/*
 * Edits the extinguishing settings of one node in _Ram_Globale. It fills combo boxes with module
 * channels, keeps a grid of points to act on, and copies one extinguishing input or output between
 * the form controls and the stored module. Every node lookup goes through _A[0] and _A[1], and the
 * extinguishing module through _A[3]. A port icon click first saves the port shown so far through
 * FormToUnaIO, using _Current and _type, then loads the clicked port with StructToIn or
 * StructToOut and records it in those two fields. tipoBlock, numBlock and DescCommonline turn a
 * common line code into a type tag and a module number.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class ucEstinzione : UserControl
	{
		/// <summary>
		/// Binds cb to a two-column table whose value is the channel index and whose text is the
		/// channel label, for channels DaNac up to 3 of NAC module Block. If DaNac is 1, the rows
		/// are 1, 2 and 3; if DaNac is 4 or more, the table is empty. SelectedValue then comes back
		/// as a string such as "2", because the Indice column is typed as string.
		/// </summary>
		public void RiempiComboNac(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			// A Cluster or Panel of byte.MaxValue addresses no node, so each row gets a
			// string-table name with a 1-based number instead of a stored label. With DaNac 0,
			// channel 0 is shown as number 1.
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < 4; i++)
				{
					array = new object[2];
					array[0] = i;
					// Block is not checked against the module array, so an out-of-range Block
					// throws here.
					array[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			else
			{
				for (int i = DaNac; i < 4; i++)
				{
					array = new object[2];
					array[0] = i;
					array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true) + " " + (i + 1).ToString();
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}
		/// <summary>
		/// Same as RiempiComboNac, but for channels DaNac up to 2 of PSU module Block, with its own
		/// string-table name when no node is addressed.
		/// </summary>
		public void RiempiComboPsu(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < 3; i++)
				{
					array = new object[2];
					array[0] = i;
					array[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label;
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			else
			{
				for (int i = DaNac; i < 3; i++)
				{
					array = new object[2];
					array[0] = i;
					array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 162, true) + " " + (i + 1).ToString();
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}
		/// <summary>
		/// Same as RiempiComboNac, but for relays DaNac up to 3 of relay module Block, with labels
		/// taken from RelePrg.
		/// </summary>
		public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < 4; i++)
				{
					array = new object[2];
					array[0] = i;
					array[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label;
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			else
			{
				for (int i = DaNac; i < 4; i++)
				{
					array = new object[2];
					array[0] = i;
					array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 163, true) + " " + (i + 1).ToString();
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}
		/// <summary>
		/// Same as RiempiComboNac, but for lines DaNac up to 15 of 16-line I/O module Block, with
		/// labels taken from LinePrg.
		/// </summary>
		public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			if (Cluster != byte.MaxValue && Panel != byte.MaxValue)
			{
				for (int i = DaNac; i < 16; i++)
				{
					array = new object[2];
					array[0] = i;
					array[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label;
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			else
			{
				for (int i = DaNac; i < 16; i++)
				{
					array = new object[2];
					array[0] = i;
					array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true) + " " + (i + 1).ToString();
					dataSet.Tables[0].Rows.Add(array);
				}
			}
			cb.DataSource = dataSet.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}
		/// <summary>
		/// Counts the groups in the chain that starts at GrupList[id] of the current node,
		/// following NextGroup until it reaches 65535. If id is 3, entry 3 links to 7 and entry 7
		/// holds 65535, the result is 2. An id of 65535 gives 0.
		/// </summary>
		public int CaricaNumGruppi(int id)
		{
			bool flag = true;
			int num = id;
			int stepCount = 0;
			int groupCount = 0;
			while (flag)
			{
				if (num != 65535)
				{
					int groupId = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num].GroupId;
					groupCount++;
					num = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[num].NextGroup;
				}
				else
				{
					flag = false;
				}
				stepCount++;
				// Caps the walk at 10000 steps, so a chain that links back on itself still ends,
				// with a count of at most 10000.
				if (stepCount >= 10000)
				{
					flag = false;
				}
			}
			return groupCount;
		}
		private void ucEstinzione_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Removes only the first row listed in SelectedRows of the zone grid, then clears the
		/// selection so no row stays marked.
		/// </summary>
		private void btnDel_Click(object sender, EventArgs e)
		{
			int index = -1;
			foreach (DataGridViewRow dataGridViewRow in dgZoneToExt.SelectedRows)
			{
				index = dataGridViewRow.Index;
				break;
			}
			if (index >= 0)
			{
				dgZoneToExt.Rows.Remove(dgZoneToExt.Rows[index]);
			}
			dgZoneToExt.ClearSelection();
		}

		/// <summary>
		/// Reloads cmbCommonLine for the chosen operand type and resets cmbNum to a single
		/// placeholder row.
		/// </summary>
		private void cmbOperandi_SelectionChangeCommitted(object sender, EventArgs e)
		{
			CaricaCommonLine(ref cmbCommonLine, cmbOperandi.SelectedValue.ToString());
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add();
			DataColumn column = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
			dataSet.Tables[0].Columns.Add(column);
			dataSet.Tables[0].Columns.Add(column2);
			object[] array = new object[2];
			array = new object[2];
			// The placeholder value "<seleziona>" is not a number, so btnAddPoint_Click adds no
			// row until cmbNum is refilled with real indices.
			array[0] = "<seleziona>";
			array[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
			dataSet.Tables[0].Rows.Add(array);
			cmbNum.DataSource = dataSet.Tables[0];
			cmbNum.DisplayMember = "Descrizione";
			cmbNum.ValueMember = "Indice";
		}
		/// <summary>
		/// Builds the two texts shown for a grid point and returns its module number. Other than
		/// for POINT, the number is commonlineIvalue minus the base of its type. A value below that
		/// base makes Convert.ToByte throw OverflowException.
		/// </summary>
		public int DescCommonline(string tipo, byte commonlineIvalue, byte Point, ref string DescCommonline, ref string DescPoint)
		{
			int num = 0;
			if (tipo == "POINT")
			{
				// For POINT the raw code is returned. The code also packs two loops per loop
				// module: 5 gives module 2 and loop index 1, shown as "L2".
				num = commonlineIvalue;
				byte b = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
				byte loopIndex = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);
				DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 160, true) + " L" + Convert.ToString(loopIndex + 1) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[b].LoopPrg[loopIndex].Label;
				DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[b].LoopPrg[loopIndex].Device[Point].CommonLinePrg.Label;
			}
			else if (tipo == "NAC")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
				DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 161, true);
				DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[num].NacPrg[Point].CommonLinePrg.Label;
			}
			else if (tipo == "PSU")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
				DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 162, true);
				DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[num].NacPrg[Point].CommonLinePrg.Label;
			}
			else if (tipo == "RELE")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
				DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 163, true);
				DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[num].RelePrg[Point].Label;
			}
			else if (tipo == "LED")
			{
				// For LED only num is computed. Both texts keep the values passed in, and
				// DescPoint still gets the prefix below.
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_LED_MODULE_BASE);
			}
			else if (tipo == "16IO")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
				DescCommonline = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 164, true);
				DescPoint = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[num].LinePrg[Point].Label;
			}
			// Every point text is prefixed with its index, for example "(3) " plus the label.
			DescPoint = "(" + Point.ToString() + ") " + DescPoint;
			return num;
		}
		/// <summary>
		/// Gives the same module number as DescCommonline without reading any labels. An unknown
		/// tipo gives 0.
		/// </summary>
		public int numBlock(string tipo, byte commonlineIvalue)
		{
			int num = 0;
			if (tipo == "POINT")
			{
				num = commonlineIvalue;
			}
			else if (tipo == "NAC")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
			}
			else if (tipo == "PSU")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
			}
			else if (tipo == "RELE")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
			}
			else if (tipo == "LED")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_LED_MODULE_BASE);
			}
			else if (tipo == "16IO")
			{
				num = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
			}
			return num;
		}
		/// <summary>
		/// Sorts a common line code into a type by the range it falls in, between consecutive
		/// module bases. The ranges only fit together if the bases rise from NAC through PSU, relay
		/// and LED to 16IO. The LED range returns a string-table text rather than a fixed tag.
		/// </summary>
		public string tipoBlock(int block, byte commonlineIvalue)
		{
			string result = "";
			if (commonlineIvalue < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
			{
				result = "POINT";
			}
			else if (commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
			{
				result = "NAC";
			}
			else if (commonlineIvalue >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
			{
				result = "PSU";
			}
			else if (commonlineIvalue >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_LED_MODULE_BASE)
			{
				result = "RELE";
			}
			else if (commonlineIvalue >= AnchiseFunction.BLOCK_LED_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
			{
				result = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 165, true);
			}
			else if (commonlineIvalue >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
			{
				result = "16IO";
			}
			return result;
		}
		/// <summary>
		/// Adds one row to the point grid from the four combo boxes. Index 0 of cmbOperandi,
		/// cmbAzione and cmbCommonLine counts as no choice and only shows the error label.
		/// </summary>
		private void btnAddPoint_Click(object sender, EventArgs e)
		{
			if (cmbOperandi.SelectedIndex > 0 && cmbAzione.SelectedIndex > 0 && cmbCommonLine.SelectedIndex > 0)
			{
				// The grid holds at most 20 points; at 20 only the limit label is shown and the
				// combos keep their choices.
				if (dgPointToExt.RowCount == 20)
				{
					lblMaxPoint.Visible = true;
					lblErrorPoint.Visible = false;
				}
				else
				{
					lblErrorPoint.Visible = false;
					lblMaxPoint.Visible = false;
					byte b = 0;
					int num = 0;
					int actionValue = 0;
					// All three values must parse, or no row is added; the combos are still reset
					// below.
					if (byte.TryParse(Convert.ToString(cmbCommonLine.SelectedValue), out b))
					{
						if (int.TryParse(Convert.ToString(cmbNum.SelectedValue), out num))
						{
							if (int.TryParse(Convert.ToString(cmbAzione.SelectedValue), out actionValue))
							{
								this.dgPointToExt.Rows.Add(1);
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["Point"].Value = this.cmbOperandi.SelectedValue;
								// CommonLine stores the module number from numBlock, while Block
								// keeps the raw code chosen in the combo.
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["CommonLine"].Value = 
								this.numBlock(this.cmbOperandi.SelectedValue.ToString(), Convert.ToByte(this.cmbCommonLine.SelectedValue));
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["Block"].Value = Convert.ToInt32(this.cmbCommonLine.SelectedValue);
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["Indice"].Value = Convert.ToInt32(this.cmbNum.SelectedValue);
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["Azione"].Value = Convert.ToInt32(this.cmbAzione.SelectedValue);
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["DescAzione"].Value = Convert.ToString(this.cmbAzione.Text);
								string text = "";
								string descPoint = "";
								this.DescCommonline(this.cmbOperandi.SelectedValue.ToString(), Convert.ToByte(this.cmbCommonLine.SelectedValue), Convert.ToByte(this.cmbNum.SelectedValue), ref text, ref descPoint);
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["DescCommon"].Value = text;
								this.dgPointToExt.Rows[this.dgPointToExt.RowCount - 1].Cells["DescIndice"].Value = descPoint;
							}
						}
					}
					// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
					// the handler is called by hand to rebuild cmbCommonLine and cmbNum for the
					// reset operand.
					this.cmbOperandi.SelectedIndex = 0;
					this.cmbAzione.SelectedIndex = 0;
					this.cmbOperandi_SelectionChangeCommitted(this.cmbOperandi, EventArgs.Empty);
				}
			}
			else
			{
				lblErrorPoint.Visible = true;
				lblMaxPoint.Visible = false;
			}
		}
		/// <summary>
		/// Same as btnDel_Click, for the point grid.
		/// </summary>
		private void btnDelPoint_Click(object sender, EventArgs e)
		{
			int index = -1;
			foreach (DataGridViewRow dataGridViewRow in dgPointToExt.SelectedRows)
			{
				index = dataGridViewRow.Index;
				break;
			}
			if (index >= 0)
			{
				dgPointToExt.Rows.Remove(dgPointToExt.Rows[index]);
			}
			dgPointToExt.ClearSelection();
		}
		/// <summary>
		/// Writes input port index (0 to 2) from the controls into PrgExtIn of the extinguishing
		/// module. The alarm, open and short values are written for every port, and the flags and
		/// wait times of ports 1 and 2 only for that port. Check boxes are stored as bytes 0 or 1.
		/// </summary>
		public void FormToIn(int index)
		{
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtIn[index].Alarm = Convert.ToUInt16(nudAlarm.Value);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtIn[index].Open = Convert.ToUInt16(nudOpenI.Value);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtIn[index].Short = Convert.ToUInt16(nudShortI.Value);
			// Port 0 has no settings beyond the three written above.
			if (index == 0)
			{
			}
			else if (index == 1)
			{
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.PressostateInputNC = Convert.ToByte(ckbPressostateInputNC.Checked);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.UseConfirm = Convert.ToByte(ckbUseConfirm.Checked);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.PressostateAsFlowswitch = Convert.ToByte(ckbPressostateAsFlowswitch.Checked);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.AfterCheckWaitTime = Convert.ToUInt16(nudAfterCheckWaitTime.Value);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.AfterExtWaitTime = Convert.ToUInt16(nudAfterExtWaitTime.Value);
			}
			else if (index == 2)
			{
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.LocalStopMode = Convert.ToByte(cmbLocalStopMode.SelectedValue);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.StopExtInputNC = Convert.ToByte(ckbStopExtInputNC.Checked);
			}
		}
		/// <summary>
		/// Loads input port index into the controls; it reads the same fields that FormToIn writes.
		/// </summary>
		public void StructToIn(int index)
		{
			nudAlarm.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtIn[index].Alarm;
			nudOpenI.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtIn[index].Open;
			nudShortI.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtIn[index].Short;
			if (index == 0)
			{
			}
			else if (index == 1)
			{
				ckbUseConfirm.Checked = Convert.ToBoolean((int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.UseConfirm);
				ckbPressostateInputNC.Checked = Convert.ToBoolean((int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.PressostateInputNC);
				ckbPressostateAsFlowswitch.Checked = Convert.ToBoolean((int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.PressostateAsFlowswitch);
				nudAfterCheckWaitTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.AfterCheckWaitTime;
				nudAfterExtWaitTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.AfterExtWaitTime;
			}
			else if (index == 2)
			{
				// The stored byte is written as its string form to select the matching entry.
				cmbLocalStopMode.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.LocalStopMode);
				ckbStopExtInputNC.Checked = Convert.ToBoolean((int)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.Flag.StopExtInputNC);
			}
		}
		/// <summary>
		/// Writes output port index into PrgExtOut. The controls go in unchanged, so an unchecked
		/// endurance box stores the 65535 that ckbEndurance_CheckedChanged put in nudEndurance.
		/// </summary>
		public void FormToOut(int index)
		{
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Delay = Convert.ToUInt16(nudDelay.Value);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Endurance = Convert.ToUInt16(nudEndurance.Value);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Threshold.Open = Convert.ToUInt16(nudOpenO.Value);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Threshold.Short = Convert.ToUInt16(nudShortO.Value);
			// SetBit changes bit 0 of the NoSupervision field, and the next line bit 1 of the
			// Inverted field; other bits of each field are passed to SetBit with the value.
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Parameters.NoSupervision = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Parameters.NoSupervision, 0, ckbNoSupervision.Checked);
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Parameters.Inverted = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Parameters.Inverted, 1, ckbInverted.Checked);
			// Only output 0 has a valve time.
			if (index == 0)
			{
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.ValveTime = Convert.ToUInt16(nudValveTime.Value);
			}
		}
		/// <summary>
		/// Loads output port index into the controls. A stored endurance of 65535 leaves the check
		/// box cleared and hides the value, and any other value checks it.
		/// </summary>
		public void StructToOut(int index)
		{
			nudDelay.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Delay;
			ckbEndurance.Checked = false;
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Endurance != 65535)
			{
				ckbEndurance.Checked = true;
			}
			// The stored endurance is loaded after the check box is set, so it replaces the 30 or
			// 65535 that ckbEndurance_CheckedChanged writes when the box changes.
			nudEndurance.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Endurance;
			nudEndurance.Visible = ckbEndurance.Checked;
			nudOpenO.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Threshold.Open;
			nudShortO.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Threshold.Short;
			ckbNoSupervision.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Parameters.NoSupervision, 0);
			ckbInverted.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PrgExtOut[index].Parameters.Inverted, 1);
			if (index == 0)
			{
				nudValveTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.ValveTime;
				ckbValveTime.Checked = false;
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.ValveTime != 65535)
				{
					ckbValveTime.Checked = true;
				}
				// Loaded again after ckbValveTime changes, since its handler can replace the value
				// with 30 or 65535.
				nudValveTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.ValveTime;
				nudValveTime.Visible = ckbValveTime.Checked;
			}
		}
		/// <summary>
		/// Saves the port now shown back into the module. When no port has been shown yet (_Current
		/// or _type below zero), nothing is saved. A _type of 1 means an input and 2 an output.
		/// </summary>
		public void FormToUnaIO()
		{
			if (_Current >= 0 && _type >= 0)
			{
				if (_type == 1)
				{
					this.FormToIn(_Current);
					return;
				}
				if (_type == 2)
				{
					this.FormToOut(_Current);
				}
			}
		}
		/// <summary>
		/// Shows the panels that apply to a port. Ports 0 to 2 are inputs: all show pnlOpenI, 1
		/// adds confirmation and 2 adds local stop mode. Port 3 is output 0, which alone has the
		/// valve time. Ports 4 to 6 share the endurance panels. Any other port hides all eight
		/// panels.
		/// </summary>
		public void MostraInOut(int port)
		{
			bool visible = false;
			bool visible2 = false;
			bool visible3 = false;
			bool visible4 = false;
			bool visible5 = false;
			bool visible6 = false;
			bool visible7 = false;
			bool visible8 = false;
			switch (port)
			{
			case 0:
				{
					visible2 = true;
					break;
				}
			case 1:
				{
					visible = true;
					visible2 = true;
					break;
				}
			case 2:
				{
					visible2 = true;
					visible5 = true;
					break;
				}
			case 3:
				{
					visible3 = true;
					visible7 = true;
					visible6 = true;
					break;
				}
			case 4:
			case 5:
			case 6:
				{
					visible7 = true;
					visible6 = true;
					visible8 = true;
					visible4 = true;
					break;
				}
			}
			pnlConfirm.Visible = visible;
			pnlOpenI.Visible = visible2;
			pnlValveTime.Visible = visible3;
			pnlEndurance.Visible = visible4;
			pnlLocalStopMode.Visible = visible5;
			pnlOnlyOut.Visible = visible6;
			pnlNoSupervision.Visible = visible7;
			panel1.Visible = visible8;
		}
		/// <summary>
		/// Resets all seven port icons to the white image, so that only the icon clicked next is
		/// shown in red.
		/// </summary>
		public void unSelect()
		{
			pcbReleased.BackgroundImage = Properties.Resources.general_icon_selected_white;
			pcbPreEstinzione.BackgroundImage = Properties.Resources.general_icon_selected_white;
			pcbBloccato.BackgroundImage = Properties.Resources.general_icon_selected_white;
			pcbValve.BackgroundImage = Properties.Resources.general_icon_selected_white;
			pcbPressostato.BackgroundImage = Properties.Resources.general_icon_selected_white;
			pcbEstinzioneManuale.BackgroundImage = Properties.Resources.general_icon_selected_white;
			pcbBloccoEstinzione.BackgroundImage = Properties.Resources.general_icon_selected_white;
		}
		/// <summary>
		/// Sets the title for port 0 to 6 from the string table; any other port leaves the title
		/// unchanged.
		/// </summary>
		public void ImpostaTitolo(int port)
		{
			switch (port)
			{
			case 0:
				lblCurrentIO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 119, true);
				return;
			case 1:
				lblCurrentIO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 120, true);
				return;
			case 2:
				lblCurrentIO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 121, true);
				return;
			case 3:
				lblCurrentIO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 122, true);
				return;
			case 4:
				lblCurrentIO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 125, true);
				return;
			case 5:
				lblCurrentIO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 123, true);
				return;
			case 6:
				lblCurrentIO.Text = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 124, true);
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// The icon Tag is the port number. Tags 0 to 2 are inputs with the same index, and 3 to 6
		/// are outputs 0 to 3, so Tag 5 gives output index 2.
		/// </summary>
		private void pcbGeneral_Click(object sender, EventArgs e)
		{
			try
			{
				unSelect();
				PictureBox pictureBox = (PictureBox)sender;
				int num = Convert.ToInt32(pictureBox.Tag);
				int portIndex = (num <= 2) ? num : (num - 3);
				int portType = (num <= 2) ? 1 : 2;
				pictureBox.BackgroundImage = Properties.Resources.general_icon_selected_red;
				// This must run before _Current and _type change, so the port shown so far is
				// saved, not the one just clicked.
				FormToUnaIO();
				ImpostaTitolo(num);
				MostraInOut(num);
				if (portType == 1)
				{
					StructToIn(portIndex);
				}
				else
				{
					StructToOut(portIndex);
				}
				_Current = portIndex;
				_type = portType;
			}
			catch (Exception exc)
			{
				// An error such as a non-numeric Tag is only logged; the icon may already be red
				// while the old port stays recorded.
				logger.Error(exc.Message);
			}
		}
		private void btnIntermittenze_Click(object sender, EventArgs e)
		{
			// The pattern editor gets the OutPattern of Extinguish[_A[3]], the same module the
			// rest of the page uses.
			FormIntermittenze formIntermittenze = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.OutPattern);
			// The type code is set before ShowDialog so the dialog has it when it opens.
			formIntermittenze._tipoCline = 8;
			formIntermittenze.ShowDialog();
		}
		/// <summary>
		/// An unchecked box stores 65535, the value StructToOut reads as no endurance, and hides
		/// the field. Checking it starts the value at 30. nudEndurance must allow 65535, or setting
		/// its Value throws ArgumentOutOfRangeException.
		/// </summary>
		private void ckbEndurance_CheckedChanged(object sender, EventArgs e)
		{
			if (!ckbEndurance.Checked)
			{
				nudEndurance.Value = 65535m;
			}
			else
			{
				nudEndurance.Value = 30m;
			}
			nudEndurance.Visible = ckbEndurance.Checked;
		}
		/// <summary>
		/// Same as ckbEndurance_CheckedChanged, for the valve time of output 0.
		/// </summary>
		private void ckbValveTime_CheckedChanged(object sender, EventArgs e)
		{
			if (!ckbValveTime.Checked)
			{
				nudValveTime.Value = 65535m;
			}
			else
			{
				nudValveTime.Value = 30m;
			}
			nudValveTime.Visible = ckbValveTime.Checked;
		}
	}
}
