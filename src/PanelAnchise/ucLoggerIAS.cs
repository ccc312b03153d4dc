/*
 * Shows the IAS event logger of one panel in a grid, from one of two sources: the LoggerIAS copy
 * held in the global RAM structure for the PC, or the panel's own LoggerDiCentrale log. The
 * constructor stores the main form, the global RAM object and the [cluster, panel] index pair in
 * _A, then styles the grid and builds the audio zone matrix. Load selects the PC view and fills
 * the grid. The source buttons switch views through btnChangeData_Click, which refills the grid
 * and recolors the buttons. In the PC view each row keeps the index of its logger element in the
 * hidden "zona" column, and both Stampa and the cell click handler use that index to reach the
 * element's ZonesMask bytes, one bit per dgZone row; the data_from_database flag decides whether
 * that lookup is attempted.
 */
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Controllo utente per la gestione del logger eventi IAS
    /// </summary>
    public partial class ucLoggerIAS : UserControl
	{
		/// <summary>
		/// Oggetto che contiene le informazioni generali
		/// </summary>
		public globaldatatype _DatiGlobali = new globaldatatype();

		/// <summary>
		/// Oggetto sulla quale è visualizzato il controllo utente
		/// </summary>
		public FormMain _Main;
		/// <summary>
		/// Oggetto con le informazioni generali dell'anchise
		/// </summary>
		public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

		/// <summary>
		/// Array contenente l'indice del cluster su cui ci troviamo e l'indice della centrale
		/// </summary>
		public int[] _A;

		/// <summary>
		/// Attivato quando si sceglie se visualizzare i dati del logger da pc o da centrale.
		/// </summary>
		public bool AggiornaStruttura = true;
		/// <summary>
		/// Abilitando questo parametro si va a visualizzare il logger da pc, disabilitandolo si visualizza il logger da panel
		/// </summary>
		public bool data_from_database = true;
		/// <summary>
		/// Costruttore del controllo utente
		/// </summary>
		/// <param name="Main">Main form applicazione</param>
		/// <param name="Ram_Globale">Oggetto contenete dati generali anchise</param>
		/// <param name="A">Indirizzo del cluster e della centrale attuale</param>
		public ucLoggerIAS(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
		{

			// InitializeComponent has to run first because every later step in the constructor
			// uses controls it creates, such as dgLogger, dgZone, the tooltip and the image list.
			InitializeComponent();

			_Main = Main;
			_Ram_Globale = Ram_Globale;
            _A = A;
			// The shared globals are taken from the main form before ImpostaGrafica runs, because
			// the tooltip texts are looked up in _DatiGlobali.StringheGlobali; this replaces the
			// instance created by the field initializer.
			_DatiGlobali = _Main._DatiGlobali;
			ImpostaGrafica();
			ImpostaBuffer(dgLogger);
            // _A[0] selects the cluster and _A[1] the panel, and the zone matrix gets one row per
            // SystemZonesNum of that panel, so it can only be built after _Ram_Globale and _A have
            // been assigned.
            RiempiGridMatrix(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum);
        }
		/// <summary>
		/// Imposta la grafica dei controlli presenti all'interno del contenitore
		/// </summary>
		private void ImpostaGrafica()
		{
			AnchiseGraphics.SetDefaultTable(dgLogger, false, false);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnReadFromPanel);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);
			// The tooltip texts come from string section 314, entries 101 to 104, one entry for
			// each toolbar button.
			ttMenuButton.SetToolTip(btnDataFromPanel, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 102));
			ttMenuButton.SetToolTip(btnDataFromPC, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 101));
			ttMenuButton.SetToolTip(btnPrint, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 103));
			ttMenuButton.SetToolTip(btnReadFromPanel, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 104));
			// The control is repainted once all the styles and tooltips have been applied.
			Refresh();
			Invalidate();
		}
		/// <summary>
		/// Imposta il buffering grafico della tabella passata come parametro
		/// </summary>
		/// <param name="lv">Tabella alla quale impostare il buffering grafico</param>
		private void ImpostaBuffer(DataGridView lv)
		{
			// DoubleBuffered is a protected property of Control, so it is set through reflection
			// with the NonPublic instance flags; with double buffering the grid repaints large row
			// sets with less flicker.
			Type dgvType = lv.GetType();
			PropertyInfo pi = dgvType.GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
			pi.SetValue(lv, true, null);
		}
		/// <summary>
		/// Caricamento del controllo utente
		/// </summary>
		/// <param name="sender">Riferimento all'oggetto chiamante</param>
		/// <param name="e">Argomenti dell'evento</param>
		private void ucLoggerIAS_Load(object sender, EventArgs e)
		{
			// data_from_database starts as true, so the first view shows the PC copy of the
			// logger, and the button colors and caption are set to match it before the rows are
			// loaded.
			SetModeView(data_from_database);
			RiempiLogger(ref dgLogger, 0);
		}
		/// <summary>
		/// Funzione che restituisce l'indice del cluster a partire dall'indirizzo di rete utilizzato per modificarlo
		/// </summary>
		/// <param name="cluster">indirizzo di rete cluster</param>
		/// <returns>Restituisce l'indice all'interno della struttura</returns>
		public byte GetClusterFromIndex(byte cluster)
		{
			// 255 is passed straight through as the "no cluster" value.
			if (cluster == 255) return 255;
			// Scans only present clusters, comparing the address with MyCluster in the NetworkPrg
			// entry at the same index; an address that matches no cluster returns 0, which cannot
			// be told apart from the first cluster.
			for (byte i = 0; i < AnchiseGeneral.MAX_NUM_CLUSTER; i++)
				if (_Ram_Globale.LanCluster[i].IsPresente)
					if (cluster == _Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster) 
						return i;
			return 0;
		}
		/// <summary>
		/// Funzione che restituisce l'indice del cluster a partire dall'indirizzo di rete utilizzato per modificarlo
		/// </summary>
		/// <param name="cluster">Indirizzo di rete cluster</param>
		/// <returns>Restituisce l'indice all'interno della struttura</returns>
		public byte indiceClusterFromCombo(byte cluster) // adr_rete del combovalue
		{
			// Follows the same rules as GetClusterFromIndex: 255 returns 255, a match returns its
			// index, and no match leaves 0. The fill methods call this variant to turn an event's
			// cluster address into an index into LanCluster.
			byte ind = 0;
			if (cluster != 255)
			{
				for (byte i = 0; i < AnchiseGeneral.MAX_NUM_CLUSTER; i++)
				{
					if (_Ram_Globale.LanCluster[i].IsPresente)
					{
						if (cluster == _Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster)
						{
							ind = i;
							break;
						}
					}
				}
			}
			else ind = 255;
			return ind;
		}
		/// <summary>
		/// A single NLog logger is shared by all instances; failures caught in AssegnaDescBloc,
		/// Stampa and btnChangeData_Click are written through it.
		/// </summary>
		private static NLog.Logger logger = LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Funzione che assegna la descrizione dell'elemento a cui si è verificato l'evento presente nel logger
		/// </summary>
		/// <param name="indexCommonLine">Elemento</param>
		/// <param name="address">Numero black box</param>
		/// <param name="Cluster">Indice cluster di competenza</param>
		/// <param name="Panel">Indice centrale</param>
		/// <returns>Descrizione evento</returns>
		public string AssegnaDescBloc(byte indexCommonLine, ref string address, byte Cluster, byte Panel)
		{
			// The return value fills the loop/board column, and the ref address can rewrite the
			// point number shown in the address column. The branches test ranges in ascending
			// order of the AnchiseFunction base constants, each range running from its base up to,
			// but not including, the next base. A block that matches no branch returns the empty
			// string.
			string _descr = "";
			try
			{
				// Panel 0 is read as panel 1, so the model check below reads Nodo[1] instead of
				// Nodo[0].
				if (Panel == 0) Panel = 1;
				if (indexCommonLine < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
				{
					byte _loop = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
					byte _linea = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
					// Only the PRAESIDIA model shows the loop number; other models show the line
					// number alone.
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 131) + "(" + Convert.ToString(_loop + 1);
						_descr = _descr + ") " + StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 132) + " " + Convert.ToString(_linea + 1);
					}
					else
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 132) + " " + Convert.ToString(_linea + 1);
					}
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 112);
						_descr = _descr + "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1) + ")";
						// For these module blocks the point number is shown 1-based and padded to
						// two digits: "07" becomes "08" and "9" becomes "10". If the address is
						// not numeric, Convert.ToInt32 throws and the catch logs it; the
						// description set just before is still returned and the address is left
						// unchanged.
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
					else
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 138);
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 113);
						_descr = _descr + "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1) + ")";
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
					else
					{
						// For models other than PRAESIDIA, the PSU branch leaves the address as it
						// arrived.
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 137);
					}
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 116);
						_descr = _descr + "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_Extinguish_MODULE_BASE + 1) + ")";
					}
					else
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 136);
					}
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_LED_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 114);
						_descr = _descr + "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1) + ")";
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
					else
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 135);
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_LED_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
				{
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 117);
					_descr = _descr + "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1) + ")";
					address = Convert.ToString(Convert.ToInt32(address) + 1);
					address = address.PadLeft(2, '0');
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && indexCommonLine <= AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 4)
				{
					// The 16 I/O range includes base + 4, so it covers five blocks, shown as
					// modules 1 to 5.
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 115);
					_descr = _descr + "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1) + ")";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_HORNET)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 118);
					}
					else
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 134);
					}
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_DIALLER)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 119);
					}
					else
					{
						_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 133);
					}
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_LAN)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 120);
				else if (indexCommonLine == AnchiseFunction.BLOCK_MAIN_BOARD)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 121);
				else if (indexCommonLine >= AnchiseFunction.BLOCK_REPEATER_0 && indexCommonLine < AnchiseFunction.BLOCK_ACTION)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 130);
				else if (indexCommonLine == AnchiseFunction.BLOCK_ACTION)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 122);
				else if (indexCommonLine == AnchiseFunction.BLOCK_TIMER)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 123);
				else if (indexCommonLine == AnchiseFunction.BLOCK_GROUP)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 124);
				else if (indexCommonLine == AnchiseFunction.BLOCK_USER)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 125);
				else if (indexCommonLine == AnchiseFunction.BLOCK_ZONE)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 126);
				else if (indexCommonLine == AnchiseFunction.BLOCK_EQUATION)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 127);
				else if (indexCommonLine == AnchiseFunction.BLOCK_CODE)
				{
					// The code block uses string entry 125, the same entry as BLOCK_USER, and its
					// address is made 1-based like the module blocks.
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 125);
					address = Convert.ToString(Convert.ToInt32(address) + 1);
					address = address.PadLeft(2, '0');
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_REMOTE)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 128);
				else if (indexCommonLine == AnchiseFunction.NO_BLOCK)
					_descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 129);
			}
			catch (Exception ex)
			{
				// Only the message is logged, and the method then returns normally with whatever
				// description was built before the failure.
				logger.Error(ex.Message);
			}
			return _descr;
		}
		/// <summary>
		/// Funzione che restituisce la gestione dei pulsanti, a seconda che i dati vengano visualizzati da pc oppure da centrale
		/// </summary>
		/// <param name="data_from_database">Indica se stiamo visualizzando dati dal pc oppure dal centrale</param>
		public void SetModeView(bool data_from_database)
		{
            // The button for the active source gets the OK color and the other button gets the
            // primary color. The caption names the active source and is read from different string
            // sections: 314/100 for the PC and 210/139 for the panel.
            if (data_from_database)
            {
                btnDataFromPanel.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
                btnDataFromPC.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
                lblDesc.Text = StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 100);
            }
            else
            {
                btnDataFromPC.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
                btnDataFromPanel.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
                lblDesc.Text = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 139);
            }
		}
		/// <summary>
		/// Funzione che gestisce la stampa del logger
		/// </summary>
		public void Stampa()
		{
			try
			{
				// With no rows, nothing is printed and no dialog is opened.
				if (dgLogger.RowCount == 0) return;
				FormStampe ferror = new FormStampe(_Ram_Globale, _DatiGlobali);
				DataSet ds = new DataSet();
				DataTable table = new DataTable("Table");
				ds.Tables.Add(table);
				// Every grid column, hidden or visible, becomes a string column, so the print
				// table has the same column order as dgLogger and cells can be copied across by
				// ColumnIndex.
				foreach (DataGridViewColumn column in dgLogger.Columns)
					table.Columns.Add(column.Name, Type.GetType("System.String"));
				foreach (DataGridViewRow row in dgLogger.Rows)
				{
					object[] cellValues = new object[row.Cells.Count];
					foreach (DataGridViewCell cell in row.Cells) 
					{
						cellValues[cell.ColumnIndex] = cell.Value;
						// Column 7 is "zona". In the PC view it holds the logger element index
						// rather than a zone, and here it is replaced by the list of audio zones
						// set in that element's ZonesMask. In the panel view the cell keeps its
						// value.
						if (cell.ColumnIndex == 7 && data_from_database) // zone
						{
							string s = "";
							// raccoglie le zone attive dell'evento
							for (int i = 0; i < dgZone.RowCount; i++)
							{
								byte byteindex = 0;
								byteindex = Convert.ToByte(i / 8);
								// Zone row i is bit i%8 of byte i/8, so zone row 10 is bit 2 of
								// byte 1. The result is also stored in the Tag of dgZone's check
								// column, replacing what AudioZoneToStruct left there; the cell
								// images are not changed.
								dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[Convert.ToInt32(dgLogger.Rows[row.Index].Cells["zona"].Value)].ZonesMask[byteindex], Convert.ToByte(i - (byteindex * 8))).ToString();
								bool val = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
								if (val)
								{
									// Zone numbers are printed 1-based from the row's Tag. If rows
									// 0 and 2 are set, s becomes "1,3,", and the trailing comma
									// removed below leaves "1,3".
									s = s + Convert.ToString(Convert.ToUInt32(dgZone.Rows[i].Cells[0].Tag) + 1) + ",";
								}
							}
							if (s.Length > 0) s = s.Remove(s.Length - 1, 1);
							cellValues[cell.ColumnIndex] = s;
						}
					}
					table.Rows.Add(cellValues);
				}
				// The dialog receives a copy of the data set and is given tipo 12 and a title from
				// string section 128, entry 111, before it is shown modally.
				ferror.dsMain = ds.Copy();
				ferror.tipo = 12;
				ferror.Titolo = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 111);
				ferror.ShowDialog();
			}
			catch (Exception ex)
			{
				// Any failure while building the table or showing the dialog is only logged, and
				// the user gets no message.
				logger.Error(ex.Message);
			}
		}
		/// <summary>
		/// Funzione che riempi il logger passato come parametro
		/// </summary>
		/// <param name="dg">Tabella da riempire con i dati del logger</param>
		/// <param name="_NumCentrale">indice della centrale</param>
		public void RiempiLogger(ref DataGridView dg, Byte _NumCentrale)
		{
			try
			{
				// The columns are cleared first, so that binding again after the panel view starts
				// from the column set built here.
				dg.Columns.Clear();
				DataSet dsDataViewOper = new DataSet();
				dsDataViewOper.Tables.Add();
				DataColumn dcD = new DataColumn("progr", System.Type.GetType("System.Int32"));
				DataColumn dcDd = new DataColumn("data", System.Type.GetType("System.DateTime"));
				DataColumn dcDs = new DataColumn("ora", System.Type.GetType("System.String"));
				DataColumn dcW = new DataColumn("day", System.Type.GetType("System.String"));
				DataColumn dcDe = new DataColumn("descr", System.Type.GetType("System.String"));
				DataColumn dcC = new DataColumn("cluster", System.Type.GetType("System.String"));
				DataColumn dcCen = new DataColumn("centrale", System.Type.GetType("System.String"));
				DataColumn dcZ = new DataColumn("zona", System.Type.GetType("System.String"));
				DataColumn dcP = new DataColumn("punto", System.Type.GetType("System.String"));
				DataColumn dcL = new DataColumn("loop", System.Type.GetType("System.String"));
				DataColumn dcA = new DataColumn("address", System.Type.GetType("System.String"));
				DataColumn dcZi = new DataColumn("zonN", System.Type.GetType("System.String"));
				// The twelve columns must stay in this order: each row is an object[12] filled by
				// position, and Stampa treats index 7 as "zona".
				dsDataViewOper.Tables[0].Columns.Add(dcD);
				dsDataViewOper.Tables[0].Columns.Add(dcDd);
				dsDataViewOper.Tables[0].Columns.Add(dcDs);
				dsDataViewOper.Tables[0].Columns.Add(dcW);
				dsDataViewOper.Tables[0].Columns.Add(dcDe);
				dsDataViewOper.Tables[0].Columns.Add(dcC);
				dsDataViewOper.Tables[0].Columns.Add(dcCen);
				dsDataViewOper.Tables[0].Columns.Add(dcZ);
				dsDataViewOper.Tables[0].Columns.Add(dcP);
				dsDataViewOper.Tables[0].Columns.Add(dcL);
				dsDataViewOper.Tables[0].Columns.Add(dcA);
				dsDataViewOper.Tables[0].Columns.Add(dcZi);
				// contatore numbers the shown events 1, 2, 3… in display order, independently of
				// the element index.
				int contatore = 0;
				string add = "";
				string punto = "";

				// Rolled 0 means the buffer has not wrapped, so the elements are read in storage
				// order from index 0; otherwise the newest-first circular read below is used.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Flags.Rolled == 0)
				{
					// caricamento del logger lineare
					for (int i = 0; i < AnchiseGeneral.MAX_NUM_LOGGER_EVENT; i++)
					{
						// EventId 255 marks an empty slot; it is skipped and does not use up a
						// progressive number.
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId != 255)
						{
							contatore = contatore + 1;
							// add holds the 1-based block number only until the next assignment
							// replaces it with the block description.
							add = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Block + 1).ToString();
							// punto is the 0-based point padded to two digits (7 becomes "07");
							// AssegnaDescBloc may rewrite it through ref.
							punto = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Point.ToString().PadLeft(2, '0');

							// The event's cluster network address is converted to a LanCluster
							// index before the description lookup, because that lookup reads the
							// panel model of that cluster.
							add = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Block, ref punto, indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Panel);
							object[] row = new object[12];
							row[0] = contatore;
							// row[1] first gets a date string, but it is replaced by the DateTime
							// _My_Ini_time a few lines below, matching the DateTime column type.
							row[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("d");
							row[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("T");
							// The time is followed by a dot and the seconds again: in a culture
							// whose long time is 14:05:09, the cell shows "14:05:09.9".
							row[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate)).Second.ToString();
							// The date and the long time are joined as text and parsed back, so
							// the stored DateTime carries the date and time as formatted in the
							// current culture.
							DateTime _My_Ini_time = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("d") + " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("T"));
							row[1] = _My_Ini_time;
							row[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("dddd");
							// The event text comes from string section 200: ids below 99 map to
							// 101 + id (5 → 106), id 99 maps to 199, and ids of 100 and above map
							// to 501 + id (120 → 621).
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId < 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (101) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
							else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId >= 100) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (501) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
							else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId == 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (100) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
							// Cluster 255 leaves the cluster cell empty; otherwise the label of
							// the cluster whose address matches is shown.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster != 255) row[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster)].Label;
							row[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Panel.ToString() + ")";
							// The hidden "zona" column stores the element index i, not a zone;
							// Stampa and the click handler use it to index LoggerIAS.Elements and
							// read its ZonesMask.
							row[7] = i;
							row[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel;
							// The loop/board column shows the block description returned by
							// AssegnaDescBloc.
							row[9] = add;
							if (punto != "65535" || punto != "65536") row[10] = punto;
							// A point value of 65535 is shown as an empty address.
							if (Convert.ToInt32(punto) == 65535) row[10] = "";
							// zonN is left empty when the zone is 65535.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Zone != 65535) row[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Zone;
							// When the point label exists but is blank, the address cell is
							// cleared; a null label leaves it unchanged.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel != null)
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel.Trim() == "") row[10] = "";
							dsDataViewOper.Tables[0].Rows.Add(row);
						}
					}
				}
				else
				{
					// caricamento del logger circolare

					int lastEvent = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.LastEvent;
					// start stays -1 if no element has an IDbyPanel equal to LastEvent.
					int start = -1;
					for (int i = 0; i < AnchiseGeneral.MAX_NUM_LOGGER_EVENT; i++)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].IDbyPanel == lastEvent)
						{
							start = i;
							break;
						}
					}
					// The newest event is at start. Reading from start down to 0, and then from
					// the top down to start+1, lists the events newest first: with start 3 the
					// order is 3, 2, 1, 0, 19999, …, 4. With start -1 this loop does not run, and
					// the second loop covers the whole array from the top.
					for (int i = start; i >= 0; i += -1)
					{
						// Each element has its own try, so an entry that throws is skipped without
						// a row and the remaining entries are still listed.
						try
						{
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId != 255)
							{
								contatore = contatore + 1;
								add = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Block + 1).ToString();
								punto = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Point.ToString().PadLeft(2, '0');

								add = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Block, ref punto, indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Panel);
								object[] row = new object[12];
								row[0] = contatore;
								row[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("d");
								row[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("T");
								row[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate)).Second.ToString();
								DateTime _My_Ini_time = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("d") + " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("T"));
								row[1] = _My_Ini_time;
								row[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("dddd");
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId < 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (101) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
								else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId >= 100) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (501) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
								else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId == 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (100) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster != 255) row[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster)].Label;
								row[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Panel.ToString() + ")";
								row[7] = i;
								row[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel;
								row[9] = add;
								if (punto != "65535" || punto != "65536") row[10] = punto;
								if (Convert.ToInt32(punto) == 65535) row[10] = "";
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Zone != 65535) row[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Zone;
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel != null)
									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel.Trim() == "") row[10] = "";
								dsDataViewOper.Tables[0].Rows.Add(row);
							}
						}
						catch (Exception e)
						{
						}
					} 
					// The second pass starts at the fixed index 19999 and runs down to start+1,
					// completing the wrap-around.
					for (int i = 20000 - 1; i >= start + 1; i += -1)
					{
						try
						{
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId != 255)
							{
								contatore = contatore + 1;
								add = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Block + 1).ToString();
								punto = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Point.ToString().PadLeft(2, '0');

								add = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Block, ref punto, indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Panel);
								object[] row = new object[12];
								row[0] = contatore;
								row[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("d");
								// This pass uses the short time pattern "t", which has no seconds,
								// and then appends a dot and the seconds.
								row[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("t");
								row[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate)).Second.ToString();
								DateTime _My_Ini_time = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("d") + " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("t"));
								row[1] = _My_Ini_time;
								row[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].TimeDate).ToString("dddd");
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId < 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (101) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
								else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId >= 100) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (501) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
								else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId == 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (100) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].EventId);
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster != 255) row[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Cluster)].Label;
								row[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Panel.ToString() + ")";
								row[7] = i;
								row[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel;
								row[9] = add;
								if (punto != "65535" || punto != "65536") row[10] = punto;
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Zone != 65535) row[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].Zone;
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel != null)
									if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[i].PointLabel.Trim() == "") row[10] = "";
								dsDataViewOper.Tables[0].Rows.Add(row);
							}
						}
						catch (Exception ex)
						{
						}
					}
				} 
				// Binding through DefaultView makes the grid generate one column per table column;
				// the column names used below exist only after this assignment.
				var dataView = dsDataViewOper.Tables[0].DefaultView;
				dg.DataSource = (dataView);
				// zonN and zona are hidden in the PC view, but zona still holds the element index
				// that Stampa and the click handler read.
				dg.Columns["zonN"].Visible = false;
				dg.Columns["address"].Visible = true;
				// This header is overwritten a few lines below by string 210/110.
				dg.Columns["loop"].HeaderText = "_Board";
				dg.Columns["progr"].Visible = true;
				dg.Columns["zona"].Visible = false;
				dg.Columns["progr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 100);
				dg.Columns["data"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 101);
				dg.Columns["ora"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 102);
				dg.Columns["day"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 103);
				dg.Columns["descr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 104);
				dg.Columns["cluster"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 105);
				dg.Columns["centrale"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 106);
                dg.Columns["zona"].HeaderText = "_ZONA AUDIO";
                dg.Columns["punto"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 108);
				dg.Columns["loop"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 110);
				dg.Columns["address"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 109);
				// The grid is made read-only so that bound values cannot be edited; the widths
				// below apply to the longer text columns.
				dg.ReadOnly = true;
				dg.Columns["day"].Width = 60;
                dg.Columns["address"].Width = 60;
				dg.Columns["descr"].Width = 140;
				dg.Columns["cluster"].Width = 140;
				dg.Columns["punto"].Width = 140;
				dg.Columns["centrale"].Width = 140;
			}
			catch (Exception e)
			{
			}
		}
		/// <summary>
		/// Funzione che riempie il logger direttamente dalla centrale
		/// </summary>
		/// <param name="dg">Tabella da riempire con i dati logger</param>
		/// <param name="_NumCentrale">indice centrale</param>
		public void RiempiDaCentrale(ref DataGridView dg, Byte _NumCentrale)
		{
			try
			{
				// Uses the same 12-column layout as RiempiLogger, so Stampa and the column
				// settings work on either view.
				dg.Columns.Clear();
				DataSet dsDataViewOper = new DataSet();
				dsDataViewOper.Tables.Add();
				DataColumn dcD = new DataColumn("progr", System.Type.GetType("System.Int32"));
				DataColumn dcDd = new DataColumn("data", System.Type.GetType("System.DateTime"));
				DataColumn dcDs = new DataColumn("ora", System.Type.GetType("System.String"));
				DataColumn dcW = new DataColumn("day", System.Type.GetType("System.String"));
				DataColumn dcDe = new DataColumn("descr", System.Type.GetType("System.String"));
				DataColumn dcC = new DataColumn("cluster", System.Type.GetType("System.String"));
				DataColumn dcCen = new DataColumn("centrale", System.Type.GetType("System.String"));
				DataColumn dcZ = new DataColumn("zona", System.Type.GetType("System.String"));
				DataColumn dcP = new DataColumn("punto", System.Type.GetType("System.String"));
				DataColumn dcL = new DataColumn("loop", System.Type.GetType("System.String"));
				DataColumn dcA = new DataColumn("address", System.Type.GetType("System.String"));
				DataColumn dcZi = new DataColumn("zonN", System.Type.GetType("System.String"));
				dsDataViewOper.Tables[0].Columns.Add(dcD);
				dsDataViewOper.Tables[0].Columns.Add(dcDd);
				dsDataViewOper.Tables[0].Columns.Add(dcDs);
				dsDataViewOper.Tables[0].Columns.Add(dcW);
				dsDataViewOper.Tables[0].Columns.Add(dcDe);
				dsDataViewOper.Tables[0].Columns.Add(dcC);
				dsDataViewOper.Tables[0].Columns.Add(dcCen);
				dsDataViewOper.Tables[0].Columns.Add(dcZ);
				dsDataViewOper.Tables[0].Columns.Add(dcP);
				dsDataViewOper.Tables[0].Columns.Add(dcL);
				dsDataViewOper.Tables[0].Columns.Add(dcA);
				dsDataViewOper.Tables[0].Columns.Add(dcZi);
				int contatore = 0;
				string add = "", punto = "";
                // The panel's own log is read in storage order over its first 2000 elements,
                // without the wrap-around order used for the PC copy.
                for (int i = 0; i < 2000; i++)
                {
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].EventId != 255)
					{
						contatore = contatore + 1;
						add = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Block + 1).ToString();
						punto = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Point.ToString().PadLeft(2, '0');
						// The cluster index is computed once and passed to AssegnaDescBloc as a
						// byte; 255 passes through unchanged.
						int cluster = indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Cluster);

						add = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Block, ref punto, (byte)cluster, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Panel);
                        object[] row = new object[12];
                        row[0] = contatore;
                        row[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].TimeDate).ToString("d");
                        row[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].TimeDate).ToString("T");
                        row[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].TimeDate)).Second.ToString();
                        DateTime _My_Ini_time = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].TimeDate).ToString("d") + " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].TimeDate).ToString("T"));
                        row[1] = _My_Ini_time;
                        row[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].TimeDate).ToString("dddd");
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].EventId < 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (101) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].EventId);
						else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].EventId >= 100) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (501) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].EventId);
						else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].EventId == 99) row[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, (100) + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].EventId);
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Cluster != 255) row[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Cluster)].Label;
                        row[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Panel.ToString() + ")";
                        // Here the "zona" column holds the zone label text instead of an element
                        // index, which is why the click handler returns early and Stampa leaves
                        // column 7 alone when data_from_database is false.
                        row[7] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].ZoneLabel;
                        row[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].PointLabel;
                        row[9] = add;
                        if (punto != "65535" || punto != "65536") row[10] = punto;
                        if (Convert.ToInt32(punto) == 65535) row[10] = "";
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Zone != 65535) row[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].Zone;
                        // The address is cleared only when both the point label and the zone label
                        // are blank.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].PointLabel.Trim() == "" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[i].ZoneLabel.Trim() == "")
                            row[10] = "";
                        dsDataViewOper.Tables[0].Rows.Add(row);
					}
                }
                var dataView = dsDataViewOper.Tables[0].DefaultView;
                dg.DataSource = (dataView);
                dg.Columns["zonN"].Visible = false;
                dg.Columns["address"].Visible = true;
                // The time column is hidden in this view; the date, which is typed DateTime, and
                // the weekday stay visible.
                dg.Columns["ora"].Visible = false;
                dg.Columns["loop"].HeaderText = "_Board";
                dg.Columns["progr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 100);
                dg.Columns["data"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 101);
				dg.Columns["ora"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 102);
                dg.Columns["day"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 103);
                dg.Columns["descr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 104);
                dg.Columns["cluster"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 105);
                dg.Columns["centrale"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 106);
                // Unlike the PC view, the zona column stays visible here with a header from string
                // 210/107.
                dg.Columns["zona"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 107);
                dg.Columns["punto"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 108);
                dg.Columns["loop"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 110);
                dg.Columns["address"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 109);
                dg.ReadOnly = true;
            }
            catch (Exception e)
			{
			}
		}

		#region EVENTI - CLICK,...

		/// <summary>
		/// Attivato quando si fa click sul pulsante di selezione dati da pc oppure dati letti da centrale
		/// </summary>
		/// <param name="sender">Riferimento all'oggetto chiamante</param>
		/// <param name="e">Argomenti dell'evento</param>
		private void btnChangeData_Click(object sender, EventArgs e)
		{
			// The sender's Tag selects the source: "_panel" shows the panel's log, and any other
			// tag (the PC button uses "_pc") reloads the PC copy.
			Button bhota = (Button)sender;
			try
			{
				string tag = bhota.Tag.ToString();
				if (tag == "_panel")
                {
                    RiempiDaCentrale(ref dgLogger, 0);
                    // Clearing the flag makes later row clicks and printing skip the ZonesMask
                    // lookup, because this view stores labels in the zona column.
                    data_from_database = false;
				}
				else
				{
					data_from_database = true;
					RiempiLogger(ref dgLogger, 0);
				}
			}
			catch (Exception ex)
			{
                logger.Error(ex.Message);
			}
            // Runs after the try, so the button colors and caption follow the flag even when
            // loading failed.
            SetModeView(data_from_database);
        }
		/// <summary>
		/// Attivato quando si va a leggere i dati del logger direttamente dalla centrale
		/// </summary>
		/// <param name="sender">Riferimento all'oggetto chiamante</param>
		/// <param name="e">Argomenti dell'evento</param>
		private void btnReadFromPanel_Click(object sender, EventArgs e)
		{
			// Hands the read to the main form's Leggi with argument 0; this handler does not
			// refill the grid itself.
			_Main.Leggi(0);
		}
		/// <summary>
		/// Attivato quando si va a stampare il logger del sistema di diffusione sonora
		/// </summary>
		/// <param name="sender">Riferimento all'oggetto chiamante</param>
		/// <param name="e">Argomenti dell'evento</param>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			Stampa();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// When AggiornaStruttura is false the base handling is skipped, so the base
			// OnHandleDestroyed does not run for this control.
			if (AggiornaStruttura) base.OnHandleDestroyed(e); // Cessa di ricevere eventi dalla form
		}
		private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Calls the override above directly, so the same AggiornaStruttura check applies.
			OnHandleDestroyed(new EventArgs());
		}
		#endregion

		public ucLoggerIAS()
		{
			// This constructor only builds the controls: _Main, _Ram_Globale and _A stay unset, so
			// the fill methods and handlers that read them need the other constructor.
			InitializeComponent();
		}

		private void dgLogger_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// In the panel view the zona column holds a label rather than an element index, so
			// there is no ZonesMask to show.
			if (!data_from_database) return;
			// The row's hidden zona value indexes LoggerIAS.Elements, and that element's ZonesMask
			// is drawn into dgZone before the overlay panel is shown. The designer attaches this
			// handler to both CellContentClick and CellContentDoubleClick, so a single click on
			// cell content also opens the panel.
			AudioZoneToStruct( ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerIAS.Elements[Convert.ToInt32(dgLogger.Rows[e.RowIndex].Cells["zona"].Value)].ZonesMask);
			pnlZoneAudio.Visible = true;
		}

		public void AudioZoneToStruct(ref byte[] ZoneMask)
		{
            // ZoneMask must hold one byte for every eight zone rows: row i reads bit i%8 of byte
            // i/8, so 20 rows need 3 bytes.
            for (int i = 0; i < dgZone.RowCount; i++)
            {
                byte byteindex = 0;
                byteindex = Convert.ToByte(i / 8);
                // The Tag keeps the bit as "True" or "False" text and is parsed back on the next
                // line; a set bit shows image 1 of imgButton, a clear bit image 0.
                dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(ZoneMask[byteindex], Convert.ToByte(i - (byteindex * 8))).ToString();
                bool val = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                if (val)
                    dgZone.Rows[i].Cells[1].Value = imgButton.Images[1];
                else dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
            }
        }

		public void RiempiGridMatrix(ref DataGridView dg, int numZone)
		{
			// Rebuilds the zone matrix from scratch: a label column followed by one image column
			// per topic, with topicNum fixed at 1.
			dg.Columns.Clear();

			dg.Columns.Add("ZoneAudio", "ZoneAudio");
			dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
			dg.Columns[dg.ColumnCount - 1].Width = 205;
			int topicNum = 1;
			for (int j = 0; j < topicNum; j++)
			{
				DataGridViewImageColumn c = new DataGridViewImageColumn();
				c.HeaderText = " _ZONE AUDIO " + (j).ToString();
				c.Width = 40;
				// Image 0 of imgButton is the unchecked picture, so new rows start unchecked until
				// AudioZoneToStruct runs.
				c.Image = imgButton.Images[0];
				c.Tag = "false";
				dg.Columns.Add(c);
				// The width of 40 set before adding is replaced here by 30 once the column is in
				// the grid.
				dg.Columns[dg.ColumnCount - 1].Width = 30;
				dg.Columns[dg.ColumnCount - 1].ReadOnly = true;
			}
			// Column headers are hidden, so the matrix shows only zone labels and check images.
			dg.ColumnHeadersVisible = false;
			for (int i = 0; i < numZone; i++)
            {
                dg.Rows.Add();
                // Each row shows the label of the panel's AudioZone entry; Cells[0].Tag keeps the
                // 0-based zone index, which Stampa prints as Tag + 1.
                dg.Rows[i].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioZone[i].Label;
                dg.Rows[i].Cells[0].Tag = i;
                for (int m = 0; m < topicNum; m++)
                {
                    // The check cells start with Tag "false", in the same text form that
                    // AudioZoneToStruct later writes.
                    dg.Rows[i].Cells[m + 1].Tag = "false";
                }
            }

			if (dg.ColumnCount > 0)
			{
				// Sorting is disabled so that row i keeps matching zone i, because
				// AudioZoneToStruct and Stampa read bit i for row i.
				dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                if (dg.ColumnCount > 1)
				    dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
				dg.Columns[0].ReadOnly = true;
                dg.AllowUserToDeleteRows = false;
			}
		}

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Hides the zone overlay; the grid images and the mask data are left as they are.
            pnlZoneAudio.Visible = false;
        }
    }
}
