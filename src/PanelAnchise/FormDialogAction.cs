/*
 * Edits one entry of a node's action list inside the shared _Ram_Globale structure. The user picks
 * a target cluster and panel, an action kind (What) and, depending on that kind, a block, common
 * line, point, How, For and event code. On load the cluster and What lists are filled and
 * StructToForm copies the stored slot into the combos. The SelectionChangeCommitted handlers then
 * cascade, each refilling the combos below it from node data; StructToForm calls them itself
 * because setting SelectedValue in code raises none of them. Every list is a two-column string
 * DataTable, so values compare as strings. Avanti runs FormToStruct, which packs the combos back
 * into the same slot.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using InimOnvifCTRL_2010;
using Microsoft.Win32;
using System.Data;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Xml.XPath;
using Ionic.Zip;
using PanelAnchise;
using System.Windows;
using NAudio.Wave;
using NAudio.CoreAudioApi.Interfaces;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Media;

namespace PanelAnchise
{
	public partial class FormDialogAction : Form
	{
		#region "Member"
		/// <summary>
		/// The shared configuration that every list is filled from and that FormToStruct writes
		/// into. All reads and writes of the edited action go through
		/// LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[slot]. The
		/// other LanCluster and Nodo entries are only read, to build the target lists.
		/// </summary>
		public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
		/// <summary>
		/// Element 0 is used as the LanCluster index and element 1 as the Nodo index of the node
		/// whose action list is edited. Every handler also falls back to them when the cluster or
		/// panel combo holds 0.
		/// </summary>
		public int[] _A;
		#endregion

		#region "vars"

		private string msg = "";
		/// <summary>
		/// Supplies StringheGlobali, the table that every StringheFunct.CercaStringa call reads
		/// label text from. The constructor replaces this default instance with the caller's before
		/// any text is looked up.
		/// </summary>
		public globaldatatype _DatiGlobali = new globaldatatype();
		public int StatoCurrent = 0;

		/// <summary>
		/// Picks which ActionOfAction entry of the node is edited. It must be set before
		/// FindFreeActionIndex runs, because that method scans this entry.
		/// </summary>
		public int IndexRepeater = 0;
		/// <summary>
		/// The Action[] slot, 0 to 99, that Load reads through StructToForm and that Avanti writes
		/// through FormToStruct.
		/// </summary>
		public int IndexAction = 0;

		/// <summary>
		/// When true, riempiComboWhat appends What value 16 to the list. The constructor's default
		/// for this flag is true.
		/// </summary>
		public bool _ModalitaIAS = false;
		#endregion

		#region "Init"
		/// <summary>
		/// The order matters here. The fields must be stored before FindFreeActionIndex runs,
		/// because it reads _Ram_Globale, _A and IndexRepeater. An _IndexAction outside 0 to 99,
		/// including the default -1, is replaced by the first free slot, so the dialog then opens
		/// an empty action. For example, with slots 0 to 2 in use and slot 3 free, -1 becomes 3.
		/// </summary>
		public FormDialogAction(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, globaldatatype DatiGlobali, int _IndexRepeater, int _IndexAction=-1, bool ModalitaIAS=true)
		{
			InitializeComponent();
			_A = A;
			_Ram_Globale = Ram_Globale;
			_DatiGlobali = DatiGlobali;
			_ModalitaIAS = ModalitaIAS;
			this.IndexRepeater = _IndexRepeater;
			this.IndexAction = _IndexAction >= 0 && _IndexAction < 100 ? _IndexAction : this.FindFreeActionIndex();
			// Runs after InitializeComponent because it writes the Text of controls created there,
			// replacing the designer texts that begin with an underscore.
			ImpostaLingua();
			// Only colors and button style are applied here. The lists themselves are filled in
			// the Load handler, once the form exists.
			ImpostaGrafica();
		}


		/// <summary>
		/// Sets each label and the Avanti button text from StringheGlobali by section and key.
		/// lblActionSilence and lblFor are given other texts later by the What and option handlers,
		/// so for those two labels the texts set here are only a starting value.
		/// </summary>
		private void ImpostaLingua()
		{
			this.lblLabel.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 101, true);
			this.lblCluster.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 102, true);
			this.lblPanel.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 103, true);
			this.lblWhat.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 104, true);
			this.lblActionSilence.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 110, true);
			this.lblBlock.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 150, true);
			this.lblLoop.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 151, true);
			this.lblPuntoStart.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 152, true);
			this.lblHow.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 153, true);
			this.lblFor.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 154, true);
			this.lblEventCode.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 155, true);
			this.btnAvanti.Text = StringheFunct.CercaStringa(100, this._DatiGlobali.StringheGlobali, 154, true);

		}


		/// <summary>
		/// Returns the first of the 100 slots whose What is 0xFF, the same test RiempiAzione uses
		/// to call a slot free. When every slot is in use it returns 0, so the dialog then opens
		/// slot 0 and saving writes over it.
		/// </summary>
		private int FindFreeActionIndex()
		{
			for (int i = 0; i < 100; i++)
			{
				// The scan reads the action list of the edited node (_A) and repeater, so those
				// fields must already be set.
				if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[i].ActionElement.What == 0xFF)
				{
					return i;
				}
			}

			return 0;
		}
		#endregion

		#region "Function"


		/// <summary>
		/// Fills the cluster combo. Row 0, with value 0, is the fixed first choice, and every
		/// handler maps it back to _A[0]. Then one row is added per present LanCluster entry. A
		/// row's value is the MyCluster field of the NetworkPrg entry chosen as gateway for that
		/// network, not its table index, so indiceClusterFromCombo must turn a selection back into
		/// an index. A label is the network Label plus its 1-based position; for example, index 2
		/// shows "Lab (3)".
		/// </summary>
		public void RiempiComboCluster(ref ComboBox cb)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			obj = new object[2];			
			obj[0] = 0;
			obj[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 141, true);
			ds.Tables[0].Rows.Add(obj);

			// -1 marks a network for which no gateway node has been chosen yet. The fallback below
			// and the second pass both test for it.
			int[] indexHornetCluster = new int[20];
			for (int i = 0; i < 20; i++) indexHornetCluster[i] = -1;
			  
			for (int i = 0; i < 20; i++)
			{
				int NumNodo = 0;
				if (_Ram_Globale.LanCluster[i].IsPresente)
				{
					// Scans the 49 node slots. NumNodo counts the present ones, and each present
					// node with HornetGateway 1 overwrites the index, so the highest such node
					// index is kept.
					for (int i3 = 0; i3 < 49; i3++)
					{
						if (_Ram_Globale.LanCluster[i].Nodo[i3].IsPresente)
						{
							NumNodo++;
							if (_Ram_Globale.LanCluster[i].NetworkPrg[i3].HornetGateway == 1)
							{
								indexHornetCluster[i] = i3;
							}
						}
					}
				}
				//se non ce nessun hornet e il cluster è presente ed è solo un nodo si prende il nodo 1
				if (indexHornetCluster[i] == -1 && NumNodo == 1) indexHornetCluster[i] = 1;
			}

			// The second pass builds the rows. A present network whose index is still -1 stops the
			// fill with a warning: this happens when no node is a gateway and the count of present
			// nodes is not exactly one. The method then returns before binding, so the combo keeps
			// whatever data source it had before.
			for (int p = 0; p < 20; p++)
			{
				if (_Ram_Globale.LanCluster[p].IsPresente)
				{
					if (indexHornetCluster[p] >= 0)
					{
						obj = new object[2];						
						// The value column is typed String, so the MyCluster number is stored and
						// later compared as its decimal text.
						obj[0] = _Ram_Globale.LanCluster[p].NetworkPrg[indexHornetCluster[p]].MyCluster;
						obj[1] = _Ram_Globale.LanCluster[p].Label + " (" + Convert.ToString(p + 1) + ")";
						ds.Tables[0].Rows.Add(obj);
					}
					else
					{
						System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 142, true), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}

				}
			}
			// SelectedIndex -1 leaves no network chosen, so SelectedValue stays null until the
			// user or StructToForm picks a row. While it is null, indiceClusterFromCombo returns
			// _A[0].
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
			cb.SelectedIndex = -1;
		}




		/// <summary>
		/// Lists the present nodes of one LanCluster entry; cluster is a table index, not a combo
		/// value. The leading value-0 row, which the handlers treat as the edited panel itself, is
		/// added only when cluster equals _A[0]. Each node row's value is its Hornet.Address, and
		/// its label is the panel label with the address in brackets.
		/// </summary>
		public void RiempiComboPanel(ref ComboBox cb, byte cluster)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			if (cluster == Convert.ToByte(_A[0]))
			{
				obj = new object[2];
				obj[0] = 0;
				obj[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 157, true);
				ds.Tables[0].Rows.Add(obj);
			}

			for (int i = 0; i < 49; i++)
			{
				if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
				{
					// Both branches store the address as the value. A node whose address is 0
					// therefore shares value 0 with the leading row, and choosing it behaves like
					// choosing the edited panel.
					if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
					{
						obj = new object[2];						
						obj[0] = _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address;
						obj[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
						ds.Tables[0].Rows.Add(obj);
					}
					else
					{
						obj = new object[2];						
						obj[0] = 0;
						obj[1] = _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")";
						ds.Tables[0].Rows.Add(obj);
					}
				}
			}
			// As with clusters, no panel is preselected. StructToForm selects the stored Panel
			// value after this fill.
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
			cb.SelectedIndex = -1;
		}

		/// <summary>
		/// Fills the option combo used by What 1, 10, 11, 14 and 15; the What argument is the What
		/// combo value as a string. What 1 and 10 give three options with values 0 to 2, and 11
		/// gives two. What 15 gives 100 numbered targets with values 0 to 99 and labels numbered 1
		/// to 100. Any other What leaves the table empty.
		/// </summary>
		public void riempiActionSilence(ref ComboBox cmb, string What, byte Cluster, byte Panel)
		{

			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			if (What == "1") //ACTION SILENCE
			{
				obj = new object[2];
				obj[0] = "0";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 143, true);
				ds.Tables[0].Rows.Add(obj);

				obj = new object[2];				
				obj[0] = "1";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 144, true);
				ds.Tables[0].Rows.Add(obj);

				obj = new object[2];
				obj[0] = "2";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true);
				ds.Tables[0].Rows.Add(obj);

			}
			else if (What == "10") //ACTION TEST
			{
				obj = new object[2];
				obj[0] = "0";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 146, true);
				ds.Tables[0].Rows.Add(obj);

				obj = new object[2];
				obj[0] = "1";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 147, true);
				ds.Tables[0].Rows.Add(obj);

				obj = new object[2];
				obj[0] = "2";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 145, true);
				ds.Tables[0].Rows.Add(obj);
			}
			else if (What == "11") //ACTION GUARDED
			{
				obj = new object[2];
				obj[0] = "0";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 148, true);
				ds.Tables[0].Rows.Add(obj);

				obj = new object[2];
				obj[0] = "1";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 149, true);
				ds.Tables[0].Rows.Add(obj);
			}
			else if (What == "14") //ACTION PHONE-CALL -- DIALER COMPACT
			{
				// For What 14 the list depends on the target. With a real cluster and panel, the
				// two full models get 100 numbered entries, and any other model gets the 32 NumTel
				// labels of its DialerCompact. That row number is later used as the NumTel index
				// btel. With cluster or panel 255 there is no node to read, so the numbered list
				// of 100 is used.
				if (Cluster!=255 && Panel!=255)  
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
					{
						for (int i = 0; i < 100; i++)
						{
							obj = new object[2];
							obj[0] = i;
							obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (i + 1).ToString();
							ds.Tables[0].Rows.Add(obj);								
						}

					}
					else //DIALER COMPACT
					{
						for (int i = 0; i < 32; i++)
						{
							obj = new object[2];
							obj[0] = i;
							obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[i].Label;
							ds.Tables[0].Rows.Add(obj);
						}						
					}
				}
				else
				{
					for (int i = 0; i < 100; i++)
					{
						obj = new object[2];
						obj[0] = i;
						obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (i + 1).ToString();
						ds.Tables[0].Rows.Add(obj);
					}
					
				}

			}

			else if (What == "15") //ACTION LOG SEND MESSAGE
			{
				for (int i = 0; i < 100; i++)
				{
						obj = new object[2];
						obj[0] = i;
						obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + (i + 1).ToString();
						ds.Tables[0].Rows.Add(obj);
				}
				
			}

			cmb.DataSource = ds.Tables[0];
			cmb.DisplayMember = "Descrizione";
			cmb.ValueMember = "Valore";
		}




		//zona
		public void RiempiComboZona(ref ComboBox cb, byte Cluster, byte Panel)
		{
			// Adds one row per zone, values 0 to 999, labels as stored, so unnamed zones show an
			// empty line. CaricaCommonLine uses it for every model except the micro one, which
			// lists zones from its terminals.
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			for (int i = 0; i < 1000; i++)
			{
				obj = new object[2];
				obj[0] = i;
				obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[i].Label;
				ds.Tables[0].Rows.Add(obj);
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}
		//gruppo
		public void RiempiComboGruppo(ref ComboBox cb, byte Cluster, byte Panel)
		{
			// Uses the same 1000-row layout as zones, but an empty label falls back to the 1-based
			// number; for example, group index 4 shows "5". Group values 0 to 239 and 240 upward
			// lead to different How keys in cmbCommonLine_SelectionChangeCommitted.
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			for (int i = 0; i < 1000; i++)
			{
				obj = new object[2];
				obj[0] = i;

				if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[i].Label != "") obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Gruppi[i].Label; else obj[1] = (i + 1).ToString();

				ds.Tables[0].Rows.Add(obj);
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		//timer
		public void RiempiComboTimer(ref ComboBox cb, byte Cluster, byte Panel)
		{
			// Lists the 32 timers, values 0 to 31. SetIndexBlock later narrows the value with
			// Convert.ToByte, which this range fits.
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			for (int i = 0; i < 32; i++)
			{
				obj = new object[2];
				obj[0] = i;
				obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Timers[i].Label;
				ds.Tables[0].Rows.Add(obj);
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}
		// equation
		public void RiempiComboEquation(ref ComboBox cb, byte Cluster, byte Panel)
		{
			// Lists the 256 equations, values 0 to 255, which is exactly the range of the
			// Convert.ToByte used for equations in SetIndexBlock and SelectCommnLineBlock.
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			for (int i = 0; i < 256; i++)
			{
				obj = new object[2];
				obj[0] = i;
				obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Equation[i].Label;
				ds.Tables[0].Rows.Add(obj);
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Builds the What list for a LanCluster index and node. Value 255 comes first; it is the
		/// What of an empty slot, and choosing it hides the detail controls. Values 0 to 10, 12 and
		/// 13 follow for every model. The two full models then get 14 and 15, while any other model
		/// gets only 14 with a third text. That is why StructToForm shows a stored 15 as 14 on
		/// those models.
		/// </summary>
		public void riempiComboWhat(ref ComboBox cmb, byte Cluster, byte Panel)
		{

			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);

			object[] obj = new object[2];
			obj = new object[2];
			obj[0] = "255";
			obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
			ds.Tables[0].Rows.Add(obj);
			obj = new object[2];
			obj[0] = "0";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 101, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "1";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 102, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "2";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 103, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "3";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 104, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "4";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 105, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "5";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 106, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "6";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 107, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "7";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 108, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "8";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 109, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "9";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 110, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "10";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 111, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "12";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 113, true);
			ds.Tables[0].Rows.Add(obj);

			obj = new object[2];
			obj[0] = "13";
			obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 114, true);
			ds.Tables[0].Rows.Add(obj);


			if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
			{
				obj = new object[2];
				obj[0] = "14";
				obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 115, true);
				ds.Tables[0].Rows.Add(obj);

				obj = new object[2];
				obj[0] = "15";
				obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 116, true);
				ds.Tables[0].Rows.Add(obj);

			}
			else
			{
				obj = new object[2];
				obj[0] = "14";
				obj[1] = StringheFunct.CercaStringa(205, _DatiGlobali.StringheGlobali, 117, true);
				ds.Tables[0].Rows.Add(obj);
			}

			// Value 16 depends only on the IAS flag given to the constructor, not on the node
			// model.
			if (this._ModalitaIAS)
			{
				obj = new object[2];
				obj[0] = "16";
				obj[1] = StringheFunct.CercaStringa(509, _DatiGlobali.StringheGlobali, 122, true);
				ds.Tables[0].Rows.Add(obj);
			}


				cmb.DataSource = ds.Tables[0];
			cmb.DisplayMember = "Descrizione";
			cmb.ValueMember = "Valore";


		}



		/// <summary>
		/// Refills the common-line combo for a block type (tipo is a cmbBlock value such as "GROUP"
		/// or "POINT"). It first clears cb, and disables and clears cmbPuntoStart, so a stale point
		/// list does not survive a block change. Only the POINT branch re-enables the point combo
		/// here; SelectCommnLineBlock fills it later. Row values are the numbers SetIndexBlock
		/// turns into Where.Block and Where.Idx, so each block's value layout must stay in step
		/// with that method.
		/// </summary>
		public void CaricaCommonLine(ref ComboBox cb, string tipo, byte Cluster, byte Panel)
		{
			cb.DataSource = null;
			cmbPuntoStart.Enabled = false;
			cmbPuntoStart.DataSource = null;

			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn Valore = new DataColumn("Valore", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(Valore);
			ds.Tables[0].Columns.Add(Descrizione);			
			object[] obj = new object[2];
			obj = new object[2];
			// The placeholder row has a value that is not a number. FormToStruct's Int32.TryParse
			// skips it, leaving the block value at 0.
			obj[0] = "<seleziona>";
			obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
			ds.Tables[0].Rows.Add(obj);
			int i = 0;

			// GROUP, TIMER, EQUATION and the non-micro ZONE case bind a table of their own, so the
			// placeholder row built above is dropped for them. LED, 16IO on other models, and any
			// unknown type such as DIALER bind nothing. For those the combo stays empty after the
			// DataSource = null at the top.
			switch (tipo)
			{
				case "GROUP":
					RiempiComboGruppo(ref cb, Cluster, Panel);
					break;
				case "ZONE":
					// The micro model has 71 terminals: 0 to 10 on the board, then four runs of 15
					// (11 to 25, 26 to 40, 41 to 55, 56 to 70). Each run is visible only when the
					// matching ExpansionPrgs entry is not NONE. Of the visible terminals, only
					// those typed PL_T_ZONE become rows, with value x and the terminal label plus
					// x+1; for example, terminal 12 shows "Lab 13".
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
					{
						for (byte x = 0; x < 71; x++)
						{
							bool vis = false;
							if (x >= 11 && x <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != (int)AnchiseGeneral.ExpansionType.NONE)
							{
								vis = true;
							}
							else if (x >= 26 && x <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != (int)AnchiseGeneral.ExpansionType.NONE)
							{
								vis = true;
							}
							else if (x >= 41 && x <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != (int)AnchiseGeneral.ExpansionType.NONE)
							{
								vis = true;
							}
							else if (x >= 56 && x <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != (int)AnchiseGeneral.ExpansionType.NONE)
							{
								vis = true;
							}
							else if (x < 11)
							{
								vis = true;
							}

							if (vis)
							{
								if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalCfg.type[x] == (byte)Tipologia_Terminali.PL_T_ZONE) //se e di tipo zona
								{
									obj = new object[2];									
									obj[0] = x;
									obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[x].CommonLinePrg.Label + " " + (x + 1).ToString();
									ds.Tables[0].Rows.Add(obj);									
								}
							}
						}
						cb.DataSource = ds.Tables[0];
						cb.DisplayMember = "Descrizione";
						cb.ValueMember = "Valore";
					}
					else
					{
						RiempiComboZona(ref cb, Cluster, Panel);
					}
					break;
				case "TIMER":
					RiempiComboTimer(ref cb, Cluster, Panel);
					break;
				case "EQUATION":
					RiempiComboEquation(ref cb, Cluster, Panel);
					break;

				case "POINT":
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
					{
						// On the full models, each enrolled loop module c adds two rows, one per
						// loop, with value c*2 + loop; for example, module 3 loop 1 is value 7.
						// SelectCommnLineBlock and SetCommnLineBlock split this value again with
						// /2 and %2.
						cmbPuntoStart.Enabled = true;
						i = AnchiseFunction.BLOCK_LOOP_BASE;
						for (int c = 0; c < 8; c++)
						{
							if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[c].BoardCfg.BoardCfg_Flags.Enrolled == 1)
							{
								for (int x = 0; x < 2; x++)
								{
									obj = new object[2];									
									obj[0] = (c * 2) + x;
									obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[c].LoopPrg[x].Label;
									ds.Tables[0].Rows.Add(obj);									
								}

							}

						}
					}
					else
					{
						// Other models list only LoopModulePrg[0]. They get two loops with values
						// 0 and 1, or a single loop when bit 2 of Panel.Model is set, as
						// AnchiseFunction.IsBitSet tests it.
						cmbPuntoStart.Enabled = true;
						i = AnchiseFunction.BLOCK_LOOP_BASE;
						int j = 0;
						int l = 2;
						if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model, 2)) l = 1;
						for (int x = 0; x < l; x++)
						{

							obj = new object[2];							
							obj[0] = (j * 2) + x;
							obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[j].LoopPrg[x].Label;
							ds.Tables[0].Rows.Add(obj);
						}

					}
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				case "NAC":
					// NAC values are BLOCK_NAC_MODULE_BASE plus the module number.
					// SelectCommnLineBlock and SetIndexBlock subtract the base again to address
					// the module's outputs. Models other than the full ones get a single row at
					// the base value.
					i = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
					{
						for (int x = 0; x < 16; x++)
						{
                            // Only enrolled modules are listed, so module numbers can have gaps.
                            // Each row carries the module number itself, not its row position; the
                            // PSU, RELE, 16IO and EXT cases below work the same way.
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                obj = new object[2];
                                obj[0] = x + i;
                                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + " " + (x + 1).ToString();
                                ds.Tables[0].Rows.Add(obj);
                            }
                        }
                    }
					else
					{
						int x = 0;
						obj = new object[2];
						obj[0] = x + i;
						obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
						ds.Tables[0].Rows.Add(obj);

					}
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				case "PSU":
					// Up to four enrolled PSU modules are listed; for example, module 2 has value
					// BLOCK_PSU_MODULE_BASE + 2.
					i = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
					for (int x = 0; x < 4; x++)
					{
						if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
						{
							obj = new object[2];							
							obj[0] = x + i;
							obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + " " + (x + 1).ToString();
							ds.Tables[0].Rows.Add(obj);
						}
					}
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				case "RELE":
					// Looks at 16 relay modules and lists only the enrolled ones. The full models
					// label them by number, while every other model shows the same fixed text on
					// each row.
					i = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
					for (int x = 0; x < 16; x++)
					{
						if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
						{
							obj = new object[2];							
							obj[0] = x + i;
							if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
								obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + " " + (x + 1).ToString();
							else
								obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true);


							ds.Tables[0].Rows.Add(obj);
						}
					}
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				case "LED":
					break;

				// This case reads BessPrg from the edited node (_A), not from the Cluster and
				// Panel arguments. It lists the present entries among 50, with value BLOCK_BESS +
				// x. The point combo then picks a sub-index 0 to 2, and SetIndexBlock packs both
				// into Where.Idx as x*20 + point.
				case "BESS":
					i = AnchiseFunction.BLOCK_BESS;
					for (int x = 0; x < 50; x++)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[x].IsPresent == 1)
						{
							obj = new object[2];
							obj[0] = x + i;
							obj[1] = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true) + " " + (x + 1).ToString();
							ds.Tables[0].Rows.Add(obj);
						}
					}
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				// Only the full models get rows here. On other models the case binds nothing, so
				// cb stays empty.
				case "16IO":
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
					{
						i = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
						for (int x = 0; x < 4; x++)
						{
							if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
							{
								obj = new object[2];								
								obj[0] = x + i;
								obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true) + " " + (x + 1).ToString();
								ds.Tables[0].Rows.Add(obj);
							}
						}
						cb.DataSource = ds.Tables[0];
						cb.DisplayMember = "Descrizione";
						cb.ValueMember = "Valore";
					}
					break;

				case "EXT":
					// Full models list the enrolled extinguishing modules among 24. Other models
					// get one row at the base value only when bit 1 of Panel.Model is set. The
					// base value is then preselected, which picks module 0's row when that row
					// exists.
					i = AnchiseFunction.BLOCK_Extinguish_MODULE_BASE;
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
					{
						for (int x = 0; x < 24; x++)
						{
							if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
							{
								obj = new object[2];
								obj[0] = x + i;								
								obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (x + 1).ToString();
								ds.Tables[0].Rows.Add(obj);
							}
						}
					}
					else
					{
						if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model, 1 /*HARDWARE_FEATURES_DIMMERABLE*/)) //se ha l'uscita dimmerabile
						{
							obj = new object[2];
							obj[0] = i;
							obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true) + " " + (1).ToString();
							ds.Tables[0].Rows.Add(obj);
						}
					}

					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					cb.SelectedValue = Convert.ToString(i);
					break;

				// Uses the same visibility rule as the micro ZONE case. AnchiseFunction.IsLine
				// decides which terminals are lines and supplies indice. The row value is
				// BLOCK_L_TERM + indice, while the label still shows the terminal number x+1.
				// SetIndexBlock recovers indice by subtracting BLOCK_L_TERM.
				case "LINE":
					i = AnchiseFunction.BLOCK_L_TERM;
					for (int x = 0; x < 71; x++)
					{
						bool vis = false;
						if (x >= 11 && x <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 26 && x <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 41 && x <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 56 && x <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x < 11)
						{
							vis = true;
						}

						if (vis)
						{
							int indice = -1;
							if (AnchiseFunction.IsLine((byte)x, ref indice))
							{
								obj = new object[2];								
								obj[0] = indice + i;
								obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[x].CommonLinePrg.Label + " " + (x + 1).ToString();
								ds.Tables[0].Rows.Add(obj);
							}
						}
					}
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				// Works like LINE, but the test is IsTerminal and the base is BLOCK_T_TERM; the
				// stored index is again the indice returned by the test.
				case "TERMINALI":
					i = AnchiseFunction.BLOCK_T_TERM;
					for (int x = 0; x < 71; x++)
					{
						bool vis = false;
						if (x >= 11 && x <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 26 && x <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 41 && x <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 56 && x <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x < 11)
						{
							vis = true;
						}

						if (vis)
						{
							int indice = -1;
							if (AnchiseFunction.IsTerminal((byte)x, ref indice))
							{
								obj = new object[2];								
								obj[0] = indice + i;
								obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[x].CommonLinePrg.Label + " " + (x + 1).ToString();
								ds.Tables[0].Rows.Add(obj);
							}
						}
					}
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				// Works like LINE, but uses IsIO with the NAC module base. An IO terminal is
				// therefore stored in the NAC range, and SetCommnLineBlock maps that range back to
				// block "IO" for the micro model.
				case "IO":
					i = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
					for (int x = 0; x < 71; x++)
					{
						bool vis = false;
						if (x >= 11 && x <= 25 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[0].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 26 && x <= 40 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[1].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 41 && x <= 55 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[2].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x >= 56 && x <= 70 && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].ExpansionPrgs[3].Type != (int)AnchiseGeneral.ExpansionType.NONE)
						{
							vis = true;
						}
						else if (x < 11)
						{
							vis = true;
						}
                        if (vis)
                        {
                            int indice = -1;
                            if (AnchiseFunction.IsIO((byte)x, ref indice))
                            {
                                obj = new object[2];
                                obj[0] = indice + i;
                                obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[x].CommonLinePrg.Label + " " + (x + 1).ToString();
                                ds.Tables[0].Rows.Add(obj);
                            }
                        }
                    }
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;

				// A single row for the board relay, with value BLOCK_RELE_MODULE_BASE.
				// SetIndexBlock turns it into Block equal to that base and Idx 0.
				case "RELE-M":
					i = AnchiseFunction.BLOCK_RELE_MODULE_BASE;

					obj = new object[2];
					obj[0] = i;					
					obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelePrg.CommonLinePrg.Label;
					ds.Tables[0].Rows.Add(obj);
					cb.DataSource = ds.Tables[0];
					cb.DisplayMember = "Descrizione";
					cb.ValueMember = "Valore";
					break;
				default:
					break;
			}

		}
		#endregion

		#region "Events"

		#region "Panel"

		/// <summary>
		/// Runs when the user picks a block type. It resolves the target panel and cluster from
		/// their combos, turns the cluster combo value into a LanCluster index, and reloads the
		/// common-line list. It then adjusts How, For and the point list for the current What. This
		/// handler reads the What combo as it is, so What must be chosen first.
		/// </summary>
		private void cmbBlock_SelectionChangeCommitted(object sender, EventArgs e)
		{
			byte Panel = 0;
			// The panel and cluster combos hold string values: 0 picks the edited node's own, 255
			// is passed through, and anything else is parsed as a byte.
			if (cmbPanel.SelectedValue.ToString() == "0")
			{
				Panel = 0;
			}
			else if (cmbPanel.SelectedValue.ToString() == "255")
			{
				Panel = 255;
			}
			else
			{
				if(cmbPanel.SelectedValue!=null)
					Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
			}

			byte Cluster = 0;
			if (cmbCluster.SelectedValue.ToString() == "0")
			{
				Cluster = 0;
			}
			else if (cmbCluster.SelectedValue.ToString() == "255")
			{
				Cluster = 255;
			}
			else
			{
				if (cmbCluster.SelectedValue != null)
					Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
			}

            if (Panel == 0) Panel = Convert.ToByte(_A[1]);
            if (Cluster == 0) Cluster = Convert.ToByte(_A[0]);

            // indiceClusterFromCombo expects a MyCluster combo value. When the combo shows 0 it
            // ignores its argument and returns _A[0], and 255 stays 255.
            Cluster = indiceClusterFromCombo(Convert.ToByte(Cluster));

            CaricaCommonLine(ref cmbCommonLine, this.cmbBlock.SelectedValue.ToString(), Cluster, Panel);

            // Under What 5 a GROUP block disables How until a group is picked; the common-line
            // handler then enables it and picks the How key by group number.
            if (cmbBlock.SelectedValue.ToString() == "GROUP")
            {
                if (cmbWhat.SelectedValue.ToString() == "5")
                {
                    cmbHow.Enabled = false;
                }
                else
                    cmbHow.Enabled = true;
            }
            else if (cmbBlock.SelectedValue.ToString() == "EXT")
            {
                // Under What 0, EXT and BESS share the two-row How list and the three fixed point
                // choices.
                if (cmbWhat.SelectedValue.ToString() == "0")
                {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "EXT-0");
                    RiempiComboExtPointIdx(ref cmbPuntoStart);
                }
            }
            else if (cmbBlock.SelectedValue.ToString() == "BESS")
            {
                if (cmbWhat.SelectedValue.ToString() == "0")
                {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "EXT-0");
                    RiempiComboExtPointIdx(ref cmbPuntoStart);
                }
            }
            else
            {
                // Other blocks under What 5 get the five-row How list straight away.
                if (cmbWhat.SelectedValue.ToString() == "5")
                {
                    cmbHow.Enabled = true;
                    riempiComboHow(ref cmbHow, "5");
                }
            }

			// For What 0 the For controls follow the block. EXT first disables the For combo. Then
			// GROUP, ZONE, TIMER, DIALER and EQUATION enable both For controls, while any other
			// block, EXT included, resets For to 65535 and nudFor to 0 and disables both.
			if (cmbBlock.SelectedValue.ToString() == "EXT" && cmbWhat.SelectedValue.ToString() == "0")
			{
				cmbFor.Enabled = false;
			}
			else
				if(cmbWhat.SelectedValue.ToString() == "0")
					cmbFor.Enabled = true;


            if (cmbWhat.SelectedValue.ToString() == "0")
			{
				if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
				|| this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "DIALER" || this.cmbBlock.SelectedValue.ToString() == "EQUATION")
				{
					cmbFor.Enabled = true;
					nudFor.Enabled = true;
					// DIALER has no common-line or point list (CaricaCommonLine has no case for
					// it), so both combos are disabled.
					if (this.cmbBlock.SelectedValue.ToString() == "DIALER")
					{
						cmbCommonLine.Enabled = false;
						cmbPuntoStart.Enabled = false;
					}

				}
				else
				{
					cmbFor.Enabled = false;
					nudFor.Enabled = false;
					cmbFor.SelectedValue = "65535";
					nudFor.Value = 0;
				}
			}
		}

		/// <summary>
		/// Rebuilds the point combo for the chosen common line through SelectCommnLineBlock. For a
		/// GROUP under What 5, the How list then depends on the group value, with 239 as the last
		/// value of the lower key. Any exception, such as converting the placeholder value, is
		/// swallowed, so the form stays open with the lists as far as they were built.
		/// </summary>
		private void cmbCommonLine_SelectionChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				int indexCommonLine = -1;
				int commonlineIvalue = 0;
				SelectCommnLineBlock(cmbBlock, (ComboBox)sender, ref cmbPuntoStart, ref indexCommonLine, ref commonlineIvalue);

                if (cmbBlock.SelectedValue.ToString() == "GROUP")
                {
                    if (cmbWhat.SelectedValue.ToString() == "5")
                    {
                        cmbHow.Enabled = true;
                        // The two keys chosen here currently produce the same two rows in
                        // riempiComboHow.
                        if (Convert.ToInt32(cmbCommonLine.SelectedValue.ToString()) <= 239)
                            riempiComboHow(ref cmbHow, "5-G<240");
                        else
                            riempiComboHow(ref cmbHow, "5-G>240");

                    }

                }

            }
			catch (Exception) { }
		}

		/// <summary>
		/// Lists the devices of one loop; Block is the module number and loop is 0 or 1, for the
		/// given LanCluster index and node. Of the 241 device slots, only those whose
		/// Flags.Enrolled has bit 4 set, as IsBitSet tests it, become rows. The value is the slot
		/// number, which FormToStruct stores as Where.Idx.
		/// </summary>
		public void RiempiComboPoint(ref ComboBox cb, byte Block, byte loop, byte Cluster, byte Panel)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			for (int i = 0; i < 241; i++)
			{                
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4/*DEVICE_COMMON_FLAG_USED*/))
				{
					obj = new object[2];
					obj[0] = i;
					obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label;
					ds.Tables[0].Rows.Add(obj);
				}
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Disables Point, resolves cluster and panel the same way as the block handler, and then
		/// acts on the block type. GROUP, ZONE, TIMER and EQUATION only compute the block constant
		/// and index. POINT, NAC, PSU, RELE and 16IO fill and enable Point for the selected module.
		/// EXT and BESS only re-enable Point, whose list the block handler fills. With no block
		/// selected it returns early, leaving Point disabled.
		/// </summary>
		public void SelectCommnLineBlock(ComboBox Block, ComboBox CommonLine, ref ComboBox Point, ref int commonlineIvalue, ref int indexCommonLine)
		{
			commonlineIvalue = -1;
			indexCommonLine = 0;

			Point.Enabled = false;
			// Starts from the edited node; the combo values below override these defaults.
			byte Panel = (byte)_A[1];
			byte Cluster = (byte)_A[0];
			if (cmbPanel.SelectedValue?.ToString() == "0")
			{
				Panel = 0;
			}
			else if (cmbPanel.SelectedValue?.ToString() == "255")
			{
				Panel = 255;
			}
			else
			{
				if (cmbPanel.SelectedValue != null) Panel = Convert.ToByte(cmbPanel.SelectedValue.ToString());
			}

			if (cmbCluster.SelectedValue?.ToString() == "0")
			{
				Cluster = 0;
			}
			else if (cmbCluster.SelectedValue?.ToString() == "255")
			{
				Cluster = 255;
			}
			else
			{
				if (cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(cmbCluster.SelectedValue.ToString());
			}

            if (Panel == 0) Panel = Convert.ToByte(_A[1]);
            if (Cluster == 0) Cluster = Convert.ToByte(_A[0]);

            Cluster = indiceClusterFromCombo(Convert.ToByte(Cluster));


            // The early return comes after the point combo was disabled, so a cleared block
            // selection also leaves the point combo unusable.
            if (Block.SelectedValue == null) return;
			if (Block.SelectedValue.ToString() == "GROUP")
			{
				commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
				// Uses ToUInt16 because group indexes run to 999. Timers and equations below fit
				// ToByte.
				indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
			}
			else if (Block.SelectedValue.ToString() == "ZONE")
			{
				commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
				indexCommonLine = Convert.ToUInt16(cmbCommonLine.SelectedValue.ToString());
			}
			else if (Block.SelectedValue.ToString() == "TIMER")
			{
				commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
				indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
			}
			else if (Block.SelectedValue.ToString() == "EQUATION")
			{
				commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
				indexCommonLine = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());
			}
			else if (Block.SelectedValue.ToString() == "POINT")
			{
				// The common-line value is module*2 + loop, so value 5 gives module 2, loop 1 for
				// RiempiComboPoint.
				commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
				byte cluster = 0;
				byte p = 0;
				cluster = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
				p = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);

				RiempiComboPoint(ref Point, cluster, p, Convert.ToByte(Cluster), Convert.ToByte(Panel));
				Point.Enabled = true;
			}
			else if (Block.SelectedValue.ToString() == "NAC")
			{
				Point.Enabled = true;
				commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
				// Subtracting the base recovers the module number; for example, base + 3 gives
				// module 3. Its output list then starts at output 0 (DaNac 0).
				indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
				RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
			}
			else if (Block.SelectedValue.ToString() == "PSU")
			{
				Point.Enabled = true;
				commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
				indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
				RiempiComboPsu(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
			}
			else if (Block.SelectedValue.ToString() == "RELE")
			{
				Point.Enabled = true;
				commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
				indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
				RiempiComboRele(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);

			}
			else if (Block.SelectedValue.ToString() == "LED")
			{
				commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
				// LED only computes the two values; no point list is filled and Point stays
				// disabled.
				indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);

			}
			else if (Block.SelectedValue.ToString() == "16IO")
			{
				Point.Enabled = true;
				commonlineIvalue = Convert.ToByte(CommonLine.SelectedValue);
				indexCommonLine = Convert.ToByte(Convert.ToByte(CommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
				RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);

			}
			else if (Block.SelectedValue.ToString() == "EXT")
			{
				// EXT and BESS keep the three fixed choices that cmbBlock_SelectionChangeCommitted
				// bound; this step only enables them again.
				Point.Enabled = true;
			}
			else if (Block.SelectedValue.ToString() == "BESS")
			{
				Point.Enabled = true;
			}
            else if (Block.SelectedValue.ToString() == "255")
            {
                // The 255 block value marks both outputs as 255 and fills nothing.
                commonlineIvalue = 255;
                indexCommonLine = 255;
            }

        }

		/// <summary>
		/// Provides three fixed choices with values 0, 1 and 2, shared by EXT and BESS. For EXT the
		/// chosen value becomes Where.Idx directly; for BESS it is the point part of module*20 +
		/// point. It enables the combo itself because CaricaCommonLine had disabled it.
		/// </summary>
		public void RiempiComboExtPointIdx(ref ComboBox cb)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			obj = new object[2];
			obj[0] = "0";
			obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 162, true);
			ds.Tables[0].Rows.Add(obj);
			obj = new object[2];
			obj[0] = "1";
			obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 163, true);
			ds.Tables[0].Rows.Add(obj);
			obj = new object[2];
			obj[0] = "2";
			obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 164, true);
			ds.Tables[0].Rows.Add(obj);
			obj = new object[2];
			cb.Enabled = true;
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Lists the four outputs of NAC module Block, starting at index DaNac; every caller passes
		/// 0. With cluster or panel 255 there is no node to read labels from, so numbered generic
		/// labels are used; for example, output 2 shows the NAC text followed by "3".
		/// </summary>
		public void RiempiComboNac(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			if (Cluster != 255 && Panel != 255)
			{
				for (int i = DaNac; i < 4; i++)
				{
					obj = new object[2];
                    obj[0] = i;
					obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
					ds.Tables[0].Rows.Add(obj);
				}
			}
			else
			{
				for (int i = DaNac; i < 4; i++)
				{
					obj = new object[2];
					obj[0] = i;					
					obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true) + " " + (i + 1).ToString();
					ds.Tables[0].Rows.Add(obj);
				}
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Works like RiempiComboNac, but a PSU module has three outputs, values 0 to 2.
		/// </summary>
		public void RiempiComboPsu(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			if (Cluster != 255 && Panel != 255)
			{
				for (int i = DaNac; i < 3; i++) //psu modulo solo 3 uscite
				{
					obj = new object[2];
                    obj[0] = i;
					obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[i].CommonLinePrg.Label;
					ds.Tables[0].Rows.Add(obj);
				}
			}
			else
			{
				for (int i = DaNac; i < 3; i++)
				{
					obj = new object[2];
					obj[0] = i;					
					obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true) + " " + (i + 1).ToString();
					ds.Tables[0].Rows.Add(obj);
				}
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Lists four relay outputs on the full models and one on any other model. Labels come from
		/// RelePrg, or from a numbered generic text when cluster or panel is 255.
		/// </summary>
		public void RiempiComboRele(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			int NumUsciteRele = 4;
			if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA") NumUsciteRele = 1;
			if (Cluster != 255 && Panel != 255)
			{
				for (int i = DaNac; i < NumUsciteRele; i++)
				{
					obj = new object[2];
                    obj[0] = i;
					obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].RelayModule[Block].RelePrg[i].Label;
					ds.Tables[0].Rows.Add(obj);
				}
			}
			else
			{
				for (int i = DaNac; i < NumUsciteRele; i++)
				{
					obj = new object[2];
					obj[0] = i;					
					obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true) + " " + (i + 1).ToString();
					ds.Tables[0].Rows.Add(obj);
				}
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Lists 16 lines per 16IO module, labelled from LinePrg, or with a numbered generic text
		/// when cluster or panel is 255.
		/// </summary>
		public void RiempiCombo16IO(ref ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			if (Cluster != 255 && Panel != 255)
			{
				for (int i = DaNac; i < 16; i++)
				{
					obj = new object[2];
                    obj[0] = i;
					obj[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[i].Label;
					ds.Tables[0].Rows.Add(obj);
				}
			}
			else
			{
				for (int i = DaNac; i < 16; i++)
				{
					obj = new object[2];
					obj[0] = i;
					obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true) + " " + (i + 1).ToString();
					ds.Tables[0].Rows.Add(obj);
				}
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}


		/// <summary>
		/// Reverses SetIndexBlock for StructToForm. From a stored Where.Block (commonlineIvalue)
		/// and Where.Idx (indexCommonLine) it selects the block, reloads and selects the common
		/// line, and fills the point list. StructToForm passes cmbBlock, cmbCommonLine and
		/// cmbPuntoStart, so the ref parameters and the fields name the same controls. Each branch
		/// sets Block before calling CaricaCommonLine, because that call reads
		/// cmbBlock.SelectedValue to decide what to load.
		/// </summary>
		public void SetCommnLineBlock(ref ComboBox Block, ref ComboBox CommonLine, ref ComboBox Point, int commonlineIvalue, int indexCommonLine, int Cluster, int Panel)
		{
			Point.Enabled = false;
			// The equality tests for GROUP, ZONE, TIMER and EQUATION run first. After them, range
			// tests on the AnchiseFunction base constants run in order and the first match wins.
			// DIALER and BESS are compared only after every range test has failed.
			if (commonlineIvalue == AnchiseFunction.BLOCK_GROUP)
			{
				Block.SelectedValue = "GROUP";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
				// For groups the handler is called by hand, so that What 5 gets the How list for
				// the group number; selecting a value in code does not raise
				// SelectionChangeCommitted.
				cmbCommonLine_SelectionChangeCommitted(this.cmbCommonLine, EventArgs.Empty);
			}
			else if (commonlineIvalue == AnchiseFunction.BLOCK_ZONE)
			{
				Block.SelectedValue = "ZONE";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
			}
			else if (commonlineIvalue == AnchiseFunction.BLOCK_TIMER)
			{
				Block.SelectedValue = "TIMER";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
			}
			else if (commonlineIvalue == AnchiseFunction.BLOCK_EQUATION)
			{
				Block.SelectedValue = "EQUATION";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(indexCommonLine);
			}
			else if (commonlineIvalue < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
			{
				// Any remaining value below the NAC base is a loop value module*2 + loop. For
				// example, 7 selects module 3, loop 1, and loads that loop's devices.
				Block.SelectedValue = "POINT";

				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);

				byte cluster = 0;
				byte p = 0;
				cluster = Convert.ToByte(Convert.ToByte(commonlineIvalue) / 2);
				p = Convert.ToByte(Convert.ToByte(commonlineIvalue) % 2);

				RiempiComboPoint(ref Point, cluster, p, Convert.ToByte(Cluster), Convert.ToByte(Panel));
				Point.Enabled = true;
			}
			
			else if(commonlineIvalue >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
			{
				// The micro model keeps its IO terminals in the NAC range. There the block is
				// shown as "IO", and the common line is found as the NAC base plus the stored
				// index.
				if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
				{
					Block.SelectedValue = "NAC";
					CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
					indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
					CommonLine.SelectedValue = Convert.ToString((commonlineIvalue));
					RiempiComboNac(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
					Point.Enabled = true;
				}
				else
				{
					Block.SelectedValue = "IO";					
					CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
					cmbCommonLine.SelectedValue = Convert.ToString((AnchiseFunction.BLOCK_NAC_MODULE_BASE + indexCommonLine));
				}

			}
			
			else if (commonlineIvalue >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE)
			{
				Block.SelectedValue = "PSU";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
				RiempiComboPsu(ref Point, Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_PSU_MODULE_BASE), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
				Point.Enabled = true;
			}


			else if (commonlineIvalue >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
			{
				Block.SelectedValue = "EXT";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
				// EXT restores the three fixed point choices; StructToForm then selects the stored
				// Idx among them.
				RiempiComboExtPointIdx(ref Point);
				Point.Enabled = true;

			}

			else if (commonlineIvalue >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_LED_MODULE_BASE)
			{
				if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
				{
					Block.SelectedValue = "RELE";
					CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
					CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
					RiempiComboRele(ref Point, Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_RELE_MODULE_BASE), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
					Point.Enabled = true;
				}
				else
				{
					Block.SelectedValue = "RELE-M";					
					CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
					// On the micro model the relay range maps to RELE-M. SetIndexBlock stored Idx
					// 0 for it, so the row selected is the single board relay row.
					cmbCommonLine.SelectedValue = Convert.ToString((AnchiseFunction.BLOCK_RELE_MODULE_BASE + indexCommonLine));


				}

			}

			else if (commonlineIvalue >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && commonlineIvalue < AnchiseFunction.BLOCK_L_TERM)
			{
				Block.SelectedValue = "16IO";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
				RiempiCombo16IO(ref Point, Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_16_IO_MODULE_BASE), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
				Point.Enabled = true;
			}

			else if (commonlineIvalue >= AnchiseFunction.BLOCK_L_TERM && commonlineIvalue < AnchiseFunction.BLOCK_T_TERM)
			{
				Block.SelectedValue = "LINE";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				// LINE and TERMINALI rows carry base + index, so the stored Idx is added back to
				// the base to find the row; for example, BLOCK_L_TERM + 4.
				cmbCommonLine.SelectedValue = Convert.ToString((AnchiseFunction.BLOCK_L_TERM + indexCommonLine));

			}
			else if (commonlineIvalue >= AnchiseFunction.BLOCK_T_TERM && commonlineIvalue < AnchiseFunction.BLOCK_CONV_EXP_BASE)
			{
				Block.SelectedValue = "TERMINALI";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				cmbCommonLine.SelectedValue = Convert.ToString((AnchiseFunction.BLOCK_T_TERM + indexCommonLine));


			}
			else if (commonlineIvalue == AnchiseFunction.BLOCK_DIALLER)
			{
				Block.SelectedValue = "DIALER";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				CommonLine.SelectedValue = Convert.ToString(commonlineIvalue);
				RiempiCombo16IO(ref Point, Convert.ToByte(indexCommonLine), Convert.ToByte(Cluster), Convert.ToByte(Panel), 0);
				Point.Enabled = true;
			}
			else if (commonlineIvalue == AnchiseFunction.BLOCK_BESS)
			{
				Block.SelectedValue = "BESS";
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Convert.ToByte(Cluster), Convert.ToByte(Panel));
				// Where.Idx holds module*20 + point. For example, 41 selects common line
				// BLOCK_BESS + 2 and point 1.
				int cmbC = indexCommonLine / 20;
				int cmbP = indexCommonLine % 20;
				CommonLine.SelectedValue = Convert.ToString(AnchiseFunction.BLOCK_BESS + cmbC);
				RiempiComboExtPointIdx(ref Point);
				Point.Enabled = true;
				Point.SelectedValue = Convert.ToString(cmbP);
			}

        }

		/// <summary>
		/// For What values other than 14 and 15, the For combo chooses between its "65535" and "0"
		/// rows, and "0" enables nudFor for a number. For What 14 and 15, the For combo holds a
		/// protocol key instead, and the event-code list is rebuilt for that key.
		/// </summary>
		private void cmbFor_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (cmbWhat.SelectedValue.ToString() != "14" && cmbWhat.SelectedValue.ToString() != "15")
			{
				if (cmbFor.SelectedValue.ToString() == "FFFF")
				{
					nudFor.Enabled = false;
					nudFor.Value = 0;
				}
				else if (cmbFor.SelectedValue.ToString() == "0")
				{
					nudFor.Enabled = true;

				}
			}
			else
			{
				string code = cmbFor.SelectedValue.ToString();
				RiempiComboEventCode(ref cmbEventCode, code);
			}
		}

		/// <summary>
		/// Builds the event-code list for a protocol key from the first 307 entries of
		/// _Ram_Globale.ContactID or SIAIP. Any key other than CONTACTID or SIA-IP leaves the table
		/// empty.
		/// </summary>
		private void RiempiComboEventCode(ref ComboBox cmb, string protocollo)
		{
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);

			object[] obj = new object[2];
			if (protocollo == "CONTACTID")
			{
				// The bound of 307 is fixed, so both code arrays must hold at least 307 entries.
				for (int j = 0; j < 307; j++)
				{
					obj = new object[2];
						// Contact ID values get a one-digit prefix: 3 when the label contains
						// "restor" in any letter case, otherwise 1. With CODE "401" and a plain
						// label the value is "1401". FormToStruct reads its four characters as
						// single digits and stores Idx 1*256+4 = 260 and For 0*256+1 = 1.
						// StructToForm rebuilds "1401" from those two numbers.
						if (_Ram_Globale.ContactID[j].LABEL.ToLower().Contains("restor"))
							obj[0] = "3" + _Ram_Globale.ContactID[j].CODE;
						else
							obj[0] = "1" + _Ram_Globale.ContactID[j].CODE;
					obj[1] = _Ram_Globale.ContactID[j].CODE + " - " + _Ram_Globale.ContactID[j].LABEL;
					ds.Tables[0].Rows.Add(obj);
				}

			}
			else if (protocollo == "SIA-IP")
			{
                for (int j = 0; j < 307; j++)
				{
					obj = new object[2];
                        // SIA-IP values are the bare codes. FormToStruct keeps the ASCII values of
                        // the first two characters, so "AB" gives Idx 65*256+66 = 16706, and
                        // StructToForm turns that back into "AB".
                        obj[0] = _Ram_Globale.SIAIP[j].CODE;
                    obj[1] = _Ram_Globale.SIAIP[j].CODE + " - " + _Ram_Globale.SIAIP[j].LABEL;
					ds.Tables[0].Rows.Add(obj);
				}
			}
            cmb.DataSource = ds.Tables[0];
			cmb.DisplayMember = "Descrizione";
			cmb.ValueMember = "Valore";
		}

		/// <summary>
		/// Lists the free action slots (What 0xFF) of the edited action list, with their stored
		/// labels. The values are slot numbers 0 to 99, found with the same test
		/// FindFreeActionIndex uses.
		/// </summary>
		public void RiempiAzione(ref ComboBox cb)
		{			
			DataSet ds = new DataSet();
			ds.Tables.Add();
			DataColumn IndeCode = new DataColumn("Indice", System.Type.GetType("System.String"));
			DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
			ds.Tables[0].Columns.Add(IndeCode);
			ds.Tables[0].Columns.Add(Descrizione);
			object[] obj = new object[2];
			for (int i = 0; i < 100; i++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[i].ActionElement.What == 0xFF)
				{
					obj = new object[2];
					obj[0] = i;					
					obj[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[i].Label;
					ds.Tables[0].Rows.Add(obj);
				}
			}
			cb.DataSource = ds.Tables[0];
			cb.DisplayMember = "Descrizione";
			cb.ValueMember = "Indice";
		}

		/// <summary>
		/// Refills the panel combo for the chosen network. Value 0 uses the edited node's cluster,
		/// and any other value except 255 is first turned into a LanCluster index. With 255 the
		/// panel combo keeps its previous list.
		/// </summary>
		private void cmbCluster_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (cmbCluster.SelectedValue != null)
			{
				if (cmbCluster.SelectedValue.ToString() != "")
				{
					byte cluster = Convert.ToByte(cmbCluster.SelectedValue);
					if (cluster != 255)
					{
						if (cluster == 0)
						{
							RiempiComboPanel(ref cmbPanel, Convert.ToByte(this._A[0]));
						}
						else
						{
							RiempiComboPanel(ref cmbPanel, indiceClusterFromCombo(cluster));
						}
					}
				}
			}
		}

		/// <summary>
		/// Acts only for What 0. A How other than "0" shows the For controls and enables them only
		/// for GROUP, ZONE and TIMER blocks. For any other block, and for How "0", For is reset to
		/// 65535, nudFor to 0, and both are disabled.
		/// </summary>
		private void cmbHow_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (cmbWhat.SelectedValue.ToString() == "0")
			{
				if (cmbHow.SelectedValue.ToString() != "0")
				{
					lblFor.Visible = true;
					cmbFor.Visible = true;
					nudFor.Visible = true;
					nudFor.Enabled = false;
					cmbFor.Enabled = true;
					if (cmbWhat.SelectedValue.ToString() == "0")
					{
						if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || cmbBlock.SelectedValue.ToString() == "ZONE" || this.cmbBlock.SelectedValue.ToString() == "TIMER")
						{
							cmbFor.Enabled = true;
							nudFor.Enabled = true;
						}
						else
						{
							cmbFor.Enabled = false;
							nudFor.Enabled = false;
							cmbFor.SelectedValue = "65535";
							nudFor.Value = 0;
						}
					}
				}
				else
				{
					cmbFor.SelectedValue = "65535";
					nudFor.Value = 0;
					cmbFor.Enabled = false;
					nudFor.Enabled = false;
				}

			}
		}

        /// <summary>
        /// Builds the block list for What 0; What 4, 12 and 13 use it too. Every model gets the
        /// placeholder, GROUP, ZONE, TIMER and EQUATION. Non-micro models add POINT, NAC, RELE and
        /// BESS, and the full models also add PSU and 16IO. The micro model instead gets LINE,
        /// TERMINALI, IO and RELE-M with fixed texts.
        /// </summary>
        public void riempiComboBlock_0(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndeCode);
            ds.Tables[0].Columns.Add(Descrizione);

            object[] obj = new object[2];
            obj = new object[2];
            obj[0] = "<seleziona>";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            ds.Tables[0].Rows.Add(obj);

            obj = new object[2];
            obj[0] = "GROUP";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 111, true);
            ds.Tables[0].Rows.Add(obj);

            obj = new object[2];
            obj[0] = "ZONE";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 112, true);
            ds.Tables[0].Rows.Add(obj);

            obj = new object[2];
            obj[0] = "TIMER";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 113, true);
            ds.Tables[0].Rows.Add(obj);

            obj = new object[2];
            obj[0] = "EQUATION";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 114, true);
            ds.Tables[0].Rows.Add(obj);


            // The micro model gets terminal-based blocks. Every other model gets POINT, NAC and
            // RELE, with labels that differ between the full models and the rest.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                obj = new object[2];
                obj[0] = "POINT";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 115, true);
                else
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "NAC";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true);
                else
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                ds.Tables[0].Rows.Add(obj);

                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    obj = new object[2];
                    obj[0] = "PSU";
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true);
                    ds.Tables[0].Rows.Add(obj);

                }

                obj = new object[2];
                obj[0] = "RELE";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true);
                else
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true);
                ds.Tables[0].Rows.Add(obj);

                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    obj = new object[2];
                    obj[0] = "16IO";
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true);
                    ds.Tables[0].Rows.Add(obj);
                }

                // Both branches add the same BESS row, so every non-micro model lists BESS.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    obj = new object[2];
                    obj[0] = "BESS";
                    obj[1] = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true);
                    ds.Tables[0].Rows.Add(obj);
                }
                else
                {
                    obj = new object[2];
                    obj[0] = "BESS";
                    obj[1] = StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true);
                    ds.Tables[0].Rows.Add(obj);
                }


            }
            else
            {
                obj = new object[2];
                obj[0] = "LINE";
                obj[1] = "_LINE";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "TERMINALI";
                obj[1] = "_TERMINALI";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "IO";
                obj[1] = "_IO";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "RELE-M";
                obj[1] = "_RELE";
                ds.Tables[0].Rows.Add(obj);

            }

            // EXT is listed on the full models, and on other models only when bit 1 of Panel.Model
            // is set; the same test decides whether CaricaCommonLine has an EXT row.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
            {
                obj = new object[2];
                obj[0] = "EXT";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 159, true);
                ds.Tables[0].Rows.Add(obj);
            }
            else
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model, 1 /*HARDWARE_FEATURES_DIMMERABLE*/)) //se ha l'uscita dimmerabile
                {
                    obj = new object[2];
                    obj[0] = "EXT";
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                    ds.Tables[0].Rows.Add(obj);
                }
            }
            // DIALER is offered on every model except the two full ones, the micro model included.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
            {
                obj = new object[2];
                obj[0] = "DIALER";
                obj[1] = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 133, true);
                ds.Tables[0].Rows.Add(obj);
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;

        }

        /// <summary>
        /// Builds the block list for What 5: the placeholder and GROUP, then the same device blocks
        /// as riempiComboBlock_0, without BESS, EXT and DIALER. ZONE, TIMER and EQUATION are not
        /// offered.
        /// </summary>
        public void riempiComboBlock_5(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndeCode);
            ds.Tables[0].Columns.Add(Descrizione);

            object[] obj = new object[2];
            obj = new object[2];
            obj[0] = "<seleziona>";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            ds.Tables[0].Rows.Add(obj);

            obj = new object[2];
            obj[0] = "GROUP";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 111, true);
            ds.Tables[0].Rows.Add(obj);


            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                obj = new object[2];
                obj[0] = "POINT";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 115, true);
                else
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "NAC";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 116, true);
                else
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                ds.Tables[0].Rows.Add(obj);

                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    obj = new object[2];
                    obj[0] = "PSU";
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 117, true);
                    ds.Tables[0].Rows.Add(obj);
                }

                obj = new object[2];
                obj[0] = "RELE";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 118, true);
                else
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true);
                ds.Tables[0].Rows.Add(obj);

                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                {
                    obj = new object[2];
                    obj[0] = "16IO";
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 119, true);
                    ds.Tables[0].Rows.Add(obj);
                }
            }
            else
            {
                obj = new object[2];
                obj[0] = "LINE";
                obj[1] = "_LINE";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "TERMINALI";
                obj[1] = "_TERMINALI";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "IO";
                obj[1] = "_IO";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "RELE-M";
                obj[1] = "_RELE";
                ds.Tables[0].Rows.Add(obj);
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
        }

        /// <summary>
        /// Builds the block list for What 9: the placeholder and ZONE, followed by the rows below.
        /// GROUP, TIMER, EQUATION and the module blocks are not offered.
        /// </summary>
        public void riempiComboBlock_9(ref ComboBox cmb, byte Cluster, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndeCode);
            ds.Tables[0].Columns.Add(Descrizione);

            object[] obj = new object[2];
            obj = new object[2];
            obj[0] = "<seleziona>";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 105, true);
            ds.Tables[0].Rows.Add(obj);

            obj = new object[2];
            obj[0] = "ZONE";
            obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 112, true);
            ds.Tables[0].Rows.Add(obj);

            // The POINT row is added for every model except PRAESIDIA-MICRO, which gets its
            // terminal blocks instead.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                obj = new object[2];
                obj[0] = "POINT";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA")
                    obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 115, true);
                else
                    obj[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 102, true);
                ds.Tables[0].Rows.Add(obj);
            }
            else
            {
                obj = new object[2];
                obj[0] = "LINE";
                obj[1] = "_LINE";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "TERMINALI";
                obj[1] = "_TERMINALI";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "IO";
                obj[1] = "_IO";
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "RELE-M";
                obj[1] = "_RELE";
                ds.Tables[0].Rows.Add(obj);
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
        }

        /// <summary>
        /// Fills a How-style combo from a key; it also fills cmbFor, with the keys "For" and
        /// "ForCODE". Keys "0" and "EXT-0" give the same two rows, as do "5-G&gt;240" and
        /// "5-G&lt;240". An unknown key binds an empty table.
        /// </summary>
        public void riempiComboHow(ref ComboBox cmb, string What)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndeCode);
            ds.Tables[0].Columns.Add(Descrizione);

            object[] obj = new object[2];
            if (What == "For")
            {
                obj = new object[2];
                // 65535 is the For value FormToStruct writes when this row is chosen. The "0" row
                // lets nudFor supply the number instead.
                obj[0] = "65535";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 120, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 121, true);
                ds.Tables[0].Rows.Add(obj);
            }
            else if (What == "0") //extinguish
            {
                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 123, true);
                ds.Tables[0].Rows.Add(obj);
            }
            else if (What == "EXT-0") //extinguish
            {
                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 122, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 123, true);
                ds.Tables[0].Rows.Add(obj);
            }
            else if (What == "4") //silence
            {
                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 125, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "2";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 126, true);
                ds.Tables[0].Rows.Add(obj);
            }
            else if (What == "5") //silence on
            {
                // Key "5" puts value 15 first, ahead of 0 to 3, so these five rows are not in
                // numeric order.
                obj = new object[2];
                obj[0] = "15";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 127, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 128, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "2";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 129, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "3";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 130, true);
                ds.Tables[0].Rows.Add(obj);
            }
            else if (What == "5-G>240") //silence on
            {
                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 131, true);
                ds.Tables[0].Rows.Add(obj);

            }
            else if (What == "5-G<240") //silence on
            {
                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 124, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 131, true);
                ds.Tables[0].Rows.Add(obj);

            }

            else if (What == "13") //GUARDED
            {
                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 133, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 134, true);
                ds.Tables[0].Rows.Add(obj);

            }
            else if (What == "14" || What == "15") //PHONE-CALL or SMS
            {
                // Phone and message actions share four How rows, values 0 to 3.
                obj = new object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 135, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "1";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 136, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "2";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 137, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
                obj[0] = "3";
                obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 138, true);
                ds.Tables[0].Rows.Add(obj);

                obj = new object[2];
            }

            else if (What == "ForCODE")
            {
				// These two values are the keys cmbFor_SelectionChangeCommitted passes to
				// RiempiComboEventCode.
				obj = new object[2];
				obj[0] = "CONTACTID";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 139, true);
				ds.Tables[0].Rows.Add(obj);

				obj = new object[2];
				obj[0] = "SIA-IP";
				obj[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 140, true);
				ds.Tables[0].Rows.Add(obj);


			}


			cmb.DataSource = ds.Tables[0];
			cmb.DisplayMember = "Descrizione";
			cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Writes the dialog state into action oldRow of the edited node. Fields not touched by the
        /// chosen What keep their old values. A failure can leave the action partly written, so
        /// the catch shows its error and a save that stopped early is not taken as done.
        /// </summary>
        public void FormToStruct(int oldRow)
        {
            try
            {
                // The label is copied as typed; txtLabel limits it to 19 characters.
                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].Label = this.txtLabel.Text;
                if (this.cmbWhat.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.What = Convert.ToByte(this.cmbWhat.SelectedValue.ToString());
                // The stored Panel is the combo value itself for 0 or 255. Otherwise the combo
                // value indexes Nodo of the translated cluster, and that node's Hornet.Address is
                // stored. The Panel is only written when a cluster is also selected.
                if (this.cmbPanel.SelectedValue != null)
                {
                    int cluster = -1;
                    if (this.cmbCluster.SelectedValue != null)
                    {
                        if (this.cmbCluster.SelectedValue.ToString() == "0")
                        {
                            cluster = 0;
                        }
                        else if (this.cmbCluster.SelectedValue.ToString() == "255")
                        {
                            cluster = 255;
                        }
                        else
                        {
                            cluster = Convert.ToByte(this.cmbCluster.SelectedValue);
                        }


                        if (this.cmbPanel.SelectedValue.ToString() != "255" && this.cmbPanel.SelectedValue.ToString() != "0")
                        {
                            byte indexCombo = indiceClusterFromCombo(Convert.ToByte(cluster));
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].Panel = this._Ram_Globale.LanCluster[indexCombo].Nodo[Convert.ToByte(this.cmbPanel.SelectedValue)].Hornet.Address;
                        }
                        else
                        {
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].Panel = Convert.ToByte(this.cmbPanel.SelectedValue);
                        }
                    }

                }
                // Cluster is stored as the combo value (a MyCluster number, 0 or 255), not as the
                // LanCluster index; StructToForm selects it back by that value.
                if (this.cmbCluster.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].Cluster = Convert.ToByte(this.cmbCluster.SelectedValue);
                int cmbBlock = 0;
                int cmbPoint = 0;

                // Each What stores only its own fields. For What 2, 3, 6, 7 and 8 only the Label,
                // What, Panel and Cluster written above change.
                switch (this.cmbWhat.SelectedValue.ToString())
                {
                    case "0":

                        if (this.cmbBlock.SelectedValue != null)
                        {
                            // A common line that is not a number, such as the placeholder row,
                            // leaves cmbBlock at 0 before SetIndexBlock runs.
                            if (this.cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(this.cmbCommonLine.SelectedValue.ToString(), out cmbBlock))
                                    cmbBlock = Convert.ToInt32(this.cmbCommonLine.SelectedValue.ToString());

                            // SetIndexBlock turns the common-line value into the block number and
                            // index. For example, GROUP value 12 becomes Block BLOCK_GROUP and Idx
                            // 12.
                            SetIndexBlock(ref cmbPoint, ref cmbBlock, this.cmbBlock.SelectedValue.ToString());
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock);
                            // For EXT the Idx comes only from the point combo below. For BESS the
                            // point combo is skipped there, so the module*20 + point value from
                            // SetIndexBlock stays.
                            if (this.cmbBlock.SelectedValue.ToString() != "EXT")
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPoint);
                            if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
                            || this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "EQUATION" || this.cmbBlock.SelectedValue.ToString() == "DIALER")
                            {
                                // Saving a DIALER action also disables the common-line and point
                                // combos, as the block handler does.
                                if (this.cmbBlock.SelectedValue.ToString() == "DIALER")
                                {
                                    cmbCommonLine.Enabled = false;
                                    cmbPuntoStart.Enabled = false;
                                }
                            }
                            else
                            {
                                if (this.cmbPuntoStart.SelectedValue != null)
                                {
                                    if (this.cmbBlock.SelectedValue.ToString() != "BESS")
                                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(this.cmbPuntoStart.SelectedValue.ToString());
                                }
                            }
                        }
                        // For is taken from nudFor unless the For combo shows 65535.
                        if (this.cmbHow.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbHow.SelectedValue.ToString());
                        if (this.cmbFor.SelectedValue != null)
                        {
                            if (this.cmbFor.SelectedValue.ToString() == "65535")
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                            else
                                this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(this.nudFor.Value);
                        }
                        break;
                    case "1":
                        // What 1, 10 and 11 store only the option from cmbActionSilence, as How.
                        if (cmbActionSilence.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbActionSilence.SelectedValue.ToString());
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        if (this.cmbBlock.SelectedValue != null)
                        {
                            if (this.cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(this.cmbCommonLine.SelectedValue.ToString(), out cmbBlock))
                                    cmbBlock = Convert.ToInt32(this.cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref cmbPoint, ref cmbBlock, this.cmbBlock.SelectedValue.ToString());
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock);
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPoint);
                            if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
                            || this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {

                            }
                            else
                            {
                                if (this.cmbPuntoStart.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(this.cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        // What 4, 5, 9, 12 and 13 all store For 65535. What 9 and 12 also force
                        // How to 255, while 4, 5 and 13 take How from cmbHow.
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                        if (this.cmbHow.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbHow.SelectedValue.ToString());
                        break;

                    case "5":
                        if (this.cmbBlock.SelectedValue != null)
                        {
                            if (this.cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(this.cmbCommonLine.SelectedValue.ToString(), out cmbBlock))
                                    cmbBlock = Convert.ToInt32(this.cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref cmbPoint, ref cmbBlock, this.cmbBlock.SelectedValue.ToString());
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock);
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPoint);
                            if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
                            || this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {

                            }
                            else
                            {
                                if (this.cmbPuntoStart.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(this.cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        if (this.cmbHow.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbHow.SelectedValue.ToString());
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                        break;
                    case "6":
                        break;
                    case "7":
                        break;
                    case "8":
                        break;

                    case "9":
                        if (this.cmbBlock.SelectedValue != null)
                        {
                            if (this.cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(this.cmbCommonLine.SelectedValue.ToString(), out cmbBlock))
                                    cmbBlock = Convert.ToInt32(this.cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref cmbPoint, ref cmbBlock, this.cmbBlock.SelectedValue.ToString());
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock);
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPoint);

                            if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
                            || this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {

                            }
                            else
                            {
                                if (this.cmbPuntoStart.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(this.cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(255);
                        break;
                    case "10":
                        if (cmbActionSilence.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbActionSilence.SelectedValue.ToString());
                        break;
                    case "11":
                        if (cmbActionSilence.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbActionSilence.SelectedValue.ToString());
                        break;
                    case "12":
                        if (this.cmbBlock.SelectedValue != null)
                        {
                            if (this.cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(this.cmbCommonLine.SelectedValue.ToString(), out cmbBlock))
                                    cmbBlock = Convert.ToInt32(this.cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref cmbPoint, ref cmbBlock, this.cmbBlock.SelectedValue.ToString());
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock);
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPoint);
                            if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
                            || this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {

                            }
                            else
                            {
                                if (this.cmbPuntoStart.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(this.cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(255);
                        break;
                    case "13":
                        if (this.cmbBlock.SelectedValue != null)
                        {
                            if (this.cmbCommonLine.SelectedValue != null)
                                if (Int32.TryParse(this.cmbCommonLine.SelectedValue.ToString(), out cmbBlock))
                                    cmbBlock = Convert.ToInt32(this.cmbCommonLine.SelectedValue.ToString());

                            SetIndexBlock(ref cmbPoint, ref cmbBlock, this.cmbBlock.SelectedValue.ToString());
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(cmbBlock);
                            this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(cmbPoint);

                            if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
                            || this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "EQUATION")
                            {

                            }
                            else
                            {
                                if (this.cmbPuntoStart.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(this.cmbPuntoStart.SelectedValue.ToString());
                            }
                        }
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                        if (this.cmbHow.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbHow.SelectedValue.ToString());
                        break;
                    case "14":
                    case "15":
                        // For phone and message actions, Where.Block holds the chosen target row
                        // from cmbActionSilence, and What is written again from the combo before
                        // the per-protocol packing below.
                        if (this.cmbActionSilence.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Block = Convert.ToByte(this.cmbActionSilence.SelectedValue.ToString());
                        if (this.cmbHow.SelectedValue != null) this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.How = Convert.ToByte(this.cmbHow.SelectedValue.ToString());
                        this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.What = Convert.ToByte(this.cmbWhat.SelectedValue.ToString());
                        if (this.cmbFor.SelectedValue != null)
                        {
                            // On the two full models the protocol key in cmbFor decides the
                            // packing. CONTACTID splits the four-digit event value into Idx and
                            // For; SIA-IP stores two ASCII bytes in Idx and 0 in For.
                            if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {

                                if (this.cmbFor.SelectedValue.ToString() == "CONTACTID")
                                {
                                    if (this.cmbEventCode.SelectedValue != null)
                                    {
                                        string pc = this.cmbEventCode.SelectedValue.ToString();
                                        // Convert.ToByte on a one-character substring parses one
                                        // decimal digit. A value shorter than four characters, or
                                        // one holding a non-digit, throws, and the catch shows the
                                        // message.
                                        byte g1 = Convert.ToByte(pc.Substring(0, 1));
                                        byte g2 = Convert.ToByte(pc.Substring(1, 1));
                                        this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(g1 * 256 + g2);
                                        g1 = Convert.ToByte(pc.Substring(2, 1));
                                        g2 = Convert.ToByte(pc.Substring(3, 1));
                                        this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(g1 * 256 + g2);
                                    }
                                }
                                else if (this.cmbFor.SelectedValue.ToString() == "SIA-IP")
                                {
                                    if (this.cmbEventCode.SelectedValue != null)
                                    {
                                        string pc = this.cmbEventCode.SelectedValue.ToString();
                                        byte[] g1 = Encoding.ASCII.GetBytes(pc.Substring(0, 1));
                                        byte[] g2 = Encoding.ASCII.GetBytes(pc.Substring(1, 1));
                                        // Only the first two characters are kept, and For is
                                        // cleared to 0.
                                        this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(g1[0] * 256 + g2[0]);
                                        this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(0);
                                    }
                                }
                            }
                            else
                            {
                                // On other models the packing follows the Tipo of the chosen
                                // NumTel entry. Tipo 1 uses the digit packing and Tipo 0 the
                                // two-byte packing. Tipo 2 and 3 store the chosen For row as the
                                // high byte with 255 below, so row 3 gives Idx 3*256+255 = 1023,
                                // with For 65535. Tipo 0, 2 and 3 also store What 14.
                                if (this.cmbActionSilence.SelectedValue != null)
                                {
                                    byte btel = 0;
                                    if(Byte.TryParse(this.cmbActionSilence.SelectedValue.ToString(),out btel))
                                    {
                                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[btel].Tipo == 1)
                                        {
                                            if (this.cmbEventCode.SelectedValue != null)
                                            {
                                                string pc = this.cmbEventCode.SelectedValue.ToString();
                                                byte g1 = Convert.ToByte(pc.Substring(0, 1));
                                                byte g2 = Convert.ToByte(pc.Substring(1, 1));
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(g1 * 256 + g2);
                                                g1 = Convert.ToByte(pc.Substring(2, 1));
                                                g2 = Convert.ToByte(pc.Substring(3, 1));
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(g1 * 256 + g2);
                                            }
                                        }
                                        else if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[btel].Tipo == 0)
                                        {
                                            this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.What = Convert.ToByte(14);
                                            if (this.cmbEventCode.SelectedValue != null)
                                            {
                                                string pc = this.cmbEventCode.SelectedValue.ToString();
                                                byte[] g1 = Encoding.ASCII.GetBytes(pc.Substring(0, 1));
                                                byte[] g2 = Encoding.ASCII.GetBytes(pc.Substring(1, 1));
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(g1[0] * 256 + g2[0]);
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(0);
                                            }
                                        }
                                        else if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[btel].Tipo == 2)
                                        {
                                            this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.What = Convert.ToByte(14);
                                            if (this.cmbFor.SelectedValue != null)
                                            {
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(Convert.ToByte(this.cmbFor.SelectedValue.ToString()) * 256 + 255);
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                                            }
                                        }
                                        else if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[btel].Tipo == 3)
                                        {
                                            this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.What = Convert.ToByte(14);
                                            if (this.cmbFor.SelectedValue != null)
                                            {
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.Where.Idx = Convert.ToUInt16(Convert.ToByte(this.cmbFor.SelectedValue.ToString()) * 256 + 255);
                                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[oldRow].ActionElement.For = Convert.ToUInt16(65535);
                                            }
                                        }
                                    }
                                    
                                }
                                    
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Converts the common-line value (in commonlineIvalue) into the Where.Block value, and the
        /// Where.Idx value (in indexCommonLine), for a block type. Table blocks (GROUP, ZONE,
        /// TIMER, EQUATION, DIALER) move the value into the index and replace it by the block
        /// constant. Module blocks keep the value as Block, with value minus base as Idx. LINE,
        /// TERMINALI, IO and RELE-M store the base constant as Block and value minus base as Idx.
        /// </summary>
        private void SetIndexBlock(ref int indexCommonLine, ref int commonlineIvalue, string Block)
        {
            if (Block == "GROUP")
            {
                // Groups and zones go through ToUInt16 because their indexes reach 999.
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_GROUP;
            }
            else if (Block == "ZONE")
            {
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_ZONE;
            }
            else if (Block == "TIMER")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_TIMER;
            }
            else if (Block == "EQUATION")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_EQUATION;
            }
            else if (Block == "POINT")
            {
                // POINT leaves the index as the caller passed it (0 from FormToStruct); the device
                // number comes from the point combo.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
            }
            else if (Block == "NAC")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                // For example, BLOCK_NAC_MODULE_BASE + 3 keeps that value as Block and gives Idx
                // 3.
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            }
            else if (Block == "PSU")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
            }
            else if (Block == "RELE")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            }
            else if (Block == "16IO")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
            }
            else if (Block == "EXT")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_Extinguish_MODULE_BASE);
            }
            else if (Block == "DIALER")
            {
                indexCommonLine = Convert.ToUInt16(commonlineIvalue);
                commonlineIvalue = AnchiseFunction.BLOCK_DIALLER;
            }
            else if (Block == "LINE")
            {
                // For example, value BLOCK_L_TERM + 4 gives Idx 4 and Block BLOCK_L_TERM. The
                // value passes through Convert.ToByte first, so it must fit 0 to 255, or an
                // OverflowException reaches FormToStruct's catch.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_L_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
            }
            else if (Block == "TERMINALI")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_T_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
            }
            else if (Block == "IO")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                // IO and RELE-M store the base itself as Block, unlike NAC and RELE, which keep
                // base + module. SetCommnLineBlock then finds them through the NAC and relay
                // ranges and shows them as the micro-model blocks.
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            }
            else if (Block == "RELE-M")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            }
            else if (Block == "BESS")
            {
                // For example, common line BLOCK_BESS + 2 with point 1 gives Idx 2*20 + 1 = 41.
                // With no point selected the point part is 0.
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_BESS);
                int num = indexCommonLine * 20;
                if(this.cmbPuntoStart.SelectedValue!=null)  num += Convert.ToByte(cmbPuntoStart.SelectedValue.ToString());
                indexCommonLine = num;
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_BESS);

            }
        }

        /// <summary>
        /// Loads action slot index into the controls, replaying the handler chain by hand because
        /// setting SelectedValue in code raises no SelectionChangeCommitted. The order is fixed:
        /// the cluster, then its panel list, then the panel, then What and its handler. That
        /// handler fills the block and How lists that the per-What code below selects into. Any
        /// exception ends the load silently, leaving the rest as the handlers set it up.
        /// </summary>
        public void StructToForm(int index)
        {
            try
            {
                this.txtLabel.Text = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].Label;
                int cmbBlock = 0;
				int cmbPoint = 0;
				// The stored Cluster is a combo value, so it is selected by its string form.
				this.cmbCluster.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].Cluster);
                // Filling the panel list needs the cluster selection, so this handler runs before
                // the stored Panel is selected.
                cmbCluster_SelectionChangeCommitted(this.cmbCluster, EventArgs.Empty);
                this.cmbPanel.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].Panel);
                // Models other than the two full ones have no What 15 row, so a stored 15 is shown
                // as 14.
                if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO != "PRAESIDIA" && this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO != "PRAESIDIA-ULTRA")
                {
					if(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.What == 15)
						this.cmbWhat.SelectedValue = "14";
					else
						this.cmbWhat.SelectedValue = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.What.ToString();
				}
                else
                    this.cmbWhat.SelectedValue = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.What.ToString();
                // The What handler builds the block, How and For lists; the per-What code below
                // can only select values that exist in them.
                this.cmbWhat_SelectionChangeCommitted(this.cmbWhat, EventArgs.Empty);

                int Panel = (byte)_A[1];
                int Cluster = (byte)_A[0];
                if (this.cmbPanel.SelectedValue.ToString() == "0")
                {
                    Panel = 0;
                }
                else if (this.cmbPanel.SelectedValue.ToString() == "255")
                {
                    Panel = 255;
                }
                else
                {
                    if (this.cmbPanel.SelectedValue != null) Panel = Convert.ToByte(this.cmbPanel.SelectedValue.ToString());
                }

                if (this.cmbCluster.SelectedValue.ToString() == "0")
                {
                    Cluster = 0;
                }
                else if (this.cmbCluster.SelectedValue.ToString() == "255")
                {
                    Cluster = 255;
                }
                else
                {
                    if (this.cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(this.cmbCluster.SelectedValue.ToString());
                }
                if (Panel == 0) Panel = Convert.ToByte(_A[1]);
                if (Cluster == 0) Cluster = Convert.ToByte(_A[0]);

                // Cluster becomes a LanCluster index for the fills below, while _A still addresses
                // the slot being read.
                Cluster = indiceClusterFromCombo(Convert.ToByte(Cluster));

                switch (this.cmbWhat.SelectedValue.ToString())
                {
                    case "0":

                        cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
                        cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;

                        // SetCommnLineBlock picks the block, common line and point list from the
                        // stored Block and Idx. The point is then selected from Idx, except for
                        // BESS, whose point SetCommnLineBlock already set from the packed index.
                        SetCommnLineBlock(ref this.cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, cmbBlock, cmbPoint, Cluster, Panel);
                        if (this.cmbBlock.SelectedValue.ToString() != "BESS") this.cmbPuntoStart.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx);
                        
                        if (this.cmbBlock.SelectedValue.ToString() != "EXT")
                        {
                            if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For == Convert.ToUInt16(65535))
                            {
                                this.cmbFor.SelectedValue = "65535";
                                this.nudFor.Enabled = false;
                            }
                            else
                            {
                                this.cmbFor.SelectedValue = "0";
                                // A stored For other than 65535 is shown in nudFor, whose designer
                                // range is 0 to 65534.
                                this.nudFor.Value = Convert.ToDecimal(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For);
                                this.nudFor.Enabled = true;
                            }

                        }
                        else
                        {
                            // For EXT the For combo is fixed at "0" and disabled together with
                            // nudFor.
                            this.cmbFor.SelectedValue = "0";
                            this.cmbFor.Enabled = false;
                            nudFor.Enabled = false;
                        }

                        this.cmbHow.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);

                        // The How handler and the block check after it may reset cmbFor to 65535
                        // and nudFor to 0. The stored For is therefore applied once more at the
                        // end of this case, and that last setting wins.
                        this.cmbHow_SelectionChangeCommitted(cmbHow, EventArgs.Empty);
                        if (this.cmbWhat.SelectedValue.ToString() == "0")
                        {
                            if (this.cmbBlock.SelectedValue.ToString() == "GROUP" || this.cmbBlock.SelectedValue.ToString() == "ZONE"
                            || this.cmbBlock.SelectedValue.ToString() == "TIMER" || this.cmbBlock.SelectedValue.ToString() == "DIALER")
                            {
                                cmbFor.Enabled = true;
                                nudFor.Enabled = true;
                                if (this.cmbBlock.SelectedValue.ToString() == "DIALER")
                                {
                                    cmbCommonLine.Enabled = false;
                                    cmbPuntoStart.Enabled = false;
                                }
                            }
                            else
                            {
                                cmbFor.Enabled = false;
                                nudFor.Enabled = false;
                                cmbFor.SelectedValue = "65535";
                                nudFor.Value = 0;
                            }

                        }
                        if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For == Convert.ToUInt16(65535))
                        {
                            this.cmbFor.SelectedValue = "65535";
                            this.nudFor.Enabled = false;
                        }
                        else
                        {
                            this.cmbFor.SelectedValue = "0";
                            this.nudFor.Value = Convert.ToDecimal(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For);
                            this.nudFor.Enabled = true;
                        }

                        break;
                    case "1":
                        // What 1, 10 and 11 keep their option in How, which is where FormToStruct
                        // writes the cmbActionSilence value.
                        this.cmbActionSilence.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);
                        break;
                    case "2":
                        break;
                    case "3":
                        break;
                    case "4":
                        cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
                        cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref this.cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, cmbBlock, cmbPoint, Cluster, Panel);
                        // Selecting the raw stored Block in the common-line combo matches POINT
                        // rows, whose value is the stored module*2 + loop.
                        cmbCommonLine.SelectedValue = Convert.ToString(cmbBlock);
                        if (this.cmbBlock.SelectedValue.ToString() == "POINT") this.cmbPuntoStart.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx);
                        this.cmbHow.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);
                        break;
                    case "5":
                        cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
                        cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;
                        SetCommnLineBlock(ref this.cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, cmbBlock, cmbPoint, Cluster, Panel);
                        // Unlike What 4, 9, 12 and 13, the point is selected from Idx for every
                        // block, not only for POINT.
                        this.cmbPuntoStart.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx);
                        this.cmbHow.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);
                        break;
                    case "6":
                        break;
                    case "7":
                        break;
                    case "8":
                        break;
                    case "9":
                        cmbBlock = 0;
                        cmbPoint = 0;
                        cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
                        cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref this.cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, cmbBlock, cmbPoint, Cluster, Panel);
                        if (this.cmbBlock.SelectedValue.ToString() == "POINT") this.cmbPuntoStart.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx);

                        break;
                    case "10":
                        this.cmbActionSilence.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);
                        break;
                    case "11":
                        this.cmbActionSilence.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);
                        break;
                    case "12":

                        cmbBlock = 0;
                        cmbPoint = 0;
                        cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
                        cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref this.cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, cmbBlock, cmbPoint, Cluster, Panel);
                        if (this.cmbBlock.SelectedValue.ToString() == "POINT") this.cmbPuntoStart.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx);

                        break;
                    case "13":
                        cmbBlock = 0;
                        cmbPoint = 0;
                        cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
                        cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;

                        SetCommnLineBlock(ref this.cmbBlock, ref cmbCommonLine, ref cmbPuntoStart, cmbBlock, cmbPoint, Cluster, Panel);
                        if (this.cmbBlock.SelectedValue.ToString() == "POINT") this.cmbPuntoStart.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx);
                        this.cmbHow.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);
                        break;
                    case "14":
                        cmbBlock = 0;
						cmbPoint = 0;

						cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
						cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;

                        // The target row is selected first and then its handler runs. On the
                        // compact dialer models, that handler decides which How, For and
                        // event-code controls exist before values are selected in them.
                        this.cmbActionSilence.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block);
						cmbActionSilence_SelectionChangeCommitted(cmbActionSilence, EventArgs.Empty);

						this.cmbHow.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);

						// Other models decode by the Tipo of the chosen NumTel entry, reversing
						// the packing in FormToStruct.
						if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
						{
							byte btel = 0;
							// btel is the selected row value, the NumTel index offered by
							// riempiActionSilence.
							if (Byte.TryParse(this.cmbActionSilence.SelectedValue.ToString(), out btel))
							{
								if (this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].DialerCompact.NumTel[btel].Tipo == 1)
								{
									this.cmbFor.SelectedValue = "CONTACTID";
									// Selecting the protocol and calling the For handler fills the
									// event-code list before a code is selected in it.
									cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
									byte dataLogAdrr = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
									byte place = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
									byte event_n = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For / 256);
									byte group = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For % 256);
									// Four single digits are rebuilt; for example, Idx 260 and For
									// 1 give "1"+"4"+"0"+"1" = "1401". A byte above 9 would add
									// more than one digit and then match no row.
									string code = Convert.ToString((dataLogAdrr).ToString() + (place).ToString() + (event_n).ToString() + (group).ToString());
									this.cmbEventCode.SelectedValue = code.ToString();
								}
								else if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[btel].Tipo == 0)
								{
									this.cmbActionSilence.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block);
									this.cmbHow.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);

									this.cmbFor.SelectedValue = "SIA-IP";
									cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
									byte dataLogAdrr = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
									byte nada = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
									// The two bytes of Idx are turned back into characters; for
									// example, 16706 gives 65 and 66, which is "AB".
									string code = char.ConvertFromUtf32((dataLogAdrr)) + char.ConvertFromUtf32((nada));
									this.cmbEventCode.SelectedValue = code.ToString();

								}
								else if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[btel].Tipo == 2)
								{
									byte dataLogAdrr = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
									byte place = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
									byte event_n = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For / 256);
									byte group = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For % 256);
									// Only the high byte of Idx reselects the For row; for
									// example, 1023 / 256 = 3. The other parts computed here are
									// not shown in any control.
									this.cmbFor.SelectedValue = Convert.ToString(dataLogAdrr);
								}
								else if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[btel].Tipo == 3)
								{
									byte dataLogAdrr = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
									byte place = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
									byte event_n = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For / 256);
									byte group = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For % 256);
									this.cmbFor.SelectedValue = Convert.ToString(dataLogAdrr);
								}
							}
						}
						else
						{
							// Full models always restore the event code as CONTACTID, with the
							// same digit rebuild.
							this.cmbFor.SelectedValue = "CONTACTID";
							cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
							byte dataLogAdrr = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
							byte place = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
							byte event_n = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For / 256);
							byte group = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.For % 256);
							string code = Convert.ToString((dataLogAdrr).ToString() + (place).ToString() + (event_n).ToString() + (group).ToString());
							this.cmbEventCode.SelectedValue = code.ToString();
						}
						break;
                    case "15":
                        cmbBlock = 0;
                        cmbPoint = 0;

                        cmbBlock = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block;
                        cmbPoint = this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx;

                        this.cmbActionSilence.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Block);
                        this.cmbHow.SelectedValue = Convert.ToString(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.How);



                        // Message actions always restore the event code as SIA-IP, with the
                        // two-character rebuild.
                        this.cmbFor.SelectedValue = "SIA-IP";
                        cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                        byte dataLogAdrrs = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx / 256);
                        byte nadas = Convert.ToByte(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[index].ActionElement.Where.Idx % 256);
                        string codes = char.ConvertFromUtf32((dataLogAdrrs)) + char.ConvertFromUtf32((nadas));
                        this.cmbEventCode.SelectedValue = codes.ToString();

                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Shows or hides, as one unit, the block, common-line, point, How and For controls;
        /// callers then adjust single controls after it. The combos sit in a FlowLayoutPanel, so
        /// hidden ones give up their place and the visible ones move up.
        /// </summary>
        public void pnlOnFF(bool visibile)
        {
            cmbBlock.Visible = visibile;
            lblBlock.Visible = visibile;
            lblLoop.Visible = visibile;
            cmbCommonLine.Visible = visibile;
            cmbPuntoStart.Visible = visibile;
            lblPuntoStart.Visible = visibile;
            cmbHow.Visible = visibile;
            lblHow.Visible = visibile;
            lblFor.Visible = visibile;
            cmbFor.Visible = visibile;
            nudFor.Visible = visibile;
        }
		

        /// <summary>
        /// Reconfigures the form for the chosen What. It first hides the For and event-code
        /// controls and shows the block, common-line and point ones, and resolves the target panel
        /// and cluster. Then, per What value, it shows or hides control groups and refills the
        /// lists they need. A What with no branch below, such as 16, keeps just this initial reset.
        /// </summary>
        private void cmbWhat_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The option label is reset because What 14 on a compact dialer model gives it another
            // text.
            lblActionSilence.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 110, true);
            lblFor.Visible = false;
            cmbFor.Visible = false;
            nudFor.Visible = false;
            cmbEventCode.Visible = false;
            lblEventCode.Visible = false;
            cmbPuntoStart.Visible = true;
            cmbBlock.Visible = true;
            cmbCommonLine.Visible = true;
            lblHow.Visible = true;
            lblPuntoStart.Visible = true;
            byte Panel = (byte)_A[1];
            byte Cluster = (byte)_A[0];
            if (this.cmbPanel.SelectedValue.ToString() == "0")
            {
                Panel = 0;
            }
            else if (this.cmbPanel.SelectedValue.ToString() == "255")
            {
                Panel = 255;
            }
            else
            {
                if (this.cmbPanel.SelectedValue != null) Panel = Convert.ToByte(this.cmbPanel.SelectedValue.ToString());
            }

            if (this.cmbCluster.SelectedValue.ToString() == "0")
            {
                Cluster = 0;
            }
            else if (this.cmbCluster.SelectedValue.ToString() == "255")
            {
                Cluster = 255;
            }
            else
            {
                if (this.cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(this.cmbCluster.SelectedValue.ToString());
                Cluster = indiceClusterFromCombo(Cluster);
            }
            if (Panel == 0) Panel = Convert.ToByte(_A[1]);

            // 255 is the What of a free slot, so a new action opens with the detail controls
            // hidden.
            if (this.cmbWhat.SelectedValue.ToString() == "255")
            {
                pnlOnFF(false);
                lblActionSilence.Visible = false;
                cmbActionSilence.Visible = false;
            }

            else if (this.cmbWhat.SelectedValue.ToString() == "0")
            {
                pnlOnFF(true);
                lblActionSilence.Visible = false;
                cmbActionSilence.Visible = false;

                // The block list, the two-row How list and the For choices are filled. For then
                // starts at 65535, with both For controls disabled until a How or block choice
                // enables them.
                riempiComboBlock_0(ref cmbBlock, Cluster, Panel);
                riempiComboHow(ref cmbHow, "0");
                riempiComboHow(ref cmbFor, "For");
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Cluster, Panel);
                lblFor.Visible = true;
                cmbFor.Visible = true;
                nudFor.Visible = true;
                nudFor.Enabled = false;
                cmbFor.SelectedValue = "65535";
                nudFor.Value = 0;
                cmbFor.Enabled = false;
                nudFor.Enabled = false;
                cmbPuntoStart.Visible = true;
            }

            else if (this.cmbWhat.SelectedValue.ToString() == "1")
            {
                pnlOnFF(false);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;

                riempiActionSilence(ref cmbActionSilence, "1", Cluster, Panel);
            }
            else if (this.cmbWhat.SelectedValue.ToString() == "2")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

            }
            else if (this.cmbWhat.SelectedValue.ToString() == "3")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

            }
            else if (this.cmbWhat.SelectedValue.ToString() == "4")
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

                riempiComboBlock_0(ref cmbBlock, Cluster, Panel);
                // The block is forced to POINT and locked. On the micro model, which has no POINT
                // row, the block stays as bound.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    cmbBlock.SelectedValue = "POINT";
                }
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Cluster, Panel);
                riempiComboHow(ref cmbHow, "4");
                cmbPuntoStart.Visible = true;
            }
            else if (this.cmbWhat.SelectedValue.ToString() == "5")
            {
                pnlOnFF(true);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

                // What 5 uses the narrower block list, and How starts with the five-row list.
                riempiComboBlock_5(ref cmbBlock, Cluster, Panel);
                cmbHow.Enabled = true;
                cmbPuntoStart.Visible = true;
                riempiComboHow(ref cmbHow, "5");
            }

            else if (this.cmbWhat.SelectedValue.ToString() == "6")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

            }

            else if (this.cmbWhat.SelectedValue.ToString() == "7")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;
            }
            else if (this.cmbWhat.SelectedValue.ToString() == "8")
            {
                pnlOnFF(false);
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

            }

            else if (this.cmbWhat.SelectedValue.ToString() == "9")
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

                riempiComboBlock_9(ref cmbBlock, Cluster, Panel);
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Cluster, Panel);
                // How is hidden because FormToStruct stores How 255 for this What; What 12 below
                // does the same.
                cmbHow.Visible = false;
                lblHow.Visible = false;
                cmbPuntoStart.Visible = true;

            }
            else if (this.cmbWhat.SelectedValue.ToString() == "10") //TEST
            {
                pnlOnFF(false);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;

                riempiActionSilence(ref cmbActionSilence, "10", Cluster, Panel);
            }
            else if (this.cmbWhat.SelectedValue.ToString() == "11") //GUARDED
            {
                pnlOnFF(false);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;

                riempiActionSilence(ref cmbActionSilence, "11", Cluster, Panel);


            }
            else if (this.cmbWhat.SelectedValue.ToString() == "12") //CHANGE MODE
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

                riempiComboBlock_0(ref cmbBlock, Cluster, Panel);
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
                {
                    cmbBlock.SelectedValue = "POINT";
                }
                cmbBlock.Enabled = false;
                CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Cluster, Panel);
                cmbHow.Visible = false;
                lblHow.Visible = false;
                cmbPuntoStart.Visible = true;
            }
            else if (this.cmbWhat.SelectedValue.ToString() == "13") //SET SENSITIVITY
            {
                pnlOnFF(true);
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                cmbActionSilence.Visible = false;
                lblActionSilence.Visible = false;

                riempiComboBlock_0(ref cmbBlock, Cluster, Panel);

				// The block is locked to ZONE. A zone needs no point, so the point combo and its
				// label are hidden.
				cmbBlock.SelectedValue = "ZONE";

				cmbBlock.Enabled = false;
				CaricaCommonLine(ref cmbCommonLine, cmbBlock.SelectedValue.ToString(), Cluster, Panel);
				cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                lblPuntoStart.Visible = false;
                riempiComboHow(ref cmbHow, "13");
            }
            else if (this.cmbWhat.SelectedValue.ToString() == "14") //PHONE
            {
                // Phone actions replace block selection with a target list in cmbActionSilence.
                // For becomes a protocol choice preset to CONTACTID, whose handler fills the event
                // codes.
                pnlOnFF(true);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;

                riempiActionSilence(ref cmbActionSilence, "14", Cluster, Panel);
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = false;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;

                riempiComboHow(ref cmbHow, "14");
                riempiComboHow(ref cmbFor, "ForCODE");
                cmbFor.SelectedValue = "CONTACTID";
    			cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);

	    		cmbFor.Visible = true;
				nudFor.Visible = false;

				cmbEventCode.Visible = true;
			    lblEventCode.Visible = true;

				// For a real target on a model other than the full ones, the How, For and
				// event-code controls are hidden and the option label changes. Picking a NumTel
				// entry in cmbActionSilence then shows the controls its Tipo needs.
				if (Cluster != 255 && Panel != 255)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    {
						lblFor.Visible = false;
						lblHow.Visible = false;
						cmbHow.Visible = false;
						cmbFor.Visible = false;
						cmbEventCode.Visible = false;
						lblEventCode.Visible = false;
						lblActionSilence.Text = StringheFunct.CercaStringa(231, this._DatiGlobali.StringheGlobali, 142, true);
					}
				}

			}
            else if (this.cmbWhat.SelectedValue.ToString() == "15") //SEND MESSAGE
            {
                pnlOnFF(true);
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;

                riempiActionSilence(ref cmbActionSilence, "15", Cluster, Panel);
                cmbHow.Visible = true;
                cmbPuntoStart.Visible = false;
                cmbBlock.Visible = false;
                cmbCommonLine.Visible = false;
                lblPuntoStart.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;

                riempiComboHow(ref cmbHow, "15");
                riempiComboHow(ref cmbFor, "ForCODE");
                // Message actions preset SIA-IP, so the event-code list starts with the SIA-IP
                // codes.
                cmbFor.SelectedValue = "SIA-IP";
                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);

                cmbFor.Visible = true;
                nudFor.Visible = false;

                cmbEventCode.Visible = true;
                lblEventCode.Visible = true;
            }
            // The labels sit outside the flow panel, so they are moved to follow their combos,
            // which shift as other combos are hidden. cmbHow.Top is relative to the flow panel,
            // and 83 is added; for example, 182 becomes 265.
            lblHow.Top = cmbHow.Top + 70 + 13;
			lblEventCode.Top = cmbEventCode.Top + 70 + 13;
			lblFor.Top = cmbFor.Top + 70 + 13;
        }

        /// <summary>
        /// Offers two preset layouts. p 0 shows the block, common-line and point controls; p 1
        /// shows only the option combo. How, For and event code are hidden in both, and any other p
        /// changes nothing.
        /// </summary>
        public void pnlOnFF_Visibilità(int p)
        {
            if (p == 0)
            {
                lblActionSilence.Visible = false;
                cmbActionSilence.Visible = false;
                cmbBlock.Visible = true;
                lblBlock.Visible = true;
                lblLoop.Visible = true;
                cmbCommonLine.Visible = true;
                cmbPuntoStart.Visible = true;
                lblPuntoStart.Visible = true;
                cmbHow.Visible = false;
                lblHow.Visible = false;
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                lblEventCode.Visible = false;
                cmbEventCode.Visible = false;

            }
            else if (p == 1)
            {
                lblActionSilence.Visible = true;
                cmbActionSilence.Visible = true;
                cmbBlock.Visible = false;
                lblBlock.Visible = false;
                lblLoop.Visible = false;
                cmbCommonLine.Visible = false;
                cmbPuntoStart.Visible = false;
                lblPuntoStart.Visible = false;
                cmbHow.Visible = false;
                lblHow.Visible = false;
                lblFor.Visible = false;
                cmbFor.Visible = false;
                nudFor.Visible = false;
                lblEventCode.Visible = false;
                cmbEventCode.Visible = false;
            }
        }

        /// <summary>
        /// Maps a network combo value (MyCluster number) to its LanCluster table index. 255 stays
        /// 255. The "own" choice (0) and a null combo give _A[0]; a match that is not found
        /// gives 0.
        /// </summary>
        public byte indiceClusterFromCombo(byte cluster)
        {
            byte indiceTabella = 0;
            if (cluster != 255)
            {
                if (this.cmbCluster.SelectedValue != null)
                {
                    if (this.cmbCluster.SelectedValue.ToString() != "0")
                    {
                        for (byte x = 0; x < 20; x++)
                        {
                            if (_Ram_Globale.LanCluster[x].IsPresente)
                            {
                                // The lookup compares against the NetworkPrg entry of the node
                                // RiempiComboCluster used for network x.
                                int indiceNodo = IndiceNodoCluster(_Ram_Globale, x);
                                if (indiceNodo >= 0 && cluster == _Ram_Globale.LanCluster[x].NetworkPrg[indiceNodo].MyCluster)
                                {
                                    indiceTabella = x;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        indiceTabella = Convert.ToByte(_A[0]);
                    }
                }
                else
                {
                    indiceTabella = Convert.ToByte(_A[0]);
                }
            }
            else
                indiceTabella = 255;


            return indiceTabella;
        }

        /// <summary>
        /// Node index whose NetworkPrg gives the network's combo value, chosen as in
        /// RiempiComboCluster; -1 when none. The voice-side dialog uses it too.
        /// </summary>
        internal static int IndiceNodoCluster(AnchiseGeneral.Tag_RAM_Globale _Ram_Globale, int i)
        {
            int indice = -1;
            int NumNodo = 0;
            // When several present nodes have HornetGateway 1, a later index overwrites an earlier
            // one, so the highest is returned.
            for (int i3 = 0; i3 < 49; i3++)
            {
                if (_Ram_Globale.LanCluster[i].Nodo[i3].IsPresente)
                {
                    NumNodo++;
                    if (_Ram_Globale.LanCluster[i].NetworkPrg[i3].HornetGateway == 1) indice = i3;
                }
            }
            if (indice == -1 && NumNodo == 1) indice = 1;
            return indice;
        }


        #endregion

        #endregion

        #region "Control"

        /// <summary>
        /// Fills the lists in dependency order. The cluster combo comes first, because
        /// indiceClusterFromCombo and StructToForm read it. With no row selected yet, the lookup
        /// returns _A[0], so the What list is built for the edited node's model before StructToForm
        /// loads the slot.
        /// </summary>
        private void FormDialogQuestion_Load(object sender, EventArgs e)
        {
            RiempiComboCluster(ref cmbCluster);
            byte cluster = Convert.ToByte(_A[0]);
            cluster = indiceClusterFromCombo(cluster);

            byte panel = Convert.ToByte(_A[1]);

            riempiComboWhat(ref cmbWhat, cluster, panel);

            // When the slot was found free its stored What is 0xFF, whose text "255" selects the
            // first What row.
            StructToForm(this.IndexAction);


        }

        /// <summary>
        /// Applies the shared AnchiseGraphics colors to the form and the primary style to
        /// btnAvanti, then forces a repaint.
        /// </summary>
        public void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnAvanti);
            this.Refresh();
            this.Invalidate();
        }


        /// <summary>
        /// Returns Cancel without calling FormToStruct, so nothing is written to _Ram_Globale on
        /// this path.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnIndietro_Click(object sender, EventArgs e)
        {
            StatoCurrent--;
        }


        /// <summary>
        /// Saves into the slot opened at load (IndexAction) and closes. The edits go into
        /// _Ram_Globale directly rather than through a return value.
        /// </summary>
        private void btnAvanti_Click(object sender, EventArgs e)
        {
            this.FormToStruct(IndexAction);
            this.Close();
        }

        private void FormDialogQuestion_Shown(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Only moves focus to the name box; the name is saved with everything else by
        /// FormToStruct.
        /// </summary>
        private void btnEditName_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }



        #endregion


        /// <summary>
        /// Acts only for What 14, and only on a model other than the two full ones. The Tipo of the
        /// chosen NumTel entry decides what follows. SIA-IP and Contact ID types fix the protocol
        /// in a disabled For combo and show the event codes. The voice and SMS types turn the For
        /// combo into a list of messages with its own label. Any other type hides How, For and
        /// event code.
        /// </summary>
        private void cmbActionSilence_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbWhat.SelectedValue.ToString() == "14")
            {
                byte Panel = (byte)_A[1];
                byte Cluster = (byte)_A[0];
                if (this.cmbPanel.SelectedValue.ToString() == "0")
                {
                    Panel = 0;
                }
                else if (this.cmbPanel.SelectedValue.ToString() == "255")
                {
                    Panel = 255;
                }
                else
                {
                    if (this.cmbPanel.SelectedValue != null) Panel = Convert.ToByte(this.cmbPanel.SelectedValue.ToString());
                }

                if (this.cmbCluster.SelectedValue.ToString() == "0")
                {
                    Cluster = 0;
                }
                else if (this.cmbCluster.SelectedValue.ToString() == "255")
                {
                    Cluster = 255;
                }
                else
                {
                    if (this.cmbCluster.SelectedValue != null) Cluster = Convert.ToByte(this.cmbCluster.SelectedValue.ToString());
                    Cluster = indiceClusterFromCombo(Cluster);
                }

                if (Panel == 0) Panel = Convert.ToByte(_A[1]);

                // With cluster or panel 255 there is no NumTel table to read, so the controls stay
                // as the What handler left them.
                if (Cluster != 255 && Panel != 255)
                {
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA")
                    {

                        byte btel = 0;
                        if (Byte.TryParse(this.cmbActionSilence.SelectedValue.ToString(), out btel))
                        {
                            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[btel].Tipo == (int)DialerCompactType.TYPE_SIAIP)
                            {
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboHow(ref cmbFor, "ForCODE");
                                cmbFor.SelectedValue = "SIA-IP";
                                cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
                                lblHow.Visible = true;
                                cmbHow.Visible = true;
                                cmbFor.Visible = true;
                                cmbFor.Enabled = false;
                                cmbEventCode.Visible = true;
                                lblEventCode.Visible = true;
                                lblFor.Visible = false;
                                nudFor.Visible = false;
                            }
							else if ((_Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[btel].Tipo == (int)DialerCompactType.TYPE_CONTACTID))
							{
								riempiComboHow(ref cmbHow, "14");
								riempiComboHow(ref cmbFor, "ForCODE");
								cmbFor.SelectedValue = "CONTACTID";
								cmbFor_SelectionChangeCommitted(cmbFor, EventArgs.Empty);
								lblHow.Visible = true;
								cmbHow.Visible = true;
								cmbFor.Visible = true;
								cmbFor.Enabled = false;
								cmbEventCode.Visible = true;
								lblEventCode.Visible = true;
								lblFor.Visible = false;
								nudFor.Visible = false;
							}
							else if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[btel].Tipo == (int)DialerCompactType.TYPE_VIP_CAPANNONE)
                            {
                                riempiComboHow(ref cmbHow, "14");
                                // The For row chosen here is what FormToStruct packs into
                                // Where.Idx for the NumTel types it handles that way.
                                riempiComboForSmsVoice(ref cmbFor, "VOICE", Cluster, Panel);

                                lblHow.Visible = true;
                                cmbHow.Visible = true;
                                cmbFor.Visible = true;
                                cmbFor.Enabled = true;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;

                                lblFor.Visible = true;
                                lblFor.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 166, true);
                                nudFor.Visible = false;
                            }
                            else if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.NumTel[btel].Tipo == (int)DialerCompactType.TYPE_SMS_CAPANNONE)
                            {
                                riempiComboHow(ref cmbHow, "14");
                                riempiComboForSmsVoice(ref cmbFor, "SMS", Cluster, Panel);

                                lblHow.Visible = true;
                                cmbHow.Visible = true;
                                cmbFor.Visible = true;
                                cmbFor.Enabled = true;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;

                                lblFor.Visible = true;
                                lblFor.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 165, true);
                                nudFor.Visible = false;
                            }
                            else
                            {
                                lblHow.Visible = false;
                                cmbHow.Visible = false;
                                cmbFor.Visible = false;
                                cmbEventCode.Visible = false;
                                lblEventCode.Visible = false;
                                lblFor.Visible = false;
                                nudFor.Visible = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the node's SMS texts or voice message heads, one row per array element, with the
        /// index as value. Any other What key binds an empty table.
        /// </summary>
        public void riempiComboForSmsVoice(ref ComboBox cmb, string What, byte Cluster, byte Panel)
        {

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn IndeCode = new DataColumn("Valore", System.Type.GetType("System.String"));
            DataColumn Descrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(IndeCode);
            ds.Tables[0].Columns.Add(Descrizione);

            object[] obj = new object[2];
            if (What == "SMS")
            {
                // The row count follows DialerCompact.Sms.Length, so it adapts to the array size
                // instead of a fixed bound.
                for (int i = 0; i < this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms.Length; i++)
                {
                    obj = new object[2];
                    obj[0] = i;
                    obj[1] = this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Sms[i].Label;
                    ds.Tables[0].Rows.Add(obj);
                }
            }
            else if (What == "VOICE")
            {
                for (int i = 0; i < this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head.Length; i++)
                {
                    obj = new object[2];
                    obj[0] = i;
                    obj[1] = this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].DialerCompact.Message_Head[i].Label;
                    ds.Tables[0].Rows.Add(obj);
                }
            }
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }
    }
}
