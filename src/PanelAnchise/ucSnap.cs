/*
 * Edits up to 1000 snapshot entries stored in _Ram_Globale under LanCluster[_A[0]].Nodo[_A[1]]:
 * SnapshotInfo when IndexRepeater is 0, otherwise Repeater[IndexRepeater].SnapshotInfo. Selecting
 * a list item first saves the combos into the entry at oldRow, then loads the chosen entry into
 * them. oldRow is shared by every handler and is -1 when no entry is loaded. The combos cascade
 * from LAN to camera and preset, cluster to panel, panel to zone, and block to common line and
 * point. Each handler ends with AbilitaDisabilitaTrigger, which shows only the rows that apply.
 * The check button tests whether an entry is the first match for its own filter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PanelAnchise.Properties;

namespace PanelAnchise
{
	public partial class ucSnap : UserControl
	{
		/// <summary>
		/// Owning form. The constructor copies its _DatiGlobali, and Load copies its IndexRepeater.
		/// </summary>
		public FormMain _Main;
		/// <summary>
		/// Configuration read and written in place by the Riempi*, StructToSnaps* and
		/// SnapsToStruct* methods.
		/// </summary>
		public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
		/// <summary>
		/// The constructor replaces this with the main form's instance. Its StringheGlobali
		/// supplies every label and generic combo text.
		/// </summary>
		public globaldatatype _DatiGlobali = new globaldatatype();
		/// <summary>
		/// _A[0] and _A[1] index the LanCluster and Nodo whose snapshot entries are edited. _A[0]
		/// also stands in whenever the cluster combo holds value 0.
		/// </summary>
		public int[] _A;
		/// <summary>
		/// When false, FormToStruct and OnHandleDestroyed skip writing the combos back, and
		/// VisibleChanged skips its save before reloading.
		/// </summary>
		public bool AggiornaStruttura = true;
		/// <summary>
		/// 0 selects the node's own SnapshotInfo array and any other value selects
		/// Repeater[IndexRepeater]. It is only set in Load, so everything that picks an array must
		/// run after that assignment.
		/// </summary>
		public int IndexRepeater = 0;
		/// <summary>
		/// Index of the entry currently shown in the combos, or -1 for none. Every save path
		/// indexes SnapshotInfo with it, and CheckAvailability saves to the selected item instead.
		/// </summary>
		public int oldRow = -1;
		/// <summary>
		/// Holds either "_snap" or "_snap_selected". SetModeView uses it to switch between the
		/// placeholder panel and the settings panel.
		/// </summary>
		string viewMode = "_snap";


		/// <summary>
		/// The order here matters. InitializeComponent must create the controls before
		/// ImpostaLingua sets their text, and _DatiGlobali must come from Main before any string is
		/// looked up. Combos are not filled here; that waits for Load, when IndexRepeater is known.
		/// </summary>
		public ucSnap(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
		{

			InitializeComponent();

			this._Main = Main;
			this._Ram_Globale = Ram_Globale;
			this._A = A;

			this._DatiGlobali = _Main._DatiGlobali;
			ImpostaLingua();
			ImpostaGrafica();
		}

		private void ucSnap_Load(object sender, EventArgs e)
		{
			// These combos do not depend on a selection, so they are bound first. The panel combo
			// starts with cluster _A[0], because cluster value 0 stands for the node's own
			// cluster.
			RiempiComboCluster(cmbCluster);
			RiempiComboBlock(cmbBlock);
			RiempiComboPanel(cmbPanel, Convert.ToByte(_A[0]));
			RiempiComboLan(cmbLan);
			// IndexRepeater must be copied before RiempiListSnap and the loaders, which all choose
			// the snapshot array from it.
			IndexRepeater = _Main.IndexRepeater;
			RiempiListSnap(listViewSnap);

			// The general model picks the loader. Only "_max_repeater_hornet" uses the repeater
			// array. The three other repeater models still load through StructToSnaps but hide the
			// map and camera buttons.
			string model = AnchiseFunction.getGeneralModel(_Ram_Globale, _A[0], _A[1], IndexRepeater);
			switch (model)
			{
				case "_max_panel":
				case "_compact_panel":
					StructToSnaps(0);
					break;
				case "_compact_repeater_cluster":
				case "_max_repeater_cluster":
				case "_compact_repeater_hornet":
					btnEditMap.Visible = false;
					btnEditCam.Visible = false;
					StructToSnaps(0);
					break;
				case "_max_repeater_hornet":
					btnEditMap.Visible = false;
					btnEditCam.Visible = false;
					StructToSnapsRep(0);
					break;
				default:
					StructToSnaps(0);
					break;
			}
			// Set after loading so that the next selection change saves entry 0, the one just
			// placed in the combos. viewMode is still "_snap", so SetModeView shows the
			// placeholder panel.
			oldRow = 0;
			SetModeView();
		}

		/// <summary>
		/// Applies the shared AnchiseGraphics colours and button styles, then repaints.
		/// </summary>
		private void ImpostaGrafica()
		{
			AnchiseGraphics.SetDefaultColor(pnlMain);
			AnchiseGraphics.SetDefaultColor(pnlLeft);
			AnchiseGraphics.SetDefaultColor(listViewSnap);
			AnchiseGraphics.SetDefaultColor(pnlFill);

			AnchiseGraphics.SetDefaultSelectedButtonStyle(btnEditCam);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditMap);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDeleteMap);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditMap);

			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCheck);
			Refresh();
			Invalidate();
		}

		/// <summary>
		/// Replaces the designer's underscore-prefixed placeholder texts with strings taken from
		/// StringheGlobali by the pair of numbers passed to CercaStringa.
		/// </summary>
		private void ImpostaLingua()
		{
			btnEditMap.Text = StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 100, true);	// Mappe
			btnEditCam.Text = StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 101, true);	// Telecamere

			lblLan.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 101, true);		// Lan
			lblCamera.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 108, true);		// Telecamera
			lblPreset.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 109, true);		// Preset
			lblCluster.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 105, true);		// Cluster
			lblPanel.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 106, true);		// Panel
			lblZona.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 107, true);		// Zona
			lblBlock.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 110, true);		// Blocco
			lblLoop.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 111, true);		// Loop
			lblPunto.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 112, true);		// Via Comune

			lblCheckGuide.Text = StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 109, true);
			label1.Text = StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 110, true);
			lblSnapLegend.Text = StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 111, true);
		}

		/// <summary>
		/// Rebuilds the list with exactly 1000 items, so item i always maps to entry i. Texts are a
		/// localized prefix plus a three-digit number starting at 001; entry 4 shows "... 005".
		/// Image 0 is the filled camera and 1 the empty one. An entry counts as empty when its IP
		/// is 4294967295, the value SnapsToStruct writes for an unassigned entry.
		/// </summary>
		public void RiempiListSnap(ListView lw)
		{
			lw.Items.Clear();
			for (int i = 0; i < 1000; i++)
			{
				object[] s = new object[2];
				int index = i + 1;
				s[0] = index.ToString("000");
				s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 100, true) + " " + index.ToString("000");

				// Uses the same array choice as the load and save methods, so icons agree with
				// what a selection will load.
				if (IndexRepeater == 0)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].IP != 4294967295)
					{
						lw.Items.Add(s[1].ToString(), 0);
					}
					else
					{
						lw.Items.Add(s[1].ToString(), 1);
					}
				}
				else
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].IP != 4294967295)
					{
						lw.Items.Add(s[1].ToString(), 0);
					}
					else
					{
						lw.Items.Add(s[1].ToString(), 1);
					}
				}
			}
		}

		/// <summary>
		/// Binds a fixed row valued 255, then 0 for the node's own cluster, then one row per
		/// present, non-repeater cluster among the 20 slots. GetIndiceClusterFromCombo later maps
		/// these values back to a LanCluster index.
		/// </summary>
		public void RiempiComboCluster(ComboBox cb)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_value);
			ds.Tables[0].Columns.Add(c_description);

			// non visibile
			object[] s = new object[2];
			s = new object[2];
			s[0] = 255;
			s[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 123, true);
			ds.Tables[0].Rows.Add(s);

			// si trova in questo cluster
			s[0] = 0;
			s[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 124, true);
			ds.Tables[0].Rows.Add(s);

			// cerco se vi sono cluster non master
			bool bFound = false;
			// When this search finds nothing, the second loop is skipped and only the two fixed
			// rows are bound.
			for (int j_l = 0; j_l < 20; j_l++)
			{
				if (!_Ram_Globale.LanCluster[j_l].IsPresente)
					continue;
				if (_Ram_Globale.LanCluster[j_l].IsRepeater)
					continue;

				bFound = true;
				break;
			}
			if (bFound)
			{
				// riempo
				for (int j_l = 0; j_l < 20; j_l++)
				{
					if (!_Ram_Globale.LanCluster[j_l].IsPresente)
						continue;
					if (_Ram_Globale.LanCluster[j_l].IsRepeater)
						continue;

					s = new object[2];
					// The value is that cluster's MyCluster number, not the slot j_l, which is why
					// lookups must go through GetIndiceClusterFromCombo. The label shows the
					// one-based slot, e.g. slot 0 reads "Label (1)".
					s[0] = _Ram_Globale.LanCluster[j_l].NetworkPrg[j_l].MyCluster;
					s[1] = _Ram_Globale.LanCluster[j_l].Label + " (" + Convert.ToString(j_l + 1) + ")";
					ds.Tables[0].Rows.Add(s);
				}
			}

			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Has only two choices, "255" and "POINT". StructToSnaps selects between them by index 0
		/// or 1. SnapsToStruct stores the common-line value, not "POINT", when index 1 is chosen.
		/// </summary>
		public void RiempiComboBlock(ComboBox cmb)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_valore = new DataColumn("Valore", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_valore);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];
			s = new object[2];
			s[0] = "255";
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 127, true);
			ds.Tables[0].Rows.Add(s);

			s = new object[2];
			s[0] = "POINT";
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 112, true);
			ds.Tables[0].Rows.Add(s);
			cmb.DataSource = ds.Tables[0];
			cmb.DisplayMember = "Descrizione";
			cmb.ValueMember = "Valore";
			cmb.SelectedValue = -1;
		}

		/// <summary>
		/// Lists the nodes of LanCluster[cluster] that are present and flagged as panels, out of
		/// the 49 slots. Each row's value is the node's Hornet.Address, not its slot;
		/// GetIndicePanelFromCombo maps an address back to a slot. The combo is left with no
		/// selection.
		/// </summary>
		public void RiempiComboPanel(ComboBox cb, int cluster)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_value);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];
			s = new object[2];
			s[0] = 255;
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 127, true); // ND
			ds.Tables[0].Rows.Add(s);

			for (int i = 0; i < 49; i++)
			{
				if (!_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
					continue;

				if (_Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == 0)
					continue;

				s = new object[2];
				s[0] = (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address == 0 ? 0 : _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address);
				s[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
				ds.Tables[0].Rows.Add(s);
			}

			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
			cb.SelectedIndex = -1;
		}

		/// <summary>
		/// The first row, "0xFFFFFFFF", is the unassigned choice that StructToSnaps and ClearCombo
		/// select. Every other row is a node accepted by haveLan, valued "cluster#node"; cluster 2,
		/// node 7 gives "2#7". The handlers split this on '#' to find the node whose LanConfig ip
		/// and web_port get stored.
		/// </summary>
		public void RiempiComboLan(ComboBox cb)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_value);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];
			s = new object[2];
			s[0] = "0xFFFFFFFF";
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 114, true);
			ds.Tables[0].Rows.Add(s);

			for (int i = 0; i < 20; i++)
			{
				for (int j = 0; j < 49; j++)
				{
					// haveLan takes the node index first and the cluster second, which is why the
					// arguments are (j, i) here.
					if (!haveLan(j, i)) continue;

					s = new object[2];
					s[0] = i.ToString() + "#" + j.ToString();
					s[1] = _Ram_Globale.LanCluster[i].Label + " - " + _Ram_Globale.LanCluster[i].Nodo[j].Panel.Label;
					ds.Tables[0].Rows.Add(s);

				}
			}

			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
			cb.SelectedIndex = -1;
		}

		/// <summary>
		/// For models other than "PRAESIDIA-MICRO", adds 1000 rows valued 0 to 999. When both
		/// cluster and panel are set, labels come from Zone[i].Label; otherwise they are generic
		/// numbered names. Any exception stops the filling, but the rows added so far are still
		/// bound below.
		/// </summary>
		public void RiempiComboZona(ComboBox cb, byte cluster, byte panel)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_value);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];
			s = new object[2];
			s[0] = 65535;
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 127, true);	// ND
			ds.Tables[0].Rows.Add(s);

			// cluster indice
			int in_cluster = GetIndiceClusterFromCombo(cluster);

			try
			{
				if (_Ram_Globale.LanCluster[cluster].Nodo[panel].MODELLO != "PRAESIDIA-MICRO")
				{

					for (int i = 0; i < 1000; i++)
					{
						int index = i + 1;

						s = new object[2];
						s[0] = i;

						if (cluster != 255 && panel != 255)
						{
							s[1] = _Ram_Globale.LanCluster[in_cluster].Nodo[panel].Zone[i].Label;
						}
						else
						{
							s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 107, true) + " " + index.ToString();
						}
						ds.Tables[0].Rows.Add(s);
					}

				}
				else
				{
					// Walks terminals 0 to 70. Terminals 0 to 10 always count. The ranges 11–25,
					// 26–40, 41–55 and 56–70 count only when ExpansionPrgs[0] to [3] respectively
					// has a nonzero Type. Node data here comes from cluster _A[0], not from the
					// cluster argument.
					for (byte i = Convert.ToByte(0); i < 71; i++)
					{
						bool have_visible = false;

						if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[panel].ExpansionPrgs[0].Type != 0)
						{
							have_visible = true;
						}
						else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[panel].ExpansionPrgs[1].Type != 0)
						{
							have_visible = true;
						}
						else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[panel].ExpansionPrgs[2].Type != 0)
						{
							have_visible = true;
						}
						else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[panel].ExpansionPrgs[3].Type != 0)
						{
							have_visible = true;
						}
						else if (i < 11)
						{
							have_visible = true;
						}

						if (have_visible)
						{
							// Only terminals whose TerminalCfg.type is 3 become rows.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[panel].TerminalCfg.type[i] == 3)
							{
								s = new object[2];
								s[0] = i;
								// Values above 10 are lowered by one while the label keeps i + 1.
								// For example, terminal index 15 gets value 14 and a label ending
								// in 16.
								if (i > 10)
								{
									s[0] = i - 1;
								}
								s[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
								ds.Tables[0].Rows.Add(s);
							}
						}
					}
				}
			}
			catch (Exception) { }

			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// block and loop select LoopModulePrg[block].LoopPrg[loop]. Callers pass the common-line
		/// value divided by 2 and its remainder. With a panel, block and cluster all set, it lists
		/// devices 0 to 240 whose Enrolled flags have bit 4 set, valued by device index; otherwise
		/// it lists generic points 1 to 240.
		/// </summary>
		public void RiempiComboPoint(ComboBox cb, byte block, byte loop, byte cluster, byte panel)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_value);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];
			s = new object[2];
			s[0] = 255;
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 127, true);	// ND
			ds.Tables[0].Rows.Add(s);

			// Reads cmbPanel directly. If that combo has no bound value, ToString on null throws,
			// which the calling handlers' try blocks swallow.
			if (cmbPanel.SelectedValue.ToString() != "255" && block != 255 && cluster != 255)
			{
				for (int i = 0; i < 241; i++)
				{
					if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4))
						continue;

					s = new object[2];
					s[0] = i;
					s[1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].LoopModulePrg[block].LoopPrg[loop].Device[i].CommonLinePrg.Label;
					ds.Tables[0].Rows.Add(s);
				}
			}
			else
			{
				for (int i = 1; i < 241; i++)
				{
					s = new object[2];
					s[0] = i;
					s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 112, true) + " " + (i).ToString();
					ds.Tables[0].Rows.Add(s);
				}
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// The table is bound before the loop adds rows; a DataTable bound as DataSource still
		/// shows rows added afterwards. Rows are the TelecamereOnvif entries (up to 200) with a
		/// non-empty ip, valued by array index. A null array leaves only the first row.
		/// </summary>
		public void RiempiComboCamera(ComboBox cb, byte cluster, byte panel)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_value);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];
			s[0] = 255;
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 120, true);		// Telecamera
			ds.Tables[0].Rows.Add(s);

			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";

			for (int i = 0; i < 200; i++)
			{
				if (_Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif == null)
					continue;

				// Stops at the array's end, so a camera array shorter than 200 is read safely to
				// its length.
				if (_Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif.Length <= i) break;

				if (string.IsNullOrEmpty(_Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif[i].ip))
					continue;

				int index = i + 1;
				s = new object[2];
				s[0] = i;
				s[1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif[i].descrizione + " " + _Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif[i].ip;
				ds.Tables[0].Rows.Add(s);
			}
		}

		/// <summary>
		/// With camera 255, only the first row is bound. Otherwise it lists the camera's non-empty
		/// ListaPreset entries valued by position, so presets ["A","","C"] give values 0 and 2.
		/// camera indexes TelecamereOnvif directly and so must be a valid position in it.
		/// </summary>
		public void RiempiComboPreset(ComboBox cb, byte cluster, byte panel, byte camera)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_value);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];
			s = new object[2];
			s[0] = 255;
			s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 120, true);		//Telecamera
			ds.Tables[0].Rows.Add(s);
			if (camera == 255)
			{
				cb.DataSource = ds.Tables[0];
				cb.DisplayMember = "Descrizione";
				cb.ValueMember = "Indice";
				return;
			}

			if (_Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif != null)
				if (_Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif[camera].ListaPreset != null)
				{
					for (int p = 0; p < _Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif[camera].ListaPreset.Length; p++)
					{
						if (_Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif[camera].ListaPreset[p] != "")
						{
							int index = p + 1;
							s = new object[2];
							s[0] = p;
							s[1] = _Ram_Globale.LanCluster[cluster].Nodo[panel].TelecamereOnvif[camera].ListaPreset[p];
							ds.Tables[0].Rows.Add(s);
						}
					}
				}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}


		#region eventi

		/// <summary>
		/// Parses "cluster#node" from the LAN value and refills the camera combo. Presets are reset
		/// to the single first row (camera 255) until a camera is chosen. The "0xFFFFFFFF" row has
		/// no '#', so it returns early, but finally still updates row visibility.
		/// </summary>
		private void cmbLan_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				string[] split = cmbLan.SelectedValue.ToString().Split('#');
				if (split.Length < 2) return;

				byte cluster = Convert.ToByte(split[0]);
				byte panel = Convert.ToByte(split[1]);

				RiempiComboCamera(cmbCamera, cluster, panel);
				RiempiComboPreset(cmbPreset, cluster, panel, 255);
			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
			}
		}

		private void cmbCamera_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				// Icons 2 and 3 are the selected filled and selected empty images. The item first
				// becomes empty and only turns filled once the LAN and camera checks below pass,
				// so the icon reflects whether the entry will be kept.
				if (oldRow >= 0) listViewSnap.Items[oldRow].ImageIndex = 3;
				if (cmbLan.SelectedValue == null) return;
				if (cmbLan.SelectedValue.ToString() == "0xFFFFFFFF") return;
				if (cmbCamera.SelectedValue.ToString() == "255") return;

				string[] split = cmbLan.SelectedValue.ToString().Split('#');

				if (split.Length != 2) return;
				if (oldRow >= 0) listViewSnap.Items[oldRow].ImageIndex = 2;

				byte cluster = Convert.ToByte(split[0]);
				byte panel = Convert.ToByte(split[1]);

				byte camera = Convert.ToByte(cmbCamera.SelectedValue.ToString());

				RiempiComboPreset(cmbPreset, cluster, panel, camera);
				// Setting indices in code does not raise SelectionChangeCommitted, so these resets
				// do not refill the dependent combos. They only put each back on its first row.
				cmbCluster.SelectedIndex = 0;
				cmbPanel.SelectedIndex = 0;
				cmbZona.SelectedIndex = 0;
				cmbCommonLine.SelectedIndex = 0;
				cmbPoint.SelectedIndex = 0;
			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
			}
		}

		/// <summary>
		/// Value 0 stands for the node's own cluster _A[0]. Any other value goes through
		/// GetIndiceClusterFromCombo to find the LanCluster index. Value 255 returns without
		/// touching the panel combo.
		/// </summary>
		private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				byte cluster = Convert.ToByte(cmbCluster.SelectedValue);
				if (cluster == 255) return;

				int cluster_re = ((cluster == 0) ? _A[0] : GetIndiceClusterFromCombo(cluster));

				RiempiComboPanel(cmbPanel, cluster_re);
				cmbPanel.SelectedIndex = 0;
			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
			}
		}

		/// <summary>
		/// Cluster 0 is replaced by _A[0] and panel 0 by _A[1]; other values pass unchanged. For
		/// example, cluster 0 with panel 0 fills zones for LanCluster[_A[0]].Nodo[_A[1]].
		/// </summary>
		private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				if (cmbCluster.SelectedValue == null) return;

				if (cmbCluster.SelectedValue.ToString() == "") return;

				if (cmbPanel.SelectedValue == null) return;
				if (cmbPanel.SelectedValue.ToString() == "") return;

				byte cluster = Convert.ToByte(cmbCluster.SelectedValue);
				byte panel = Convert.ToByte(cmbPanel.SelectedValue);

				if (cluster == 255) return;
				if (panel == 255) return;

				byte cluster_re = ((cluster == 0) ? Convert.ToByte(_A[0]) : cluster);
				byte panel_re = ((panel == 0) ? Convert.ToByte(_A[1]) : panel);

				RiempiComboZona(cmbZona, cluster_re, Convert.ToByte(panel_re));
				cmbZona.SelectedIndex = 0;
				// Block is put back on its first row, so a new panel starts without a block or
				// common-line choice.
				cmbBlock.SelectedIndex = 0;

			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
			}
		}

		/// <summary>
		/// Choosing a real zone resets block and common line to their first row. Zone 65535, the
		/// first row's value, returns before that.
		/// </summary>
		private void cmbZona_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				if (cmbZona.SelectedValue.ToString() == "65535") return;
				cmbBlock.SelectedIndex = 0;
				cmbCommonLine.SelectedIndex = 0;
			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
			}
		}

		/// <summary>
		/// Empties the point combo by binding an empty table, then refills the common lines. For
		/// "POINT" with a set cluster and panel it uses the resolved LanCluster index and panel
		/// slot, so labels are the loops' own. For "255" it passes the raw combo values in generic
		/// mode. It then selects the first common line and fills the points from it.
		/// </summary>
		private void cmbBlock_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				if (cmbCluster.SelectedValue == null) return;
				if (cmbCluster.SelectedValue.ToString() == "") return;
				if (cmbPanel.SelectedValue == null) return;
				if (cmbPanel.SelectedValue.ToString() == "") return;

				byte cluster = Convert.ToByte(cmbCluster.SelectedValue);
				byte panel = Convert.ToByte(cmbPanel.SelectedValue);

				if (cluster == 255) return;
				if (panel == 255) return;

				int cluster_re = ((cluster == 0) ? _A[0] : GetIndiceClusterFromCombo(cluster));
				int panel_re = GetIndicePanelFromCombo(cluster_re, panel);

				// pulisco combo punto
				DataSet ds = new DataSet();
				ds.Tables.Add();
				DataColumn c_value = new DataColumn("Indice", Type.GetType("System.String"));
				DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
				ds.Tables[0].Columns.Add(c_value);
				ds.Tables[0].Columns.Add(c_description);
				cmbPoint.DataSource = ds.Tables[0];

				if (panel != 255 && cluster != 255)
				{
					if (cmbBlock.SelectedValue.ToString() == "255")
					{
						CaricaCommonLine(cmbCommonLine, cmbBlock.SelectedValue.ToString(), panel, cluster, true);
					}
					else
					{
						CaricaCommonLine(cmbCommonLine, cmbBlock.SelectedValue.ToString(), panel_re, cluster_re);
					}
				}
				else
				{
					CaricaCommonLine(cmbCommonLine, cmbBlock.SelectedValue.ToString(), panel, cluster, true);
				}

				cmbCommonLine.SelectedIndex = 0;

				byte tipo = Convert.ToByte(cmbCommonLine.SelectedValue);
				byte loop = 0, n_loop = 0;

				// A common-line value v encodes module and loop as v = module * 2 + loop, matching
				// CaricaCommonLine. v / 2 is passed to RiempiComboPoint as block and v % 2 as
				// loop; v = 5 gives module 2, loop 1.
				loop = Convert.ToByte(Convert.ToByte(tipo) / 2);
				n_loop = Convert.ToByte(Convert.ToByte(tipo) % 2);

				RiempiComboPoint(cmbPoint, loop, n_loop, Convert.ToByte(cluster_re), Convert.ToByte(panel_re));

				cmbPoint.SelectedIndex = 0;
			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
			}
		}

		private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
		{
			/*
			Il cliente richiede l'utilizzo del campo Via Comune come filtro sulle periferiche visibili connesse al loop che sono state mappate,
			 * il tutto legato alla selezione del Blocco che deve essere pari a POINT; quando ho finito tutti i controlli, agisco sul filtro della Via Comune.
			 */
			try
			{
				if (cmbCluster.SelectedValue == null) return;
				if (cmbCluster.SelectedValue.ToString() == "") return;
				if (cmbPanel.SelectedValue == null) return;
				if (cmbPanel.SelectedValue.ToString() == "") return;

				byte cluster = Convert.ToByte(cmbCluster.SelectedValue);
				byte panel = Convert.ToByte(cmbPanel.SelectedValue);

				if (cluster == 255) return;
				if (panel == 255) return;

				if (cmbBlock.SelectedValue == null) return;

				int cluster_re = ((cluster == 0) ? _A[0] : GetIndiceClusterFromCombo(cluster));
				int panel_re = GetIndicePanelFromCombo(cluster_re, panel);

				// Only with "POINT" are the points refilled. With "255", the point combo keeps
				// whatever it was last bound to.
				if (cmbBlock.SelectedValue.ToString() == "POINT")
				{
					byte tipo = Convert.ToByte(cmbCommonLine.SelectedValue);
					byte loop = 0, n_loop = 0;

					loop = Convert.ToByte(Convert.ToByte(tipo) / 2);
					n_loop = Convert.ToByte(Convert.ToByte(tipo) % 2);

					RiempiComboPoint(cmbPoint, loop, n_loop, Convert.ToByte(cluster_re), Convert.ToByte(panel_re));

					cmbPoint.SelectedIndex = 0;
				}
			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
			}
		}
		#endregion

		#region copia in struttura e copia struttura


		/// <summary>
		/// Replays a stored entry into the combos in cascade order. Each combo's value is set and
		/// then its handler is called by hand, because setting a value in code does not raise
		/// SelectionChangeCommitted. Every step relies on the previous handler having bound the
		/// next combo's rows, so reordering breaks the load. Any exception stops the replay,
		/// leaving later combos as they were.
		/// </summary>
		public void StructToSnaps(int index)
		{
			try
			{
				// An unassigned entry selects the "0xFFFFFFFF" LAN row and clears everything else,
				// with no further loading.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].IP == 4294967295)
				{
					cmbLan.SelectedValue = "0xFFFFFFFF";
					ClearCombo();
					return;
				}

				// Finds the LAN row whose node's LanConfig ip and web_port equal the stored IP and
				// Port. Setting i to 20 ends the outer loop after the first match. Without a
				// match, the LAN combo keeps its previous value.
				for (int i = 0; i < 20; i++)
				{
					for (int j = 0; j < 49; j++)
					{
						if (!haveLan(j, i)) continue;

						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].IP ==
							 _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.ip &&
							 _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Port == _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.web_port)
						{
							cmbLan.SelectedValue = i.ToString() + "#" + j.ToString();
							cmbLan_SelectionChangeCommitted(cmbLan, EventArgs.Empty);

							i = 20;
							break;

						}
					}
				}

				cmbCamera.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Camera;
				cmbCamera_SelectionChangeCommitted(cmbCamera, EventArgs.Empty);

				cmbPreset.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Preset;

				cmbCluster.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Cluster;
				// A stored cluster value that is not in the combo leaves no selection, so the
				// first row is chosen instead.
				if (cmbCluster.SelectedValue == null)
				{
					cmbCluster.SelectedIndex = 0;
				}
				cmbCluster_SelectionChangeCommitted(cmbCluster, EventArgs.Empty);

				cmbPanel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Panel;
				cmbPanel_SelectionChangeCommitted(cmbPanel, EventArgs.Empty);

				cmbZona.SelectedValue = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Zone == 65535) ? "65535" : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Zone.ToString();
				cmbZona_SelectionChangeCommitted(cmbZona, EventArgs.Empty);

				// Block is chosen by index: a stored 255 selects the first row, and any other
				// value selects "POINT". The stored value itself is then used as the common-line
				// value.
				cmbBlock.SelectedIndex = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Block == 255) ? 0 : 1;
				cmbBlock_SelectionChangeCommitted(cmbBlock, EventArgs.Empty);

				byte tipo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Block;
				byte panel = Convert.ToByte(cmbPanel.SelectedValue);
				byte cluster = Convert.ToByte(cmbCluster.SelectedValue);

				byte loop = 0, n_loop = 0;
				loop = Convert.ToByte(tipo / 2);
				n_loop = Convert.ToByte(tipo % 2);
				cmbCommonLine.SelectedValue = tipo;
				cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);

				// Point is set last because the common-line handler rebinds cmbPoint and would
				// discard an earlier choice.
				cmbPoint.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index].Point;
			}
			catch (Exception) { }

		}

		/// <summary>
		/// Accepts node i of cluster j only when all of these hold: it is present, is not
		/// "REPEATER-HORNET", and is flagged as a panel. In addition, a "PRAESIDIA" or
		/// "PRAESIDIA-ULTRA" must have an enrolled LAN board, and any other model must have
		/// CCOMLocalPrg.Presence equal to 3. Any exception counts as no LAN.
		/// </summary>
		private bool haveLan(int i, int j)
		{
			try
			{
				if (!_Ram_Globale.LanCluster[j].Nodo[i].IsPresente) return false;
				if (_Ram_Globale.LanCluster[j].Nodo[i].MODELLO == "REPEATER-HORNET") return false;
				if (_Ram_Globale.LanCluster[j].Nodo[i].Panel.Flag.IsPanel == 0) return false;
				if ((_Ram_Globale.LanCluster[j].Nodo[i].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[j].Nodo[i].MODELLO == "PRAESIDIA-ULTRA")
					 && _Ram_Globale.LanCluster[j].Nodo[i].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 0) return false;
				if (_Ram_Globale.LanCluster[j].Nodo[i].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[j].Nodo[i].MODELLO != "PRAESIDIA-ULTRA" &&
					 _Ram_Globale.LanCluster[j].Nodo[i].CCCom.CCOMLocalPrg.Presence != 3) return false;

				return true;
			}
			catch (Exception) { return false; }
		}

		/// <summary>
		/// Writes the combos into SnapshotInfo[oldRow]; the parameter hides the field of the same
		/// name. update_icon set to false, as used by CheckAvailability and VisibleChanged, leaves
		/// the list icons alone.
		/// </summary>
		private void SnapsToStruct(int oldRow, bool update_icon = true)
		{
			try
			{
				// The IP is cleared first. Without a chosen LAN row, the entry therefore becomes
				// unassigned and the method returns before the other fields are touched.
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].IP = 4294967295;

				// Index 0 is the unassigned row, so only later rows carry an "i#j" value.
				if (cmbLan.SelectedIndex > 0)
				{
					string[] split = cmbLan.SelectedValue.ToString().Split('#');

					if (split.Length >= 2)
					{
						byte i = Convert.ToByte(split[0]);
						byte j = Convert.ToByte(split[1]);
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].IP = _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.ip;
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Port = _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.web_port;
					}
				}

				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].IP == 4294967295)
				{
					return;
				}



				// TELECAMERA
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Camera = 255;
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Preset = 255;

				if (cmbCamera.SelectedIndex > 0)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Camera = Convert.ToByte(cmbCamera.SelectedValue.ToString());
					if (cmbPreset.SelectedIndex > 0)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Preset = Convert.ToByte(cmbPreset.SelectedValue.ToString());
					}
				}

				// The cluster combo value is copied as it is, so 0 (own cluster) is stored as 0.
				// The repeater version stores MyCluster for that row instead.
				if (cmbCluster.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Cluster = Convert.ToByte(cmbCluster.SelectedValue);


				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Panel = 255;
				if (cmbPanel.SelectedIndex > 0)
				{
					// For other values, the combo value is used as a Nodo index in the cluster
					// found by GetIndiceClusterFromCombo, and that node's Hornet.Address is
					// stored. Values 0 and 255 are stored as they are.
					if (cmbPanel.SelectedValue.ToString() != "255" && cmbPanel.SelectedValue.ToString() != "0")
					{
						int cluster_re = GetIndiceClusterFromCombo(Convert.ToByte(cmbCluster.SelectedValue));

						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Panel = _Ram_Globale.LanCluster[cluster_re].Nodo[Convert.ToByte(cmbPanel.SelectedValue)].Hornet.Address;
					}
					else
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Panel = Convert.ToByte(cmbPanel.SelectedValue);
					}
				}

				// Each remaining field is first set to its none value (65535 for zone, 255
				// otherwise). It is overwritten only when its combo holds a row past the first.
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Zone = 65535;
				if (cmbZona.SelectedValue != null)
					if (cmbZona.SelectedValue.ToString() != "65535")
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Zone = Convert.ToUInt16(cmbZona.SelectedValue);

				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Block = 255;
				if (cmbBlock.SelectedIndex > 0)
				{
					// Block stores the common-line value (module * 2 + loop), not the block
					// combo's "POINT". StructToSnaps relies on this when it picks "POINT" for any
					// stored value other than 255.
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Block = Convert.ToByte(cmbCommonLine.SelectedValue);
				}

				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Point = 255;
				if (cmbPoint.SelectedIndex > 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].Point = Convert.ToByte(cmbPoint.SelectedValue);

				// Shows the unselected filled or empty icon, chosen from the IP just written.
				if (listViewSnap.Items.Count > 0 && update_icon)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[oldRow].IP == 4294967295) listViewSnap.Items[oldRow].ImageIndex = 1;
					else listViewSnap.Items[oldRow].ImageIndex = 0;
				}

			}
			catch (Exception) { }
		}

		/// <summary>
		/// Performs the same replay as StructToSnaps over Repeater[IndexRepeater].SnapshotInfo. The
		/// LAN search differs: it accepts any present node with an enrolled LAN board instead of
		/// going through haveLan. Zone is assigned as its number rather than as a string.
		/// </summary>
		public void StructToSnapsRep(int index)
		{

			// copio
			try
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].IP == 4294967295)
				{
					cmbLan.SelectedValue = "0xFFFFFFFF";
					ClearCombo();
					return;
				}

				for (int i = 0; i < 20; i++)
				{
					for (int j = 0; j < 49; j++)
					{
						if (!_Ram_Globale.LanCluster[i].Nodo[j].IsPresente)
							continue;

						if (_Ram_Globale.LanCluster[i].Nodo[j].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 0)
							continue;

						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].IP ==
							 _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.ip &&
							 _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Port == _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.web_port)
						{

							cmbLan.SelectedValue = i.ToString() + "#" + j.ToString();
							cmbLan_SelectionChangeCommitted(cmbLan, EventArgs.Empty);

							i = 20;
							break;
						}
					}
				}

				cmbCamera.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Camera;
				cmbCamera_SelectionChangeCommitted(cmbCamera, EventArgs.Empty);

				cmbPreset.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Preset;

				cmbCluster.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Cluster;
				if (cmbCluster.SelectedValue == null)
				{
					cmbCluster.SelectedIndex = 0;
				}
				cmbCluster_SelectionChangeCommitted(cmbCluster, EventArgs.Empty);

				cmbPanel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Panel;
				cmbPanel_SelectionChangeCommitted(cmbPanel, EventArgs.Empty);

				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Zone == 65535)
					cmbZona.SelectedValue = "65535";
				else
				{
					cmbZona.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Zone;
				}
				cmbZona_SelectionChangeCommitted(cmbZona, EventArgs.Empty);

				cmbBlock.SelectedIndex = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Block == 255) ? 0 : 1;
				cmbBlock_SelectionChangeCommitted(cmbBlock, EventArgs.Empty);

				byte tipo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Block;
				byte panel = Convert.ToByte(cmbPanel.SelectedValue);
				byte cluster = Convert.ToByte(cmbCluster.SelectedValue);

				byte loop = 0, n_loop = 0;
				loop = Convert.ToByte(tipo / 2);
				n_loop = Convert.ToByte(tipo % 2);
				cmbCommonLine.SelectedValue = tipo;
				cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);

				cmbPoint.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index].Point;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Performs the same write-back as SnapsToStruct into
		/// Repeater[IndexRepeater].SnapshotInfo[oldRow], except for the cluster field.
		/// </summary>
		private void SnapsToStructRep(int oldRow, bool update_icon = true)
		{
			try
			{
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].IP = 4294967295;

				if (cmbLan.SelectedIndex > 0)
				{
					string[] split = cmbLan.SelectedValue.ToString().Split('#');

					if (split.Length >= 2)
					{
						byte i = Convert.ToByte(split[0]);
						byte j = Convert.ToByte(split[1]);
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].IP = _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.ip;
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Port = _Ram_Globale.LanCluster[i].Nodo[j].Lan.LanConfig.web_port;
					}
				}

				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].IP == 4294967295)
				{
					return;
				}



				// TELECAMERA
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Camera = 255;
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Preset = 255;

				if (cmbCamera.SelectedIndex > 0)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Camera = Convert.ToByte(cmbCamera.SelectedValue.ToString());
					if (cmbPreset.SelectedIndex > 0)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Preset = Convert.ToByte(cmbPreset.SelectedValue.ToString());
					}
				}

				// Cluster row 0 stores 255. Row 1 (own cluster) stores
				// LanCluster[_A[0]].NetworkPrg[_A[0]].MyCluster, and later rows store their combo
				// value.
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Cluster = 255;
				if (cmbCluster.SelectedIndex == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Cluster = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[0]].MyCluster;
				if (cmbCluster.SelectedIndex > 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Cluster = Convert.ToByte(cmbCluster.SelectedValue);


				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Panel = 255;
				if (cmbPanel.SelectedIndex > 0)
				{
					if (cmbPanel.SelectedValue.ToString() != "255" && cmbPanel.SelectedValue.ToString() != "0")
					{
						int cluster_re = GetIndiceClusterFromCombo(Convert.ToByte(cmbCluster.SelectedValue));

						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Panel = _Ram_Globale.LanCluster[cluster_re].Nodo[Convert.ToByte(cmbPanel.SelectedValue)].Hornet.Address;
					}
					else
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Panel = Convert.ToByte(cmbPanel.SelectedValue);
					}
				}

				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Zone = 65535;
				if (cmbZona.SelectedValue != null)
					if (cmbZona.SelectedValue.ToString() != "65535")
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Zone = Convert.ToUInt16(cmbZona.SelectedValue);

				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Block = 255;
				if (cmbBlock.SelectedIndex > 0)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Block = Convert.ToByte(cmbCommonLine.SelectedValue);
				}

				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Point = 255;
				if (cmbPoint.SelectedIndex > 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].Point = Convert.ToByte(cmbPoint.SelectedValue);

				if (listViewSnap.Items.Count > 0 && update_icon)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[oldRow].IP == 4294967295) listViewSnap.Items[oldRow].ImageIndex = 1;
					else listViewSnap.Items[oldRow].ImageIndex = 0;
				}

			}
			catch (Exception) { }
		}

		#endregion

		/// <summary>
		/// Saves the loaded entry into whichever array IndexRepeater selects. It does nothing when
		/// oldRow is -1 or AggiornaStruttura is false.
		/// </summary>
		public void FormToStruct()
		{
			if (oldRow < 0) return;
			if (!AggiornaStruttura) return;
			if (IndexRepeater == 0)
				SnapsToStruct(oldRow);
			else
				SnapsToStructRep(oldRow);
		}

		#region eventi listView1
		/// <summary>
		/// ResetIcon runs first so that only the new selection gets a selected icon. The previous
		/// entry is always saved before the next is loaded, and both use the same IndexRepeater
		/// array. finally refreshes row visibility and switches the left panel according to
		/// viewMode.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				ResetIcon();
				CheckReset();

				ListView lw = (ListView)sender;
				viewMode = "_snap";

				// No selected item, for example while the list deselects the old item during a
				// change: save oldRow, forget it and clear the combos.
				if (lw.SelectedItems.Count <= 0)
				{
					if (IndexRepeater == 0)
						SnapsToStruct(oldRow);
					else
						SnapsToStructRep(oldRow);

					oldRow = -1;
					ClearCombo();
					return;
				}

				int index = lw.SelectedIndices[0];
				if (index >= 0)
				{
					viewMode = "_snap_selected";

					// oldRow is updated only after the save, because the save writes to the row
					// that oldRow still names.
					if (oldRow >= 0)
					{
						if (IndexRepeater == 0)
							SnapsToStruct(oldRow);
						else
							SnapsToStructRep(oldRow);
						oldRow = index;
					}
					else
						oldRow = index;

					if (IndexRepeater == 0)
						StructToSnaps(index);
					else
						StructToSnapsRep(index);
				}
			}
			catch (Exception) { }
			finally
			{
				AbilitaDisabilitaTrigger();
				SetModeView();
			}
		}

		private void listView1_MouseUp(object sender, MouseEventArgs e)
		{
			foreach (ListViewItem item in listViewSnap.SelectedItems)
			{
				// Switches selected items to the selected icon variant: filled items (0 or 2)
				// become 2 and all others 3. Focus then moves off the list to the settings panel.
				if (item.ImageIndex == 2 || item.ImageIndex == 0)
					item.ImageIndex = 2;
				else
					item.ImageIndex = 3;
			}
			this.pnlCameraSettings.Focus();
		}
		#endregion

		#region button evento

		/// <summary>
		/// Makes every control in the grandparent visible, this control's parent included, then
		/// hides the parent. The net effect is that the parent's siblings are shown in its place.
		/// </summary>
		private void btnEditMap_Click_1(object sender, EventArgs e)
		{
			foreach (Control c in Parent.Parent.Controls)
			{
				c.Visible = true;
			}
			Parent.Visible = false;
		}

		private void btnCheck_Click(object sender, EventArgs e)
		{
			Button btn = (Button)sender;

			int index = -1;

			// Requires a selected item. label2 then shows the zero-based index in three digits, so
			// index 4 reads "... 004".
			if (listViewSnap.SelectedItems.Count == 0) return;
			else index = listViewSnap.SelectedIndices[0];

			bool res = CheckAvailability(index);
			label2.Text = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 100, true) + " " + index.ToString("000");
			CheckResult(res);
		}
		#endregion

		#region for user

		/// <summary>
		/// Same effect as btnEditMap_Click_1.
		/// </summary>
		private void btnEditMap_Click(object sender, EventArgs e)
		{
			foreach (Control c in Parent.Parent.Controls)
			{
				c.Visible = true;
			}
			Parent.Visible = false;
		}

		/// <summary>
		/// Resets the combos to the unassigned LAN row and gives the current item the selected
		/// empty icon. The stored entry changes only when it is next saved, and the cleared LAN
		/// then makes it unassigned.
		/// </summary>
		private void btnClear_Click(object sender, EventArgs e)
		{
			ClearCombo();
			if (oldRow >= 0) listViewSnap.Items[oldRow].ImageIndex = 3;
		}

		/// <summary>
		/// Derives each settings row's visibility from selected indices, where 0 is the first row
		/// and -1 is no selection. CheckReset runs first, so a stale check result disappears on any
		/// change. Layout is suspended around the changes and always resumed in finally.
		/// </summary>
		public void AbilitaDisabilitaTrigger()
		{
			try
			{
				CheckReset();
				pnlCameraSettings.SuspendLayout();

				bool bLan = false;
				bool bPreset = false;

				bool bCamera = false;
				bool bCluster = false;

				bool bPanel = false;
				bool bZona = false;

				bool bBlock = false;
				bool bCL = false;
				bool bPoint = false;

				if (cmbLan.SelectedIndex > 0)
				{
					bLan = true;
					bPreset = true;
				}
				// The test != 0 also lets -1 through, so the camera test still runs when the LAN
				// combo has no selection at all.
				if (cmbLan.SelectedIndex != 0)
					if (cmbCamera.SelectedIndex > 0)
					{
						bCamera = true;
						bCluster = true;
					}
				if (cmbCamera.SelectedIndex != 0)
					if (cmbCluster.SelectedIndex > 0)
					{
						bPanel = true;
					}
				if (cmbCluster.SelectedIndex != 0)
					if (cmbPanel.SelectedIndex > 0)
					{
						bZona = true;
						bBlock = true;
					}
				// A chosen zone hides block, common line and point. A chosen block (below) hides
				// zone and shows common line and point, so zone and block exclude each other.
				if (cmbPanel.SelectedIndex != 0)
					if (cmbZona.SelectedIndex > 0)
					{
						bBlock = false;
						bCL = false;
						bPoint = false;
					}
				if (cmbBlock.SelectedIndex > 0)
				{
					bZona = false;
					bCL = true;
					bCL = true;
					bPoint = true;
				}

				pnlCamera.Visible = bLan;
				pnlPreset.Visible = bPreset;

				splitter_2.Visible = bCamera;
				pnlCluster.Visible = bCluster;

				pnlPanel.Visible = bPanel;
				pnlZone.Visible = bZona;
				pnlBlock.Visible = bBlock;
				pnlCommonLine.Visible = bCL;
				pnlPoint.Visible = bPoint;
			}
			catch (Exception) { }
			finally
			{
				pnlCameraSettings.ResumeLayout();
				pnlCameraSettings.Refresh();
			}
		}


		/// <summary>
		/// For "POINT", lists up to 8 modules with aggiungendo loops each, valued i * 2 + j; module
		/// 3, loop 2 (i = 2, j = 1) gives 5. Without generic, modules whose board is not enrolled
		/// are skipped and labels are the loops' own. With generic, all 8 modules appear with built
		/// names. Any tipo other than "255" or "POINT" gives an empty table.
		/// </summary>
		public void CaricaCommonLine(ComboBox cb, string tipo, int Panel, int Cluster, bool generic = false)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_valore = new DataColumn("Valore", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_valore);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];

			switch (tipo)
			{
				case "255":
					s = new object[2];
					s[0] = 255;
					s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 127, true);			// ND
					ds.Tables[0].Rows.Add(s);
					break;

				case "POINT":
					// The else belongs to the inner if. A non-"PRAESIDIA" node gets 1 loop per
					// module when bit 2 of this control's own node Panel.Model is set, and 2
					// otherwise; "PRAESIDIA" keeps 2.
					int aggiungendo = 2;
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA")
						if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2))
							aggiungendo = 1;
					else aggiungendo = 2;

					for (int i = 0; i < 8; i++)
					{
						if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled != 1 && !generic)
							continue;
						for (int j = 0; j < aggiungendo; j++)
						{
							s = new object[2];
							s[0] = i * 2 + j;
							var val_ln = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 121, true) + " " + (i + 1).ToString() + " " + StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 126, true) + (j + 1).ToString();
							var val_comm_line = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[i].LoopPrg[j].Label;
							s[1] = generic ? val_ln : val_comm_line;
							ds.Tables[0].Rows.Add(s);
						}
					}
					break;
			}

			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Valore";
		}

		/// <summary>
		/// Produces the same values as CaricaCommonLine in generic mode, but always two loops per
		/// module: 16 rows valued 0 to 15.
		/// </summary>
		public void CaricaCommonLineGeneric(ComboBox cb, string tipo, int Panel, int Cluster)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn c_valore = new DataColumn("Valore", Type.GetType("System.String"));
			DataColumn c_description = new DataColumn("Descrizione", Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(c_valore);
			ds.Tables[0].Columns.Add(c_description);

			object[] s = new object[2];

			switch (tipo)
			{
				case "255":
					s = new object[2];
					s[0] = 255;
					s[1] = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 127, true);			// ND
					ds.Tables[0].Rows.Add(s);
					break;

				case "POINT":
					for (int i = 0; i < 8; i++)
					{
						for (int j = 0; j < 2; j++)
						{
							s = new object[2];
							s[0] = i * 2 + j;
							var val_ln = StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 121, true) + " " + (i + 1).ToString() + " " + StringheFunct.CercaStringa(215, _DatiGlobali.StringheGlobali, 126, true) + (j + 1).ToString();
							s[1] = val_ln;
							ds.Tables[0].Rows.Add(s);
						}
					}
					break;
			}

			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Valore";
		}

		/// <summary>
		/// Turns selected icons back into unselected ones while keeping the filled or empty state:
		/// 0 and 2 become 0, all else becomes 1.
		/// </summary>
		private void ResetIcon()
		{
			foreach (ListViewItem item in listViewSnap.Items)
			{
				if (item.ImageIndex == 2 || item.ImageIndex == 0)
					item.ImageIndex = 0;
				else
					item.ImageIndex = 1;
			}
		}

		/// <summary>
		/// Any other viewMode value leaves both panels as they are.
		/// </summary>
		private void SetModeView()
		{
			switch (viewMode)
			{
				case "_snap":
					pnSnapNoSelected.Visible = true;
					pnlCameraSettings.Visible = false;
					break;
				case "_snap_selected":
					pnlCameraSettings.Visible = true;
					pnSnapNoSelected.Visible = false;
					break;
			}
		}

		/// <summary>
		/// Returns the first assigned entry, in index order, whose filter covers the target, or -1
		/// when none does. Levels are compared in the order cluster, panel, zone, block, point. A
		/// stored 255 at a level, or zone 65535 together with block 255, matches anything below it;
		/// otherwise values must be equal to descend. For example, an entry 2 with cluster 255
		/// matches every target, so every later entry's check returns 2.
		/// </summary>
		private int GetSnapFromPar(byte cluster, byte panel, ushort zone, byte block, byte point)
		{
			if (IndexRepeater == 0)
			{
				for (int i = 0; i < 1000; i++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].IP == 4294967295)
						continue;

					// Entries are scanned from 0 upward, so a broader filter at a lower index wins
					// over a narrower one later.
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Cluster == 255)
						return i;
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Cluster == cluster)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Panel == 255)
							return i;

						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Panel == panel)
						{
							// Zone is compared with 65535, the "no zone" value used elsewhere.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Zone == 65535 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Block == 255)
								return i;

							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Zone == zone)
							{
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Block == 255)
									return i;

								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Block == block)
								{
									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Block == 255)
										return i;

									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Point == 255)
										return i;

									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[i].Point == point)
										return i;
								}
							}
						}
					}
				}
			}
			else
			{
				for (int i = 0; i < 1000; i++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].IP == 4294967295)
						continue;

					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Cluster == 255)
						return i;
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Cluster == cluster)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Panel == 255)
							return i;

						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Panel == panel)
						{
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Zone == 65535 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Block == 255)
								return i;

							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Zone == zone)
							{
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Block == 255)
									return i;

								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Block == block)
								{
									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Block == 255)
										return i;

									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Point == 255)
										return i;

									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[i].Point == point)
										return i;
								}
							}
						}
					}
				}
			}

			return -1;
		}

		/// <summary>
		/// On success, hides both labels and uses the OK colour and image. On failure, shows label1
		/// and label2 with the secondary colour and the error image.
		/// </summary>
		private void CheckResult(bool res)
		{
			label1.Visible = !res;
			label2.Visible = !res;
			btnCheck.BackColor = (res) ? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_btn_color_secondary;
			btnCheck.BackgroundImage = (res) ? Resources.button_check_2_OK : Resources.button_check_2_ERR;
		}
		/// <summary>
		/// Returns the check button and its labels to the neutral state. AbilitaDisabilitaTrigger
		/// and the list selection call it, so a result does not survive a combo or selection
		/// change.
		/// </summary>
		private void CheckReset()
		{
			label1.Visible = false;
			label2.Visible = false;
			btnCheck.BackColor = AnchiseGraphics.praesidia_color_secondary;
			btnCheck.BackgroundImage = Resources.button_check_2;
		}

		/// <summary>
		/// Saves the on-screen combos into entry index without touching icons, so the test uses
		/// what is shown. It then passes that entry's own fields to GetSnapFromPar. True means no
		/// lower-index assigned entry already covers the same target. An unassigned entry always
		/// gives false, because the search skips it.
		/// </summary>
		private bool CheckAvailability(int index)
		{
			if (IndexRepeater == 0)
				SnapsToStruct(index, false);
			else
				SnapsToStructRep(index, false);

			AnchiseGeneral.T_SnapshotInfo snap;
			if (IndexRepeater == 0) snap = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo[index];
			else snap = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[IndexRepeater].SnapshotInfo[index];

			bool operazioneOK = false;
			operazioneOK = (index == GetSnapFromPar(snap.Cluster, snap.Panel, snap.Zone, snap.Block, snap.Point));

			return operazioneOK;
		}

		/// <summary>
		/// Puts LAN on its unassigned row and clears every other selection. It then calls the LAN
		/// handler by hand so that camera, preset and row visibility follow, since index changes in
		/// code raise no SelectionChangeCommitted. cmbLan must already be filled, which Load does
		/// before the first call.
		/// </summary>
		public void ClearCombo()
		{
			cmbLan.SelectedIndex = 0;
			cmbCamera.SelectedIndex = -1;
			cmbPreset.SelectedIndex = -1;
			cmbPanel.SelectedIndex = -1;
			cmbCluster.SelectedIndex = -1;
			cmbZona.SelectedIndex = -1;
			cmbBlock.SelectedIndex = -1;
			cmbCommonLine.SelectedIndex = -1;
			cmbPoint.SelectedIndex = -1;
			cmbLan_SelectionChangeCommitted(cmbLan, EventArgs.Empty);
		}

		/// <summary>
		/// Maps a cluster combo value to a LanCluster index. 255 gives 255. When cmbCluster's
		/// current value is "0", the result is _A[0] whatever the argument. Otherwise it is the
		/// first present cluster whose NetworkPrg[i].MyCluster equals the value, or 0 if none does.
		/// </summary>
		public int GetIndiceClusterFromCombo(byte cluster)
		{
			byte indice = 0;
			if (cluster != 255)
			{
				if (cmbCluster.SelectedValue.ToString() != "0")
				{
					for (byte i = 0; i < 20; i++)
					{
						if (!_Ram_Globale.LanCluster[i].IsPresente)
							continue;

						if (cluster == _Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster)
						{
							indice = i;
							break;
						}
					}
				}
				else
				{
					indice = Convert.ToByte(_A[0]);
				}
			}
			else
			{
				indice = 255;
			}
			return indice;
		}

		/// <summary>
		/// Returns the slot of the first present panel node whose Hornet.Address equals panel. When
		/// nothing matches, it returns 0, the same result as slot 0.
		/// </summary>
		public int GetIndicePanelFromCombo(int cluster, int panel)
		{
			for (int i = 0; i < 49; i++)
			{
				if (!_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
					continue;

				if (_Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Flag.IsPanel == 0)
					continue;

				if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address == panel)
					return i;
			}
			return 0;
		}
		#endregion


		#region global
		/// <summary>
		/// Saves the loaded entry before the handle goes away and before the base call.
		/// FormToStruct checks AggiornaStruttura again, so this outer test only skips the call.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (AggiornaStruttura)
			{
				FormToStruct();
			}

			base.OnHandleDestroyed(e);
		}

		/// <summary>
		/// Runs the same save path as handle destruction by calling OnHandleDestroyed directly,
		/// which also runs the base method.
		/// </summary>
		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			OnHandleDestroyed(new EventArgs());
		}
		#endregion

		/// <summary>
		/// Runs on every show and hide, but only for "_max_panel" and "_compact_panel". It saves
		/// the loaded entry from the node array without updating icons, forgets it, rebuilds the
		/// list and reloads entry 0. The combos and icons then match the structure as it now
		/// stands.
		/// </summary>
		private void ucSnap_VisibleChanged(object sender, EventArgs e)
		{
			string model = AnchiseFunction.getGeneralModel(_Ram_Globale, _A[0], _A[1], IndexRepeater);
			if (model == "_max_panel" || model == "_compact_panel")
			{
				if (AggiornaStruttura)
				{
					if (oldRow >= 0)
					{
						if (IndexRepeater == 0)
							SnapsToStruct(oldRow, false);
					}
				}
				oldRow = -1;

				ResetIcon();
				RiempiListSnap(listViewSnap);
				StructToSnaps(0);

				// viewMode is not changed here, so the left panel keeps the view it last had.
				SetModeView();
			}
		}
	}
}
