/*
 * Prints and saves the data behind the report tabs, and drives the live walk test and point
 * polling over the panel link. Stampa and SalvaOnDB choose a branch from the Tag of the selected
 * tab. They copy that tab's grid into a one-table DataSet of string columns and pass it to
 * FormStampe or to the Database save calls. The calendar handlers share mocLampade: its Tag,
 * written on double click as "row-column-name", tells the date handler which cell to fill.
 * pollaPoint and LeggiLoggerElement each store a new AnchiseComm in the shared _Comm field on
 * every call, and the walk test timer reads new logger events through LeggiLoggerElement one at a
 * time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using NLog;
using System.Data.OleDb;

namespace PanelAnchise

{
    public partial class ucReport
    {
        #region FUNCTION

        /// <summary>
        /// Builds the print data from the grid of the selected tab and opens FormStampe modally.
        /// The emergency light and diagnostics branches keep only rows whose cell at index 24 holds
        /// the string "1", while the walk test branch keeps every row. Nothing opens when the grid
        /// is empty. Any exception, such as a non-numeric TipoReport or a row with fewer than 25
        /// cells, ends the method without a message because the catch is empty.
        /// </summary>
        public void Stampa()
        {
            try
            {
                // Tag is read with ToString, so a selected tab with no Tag throws here and the
                // catch below absorbs it.
                if (mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
                {
                    if (dgLampade.RowCount > 0)
                    {
                        // The module combo must have a selection, so printing is skipped without
                        // one even when rows are present.
                        if (cmbModulo.SelectedValue != null)
                        {
                            FormStampe frmStampe = new FormStampe(_Ram_Globale, _DatiGlobali);
                            DataSet dsTmp = new DataSet();
                            // Columns are created in grid order and named after each column's
                            // Name, so the items array filled by ColumnIndex lines up with them
                            // position by position.
                            DataTable dtTmp = new DataTable("DataFromDGV");
                            dsTmp.Tables.Add(dtTmp);
                            foreach (DataGridViewColumn col in dgLampade.Columns)
                                dtTmp.Columns.Add(col.Name, Type.GetType("System.String"));
                            foreach (DataGridViewRow row in dgLampade.Rows)
                            {
                                // The array is sized from the cell count and filled by
                                // ColumnIndex, so items[n] holds the value of grid column n, and a
                                // cell with no value stays null.
                                object[] items = new object[row.Cells.Count];
                                foreach (DataGridViewCell cell in row.Cells)
                                {
                                    items[cell.ColumnIndex] = cell.Value;
                                }
                                // The "as string" cast yields null for a value that is not a
                                // string, so a cell holding the number 1 rather than the text "1"
                                // leaves the row out.
                                if ((items[24] as string) == "1") dtTmp.Rows.Add(items);

                            }
                            // FormStampe receives a copy of the DataSet, with structure and rows
                            // duplicated, not the instance built here.
                            frmStampe.dsMain = dsTmp.Copy();
                            // TipoReport is a string. Convert.ToInt32 throws for text that is not
                            // a number, and the catch absorbs it. The same number picks the title
                            // through CaptionToTipo.
                            frmStampe.tipo = Convert.ToInt32(TipoReport);
                            frmStampe.Titolo = CaptionToTipo(Convert.ToInt32(TipoReport)).ToUpper();
                            frmStampe.ShowDialog();
                        }
                    }
                }
                else if (mtbReport.SelectedTab.Tag.ToString() == "_TestReport")
                {
                    // Walk test printing needs only a non-empty dgWalkTest and no module
                    // selection.
                    if (dgWalkTest.RowCount > 0)
                    {
                        FormStampe frmStampe = new FormStampe(_Ram_Globale, _DatiGlobali);
                        DataSet dsTmp = new DataSet();
                        DataTable dtTmp = new DataTable("DataFromDGV");
                        dsTmp.Tables.Add(dtTmp);
                        foreach (DataGridViewColumn col in dgWalkTest.Columns)
                            dtTmp.Columns.Add(col.HeaderText, Type.GetType("System.String"));
                        foreach (DataGridViewRow row in dgWalkTest.Rows)
                        {
                            object[] items = new object[row.Cells.Count];
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                items[cell.ColumnIndex] = cell.Value;
                            }
                            // No filter is applied, so every walk test row is printed.
                            dtTmp.Rows.Add(items);
                        }
                        frmStampe.dsMain = dsTmp.Copy();
                        // The walk test report type is fixed at 9 rather than taken from
                        // TipoReport, but the title still comes from TipoReport.
                        frmStampe.tipo = 9;
                        frmStampe.Titolo = CaptionToTipo(Convert.ToInt32(TipoReport)).ToUpper();

                        frmStampe.ShowDialog();
                    }

                }
                else if (mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica")
                {
                    if (dgPoint.RowCount > 0)
                    {
                        // For diagnostics, TipoReport selects the report type: "2" gives 11, "3"
                        // gives 13 and "1" gives 77. Any other value prints nothing. The three
                        // branches build the same filtered table and differ only in that number.
                        if (TipoReport == "2")
                        {
                            FormStampe frmStampe = new FormStampe(_Ram_Globale, _DatiGlobali);
                            DataSet dsTmp = new DataSet();
                            DataTable dtTmp = new DataTable("DataFromDGV");
                            dsTmp.Tables.Add(dtTmp);
                            foreach (DataGridViewColumn col in dgPoint.Columns)
                                dtTmp.Columns.Add(col.Name, Type.GetType("System.String"));
                            foreach (DataGridViewRow row in dgPoint.Rows)
                            {
                                object[] items = new object[row.Cells.Count];
                                foreach (DataGridViewCell cell in row.Cells)
                                {
                                    items[cell.ColumnIndex] = cell.Value;

                                }
                                if ((items[24] as string) == "1") dtTmp.Rows.Add(items);

                            }
                            frmStampe.dsMain = dsTmp.Copy();
                            frmStampe.tipo = 11;
                            frmStampe.Titolo = CaptionToTipo(Convert.ToInt32(TipoReport)).ToUpper();
                            frmStampe.ShowDialog();
                        }
                        else if (TipoReport == "3")
                        {
                            FormStampe frmStampe = new FormStampe(_Ram_Globale, _DatiGlobali);
                            DataSet dsTmp = new DataSet();
                            DataTable dtTmp = new DataTable("DataFromDGV");
                            dsTmp.Tables.Add(dtTmp);
                            foreach (DataGridViewColumn col in dgPoint.Columns)
                                dtTmp.Columns.Add(col.Name, Type.GetType("System.String"));
                            foreach (DataGridViewRow row in dgPoint.Rows)
                            {
                                object[] items = new object[row.Cells.Count];
                                foreach (DataGridViewCell cell in row.Cells)
                                {
                                    items[cell.ColumnIndex] = cell.Value;

                                }
                                if ((items[24] as string) == "1") dtTmp.Rows.Add(items);

                            }
                            frmStampe.dsMain = dsTmp.Copy();
                            frmStampe.tipo = 13;
                            frmStampe.Titolo = CaptionToTipo(Convert.ToInt32(TipoReport)).ToUpper();
                            frmStampe.ShowDialog();
                        }
                        else if (TipoReport == "1")
                        {
                            FormStampe frmStampe = new FormStampe(_Ram_Globale, _DatiGlobali);
                            DataSet dsTmp = new DataSet();
                            DataTable dtTmp = new DataTable("DataFromDGV");
                            dsTmp.Tables.Add(dtTmp);
                            foreach (DataGridViewColumn col in dgPoint.Columns)
                                dtTmp.Columns.Add(col.Name, Type.GetType("System.String"));
                            foreach (DataGridViewRow row in dgPoint.Rows)
                            {
                                object[] items = new object[row.Cells.Count];
                                foreach (DataGridViewCell cell in row.Cells)
                                {
                                    items[cell.ColumnIndex] = cell.Value;

                                }
                                if ((items[24] as string) == "1") dtTmp.Rows.Add(items);

                            }
                            frmStampe.dsMain = dsTmp.Copy();
                            frmStampe.tipo = 77;
                            frmStampe.Titolo = CaptionToTipo(Convert.ToInt32(TipoReport)).ToUpper();
                            frmStampe.ShowDialog();
                        }
                    }

                }


            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the caption of the label or radio button that matches the test number on the
        /// selected tab. Emergency light covers 1 to 6, while walk test and diagnostics cover 1 to
        /// 3. Any other number or tab tag returns the empty string; for example, tipoTest 4 on the
        /// "_TestReport" tab returns "". Stampa upper-cases the result for the report title.
        /// </summary>
        public string CaptionToTipo(int tipoTest)
        {
            string retVal = "";
            if (mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
            {
                switch (tipoTest)
                {
                    case 1:
                        retVal = lblRptE1.Text;
                        break;
                    case 2:
                        retVal = lblRptE2.Text;
                        break;
                    case 3:
                        retVal = lblRptE3.Text;
                        break;
                    case 4:
                        retVal = lblRptE4.Text;
                        break;
                    case 5:
                        retVal = lblRptE5.Text;
                        break;
                    case 6:
                        retVal = lblRptE6.Text;
                        break;

                }
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_TestReport")
            {
                switch (tipoTest)
                {
                    case 1:
                        retVal = lblRptT1.Text;
                        break;
                    case 2:
                        retVal = lblRptT2.Text;
                        break;
                    case 3:
                        retVal = lblRptT3.Text;
                        break;

                }
            }
            else if (mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica")
            {
                // Diagnostics captions come from the radio buttons rdbRptD1 to rdbRptD3, the same
                // controls SalvaOnDB checks to choose the saved type.
                switch (tipoTest)
                {
                    case 1:
                        retVal = rdbRptD1.Text;
                        break;
                    case 2:
                        retVal = rdbRptD2.Text;
                        break;
                    case 3:
                        retVal = rdbRptD3.Text;
                        break;

                }
            }

            return retVal;
        }



        /// <summary>
        /// Saves the selected tab's data to the database at AnchiseGeneral.PathDataDB() and shows
        /// the confirmation string only when the save call returns true. The whole save is skipped
        /// while ID_SOLUZIONE is -1. An exception is written to the log by message only, so a
        /// failed save shows the user nothing except the missing confirmation.
        /// </summary>
        public void SalvaOnDB()
        {

            try
            {
                if (_Ram_Globale.Soluzione.ID_SOLUZIONE != -1)
                {
                    if (mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight")
                    {
                        if (dgLampade.RowCount > 0)
                        {
                            if (cmbModulo.SelectedValue != null)
                            {
                                DataSet dsTmp = new DataSet();
                                DataTable dtTmp = new DataTable("DataFromDGV");
                                dsTmp.Tables.Add(dtTmp);
                                foreach (DataGridViewColumn col in dgLampade.Columns)
                                    dtTmp.Columns.Add(col.Name, Type.GetType("System.String"));
                                foreach (DataGridViewRow row in dgLampade.Rows)
                                {
                                    object[] items = new object[row.Cells.Count];
                                    foreach (DataGridViewCell cell in row.Cells)
                                    {
                                        items[cell.ColumnIndex] = cell.Value;

                                    }
                                    // The same filter as printing applies: only rows whose cell at
                                    // index 24 is the string "1" go into the saved DataSet.
                                    if ((items[24] as string) == "1") dtTmp.Rows.Add(items);

                                }
                                // Emergency light tests are saved with page and line both 0 and
                                // with the type taken from TipoReport. The diagnostics branch
                                // below instead derives page and line from the chosen module.
                                byte nPag = 0;
                                byte nLinea = 0;
                                OleDbConnection myConnection = new OleDbConnection();
                                // ApriChiudiConnessione receives the connection by ref, and the
                                // save runs only when it returns true. Close below runs in either
                                // case, and closing an OleDbConnection that never opened does not
                                // throw.
                                if (Database.ApriChiudiConnessione(ref myConnection, "", "", AnchiseGeneral.PathDataDB(), true))
                                {
                                    if (Database.SaveDEVICE_TEST(ref _Ram_Globale, _A[0], _A[1], nPag, nLinea, myConnection, dsTmp, Convert.ToInt32(TipoReport)))
                                    {
                                        MessageBox.Show(StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 173, true), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                myConnection.Close();
                            }

                        }


                    }
                    else if (mtbReport.SelectedTab.Tag.ToString() == "_TestReport")
                    {
                        // Before saving a walk test, the user is asked for a text through
                        // FormDialogStringa. Whatever return_string holds after the dialog closes
                        // is stored.
                        FormDialogStringa frm = new FormDialogStringa(_DatiGlobali,
                                        StringheFunct.CercaStringa(202, _DatiGlobali.StringheGlobali, 108, true),0);
                        frm.ShowDialog();
                        string strInsert = frm.return_string;

                        OleDbConnection myConnection = new OleDbConnection();
                        // The timestamp is taken once, before the connection opens, and is saved
                        // together with the cmbDal and cmbAl values. A combo with no selection has
                        // a null SelectedValue, so ToString throws and the error is logged.
                        uint timeStamp = AnchiseFunction.DateTimeToSeconds(1, DateTime.Now);
                        if (Database.ApriChiudiConnessione(ref myConnection, "", "", AnchiseGeneral.PathDataDB(), true))
                        {
                            if (Database.SaveWALKTEST(ref _Ram_Globale, _A[0], _A[1], myConnection,
                                        Convert.ToUInt32(cmbDal.SelectedValue.ToString()),
                                        Convert.ToUInt32(cmbAl.SelectedValue.ToString()),
                                        strInsert,
                                        timeStamp))
                            {
                                MessageBox.Show(StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 173, true), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        myConnection.Close();
                    }
                    if (mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica")
                    {
                        if (dgPoint.RowCount > 0)
                        {
                            // A diagnostics save needs a module chosen in cmbModuloD, because its
                            // value gives the page and line of the saved test.
                            if (cmbModuloD.SelectedValue != null)
                            {
                                DataSet dsTmp = new DataSet();
                                DataTable dtTmp = new DataTable("DataFromDGV");
                                dsTmp.Tables.Add(dtTmp);
                                foreach (DataGridViewColumn col in dgPoint.Columns)
                                    dtTmp.Columns.Add(col.Name, Type.GetType("System.String"));
                                foreach (DataGridViewRow row in dgPoint.Rows)
                                {
                                    object[] items = new object[row.Cells.Count];
                                    foreach (DataGridViewCell cell in row.Cells)
                                    {
                                        items[cell.ColumnIndex] = cell.Value;

                                    }
                                    if ((items[24] as string) == "1") dtTmp.Rows.Add(items);

                                }
                                int indexDevice = Convert.ToInt32(cmbModuloD.SelectedValue.ToString());
                                byte nPag = 0;
                                byte nLinea = 0;

                                nPag = Convert.ToByte(Convert.ToByte(indexDevice) / 2);
                                nLinea = Convert.ToByte((Convert.ToInt32(indexDevice) % 2));
                                OleDbConnection myConnection = new OleDbConnection();
                                // The saved type follows the radio buttons: rdbRptD2 gives 7 and
                                // rdbRptD3 gives 8. With rdbRptD1 or none checked, cTipo stays 0,
                                // so no connection is opened and nothing is saved.
                                byte cTipo = 0;
                                if (rdbRptD2.Checked) cTipo = 7;
                                else if (rdbRptD3.Checked) cTipo = 8;
                                if (cTipo > 0)
                                {
                                    if (Database.ApriChiudiConnessione(ref myConnection, "", "", AnchiseGeneral.PathDataDB(), true))
                                    {
                                        if (Database.SaveDEVICE_TEST(ref _Ram_Globale, _A[0], _A[1], nPag, nLinea, myConnection, dsTmp, Convert.ToInt32(cTipo)))
                                        {
                                            MessageBox.Show(StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 173, true), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                    }
                                }
                                myConnection.Close();
                            }

                        }


                    }
                }
                else return;
            }
            catch (Exception errm)
            {
                // Only the exception message reaches the log, and the user gets no message box.
                logger.Error(errm.Message);
            }

        }
        #endregion

        #region EVENTS

        /// <summary>
        /// After an edit in the Sorveglianza column, asks whether the new value should apply to
        /// every row. On Yes, it writes the value into the Sorveglianza cell of each dgLampade row.
        /// An empty edited cell has a null Value, so ToString throws and the empty catch leaves the
        /// grid unchanged.
        /// </summary>
        private void dgPoint_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == dgLampade.Columns["Sorveglianza"].Index)
                {
                    string valore = dgLampade.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    if (MessageBox.Show(StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Assigning Value in code does not raise CellEndEdit, so copying the value
                        // into every row does not ask the question again.
                        foreach (DataGridViewRow rowx in dgLampade.Rows)
                        {
                            rowx.Cells["Sorveglianza"].Value = valore;
                        }
                    }
                }

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// The print button only delegates to Stampa, which picks the grid from the selected tab.
        /// </summary>
        private void btnStampa_Click(object sender, EventArgs e)
        {
            Stampa();
        }

        /// <summary>
        /// Handles a date picked in mocLampade. Its Tag must already hold the "row-column-name"
        /// text written by dgPoint_CellDoubleClick, where tag[0] is the row index and tag[2] the
        /// column name. For example, "3-7-DataNext" targets row 3, column DataNext. There is no try
        /// block, so a null Tag throws out of the handler.
        /// </summary>
        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // The calendar is hidden first so that it closes whichever answer the user gives.
            mocLampade.Visible = false;
            // The date is stored as text in the current culture's short date format.
            string strData = mocLampade.SelectionRange.Start.ToShortDateString();
            string[] tag = mocLampade.Tag.ToString().Split('-');
            // Yes copies the date into that column on every row. No fills only the row the
            // calendar was opened for.
            if (MessageBox.Show(StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in dgLampade.Rows)
                {
                    row.Cells[tag[2]].Value = strData;
                }
            }
            else
            {
                dgLampade.Rows[Convert.ToInt32(tag[0])].Cells[tag[2]].Value = strData;
            }
            // lblAlert is shown after either choice, and nothing in this method hides it again.
            lblAlert.Visible = true;
        }

        /// <summary>
        /// Writes service dates from the grid into the in-memory program data. For each row whose
        /// Sel cell is "1", the date in cell 9 is converted to seconds and stored as DeployDateTime
        /// of the Lamp indexed by cell 0, under the module and loop given by the NModule and NLoop
        /// cells. Rows with another Sel value are left alone. A null Sel cell throws, because the
        /// method has no try block.
        /// </summary>
        public void AggiornaDataServizio(int indexCommonLine, DataGridView dg)
        {
            byte nPag = 0;
            byte nLinea = 0;

            // Convert.ToByte throws an OverflowException for an index outside 0 to 255.
            nPag = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
            nLinea = Convert.ToByte((Convert.ToInt32(indexCommonLine) % 2));

            byte fTmp = Convert.ToByte(indexCommonLine);
            byte lTmp = 0;
            if ((fTmp != 255))
            {
                nPag = Convert.ToByte(Convert.ToByte(fTmp) / 2);
                lTmp = Convert.ToByte(nPag + 1);
                nLinea = Convert.ToByte((Convert.ToInt32(fTmp) % 2));
            }
            else
            {
                nPag = 0;
                lTmp = Convert.ToByte(8);
            }
            int counter = 0;
            foreach (DataGridViewRow row in dg.Rows)
            {
                // The whole row is copied so that cell 0 (the Lamp index) and cell 9 (the date)
                // can be read by position.
                object[] items = new object[row.Cells.Count];
                foreach (DataGridViewCell cell in row.Cells)
                    items[cell.ColumnIndex] = cell.Value;
                if (row.Cells["Sel"].Value.ToString() == "1")
                {
                    // Each Convert.ToByte throws for text that is not a number from 0 to 255.
                    // Convert.ToDateTime parses cell 9 with the current culture, so a date written
                    // in another format can fail.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Convert.ToByte(row.Cells["NModule"].Value.ToString())].DeviceInfoBackup[Convert.ToByte(row.Cells["NLoop"].Value.ToString())].Lamp[Convert.ToByte(items[0])].DeployDateTime = AnchiseFunction.DateTimeToSeconds(1, Convert.ToDateTime(items[9]));
                    counter++;
                }

            }
        }

        /// <summary>
        /// Opens a link to the selected node and reads the real-time state of each point listed in
        /// dgLampade. Returns true once the connection opens, whatever the single reads return.
        /// Returns false when the connection does not open, or when any step throws, in which case
        /// the connection is closed first.
        /// </summary>
        public bool pollaPoint()
        {
            _Comm = new AnchiseComm(_Canale);
            try
            {
                bool retVal = false;

                // For a node reached through a gateway, the address, port, communication type,
                // serial settings and firmware version come from the cluster's channel at
                // indexCanaleNodo. The gateway flag itself still comes from the node's own
                // channel. Otherwise, all settings come from the node's own channel.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    // Assigning SerialeLocale after NumPorta replaces the object the port was just
                    // written into, so the port in effect is the one inside the assigned
                    // SerialeLocale.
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
                _Comm._myCanale.MaxTent = 3;



                // A negative result from openSenzaClose skips every read and leaves retVal false.
                if (!(_Comm.openSenzaClose() < 0))
                {
                    retVal = true;
                    byte[] comm = new byte[19];
                    byte etichetta = 0;
                    for (int i = 0; i < dgLampade.RowCount; i++)
                    {
                        byte indexM = 0;
                        byte indexL = 0;
                        byte indexP = 0;
                        indexM = Convert.ToByte(dgLampade.Rows[i].Cells["NModule"].Value.ToString());
                        indexP = Convert.ToByte(dgLampade.Rows[i].Cells["Address"].Value.ToString());
                        indexL = Convert.ToByte(dgLampade.Rows[i].Cells["NLoop"].Value.ToString());
                        // The loop index sent to the panel combines module and loop as module * 2
                        // + loop, so module 3, loop 1 becomes 7. A module above 127 overflows the
                        // byte and throws, and the catch turns that into false.
                        indexL = Convert.ToByte((indexM * 2) + indexL);
                        // Each point is read into the same 19-byte buffer, so after the loop it
                        // holds the last successful reply.
                        if (_Comm.LeggiRealTimePoint(ref _Ram_Globale, ref comm, indexM, indexL, indexP, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0))
                        {
                            etichetta = comm[18];
                        }
                    }
                    _Comm.close();
                }

                return retVal;
            }
            catch (Exception)
            {
                _Comm.close();
                return false;
            }
        }

        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// On a double click in the DataNext, DataNow or DataServizio column, shows mocLampade
        /// below the cell and records the target in its Tag as "row-column-name", which
        /// monthCalendar1_DateSelected splits on '-'. Header clicks (row -1) are ignored, and other
        /// columns do nothing.
        /// </summary>
        private void dgPoint_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0) return;
                if (e.ColumnIndex == dgLampade.Columns["DataNext"].Index)
                {
                    // This line will get the Cell with focus
                    DataGridViewCell currcell = (sender as DataGridView).CurrentCell;

                    // And now we can finally have the location where to display the MonthCalendar...
                    Rectangle tRectangle = currcell.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                    // Now just tell the MonthCalendar to display itself.
                    Point p = new Point(tRectangle.X + tRectangle.Width, tRectangle.Y + tRectangle.Height);
                    mocLampade.Visible = true;
                    // The calendar sits under the cell, with its left edge 200 pixels left of the
                    // cell's right edge.
                    mocLampade.Left = p.X - 200;
                    mocLampade.Top = p.Y;
                    // The column name is the third part of the Tag, so these names must not
                    // contain '-'. Otherwise the split in the date handler would pick the wrong
                    // part.
                    mocLampade.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-DataNext";


                }
                else if (e.ColumnIndex == dgLampade.Columns["DataNow"].Index)
                {
                    // This line will get the Cell with focus
                    DataGridViewCell currcell = (sender as DataGridView).CurrentCell;

                    // And now we can finally have the location where to display the MonthCalendar...
                    Rectangle tRectangle = currcell.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                    // Now just tell the MonthCalendar to display itself.
                    Point p = new Point(tRectangle.X + tRectangle.Width, tRectangle.Y + tRectangle.Height);
                    mocLampade.Visible = true;
                    mocLampade.Left = p.X - 200;
                    mocLampade.Top = p.Y;
                    mocLampade.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-DataNow";

                }
                else if (e.ColumnIndex == dgLampade.Columns["DataServizio"].Index)
                {
                    // This line will get the Cell with focus
                    DataGridViewCell currcell = (sender as DataGridView).CurrentCell;

                    // And now we can finally have the location where to display the MonthCalendar...
                    Rectangle tRectangle = currcell.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

                    // Now just tell the MonthCalendar to display itself.
                    Point p = new Point(tRectangle.X + tRectangle.Width, tRectangle.Y + tRectangle.Height);
                    mocLampade.Visible = true;
                    mocLampade.Left = p.X - 200;
                    mocLampade.Top = p.Y;
                    mocLampade.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-DataServizio";

                }
            }
            catch (Exception)
            {

            }
        }
        private void cmbRptGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void timerWalkTest_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the poll and the log reads run, so a tick cannot start
            // another poll before this one ends. It is started again at the end, but an exception
            // leaving the handler skips the restart lines.
            timerWalkTest.Stop();
            timerWalkTest.Enabled = false;

            // lastEvent is saved before the poll, so a different value after a successful
            // EseguiWalkTest marks new logger events.
            ushort counterLog1 = lastEvent;

            if (EseguiWalkTest(OnWalkTest, true, false))
            {
                // Events are read from the saved value up to the new lastEvent inclusive. For
                // example, 10 then 13 reads 10, 11, 12 and 13. If lastEvent falls below the saved
                // value, the loop reads nothing.
                if (counterLog1 != lastEvent)
                    for (ushort i = Convert.ToUInt16(counterLog1); i < (lastEvent + 1); i++)
                        LeggiLoggerElement(i);
            }
            timerWalkTest.Start();
            timerWalkTest.Enabled = true;
        }

        /// <summary>
        /// Reads one logger event by number from the panel. When its EventId is 232, adds it to
        /// LoggerElem and stamps its date and time into the matching dgWalkTest rows. Each call
        /// opens its own connection, finds the gateway node, reads the ROM signature and loads the
        /// address map before the read, so reading several events repeats all of that for each
        /// event.
        /// </summary>
        public bool LeggiLoggerElement(ushort numEvent)
        {
            bool retVal = false;
            try
            {
                _Comm = new AnchiseComm(_Canale);
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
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
                _Comm._myCanale.MaxTent = 3;
                if (!(_Comm.openSenzaClose() < 0))
                {
                    byte padreRep = 0;
                    // Searches the first 49 node slots for the first present node whose network
                    // program has HornetGateway set to 1. If none matches, padreRep stays 0.
                    for (int i = 0; i < 49; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].NetworkPrg[i].HornetGateway == 1)
                            {
                                padreRep = Convert.ToByte(i);
                                break;
                            }
                        }
                    }



                    // LeggiFirmaRom runs first with _Ram_Globale passed by ref. CaricaAddress then
                    // takes the four versions from repeater 0's FirmaRom in the same structure.
                    _Comm.LeggiFirmaRom(ref _Ram_Globale, 0, 255, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway, padreRep, 0);

                    if (!_Comm.CaricaAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion,
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion,
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion,
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion, Convert.ToByte(_A[0]),
                        Convert.ToByte(_A[1]), ref _Ram_Globale, true, ref _Comm.MappaRam))
                    {
                        // If the address map cannot be loaded, the connection is closed and false
                        // returned without reading the event.
                        _Comm.close();
                        return false;
                    }
                    // A one-element array is passed by ref to receive the single event.
                    AnchiseGeneral.T_LogElement[] TLogElement = new AnchiseGeneral.T_LogElement[1];
                    if (_Comm.LeggiUnLoggerElement(ref _Ram_Globale, 0, 255, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, ref TLogElement, numEvent))
                    {
                        if (TLogElement[0].EventId == 232)
                        {
                            LoggerElem.Add(TLogElement[0]);
                            foreach (DataGridViewRow row in dgWalkTest.Rows)
                            {
                                byte nPag = 0;
                                byte nLinea = 0;

                                nPag = Convert.ToByte(Convert.ToByte(TLogElement[0].Block) / 2);
                                nLinea = Convert.ToByte((Convert.ToInt32(TLogElement[0].Block) % 2));
                                if (Convert.ToByte(row.Cells[MAX_NUM_READ].Value.ToString()) == nPag)
                                {
                                    if (Convert.ToByte(row.Cells[9].Value.ToString()) == nLinea)
                                        if (Convert.ToByte(row.Cells[0].Value.ToString()) == TLogElement[0].Point)
                                        {
                                            DateTime dt = AnchiseFunction.SecondsToDateTime(1, TLogElement[0].TimeDate);
                                            // Cell 6 gets the short date and cell 7 the short time
                                            // ("t" format), and both are shaded Crimson.
                                            row.Cells[6].Value = dt.ToShortDateString();
                                            row.Cells[7].Value = dt.ToString("t");
                                            row.Cells[6].Style.BackColor = Color.Crimson;
                                            row.Cells[7].Style.BackColor = Color.Crimson;
                                        }
                                }

                            }
                        }
                    }
                    _Comm.close();
                }
            }
            catch (Exception)
            {
                // On any exception the connection is closed and the initial false is returned.
                _Comm.close();
            }


            return retVal;
        }
        /// <summary>
        /// Applies every event in LoggerElem to dgLampade again. A row matches when its cell 1
        /// equals the event's Block and its cell 0 equals the Point, and it gets the same date,
        /// time and Crimson shading as in LeggiLoggerElement. Every row is compared with every
        /// stored event, so a later event with the same Block and Point overwrites an earlier one.
        /// </summary>
        public void AggiornaGridWalkTEst()
        {
            foreach (DataGridViewRow row in dgLampade.Rows)
            {
                foreach (AnchiseGeneral.T_LogElement element in LoggerElem)
                {
                    if (Convert.ToByte(row.Cells[1].Value.ToString()) == element.Block)
                        if (Convert.ToByte(row.Cells[0].Value.ToString()) == element.Point)
                        {
                            DateTime dt = AnchiseFunction.SecondsToDateTime(1, element.TimeDate);

                            row.Cells[6].Value = dt.ToShortDateString();
                            row.Cells[7].Value = dt.ToString("t");

                            row.Cells[6].Style.BackColor = Color.Crimson;
                            row.Cells[7].Style.BackColor = Color.Crimson;

                        }
                }
            }
        }




        #endregion
    }
}
