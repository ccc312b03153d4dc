/*
 * Fills and refreshes the report grid dgPoint with per-device alarm counters, and also counts
 * enrolled devices and builds a module/loop filter combo. The combo's values encode a module and
 * loop as module*2+loop, with 255 meaning every module, and the counter and diagnostics methods
 * split that index back into module and loop. Event handlers use dgPoint's Sel column ("1" means
 * selected) and the mocPoint calendar's Tag to pass state between clicks. The diagnostics button
 * reads device data and then refills the grid for the chosen report. When the control is torn
 * down, any running walk test is stopped.
 */
using NLog;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {
        #region Public Methods
        /// <summary>
        /// Writes the alarm counter of every selected row into ContaAllarmi. The counter is read
        /// from ByDirty.Data, using the row's module and loop cells and, as the device address, the
        /// value of its first column. Convert.ToByte throws if indexCommonLine is outside 0..255.
        /// </summary>
        public void AggiornaAllarmCounter(int indexCommonLine)
        {
            byte I = 0;
            byte II = 0;

            I = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
            II = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);

            byte ad = Convert.ToByte(indexCommonLine);
            byte cicla = 0;
            // Index 255 means all modules, so I=0 and cicla=8. Any other index gives module
            // I=index/2 and loop II=index%2, for example 5 gives I=2, II=1, cicla=3.
            if (ad != 255)
            {
                I = Convert.ToByte(Convert.ToByte(ad) / 2);
                cicla = Convert.ToByte(I + 1);
                II = Convert.ToByte(Convert.ToByte(ad) % 2);
            }
            else
            {
                I = 0;
                cicla = 8;
            }

            // Rows whose Sel is not "1" keep their current counter value.
            foreach (DataGridViewRow r in dgPoint.Rows)
            {
                // Copies the cell values by column index, so CeV[0] is the first column, which
                // holds the device address.
                object[] CeV = new object[r.Cells.Count];

                foreach (DataGridViewCell c in r.Cells)
                {
                    CeV[c.ColumnIndex] = c.Value;
                }

                if (r.Cells["Sel"].Value.ToString() == "1")
                {
                    byte nmodule = Convert.ToByte(r.Cells["NModule"].Value.ToString());
                    byte nloop = Convert.ToByte(r.Cells["NLoop"].Value.ToString());
                    byte ncdl = Convert.ToByte(CeV[0]);

                    UInt16 counter = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[nmodule].PassingCmd[nloop].Bytes.ByDirty.Data[ncdl];
                    r.Cells["ContaAllarmi"].Value = counter;
                }
            }
        }
        /// <summary>
        /// Same row walk as AggiornaAllarmCounter, but it only touches selected rows on the given
        /// module and loop. It takes values from MyCounter, indexed by device address, and stores
        /// them as text.
        /// </summary>
        public void AggiornaCounter(byte Modulo, byte loop)
        {
            foreach (DataGridViewRow r in dgPoint.Rows)
            {
                object[] CeV = new object[r.Cells.Count];

                foreach (DataGridViewCell c in r.Cells)
                {
                    CeV[c.ColumnIndex] = c.Value;
                }

                if (r.Cells["Sel"].Value.ToString() == "1")
                {
                    byte nmodule = Convert.ToByte(r.Cells["NModule"].Value.ToString());
                    byte nloop = Convert.ToByte(r.Cells["NLoop"].Value.ToString());
                    byte ncdl = Convert.ToByte(CeV[0]);
                    if (nmodule == Modulo && nloop == loop)
                    {
                        // A stored value of 65535 leaves the cell unchanged.
                        if (MyCounter[ncdl] != 65535)
                        {
                            r.Cells["ContaAllarmi"].Value = MyCounter[ncdl].ToString();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Counts devices whose CommonLinePrg Enrolled flag is nonzero, over addresses from address
        /// up to but not including addresStop.
        /// </summary>
        public Int32 NumDevice(byte Modulo, byte loop, byte address, byte addresStop)
        {

            Int32 NumDevice = 0;


            // Clamps the end so at most indices 0..240 are read. For example, address 1 and
            // addresStop 250 scan 1..240 and can return up to 240. If address >= addresStop, the
            // result is 0.
            if (addresStop > 241) addresStop = 241;

            for (int I = address; I < addresStop; I++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Modulo].LoopPrg[loop].Device[I].CommonLinePrg.Flags.Enrolled != 0) NumDevice += 1;
            }

            return NumDevice;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Applies the picked date to the cell recorded in mocPoint.Tag, which
        /// dgPoint_CellDoubleClick sets as "row-column-ColumnName".
        /// </summary>
        private void mocPoint_DateSelected(object sender, DateRangeEventArgs e)
        {
            mocPoint.Visible = false;
            string Data = mocPoint.SelectionRange.Start.ToShortDateString();

            // CV[0] is the row index and CV[2] is the column name. CV[1] is not read here.
            string[] CV = mocPoint.Tag.ToString().Split('-');

            // Apertura Messaggio per propagazione modifica
            if (MessageBox.Show(StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 128, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Answering Yes writes the date into the same column of every row. No writes it
                // only into the clicked row.
                foreach (DataGridViewRow r in dgPoint.Rows)
                {
                    r.Cells[CV[2]].Value = Data;
                }
            }
            else
            {
                dgPoint.Rows[Convert.ToInt32(CV[0])].Cells[CV[2]].Value = Data;
            }

            // Shows the alert label after either choice.
            lblAlertPoint.Visible = true;
        }
        /// <summary>
        /// Only a double click on a DataServizio data cell opens the calendar. Any exception is
        /// swallowed silently.
        /// </summary>
        private void dgPoint_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                //___________________Data Servizio______________________
                if (e.RowIndex >= 0 && e.ColumnIndex == dgPoint.Columns["DataServizio"].Index)
                {
                    DataGridViewCell c = (sender as DataGridView).CurrentCell;
                    Rectangle _tmpRect = c.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                    // Anchors the calendar at the cell's bottom-right corner, shifted 200 pixels
                    // left.
                    Point p = new Point(_tmpRect.X + _tmpRect.Width, _tmpRect.Y + _tmpRect.Height);
                    mocPoint.Visible = true;
                    mocPoint.Left = p.X - 200;
                    mocPoint.Top = p.Y;
                    mocPoint.Tag = e.RowIndex.ToString() + "-" + e.ColumnIndex.ToString() + "-DataServizio";
                }
            }
            catch (Exception)
            {
            }
        }
        private void cmbModulo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected tab's Tag picks which grid and which module combo apply. Tabs with
            // other tags do nothing.
            switch (mtbReport.SelectedTab.Tag.ToString())
            {
                case "_EmergencyLight":
                    if (cmbModulo.SelectedValue != null)
                    {
                        // Only the listed report types refill dgLampade. Any other TipoReport
                        // leaves the grid as it is.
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
                    break;
                case "_Diagnostica":
                    try
                    {
                        // Clears previously read values for the module before the grid is rebuilt.
                        // This tab uses cmbModuloD, not cmbModulo.
                        ClearValueRead(Convert.ToInt32(cmbModuloD.SelectedValue.ToString()));

                        btnContaminazione.Enabled = false;
                        // Report D1 always uses report type "7" and keeps the read button
                        // disabled. D2 to D4 enable it and build the contamination layout.
                        if (rdbRptD1.Checked)
                            RiempiGridReport(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), "7");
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
                        else if (rdbRptD4.Checked)
                        {
                            btnContaminazione.Enabled = true;
                            RiempiGridContaminazione(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), TipoReport);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.Message);
                    }
                    break;
            }
        }
        /// <summary>
        /// The read to run depends on the checked radio button, and each read is followed by a grid
        /// refresh.
        /// </summary>
        private void btnContaminazione_Click(object sender, EventArgs e)
        {
            if (rdbRptD2.Checked)
            {
                LeggiDati(TipoReport, READ_TYPE_CONTAMINAZIONE);
                RiempiGridContaminazione(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), TipoReport);
            }
            else if (rdbRptD3.Checked)
            {
                // D3 runs three reads in order: contamination, power, then alarms, and updates the
                // matching columns after each.
                LeggiDati(TipoReport, READ_TYPE_CONTAMINAZIONE);
                RiempiGridContaminazione(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), TipoReport);

                LeggiDati(TipoReport, READ_TYPE_POWER);
                AggiornaREAD_POWER(Convert.ToInt32(cmbModuloD.SelectedValue.ToString()));

                int Indice = Convert.ToInt32(cmbModuloD.SelectedValue.ToString());
                byte I = 0;
                byte II = 0;

                I = Convert.ToByte(Convert.ToByte(Indice) / 2);
                II = Convert.ToByte(Convert.ToByte(Indice) % 2);

                byte ad = Convert.ToByte(Indice);
                byte cicla = 0;
                if (ad != 255)
                {
                    I = Convert.ToByte(Convert.ToByte(ad) / 2);
                    cicla = Convert.ToByte(I + 1);
                    II = Convert.ToByte(Convert.ToByte(ad) % 2);
                }
                else
                {
                    I = 0;
                    cicla = 8;
                }

                // Zeroes the ByDirty counters of both loops of the selected module, or of all
                // eight modules for 255, before the alarm read. Any count that the read does not
                // write then shows as zero in AggiornaAllarmCounter.
                for (int X = I; X < cicla; X++)
                {
                    for (int R = 0; R < 2; R++)
                    {
                        for (int T = 0; T < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[X].PassingCmd[R].Bytes.ByDirty.Data.Length; T++)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[X].PassingCmd[R].Bytes.ByDirty.Data[T] = 0;
                        }
                    }
                }

                LeggiDati(TipoReport, READ_TYPE_ALLARM);
                AggiornaAllarmCounter(Convert.ToInt32(cmbModuloD.SelectedValue.ToString()));
            }
            if (rdbRptD4.Checked)
            {
                LeggiDati(TipoReport, READ_TYPE_ERROR);
                RiempiGridContaminazione(ref dgPoint, Convert.ToInt32(cmbModuloD.SelectedValue.ToString()), TipoReport);
            }
        }
        /// <summary>
        /// Switches between the primary and secondary button style as the enabled state changes, so
        /// a disabled button looks different.
        /// </summary>
        private void btnContaminazione_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                Control ctrl = (Control)sender;
                if (ctrl.Enabled)
                {
                    AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnContaminazione);
                }
                else
                {
                    AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnContaminazione);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Clicking the img column toggles the row's selection. Sel holds "0" or "1" and the image
        /// switches between imageList1 entries 0 and 1 to match.
        /// </summary>
        private void dgPoint_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView dg = (DataGridView)sender;
                // A header click has RowIndex -1. Indexing Rows with it throws, and the catch
                // below logs the error.
                if (e.ColumnIndex == dg.Columns["img"].Index)
                {
                    string SelezionaRiga = dg.Rows[e.RowIndex].Cells["Sel"].Value.ToString();

                    // Convert.ToBoolean on the byte treats any nonzero value as selected.
                    bool selezionaLaRiga = Convert.ToBoolean(Convert.ToByte(SelezionaRiga));
                    selezionaLaRiga = !selezionaLaRiga;

                    if (selezionaLaRiga)
                        dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                    else
                        dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];

                    dg.Rows[e.RowIndex].Cells["Sel"].Value = Convert.ToByte(selezionaLaRiga).ToString();

                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        #endregion
        /// <summary>
        /// Stops the walk-test timer first so no tick runs during teardown. If a walk test is
        /// active, it is marked off and EseguiWalkTest is called with 0 to end it.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            timerWalkTest.Enabled = false;
            timerWalkTest.Stop();

            if (OnWalkTest == 1)
            {
                OnWalkTest = 0;
                EseguiWalkTest(OnWalkTest, false, true);
            }

            // Forces a garbage collection and waits for finalizers before the base class finishes
            // destroying the handle.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Binds cb to a two-column table of Indice/Descrizione built from the eight modules.
        /// </summary>
        public void RiempiComboDeviceFilter(ComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn cln = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn cls = new DataColumn("Descrizione", Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(cln);
            ds.Tables[0].Columns.Add(cls);

            object[] SaS = new object[2];

            for (int X = 0; X < 8; X++)
            {
                // Only enrolled modules add entries, two each, one per loop.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[X].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    for (int R = 0; R < 2; R++)
                    {
                        SaS = new object[2];

                        // Encodes module and loop as X*2+R. For example, module X=2 with loop R=1
                        // gives 5, which AggiornaAllarmCounter splits back with /2 and %2.
                        SaS[0] = X * 2 + R;
                        // The label shown is string 127, then the 1-based module number, then the
                        // loop's own Label.
                        SaS[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 127, true) + " " + (X + 1).ToString() + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[X].LoopPrg[R].Label;

                        ds.Tables[0].Rows.Add(SaS);
                    }
                }
            }

            SaS = new object[2];

            // The final entry, 255, stands for all modules, and the combo starts on it.
            SaS[0] = 255;
            SaS[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 119, true);

            ds.Tables[0].Rows.Add(SaS);

            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

            cb.DataSource = ds.Tables[0];
            cb.SelectedValue = 255;
        }
    }
}
