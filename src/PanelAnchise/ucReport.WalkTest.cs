/*
 * Runs a panel walk test from the ucReport control and refreshes a few report views. The zone grid
 * lists 1000 zones with a hidden Sel column. CalcolaListaZone turns the rows marked "1" into
 * listZone. EseguiWalkTest sends a status command to the panel for each zone in listZone, and
 * RiempiGridDeviceWalkTest lists the enrolled devices in those zones. Play, Pause and Stop share
 * timerWalkTest, inPausa, OnWalkTest and listZone, and Stop reuses the zone list that Play started
 * with. EseguiWalkTest and LeggiLogger each build a new AnchiseComm from the LAN and NODE entry of
 * _Ram_Globale that _A selects.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    public partial class ucReport : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Fills dg with 1000 zone rows taken from the Zone labels of the node chosen through _A.
        /// With Multi 1 it also resets sel and adds the hidden Sel column and the image column that
        /// mark which zones are chosen. Any exception is logged, and the grid keeps whatever was
        /// built up to that point.
        /// </summary>
        public void RiempiZone(ref DataGridView dg, int Multi)
        {
            try
            {
                // Clearing first drops the Sel and img columns left by an earlier call, so they
                // are not added twice.
                dg.Columns.Clear();

                DataSet ds = new DataSet();
                // Rows go into an unnamed DataTable, and the grid is then bound to it. The grid's
                // first two columns come from this table.
                ds.Tables.Add();

                DataColumn dc1 = new DataColumn("N°", Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("Descrizione", Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(dc1);
                ds.Tables[0].Columns.Add(dc2);

                // Zone index i runs from 0 to 999, and the shown number is i+1 padded to four
                // digits. So zone 0 shows as "0001" and zone 999 as "1000". CalcolaListaZone
                // subtracts 1 from this text to get the index back.
                for (int i = 0; i < 1000; i++)
                {
                    object[] dr = new object[2];
                    dr[0] = (i + 1).ToString("0000");
                    // The label comes from the zone table of the node that the LAN and NODE
                    // entries of _A pick. Zone must have at least 1000 entries; otherwise the
                    // exception stops the fill and is logged.
                    dr[1] = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].Zone[i].Label;

                    ds.Tables[0].Rows.Add(dr);
                }

                dg.DataSource = ds.Tables[0];

                if (Multi == 1)
                {
                    // sel is reset to 1000 false entries, one per zone row.
                    sel = new bool[1000];

                    dg.MultiSelect = true;

                    DataGridViewImageColumn img = new DataGridViewImageColumn();
                    img.HeaderText = "";
                    img.Width = 30;
                    img.Image = imageList1.Images[0];
                    img.Name = "img";
                    // Sel is a plain text column added after binding, so its values live in the
                    // grid and not in the DataTable. "0" means not chosen and "1" means chosen,
                    // which is how CalcolaListaZone reads it.
                    DataGridViewColumn csel = new DataGridViewColumn();
                    csel.HeaderText = "";
                    csel.Name = "Sel";
                    csel.CellTemplate = new DataGridViewTextBoxCell();
                    // Sel is added before img, so the two bound columns come first, then Sel, then
                    // img.
                    dg.Columns.Add(csel);
                    dg.Columns.Add(img);

                    dg.Columns["img"].Width = 30;
                    dg.Columns["img"].ReadOnly = true;

                    // Every row starts with image 0 of imageList1 and Sel "0", so no zone is
                    // chosen at the start.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        DataGridViewImageCell cell = (DataGridViewImageCell)dg.Rows[i].Cells["img"];
                        cell.Value = imageList1.Images[0]; ;
                        dg.Rows[i].Cells["Sel"].Value = "0";
                    }

                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        dg.Rows[i].Cells["Sel"].Value = "0";
                    }
                }

                // aggiustiamo le dimenzioni delle colonne su cui stiamo operando
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[0].Width = 50;
                dg.Columns[1].Width = 200;
                // Sel stays hidden, and the image column is the visible marker of a choice.
                dg.Columns["Sel"].Visible = false;

                // The number column is read-only, so the zone number that CalcolaListaZone parses
                // cannot be edited in the grid.
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;// ffB0C4DE

                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                // Both header captions come from the global string table through CercaStringa.
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101, true);

                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
            }
            catch (Exception e1)
            {
                logger.Error(e1.Message);
            }
        }

        /// <summary>
        /// Gets the display name for a device type code from string group 110 at index 100 + tipo.
        /// tipo is widened to int before the addition, so type 7 gives index 107 and 255 gives 355,
        /// with no byte wraparound.
        /// </summary>
        public string TipoToStringaInim(byte tipo)
        {
            string sResult = "";
            sResult = StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 100 + tipo, true);
            return sResult;
        }

        private void cmbTipoReport_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The active tab is chosen by its Tag text. On a tab with any other Tag, committing a
            // combo change does nothing.
            if (mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
            {
                cmbModulo.Enabled = true;
                if (cmbModulo.SelectedValue != null)
                {
                    // A module value of "-1" skips the refill.
                    if (cmbModulo.SelectedValue.ToString() != "-1")
                    {
                        // Only report types "1" to "7" and "255" fill the lamp grid. Any other
                        // TipoReport leaves dgLampade as it was.
                        switch (TipoReport)
                        {
                            case "1":
                            case "2":
                            case "3":
                            case "4":
                            case "5":
                            case "6":
                            case "7":
                            case "255":
                                RiempiGridReport(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);
                                break;
                        }
                    }
                }
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_TestReport")
            {
                // In test-report mode the module combo is disabled, and the from/to combos are
                // shown and refilled before the report type is handled. Case "4" hides them again.
                cmbModulo.Enabled = false;
                cmbAl.Enabled = true;
                cmbDal.Enabled = true;
                cmbAl.Visible = true;
                cmbDal.Visible = true;
                lblAl.Visible = true;
                lblDal.Visible = true;

                // The second argument is 1 for the "from" combo and 0 for the "to" combo.
                RiempiComboDalAlTest(ref cmbDal, 1);
                RiempiComboDalAlTest(ref cmbAl, 0);

                switch (TipoReport)
                {
                    // Type "1" needs nothing beyond the from/to range already shown above.
                    case "1":
                        break;
                    case "2":
                        try
                        {
                            // The initial check list is marked present in the shared RAM image
                            // before FormA1 opens. FormA1 receives _Ram_Globale by ref together
                            // with _A, so it works on the same node data.
                            _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].ListaControlloInizialePrg.presente = 1;
                            if (_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].ListaControlloInizialePrg.TipoVerifica == 1)
                                _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].ListaControlloInizialePrg.TipoVerifica = 1;
                            FormA1 f = new FormA1(ref _Ram_Globale, _DatiGlobali, _A);
                            // ShowDialog blocks this handler until the form is closed.
                            f.ShowDialog();
                        }
                        catch (Exception e1)
                        {
                            // A failure while setting the flag or showing the form is logged, and
                            // the combo change ends there.
                            logger.Error(e1.Message);
                        }
                        break;
                    case "3":
                        try
                        {
                            // Same flow as type "2", but with the B check list and FormB1.
                            _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].ListaControlloInizialeBPrg.presente = 1;
                            if (_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].ListaControlloInizialeBPrg.TipoVerifica == 1)
                                _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].ListaControlloInizialeBPrg.TipoVerifica = 1;

                            FormB1 f = new FormB1(ref _Ram_Globale, _DatiGlobali, _A);
                            f.ShowDialog();
                        }
                        catch (Exception e1)
                        {
                            logger.Error(e1.Message);
                        }
                        break;
                    case "4":
                        // Type "4" shows the module filter in place of the date range and fills
                        // the module combo. It then uses that combo's selected value to fill the
                        // contamination grid on dgLampade.
                        lblModulo.Enabled = true;
                        cmbModulo.Enabled = true;
                        cmbAl.Enabled = true;
                        cmbDal.Enabled = false;
                        cmbAl.Visible = false;
                        cmbDal.Visible = false;
                        lblAl.Visible = false;
                        lblDal.Visible = false;
                        RiempiComboDeviceFilter(cmbModulo);
                        RiempiGridContaminazione(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes the grid of the active tab from current data without any combo change. On the
        /// emergency-light tab it uses the same type filter as the combo handler but has no "-1"
        /// check, so a "-1" module is passed on as -1.
        /// </summary>
        public void AggiornaReport()
        {
            if (mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
            {
                if (cmbModulo.SelectedValue != null)
                {
                    switch (TipoReport)
                    {
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "255":
                            RiempiGridReport(ref dgLampade, Convert.ToInt32(cmbModulo.SelectedValue.ToString()), TipoReport);
                            break;
                    }
                }
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica")
            {
                // On the diagnostics tab the radio buttons choose the report. D1 fills dgPoint as
                // report type "7" for the module in cmbModuloD. D2 and D3 both enable
                // btnContaminazione and fill the contamination grid with the current TipoReport. A
                // tab with any other Tag is left alone.
                if (rdbRptD1.Checked)
                {
                    RiempiGridReport(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), "7");
                }
                else if (rdbRptD2.Checked)
                {
                    btnContaminazione.Enabled = true;
                    RiempiGridContaminazione(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), TipoReport);
                }
                else if (rdbRptD3.Checked)
                {
                    btnContaminazione.Enabled = true;
                    RiempiGridContaminazione(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), TipoReport);
                }
            }
        }

        /// <summary>
        /// Handling DataError, even with an empty body, stops DataGridView from showing its default
        /// error dialog when a cell value fails to format or parse.
        /// </summary>
        private void dgPoint_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// 1 builds the zone grid with its selection columns and shows the walk-test buttons,
        /// enabling Play. Stop and Pause become visible, but their Enabled state is left to the
        /// Play, Pause and Stop handlers. 0 hides the buttons, stops the timer and clears the grid
        /// columns. Any other value changes nothing.
        /// </summary>
        public void OggettiWalkTEst(int FormWalkTest)
        {
            if (FormWalkTest == 1)
            {
                RiempiZone(ref dgWalkTest, 1);

                btnPlay.Visible = true;
                btnStop.Visible = true;
                btnPause.Visible = true;
                btnPlay.Enabled = true;
                btnExit.Visible = true;
                btnExit.Enabled = true;
                lblWalkTest.Visible = true;
            }

            //HIDE WALKTEST CONTROLS
            if (FormWalkTest == 0)
            {
                lblWalkTest.Visible = false;
                // The timer stops before the grid is cleared. Clearing removes the Sel column, so
                // a later CalcolaListaZone keeps the old listZone instead of rebuilding it.
                timerWalkTest.Enabled = false;
                timerWalkTest.Stop();
                dgWalkTest.Columns.Clear();
                btnPlay.Visible = false;
                btnStop.Visible = false;
                btnPause.Visible = false;
                btnPlay.Enabled = false;
                btnExit.Visible = false;
            }
        }

        /// <summary>
        /// Records walk-test mode in the FormWalkTest field, then shows the walk-test controls with
        /// a fresh zone grid.
        /// </summary>
        public void abilitFormWalkTest(int OnWalkTest)
        {
            FormWalkTest = 1;
            OggettiWalkTEst(1);
        }

        /// <summary>
        /// Leaving walk-test mode only hides controls and stops the timer. Unlike Stop, it sends no
        /// command to the panel and does not read the logger.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            FormWalkTest = 0;
            OggettiWalkTEst(0);
        }

        /// <summary>
        /// The button has two paths. A fresh start sends the start commands and lists the devices.
        /// A resume after Pause only restarts the timer and sends nothing to the panel.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (!inPausa)
            {
                // OnWalkTest becomes 1 for a start; a nonzero value is kept as it is.
                if (OnWalkTest == 0)
                    OnWalkTest = 1;

                // onlyLastEvent true stores the panel's latest logger event number in lastEvent.
                // changeStatoTest true rebuilds listZone from the ticked rows and sends the start
                // status to each zone. This happens while the grid still has its Sel column; the
                // next line removes it.
                EseguiWalkTest(OnWalkTest, true, true);

                // The device grid replaces the zone grid's columns, including Sel. It lists the
                // enrolled devices whose zone is in listZone, with 255 passed as the common-line
                // index.
                RiempiGridDeviceWalkTest(ref dgWalkTest, 255);

                // The running state is set only if at least one device matched. With no rows the
                // timer stays off and Play stays enabled, even though the start commands have
                // already been sent.
                if (dgWalkTest.Rows.Count > 0)
                {
                    btnStop.Enabled = true;
                    btnPause.Enabled = true;
                    btnPlay.Enabled = false;
                    timerWalkTest.Enabled = true;
                }
            }
            else
            {
                // Resuming keeps listZone and the device grid from the start and sends no command
                // to the panel.
                if (dgWalkTest.Rows.Count > 0)
                {
                    btnStop.Enabled = true;
                    btnPause.Enabled = true;
                    btnPlay.Enabled = false;
                    inPausa = false;
                    timerWalkTest.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Pause stops the timer without any panel exchange. inPausa makes the next Play resume the
        /// test instead of starting it again.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            timerWalkTest.Enabled = false;
            timerWalkTest.Stop();
            btnPlay.Enabled = true;
            inPausa = true;
        }

        /// <summary>
        /// Stop halts the timer, sends the end status for the zones in listZone, and reads the
        /// panel logger. It refreshes the from/to combos only when that read succeeds. The buttons
        /// return to the idle state whether or not either exchange worked.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            timerWalkTest.Enabled = false;
            timerWalkTest.Stop();
            // Prima scrivo la RAM, poi controllo il logger
            OnWalkTest = 0;
            // onlyLastEvent false skips the last-event read. listZone is not rebuilt because
            // OnWalkTest is 0, and the grid no longer has a Sel column. So the end command goes to
            // the same zones that were started.
            EseguiWalkTest(OnWalkTest, false, true);
            if (LeggiLogger())
            {
                RiempiComboDalAlTest(ref cmbDal, 1);
                RiempiComboDalAlTest(ref cmbAl, 0);
            }

            btnStop.Enabled = false;
            btnPause.Enabled = false;
            btnPlay.Enabled = true;
            inPausa = false;
        }

        /// <summary>
        /// Reads the panel's event logger into _Ram_Globale over a new AnchiseComm, showing
        /// progress on the pbbReW bar and lblReW label of _Main. Returns the result of Read, false
        /// when the channel fails to open, and false on any exception.
        /// </summary>
        public bool LeggiLogger()
        {
            bool bResult = false;
            try
            {
                Cursor = Cursors.WaitCursor;

                _Comm = new AnchiseComm(_Canale);

                // If the current node's channel has hornetGateway set, the address, port,
                // transport type and firmware come from the LAN's channel at indexCanaleNodo, but
                // the gateway flag still comes from the current node. Otherwise all of them come
                // from the current node's own channel entry.
                if (_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].TipoComm;
                    // SerialeLocale is replaced as a whole after NumPorta was set, so the port
                    // that ends up in use is the one inside the copied SerialeLocale.
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].FirmwareVer;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].FirmwareVer;
                }

                _Comm._myCanale.MaxTent = 3;
                // A negative return from open() counts as failure. bResult stays false and no
                // progress is shown.
                if (_Comm.open() >= 0)
                {
                    _Main.pbbReW.Value = 0;
                    _Main.pbbReW.Visible = true;
                    _Main.pbbReW.Refresh();
                    _Main.lblReW.Visible = true;
                    _Main.lblReW.Refresh();

                    // The LAN and NODE entries of _A are converted to byte, so a value above 255
                    // throws, and the catch returns false. pbbReW and lblReW are passed by ref for
                    // progress reporting.
                    bResult = _Comm.Read((int)anchiseGeneral.CMDS.READ_LOGGER, ref _Ram_Globale, ref _Main.pbbReW, 0, 0, 0, Convert.ToByte(_A[(int)MyLibrary.Event_Node.LAN]), Convert.ToByte(_A[(int)MyLibrary.Event_Node.NODE]), 0, ref _Main.lblReW);

                    _Comm.close();

                    _Main.pbbReW.Visible = false;
                    _Main.pbbReW.Refresh();
                    _Main.lblReW.Visible = false;
                    _Main.lblReW.Refresh();
                }
                // The cursor is reset both here and in the catch, so it never stays as the wait
                // cursor.
                Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
                return false;
            }
            return bResult;
        }

        /// <summary>
        /// Opens a session to the panel and enters programming with the current user's PIN. It then
        /// loads the address map for the panel's firmware versions, and optionally reads the last
        /// logger event and sends one status command per zone in listZone. Returns false if
        /// entering programming or loading the map fails, or if an exception occurs before that
        /// point; returns true once the map is loaded. The OnWalkTest parameter hides the field of
        /// the same name.
        /// </summary>
        public bool EseguiWalkTest(int OnWalkTest, bool onlyLastEvent, bool changeStatoTest)
        {
            bool bResult = false;

            try
            {
                _Comm = new AnchiseComm(_Canale);

                // Chooses the channel data with the same gateway rule as LeggiLogger.
                if (_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].indexCanaleNodo].FirmwareVer;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].FirmwareVer;
                }

                _Comm._myCanale.MaxTent = 3;
                // This path opens with openSenzaClose instead of open. Every exit from here on
                // calls close: both early returns, the normal end and the catch.
                if (_Comm.openSenzaClose() >= 0)
                {
                    byte[] _passo = new byte[5];
                    int retOp;
                    // Each PIN character becomes the byte of its digit, so "1234" gives 1, 2, 3, 4
                    // in _passo and the remaining slots stay 0. A non-digit character throws, and
                    // the catch returns false.
                    for (int gg = 0; gg < _Ram_Globale.CurrentUser.Pin_Panel.Length; gg++)
                    {
                        _passo[gg] = Convert.ToByte(_Ram_Globale.CurrentUser.Pin_Panel.Substring(gg, 1));
                    }
                    // Any answer other than OP_OK closes the channel and returns false before any
                    // zone command is sent.
                    retOp = _Comm.inOutProgrammazione(1, 0, _passo, (int)CENTRALE_TIPO._DIGIMAX_4000_RX, 0);
                    if (retOp != (int)ANSWER.OP_OK)
                    {
                        _Comm.close();
                        return false;
                    }

                    // cerco lapanel
                    byte RicNet = 0;
                    // Scans nodes 0 to 48 of the LAN for the first present node whose network
                    // programming has HornetGateway 1. RicNet stays 0 when no node matches, and it
                    // is passed to LeggiFirmaRom.
                    for (int gg = 0; gg < 49; gg++)
                    {
                        if (_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[gg].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].NetworkPrg[gg].HornetGateway == 1)
                            {
                                RicNet = Convert.ToByte(gg);
                                break;
                            }
                        }
                    }

                    // LeggiFirmaRom gets _Ram_Globale by ref before CaricaAddress reads the four
                    // version fields of Repeater[0].Panel.FirmaRom of the current node. Keep this
                    // order.
                    _Comm.LeggiFirmaRom(ref _Ram_Globale, 0, (int)enum_legge_versioni.LEGGE_TUTTO, Convert.ToByte(_A[(int)MyLibrary.Event_Node.LAN]), Convert.ToByte(_A[(int)MyLibrary.Event_Node.NODE]), false, _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].CanaleNodo[_A[(int)MyLibrary.Event_Node.NODE]].hornetGateway, RicNet, 0);
                    if (!_Comm.CaricaAddress(_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                                                   _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].Repeater[0].Panel.FirmaRom.StructVersion,
                                                   _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].Repeater[0].Panel.FirmaRom.CmdVersion,
                                                   _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].Repeater[0].Panel.FirmaRom.RtMapVersion,
                                                   Convert.ToByte(_A[(int)MyLibrary.Event_Node.LAN]), Convert.ToByte(_A[(int)MyLibrary.Event_Node.NODE]), ref _Ram_Globale, true, ref _Comm.MappaRam))
                    {
                        _Comm.close();
                        return false;
                    }
                    // From here the result is true. A later exception, in the last-event read or
                    // in the zone commands, still returns true because the catch returns bResult.
                    bResult = true;

                    byte[] passWT = new byte[18];
                    byte deviceType = 0;
                    if (onlyLastEvent)
                    {
                        // The event number is two bytes, low byte first. For example {0x10, 0x02}
                        // gives 0x10 + 0x02 * 256 = 528, which is then stored in the lastEvent
                        // field.
                        byte[] buffer = new byte[2];
                        _Comm.LeggiLoggerLastEvent(ref _Ram_Globale, 0, (int)MyLibrary.Specific_Node.ALL, Convert.ToByte(_A[(int)MyLibrary.Event_Node.LAN]), Convert.ToByte(_A[(int)MyLibrary.Event_Node.NODE]), false, _Comm._myCanale.hornetGateway, 0, ref buffer);
                        UInt16 ev = (UInt16)((buffer[0]) + (buffer[1]) * 256);
                        if (ev != lastEvent)
                            lastEvent = ev;
                    }

                    if (changeStatoTest)
                    {
                        // OnWalkTest 1 means a start: deviceType 1, with listZone rebuilt from the
                        // grid. Any other value sends deviceType 0 and reuses the list from the
                        // last start.
                        if (OnWalkTest == 1)
                        {
                            deviceType = 1;
                            CalcolaListaZone();
                        }
                        else
                            deviceType = 0;

                        foreach (int i in listZone)
                        {
                            byte al = 0;
                            byte bl = 0;

                            // The zone index is split into high and low bytes, so zone 300 gives
                            // bl 44 and al 1. A negative index makes Convert.ToUInt16 throw, and
                            // the catch ends the loop.
                            bl = (Byte)(Convert.ToUInt16(i) % 256);
                            al = (Byte)(Convert.ToUInt16(i) / 256);
                            // One status command is sent per zone. The panel index comes from the
                            // PANEL entry of _A, and the same passWT buffer is reused for every
                            // call.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref passWT, Convert.ToByte(_A[(int)MyLibrary.Event_Node.PANEL]), al, bl, Convert.ToByte(_A[(int)MyLibrary.Event_Node.LAN]), Convert.ToByte(_A[(int)MyLibrary.Event_Node.NODE]), false, _Comm._myCanale.hornetGateway, 0, 129, 1, deviceType, 0);
                        }
                    }
                }
                // Also reached when openSenzaClose fails, so close runs on that path too.
                _Comm.close();
            }
            catch (Exception)
            {
                _Comm.close();
            }
            return bResult;
        }

        /// <summary>
        /// Rebuilds listZone as 0-based zone indexes of the rows marked "1" in the walk-test grid.
        /// When the grid has no "Sel" column, the list from the last start is kept.
        /// </summary>
        public void CalcolaListaZone()
        {
            try
            {
                if (!dgWalkTest.Columns.Contains("Sel"))
                    return;
                listZone.Clear();
                foreach (DataGridViewRow row in dgWalkTest.Rows)
                {
                    // A zone number of "0012" adds index 11. A null Sel value throws, and the
                    // empty catch then leaves listZone holding only the zones gathered before that
                    // row.
                    if (row.Cells["Sel"].Value.ToString() == "1")
                        listZone.Add(Convert.ToInt32(row.Cells[0].Value.ToString()) - 1);
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Lists in dg the enrolled devices of the current node whose zone is in listZone, scanning
        /// the loop modules and modules that indexCommonLine selects. Rows are built in a DataTable
        /// and then copied into unbound text columns. Any exception is logged, and the grid keeps
        /// what was built up to that point.
        /// </summary>
        public void RiempiGridDeviceWalkTest(ref DataGridView dg, int indexCommonLine)
        {
            try
            {
                byte i1 = 0;
                byte i2 = 0;
                byte f1 = 0;
                byte f2 = 0;
                // For example, index 5 gives i1 2, i2 1, f1 3 and f2 2, so only loop module 2,
                // module 1 is scanned. The ALL case scans loop modules 0 to 7 with modules 0 and
                // 1, which is 16 pairs.
                if (indexCommonLine != (int)MyLibrary.Specific_Node.ALL)
                {
                    i1 = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);        // 0 - 3 Trasforma: 0,1 --> 0    2,3--> 1    4,5-->2    6,7--> 3
                    i2 = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);        // 0 - 1 Trasforma: 0,1 --> 0,1  2,3--> 0,1  4,5--> 0,1  6,7--> 0,1
                    f1 = Convert.ToByte(i1 + 1);
                    f2 = Convert.ToByte(i2 + 1);
                }
                else
                {
                    i1 = 0;
                    i2 = 0;
                    f1 = Convert.ToByte((byte)8);
                    f2 = Convert.ToByte((byte)2);
                }

                DataSet ds = new DataSet();
                ds.Tables.Add();

                DataColumn dc1 = new DataColumn("Address", Type.GetType("System.String"));
                DataColumn dc2 = new DataColumn("Loop", Type.GetType("System.String"));
                DataColumn dc3 = new DataColumn("Loop/Address", Type.GetType("System.String"));
                DataColumn dc4 = new DataColumn("SerialNumber", Type.GetType("System.String"));
                DataColumn dc5 = new DataColumn("Label", Type.GetType("System.String"));
                DataColumn dc6 = new DataColumn("Zona", Type.GetType("System.String"));
                DataColumn dc7 = new DataColumn("DateStamp", Type.GetType("System.String"));
                DataColumn dc8 = new DataColumn("TimeStamp", Type.GetType("System.String"));
                DataColumn dc9 = new DataColumn("Type", Type.GetType("System.String"));
                DataColumn dc10 = new DataColumn("NLoop", Type.GetType("System.String"));
                DataColumn dc11 = new DataColumn("NModule", Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(dc1);
                ds.Tables[0].Columns.Add(dc2);
                ds.Tables[0].Columns.Add(dc3);
                ds.Tables[0].Columns.Add(dc4);
                ds.Tables[0].Columns.Add(dc5);
                ds.Tables[0].Columns.Add(dc6);
                ds.Tables[0].Columns.Add(dc7);
                ds.Tables[0].Columns.Add(dc8);
                ds.Tables[0].Columns.Add(dc9);
                ds.Tables[0].Columns.Add(dc10);
                ds.Tables[0].Columns.Add(dc11);

                for (int nLoop = i1; nLoop < f1; nLoop++)
                {
                    for (int nModule = i2; nModule < f2; nModule++)
                    {
                        // Device addresses run from 0 to 240 in each module. Only devices with bit
                        // 4 of Flags.Enrolled set are checked against the zones.
                        for (int nDevice = 0; nDevice < 241; nDevice++)
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].LoopModulePrg[nLoop].LoopPrg[nModule].Device[nDevice].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                // The break adds a device once even if its zone appears twice in
                                // listZone. An empty listZone gives an empty grid.
                                foreach (int z in listZone)
                                {
                                    if (z == _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].LoopModulePrg[nLoop].LoopPrg[nModule].Device[nDevice].CommonLinePrg.Zona)
                                    {
                                        object[] dr = new object[11];
                                        // Device 7 on module index 1 shows as "007" in the address
                                        // column and "2/007" in the loop/address column.
                                        dr[0] = nDevice.ToString("000");
                                        dr[1] = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].LoopModulePrg[nLoop].LoopPrg[nModule].Label;
                                        dr[2] = (nModule + 1).ToString() + "/" + nDevice.ToString("000");
                                        dr[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].LoopModulePrg[nLoop].LoopPrg[nModule].Device[nDevice].SerialNumber.ToString(), MAX_NUM_READ, (int)anchiseGeneral.Conversion.HEX10_DEC10);
                                        dr[4] = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].LoopModulePrg[nLoop].LoopPrg[nModule].Device[nDevice].CommonLinePrg.Label;
                                        // The zone label is looked up through the device's own
                                        // zone index in the node's Zone table.
                                        dr[5] = _Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].Zone[_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].LoopModulePrg[nLoop].LoopPrg[nModule].Device[nDevice].CommonLinePrg.Zona].Label;
                                        // The date and time cells start empty, and this method
                                        // never fills them.
                                        dr[6] = "";
                                        dr[7] = "";
                                        dr[8] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[(int)MyLibrary.Event_Node.LAN]].Nodo[_A[(int)MyLibrary.Event_Node.NODE]].LoopModulePrg[nLoop].LoopPrg[nModule].Device[nDevice].CommonLinePrg.Type);
                                        dr[9] = nModule;
                                        dr[MAX_NUM_READ] = nLoop;

                                        ds.Tables[0].Rows.Add(dr);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // The columns are rebuilt as unbound text columns with the same names, which also
                // drops the zone grid's Sel column. DataSource is cleared before Rows.Add because
                // a data-bound DataGridView refuses rows added in code.
                dg.Columns.Clear();
                dg.Columns.Add("Address", "Address");
                dg.Columns.Add("Loop", "Loop");
                dg.Columns.Add("Loop/Address", "Loop/Address");
                dg.Columns.Add("SerialNumber", "SerialNumber");
                dg.Columns.Add("Label", "Label");
                dg.Columns.Add("Zona", "Zona");
                dg.Columns.Add("DateStamp", "DateStamp");
                dg.Columns.Add("TimeStamp", "TimeStamp");
                dg.Columns.Add("Type", "Type");
                dg.Columns.Add("NLoop", "NLoop");
                dg.Columns.Add("NModule", "NModule");
                dg.DataSource = null;
                // Each staged row is copied into the grid cell by cell as text.
                for (int gg = 0; gg < ds.Tables[0].Rows.Count; gg++)
                {
                    dg.Rows.Add();
                    dg.Rows[gg].Cells[0].Value = ds.Tables[0].Rows[gg][0].ToString();
                    dg.Rows[gg].Cells[1].Value = ds.Tables[0].Rows[gg][1].ToString();
                    dg.Rows[gg].Cells[2].Value = ds.Tables[0].Rows[gg][2].ToString();
                    dg.Rows[gg].Cells[3].Value = ds.Tables[0].Rows[gg][3].ToString();
                    dg.Rows[gg].Cells[4].Value = ds.Tables[0].Rows[gg][4].ToString();
                    dg.Rows[gg].Cells[5].Value = ds.Tables[0].Rows[gg][5].ToString();
                    dg.Rows[gg].Cells[6].Value = ds.Tables[0].Rows[gg][6].ToString();
                    dg.Rows[gg].Cells[7].Value = ds.Tables[0].Rows[gg][7].ToString();
                    dg.Rows[gg].Cells[8].Value = ds.Tables[0].Rows[gg][8].ToString();
                    dg.Rows[gg].Cells[9].Value = ds.Tables[0].Rows[gg][9].ToString();
                    dg.Rows[gg].Cells[MAX_NUM_READ].Value = ds.Tables[0].Rows[gg][MAX_NUM_READ].ToString();
                }


                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Every column is read-only, so this grid only displays the test devices.
                for (int gg = 0; gg < dg.Columns.Count; gg++)
                    dg.Columns[gg].ReadOnly = true;

                dg.Columns[2].Width = 100;
                dg.Columns[3].Width = 140;
                dg.Columns[4].Width = 200;

                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[1].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                // Header captions are set by column name, so they stay correct if the column order
                // changes.
                dg.Columns["Address"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 129, true);
                dg.Columns["Loop"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 130, true);
                dg.Columns["Loop/Address"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 131, true);
                dg.Columns["SerialNumber"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 132, true);
                dg.Columns["Label"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 133, true);
                dg.Columns["Zona"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 134, true);
                dg.Columns["DateStamp"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 135, true);
                dg.Columns["TimeStamp"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 136, true);
                dg.Columns["Type"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 137, true);
                dg.Columns["NLoop"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 138, true);
                dg.Columns["NModule"].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 139, true);

                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                // After the refill no row is left highlighted.
                dg.ClearSelection();
            }
            catch (Exception e)
            {
                // Only the exception message is logged.
                logger.Error(e.Message);
            }
        }
    }
}
