/*
 * Loads one extinguishing board, chosen by _A (cluster _A[0], node _A[1], board _A[3]), from the
 * shared _Ram_Globale structure into this control's grids, numeric boxes, combo boxes and group
 * buttons. It also rebuilds the board's point-to-zone table from the node's modules. StructToForm
 * fills the form, using StringToFunction for action texts, and ends by calling StructToGruppi,
 * which shows the level and group settings according to the current user's level.
 * fillPointToZoneExt reads the in-use zone slots of PanelModule.ZoneToExt, gathers the matching
 * standard-mode points on the node's loop, NAC, PSU, relay and IO16 modules, and writes them into
 * ModuleOnly.PointToZoneExt. Every method reads _A and _Ram_Globale, so _A must select an existing
 * board before any of them runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using NLog;
using MetroFramework;


namespace PanelAnchise
{
    public partial class ucEstinzione : UserControl
    {
        #region Variable declarations and definitions


        /// <summary>
        /// Funzione per caricare la struttura PointToZoneExt.
        /// </summary>
        private void fillPointToZoneExt()
        {
            // Works in two passes: it gathers matches into this local list, then copies at most
            // 200 of them into ModuleOnly.PointToZoneExt. Entries are in scan order. For each zone
            // slot, loop devices come first, then NAC, PSU, relay and IO16 lines, so the 200 cap
            // drops the entries found last.
            List<T_PointToZoneExt> listPointToZone = new List<T_PointToZoneExt>();

            // Only the 10 ZoneToExt slots are scanned. A slot is in use when Number is not 0xFF
            // and Zona is not 0xFFFF, the same test StructToForm uses for the zone grid. Each
            // in-use slot scans the whole node again, so a zone listed in two slots adds its
            // points twice.
            for (int i = 0; i < 10; i++)
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Number != 0xFF &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona != 0xFFFF)
                {
                    //Ciclo di ber per i loop
                    for (Byte iii = 0; iii < 8; iii++)
                        for (Byte jjj = 0; jjj < 2; jjj++)
                            //se ho installato il moulo loop
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iii].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                //ciclo per indirizzi dei dispositivi
                                for (ushort kkk = 0; kkk < 241; kkk++)
                                    //se il punto è installato
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iii].LoopPrg[jjj].Device[kkk].CommonLinePrg.Flags.Enrolled, (byte)dmgFlagsCommonLinePrgBit.ENROLLED))
                                        //se è nella zona in cui siamo
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iii].LoopPrg[jjj].Device[kkk].CommonLinePrg.Zona ==
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona)
                                            //se il punto è in modo standard
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[iii].LoopPrg[jjj].Device[kkk].CommonLinePrg.Mode == 0)
                                
                                            {
                                                //Creo il dispositivo
                                                //Aggiungo il dispositivo alla lista presente 
                                                //agire qui per agire sulle zone agenti con scenario
                                                T_PointToZoneExt pointToZoneExt = new T_PointToZoneExt();
                                                //Punto di controllo per la zona e la zona agente
                                                pointToZoneExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona;
                                                // Loop blocks count two loops per module, block =
                                                // module * 2 + loop, giving 0 to 15; for example
                                                // module 3, loop 1 gives 3 * 2 + 1 = 7. A loop
                                                // device is taken only when its loop module is
                                                // enrolled, its own ENROLLED bit is set, its zone
                                                // matches and its Mode is 0.
                                                pointToZoneExt.Block = System.Convert.ToByte(iii * 2 + jjj);
                                                // Loop devices put the device address in Point,
                                                // and NAC, PSU, relay and IO16 entries the line
                                                // index.
                                                pointToZoneExt.Point = System.Convert.ToByte(kkk);

                                                // Each match becomes one entry; nothing here checks
                                                // whether the same block and point are already in
                                                // the list.
                                                listPointToZone.Add(pointToZoneExt);

                                            }
                    //Ciclo di ber per NAC
                    Byte BaseAddress = 0;

                    // Each module type after the loops has its own base from AnchiseFunction.
                    // BaseAddress is reassigned before every module scan, so each entry's block
                    // comes from the base of its own type.
                    BaseAddress = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    // NAC, PSU, relay and IO16 lines are checked only for the board's Enrolled
                    // flag, the zone and Mode. Unlike loop devices, no per-line enrolled bit is
                    // tested.
                    for (int iii = 0; iii < 16; iii++)
                        //se ho installato il moulo loop
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[iii].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            //ciclo per indirizzi dei dispositivi
                            for (Byte kkk = 0; kkk < 4; kkk++)
                                //se è nella zona in cui siamo
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[iii].NacPrg[kkk].CommonLinePrg.Zona ==
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona)
                                    //se il punto è in modo standard
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[iii].NacPrg[kkk].CommonLinePrg.Mode == 0)
                                    {
                                        //Creo il dispositivo
                                        //Aggiungo il dispositivo alla lista presente 
                                        //agire qui per agire sulle zone agenti con scenario
                                        T_PointToZoneExt pointToZoneExt = new T_PointToZoneExt();
                                        //Punto di controllo per la zona e la zona agente
                                        pointToZoneExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona;
                                        // The block number is the module index plus the base, as
                                        // BLOCK_NAC_MODULE_1, _2 and so on, and the line index goes
                                        // into Point. Convert.ToByte throws OverflowException if the
                                        // sum goes past 255.
                                        pointToZoneExt.Block = System.Convert.ToByte(iii + BaseAddress);
                                        pointToZoneExt.Point = kkk;

                                        listPointToZone.Add(pointToZoneExt);
                                    }
                    //Ciclo di ber per PSU
                    BaseAddress = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    // PSU modules are 4 boards with 3 lines each. They are matched through NacPrg
                    // line records with a CommonLinePrg, as the NAC boards are.
                    for (int iii = 0; iii < 4; iii++)
                        //se ho installato il moulo loop
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iii].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            //ciclo per indirizzi dei dispositivi
                            for (Byte kkk = 0; kkk < 3; kkk++)
                                //se è nella zona in cui siamo
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iii].NacPrg[kkk].CommonLinePrg.Zona ==
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona)
                                    //se il punto è in modo standard
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iii].NacPrg[kkk].CommonLinePrg.Mode == 0)
                                    {
                                        //Creo il dispositivo
                                        //Aggiungo il dispositivo alla lista presente 
                                        //agire qui per agire sulle zone agenti con scenario
                                        T_PointToZoneExt pointToZoneExt = new T_PointToZoneExt();
                                        //Punto di controllo per la zona e la zona agente
                                        pointToZoneExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona;
                                        // PSU lines use the same numbering as the NAC lines, with
                                        // 3 lines per module instead of 4.
                                        pointToZoneExt.Block = System.Convert.ToByte(iii + BaseAddress);
                                        // Point is the PSU line index, 0 to 2.
                                        pointToZoneExt.Point = kkk;

                                        listPointToZone.Add(pointToZoneExt);
                                    }
                    //Ciclo di ber per RELE
                    BaseAddress = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    // Relay modules are 16 boards with 4 outputs each. Zone and Mode are read from
                    // RelePrg itself rather than from a CommonLinePrg.
                    for (int iii = 0; iii < 16; iii++)
                        //se ho installato il moulo loop
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iii].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            //ciclo per indirizzi dei dispositivi
                            for (Byte kkk = 0; kkk < 4; kkk++)
                                //se è nella zona in cui siamo
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iii].RelePrg[kkk].Zona ==
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona)
                                    //se il punto è in modo standard
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iii].RelePrg[kkk].Mode == 0)
                                    {
                                        //Creo il dispositivo
                                        //Aggiungo il dispositivo alla lista presente 
                                        //agire qui per agire sulle zone agenti con scenario
                                        T_PointToZoneExt pointToZoneExt = new T_PointToZoneExt();
                                        //Punto di controllo per la zona e la zona agente
                                        pointToZoneExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona;
                                        // Block is the relay board index plus
                                        // BLOCK_RELE_MODULE_BASE.
                                        pointToZoneExt.Block = System.Convert.ToByte(iii + BaseAddress);
                                        // Point is the output index, 0 to 3.
                                        pointToZoneExt.Point = kkk;

                                        listPointToZone.Add(pointToZoneExt);
                                    }
                    //Ciclo di ber per IO16
                    BaseAddress = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    // IO16 modules are 4 boards, of which only LinePrg indices 0 to 3 are scanned.
                    // Zone and Mode are read from LinePrg directly.
                    for (int iii = 0; iii < 4; iii++)
                        //se ho installato il moulo loop
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iii].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            //ciclo per indirizzi dei dispositivi
                            for (Byte kkk = 0; kkk < 4; kkk++)
                                //se è nella zona in cui siamo
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iii].LinePrg[kkk].Zona ==
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona)
                                    //se il punto è in modo standard
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iii].LinePrg[kkk].Mode == 0)
                                    {
                                        //Creo il dispositivo
                                        //Aggiungo il dispositivo alla lista presente 
                                        //agire qui per agire sulle zone agenti con scenario
                                        T_PointToZoneExt pointToZoneExt = new T_PointToZoneExt();
                                        //Punto di controllo per la zona e la zona agente
                                        pointToZoneExt.Zona = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona;
                                        // Block is the IO16 board index plus
                                        // BLOCK_16_IO_MODULE_BASE. As with the other modules,
                                        // Convert.ToByte throws if the sum passes 255.
                                        pointToZoneExt.Block = System.Convert.ToByte(iii + BaseAddress);
                                        // Point is the IO16 line index, 0 to 3.
                                        pointToZoneExt.Point = kkk;

                                        listPointToZone.Add(pointToZoneExt);
                                    }
                }
            // countExt caps the copy at 200 entries, which keeps the writes to PointToZoneExt
            // within indices 0 to 199. For example, 230 matches give countExt 200 and the last 30
            // found are dropped, while 12 matches give 12.
            int countExt = 0;
            if (listPointToZone.Count > 200)
                countExt = 200;
            else
                countExt = listPointToZone.Count;


            // Only indices 0 to countExt - 1 are written here; with no matches the loop body never
            // runs and PointToZoneExt is left as it was.
            for (int i = 0; i < countExt; i++)
            {
                // Block, Point and Zona are copied field by field into the existing array element
                // at the same index.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PointToZoneExt[i].Block = listPointToZone[i].Block;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PointToZoneExt[i].Point = listPointToZone[i].Point;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.PointToZoneExt[i].Zona = listPointToZone[i].Zona;
            }

        }
        /// <summary>
        /// Funzione Utilizzata per caricare la maschera passandogli un cluster una board di una maschera.
        /// </summary>
        public void StructToForm()
        {
            // Fills the form for board _A[3] and sets up the group controls last through
            // StructToGruppi. The serial number is passed to ConvertAny2Any as decimal text
            // together with the bases 10 and 16, and the result is shown in txtSn.
            string valoreSeriale = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].BoardCfg.SerialNumber.ToString(), 10, 16);
            // PadLeft adds leading '0' characters up to a length of 8 and never shortens a longer
            // string; for example "1A" becomes "0000001A".
            valoreSeriale = valoreSeriale.PadLeft(8, '0');
            txtSn.Text = valoreSeriale;

            //Carico le informazioni della grid delle zone a mio carico
            dgZoneToExt.Columns["Zona"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 105, true);
            // Column headers come from the global string table through CercaStringa, with ids 105
            // and 106 for the zone grid.
            dgZoneToExt.Columns["Numero"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 106, true);

            // Uses the same in-use test as fillPointToZoneExt, so the zone grid and the generated
            // point table cover the same slots. Rows are appended to whatever the grid already
            // holds.
            for (int i = 0; i < 10; i++)
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Number != 0xFF && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona != 0xFFFF)
                {
                    // Rows.Add(1) adds one empty row, and the following lines reach it as RowCount
                    // - 1.
                    dgZoneToExt.Rows.Add(1);

                    // The Zona cell shows the Label of the node's Zone entry at index
                    // ZoneToExt[i].Zona, so that zone number must be a valid index into Zone.
                    dgZoneToExt.Rows[(dgZoneToExt.RowCount - 1)].Cells["Zona"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona].Label;
                    // The ID cell keeps the raw zone number next to its label, and Numero keeps
                    // the slot's Number.
                    dgZoneToExt.Rows[(dgZoneToExt.RowCount - 1)].Cells["ID"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Zona;
                    dgZoneToExt.Rows[(dgZoneToExt.RowCount - 1)].Cells["Numero"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.ZoneToExt[i].Number;

                }

            //Carico le informazioni della grid dei loop a mio carico
            dgPointToExt.Columns["DescCommon"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 135, true);
            // Ids 135, 169 and 134 head the three description columns of the point grid.
            dgPointToExt.Columns["DescIndice"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 169, true);
            dgPointToExt.Columns["DescAzione"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 134, true);
            // Each of the 20 PointToExt slots is shown only when both Function and Block differ
            // from 0xFF; a slot with either field at 0xFF is skipped.
            for (int i = 0; i < 20; i++)
                //Caricamento su maschera
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Function != 0xFF 
                    && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Block != 0xFF)
                {
                    // As in the zone grid, each shown slot appends one row, addressed as RowCount
                    // - 1.
                    dgPointToExt.Rows.Add(1);
                    // Point must be set first, because CommonLine and DescCommonline below read it
                    // back with Value.ToString(). If it were set later, Value would still be null
                    // there and ToString would throw.
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["Point"].Value = tipoBlock(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Block);
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["Block"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Block;
                    // Block and Indice keep the raw Block and Point bytes next to their text
                    // forms.
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["Indice"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Point;
                    // Azione keeps the raw action byte. DescAzione gets its text from
                    // StringToFunction, which is empty for any byte above 0x0A.
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["Azione"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Function;
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["DescAzione"].Value = StringToFunction(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Function);
                    // CommonLine holds the result of numBlock for the tipoBlock text and the block
                    // number.
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["CommonLine"].Value = numBlock(dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["Point"].Value.ToString(), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Block);
                    // DescCommonline returns its two descriptions through these ref strings. They
                    // start empty, so the cells get an empty string for any value it leaves
                    // unchanged.
                    string test1 = "";
                    string test2 = "";
                    DescCommonline(dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["Point"].Value.ToString(),
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Block,
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelModule.PointToExt[i].Point,
                        ref test1, ref test2);
                    // DescCommon gets the first returned description and DescIndice the second.
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["DescCommon"].Value = test1;
                    dgPointToExt.Rows[(dgPointToExt.RowCount - 1)].Cells["DescIndice"].Value = test2;

                }


            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored value lies
            // outside the control's Minimum and Maximum. These two times are assigned without a
            // guard.
            nudAutoPreExtinguishTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.AutoPreExtinguishTime;
            nudManualPreExtinguishTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.ManualPreExtinguishTime;
            
            // MissingConfirmationTests is the only numeric value that is guarded. A failing
            // assignment, such as an out-of-range value, falls back to 1 and logs the message as a
            // warning instead of stopping the load.
            try
            {
                //Carica il valore di MissingConfirmationTests 
                nudMissingConfirmationTests.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].ModuleOnly.MissingConfirmationTests;
            }
            catch(Exception e)
            {
                // The fallback 1 must itself lie within the control's range, or this assignment
                // throws from inside the catch.
                nudMissingConfirmationTests.Value = 1;
                logger.Warn(e.Message);
            }

            // txtLabel shows the board's Label exactly as stored.
            txtLabel.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].Label;
            // cmbAddress shows the zero-based board index plus one, so _A[3] = 0 shows "1".
            cmbAddress.Text = (_A[3] + 1).ToString();

            // The action bytes are turned into decimal strings before being assigned to
            // SelectedValue. The combo boxes' values must therefore be strings such as "3" for a
            // match.
            cmbActionOnExt.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnExt);
            cmbActionOnPreExt.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnPreExt);
            cmbActionOnAutoExt.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnAutoExt);
            cmbActionOnManualExt.SelectedValue = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.ActionOnManualExt);

            // Group controls are loaded last, after all the fields above.
            StructToGruppi();
            
        }
        /// <summary>
        /// Funzione Utilizzata per caricare i gruppi dalla struttura dati o in maschera (Funzione richiamata dalla struttoForm)
        /// </summary>
        public void StructToGruppi()
        {
            //Affinche non fosse cosi ripetitiva l'ho messa in un ciclo for
            for (int i = 1; i < 9; i++)
            {
                // Sets the level combo and the group display for each of the board's eight group
                // settings. The for loop with this switch runs each case once, in order 1 to 8.
                // Cases 1 to 7 pair a level combo with a group, and case 8 has only a group.
                switch (i)
                {
                    case 1:
                        // The level byte is assigned to SelectedValue as its decimal string, as
                        // the action combos are in StructToForm.
                        cmbLvByExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByExt.ToString();

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupByExt.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt); //---> Se LivelloUser = 0

                        else
                        {
                            // When ControllaLivelloUser(_Ram_Globale, 0, IDUser) returns true, the
                            // raw group value is written as text. Otherwise the text box and its
                            // edit button are hidden, and btnViewInG1 shows an image for the
                            // number of groups. These Visible changes are not reversed in this
                            // method.
                            txtGroupByExt.Visible = false;
                            btnGroupByExt.Visible = false;
                            btnViewInG1.Visible = true;
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExt);//---> Se LivelloUser != 0
                            // n_g from CaricaNumGruppi picks the image: 0 gives group_no_select, 1
                            // gives group_select_1, and any larger count gives group_select_multi.
                            // The last branch is reached only for n_g > 1, and a negative count
                            // leaves the image unchanged.
                            if (n_g == 0)
                                btnViewInG1.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG1.BackgroundImage = Properties.Resources.group_select_1;
                            else if (n_g > 0)
                                btnViewInG1.BackgroundImage = Properties.Resources.group_select_multi;
                        }
                        // break ends only the switch; the for loop then moves on to the next case.
                        break;

                    case 2:
                        // Case 2 repeats case 1 for LevelByPreExt and GroupByPreExt, using
                        // btnViewInG2.
                        cmbLvByPreExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByPreExt.ToString();

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupByPreExt.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt); //---> Se LivelloUser = 0

                        else
                        {
                            txtGroupByPreExt.Visible = false;
                            btnGroupByPreExt.Visible = false;
                            btnViewInG2.Visible = true;
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByPreExt);//---> Se LivelloUser != 0
                            if (n_g == 0)
                                btnViewInG2.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG2.BackgroundImage = Properties.Resources.group_select_1;
                            else if (n_g > 0)
                                btnViewInG2.BackgroundImage = Properties.Resources.group_select_multi;
                        }
                        break;

                    case 3:
                        // Case 3 repeats the pattern for LevelByAutoExt and GroupByAutoExt, using
                        // btnViewInG3.
                        cmbLvByAutoExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByAutoExt.ToString();

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupByAutoExt.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt); //---> Se LivelloUser = 0

                        else
                        {
                            txtGroupByAutoExt.Visible = false;
                            btnGroupByAutoExt.Visible = false;
                            btnViewInG3.Visible = true;
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByAutoExt);//---> Se LivelloUser != 0
                            if (n_g == 0)
                                btnViewInG3.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG3.BackgroundImage = Properties.Resources.group_select_1;
                            else if (n_g > 0)
                                btnViewInG3.BackgroundImage = Properties.Resources.group_select_multi;

                        }
                        break;
                    case 4:
                        // Case 4 repeats the pattern for LevelByManualExt and GroupByManualExt,
                        // using btnViewInG4.
                        cmbLvByManualExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByManualExt.ToString();

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupByManualExt.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt); //---> Se LivelloUser = 0

                        else
                        {
                            txtGroupByManualExt.Visible = false;
                            btnGroupByManualExt.Visible = false;
                            btnViewInG4.Visible = true;
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualExt);//---> Se LivelloUser != 0
                            if (n_g == 0)
                                btnViewInG4.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG4.BackgroundImage = Properties.Resources.group_select_1;
                            else if (n_g > 0)
                                btnViewInG4.BackgroundImage = Properties.Resources.group_select_multi;

                        }
                        break;
                    case 5:
                        // Case 5 repeats the pattern for LevelByManualStop and GroupByManualStop,
                        // using btnViewInG5.
                        cmbLvByManualStop.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByManualStop.ToString();

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupByManualStop.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop); //---> Se LivelloUser = 0

                        else
                        {
                            txtGroupByManualStop.Visible = false;
                            btnGroupByManualStop.Visible = false; 
                            btnViewInG5.Visible = true;
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByManualStop);//---> Se LivelloUser != 0
                            if (n_g == 0)
                                btnViewInG5.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG5.BackgroundImage = Properties.Resources.group_select_1;
                            else if (n_g > 0)
                                btnViewInG5.BackgroundImage = Properties.Resources.group_select_multi;

                        }
                        break;
                    case 6:
                        // Case 6 repeats the pattern for LevelByExternalStop and
                        // GroupByExternalStop, using btnViewInG6.
                        cmbLvByExternalStop.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByExternalStop.ToString();

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupByExternalStop.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop); //---> Se LivelloUser = 0

                        else
                        {
                            txtGroupByExternalStop.Visible = false;
                            btnGroupByExternalStop.Visible = false;
                            btnViewInG6.Visible = true;
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByExternalStop);//---> Se LivelloUser != 0
                            if (n_g == 0)
                                btnViewInG6.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG6.BackgroundImage = Properties.Resources.group_select_1;
                            else if (n_g > 0)
                                btnViewInG6.BackgroundImage = Properties.Resources.group_select_multi;

                        }
                        break;
                    case 7:
                        // Case 7 repeats the pattern for LevelByFault and GroupByFault, using
                        // btnViewInG7.
                        cmbLvByFault.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.LevelByFault.ToString();

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupByFault.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault); //---> Se LivelloUser = 0

                        else
                        {
                            txtGroupByFault.Visible = false;
                            btnGroupByFault.Visible = false;
                            btnViewInG7.Visible = true;
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupByFault);//---> Se LivelloUser != 0
                            if (n_g == 0)
                                btnViewInG7.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG7.BackgroundImage = Properties.Resources.group_select_1;
                            else if (n_g > 0)
                                btnViewInG7.BackgroundImage = Properties.Resources.group_select_multi;
                        }
                        break;

                    // Case 8 has no level combo. It shows only GroupToExt, either in txtGroupToExt
                    // or through btnViewInG8.
                    case 8:

                        //controllo caricamento gruppi se presente user o meno
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                            txtGroupToExt.Text = System.Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt); //---> Se LivelloUser = 0

                        else
                        {
                            txtGroupToExt.Visible = false;
                            btnGroupToExt.Visible = false;
                            btnViewInG8.Visible = true;
                            // Unlike cases 1 to 7, a count of 1 sets ImageIndex to 1 instead of
                            // BackgroundImage. That picture therefore comes from the button's
                            // image list rather than from group_select_1.
                            int n_g = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_A[3]].PanelOnly.GroupToExt);//---> Se LivelloUser != 0
                            if (n_g == 0)
                                btnViewInG8.BackgroundImage = Properties.Resources.group_no_select;
                            else if (n_g == 1)
                                btnViewInG8.ImageIndex = 1;
                            else if (n_g > 0)
                                btnViewInG8.BackgroundImage = Properties.Resources.group_select_multi;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Funzione utilizzata per convertire Int in descrizione delle azioni.
        /// </summary>
        /// <param name="p">Azione</param>
        public string StringToFunction(Byte p)
        {
            //Converte Byte to String
            string Ret = "";
            // Maps an action byte to its text in the global string table. Bytes 0x00 to 0x07 use
            // ids 126 to 133 in order, and 0x08 to 0x0A use ids 170 to 172; for example 0x09 gives
            // id 171. Any other byte falls to default, and the method returns the empty string
            // that Ret starts with.
            switch (p)
            {
                case 0x00:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 126, true);
                    break;
                case 0x01:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 127, true);
                    break;
                case 0x02:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 128, true);
                    break;
                case 0x03:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 129, true);
                    break;
                case 0x04:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 130, true);
                    break;
                case 0x05:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 131, true);
                    break;
                case 0x06:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 132, true);
                    break;
                case 0x07:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 133, true);
                    break;
                case 0x08:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 170, true);
                    break;
                case 0x09:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 171, true);
                    break;
                case 0x0A:
                    Ret = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 172, true);
                    break;
                default:
                    break;
                    
            }
            return Ret;
        }

        #endregion

    }


}
