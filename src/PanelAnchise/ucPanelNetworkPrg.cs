/*
 * Edits one node's network settings and its 20-entry cluster table inside the shared global
 * structure; the two indices in _A select which node. The constructor stores the shared references
 * and applies localized text and styling. The Load handler then copies the structure into the text
 * boxes (StructToForm) and the grid (RiempiCluster), and locks editing when the user-level check
 * fails. When the control's handle is destroyed, FormToStruct parses the controls back into the
 * structure and gathers every unparsable field into one warning. Grid edits are gated by the
 * solution-wide ManualNetwork flag, which the user must switch on before a cell edit is allowed to
 * proceed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
	public class ucPanelNetworkPrg : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox txtLabel;
		private System.Windows.Forms.Label lblLabel;
		private System.Windows.Forms.ImageList imgCabinet;
		private System.Windows.Forms.Label lblHornetGateway;
		private System.Windows.Forms.Label lblMyCluster;
		private System.Windows.Forms.TextBox txtMyGateway;
		private System.Windows.Forms.Label lblMyGateway;
		private System.Windows.Forms.TextBox txtPort;
		private System.Windows.Forms.TextBox txtIP;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblIP;
		private System.Windows.Forms.TextBox txtMyNetMask;
		private System.Windows.Forms.Label lblMyNetMask;
		private MetroFramework.Controls.MetroCheckBox ckbHornetGateway;
		private System.Windows.Forms.TextBox txtMyCluster;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.Panel pnlUltra;
		private System.Windows.Forms.TextBox txtMyClusterU;
		private System.Windows.Forms.TextBox txtLabelU;
		private System.Windows.Forms.Label lblNetmaskIas;
		private System.Windows.Forms.TextBox txtMyNetMaskU;
		private System.Windows.Forms.Label lblClusterIas;
		private System.Windows.Forms.Label lblIPIas;
		private System.Windows.Forms.TextBox txtMyGatewayU;
		private System.Windows.Forms.Label lblPortIas;
		private System.Windows.Forms.Label lblGatewayIas;
		private System.Windows.Forms.TextBox txtIPU;
		private System.Windows.Forms.TextBox txtPortU;
		private System.Windows.Forms.Label lblFPMCPU;
		private System.Windows.Forms.Label lblFPAMIAS;
		private System.Windows.Forms.Panel pnlCpu;
		// variabili globali -------------------------
		public FormMain _Main;
		public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
		/// <summary>
		/// _A[0] selects the LanCluster entry, and _A[1] selects both the NetworkPrg and the Nodo
		/// entry inside it, so those two arrays are indexed in step.
		/// </summary>
		public int[] _A;
		public AnchiseGeneral.T_ClusterPrg[] MyClusterPrg;
		/// <summary>
		/// While true (the default), OnHandleDestroyed writes the controls back into the structure;
		/// set it to false to close the control without saving.
		/// </summary>
		public bool AggiornaStruttura = true;
		/// <summary>
		/// Replaced in the constructor by the main form's instance, whose string table supplies
		/// every localized text in this control.
		/// </summary>
		public globaldatatype _DatiGlobali = new globaldatatype();

		public System.Windows.Forms.DataGridView dgCluster;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblLabelIAS;
		private System.Windows.Forms.Label lblManualNetwork;
		private MetroFramework.Controls.MetroCheckBox ckbManualNetwork;
		private System.Windows.Forms.PictureBox pcbManualNetwork;

		/// <summary>
		/// _DatiGlobali must be assigned before ImpostaLingua, which reads its string table. The
		/// manual-network checkbox, label and picture start hidden and are shown here only when the
		/// solution already has ManualNetwork set to 1.
		/// </summary>
		public ucPanelNetworkPrg(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
		{
			InitializeComponent();
			// impostazioni grafiche --------
			_Main = Main;

			_Ram_Globale = Ram_Globale;
			_A = A;
			MyClusterPrg = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].ClusterPrg;

			_DatiGlobali = _Main._DatiGlobali;

			ImpostaLingua();

			ImpostaGrafica();
			//---------------------------------

			if (_Ram_Globale.Soluzione.ManualNetwork == 1)
			{
				ckbManualNetwork.Checked = true;
				ckbManualNetwork.Visible = true;
				lblManualNetwork.Visible = true;
				pcbManualNetwork.Visible = true;
			}
		}

		/// <summary>
		/// Applies the shared styling to the left panel, all twelve text boxes and the grid, then
		/// forces a repaint.
		/// </summary>
		private void ImpostaGrafica()
		{
			AnchiseGraphics.SetDefaultColor(this);
			AnchiseGraphics.SetDefaultPanelColor(pnlLeft);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtLabel);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtIP);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtPort);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtMyNetMask);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtMyGateway);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtMyCluster);

			//ULTRA
			AnchiseGraphics.SetDefaultTextBoxStyle(txtLabelU);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtIPU);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtPortU);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtMyNetMaskU);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtMyGatewayU);
			AnchiseGraphics.SetDefaultTextBoxStyle(txtMyClusterU);

			AnchiseGraphics.SetDefaultTable(dgCluster, false, false);
			this.Refresh();
			this.Invalidate();
		}

		private void ImpostaLingua()
		{
			// Each label takes its text from the global string table by a section key and an entry
			// key.
			lblLabel.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 100);
			lblIP.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 101);
			lblPort.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 102);
			lblMyNetMask.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 103);
			lblMyGateway.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 104);
			lblMyCluster.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 105);
			lblHornetGateway.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 106);
			lblManualNetwork.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 110);
			// The IAS labels reuse the same keys as the CPU labels above, so each pair shows
			// identical text.
			lblLabelIAS.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 100);
			lblIPIas.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 101);
			lblPortIas.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 102);
			lblNetmaskIas.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 103);
			lblGatewayIas.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 104);
			lblClusterIas.Text = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 105);
			lblFPMCPU.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 119);
			lblFPAMIAS.Text = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 110);
		}

		/// <summary>
		/// Runs when the control is first loaded. It fills the fields and the grid, then enables
		/// the six CPU text boxes only when the level-0 check passes for the current user.
		/// RiempiCluster applies the same check to the grid's editable columns.
		/// </summary>
		private void ucClusterPrg_Load(object sender, System.EventArgs e)
		{
			StructToForm();
			RiempiCluster(ref dgCluster, 0, 0, _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].ClusterPrg);

			bool Flag = true;
			if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				Flag = true;
			}
			else
				Flag = false;

			txtLabel.Enabled = Flag;
			txtMyGateway.Enabled = Flag;
			txtPort.Enabled = Flag;
			txtIP.Enabled = Flag;
			txtMyNetMask.Enabled = Flag;
			txtMyCluster.Enabled = Flag;
		}

		/// <summary>
		/// MyIP is passed by ref to every IntToIp call, so each conversion overwrites it before it
		/// is copied into its text box.
		/// </summary>
		private void StructToForm()
		{
			string MyIP = "";

			AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyIP, ref MyIP);
			txtIP.Text = MyIP;
			AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyNetMask, ref MyIP);
			txtMyNetMask.Text = MyIP;
			txtPort.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyPort);
			AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyGateway, ref MyIP);
			txtMyGateway.Text = MyIP;
			txtMyCluster.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyCluster);
			txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
			ckbHornetGateway.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].HornetGateway);

			//gestione Ultra
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
			{
				// Reached only when the model string matches exactly, since == on strings is
				// case-sensitive. When an FPAM is present, the second panel is shown and filled
				// from NetWorkIASPrg and PanelFPAMIAS rather than NetworkPrg.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPAM_present)
				{
					pnlUltra.Visible = true;
					lblFPMCPU.Visible = true;
					MyIP = "";
					AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NetWorkIASPrg.MyIP, ref MyIP);
					txtIPU.Text = MyIP;
					AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NetWorkIASPrg.MyNetMask, ref MyIP);
					txtMyNetMaskU.Text = MyIP;
					txtPortU.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NetWorkIASPrg.MyPort);
					AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NetWorkIASPrg.MyGateway, ref MyIP);
					txtMyGatewayU.Text = MyIP;
					txtMyClusterU.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NetWorkIASPrg.MyCluster);
					txtLabelU.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Label;
				}
				// Without an FPMCPU, the CPU fields and the cluster grid are both hidden, so only
				// the FPAM panel remains when it was shown above.
				if (!_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_present)
				{
					pnlCpu.Visible = false;
					dgCluster.Visible = false;
				}
			}
		}

		/// <summary>
		/// Each field is parsed in its own try, so one bad value does not stop the others. On a
		/// failure, the previously stored value stays in place, and the label text plus the entered
		/// text are appended to Errori, which is shown once at the end as a single warning.
		/// </summary>
		public void FormToStruct()
		{
			string[] Ip = txtIP.Text.Split('.');
			string Errori = "";
			try
			{
				try
				{
					_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyIP = Convert.ToInt32(((Convert.ToByte(Ip[3]) << 24) | Convert.ToByte(Ip[2]) << 16) | Convert.ToByte(Ip[1]) << 8 | Convert.ToByte(Ip[0]));
				}
				catch (Exception)
				{
					Errori += lblIP.Text + " " + txtIP.Text + System.Environment.NewLine;
				}
				// The label is stored as typed, with no validation, so any text, including empty,
				// is accepted.
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label = txtLabel.Text;
				// The port must fit a UInt16 (0..65535). A larger or non-numeric value is not
				// stored and is reported to the user.
				try
				{
					_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyPort = Convert.ToUInt16(txtPort.Text);
				}
				catch (Exception)
				{
					Errori += lblPort.Text + " " + txtPort.Text + System.Environment.NewLine;
				}
				try
				{
					Ip = txtMyNetMask.Text.Split('.');
					_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyNetMask = Convert.ToInt32(((Convert.ToByte(Ip[3]) << 24) | Convert.ToByte(Ip[2]) << 16) | Convert.ToByte(Ip[1]) << 8 | Convert.ToByte(Ip[0]));
				}
				catch (Exception)
				{
					Errori += lblMyNetMask.Text + " " + txtMyNetMask.Text + System.Environment.NewLine;
				}
				try
				{
					Ip = txtMyGateway.Text.Split('.');
					_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyGateway = Convert.ToInt32(((Convert.ToByte(Ip[3]) << 24) | Convert.ToByte(Ip[2]) << 16) | Convert.ToByte(Ip[1]) << 8 | Convert.ToByte(Ip[0]));
				}
				catch (Exception)
				{
					Errori += lblMyGateway.Text + " " + txtMyGateway.Text + System.Environment.NewLine;
				}
				try
				{
					// The cluster number must fit a byte (0..255); anything else is reported and
					// not stored.
					_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyCluster = Convert.ToByte(txtMyCluster.Text);
				}
				catch (Exception)
				{
					Errori += lblMyCluster.Text + " " + txtMyCluster.Text + System.Environment.NewLine;
				}

				// The checkbox maps to 1 when checked and 0 when unchecked.
				_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].HornetGateway = Convert.ToByte(ckbHornetGateway.Checked);

				// Pushes any cell still being edited into its Value so the loop below reads the
				// user's latest input.
				dgCluster.CommitEdit(DataGridViewDataErrorContexts.Commit);
				dgCluster.EndEdit();

				// Reads the same 20 rows that RiempiCluster creates, in the same order as the
				// ClusterPrg entries.
				for (int i = 0; i < 20; i++)
				{
					// Assignments run in order, so a failure part-way keeps the earlier ones. For
					// example, a valid IP with a bad port stores the IP but not the port or the
					// repeater fields. A row whose IP cell is empty fails at Ip[3] and leaves all
					// four fields of that row unchanged. Row errors are not added to Errori.
					try
					{
						Ip = dgCluster.Rows[i].Cells[2].Value.ToString().Split('.');
						_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].ClusterPrg[i].IP = Convert.ToInt32(Convert.ToByte(Ip[3]) << 24 | Convert.ToByte(Ip[2]) << 16 | Convert.ToByte(Ip[1]) << 8 | Convert.ToByte(Ip[0]));
						_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].ClusterPrg[i].Port = Convert.ToUInt16(dgCluster.Rows[i].Cells[3].Value.ToString());
						_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].ClusterPrg[i].RepeaterOf.Cluster = Convert.ToByte(dgCluster.Rows[i].Cells[4].Value.ToString());
						_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].ClusterPrg[i].RepeaterOf.Panels = Convert.ToByte(dgCluster.Rows[i].Cells[5].Value.ToString());
					}
					catch (Exception)
					{
					}
				}
				// The warning appears only if at least one top-level field failed to parse.
				if (Errori != "") MessageBox.Show(Errori, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Builds the rows first in a DataSet table, then rebuilds the grid columns and copies the
		/// values in as strings. The body is wrapped in a catch-all, so a ClusterPrg with fewer
		/// than 20 entries leaves the grid partly built without any error.
		/// </summary>
		public void RiempiCluster(ref DataGridView dg, byte nCent, byte LoopNum, AnchiseGeneral.T_ClusterPrg[] ClusterPrg)
		{
			try
			{
				DataSet Tabella = new DataSet();

				DataColumn id;
				DataColumn id1;
				DataColumn id2;
				DataColumn id3;
				DataColumn id4;
				DataColumn id5;

				Tabella.Tables.Add();

				id = new DataColumn("N", typeof(System.String));
				id1 = new DataColumn("Descrizione", typeof(System.String));
				id2 = new DataColumn("IP", typeof(System.String));
				id3 = new DataColumn("PORT", typeof(System.String));
				id4 = new DataColumn("Cluster", typeof(System.String));
				id5 = new DataColumn("Panel", typeof(System.String));
				Tabella.Tables[0].Columns.Add(id);
				Tabella.Tables[0].Columns.Add(id1);
				Tabella.Tables[0].Columns.Add(id2);
				Tabella.Tables[0].Columns.Add(id3);
				Tabella.Tables[0].Columns.Add(id4);
				Tabella.Tables[0].Columns.Add(id5);

				// N is zero-padded ("00".."19"). A stored IP of 0 is shown as an empty cell
				// instead of being converted.
				for (int i = 0; i < 20; i++)
				{
					object[] a = new object[6];
					a[0] = (i).ToString("00");
					a[1] = ClusterPrg[i].Label;
					string ip = "";
					if (ClusterPrg[i].IP != 0) AnchiseFunction.IntToIp(ClusterPrg[i].IP, ref ip);
					a[2] = ip;
					a[3] = ClusterPrg[i].Port;
					a[4] = ClusterPrg[i].RepeaterOf.Cluster;
					a[5] = ClusterPrg[i].RepeaterOf.Panels;
					Tabella.Tables[0].Rows.Add(a);
				}

				// Clearing first keeps repeated calls from stacking duplicate columns.
				dg.Columns.Clear();
				dg.Columns.Add("N", "N");
				dg.Columns.Add("Descrizione", "Descrizione");
				dg.Columns.Add("IP", "IP");
				dg.Columns.Add("Port", "Port");
				dg.Columns.Add("Cluster", "Cluster");
				dg.Columns.Add("Panel", "Panel");
				for (int y = 0; y < Tabella.Tables[0].Rows.Count; y++)
				{
					dg.Rows.Add();
					dg.Rows[y].Cells[0].Value = Tabella.Tables[0].Rows[y][0].ToString();
					dg.Rows[y].Cells[1].Value = Tabella.Tables[0].Rows[y][1].ToString();
					dg.Rows[y].Cells[2].Value = Tabella.Tables[0].Rows[y][2].ToString();
					dg.Rows[y].Cells[3].Value = Tabella.Tables[0].Rows[y][3].ToString();
					dg.Rows[y].Cells[4].Value = Tabella.Tables[0].Rows[y][4].ToString();
					dg.Rows[y].Cells[5].Value = Tabella.Tables[0].Rows[y][5].ToString();
				}

				dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
				dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
				dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
				dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
				dg.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
				dg.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;

				dg.Columns[0].Width = 25;
				dg.Columns[1].Width = 80;
				dg.Columns[2].Width = 100;
				dg.Columns[3].Width = 50;
				dg.Columns[4].Width = 50;

				// personalizzo le colonne

				dg.Columns[0].ReadOnly = true;
				dg.Columns[1].ReadOnly = true;
				dg.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;

				bool flag = !AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser);
				dg.Columns[2].ReadOnly = flag;
				dg.Columns[2].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
				dg.Columns[3].ReadOnly = flag;
				dg.AllowUserToDeleteRows = false;
				dg.AllowUserToResizeRows = false;

				dg.Columns[4].ReadOnly = flag;
				dg.Columns[5].ReadOnly = flag;
				// Only the first three headers are localized; the port, cluster and panel headers
				// keep the literal names set above.
				dg.Columns[0].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 107);
				dg.Columns[1].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 108);
				dg.Columns[2].HeaderText = StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 109);

				dg.RowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.DodgerBlue;
				dg.RowsDefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
				dg.ClearSelection();
			}
			catch (Exception)
			{
			}
		}

		private void ckbHornetGateway_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// When ManualNetwork is 0, every attempt to edit a cell asks for confirmation. Yes
		/// switches the solution to manual network and shows its indicators, and the edit goes
		/// ahead. No cancels the edit. Once the flag is 1, edits proceed without asking.
		/// </summary>
		private void dgCluster_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				string S = dgCluster.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
				if (_Ram_Globale.Soluzione.ManualNetwork == 0)
				{
					if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 111) + System.Environment.NewLine + StringheFunct.CercaStringa(132, _DatiGlobali.StringheGlobali, 112), "", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
					{
						// ManualNetwork is also set directly, because the CheckedChanged handler
						// fires only if Checked actually changes, and the designer already starts
						// the box checked.
						ckbManualNetwork.Checked = true;
						_Ram_Globale.Soluzione.ManualNetwork = 1;
						ckbManualNetwork.Visible = true;
						lblManualNetwork.Visible = true;
						pcbManualNetwork.Visible = true;
					}
					else
					{
						e.Cancel = true;
						dgCluster.CommitEdit(DataGridViewDataErrorContexts.Commit);
						dgCluster.EndEdit();
						dgCluster.ClearSelection();
						// Clearing the current cell is posted through BeginInvoke so that it runs
						// after this event handler returns, not while the grid is still handling
						// the edit it just cancelled.
						dgCluster.BeginInvoke(new MethodInvoker(delegate { dgCluster.CurrentCell = null; }));
					}
				}
			}
		}

		/// <summary>
		/// With ManualNetwork still 0, any edit in progress is ended during validation.
		/// </summary>
		private void dgCluster_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
		{
			if (_Ram_Globale.Soluzione.ManualNetwork == 0)
				dgCluster.EndEdit();
		}

		/// <summary>
		/// The write-back runs before the base call, while the child controls still hold their
		/// values.
		/// </summary>
		protected override void OnHandleDestroyed(System.EventArgs e)
		{
			if (AggiornaStruttura) FormToStruct();
			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Mirrors the checkbox into the solution flag: 1 when checked, 0 when unchecked.
		/// </summary>
		private void ckbManualNetwork_CheckedChanged(object sender, System.EventArgs e)
		{
			_Ram_Globale.Soluzione.ManualNetwork = Convert.ToInt32(ckbManualNetwork.Checked);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPanelNetworkPrg));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			this.txtLabel = new System.Windows.Forms.TextBox();
			this.lblLabel = new System.Windows.Forms.Label();
			this.imgCabinet = new System.Windows.Forms.ImageList(this.components);
			this.dgCluster = new System.Windows.Forms.DataGridView();
			this.lblHornetGateway = new System.Windows.Forms.Label();
			this.lblMyCluster = new System.Windows.Forms.Label();
			this.txtMyGateway = new System.Windows.Forms.TextBox();
			this.lblMyGateway = new System.Windows.Forms.Label();
			this.txtPort = new System.Windows.Forms.TextBox();
			this.txtIP = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblIP = new System.Windows.Forms.Label();
			this.txtMyNetMask = new System.Windows.Forms.TextBox();
			this.lblMyNetMask = new System.Windows.Forms.Label();
			this.ckbHornetGateway = new MetroFramework.Controls.MetroCheckBox();
			this.txtMyCluster = new System.Windows.Forms.TextBox();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.pnlCpu = new System.Windows.Forms.Panel();
			this.lblFPMCPU = new System.Windows.Forms.Label();
			this.pcbManualNetwork = new System.Windows.Forms.PictureBox();
			this.lblManualNetwork = new System.Windows.Forms.Label();
			this.ckbManualNetwork = new MetroFramework.Controls.MetroCheckBox();
			this.pnlUltra = new System.Windows.Forms.Panel();
			this.lblFPAMIAS = new System.Windows.Forms.Label();
			this.lblLabelIAS = new System.Windows.Forms.Label();
			this.txtMyClusterU = new System.Windows.Forms.TextBox();
			this.txtLabelU = new System.Windows.Forms.TextBox();
			this.lblNetmaskIas = new System.Windows.Forms.Label();
			this.txtMyNetMaskU = new System.Windows.Forms.TextBox();
			this.lblClusterIas = new System.Windows.Forms.Label();
			this.lblIPIas = new System.Windows.Forms.Label();
			this.txtMyGatewayU = new System.Windows.Forms.TextBox();
			this.lblPortIas = new System.Windows.Forms.Label();
			this.lblGatewayIas = new System.Windows.Forms.Label();
			this.txtIPU = new System.Windows.Forms.TextBox();
			this.txtPortU = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.dgCluster)).BeginInit();
			this.pnlLeft.SuspendLayout();
			this.pnlCpu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbManualNetwork)).BeginInit();
			this.pnlUltra.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtLabel
			// 
			this.txtLabel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
			this.txtLabel.Location = new System.Drawing.Point(152, 25);
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new System.Drawing.Size(149, 25);
			this.txtLabel.TabIndex = 6;
			// 
			// lblLabel
			// 
			this.lblLabel.Font = new System.Drawing.Font("Arial", 9F);
			this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
			this.lblLabel.Location = new System.Drawing.Point(3, 24);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.Size = new System.Drawing.Size(149, 25);
			this.lblLabel.TabIndex = 5;
			this.lblLabel.Text = "_Descrizione";
			this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// imgCabinet
			// 
			this.imgCabinet.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgCabinet.ImageStream")));
			this.imgCabinet.TransparentColor = System.Drawing.Color.Magenta;
			this.imgCabinet.Images.SetKeyName(0, "Panel_small.png");
			this.imgCabinet.Images.SetKeyName(1, "Repeater_small.png");
			this.imgCabinet.Images.SetKeyName(2, "Panel_Repeater_small.png");
			this.imgCabinet.Images.SetKeyName(3, "Panel_Led_small.png");
			this.imgCabinet.Images.SetKeyName(4, "Panel_Empty_small.png");
			this.imgCabinet.Images.SetKeyName(5, "ClusterIMG_s.png");
			// 
			// dgCluster
			// 
			this.dgCluster.AllowUserToAddRows = false;
			this.dgCluster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgCluster.BackgroundColor = System.Drawing.Color.DimGray;
			this.dgCluster.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgCluster.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgCluster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgCluster.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgCluster.Dock = System.Windows.Forms.DockStyle.Left;
			this.dgCluster.EnableHeadersVisualStyles = false;
			this.dgCluster.GridColor = System.Drawing.Color.DimGray;
			this.dgCluster.Location = new System.Drawing.Point(311, 0);
			this.dgCluster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.dgCluster.MultiSelect = false;
			this.dgCluster.Name = "dgCluster";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgCluster.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgCluster.RowHeadersVisible = false;
			this.dgCluster.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
			this.dgCluster.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgCluster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgCluster.Size = new System.Drawing.Size(325, 682);
			this.dgCluster.TabIndex = 16;
			this.dgCluster.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgCluster_CellBeginEdit);
			this.dgCluster.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgCluster_CellValidating);
			// 
			// lblHornetGateway
			// 
			this.lblHornetGateway.Enabled = false;
			this.lblHornetGateway.Font = new System.Drawing.Font("Arial", 9F);
			this.lblHornetGateway.ForeColor = System.Drawing.Color.DimGray;
			this.lblHornetGateway.Location = new System.Drawing.Point(3, 210);
			this.lblHornetGateway.Name = "lblHornetGateway";
			this.lblHornetGateway.Size = new System.Drawing.Size(149, 25);
			this.lblHornetGateway.TabIndex = 49;
			this.lblHornetGateway.Text = "_HornetGateway";
			this.lblHornetGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMyCluster
			// 
			this.lblMyCluster.Font = new System.Drawing.Font("Arial", 9F);
			this.lblMyCluster.ForeColor = System.Drawing.Color.DimGray;
			this.lblMyCluster.Location = new System.Drawing.Point(3, 179);
			this.lblMyCluster.Name = "lblMyCluster";
			this.lblMyCluster.Size = new System.Drawing.Size(149, 25);
			this.lblMyCluster.TabIndex = 48;
			this.lblMyCluster.Text = "_MyCluster";
			this.lblMyCluster.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMyGateway
			// 
			this.txtMyGateway.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtMyGateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMyGateway.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMyGateway.ForeColor = System.Drawing.Color.DimGray;
			this.txtMyGateway.Location = new System.Drawing.Point(152, 149);
			this.txtMyGateway.Name = "txtMyGateway";
			this.txtMyGateway.Size = new System.Drawing.Size(149, 25);
			this.txtMyGateway.TabIndex = 47;
			// 
			// lblMyGateway
			// 
			this.lblMyGateway.Font = new System.Drawing.Font("Arial", 9F);
			this.lblMyGateway.ForeColor = System.Drawing.Color.DimGray;
			this.lblMyGateway.Location = new System.Drawing.Point(3, 146);
			this.lblMyGateway.Name = "lblMyGateway";
			this.lblMyGateway.Size = new System.Drawing.Size(149, 25);
			this.lblMyGateway.TabIndex = 46;
			this.lblMyGateway.Text = "_MyGateway";
			this.lblMyGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPort
			// 
			this.txtPort.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPort.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtPort.ForeColor = System.Drawing.Color.DimGray;
			this.txtPort.Location = new System.Drawing.Point(152, 87);
			this.txtPort.Name = "txtPort";
			this.txtPort.Size = new System.Drawing.Size(149, 25);
			this.txtPort.TabIndex = 45;
			// 
			// txtIP
			// 
			this.txtIP.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIP.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtIP.ForeColor = System.Drawing.Color.DimGray;
			this.txtIP.Location = new System.Drawing.Point(152, 56);
			this.txtIP.Name = "txtIP";
			this.txtIP.Size = new System.Drawing.Size(149, 25);
			this.txtIP.TabIndex = 44;
			// 
			// lblPort
			// 
			this.lblPort.Font = new System.Drawing.Font("Arial", 9F);
			this.lblPort.ForeColor = System.Drawing.Color.DimGray;
			this.lblPort.Location = new System.Drawing.Point(3, 86);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(149, 25);
			this.lblPort.TabIndex = 43;
			this.lblPort.Text = "_Port";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIP
			// 
			this.lblIP.Font = new System.Drawing.Font("Arial", 9F);
			this.lblIP.ForeColor = System.Drawing.Color.DimGray;
			this.lblIP.Location = new System.Drawing.Point(3, 55);
			this.lblIP.Name = "lblIP";
			this.lblIP.Size = new System.Drawing.Size(149, 25);
			this.lblIP.TabIndex = 42;
			this.lblIP.Text = "_IP";
			this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMyNetMask
			// 
			this.txtMyNetMask.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtMyNetMask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMyNetMask.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMyNetMask.ForeColor = System.Drawing.Color.DimGray;
			this.txtMyNetMask.Location = new System.Drawing.Point(152, 118);
			this.txtMyNetMask.Name = "txtMyNetMask";
			this.txtMyNetMask.Size = new System.Drawing.Size(149, 25);
			this.txtMyNetMask.TabIndex = 41;
			// 
			// lblMyNetMask
			// 
			this.lblMyNetMask.Font = new System.Drawing.Font("Arial", 9F);
			this.lblMyNetMask.ForeColor = System.Drawing.Color.DimGray;
			this.lblMyNetMask.Location = new System.Drawing.Point(3, 117);
			this.lblMyNetMask.Name = "lblMyNetMask";
			this.lblMyNetMask.Size = new System.Drawing.Size(149, 25);
			this.lblMyNetMask.TabIndex = 40;
			this.lblMyNetMask.Text = "_MyNetMask";
			this.lblMyNetMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ckbHornetGateway
			// 
			this.ckbHornetGateway.Checked = true;
			this.ckbHornetGateway.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbHornetGateway.Enabled = false;
			this.ckbHornetGateway.ForeColor = System.Drawing.Color.DimGray;
			this.ckbHornetGateway.Location = new System.Drawing.Point(152, 211);
			this.ckbHornetGateway.Name = "ckbHornetGateway";
			this.ckbHornetGateway.Size = new System.Drawing.Size(25, 25);
			this.ckbHornetGateway.Style = MetroFramework.MetroColorStyle.Red;
			this.ckbHornetGateway.TabIndex = 51;
			this.ckbHornetGateway.UseCustomBackColor = true;
			this.ckbHornetGateway.UseCustomForeColor = true;
			this.ckbHornetGateway.UseSelectable = true;
			this.ckbHornetGateway.CheckedChanged += new System.EventHandler(this.ckbHornetGateway_CheckedChanged);
			// 
			// txtMyCluster
			// 
			this.txtMyCluster.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtMyCluster.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMyCluster.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMyCluster.ForeColor = System.Drawing.Color.DimGray;
			this.txtMyCluster.Location = new System.Drawing.Point(152, 180);
			this.txtMyCluster.Name = "txtMyCluster";
			this.txtMyCluster.Size = new System.Drawing.Size(149, 25);
			this.txtMyCluster.TabIndex = 52;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.pnlCpu);
			this.pnlLeft.Controls.Add(this.pnlUltra);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(311, 682);
			this.pnlLeft.TabIndex = 15;
			// 
			// pnlCpu
			// 
			this.pnlCpu.Controls.Add(this.lblFPMCPU);
			this.pnlCpu.Controls.Add(this.pcbManualNetwork);
			this.pnlCpu.Controls.Add(this.lblManualNetwork);
			this.pnlCpu.Controls.Add(this.ckbManualNetwork);
			this.pnlCpu.Controls.Add(this.lblLabel);
			this.pnlCpu.Controls.Add(this.txtMyCluster);
			this.pnlCpu.Controls.Add(this.txtLabel);
			this.pnlCpu.Controls.Add(this.ckbHornetGateway);
			this.pnlCpu.Controls.Add(this.lblMyNetMask);
			this.pnlCpu.Controls.Add(this.lblHornetGateway);
			this.pnlCpu.Controls.Add(this.txtMyNetMask);
			this.pnlCpu.Controls.Add(this.lblMyCluster);
			this.pnlCpu.Controls.Add(this.lblIP);
			this.pnlCpu.Controls.Add(this.txtMyGateway);
			this.pnlCpu.Controls.Add(this.lblPort);
			this.pnlCpu.Controls.Add(this.lblMyGateway);
			this.pnlCpu.Controls.Add(this.txtIP);
			this.pnlCpu.Controls.Add(this.txtPort);
			this.pnlCpu.Location = new System.Drawing.Point(0, 0);
			this.pnlCpu.Name = "pnlCpu";
			this.pnlCpu.Size = new System.Drawing.Size(311, 262);
			this.pnlCpu.TabIndex = 67;
			// 
			// lblFPMCPU
			// 
			this.lblFPMCPU.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblFPMCPU.ForeColor = System.Drawing.Color.Crimson;
			this.lblFPMCPU.Location = new System.Drawing.Point(0, 0);
			this.lblFPMCPU.Name = "lblFPMCPU";
			this.lblFPMCPU.Size = new System.Drawing.Size(63, 24);
			this.lblFPMCPU.TabIndex = 66;
			this.lblFPMCPU.Text = "_FPMCPU";
			this.lblFPMCPU.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFPMCPU.Visible = false;
			// 
			// pcbManualNetwork
			// 
			this.pcbManualNetwork.BackgroundImage = global::PanelAnchise.Properties.Resources.Alert;
			this.pcbManualNetwork.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pcbManualNetwork.Location = new System.Drawing.Point(183, 208);
			this.pcbManualNetwork.Name = "pcbManualNetwork";
			this.pcbManualNetwork.Size = new System.Drawing.Size(52, 50);
			this.pcbManualNetwork.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pcbManualNetwork.TabIndex = 57;
			this.pcbManualNetwork.TabStop = false;
			this.pcbManualNetwork.Visible = false;
			// 
			// lblManualNetwork
			// 
			this.lblManualNetwork.Font = new System.Drawing.Font("Arial", 9F);
			this.lblManualNetwork.ForeColor = System.Drawing.Color.DimGray;
			this.lblManualNetwork.Location = new System.Drawing.Point(3, 243);
			this.lblManualNetwork.Name = "lblManualNetwork";
			this.lblManualNetwork.Size = new System.Drawing.Size(149, 25);
			this.lblManualNetwork.TabIndex = 56;
			this.lblManualNetwork.Text = "_ManualNetwork";
			this.lblManualNetwork.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblManualNetwork.Visible = false;
			// 
			// ckbManualNetwork
			// 
			this.ckbManualNetwork.Checked = true;
			this.ckbManualNetwork.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbManualNetwork.ForeColor = System.Drawing.Color.White;
			this.ckbManualNetwork.Location = new System.Drawing.Point(152, 243);
			this.ckbManualNetwork.Name = "ckbManualNetwork";
			this.ckbManualNetwork.Size = new System.Drawing.Size(25, 25);
			this.ckbManualNetwork.Style = MetroFramework.MetroColorStyle.Red;
			this.ckbManualNetwork.TabIndex = 55;
			this.ckbManualNetwork.UseCustomBackColor = true;
			this.ckbManualNetwork.UseCustomForeColor = true;
			this.ckbManualNetwork.UseSelectable = true;
			this.ckbManualNetwork.Visible = false;
			this.ckbManualNetwork.CheckedChanged += new System.EventHandler(this.ckbManualNetwork_CheckedChanged);
			// 
			// pnlUltra
			// 
			this.pnlUltra.Controls.Add(this.lblFPAMIAS);
			this.pnlUltra.Controls.Add(this.lblLabelIAS);
			this.pnlUltra.Controls.Add(this.txtMyClusterU);
			this.pnlUltra.Controls.Add(this.txtLabelU);
			this.pnlUltra.Controls.Add(this.lblNetmaskIas);
			this.pnlUltra.Controls.Add(this.txtMyNetMaskU);
			this.pnlUltra.Controls.Add(this.lblClusterIas);
			this.pnlUltra.Controls.Add(this.lblIPIas);
			this.pnlUltra.Controls.Add(this.txtMyGatewayU);
			this.pnlUltra.Controls.Add(this.lblPortIas);
			this.pnlUltra.Controls.Add(this.lblGatewayIas);
			this.pnlUltra.Controls.Add(this.txtIPU);
			this.pnlUltra.Controls.Add(this.txtPortU);
			this.pnlUltra.Location = new System.Drawing.Point(0, 265);
			this.pnlUltra.Name = "pnlUltra";
			this.pnlUltra.Size = new System.Drawing.Size(311, 209);
			this.pnlUltra.TabIndex = 58;
			this.pnlUltra.Visible = false;
			// 
			// lblFPAMIAS
			// 
			this.lblFPAMIAS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblFPAMIAS.ForeColor = System.Drawing.Color.Crimson;
			this.lblFPAMIAS.Location = new System.Drawing.Point(2, 0);
			this.lblFPAMIAS.Name = "lblFPAMIAS";
			this.lblFPAMIAS.Size = new System.Drawing.Size(132, 25);
			this.lblFPAMIAS.TabIndex = 65;
			this.lblFPAMIAS.Text = "_FPAM";
			this.lblFPAMIAS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLabelIAS
			// 
			this.lblLabelIAS.Font = new System.Drawing.Font("Arial", 9F);
			this.lblLabelIAS.ForeColor = System.Drawing.Color.DimGray;
			this.lblLabelIAS.Location = new System.Drawing.Point(10, 21);
			this.lblLabelIAS.Name = "lblLabelIAS";
			this.lblLabelIAS.Size = new System.Drawing.Size(149, 25);
			this.lblLabelIAS.TabIndex = 53;
			this.lblLabelIAS.Text = "_Descrizione";
			this.lblLabelIAS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMyClusterU
			// 
			this.txtMyClusterU.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtMyClusterU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMyClusterU.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMyClusterU.ForeColor = System.Drawing.Color.DimGray;
			this.txtMyClusterU.Location = new System.Drawing.Point(159, 177);
			this.txtMyClusterU.Name = "txtMyClusterU";
			this.txtMyClusterU.Size = new System.Drawing.Size(149, 25);
			this.txtMyClusterU.TabIndex = 64;
			// 
			// txtLabelU
			// 
			this.txtLabelU.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtLabelU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLabelU.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtLabelU.ForeColor = System.Drawing.Color.DimGray;
			this.txtLabelU.Location = new System.Drawing.Point(159, 22);
			this.txtLabelU.Name = "txtLabelU";
			this.txtLabelU.Size = new System.Drawing.Size(149, 25);
			this.txtLabelU.TabIndex = 54;
			// 
			// lblNetmaskIas
			// 
			this.lblNetmaskIas.Font = new System.Drawing.Font("Arial", 9F);
			this.lblNetmaskIas.ForeColor = System.Drawing.Color.DimGray;
			this.lblNetmaskIas.Location = new System.Drawing.Point(10, 114);
			this.lblNetmaskIas.Name = "lblNetmaskIas";
			this.lblNetmaskIas.Size = new System.Drawing.Size(149, 25);
			this.lblNetmaskIas.TabIndex = 55;
			this.lblNetmaskIas.Text = "_MyNetMask";
			this.lblNetmaskIas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMyNetMaskU
			// 
			this.txtMyNetMaskU.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtMyNetMaskU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMyNetMaskU.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMyNetMaskU.ForeColor = System.Drawing.Color.DimGray;
			this.txtMyNetMaskU.Location = new System.Drawing.Point(159, 115);
			this.txtMyNetMaskU.Name = "txtMyNetMaskU";
			this.txtMyNetMaskU.Size = new System.Drawing.Size(149, 25);
			this.txtMyNetMaskU.TabIndex = 56;
			// 
			// lblClusterIas
			// 
			this.lblClusterIas.Font = new System.Drawing.Font("Arial", 9F);
			this.lblClusterIas.ForeColor = System.Drawing.Color.DimGray;
			this.lblClusterIas.Location = new System.Drawing.Point(10, 176);
			this.lblClusterIas.Name = "lblClusterIas";
			this.lblClusterIas.Size = new System.Drawing.Size(149, 25);
			this.lblClusterIas.TabIndex = 63;
			this.lblClusterIas.Text = "_MyCluster";
			this.lblClusterIas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblIPIas
			// 
			this.lblIPIas.Font = new System.Drawing.Font("Arial", 9F);
			this.lblIPIas.ForeColor = System.Drawing.Color.DimGray;
			this.lblIPIas.Location = new System.Drawing.Point(10, 52);
			this.lblIPIas.Name = "lblIPIas";
			this.lblIPIas.Size = new System.Drawing.Size(149, 25);
			this.lblIPIas.TabIndex = 57;
			this.lblIPIas.Text = "_IP";
			this.lblIPIas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtMyGatewayU
			// 
			this.txtMyGatewayU.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtMyGatewayU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMyGatewayU.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtMyGatewayU.ForeColor = System.Drawing.Color.DimGray;
			this.txtMyGatewayU.Location = new System.Drawing.Point(159, 146);
			this.txtMyGatewayU.Name = "txtMyGatewayU";
			this.txtMyGatewayU.Size = new System.Drawing.Size(149, 25);
			this.txtMyGatewayU.TabIndex = 62;
			// 
			// lblPortIas
			// 
			this.lblPortIas.Font = new System.Drawing.Font("Arial", 9F);
			this.lblPortIas.ForeColor = System.Drawing.Color.DimGray;
			this.lblPortIas.Location = new System.Drawing.Point(10, 83);
			this.lblPortIas.Name = "lblPortIas";
			this.lblPortIas.Size = new System.Drawing.Size(149, 25);
			this.lblPortIas.TabIndex = 58;
			this.lblPortIas.Text = "_Port";
			this.lblPortIas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblGatewayIas
			// 
			this.lblGatewayIas.Font = new System.Drawing.Font("Arial", 9F);
			this.lblGatewayIas.ForeColor = System.Drawing.Color.DimGray;
			this.lblGatewayIas.Location = new System.Drawing.Point(10, 143);
			this.lblGatewayIas.Name = "lblGatewayIas";
			this.lblGatewayIas.Size = new System.Drawing.Size(149, 25);
			this.lblGatewayIas.TabIndex = 61;
			this.lblGatewayIas.Text = "_MyGateway";
			this.lblGatewayIas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtIPU
			// 
			this.txtIPU.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtIPU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtIPU.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtIPU.ForeColor = System.Drawing.Color.DimGray;
			this.txtIPU.Location = new System.Drawing.Point(159, 53);
			this.txtIPU.Name = "txtIPU";
			this.txtIPU.Size = new System.Drawing.Size(149, 25);
			this.txtIPU.TabIndex = 59;
			// 
			// txtPortU
			// 
			this.txtPortU.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtPortU.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtPortU.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtPortU.ForeColor = System.Drawing.Color.DimGray;
			this.txtPortU.Location = new System.Drawing.Point(159, 84);
			this.txtPortU.Name = "txtPortU";
			this.txtPortU.Size = new System.Drawing.Size(149, 25);
			this.txtPortU.TabIndex = 60;
			// 
			// ucPanelNetworkPrg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.dgCluster);
			this.Controls.Add(this.pnlLeft);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Name = "ucPanelNetworkPrg";
			this.Size = new System.Drawing.Size(652, 682);
			this.Load += new System.EventHandler(this.ucClusterPrg_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgCluster)).EndInit();
			this.pnlLeft.ResumeLayout(false);
			this.pnlCpu.ResumeLayout(false);
			this.pnlCpu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pcbManualNetwork)).EndInit();
			this.pnlUltra.ResumeLayout(false);
			this.pnlUltra.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
