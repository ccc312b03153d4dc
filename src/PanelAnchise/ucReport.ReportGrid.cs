/*
 * Builds a device report for one panel node and loads it into a caller-supplied DataGridView.
 * RiempiGridReport walks the selected loop modules and boards in _Ram_Globale and keeps enrolled
 * devices that fit the requested report type. Each kept device becomes a 25-field row in a
 * temporary DataTable. The grid's columns are then rebuilt in the same order, the rows are copied
 * in cell by cell, and columns are shown or hidden to suit the report type. Any exception is
 * logged through logger and does not reach the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NLog;
using System.Drawing;

namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {
        /// <summary>
        /// Fills dg with one row per matching device. indexCommonLine picks a single loop/board
        /// pair, or every pair when it is 255. TipoReport is compared as text: "1" to "6" list only
        /// devices whose CommonLinePrg.Type is 13, "7" lists every enrolled device, and any other
        /// value, such as "8", adds no rows but still rebuilds the columns. The work is done in two
        /// passes: first the DataTable rows, then the grid columns, cells and layout. The grid's
        /// column indexes must stay in step with the DataTable's.
        /// </summary>
        public void RiempiGridReport(ref DataGridView dg, int indexCommonLine, string TipoReport)
        {
            try
            {
                // These bounds drive the loop and board loops below. The start values are
                // inclusive and the end values are exclusive.
                byte inizio_ciclo_loop = 0;
                byte inizio_ciclo_address = 0;
                byte finale_ciclo_loop = 0;
                byte finale_ciclo_address = 0;

                // With a single common line, both loops run exactly once: the loop index is
                // indexCommonLine / 2 and the board index is indexCommonLine % 2. For example,
                // indexCommonLine 5 gives loop 2 and board 1, with ends 3 and 2. A value above 255
                // or below 0 makes Convert.ToByte throw, and the catch below logs it.
                if (indexCommonLine != 255)
                {
                    inizio_ciclo_loop = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                    inizio_ciclo_address = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                    finale_ciclo_loop = Convert.ToByte(inizio_ciclo_loop + 1);
                    finale_ciclo_address = Convert.ToByte(inizio_ciclo_address + 1);
                }
                else
                {
                    // 255 means the whole node: loop modules 0 to 7, each with boards 0 and 1, so
                    // 16 boards are scanned.
                    inizio_ciclo_loop = 0;
                    inizio_ciclo_address = 0;
                    finale_ciclo_loop = Convert.ToByte(8);
                    finale_ciclo_address = Convert.ToByte(2);
                }

                // The DataTable only holds rows while they are built. Every field is a string
                // column, and the grid later copies them by index.
                DataSet myDataset = new DataSet();
                myDataset.Tables.Add();
                DataColumn myDataColumn;
                //Create new DataColumn, set DataType, ColumnName and add to DataTable.
                myDataColumn = new DataColumn("Address", Type.GetType("System.String"));
                DataColumn myDataColumn2 = new DataColumn("Loop", Type.GetType("System.String"));
                DataColumn myDataColumn3 = new DataColumn("Loop/Address", Type.GetType("System.String"));
                DataColumn myDataColumn4 = new DataColumn("SerialNumber", Type.GetType("System.String"));
                DataColumn myDataColumn5 = new DataColumn("Label", Type.GetType("System.String"));
                DataColumn myDataColumn6 = new DataColumn("Funzione", Type.GetType("System.String"));
                DataColumn myDataColumn7 = new DataColumn("Tipo", Type.GetType("System.String"));
                DataColumn myDataColumn8 = new DataColumn("Diagnosi", Type.GetType("System.String"));
                DataColumn myDataColumn9 = new DataColumn("Zona", Type.GetType("System.String"));
                DataColumn myDataColumn10 = new DataColumn("DataServizio", Type.GetType("System.String"));
                DataColumn myDataColumn11 = new DataColumn("DataLastFunTest", Type.GetType("System.String"));
                DataColumn myDataColumn12 = new DataColumn("DataLastAutTest", Type.GetType("System.String"));
                DataColumn myDataColumn13 = new DataColumn("LastAuto", Type.GetType("System.String"));
                DataColumn myDataColumn14 = new DataColumn("Sorveglianza", Type.GetType("System.String"));
                DataColumn myDataColumn15 = new DataColumn("Anomalie", Type.GetType("System.String"));
                DataColumn myDataColumn16 = new DataColumn("Azioni", Type.GetType("System.String"));
                DataColumn myDataColumn17 = new DataColumn("DataNext", Type.GetType("System.String"));
                DataColumn myDataColumn18 = new DataColumn("RepairPart", Type.GetType("System.String"));
                DataColumn myDataColumn19 = new DataColumn("Firma", Type.GetType("System.String"));
                DataColumn myDataColumn20 = new DataColumn("DataNow", Type.GetType("System.String"));
                DataColumn myDataColumn21 = new DataColumn("ContaAllarmi", Type.GetType("System.String"));
                DataColumn myDataColumn22 = new DataColumn("Contaminazione", Type.GetType("System.String"));

                DataColumn myDataColumn23 = new DataColumn("NLoop", Type.GetType("System.String"));
                DataColumn myDataColumn24 = new DataColumn("NModule", Type.GetType("System.String"));
                DataColumn myDataColumn25 = new DataColumn("Sel", Type.GetType("System.String"));


                // The order of these Add calls sets the field indexes used by myRow and by the
                // grid copy loop. Inserting or moving a column shifts every index after it.
                myDataset.Tables[0].Columns.Add(myDataColumn);
                myDataset.Tables[0].Columns.Add(myDataColumn2);
                myDataset.Tables[0].Columns.Add(myDataColumn3);
                myDataset.Tables[0].Columns.Add(myDataColumn4);
                myDataset.Tables[0].Columns.Add(myDataColumn5);
                myDataset.Tables[0].Columns.Add(myDataColumn6);
                myDataset.Tables[0].Columns.Add(myDataColumn7);
                myDataset.Tables[0].Columns.Add(myDataColumn8);
                myDataset.Tables[0].Columns.Add(myDataColumn9);
                myDataset.Tables[0].Columns.Add(myDataColumn10);
                myDataset.Tables[0].Columns.Add(myDataColumn11);
                myDataset.Tables[0].Columns.Add(myDataColumn12);
                myDataset.Tables[0].Columns.Add(myDataColumn13);
                myDataset.Tables[0].Columns.Add(myDataColumn14);
                myDataset.Tables[0].Columns.Add(myDataColumn15);
                myDataset.Tables[0].Columns.Add(myDataColumn16);
                myDataset.Tables[0].Columns.Add(myDataColumn17);
                myDataset.Tables[0].Columns.Add(myDataColumn18);
                myDataset.Tables[0].Columns.Add(myDataColumn19);
                myDataset.Tables[0].Columns.Add(myDataColumn20);
                myDataset.Tables[0].Columns.Add(myDataColumn21);
                myDataset.Tables[0].Columns.Add(myDataColumn22);
                myDataset.Tables[0].Columns.Add(myDataColumn23);
                myDataset.Tables[0].Columns.Add(myDataColumn24);
                myDataset.Tables[0].Columns.Add(myDataColumn25);

                // Visits every device slot on each selected board. A full scan (255) checks 8 × 2
                // × 241 slots.
                for (int iLoop = inizio_ciclo_loop; iLoop < finale_ciclo_loop; iLoop++)
                {//gire i loop
                    for (int iAddress = inizio_ciclo_address; iAddress < finale_ciclo_address; iAddress++)
                    {//giri le schede per loop
                        // Device slots run from 0 to 240. The slot number is what the report shows
                        // as the address.
                        for (int i_dev = 0; i_dev < 241; i_dev++)
                        {
                            // Only slots where AnchiseFunction.IsBitSet reports bit 4 of
                            // Flags.Enrolled are considered. Every other slot is skipped for every
                            // report type.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                // The empty "1" label falls through, so report types "1" to "6"
                                // share the row builder below. Rows differ between those types
                                // only in field 14, for type "2".
                                switch (TipoReport)
                                {
                                    case "1":

                                    case "2":
                                    case "3":
                                    case "4":
                                    case "5":
                                    case "6":
                                        // Within types "1" to "6", only devices with
                                        // CommonLinePrg.Type 13 produce a row. Any other device
                                        // type is silently left out of these reports.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Type == 13)
                                        {
                                            // Entries the builder never assigns, such as 13, 15,
                                            // 17 and 18, and 8, 9 or 14 when their conditions
                                            // fail, stay null in the array when the row is added.
                                            object[] myRow = new object[25];
                                            // Field 0 is the slot padded to three digits, and
                                            // field 2 joins a 1-based board number with it. For
                                            // example, board index 1 and slot 7 give "007" and
                                            // "2/007".
                                            myRow[0] = i_dev.ToString("000");
                                            myRow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Label;
                                            myRow[2] = (iAddress + 1) + "/" + i_dev.ToString("000");
                                            // The serial number's ToString text goes through
                                            // AnchiseFunction.ConvertAny2Any with MAX_NUM_READ and
                                            // 16 as its other arguments. The result is what the
                                            // SerialNumber column shows.
                                            myRow[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].SerialNumber.ToString(),MAX_NUM_READ,16);
                                            myRow[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Label;
                                            myRow[5] = "";
                                            myRow[6] = "0";
                                            // Field 7 always gets the same entry from the global
                                            // string table, whatever the device's state.
                                            myRow[7] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 155, true);
                                            // The zone label is looked up only when the device's
                                            // zone number is at most 1000. Above that, field 8 is
                                            // left unset.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Zona <= 1000)
                                                myRow[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Zona].Label;
                                            // The deploy time is shown only when it is nonzero.
                                            // The text is the short date, a space, then the
                                            // culture's short time ("t" pattern).
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].DeployDateTime != 0)
                                            {
                                                myRow[9] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].DeployDateTime).ToShortDateString();
                                                myRow[9] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].DeployDateTime).ToString("t");

                                            }
                                            // Unlike the deploy time, the functional-test and
                                            // autonomy-test times are formatted even when their
                                            // stored value is zero. The functional-test time goes
                                            // into the field at index MAX_NUM_READ, which the grid
                                            // copy loop and the layout switch address the same
                                            // way.
                                            myRow[MAX_NUM_READ] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].FunctionalDateTime).ToShortDateString();
                                            myRow[MAX_NUM_READ] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].FunctionalDateTime).ToString("t");
                                            myRow[11] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].AutonomyDateTime).ToShortDateString();
                                            myRow[11] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].AutonomyDateTime).ToString("t");
                                            // Field 12 shows the stored Autonomy value doubled and
                                            // converted to an integer, so a stored 45 is shown as
                                            // "90".
                                            myRow[12] = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].Autonomy * 2).ToString();

                                            // Only report type "2" fills field 14. Every other
                                            // type in this group sets it to an empty string.
                                            if (TipoReport == "2")
                                            {//stampa un report di tutti i sensori in anomalia
                                                // The lamp status is split into two groups, each
                                                // shown as a different entry from the string table.
                                                // A status outside 0 to 13 matches no case and
                                                // leaves field 14 unset.
                                                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].Status)
                                                {
                                                    case 1:
                                                    case 5:
                                                    case 9:
                                                    case 11:
                                                    case 13://allarmi
                                                        myRow[14] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 174, true);
                                                        break;
                                                    // Every status from 0 to 13 that is not listed in
                                                    // the group above falls here.
                                                    case 0:
                                                    case 2:
                                                    case 3:
                                                    case 4:
                                                    case 6:
                                                    case 7:
                                                    case 8:
                                                    case 10:
                                                    case 12:

                                                        myRow[14] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 175, true);
                                                        break;
                                                }
                                            }
                                            else
                                                myRow[14] = "";

                                            // Fields 16 and 19 are stamped with today's short date
                                            // when the report is built, not with any stored device
                                            // date.
                                            myRow[16] = System.DateTime.Now.ToShortDateString();
                                            myRow[19] = System.DateTime.Now.ToShortDateString();
                                            myRow[20] = "0";
                                            myRow[21] = "0";
                                            // Field 22 holds the board index and field 23 the loop
                                            // index, both zero-based. With them a row can be
                                            // traced back to its place in _Ram_Globale.
                                            myRow[22] = iAddress;
                                            myRow[23] = iLoop;
                                            // Field 24 is always "1". The grid copy loop reads it
                                            // back to decide which icon the row gets.
                                            myRow[24] = "1";
                                            // Rows are added in loop, then board, then slot order,
                                            // and that is the order they appear in the grid.
                                            myDataset.Tables[0].Rows.Add(myRow);
                                        }
                                        break;
                                    // Report type "7" lists every enrolled device regardless of
                                    // its type, using the same field layout as the builder above.
                                    // The one difference is field 6, which describes the device
                                    // according to the board's type.
                                    case "7"://tipo 7 o output
                                        object[] myRow2 = new object[25];
                                        myRow2[0] = (i_dev).ToString("000");
                                        myRow2[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Label;
                                        myRow2[2] = (iAddress + 1) + "/" + i_dev.ToString("000");
                                        myRow2[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].SerialNumber.ToString(), MAX_NUM_READ, 16);
                                        myRow2[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Label;
                                        myRow2[5] = "";
                                        // "0" stays as the type text when the board's Type is not
                                        // 1, 2, 3 or 4.
                                        myRow2[6] = "0";
                                        // For board types 1, 2 and 3, the type text is a
                                        // string-table entry chosen by board type, followed by the
                                        // device type padded to three digits in parentheses. For
                                        // example, board type 1 with device type 13 gives the
                                        // entry's text plus " (013)".
                                        switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Type)
                                        {
                                            case 2:
                                            case 3:
                                                myRow2[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) +
                                                    " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Type.ToString("000") + ")";
                                                break;
                                            // Board type 1 uses its own string-table entry, while
                                            // types 2 and 3 share one.
                                            case 1:

                                                myRow2[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) +
                                                    " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Type.ToString("000") + ")";
                                                break;
                                            // For board type 4, the composed text is replaced by
                                            // the result of TipoToStringaTalmenex.
                                            case 4:
                                                myRow2[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) +
                                                    " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Type.ToString("000") + ")";
                                                myRow2[6] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Type);
                                                break;

                                        }
                                        myRow2[7] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 155, true);
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Zona <= 1000)
                                            myRow2[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].LoopPrg[iAddress].Device[i_dev].CommonLinePrg.Zona].Label;
                                        // The date handling matches the first builder: the deploy
                                        // time only when nonzero, the other two times always.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].DeployDateTime != 0)
                                        {
                                            myRow2[9] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].DeployDateTime).ToShortDateString();
                                            myRow2[9] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].DeployDateTime).ToString("t");
                                        }

                                        myRow2[MAX_NUM_READ] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].FunctionalDateTime).ToShortDateString();
                                        myRow2[MAX_NUM_READ] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].FunctionalDateTime).ToString("t");
                                        myRow2[11] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].AutonomyDateTime).ToShortDateString();
                                        myRow2[11] += " " + AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].AutonomyDateTime).ToString("t");
                                        myRow2[12] = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iLoop].DeviceInfoBackup[iAddress].Lamp[i_dev].Autonomy * 2).ToString();
                                        myRow2[16] = System.DateTime.Now.ToShortDateString();
                                        myRow2[19] = System.DateTime.Now.ToShortDateString();
                                        myRow2[20] = "0";
                                        myRow2[21] = "0";
                                        myRow2[22] = iAddress;
                                        myRow2[23] = iLoop;
                                        myRow2[24] = "1";
                                        myDataset.Tables[0].Rows.Add(myRow2);
                                        break;
                                    // Any report type other than "1" to "7" adds no rows, so the
                                    // grid ends up with columns but no data.
                                    default:
                                        break;

                                }


                            }
                        }

                    }
                }


                // Clearing the columns throws away the caller's previous layout. Everything below
                // rebuilds the columns in the DataTable's order, so that cell index i matches
                // field index i.
                dg.Columns.Clear();

                // Headers 0 to 21 come from the localized string table with the same arguments as
                // the row text. Only the entry number differs, and it does not follow column
                // order.
                dg.Columns.Add("Address", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 129, true));
                dg.Columns.Add("Loop", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 130, true));
                dg.Columns.Add("Loop/Address", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 131, true));
                dg.Columns.Add("SerialNumber", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 132, true));
                dg.Columns.Add("Label", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 133, true));
                dg.Columns.Add("Funzione", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 140, true));
                dg.Columns.Add("Tipo", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 137, true));
                dg.Columns.Add("Diagnosi", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 141, true));
                dg.Columns.Add("Zona", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 134, true));
                dg.Columns.Add("DataServizio", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 142, true));
                dg.Columns.Add("DataLastFunTest", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 143, true));
                dg.Columns.Add("DataLastAutTest", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 144, true));
                dg.Columns.Add("LastAuto", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 145, true));
                dg.Columns.Add("Sorveglianza", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 146, true));
                dg.Columns.Add("Anomalie", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 147, true));
                dg.Columns.Add("Azioni", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 148, true));
                dg.Columns.Add("DataNext", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 149, true));
                dg.Columns.Add("RepairPart", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 150, true));
                dg.Columns.Add("Firma", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 151, true));
                dg.Columns.Add("DataNow", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 152, true));
                dg.Columns.Add("ContaAllarmi", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 153, true));
                dg.Columns.Add("Contaminazione", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 154, true));

                // These three columns get fixed, untranslated headers. They carry the board index,
                // the loop index and the marker field.
                dg.Columns.Add("NLoop", "NLoop");
                dg.Columns.Add("NModule", "NModule");
                dg.Columns.Add("Sel", "Sel");

                // The image column is added last, so it sits at index 25, one past the 25 data
                // fields. The copy loop reaches it as Cells[25], so any column added before it
                // shifts that index.
                DataGridViewImageColumn img = new DataGridViewImageColumn();
                img.HeaderText = "";
                img.Width = 30;
                img.Image = imageList1.Images[0];
                img.Name = "img";
                dg.Columns.Add(img);
                dg.Columns["img"].Width = 30;
                dg.Columns["img"].ReadOnly = true;
                // Each grid row is added and then filled by position, assuming the new row lands
                // at index i. Every field is copied as text.
                for (int i = 0; i < myDataset.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add();
                    // Null fields are read with ToString, so the rows these builders produce show
                    // their unset fields as empty cells.
                    dg.Rows[i].Cells[0].Value = myDataset.Tables[0].Rows[i][0].ToString();
                    dg.Rows[i].Cells[1].Value = myDataset.Tables[0].Rows[i][1].ToString();
                    dg.Rows[i].Cells[2].Value = myDataset.Tables[0].Rows[i][2].ToString();
                    dg.Rows[i].Cells[3].Value = myDataset.Tables[0].Rows[i][3].ToString();
                    dg.Rows[i].Cells[4].Value = myDataset.Tables[0].Rows[i][4].ToString();
                    dg.Rows[i].Cells[5].Value = myDataset.Tables[0].Rows[i][5].ToString();
                    dg.Rows[i].Cells[6].Value = myDataset.Tables[0].Rows[i][6].ToString();
                    dg.Rows[i].Cells[7].Value = myDataset.Tables[0].Rows[i][7].ToString();
                    dg.Rows[i].Cells[8].Value = myDataset.Tables[0].Rows[i][8].ToString();
                    dg.Rows[i].Cells[9].Value = myDataset.Tables[0].Rows[i][9].ToString();
                    // This copy uses the same MAX_NUM_READ index as the row builders, so the
                    // functional-test time lands in the grid column at that index.
                    dg.Rows[i].Cells[MAX_NUM_READ].Value = myDataset.Tables[0].Rows[i][MAX_NUM_READ].ToString();
                    dg.Rows[i].Cells[11].Value = myDataset.Tables[0].Rows[i][11].ToString();
                    dg.Rows[i].Cells[12].Value = myDataset.Tables[0].Rows[i][12].ToString();
                    dg.Rows[i].Cells[13].Value = myDataset.Tables[0].Rows[i][13].ToString();
                    dg.Rows[i].Cells[14].Value = myDataset.Tables[0].Rows[i][14].ToString();
                    dg.Rows[i].Cells[15].Value = myDataset.Tables[0].Rows[i][15].ToString();
                    dg.Rows[i].Cells[16].Value = myDataset.Tables[0].Rows[i][16].ToString();
                    dg.Rows[i].Cells[17].Value = myDataset.Tables[0].Rows[i][17].ToString();
                    dg.Rows[i].Cells[18].Value = myDataset.Tables[0].Rows[i][18].ToString();
                    dg.Rows[i].Cells[19].Value = myDataset.Tables[0].Rows[i][19].ToString();
                    dg.Rows[i].Cells[20].Value = myDataset.Tables[0].Rows[i][20].ToString();
                    dg.Rows[i].Cells[21].Value = myDataset.Tables[0].Rows[i][21].ToString();
                    dg.Rows[i].Cells[22].Value = myDataset.Tables[0].Rows[i][22].ToString();
                    dg.Rows[i].Cells[23].Value = myDataset.Tables[0].Rows[i][23].ToString();
                    dg.Rows[i].Cells[24].Value = myDataset.Tables[0].Rows[i][24].ToString();


                    // The marker field is parsed as a byte and tested for nonzero. Both builders
                    // always store "1", so every row gets the second icon in place of the column's
                    // default first icon.
                    string AppCognome = myDataset.Tables[0].Rows[i][24].ToString();
                    if (Convert.ToBoolean(Convert.ToByte(AppCognome)))
                    {
                        // The cast relies on column 25 being the DataGridViewImageColumn added
                        // above.
                        DataGridViewImageCell cell = (DataGridViewImageCell)dg.Rows[i].Cells[25];
                        cell.Value = imageList1.Images[1];
                    }
                }
                // Columns 2 and 3, the combined loop/address text and the serial number, cannot be
                // sorted by clicking their headers.
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Report type "8" keeps every column visible except "Sel". Values with no case
                // below also leave visibility untouched.
                if (TipoReport != "8")
                {
                    switch (TipoReport)
                    {
                        // Type "1" hides the slot, board label and item label, plus most of the
                        // test, date and bookkeeping columns. Columns 2, 3 and 5 to 9 stay visible
                        // by default.
                        case "1":
                            dg.Columns[0].Visible = false;//pos
                            dg.Columns[1].Visible = false;//address
                            dg.Columns[4].Visible = false;//etichetta
                            dg.Columns[MAX_NUM_READ].Visible = false;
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
                            dg.Columns[24].Visible = false;
                            break;
                        // Type "2" shows the loop/address text, the functional-test time in the
                        // MAX_NUM_READ column, and columns 13 to 16 and 18.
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
                            dg.Columns[MAX_NUM_READ].Visible = true;
                            dg.Columns[11].Visible = false;
                            dg.Columns[12].Visible = false;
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
                            dg.Columns[24].Visible = false;
                            break;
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
                            dg.Columns[MAX_NUM_READ].Visible = false;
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
                            dg.Columns[24].Visible = false;
                            break;
                        // Types "4", "5" and "6" fall through to one layout: the loop/address text
                        // plus columns 12 to 19.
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
                            dg.Columns[MAX_NUM_READ].Visible = false;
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
                            dg.Columns[24].Visible = false;
                            break;
                        // Type "7" shows the identification columns (slot, board label, serial,
                        // label, type text, zone and deploy time) and hides the combined
                        // loop/address text.
                        case "7":
                            dg.Columns[0].Visible = true;
                            dg.Columns[1].Visible = true;
                            dg.Columns[2].Visible = false;
                            dg.Columns[3].Visible = true;//SERIAL
                            dg.Columns[4].Visible = true;//LABEL
                            dg.Columns[5].Visible = false;
                            dg.Columns[6].Visible = true;//TIPO
                            dg.Columns[7].Visible = false;
                            dg.Columns[8].Visible = true;//ZONA
                            dg.Columns[9].Visible = true;
                            dg.Columns[MAX_NUM_READ].Visible = false;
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
                            dg.Columns[21].Visible = false;
                            dg.Columns[22].Visible = false;
                            dg.Columns[23].Visible = false;
                            dg.Columns[24].Visible = false;
                            break;
                    }
                }
                // "Sel" (column 24) is hidden for every report type, including "8" and any
                // unmatched value that skipped the switch above.
                dg.Columns["Sel"].Visible = false;

                // The widths only affect the combined address, serial and label columns. The other
                // columns keep the grid's defaults.
                dg.Columns[2].Width = 100;
                dg.Columns[3].Width = 140;
                dg.Columns[4].Width = 200;
                // The slot and board-label columns cannot be edited and are shaded, to set them
                // apart from the rest.
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[1].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                // Selected rows use a white-on-blue highlight. ClearSelection then leaves the
                // freshly filled grid with nothing selected.
                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                dg.ClearSelection();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the method returns normally. If the
                // failure happens after Columns.Clear, dg is left with whatever columns and rows
                // were built before the error.
                logger.Error(ex.Message);
            }
        }

    }
}
