/*
 * Writes device records into the _Ram_Globale image from two grids and from the TempLoop table.
 * finalStep drives the commit: it first stamps enrolment, type, serial and extra-info flags for
 * every filled row of dgLoopFromProcedure. It then sends each row's column-6 code to eliminaInRam,
 * inserisciRam or aggiornaRamFromProcedure, checks the grids with controllaStato, and on
 * acceptance rebuilds TempLoop and zone labels before closing the form. The aggiorna* helpers all
 * write the Device[addressRam] slot reached through entries 0, 1, 3 and 4 of _A, so _A and nCent
 * must already be set when they run. TempLoop slots use 255 as the empty marker in Logical,
 * Father, Type and the Address bytes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormReaddressFromApp : Form
    {
        // Funzione di aggiornamento della ram non creata
        //		- addressRam: Rappresenta il logico presente nella Ram
        //    - addressTemp: Rappresenta il logico presente nella struttura Procedure
        private void aggiornaRamTipi(byte addressRam, byte addressTemp)
        {
            // Assegno il fatto che il dispositivo sia nuovo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;
            // Assegno il tipo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = Convert.ToByte(dgLoopFromProcedure.Rows[addressTemp].Cells[3].Value.ToString());
            //Assegno il numero di matricola
            uint uiSerial = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoopFromProcedure.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            // The serial comes from the column-2 text through ConvertAny2Any with bases 16 and 10
            // and is parsed as uint. The same value is then the key for the TempLoop[0] search
            // below.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = uiSerial;
            // Cerco nel loop attuale se c'è il dispositivo da inizializzare
            foreach (var Riga in _Ram_Globale.TempLoop[0].Tpoint)
            {
                // Se c'è assegno i famosi moreinfo e multimodulo
                if (Riga.SerialNumeber == uiSerial)
                {
                    // Which decoding applies depends on IsNewMoreInfo, which is given the panel's
                    // FirmaRom and the node's MODELLO. With the older layout both flags are split
                    // out of byByte here; otherwise VariusToMoreInfo does the decoding.
                    if (!AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        // In the older layout, bit 0 of byByte carries the multi-module flag.
                        if (AnchiseFunction.IsBitSet(Riga.byByte, 0))
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 1;
                        }
                        else
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0;
                        // The remaining bits shifted down one place become MoreInfo. For example,
                        // byByte 0x07 gives IsMultiModule 1 and MoreInfo 3.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = (byte)(Riga.byByte >> 1);
                    }
                    else
                    {
                        // VariusToMoreInfo returns the MoreInfo value and writes IsMultiModule
                        // through the ref argument, so one call sets both flags.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(Riga, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    }

                    // The first TempLoop[0] entry with a matching serial wins. If none matches,
                    // MoreInfo and IsMultiModule keep whatever they held before.
                    break;
                }
            }
        }

        // Funzione di aggiornamento della ram non creata
        //		- addressRam: Rappresenta il logico presente nella Ram
        //    - addressTemp: Rappresenta il logico presente nella struttura Procedure
        private void aggiornaRamFromApp(byte addressRam, byte addressTemp)
        {
            // Assegno il fatto che il dispositivo sia nuovo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;

            // Here the label is copied from column 3 of dgFromApp, and unlike the other helpers no
            // Type is written. Cell values are read with ToString, so a null cell throws.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = dgFromApp.Rows[addressTemp].Cells[3].Value.ToString();

            //Assegno il numero di matricola
            uint uiSerial = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = uiSerial;

            // Zona is only the TryParse target. The device zone is written only when the tag in
            // column 7 exists and parses as ushort; otherwise the stored zone is left unchanged.
            ushort Zona = 0;
            // With no zone mapping defined, the tag is taken as a one-based zone number. With a
            // mapping, the tag is looked up in the app-side list.
            if (ZoneRamDefinite.Count == 0)
            {
                if (dgFromApp.Rows[addressTemp].Cells[7].Tag != null)
                {
                    if (ushort.TryParse(dgFromApp.Rows[addressTemp].Cells[7].Tag.ToString(), out Zona))
                    {
                        // A tag of "5" stores zone 4. A tag of "0" makes Zona - 1 equal to -1, and
                        // Convert.ToUInt16 throws OverflowException, which reaches the caller.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Zona = Convert.ToUInt16(Zona - 1);
                    }
                }
            }
            else
            {
                if (dgFromApp.Rows[addressTemp].Cells[7].Tag != null)
                {
                    if (ushort.TryParse(dgFromApp.Rows[addressTemp].Cells[7].Tag.ToString(), out Zona))
                    {
                        // ZoneAppDefinite and ZoneRamDefinite are read as parallel lists: the
                        // position of the app zone selects the RAM zone. For example, if
                        // ZoneAppDefinite[2] == 7, a tag of "7" stores ZoneRamDefinite[2].
                        for (int x = 0; x < ZoneAppDefinite.Count; x++)
                        {
                            if (ZoneAppDefinite[x] == Zona)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Zona = Convert.ToUInt16(ZoneRamDefinite[x]);
                                // The first matching position is used. If the tag matches no app
                                // zone, the device zone is not touched.
                                break;
                            }
                        }
                    }
                }
            }

        }


        // Funzione di aggiornamento della ram non creata
        //		- addressRam: Rappresenta il logico presente nella Ram
        //    - addressTemp: Rappresenta il logico presente nella struttura Procedure
        private void aggiornaRam(byte addressRam, byte addressTemp)
        {
            // Assegno il fatto che il dispositivo sia nuovo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;
            // Assegno il tipo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Type;
            //Assegno il numero di matricola
            uint uiSerial = Convert.ToUInt32((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[0]) * 256 * 256 *256 + Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[1]) * 256*256 + Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[2]) * 256) + Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[3]));
            // The four Address bytes are combined most significant first. Address {1,2,3,4} gives
            // 1*16777216 + 2*65536 + 3*256 + 4 = 16909060, which is 0x01020304, the reverse of
            // what AddressUiToByte stores.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = uiSerial;
        }

        // Funzione di aggiornamento della ram non creata
        //		- addressRam: Rappresenta il logico presente nella Ram
        //    - addressTemp: Rappresenta il logico presente nella struttura Procedure
        private void aggiornaFisicoFromApp(byte addressRam, byte addressTemp)
        {
            // Assegno il fatto che il dispositivo sia nuovo
            LogiciRamSwapOld.Add(addressRam);

            // The logical address and the serial held before the overwrite are saved first, so
            // each call adds one entry to LogiciRamSwapOld and FisiciRamSwapOld and then one to
            // FisiciRamSwapNew. This keeps the three lists aligned by position.
            FisiciRamSwapOld.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber);

            // Only the enrolment flag and the serial change here. Type, label and zone of the slot
            // are kept.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;
            //Assegno il numero di matricola
            uint uiSerial = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgFromApp.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = uiSerial;

            // The new serial is appended after the write, at the same position as the old values
            // saved above.
            FisiciRamSwapNew.Add(uiSerial);
        }

        // Funzione di aggiornamento della ram non creata
        //		- addressRam: Rappresenta il logico presente nella Ram
        //    - addressTemp: Rappresenta il logico presente nella struttura Procedure
        private void aggiornaFisicoNew(byte addressRam, byte addressTemp)
        {
            // Assegno il fatto che il dispositivo sia nuovo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;
            // Assegno il tipo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = Convert.ToByte(dgLoopFromProcedure.Rows[addressTemp].Cells[3].Value.ToString());
            //Assegno il numero di matricola
            uint uiSerial = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoopFromProcedure.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = uiSerial;

            // Cerco nel loop attuale se c'è il dispositivo da inizializzare
            foreach (var Riga in _Ram_Globale.TempLoop[0].Tpoint)
            {
                // Se c'è assegno i famosi moreinfo e multimodulo
                if (Riga.SerialNumeber == uiSerial)
                {
                    // Unlike aggiornaRamTipi, this method always decodes through VariusToMoreInfo,
                    // without checking the firmware layout. The search again uses TempLoop[0], and
                    // if no serial matches the flags stay as they were.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(Riga, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    break;
                }
            }
            // The device is passed by ref to inizializzaDeviceLoop with argument 4 before the
            // label is built. The label therefore reads Type and MoreInfo as they stand after that
            // call. The default label is entry 100 + Type of string group 324, so Type 3 gives
            // entry 103.
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam], 4);

            // Infine cerco la stringa
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type, true);
            // Controllo il sottotipo

            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 0))
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 1)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116, true);
            // Together with the bit-0 check above (Type 1 gives entry 116), this bit-5 check for
            // Type 12 swaps in entry 117. Each override requires a different Type, so at most one
            // of them applies.
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 5))
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 12)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117, true);
            // The logical address is appended as three digits, so address 7 adds " 007" to the
            // label.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }


        // Funzione di aggiornamento della ram non creata
        //		- addressRam: Rappresenta il logico presente nella Ram
        //    - addressTemp: Rappresenta il logico presente nella struttura Procedure
        private void aggiornaFisico(byte addressRam, byte addressTemp)
        {
            // Assegno il fatto che il dispositivo sia nuovo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;
            // Assegno il tipo
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Type;
            //Assegno il numero di matricola
            uint uiSerial = Convert.ToUInt32((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[0]) * 256 * 256 * 256 + Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[1]) * 256 * 256 + Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[2]) * 256) + Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[3]));

            // The serial is rebuilt from the four TempLoop Address bytes, most significant first,
            // exactly as in aggiornaRam.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = uiSerial;

            // This path sets no MoreInfo. The label below depends only on Type and on the state
            // left by inizializzaDeviceLoop.
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam], 4);

            // Infine cerco la stringa
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type, true);

            // The suffix is the same three-digit logical address as in aggiornaFisicoNew, for
            // example " 012" for address 12.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }

        // Funzione di ricerca del logico massimo
        public int FindmaxLogico()
        {
            int result;
            byte cont;

            result = 0;
            // Only slots 0 to 239 are scanned, and slots whose Logical is 255 (the empty marker)
            // are skipped.
            for (cont = 0; cont <= 239; cont++)
            {
                if (_Ram_Globale.TempLoop[nCent].Tpoint[cont].Logical != 255)
                {
                    if (result < _Ram_Globale.TempLoop[nCent].Tpoint[cont].Logical) result = _Ram_Globale.TempLoop[nCent].Tpoint[cont].Logical;
                }
            }

            // The result is one past the highest logical found. Logicals 3 and 10 give 11, and a
            // table with no used slot gives 1.
            return result + 1;
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        private void btExit_Click(object sender, EventArgs e)
        {
            // The message is three lines taken from string group 323. Only a Yes answer leaves the
            // form.
            DialogResult risposta = MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 138, true) + Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 139, true) + Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (risposta == DialogResult.Yes)
            {
                // ok is cleared before Close, so code that reads ok after the form closes can tell
                // this exit from the commit in finalStep, which sets it true.
                ok = false;
                this.Close();
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
        }

        public byte FindTempFromLogico(byte AddressRam)
        {
            byte result;
            byte cont;
            byte cont1;

            // 255 is returned when no slot matches. This is also the empty marker, so a caller
            // cannot tell "not found" apart from a logical of 255.
            result = 255;
            cont1 = 0;
            // cont1 is never changed, so the scan always reads TempLoop[0], slots 0 to 239,
            // whatever nCent holds.
            for (cont = 0; cont <= 239; cont++)
            {
                // Slots with Type 0 are skipped. Slots cleared to 255 are not skipped, so
                // searching for 255 would return the first cleared slot.
                if (_Ram_Globale.TempLoop[cont1].Tpoint[cont].Type != 0)
                {
                    if (_Ram_Globale.TempLoop[cont1].Tpoint[cont].Logical == AddressRam) return cont;
                }
            }
            return result;
        }


        /// <summary>
        /// Commits the step in order: flag and type stamping, then per-row code actions, then the
        /// consistency check, and on acceptance the TempLoop rebuild and zone labels. The RAM edits
        /// of the first two passes are already made when the user is asked.
        /// </summary>
        public void finalStep()
        {
            byte bLog = 0;
            byte bTemp = 0;
            // Each row sits in its own try/catch, so a row whose logical or serial fails to
            // convert is skipped and the loop goes on.
            foreach (DataGridViewRow q in dgLoopFromProcedure.Rows)
            {
                try
                {
                    if (q.Cells[2].Value != null)
                    {
                        if (q.Cells[2].Value.ToString() != "")
                        {
                            // Column 1 holds the logical address used as the RAM slot. The grid
                            // row index itself is passed as the temp index that aggiornaRamTipi
                            // reads back from the same grid.
                            bLog = Convert.ToByte(dgLoopFromProcedure[1, q.Index].Value);
                            bTemp = Convert.ToByte(q.Index);
                            aggiornaRamTipi(bLog, bTemp);
                        }
                    }
                }
                catch (Exception) { }
            }

            // Second pass: each row's column-6 code selects an action on the RAM slot named by
            // column 1.
            foreach (DataGridViewRow sto in dgLoopFromProcedure.Rows)
            {
                try
                {
                    if (sto.Cells[2].Value != null)
                    {
                        // bTemp is the TempLoop[0] slot holding this logical, found by
                        // FindTempFromLogico. It is 255 when there is none.
                        bLog = Convert.ToByte(dgLoopFromProcedure[1, sto.Index].Value);
                        bTemp = FindTempFromLogico(bLog);
                    }
                    else if (sto.Cells[6].Value != null)
                    {
                        bLog = Convert.ToByte(dgLoopFromProcedure[1, sto.Index].Value);
                        bTemp = FindTempFromLogico(bLog);
                    }
                    // When both column 2 and column 6 are null, bLog and bTemp keep the previous
                    // row's values. Convert.ToString(null) is then "", which matches no case, so
                    // nothing runs on them. Codes that are not listed, or that are listed with
                    // only a break, also change nothing.
                    switch (Convert.ToString(sto.Cells[6].Value))
                    {
                        case "000":
                            break;
                        case "0":
                            break;
                        // Codes 102, 41, 11, 01, 33, 53, 63, 73 and 83 call eliminaInRam. Codes
                        // 101, 52, 62, 77, 72 and 82 call inserisciRam. Codes 40, 10 and 32 call
                        // aggiornaRamFromProcedure.
                        case "102":
                            eliminaInRam(bLog);
                            break;
                        case "101":
                            inserisciRam(bLog, bTemp);
                            break;
                        case "40":
                            aggiornaRamFromProcedure(bLog, bTemp);
                            break;
                        case "41":
                            eliminaInRam(bLog);
                            break;
                        case "10":
                            aggiornaRamFromProcedure(bLog, bTemp);
                            break;
                        case "11":
                            eliminaInRam(bLog);
                            break;
                        case "01":
                            eliminaInRam(bLog);
                            break;
                        case "30":
                            break;
                        case "31":
                            break;
                        case "32":
                            aggiornaRamFromProcedure(bLog, bTemp);
                            break;
                        case "33":
                            eliminaInRam(bLog);
                            break;
                        case "57":
                            break;
                        case "50":
                            break;
                        case "51":
                            break;
                        case "52":
                            inserisciRam(bLog, bTemp);
                            break;
                        case "53":
                            eliminaInRam(bLog);
                            break;
                        case "67":
                            break;
                        case "60":
                            break;
                        case "61":
                            break;
                        case "62":
                            inserisciRam(bLog, bTemp);
                            break;
                        case "63":
                            eliminaInRam(bLog);
                            break;
                        case "77":
                            inserisciRam(bLog, bTemp);
                            break;
                        case "70":
                            break;
                        case "71":
                            break;
                        case "72":
                            inserisciRam(bLog, bTemp);
                            break;
                        case "73":
                            eliminaInRam(bLog);
                            break;
                        case "87":
                            break;
                        case "82":
                            inserisciRam(bLog, bTemp);
                            break;
                        case "83":
                            eliminaInRam(bLog);
                            break;
                        case "90":
                            break;
                        case "91":
                            break;
                        case "92":
                            break;
                    }
                }
                catch (Exception) { }
            }

            // controllaStato returns false at the first row where the two grids disagree by its
            // rules. The user is then asked whether to commit anyway.
            if (controllaStato() == false)
            {
                DialogResult risposta = MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 100, true) + Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (risposta == DialogResult.Yes)
                {
                    // AggiornaStructTempNEW rethrows its exceptions. If it fails, ok and ClickOk
                    // are not set and the form stays open, because the exception leaves finalStep.
                    AggiornaStructTempNEW();
                    ok = true;
                    ClickOk = true;

                    AggiornaRamZone();

                    Close();
                }
                else
                {
                    // Declining only steps _CurrentStep back by one. The RAM changes made by the
                    // two passes above stay in place.
                    _CurrentStep--;
                }
            }
            else
            {
                AggiornaStructTempNEW();
                ok = true;
                ClickOk = true;
                AggiornaRamZone();

                this.Close();
            }

        }
        /// <summary>
        /// Copies each mapped zone's label from the app-side combo into the RAM zone it maps to.
        /// Any failure is swallowed and ends the loop at that zone.
        /// </summary>
        private void AggiornaRamZone()
        {
            try
            {
                if (ZoneRamDefinite.Count != 0)
                {
                    for (int x = 0; x < ZoneRamDefinite.Count; x++)
                    {
                        // Combos are found by name: cmbRam0, cmbRam1, … in flwPanelZone and
                        // cmbApp0, … in flwPanelZoneApp. If a name is missing, [0] throws and the
                        // remaining zones are skipped.
                        ComboBox cmbquery = (ComboBox)flwPanelZone.Controls.Find("cmbRam" + x.ToString(), true)[0];
                        cmbquery.SelectedValue = ZoneRamDefinite[x];
                        ComboBox cmbquery1 = (ComboBox)flwPanelZoneApp.Controls.Find("cmbApp" + x.ToString(), true)[0];
                        cmbquery1.SelectedValue = ZoneAppDefinite[x];
                        // The label is the text shown by the app combo after its SelectedValue is
                        // set. ZoneAppDefinite needs at least as many entries as ZoneRamDefinite.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[ZoneRamDefinite[x]].Label = cmbquery1.Text;
                    }
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Fills IndirizzioIN with the four bytes of PhyAddr. The array passed in is replaced by a
        /// new one from BitConverter.GetBytes, so its earlier contents do not matter.
        /// </summary>
        public void AddressUiToByte(ref byte[] IndirizzioIN, uint PhyAddr)
        {
            IndirizzioIN = BitConverter.GetBytes(Convert.ToUInt32(PhyAddr));

            byte a, b, c;

            a = IndirizzioIN[0];
            b = IndirizzioIN[1];
            c = IndirizzioIN[2];
            byte d = IndirizzioIN[3];
            // The byte order from GetBytes is reversed. On a little-endian machine 0x01020304
            // comes out as {04,03,02,01} and is stored as {01,02,03,04}, most significant first,
            // which matches the sum in aggiornaRam.
            IndirizzioIN[0] = d;
            IndirizzioIN[1] = c;
            IndirizzioIN[2] = b;
            IndirizzioIN[3] = a;
        }
        /// <summary>
        /// Rebuilds TempLoop[nCent] from dgLoopFromProcedure. Each row's Father is taken to be the
        /// logical of the previous filled row.
        /// </summary>
        private void AggiornaStructTemp()
        {
            byte num;
            int index;

            // All 241 slots, 0 to 240, are reset to 255. The byte counter stops after 240, so it
            // never wraps.
            for (byte cont = 0; cont <= 240; cont++)
            {
                _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[0] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[1] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[2] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[3] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[cont].Father = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[cont].Logical = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[cont].Type = 255;
            }

            num = 255;
            // Prima di popolare la struttura globale ho bisogno di conoscere il padre di ognuno,
            // per questo ho bisogno di collegare la nuova struttura con la precedente
            foreach (DataGridViewRow row in dgLoopFromProcedure.Rows)
            {
                if (row.Cells[2].Value != null)
                {
                    // Column 4 receives the previous filled row's logical, and the first receives
                    // 255. Rows with logicals 5, 9 and 12 get fathers 255, 5 and 9.
                    row.Cells[4].Value = num;
                    num = Convert.ToByte(row.Cells[1].Value);
                }
            }

            // Filled rows are packed into consecutive slots from 0, so a slot index can differ
            // from the grid row index.
            index = 0;
            foreach (DataGridViewRow row in dgLoopFromProcedure.Rows)
            {
                if (row.Cells[2].Value != null)
                {
                    if (row.Cells[2].Value != (object)"")
                    {
                        // Numero di serie temporaneo
                        uint phyAddr = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(row.Cells[2].Value.ToString(), 16, 10));
                        // Conversione del numero di serie temporaneo
                        byte[] IndirizzoInConv = new byte[4];
                        AddressUiToByte(ref IndirizzoInConv, phyAddr);
                        // Inizializzo la struttura globale
                        _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[0] = IndirizzoInConv[0];
                        _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[1] = IndirizzoInConv[1];
                        _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[2] = IndirizzoInConv[2];
                        _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[3] = IndirizzoInConv[3];
                        _Ram_Globale.TempLoop[nCent].Tpoint[index].Father = Convert.ToByte(row.Cells[4].Value);
                        _Ram_Globale.TempLoop[nCent].Tpoint[index].Logical = Convert.ToByte(row.Cells[1].Value);
                        _Ram_Globale.TempLoop[nCent].Tpoint[index].Type = Convert.ToByte(row.Cells[3].Value);
                        index++;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds TempLoop[0] from dgLoopFromProcedure. Unlike AggiornaStructTemp, it takes
        /// fathers from dgLoop and keeps each device's byByte by matching serials. Exceptions are
        /// rethrown to the caller.
        /// </summary>
        private void AggiornaStructTempNEW()
        {
            // Funzione di aggiornamento della struttura TempLoop
            // Alla chiamata di questa void è già stato popolato il datagridview dgLoopFromProcedure

            try
            {
                // Carico e salvo la seriale del precedente dispositivo
                nCent = 0;

                // Before clearing, the serial and byByte of every one of the 241 slots are saved,
                // so the extra-info byte can be restored after rows are repacked into new slots.
                uint[] SeriNum = new uint[241];
                byte[] MoreInfo = new byte[241];

                byte num;
                int index;

                for (byte cont = 0; cont <= 240; cont++)
                {
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[0] = 255;
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[1] = 255;
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[2] = 255;
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].Address[3] = 255;
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].Father = 255;
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].Logical = 255;
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].Type = 255;

                    SeriNum[cont] = _Ram_Globale.TempLoop[nCent].Tpoint[cont].SerialNumeber;
                    MoreInfo[cont] = _Ram_Globale.TempLoop[nCent].Tpoint[cont].byByte;

                    // byByte is reset to 255, but SerialNumeber is not reset here.
                    _Ram_Globale.TempLoop[nCent].Tpoint[cont].byByte = 255;
                }

                num = 255;
                // Prima di popolare la struttura globale ho bisogno di conoscere il padre di ognuno,
                // per questo ho bisogno di collegare la nuova struttura con la precedente
                foreach (DataGridViewRow row in dgLoopFromProcedure.Rows)
                {
                    // dgLoop is read by the same row index as dgLoopFromProcedure, so the two
                    // grids must have at least matching row counts. A row whose dgLoop column 4 is
                    // empty keeps its own column 4 value.
                    if (dgLoop.Rows[row.Index].Cells[4].Value != null)
                    {
                        if (dgLoop.Rows[row.Index].Cells[4].Value.ToString() != "")
                        {
                            row.Cells[4].Value = Convert.ToByte(dgLoop.Rows[row.Index].Cells[4].Value.ToString());
                        }
                    }
                }

                index = 0;
                foreach (DataGridViewRow row in dgLoopFromProcedure.Rows)
                {
                    if (row.Cells[2].Value != null)
                    {
                        if (row.Cells[2].Value != (object)"")
                        {
                            if (Convert.ToByte(row.Cells[1].Value) == 240)
                            {
                            }

                            // Numero di serie temporaneo
                            uint phyAddr = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(row.Cells[2].Value.ToString(), 16, 10));
                            // Conversione del numero di serie temporaneo
                            byte[] IndirizzoInConv = new byte[4];
                            AddressUiToByte(ref IndirizzoInConv, phyAddr);
                            // Inizializzo la struttura globale
                            _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[0] = IndirizzoInConv[0];
                            _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[1] = IndirizzoInConv[1];
                            _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[2] = IndirizzoInConv[2];
                            _Ram_Globale.TempLoop[nCent].Tpoint[index].Address[3] = IndirizzoInConv[3];
                            _Ram_Globale.TempLoop[nCent].Tpoint[index].Father = Convert.ToByte(row.Cells[4].Value);
                            _Ram_Globale.TempLoop[nCent].Tpoint[index].Logical = Convert.ToByte(row.Cells[1].Value);

                            // The saved byByte of the first old slot whose serial equals phyAddr
                            // is restored. If no serial matches, byByte stays 255.
                            int indexSearch = 0;
                            foreach (uint a in SeriNum)
                            {
                                if (a == phyAddr)
                                {
                                    _Ram_Globale.TempLoop[nCent].Tpoint[index].byByte = MoreInfo[indexSearch];
                                    break;
                                }
                                indexSearch++;
                            }

                            // Type comes from column 3. The Convert.ToByte calls on columns 1, 3
                            // and 4 throw on non-numeric text, and the exception reaches
                            // finalStep.
                            _Ram_Globale.TempLoop[nCent].Tpoint[index].Type = Convert.ToByte(row.Cells[3].Value);
                            index++;
                        }
                    }
                }
            }
            catch (Exception) { throw; }
        }
        private void ApriWait()
        {

        }
        /// <summary>
        /// After confirmation, every row's code is applied through aggiornaDeviceNew, and both
        /// grids are refreshed and scrolled together.
        /// </summary>
        private void btAggiornaAll_Click(object sender, EventArgs e)
        {
            DialogResult risposta = MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 131, true) + Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (risposta == DialogResult.Yes)
            {
                foreach (DataGridViewRow row in dgLoopFromProcedure.Rows)
                {
                    if (row.Cells[2].Value != null)
                    {
                        // Column 6 is converted to an integer, so "000" and "0" both become 0 and
                        // "01" becomes 1. A null column 6 gives 0.
                        aggiornaDeviceNew(Convert.ToInt32(row.Cells[6].Value), row.Index);
                    }
                    else if (row.Cells[6].Value != null)
                    {
                        aggiornaDeviceNew(Convert.ToInt32(row.Cells[6].Value), row.Index);
                    }
                }
                // ScrollingRowIndex starts at 0. Both grids are scrolled to the value it holds
                // after RiempiLoop and controllaDifferenzaRamProcedure have run.
                ScrollingRowIndex = 0;
                RiempiLoop(ref dgLoop, nCent, nLoop);
                controllaDifferenzaRamProcedure();
                dgLoopFromProcedure.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
            }
        }
        /// <summary>
        /// Compares row i of dgLoopFromProcedure (serial in column 2, type in column 3) with row i
        /// of dgLoop (serial in column 1, type in column 2). Rows beyond dgLoop's count are
        /// ignored. Any row not caught by the rules below leaves the result true.
        /// </summary>
        public bool controllaStato()
        {
            bool result = true;
            for (int i = 0; i < dgLoopFromProcedure.Rows.Count; i++)
            {
                // In each compared row, dgLoop column 1 is read with ToString, so it must not be
                // null there.
                if (dgLoop.RowCount > i)
                {
                    if (dgLoopFromProcedure.Rows[i].Cells[2].Value != null)
                    {
                        if (dgLoopFromProcedure.Rows[i].Cells[2].Value.ToString() != "")
                        {
                            // Equal serial strings count as matching, and the loop moves on to the
                            // next row.
                            if (dgLoopFromProcedure.Rows[i].Cells[2].Value.ToString() == dgLoop.Rows[i].Cells[1].Value.ToString())
                            {
                                result = true;
                            }
                            else
                            {
                                // A serial on the procedure side with an empty RAM-side serial
                                // fails at once.
                                if ((dgLoopFromProcedure.Rows[i].Cells[2].Value.ToString() != "") & dgLoop.Rows[i].Cells[1].Value.ToString() == "")
                                {
                                    result = false;
                                    return result;
                                }
                                // Both sides have a serial but they differ. The row fails only
                                // when the type strings are equal; when the types also differ, the
                                // result stays true.
                                if ((dgLoopFromProcedure.Rows[i].Cells[2].Value.ToString() != "") & (dgLoop.Rows[i].Cells[1].Value.ToString() != ""))
                                {
                                    if (dgLoopFromProcedure.Rows[i].Cells[3].Value.ToString() == dgLoop.Rows[i].Cells[2].Value.ToString())
                                    {
                                        result = false;
                                        return result;
                                    }
                                    else if (dgLoopFromProcedure.Rows[i].Cells[3].Value.ToString() == dgLoop.Rows[i].Cells[2].Value.ToString())
                                    {
                                        result = false;
                                        return result;
                                    }
                                }
                            }
                        }
                        else if (dgLoop.Rows[i].Cells[1].Value != null)
                        {
                            // An empty procedure serial fails if the RAM side still has a serial
                            // in that row.
                            if (dgLoop.Rows[i].Cells[1].Value.ToString() != "")
                            {
                                result = false;
                                return result;
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[1].Value != null)
                    {
                        // A null procedure serial fails in the same way when the RAM side has a
                        // non-empty serial.
                        if (dgLoop.Rows[i].Cells[1].Value.ToString() != "")
                        {
                            result = false;
                            return result;
                        }
                    }
                }
            }
            return result;
        }
        private void dgLoop2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex >= 0)
                {
                }
            }
        }


        private void dgv_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }
    }
}
