/*
 * Builds a report grid listing enrolled field devices read from the in-memory panel image
 * _Ram_Globale, indexed by _A[0] and _A[1]. The data goes in two stages: each chosen device
 * becomes a row in a temporary DataTable of 25 string columns, then that table is copied cell by
 * cell into a freshly rebuilt DataGridView with an extra image column. TipoReport "2", "3" and "4"
 * decide which devices qualify, what the Contaminazione column holds, which columns are visible
 * and whether that column is colour coded. Any other TipoReport value produces the columns but no
 * rows. Every column index used in the row arrays, the grid cells and the visibility blocks must
 * stay aligned with the order in which the columns are added.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using InimOnvifCTRL_2010;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace PanelAnchise
{
    public partial class ucReport : UserControl
    {
        /// <summary>
        /// Rebuilds dg from scratch for one report kind. indexCommonLine picks a single loop module
        /// and address, or, when it is 0xFF or negative, all 8 loop modules with both addresses
        /// each. Headers come from string table 240 through StringheFunct.CercaStringa. Any
        /// exception is logged and swallowed, so the caller gets no signal and the grid may be left
        /// half built.
        /// </summary>
        public void RiempiGridContaminazione(ref DataGridView dg, int indexCommonLine, string TipoReport)
        {
            try
            {
                // These four bytes bound the scan as half-open ranges: j runs over [startLoop,
                // endLoop) and i over [startAddress, endAddress).
                byte startLoop = 0;
                byte startAddress = 0;
                byte endLoop = 0;
                byte endAddress = 0;

                // A specific line index packs two addresses per loop module. Values above 255 make
                // Convert.ToByte throw OverflowException, which goes to the catch block before dg
                // is touched, so the grid keeps its previous contents.
                if (indexCommonLine != 0xFF && indexCommonLine >= 0)
                {
                    // Worked example: indexCommonLine 5 gives startLoop 5 / 2 = 2 and startAddress
                    // 5 % 2 = 1. The two lines below then give endLoop 3 and endAddress 2, so
                    // exactly one pair is scanned: j = 2, i = 1.
                    startLoop = Convert.ToByte(Convert.ToByte(indexCommonLine) / 2);
                    startAddress = Convert.ToByte(Convert.ToByte(indexCommonLine) % 2);
                    // Adding one to each start makes each range hold exactly one value.
                    endLoop = Convert.ToByte(startLoop + 1);
                    endAddress = Convert.ToByte(startAddress + 1);
                }
                else
                {
                    // Full scan: loop modules 0 to 7 and addresses 0 to 1, which is 16 pairs of
                    // 241 devices each.
                    startLoop = 0;
                    startAddress = 0;
                    endLoop = Convert.ToByte(8);
                    endAddress = Convert.ToByte(2);
                }

                // Staging table. Its 25 columns are all strings, and their positions 0 to 24 are
                // the indices the row arrays below fill and that the copy loop reads back by
                // position.
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dscol = new DataColumn("Address", Type.GetType("System.String"));
                DataColumn dscol1 = new DataColumn("Loop", Type.GetType("System.String"));
                DataColumn dscol2 = new DataColumn("Loop/Address", Type.GetType("System.String"));
                DataColumn dscol3 = new DataColumn("SerialNumber", Type.GetType("System.String"));
                DataColumn dscol4 = new DataColumn("Label", Type.GetType("System.String"));
                DataColumn dscol5 = new DataColumn("Funzione", Type.GetType("System.String"));
                DataColumn dscol6 = new DataColumn("Tipo", Type.GetType("System.String"));
                DataColumn dscol7 = new DataColumn("Diagnosi", Type.GetType("System.String"));
                DataColumn dscol8 = new DataColumn("Zona", Type.GetType("System.String"));
                DataColumn dscol9 = new DataColumn("DataServizio", Type.GetType("System.String"));
                DataColumn dscol10 = new DataColumn("DataLastFunTest", Type.GetType("System.String"));
                DataColumn dscol11 = new DataColumn("DataLastAutTest", Type.GetType("System.String"));
                DataColumn dscol12 = new DataColumn("LastAuto", Type.GetType("System.String"));
                DataColumn dscol13 = new DataColumn("Sorveglianza", Type.GetType("System.String"));
                DataColumn dscol14 = new DataColumn("Anomalie", Type.GetType("System.String"));
                DataColumn dscol15 = new DataColumn("Azioni", Type.GetType("System.String"));
                DataColumn dscol16 = new DataColumn("DataNext", Type.GetType("System.String"));
                DataColumn dscol17 = new DataColumn("RepairPart", Type.GetType("System.String"));
                DataColumn dscol18 = new DataColumn("Firma", Type.GetType("System.String"));
                DataColumn dscol19 = new DataColumn("DataNow", Type.GetType("System.String"));
                DataColumn dscol20 = new DataColumn("ContaAllarmi", Type.GetType("System.String"));
                DataColumn dscol21 = new DataColumn("Contaminazione", Type.GetType("System.String"));
                DataColumn dscol22 = new DataColumn("NLoop", Type.GetType("System.String"));
                DataColumn dscol23 = new DataColumn("NModule", Type.GetType("System.String"));
                DataColumn dscol24 = new DataColumn("Sel", Type.GetType("System.String"));

                // The order of these Add calls fixes the column positions; it must match the row
                // array indices and the grid columns added later.
                ds.Tables[0].Columns.Add(dscol);
                ds.Tables[0].Columns.Add(dscol1);
                ds.Tables[0].Columns.Add(dscol2);
                ds.Tables[0].Columns.Add(dscol3);
                ds.Tables[0].Columns.Add(dscol4);
                ds.Tables[0].Columns.Add(dscol5);
                ds.Tables[0].Columns.Add(dscol6);
                ds.Tables[0].Columns.Add(dscol7);
                ds.Tables[0].Columns.Add(dscol8);
                ds.Tables[0].Columns.Add(dscol9);
                ds.Tables[0].Columns.Add(dscol10);
                ds.Tables[0].Columns.Add(dscol11);
                ds.Tables[0].Columns.Add(dscol12);
                ds.Tables[0].Columns.Add(dscol13);
                ds.Tables[0].Columns.Add(dscol14);
                ds.Tables[0].Columns.Add(dscol15);
                ds.Tables[0].Columns.Add(dscol16);
                ds.Tables[0].Columns.Add(dscol17);
                ds.Tables[0].Columns.Add(dscol18);
                ds.Tables[0].Columns.Add(dscol19);
                ds.Tables[0].Columns.Add(dscol20);
                ds.Tables[0].Columns.Add(dscol21);
                ds.Tables[0].Columns.Add(dscol22);
                ds.Tables[0].Columns.Add(dscol23);
                ds.Tables[0].Columns.Add(dscol24);

                // j selects the loop module (LoopModulePrg, DeviceInfoBackup and PassingCmd are
                // all indexed by it), and i selects the address within that module.
                for (int j = startLoop; j < endLoop; j++)
                {
                    for (int i = startAddress; i < endAddress; i++)
                    {

                        // Device slots 0 to 240 inclusive are checked for every (j, i) pair; l is
                        // also the device number printed in the Address column.
                        for (int l = 0; l < 241; l++)
                        {
                            // A device qualifies for any report only when IsBitSet reports bit 4
                            // of its enrolled flags; all other slots are skipped.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Flags.Enrolled, 4))
                            {
                                //appena trovo uno che è in enroll allora lo ficco dentro
                                byte classviewpriority = 0;
                                // The class byte comes from the device together with its loop's
                                // Type. Only the report "2" branch tests it; reports "3" and "4"
                                // take every enrolled device whatever its class.
                                classviewpriority = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Type);

                                // For report "2", a device whose class is not 1 falls through to
                                // the "3" and "4" tests, which cannot match, so it adds no row.
                                if (classviewpriority == 1 && TipoReport == "2") // questo è il filtro SOLO per la contaminazione
                                {
                                    // Indices 13, 14, 15 and 17 are never set, and neither is 8
                                    // when the zone test fails. The table stores those null
                                    // entries as DBNull, which the copy loop turns into empty
                                    // strings.
                                    object[] row = new object[25];
                                    // Device index as three digits, e.g. l = 7 gives "007".
                                    row[0] = l.ToString("000");
                                    row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Label;
                                    // Built from startAddress + 1 and the padded device index. For
                                    // example, startAddress 1 and l 7 give "2/007". This column is
                                    // hidden in all three report layouts.
                                    row[2] = ((startAddress + 1).ToString() + "/" + l.ToString("000"));
                                    // The serial number text is passed to ConvertAny2Any with
                                    // MAX_NUM_READ and 16, and the returned text is what the grid
                                    // shows.
                                    row[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].SerialNumber.ToString(), MAX_NUM_READ, 16);
                                    row[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Label;
                                    row[5] = "";
                                    // "0" is the Tipo text for any loop Type not handled by the
                                    // switch below.
                                    row[6] = "0";

                                    // The Tipo text depends on the loop's Type. Types 1, 2 and 3
                                    // show a string from table 111 followed by the device type
                                    // padded to three digits in brackets, e.g. type 12 gives "
                                    // (012)".
                                    switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Type)
                                    {
                                        case 2:
                                        case 3:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            break;
                                        case 1:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            break;
                                        // For loop type 4, the second assignment replaces the
                                        // first, so the cell ends up holding TipoToStringaInim's
                                        // text for the device type.
                                        case 4:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            row[6] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type);
                                            break;
                                    }

                                    // Diagnosi is always the same string 155 from table 240, for
                                    // every row.
                                    row[7] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 155, true);//"COLLEGATO",

                                    // Zona is used as an index into the node's Zone array only
                                    // when it is at most 1000. Larger values leave the cell empty.
                                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Zona <= 1000))
                                        row[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Zona].Label;

                                    // Each date column shows the short date, a space and then the
                                    // short time pattern "t" of the DateTime that
                                    // SecondsToDateTime returns for the stored seconds value.
                                    // These values come from DeviceInfoBackup[i].Lamp[l], not from
                                    // LoopPrg.
                                    row[9] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].DeployDateTime).ToShortDateString();
                                    row[9] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].DeployDateTime)).ToString("t");

                                    row[10] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].FunctionalDateTime).ToShortDateString();
                                    row[10] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].FunctionalDateTime)).ToString("t");

                                    row[11] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].AutonomyDateTime).ToShortDateString();
                                    row[11] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].AutonomyDateTime)).ToString("t");

                                    // Autonomy is stored as read; the table converts it to the
                                    // column's string type.
                                    row[12] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].Autonomy;

                                    // DataNext and DataNow both take today's date at the time the
                                    // grid is built, not a stored value.
                                    row[16] = DateTime.Now.ToShortDateString();
                                    row[19] = DateTime.Now.ToShortDateString();

                                    // Firma and ContaAllarmi start at "0". Report "3" makes both
                                    // columns visible, with Firma getting a different header.
                                    row[18] = "0";
                                    row[20] = "0";
                                    // 255 in the per-device contamination byte is replaced by "0".
                                    // Any other byte is shown as is and later drives the colour
                                    // banding.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].PassingCmd[i].Bytes.ByDirty.Data[l] != 255)
                                        row[21] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].PassingCmd[i].Bytes.ByDirty.Data[l];
                                    else
                                        row[21] = "0";
                                    // NLoop receives the address index i and NModule the
                                    // loop-module index j. Both columns stay hidden but keep the
                                    // device's position with the row.
                                    row[22] = i;
                                    row[23] = j;
                                    // Every row is created with Sel "1". The copy loop relies on
                                    // this value to choose the row icon.
                                    row[24] = "1";
                                    // Rows are added in scan order (j, then i, then l), which is
                                    // the order the grid shows before any sort.
                                    ds.Tables[0].Rows.Add(row);
                                }
                                else if (TipoReport == "3") // questo è il filtro per le certificazioni
                                {
                                    // The certification report builds the same row as report "2",
                                    // but without the class filter: every enrolled device in range
                                    // is listed.
                                    object[] row = new object[25];
                                    row[0] = l.ToString("000");
                                    row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Label;
                                    row[2] = ((startAddress + 1).ToString() + "/" + l.ToString("000"));
                                    row[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].SerialNumber.ToString(), MAX_NUM_READ, 16);
                                    row[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Label;
                                    row[5] = "";
                                    row[6] = "0";

                                    switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Type)
                                    {
                                        case 2:
                                        case 3:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            break;
                                        case 1:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            break;
                                        case 4:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            row[6] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type);
                                            break;
                                    }

                                    row[7] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 155, true);//"COLLEGATO",

                                    // Same zone bound as in report "2": only Zona values up to
                                    // 1000 are looked up.
                                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Zona <= 1000))
                                        row[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Zona].Label;

                                    row[9] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].DeployDateTime).ToShortDateString();
                                    row[9] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].DeployDateTime)).ToString("t");

                                    row[10] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].FunctionalDateTime).ToShortDateString();
                                    row[10] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].FunctionalDateTime)).ToString("t");

                                    row[11] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].AutonomyDateTime).ToShortDateString();
                                    row[11] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].AutonomyDateTime)).ToString("t");

                                    row[12] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].Autonomy;

                                    row[16] = DateTime.Now.ToShortDateString();
                                    row[19] = DateTime.Now.ToShortDateString();

                                    row[18] = "0";
                                    row[20] = "0";
                                    // As in report "2", the contamination byte 255 is shown as
                                    // "0".
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].PassingCmd[i].Bytes.ByDirty.Data[l] != 255)
                                        row[21] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].PassingCmd[i].Bytes.ByDirty.Data[l];
                                    else
                                        row[21] = "0";
                                    row[22] = i;
                                    row[23] = j;
                                    row[24] = "1";
                                    ds.Tables[0].Rows.Add(row);
                                }
                                else if (TipoReport == "4")
                                {
                                    // Report "4" has the same qualifying rule as report "3": every
                                    // enrolled device is listed.
                                    object[] row = new object[25];
                                    row[0] = l.ToString("000");
                                    row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Label;
                                    row[2] = ((startAddress + 1).ToString() + "/" + l.ToString("000"));
                                    row[3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].SerialNumber.ToString(), MAX_NUM_READ, 16);
                                    row[4] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Label;
                                    row[5] = "";
                                    row[6] = "0";

                                    switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Type)
                                    {
                                        case 2:
                                        case 3:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            break;
                                        case 1:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            break;
                                        case 4:
                                            row[6] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true) + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type.ToString("000") + ")";
                                            row[6] = TipoToStringaInim(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Type);
                                            break;
                                    }

                                    row[7] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 155, true);//"COLLEGATO",

                                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Zona <= 1000))
                                        row[8] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].LoopPrg[i].Device[l].CommonLinePrg.Zona].Label;

                                    row[9] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].DeployDateTime).ToShortDateString();
                                    row[9] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].DeployDateTime)).ToString("t");

                                    row[10] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].FunctionalDateTime).ToShortDateString();
                                    row[10] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].FunctionalDateTime)).ToString("t");

                                    row[11] = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].AutonomyDateTime).ToShortDateString();
                                    row[11] += " " + (AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].AutonomyDateTime)).ToString("t");

                                    row[12] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].Autonomy;

                                    row[16] = DateTime.Now.ToShortDateString();
                                    row[19] = DateTime.Now.ToShortDateString();

                                    row[18] = "0";
                                    row[20] = "0";
                                    // Here the Contaminazione column holds the device's
                                    // ErrorCounter instead of the contamination byte. This is why
                                    // the header uses string 176 and the colour banding is skipped
                                    // for this report.
                                    row[21] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].DeviceInfoBackup[i].Lamp[l].ErrorCounter;
                                    row[22] = i;
                                    row[23] = j;
                                    row[24] = "1";
                                    ds.Tables[0].Rows.Add(row);
                                }
                            }
                        }
                    }
                }

                // The grid's columns are rebuilt on every call. The copy loop below writes to row
                // index i, so it relies on the grid holding no data rows at this point.
                dg.Columns.Clear();
                // Columns are added under the same names and in the same order as the staging
                // table, so cell k of a grid row matches column k of the table.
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
                // The Contaminazione header is string 154, or string 176 for report "4", where the
                // column holds the error counter.
                if (TipoReport != "4")
                {
                    dg.Columns.Add("Contaminazione", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 154, true));
                }
                else
                {
                    dg.Columns.Add("Contaminazione", StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 176, true));
                }
                // These three columns use fixed English headers and are never shown, because every
                // layout below hides indices 22 to 24.
                dg.Columns.Add("NLoop", "NLoop");
                dg.Columns.Add("NModule", "NModule");
                dg.Columns.Add("Sel", "Sel");

                // The image column is added last, at index 25, after the 25 text columns, so it
                // has no counterpart in the staging table.
                DataGridViewImageColumn img = new DataGridViewImageColumn();
                img.HeaderText = "";
                img.Width = 30;
                // Images[0] is the column's default picture; cells whose Sel value is true are
                // switched to Images[1] in the copy loop.
                img.Image = imageList1.Images[0];
                img.Name = "img";
                dg.Columns.Add(img);
                dg.Columns["img"].Width = 30;
                dg.Columns["img"].ReadOnly = true;

                // Copies each staged row into the grid by position. ToString turns DBNull into an
                // empty string and numeric values into text.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Rows.Add() appends one empty row, which is then filled through the index i.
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
                    // Sel is parsed as a byte and any non-zero value counts as true. A value that
                    // is not a number would throw and end the fill through the catch block. Every
                    // row built above stores "1", so every row gets Images[1].
                    string imagebit = ds.Tables[0].Rows[i][24].ToString();
                    if (Convert.ToBoolean(Convert.ToByte(imagebit)))
                    {
                        // Cells[25] is the image column added after the 25 text columns.
                        var cell = (DataGridViewImageCell)dg.Rows[i].Cells[25];
                        cell.Value = imageList1.Images[1];
                    }
                }
                // Loop/Address and SerialNumber cannot be sorted by clicking their headers.
                dg.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dg.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                //Report di contaminazione
                if (TipoReport == "2")
                {
                    // Contamination layout: Address, Loop, SerialNumber, Label, Tipo, Zona and
                    // Contaminazione are visible; everything else is hidden.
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
                    dg.Columns[24].Visible = false;
                }//report certificazioni
                else if (TipoReport == "3")
                {
                    // Certification layout: the same as report "2", plus Firma (index 18) and
                    // ContaAllarmi (index 20).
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
                    dg.Columns[18].Visible = true;
                    dg.Columns[19].Visible = false;
                    dg.Columns[20].Visible = true;
                    dg.Columns[21].Visible = true;
                    dg.Columns[22].Visible = false;
                    dg.Columns[23].Visible = false;
                    dg.Columns[24].Visible = false;
                    // The Firma column's header is replaced with string 172 only for this report.
                    dg.Columns[18].HeaderText = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 172, true);
                }
                else if (TipoReport == "4")
                {
                    // Report "4" shows the same columns as report "2", with Contaminazione holding
                    // the error counter. For any other TipoReport value, no block runs and all
                    // columns keep their default visibility.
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
                    dg.Columns[24].Visible = false;
                }

                // Sel is hidden by name regardless of report type, so it also stays hidden when
                // none of the layout blocks ran.
                dg.Columns["Sel"].Visible = false;
                // Widths are set by position, so they assume the column order built above.
                dg.Columns[2].Width = 100;
                dg.Columns[3].Width = 140;
                dg.Columns[4].Width = 200;
                // Address and Loop are locked and shaded so they read as key columns; the other
                // text columns stay editable.
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.Columns[1].ReadOnly = true;
                dg.Columns[1].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                // Colour banding applies only when Contaminazione holds the contamination byte,
                // i.e. not for report "4".
                if (TipoReport != "4")
                {
                    foreach (DataGridViewRow r in dg.Rows)
                    {
                        // Bands: values 0 to 33 are green, 34 to 66 gold, and 67 and above
                        // crimson. For example, 50 fails the first test and passes the second, so
                        // it gets Gold. A value that does not fit in a byte would throw and end
                        // the fill through the catch block.
                        if (Convert.ToByte(r.Cells["Contaminazione"].Value.ToString()) <= 33)
                        {
                            r.Cells["Contaminazione"].Style.BackColor = Color.MediumSeaGreen;
                        }
                        else if (Convert.ToByte(r.Cells["Contaminazione"].Value.ToString()) <= 66)
                        {
                            r.Cells["Contaminazione"].Style.BackColor = Color.Gold;
                        }
                        else if (Convert.ToByte(r.Cells["Contaminazione"].Value.ToString()) > 66)
                        {
                            r.Cells["Contaminazione"].Style.BackColor = Color.Crimson;
                        }
                    }
                }

                // Selected rows are drawn white on DodgerBlue.
                dg.RowsDefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                dg.RowsDefaultCellStyle.SelectionForeColor = Color.White;
                // No row is left selected after the rebuild.
                dg.ClearSelection();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The grid keeps whatever columns and rows
                // were built before the failure.
                logger.Error(ex.Message);
            }
        }
    }
}
