/*
 * Lays out the devices of one loop as a tree in a 241 by 241 grid of device indices, and keeps a
 * compact working copy of that loop. Two parallel builds share one algorithm. riempiStrutPaintLoop
 * reads enrolled devices straight from the programming data addressed by _A.
 * riempiStrutPaintLoopAggiorna reads the TempLoop points that RestoreVarius copies out and
 * OrdinaTemp re-sorts by logical address. Each build gives every root its own column with each
 * child one row below its father, then repeatedly scans for undrawn nodes whose father is drawn,
 * using the shared Figli list and the column counters IndColonna and IndColonnaAggiorna.
 * commandInOutPrg separately opens a channel to the panel to send the programming in/out command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using static PanelAnchise.ucLoopMap;


namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {
        #region Metodi Amministrativi
        /// <summary>
        /// Rebuilds point set 0 of TempLoop from the loop selected by _A[0], _A[1], _A[3] and
        /// _A[4]. All 241 slots are blanked first, then each enrolled device is written to the next
        /// free slot. The result is therefore compacted: slot order follows device order, not
        /// device index.
        /// </summary>
        public void RestoreVarius()
        {
            // IndiceLoop is the next free slot and advances only when a device is copied, so
            // enrolled devices 3 and 10 land in slots 0 and 1.
            int IndiceLoop = 0;
            #region Inizializzazione
            for (int cic = 0; cic < 241; cic++)
            {
                // A fresh 4-byte array per slot is needed because the later copies in this file
                // write Address elements one by one instead of assigning a new array.
                _Ram_Globale.TempLoop[0].Tpoint[cic].Address = new byte[4];
                _Ram_Globale.TempLoop[0].Tpoint[cic].SerialNumeber = 0;
                _Ram_Globale.TempLoop[0].Tpoint[cic].Address[0] = 0;
                _Ram_Globale.TempLoop[0].Tpoint[cic].Address[1] = 0;
                _Ram_Globale.TempLoop[0].Tpoint[cic].Address[2] = 0;
                _Ram_Globale.TempLoop[0].Tpoint[cic].Address[3] = 0;
                // 255 in Father and Logical marks an empty slot; the other methods here test
                // Logical against 255 to decide whether a point exists.
                _Ram_Globale.TempLoop[0].Tpoint[cic].Father = 255;
                _Ram_Globale.TempLoop[0].Tpoint[cic].Logical = 255;
                _Ram_Globale.TempLoop[0].Tpoint[cic].Type = 0;
                _Ram_Globale.TempLoop[0].Tpoint[cic].byByte = 0;

            }
            #endregion

            // Bit 4 of Flags.Enrolled is the enrolment test used throughout this file.
            for (int i = 0; i < 241; i++)
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    // The device's SerialNumber is stored as the four address bytes, while the
                    // point's own SerialNumeber field stays 0.
                    uint phaddr = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber;

                    byte[] Indirizzio = new byte[4];
                    AddressUiToByte(ref Indirizzio, phaddr);
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].Address[0] = Indirizzio[0];
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].Address[1] = Indirizzio[1];
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].Address[2] = Indirizzio[2];
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].Address[3] = Indirizzio[3];
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].Father = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father;
                    // Logical keeps the original device index, which OrdinaTemp later uses to move
                    // each point back to the slot of that index.
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].Logical = Convert.ToByte(i);
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].Type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type;

                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].byByte = 0;
                    // byByte starts from IsMultiModule. The loop below then passes MoreInfo bit u
                    // to SetBit as position u+1, so MoreInfo bits 0 and 2 become positions 1 and
                    // 3.
                    _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].byByte = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule;
                    for (byte u = 0; u < 6; u++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, u)) _Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].byByte = AnchiseFunction.SetBit(_Ram_Globale.TempLoop[0].Tpoint[IndiceLoop].byByte, Convert.ToByte(u + 1), true);

                    }

                    IndiceLoop += 1;
                }
        }
        /// <summary>
        /// Replaces the caller's array with a new one from BitConverter, so any array passed in is
        /// discarded. The four bytes are then reversed; on a little-endian machine 0x12345678
        /// yields 12 34 56 78 instead of 78 56 34 12.
        /// </summary>
        public void AddressUiToByte(ref byte[] IndirizzioIN, uint PhyAddr)
        {
            IndirizzioIN = BitConverter.GetBytes(Convert.ToUInt32(PhyAddr));
            byte primo = IndirizzioIN[0];
            byte secondo = IndirizzioIN[1];
            byte terzo = IndirizzioIN[2];
            byte quarto = IndirizzioIN[3];
            IndirizzioIN[0] = quarto;
            IndirizzioIN[1] = terzo;
            IndirizzioIN[2] = secondo;
            IndirizzioIN[3] = primo;
        }
        /// <summary>
        /// Scans the grid row by row and reports the first cell holding nodo as {row, column}, or
        /// {-1, -1} when it is absent. Cells only hold device indices 0 to 240 or -1, so a father
        /// of 255 is never found, which is how insertRicorsivoDecr recognises a root.
        /// </summary>
        public void trovaInGriglia2(int nodo, ref int[] cordinate, byte nLoop, byte nCent)
        {
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int t = 0; t < 241; t++)
                for (int s = 0; s < 241; s++)
                    if (CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[t, s] == nodo)
                    {
                        cordinate[0] = t;
                        cordinate[1] = s;
                        return;
                    }
        }
        /// <summary>
        /// Fills the shared Figli list with the enrolled devices whose Father equals Padre, in
        /// ascending index order. Earlier contents are lost, so a caller must read Figli before the
        /// next search.
        /// </summary>
        public void trovaFigli(int Padre, byte Loop, byte centrale)
        {
            Figli.Clear();
            for (int i = 0; i < 241; i++)
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
        }
        /// <summary>
        /// Same search as the overload above, but it fills the caller's list and leaves the shared
        /// Figli field untouched.
        /// </summary>
        public void trovaFigli(int Padre, byte Loop, byte centrale, List<int> Figli)
        {
            Figli.Clear();
            for (int i = 0; i < 241; i++)
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
        }
        /// <summary>
        /// Walks down the given column from riga and writes nodo into the first cell still holding
        /// -1, so a node lands at riga or in the nearest free row below it.
        /// </summary>
        private void insertGriglia(int nodo, int riga, int colonna, byte nLoop, byte nCent)
        {
            bool completo = false;
            int IndRiga = riga;
            while (!completo)
            {
                if (CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[IndRiga, colonna] == -1)
                {
                    CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[IndRiga, colonna] = nodo;
                    completo = true;
                }
                else IndRiga++;
            }
        }
        /// <summary>
        /// Draws one device and then follows only its first child, so one call lays down a single
        /// chain in column IndColonna; siblings after Figli[0] are left for the scan in
        /// riempiStrutPaintLoop. numnodi drops by one per device placed. Devices that are not
        /// enrolled or are already drawn are skipped. The method returns 0 on every path, and also
        /// after a swallowed exception.
        /// </summary>
        public int insertRicorsivoDecr(byte nodo, byte LoopNum, byte nCent, int riga, int colonna, ref int numnodi)
        {
            try
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Flags.Enrolled, 4))
                {
                    if (!_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].Disegnato)
                    {
                        int[] cordinate = new int[2];
                        // The father's position decides the row. With the father at (2,0) and the
                        // column counter at 1, the search starts at row 3 of column 1.
                        trovaInGriglia2(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].Father), ref cordinate, LoopNum, nCent);
                        // Not found covers roots, whose Father is 255, and fathers not yet drawn;
                        // both start from row 0.
                        if (cordinate[0] == -1 & cordinate[1] == -1)
                        {
                            insertGriglia(nodo, 0, IndColonna[nCent, LoopNum], LoopNum, nCent);
                            // Disegnato is set right after placement, so the recursion and the
                            // outer scan both treat the device as drawn.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].Disegnato = true;
                            numnodi -= 1;
                        }
                        else
                        {
                            insertGriglia(nodo, cordinate[0] + 1, IndColonna[nCent, LoopNum], LoopNum, nCent);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].Disegnato = true;
                            numnodi -= 1;
                        }
                        // The recursive call overwrites Figli, but only Figli[0] is read here, and
                        // it is read before recursing.
                        trovaFigli(nodo, LoopNum, nCent);

                        if (Figli.Count > 0)
                        {
                            if (!_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Figli[0]].Disegnato)
                            {
                                return insertRicorsivoDecr(Convert.ToByte(Figli[0]), LoopNum, nCent, 0, 0, ref numnodi);
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        /// <summary>
        /// Builds the grid for one loop of one central from the programming data. It clears the
        /// drawn flags, fills the grid with -1, turns orphan fathers into 255 and collects the
        /// roots. It then alternates root placement and a wrapping scan until numnodi reaches 0 or
        /// the fourth wrap. Worked case: root 5 has children 7 and 9, and 12 sits under 7. The
        /// chain 5,7,12 fills rows 0 to 2 of column 0; the scan then finds 9 with father 5 drawn
        /// and places it at row 1 of column 1.
        /// </summary>
        private void riempiStrutPaintLoop(byte LoopNum, byte _NumCentrale)
        {
            List<int> Primo = new List<int>();
            int numnodi = 0;

            // The grid arrays are recreated on each call, so a grid built earlier for another loop
            // or central is dropped.
            CentraliGrigliaLoops = new centrali[49];
            for (int i = 0; i < AggiornaGrigliaLoops.Length; i++)
            {
                CentraliGrigliaLoops[i].GrigliaLoops = new GrigliaLoop[241];
            }
            CentraliGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia = new int[241, 241];
            for (int j = 0; j < 241; j++)
            {
                for (int i = 0; i < 241; i++)
                {
                    // The drawn flags of all 241 devices are cleared before layout;
                    // insertRicorsivoDecr relies on them to skip placed devices.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Disegnato = false;
                    CentraliGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia[i, j] = -1;
                }
            }
            for (int t = 0; t < 241; t++)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[t].CommonLinePrg.Flags.Enrolled, 4))
                {
                    // A device whose father is 255 or not enrolled gets its Father rewritten to
                    // 255 in the programming data itself, so from now on it is drawn as a root.
                    if (!trovaPadre(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[t].Father, LoopNum, _NumCentrale)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[t].Father = 255;

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[t].Father == 255)
                    {
                        Primo.Add(t);
                    }
                    // numnodi counts enrolled devices and is decremented by insertRicorsivoDecr;
                    // the loop below ends when it reaches 0.
                    numnodi++;
                }
            }
            int start = 0;
            int loopCicle = 0;
            // Columns are handed out from 0, and each chain started below advances the counter by
            // one.
            IndColonna[_NumCentrale, LoopNum] = 0;

            while (numnodi != 0)
            {
                // loopCicle counts completed wraps of start, so layout gives up on the fourth wrap
                // and leaves out of the grid any device whose father never got drawn.
                if (loopCicle > 3)
                {
                    return;
                }

                // Roots are handled on the first iteration only: each gets its own column, and
                // Primo is emptied afterwards so later iterations fall through to the scan.
                if (Primo.Count > 0)
                {
                    for (int p = 0; p < Primo.Count; p++)
                    {
                        if (!(Primo[p] == -1))
                        {
                            insertRicorsivoDecr(Convert.ToByte(Primo[p]), LoopNum, _NumCentrale, 0, 0, ref numnodi);
                            Primo[p] = -1;
                            IndColonna[_NumCentrale, LoopNum]++;
                        }
                    }
                    Primo.Clear();
                }
                else
                {
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[start].CommonLinePrg.Flags.Enrolled, 4))
                    {
                        if (!_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[start].Disegnato)
                        {
                            // A non-root device is drawn only once its father has been drawn; its
                            // chain then takes the next column.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[start].Father)].Disegnato)
                            {
                                insertRicorsivoDecr(Convert.ToByte(start), LoopNum, _NumCentrale, 0, 0, ref numnodi);
                                IndColonna[_NumCentrale, LoopNum]++;
                            }
                        }
                    }
                }
                start++;
                // This scan visits every slot (0..240) before wrapping and counting a pass, as the
                // update version does.
                if (start >= 241)
                {
                    start = 0;
                    loopCicle++;
                }
            }
        }
        /// <summary>
        /// Returns true only for a father index other than 255 that refers to an enrolled device;
        /// any exception while reading the device yields false.
        /// </summary>
        public bool trovaPadre(int Padre, byte Loop, byte centrale)
        {
            try
            {
                if (!(Padre == 255))
                {
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Padre].CommonLinePrg.Flags.Enrolled, 4))
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        //*********************************************************************
        //  PROCESSO DI AGGIORNAMENTO
        //*********************************************************************
        private void riempiStrutPaintLoopAggiorna(byte LoopNum, byte _NumCentrale)
        {
            // Same layout as riempiStrutPaintLoop, but it reads the TempLoop points of
            // _NumCentrale and writes into AggiornaGrigliaLoops and IndColonnaAggiorna. A point
            // exists when its Logical is not 255. Father is used as a slot index, so fathers line
            // up only after OrdinaTemp has put each point in the slot equal to its Logical.
            List<int> Primo = new List<int>();
            int numnodi = 0;

            // Recreating AggiornaGrigliaLoops discards earlier update grids; CentraliGrigliaLoops
            // is left as it is.
            AggiornaGrigliaLoops = new centrali[49];
            for (int i = 0; i < AggiornaGrigliaLoops.Length; i++)
            {
                AggiornaGrigliaLoops[i].GrigliaLoops = new GrigliaLoop[241];
            }
            AggiornaGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia = new int[241, 241];
            for (int j = 0; j < 241; j++)
            {
                for (int i = 0; i < 241; i++)
                {
                    // Only the disegnato flags of the chosen central's points are cleared; the
                    // TempLoop point data itself is kept.
                    _Ram_Globale.TempLoop[_NumCentrale].Tpoint[i].disegnato = false;
                    AggiornaGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia[i, j] = -1;
                }
            }
            for (int t = 0; t < 241; t++)
            {
                if (_Ram_Globale.TempLoop[_NumCentrale].Tpoint[t].Logical != 255)
                {
                    // Here the orphan rewrite to 255 changes the TempLoop copy, not the device
                    // programming data.
                    if (!trovaPadreAggiorna(_Ram_Globale.TempLoop[_NumCentrale].Tpoint[t].Father, LoopNum, _NumCentrale)) _Ram_Globale.TempLoop[_NumCentrale].Tpoint[t].Father = 255;

                    if (_Ram_Globale.TempLoop[_NumCentrale].Tpoint[t].Father == 255)
                    {
                        Primo.Add(t);
                    }
                    numnodi++;
                }
            }
            int start = 0;
            int loopCicle = 0;
            // The column counter for this build restarts at 0 and is advanced once per chain
            // started below.
            IndColonnaAggiorna[_NumCentrale, LoopNum] = 0;

            while (numnodi != 0)
            {
                if (loopCicle > 3)
                {
                    return;
                }

                if (Primo.Count > 0)
                {
                    for (int p = 0; p < Primo.Count; p++)
                    {
                        if (!(Primo[p] == -1))
                        {
                            insertRicorsivoDecrAggiorna(Convert.ToByte(Primo[p]), LoopNum, _NumCentrale, 0, 0, ref numnodi);
                            Primo[p] = -1;
                            IndColonnaAggiorna[_NumCentrale, LoopNum]++;
                        }
                    }
                    Primo.Clear();
                }
                else
                {
                    if (_Ram_Globale.TempLoop[_NumCentrale].Tpoint[start].Logical != 255)
                    {
                        if (!_Ram_Globale.TempLoop[_NumCentrale].Tpoint[start].disegnato)
                        {
                            if (_Ram_Globale.TempLoop[_NumCentrale].Tpoint[Convert.ToInt32(_Ram_Globale.TempLoop[_NumCentrale].Tpoint[start].Father)].disegnato)
                            {
                                insertRicorsivoDecrAggiorna(Convert.ToByte(start), LoopNum, _NumCentrale, 0, 0, ref numnodi);
                                IndColonnaAggiorna[_NumCentrale, LoopNum]++;
                            }
                        }
                    }
                }
                start++;
                // As in the first layout, this scan covers every slot (0..240) before a pass is
                // counted.
                if (start >= 241)
                {
                    start = 0;
                    loopCicle++;
                }
            }
        }
        /// <summary>
        /// Rewrites the points of central nCent so that each one sits in the slot equal to its
        /// Logical value. For each target slot only the first matching point is kept, and points
        /// with Logical 255 are never matched. Example: slot 0 holding Logical 17 and slot 1
        /// holding Logical 3 end up in slots 17 and 3, with every other slot empty.
        /// </summary>
        public void OrdinaTemp(byte nLoop, byte nCent)
        {
            // A separate buffer is needed because source and target are the same array; moving
            // points in place would overwrite points not yet read.
            T_tppoint[] TempOut = new T_tppoint[241];
            #region Inizializza
            for (int dy = 0; dy < 241; dy++)
            {
                TempOut[dy].Logical = 255;
                TempOut[dy].Type = 0;
                TempOut[dy].Address = new byte[4];
                TempOut[dy].Address[0] = 0;
                TempOut[dy].Address[1] = 0;
                TempOut[dy].Address[2] = 0;
                TempOut[dy].Address[3] = 0;
                TempOut[dy].Father = 255;
                TempOut[dy].disegnato = false;
                TempOut[dy].SerialNumeber = 0;
                TempOut[dy].byByte = 0;
            }
            #endregion
            // For each target i the inner loop scans all 241 slots, and break stops at the first
            // point whose Logical equals i.
            for (int i = 0; i < 241; i++)

                for (int j = 0; j < 241; j++)

                    if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical == i)
                    {
                        TempOut[i].Logical = _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical;
                        TempOut[i].Type = _Ram_Globale.TempLoop[nCent].Tpoint[j].Type;
                        TempOut[i].Address[0] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[0];
                        TempOut[i].Address[1] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[1];
                        TempOut[i].Address[2] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[2];
                        TempOut[i].Address[3] = _Ram_Globale.TempLoop[nCent].Tpoint[j].Address[3];
                        TempOut[i].Father = _Ram_Globale.TempLoop[nCent].Tpoint[j].Father;
                        TempOut[i].disegnato = _Ram_Globale.TempLoop[nCent].Tpoint[j].disegnato;
                        TempOut[i].SerialNumeber = _Ram_Globale.TempLoop[nCent].Tpoint[j].SerialNumeber;
                        TempOut[i].byByte = _Ram_Globale.TempLoop[nCent].Tpoint[j].byByte;
                        break;
                    }

            // The existing Address arrays of TempLoop are reused and written byte by byte, so
            // every Tpoint of nCent must already have a 4-byte Address.
            for (int i = 0; i < 241; i++)
            {
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Type = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Father = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].disegnato = false;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].SerialNumeber = 0;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].byByte = 0;
            }
            for (int i = 0; i < 241; i++)
            {
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = TempOut[i].Logical;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Type = TempOut[i].Type;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] = TempOut[i].Address[0];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] = TempOut[i].Address[1];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] = TempOut[i].Address[2];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] = TempOut[i].Address[3];
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Father = TempOut[i].Father;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].disegnato = TempOut[i].disegnato;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].SerialNumeber = TempOut[i].SerialNumeber;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].byByte = TempOut[i].byByte;

                // After the copy, a point whose Logical is 0 is marked empty, so slot 0 never
                // holds a point.
                if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical == 0) _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = 255;
            }
        }
        /// <summary>
        /// Writes the occupied points of central nCent to a text file in the application folder,
        /// one line per point. Fields are separated and ended by '|': Logical, Type, the four
        /// address bytes, SerialNumeber passed through ConvertAny2Any with 10 and 16, and Father.
        /// Any exception, such as an I/O error, is ignored, so no file may be produced.
        /// </summary>
        public void AddLogTemp(byte nCent, byte nLoop, ushort type)
        {
            try
            {
                // Colons from the time are replaced by underscores because ':' is not allowed in
                // Windows file names. A second call in the same minute with the same type
                // overwrites the file.
                string namelog = Application.StartupPath + "\\\\Temp_" + type.ToString() + "_" + DateTime.Now.ToLongDateString() + DateTime.Now.ToShortTimeString().Replace(":", "_") + ".log";
                string buffer = "";
                for (int t = 0; t < 241; t++)
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[t].Logical != 255)
                    {
                        buffer = buffer + _Ram_Globale.TempLoop[nCent].Tpoint[t].Logical.ToString() + "|";
                        buffer = buffer + _Ram_Globale.TempLoop[nCent].Tpoint[t].Type.ToString() + "|";

                        buffer = buffer + _Ram_Globale.TempLoop[nCent].Tpoint[t].Address[0].ToString() + "|";
                        buffer = buffer + _Ram_Globale.TempLoop[nCent].Tpoint[t].Address[1].ToString() + "|";
                        buffer = buffer + _Ram_Globale.TempLoop[nCent].Tpoint[t].Address[2].ToString() + "|";
                        buffer = buffer + _Ram_Globale.TempLoop[nCent].Tpoint[t].Address[3].ToString() + "|";

                        buffer = buffer + AnchiseFunction.ConvertAny2Any(Convert.ToString(_Ram_Globale.TempLoop[nCent].Tpoint[t].SerialNumeber), 10, 16) + "|";

                        buffer = buffer + _Ram_Globale.TempLoop[nCent].Tpoint[t].Father.ToString() + "|";
                        buffer = buffer + Environment.NewLine;
                    }
                }
                // When no point is occupied, an empty file is still written.
                File.WriteAllText(namelog, buffer);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Metodi RICOSTRUZIONE
        /// <summary>
        /// Counterpart of insertGriglia for AggiornaGrigliaLoops: nodo goes into the first free
        /// cell at or below riga in the column.
        /// </summary>
        private void insertGrigliaAggiorna(int nodo, int riga, int colonna, byte nLoop, byte nCent)
        {
            bool completo = false;
            int IndRiga = riga;
            while (!completo)
            {
                if (AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[IndRiga, colonna] == -1)
                {
                    AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[IndRiga, colonna] = nodo;
                    completo = true;
                }
                else IndRiga++;
            }
        }
        /// <summary>
        /// True only when Padre is not 255 and TempLoop slot Padre holds a point; an out-of-range
        /// index or any other exception gives false.
        /// </summary>
        public bool trovaPadreAggiorna(int Padre, byte Loop, byte centrale)
        {
            try
            {
                if (!(Padre == 255))
                {
                    if (!(_Ram_Globale.TempLoop[centrale].Tpoint[Padre].Logical == 255))
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Refills the shared Figli with the occupied slots whose Father equals Padre, in ascending
        /// order; like trovaFigli, it overwrites earlier results.
        /// </summary>
        public void trovaFigliAggiorna(int Padre, byte Loop, byte centrale)
        {
            Figli.Clear();
            for (int i = 0; i < 241; i++)
                if (!(_Ram_Globale.TempLoop[centrale].Tpoint[i].Logical == 255))
                {
                    if (_Ram_Globale.TempLoop[centrale].Tpoint[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
        }
        /// <summary>
        /// Row-major search of AggiornaGrigliaLoops that returns {-1, -1} when the value is absent,
        /// which includes a father of 255.
        /// </summary>
        public void trovaInGriglia2Aggiorna(int nodo, ref int[] cordinate, byte nLoop, byte nCent)
        {
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int t = 0; t < 241; t++)
                for (int s = 0; s < 241; s++)
                    if (AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[t, s] == nodo)
                    {
                        cordinate[0] = t;
                        cordinate[1] = s;
                        return;
                    }
        }
        /// <summary>
        /// TempLoop counterpart of insertRicorsivoDecr. It places the point below its father in
        /// column IndColonnaAggiorna, or at row 0 when the father is not in the grid. It then marks
        /// the point disegnato, decrements numnodi and continues down the first undrawn child only.
        /// It returns 0 on every path, including after an exception.
        /// </summary>
        public int insertRicorsivoDecrAggiorna(byte nodo, byte LoopNum, byte nCent, int riga, int colonna, ref int numnodi)
        {
            try
            {
                if (!(_Ram_Globale.TempLoop[nCent].Tpoint[nodo].Logical == 255))
                {
                    if (!_Ram_Globale.TempLoop[nCent].Tpoint[nodo].disegnato)
                    {
                        int[] cordinate = new int[2];
                        trovaInGriglia2Aggiorna(Convert.ToInt32(_Ram_Globale.TempLoop[nCent].Tpoint[nodo].Father), ref cordinate, LoopNum, nCent);
                        if (cordinate[0] == -1 & cordinate[1] == -1)
                        {
                            insertGrigliaAggiorna(nodo, 0, IndColonnaAggiorna[nCent, LoopNum], LoopNum, nCent);
                            _Ram_Globale.TempLoop[nCent].Tpoint[nodo].disegnato = true;
                            numnodi -= 1;
                        }
                        else
                        {
                            insertGrigliaAggiorna(nodo, cordinate[0] + 1, IndColonnaAggiorna[nCent, LoopNum], LoopNum, nCent);
                            _Ram_Globale.TempLoop[nCent].Tpoint[nodo].disegnato = true;
                            numnodi -= 1;
                        }
                        trovaFigliAggiorna(nodo, LoopNum, nCent);

                        if (Figli.Count > 0)
                        {
                            if (!_Ram_Globale.TempLoop[nCent].Tpoint[Figli[0]].disegnato)
                            {
                                return insertRicorsivoDecrAggiorna(Convert.ToByte(Figli[0]), LoopNum, nCent, 0, 0, ref numnodi);
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }
        #endregion

        /// <summary>
        /// Opens a connection to the node selected by _A[0] and _A[1], sends the programming in/out
        /// command with the current user's PIN and returns that command's result. It returns 0 if
        /// the channel fails to open. The connection is closed on both the normal path and the
        /// failing path.
        /// </summary>
        public int commandInOutPrg(int InOutPrg)
        {
            int Ritorno = 0;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                _Comm = new AnchiseComm(_Canale);
                // When the node's channel is marked hornetGateway, the connection settings come
                // from the cluster channel at indexCanaleNodo, while the hornetGateway flag still
                // comes from the node's own entry.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    // This assignment replaces the whole SerialeLocale, including NumPorta.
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

                // The channel is built from the settings copied above, so they must be set before
                // this line; the session values that follow come from _Ram_Globale.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                _Comm._DatiGlobali = _DatiGlobali;

                // A negative result from openSenzaClose skips the command, so Ritorno stays 0.
                if (_Comm.openSenzaClose() >= 0)
                {
                    try
                    {
                        // Unused PIN positions keep 254, and each PIN character is parsed as one
                        // decimal digit, so PIN "1234" gives 1,2,3,4,254. A non-digit character,
                        // or a PIN longer than five characters, throws and ends in a return of 0.
                        byte[] PinPasw = new byte[] { 254, 254, 254, 254, 254 };
                        for (int i = 0; i < PinPasw.Length; i++) PinPasw[i] = 254;
                        for (int i = 0; i < _Ram_Globale.CurrentUser.Pin_Panel.Length; i++) PinPasw[i] = Convert.ToByte(_Ram_Globale.CurrentUser.Pin_Panel.Substring(i, 1));

                        // Only InOutPrg equal to 1 passes 1 as the first argument; any other value
                        // passes 0.
                        if (InOutPrg == 1) Ritorno = _Comm.inOutProgrammazione(1, 0, PinPasw, 0,0);
                        else Ritorno = _Comm.inOutProgrammazione(0, 0, PinPasw, 0, 0);
                    }
                    catch (Exception)
                    {
                        // The rethrow skips the close further down, so the channel is closed here
                        // first; the outer catch then returns Ritorno.
                        _Comm.close();
                        throw;
                    }
                }
                _Comm.close();

                return Ritorno;
            }
            catch (Exception) 
            {
                // Returns whatever Ritorno holds, which is 0 unless the command had already
                // returned a value.
                return Ritorno;
            }
        }       

    }
}
