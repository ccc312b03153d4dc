/*
 * Manages the device table of one loop in this control: building the grid, exporting device data,
 * tracking which device is being edited and sending a logical address to a device on the panel.
 * Every method reads and writes the shared _Ram_Globale tree, using _A[0] and _A[1] for cluster
 * and node, _A[3] for the module and _A[4] for the loop. Selection handlers first store the device
 * at oldRow with UnDeviceToStruct, then load the new one with StructToUnDevice. Add and delete
 * turn updateOnChange off while RiempiTableLoop rebuilds the grid, so the selection handler
 * ignores the grid's own changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NLog;
using MetroFramework;
using System.Linq;
using System.Runtime;

namespace PanelAnchise
{
	public partial class ucLoop : UserControl
	{

		/// <summary>
		/// Sends a command for device slot point on the current loop, then polls the panel. It
		/// returns true only when a read reports Status 3. Failed opens, failed reads, a Status of
		/// 2, ten unchanged byte counters, ten reads without a final status and any exception all
		/// give false. A new AnchiseComm and channel are built on every call from the node's
		/// channel settings.
		/// </summary>
		public bool setLogicalAddress(byte point)
		{

			// Set to true only inside the polling loop, so every path that skips the loop returns
			// false.
			bool res = false;
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// Each call builds its own AnchiseComm, so no channel state is kept between calls.
				_Comm = new AnchiseComm(_Canale);

				// With a gateway, the address, port, comm type, serial settings and firmware come
				// from the node's indexCanaleNodo entry, while the gateway flag itself still comes
				// from entry _A[1].
				if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
				{
					_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
					_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
					_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
					_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
					// Assigning SerialeLocale replaces the whole object, so the port the channel
					// ends up with is the one this object carries.
					_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
					_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
				}
				else
				{
					_Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
					_Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
					_Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
					_Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
					_Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
					_Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
				}

				// MaxTent is fixed at 3 here, whatever the copied channel settings hold.
				_Comm._myCanale.MaxTent = 3;
				// The channel is built only after all settings are copied, so its constructor sees
				// the final TipoComm and _myCanale values; the session fields are then copied from
				// _Ram_Globale.
				_Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
				_Comm.channel.Token = _Ram_Globale.Token;
				_Comm.channel.ClientID = _Ram_Globale.ClientID;
				_Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
				_Comm.channel.Tunneling = _Ram_Globale.Tunneling;

				//APERTURA CHANNEL
				if (_Comm.open() >= 0)
				{
					//CHIAMATA D'APERTURA SOCKET A CLOUD DIRETTO
					if (_Comm._myCanale.TipoComm == 4)
					{
						// For TipoComm 4, a direct cloud socket is opened after the channel;
						// Handle is passed by ref so DirectOpen can write it into the channel.
						MyCloud DirectClound = new MyCloud();
						// A failed direct cloud open closes the channel opened just before,
						// restores the default cursor and returns false.
						if (DirectClound.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
						{
							_Comm.close();
							this.Cursor = Cursors.Default;
							return false;
						}
					}

					//Indici indirizzi corrente
					byte AggIoMap = Convert.ToByte(_A[3]);
					// Convert.ToByte throws for indexes above 255, and the outer catch then makes
					// the method return false.
					byte Loop = Convert.ToByte(_A[4]);

					// Status is cleared before the command is written, so the polling below acts
					// on a status set after this call.
					bool isOk = false;

					//resetto lo stato del comando
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Status = 0;

					//GESTIONE AnchiseGeneral.v4_CMD_Type::Start
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Command = 1;
					//set del bit loop_starting
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].PassingOptions.Loop, 0, Convert.ToBoolean(Loop));

					// Bit 0 above is set only for a non-zero Loop (Loop 1 sets it, Loop 0 clears
					// it). Bit 1 is set for every model except the two PRAESIDIA ones, which keep
					// whatever bit 1 already holds.
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].PassingOptions.Loop, 1, true);

					//indirizzo elemento
					AnchiseFunction.AddressUiToByte(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Address, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].LoopPrg[Loop].Device[point].SerialNumber);

					//logical address
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Bytes.ByLoopCmd.Data[0] = point;
					// The same point value goes into both the loop command data and the memory
					// address of PassingCmd before Write sends the whole command.
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Bytes.ByMemory.Address = point;

					// _Main's progress bar and label are passed by ref so Write can report
					// progress on the main form.
					isOk = _Comm.Write(30, ref _Ram_Globale, ref _Main.pbbReW, AggIoMap, Loop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);

					if (isOk)
					{
						//unesimo giro di lettura per vedere se ok				
						bool InProgess = true;
						// Holds the last non-zero ByteCounter, used to detect reads that bring no
						// new data.
						int OldData = 0;
						int ReadErrCount = 0;
						// Counts every read attempt and caps the loop at ten reads.
						int RepeatReadCount = 0;

						// Non-short-circuit & is used; both operands are plain bools, so the
						// result is the same as &&.
						while (InProgess & isOk)
						{
							isOk = _Comm.Read(29, ref _Ram_Globale, ref _Main.pbbReW, AggIoMap, Loop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);

							RepeatReadCount += 1;
							if (isOk)
							{
								//conto quanti byte dati ho ricevuto, se ho sempre la stessa quantità vuol dire che ho un problema di lettura
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].ByteCounter != 0)
								{
									// Zero counters are ignored. For example, counters 5 then 5:
									// the first read moves OldData from 0 to 5, and the second
									// matches and raises ReadErrCount to 1.
									if ((OldData != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].ByteCounter))
									{
										OldData = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].ByteCounter;
									}
									else
									{
										ReadErrCount += 1;
									}
								}

								// Status 2 and 3 both end polling, but only Status 3, checked just
								// below, sets res.
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Status == 2 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Status == 3)
								{
									InProgess = false;
								}

								// ReadErrCount and RepeatReadCount both stop at exactly ten.
								if (ReadErrCount == 10) InProgess = false;
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[AggIoMap].PassingCmd[Loop].Status == 3) res = true;
								if (RepeatReadCount == 10) InProgess = false;
							}
						}
					}

					// Reached only when open succeeded, whether the write or the reads failed or
					// not.
					_Comm.close();

				}
				this.Cursor = Cursors.Default;
			}

			catch (Exception ex)
			{
				// An exception is logged as a warning with its message only, and the cursor is
				// restored before returning false.
				logger.Warn(ex.Message);
				this.Cursor = Cursors.Default;
				return false;
			}

			return res;

		}

		/// <summary>
		/// Tag keeps the state as the text "1" or "0", and the caption comes from string table
		/// entry 239, text 113 when set and 103 when not.
		/// </summary>
		private void btnOutSet(bool Set)
		{

			tsOUTPUT.Tag = Convert.ToByte(Set).ToString();
			if (Set)
			{
				tsOUTPUT.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 113, true);
			}
			else
			{
				tsOUTPUT.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 103, true);
			}
		}

		/// <summary>
		/// Works like btnOutSet for the LED button, using texts 114 and 104 of entry 239.
		/// </summary>
		private void btnLedSet(bool Set)
		{
			tsLED.Tag = Convert.ToByte(Set).ToString();
			if (Set)
			{
				tsLED.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 114, true);
			}
			else
			{
				tsLED.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 104, true);
			}
		}

		/// <summary>
		/// Rebuilds the grid's six-column table from device slots 0 to 240 of the current loop. A
		/// slot gets a row only when bit 4 of its Enrolled flags is set. Columns are then shown,
		/// hidden, locked and titled by position.
		/// </summary>
		public void RiempiTableLoop()
		{
			try
			{
				DataSet ds = new DataSet();
				ds.Tables.Add();

				DataColumn colAddress = new DataColumn("Logico");
				colAddress.DataType = System.Type.GetType("System.String");

				DataColumn colLabel = new DataColumn("Descrizione");
				colLabel.DataType = System.Type.GetType("System.String");

				DataColumn colZone = new DataColumn("Zona");
				colZone.DataType = System.Type.GetType("System.String");

				DataColumn colFun = new DataColumn("Tipo");
				colFun.DataType = System.Type.GetType("System.String");

				DataColumn colElAdd = new DataColumn("Fisico");
				colElAdd.DataType = System.Type.GetType("System.String");

				DataColumn colImg = new DataColumn("Img");
				colImg.DataType = System.Type.GetType("System.Byte[]");

				// The order of these Add calls fixes the grid positions 0 to 5 used below: Logico,
				// Descrizione, Zona, Tipo, Fisico and Img.
				ds.Tables[0].Columns.Add(colAddress);
				ds.Tables[0].Columns.Add(colLabel);
				ds.Tables[0].Columns.Add(colZone);
				ds.Tables[0].Columns.Add(colFun);
				ds.Tables[0].Columns.Add(colElAdd);
				ds.Tables[0].Columns.Add(colImg);

				for (int i = 0; i < 241; i++)
				{

					if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
					{
						try
						{
							// An exception from one device row is swallowed, so that device is
							// left out and the scan goes on.
							ds.Tables[0].Rows.Add(CreatePointElement(i));
						}
						catch (Exception)
						{
						}
					}
				}

				dgDevice.DataSource = ds.Tables[0];

				// The context menu is cleared and then set again to tsmMenu each time the table is
				// rebuilt.
				dgDevice.ContextMenuStrip = null;
				dgDevice.ContextMenuStrip = this.tsmMenu;

				tsMultiprogramma.Visible = false;
				tsLED.Visible = true;
				tsOUTPUT.Visible = true;

				dgDevice.Columns[0].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
				dgDevice.Columns[4].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;

				// Loop types 1 to 3 hide Fisico and Img. Type 4 and any other value leave them
				// visible.
				switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type)
				{
					case 1:
					case 2:
					case 3:
						dgDevice.Columns[4].Visible = false;
						dgDevice.Columns[5].Visible = false;
						break;
					case 4:
						break;
				}

				// Only column 1, Descrizione, stays editable; column 5 is not locked here.
				dgDevice.Columns[0].ReadOnly = true;
				dgDevice.Columns[2].ReadOnly = true;
				dgDevice.Columns[3].ReadOnly = true;
				dgDevice.Columns[4].ReadOnly = true;

				dgDevice.AllowUserToDeleteRows = false;
				dgDevice.AllowUserToResizeRows = false;

				// Headers 0 to 4 come from texts 100 to 104 of string table entry 122; column 5
				// gets an empty header and a width of 30 below.
				dgDevice.Columns[0].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
				dgDevice.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101, true);
				dgDevice.Columns[2].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 102, true);
				dgDevice.Columns[3].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 103, true);
				dgDevice.Columns[4].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, true);

				dgDevice.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
				dgDevice.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
				dgDevice.Columns[2].SortMode = DataGridViewColumnSortMode.Automatic;
				dgDevice.Columns[3].SortMode = DataGridViewColumnSortMode.Automatic;
				dgDevice.Columns[4].SortMode = DataGridViewColumnSortMode.Automatic;
				dgDevice.Columns[5].SortMode = DataGridViewColumnSortMode.Automatic;

				dgDevice.Columns[5].Width = 30;
				dgDevice.Columns[5].HeaderText = "";
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Builds a 28-column table, DataFromDGV, with one row for each enrolled device, using the
		/// same bit 4 test as RiempiTableLoop. On an exception, the rows added so far stay, and the
		/// partial DataSet is returned after the error is logged.
		/// </summary>
		public DataSet RiempiDataSource()
		{
			//QUESTA FUNZIONE RIEMPIE IL DATASET CHE VIENE UTILIZZATO PER SALVARE A DATABASE O ESPORTARE IN EXCEL I DATI

			//LE COLONNE SONO ESTERNE ALLO STANDARD ANCHISE ; SE SI CAMBIA IL TIPO, MANUTENZIONE NON SALVA PIU NIENTE

			DataSet ds = new DataSet();
			try
			{
				byte iMin = 0;
				byte hMin = 0;
				byte iMax = 0;
				byte hMax = 0;
				iMin = Convert.ToByte(_A[3]); //aggiomap
				hMin = Convert.ToByte(_A[4]); //loop
				// Each range is one wide, so only module _A[3] and loop _A[4] are scanned; with
				// _A[3]=2 and _A[4]=1, i is 2 and h is 1.
				iMax = Convert.ToByte(iMin + 1);
				hMax = Convert.ToByte(hMin + 1);

				ds.Tables.Add("DataFromDGV");

				DataColumn colAddress = new DataColumn("Address", System.Type.GetType("System.String"));
				DataColumn colLoop = new DataColumn("Loop", System.Type.GetType("System.String"));
				DataColumn colLoopAdd = new DataColumn("Loop/Address", System.Type.GetType("System.String"));
				DataColumn colSerial = new DataColumn("SerialNumber", System.Type.GetType("System.String"));
				DataColumn colLabel = new DataColumn("Label", System.Type.GetType("System.String"));
				DataColumn colFun = new DataColumn("Funzione", System.Type.GetType("System.String"));
				DataColumn colTag = new DataColumn("Tipo", System.Type.GetType("System.String"));
				DataColumn colDiagnosis = new DataColumn("Diagnosi", System.Type.GetType("System.String"));
				DataColumn colZone = new DataColumn("Zona", System.Type.GetType("System.String"));
				DataColumn colDataServ = new DataColumn("DataServizio", System.Type.GetType("System.String"));
				DataColumn colDataTest = new DataColumn("DataLastFunTest", System.Type.GetType("System.String"));
				DataColumn colDataTestAut = new DataColumn("DataLastAutTest", System.Type.GetType("System.String"));
				DataColumn colDataAut = new DataColumn("LastAuto", System.Type.GetType("System.String"));
				DataColumn colSorv = new DataColumn("Sorveglianza", System.Type.GetType("System.String"));
				DataColumn colDgAnomalie = new DataColumn("Anomalie", System.Type.GetType("System.String"));
				DataColumn colDgAzioni = new DataColumn("Azioni", System.Type.GetType("System.String"));
				DataColumn colNextData = new DataColumn("DataNext", System.Type.GetType("System.String"));
				DataColumn colRepairPar = new DataColumn("RepairPart", System.Type.GetType("System.String"));                
				DataColumn colSign = new DataColumn("Firma", System.Type.GetType("System.String"));
				DataColumn colDataNow = new DataColumn("DataNow", System.Type.GetType("System.String"));
				DataColumn colCountAlm = new DataColumn("ContaAllarmi", System.Type.GetType("System.String"));
				DataColumn colCountCon = new DataColumn("Contaminazione", System.Type.GetType("System.String"));
				DataColumn colNLoop = new DataColumn("NLoop", System.Type.GetType("System.String"));
				DataColumn colNMod = new DataColumn("NModule", System.Type.GetType("System.String"));
				DataColumn colSel = new DataColumn("Sel", System.Type.GetType("System.String"));
				DataColumn colLo = new DataColumn("LoopIndex", System.Type.GetType("System.String"));
				DataColumn colZo = new DataColumn("ZoneIndex", System.Type.GetType("System.String"));
				DataColumn colSolution = new DataColumn("SolutionName", System.Type.GetType("System.String"));
				

				ds.Tables[0].Columns.Add(colAddress);
				ds.Tables[0].Columns.Add(colLoop);
				ds.Tables[0].Columns.Add(colLoopAdd);
				ds.Tables[0].Columns.Add(colSerial);
				ds.Tables[0].Columns.Add(colLabel);
				ds.Tables[0].Columns.Add(colFun);
				ds.Tables[0].Columns.Add(colTag);
				ds.Tables[0].Columns.Add(colDiagnosis);
				ds.Tables[0].Columns.Add(colZone);
				ds.Tables[0].Columns.Add(colDataServ);
				ds.Tables[0].Columns.Add(colDataTest);
				ds.Tables[0].Columns.Add(colDataTestAut);
				ds.Tables[0].Columns.Add(colDataAut);
				ds.Tables[0].Columns.Add(colSorv);
				ds.Tables[0].Columns.Add(colDgAnomalie);
				ds.Tables[0].Columns.Add(colDgAzioni);
				ds.Tables[0].Columns.Add(colNextData);
				ds.Tables[0].Columns.Add(colRepairPar);
				ds.Tables[0].Columns.Add(colSign);
				ds.Tables[0].Columns.Add(colDataNow);
				ds.Tables[0].Columns.Add(colCountAlm);
				ds.Tables[0].Columns.Add(colCountCon);
				ds.Tables[0].Columns.Add(colNLoop);
				ds.Tables[0].Columns.Add(colNMod);
				ds.Tables[0].Columns.Add(colSel);
				ds.Tables[0].Columns.Add(colLo);
				ds.Tables[0].Columns.Add(colZo);
				ds.Tables[0].Columns.Add(colSolution);

				for (int i = iMin; i < iMax; i++)
				{
					for (int h = hMin; h < hMax; h++)
					{
						for (int c = 0; c < 241; c++)
						{
							if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Flags.Enrolled, 4))
							{
								// Slots 13, 14, 15, 17 and 18 are never set and stay null in the
								// row.
								object[] myarray = new object[28];
								myarray[0] = c.ToString("000");
								myarray[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Label;
								// Builds the loop number and the three-digit slot: loop index 1
								// and slot 7 give "2/007".
								myarray[2] = (hMin + 1).ToString() + "/" + c.ToString("000");
								myarray[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].SerialNumber.ToString(), 10, 16);
								myarray[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Label;
								myarray[5] = "";
								myarray[6] = "0";
								// The row shows the loop-type text followed by the device type in
								// three digits, for example "(007)". For loop type 4, the stored
								// value is the result of TipoToStringaInim. Other loop types keep
								// "0".
								switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Type)
								{
									case 2:
									case 3:
										myarray[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Type.ToString("000") + ")";
										break;
									case 1:
										myarray[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Type.ToString("000") + ")";
										break;
									case 4:
										myarray[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Type.ToString("000") + ")";
										myarray[6] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Type);
										break;
								}
								myarray[7] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 155, true);

								// The zone label is filled only for Zona up to 1000; larger values
								// leave the Zona cell null.
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Zona <= 1000) myarray[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[h].Device[c].CommonLinePrg.Zona].Label;
								// The service date is written only when DeployDateTime is
								// non-zero, as short date plus short time. The two test dates
								// below are always written.
								if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[h].Lamp[c].DeployDateTime != 0)
								{
									myarray[9] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[h].Lamp[c].DeployDateTime).ToShortDateString();
									myarray[9] = myarray[9]?.ToString() + " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[h].Lamp[c].DeployDateTime).ToString("t");
								}
								myarray[10] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iMin].DeviceInfoBackup[h].Lamp[c].FunctionalDateTime).ToShortDateString();
								myarray[10] = myarray[10]?.ToString() + " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[h].Lamp[c].FunctionalDateTime).ToString("t");
								myarray[11] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[h].Lamp[c].AutonomyDateTime).ToShortDateString();
								myarray[11] = myarray[11]?.ToString() + " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[h].Lamp[c].AutonomyDateTime).ToString("t");
								myarray[12] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].DeviceInfoBackup[h].Lamp[c].Autonomy;

								myarray[16] = DateTime.Now.ToShortDateString();
								myarray[19] = DateTime.Now.ToShortDateString();
								myarray[20] = "0";
								myarray[21] = "0";
								// NLoop and NModule receive the int indexes h and i, which the
								// string columns store as text.
								myarray[22] = h;
								myarray[23] = i;
								myarray[24] = "1";
								// LoopIndex counts two loops per module: module 2, loop index 1
								// gives 2*2+2 = 6. ZoneIndex below is the device's Zona plus one.
								myarray[25] = (_A[3] * 2 + (_A[4] + 1)).ToString();
								myarray[26] = (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Zona + 1).ToString();
								// SolutionName is empty when there is no solution description;
								// otherwise it is prefixed with text 183 of string table entry
								// 100.
								if (_Ram_Globale.Soluzione.DESCRIZIONE != null)
								{
									myarray[27] = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 183, true) + _Ram_Globale.Soluzione.DESCRIZIONE;
								}
								else
								{
									myarray[27] = "";
								}

								ds.Tables[0].Rows.Add(myarray);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
			return ds;
		}

		/// <summary>
		/// Keeps the edit panel in step with the grid selection. The handler does nothing while
		/// updateOnChange is false. It stores the device at oldRow, then either loads all selected
		/// devices into comm_line for multi-programming or loads the single selected one. With no
		/// row selected, SelectedRows[0] throws, and the exception is logged.
		/// </summary>
		public void dgDevice_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				if (!updateOnChange) return;

				int iRowIndex = -1;

				comm_line.pnlConfirm.Visible = false;

				//TUTTE LE PARTI CANCELLABILI SONO GESTITE NELLE CLASS
				if (oldRow > 0) comm_line.CommonLinePrgDestroyed();
				//FINE PARTI COMMON

				if (!updateOnChange) return;

				if (oldRow >= 0)
				{
					UnDeviceToStruct(oldRow);
				}

				if (dgDevice.SelectedRows.Count > 1)
				{
					//Disabilito tutto prima di ciclare le selezioni

					comm_line.MultiProgram = 0;
					// GetAddress turns a grid row index into the device slot used as oldRow and as
					// the Device index.
					iRowIndex = dgDevice.SelectedRows[0].Index;
					oldRow = GetAddress(iRowIndex);
					StructToUnDevice(oldRow);
					comm_line.pnlConfirm.Visible = true;
					comm_line.MultiProgram = 1;
					comm_line.NoLoad = true;
					comm_line.list.Clear();

					// Each selected device is added to comm_line.list and loaded in turn, and its
					// class is passed to commnlineDevice. After the loop, oldRow is the slot of
					// the last row visited.
					foreach (DataGridViewRow dr in dgDevice.SelectedRows)
					{
						iRowIndex = dr.Index;
						oldRow = GetAddress(iRowIndex);
						comm_line.list.Add(oldRow);
						comm_line._A[5] = oldRow;
						StructToUnDevice(oldRow);

						Byte classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[oldRow], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type);
						comm_line.commnlineDevice(classe);
					}

					//Abilito solamente quello che serve per far funzionare le multiselezioni
					comm_line.ResetSelected();
					DisplaySettings(dgDevice.SelectedRows.Count);
					lblPointCount.Text = dgDevice.SelectedRows.Count.ToString("000");
					return;
				}
				else
				{
					// Leaving multi-selection clears the selection in comm_line and sets
					// MultiProgram back to 0 before the single device is loaded.
					if (comm_line.MultiProgram == 1)
					{
						//Voglio specificare che il MultiProgram è 1. Lo setto a 0 così la prossima volta mi salva e rimappa
						comm_line.ResetSelected();
						comm_line.MultiProgram = 0;
					}

					iRowIndex = dgDevice.SelectedRows[0].Index;
					oldRow = GetAddress(iRowIndex);
					StructToUnDevice(oldRow);
					dgDevice.BeginEdit(true);
					dgDevice.EditMode = DataGridViewEditMode.EditProgrammatically;
					DisplaySettings(dgDevice.SelectedRows.Count);
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Selects a device from the point map. Characters from index 8 of the clicked Label's name
		/// are parsed as the slot number, so a suffix of "37" selects slot 37. A non-numeric suffix
		/// throws, and the exception is logged.
		/// </summary>
		private void pointMap_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				Label lb = (Label)sender;
				int point = Convert.ToInt32(lb.Name.Substring(8, lb.Name.Length - 8));
				if (oldRow >= 0)
				{
					UnDeviceToStruct(oldRow);
				}
				StructToUnDevice(point);
				oldRow = point;
				DisplaySettings(1);
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
		}

		#region Gestione Device
		/// <summary>
		/// Adds a device and reselects it. A -1 from AggiungiDevice only refreshes the settings.
		/// Otherwise, the form is saved, the table is rebuilt with updateOnChange off, and grid row
		/// nextNavigableRow - 1 is selected (5 selects row 4). The selection handler is then run
		/// once by hand.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				int nextNavigableRow = AggiungiDevice();

				if (nextNavigableRow == -1)
				{
					DisplaySettings(0);
					return;
				}

				updateOnChange = false;

				if (oldRow >= 0) FormToStruct();

				RiempiTableLoop(); //Riscrive la table

				SelezionaTutti(false);
				dgDevice.Rows[nextNavigableRow - 1].Selected = true;
				dgDevice.Rows[nextNavigableRow - 1].Cells[0].Selected = true;
				updateOnChange = true;
				dgDevice_SelectionChanged(dgDevice, EventArgs.Empty);
				dgDevice.FirstDisplayedScrollingRowIndex = dgDevice.Rows[nextNavigableRow - 1].Index;
				loop_map.StructToForm();
				// After the handler has run, oldRow and the edit structures are set again to the
				// value AggiungiDevice returned.
				oldRow = nextNavigableRow;
				StructToUnDevice(nextNavigableRow);
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the first selected row is deleted, even when several rows are selected.
				int index = GetAddress(dgDevice.SelectedRows[0].Index);

				EliminaDevice(index);

				updateOnChange = false;
				RiempiTableLoop(); //Riscrive la table
				updateOnChange = true;

				DisplaySettings(0);
				loop_map.StructToForm();
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Loop type 4 outside table view prints a report of DataSource1 and only when it has rows,
		/// with a title ending in "(L n)", where n is _A[4]+1 (loop index 0 gives "(L 1)"). Every
		/// other case calls Stampa.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type == 4)
			{
				if (isInTableViewMode) Stampa();
				else
				{
					FormStampe visStampe = new FormStampe(_Ram_Globale, _DatiGlobali);
					DataSet dsReportDispositivi = DataSource1();
					if (dsReportDispositivi.Tables[0].Rows.Count > 0)
					{
						DataSet dsM = new DataSet();
						dsM.Merge(dsReportDispositivi);
						visStampe.dsMain = dsM;
						visStampe.tipo = 90;
						visStampe.Titolo = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 130, true).ToUpper() + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label + " (L " + Convert.ToString(_A[4] + 1) + ")";
						visStampe.ShowDialog();
					}
				}
			}
			else
			{
				Stampa();
			}
		}
		#endregion
	}
}
