/*
 * Exports the configuration held in _Ram_Globale for one LAN cluster to a new Excel workbook of
 * nineteen flat tables. The tables cover loop devices, their group and action links, groups,
 * zones, panels, audio zones, the evacuation matrix, timers, triggers and equations. Tables are
 * joined by the base-16 device serial, 1-based indexes, PanelAddress (the node number) and
 * ClusterIndex (cluster + 1). The method asks for a path, adds and binds the sheets, writes
 * headers, then walks every present panel node. Rows go out through per-sheet counters that carry
 * on from one panel to the next, so all panels stack in the same sheets. Sheets are renamed only
 * at the end, then saved, with pbbReW and lblReW showing progress.
 */
using PanelAnchise.Properties;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PanelAnchise  
{
    public partial class FormMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// The export is synchronous. It shows a modal dialog, drives Excel one cell per COM call
        /// and updates pbbReW and lblReW directly, so the caller waits until the file is saved or
        /// the error box closes. Run time grows with the row count: every panel writes at least
        /// 1,000 zone rows, 1,000 audio-zone rows and 256 equation rows on top of its devices.
        /// </summary>
        public void ExportPowerBI()
        {
            // A new Excel instance is started on every call, before the user has chosen a path.
            // That is why the cancel path below must still close the workbook and quit this
            // Application. The success path does the same after saving.
            var excel = new Microsoft.Office.Interop.Excel.Application();
            // xlWBATWorksheet creates a workbook holding a single worksheet.
            Microsoft.Office.Interop.Excel.Workbook wb = excel.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            // These nineteen variables start null and are bound to sheet positions only inside the
            // try block. From then on each one owns one table, and only the Cells writes through
            // it decide what that sheet holds.
            Microsoft.Office.Interop.Excel.Worksheet worksheet_LoopDeviceAll = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_LoopDevice_InGroup = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_LoopDevice_OutGroup = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Group = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Zones = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Panel = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Action_Prg = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Action_ofAttivazioneDevice = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Action_ofRipristinoDevice = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_AudioZones = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_EvacuationMatrix = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Timer = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_TimersOn_Action = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_TimersOff_Action = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_TriggerAll = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Triggerzone_Attivatori = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_Triggerzone_Attivabili = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_EquationAll = null;
            Microsoft.Office.Interop.Excel.Worksheet worksheet_EquationItem = null;
            // tPath stays empty unless the dialog returns a file name. After that it is only used
            // as the SaveAs target and in the success message.
            String tPath = "";
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            // With this filter, DefaultExt and AddExtension set to true, a name typed without an
            // extension gets .xlsx added. That matches the default format SaveAs uses for the file
            // below.
            saveFileDialog1.Filter = "Excel Files (*.xlsx)|*.xlsx";
            saveFileDialog1.DefaultExt = "xlsx";
            saveFileDialog1.AddExtension = true;
            // The DialogResult from ShowDialog is ignored. Only the FileName test on the next line
            // tells a cancel apart from a chosen file, because FileName stays empty when nothing
            // was picked.
            saveFileDialog1.ShowDialog();
            // A cancelled dialog returns an empty FileName, and the method ends before any sheet
            // is touched.
            if (saveFileDialog1.FileName != "") tPath = saveFileDialog1.FileName; else { wb.Close(); excel.Quit(); return; }
            // tLastIndex is declared outside the try so it exists for the whole method. The panel
            // loop gives it the node number of each panel as that panel is exported.
            int tLastIndex=0;
            //-------Append Worksheet to workbook-------
            try
            {
                // The template workbook starts with one sheet, so these 18 adds make 19, one for
                // each name in worksheetNames. The calls, the name list and the index assignments
                // below must change together.
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                wb.Worksheets.Add();
                // With no Before or After argument, Excel inserts each new sheet before the active
                // one. The template's own sheet therefore ends up last. Every sheet is empty at
                // this point, so position alone decides which table a sheet will hold.
                wb.Worksheets.Add();

                // Entry k of this list names the sheet at position k + 1. The saved workbook
                // carries these exact strings as sheet names, spelling included, so anything that
                // reads the file by sheet name depends on them.
                List<string> worksheetNames = new List<string>() { "LoopDevice", "LoopDeviceInGroup", "LoopDeviceOutGroup", "Groups", "Zones", "Panels", "Actions", "ActionsFromDeviceActivation", "ActionsFromDeviceRestore", "AudioZones", "EvacuationMatrix", "Timers", "TimersOnActions", "TmersOFFActions", "Triggers", "ZoneActivatingTriggers", "DeviceActivatingTriggers", "Equations", "EquationsItem" };
                //----Worksheet 1 -----
                int tAppoIndex = 0;
                // Row 1 of every sheet holds the headers written below, and data starts at row 2.
                int rowCount = 1;
                // Sheets are picked by position 1..19 and renamed only at the end. Each variable
                // therefore owns whatever sheet sits at its position.
                worksheet_LoopDeviceAll = wb.Worksheets[tAppoIndex + 1];
                worksheet_LoopDevice_InGroup = wb.Worksheets[tAppoIndex + 2];
                worksheet_LoopDevice_OutGroup = wb.Worksheets[tAppoIndex + 3];
                worksheet_Group = wb.Worksheets[tAppoIndex + 4];
                worksheet_Zones = wb.Worksheets[tAppoIndex + 5];
                worksheet_Panel = wb.Worksheets[tAppoIndex + 6];
                worksheet_Action_Prg = wb.Worksheets[tAppoIndex + 7];
                worksheet_Action_ofAttivazioneDevice = wb.Worksheets[tAppoIndex + 8];
                worksheet_Action_ofRipristinoDevice = wb.Worksheets[tAppoIndex + 9];
                worksheet_AudioZones = wb.Worksheets[tAppoIndex + 10];
                worksheet_EvacuationMatrix = wb.Worksheets[tAppoIndex + 11];
                worksheet_Timer = wb.Worksheets[tAppoIndex + 12];
                worksheet_TimersOn_Action = wb.Worksheets[tAppoIndex + 13];
                worksheet_TimersOff_Action = wb.Worksheets[tAppoIndex + 14];
                worksheet_TriggerAll = wb.Worksheets[tAppoIndex + 15];
                worksheet_Triggerzone_Attivatori = wb.Worksheets[tAppoIndex + 16];
                worksheet_Triggerzone_Attivabili = wb.Worksheets[tAppoIndex + 17];
                worksheet_EquationAll = wb.Worksheets[tAppoIndex + 18];
                worksheet_EquationItem = wb.Worksheets[tAppoIndex + 19];

                // The 39 headers must line up with the writes in the device loop. Columns 1-9 hold
                // identity, type, mode and zone. Column 10 holds PreactiveMode, columns 11-36 come
                // from the typeDevice array, and columns 37, 38 and 39 hold T-junction, physical
                // order and cluster. Renaming or moving a header means changing the matching
                // column number there too.
                worksheet_LoopDeviceAll.Cells[rowCount, 1] = "N°Serial";
                worksheet_LoopDeviceAll.Cells[rowCount, 2] = "PanelAddress";
                worksheet_LoopDeviceAll.Cells[rowCount, 3] = "Address";
                worksheet_LoopDeviceAll.Cells[rowCount, 4] = "Module";
                worksheet_LoopDeviceAll.Cells[rowCount, 5] = "Loop";
                worksheet_LoopDeviceAll.Cells[rowCount, 6] = "Label";
                worksheet_LoopDeviceAll.Cells[rowCount, 7] = "Type";
                worksheet_LoopDeviceAll.Cells[rowCount, 8] = "Mode";
                worksheet_LoopDeviceAll.Cells[rowCount, 9] = "ZonaIndex";
                worksheet_LoopDeviceAll.Cells[rowCount, 10] = "WarningOperatingMode";
                worksheet_LoopDeviceAll.Cells[rowCount, 11] = "Sensitivity";
                worksheet_LoopDeviceAll.Cells[rowCount, 12] = "HeatSensitivity";
                worksheet_LoopDeviceAll.Cells[rowCount, 13] = "OperatingMode";
                worksheet_LoopDeviceAll.Cells[rowCount, 14] = "DoNotSupervise";
                worksheet_LoopDeviceAll.Cells[rowCount, 15] = "Unlatching";
                worksheet_LoopDeviceAll.Cells[rowCount, 16] = "EvaluateAlert";
                worksheet_LoopDeviceAll.Cells[rowCount, 17] = "AlertToSupervise";
                worksheet_LoopDeviceAll.Cells[rowCount, 18] = "LedBlink";
                worksheet_LoopDeviceAll.Cells[rowCount, 19] = "DoNotDisableWithItsZone";
                worksheet_LoopDeviceAll.Cells[rowCount, 20] = "PriorityROUTPUT";
                worksheet_LoopDeviceAll.Cells[rowCount, 21] = "ROutputBlink";
                worksheet_LoopDeviceAll.Cells[rowCount, 22] = "LedAutoManagement";
                worksheet_LoopDeviceAll.Cells[rowCount, 23] = "OUTPUTType";
                worksheet_LoopDeviceAll.Cells[rowCount, 24] = "OUTPUTPatternStdBy";
                worksheet_LoopDeviceAll.Cells[rowCount, 25] = "OUTPUTPatternEarlyWarning";
                worksheet_LoopDeviceAll.Cells[rowCount, 26] = "OUTPUTPatternPreallarm";
                worksheet_LoopDeviceAll.Cells[rowCount, 27] = "OUTPUTPatternAllarm";
                worksheet_LoopDeviceAll.Cells[rowCount, 28] = "OUTPUTDisable";
                worksheet_LoopDeviceAll.Cells[rowCount, 29] = "Delay";
                worksheet_LoopDeviceAll.Cells[rowCount, 30] = "Silenciable";
                worksheet_LoopDeviceAll.Cells[rowCount, 31] = "OnUntilReset";
                worksheet_LoopDeviceAll.Cells[rowCount, 32] = "DoNotSupervise";
                worksheet_LoopDeviceAll.Cells[rowCount, 33] = "Inverted";
                worksheet_LoopDeviceAll.Cells[rowCount, 34] = "HoldOutputStateDuringReset";
                worksheet_LoopDeviceAll.Cells[rowCount, 35] = "LogOutputActivation";
                worksheet_LoopDeviceAll.Cells[rowCount, 36] = "AudioZoneIndex";
                worksheet_LoopDeviceAll.Cells[rowCount, 37] = "T-junctions";
                worksheet_LoopDeviceAll.Cells[rowCount, 38] = "PhysicalOrder";
                worksheet_LoopDeviceAll.Cells[rowCount, 39] = "ClusterIndex";
                //----Worksheet 2 -----
                worksheet_LoopDevice_InGroup.Cells[rowCount, 1] = "N°Serial";
                // The input-group and output-group sheets share one layout: hex serial, 1-based
                // group index, panel node. One device can take several rows here, one for each
                // group in its linked list.
                worksheet_LoopDevice_InGroup.Cells[rowCount, 2] = "GroupIndex";
                worksheet_LoopDevice_InGroup.Cells[rowCount, 3] = "PanelAddress";
                worksheet_LoopDevice_InGroup.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 3 -----
                worksheet_LoopDevice_OutGroup.Cells[rowCount, 1] = "N°Serial";
                worksheet_LoopDevice_OutGroup.Cells[rowCount, 2] = "GroupIndex";
                worksheet_LoopDevice_OutGroup.Cells[rowCount, 3] = "PanelAddress";
                worksheet_LoopDevice_OutGroup.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 7 -----
                worksheet_Action_Prg.Cells[rowCount, 1] = "N°Serial";
                // Both device-action sheets get exactly one row per enrolled device. The row holds
                // the hex serial, the action id or 65535, the panel node and the cluster + 1.
                worksheet_Action_Prg.Cells[rowCount, 2] = "ActionIndex";
                worksheet_Action_Prg.Cells[rowCount, 3] = "PanelAddress";
                worksheet_Action_Prg.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 8 -----
                worksheet_Action_ofAttivazioneDevice.Cells[rowCount, 1] = "N°Serial";
                worksheet_Action_ofAttivazioneDevice.Cells[rowCount, 2] = "ActionIndex";
                worksheet_Action_ofAttivazioneDevice.Cells[rowCount, 3] = "PanelAddress";
                worksheet_Action_ofAttivazioneDevice.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 4 -----
                worksheet_Group.Cells[rowCount, 1] = "GroupIndex";
                // Each panel first gets a 65535 "No Group" row in this sheet and then one row per
                // group that has members. GroupIndex here is the same 1-based number the group
                // link sheets write.
                worksheet_Group.Cells[rowCount, 2] = "PanelAddress";
                worksheet_Group.Cells[rowCount, 3] = "Label";
                worksheet_Group.Cells[rowCount, 4] = "ActivationTime";
                worksheet_Group.Cells[rowCount, 5] = "DeactivationTime";
                worksheet_Group.Cells[rowCount, 6] = "AutoAlarmDelay";
                worksheet_Group.Cells[rowCount, 7] = "CorrelationBType";
                worksheet_Group.Cells[rowCount, 8] = "LogicMode";
                worksheet_Group.Cells[rowCount, 9] = "HornetGroup";
                worksheet_Group.Cells[rowCount, 10] = "ClusterGroup";
                worksheet_Group.Cells[rowCount, 11] = "ClusterIndex";
                //----Worksheet 5 -----
                worksheet_Zones.Cells[rowCount, 1] = "ZonaIndex";
                // ZonaIndex runs 1 to 1000 plus 65535 for "No Zone". These are the same values the
                // device sheet writes in its column 9.
                worksheet_Zones.Cells[rowCount, 2] = "PanelAddress";
                worksheet_Zones.Cells[rowCount, 3] = "Label";
                worksheet_Zones.Cells[rowCount, 4] = "PreAlarmTime";
                worksheet_Zones.Cells[rowCount, 5] = "RecognizeTime";
                worksheet_Zones.Cells[rowCount, 6] = "ClusterIndex";
                //----Worksheet 6 -----
                worksheet_Panel.Cells[rowCount, 1] = "PanelAddress";
                // One row per exported panel. PanelAddress is the node number, which every other
                // sheet also writes as its PanelAddress.
                worksheet_Panel.Cells[rowCount, 2] = "Label";
                worksheet_Panel.Cells[rowCount, 3] = "ClusterIndex";
                //----Worksheet 9 -----
                worksheet_Action_ofRipristinoDevice.Cells[rowCount, 1] = "ActionIndex";
                // Per panel this sheet gets a 65535 "No Action" row and then ActionIndex 1 to 100.
                worksheet_Action_ofRipristinoDevice.Cells[rowCount, 2] = "PanelAddress";
                worksheet_Action_ofRipristinoDevice.Cells[rowCount, 3] = "Label";
                worksheet_Action_ofRipristinoDevice.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 10-----
                worksheet_AudioZones.Cells[rowCount, 1] = "AudioZoneIndex";
                worksheet_AudioZones.Cells[rowCount, 2] = "PanelAddress";
                worksheet_AudioZones.Cells[rowCount, 3] = "Label";
                worksheet_AudioZones.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 11 -----
                worksheet_EvacuationMatrix.Cells[rowCount, 1] = "GroupIndex";
                // The first GroupIndex column is the matrix row group and the second is the matrix
                // column group, both 1-based. Columns 4-7 take the four 2-bit fields of the matrix
                // byte.
                worksheet_EvacuationMatrix.Cells[rowCount, 2] = "GroupIndex";
                worksheet_EvacuationMatrix.Cells[rowCount, 3] = "PanelAddress";
                worksheet_EvacuationMatrix.Cells[rowCount, 4] = "StandBy";
                worksheet_EvacuationMatrix.Cells[rowCount, 5] = "Alert";
                worksheet_EvacuationMatrix.Cells[rowCount, 6] = "Pre AlLarm";
                worksheet_EvacuationMatrix.Cells[rowCount, 7] = "Allarm";
                worksheet_EvacuationMatrix.Cells[rowCount, 8] = "ClusterIndex";
                //----Worksheet 12 -----
                worksheet_Timer.Cells[rowCount, 1] = "TimerIndex";
                // Every panel gets all 32 timer slots as rows here, labelled or not.
                worksheet_Timer.Cells[rowCount, 2] = "PanelAddress";
                worksheet_Timer.Cells[rowCount, 3] = "Label";
                worksheet_Timer.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 13-----
                worksheet_TimersOn_Action.Cells[rowCount, 1] = "TimerIndex";
                // Timer-on rows appear only for timers whose StartActionId is set. The ActionIndex
                // is written 1-based.
                worksheet_TimersOn_Action.Cells[rowCount, 2] = "PanelAddress";
                worksheet_TimersOn_Action.Cells[rowCount, 3] = "ActionIndex";
                worksheet_TimersOn_Action.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 14 -----
                worksheet_TimersOff_Action.Cells[rowCount, 1] = "TimerIndex";
                // Timer-off rows appear only for timers whose StopActionId is set, again with
                // ActionIndex + 1.
                worksheet_TimersOff_Action.Cells[rowCount, 2] = "PanelAddress";
                worksheet_TimersOff_Action.Cells[rowCount, 3] = "ActionIndex";
                worksheet_TimersOff_Action.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 15 -----
                worksheet_TriggerAll.Cells[rowCount, 1] = "TriggerIndex";
                // Columns 4 and 5 describe the trigger's output device and action. They stay blank
                // when the output block is not a loop block.
                worksheet_TriggerAll.Cells[rowCount, 2] = "PanelAddress";
                worksheet_TriggerAll.Cells[rowCount, 3] = "Label";
                worksheet_TriggerAll.Cells[rowCount, 4] = "N°Serial";
                worksheet_TriggerAll.Cells[rowCount, 5] = "Action";
                worksheet_TriggerAll.Cells[rowCount, 6] = "ClusterIndex";
                //----Worksheet 16 -----
                worksheet_Triggerzone_Attivatori.Cells[rowCount, 1] = "TriggerIndex";
                // One row per zone in a trigger's zone range. PanelAddress and ClusterIndex here
                // name the trigger's target, which may be another node.
                worksheet_Triggerzone_Attivatori.Cells[rowCount, 2] = "PanelAddress";
                worksheet_Triggerzone_Attivatori.Cells[rowCount, 3] = "ZonaIndex";
                worksheet_Triggerzone_Attivatori.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 17 -----
                worksheet_Triggerzone_Attivabili.Cells[rowCount, 1] = "TriggerIndex";
                // One row per device in a trigger's device range, with the serial read from the
                // target panel and cluster.
                worksheet_Triggerzone_Attivabili.Cells[rowCount, 2] = "PanelAddress";
                worksheet_Triggerzone_Attivabili.Cells[rowCount, 3] = "N°Serial";
                worksheet_Triggerzone_Attivabili.Cells[rowCount, 4] = "ClusterIndex";
                //----Worksheet 18 -----
                worksheet_EquationAll.Cells[rowCount, 1] = "EquationIndex";
                // All 256 equation slots of every panel are listed here, whether used or not.
                worksheet_EquationAll.Cells[rowCount, 2] = "PanelAddress";
                worksheet_EquationAll.Cells[rowCount, 3] = "Label";
                worksheet_EquationAll.Cells[rowCount, 4] = "ValidationTime";
                worksheet_EquationAll.Cells[rowCount, 5] = "SustainTime";
                worksheet_EquationAll.Cells[rowCount, 6] = "ClusterIndex";
                //----Worksheet 19 -----
                worksheet_EquationItem.Cells[rowCount, 1] = "EquationIndex";
                // Operand rows fill ZonaIndex, N°Serial or GroupIndex together with State.
                // Operator rows fill only Operator. Both kinds carry EquationIndex, PanelAddress
                // and ClusterIndex.
                worksheet_EquationItem.Cells[rowCount, 2] = "PanelAddress";
                worksheet_EquationItem.Cells[rowCount, 3] = "ZonaIndex";
                worksheet_EquationItem.Cells[rowCount, 4] = "N°Serial";
                worksheet_EquationItem.Cells[rowCount, 5] = "GroupIndex";
                worksheet_EquationItem.Cells[rowCount, 6] = "State";
                worksheet_EquationItem.Cells[rowCount, 7] = "Operator";
                worksheet_EquationItem.Cells[rowCount, 8] = "ClusterIndex";
                // Row 1 now holds all headers, so the device sheet continues at row 2. The other
                // sheets use their own counters, which also start at 2.
                rowCount += 1;
                //-------Append Worksheet to workbook-------//

                int rowCount_W2 = 2;
                // These counters are declared once, outside the panel loop, so rows from every
                // panel follow on in the same sheets. They drive these sheets: W2 input groups, W3
                // output groups, W5 Groups, W6 Zones, W7 and W8 the device-action sheets, W9
                // Panels, W10 AudioZones, W11 the matrix, W12 Timers, W13 timer-on, W14 the
                // restore-action sheet, W15 triggers, W16 and W17 the trigger zone and device
                // sheets, W18 equations, W19 timer-off, W20 equation items.
                int rowCount_W3 = 2;
                int rowCount_W7 = 2;
                int rowCount_W8 = 2;
                int rowCount_W5 = 2;
                int rowCount_W6 = 2;
                int rowCount_W9 = 2;
                int rowCount_W10 = 2;
                int rowCount_W11 = 2;
                int rowCount_W12 = 2;
                int rowCount_W13 = 2;
                int rowCount_W14 = 2;
                int rowCount_W15 = 2;
                int rowCount_W16 = 2;
                int rowCount_W17 = 2;
                int rowCount_W18 = 2;
                int rowCount_W19 = 2;
                int rowCount_W20 = 2;
                    // Every row comes from this one cluster. ClusterIndex columns hold its index +
                    // 1.
                    int iCluster = A[0];
                    // Nodes 0-48 are scanned. Absent nodes and nodes that are not panels are
                    // skipped. PanelAddress is the node index itself, not +1.
                    for (byte iNodo = 0; iNodo < AnchiseGeneral.MAX_NUM_PANELS; iNodo++)
                    {
                        // A node is exported only if it is flagged present and its
                        // Panel.Flag.IsPanel equals exactly 1. Any other IsPanel value is skipped
                        // like an absent node.
                        if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].IsPresente == true)
                        {
                            if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Panel.Flag.IsPanel == 1)
                            {
                                // tLastIndex is overwritten for each panel, so after the scan it
                                // holds the node number of the last panel exported.
                                tLastIndex = iNodo;
                                //*** Parte 1
                                pbbReW.Minimum = 0;
                                // The bar is reset to 0 for every panel. Nine steps of 10 follow
                                // the device scan, so each panel ends at 90 of the 100 and Value
                                // never goes past Maximum.
                                pbbReW.Maximum = 100;
                                pbbReW.Value = 0;
                                pbbReW.Visible = true;
                                // The status label joins a string-table entry, the panel label and
                                // the node number in brackets.
                                lblReW.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 145, true) + " " + _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Panel.Label + " (" + iNodo.ToString() + ") ";
                                // The label is shown per panel and hidden again after the node
                                // loop, or left visible by the catch block.
                                lblReW.Visible = true;
                                // Modules 0 to 7 are checked and only boards whose Enrolled flag
                                // is non-zero are scanned. The nesting of module, loop and address
                                // sets the row order in the device sheet: by panel, then module,
                                // then loop, then address.
                                for (byte iModule = 0; iModule < 8; iModule++) if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                    {
                                        // Each enrolled module has two loops, index 0 and 1. The
                                        // loop index feeds both the Loop column formula and the
                                        // calls that take iLoop.
                                        for (byte iLoop = 0; iLoop < 2; iLoop++)
                                        {
                                            // The physical order map is rebuilt for each loop from
                                            // that loop's device table. 0xFF is passed as the
                                            // starting parent.
                                            Dictionary<int, int> t_PhysicalLoopOrder = new Dictionary<int, int>();
                                            // The dictionary is filled through ref and keyed by
                                            // device address. It is read below with iDevice, so it
                                            // must be built before the device scan of the same
                                            // loop starts.
                                            trovaFigliOrderFun(ref t_PhysicalLoopOrder, 0xFF, _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device);
                                            // T-junction detection is per loop, so every device on
                                            // a loop gets the same YES or NO in column 37.
                                            bool tT_Junction = ControlloBranchPrg(iNodo, iLoop, iModule);
                                            // Addresses 0 to 240 are scanned, 241 slots in all.
                                            // Address 0 is included here, while the trigger
                                            // lookups below only accept addresses 1 to 240.
                                            for (int iDevice = 0; iDevice < 241; iDevice++)
                                            {
                                                // Only devices with the Enrolled bit set get a
                                                // device row. Every link sheet row in this block
                                                // copies this device's serial, so unenrolled devices
                                                // also have no link rows.
                                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.Flags.Enrolled, (int)DEVICE_FLAGS_RT_FIELD.Enrolled))
                                                {
                                                    // The serial number is converted from its decimal
                                                    // text to a base-16 string. All sheets show device
                                                    // serials in this form, so they can be joined on it.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 1] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].SerialNumber.ToString(), 10, 16);
                                                    // PanelAddress is the raw node number. The Groups,
                                                    // Zones and Panels sheets write the same number, so
                                                    // rows can be joined on it.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 2] = iNodo;
                                                    // Address is the device slot as stored, 0-based,
                                                    // unlike Module, which is written 1-based.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 3] = iDevice;
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 4] = iModule + 1;
                                                    // Loops are numbered across the panel: loop = 2 *
                                                    // module + loop + 1. Example: module index 3, loop
                                                    // index 1 gives loop 8. The Module column is simply
                                                    // the module index + 1.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 5] = (2 * iModule + (iLoop + 1));
                                                    // The label is written exactly as stored, so an
                                                    // empty label gives an empty cell.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 6] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.Label;
                                                    // typeDevice is called once per device. Entry 0
                                                    // fills Type now, and the rest of the array fills
                                                    // columns 11 to 36 further down, so its order must
                                                    // match those headers.
                                                    String[] tTypeDevice = typeDevice(iDevice, iLoop, iModule, iNodo);
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 7] = tTypeDevice[0];
                                                    // ModeDevice turns the raw CommonLinePrg.Mode value
                                                    // into the text of the Mode column.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 8] = ModeDevice(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.Mode);
                                                    // 0xFFFF means the device has no zone and is written
                                                    // as is. The value matches the 65535 "No Zone" row
                                                    // in the Zones sheet. Other zones are stored 0-based
                                                    // and written 1-based.
                                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.Zona != 0xFFFF) worksheet_LoopDeviceAll.Cells[rowCount, 9] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.Zona + 1; else worksheet_LoopDeviceAll.Cells[rowCount, 9] = 0xFFFF;
                                                    // tIoType decides which group sheets a device may
                                                    // appear in. Convert.ToByte throws OverflowException
                                                    // above 255. iDevice stops at 240 and the other
                                                    // indexes are byte-sized loop variables, so only
                                                    // iCluster depends on outside data.
                                                    int tIoType = AnchiseFunction.IsPuntoInOut(_Ram_Globale, System.Convert.ToByte(iCluster), System.Convert.ToByte(iNodo), System.Convert.ToByte(iModule), System.Convert.ToByte(iLoop), System.Convert.ToByte(iDevice));

                                                    //--Tabella Device Input
                                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.InputGroups != 0xFFFF)
                                                    {
                                                        // Input groups are listed only for points whose
                                                        // IsPuntoInOut result is 0 or 2, and output groups
                                                        // only for 1 or 2. A device with a group set but the
                                                        // other type gets no row in that sheet.
                                                        if ((tIoType == 0 || tIoType == 2))
                                                        {
                                                            bool tT_Continue_Gruppi = true;
                                                            // InputGroups holds the first index into GrupList,
                                                            // not a group number. Each GrupList entry gives a
                                                            // GroupId and the next index. Example: head 5 whose
                                                            // GroupId is 12 and NextGroup 9 writes group 13,
                                                            // then follows entry 9, until a NextGroup of 0xFFFF
                                                            // ends the walk.
                                                            int tGroupDevice = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.InputGroups;
                                                            int Emergenza = 0;
                                                            // Group membership is a linked list through
                                                            // GrupList[..].NextGroup that ends at 0xFFFF.
                                                            // Emergenza stops the walk after 10000 steps so a
                                                            // list that loops back never hangs the export.
                                                            while (tT_Continue_Gruppi)
                                                            {
                                                                if (tGroupDevice != 0xFFFF)
                                                                {
                                                                    // GrupList is indexed with a value read from device
                                                                    // data, so each link must be a valid GrupList index.
                                                                    // GroupId is the group number stored 0-based.
                                                                    int tGroupId = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].GrupList[tGroupDevice].GroupId;
                                                                    // This copies the serial already written in column 1
                                                                    // of the device sheet, so that cell must be filled
                                                                    // before any of the link sheets are written.
                                                                    worksheet_LoopDevice_InGroup.Cells[rowCount_W2, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                                    // Writing GroupId + 1 matches the Groups sheet,
                                                                    // which writes iGroup + 1. A link row with
                                                                    // GroupIndex 13 therefore joins the group stored at
                                                                    // index 12 on the same PanelAddress.
                                                                    worksheet_LoopDevice_InGroup.Cells[rowCount_W2, 2] = tGroupId + 1;
                                                                    worksheet_LoopDevice_InGroup.Cells[rowCount_W2, 3] = iNodo;
                                                                    rowCount_W2++;
                                                                    tGroupDevice = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].GrupList[tGroupDevice].NextGroup;
                                                                }
                                                                else
                                                                {
                                                                    tT_Continue_Gruppi = false;
                                                                }
                                                                // Emergenza also counts the final pass that meets
                                                                // 0xFFFF, so a list with N groups ends after N + 1
                                                                // passes. The 10000 cap only matters for a list that
                                                                // never reaches the end marker.
                                                                Emergenza += 1;
                                                                if (Emergenza >= 10000) tT_Continue_Gruppi = false;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        worksheet_LoopDevice_InGroup.Cells[rowCount_W2, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                        // Devices with no input group still get one row with
                                                        // 65535. That value matches the "No Group" row
                                                        // written for each panel in the Groups sheet.
                                                        worksheet_LoopDevice_InGroup.Cells[rowCount_W2, 2] = 0xFFFF;
                                                        // The placeholder row still carries the panel node,
                                                        // so a device with no input group can be joined to
                                                        // the "No Group" row of its own panel.
                                                        worksheet_LoopDevice_InGroup.Cells[rowCount_W2, 3] = iNodo;
                                                        rowCount_W2++;
                                                    }
                                                    //--Tabella Device Output
                                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.OutputGroup != 0xFFFF)
                                                    {
                                                        bool tT_Continue_Gruppi = true;
                                                        int tGroupDevice = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.OutputGroup;
                                                        int Emergenza = 0;
                                                        // The output side uses the same type gate as the
                                                        // input side, but with types 1 and 2. A device whose
                                                        // IsPuntoInOut result is 0 but has an output group
                                                        // set gets no row. A device with no output group
                                                        // gets the 65535 row below whatever its type.
                                                        if (tIoType == 1 || tIoType == 2)
                                                        {
                                                            while (tT_Continue_Gruppi)
                                                            {
                                                                if (tGroupDevice != 0xFFFF)
                                                                {
                                                                    int tGroupId = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].GrupList[tGroupDevice].GroupId;
                                                                    worksheet_LoopDevice_OutGroup.Cells[rowCount_W3, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                                    // GroupId + 1 again gives the 1-based GroupIndex
                                                                    // used in the Groups sheet. Example: GroupId 0 is
                                                                    // written as 1.
                                                                    worksheet_LoopDevice_OutGroup.Cells[rowCount_W3, 2] = tGroupId + 1;
                                                                    worksheet_LoopDevice_OutGroup.Cells[rowCount_W3, 3] = iNodo;
                                                                    rowCount_W3++;
                                                                    tGroupDevice = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].GrupList[tGroupDevice].NextGroup;
                                                                }
                                                                else
                                                                {
                                                                    tT_Continue_Gruppi = false;
                                                                }
                                                                Emergenza += 1;
                                                                if (Emergenza >= 10000) tT_Continue_Gruppi = false;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Devices with no output group also get one row with
                                                        // 65535, so every device appears once here at least.
                                                        worksheet_LoopDevice_OutGroup.Cells[rowCount_W3, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                        worksheet_LoopDevice_OutGroup.Cells[rowCount_W3, 2] = 0xFFFF;
                                                        worksheet_LoopDevice_OutGroup.Cells[rowCount_W3, 3] = iNodo;
                                                        rowCount_W3++;
                                                    }
                                                    //--Tabella Device Attivabile
                                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.OnActionID != 0xFFFF)
                                                    {
                                                        // Column 1 copies the serial from the device sheet's
                                                        // current row. The device row must not advance
                                                        // before this copy, or the action row would carry
                                                        // the next device's serial.
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                        // OnActionID is written as stored, without the +1
                                                        // used for group, zone and timer action indexes.
                                                        // 0xFFFF below marks "no action".
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 2] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.OnActionID;
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 3] = iNodo;
                                                        // ClusterIndex is the cluster index + 1, the same
                                                        // value the device sheet writes in column 39.
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 4] = iCluster + 1;
                                                        rowCount_W7++;
                                                    }
                                                    else
                                                    {
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                        // Each enrolled device gets exactly one row in this
                                                        // sheet, whether it has an action or not.
                                                        // rowCount_W7 therefore keeps pace with rowCount:
                                                        // after 150 enrolled devices both stand at 152.
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 2] = 0xFFFF;
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 3] = iNodo;
                                                        worksheet_Action_Prg.Cells[rowCount_W7, 4] = iCluster + 1;
                                                        rowCount_W7++;
                                                    }
                                                    //--Tabella Device DeAttivabile
                                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.OffActionID != 0xFFFF)
                                                    {
                                                        // The device's OffActionID goes to the sheet named
                                                        // "ActionsFromDeviceActivation".
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                        // OffActionID is written as stored, with no +1, just
                                                        // like OnActionID in the sheet before.
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 2] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.OffActionID;
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 3] = iNodo;
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 4] = iCluster + 1;
                                                        rowCount_W8++;
                                                    }
                                                    else
                                                    {
                                                        // The same one-row-per-device rule keeps rowCount_W8
                                                        // equal to rowCount, so this sheet and the device
                                                        // sheet have the same number of data rows.
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 1] = worksheet_LoopDeviceAll.Cells[rowCount, 1];
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 2] = 0xFFFF;
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 3] = iNodo;
                                                        worksheet_Action_ofAttivazioneDevice.Cells[rowCount_W8, 4] = iCluster + 1;
                                                        rowCount_W8++;
                                                    }
                                                    //--prima parte della tabella Device
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 10] = PreactiveMode(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[iModule].LoopPrg[iLoop].Device[iDevice].CommonLinePrg.Flags.PreactiveMode);
                                                    // Entries 1, 2 and 3 of the typeDevice array go to
                                                    // the Sensitivity, HeatSensitivity and OperatingMode
                                                    // columns.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 11] = tTypeDevice[1];
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 12] = tTypeDevice[2];
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 13] = tTypeDevice[3];
                                                    // The string array from typeDevice must hold at
                                                    // least 27 entries. Entries 1-3 fill columns 11-13
                                                    // and entries 4-26 fill columns 14-36.
                                                    for (int i1 = 4; i1 < 27; i1++)
                                                    {
                                                        // The column is i1 + 10. Example: i1 = 4 writes
                                                        // column 14 (DoNotSupervise) and i1 = 26 writes
                                                        // column 36 (AudioZoneIndex). Column 37 is written
                                                        // separately below.
                                                        worksheet_LoopDeviceAll.Cells[rowCount, (i1 + 10)] = tTypeDevice[i1];
                                                    }
                                                    //**********************************
                                                    //parte 2
                                                    //********************************** */
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 37] = "NO";
                                                    // "NO" is written first and then replaced with "YES"
                                                    // when the loop has a T-junction, so the cell is
                                                    // never left empty.
                                                    if (tT_Junction) worksheet_LoopDeviceAll.Cells[rowCount, 37] = "YES";
                                                    //Records Order         
                                                    int tPhysicalValue = 0;
                                                    // TryGetValue leaves 0 when the device is not in the
                                                    // map, so unordered devices show PhysicalOrder 0.
                                                    t_PhysicalLoopOrder.TryGetValue(iDevice, out tPhysicalValue);
                                                    // PhysicalOrder is the value that trovaFigliOrderFun
                                                    // stored for this address in the current loop's map.
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 38] = tPhysicalValue;
                                                    worksheet_LoopDeviceAll.Cells[rowCount, 39] = iCluster + 1;
                                                    // This is the only place rowCount advances during
                                                    // the scan. Every write for this device, including
                                                    // the serial copies into the link and action sheets,
                                                    // has used the same row before it.
                                                    rowCount += 1;
                                                }
                                            }
                                        }
                                    }
                                // The first 10% step marks the end of this panel's device scan.
                                // The remaining steps follow each table below.
                                pbbReW.Value += 10;
                                //***Parte 2
                                //Group        
                                worksheet_Group.Cells[rowCount_W5, 1] = 65535;
                                worksheet_Group.Cells[rowCount_W5, 2] = iNodo;
                                worksheet_Group.Cells[rowCount_W5, 3] = "No Group";
                                // The placeholder fills the remaining columns with zeros and OFF
                                // or NO, so it has the same shape as a real group row.
                                worksheet_Group.Cells[rowCount_W5, 4] = 0;
                                worksheet_Group.Cells[rowCount_W5, 5] = 0;
                                worksheet_Group.Cells[rowCount_W5, 6] = 0;
                                worksheet_Group.Cells[rowCount_W5, 7] = "OFF";
                                worksheet_Group.Cells[rowCount_W5, 8] = 0;
                                worksheet_Group.Cells[rowCount_W5, 9] = "NO";
                                worksheet_Group.Cells[rowCount_W5, 10] = "NO";
                                worksheet_Group.Cells[rowCount_W5, 11] = iCluster + 1;
                                rowCount_W5 += 1;

                                // Only groups with at least one input or output member are listed,
                                // out of 1000 slots per panel.
                                for (int iGroup = 0; iGroup < AnchiseGeneral.MAX_NUM_GROUP; iGroup++)
                                {
                                    // MyGrupList decides whether a group is listed, while Gruppi
                                    // at the same index supplies every value written. The two
                                    // tables must stay aligned by index. A group with members only
                                    // in GroupOUT is still listed.
                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].MyGrupList[iGroup].GroupIN.Count > 0 || _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].MyGrupList[iGroup].GroupOUT.Count > 0)
                                    {
                                        // GroupIndex is iGroup + 1, the same number the group link
                                        // sheets write from GroupId + 1.
                                        worksheet_Group.Cells[rowCount_W5, 1] = iGroup + 1;
                                        worksheet_Group.Cells[rowCount_W5, 2] = iNodo;
                                        // Unlabelled groups get a padded name. Example: index 7
                                        // gives "Group 0008".
                                        if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].Label != "") worksheet_Group.Cells[rowCount_W5, 3] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].Label; else worksheet_Group.Cells[rowCount_W5, 3] = "Group " + (iGroup + 1).ToString("0000");
                                        // Activation, deactivation and AutoAlarmDelay are written
                                        // as the raw stored numbers, without any unit conversion.
                                        worksheet_Group.Cells[rowCount_W5, 4] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].activation_time;
                                        worksheet_Group.Cells[rowCount_W5, 5] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].deactivation_time;
                                        worksheet_Group.Cells[rowCount_W5, 6] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].AutoAlarmDelay;
                                        // Convert.ToBoolean returns true for any non-zero number,
                                        // so any non-zero force_deactivation value gives "ON" in
                                        // the CorrelationBType column.
                                        if (Convert.ToBoolean(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].Flags.force_deactivation)) worksheet_Group.Cells[rowCount_W5, 7] = "ON"; else worksheet_Group.Cells[rowCount_W5, 7] = "OFF";
                                        // A LogicMode of 0 is written as local coincidence; any
                                        // other value is written as network coincidence.
                                        if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].LogicMode == 0) worksheet_Group.Cells[rowCount_W5, 8] = "Local Coincidence"; else worksheet_Group.Cells[rowCount_W5, 8] = "Network Coincidence";
                                        // HornetGroup and ClusterGroup follow the same rule: any
                                        // non-zero flag value becomes "YES".
                                        if (Convert.ToBoolean(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].Flags.HornetGroup)) worksheet_Group.Cells[rowCount_W5, 9] = "YES"; else worksheet_Group.Cells[rowCount_W5, 9] = "NO";
                                        if (Convert.ToBoolean(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Gruppi[iGroup].Flags.ClusterGroup)) worksheet_Group.Cells[rowCount_W5, 10] = "YES"; else worksheet_Group.Cells[rowCount_W5, 10] = "NO";
                                        worksheet_Group.Cells[rowCount_W5, 11] = iCluster + 1;
                                        rowCount_W5 += 1;
                                    }
                                }
                                pbbReW.Value += 10;
                                //Zones
                                worksheet_Zones.Cells[rowCount_W6, 1] = 65535;
                                worksheet_Zones.Cells[rowCount_W6, 2] = iNodo;
                                worksheet_Zones.Cells[rowCount_W6, 3] = "No Zone";
                                worksheet_Zones.Cells[rowCount_W6, 4] = 0;
                                worksheet_Zones.Cells[rowCount_W6, 5] = 0;
                                worksheet_Zones.Cells[rowCount_W6, 6] = iCluster + 1;
                                rowCount_W6 += 1;
                                // All 1000 zone slots are written per panel, labelled or not.
                                for (int iZone = 0; iZone < AnchiseGeneral.MAX_NUM_ZONE; iZone++)
                                {
                                    // Zone rows run 1 to 1000 and line up with the device sheet's
                                    // Zona + 1. Example: a device stored in zone 0 shows ZonaIndex
                                    // 1, which is this row.
                                    worksheet_Zones.Cells[rowCount_W6, 1] = iZone + 1;
                                    worksheet_Zones.Cells[rowCount_W6, 2] = iNodo;
                                    // Zone labels are written as stored, empty or not. Groups
                                    // instead get a padded default name when their label is empty.
                                    worksheet_Zones.Cells[rowCount_W6, 3] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Zone[iZone].Label;
                                    // PreAlarmTime and RecognizeTime are copied as raw stored
                                    // numbers.
                                    worksheet_Zones.Cells[rowCount_W6, 4] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Zone[iZone].PreAlarmTime;
                                    worksheet_Zones.Cells[rowCount_W6, 5] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Zone[iZone].RecognizeTime;
                                    worksheet_Zones.Cells[rowCount_W6, 6] = iCluster + 1;
                                    rowCount_W6 += 1;
                                }
                                pbbReW.Value += 10;
                                //Panel
                                worksheet_Panel.Cells[rowCount_W9, 1] = iNodo;
                                worksheet_Panel.Cells[rowCount_W9, 2] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Panel.Label;
                                worksheet_Panel.Cells[rowCount_W9, 3] = iCluster + 1;
                                // rowCount_W9 is used only by the Panels sheet. So after the scan
                                // this sheet has rowCount_W9 - 2 rows, one per exported panel.
                                rowCount_W9++;
                                pbbReW.Value += 10;
                                //ActionPrg
                                worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 1] = 65535;
                                // As with groups and zones, each panel gets its own 65535 row, so
                                // this sheet also needs ActionIndex together with PanelAddress to
                                // find one row.
                                worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 2] = iNodo;
                                worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 3] = "No Action";
                                worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 4] = iCluster + 1;
                                rowCount_W14 += 1;
                                // This sheet holds 100 rows per panel after the 65535 "No Action"
                                // row. Labels come from the Zone table at the same index.
                                for (int iAction = 0; iAction < 100; iAction++)
                                {
                                    // ActionIndex here runs 1 to 100 for every panel. The row
                                    // count grows by 101 per panel, including the "No Action" row.
                                    worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 1] = iAction + 1;
                                    worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 2] = iNodo;
                                    worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 3] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Zone[iAction].Label;
                                    worksheet_Action_ofRipristinoDevice.Cells[rowCount_W14, 4] = iCluster + 1;
                                    rowCount_W14 += 1;
                                }
                                pbbReW.Value += 10;
                                //AudioZones
                                worksheet_AudioZones.Cells[rowCount_W10, 1] = 65535;
                                worksheet_AudioZones.Cells[rowCount_W10, 2] = iNodo;
                                // The placeholder label is written exactly as spelled here. It is
                                // plain cell text and nothing in this method depends on its value.
                                worksheet_AudioZones.Cells[rowCount_W10, 3] = "No AaudioZone";
                                worksheet_AudioZones.Cells[rowCount_W10, 4] = iCluster + 1;
                                rowCount_W10 += 1;
                                // 1000 audio-zone rows per panel follow the 65535 row. Labels come
                                // from the Zone table at the same index.
                                for (int iAzone = 0; iAzone < 1000; iAzone++)
                                {
                                    // Audio-zone indexes run 1 to 1000, so each panel adds 1001
                                    // rows to this sheet, counting the 65535 row.
                                    worksheet_AudioZones.Cells[rowCount_W10, 1] = iAzone + 1;
                                    worksheet_AudioZones.Cells[rowCount_W10, 2] = iNodo;
                                    worksheet_AudioZones.Cells[rowCount_W10, 3] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Zone[iAzone].Label;
                                    worksheet_AudioZones.Cells[rowCount_W10, 4] = iCluster + 1;
                                    rowCount_W10 += 1;
                                }
                                pbbReW.Value += 10;
                                //EvacuationMatrix
                                for (int iRowGroup = 0; iRowGroup < 240; iRowGroup++)
                                {
                                    // The matrix is 240 by 240, so 57,600 bytes are read per
                                    // panel. Only cells with a non-zero byte produce a row.
                                    for (int iColoumnGroup = 0; iColoumnGroup < 240; iColoumnGroup++)
                                    {
                                        // The first index picks the row group, which goes to
                                        // column 1 below, and Row[] picks the column group, which
                                        // goes to column 2.
                                        byte t_data = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].GrupMatrix[iRowGroup].Row[iColoumnGroup];
                                        // Each matrix byte packs four 2-bit fields, one per state
                                        // column: bits 0-1 StandBy (column 4), bits 2-3 Alert
                                        // (column 5), bits 4-5 Pre Alarm (column 6), bits 6-7
                                        // Alarm (column 7). A byte with all four fields zero
                                        // produces no row. Example: 0x09 is 00 00 10 01, so
                                        // StandBy holds 1 and Alert holds 2.
                                        if (((t_data >> 0) & 0x03) == 0 && ((t_data >> 2) & 0x03) == 0 && ((t_data >> 4) & 0x03) == 0 && ((t_data >> 6) & 0x03) == 0) { }
                                        else
                                        {
                                            bool topIsPresent = false;
                                            // Another example: 0xC3 is 11 00 00 11. iStatus 0
                                            // reads 3 and writes "Allarm" in column 4. iStatus 1
                                            // and 2 read 0 and leave columns 5 and 6 empty.
                                            // iStatus 3 reads 3 and writes "Allarm" in column 7.
                                            for (int iStatus = 0; iStatus < 4; iStatus++)
                                            {

                                                // Field iStatus is (t_data >> 2*iStatus) & 0x03 and
                                                // lands in column 4 + iStatus. A field value of 1 is
                                                // written as "Alert" and 2 as "Pre Allarm".
                                                if (((t_data >> (iStatus * 2)) & 0x03) == 1)
                                                {
                                                    topIsPresent = true;
                                                    // The text depends on the field value, not on the
                                                    // column. So the StandBy column can read "Alert",
                                                    // "Pre Allarm" or "Allarm" just like the others.
                                                    worksheet_EvacuationMatrix.Cells[rowCount_W11, (4 + iStatus)] = "Alert";
                                                }
                                                else if (((t_data >> (iStatus * 2)) & 0x03) == 2)
                                                {
                                                    topIsPresent = true;
                                                    worksheet_EvacuationMatrix.Cells[rowCount_W11, (4 + iStatus)] = "Pre Allarm";
                                                }
                                                else if (((t_data >> (iStatus * 2)) & 0x03) == 3)
                                                {
                                                    topIsPresent = true;
                                                    worksheet_EvacuationMatrix.Cells[rowCount_W11, (4 + iStatus)] = "Allarm";
                                                }
                                            }
                                            // The row keys are written only after the status
                                            // cells, into the same row; rowCount_W11 then advances
                                            // once per non-zero matrix cell.
                                            if (topIsPresent)
                                            {
                                                // Both group keys are written 1-based. Example: a
                                                // non-zero byte at GrupMatrix[4].Row[9] gives
                                                // GroupIndex 5 in column 1 and 10 in column 2.
                                                worksheet_EvacuationMatrix.Cells[rowCount_W11, 1] = iRowGroup + 1;
                                                worksheet_EvacuationMatrix.Cells[rowCount_W11, 2] = iColoumnGroup + 1;
                                                worksheet_EvacuationMatrix.Cells[rowCount_W11, 3] = iNodo;
                                                worksheet_EvacuationMatrix.Cells[rowCount_W11, 8] = iCluster + 1;
                                                // rowCount_W11 is not reset per panel, so the matrix
                                                // rows of all panels follow one after another, told
                                                // apart by PanelAddress in column 3.
                                                rowCount_W11 += 1;
                                            }
                                        }
                                    }
                                }
                                pbbReW.Value += 10;
                                //TimerPrg
                                for (int iTimer = 0; iTimer < 32; iTimer++)
                                {
                                    // All 32 timer slots are written as rows on every panel, so
                                    // this sheet grows by exactly 32 rows per panel.
                                    worksheet_Timer.Cells[rowCount_W12, 1] = iTimer + 1;
                                    worksheet_Timer.Cells[rowCount_W12, 2] = iNodo;
                                    worksheet_Timer.Cells[rowCount_W12, 3] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Timers[iTimer].Label;
                                    worksheet_Timer.Cells[rowCount_W12, 4] = iCluster + 1;
                                    rowCount_W12 += 1;

                                    // A StartActionId of 0xFFFF means no start action, and the
                                    // timer then gets no timer-on row. Any other value gives one
                                    // row.
                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Timers[iTimer].StartActionId != 0xFFFF)
                                    {
                                        worksheet_TimersOn_Action.Cells[rowCount_W13, 1] = iTimer + 1;
                                        worksheet_TimersOn_Action.Cells[rowCount_W13, 2] = iNodo;
                                        // The action id is written 1-based. Example: StartActionId
                                        // 0 is written as ActionIndex 1.
                                        worksheet_TimersOn_Action.Cells[rowCount_W13, 3] = (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Timers[iTimer].StartActionId + 1);
                                        worksheet_TimersOn_Action.Cells[rowCount_W13, 4] = iCluster + 1;
                                        rowCount_W13 += 1;
                                    }
                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Timers[iTimer].StopActionId != 0xFFFF)
                                    {
                                        // The timers-off sheet uses the rowCount_W19 counter.
                                        worksheet_TimersOff_Action.Cells[rowCount_W19, 1] = iTimer + 1;
                                        worksheet_TimersOff_Action.Cells[rowCount_W19, 2] = iNodo;
                                        // StopActionId is also written + 1, so 4 becomes 5.
                                        worksheet_TimersOff_Action.Cells[rowCount_W19, 3] = (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Timers[iTimer].StopActionId + 1);
                                        worksheet_TimersOff_Action.Cells[rowCount_W19, 4] = iCluster + 1;
                                        rowCount_W19 += 1;
                                    }
                                }
                                pbbReW.Value += 10;
                                //TriggerPrg
                                for (int iTrigger = 0; iTrigger < 500; iTrigger++)
                                {

                                    // A trigger is exported only when both its start and stop
                                    // events differ from 255. Unused trigger slots produce no rows
                                    // in any trigger sheet.
                                    if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Event_start != 255 && _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Event_stop != 255)
                                    {
                                        // The index, panel, label and cluster columns are written
                                        // first because they never depend on the output block.
                                        // Columns 4 and 5 are added only when the block check
                                        // below passes.
                                        worksheet_TriggerAll.Cells[rowCount_W15, 1] = iTrigger + 1;
                                        worksheet_TriggerAll.Cells[rowCount_W15, 2] = iNodo;
                                        worksheet_TriggerAll.Cells[rowCount_W15, 3] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Label;
                                        worksheet_TriggerAll.Cells[rowCount_W15, 6] = iCluster + 1;
                                        // The check keeps the lookup on loop blocks only. Block
                                        // values at or above BLOCK_NAC_MODULE_BASE skip both the
                                        // serial and the Action text.
                                        if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Uscita.block >= 0 && _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Uscita.block < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                                        {
                                            byte tModulo = 0, tLoop = 0;
                                            // A trigger output block packs module and loop: module
                                            // = block / 2, loop = block % 2. Example: block 3 is
                                            // module 1, loop 1. The guard above keeps NAC and
                                            // higher blocks out of this lookup.
                                            tModulo = Convert.ToByte(Convert.ToByte(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Uscita.block) / 2);
                                            tLoop = Convert.ToByte(Convert.ToByte(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Uscita.block) % 2);
                                            // address is used directly as the index into the
                                            // Device array. The check below limits it to 1 to 240
                                            // before the serial is read.
                                            byte tDevice = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Uscita.address;
                                            // Address 0 and addresses of 241 and above get no
                                            // serial. The Device array is indexed 0..240, so the
                                            // serial column stays empty for them.
                                            if (tDevice > 0 && tDevice < 241)
                                            {
                                                // The output serial is always read from the
                                                // trigger's own cluster and panel. It uses the
                                                // module and loop taken from block and is shown in
                                                // the same base-16 form as the device sheet.
                                                worksheet_TriggerAll.Cells[rowCount_W15, 4] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[tModulo].LoopPrg[tLoop].Device[tDevice].SerialNumber.ToString(), 10, 16);
                                            }
                                            // Only Mode 0, 1 and 2 have text. Any other value
                                            // leaves the Action column blank.
                                            if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Option.Mode == 0) worksheet_TriggerAll.Cells[rowCount_W15, 5] = "SET"; else if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Option.Mode == 1) worksheet_TriggerAll.Cells[rowCount_W15, 5] = "RESET"; else if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Option.Mode == 2) worksheet_TriggerAll.Cells[rowCount_W15, 5] = "TOGGLE";
                                        }
                                        // The trigger row advances even when the output block is
                                        // out of range. Such a trigger keeps only index, panel,
                                        // label and cluster.
                                        rowCount_W15 += 1;
                                        // Zone activators are listed only when both ends of the
                                        // range are set (not 0xFFFF).
                                        if (!(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Zona.Start == 0xFFFF) && !(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Zona.End == 0xFFFF))
                                        {
                                            // The trigger's Cluster and Panel bytes name the
                                            // target for the zone rows. They change only the
                                            // PanelAddress and ClusterIndex columns; the zone
                                            // range itself comes from this trigger.
                                            byte tClust = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Cluster;
                                            byte tNodo = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Panel;
                                            // A zero Panel or Cluster on the trigger means the
                                            // trigger's own panel or cluster. Only zero is treated
                                            // that way in this zone branch.
                                            if (tNodo == 0) tNodo = Convert.ToByte(iNodo);
                                            if (tClust == 0) tClust = Convert.ToByte(iCluster);
                                            // The zone range is inclusive, so Start 4 and End 6
                                            // give three rows (zones 5, 6, 7 after the +1). If
                                            // Start is greater than End, no rows are written.
                                            for (int iZone = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Zona.Start; iZone < _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Zona.End + 1; iZone++)
                                            {
                                                // TriggerIndex matches column 1 of the trigger
                                                // sheet. PanelAddress here is the target node, which
                                                // can differ from the node in the trigger sheet, so
                                                // a join has to allow for that.
                                                worksheet_Triggerzone_Attivatori.Cells[rowCount_W16, 1] = iTrigger + 1;
                                                worksheet_Triggerzone_Attivatori.Cells[rowCount_W16, 2] = tNodo;
                                                worksheet_Triggerzone_Attivatori.Cells[rowCount_W16, 3] = iZone + 1;
                                                // After the zero fallback tClust is the real cluster
                                                // index, so tClust + 1 matches the ClusterIndex of
                                                // every other sheet. Example: a trigger with Cluster
                                                // 0 on cluster index 2 writes 3.
                                                worksheet_Triggerzone_Attivatori.Cells[rowCount_W16, 4] = tClust + 1;
                                                rowCount_W16 += 1;
                                            }
                                        }
                                        // The device range is taken from Punto, independently of
                                        // the output block in Uscita. A trigger can list activated
                                        // devices even when its output block was out of range.
                                        if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Punto.Block >= 0 && _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Punto.Block < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                                        {
                                            byte tModulo = 0, tLoop = 0;
                                            byte tClust = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Cluster;
                                            byte tNodo = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Panel;
                                            // In the device branch both 0 and 255 fall back to the
                                            // current panel and cluster.
                                            if (tNodo == 0 || tNodo == 255) tNodo = Convert.ToByte(iNodo);
                                            if (tClust == 0 || tClust == 255) tClust = Convert.ToByte(iCluster);
                                            // Punto.Block splits the same way as the output block.
                                            // Example: block 4 gives module 2, loop 0.
                                            tModulo = Convert.ToByte(Convert.ToByte(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Punto.Block) / 2);
                                            tLoop = Convert.ToByte(Convert.ToByte(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Punto.Block) % 2);
                                            // Start and End are bytes, so the loop below can run
                                            // from at most 1 to 240. End values above 240 are cut
                                            // off by the loop's own limit.
                                            byte tIndStart = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Punto.Address.Start;
                                            byte tIndEnd = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Triggers[iTrigger].Punto.Address.End;
                                            // The start address is range-checked; the loop runs
                                            // inclusively up to End, stopping at 240. Example: Start 10 and
                                            // End 12 list devices 10, 11 and 12.
                                            if (tIndStart > 0 && tIndStart < 241)
                                            {
                                                for (int iDevice = tIndStart; iDevice < tIndEnd + 1 && iDevice < 241; iDevice++)
                                                {
                                                    // Each device in the range adds one row carrying the
                                                    // same TriggerIndex and target PanelAddress.
                                                    worksheet_Triggerzone_Attivabili.Cells[rowCount_W17, 1] = iTrigger + 1;
                                                    worksheet_Triggerzone_Attivabili.Cells[rowCount_W17, 2] = tNodo;
                                                    // The device serial is read from the cluster and
                                                    // panel named by the trigger, which can differ from
                                                    // the panel being exported. PanelAddress and
                                                    // ClusterIndex in this row follow the same target.
                                                    worksheet_Triggerzone_Attivabili.Cells[rowCount_W17, 3] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[tClust].Nodo[tNodo].LoopModulePrg[tModulo].LoopPrg[tLoop].Device[iDevice].SerialNumber.ToString(), 10, 16);
                                                    // ClusterIndex is the target cluster + 1, matching
                                                    // the cluster the serial was read from.
                                                    worksheet_Triggerzone_Attivabili.Cells[rowCount_W17, 4] = tClust + 1;
                                                    rowCount_W17 += 1;
                                                }
                                            }
                                        }
                                    }
                                }
                                pbbReW.Value += 10;
                                //EquationPrg
                                for (int iEquation = 0; iEquation < 256; iEquation++)
                                {
                                    // Equation rows always come in blocks of 256 per panel, with
                                    // EquationIndex 1 to 256.
                                    worksheet_EquationAll.Cells[rowCount_W18, 1] = iEquation + 1;
                                    worksheet_EquationAll.Cells[rowCount_W18, 2] = iNodo;
                                    // Label, ValidationTime and SustainTime are copied as stored,
                                    // so unused slots show their stored defaults.
                                    worksheet_EquationAll.Cells[rowCount_W18, 3] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].Label;
                                    worksheet_EquationAll.Cells[rowCount_W18, 4] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].ValidationTime;
                                    worksheet_EquationAll.Cells[rowCount_W18, 5] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].SustainTime;
                                    worksheet_EquationAll.Cells[rowCount_W18, 6] = iCluster + 1;
                                    rowCount_W18 += 1;
                                    // The items are repacked into 4-byte slots from offset 20:
                                    // itype, a constant 0xFF, then the low and high byte of
                                    // ivalue. Example: ivalue 300 (0x012C) is stored as 0x2C, 0x01
                                    // and read back as 44 + 1*256 = 300. Convert.ToByte throws on
                                    // a quotient above 255, so ivalue must fit in 16 bits.
                                    byte[] tTmp = new byte[432];
                                    // td holds the decoded index for group and zone operands. It
                                    // is shared across items and set again before each use.
                                    int td = 0;
                                    // The 432-byte buffer above is used from offset 20 to 20 +
                                    // 99*4 + 3 = 419, so offsets 0-19 and 420-431 are never
                                    // written. Items are read in order, so operand and operator
                                    // rows appear in the order of the expression.
                                    for (int i5 = 0; i5 < 100; i5++)
                                    {
                                        // itype is stored unchanged in the first byte of the slot.
                                        // Every switch below reads it back from there.
                                        tTmp[20 + i5 * 4] = _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].EquationItem[i5].itype;
                                        tTmp[20 + i5 * 4 + 1] = 0xFF;
                                        tTmp[20 + i5 * 4 + 2] = Convert.ToByte(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].EquationItem[i5].ivalue % 256);
                                        tTmp[20 + i5 * 4 + 3] = Convert.ToByte(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].EquationItem[i5].ivalue / 256);
                                        // taa is the start of this item's 4-byte slot. taa + 2 and
                                        // taa + 3 are the low and high byte of ivalue.
                                        int taa = 20 + (i5 * 4);
                                        // A real operand needs both itype != 255 and ivalue !=
                                        // 0xFFFF. An item with itype 255 is an operator and goes
                                        // to the branch below. An item with ivalue 0xFFFF and any
                                        // other itype is skipped without a row.
                                        if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].EquationItem[i5].itype != 255 && _Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].EquationItem[i5].ivalue != 0xFFFF)
                                        {
                                            // An operand row always starts with EquationIndex and
                                            // PanelAddress. The switch then fills the column for
                                            // the operand kind.
                                            worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                            worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                            // The high nibble of itype selects the operand kind.
                                            // 0x00 is a group (column 5), 0x10 a zone (column 3),
                                            // 0x20 a loop device (column 4), 0xF0 a panel-wide
                                            // state. The full itype then picks the State text, so
                                            // valid values are 0-5, 16-25 and 32-36.
                                            switch (tTmp[taa] & 0xF0)
                                            {
                                                // Group operands: itype 0 to 5 pick a State text.
                                                // itype 6 to 15 share the same high nibble, write
                                                // the group index and leave State empty.
                                                case 0x00:
                                                    // The index is stored 0-based and written 1-based.
                                                    // Example: bytes 0x07, 0x00 give 7, written as group
                                                    // 8.
                                                    td = Convert.ToUInt16(Convert.ToUInt16(tTmp[taa + 2]) + Convert.ToUInt16(tTmp[taa + 3] * 256));
                                                    worksheet_EquationItem.Cells[rowCount_W20, 5] = td + 1;
                                                    // The State text is chosen by the full itype.
                                                    // Example: itype 3 writes "COUNT ACTIVE" for the
                                                    // group in column 5.
                                                    switch (tTmp[taa])
                                                    {
                                                        case 0:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "ACTIVE";
                                                            break;
                                                        case 1:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "PRE ACTIVE";
                                                            break;
                                                        case 2:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "ALERT";
                                                            break;
                                                        case 3:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "COUNT ACTIVE";
                                                            break;
                                                        case 4:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "COUNT PREACTIVE";
                                                            break;
                                                        case 5:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "COUNT ALERT";
                                                            break;
                                                    }
                                                    break;
                                                // Zone operands use itype 16 to 25. 26 to 31 still
                                                // write the zone index but no State.
                                                case 0x10:
                                                    td = Convert.ToUInt16(Convert.ToUInt16(tTmp[taa + 2]) + Convert.ToUInt16(tTmp[taa + 3] * 256));
                                                    // The zone index uses the same little-endian pair as
                                                    // the group case. It goes to the ZonaIndex column
                                                    // instead.
                                                    worksheet_EquationItem.Cells[rowCount_W20, 3] = td + 1;
                                                    // Example: itype 20 with ivalue 0x0004 writes
                                                    // ZonaIndex 5 and State "FAULT".
                                                    switch (tTmp[taa])
                                                    {
                                                        case 16:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "ALARM";
                                                            break;
                                                        case 17:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "PREALARM";
                                                            break;
                                                        case 18:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "ALERT";
                                                            break;
                                                        case 19:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "SUPERVISORY";
                                                            break;
                                                        case 20:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "FAULT";
                                                            break;
                                                        case 21:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "MONITOR";
                                                            break;
                                                        case 22:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "TEST";
                                                            break;
                                                        case 23:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "DISABLE";
                                                            break;
                                                        case 24:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "NOT IN STANDBY";
                                                            break;
                                                        case 25:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "WHOLE DISABLED";
                                                            break;
                                                    }
                                                    break;
                                                // Device operands: itype 32 to 36 have State texts.
                                                // The other values in 0x20-0x2F write the serial but
                                                // no State.
                                                case 0x20:
                                                    // This text stays in the cell as a placeholder when
                                                    // the block is a NAC or higher block. In that case
                                                    // no serial lookup is done and State stays empty.
                                                    worksheet_EquationItem.Cells[rowCount_W20, 4] = "N°Serial";
                                                    // For device operands ivalue is not an index. Its
                                                    // high byte holds the block and its low byte the
                                                    // address.
                                                    byte ttBlock = tTmp[taa + 3];
                                                    byte ttAddress = tTmp[taa + 2];
                                                    // Only loop blocks are looked up. A NAC or higher
                                                    // block leaves the placeholder text in column 4, as
                                                    // the comment above says.
                                                    if (ttBlock < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                                                    {
                                                        byte ttDevice = tTmp[taa + 2];
                                                        // For a device operand the high byte holds the block
                                                        // and the low byte the address. The block splits as
                                                        // module = block / 2 and loop = block % 2. Example:
                                                        // block 5, address 12 is module 2, loop 1, device
                                                        // 12.
                                                        byte ttModulo = Convert.ToByte(Convert.ToByte(tTmp[taa + 3]) / 2);
                                                        // ttModulo and ttLoop index LoopModulePrg and
                                                        // LoopPrg directly, so the block must map to an
                                                        // existing module and loop.
                                                        byte ttLoop = Convert.ToByte(Convert.ToByte(tTmp[taa + 3]) % 2);
                                                        // The serial is always looked up on the current
                                                        // cluster and panel, never on another node.
                                                        worksheet_EquationItem.Cells[rowCount_W20, 4] = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].LoopModulePrg[ttModulo].LoopPrg[ttLoop].Device[ttDevice].SerialNumber.ToString(), 10, 16);
                                                        // Example: itype 33 with a valid block and address
                                                        // writes that device's hex serial and State "PRE
                                                        // ACTIVE".
                                                        switch (tTmp[taa])
                                                        {
                                                            case 32:
                                                                worksheet_EquationItem.Cells[rowCount_W20, 6] = "ACTIVE";
                                                                break;
                                                            case 33:
                                                                worksheet_EquationItem.Cells[rowCount_W20, 6] = "PRE ACTIVE";
                                                                break;
                                                            case 34:
                                                                worksheet_EquationItem.Cells[rowCount_W20, 6] = "ALERT";
                                                                break;
                                                            case 35:
                                                                worksheet_EquationItem.Cells[rowCount_W20, 6] = "DISABLE";
                                                                break;
                                                            case 36:
                                                                worksheet_EquationItem.Cells[rowCount_W20, 6] = "FAULT";
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Panel-wide operands write no index column at all.
                                                // Only State, EquationIndex, PanelAddress and
                                                // ClusterIndex describe them.
                                                case 0xF0:
                                                    // For panel-wide states the low value byte selects
                                                    // the condition; itype itself is only tested by its
                                                    // high nibble. Values above 8 leave State empty but
                                                    // still add a row.
                                                    switch (tTmp[taa + 2])
                                                    {
                                                        // Example: an ivalue whose low byte is 5 gives State
                                                        // "GENERAL ALARM". The high byte is not read for
                                                        // this kind.
                                                        case 0:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "ALARM SILENCE";
                                                            break;
                                                        case 1:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "FAULT SILENCE";
                                                            break;
                                                        case 2:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "SILENCE";
                                                            break;
                                                        case 3:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "FESTIVE";
                                                            break;
                                                        case 4:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "DAY MODE";
                                                            break;
                                                        case 5:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "GENERAL ALARM";
                                                            break;
                                                        case 6:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "GENERAL FAULT";
                                                            break;
                                                        case 7:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "MAINS FAULT";
                                                            break;
                                                        case 8:
                                                            worksheet_EquationItem.Cells[rowCount_W20, 6] = "SUPERVISORY";
                                                            break;
                                                    }
                                                    break;
                                            }
                                            // Every operand row ends with the cluster and advances
                                            // rowCount_W20 once, even when State stayed empty. The
                                            // Operator column stays empty on operand rows.
                                            worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                            rowCount_W20 += 1;
                                        }
                                        else if (_Ram_Globale.LanCluster[iCluster].Nodo[iNodo].Equation[iEquation].EquationItem[i5].itype == 255)
                                        {
                                            // For operators the low byte of ivalue picks one of 13
                                            // codes, 0x00 to 0x0C. Any other code falls through
                                            // the switch and adds no row, unlike operands, which
                                            // always add one.
                                            switch (tTmp[taa + 2])
                                            {
                                                case 0x00:
                                                    // Operator rows leave columns 3 to 6 empty and put
                                                    // the symbol, padded with spaces, in column 7.
                                                    // Example: ivalue 0x000A gives " AND ".
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " ) ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x01:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " ( ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x02:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " XOR ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x03:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " + ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x04:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " > ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x05:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " < ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x06:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " >= ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x07:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " <= ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x08:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " != ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x09:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " = ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x0A:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " AND ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x0B:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " OR ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                                case 0x0C:
                                                    worksheet_EquationItem.Cells[rowCount_W20, 1] = iEquation + 1;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 2] = iNodo;
                                                    worksheet_EquationItem.Cells[rowCount_W20, 7] = " NOT ";
                                                    worksheet_EquationItem.Cells[rowCount_W20, 8] = iCluster + 1;
                                                    rowCount_W20 += 1;
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                // Progress controls are hidden only once all panels are done, just before renaming
                // and saving.
                pbbReW.Visible = false;
                lblReW.Visible = false;
                // Names are set after all data is written. worksheetNames must list the sheets in
                // the same order as the variables. Excel rejects duplicate names and names over 31
                // characters.
                worksheet_LoopDeviceAll.Name = worksheetNames[tAppoIndex];
                // Names are set by the same offsets used to bind the sheets, so position k + 1
                // always receives worksheetNames[k].
                worksheet_LoopDevice_InGroup.Name = worksheetNames[tAppoIndex + 1];
                worksheet_LoopDevice_OutGroup.Name = worksheetNames[tAppoIndex + 2];
                worksheet_Group.Name = worksheetNames[tAppoIndex + 3];
                worksheet_Zones.Name = worksheetNames[tAppoIndex + 4];
                worksheet_Panel.Name = worksheetNames[tAppoIndex + 5];
                worksheet_Action_Prg.Name = worksheetNames[tAppoIndex + 6];
                worksheet_Action_ofAttivazioneDevice.Name = worksheetNames[tAppoIndex + 7];
                worksheet_Action_ofRipristinoDevice.Name = worksheetNames[tAppoIndex + 8];
                worksheet_AudioZones.Name = worksheetNames[tAppoIndex + 9];
                worksheet_EvacuationMatrix.Name = worksheetNames[tAppoIndex + 10];
                worksheet_Timer.Name = worksheetNames[tAppoIndex + 11];
                worksheet_TimersOn_Action.Name = worksheetNames[tAppoIndex + 12];
                worksheet_TimersOff_Action.Name = worksheetNames[tAppoIndex + 13];
                worksheet_TriggerAll.Name = worksheetNames[tAppoIndex + 14];
                worksheet_Triggerzone_Attivatori.Name = worksheetNames[tAppoIndex + 15];
                worksheet_Triggerzone_Attivabili.Name = worksheetNames[tAppoIndex + 16];
                worksheet_EquationAll.Name = worksheetNames[tAppoIndex + 17];
                worksheet_EquationItem.Name = worksheetNames[tAppoIndex + 18];
                // Apart from the path and access mode, every SaveAs argument is Missing, so Excel
                // uses its defaults.
                wb.SaveAs(tPath, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                // The workbook is closed before Excel quits.
                wb.Close();
                // MessageBox.Show is modal, so Excel keeps running until the user closes the
                // success box. Only then does Quit run.
                System.Windows.Forms.MessageBox.Show("Export " + tPath + " OK!", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                // Quit comes last on the success path, after the workbook was saved and closed.
                excel.Quit();
            }

            catch (Exception ex)
            {
                // Any failure during the build or save shows the string-table error message, hides
                // the progress bar and leaves the label visible.
                System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 144, true), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                String txt = ex.Message;
                // The error box is shown before these lines run, so the progress bar stays visible
                // while the box is open and is hidden only after the user dismisses it.
                pbbReW.Visible = false;
                lblReW.Visible = true;
            }
        }
    }
}
