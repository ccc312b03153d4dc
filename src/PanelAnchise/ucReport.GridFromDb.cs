/*
 * Builds a report grid for one panel from the rows of a database result, adding to each row the
 * device data held in _Ram_Globale. RiempiGridfromDB first opens the tab and checks the radio
 * button for the requested test type. It then copies every accepted row into a staging DataTable
 * of 25 string columns, rebuilds the target DataGridView from that table, shows only the columns
 * the test type needs and colours the contamination cells. The module selector combo gets the
 * shared module/loop value when every row has the same one, or "255" when they differ. Any
 * exception is logged and stops the method at the step where it happened.
 */
#nullable disable
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework;
using MetroColor = MetroFramework.MetroColorStyle;
using MetroTheme = MetroFramework.MetroThemeStyle;
using Newtonsoft.Json;
using Ionic.Zip;
using InimOnvifCTRL_2010;
using System.Resources;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using NAudio.CoreAudioApi;


namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {
        /// <summary>
        /// Fills dg for test type tipoTest from dsDB.Tables[0]. Types 1-6 use the emergency tab and
        /// cmbModulo; types 7-8 use the diagnostic tab and cmbModuloD. Each row must carry
        /// ID_DEVICE, ID_LOOP, ID_LOOPMODULE and the date, count and text columns read below. Dates
        /// are stored as seconds and turned into dates by AnchiseFunction.SecondsToDateTime. dg is
        /// only changed, never reassigned. dsDB needs at least one row: row 0 is read before the
        /// loop, so an empty table throws, is logged and leaves dg untouched.
        /// </summary>
        public void RiempiGridfromDB(ref DataGridView dg, int indexCommonLine, DataSet dsDB, int tipoTest)
        {
            // Everything below runs inside one try. A failure at any step logs the message and
            // skips every later step. A bad value in the row loop therefore leaves dg with its
            // previous columns and rows, because the grid is cleared only after the loop has
            // finished.
            try
            {

                // Picks the tab and radio button for the test type. A value outside 1-8 changes
                // nothing here, adds no rows in the loop and gets no column layout beyond the
                // defaults, so the grid is rebuilt empty.
                switch (tipoTest)
                {
                    #region emergency
                    // Cases 1 to 6 all open the emergency-light tab and differ only in which of
                    // rdbRptE1 to rdbRptE6 gets checked.
                    case 1:
                        mtbReport.SelectedTab = mtbEmergencyLight;
                        rdbRptE1.Checked = true;
                        break;
                    case 2:
                        mtbReport.SelectedTab = mtbEmergencyLight;
                        rdbRptE2.Checked = true;
                        break;
                    case 3:
                        mtbReport.SelectedTab = mtbEmergencyLight;
                        rdbRptE3.Checked = true;
                        break;
                    case 4:
                        mtbReport.SelectedTab = mtbEmergencyLight;
                        rdbRptE4.Checked = true;
                        break;
                    case 5:
                        mtbReport.SelectedTab = mtbEmergencyLight;
                        rdbRptE5.Checked = true;
                        break;
                    case 6:
                        mtbReport.SelectedTab = mtbEmergencyLight;
                        rdbRptE6.Checked = true;
                        break;
                    #endregion
                    #region diagnostica
                    // Case 7 checks rdbRptD2 and case 8 checks rdbRptD3, both on the diagnostic
                    // tab.
                    case 7:
                        mtbReport.SelectedTab = mtbDiagnostica;
                        rdbRptD2.Checked = true;
                        break;
                    case 8:
                        mtbReport.SelectedTab = mtbDiagnostica;
                        rdbRptD3.Checked = true;
                        break;
                        #endregion
                }


                // Splits indexCommonLine into a module and a loop, two loops per module. For
                // example, index 5 gives module 5 / 2 = 2 and loop 5 % 2 = 1, which is the inverse
                // of the module*2 + loop key built for the combo near the end. Convert.ToByte
                // throws OverflowException for an index below 0 or above 255, and the catch then
                // ends the method.
                byte mod_num = 0, can_num = 0;
                mod_num = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                can_num = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                //impostoo tutto
                DataSet ds = new DataSet();
                // Staging table with one string column per report field. The column order matches
                // the campi array indices and the grid columns added later, so index i of campi
                // lands in column i of both.
                ds.Tables.Add();
                DataColumn idCol = new DataColumn("Address", System.Type.GetType("System.String"));
                DataColumn idCol2 = new DataColumn("Loop", System.Type.GetType("System.String"));
                DataColumn idCol3 = new DataColumn("Loop/Address", System.Type.GetType("System.String"));
                DataColumn idCol4 = new DataColumn("SerialNumber", System.Type.GetType("System.String"));
                DataColumn idCol5 = new DataColumn("Label", System.Type.GetType("System.String"));
                DataColumn idCol6 = new DataColumn("Funzione", System.Type.GetType("System.String"));
                DataColumn idCol7 = new DataColumn("Tipo", System.Type.GetType("System.String"));
                DataColumn idCol8 = new DataColumn("Diagnosi", System.Type.GetType("System.String"));
                DataColumn idCol9 = new DataColumn("Zona", System.Type.GetType("System.String"));

                // Columns 9 to 17 hold the formatted dates, the autonomy value, the free-text
                // surveillance, anomaly and action fields, the next date and the repair part.
                DataColumn idCol10 = new DataColumn("DataServizio", System.Type.GetType("System.String"));
                DataColumn idCol11 = new DataColumn("DataLastFunTest", System.Type.GetType("System.String"));
                DataColumn idCol12 = new DataColumn("DataLastAutTest", System.Type.GetType("System.String"));
                DataColumn idCol13 = new DataColumn("LastAuto", System.Type.GetType("System.String"));
                DataColumn idCol14 = new DataColumn("Sorveglianza", System.Type.GetType("System.String"));
                DataColumn idCol15 = new DataColumn("Anomalie", System.Type.GetType("System.String"));
                DataColumn idCol16 = new DataColumn("Azioni", System.Type.GetType("System.String"));
                DataColumn idCol17 = new DataColumn("DataNext", System.Type.GetType("System.String"));
                DataColumn idCol18 = new DataColumn("RepairPart", System.Type.GetType("System.String"));

                // Column 18 (Firma) is filled only for test type 8, which puts the scaled FUTURE
                // value there. Columns 22 and 23 keep the raw loop and module IDs.
                DataColumn idCol19 = new DataColumn("Firma", System.Type.GetType("System.String"));
                DataColumn idCol20 = new DataColumn("DataNow", System.Type.GetType("System.String"));
                DataColumn idCol21 = new DataColumn("ContaAllarmi", System.Type.GetType("System.String"));
                DataColumn idCol22 = new DataColumn("Contaminazione", System.Type.GetType("System.String"));
                DataColumn idCol23 = new DataColumn("NLoop", System.Type.GetType("System.String"));
                DataColumn idCol24 = new DataColumn("NModule", System.Type.GetType("System.String"));

                // Sel is parsed as a byte and read as a boolean when the grid is filled. A
                // non-zero value shows imageList1.Images[1] in the extra image column.
                DataColumn idCol25 = new DataColumn("Sel", System.Type.GetType("System.String"));


                // Rows are added by position from campi, so these Adds must stay in this order.
                // Swapping two of them would shift values into the wrong fields and break the
                // index-based visibility switch further down.
                ds.Tables[0].Columns.Add(idCol);
                ds.Tables[0].Columns.Add(idCol2);
                ds.Tables[0].Columns.Add(idCol3);
                ds.Tables[0].Columns.Add(idCol4);
                ds.Tables[0].Columns.Add(idCol5);
                ds.Tables[0].Columns.Add(idCol6);
                ds.Tables[0].Columns.Add(idCol7);
                ds.Tables[0].Columns.Add(idCol8);
                ds.Tables[0].Columns.Add(idCol9);
                ds.Tables[0].Columns.Add(idCol10);
                ds.Tables[0].Columns.Add(idCol11);
                ds.Tables[0].Columns.Add(idCol12);
                ds.Tables[0].Columns.Add(idCol13);
                ds.Tables[0].Columns.Add(idCol14);
                ds.Tables[0].Columns.Add(idCol15);
                ds.Tables[0].Columns.Add(idCol16);
                ds.Tables[0].Columns.Add(idCol17);
                ds.Tables[0].Columns.Add(idCol18);
                ds.Tables[0].Columns.Add(idCol19);
                ds.Tables[0].Columns.Add(idCol20);
                ds.Tables[0].Columns.Add(idCol21);
                ds.Tables[0].Columns.Add(idCol22);
                ds.Tables[0].Columns.Add(idCol23);
                ds.Tables[0].Columns.Add(idCol24);
                ds.Tables[0].Columns.Add(idCol25);



                // Indices left unset in campi stay null. A null in the array reads back as an
                // empty string when the grid is filled. This happens for Zona when the zone number
                // is above 1000, and for Firma (index 18) outside case 8.
                Object[] campi;
                // Stays true only while every row has the same module and loop as the first row.
                // One differing row clears it for good, because nothing sets it back to true.
                bool riempi_capo = true;

                byte moduleold = 0;
                byte loopold = 0;

                // The first row's module and loop are fixed for the whole loop, so each row is
                // compared with row 0, not with the previous row. This read throws on an empty
                // table.
                moduleold = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOPMODULE"].ToString());
                loopold = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOP"].ToString());


                // Each dsDB row becomes at most one grid row. The device is looked up in
                // _Ram_Globale through _A[0], _A[1], the module, the loop and ID_DEVICE, so these
                // IDs must be valid indices there or the lookup throws and stops the whole fill.
                for (int x = 0; x < dsDB.Tables[0].Rows.Count; x++)
                {
                    // IDs are parsed as bytes through their string form. A value above 255, a
                    // negative value, empty text or DBNull raises an exception that ends the
                    // method.
                    byte id_device = Convert.ToByte(dsDB.Tables[0].Rows[x]["ID_DEVICE"].ToString());
                    mod_num = Convert.ToByte(dsDB.Tables[0].Rows[x]["ID_LOOPMODULE"].ToString());
                    can_num = Convert.ToByte(dsDB.Tables[0].Rows[x]["ID_LOOP"].ToString());

                    // Example: the first row has module 0, loop 1 and a later row has module 0,
                    // loop 0. The loops differ, so the combo will show "255" instead of a single
                    // line.
                    if (moduleold != mod_num || !(loopold == can_num))
                    {
                        riempi_capo = false;
                    }

                    // Switches on the string form of tipoTest. All three branches fill the same
                    // fields. They differ in the device filter, the Tipo text, the number after
                    // the slash in Loop/Address, and whether FUTURE is read.
                    switch (tipoTest.ToString())
                    {
                        // Emergency reports (types 1-6) keep only devices whose CommonLinePrg.Type
                        // equals 13. Other rows are skipped silently but still count in the
                        // riempi_capo check above, so a skipped row from another loop still sends
                        // the combo to "255".
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                            //carico solo se emergenza
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type == 13)
                            {
                                campi = new Object[25];
                                // The device number is padded to three digits: device 7 gives
                                // "007".
                                campi[0] = (id_device).ToString("000");
                                //label
                                campi[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[mod_num].LoopPrg[can_num].Label;
                                // The loop is shown one-based, followed by the three-digit device
                                // number: loop 0, device 7 gives "1/007".
                                campi[2] = (can_num + 1).ToString() + "/" + (id_device).ToString("000");
                                //sematicAddress
                                campi[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].SerialNumber.ToString(), 10, 16);
                                // The device's own label comes from its CommonLinePrg. Index 1
                                // holds the loop label, not the device label.
                                campi[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Label;
                                // For emergency rows Funzione is always empty and Tipo is always
                                // "0".
                                campi[5] = "";
                                campi[6] = "0";
                                campi[7] = dsDB.Tables[0].Rows[x]["MODODIAGNOSI"].ToString();
                                // The zone label is looked up only when the device's Zona is at
                                // most 1000, using Zona as the index into the node's Zone
                                // collection. Above 1000 the cell stays null and shows empty.
                                if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Zona > 1000))
                                    campi[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Zona].Label;
                                // The seconds in DEPLOYDATETIME become a short date, a space and a
                                // short time (format "t"), both in the current culture. The
                                // conversion runs once for each part. Convert.ToUInt32 throws on
                                // empty, negative or non-numeric text.
                                campi[9] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["DEPLOYDATETIME"].ToString())).ToShortDateString();
                                campi[9] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["DEPLOYDATETIME"].ToString())).ToString("t");
                                campi[10] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["FUNCTIONALDATETIME"].ToString())).ToShortDateString();
                                campi[10] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["FUNCTIONALDATETIME"].ToString())).ToString("t");
                                campi[11] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["AUTONOMYDATETIME"].ToString())).ToShortDateString();
                                campi[11] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["AUTONOMYDATETIME"].ToString())).ToString("t");
                                // Autonomy, surveillance, anomalies and actions are copied as the
                                // database's string form, and DBNull becomes an empty string.
                                campi[12] = dsDB.Tables[0].Rows[x]["AUTONOMY"].ToString();
                                campi[13] = dsDB.Tables[0].Rows[x]["SORVEGLIANZA"].ToString();
                                campi[14] = dsDB.Tables[0].Rows[x]["ANOMALIE"].ToString();
                                campi[15] = dsDB.Tables[0].Rows[x]["AZIONI"].ToString();
                                // The next and current dates keep only the date part, with no
                                // time.
                                campi[16] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["NEXTDATETIME"].ToString())).ToShortDateString();
                                campi[17] = dsDB.Tables[0].Rows[x]["REPAIRPART"].ToString();
                                campi[19] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["NOWDATETIME"].ToString())).ToShortDateString();
                                campi[20] = dsDB.Tables[0].Rows[x]["CONTAALLARMI"].ToString();
                                campi[21] = dsDB.Tables[0].Rows[x]["CONTAMINAZIONE"].ToString();
                                // NLoop and NModule keep the raw zero-based IDs from the database,
                                // unlike the one-based loop shown in column 2.
                                campi[22] = dsDB.Tables[0].Rows[x]["ID_LOOP"].ToString();
                                campi[23] = dsDB.Tables[0].Rows[x]["ID_LOOPMODULE"].ToString();

                                // Sel is set to "1" in this branch and in both diagnostic
                                // branches, so every row added here later gets
                                // imageList1.Images[1] in the image column.
                                campi[24] = "1";
                                ds.Tables[0].Rows.Add(campi);
                            }
                            break;
                        // The diagnostic list (type 7) takes every row with no device-type filter,
                        // so any device present in _Ram_Globale appears.
                        case "7"://DAC, COMMON
                            campi = new Object[25];
                            campi[0] = id_device.ToString("000");
                            //label
                            campi[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Label;
                            // Here the number after the slash is the row position x in dsDB, not
                            // id_device: the third row shows "/002". Column 2 is hidden for types
                            // 7 and 8.
                            campi[2] = (can_num + 1).ToString() + "/" + x.ToString("000");
                            //sematicAddress
                            campi[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].SerialNumber.ToString(), 10, 16);
                            campi[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Label;
                            campi[5] = "";
                            campi[6] = "0";
                            // The Tipo text depends on the loop's Type. Loop type 1 picks string
                            // 101 and types 2 and 3 pick string 103 from table 111 via
                            // StringheFunct.CercaStringa; either is followed by the device type in
                            // three digits, so device type 5 gives "(005)". Any loop type not
                            // listed keeps "0".
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Type)
                            {
                                case 2:
                                case 3:
                                    campi[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type.ToString("000") + ")";
                                    break;
                                case 1:
                                    campi[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type.ToString("000") + ")";

                                    break;
                                // For loop type 4 the final cell value is the text
                                // TipoToStringaInim returns for the device's CommonLinePrg.Type.
                                case 4:
                                    campi[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type.ToString("000") + ")";
                                    campi[6] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type);
                                    break;
                            }
                            // Same zone rule as the emergency branch: a Zona above 1000 leaves the
                            // cell empty.
                            campi[7] = dsDB.Tables[0].Rows[x]["MODODIAGNOSI"].ToString();
                            if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Zona > 1000))
                                campi[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Zona].Label;
                            // Date formatting is the same as in the emergency branch: the three
                            // test dates get date and time, while the next and current dates get
                            // the date only.
                            campi[9] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["DEPLOYDATETIME"].ToString())).ToShortDateString();
                            campi[9] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["DEPLOYDATETIME"].ToString())).ToString("t");
                            campi[10] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["FUNCTIONALDATETIME"].ToString())).ToShortDateString();
                            campi[10] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["FUNCTIONALDATETIME"].ToString())).ToString("t");
                            campi[11] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["AUTONOMYDATETIME"].ToString())).ToShortDateString();
                            campi[11] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["AUTONOMYDATETIME"].ToString())).ToString("t");
                            campi[12] = dsDB.Tables[0].Rows[x]["AUTONOMY"].ToString();
                            campi[13] = dsDB.Tables[0].Rows[x]["SORVEGLIANZA"].ToString();
                            campi[14] = dsDB.Tables[0].Rows[x]["ANOMALIE"].ToString();
                            campi[15] = dsDB.Tables[0].Rows[x]["AZIONI"].ToString();
                            campi[16] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["NEXTDATETIME"].ToString())).ToShortDateString();
                            campi[17] = dsDB.Tables[0].Rows[x]["REPAIRPART"].ToString();
                            campi[19] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["NOWDATETIME"].ToString())).ToShortDateString();
                            campi[20] = dsDB.Tables[0].Rows[x]["CONTAALLARMI"].ToString();
                            campi[21] = dsDB.Tables[0].Rows[x]["CONTAMINAZIONE"].ToString();
                            campi[22] = dsDB.Tables[0].Rows[x]["ID_LOOP"].ToString();
                            campi[23] = dsDB.Tables[0].Rows[x]["ID_LOOPMODULE"].ToString();
                            campi[24] = "1";
                            ds.Tables[0].Rows.Add(campi);
                            break;

                        // The sensor list (type 8) builds the same fields as type 7, and also
                        // fills index 18 from FUTURE.
                        case "8":
                            campi = new Object[25];
                            campi[0] = id_device.ToString("000");
                            //label
                            campi[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Label;
                            campi[2] = (can_num + 1).ToString() + "/" + x.ToString("000");
                            //sematicAddress
                            campi[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].SerialNumber.ToString(), 10, 16);
                            campi[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Label;
                            campi[5] = "";
                            campi[6] = "0";
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Type)
                            {
                                case 2:
                                case 3:
                                    campi[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type.ToString("000") + ")";
                                    break;
                                case 1:
                                    campi[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type.ToString("000") + ")";

                                    break;
                                case 4:
                                    campi[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type.ToString("000") + ")";
                                    campi[6] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                        .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Type);
                                    break;
                            }
                            campi[7] = dsDB.Tables[0].Rows[x]["MODODIAGNOSI"].ToString();
                            if (!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Zona > 1000))
                                campi[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]]
                                    .LoopModulePrg[mod_num].LoopPrg[can_num].Device[id_device].CommonLinePrg.Zona].Label;
                            campi[9] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["DEPLOYDATETIME"].ToString())).ToShortDateString();
                            campi[9] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["DEPLOYDATETIME"].ToString())).ToString("t");
                            campi[10] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["FUNCTIONALDATETIME"].ToString())).ToShortDateString();
                            campi[10] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["FUNCTIONALDATETIME"].ToString())).ToString("t");
                            campi[11] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["AUTONOMYDATETIME"].ToString())).ToShortDateString();
                            campi[11] += " " + AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["AUTONOMYDATETIME"].ToString())).ToString("t");
                            campi[12] = dsDB.Tables[0].Rows[x]["AUTONOMY"].ToString();
                            campi[13] = dsDB.Tables[0].Rows[x]["SORVEGLIANZA"].ToString();
                            campi[14] = dsDB.Tables[0].Rows[x]["ANOMALIE"].ToString();
                            campi[15] = dsDB.Tables[0].Rows[x]["AZIONI"].ToString();
                            campi[16] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["NEXTDATETIME"].ToString())).ToShortDateString();
                            campi[17] = dsDB.Tables[0].Rows[x]["REPAIRPART"].ToString();
                            campi[18] = dsDB.Tables[0].Rows[x]["FUTURE"].ToString();
                            // FUTURE is scaled by 121/850 and shown with two decimals and at least
                            // two integer digits. For example, 425 gives 121 * 425 = 51425, and
                            // 51425 / 850 = 60.5, shown as "60.50"; 40 gives 5.694, shown as
                            // "05.69". The product is computed in int before the double division,
                            // and non-numeric text throws.
                            double future_test = Convert.ToDouble((121 * Convert.ToInt32(campi[18])) / 850.0);
                            campi[18] = future_test.ToString("00.00");
                            campi[19] = AnchiseFunction.SecondsToDateTime(1, Convert.ToUInt32(dsDB.Tables[0].Rows[x]["NOWDATETIME"].ToString())).ToShortDateString();
                            campi[20] = dsDB.Tables[0].Rows[x]["CONTAALLARMI"].ToString();
                            campi[21] = dsDB.Tables[0].Rows[x]["CONTAMINAZIONE"].ToString();
                            campi[22] = dsDB.Tables[0].Rows[x]["ID_LOOP"].ToString();
                            campi[23] = dsDB.Tables[0].Rows[x]["ID_LOOPMODULE"].ToString();
                            campi[24] = "1";
                            ds.Tables[0].Rows.Add(campi);
                            break;

                    }
                }

                // Sets the module combo. Rows from more than one module or loop give "255";
                // otherwise the combo gets the shared value. Types above 6 use cmbModuloD, and all
                // other values, including values below 1, use cmbModulo.
                if (riempi_capo == false)
                {
                    if (!(tipoTest > 6))
                        cmbModulo.SelectedValue = "255";
                    else
                        cmbModuloD.SelectedValue = "255";
                }
                else
                {
                    // Rebuilds the combo key as module*2 + loop from the first row: module 2, loop
                    // 1 gives "5". This mirrors how indexCommonLine was split at the start.
                    mod_num = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOPMODULE"].ToString());
                    can_num = Convert.ToByte(dsDB.Tables[0].Rows[0]["ID_LOOP"].ToString());
                    if (!(tipoTest > 6))
                        cmbModulo.SelectedValue = Convert.ToString((mod_num * 2) + can_num);
                    else
                        cmbModuloD.SelectedValue = Convert.ToString((mod_num * 2) + can_num);
                }


                // The grid is cleared only now, after the staging table is complete. It is rebuilt
                // with the same 25 names plus an image column at index 25, and the index-based
                // code below relies on that order.
                dg.Columns.Clear();
                //genero colonne
                dg.Columns.Add("Address", "Address");
                dg.Columns.Add("Loop", "Loop");
                dg.Columns.Add("Loop/Address", "Loop/Address");
                dg.Columns.Add("SerialNumber", "SerialNumber");
                dg.Columns.Add("Label", "Label");
                dg.Columns.Add("Funzione", "Funzione");
                dg.Columns.Add("Tipo", "Tipo");
                dg.Columns.Add("Diagnosi", "Diagnosi");
                dg.Columns.Add("Zona", "Zona");
                dg.Columns.Add("DataServizio", "DataServizio");
                dg.Columns.Add("DataLastFunTest", "DataLastFunTest");
                dg.Columns.Add("DataLastAutTest", "DataLastAutTest");
                dg.Columns.Add("LastAuto", "LastAuto");
                dg.Columns.Add("Sorveglianza", "Sorveglianza");
                dg.Columns.Add("Anomalie", "Anomalie");
                dg.Columns.Add("Azioni", "Azioni");
                dg.Columns.Add("DataNext", "DataNext");
                dg.Columns.Add("RepairPart", "RepairPart");
                dg.Columns.Add("Firma", "Firma");
                dg.Columns.Add("DataNow", "DataNow");
                dg.Columns.Add("ContaAllarmi", "ContaAllarmi");
                dg.Columns.Add("Contaminazione", "Contaminazione");
                dg.Columns.Add("NLoop", "NLoop");
                dg.Columns.Add("NModule", "NModule");
                dg.Columns.Add("Sel", "Sel");
                // The image column shows imageList1.Images[0] by default and is read-only. Cells
                // for rows whose Sel is non-zero are switched to Images[1] below.
                DataGridViewImageColumn img = new DataGridViewImageColumn();
                img.HeaderText = "";
                img.Width = 30;
                img.Image = imageList1.Images[0];
                img.Name = "img";
                dg.Columns.Add(img);
                dg.Columns["img"].Width = 30;
                dg.Columns["img"].ReadOnly = true;


                //riempio a mano
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add();
                    dg.Rows[i].Cells[0].Value = ds.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = ds.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = ds.Tables[0].Rows[i][2].ToString();
                    dg.Rows[i].Cells[3].Value = ds.Tables[0].Rows[i][3].ToString();
                    dg.Rows[i].Cells[4].Value = ds.Tables[0].Rows[i][4].ToString();
                    dg.Rows[i].Cells[5].Value = ds.Tables[0].Rows[i][5].ToString();
                    dg.Rows[i].Cells[6].Value = ds.Tables[0].Rows[i][6].ToString();
                    dg.Rows[i].Cells[7].Value = ds.Tables[0].Rows[i][7].ToString();
                    dg.Rows[i].Cells[8].Value = ds.Tables[0].Rows[i][8].ToString();
                    dg.Rows[i].Cells[9].Value = ds.Tables[0].Rows[i][9].ToString();
                    dg.Rows[i].Cells[10].Value = ds.Tables[0].Rows[i][10].ToString();
                    dg.Rows[i].Cells[11].Value = ds.Tables[0].Rows[i][11].ToString();
                    dg.Rows[i].Cells[12].Value = ds.Tables[0].Rows[i][12].ToString();
                    dg.Rows[i].Cells[13].Value = ds.Tables[0].Rows[i][13].ToString();
                    dg.Rows[i].Cells[14].Value = ds.Tables[0].Rows[i][14].ToString();
                    dg.Rows[i].Cells[15].Value = ds.Tables[0].Rows[i][15].ToString();
                    dg.Rows[i].Cells[16].Value = ds.Tables[0].Rows[i][16].ToString();
                    dg.Rows[i].Cells[17].Value = ds.Tables[0].Rows[i][17].ToString();
                    dg.Rows[i].Cells[18].Value = ds.Tables[0].Rows[i][18].ToString();
                    dg.Rows[i].Cells[19].Value = ds.Tables[0].Rows[i][19].ToString();
                    dg.Rows[i].Cells[20].Value = ds.Tables[0].Rows[i][20].ToString();
                    dg.Rows[i].Cells[21].Value = ds.Tables[0].Rows[i][21].ToString();
                    dg.Rows[i].Cells[22].Value = ds.Tables[0].Rows[i][22].ToString();
                    dg.Rows[i].Cells[23].Value = ds.Tables[0].Rows[i][23].ToString();
                    dg.Rows[i].Cells[24].Value = ds.Tables[0].Rows[i][24].ToString();
                    // The Sel text is parsed to a byte and then to a bool: "1" becomes true and
                    // sets Images[1], while "0" would leave the column default. Non-numeric text
                    // throws and stops the fill partway through.
                    var val = ds.Tables[0].Rows[i][24].ToString();
                    if (Convert.ToBoolean(Convert.ToByte(val)))
                    {
                        var imgCell = (DataGridViewImageCell)dg.Rows[i].Cells[25];
                        imgCell.Value = imageList1.Images[1];
                    }
                }
                // Loop/Address (2) and SerialNumber (3) can't be sorted by clicking their headers.
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Sets column visibility per test type. Columns not named in a case keep the
                // visible state they had when created. The image column is never named, so it
                // stays shown for every type.
                switch (tipoTest.ToString())
                {
                    // Type 1 leaves Loop/Address, serial, function, type, diagnosis, zone, service
                    // date (9) and LastAuto (12) visible, and hides every other date, count and
                    // text field.
                    case "1"://riassuntiva
                        dg.Columns[0].Visible = false;
                        dg.Columns[1].Visible = false;
                        dg.Columns[4].Visible = false;
                        dg.Columns[10].Visible = false;
                        dg.Columns[11].Visible = false;
                        dg.Columns[12].Visible = true;
                        dg.Columns[13].Visible = false;
                        dg.Columns[14].Visible = false;
                        dg.Columns[15].Visible = false;
                        dg.Columns[16].Visible = false;
                        dg.Columns[17].Visible = false;
                        dg.Columns[18].Visible = false;
                        dg.Columns[19].Visible = false;
                        dg.Columns[20].Visible = false;
                        dg.Columns[21].Visible = false;
                        dg.Columns[22].Visible = false;
                        dg.Columns[23].Visible = false;

                        break;
                    // Type 2 shows Loop/Address plus the last functional-test date (10), LastAuto,
                    // surveillance, anomalies, actions, next date and column 18, which stays empty
                    // for emergency rows.
                    case "2":
                        dg.Columns[0].Visible = false;
                        dg.Columns[1].Visible = false;
                        dg.Columns[3].Visible = false;
                        dg.Columns[4].Visible = false;
                        dg.Columns[5].Visible = false;
                        dg.Columns[6].Visible = false;
                        dg.Columns[7].Visible = false;
                        dg.Columns[8].Visible = false;
                        dg.Columns[9].Visible = false;
                        dg.Columns[10].Visible = true;
                        dg.Columns[11].Visible = false;
                        dg.Columns[12].Visible = true;
                        dg.Columns[13].Visible = true;
                        dg.Columns[14].Visible = true;
                        dg.Columns[15].Visible = true;
                        dg.Columns[16].Visible = true;
                        dg.Columns[17].Visible = false;
                        dg.Columns[18].Visible = true;
                        dg.Columns[19].Visible = false;
                        dg.Columns[20].Visible = false;
                        dg.Columns[21].Visible = false;
                        dg.Columns[22].Visible = false;
                        dg.Columns[23].Visible = false;

                        break;

                    // Type 3 matches type 2 except that it shows the last autonomy-test date (11)
                    // instead of the functional-test date.
                    case "3":
                        dg.Columns[0].Visible = false;
                        dg.Columns[1].Visible = false;
                        dg.Columns[3].Visible = false;
                        dg.Columns[4].Visible = false;
                        dg.Columns[5].Visible = false;
                        dg.Columns[6].Visible = false;
                        dg.Columns[7].Visible = false;
                        dg.Columns[8].Visible = false;
                        dg.Columns[9].Visible = false;
                        dg.Columns[10].Visible = false;
                        dg.Columns[11].Visible = true;
                        dg.Columns[12].Visible = true;
                        dg.Columns[13].Visible = true;
                        dg.Columns[14].Visible = true;
                        dg.Columns[15].Visible = true;
                        dg.Columns[16].Visible = true;
                        dg.Columns[17].Visible = false;
                        dg.Columns[18].Visible = true;
                        dg.Columns[19].Visible = false;
                        dg.Columns[20].Visible = false;
                        dg.Columns[21].Visible = false;
                        dg.Columns[22].Visible = false;
                        dg.Columns[23].Visible = false;

                        break;
                    // Types 4 to 6 show Loop/Address and columns 12 through 19, including
                    // RepairPart and DataNow, and hide both test dates.
                    case "4":
                    case "5":
                    case "6":
                        dg.Columns[0].Visible = false;
                        dg.Columns[1].Visible = false;
                        dg.Columns[3].Visible = false;
                        dg.Columns[4].Visible = false;
                        dg.Columns[5].Visible = false;
                        dg.Columns[6].Visible = false;
                        dg.Columns[7].Visible = false;
                        dg.Columns[8].Visible = false;
                        dg.Columns[9].Visible = false;
                        dg.Columns[10].Visible = false;
                        dg.Columns[11].Visible = false;
                        dg.Columns[12].Visible = true;
                        dg.Columns[13].Visible = true;
                        dg.Columns[14].Visible = true;
                        dg.Columns[15].Visible = true;
                        dg.Columns[16].Visible = true;
                        dg.Columns[17].Visible = true;
                        dg.Columns[18].Visible = true;
                        dg.Columns[19].Visible = true;
                        dg.Columns[20].Visible = false;
                        dg.Columns[21].Visible = false;
                        dg.Columns[22].Visible = false;
                        dg.Columns[23].Visible = false;


                        break;
                    // Type 7 shows address, loop label, serial, label, type, zone and
                    // contamination (21). Loop/Address is hidden because, for these rows, it holds
                    // the row position.
                    case "7"://DAC, COMMON
                        dg.Columns[0].Visible = true;
                        dg.Columns[1].Visible = true;
                        dg.Columns[2].Visible = false;
                        dg.Columns[3].Visible = true;
                        dg.Columns[4].Visible = true;
                        dg.Columns[5].Visible = false;
                        dg.Columns[6].Visible = true;
                        dg.Columns[7].Visible = false;
                        dg.Columns[8].Visible = true;
                        dg.Columns[9].Visible = false;
                        dg.Columns[10].Visible = false;
                        dg.Columns[11].Visible = false;
                        dg.Columns[12].Visible = false;
                        dg.Columns[13].Visible = false;
                        dg.Columns[14].Visible = false;
                        dg.Columns[15].Visible = false;
                        dg.Columns[16].Visible = false;
                        dg.Columns[17].Visible = false;
                        dg.Columns[18].Visible = false;
                        dg.Columns[19].Visible = false;
                        dg.Columns[20].Visible = false;
                        dg.Columns[21].Visible = true;
                        dg.Columns[22].Visible = false;
                        dg.Columns[23].Visible = false;

                        break;


                    // Type 8 shows the same columns as type 7, plus column 18 and the alarm count
                    // (20).
                    case "8":
                        //sensori, unico cambia futuro
                        dg.Columns[0].Visible = true;
                        dg.Columns[1].Visible = true;
                        dg.Columns[2].Visible = false;
                        dg.Columns[3].Visible = true;
                        dg.Columns[4].Visible = true;
                        dg.Columns[5].Visible = false;
                        dg.Columns[6].Visible = true;
                        dg.Columns[7].Visible = false;
                        dg.Columns[8].Visible = true;
                        dg.Columns[9].Visible = false;
                        dg.Columns[10].Visible = false;
                        dg.Columns[11].Visible = false;
                        dg.Columns[12].Visible = false;
                        dg.Columns[13].Visible = false;
                        dg.Columns[14].Visible = false;
                        dg.Columns[15].Visible = false;
                        dg.Columns[16].Visible = false;
                        dg.Columns[17].Visible = false;
                        // Column 18 holds the scaled FUTURE value in this view, so its header is
                        // replaced with string 172 of table 240.
                        dg.Columns[18].Visible = true;
                        dg.Columns[18].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 172, true);
                        dg.Columns[19].Visible = false;
                        dg.Columns[20].Visible = true;
                        dg.Columns[21].Visible = true;
                        dg.Columns[22].Visible = false;
                        dg.Columns[23].Visible = false;

                        break;

                }


                // Sel only drives the image column and is hidden for every test type.
                dg.Columns["Sel"].Visible = false;

                // Fixed widths apply to Loop/Address, serial and label. Columns 0 and 1 are made
                // read-only and given a steel-blue background.
                dg.Columns[2].Width = 100;
                dg.Columns[3].Width = 140;
                dg.Columns[4].Width = 200;
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[1].DefaultCellStyle.BackColor = Color.LightSteelBlue;

                // Users can't delete or resize rows, which keeps the grid in step with the staging
                // table it was filled from.
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;

                // Colours each row's contamination cell by threshold: up to 33 is green, 34 to 66
                // is gold and above 66 is crimson, so 50 is gold. This runs for every test type,
                // even when the column is hidden. An empty cell or a value above 255 throws here
                // and skips the selection colours below.
                foreach (DataGridViewRow Myrow in dg.Rows)
                {
                    //colorazione!!!!!!!
                    if (Convert.ToByte(Myrow.Cells["Contaminazione"].Value.ToString()) <= 33)
                    {
                        Myrow.Cells["Contaminazione"].Style.BackColor = Color.MediumSeaGreen;
                    }
                    else if (Convert.ToByte(Myrow.Cells["Contaminazione"].Value.ToString()) <= 66)
                    {
                        Myrow.Cells["Contaminazione"].Style.BackColor = Color.Gold;
                    }
                    else if (Convert.ToByte(Myrow.Cells["Contaminazione"].Value.ToString()) > 66)
                    {
                        Myrow.Cells["Contaminazione"].Style.BackColor = Color.Crimson;
                    }
                }


                // Selected rows are drawn white on DodgerBlue. ClearSelection then leaves the
                // report with no row highlighted when it opens.
                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                dg.ClearSelection();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The caller gets no signal that the fill
                // stopped, and dg stays in whatever state it had reached.
                logger.Error(ex.Message);
            }
        }
    }
}
