/*
 * Shows a panel's event log in a grid, from one of two in-memory buffers in the shared global RAM
 * structure. The "PC" mode reads the 20000-slot Logger, and the "panel" mode reads the 2000-slot
 * LoggerDiCentrale, both at cluster _A[0] and node _A[1]. Each fill method rebuilds a DataTable
 * with twelve columns, one row per used slot. It calls AssegnaDescBloc for the board text and
 * address, and indiceClusterFromCombo to turn a network cluster number into a LanCluster index. It
 * then binds the table's view and relabels the grid columns with localized strings. The header
 * buttons switch source, call SetModeView to recolor the buttons, or send the grid rows to the
 * print form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class ucLogger : UserControl
	{
		/// <summary>
		/// Static NLog logger shared by every instance; the catch blocks here log only the
		/// exception message.
		/// </summary>
		private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
		//-------------------------------------------------------
		public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced by the main form's instance in the full constructor; holds the localized string
        /// tables that StringheFunct.CercaStringa searches.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        public FormMain _Main;
		/// <summary>
		/// Shared RAM image that both log buffers and the cluster and node descriptions are read
		/// from.
		/// </summary>
		public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Selects the log owner: _A[0] indexes LanCluster and _A[1] indexes Nodo in every fill
        /// loop, so it needs at least two in-range entries.
        /// </summary>
        public int[] _A;

		/// <summary>
		/// True while the grid shows the Logger buffer (the "_pc" button), false while it shows
		/// LoggerDiCentrale (the "_panel" button); SetModeView colors the buttons from it.
		/// </summary>
		public bool data_from_database = true;

		/// <summary>
		/// Builds only the controls: _Ram_Globale, _A and _Main stay unset, and Load reads
		/// _Ram_Globale and _A, so they must be assigned before the control loads.
		/// </summary>
		public ucLogger()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the caller's main form, RAM structure and log selector. It then styles the
		/// controls and enables double buffering before Load fills the grid.
		/// </summary>
		public ucLogger(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
		{
			InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Must come before ImpostaGrafica, whose tooltip strings are looked up in
            // _DatiGlobali.StringheGlobali.
            _DatiGlobali = _Main._DatiGlobali;

            ImpostaGrafica();
            ImpostaBuffer(dgLogger);
        }

        /// <summary>
        /// Applies the shared table and primary button styles, then sets a localized tooltip on
        /// each of the four header buttons.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultTable(dgLogger, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnReadFromPanel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);

            ttMenuButton.SetToolTip(btnDataFromPanel, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 102, true));
            ttMenuButton.SetToolTip(btnDataFromPC, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 101, true));
            ttMenuButton.SetToolTip(btnPrint, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 103, true));
            ttMenuButton.SetToolTip(btnReadFromPanel, StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 104, true)); 
            // Refresh redraws at once and Invalidate queues another paint, so the new styles show
            // even if the control is already visible.
            this.Refresh();
            this.Invalidate();
        }
        /// <summary>
        /// Turns on double buffering for the grid, which cuts flicker when thousands of rows are
        /// redrawn or scrolled.
        /// </summary>
        private void ImpostaBuffer(DataGridView lv)
        {
            System.Type listViewType = lv.GetType();
            // DoubleBuffered is a protected property on Control, so it can only be reached by
            // reflection with the NonPublic and Instance flags.
            System.Reflection.PropertyInfo pi = listViewType.GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance| System.Reflection.BindingFlags.NonPublic);
            pi.SetValue(lv, true, null);
        }


        /// <summary>
        /// Runs once when the control is first shown. It sets the button colors for the current
        /// mode, then always fills from the Logger buffer, whatever data_from_database holds.
        /// </summary>
        void ucLogger_Load(object sender, EventArgs e)
		{
			// Called before the fill, so its empty-grid check sees the grid as it was before this
			// load.
			SetModeView(data_from_database);
			RiempiLogger(ref dgLogger, 0);
		}

		/// <summary>
		/// Maps a network cluster number to the LanCluster slot whose NetworkPrg entry at its own
		/// index has that MyCluster, scanning slots 0 to 19 that are marked present. 255 passes
		/// through unchanged, and no match returns 0.
		/// </summary>
		public byte GetClusterFromIndex(byte cluster)
		{
			if (cluster == 255)
				return 255;
			else
			{
				// The first present match wins; when several slots report the same cluster number,
				// the lowest index is used.
				for (byte Cl = 0; Cl < 20; Cl++)
				{
					if (_Ram_Globale.LanCluster[Cl].IsPresente)
					{
						if (cluster == _Ram_Globale.LanCluster[Cl].NetworkPrg[Cl].MyCluster)
						{
							return Cl;
						}
					}
				}

				// With no match the result is slot 0, so callers index LanCluster[0] rather than
				// fail.
				return 0;
			}
		}

		/// <summary>
		/// Same mapping as GetClusterFromIndex, written with a break. For example, if only slot 3
		/// is present and its NetworkPrg[3].MyCluster is 7, then 7 gives 3, 255 gives 255 and 9
		/// gives 0.
		/// </summary>
		public byte indiceClusterFromCombo(byte cluster)
		{
			byte cl = 0;

			// 255 is kept as 255; callers skip the cluster label for it, but AssegnaDescBloc
			// receives it as the cluster index.
			if (cluster != 255)
			{
				for (byte Cl = 0; Cl < 20; Cl++)
				{
					if (_Ram_Globale.LanCluster[Cl].IsPresente)
					{
						if (cluster == _Ram_Globale.LanCluster[Cl].NetworkPrg[Cl].MyCluster)
						{
							cl = Cl;
							break;
						}
					}
				}
			}
			else
				cl = 255;

			return cl;
		}




		/// <summary>
		/// Builds the board or block description for a log entry from its common-line index. The
		/// chosen branch depends on where the index falls between the AnchiseFunction block bases
		/// and, for several ranges, on whether the node model is "PRAESIDIA". For some ranges it
		/// also rewrites the caller's zero-padded address to a one-based value. If nothing matches,
		/// the index itself is returned as text.
		/// </summary>
		public string AssegnaDescBloc(byte indexCommonLine, ref string address, byte Cluster, byte Panel)
		{
			string descr = "";

			//inserito il 03/06/2014
			//per centrali in logger e panel v_07.09.00
			try
			{
				// Panel 0 is read as node 1, so entries logged without a panel number still find a
				// node model.
				if (Panel == 0) Panel = 1;

				// Indexes below the NAC base count pairs of outputs on relay boards: index / 2 is
				// the board and index % 2 the output.
				if (indexCommonLine < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
				{
					// For example, index 5 gives modNum 2 and outNum 1, which show as board (3)
					// and output 2.
					byte modNum = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
					byte outNum = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);

					// The model check reads LanCluster[Cluster], so the Cluster argument has to be
					// a slot index, which is what indiceClusterFromCombo returns.
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 131, true) + "(" + Convert.ToString(modNum + 1); // "Relay board"
						descr += ") " + StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 132, true) + " " + Convert.ToString(outNum + 1) ; // "Out"
					}
					else
					{
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 132, true) + " " + Convert.ToString(outNum + 1); // "Out"
					}

				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_NAC_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_PSU_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 112, true); // "NAC module";
						descr += "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_NAC_MODULE_BASE + 1) + ")";
						// The stored address is zero-based: "07" becomes "08". A non-numeric
						// address throws here and ends in the catch below.
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
                    else
                    {
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 138, true); // "Nac";
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}

				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_PSU_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 113, true); // "PSU module";
						descr += "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_PSU_MODULE_BASE + 1) + ")";
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
                    else
                    {
						// The non-PRAESIDIA supply branch keeps the address as it was logged,
						// unlike the PRAESIDIA one above.
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 137, true); // " Aux. Power Supply";
					}					
					
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_RELE_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 116, true)  // "Extinguish module";
							+ "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_Extinguish_MODULE_BASE + 1) + ")";
					else
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 136, true); // " Extinguish";
				}

				//--------------------------------------

				else if (indexCommonLine >= AnchiseFunction.BLOCK_RELE_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_LED_MODULE_BASE)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 114, true); // "Relay module";
						// The module number is the offset from the block base plus one, so
						// BLOCK_RELE_MODULE_BASE + 2 shows as "(3)".
						descr += "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_RELE_MODULE_BASE + 1) + ")";
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
					else
					{
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 135, true); // "Relay ";
						address = Convert.ToString(Convert.ToInt32(address) + 1);
						address = address.PadLeft(2, '0');
					}
				}
				else if (indexCommonLine >= AnchiseFunction.BLOCK_LED_MODULE_BASE && indexCommonLine < AnchiseFunction.BLOCK_16_IO_MODULE_BASE)
				{
					// LED modules get the same description and address shift on every model.
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 117, true); // "Led module";
					descr += "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_LED_MODULE_BASE + 1) + ")";
					address = Convert.ToString(Convert.ToInt32(address) + 1);
					address = address.PadLeft(2, '0');
				}                
				else if (indexCommonLine >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && indexCommonLine <= AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 4)
				{
					// The range check includes BLOCK_16_IO_MODULE_BASE + 4, so five indexes land
					// here and show as modules 1 to 5; the address is not shifted.
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 115, true); // "16 IO module";
					descr += "(" + Convert.ToString(indexCommonLine - AnchiseFunction.BLOCK_16_IO_MODULE_BASE + 1) + ")";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_HORNET)
				{
                    if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
                    {
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 118, true);  //"Hornet";
					}
                    else
                    {
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 134, true); // " Wiring";
					}
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_DIALLER)
				{
					if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA")
					{
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 119, true); // "Diallers";
					}
					else
					{
						descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 133, true); // "Transmissions";
					}
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_LAN)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 120, true); // "Lan";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_MAIN_BOARD)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 121, true);
				}

				//--------------------------------
				else if (indexCommonLine >= AnchiseFunction.BLOCK_REPEATER_0 && indexCommonLine < AnchiseFunction.BLOCK_ACTION)
				{
					// Every index from BLOCK_REPEATER_0 up to, but not including, BLOCK_ACTION
					// shares one description.
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 130, true);
				}
				//---------------
				else if (indexCommonLine == AnchiseFunction.BLOCK_ACTION)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 122, true); // "Actions";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_TIMER)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 123, true); // "Timer";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_GROUP)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 124, true); // "Groups";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_USER)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 125, true); // "User";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_ZONE)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 126, true); // "Zone";

				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_EQUATION)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 127, true); // "Equaztion";
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_CODE)
				{
					// Code entries reuse the string of the user block, but unlike BLOCK_USER they
					// also shift the address by one.
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 125, true);  // "User"
					address = Convert.ToString(Convert.ToInt32(address) + 1);
					address = address.PadLeft(2, '0');
				}
				else if (indexCommonLine == AnchiseFunction.BLOCK_REMOTE)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 128, true); // "Remote Output";
				}
				else if (indexCommonLine == AnchiseFunction.NO_BLOCK)
				{
					descr = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 129, true); // "Informations";
				}

					// Fallback for indexes no branch handles: the block number itself, for example
					// "250", becomes the description.
					if (descr == "") descr = indexCommonLine.ToString();
			          
            }
			catch (Exception e)
			{
                // On failure, the text built before the exception is returned, possibly empty, and
                // the address may already have been changed.
                logger.Error(e.Message);
            }

			return descr;
		}

		/// <summary>
		/// Marks the active source by giving its button the OK color and the other one the primary
		/// color, and sets the caption for that mode.
		/// </summary>
		public void SetModeView(bool data_from_database)
		{
			if (data_from_database)
			{
				btnDataFromPanel.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
				btnDataFromPC.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
				lblDesc.Text = StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 100, true);
			}
			else
			{
				btnDataFromPC.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
				btnDataFromPanel.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
				lblDesc.Text = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 139, true);
			}

			// An empty grid always gets the caption from section 314, key 100, whichever mode is
			// active.
			if (dgLogger.Rows.Count <= 0) lblDesc.Text = StringheFunct.CercaStringa(314, _DatiGlobali.StringheGlobali, 100, true);

        }


		/// <summary>
		/// Copies the grid into a one-table DataSet and opens the print form on it as a modal
		/// dialog; errors are logged and swallowed.
		/// </summary>
		public void Stampa()
		{
			try
			{
				// Nothing is printed when the grid has no rows.
				if (dgLogger.RowCount == 0) return;

				FormStampe f = new FormStampe(_Ram_Globale, _DatiGlobali);
				DataSet ds = new DataSet();
				DataTable table = new DataTable("Table");

				ds.Tables.Add(table);

				//Add columns
				foreach (DataGridViewColumn c in dgLogger.Columns)
					table.Columns.Add(c.Name, Type.GetType("System.String"));

				//Add rows
				foreach (DataGridViewRow r in dgLogger.Rows)
				{
					// Each row becomes an object array sized to its cell count; values are placed
					// by ColumnIndex, so hidden columns such as "ora" and "zonN" are copied too.
					object[] o = new object[r.Cells.Count];

					//Add cells per row
					foreach (DataGridViewCell c in r.Cells)
					{
						o[c.ColumnIndex] = c.Value;
					}

					table.Rows.Add(o);
				}

				//set datasource
				f.dsMain = ds.Copy();

				//set report type
				f.tipo = 12;

				//set title
				f.Titolo = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 111, true); // "Panel logger";

				//open form
				f.ShowDialog();

			}
			catch (Exception er)
			{
                // Failures while building the table or showing the form are only logged, so the
                // user gets no message.
                logger.Error(er.Message);
            }
		}

		/// <summary>
		/// Rebuilds the grid from the Logger buffer of node _A[1] in cluster _A[0]; the byte
		/// argument is not read. Any exception leaves the grid with its columns cleared and no new
		/// data.
		/// </summary>
		public void RiempiLogger(ref DataGridView dg, byte _NumCentrale)
		{

			try
			{

				// Clearing the columns first lets the grid regenerate them from the new DataView's
				// schema.
				dg.Columns.Clear();

				// Column order here fixes the index of each rows[] slot below: progr 0 through
				// zonN 11.
				DataSet resultSet = new DataSet();

				resultSet.Tables.Add();

				DataColumn dcProgre = new DataColumn("progr", Type.GetType("System.Int32"));
				DataColumn dcDate = new DataColumn("data", Type.GetType("System.DateTime"));
				DataColumn dcTime = new DataColumn("ora", Type.GetType("System.String"));
				DataColumn dcWeek = new DataColumn("day", Type.GetType("System.String"));
				DataColumn dcDescr = new DataColumn("descr", Type.GetType("System.String"));
				DataColumn dcCluster = new DataColumn("cluster", Type.GetType("System.String"));
				DataColumn dcCentrale = new DataColumn("centrale", Type.GetType("System.String"));
				DataColumn dcZona = new DataColumn("zona", Type.GetType("System.String"));
				DataColumn dcPunto = new DataColumn("punto", Type.GetType("System.String"));
				DataColumn dcLoop = new DataColumn("loop", Type.GetType("System.String"));
				DataColumn dcAddress = new DataColumn("address", Type.GetType("System.String"));
				DataColumn dcZonN = new DataColumn("zonN", Type.GetType("System.String"));

				resultSet.Tables[0].Columns.Add(dcProgre);
				resultSet.Tables[0].Columns.Add(dcDate);
				resultSet.Tables[0].Columns.Add(dcTime);
				resultSet.Tables[0].Columns.Add(dcWeek);
				resultSet.Tables[0].Columns.Add(dcDescr);
				resultSet.Tables[0].Columns.Add(dcCluster);
				resultSet.Tables[0].Columns.Add(dcCentrale);
				resultSet.Tables[0].Columns.Add(dcZona);
				resultSet.Tables[0].Columns.Add(dcPunto);
				resultSet.Tables[0].Columns.Add(dcLoop);
				resultSet.Tables[0].Columns.Add(dcAddress);
				resultSet.Tables[0].Columns.Add(dcZonN);

				//inizializzo il contatore riga
				int _n_res = 0;
				String _block = "";
				String _point = "";

				List<Int32> listPointZero = new List<int>();

				bool isFirst = true;

				// A Rolled flag of 0 means the buffer is read from slot 0 upward; otherwise
				// reading starts at the slot holding LastEvent and goes backward.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Flags.Rolled == 0)
				{
					// Scans all 20000 slots, so a used slot after an empty one is still listed.
					for (int ee = 0; ee < 20000; ee++)
					{
						// Slots whose EventId is 255 count as empty and produce no row or row
						// number.
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId != 255)
						{
							_n_res++;
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId == 241)
							{

							}

							_block = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Block + 1).ToString();
							// The address starts as the point number padded to two digits, for
							// example 7 becomes "07"; AssegnaDescBloc may then shift it by one.
							_point = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Point.ToString().PadLeft(2, '0');
							// This overwrites _block: the grid shows the text from
							// AssegnaDescBloc, not the Block + 1 number computed just above.
							_block = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Block, ref _point, indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Panel);
							object[] rows = new object[12];
							rows[0] = _n_res;
							// SecondsToDateTime turns the stored TimeDate into a DateTime; "d"
							// gives the culture's short date.
							rows[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("d");
							rows[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("T");
							// The time column is the long time plus "." and the Second value, so
							// 14:05:09 becomes "14:05:09.9"; the column is hidden later.
							rows[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate)).Second.ToString();
							// The date column is typed DateTime, so it gets the short date and
							// long time joined and parsed back in the current culture. This drops
							// any fraction of a second.
							rows[1] = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("d") + " " +
								AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("T"));
							// The weekday name follows, and then the event text key is chosen by
							// EventId: below 99 it is 101 + id, 99 gives 199, and 100 or more
							// gives 501 + id. For example, id 5 uses key 106 and id 120 uses key
							// 621.
							rows[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("dddd");
							//STRINGS
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId < 99)
								rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 +
									_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);
							else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId >= 100)
								rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501
									+ _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);
							else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId == 99)
								rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 +
									_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);

							// Cluster 255 leaves the cluster cell null; any other number is mapped
							// to a slot whose Label is shown, falling back to slot 0.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster != 255)
								rows[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster)].Label;
							// Shows the panel label followed by its number, for example "Main
							// (2)".
							rows[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Panel.ToString() + ")";
							rows[7] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].ZoneLabel;
							rows[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PointLabel;
							rows[9] = _block;
							if (_point != "65535" || _point != "65536") rows[10] = _point;
							// A point of 65535 is shown as a blank address; Convert.ToInt32 throws
							// if the address text is not numeric.
							if (Convert.ToInt32(_point) == 65535) rows[10] = "";
							// A zone of 65535 leaves the hidden zone-number cell null.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Zone != 65535)
								rows[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Zone;

							// Entries with neither a point label nor a zone label get a blank
							// address.
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PointLabel.Trim() == "" &&
									_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].ZoneLabel.Trim() == "") rows[10] = "";
							resultSet.Tables[0].Rows.Add(rows);
						}
					}
				}
				else
				{
					// IDbyPanel of the most recent entry; the slot holding it is where the
					// backward walk starts.
					int _last_event = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.LastEvent;
					// Stays -1 when no slot matches. The first loop is then skipped, and the
					// second loop walks 19999 down to 0.
					int _first_index = -1;
					for (int ee = 0; ee < 20000; ee++)
					{

						// The first matching slot is taken, so a repeated IDbyPanel value resolves
						// to the lowest slot.
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].IDbyPanel == _last_event)
						{
							_first_index = ee;
							break;
						}

					}


					int yyy = 0;
					//fino a 0
					for (int ee = _first_index; ee >= 0; ee--)
					{
						// yyy keeps the current slot index but is not read afterwards.
						yyy = ee;
						// Errors inside this first walk are caught per entry, so one bad slot is
						// skipped without ending the fill.
						try
						{
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId != 255)
							{
								_n_res++;
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId == 241)
								{

								}

								_block = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Block + 1).ToString();
								_point = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Point.ToString().PadLeft(2, '0');
								_block = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Block, ref _point, indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Panel);
								object[] rows = new object[12];
								rows[0] = _n_res;

								rows[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("d");
								rows[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("T");
								rows[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate)).Second.ToString();
								rows[1] = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("d") + " " +
									AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("T"));
								rows[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("dddd");
								//STRINGS
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId < 99)
									rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 +
										_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);
								else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId >= 100)
									rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501
										+ _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);
								else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId == 99)
									rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 +
										_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);

								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster != 255)
									rows[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster)].Label;
								rows[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Panel.ToString() + ")";
								rows[7] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].ZoneLabel;
								rows[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PointLabel;
								rows[9] = _block;
								if (_point != "65535" || _point != "65536") rows[10] = _point;
								if (Convert.ToInt32(_point) == 65535) rows[10] = "";
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Zone != 65535)
									rows[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Zone;

								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PointLabel.Trim() == "" &&
										_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].ZoneLabel.Trim() == "") rows[10] = "";


								resultSet.Tables[0].Rows.Add(rows);
							}
						}
						catch (Exception)
						{
						}
					}

					// Finishes the wrap-around from the top. With 20000 slots and the last event
					// at 150, rows come from 150 down to 0 and then from 19999 down to 151.
					for (int ee = 19999; ee >= _first_index + 1; ee--)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId != 255)
						{
							_n_res++;
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId == 241)
							{

							}

							_block = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Block + 1).ToString();
							_point = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Point.ToString().PadLeft(2, '0');
							_block = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Block, ref _point, indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Panel);
							object[] rows = new object[12];
							rows[0] = _n_res;
							rows[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("d");
							// This loop formats the time with "t", the short time pattern, in both
							// the time string and the parsed date.
							rows[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("t");
							rows[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate)).Second.ToString();
							rows[1] = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("d") + " " +
								AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("t"));
							rows[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].TimeDate).ToString("dddd");
							//STRINGS
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId < 99)
								rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 +
									_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);
							else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId >= 100)
								rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501
									+ _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);
							else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId == 99)
								rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 +
									_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].EventId, true);

							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster != 255)
								rows[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Cluster)].Label;
							rows[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Panel.ToString() + ")";
							rows[7] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].ZoneLabel;
							rows[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PointLabel;
							rows[9] = _block;
							// This loop has no blank-address step for point 65535; the address is
							// kept as AssegnaDescBloc left it.
							if (_point != "65535" || _point != "65536") rows[10] = _point;
							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Zone != 65535)
								rows[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].Zone;

							if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].PointLabel.Trim() == "" &&
									_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[ee].ZoneLabel.Trim() == "") rows[10] = "";
							resultSet.Tables[0].Rows.Add(rows);
						}
					}

				}
				// Binding the table's DefaultView makes the grid generate one column per
				// DataColumn, named as above, which the lookups by name rely on.
				DataView dv = resultSet.Tables[0].DefaultView;
				dg.DataSource = dv;
				// The zone number and the time text are hidden; the date column already carries
				// the time.
				dg.Columns["zonN"].Visible = false;
				dg.Columns["address"].Visible = true;
				dg.Columns["ora"].Visible = false;
				// This placeholder header is replaced by the localized text a few lines below.
				dg.Columns["loop"].HeaderText = "_Board";
				dg.Columns["progr"].Visible = true;
				//---------------------------------
				dg.Columns["progr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 100, true); // "progr.";
				dg.Columns["data"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 101, true); // "Date";
				dg.Columns["ora"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 102, true); // "Time";
				dg.Columns["day"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 103, true); // "Day";
				dg.Columns["descr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 104, true); // "Event descr";
				dg.Columns["cluster"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 105, true); // "Cluster";
				dg.Columns["centrale"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 106, true); // "Panel";
				dg.Columns["zona"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 107, true); // "Label";
				dg.Columns["punto"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 108, true); // "Label";
				dg.Columns["loop"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 110, true); // "Board label";
				dg.Columns["address"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 109, true); // "Address";
				// The grid is read-only; its rows are display output only.
				dg.ReadOnly = true;
				// Fixed widths for the narrow columns and the label columns; the remaining columns
				// share the width under the grid's Fill mode.
				dg.Columns["day"].Width = 60;
				dg.Columns["address"].Width = 60;
				dg.Columns["descr"].Width = 140;
				dg.Columns["cluster"].Width = 140;
				dg.Columns["zona"].Width = 140;
				dg.Columns["punto"].Width = 140;
				dg.Columns["centrale"].Width = 140;

			}
			catch (Exception) { }

		}


		/// <summary>
		/// Rebuilds the grid from the 2000-slot LoggerDiCentrale buffer, always in slot order with
		/// no wrap-around handling; the byte argument is not read. It sets the same columns and
		/// headers as RiempiLogger but no column widths.
		/// </summary>
		public void RiempiDaCentrale(ref DataGridView dg, byte _NumCentrale)
		{

			try
			{
				// Clearing the columns first lets the grid regenerate them from the new DataView's
				// schema.
				dg.Columns.Clear();

				DataSet resultSet = new DataSet();

				resultSet.Tables.Add();

				DataColumn dcProgre = new DataColumn("progr", Type.GetType("System.Int32"));
				DataColumn dcDate = new DataColumn("data", Type.GetType("System.DateTime"));
				DataColumn dcTime = new DataColumn("ora", Type.GetType("System.String"));
				DataColumn dcWeek = new DataColumn("day", Type.GetType("System.String"));
				DataColumn dcDescr = new DataColumn("descr", Type.GetType("System.String"));
				DataColumn dcCluster = new DataColumn("cluster", Type.GetType("System.String"));
				DataColumn dcCentrale = new DataColumn("centrale", Type.GetType("System.String"));
				DataColumn dcZona = new DataColumn("zona", Type.GetType("System.String"));
				DataColumn dcPunto = new DataColumn("punto", Type.GetType("System.String"));
				DataColumn dcLoop = new DataColumn("loop", Type.GetType("System.String"));
				DataColumn dcAddress = new DataColumn("address", Type.GetType("System.String"));
				DataColumn dcZonN = new DataColumn("zonN", Type.GetType("System.String"));

				resultSet.Tables[0].Columns.Add(dcProgre);
				resultSet.Tables[0].Columns.Add(dcDate);
				resultSet.Tables[0].Columns.Add(dcTime);
				resultSet.Tables[0].Columns.Add(dcWeek);
				resultSet.Tables[0].Columns.Add(dcDescr);
				resultSet.Tables[0].Columns.Add(dcCluster);
				resultSet.Tables[0].Columns.Add(dcCentrale);
				resultSet.Tables[0].Columns.Add(dcZona);
				resultSet.Tables[0].Columns.Add(dcPunto);
				resultSet.Tables[0].Columns.Add(dcLoop);
				resultSet.Tables[0].Columns.Add(dcAddress);
				resultSet.Tables[0].Columns.Add(dcZonN);

				//inizializzo il contatore riga
				int _n_res = 0;
				String _block = "";
				String _point = "";

				List<Int32> listPointZero = new List<int>();

				bool isFirst = true;



				int empty_count = 0;

				// Every slot is scanned, so used entries after a gap still appear, and the row
				// numbers count only used slots.
				for (int ee = 0; ee < 2000; ee++)
				{
					// Slots whose EventId is 255 count as empty and produce no row or row number.
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId != 255)
					{
						_n_res++;
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId == 241)
						{

						}


						_block = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Block + 1).ToString();
						_point = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Point.ToString().PadLeft(2, '0');

						// The mapped slot index is used as the cluster for the description lookup;
						// 255 stays 255.
						int indCL = indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Cluster);

						// The cast back to byte is exact, because indiceClusterFromCombo returns a
						// byte.
						_block = AssegnaDescBloc(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Block, ref _point, (byte)indCL, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Panel);
						object[] rows = new object[12];
						rows[0] = _n_res;
						rows[1] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].TimeDate).ToString("d");
						rows[2] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].TimeDate).ToString("T");
						rows[2] += "." + Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].TimeDate)).Second.ToString();
						rows[1] = Convert.ToDateTime(AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].TimeDate).ToString("d") + " " +
							AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].TimeDate).ToString("T"));
						rows[3] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].TimeDate).ToString("dddd");
						//STRINGS

						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId < 99)
							rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 +
								_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId, true);
						else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId >= 100)
							rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501
								+ _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId, true);
						else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId == 99)
							rows[4] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 +
								_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].EventId, true);

						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Cluster != 255)
							rows[5] = _Ram_Globale.LanCluster[indiceClusterFromCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Cluster)].Label;

						rows[6] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].PanelLabel + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Panel.ToString() + ")";
						rows[7] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].ZoneLabel;
						rows[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].PointLabel;
						rows[9] = _block;
						if (_point != "65535" || _point != "65536") rows[10] = _point;
						if (Convert.ToInt32(_point) == 65535) rows[10] = "";
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Zone != 65535)
							rows[11] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].Zone;
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].PointLabel.Trim() == "" &&
								_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoggerDiCentrale.Elements[ee].ZoneLabel.Trim() == "") rows[10] = "";
						resultSet.Tables[0].Rows.Add(rows);
					}
					else
					{
						// empty_count counts the free slots but is not read afterwards.
						empty_count++;
					}
				}

				// Binding the table's DefaultView makes the grid generate one column per
				// DataColumn, which the lookups by name rely on.
				DataView dv = resultSet.Tables[0].DefaultView;
				dg.DataSource = dv;
				dg.Columns["zonN"].Visible = false;
				dg.Columns["address"].Visible = true;
				dg.Columns["ora"].Visible = false;
				dg.Columns["loop"].HeaderText = "_Board";

				//---------------------------------
				dg.Columns["progr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 100, true); // "progr.";
				dg.Columns["data"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 101, true); // "Date";
				dg.Columns["ora"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 102, true); // "Time";
				dg.Columns["day"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 103, true); // "Day";
				dg.Columns["descr"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 104, true); // "Event descr";
				dg.Columns["cluster"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 105, true); // "Cluster";
				dg.Columns["centrale"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 106, true); // "Panel";
				dg.Columns["zona"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 107, true); // "Label";
				dg.Columns["punto"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 108, true); // "Label";
				dg.Columns["loop"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 110, true); // "Board label";
				dg.Columns["address"].HeaderText = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 109, true); // "Address";
				// Unlike RiempiLogger, no column widths are set here, so the columns keep the
				// grid's Fill sizing.
				dg.ReadOnly = true;

			}
			catch (Exception) { }

		}



		#region funzioni interfaccia

		/// <summary>
		/// Shared by both source buttons; the Tag set in the designer ("_panel" or "_pc") picks the
		/// buffer to load.
		/// </summary>
		private void btnChangeData_Click(object sender, EventArgs e)
		{
			Button b = (Button)sender;

			try
			{

				// A button with no Tag throws here; the error is logged and the grid keeps its
				// previous contents.
				string n = b.Tag.ToString();

				// "_panel" loads the panel buffer and clears the flag; any other tag sets the flag
				// and reloads the Logger buffer.
				if (n == "_panel")
				{
					RiempiDaCentrale(ref dgLogger, 0);

					data_from_database = false;

				}
				else
				{
					data_from_database = true;
					RiempiLogger(ref dgLogger, 0);
				}

			}
			catch (Exception ee)
			{
                logger.Error(ee.Message);
            }

			// Runs even after an error, so the button colors follow the flag while the grid may
			// still show the old data.
			SetModeView(data_from_database);

		}

		private void btnReadFromPanel_Click(object sender, EventArgs e)
		{
			// Starts a read through the main form with argument 0; the grid is not reloaded here,
			// so new data appears only after another fill.
			_Main.Leggi(0);
		}


		private void btnPrint_Click(object sender, EventArgs e)
		{
			// Printing uses whatever the grid currently shows, from either source.
			Stampa();
		}

		#endregion 

		#region "override"

		/// <summary>
		/// Lets the owner suppress handle-destroyed processing by clearing AggiornaStruttura.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{

			// Base.OnHandleDestroyed raises the HandleDestroyed event, so while the flag is false
			// its subscribers are not notified.
			if (AggiornaStruttura)
				base.OnHandleDestroyed(e);

		}


		/// <summary>
		/// Passes a closing parent form into the same gated handler, so the flag also decides
		/// whether closing counts as handle destruction.
		/// </summary>
		void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			OnHandleDestroyed(new EventArgs());
		}

		#endregion
	}
}
