/*
 * Compares the devices programmed for one loop with the devices held in TempLoop[nCent]. The
 * programmed devices come from the device table that _A indexes inside _Ram_Globale.LanCluster and
 * are shown in dgLoop; the TempLoop devices are shown row by row beside them in dgLoop2. On load
 * it lays both parent-child trees out as matrices, and it tries reordered layouts of the TempLoop
 * tree when the shapes differ or branches exist. It then fills both grids and marks each dgLoop2
 * row with a status code and a coloured message. Row actions write the programmed table or
 * TempLoop and refill the grids, and OK rebuilds TempLoop from dgLoop2. Both grids must stay
 * row-aligned, because every comparison reads row i of each.
 */
namespace PanelAnchise
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Form state is shared through fields. Map and MapTemp hold the two tree layouts, and MapEqual
    /// records whether their occupied cells match. _TempAGGIORNA is a working copy rebuilt from
    /// dgLoop2 for drawing. dgLoop has no scroll bars and follows dgLoop2 through dgLoop2's Scroll
    /// handler.
    /// </summary>
    public class FormConfrontoLoop : System.Windows.Forms.Form
    {
        /// <summary>
        /// Applies the shared table and button styles, then repaints. It runs from the constructor
        /// right after InitializeComponent, because the grids and buttons it styles exist only from
        /// then on.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultTable(dgLoop2, false);
            AnchiseGraphics.SetDefaultTable(dgLoop, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAcceptSwap);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btAggiornaAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSetLogic);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnViewMap);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btOk);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btExit);
            Refresh();
            Invalidate();
        }
        /// <summary>
        /// Index of the central: it selects TempLoop[nCent] and the entry of the two drawing-grid
        /// arrays. nLoop selects the loop's entry in GrigliaLoops and in IndColonnaAggiorna.
        /// </summary>
        public byte nCent = 0;
        public byte nLoop = 0;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        AnchiseGeneral.T_LoopDevPrg[] _appoggioLoop = new AnchiseGeneral.T_LoopDevPrg[241];
        /// <summary>
        /// _appoggioTemp holds the occupied TempLoop[nCent] points copied in the constructor by
        /// StructTempToCopia, and CopiaToStructTemp writes them back. Free entries carry 255 in
        /// Type, Address, Father and Logical.
        /// </summary>
        AnchiseGeneral.T_tppoint[] _appoggioTemp = new AnchiseGeneral.T_tppoint[241];
        byte[] _appEmergency = new byte[241];
        /// <summary>
        /// First visible row of dgLoop, saved before a refill and restored on both grids
        /// afterwards, so an edit does not scroll the view back to the top.
        /// </summary>
        public int ScrollingRowIndex = 0;

        /// <summary>
        /// Cleared by btExit and by a confirmed close without OK; btOk sets it true before closing.
        /// After the form closes it is therefore true only when OK was used.
        /// </summary>
        public bool ok = true;

        /// <summary>
        /// Index path into the programmed device tables. This class reads only positions 0, 1, 3
        /// and 4, as the LanCluster, Nodo, LoopModulePrg and LoopPrg indices.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Drawing grids by central and loop. CentraliGrigliaLoops is taken as given, while
        /// riempiStrutPaintLoopAggiorna rebuilds AggiornaGrigliaLoops; both are handed on to
        /// FormMappe.
        /// </summary>
        public ucLoopMap.centrali[] CentraliGrigliaLoops;
        public ucLoopMap.centrali[] AggiornaGrigliaLoops;
        /// <summary>
        /// Tree layout of the programmed devices, built by CreateLoopMatrix. Map[row, depth] holds
        /// a device slot, 0 marks an empty cell, and each new branch starts on a new row.
        /// </summary>
        public byte[,] Map = new byte[241, 241];
        /// <summary>
        /// Same layout built from TempLoop[nCent] by CreateLoopMatrixTemp. FormConfrontoLoop_Load
        /// may replace it with a reordered grid whose occupied cells match Map, and dgLoop2 takes
        /// its map positions from it.
        /// </summary>
        public byte[,] MapTemp = new byte[241, 241];
        /// <summary>
        /// Working copy of the acquired points indexed by logical number, rebuilt from dgLoop2 by
        /// CopiaTempSuAppoggio. Its disegnato flags track which points are placed while
        /// riempiStrutPaintLoopAggiorna lays them out.
        /// </summary>
        private AnchiseGeneral.T_tppoint[] _TempAGGIORNA = new AnchiseGeneral.T_tppoint[241];
        /// <summary>
        /// Holds, at each MapTemp cell, the factorial of the number of direct children of the node
        /// in that cell. ProceduraRiordino fills it and Permuta reads it as the number of child
        /// orderings at that cell.
        /// </summary>
        public byte[,] grigliaFattoriali = new byte[241, 241];
        /// <summary>
        /// Candidate grids from ProceduraRiordino, one inner list per Permuta call.
        /// FormConfrontoLoop_Load checks every grid of every group against Map.
        /// </summary>
        public List<List<byte[,]>> ListaListaGrigliePermutate = new List<List<byte[,]>>();
        public int IndiceColonnaAggiorna = 0;
        /// <summary>
        /// Next free column of the drawing grid for each central and loop pair.
        /// riempiStrutPaintLoopAggiorna resets it to 0 and advances it once for each branch it
        /// places.
        /// </summary>
        public int[,] IndColonnaAggiorna = new int[49, 16];
        /// <summary>
        /// Shared child list filled by the three-argument trovaFigliAggiorna and by
        /// trovaFigliAggiornaAppoggio. Each call clears it first, so a caller must read it before
        /// the next fill, as the recursive insert does with Figli[0].
        /// </summary>
        public List<int> Figli = new List<int>();
        /// <summary>
        /// True while the two trees occupy the same cells. It is set on load and passed to
        /// controllaDifferenza_NewAggiorna and SwapDevice, where it selects row colours and swap
        /// candidates.
        /// </summary>
        public bool MapEqual = true;
        /// <summary>
        /// Set by btOk just before Close, so FormConfrontoLoop_FormClosing does not ask for a
        /// second confirmation.
        /// </summary>
        private bool ClickOk = false;
        /// <summary>
        /// Second tooltip, created on first use by VisualizzaToolTip and owned by components, so it
        /// is disposed with the form.
        /// </summary>
        private ToolTip CreditiSpesaTip;
        /// <summary>
        /// Assignment order matters here. StructTempToCopia reads _Ram_Globale.TempLoop[nCent], so
        /// it runs only after _Ram_Globale and nCent are set. Grids and trees are not filled here;
        /// FormConfrontoLoop_Load does that.
        /// </summary>
        public FormConfrontoLoop(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int[] A, byte _nCent, byte _nLoop,
            ucLoopMap.centrali[] _CentraliGrigliaLoops, ucLoopMap.centrali[] _AggiornaGrigliaLoops)
        {
            InitializeComponent();
            ImpostaGrafica();

            _DatiGlobali = DatiGlobali;
            _Ram_Globale = Ram_Globale;
            _A = A;
            nCent = _nCent;
            nLoop = _nLoop;
            StructTempToCopia();
            CentraliGrigliaLoops = _CentraliGrigliaLoops;
            AggiornaGrigliaLoops = _AggiornaGrigliaLoops;
            // Clears any tooltip on dgLoop; hover tooltips are set only on dgLoop2.
            toolTip1.SetToolTip(dgLoop, "");
        }

        /// <summary>
        /// Writes nodo into the first cell of the given column, at row riga or below, that still
        /// holds -1; each occupied cell pushes the node one row down. The loop has no upper bound,
        /// so it depends on riempiStrutPaintLoopAggiorna having reset the column to -1 first.
        /// </summary>
        void insertGrigliaAggiorna(int nodo, int riga, int colonna, byte nLoop, byte nCent)
        {
            bool pass = false;
            int ind = riga;
            while (!pass)
            {
                if (AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[ind, colonna] == -1)
                {
                    AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[ind, colonna] = nodo;
                    pass = true;
                }
                else ind++;
            }
        }
        /// <summary>
        /// Row-major search of this loop's drawing grid for nodo. It writes the first match as row,
        /// column, or leaves -1, -1 when the node is not placed yet.
        /// </summary>
        public void trovaInGriglia2Aggiorna(int nodo, ref int[] cordinate, byte nLoop, byte nCent)
        {
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, j] == nodo)
                    {
                        cordinate[0] = i;
                        cordinate[1] = j;
                        return;
                    }
                }
            }
        }
        #region Distribuzione Figli nella Mappa aggiornamento Solo grafico
        /// <summary>
        /// Loop is not read. Children are taken from TempLoop[centrale], skipping free points
        /// (Logical 255), and the result replaces the contents of the shared Figli list.
        /// </summary>
        public void trovaFigliAggiorna(int Padre, byte Loop, byte centrale)
        {
            Figli.Clear();
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.TempLoop[centrale].Tpoint[i].Logical != 255)
                {
                    if (_Ram_Globale.TempLoop[centrale].Tpoint[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
            }
        }
        /// <summary>
        /// Same child search as above, but over the working copy _TempAGGIORNA, whose index is the
        /// logical number.
        /// </summary>
        public void trovaFigliAggiornaAppoggio(int Padre, byte Loop, byte centrale)
        {
            Figli.Clear();
            for (int i = 0; i < 241; i++)
            {
                if (_TempAGGIORNA[i].Logical != 255)
                {
                    if (_TempAGGIORNA[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
            }
        }
        /// <summary>
        /// Places nodo in the current column of the drawing grid, one row below its father or at
        /// row 0 when the father is not in the grid. It marks the node drawn and decrements
        /// numnodi, then follows only the first child; the outer scan in
        /// riempiStrutPaintLoopAggiorna gives each further sibling a new column. riga and colonna
        /// are not read, and every path returns 0, exceptions included.
        /// </summary>
        public int insertRicorsivoDecrAggiornaAppoggio(byte nodo, byte LoopNum, byte nCent, int riga, int colonna, ref int numnodi)
        {
            try
            {
                if (_TempAGGIORNA[nodo].Logical != 255)
                {
                    if (!_TempAGGIORNA[nodo].disegnato)
                    {
                        int[] cordP = new int[2];
                        // Father 255 is never in the grid, so roots take the row-0 branch below.
                        trovaInGriglia2Aggiorna(Convert.ToInt32(_TempAGGIORNA[nodo].Father), ref cordP, LoopNum, nCent);
                        if (cordP[0] == -1 && cordP[1] == -1)
                        {
                            insertGrigliaAggiorna(nodo, 0, IndColonnaAggiorna[nCent, LoopNum], LoopNum, nCent);
                            _TempAGGIORNA[nodo].disegnato = true;
                            numnodi--;
                        }
                        else
                        {
                            // Example: a chain 1, 2, 3 in column 0 ends with 1 at row 0, 2 at row
                            // 1 and 3 at row 2, since each child searches down from the row under
                            // its father.
                            insertGrigliaAggiorna(nodo, cordP[0] + 1, IndColonnaAggiorna[nCent, LoopNum], LoopNum, nCent);
                            _TempAGGIORNA[nodo].disegnato = true;
                            numnodi--;
                        }
                        // Figli is refilled here, and only Figli[0] is read before the recursive
                        // call refills it again.
                        trovaFigliAggiornaAppoggio(nodo, LoopNum, nCent);
                        if (Figli.Count > 0)
                        {
                            // An already drawn first child stops the chain, and the method falls
                            // through to return 0.
                            if (!_TempAGGIORNA[Figli[0]].disegnato)
                            {
                                return insertRicorsivoDecrAggiornaAppoggio(Convert.ToByte(Figli[0]), LoopNum, nCent, 0, 0, ref numnodi);
                            }
                        }
                        else
                        {
                            return 0; //assenza Figli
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
        /// Reports whether Padre names an occupied point of TempLoop[centrale]. Padre 255, and any
        /// index that throws, such as one past the table, give false.
        /// </summary>
        public bool trovaPadreAggiorna(int Padre, byte Loop, byte centrale)
        {
            try
            {
                if (Padre != 255)
                {
                    if (_Ram_Globale.TempLoop[centrale].Tpoint[Padre].Logical != 255)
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
        /// Same check on _TempAGGIORNA. riempiStrutPaintLoopAggiorna uses it to turn dangling
        /// fathers into roots.
        /// </summary>
        public bool trovaPadreAggiornaAppoggio(int Padre, byte Loop, byte centrale)
        {
            try
            {
                if (Padre != 255)
                {
                    if (_TempAGGIORNA[Padre].Logical != 255)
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
        /// Rebuilds this loop's drawing grid from _TempAGGIORNA. Roots get a column each, then the
        /// scan attaches each undrawn node whose father is already drawn and opens a new column for
        /// it. Rows are depth and columns are branches, the transpose of Map's layout. numnodi
        /// counts points still to place; the loop stops when it reaches 0 or after four full
        /// sweeps.
        /// </summary>
        private void riempiStrutPaintLoopAggiorna(byte LoopNum, byte _NumCentrale)
        {
            List<int> padre = new List<int>();
            int numnodi = 0;
            int indice;
            int indicelvl;

            // Every central gets a fresh array of 16 loop grids, so grids drawn earlier for other
            // loops are dropped.
            for (int i = 0; i < AggiornaGrigliaLoops.Length; i++)
            {
                AggiornaGrigliaLoops[i].GrigliaLoops = new ucLoopMap.GrigliaLoop[16];
            }
            // Only this loop's grid is allocated; the other entries of the fresh array have no
            // grid.
            AggiornaGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia = new Int32[241, 241];
            // -1 marks a free cell, because 0 is a valid logical number here, and
            // insertGrigliaAggiorna looks for -1. The inner pass also clears every disegnato flag.
            for (int j = 0; j < 241; j++)
            {
                int z = 0;
                while (z < 241)
                {
                    _TempAGGIORNA[z].disegnato = false;
                    AggiornaGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia[z, j] = -1;
                    z++;
                }
            }
            for (int i = 0; i < 241; i++)
            {
                if (_TempAGGIORNA[i].Logical != 255)
                {
                    // A father that is not an occupied point is replaced by 255. The node is then
                    // treated as a root instead of waiting for a parent that never gets drawn.
                    if (!trovaPadreAggiornaAppoggio(_TempAGGIORNA[i].Father, LoopNum, _NumCentrale)) _TempAGGIORNA[i].Father = 255;
                    if (_TempAGGIORNA[i].Father == 255)
                    {
                        padre.Add(i);
                    }
                    // numnodi counts every occupied point, roots included, and each placement
                    // decrements it, so 0 means every point is drawn.
                    numnodi++;
                }
            }
            indice = 0;
            indicelvl = 0;
            IndColonnaAggiorna[_NumCentrale, LoopNum] = 0;

            // Each iteration either places all collected roots at once or tests one index. indice
            // wraps at 241, and indicelvl counts completed sweeps.
            while (numnodi != 0)
            {
                // After more than three sweeps the layout is left partial. This bounds the loop
                // when some node's father never gets drawn.
                if (indicelvl > 3)
                {
                    return;
                }
                if (padre.Count > 0)
                {
                    for (int index = 0; index < padre.Count; index++)
                    {
                        if (padre[index] != -1)
                        {
                            // Each root starts its own column, and the recursion fills its
                            // first-child chain before the column index moves on.
                            insertRicorsivoDecrAggiornaAppoggio(Convert.ToByte(padre[index]), LoopNum, _NumCentrale, 0, 0, ref numnodi);
                            padre[index] = -1;
                            IndColonnaAggiorna[_NumCentrale, LoopNum]++;
                        }
                    }
                    // padre is cleared after the first pass, so later iterations take the else
                    // branch and scan by index.
                    padre.Clear();
                }
                else
                {
                    if (_TempAGGIORNA[indice].Logical != 255)
                    {
                        if (!_TempAGGIORNA[indice].disegnato)
                        {
                            // A node is attached only once its father is drawn. A node whose
                            // father comes later in the scan waits for a following sweep.
                            if (_TempAGGIORNA[Convert.ToInt32(_TempAGGIORNA[indice].Father)].disegnato)
                            {
                                insertRicorsivoDecrAggiornaAppoggio(Convert.ToByte(indice), LoopNum, _NumCentrale, 0, 0, ref numnodi);
                                // Each attached node opens its own column, starting under its
                                // father's row.
                                IndColonnaAggiorna[_NumCentrale, LoopNum]++;
                            }
                        }
                    }
                }
                // indice also advances on the root pass, so the first scan starts at index 1 and
                // index 0 is reached on the next sweep.
                indice++;
                if (indice >= 241)
                {
                    indice = 0;
                    indicelvl++;
                }
            }
        }
        /// <summary>
        /// //COPIA LA TEMP SULLA TEMPPAPPOGGIO
        /// </summary>
        void CopiaTempSuAppoggio()
        {
            // Rebuilds _TempAGGIORNA from dgLoop2. Rows with a serial and a map position are
            // placed into an Ord grid by position; each occupied cell then fills its point with
            // the row's logical number, type and address, and the father is derived from the grid.
            // All 241 entries are first set free, so rows that no longer have a position
            // disappear.
            for (int i = 0; i < 241; i++)     //Tolgo dalla struttura EEPROM i Vecchi dati
            {
                _TempAGGIORNA[i].Type = 255;
                _TempAGGIORNA[i].Address = new byte[4];
                _TempAGGIORNA[i].Address[0] = 255;
                _TempAGGIORNA[i].Address[1] = 255;
                _TempAGGIORNA[i].Address[2] = 255;
                _TempAGGIORNA[i].Address[3] = 255;
                _TempAGGIORNA[i].Father = 255;
                _TempAGGIORNA[i].Logical = 255;
                _TempAGGIORNA[i].Posizione = "";
                _TempAGGIORNA[i].disegnato = false;
                _TempAGGIORNA[i].byByte = 0;
            }
            // Three scratch grids laid out like MapTemp. Ord holds the logical number at each map
            // position, and Type and adr hold the type and hex serial of the same row; 0 in Ord
            // marks an empty position.
            byte[,] Ord = new byte[241, 241];
            byte[,] Type = new byte[241, 241];
            string[,] adr = new string[241, 241];
            // Only rows with a non-empty serial count; rows without one leave their position empty
            // in Ord.
            for (int i = 0; i < dgLoop2.RowCount; i++)
            {
                if (dgLoop2.Rows[i].Cells[2].Value != null)
                {
                    if (dgLoop2.Rows[i].Cells[2].Value.ToString() != "")
                    {
                        if (dgLoop2.Rows[i].Cells[8].Value.ToString() != "")
                        {
                            // Column 8 holds the map position as "row, column", and
                            // Convert.ToInt32 accepts the space after the comma. Example: "1, 2"
                            // stores the row's logical number at Ord[1, 2].
                            string[] ad = dgLoop2.Rows[i].Cells[8].Value.ToString().Split(',');
                            if (ad.Length >= 2)
                            {
                                // Logical number, type and serial are all keyed by map position,
                                // so when two rows share a position only the later one is kept.
                                Ord[Convert.ToInt32(ad[0]), Convert.ToInt32(ad[1])] = Convert.ToByte(dgLoop2.Rows[i].Cells[1].Value.ToString());
                                Type[Convert.ToInt32(ad[0]), Convert.ToInt32(ad[1])] = Convert.ToByte(dgLoop2.Rows[i].Cells[3].Value.ToString());
                                adr[Convert.ToInt32(ad[0]), Convert.ToInt32(ad[1])] = Convert.ToString(dgLoop2.Rows[i].Cells[2].Value.ToString());
                            }
                        }
                    }
                }
            }
            // Each occupied cell yields one point. The father lookup reads only Ord, so the walk
            // order does not change the result.
            for (int j = 0; j < 241; j++)
            {
                for (int k = 0; k < 241; k++)
                {
                    if (Ord[k, j] != 0)
                    {
                        // n is the row's logical number and also the index into _TempAGGIORNA.
                        int n = Ord[k, j];
                        //Prendo i dati dalla VECCHIA Mappa Griglia Loop
                        _TempAGGIORNA[n].Logical = (byte)n;
                        _TempAGGIORNA[n].Type = Type[k, j];    

                        // The hex serial is converted to a number and stored big-endian. Example:
                        // serial 12345678 in hex gives the Address bytes 0x12, 0x34, 0x56, 0x78.
                        uint ind = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(adr[k, j], 16, 10));
                        _TempAGGIORNA[n].Address[0] = (byte)(ind >> 24);
                        _TempAGGIORNA[n].Address[1] = (byte)(ind >> 16);
                        _TempAGGIORNA[n].Address[2] = (byte)(ind >> 8);
                        _TempAGGIORNA[n].Address[3] = (byte)(ind);
                        // The message-cell colour is taken from row n - 1, which matches logical
                        // number n because RiempiLoop2NewAGGIORNA lists logical numbers 1 to 240
                        // in row order.
                        _TempAGGIORNA[n].Posizione = dgLoop2.Rows[n - 1].Cells[9].Style.BackColor.Name.ToString();
                        // byByte is looked up by serial in TempLoop[0], not TempLoop[nCent]; with
                        // no match it keeps the 0 set above.
                        foreach (AnchiseGeneral.T_tppoint item in _Ram_Globale.TempLoop[0].Tpoint) //Recupero il byByte dalla TEMP (serve per multimodulo)
                        {
                            if (item.SerialNumeber == ind)
                            {
                                _TempAGGIORNA[n].byByte = item.byByte;
                                break;
                            }
                        }
                        string[] rc = new string[2];
                        rc[0] = k.ToString();
                        rc[1] = j.ToString();
                        if (rc.Length >= 2)
                        {
                            // Father rule: column 0 is a root (255), and row 0 takes the cell to
                            // its left. Any other row takes the left cell or, if that is empty,
                            // the nearest occupied cell above it in the left column. Example: row
                            // 0 holds 1, 2 and row 1 holds 0, 3, so 3 at (1, 1) scans up column 0
                            // and gets father 1.
                            byte dt = 255;
                            //Trovo il Padre del Device                                                              
                            if (Convert.ToInt32(rc[1]) > 0)
                            {
                                if (Convert.ToInt32(rc[0]) == 0)
                                {
                                    dt = Ord[Convert.ToInt32(rc[0]), Convert.ToInt32(rc[1]) - 1];
                                    _TempAGGIORNA[n].Father = dt;
                                }
                                else
                                {
                                    if (Ord[Convert.ToInt32(rc[0]), Convert.ToInt32(rc[1]) - 1] != 0)
                                    {
                                        dt = Ord[Convert.ToInt32(rc[0]), Convert.ToInt32(rc[1]) - 1]; //il padre è uguale a quello dello sopra
                                        _TempAGGIORNA[n].Father = dt;
                                    }
                                    else
                                    {
                                        // c walks up the previous column, starting from the row
                                        // just above.
                                        int c = Convert.ToInt32(rc[0]) - 1;
                                        while (c >= 0)
                                        {
                                            if (Ord[c, Convert.ToInt32(rc[1]) - 1] != 0)
                                            {
                                                dt = Ord[c, Convert.ToInt32(rc[1]) - 1];
                                                break;
                                            }
                                            c--;
                                        }
                                        _TempAGGIORNA[n].Father = dt;
                                    }
                                }
                            }
                            else
                            {
                                // Entries in column 0 are roots.
                                _TempAGGIORNA[n].Father = dt;
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region COPIA_RIPRISTINA STRUCT TEMP
        /// <summary>
        /// Backs up every occupied point of TempLoop[nCent] into _appoggioTemp: type, address,
        /// father and logical number. All 241 entries are first set to the free value 255, so no
        /// stale entry survives.
        /// </summary>
        void StructTempToCopia()
        {
            for (int i = 0; i < 241; i++)
            {
                _appoggioTemp[i].Type = 255;
                _appoggioTemp[i].Address = new byte[4];
                _appoggioTemp[i].Address[0] = 255;
                _appoggioTemp[i].Address[1] = 255;
                _appoggioTemp[i].Address[2] = 255;
                _appoggioTemp[i].Address[3] = 255;
                _appoggioTemp[i].Father = 255;
                _appoggioTemp[i].Logical = 255;
            }

            for (int i = 0; i < 241; i++)
            {
                // Only occupied points (Logical other than 255) are copied; the rest keep the free
                // values set above.
                if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical != 255)
                {
                    _appoggioTemp[i].Type = _Ram_Globale.TempLoop[nCent].Tpoint[i].Type;
                    _appoggioTemp[i].Address[0] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0];
                    _appoggioTemp[i].Address[1] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1];
                    _appoggioTemp[i].Address[2] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2];
                    _appoggioTemp[i].Address[3] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3];
                    _appoggioTemp[i].Father = _Ram_Globale.TempLoop[nCent].Tpoint[i].Father;
                    _appoggioTemp[i].Logical = _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical;
                }
            }
        }
        /// <summary>
        /// Writes the backup back into TempLoop[nCent], only for entries that were occupied at copy
        /// time. Points that were free then are left as they are now.
        /// </summary>
        void CopiaToStructTemp()
        {
            for (int i = 0; i < 241; i++)
            {
                if (_appoggioTemp[i].Logical != 255)
                {
                    _Ram_Globale.TempLoop[nCent].Tpoint[i].Type = _appoggioTemp[i].Type;
                    _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] = _appoggioTemp[i].Address[0];
                    _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] = _appoggioTemp[i].Address[1];
                    _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] = _appoggioTemp[i].Address[2];
                    _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] = _appoggioTemp[i].Address[3];
                    _Ram_Globale.TempLoop[nCent].Tpoint[i].Father = _appoggioTemp[i].Father;
                    _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = _appoggioTemp[i].Logical;
                }
            }
        }
        #endregion
        /// <summary>
        /// Moves the programming of device slot LogicAdd to slot logicNew. Disegnato, X and Y of
        /// the source are saved first. Buff and Count go to ScriviDevice for LogicAdd; Count is
        /// then reset to 0 and the same Buff goes to leggiCOMMONLINE for logicNew. Finally the
        /// saved layout values are written onto logicNew.
        /// </summary>
        public void AggiornaStruct(byte LogicAdd, byte logicNew)
        {
            // Only Disegnato, X and Y of Stmp are used below.
            AnchiseGeneral.T_LoopDevPrg Stmp;
            Stmp = default(AnchiseGeneral.T_LoopDevPrg);
            Stmp.CommonLinePrg = default(AnchiseGeneral.T_CommonLinePrg);
            Stmp.MainSensitivity = default(AnchiseGeneral.T_MainSensitivity);
            Stmp.SecondSensitivity = default(AnchiseGeneral.T_SecondSensitivity);
            Stmp.Options = new AnchiseGeneral.T_OptionsLoopDevPrg();
            Stmp.Disegnato = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].Disegnato;
            Stmp.X = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].X;
            Stmp.Y = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].Y;
            // 100-byte scratch array shared by the two calls below.
            byte[] Buff = new byte[100];
            int Count = 0;
            // One isnew flag, derived from the panel's FirmaRom and the node's MODELLO, is passed
            // to both calls.
            bool isnew = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO);
            AnchiseComm.ScriviDevice(ref _Ram_Globale, ref Buff, ref Count, 0, LogicAdd, Convert.ToByte(LogicAdd + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), isnew);
            Count = 0;
            AnchiseComm.leggiCOMMONLINE(ref _Ram_Globale, Buff, ref Count, 0, logicNew, Convert.ToByte(logicNew + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), isnew);
            // Written after leggiCOMMONLINE, so whatever that call does to logicNew, its layout
            // values end up as the source's.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].Disegnato = Stmp.Disegnato;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].X = Stmp.X;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].Y = Stmp.Y;
        }
        /// <summary>
        /// Saves the bitmap to an in-memory stream in the given format and returns the stream's
        /// underlying buffer. RiempiLoop stores it in the Img column as PNG bytes.
        /// </summary>
        public System.Byte[] BitmapDataFromBitmap(Bitmap objBitmap, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            System.IO.MemoryStream objStream;
            objStream = new System.IO.MemoryStream();
            objBitmap.Save(objStream, imageFormat);
            return objStream.GetBuffer();
        }
        /// <summary>
        /// Searches column by column and, within a column, row by row, returning the first match as
        /// row, column or -1, -1. nLoop and nCent are not read. Because 0 marks an empty cell, a
        /// search for 0 returns the first empty cell.
        /// </summary>
        public void trovaInMatrix(int nodo, ref int[] cordinate, byte nLoop, byte nCent, byte[,] Map)
        {
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (Map[j, i] == nodo)
                    {
                        cordinate[0] = j;
                        cordinate[1] = i;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Row-major search of the caller's CentraliGrigliaLoops grid for this central and loop,
        /// with -1, -1 when the node is absent.
        /// </summary>
        public void trovaInGriglia2(int nodo, ref int[] cordinate, byte nLoop, byte nCent)
        {
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, j] == nodo)
                    {
                        cordinate[0] = i;
                        cordinate[1] = j;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fills dg with one row per slot of the programmed table. Enrolled slots show logical
        /// number, hex serial, type, icon, map position from Map and father. Other slots, except 0,
        /// show a placeholder with an empty serial and father 255. Rows follow slot order, which
        /// keeps dgLoop aligned with dgLoop2's logical rows. Any exception is swallowed and the
        /// method returns.
        /// </summary>
        public void RiempiLoop(ref DataGridView dg, byte nCent, byte LoopNum)
        {
            try
            {
                // The table built here becomes the DataSource, so its column order defines dg's
                // column indices.
                System.Data.DataSet myDataSet = new System.Data.DataSet();
                myDataSet.Tables.Add();
                System.Data.DataColumn logic = new System.Data.DataColumn("Logico",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn physic = new System.Data.DataColumn("Fisico",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn tipo = new System.Data.DataColumn("Tipo",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn immag = new System.Data.DataColumn("Img",
                      System.Type.GetType("System.Byte[]"));
                System.Data.DataColumn map = new System.Data.DataColumn("MapPos",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn padre = new System.Data.DataColumn("Father",
                      System.Type.GetType("System.String"));
                //Add the Columns to the new DataTable.
                myDataSet.Tables[0].Columns.Add(logic);
                myDataSet.Tables[0].Columns.Add(physic);
                myDataSet.Tables[0].Columns.Add(tipo);
                myDataSet.Tables[0].Columns.Add(immag);
                myDataSet.Tables[0].Columns.Add(map);
                myDataSet.Tables[0].Columns.Add(padre);


                // Slot 0 gets a row only when it is enrolled, so normally row k shows slot k + 1.
                for (int i = 0; i < 241; i++)
                {
                    // IsBitSet(Enrolled, 4) selects enrolled slots. inserisciRamNew and the update
                    // methods write 16 into Enrolled, and eliminaInRam writes 0.
                    if ((AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))) //DEVICE ENROLLED
                    {
                        object[] temp = new object[6];
                        // Logical numbers are zero-padded to three digits, the format dgLoop2
                        // uses, so the two can be compared as strings.
                        temp[0] = i.ToString("000");
                        // SerialNumber is shown in hex, the same form as dgLoop2's serial column,
                        // so the serial comparisons work on the text.
                        temp[1] = AnchiseFunction.ConvertAny2Any(Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber), 10, 16);
                        temp[2] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type;

                        Size size = new Size(24, 24);
                        byte imageindex = 0;
                        Bitmap image = null;

                        // Icon choice, later rules winning: types 1 to 15 use image type - 1 and
                        // other types use image 0; a multimodule uses 15; MoreInfo bit 0 on type 1
                        // uses 16; MoreInfo bit 5 on type 12 uses 17.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type <= 15 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type > 0)
                            image = new Bitmap(imgLST_Inim_H.Images[Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type - 1)], size);
                        else image = new Bitmap(imgLST_Inim_H.Images[imageindex], size);

                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule == 1)
                            image = new Bitmap(imgLST_Inim_H.Images[15], size);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 1))
                            image = new Bitmap(imgLST_Inim_H.Images[16], size);

                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 12))
                            image = new Bitmap(imgLST_Inim_H.Images[17], size);

                        // White is made transparent before the bitmap is encoded.
                        image.MakeTransparent(Color.FromArgb(255, 255, 255));

                        // Icons are stored as encoded bytes in a byte-array column, and the bound
                        // grid shows them as images.
                        temp[3] = BitmapDataFromBitmap(image, System.Drawing.Imaging.ImageFormat.Png);

                        int[] cor = new int[2];
                        temp[5] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father;
                        // Map position is read from Map, the programmed layout; a slot that is not
                        // found shows "-1, -1".
                        trovaInMatrix(i, ref cor, LoopNum, nCent, Map);
                        // Stored as "row, column", the format that CopiaTempSuAppoggio and the
                        // map-position comparisons expect.
                        temp[4] = cor[0] + ", " + cor[1];
                        myDataSet.Tables[0].Rows.Add(temp);
                    }
                    else
                    {
                        if (i != 0)
                        {
                            object[] temp = new object[6];

                            temp[0] = i.ToString("000");
                            temp[1] = "";
                            temp[2] = "";

                            Size size = new Size(24, 24);


                            // Index 18 is the no-image icon.
                            Bitmap image = new Bitmap(imgLST_Inim_H.Images[18], size);
                            image.MakeTransparent(Color.FromArgb(255, 255, 255));

                            temp[3] = BitmapDataFromBitmap(image, System.Drawing.Imaging.ImageFormat.Png);
                            temp[4] = "";
                            // AggiornaStructTempNEW copies this column into dgLoop2's father
                            // column, so a device written on a placeholder row becomes a root.
                            temp[5] = 255;//Padre
                            myDataSet.Tables[0].Rows.Add(temp);
                        }
                    }

                }
                // Column indices used by every comparison in this form: 0 logical, 1 hex serial, 2
                // type (hidden), 3 icon, 4 map position, 5 father (hidden).
                dg.DataSource = myDataSet.Tables[0];

                // Widths and headers are set after binding, once the columns exist.
                dg.Columns[0].Width = 80;//Logico
                dg.Columns[1].Width = 100;//Phy
                dg.Columns[5].Width = 50;

                dg.Columns[3].Width = 30;
                dg.Columns[3].HeaderText = "";
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 121);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 127);
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                // Type and father stay hidden, but the comparisons and AggiornaStructTempNEW still
                // read them.
                dg.Columns[2].Visible = false;
                dg.Columns[2].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.AllowUserToDeleteRows = false;
                dg.Columns[5].Visible = false;
                dg.Columns[4].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 105);

            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Sets button, label and menu captions from entries of _DatiGlobali.StringheGlobali.
        /// </summary>
        public void ImpostaLingua()
        {
            btOk.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 140);
            btExit.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 123);
            btAggiornaAll.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 124);
            lblOld.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 125);
            lblNew.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 126);
            tooStripInsert.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 128);
            toolStripMenuItem1.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 129);
            ToolStripElimina.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 130);//elimina riga vuota
            btnViewMap.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 105);//view map
            btnSetLogic.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 117);//set logic address
            btnAcceptSwap.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 101);
        }

        /// <summary>
        /// Order matters here. Both trees must exist before RiempiLoop reads Map and before the
        /// shape checks. RiempiLoop2NewAGGIORNA must follow any change of MapTemp, since it reads
        /// map positions from it. CopiaTempSuAppoggio reads dgLoop2's map column and message
        /// colours, so it runs after both status passes. Any exception disables OK.
        /// </summary>
        private void FormConfrontoLoop_Load(object sender, EventArgs e)
        {
            try
            {
                ImpostaLingua();
                CreateLoopMatrix(nCent, nLoop, ref Map);
                CreateLoopMatrixTemp(nCent, nLoop, ref MapTemp);
                RiempiLoop(ref dgLoop, nCent, nLoop);
                // The reorder search runs when the occupied cells differ or either tree has a node
                // with more than one child, since sibling order can then move subtrees to other
                // rows.
                if (!ContrallaStrutturaMappa(Map, MapTemp, false) || ControlloBranchPrg(nCent, nLoop, Map) || ControlloBranch(nCent, nLoop, MapTemp))
                {
                    ProceduraRiordino(nCent);
                    List<bool> retList = new List<bool>();
                    byte[,] grigliaCheck = new byte[241, 241];
                    // Every grid in every group is compared with Map by occupancy only, and
                    // grigliaCheck keeps the last matching grid.
                    foreach (List<byte[,]> gruppoP in ListaListaGrigliePermutate)
                    {
                        foreach (byte[,] grigliaPermutata_bis in gruppoP)
                        {
                            bool ret = false;


                            ret = ContrallaStrutturaMappa(Map, grigliaPermutata_bis, false);
                            if (ret)
                            {
                                retList.Add(ret);
                                grigliaCheck = grigliaPermutata_bis;
                            }
                        }
                    }
                    // With one match, the comparison is repeated with warnings enabled and the
                    // matching grid becomes MapTemp.
                    if (retList.Count == 1)
                    { //se entro qui vuol dire che proprio tutto è uguale e non ho bisogno di sostituire la griglia
                        MapEqual = ContrallaStrutturaMappa(Map, grigliaCheck, true);
                        //ok,primo controllo se la map è uguale
                        MapTemp = grigliaCheck;
                    }
                    else if (retList.Count >= 1)
                    {
                        // With several matches, the last one found is adopted after a notice.
                        MapEqual = ContrallaStrutturaMappa(Map, grigliaCheck, true);
                        FormDialogMessage dmg = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 103), 0);
                        dmg.ShowDialog();
                        MapTemp = grigliaCheck;
                        //C'è bisogno di sostituire la griglia
                    }
                    else if (retList.Count == 0)
                    {
                        // With no match, MapTemp keeps the original layout and MapEqual becomes
                        // false, which selects the other colour rules.
                        FormDialogMessage dmrf = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 102), 0);
                        dmrf.ShowDialog();
                        MapEqual = false;
                        //Mostrare errore impossibile Convertire
                    }
                }
                // From here on the flow runs whether or not the search ran; without a search,
                // MapEqual keeps its initial value true.
                RiempiLoop2NewAGGIORNA(ref dgLoop2, nCent, nLoop);
                controllaDifferenza();
                controllaDifferenza_NewAggiorna(MapEqual);
                // _TempAGGIORNA and the drawing grid are built last, because they read dgLoop2's
                // map positions and message colours.
                CopiaTempSuAppoggio();
                riempiStrutPaintLoopAggiorna(nLoop, nCent);
                // Resets the saved scroll position, so the first restore shows the top.
                ScrollingRowIndex = 0;
            }
            catch (Exception)
            {
                // A failure during load leaves the form open but without OK, so nothing is written
                // back through it.
                btOk.Enabled = false;

            }
        }

        /// <summary>
        /// Enumerates reorderings of MapTemp. It stores each node's number of direct children at
        /// the node's MapTemp cell, then the factorial of that count; every cell with more than one
        /// child is a branch point. Permuta runs at the first branch point on MapTemp and at each
        /// later one on every grid produced so far, and each result list is appended to
        /// ListaListaGrigliePermutate.
        /// </summary>
        void ProceduraRiordino(byte nCent)
        {
            int[,] GrigliaNumeroFigli = new int[241, 241];
            List<int> curPadri = new List<int>();
            List<int> docPadri = new List<int>();
            List<int> Tuttifigli = new List<int>();
            int NumeroTotaleCombinazioni;
            List<int> ListaFattoriali;
            List<System.Drawing.Point> ListaIndice;
            // casop numbers the branch points and also indexes ListaIndice.
            byte casop;//appoggio per la ricorsione;


            for (int i = 0; i < 241; i++) //riisolvo tutto il codice verifica numero di FIGLI for ogni nodo
            {
                if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical != 255)
                {
                    int[] cor = new int[2];
                    // The node is looked up by the Logical value in TempLoop[0], while the
                    // surrounding test reads TempLoop[nCent].
                    trovaInMatrix(_Ram_Globale.TempLoop[0].Tpoint[i].Logical, ref cor, 0, nCent, MapTemp);
                    trovaFigliAggiorna(_Ram_Globale.TempLoop[0].Tpoint[i].Logical, nLoop, nCent, Tuttifigli);
                    // cor is row, column from trovaInMatrix, so the count lands on the node's own
                    // MapTemp cell.
                    GrigliaNumeroFigli[cor[0], cor[1]] = Tuttifigli.Count;
                }
            }
            // Reset on each run, so counts from an earlier run do not reach Permuta.
            grigliaFattoriali = new byte[241, 241];
            NumeroTotaleCombinazioni = 1;
            ListaFattoriali = new List<int>();
            ListaIndice = new List<System.Drawing.Point>();
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (GrigliaNumeroFigli[j, i] > 0)
                    {
                        // Convert.ToByte fits factorials up to 5! = 120. A node with six children
                        // gives 720 and throws OverflowException, which the Load handler catches.
                        grigliaFattoriali[j, i] = Convert.ToByte(Fattoriale(GrigliaNumeroFigli[j, i]));
                        // Only cells with two or more children become branch points, since a
                        // single child has 1! = 1 ordering.
                        if (GrigliaNumeroFigli[j, i] > 1)
                        {
                            // NumeroTotaleCombinazioni is the product of those factorials.
                            // Example: branch points with 2 and 3 children give 2 × 6 = 12
                            // combinations.
                            NumeroTotaleCombinazioni = NumeroTotaleCombinazioni * grigliaFattoriali[j, i];
                            ListaFattoriali.Add(grigliaFattoriali[j, i]);
                            // Each point stores X = column and Y = row of a branch cell, in the
                            // column-major order of the scan.
                            System.Drawing.Point a = new System.Drawing.Point();
                            a.Y = j;
                            a.X = i;
                            ListaIndice.Add(a);
                        }
                    }
                }
            }
            // Cleared so each run starts again from the unreordered MapTemp.
            ListaListaGrigliePermutate.Clear();
            casop = 0;
            //////IN QUESTO CICLO RIEMPIO LA LISTA CON TUTTE LE GRIGLIE PERMUTATE DALLE GRIGLIE BASE
            foreach (int element in ListaFattoriali)
            {
                // figlio is the value at the branch cell, that is, the parent whose children
                // Permuta reorders.
                byte figlio = MapTemp[ListaIndice[casop].Y, ListaIndice[casop].X];
                // The first branch point permutes MapTemp itself. Later points permute every grid
                // already listed; their groups are collected first and appended after the loop, so
                // the list is not changed while it is read.
                if (casop == 0)
                {
                    List<byte[,]> lisg = new List<byte[,]>();
                    lisg = Permuta(ListaIndice[casop].Y, ListaIndice[casop].X, figlio, MapTemp, casop);
                    // The first group holds every ordering of the first branch point, ordering 0
                    // included.
                    ListaListaGrigliePermutate.Add(lisg);
                }
                else
                {
                    List<List<byte[,]>> listaId = new List<List<byte[,]>>();
                    for (int i = 0; i < ListaListaGrigliePermutate.Count; i++)
                    {
                        foreach (byte[,] griglia in ListaListaGrigliePermutate[i])
                        {
                            List<byte[,]> lisg = new List<byte[,]>();
                            // When casop is above 0, Permuta skips ordering 0, so no existing grid
                            // is copied again unchanged.
                            lisg = Permuta(ListaIndice[casop].Y, ListaIndice[casop].X, figlio, griglia, casop);
                            listaId.Add(lisg);
                        }
                    }
                    foreach (List<byte[,]> le in listaId)
                    {
                        ListaListaGrigliePermutate.Add(le);
                    }
                }
                // casop is a byte, so it counts up to 255 branch points.
                casop++;
            }
            int totgriglie = 0;
            for (int i = 0; i < ListaListaGrigliePermutate.Count; i++)
            {
                foreach (byte[,] griglia in ListaListaGrigliePermutate[i])
                {
                    totgriglie++;
                }
            }
        }
        /// <summary>
        /// Builds one grid per ordering of PADRE's direct children at branch cell (j, i) of
        /// GRIGLIABASE. Each grid copies GRIGLIABASE without any descendant of PADRE, then stacks
        /// the children's subtrees in the chosen order in column i + 1, starting on PADRE's row.
        /// Only the grids in listagrigliepartoseconde are returned.
        /// </summary>
        public List<byte[,]> Permuta(int j, int i, byte PADRE, byte[,] GRIGLIABASE, byte index)
        {
            List<byte[,]> listatemporaneaparziale = new List<byte[,]>();
            List<byte[,]> listagrigliepartoprime = new List<byte[,]>();
            List<byte[,]> listagrigliepartoseconde = new List<byte[,]>();
            listagrigliepartoprime.Clear();
            listagrigliepartoseconde.Clear();
            byte[,] grigliaFinale = new byte[241, 241];
            byte[,] grigliaFinale_bis = new byte[241, 241];
            List<int> Figlixd = new List<int>();
            // Children come from TempLoop by Father, in slot order, and Permutation indexes into
            // this list.
            trovaFigliAggiorna(PADRE, nLoop, nCent, Figlixd);
            byte validazioneIndice = 0;
            // For index above 0, ordering 0 (the current order) is skipped, because the grid being
            // permuted already has it.
            if (index > 0) validazioneIndice = 1;
            // indice_bis runs up to the factorial stored for the branch cell. Example: three
            // children give 3! = 6 orderings, numbered 0 to 5.
            for (byte indice_bis = validazioneIndice; indice_bis < grigliaFattoriali[j, i]; indice_bis++)
            {
                // Each ordering gets its own grid, so the returned grids do not share storage.
                grigliaFinale_bis = new byte[241, 241];
                List<int> Tuttifigliesclusi = new List<int>();
                // Every descendant of PADRE is left out of the copy, so the subtrees' old
                // positions do not remain once they are restacked.
                trovaTuttifigli(ref Tuttifigliesclusi, nCent, PADRE);
                //Escludo Figli Padre, e riempio la griglia
                riempiGrigliaEsclusoFigli(241, 241, GRIGLIABASE, ref grigliaFinale_bis, Tuttifigliesclusi);

                // grigliaFinale marks every cell that has a factorial with 1, and the branch cell
                // with the ordering number plus 1.
                grigliaFinale = new byte[241, 241];
                //ho fatto in modo di creare griglie nuove a ogni invocazione, inizializzo la griglia con tutti i buchi (0)
                riempiGrigliaFinoA(241, 241, grigliaFattoriali, ref grigliaFinale, 1);
                grigliaFinale[j, i] = Convert.ToByte(indice_bis + 1);
                // Permutation turns the ordering number into positions in Figlixd. Example: index
                // 1 with two children gives 1, 0, so the second child is placed first.
                int[] partestatica_prima = Permutation(indice_bis, Figlixd.Count);
                // The placement cursor starts one column right of PADRE, on PADRE's row.
                System.Drawing.Point indicegrigliatemporanea = new System.Drawing.Point();
                indicegrigliatemporanea.Y = j;
                indicegrigliatemporanea.X = i + 1;
                for (int i2 = 0; i2 < Figlixd.Count; i2++)
                {
                    List<int> tuttifigliricorsivi = new List<int>();
                    trovaTuttifigli(ref tuttifigliricorsivi, nCent, Figlixd[partestatica_prima[i2]]);
                    // Offsets are always taken from MapTemp, so each subtree keeps the shape it
                    // has in the unreordered layout. The list starts with (0, 0) for the child
                    // itself.
                    List<System.Drawing.Point> posizioniRettangoloParentela = TrovaRettangoloParentela(Figlixd[partestatica_prima[i2]], MapTemp, nCent, tuttifigliricorsivi);

                    // Inserting the child at the head lines its list up with the offsets, whose
                    // first entry is (0, 0).
                    tuttifigliricorsivi.Insert(0, Figlixd[partestatica_prima[i2]]);

                    int indexoffset;
                    for (int i3 = 0; i3 < tuttifigliricorsivi.Count; i3++)
                    {
                        // Each node lands at the cursor plus its offset.
                        grigliaFinale_bis[indicegrigliatemporanea.Y + posizioniRettangoloParentela[i3].Y, indicegrigliatemporanea.X + posizioniRettangoloParentela[i3].X] = Convert.ToByte(tuttifigliricorsivi[i3]);
                    }
                    indexoffset = 0;
                    // The cursor moves below the deepest row the subtree used. Example: a subtree
                    // spanning row offsets 0 to 2 moves the next child three rows down.
                    foreach (System.Drawing.Point p in posizioniRettangoloParentela)
                    {
                        if (p.Y > indexoffset)
                            indexoffset = p.Y;
                    }
                    indicegrigliatemporanea.Y = indicegrigliatemporanea.Y + 1 + indexoffset;
                }
                listagrigliepartoseconde.Add(grigliaFinale_bis);
                listagrigliepartoprime.Add(grigliaFinale);
            }
            listatemporaneaparziale = listagrigliepartoseconde;
            return listatemporaneaparziale;
        }
        /// <summary>
        /// //Esegue la sostituzione di dati da un array nell'altro per un numero di elementi determinato
        /// </summary>
        public void riempiGrigliaFinoA(int indexI, int indexJ, byte[,] grigliaBase, ref byte[,] grigliaAppoggio, byte val)
        {
            // indexI bounds the second index and indexJ the first. With val 0 every cell is
            // copied. Otherwise only the non-empty cells of grigliaBase are marked with val, and
            // the rest of grigliaAppoggio is left as it was.
            for (int i = 0; i < indexI; i++)
            {
                for (int j = 0; j < indexJ; j++)
                {
                    if (val == 0)
                    {
                        grigliaAppoggio[j, i] = grigliaBase[j, i];
                    }
                    else
                    {
                        if (grigliaBase[j, i] != 0)
                        {
                            grigliaAppoggio[j, i] = val;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Esegue la sostituzione di dati da un array nell'altro per un numero di elementi determinato con valori determinati dalla lista sotto.
        /// </summary>
        public void riempiGrigliaEsclusoFigli(int indexI, int indexJ, byte[,] grigliaBase, ref byte[,] grigliaAppoggio, List<int> figliNO)
        {
            // Copies each non-empty cell of grigliaBase unless its value is in figliNO. Excluded
            // and empty cells keep whatever grigliaAppoggio held, which in Permuta is a fresh
            // all-zero grid.
            for (int i = 0; i < indexI; i++)
            {
                for (int j = 0; j < indexJ; j++)
                {
                    if (grigliaBase[j, i] != 0)
                    {
                        bool ok = false;
                        foreach (int k in figliNO)
                        {
                            if (k == grigliaBase[j, i])
                            {
                                ok = true;
                                break;
                            }
                        }
                        if (!ok) grigliaAppoggio[j, i] = grigliaBase[j, i];
                    }
                }
            }
        }

        /// <summary>
        /// Returns, for padre and then each entry of Tuttifigli in order, the offset from padre's
        /// own MapTemp cell as X = column offset and Y = row offset. Example: padre at row 2,
        /// column 3 and a child at row 3, column 4 give (1, 1).
        /// </summary>
        public List<System.Drawing.Point> TrovaRettangoloParentela(int padre, byte[,] MapTemp, byte nCent, List<int> Tuttifigli)
        {
            List<System.Drawing.Point> listapoint = new List<System.Drawing.Point>();
            List<byte> listaFigli = new List<byte>();

            //Setto il padre nell'origine del rettangolo di parentele
            int[] cord = new int[2];
            // The origin is padre's MapTemp cell; trovaInMatrix returns row then column, stored
            // here as Y and X.
            trovaInMatrix(padre, ref cord, 0, nCent, MapTemp);
            System.Drawing.Point seteint = new Point();
            seteint.X = cord[1];
            seteint.Y = cord[0];
            listapoint.Add(seteint);
            for (int i = 0; i < Tuttifigli.Count; i++)
            {
                cord = new int[2];
                trovaInMatrix(Tuttifigli[i], ref cord, 0, nCent, MapTemp);
                seteint = new Point();
                seteint.X = cord[1] - listapoint[0].X;
                seteint.Y = cord[0] - listapoint[0].Y;
                listapoint.Add(seteint);
            }
            //il primo punto è sempre il 0,0, lo chiudo
            seteint = new Point();
            // The first point held padre's absolute cell; replacing it with (0, 0) makes every
            // point relative.
            listapoint.RemoveAt(0);
            listapoint.Insert(0, seteint);
            //i punti sono di tipo x,y rispetto alla posizione del padre
            return listapoint;
        }


        /// <summary>
        /// Appends every descendant of Padre in TempLoop[nCent], depth first: each child is
        /// followed at once by its own descendants. The list is not cleared, so callers pass a
        /// fresh one. The recursion depends on the Father links forming a tree.
        /// </summary>
        public void trovaTuttifigli(ref List<int> figli, byte nCent, int Padre)
        {
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical != 255)
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Father == Padre)
                    {
                        figli.Add(i);
                        trovaTuttifigli(ref figli, nCent, i);
                    }
                }
            }
        }

        /// <summary>
        /// Compares the two grids by occupancy: result turns false at any cell that is filled in
        /// one grid and empty in the other, whatever numbers the cells hold. cont1 and cont2 count
        /// filled cells for the warnings, which appear only with showMsg. Equal counts with
        /// different cells are reported as a wiring change.
        /// </summary>
        public bool ContrallaStrutturaMappa(byte[,] Mapppa1, byte[,] Mappp2, bool showMsg)
        {
            // result starts true and can only turn false, while the counts continue over all
            // cells.
            bool result = true;
            int cont1 = 0;
            int cont2 = 0;
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (Mapppa1[j, i] != 0 && Mappp2[j, i] != 0)
                    {
                    }
                    else if (Mapppa1[j, i] == 0 && Mappp2[j, i] == 0)
                    {

                    }
                    else
                    {
                        result = false;
                    }
                    if (Mapppa1[j, i] != 0) cont1++;
                    if (Mappp2[j, i] != 0) cont2++;

                }
            }
            // Load passes showMsg true only on the final comparison.
            if (showMsg)
            {
                if (result && cont1 == cont2)
                {
                }
                else if (result && cont1 != cont2)
                {
                    MessageBox.Show("Warning! NUMBER OF DEVICES CHANGED!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!result && cont1 == cont2)
                {
                    MessageBox.Show("Warning! WIRING CHANGE DETECTED", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (!result && cont1 != cont2)
                {
                    MessageBox.Show("Warning! NUMBER OF DEVICES CHANGED!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return result;
        }

        /// <summary>
        /// Lays out the programmed tree depth first. MadreProvvisoria is the current parent (255 at
        /// the top level), index scans slots for an unvisited enrolled child, and indexPadre is the
        /// current depth and column. A found child is written at (indx, indexPadre) and becomes the
        /// parent. A scan that finds nothing climbs to the parent's father and flags that the next
        /// child must open a new row.
        /// </summary>
        public void CreateLoopMatrix(byte nCent, byte nLoop, ref byte[,] Map)
        {
            // Map is replaced with a fresh grid, and through ref the caller's variable gets the
            // new layout.
            Map = new byte[241, 241];
            byte index, indx, indexPadre, levindx, MadreProvvisoria;
            byte[] Passati = new byte[241];
            MadreProvvisoria = 255;
            indx = 0;
            indexPadre = 0;
            index = 0;
            levindx = 0;
            while (true)
            {
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[index].CommonLinePrg.Flags.Enrolled, 4)) //DEVICE ENROLLED
                {
                    // Passati marks placed slots, so a child met again after a climb is not
                    // written twice.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[index].Father) == MadreProvvisoria && (Passati[index]) == 0)
                    {
                        //Il Padre del device corrisponde al device analizzato
                        Passati[index] = 1;
                        // Example: 1 is a root with children 2 and 3. 1 goes to (0, 0) and 2 to
                        // (0, 1); the scan climbs back to 1, and 3 opens row 1 at (1, 1).
                        if (levindx != 0) //LivelloIndice
                        {
                            levindx = 0;
                            indx++;
                        }
                        // indexPadre is both the column and the depth: it rises by one per level
                        // descended and falls by one per climb.
                        Map[indx, indexPadre] = index;
                        indexPadre++;
                        MadreProvvisoria = index;
                        index = 0;
                        // Restarting at slot 0 after each placement makes children appear in slot
                        // order.
                        continue;
                    }
                }
                index++;
                if (index >= 241)
                {
                    // An exhausted scan at the top level ends the walk. A device whose father is
                    // not enrolled is never reached, since that father never becomes the current
                    // parent.
                    if (MadreProvvisoria == 255) return;
                    // The climb goes to the father recorded for the current parent. A top-level
                    // parent has father 255, so the next exhausted scan ends the walk.
                    MadreProvvisoria = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[MadreProvvisoria].Father;
                    index = 0;
                    indexPadre--;
                    levindx = 1;
                }
            }
        }
        /// <summary>
        /// Same walk over TempLoop[nCent], treating any point whose Logical is not 255 as present.
        /// Slot indexes, not logical numbers, are written into the grid.
        /// </summary>
        public void CreateLoopMatrixTemp(byte nCent, byte nLoop, ref byte[,] Map)
        {
            Map = new byte[241, 241];
            byte index, indx, indexPadre, levindx, MadreProvvisoria;
            byte[] Passati = new byte[241];
            MadreProvvisoria = 255;
            indx = 0;
            indexPadre = 0;
            index = 0;
            levindx = 0;
            while (true)
            {
                if (_Ram_Globale.TempLoop[nCent].Tpoint[index].Logical != 255) //DEVICE ENROLLED
                {
                    if ((_Ram_Globale.TempLoop[nCent].Tpoint[index].Father) == MadreProvvisoria && (Passati[index]) == 0)
                    {
                        //Il Padre del device corrisponde al device analizzato
                        Passati[index] = 1;
                        if (levindx != 0) //LivelloIndice
                        {
                            levindx = 0;
                            indx++;
                        }
                        Map[indx, indexPadre] = index;
                        indexPadre++;
                        MadreProvvisoria = index;
                        index = 0;
                        continue;
                    }
                }
                index++;
                if (index >= 241)
                {
                    if (MadreProvvisoria == 255) return;
                    // The climb follows TempLoop's father links.
                    MadreProvvisoria = _Ram_Globale.TempLoop[nCent].Tpoint[MadreProvvisoria].Father;
                    index = 0;
                    indexPadre--;
                    levindx = 1;
                }
            }
        }

        #region Distribuzione Figli nella Mappa
        /// <summary>
        /// Fills the caller's list with the TempLoop[centrale] slots whose Father equals Padre;
        /// Loop is not read.
        /// </summary>
        public void trovaFigliAggiorna(int Padre, byte Loop, byte centrale, List<int> Figli)
        {
            Figli.Clear();
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.TempLoop[centrale].Tpoint[i].Logical != 255)
                {
                    if (_Ram_Globale.TempLoop[centrale].Tpoint[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
            }
        }
        /// <summary>
        /// Same search over the programmed table, where enrolled slots are those that pass
        /// IsBitSet(Enrolled, 4).
        /// </summary>
        public void trovaFigli(int Padre, byte Loop, byte centrale, List<int> Figli)
        {
            Figli.Clear();
            for (int i = 0; i < 241; i++)
            {
                if ((AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4)))
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Fills Figli with Padre's TempLoop children and returns true in every case.
        /// </summary>
        public bool ContrallaBranchPosizioni(int Padre, byte Loop, byte centrale, List<int> Figli)
        {
            bool result = true;

            Figli.Clear();
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.TempLoop[centrale].Tpoint[i].Logical != 255)
                {
                    if (_Ram_Globale.TempLoop[centrale].Tpoint[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// True when some enrolled device shares its father with another, that is, when any parent,
        /// including the top level 255, has two or more children. Map is not read.
        /// </summary>
        public bool ControlloBranchPrg(byte nCent, byte nLoop, byte[,] Map)
        {
            bool ret = false;
            List<int> Figli = new List<int>();
            // Siblings are found through the device's own father, so one device with a sibling is
            // enough.
            for (int i = 0; i < 241; i++)
            {
                if ((AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4)))
                {
                    trovaFigli(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father, nLoop, nCent, Figli);
                    if (Figli.Count > 1)
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Same test on TempLoop, but points whose father is 255 are skipped, so several roots
        /// alone do not count as a branch here.
        /// </summary>
        public bool ControlloBranch(byte nCent, byte nLoop, byte[,] Map)
        {
            bool ret = false;
            List<int> Figli = new List<int>();
            for (int i = 0; i < 241; i++)
            {
                if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical != 255)
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Father != 255)
                    {
                        trovaFigliAggiorna(_Ram_Globale.TempLoop[nCent].Tpoint[i].Father, nLoop, nCent, Figli);
                        if (Figli.Count > 1)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Iterative factorial: negatives give 0, and 0 and 1 give 1. int holds results up to 12! =
        /// 479001600.
        /// </summary>
        private int Fattoriale(int number)
        {
            if (number < 0)
            {// undefined case
                return 0;
            }
            else if (number <= 1)
            {// base case
                return 1;
            }
            else
            {// general case
                int result = 1;
                for (int i = 2; i <= number; i++)
                {
                    result = result * i;
                }
                return result;
            }
        }

        /// <summary>
        /// Funzione valida fino al fattoriale di 10. Dopodiche c'è un overflow
        /// </summary>
        public int[] Permutation(int index, int elements)
        {
            // Decodes index into its factorial-base digits with Factoradic, then, for each digit,
            // takes that position of the remaining numbers 0 to elements - 1 and closes the gap.
            // Example: index 3 of 3 gives digits 1, 1, 0 and the order 1, 2, 0; index 0 gives the
            // identity.
            int[] result = new int[elements];
            int[] tmp = new int[elements];
            int[] factoradic = Factoradic(index, elements);
            for (int a = 0; a < elements; a++)
                tmp[a] = a;//sequenza 0,1,2

            for (int b = 0; b < elements; ++b)
            {
                result[b] = tmp[factoradic[b]];

                // Removing the chosen number shifts the rest left. The last cell keeps a duplicate
                // that later digits never reach, because the digits shrink with the count of
                // numbers left.
                for (int c = factoradic[b]; c < tmp.Length - 1; ++c)
                {
                    tmp[c] = tmp[c + 1];
                }
            }
            return result;
        }

        /// <summary>
        /// Writes number in the factorial base, most significant digit first: the digit for place a
        /// is number mod a, and number is then divided by a. Example: 3 with three places gives 1,
        /// 1, 0, since 3 = 1 × 2! + 1 × 1!.
        /// </summary>
        public int[] Factoradic(int number, int elements)
        {
            int[] factoradic = new int[elements];

            for (int a = 1; a <= elements; a++)
            {
                // The digit for place 1 is always 0.
                factoradic[elements - a] = (number % a);
                number /= a;
            }
            return factoradic;
        }
        /// <summary>
        /// Lists every ordering of data in lexicographic order, starting with data as given, by
        /// repeated next-permutation steps, and data itself ends up modified. Starting from
        /// ascending distinct values, all n! orderings are produced. Example: 1, 2, 3 gives 1, 2,
        /// 3, then 1, 3, 2, then 2, 1, 3, and so on.
        /// </summary>
        List<int[]> Permutations(int[] data)
        {
            List<int[]> result = new List<int[]>();

            // add first permutation
            result.Add((int[])data.Clone());

            // Zero or one element has only one ordering, already added.
            if (data.Length <= 1) return result;

            int nPermutations = Fattoriale(data.Length);

            // n! - 1 steps follow the first ordering, covering n! in all.
            for (int nP = 0; nP < nPermutations - 1; ++nP)
            {
                // Finds the rightmost rise, swaps its left element with the rightmost larger
                // element, then reverses the tail.
                int i = data.Length - 1;
                while (data[i - 1] >= data[i])
                    --i;
                int j = data.Length;
                while (data[j - 1] <= data[i - 1])
                    --j;
                int tmp = data[i - 1];
                data[i - 1] = data[j - 1];
                data[j - 1] = tmp;

                ++i;
                j = data.Length;

                while (i < j)
                {
                    tmp = data[i - 1];
                    data[i - 1] = data[j - 1];
                    data[j - 1] = tmp;
                    ++i;
                    --j;
                }
                // A clone is stored, because data changes in place on the next step.
                result.Add((int[])data.Clone());
            }

            return result;
        }
        /// <summary>
        /// Compares the two drawing grids of this central and loop over every cell the first grid
        /// uses; any difference gives false. The break leaves only the inner loop, which does not
        /// change the result.
        /// </summary>
        public bool ChechkMappe(byte nCent, byte nLoop)
        {
            bool ret = true;
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    // Cells that hold -1 in the first grid are not compared, so cells filled only
                    // in the second grid do not matter.
                    if (CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, j] != -1)
                    {
                        if (CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, j] != AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, j])
                        {
                            ret = false;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        #region 
        /// <summary>
        /// Builds dgLoop2 so that row k holds the acquired device for logical number k + 1. A
        /// TempLoop point whose serial matches a programmed device takes that device's logical
        /// number. The others, in ascending logical order, go to the empty row whose programmed map
        /// position equals theirs, and any still left fill the first empty rows. Any exception
        /// disables OK.
        /// </summary>
        public void RiempiLoop2NewAGGIORNA(ref DataGridView dg, byte nCent, byte LoopNum)
        {
            try
            {
                System.Data.DataSet myDataSet = new System.Data.DataSet();
                System.Data.DataSet appoggioDataSet = new System.Data.DataSet();
                myDataSet.Tables.Add();
                System.Data.DataColumn ordLog = new System.Data.DataColumn("Logico",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn padre = new System.Data.DataColumn("Padre",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn ordPhy = new System.Data.DataColumn("Fisico",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn type = new System.Data.DataColumn("Tipo",
                      System.Type.GetType("System.String"));
                System.Data.DataColumn Posizione = new System.Data.DataColumn("Posizione",
                     System.Type.GetType("System.String"));
                System.Data.DataColumn map = new System.Data.DataColumn("MapPos",
                      System.Type.GetType("System.String"));
                myDataSet.Tables[0].Columns.Add(ordLog);
                myDataSet.Tables[0].Columns.Add(padre);
                myDataSet.Tables[0].Columns.Add(ordPhy);
                myDataSet.Tables[0].Columns.Add(type);
                myDataSet.Tables[0].Columns.Add(Posizione);
                myDataSet.Tables[0].Columns.Add(map);
                for (int i = 0; i < 240; i++)  //costruzione STRUTTURA Logico,Padre,Indirizo Seriale,Tipo
                {
                    // Points 0 to 239 are read. A point counts as complete only with a non-zero
                    // type and four non-zero address bytes; otherwise it becomes a row with just
                    // its logical number and slot.
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical != 255)
                    {
                        if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical != 255 & _Ram_Globale.TempLoop[nCent].Tpoint[i].Type != 0 & _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] != 0
                            & _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] != 0 & _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] != 0 & _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] != 0)
                        {
                            object[] temp = new object[6];
                            temp[0] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical.ToString("000");
                            temp[1] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Father.ToString("000");
                            // Address bytes are combined big-endian and shown in hex. Example:
                            // 0x12, 0x34, 0x56, 0x78 gives 12345678.
                            uint ind = Convert.ToUInt32((((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3]));
                            temp[2] = AnchiseFunction.ConvertAny2Any(Convert.ToString(ind), 10, 16);
                            temp[3] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Type;
                            // Column 4 keeps the TempLoop slot, so later edits can reach the
                            // point; it ends up in dgLoop2's hidden column 7.
                            temp[4] = i.ToString();
                            int[] cor = new int[2];
                            // The map position comes from MapTemp, which may be the reordered grid
                            // chosen on load.
                            trovaInMatrix(i, ref cor, LoopNum, nCent, MapTemp);
                            if ((cor[0] != -1) && (cor[1] != -1)) temp[5] = cor[0] + ", " + cor[1];
                            else temp[5] = "";
                            myDataSet.Tables[0].Rows.Add(temp);
                        }
                        else
                        {
                            object[] temp = new object[6];
                            temp[0] = _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical.ToString("000");
                            temp[1] = "";
                            temp[2] = "";
                            temp[3] = "";
                            temp[4] = i.ToString();
                            temp[5] = "";
                            myDataSet.Tables[0].Rows.Add(temp);
                        }
                    }
                    //non ci sono dispositivi scritti in RAM LOOP
                    else
                    {
                        // Free points give a row with logical number 255, which the Tmp marking
                        // below excludes.
                        object[] temp = new object[6];
                        temp[0] = "255";
                        temp[1] = "";
                        temp[2] = "";
                        temp[3] = "";
                        temp[4] = "";
                        temp[5] = "";
                        myDataSet.Tables[0].Rows.Add(temp);
                    }
                }
                // The rows are worked on in a copy, so myDataSet can be cleared and refilled in
                // logical order. Column 1 becomes a marker: Tmp for an unassigned point, Prg once
                // the point is placed.
                appoggioDataSet = myDataSet.Copy();
                for (byte index = 0; index < appoggioDataSet.Tables[0].Rows.Count; index++)
                {
                    // Rows with logical number 255, the free points, are not marked, so they are
                    // never placed.
                    if (appoggioDataSet.Tables[0].Rows[index]["Logico"].ToString() != 255.ToString())
                        appoggioDataSet.Tables[0].Rows[index]["Padre"] = "Tmp";
                }
                int rig = 0;
                // Matching is by hex serial, and a matched point takes the programmed logical
                // number of that dgLoop row.
                for (byte index = 0; index < dgLoop.RowCount; index++)
                {
                    if (dgLoop[1, index].Value.ToString() != "")
                    {
                        foreach (DataRow row in appoggioDataSet.Tables[0].Rows)
                        {
                            // Only the first point with that serial is taken.
                            if (row[2].ToString() == dgLoop[1, index].Value.ToString())
                            {
                                //aggiorno Ramloop temppadre logico e fisico
                                row[0] = dgLoop[0, index].Value.ToString();
                                // Prg marks a point as placed; only Prg rows enter the ordered
                                // rebuild below.
                                row[1] = "Prg";
                                break;
                            }
                        }
                    }
                }

                // d2 keeps only the unmatched points.
                System.Data.DataSet d2 = appoggioDataSet.Clone();
                foreach (System.Data.DataRow d1 in appoggioDataSet.Tables[0].Rows)
                {
                    if (d1[1].ToString() == "Tmp")
                    {
                        d2.Tables[0].Rows.Add(new Object[] { d1[0], d1[1], d1[2], d1[3], d1[4], d1[5] });
                    }
                }
                // Only the view is sorted; the later loops read the rows through the view, in
                // sorted order.
                d2.Tables[0].DefaultView.Sort = "Logico ASC";
                // Logical numbers are zero-padded to three digits, so the string sort gives
                // numeric order.
                DataView deeevvv = d2.Tables[0].DefaultView;
                myDataSet.Tables[0].Rows.Clear();
                // Rows for logical numbers 1 to 240 are rebuilt in order: the matched point with
                // that number if there is one, else an empty row with just the number. Example: a
                // point matched to programmed logical 003 fills the third row.
                for (byte index = 0; index < 240; index++)
                {
                    bool rf = false;
                    foreach (DataRow row in appoggioDataSet.Tables[0].Rows)
                    {
                        // Logical numbers are compared as bytes here, so "003" matches index 2.
                        if (row[1].ToString() == "Prg" && Convert.ToByte(row[0]) == Convert.ToByte((index + 1)))
                        {
                            myDataSet.Tables[0].Rows.Add(new Object[] { row[0], row[1], row[2], row[3], row[4], row[5] });
                            rf = true;
                            break;
                        }
                    }
                    // An empty row carries only the logical number, padded to three digits.
                    if (!rf)
                    {
                        myDataSet.Tables[0].Rows.Add(new Object[] { Convert.ToByte(index + 1).ToString("000"), "", "", "", "", "" });
                    }
                }
                // Unmatched points try the row whose programmed map position equals theirs. The
                // dgLoop row number is used directly as the row number here, which depends on
                // dgLoop row i showing logical i + 1.
                for (byte index = 0; index < deeevvv.Table.Rows.Count; index++)
                {
                    int posprov = -1;
                    for (int i = 0; i < dgLoop.Rows.Count; i++) //num riga di partenza diversa
                    {
                        if (dgLoop.Rows[i].Cells[4].Value.ToString() == deeevvv[index][5].ToString()) { posprov = i; break; }
                    }
                    if (posprov != -1)
                    {
                        // Only an empty row is filled; a row that already holds a matched device
                        // keeps it.
                        if (myDataSet.Tables[0].Rows[posprov][1].ToString() == "")
                        {
                            myDataSet.Tables[0].Rows[posprov][1] = "Prg";
                            myDataSet.Tables[0].Rows[posprov][2] = deeevvv[index][2];
                            myDataSet.Tables[0].Rows[posprov][3] = deeevvv[index][3];
                            myDataSet.Tables[0].Rows[posprov][4] = deeevvv[index][4];
                            myDataSet.Tables[0].Rows[posprov][5] = deeevvv[index][5];
                            // Marking the view row Prg keeps this point out of the fallback pass.
                            deeevvv[index][1] = "Prg";
                        }
                    }
                }

                // Points still marked Tmp take the first empty rows, in ascending logical order.
                for (byte index = 0; index < deeevvv.Table.Rows.Count; index++)
                {
                    if ("Tmp" == deeevvv[index][1].ToString())
                    {
                        foreach (DataRow row in myDataSet.Tables[0].Rows)
                        {
                            // The first row whose marker is empty is free.
                            if (row[1].ToString() == "")
                            {
                                row[1] = "Prg";
                                row[2] = deeevvv[index][2];
                                row[3] = deeevvv[index][3];
                                row[4] = deeevvv[index][4];
                                row[5] = deeevvv[index][5];
                                break;
                            }
                        }
                    }
                }
                // The grid is rebuilt from scratch, so old status codes and colours are dropped.
                deeevvv.Table.Rows.Clear();
                // Rows are added directly rather than bound, so their cells can be edited and
                // swapped in place later.
                dg.Rows.Clear();
                for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                {
                    dg.Rows.Add(1);
                    // dgLoop2 columns written here: 1 logical, 2 hex serial, 4 Prg marker, 3 type,
                    // 7 TempLoop slot, 5 icon and 8 map position. The status passes fill columns 6
                    // and 9 later.
                    dg.Rows[dg.Rows.Count - 1].Cells[1].Value = myDataSet.Tables[0].Rows[i][0];
                    dg.Rows[dg.Rows.Count - 1].Cells[2].Value = myDataSet.Tables[0].Rows[i][2];
                    dg.Rows[dg.Rows.Count - 1].Cells[4].Value = myDataSet.Tables[0].Rows[i][1];
                    dg.Rows[dg.Rows.Count - 1].Cells[3].Value = myDataSet.Tables[0].Rows[i][3];
                    dg.Rows[dg.Rows.Count - 1].Cells[7].Value = myDataSet.Tables[0].Rows[i][4];
                    // Rows with a type get the icon for type minus one; empty rows get the
                    // no-image icon, 18.
                    if (myDataSet.Tables[0].Rows[i][3].ToString() != "")
                    {
                        dg[5, i].Value = new Bitmap(imgLST_Inim_H.Images[Convert.ToInt32(myDataSet.Tables[0].Rows[i][3]) - 1]);
                        // The special icons test byByte of the TempLoop point whose index is the
                        // row's logical number: bit 6 on type 1 gives image 16, and bit 7 on type
                        // 12 gives 17.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.TempLoop[nCent].Tpoint[Convert.ToInt32(myDataSet.Tables[0].Rows[i][0])].byByte, 6) && Convert.ToInt32(myDataSet.Tables[0].Rows[i][3]) == 1)
                            dg[5, i].Value = new Bitmap(imgLST_Inim_H.Images[16]);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.TempLoop[nCent].Tpoint[Convert.ToInt32(myDataSet.Tables[0].Rows[i][0])].byByte, 7) && Convert.ToInt32(myDataSet.Tables[0].Rows[i][3]) == 12)
                            dg[5, i].Value = new Bitmap(imgLST_Inim_H.Images[17]);
                    }
                    else
                    {
                        dg[5, i].Value = new Bitmap(imgLST_Inim_H.Images[18]);
                    }
                    int[] cor = new int[2];
                    dg.Rows[dg.Rows.Count - 1].Cells[8].Value = myDataSet.Tables[0].Rows[i][5];
                }
                dg.Columns[0].HeaderText = "";
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 121);
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 127);
                dg.Columns[8].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 105);
            }
            catch (Exception)
            {
                btOk.Enabled = false;

            }
        }
        /// <summary>
        /// Writes a status code into column 6 of each dgLoop2 row by comparing it with the same row
        /// of dgLoop. 0 means same serial and type; 3 means same serial with another type, or
        /// different serial and type; 1 means a device only on the acquired side; 2 means different
        /// serials of the same type; 4 means a device only on the programmed side. Rows empty on
        /// both sides keep their current value.
        /// </summary>
        private void controllaDifferenza()
        {
            for (int i = 0; i < dgLoop2.Rows.Count; i++)
            {
                // Rows past dgLoop's row count are not compared and keep their values.
                if (dgLoop.RowCount > i)
                {
                    if (dgLoop2.Rows[i].Cells[2].Value != null)
                    {
                        if (dgLoop2.Rows[i].Cells[2].Value != "")
                        {
                            // Serials are compared as hex text. Example: 1A2B on both sides with
                            // type 3 on both gives code 0.
                            if (dgLoop2.Rows[i].Cells[2].Value.ToString() == dgLoop.Rows[i].Cells[1].Value.ToString())
                            {
                                if (dgLoop2.Rows[i].Cells[3].Value.ToString() == dgLoop.Rows[i].Cells[2].Value.ToString())
                                {
                                    dgLoop2[6, i].Value = 0; //Uguali Mappa e Device
                                }
                                else
                                {
                                    dgLoop2[6, i].Value = 3;   //Uguali Device, non la Mappa
                                }
                            }
                            else if (dgLoop2.Rows[i].Cells[2].Value.ToString() != "" & dgLoop.Rows[i].Cells[1].Value.ToString() == "")
                            {
                                dgLoop2[6, i].Value = 1; //TempLoop ha un device, TempFlamenca no
                            }
                            else if (dgLoop2.Rows[i].Cells[2].Value.ToString() != "" & dgLoop.Rows[i].Cells[1].Value.ToString() != "")
                            {
                                if (dgLoop2.Rows[i].Cells[3].Value.ToString() == dgLoop.Rows[i].Cells[2].Value.ToString())
                                {
                                    dgLoop2[6, i].Value = 2; //TempLoop ha un device diverso, TempFlamenca uguale
                                }
                                else if (dgLoop2.Rows[i].Cells[3].Value.ToString() != dgLoop.Rows[i].Cells[2].Value.ToString())
                                {
                                    dgLoop2[6, i].Value = 3; //TempLoop ha un device diverso di tipo diverso
                                }
                            }
                        }
                        else if (dgLoop.Rows[i].Cells[1].Value != null)
                        {
                            if (dgLoop.Rows[i].Cells[1].Value != "")
                            {
                                dgLoop2[6, i].Value = 4; //Temp Flamenca ha un device
                            }
                        }
                    }
                    else if (dgLoop.Rows[i].Cells[1].Value != null)
                    {
                        if (dgLoop.Rows[i].Cells[1].Value != "")
                        {
                            dgLoop2[6, i].Value = 4;  //TempFlamenca ha un device, TempLoop no
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets the message and colour of column 9 from three row tests against dgLoop (same
        /// serial, same logical number, same map position) plus MapEqual. Same serial and logical
        /// number gives green, except that a different map position with equal maps gives yellow
        /// and shows btnAcceptSwap. Same serial with another logical number gives red. Different
        /// serials give red or yellow, depending on position and MapEqual.
        /// </summary>
        private void controllaDifferenza_NewAggiorna(bool MapEqual)
        {
            for (int i = 0; i < dgLoop2.Rows.Count; i++)
            {
                if (dgLoop.RowCount > i)
                {
                    if (dgLoop2.Rows[i].Cells[2].Value != null)
                    {
                        if (dgLoop2.Rows[i].Cells[2].Value != "")
                        {
                            // Columns compared: dgLoop2 columns 2, 1 and 8 against dgLoop columns
                            // 1, 0 and 4.
                            bool uguali_Aggiornamento = dgLoop2.Rows[i].Cells[2].Value.ToString() == dgLoop.Rows[i].Cells[1].Value.ToString();
                            bool devicenellastessaposizione_Aggiornamento = dgLoop2.Rows[i].Cells[1].Value.ToString() == dgLoop.Rows[i].Cells[0].Value.ToString();
                            // Map positions are compared as the "row, column" strings.
                            bool devicenellastessaposizionelogicamente_Aggiornamento = dgLoop2.Rows[i].Cells[8].Value.ToString() == dgLoop.Rows[i].Cells[4].Value.ToString();

                            if (uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                //uguali tutto e uguale device nella stessa posizione e hanno la stessa relazione di parentela
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.LimeGreen;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 106);
                            }
                            else if (uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {
                                //caso impossibile, se il device è uguale e si trova nello stesso posto dDovrebbe avere la stessa relazione di parentela ma cosi non è
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.LimeGreen;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 106);
                            }
                            else if (uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                //metto il giallo indipendentemente dal fatto che siano nella stessa nella stessa posizione o no
                                //caso dove abbiamo un device uguale nella stessa posizione (con tipo e indirizzo uguali) ma ha relazioni di parentela diverse
                                //Il device è lo stesso ma di conseguenza sono diversi i relativi figli
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 107);
                                // Nothing in this class hides the button again, so once any row
                                // reaches this case it stays visible.
                                btnAcceptSwap.Visible = true;
                            }
                            else if (uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {
                                //Caso Esclusivo/singolo: Differenti Mappe ma Uguali devices;In questo caso a differenza dei precedenti 
                                //acknowledge la buona uguaglianza dei device.
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.LimeGreen;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 106);
                            }
                            else if (uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 108);
                            }
                            else if (uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 108);
                            }
                            else if (uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 108);
                            }
                            else if (uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 108);
                            }
                            //Prima posizione due differenti device
                            else if (!uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 109);
                            }
                            else if (!uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {
                                //caso impossibile
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 109);
                            }
                            else if (!uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                //Colore giallo dovuto appunto a questa assenza di posto disponibile.
                                //Errore logico dell' utente che deve modificare l'indirizzo del device nuovo nella posizione specificata orginariamente.
                                if (dgLoop.Rows[i].Cells[1].Value.ToString() != "")
                                {
                                    dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                    dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 110);
                                }
                                else
                                {
                                    dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                    dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 111);
                                }
                            }
                            else if (!uguali_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {
                                if (dgLoop.Rows[i].Cells[1].Value.ToString() != "")
                                {
                                    dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                    dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 112);
                                }
                                else
                                {
                                    dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                    dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 111);
                                }
                            }
                            else if (!uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                //Stesso ordine logico,posizione e relazioni di parentela, IL DEVICE E' DIVERSO DA QUELLO FISICO!
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 113);
                            }
                            else if (!uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {

                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 111);
                            }
                            else if (!uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && MapEqual)
                            {
                                //Deve inserire la stessa combinazione di priorità affinchè le device acquisite si trovino nel posto dovuto!
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 114);
                            }
                            else if (!uguali_Aggiornamento && !devicenellastessaposizione_Aggiornamento &&
                                !devicenellastessaposizionelogicamente_Aggiornamento && !MapEqual)
                            {
                                dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 111);
                            }

                            // Runs after the main choice and overrides its colour, and the note is
                            // appended to the message already set.
                            if (dgLoop2.Rows[i].Cells[3].Value.ToString() != dgLoop.Rows[i].Cells[2].Value.ToString())
                            {
                                if ((dgLoop.Rows[i].Cells[2].Value.ToString()) != "")
                                {//Perchè è stato modificato il tipo
                                    dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Red;
                                    string val = dgLoop2.Rows[i].Cells[9].Value.ToString();
                                    val += StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 115);

                                    dgLoop2.Rows[i].Cells[9].Value = val;
                                }
                            }
                        }
                        else
                        {
                            // Acquired row empty while the programmed row is filled: the row is
                            // marked yellow.
                            if (dgLoop2.Rows[i].Cells[2].Value != null && dgLoop.Rows[i].Cells[1].Value != null)
                            {
                                if (dgLoop2.Rows[i].Cells[2].Value.ToString() == "" && dgLoop.Rows[i].Cells[1].Value.ToString() != "")
                                {
                                    //RIGA LIBERA MA AGGIUNGERE DEVICE IN QUALUNQUE CASO
                                    //riga nuova, inserire device
                                    dgLoop2.Rows[i].Cells[9].Style.BackColor = Color.Yellow;
                                    dgLoop2.Rows[i].Cells[9].Value = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 116);
                                }
                            }
                        }
                    }

                }
            }
        }
        #endregion
        /// <summary>
        /// Draws the status icon in column 0: the cell is painted normally, then the imageList2
        /// image for the code in column 6 is drawn over it. Rows without a code keep default
        /// painting.
        /// </summary>
        private void dgLoop2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            if (e.ColumnIndex != 0) return;   // Get out if not the right column
            if (e.RowIndex < 0) return;   // Row header is < 0, get out
            if (dgLoop2[6, e.RowIndex].Value != null)
            {

                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                // Codes 0 to 4 pick the image, which is scaled to 60 by 20 from the cell's top
                // left corner.
                e.Graphics.DrawImage(imageList2.Images[Convert.ToInt32(dgLoop2[6, e.RowIndex].Value)], e.CellBounds.Left, e.CellBounds.Top, 60, 20);
                // Handled stops the grid from painting the button over the icon.
                e.Handled = true;
            }
        }
        /// <summary>
        /// Shows Testo for cont on both toolTip1 and the second tooltip. Delays are in
        /// milliseconds: 1 s before showing, 5 s visible and 0.5 s between tips.
        /// </summary>
        public void VisualizzaToolTip(Control cont, string Testo)
        {
            toolTip1.SetToolTip(cont, Testo);
            toolTip1.ShowAlways = true;
            // Created once and reused, so repeated calls do not pile up tooltips.
            if (CreditiSpesaTip == null) CreditiSpesaTip = new ToolTip(this.components);
            CreditiSpesaTip.AutoPopDelay = 5000;
            CreditiSpesaTip.InitialDelay = 1000;
            CreditiSpesaTip.ReshowDelay = 500;
            CreditiSpesaTip.ShowAlways = true;
            CreditiSpesaTip.SetToolTip(cont, Testo);
        }
        /// <summary>
        /// Refills both grids, then recomputes codes and messages.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            RiempiLoop(ref dgLoop, nCent, nLoop);
            RiempiLoop2NewAGGIORNA(ref dgLoop2, nCent, nLoop);
            controllaDifferenza();
            controllaDifferenza_NewAggiorna(MapEqual);
        }
        /// <summary>
        /// dgLoop has no scroll bars, so this keeps its first visible row equal to dgLoop2's.
        /// </summary>
        private void dgLoop2_Scroll(object sender, ScrollEventArgs e)
        {
            dgLoop.FirstDisplayedScrollingRowIndex = dgLoop2.FirstDisplayedScrollingRowIndex;
        }
        /// <summary>
        /// A click on a status button runs the action for the row's code. A null code converts to
        /// 0, which does nothing.
        /// </summary>
        private void dgLoop2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex >= 0)
                {
                    if (dgLoop2.Rows[e.RowIndex].Cells[2].Value != null)
                    {
                        // The scroll position is saved before the action refills dgLoop.
                        ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                        aggiornaDeviceNew(Convert.ToInt32(dgLoop2[6, e.RowIndex].Value), e.RowIndex);
                    }
                    else if (dgLoop2.Rows[e.RowIndex].Cells[6].Value != null)
                    {
                        ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                        aggiornaDeviceNew(Convert.ToInt32(dgLoop2[6, e.RowIndex].Value), e.RowIndex);
                    }
                }
            }
        }
        /// <summary>
        /// LogicAdd, the row's logical number, is used as the slot index in the programmed table,
        /// and rowIndex as the dgLoop2 row to read. Code 1 enrols the device, 2 overwrites the
        /// slot, 3 overwrites it and refreshes its label, and 4 clears it. Example: code 1 on the
        /// row of logical 005 enrols row 4's device in slot 5. Only dgLoop is refilled afterwards;
        /// dgLoop2 stays as it is.
        /// </summary>
        private void aggiornaDeviceNew(int caso, int rowIndex)
        {
            byte LogicAdd;
            byte addressTemp = 0;
            // Zero-padded text such as "005" converts to 5.
            LogicAdd = Convert.ToByte(dgLoop2[1, rowIndex].Value);
            addressTemp = Convert.ToByte(rowIndex);

            switch (caso)
            {
                case 0: break;
                case 1: inserisciRamNew(LogicAdd, addressTemp); break; //se riga di ram vuota ma dispositivo nella temp
                case 2: aggiornaRamNew(LogicAdd, addressTemp); break; //aggiorno solo Phy di RAM, sta dentro anche applico tutto
                case 3: aggiornaFisicoNew(LogicAdd, addressTemp); break;
                case 4: eliminaInRam(LogicAdd); break; //se dispositivo da eliminare
            }
            // Code 0 needs no refill.
            if (caso != 0)
            {
                RiempiLoop(ref dgLoop, nCent, nLoop);
                controllaDifferenza();
                controllaDifferenza_NewAggiorna(MapEqual);
                // Both grids return to the saved row, so they stay aligned.
                dgLoop2.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
            }
        }
        /// <summary>
        /// Clears enrolment, type and serial of the slot, then calls inizializzaDeviceLoop on it.
        /// RiempiLoop then shows a placeholder row for the slot.
        /// </summary>
        private void eliminaInRam(byte addressRam)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = 0;
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam],4);
        }
        /// <summary>
        /// Enrols the device of dgLoop2 row addressTemp in slot addressRam. Type and serial come
        /// from the grid, and flags come from the TempLoop[0] point with the same serial; the slot
        /// is then initialised and given its serial and label. Serial and label are written after
        /// inizializzaDeviceLoop, so that call cannot override them.
        /// </summary>
        private void inserisciRamNew(byte addressRam, byte addressTemp)
        {
            // 16 is the enrolled value written by every enrolment path in this form.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = Convert.ToByte(dgLoop2.Rows[addressTemp].Cells[3].Value.ToString()); //type
            uint val = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoop2.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10)); //String address
            // With no point matching the serial, the flags are not touched here.
            foreach (AnchiseGeneral.T_tppoint item in _Ram_Globale.TempLoop[0].Tpoint) //Serial Number per trovare lo tpoint
            {
                if (item.SerialNumeber == val)
                {
                    // Without the newer flag format, bit 0 of byByte gives IsMultiModule and the
                    // remaining bits, shifted down, give MoreInfo. Example: byByte 65 (bits 6 and
                    // 0) gives IsMultiModule 1 and MoreInfo 32, which is bit 5.
                    if (!AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        if (AnchiseFunction.IsBitSet(item.byByte, 0))
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 1;
                        }
                        else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = (byte)(item.byByte >> 1); //byBy
                    }//o vecchia o nuova firma
                    else // nuova firma e scheda 426
                    {
                        // The newer format converts the whole point, and VariusToMoreInfo also
                        // receives IsMultiModule by reference.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(item, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    }
                    break;
                }
            }
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam],4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = val;
            // The label is the string-table entry for the type plus 100, replaced for two flagged
            // cases, then suffixed with the slot number. Example: slot 7 ends with " 007".
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type + 100);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 1))
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 12))
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }
        /// <summary>
        /// Variant that reads type and address from TempLoop[nCent] point addressTemp instead of
        /// the grid. It sets no flags and initialises the slot before writing the other fields.
        /// </summary>
        private void inserisciRam(byte addressRam, byte addressTemp)
        {
            AnchiseGeneral.inizializzaDeviceLoop(ref  _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam],4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Type;
            uint ind = Convert.ToUInt32((((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[0]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[1]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[2]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[3]));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = ind;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type + 100);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 1))
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 12))
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }

        /// <summary>
        /// Overwrites slot addressRam with the serial, type and flags of dgLoop2 row addressTemp,
        /// without calling inizializzaDeviceLoop or changing the label.
        /// </summary>
        private void aggiornaRamNew(byte addressRam, byte addressTemp)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;  //Enrolled
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = Convert.ToByte(dgLoop2.Rows[addressTemp].Cells[3].Value.ToString());   //TIPO
            uint val = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoop2.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = val; //String address

            foreach (AnchiseGeneral.T_tppoint item in _Ram_Globale.TempLoop[0].Tpoint) //Serial Number per trovare lo tpoint
            {
                if (item.SerialNumeber == val)
                {
                    if (!AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        if (AnchiseFunction.IsBitSet(item.byByte, 0))
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 1;
                        }
                        else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule = 0;

                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = (byte)(item.byByte >> 1);
                    }//o vecchia o nuova firma
                    else // nuova firma e scheda 426
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(item, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    }
                    break;
                }

            }

        }
        /// <summary>
        /// Variant that takes type and address from TempLoop[nCent] point addressTemp; the address
        /// bytes form the serial big-endian.
        /// </summary>
        private void aggiornaRam(byte addressRam, byte addressTemp)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;  //Enrolled
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Type;   //TIPO
            uint ind = Convert.ToUInt32((((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[0]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[1]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[2]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[3]));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = ind;
        }

        /// <summary>
        /// Like aggiornaRamNew, except that the flags always go through VariusToMoreInfo whatever
        /// the firmware, and the slot is then initialised and relabelled like a newly enrolled
        /// device.
        /// </summary>
        private void aggiornaFisicoNew(byte addressRam, byte addressTemp)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;  //Enrolled
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = Convert.ToByte(dgLoop2.Rows[addressTemp].Cells[3].Value.ToString());   //TIPO
            uint val = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(dgLoop2.Rows[addressTemp].Cells[2].Value.ToString(), 16, 10));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = val;
            foreach (AnchiseGeneral.T_tppoint item in _Ram_Globale.TempLoop[0].Tpoint) //Serial Number per trovare lo tpoint
            {
                if (item.SerialNumeber == val)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(item, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.IsMultiModule);
                    break;
                }
            }
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam],4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type + 100);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 1))
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116);
            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.MoreInfo, 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type == 12))
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }
        /// <summary>
        /// Variant in which TempLoop[nCent] point addressTemp supplies type and address; the slot
        /// is then initialised and labelled, with no flag-specific labels.
        /// </summary>
        private void aggiornaFisico(byte addressRam, byte addressTemp)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Flags.Enrolled = 16;  //Enrolled
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type = _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Type;   //TIPO
            uint ind = Convert.ToUInt32((((Convert.ToUInt32(_Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[0]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[1]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[2]) * 256 + _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[3]));
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].SerialNumber = ind;
            AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam],4);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Type + 100);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[addressRam].CommonLinePrg.Label += " " + addressRam.ToString("000");
        }

        /// <summary>
        /// Inserts an empty logical position before the selected row. Every TempLoop logical number
        /// at or above the row's number moves up by one, and the first free point takes the freed
        /// number with zero address and type, which RiempiLoop2NewAGGIORNA shows as an empty row.
        /// Example: inserting at 004 turns 004 and 005 into 005 and 006. A point at 254 would
        /// become 255, the free marker.
        /// </summary>
        private void tooStripInsert_Click(object sender, EventArgs e)
        {
            if (dgLoop2.Rows[dgLoop2.CurrentRow.Index].Cells[2].Value != null)
            {
                ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                DataGridViewRow row = dgLoop2.CurrentRow;
                byte ind = 0;
                ind = Convert.ToByte(dgLoop2[1, dgLoop2.CurrentRow.Index].Value);
                for (int i = 0; i < 240; i++)
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical != 255)
                    {
                        if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical >= ind) //Incremento per free space
                        {
                            _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical++;
                        }
                    }
                }
                // The first free point takes the new number; if none is free, only the renumbering
                // happens.
                for (int i = 0; i < 240; i++) //Aggiungo device vuoto a fine
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical == 255)
                    {
                        _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = ind;
                        _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] = 0;
                        _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] = 0;
                        _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] = 0;
                        _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] = 0;
                        _Ram_Globale.TempLoop[nCent].Tpoint[i].Type = 0;
                        break;
                    }
                }
                // Both grids are rebuilt, because TempLoop changed and dgLoop2's layout depends on
                // it.
                RiempiLoop(ref dgLoop, nCent, nLoop);
                RiempiLoop2NewAGGIORNA(ref dgLoop2, nCent, nLoop);
                controllaDifferenza();
                controllaDifferenza_NewAggiorna(MapEqual);
                dgLoop2.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
            }
        }

        /// <summary>
        /// When Enter is pressed, moves the selected device to the logical number typed in the menu
        /// box and renumbers the devices in between. A target beyond the last number is clamped to
        /// the next free number.
        /// </summary>
        private void toolStripPosizione_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (dgLoop2.Rows[dgLoop2.CurrentRow.Index].Cells[2].Value != null)
                {
                    int i = 0;
                    if (int.TryParse(toolStripPosizione.Text, out i))
                    {
                        // The target must lie between 1 and dgLoop's row count minus 1.
                        if (i > 0 && i < dgLoop.RowCount)
                        {
                            ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                            DataGridViewRow row = dgLoop2.CurrentRow;
                            byte ind = 0;
                            ind = Convert.ToByte(dgLoop2[1, dgLoop2.CurrentRow.Index].Value);
                            // Hidden column 7 holds the row's TempLoop point.
                            byte addressTemp = Convert.ToByte(dgLoop2[7, dgLoop2.CurrentRow.Index].Value);
                            // maxlogico is one past the highest logical number in use.
                            int maxlogico = FindmaxLogico();
                            // Moving to or past the end: the device takes the next free number,
                            // one more when it lands exactly on it, and every number above its old
                            // one drops by one.
                            if (maxlogico <= Convert.ToInt32(toolStripPosizione.Text))
                            {
                                if (maxlogico < Convert.ToInt32(toolStripPosizione.Text))
                                    toolStripPosizione.Text = maxlogico.ToString();
                                _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Logical = Convert.ToByte(toolStripPosizione.Text);
                                if (maxlogico == Convert.ToInt32(toolStripPosizione.Text))
                                    _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Logical++;
                                for (int j = 0; j < 240; j++)
                                {
                                    if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical != 255)
                                    {
                                        if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical > ind)
                                        {
                                            _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical--;
                                        }
                                    }
                                }
                            }
                            else if (maxlogico > Convert.ToInt32(toolStripPosizione.Text))
                            {
                                // Moving down: the numbers after the old one, up to the target,
                                // drop by one. Example: moving 002 to 004 turns 003 and 004 into
                                // 002 and 003, and the device becomes 004.
                                if (Convert.ToByte(toolStripPosizione.Text) > ind)
                                {
                                    for (int j = 0; j < 240; j++)
                                    {
                                        if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical != 255)
                                        {
                                            if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical > ind &&
                                                _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical <= Convert.ToByte(toolStripPosizione.Text))
                                            {
                                                _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical--;
                                            }
                                        }
                                    }
                                    _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Logical = Convert.ToByte(toolStripPosizione.Text);
                                }
                                else if (Convert.ToByte(toolStripPosizione.Text) < ind)
                                {
                                    // Moving up: the numbers from the target up to the old one
                                    // rise by one. Example: moving 005 to 002 turns 002, 003 and
                                    // 004 into 003, 004 and 005. A target equal to the current
                                    // number changes nothing but still refills.
                                    for (int j = 0; j < 240; j++)
                                    {
                                        if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical != 255)
                                        {
                                            if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical >= Convert.ToByte(toolStripPosizione.Text) &&
                                                _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical < ind)
                                            {
                                                _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical++;
                                            }
                                        }
                                    }
                                    _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Logical = Convert.ToByte(toolStripPosizione.Text);
                                }
                            }
                            RiempiLoop(ref dgLoop, nCent, nLoop);
                            RiempiLoop2NewAGGIORNA(ref dgLoop2, nCent, nLoop);
                            controllaDifferenza();
                            controllaDifferenza_NewAggiorna(MapEqual);
                            dgLoop2.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                            dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                            // Closes the menu after a completed move.
                            contextMenuStrip1.Hide();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes an empty row; only a row with an empty serial qualifies. Its TempLoop point,
        /// taken from hidden column 7, is freed with 255 in every field, and every logical number
        /// at or above the row's number drops by one to close the gap.
        /// </summary>
        private void ToolStripElimina_Click(object sender, EventArgs e)
        {
            if (dgLoop2.Rows[dgLoop2.CurrentRow.Index].Cells[2].Value == "")
            {
                ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                DataGridViewRow row = dgLoop2.CurrentRow;
                byte ind = 0;
                ind = Convert.ToByte(dgLoop2[1, dgLoop2.CurrentRow.Index].Value);
                byte addressTemp = Convert.ToByte(dgLoop2[7, dgLoop2.CurrentRow.Index].Value);


                _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Logical = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[0] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[1] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[2] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Address[3] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[addressTemp].Type = 255;


                // The row's own point is already free (255), so it is not renumbered.
                for (int j = 0; j < 240; j++)
                {
                    if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical != 255)
                    {
                        if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical >= ind)
                        {
                            _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical--;
                        }
                    }
                }

                RiempiLoop(ref dgLoop, nCent, nLoop);
                RiempiLoop2NewAGGIORNA(ref dgLoop2, nCent, nLoop);
                controllaDifferenza();
                controllaDifferenza_NewAggiorna(MapEqual);
                dgLoop2.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
            }
        }

        /// <summary>
        /// Prefills the move box with the next free logical number.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int maxlogico = FindmaxLogico();
            toolStripPosizione.Text = maxlogico.ToString();
        }

        /// <summary>
        /// Returns the largest logical number among points 0 to 239, plus one; with no points it
        /// returns 1.
        /// </summary>
        public int FindmaxLogico()
        {
            int maxlogico = 0;
            for (int j = 0; j < 240; j++)
            {
                if (_Ram_Globale.TempLoop[nCent].Tpoint[j].Logical != 255)
                {
                    if (maxlogico < _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical) maxlogico = _Ram_Globale.TempLoop[nCent].Tpoint[j].Logical;
                }
            }
            return maxlogico + 1;
        }
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// After a Yes the form closes with ok false, so FormConfrontoLoop_FormClosing does not ask
        /// again.
        /// </summary>
        private void btExit_Click(object sender, EventArgs e)
        {
            DialogResult dr = System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 138) + System.Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 139) + System.Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136),
               "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                ok = false;
                this.Close();
            }
        }

        /// <summary>
        /// Offers the bulk update first; if rows still need action afterwards, it asks once more
        /// before accepting. Either way, acceptance rebuilds TempLoop from dgLoop2 and sets ClickOk
        /// before Close, so closing does not prompt.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            // btAggiornaAll_Click asks its own confirmation; declining it skips the updates, but
            // OK continues.
            btAggiornaAll_Click(sender, System.EventArgs.Empty);
            // controllaStato checks the rows as they stand after the optional updates.
            if (!controllaStato())
            {
                DialogResult dr = System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 100) + System.Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136),
                  "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    AggiornaStructTempNEW();
                    ok = true;
                    ClickOk = true;
                    this.Close();
                }
            }
            else
            {
                AggiornaStructTempNEW();
                ok = true;
                ClickOk = true;
                this.Close();
            }
        }

        /// <summary>
        /// Replaces IndirizzioIN with the four bytes of PhyAddr in reversed BitConverter order,
        /// which on a little-endian machine is most significant first. Example: 0x12345678 gives
        /// 0x12, 0x34, 0x56, 0x78.
        /// </summary>
        public void AddressUiToByte(ref byte[] IndirizzioIN, UInt32 PhyAddr)
        {
            IndirizzioIN = BitConverter.GetBytes(Convert.ToUInt32(PhyAddr));
            byte tmp1 = IndirizzioIN[0];
            byte tmp2 = IndirizzioIN[1];
            byte tmp3 = IndirizzioIN[2];
            byte tmp4 = IndirizzioIN[3];
            IndirizzioIN[0] = tmp4;
            IndirizzioIN[1] = tmp3;
            IndirizzioIN[2] = tmp2;
            IndirizzioIN[3] = tmp1;
        }
        /// <summary>
        /// Variant rebuild of TempLoop[nCent]. Each listed row's father is set to the logical
        /// number of the row before it, making the list one chain, and non-empty rows are packed
        /// into points from 0 upward.
        /// </summary>
        private void AggiornaStructTemp()
        {
            byte rowprov;
            int colProv;
            //Resetto la struttura di RAM
            for (int i = 0; i < 241; i++)
            {
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Father = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Type = 255;
            }
            rowprov = 255;
            // rowprov carries the logical number of the previous row with a serial, so the first
            // such row gets 255.
            foreach (DataGridViewRow row in dgLoop2.Rows)
            {
                if (row.Cells[2].Value != null)
                {
                    row.Cells[4].Value = rowprov;
                    rowprov = Convert.ToByte(row.Cells[1].Value);
                }
            }
            colProv = 0;

            foreach (DataGridViewRow row in dgLoop2.Rows)
            {
                if (row.Cells[2].Value != null)
                {
                    if (row.Cells[2].Value != "")
                    {
                        uint ind = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(row.Cells[2].Value.ToString(), 16, 10));
                        byte[] IndirizzoInBytes = new byte[4];
                        AddressUiToByte(ref IndirizzoInBytes, ind);
                        // Points are filled from 0 upward in row order, so their indexes no longer
                        // match logical numbers.
                        _Ram_Globale.TempLoop[nCent].Tpoint[colProv].Address[0] = IndirizzoInBytes[0];
                        _Ram_Globale.TempLoop[nCent].Tpoint[colProv].Address[1] = IndirizzoInBytes[1];
                        _Ram_Globale.TempLoop[nCent].Tpoint[colProv].Address[2] = IndirizzoInBytes[2];
                        _Ram_Globale.TempLoop[nCent].Tpoint[colProv].Address[3] = IndirizzoInBytes[3];
                        _Ram_Globale.TempLoop[nCent].Tpoint[colProv].Father = Convert.ToByte(row.Cells[4].Value);
                        _Ram_Globale.TempLoop[nCent].Tpoint[colProv].Logical = Convert.ToByte(row.Cells[1].Value);
                        _Ram_Globale.TempLoop[nCent].Tpoint[colProv].Type = Convert.ToByte(row.Cells[3].Value);
                        colProv++;
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds TempLoop[nCent] from dgLoop2. All points are freed, each row takes the father
        /// of the same dgLoop row, and rows with a serial are packed into points 0, 1, 2 and so on.
        /// Serials and byByte of the old points are saved first, so each byByte follows its device
        /// by serial to the new point.
        /// </summary>
        private void AggiornaStructTempNEW()
        {
            uint[] indserial = new uint[241];
            byte[] bybyte = new byte[241];

            //Resetto la struttura di RAM
            for (int i = 0; i < 241; i++)
            {
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[0] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[1] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[2] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Address[3] = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Father = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Logical = 255;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].Type = 255;
                // SerialNumeber is not reset in the points; only the saved copies are used to
                // match byByte.
                indserial[i] = _Ram_Globale.TempLoop[nCent].Tpoint[i].SerialNumeber;
                bybyte[i] = _Ram_Globale.TempLoop[nCent].Tpoint[i].byByte;
                _Ram_Globale.TempLoop[nCent].Tpoint[i].byByte = 255;
            }
            byte rowprov = 255;
            foreach (DataGridViewRow row in dgLoop2.Rows)
            {
                // Column 5 of dgLoop holds the programmed father, so fathers follow the programmed
                // layout row by row.
                if (dgLoop.Rows[row.Index].Cells[5].Value != null)
                {
                    // Column 5 holds text, so it is parsed before the byte conversion.
                    row.Cells[4].Value = Convert.ToByte(dgLoop.Rows[row.Index].Cells[5].Value.ToString());
                }
            }
            int vr = 0;

            // Rows without a serial are skipped, so vr counts only the points written.
            foreach (DataGridViewRow row in dgLoop2.Rows)
            {
                if (row.Cells[2].Value != null)
                {
                    if (row.Cells[2].Value != "")
                    {
                        uint ind = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(row.Cells[2].Value.ToString(), 16, 10));
                        byte[] IndirizzoInBytes = new byte[4];
                        // The serial text becomes four big-endian bytes, the reverse of the
                        // combination in RiempiLoop2NewAGGIORNA.
                        AddressUiToByte(ref IndirizzoInBytes, ind);
                        _Ram_Globale.TempLoop[nCent].Tpoint[vr].Address[0] = IndirizzoInBytes[0];
                        _Ram_Globale.TempLoop[nCent].Tpoint[vr].Address[1] = IndirizzoInBytes[1];
                        _Ram_Globale.TempLoop[nCent].Tpoint[vr].Address[2] = IndirizzoInBytes[2];
                        _Ram_Globale.TempLoop[nCent].Tpoint[vr].Address[3] = IndirizzoInBytes[3];
                        _Ram_Globale.TempLoop[nCent].Tpoint[vr].Father = Convert.ToByte(row.Cells[4].Value);

                        _Ram_Globale.TempLoop[nCent].Tpoint[vr].Logical = Convert.ToByte(row.Cells[1].Value);
                        int ue = 0;
                        // The first saved point with the same serial supplies byByte; without a
                        // match it stays 255.
                        foreach (uint ne in indserial)
                        {
                            if (ne == ind)
                            {
                                _Ram_Globale.TempLoop[nCent].Tpoint[vr].byByte = bybyte[ue];
                                break;
                            }
                            ue++;
                        }
                        _Ram_Globale.TempLoop[nCent].Tpoint[vr].Type = Convert.ToByte(row.Cells[3].Value);
                        vr++;
                    }
                }
            }
        }
        private void ApriWait()
        {
        }
        /// <summary>
        /// After confirmation, runs the action of every row that has a status code, then scrolls
        /// both grids to the top. Each action recomputes all codes, so later rows are handled with
        /// codes that reflect the earlier actions.
        /// </summary>
        private void btAggiornaAll_Click(object sender, EventArgs e)
        {
            DialogResult dr = System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 131) + System.Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136),
                "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // Both branches make the same call, so a row is handled whenever it has a code.
                foreach (DataGridViewRow row1 in dgLoop2.Rows)
                {
                    if (row1.Cells[2].Value != null)
                    {
                        if (row1.Cells[6].Value != null)
                        {
                            aggiornaDeviceNew(Convert.ToInt32(row1.Cells[6].Value), row1.Index);
                        }
                    }
                    else if (row1.Cells[6].Value != null)
                    {
                        if (row1.Cells[6].Value != null)
                        {
                            aggiornaDeviceNew(Convert.ToInt32(row1.Cells[6].Value), row1.Index);
                        }
                    }
                }
                // The view goes back to the top after the bulk update.
                ScrollingRowIndex = 0;
                RiempiLoop(ref dgLoop, nCent, nLoop);
                controllaDifferenza();
                controllaDifferenza_NewAggiorna(MapEqual);
                dgLoop2.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
                dgLoop.FirstDisplayedScrollingRowIndex = ScrollingRowIndex;
            }
        }
        /// <summary>
        /// False at the first row that still needs action, including code-3 rows (different serial
        /// and type).
        /// </summary>
        public bool controllaStato()
        {
            bool ret = true;
            for (int i = 0; i < dgLoop2.Rows.Count; i++)
            {
                if (dgLoop.RowCount > i)
                {
                    if (dgLoop2.Rows[i].Cells[2].Value != null)
                    {
                        if (dgLoop2.Rows[i].Cells[2].Value != "")
                        {
                            // Matching serials count as settled even when the types differ.
                            if (dgLoop2.Rows[i].Cells[2].Value.ToString() == dgLoop.Rows[i].Cells[1].Value.ToString())
                            {
                                ret = true;
                            }
                            else
                            {
                                if (dgLoop2.Rows[i].Cells[2].Value.ToString() != "" & dgLoop.Rows[i].Cells[1].Value.ToString() == "")
                                {
                                    ret = false; //TempLoop ha un device, TempFlamenca no
                                    return ret;
                                }
                                if (dgLoop2.Rows[i].Cells[2].Value.ToString() != "" & dgLoop.Rows[i].Cells[1].Value.ToString() != "")
                                {
                                    if (dgLoop2.Rows[i].Cells[3].Value.ToString() == dgLoop.Rows[i].Cells[2].Value.ToString())
                                    {
                                        ret = false;
                                        return ret;//TempLoop ha un device diverso, TempFlamenca uguale
                                    }
                                    if (dgLoop2.Rows[i].Cells[3].Value.ToString() != dgLoop.Rows[i].Cells[2].Value.ToString())
                                    {
                                        ret = false;
                                        return ret;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (dgLoop.Rows[i].Cells[1].Value != null)
                            {
                                if (dgLoop.Rows[i].Cells[1].Value != "")
                                {
                                    ret = false; //Temp Flamenca ha un device
                                    return ret;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (dgLoop.Rows[i].Cells[1].Value != null)
                        {
                            if (dgLoop.Rows[i].Cells[1].Value != "")
                            {
                                ret = false;  //TempFlamenca ha un device, TempLoop no
                                return ret;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// A double click on the status button of a row that has both a serial and a code runs the
        /// row's action under a wait cursor.
        /// </summary>
        private void dgLoop2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex >= 0)
                {
                    if (dgLoop2.Rows[e.RowIndex].Cells[2].Value != null && dgLoop2.Rows[e.RowIndex].Cells[6].Value != null)
                    {
                        Cursor = Cursors.WaitCursor;
                        if (dgLoop2.Rows[e.RowIndex].Cells[2].Value.ToString() != "")
                        {
                            ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                            aggiornaDeviceNew(Convert.ToInt32(dgLoop2[6, e.RowIndex].Value), e.RowIndex);
                        }
                        else if (dgLoop2.Rows[e.RowIndex].Cells[6].ToString() != "")
                        {
                            ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                            aggiornaDeviceNew(Convert.ToInt32(dgLoop2[6, e.RowIndex].Value), e.RowIndex);
                        }
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the tooltip text for the row's code on the grid's current cell, which need not be
        /// the hovered one. Only code 0 also pushes the text to the tooltip components. Every data
        /// row gets the hand cursor.
        /// </summary>
        private void dgLoop2_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Cursor = Cursors.Hand;
                if (e.ColumnIndex == 0)
                {
                    if (dgLoop2.Rows[e.RowIndex].Cells[6].Value != null)
                    {
                        dgLoop2.Rows[e.RowIndex].Cells[0].ToolTipText = "";
                        int ind = Convert.ToInt32(dgLoop2[6, e.RowIndex].Value);
                        switch (ind)
                        {
                            case 0:
                                dgLoop2.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 133);
                                VisualizzaToolTip(dgLoop2, dgLoop2.CurrentCell.ToolTipText);
                                break;
                            case 1:
                                dgLoop2.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 134);
                                break;
                            case 2:
                                dgLoop2.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 135);
                                break;
                            case 3:
                                dgLoop2.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136);
                                break;
                            case 4:
                                dgLoop2.CurrentCell.ToolTipText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 137);
                                break;
                        }
                    }
                    else
                        dgLoop2.CurrentCell.ToolTipText = "";
                }
            }
            if ((e.RowIndex >= 0))
            {
                if (e.ColumnIndex == 0)
                    Cursor = Cursors.Hand;

            }
        }

        /// <summary>
        /// Restores the default cursor set by the mouse-move handler.
        /// </summary>
        private void dgLoop2_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Toggling Enabled restarts the 60-second interval; the tick has no other effect.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            timer2.Enabled = true;
        }

        /// <summary>
        /// Keeps both grids 90 pixels shorter than the form after a resize.
        /// </summary>
        private void FormConfrontoLoop_ResizeEnd(object sender, EventArgs e)
        {
            dgLoop.Height = Height - 90;
            dgLoop2.Height = Height - 90;
        }

        /// <summary>
        /// Swaps all cell values of the first selected row with the row above and moves the
        /// selection with it. Styles, such as the message colour, stay on their rows. Exceptions
        /// are swallowed.
        /// </summary>
        private void btnSu_Click(object sender, EventArgs e)
        {
            try
            {
                int index = -1;
                foreach (DataGridViewRow item in dgLoop2.SelectedRows)
                {
                    index = item.Index;
                    break;
                }
                // The top row has nothing above it.
                if (index > 0)
                {
                    object[] ty = new object[dgLoop2.ColumnCount];
                    for (int k = 0; k < dgLoop2.ColumnCount; k++)
                    {
                        ty[k] = dgLoop2.Rows[index - 1].Cells[k].Value;
                    }
                    for (int k = 0; k < dgLoop2.ColumnCount; k++)
                    {
                        dgLoop2.Rows[index - 1].Cells[k].Value = dgLoop2.Rows[index].Cells[k].Value;
                    }
                    for (int k = 0; k < dgLoop2.ColumnCount; k++)
                    {
                        dgLoop2.Rows[index].Cells[k].Value = ty[k];
                    }
                    // The selection moves with the row, so repeated clicks keep moving the same
                    // device.
                    dgLoop2.ClearSelection();
                    dgLoop2.Rows[index - 1].Selected = true;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Same swap with the row below.
        /// </summary>
        private void btGiu_Click(object sender, EventArgs e)
        {
            int index = -1;
            foreach (DataGridViewRow item in dgLoop2.SelectedRows)
            {
                index = item.Index;
                break;
            }
            // The last row has nothing below it.
            if (index < dgLoop2.RowCount - 1)
            {
                object[] ty = new object[dgLoop2.ColumnCount];
                for (int k = 0; k < dgLoop2.ColumnCount; k++)
                {
                    ty[k] = dgLoop2.Rows[index + 1].Cells[k].Value;
                }
                for (int k = 0; k < dgLoop2.ColumnCount; k++)
                {
                    dgLoop2.Rows[index + 1].Cells[k].Value = dgLoop2.Rows[index].Cells[k].Value;
                }
                for (int k = 0; k < dgLoop2.ColumnCount; k++)
                {
                    dgLoop2.Rows[index].Cells[k].Value = ty[k];
                }
                dgLoop2.ClearSelection();
                dgLoop2.Rows[index + 1].Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds _TempAGGIORNA and the drawing grid; the designer hides this button.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            CopiaTempSuAppoggio();
            riempiStrutPaintLoopAggiorna(nLoop, nCent);
        }

        /// <summary>
        /// Rebuilds the working copy and the drawing grid from the current dgLoop2, so the map
        /// window shows the edited state, then opens that window without blocking this form.
        /// </summary>
        private void btnViewMap_Click(object sender, EventArgs e)
        {

            CopiaTempSuAppoggio();
            riempiStrutPaintLoopAggiorna(nLoop, nCent);
            FormMappe ghty = new FormMappe(ref _Ram_Globale, _DatiGlobali, nCent, nLoop, CentraliGrigliaLoops, AggiornaGrigliaLoops, _TempAGGIORNA, _A);
            ghty.Show();
        }

        /// <summary>
        /// Lets the user pick a new logical number for the selected device. When the choice
        /// differs, the two rows trade all values except the logical number, and the message
        /// colours travel with their devices. Example: moving the device of row 002 to 007 puts it
        /// on row 6 as 007, and row 6's device moves to row 1 as 002.
        /// </summary>
        private void btnSetLogic_Click(object sender, EventArgs e)
        {
            int index = -1;
            foreach (DataGridViewRow item in dgLoop2.SelectedRows)
            {
                index = item.Index;
                break;
            }
            if (index >= 0)
            {
                // Logical numbers of the rows that hold a device, passed to FormLogico.
                List<byte> numlogici = new List<byte>();
                for (int i = 0; i < dgLoop2.Rows.Count; i++)
                {
                    if (dgLoop2.Rows[i].Cells[2].Value != null)
                    {
                        if (dgLoop2.Rows[i].Cells[2].Value != "")
                        {
                            numlogici.Add(Convert.ToByte(dgLoop2.Rows[i].Cells[1].Value.ToString()));
                        }
                    }
                }
                byte logic = Convert.ToByte(dgLoop2.Rows[index].Cells[1].Value.ToString());
                FormLogico logiform = new FormLogico(ref _Ram_Globale, _DatiGlobali, nCent, nLoop, logic, numlogici);
                
                // Shown modally, so LogicAdd is read only after the dialog closes.
                logiform.ShowDialog();
                if (logic != logiform.LogicAdd)
                {
                    object[] old = new object[dgLoop2.ColumnCount];
                    object[] newr = new object[dgLoop2.ColumnCount];
                    for (int k = 0; k < dgLoop2.ColumnCount; k++)
                    {
                        old[k] = dgLoop2.Rows[index].Cells[k].Value;
                    }
                    for (int k = 0; k < dgLoop2.ColumnCount; k++)
                    {
                        // Row LogicAdd - 1 holds that logical number, since row k shows logical k
                        // + 1.
                        newr[k] = dgLoop2.Rows[logiform.LogicAdd - 1].Cells[k].Value;
                    }
                    // Swapping the two logical cells back keeps each row's own number.
                    object temp = old[1];
                    old[1] = newr[1];
                    newr[1] = temp;
                    // Colours are saved before the values move and then swapped, so each message
                    // colour stays with its device.
                    System.Drawing.Color back1 = dgLoop2.Rows[index].Cells[9].Style.BackColor;
                    System.Drawing.Color back2 = dgLoop2.Rows[logiform.LogicAdd - 1].Cells[9].Style.BackColor;
                    for (int k = 0; k < dgLoop2.ColumnCount; k++)
                    {
                        dgLoop2.Rows[logiform.LogicAdd - 1].Cells[k].Value = old[k];
                        dgLoop2.Rows[index].Cells[k].Value = newr[k];
                    }
                    dgLoop2.Rows[logiform.LogicAdd - 1].Cells[9].Style.BackColor = back1;
                    dgLoop2.Rows[index].Cells[9].Style.BackColor = back2;
                    dgLoop2.ClearSelection();
                    dgLoop2.Rows[logiform.LogicAdd - 1].Selected = true;
                }
            }
            // Messages are recomputed before codes here; the two passes do not read each other's
            // columns.
            controllaDifferenza_NewAggiorna(MapEqual);
            controllaDifferenza();
        }

        /// <summary>
        /// Moves swap candidates to their programmed positions, then runs the bulk update, which
        /// asks for confirmation.
        /// </summary>
        private void btnAcceptSwap_Click(object sender, EventArgs e)
        {
            SwapDevice(MapEqual);
            // null is passed as EventArgs, and btAggiornaAll_Click does not read it.
            btAggiornaAll_Click(sender, null);
        }
        /// <summary>
        /// Swap candidates are rows whose serial and logical number match the programmed row while
        /// the map position differs and MapEqual is true, the yellow case of
        /// controllaDifferenza_NewAggiorna. Each candidate's target is the dgLoop row whose map
        /// position equals the candidate's, or -1 when none does.
        /// </summary>
        private void SwapDevice(bool MapEqual)
        {
            List<object[]> dt = new List<object[]>();
            List<int> index = new List<int>();
            for (int i = 0; i < dgLoop2.Rows.Count; i++)
            {
                if (dgLoop.RowCount > i)
                {
                    if (dgLoop2.Rows[i].Cells[2].Value != null)
                    {
                        if (dgLoop2.Rows[i].Cells[2].Value != "")
                        {
                            bool uguali_Aggiornamento = dgLoop2.Rows[i].Cells[2].Value.ToString() == dgLoop.Rows[i].Cells[1].Value.ToString();
                            bool devicenellastessaposizione_Aggiornamento = dgLoop2.Rows[i].Cells[1].Value.ToString() == dgLoop.Rows[i].Cells[0].Value.ToString();
                            bool devicenellastessaposizionelogicamente_Aggiornamento = dgLoop2.Rows[i].Cells[8].Value.ToString() == dgLoop.Rows[i].Cells[4].Value.ToString();

                            if (uguali_Aggiornamento && !devicenellastessaposizionelogicamente_Aggiornamento && devicenellastessaposizione_Aggiornamento &&
                              MapEqual)
                            {
                                object[] d = new object[dgLoop2.ColumnCount];
                                for (int k = 0; k < dgLoop2.ColumnCount; k++)
                                {
                                    d[k] = dgLoop2.Rows[i].Cells[k].Value;
                                }
                                dt.Add(d);
                            }
                        }
                    }
                }
            }
            // index gets exactly one entry per candidate, so the two lists stay in step.
            foreach (object[] tempArr in dt)
            {
                bool found = false;
                // The first dgLoop row with the same map position is the target.
                for (int i = 0; i < dgLoop.Rows.Count; i++)
                {
                    if (dgLoop.Rows[i].Cells[4].Value.ToString() == tempArr[8].ToString())
                    {
                        index.Add(i);
                        found = true;
                        break;
                    }
                }
                if (!found) index.Add(-1);
            }
            int d2 = 0;
            // The two lists are built in step, so index[d2] is the target for dt[d2]; -1 leaves
            // that device where it is. The device trades rows with the target's device: the row
            // that holds it now (found by serial, as an earlier swap may have moved it) takes
            // the target's values and keeps its own logical number.
            if (index.Count == dt.Count)
            {
                foreach (object[] arr in dt)
                {
                    if (index[d2] != -1)
                    {
                        int src = 0;
                        while (!Equals(dgLoop2.Rows[src].Cells[2].Value, arr[2])) src++;
                        for (int k = 0; k < dgLoop2.ColumnCount; k++)
                        {
                            dgLoop2.Rows[src].Cells[k].Value = dgLoop2.Rows[index[d2]].Cells[k].Value;
                            dgLoop2.Rows[src].Cells[1].Value = (src + 1).ToString("000");
                            dgLoop2.Rows[index[d2]].Cells[k].Value = arr[k];
                            dgLoop2.Rows[index[d2]].Cells[1].Value = (index[d2] + 1).ToString("000");
                            dgLoop2.Rows[index[d2]].Cells[9].Style.BackColor = Color.LimeGreen;
                        }
                    }
                    d2++;
                }
            }

        }
        /// <summary>
        /// Closing by any route other than OK or a confirmed Exit asks for confirmation. No cancels
        /// the close; Yes clears ok.
        /// </summary>
        private void FormConfrontoLoop_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ok)
            {
                if (!ClickOk)
                {
                    DialogResult dr = System.Windows.Forms.MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 138) +
                        System.Environment.NewLine + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 136),
                        "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
                    if (dr == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                    ok = false;
                }
            }
        }
        /// <summary>
        /// Disposes the designer container, which owns the timer, tooltips, image lists and context
        /// menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Owner of the non-control components created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer layout. dgLoop2's column order fixes the indices used throughout: 0 status
        /// button, 1 logical, 2 serial, 3 type, 4 father, 5 icon, 6 status code, 7 TempLoop point,
        /// 8 map position, 9 message. The device image list holds icons by type minus one up to 15,
        /// plus the special icons 16 and 17 and the no-image icon 18; imageList2 is indexed by
        /// status code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfrontoLoop));
            this.dgLoop = new System.Windows.Forms.DataGridView();
            this.dgLoop2 = new System.Windows.Forms.DataGridView();
            this.Stato2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Logico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fisico = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Padre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Img = new System.Windows.Forms.DataGridViewImageColumn();
            this.Stato = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PosizioneTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MapPos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Messaggio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tooStripInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPosizione = new System.Windows.Forms.ToolStripTextBox();
            this.ToolStripElimina = new System.Windows.Forms.ToolStripMenuItem();
            this.btAggiornaAll = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.btExit = new System.Windows.Forms.Button();
            this.lblOld = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.btnTest = new System.Windows.Forms.Button();
            this.btnViewMap = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnSetLogic = new System.Windows.Forms.Button();
            this.btnAcceptSwap = new System.Windows.Forms.Button();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgLoop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgLoop2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgLoop
            // 
            this.dgLoop.AllowUserToAddRows = false;
            this.dgLoop.AllowUserToResizeRows = false;
            this.dgLoop.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgLoop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLoop.Location = new System.Drawing.Point(8, 27);
            this.dgLoop.Name = "dgLoop";
            this.dgLoop.RowHeadersVisible = false;
            this.dgLoop.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgLoop.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLoop.Size = new System.Drawing.Size(411, 432);
            this.dgLoop.TabIndex = 1;
            // 
            // dgLoop2
            // 
            this.dgLoop2.AllowUserToAddRows = false;
            this.dgLoop2.AllowUserToResizeRows = false;
            this.dgLoop2.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgLoop2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgLoop2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Stato2,
            this.Logico,
            this.Fisico,
            this.Tipo,
            this.Padre,
            this.Img,
            this.Stato,
            this.PosizioneTemp,
            this.MapPos,
            this.Messaggio});
            this.dgLoop2.Location = new System.Drawing.Point(425, 27);
            this.dgLoop2.Name = "dgLoop2";
            this.dgLoop2.RowHeadersVisible = false;
            this.dgLoop2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLoop2.Size = new System.Drawing.Size(594, 432);
            this.dgLoop2.TabIndex = 2;
            this.dgLoop2.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLoop2_CellContentClick);
            this.dgLoop2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLoop2_CellContentDoubleClick);
            this.dgLoop2.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLoop2_CellMouseLeave);
            this.dgLoop2.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgLoop2_CellMouseMove);
            this.dgLoop2.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgLoop2_CellPainting);
            this.dgLoop2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgLoop2_Scroll);
            // 
            // Stato2
            // 
            this.Stato2.FillWeight = 50F;
            this.Stato2.HeaderText = "";
            this.Stato2.Name = "Stato2";
            this.Stato2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Stato2.Width = 60;
            // 
            // Logico
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Logico.DefaultCellStyle = dataGridViewCellStyle1;
            this.Logico.HeaderText = "Logico";
            this.Logico.Name = "Logico";
            this.Logico.ReadOnly = true;
            this.Logico.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Logico.Width = 80;
            // 
            // Fisico
            // 
            this.Fisico.HeaderText = "Serial Number";
            this.Fisico.Name = "Fisico";
            this.Fisico.ReadOnly = true;
            this.Fisico.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Tipo
            // 
            this.Tipo.HeaderText = "Tipo";
            this.Tipo.Name = "Tipo";
            this.Tipo.ReadOnly = true;
            this.Tipo.Visible = false;
            // 
            // Padre
            // 
            this.Padre.HeaderText = "Padre";
            this.Padre.Name = "Padre";
            this.Padre.Visible = false;
            // 
            // Img
            // 
            this.Img.HeaderText = "";
            this.Img.Name = "Img";
            this.Img.Width = 30;
            // 
            // Stato
            // 
            this.Stato.HeaderText = "Stato";
            this.Stato.Name = "Stato";
            this.Stato.Visible = false;
            // 
            // PosizioneTemp
            // 
            this.PosizioneTemp.HeaderText = "PosizioneTemp";
            this.PosizioneTemp.Name = "PosizioneTemp";
            this.PosizioneTemp.Visible = false;
            // 
            // MapPos
            // 
            this.MapPos.HeaderText = "Map Position";
            this.MapPos.Name = "MapPos";
            // 
            // Messaggio
            // 
            this.Messaggio.HeaderText = "";
            this.Messaggio.Name = "Messaggio";
            this.Messaggio.Width = 200;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tooStripInsert,
            this.toolStripMenuItem1,
            this.ToolStripElimina});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tooStripInsert
            // 
            this.tooStripInsert.Name = "tooStripInsert";
            this.tooStripInsert.Size = new System.Drawing.Size(172, 22);
            this.tooStripInsert.Text = "Inserisci riga vuota";
            this.tooStripInsert.Click += new System.EventHandler(this.tooStripInsert_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripPosizione});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(172, 22);
            this.toolStripMenuItem1.Text = "Spasta A:";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripPosizione
            // 
            this.toolStripPosizione.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.toolStripPosizione.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripPosizione.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.toolStripPosizione.Name = "toolStripPosizione";
            this.toolStripPosizione.Size = new System.Drawing.Size(100, 23);
            this.toolStripPosizione.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripPosizione_KeyPress);
            // 
            // ToolStripElimina
            // 
            this.ToolStripElimina.Name = "ToolStripElimina";
            this.ToolStripElimina.Size = new System.Drawing.Size(172, 22);
            this.ToolStripElimina.Text = "Elimina riga vuota";
            this.ToolStripElimina.Click += new System.EventHandler(this.ToolStripElimina_Click);
            // 
            // btAggiornaAll
            // 
            this.btAggiornaAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btAggiornaAll.Location = new System.Drawing.Point(1024, 433);
            this.btAggiornaAll.Name = "btAggiornaAll";
            this.btAggiornaAll.Size = new System.Drawing.Size(191, 25);
            this.btAggiornaAll.TabIndex = 8;
            this.btAggiornaAll.Text = "Aggiorna Tutti";
            this.btAggiornaAll.UseVisualStyleBackColor = true;
            this.btAggiornaAll.Visible = false;
            this.btAggiornaAll.Click += new System.EventHandler(this.btAggiornaAll_Click);
            // 
            // btOk
            // 
            this.btOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btOk.Location = new System.Drawing.Point(1025, 370);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(191, 25);
            this.btOk.TabIndex = 9;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btExit
            // 
            this.btExit.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btExit.Location = new System.Drawing.Point(1024, 402);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(191, 25);
            this.btExit.TabIndex = 10;
            this.btExit.Text = "Esci";
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // lblOld
            // 
            this.lblOld.AutoSize = true;
            this.lblOld.Location = new System.Drawing.Point(5, 8);
            this.lblOld.Name = "lblOld";
            this.lblOld.Size = new System.Drawing.Size(99, 14);
            this.lblOld.TabIndex = 12;
            this.lblOld.Text = "Configurazione  PC";
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(428, 8);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(191, 14);
            this.lblNew.TabIndex = 13;
            this.lblNew.Text = "Configurazione  Acquisita da  Centrale";
            // 
            // timer2
            // 
            this.timer2.Interval = 60000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(1040, 211);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 25);
            this.btnTest.TabIndex = 57;
            this.btnTest.Text = "_Test";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnViewMap
            // 
            this.btnViewMap.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnViewMap.Location = new System.Drawing.Point(1025, 339);
            this.btnViewMap.Name = "btnViewMap";
            this.btnViewMap.Size = new System.Drawing.Size(191, 25);
            this.btnViewMap.TabIndex = 58;
            this.btnViewMap.Text = "_View Map";
            this.btnViewMap.UseVisualStyleBackColor = true;
            this.btnViewMap.Click += new System.EventHandler(this.btnViewMap_Click);
            // 
            // btnSetLogic
            // 
            this.btnSetLogic.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnSetLogic.Location = new System.Drawing.Point(1025, 308);
            this.btnSetLogic.Name = "btnSetLogic";
            this.btnSetLogic.Size = new System.Drawing.Size(191, 25);
            this.btnSetLogic.TabIndex = 59;
            this.btnSetLogic.Text = "_Set Logic Address";
            this.btnSetLogic.UseVisualStyleBackColor = true;
            this.btnSetLogic.Click += new System.EventHandler(this.btnSetLogic_Click);
            // 
            // btnAcceptSwap
            // 
            this.btnAcceptSwap.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.btnAcceptSwap.Location = new System.Drawing.Point(1025, 277);
            this.btnAcceptSwap.Name = "btnAcceptSwap";
            this.btnAcceptSwap.Size = new System.Drawing.Size(191, 25);
            this.btnAcceptSwap.TabIndex = 60;
            this.btnAcceptSwap.Text = "_Accept Swap";
            this.btnAcceptSwap.UseVisualStyleBackColor = true;
            this.btnAcceptSwap.Visible = false;
            this.btnAcceptSwap.Click += new System.EventHandler(this.btnAcceptSwap_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightSteelBlue;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Logico";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Serial Number";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 150;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Tipo";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Padre";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Stato";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "MapPos";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.Width = 200;
            // 
            // imgLST_Inim_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Inim_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim_H.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim_H.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim_H.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim_H.Images.SetKeyName(13, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(16, "FA100.png");
            this.imgLST_Inim_H.Images.SetKeyName(17, "traslatore_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(18, "NoImg.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "Uguali.png");
            this.imageList2.Images.SetKeyName(1, "AddGreen.png");
            this.imageList2.Images.SetKeyName(2, "AddRed.png");
            this.imageList2.Images.SetKeyName(3, "AddAlertRed.png");
            this.imageList2.Images.SetKeyName(4, "Delete.png");
            this.imageList2.Images.SetKeyName(5, "AlertYellow.png");
            // 
            // FormConfrontoLoop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1220, 501);
            this.Controls.Add(this.btnAcceptSwap);
            this.Controls.Add(this.btnSetLogic);
            this.Controls.Add(this.btnViewMap);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblOld);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.dgLoop);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.dgLoop2);
            this.Controls.Add(this.btAggiornaAll);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormConfrontoLoop";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormConfrontoLoop_FormClosing);
            this.Load += new System.EventHandler(this.FormConfrontoLoop_Load);
            this.ResizeEnd += new System.EventHandler(this.FormConfrontoLoop_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.dgLoop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgLoop2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Programmed devices, row-aligned with dgLoop2 and filled through a DataTable by
        /// RiempiLoop.
        /// </summary>
        private System.Windows.Forms.DataGridView dgLoop;
        /// <summary>
        /// Acquired devices, filled cell by cell by RiempiLoop2NewAGGIORNA and edited in place by
        /// the row actions.
        /// </summary>
        private System.Windows.Forms.DataGridView dgLoop2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Button btAggiornaAll;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tooStripInsert;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripTextBox toolStripPosizione;
        private System.Windows.Forms.ToolStripMenuItem ToolStripElimina;
        private System.Windows.Forms.Label lblOld;
        private System.Windows.Forms.Label lblNew;
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Button btnViewMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewButtonColumn Stato2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Logico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fisico;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Padre;
        private System.Windows.Forms.DataGridViewImageColumn Img;
        private System.Windows.Forms.DataGridViewTextBoxColumn Stato;
        private System.Windows.Forms.DataGridViewTextBoxColumn PosizioneTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn MapPos;
        private System.Windows.Forms.DataGridViewTextBoxColumn Messaggio;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private Button btnSetLogic;
        private Button btnAcceptSwap;
        /// <summary>
        /// Device icons used by both grids.
        /// </summary>
        private ImageList imgLST_Inim_H;
        /// <summary>
        /// Status icons painted in column 0 of dgLoop2.
        /// </summary>
        private ImageList imageList2;
        #endregion
    }
}
