/*
 * Lays out the enrolled devices of one loop as a tree and draws them on a scrollable panel, and
 * lets the user switch a device's LED or output from a context menu. On Load, riempiStrutPaintLoop
 * fills a 241 by 241 grid in CentraliGrigliaLoops from each device's Father link, using -1 for an
 * empty cell. disegnaLoopInim2 then places any devices still left and has creaNodo build one label
 * plus connector pictures per grid cell. The device data is reached through _Ram_Globale, using
 * _A[0], _A[1], _A[3] and _A[4] as indexes into LanCluster, Nodo, LoopModulePrg and LoopPrg. The
 * Figli list and the Disegnato flags are shared by these steps and overwritten as they run, and
 * each menu click opens a fresh connection, calls pollaPoint and closes it.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public class ucLoopMap : UserControl
    {
        /// <summary>
        /// Supplies the host panel panelMainDock, the zoom offset and the string table; the
        /// constructor with arguments must set it before Load runs.
        /// </summary>
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Only positions 0, 1, 3 and 4 are read here, and several places pass them through
        /// Convert.ToByte, which throws for a value above 255.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Address of the device to select in the host ucLoop; StructToForm sets it to the lowest
        /// enrolled address and FormToStruct copies it back as oldRow.
        /// </summary>
        public int curentIndex;
        public AnchiseComm _Comm;
        public Panel pnlMain;
        private PictureBox pbLineT;
        private PictureBox pbLineFiglio;
        private PictureBox pbLineO;
        private PictureBox pbLinePadre;
        private PictureBox pbLineV;
        private Button btPadre;
        private ImageList imageListConnect;
        private Timer timer1;
        private ContextMenuStrip tsmMenu;
        private ToolStripMenuItem tsLED;
        private ToolStripMenuItem tsOUTPUT;
        private ImageList imgLST_Inim_H;
        private ImageList imgLST_Inim_H_Remote;
        private ImageList imageListNoInim;
        /// <summary>
        /// Base scale for cell size; the constructor adds _Main._zoom. With 0.25 and no offset,
        /// creaNodo turns its gap of 30 into Convert.ToInt32(7.5) = 8, plus 20, so each cell is 28
        /// pixels and grid steps are 56 pixels.
        /// </summary>
        public double _zoom = 0.25;
        /// <summary>
        /// Handed to a new AnchiseComm on each LED or output click; pollaPoint then fills
        /// _Comm._myCanale from the node's channel data.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        public delegate void EventHandler(object sender, EventArgs args);
        /// <summary>
        /// Starts with an empty handler, so AprideviceDBC can raise it without a null check;
        /// subscribers receive the clicked device label as sender.
        /// </summary>
        public event ucLoopMap.EventHandler onSelectedPoint = new ucLoopMap.EventHandler((object c, EventArgs e) => { });
        /// <summary>
        /// Griglia is indexed [row, column]. The row is the depth below a root and becomes the
        /// vertical position, and the column becomes the horizontal one. A cell holds a device
        /// address, or -1 when empty.
        /// </summary>
        public struct GrigliaLoop
        {
            public int[,] Griglia;
        }
        public struct centrali
        {
            /// <summary>
            /// One grid per loop, sixteen slots, created by riempiStrutPaintLoop for the given
            /// node.
            /// </summary>
            public ucLoopMap.GrigliaLoop[] GrigliaLoops;
        }
        
        /// <summary>
        /// Last requested output state per device address 0 to 240, toggled by pollaPoint and shown
        /// through btnOutSet when the menu opens.
        /// </summary>
        public bool[] Output = new bool[241];
        /// <summary>
        /// Same as Output, for the LED, shown through btnLedSet.
        /// </summary>
        public bool[] Led = new bool[241];
        /// <summary>
        /// Indexed by the node number _A[1]; an entry's GrigliaLoops stays null until
        /// riempiStrutPaintLoop creates it.
        /// </summary>
        public centrali[] CentraliGrigliaLoops = new centrali[49];
        public int IndiceColonna = 0;
        /// <summary>
        /// Next free column per node and loop; each new root or branch takes the current value and
        /// then increments it.
        /// </summary>
        public int[,] IndColonna = new int[49, 16];
        /// <summary>
        /// When not -1, disegnaLoopInim2 hangs the devices that riempiStrutPaintLoop could not
        /// place under this address and outlines it in red.
        /// </summary>
        public int SelectFather = -1;
        /// <summary>
        /// Scratch list written by trovaFigli, which clears it on each call, so a caller must read
        /// it before anything else calls trovaFigli, creaNodo included.
        /// </summary>
        public List<int> Figli = new List<int>();
        /// <summary>
        /// Address of the zone cell last selected through SelectPadreZone, or -1 before any
        /// selection.
        /// </summary>
        public int SelectNodoZone = -1;
        private IContainer components = null;

        /// <summary>
        /// Leaves _Main, _Ram_Globale and _A unset; the Load handler reads them, so only the
        /// constructor with arguments yields a map that can be drawn.
        /// </summary>
        public ucLoopMap()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main and Ram_Globale are passed by reference but only stored. The menu captions are
        /// looked up here so they show before the first Opening event sets them again.
        /// </summary>
        public ucLoopMap(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            // Example: a host zoom of 0.25 gives 0.5, so a gap of 30 becomes 15, plus 20, which is
            // 35 pixels per cell.
            _zoom += _Main._zoom;
            tsLED.Text = StringheFunct.CercaStringa(239, _Main._DatiGlobali.StringheGlobali, 104, true);
            tsOUTPUT.Text = StringheFunct.CercaStringa(239, _Main._DatiGlobali.StringheGlobali, 103, true);
            ImpostaGrafica();
        }

        private void ImpostaGrafica()
        {
            // Refresh repaints at once; Invalidate then queues one more paint.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Runs before the base call so the selected address reaches the host ucLoop while the host
        /// panel can still be searched.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            FormToStruct();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Copies curentIndex to oldRow of the host ucLoop, but only when panelMainDock is tagged
        /// "ucLoop" and that control is not in table view. Controls.Find(...)[0] throws if the tag
        /// is set but no control named "ucLoop" exists.
        /// </summary>
        public void FormToStruct()
        {
            if (curentIndex >= 0)
            {
                if (_Main.panelMainDock.Tag != null)
                {
                    if (_Main.panelMainDock.Tag.ToString() == "ucLoop")
                    {
                        ucLoop uc = (ucLoop)_Main.panelMainDock.Controls.Find("ucLoop", true)[0];
                        if (!uc.isInTableViewMode)
                        {
                            uc.oldRow = curentIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drawing waits for Load because it adds controls to pnlMain and reads the data stored by
        /// the constructor.
        /// </summary>
        private void ucLoopMap_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        /// <summary>
        /// Builds the grid, draws it, then selects the lowest enrolled address in the host ucLoop.
        /// The search stops at the first enrolled device whether or not a host was found, so
        /// curentIndex keeps its value when no ucLoop host is shown.
        /// </summary>
        public void StructToForm()
        {
            // The two calls take their arguments in opposite order: riempiStrutPaintLoop gets the
            // loop first and disegnaLoopInim2 the node first. Both receive loop _A[4] and node
            // _A[1].
            riempiStrutPaintLoop(Convert.ToByte(_A[4]), Convert.ToByte(_A[1]));
            disegnaLoopInim2(Convert.ToByte(_A[1]), Convert.ToByte(_A[4]));
            for (int i = 0; i < 241; i++)
            {
                // Enrolled != 0 marks a device as present on the loop; the whole file uses this
                // test.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (_Main.panelMainDock.Tag != null)
                    {
                        if (_Main.panelMainDock.Tag.ToString() == "ucLoop")
                        {
                            ucLoop uc = (ucLoop)_Main.panelMainDock.Controls.Find("ucLoop", true)[0];
                            if (!uc.isInTableViewMode)
                            {
                                uc.StructToUnDevice(i);
                                curentIndex = i;
                                uc.oldRow = curentIndex;
                            }
                        }
                    }
                    // Only the first enrolled address is considered.
                    break;
                }
            }
        }

        /// <summary>
        /// Cell names are an eight-character prefix plus the device address. For example,
        /// "btDeZone17" gives 17, so the prefix length must stay 8.
        /// </summary>
        private void SelectPadreZone(object sender, EventArgs e)
        {
            Label btn = (Label)sender;
            int index = Convert.ToInt32(btn.Name.Substring(8, btn.Name.Length - 8));
            // A second click on the selected cell turns it white but keeps SelectNodoZone, so the
            // next click on another cell goes through the reset loop.
            if (SelectNodoZone == index)
            {
                btn.BackColor = Color.White;
                return;
            }
            // While nothing is selected, a click colours the button and records it, so the next
            // click on another device goes through the full reset below.
            if (SelectNodoZone == -1)
            {
                SelectNodoZone = index;
                btn.BackColor = Color.DodgerBlue;
                return;
            }
            // Clears the background of each visible Button on pnlMain before the new cell is
            // marked.
            for (int i = 0; i < this.pnlMain.Controls.Count; i++)
            {
                if (this.pnlMain.Controls[i].Visible && this.pnlMain.Controls[i] is Button)
                {
                    Button btA = (Button)this.pnlMain.Controls[i];
                    btA.BackColor = Color.White;
                }
            }
            SelectNodoZone = index;
            btn.BackColor = Color.DodgerBlue;
        }

        private void AprideviceMDBC(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Hover and leave only swap the pointer between hand and default; nothing is selected.
        /// </summary>
        private void DeviceHover(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Hand;
        }

        private void DeviceLeave(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Resets only labels that still show the selection colour; labels with any other colour
        /// keep it.
        /// </summary>
        public void ClearLabelBack()
        {
            foreach (Control c in pnlMain.Controls)
                if (c is Label)
                    if (c.BackColor == AnchiseGraphics.praesidia_color_secondary)
                        c.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Wired to both Click and DoubleClick of device labels, so a double click selects the
        /// label and raises onSelectedPoint twice. The label's Tag holds its three-digit address.
        /// Exceptions from the cast or from subscribers are swallowed.
        /// </summary>
        private void AprideviceDBC(object sender, EventArgs e)
        {
            try
            {
                Label lbl = (Label)sender;
                ClearLabelBack();
                lbl.BackColor = AnchiseGraphics.praesidia_color_secondary;
                onSelectedPoint(lbl, new EventArgs());
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns true only when Padre is not 255 and that address is enrolled on the given loop;
        /// 255 marks a device with no father. Any exception, such as an address past the device
        /// array, gives false.
        /// </summary>
        public bool trovaPadre(int Padre, byte Loop, byte centrale)
        {
            bool result;
            try
            {
                if (Padre != 255)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[Padre].CommonLinePrg.Flags.Enrolled != 0)
                    {
                        result = true;
                        return result;
                    }
                    result = false;
                    return result;
                }
                result = false;
                return result;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Fills the grid for one loop. Every cell is set to -1 and every Disegnato flag cleared.
        /// Enrolled devices are then counted; a father that is 255 or not enrolled is stored as
        /// 255, and those devices become roots. Each root is placed with its chain of first
        /// children down one column, and repeated scans then place each device whose father is
        /// already drawn in a new column. Example: 5 is a root with children 7 and 9; 5 goes to
        /// (0,0), 7 to (1,0), and the scan puts 9 at (1,1).
        /// </summary>
        private void riempiStrutPaintLoop(byte LoopNum, byte _NumCentrale)
        {
            List<int> index = new List<int>();
            int numNodi = 0;
            this.CentraliGrigliaLoops[_NumCentrale].GrigliaLoops = new ucLoopMap.GrigliaLoop[16];
            // Only this loop's grid is allocated, and the statement before it replaces the node's
            // whole array, so the grids of the node's other loops are dropped.
            this.CentraliGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia = new int[241, 241];
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].Disegnato = false;
                    // Cells are written as [j, i] with the inner index first, which still covers
                    // the whole square.
                    this.CentraliGrigliaLoops[_NumCentrale].GrigliaLoops[LoopNum].Griglia[j, i] = -1;
                }
            }
            for (int i = 0; i < 241; i++)
            {
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (!this.trovaPadre(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[i].Father, LoopNum, _NumCentrale))
                    {
                        // Writes into the shared RAM data, not only into the drawing.
                        this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[i].Father = 255;
                    }
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[i].Father == 255)
                    {
                        index.Add(i);
                    }
                    numNodi++;
                }
            }
            int indiceDevice = 0;
            int giri = 0;
            this.IndColonna[_NumCentrale, LoopNum] = 0;
            // numNodi counts enrolled devices not yet placed; insertRicorsivoDecr lowers it.
            while (numNodi != 0)
            {
                // Stops after the scan has wrapped past address 240 four times. This ends the loop
                // when some devices can never be placed, for example two devices that name each
                // other as father; disegnaLoopInim2 then places those leftovers.
                if (giri > 3)
                {
                    return;
                }
                if (index.Count > 0)
                {
                    for (int j = 0; j < index.Count; j++)
                    {
                        if (index[j] != -1)
                        {
                            // Each root starts a column; IndColonna moves on only after the root's
                            // whole first-child chain is placed in that column.
                            this.insertRicorsivoDecr((byte)index[j], LoopNum, _NumCentrale, 0, 0, ref numNodi);
                            index[j] = -1;
                            this.IndColonna[_NumCentrale, LoopNum]++;
                        }
                    }
                    // Roots are handled in a single pass; later iterations only scan.
                    index.Clear();
                }
                else
                {
                    // Picks a device not yet drawn whose father is drawn, such as a second child;
                    // it goes one row under its father in the next free column.
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[indiceDevice].CommonLinePrg.Flags.Enrolled != 0)
                    {
                        if (!this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[indiceDevice].Disegnato && this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[indiceDevice].Father].Disegnato)
                        {
                            this.insertRicorsivoDecr((byte)indiceDevice, LoopNum, _NumCentrale, 0, 0, ref numNodi);
                            this.IndColonna[_NumCentrale, LoopNum]++;
                        }
                    }
                }
                // The scan index advances on every iteration, including the one that handled the
                // roots.
                indiceDevice++;
                if (indiceDevice >= 241)
                {
                    indiceDevice = 0;
                    giri++;
                }
            }
        }

        /// <summary>
        /// Places one device, then follows only its first child, recursing down the same column;
        /// later children wait for the scan in riempiStrutPaintLoop. The row is one below the
        /// father's cell, or 0 when the father is not in the grid, and insertGriglia moves further
        /// down if that cell is taken. The result is 0 on every path and errors are swallowed.
        /// </summary>
        public int insertRicorsivoDecr(byte nodo, byte LoopNum, byte nCent, int riga, int colonna, ref int numnodi)
        {
            try
            {
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (!this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].Disegnato)
                    {
                        int[] coordinate = new int[2];
                        // A search for 255 never matches, because cells hold only -1 or addresses
                        // up to 240, so a root gets (-1, -1).
                        this.trovaInGriglia2(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].Father, ref coordinate, LoopNum, nCent);
                        if (coordinate[0] == -1 && coordinate[1] == -1)
                        {
                            this.insertGriglia(nodo, 0, this.IndColonna[nCent, LoopNum], LoopNum, nCent);
                            this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].Disegnato = true;
                            // Lowered once per placed device so the outer loop can tell when every
                            // device is in the grid.
                            numnodi--;
                        }
                        else
                        {
                            this.insertGriglia(nodo, coordinate[0] + 1, this.IndColonna[nCent, LoopNum], LoopNum, nCent);
                            this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].Disegnato = true;
                            numnodi--;
                        }
                        this.trovaFigli(nodo, LoopNum, nCent);
                        // If the first child is already drawn, the method ends without looking at
                        // further children.
                        if (this.Figli.Count > 0)
                        {
                            if (!this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[this.Figli[0]].Disegnato)
                            {
                                return this.insertRicorsivoDecr((byte)this.Figli[0], LoopNum, nCent, 0, 0, ref numnodi);
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Scans down the given column from riga to the first cell holding -1 and writes the
        /// address there. If every cell from riga to row 240 is taken, the array access throws and
        /// the caller's handler catches it.
        /// </summary>
        private void insertGriglia(int nodo, int riga, int colonna, byte nLoop, byte nCent)
        {
            bool inserito = false;
            int rigaCorrente = riga;
            while (!inserito)
            {
                if (this.CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[rigaCorrente, colonna] == -1)
                {
                    this.CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[rigaCorrente, colonna] = nodo;
                    inserito = true;
                }
                else
                {
                    rigaCorrente++;
                }
            }
        }

        /// <summary>
        /// Places enrolled devices that are still undrawn, then rebuilds pnlMain from the grid. A
        /// loop with exactly one enrolled device is drawn straight at grid cell (0,0) without
        /// scanning the grid. Any error ends the method silently and leaves the controls added so
        /// far.
        /// </summary>
        public void disegnaLoopInim2(byte nCent, byte LoopNum)
        {
            try
            {
                byte nodo = 0;
                // A byte is enough because at most 241 addresses are counted.
                byte numEnrolled = 0;
                for (byte indice = 0; indice < 241; indice += 1)
                {
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[indice].CommonLinePrg.Flags.Enrolled != 0)
                    {
                        numEnrolled += 1;
                        nodo = indice;
                    }
                }
                if (numEnrolled == 1)
                {
                    // The address goes into the first free cell of column 0.
                    this.insertGriglia(nodo, 0, 0, LoopNum, nCent);
                    byte fatherIndex = 255;
                    // Follows a chain from the roots: each enrolled device whose father matches
                    // fatherIndex becomes the next fatherIndex, until one has no children.
                    // Whatever the last trovaFigli call left in Figli decides whether a connector
                    // is drawn.
                    for (int i = 0; i < 241; i++)
                    {
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                        {
                            if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[i].Father == fatherIndex)
                            {
                                this.trovaFigli(i, LoopNum, nCent);
                                if (this.Figli.Count == 0)
                                {
                                    break;
                                }
                                fatherIndex = (byte)i;
                            }
                        }
                    }
                    this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].Father = 255;
                    this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].Disegnato = true;
                    // Stores 50,50 in the device record; creaNodo below places the device at grid
                    // cell (0,0) with the root offsets 160 and 50 instead.
                    this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].X = 50;
                    this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].Y = 50;
                    bool disegnaConnettore;
                    if (this.Figli.Count > 0)
                    {
                        disegnaConnettore = true;
                    }
                    else
                    {
                        disegnaConnettore = false;
                    }
                    this.creaNodo(nodo, 30, 0, 0, true, 160, 50, disegnaConnettore, ref this.pnlMain, LoopNum, nCent);
                    return;
                }
                // Only devices that riempiStrutPaintLoop left undrawn get past this check, such as
                // members of a father cycle.
                for (int j = 0; j < 241; j++)
                {
                    if (!this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].Disegnato)
                    {
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].CommonLinePrg.Flags.Enrolled != 0)
                        {
                            int[] coordinate = new int[2];
                            // With a selected father, the device goes into the row of that
                            // father's last child, in column IndColonna, which first moves past
                            // that child's column when needed. If the father has no children yet,
                            // the device goes one row under the father, in the father's column.
                            // Its Father is then set to the selected address.
                            if (this.SelectFather != -1)
                            {
                                this.trovaInGriglia2(this.SelectFather, ref coordinate, LoopNum, nCent);
                                this.trovaFigli(this.SelectFather, LoopNum, nCent);
                                if (this.Figli.Count > 0)
                                {
                                    this.trovaInGriglia2(this.Figli[this.Figli.Count - 1], ref coordinate, LoopNum, nCent);
                                    if (coordinate[1] >= this.IndColonna[nCent, LoopNum])
                                    {
                                        this.IndColonna[nCent, LoopNum] = coordinate[1] + 1;
                                    }
                                    if (coordinate[0] != -1)
                                    {
                                        this.insertGriglia(j, coordinate[0], this.IndColonna[nCent, LoopNum], LoopNum, nCent);
                                    }
                                    else
                                    {
                                        this.insertGriglia(j, 0, this.IndColonna[nCent, LoopNum], LoopNum, nCent);
                                    }
                                }
                                else
                                {
                                    this.insertGriglia(j, coordinate[0] + 1, coordinate[1], LoopNum, nCent);
                                }
                                // Changes the shared RAM data, so the device keeps this father on
                                // the next build.
                                this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].Father = (byte)this.SelectFather;
                            }
                            else
                            {
                                // Without a selected father, the device is appended to column 0.
                                // Example: rows 0 to 2 of column 0 are filled, so ultimaRiga is 2,
                                // the device at (2,0) becomes the father and the new device goes
                                // to row 3.
                                int ultimaRiga = 0;
                                for (int k = 0; k < 241; k++)
                                {
                                    if (this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[k, 0] == -1)
                                    {
                                        ultimaRiga = k - 1;
                                        break;
                                    }
                                }
                                // An empty column 0 gives -1 here. Cell (0,0) then holds -1, the
                                // search below for -1 returns (0,0), and the device lands at row
                                // 1.
                                if (ultimaRiga == -1) ultimaRiga = 0;
                                this.trovaInGriglia2(this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[ultimaRiga, 0], ref coordinate, LoopNum, nCent);
                                byte padreByte = 0;
                                // The round trip through text rejects -1, so an empty cell gives
                                // Father 255.
                                if (byte.TryParse(this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[ultimaRiga, 0].ToString(), out padreByte))
                                {
                                    this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].Father = (byte)this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[ultimaRiga, 0];
                                }
                                else this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].Father = 255;
                                // Placed one row below the adopted father, in column 0.
                                this.insertGriglia(j, coordinate[0] + 1, 0, LoopNum, nCent);
                            }
                            this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].Disegnato = true;
                        }
                    }
                }
                // Existing controls, the hidden templates included, are removed before every
                // occupied cell is drawn again; creaNodo still reads the templates through their
                // fields.
                this.pnlMain.Controls.Clear();
                for (int k = 0; k < 241; k++)
                {
                    for (int j = 0; j < 241; j++)
                    {
                        if (this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[k, j] != -1)
                        {
                            int nodo2 = this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[k, j];
                            if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo2].CommonLinePrg.Flags.Enrolled != 0)
                            {
                                this.trovaFigli(this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[k, j], LoopNum, nCent);
                                bool disegnaConnettore2;
                                if (this.Figli.Count > 0)
                                {
                                    disegnaConnettore2 = true;
                                }
                                else
                                {
                                    disegnaConnettore2 = false;
                                }
                                // Row k sets the vertical position and column j the horizontal
                                // one; 160 and 50 are the left and top offsets of cell (0,0).
                                this.creaNodo(nodo2, 30, k, j, true, 160, 50, disegnaConnettore2, ref this.pnlMain, LoopNum, nCent);
                            }
                        }
                    }
                }
                // Outlines the Button whose name ends in SelectFather, reading the address after
                // the same eight-character prefix that creaNodo gives.
                for (int l = 0; l < this.pnlMain.Controls.Count; l++)
                {
                    if (this.pnlMain.Controls[l].Visible && this.pnlMain.Controls[l] is Button)
                    {
                        Button bt = (Button)this.pnlMain.Controls[l];
                        int index = Convert.ToInt32(bt.Name.Substring(8, bt.Name.Length - 8));
                        if (this.SelectFather == index)
                        {
                            bt.FlatAppearance.BorderSize = 1;
                            bt.FlatAppearance.BorderColor = Color.Red;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Redraws a loop on another panel. Disposing Controls[0] repeatedly works because a
        /// disposed control leaves its parent's collection, so each pass removes the current first
        /// control. A cell is drawn when any of the devices at addresses i, j or the cell's own
        /// value is enrolled.
        /// </summary>
        public void creaLoopZone(ref Panel pannello, byte LoopNum, byte nCent)
        {
            int count = pannello.Controls.Count;
            int size = 30;
            for (int i = 0; i < count; i++)
            {
                pannello.Controls[0].Dispose();
            }
            GC.Collect();
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, j] != -1)
                    {
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[j].CommonLinePrg.Flags.Enrolled != 0 || this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[i].CommonLinePrg.Flags.Enrolled != 0 || this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, j]].CommonLinePrg.Flags.Enrolled != 0)
                        {
                            this.trovaFigli(this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, j], LoopNum, nCent);
                            bool disegnaConnettore;
                            if (this.Figli.Count > 0)
                            {
                                disegnaConnettore = true;
                            }
                            else
                            {
                                disegnaConnettore = false;
                            }
                            // On a panel named "panelZoneLoop", creaNodo wires the cells to
                            // SelectPadreZone and names them with the btDeZone prefix.
                            this.creaNodo(this.CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, j], size, i, j, true, 160, 50, disegnaConnettore, ref pannello, LoopNum, nCent);
                            GC.Collect();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects the enrolled devices whose Father equals Padre, in ascending address order;
        /// Padre 255 returns the roots. The list is cleared first, so earlier results are lost.
        /// </summary>
        public void trovaFigli(int Padre, byte Loop, byte centrale)
        {
            this.Figli.Clear();
            for (int i = 0; i < 241; i++)
            {
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[i].Father == Padre)
                    {
                        this.Figli.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the grid row by row and returns the first cell equal to nodo, or (-1, -1) when
        /// none matches, reading up to 58,081 cells per call. A search for -1 therefore returns the
        /// first empty cell.
        /// </summary>
        public void trovaInGriglia2(int nodo, ref int[] cordinate, byte nLoop, byte nCent)
        {
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int i = 0; i < 241; i++)
            {
                for (int j = 0; j < 241; j++)
                {
                    if (this.CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, j] == nodo)
                    {
                        cordinate[0] = i;
                        cordinate[1] = j;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the same object when font is null or already has the requested size. Otherwise
        /// it returns a new Font with the other attributes copied, and the old font stays with the
        /// caller.
        /// </summary>
        public static Font ChangeFontSize(Font font, float fontSize)
        {
            if (font != null)
            {
                float emSize = font.Size;
                if (emSize != fontSize)
                {
                    font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                }
            }
            return font;
        }

        /// <summary>
        /// Builds the controls for one device: a Label showing its icon at the grid position, an
        /// info label to its left, and connector pictures to its children. startX is the grid row
        /// and startY the column. The device's children are looked up again here, so the caller's
        /// Figli is replaced.
        /// </summary>
        public void creaNodo(int nodo, int gapObj, int startX, int startY, bool Online, int xRadice, int yRadice, bool disegnaConnettore, ref Panel pannello, byte LoopNum, byte nCent)
        {
            // Progress marker reported in the error box to show which stage failed.
            int x = 0;
            try
            {                
                // Cell size is gapObj times _zoom, rounded, plus 20; grid steps are twice this
                // size.
                gapObj = Convert.ToInt32(gapObj* _zoom);
                gapObj = gapObj + 20;
                // The device is drawn as a Label. Its Tag gets the address as three digits, which
                // tsmMenu_Opening reads back when the context menu opens.
                Label btDevice = new Label();
                PictureBox picV = new PictureBox();
                btDevice.ContextMenuStrip = tsmMenu;
                Label lblInfoToolTip = new Label();
                lblInfoToolTip.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                lblInfoToolTip.AutoSize = false;
                // AutoSize stays off while the text is built, so the fixed 130 by 50 size applies
                // until it is switched on afterwards.
                lblInfoToolTip.Font = ChangeFontSize(lblInfoToolTip.Font, 6.0F);
                lblInfoToolTip.Width = 130;
                lblInfoToolTip.Height = 50;
                lblInfoToolTip.TextAlign = ContentAlignment.TopRight;
                ToolTip handAdItem = new ToolTip();
                ToolTip devToCr = new ToolTip();
                handAdItem.AutoPopDelay = 5000;
                handAdItem.InitialDelay = 1000;
                handAdItem.ReshowDelay = 500;
                handAdItem.ShowAlways = true;
                // Both variables now refer to one ToolTip object, so the two tooltips below are
                // set on it.
                devToCr = handAdItem;
                x = 20;
                btDevice.Tag = nodo.ToString("000");
                lblInfoToolTip.Text += nodo.ToString("000");
                lblInfoToolTip.Text += Environment.NewLine;
                lblInfoToolTip.Text += AnchiseFunction.ConvertAny2Any(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].SerialNumber.ToString(), 10, 16);
                lblInfoToolTip.Text += Environment.NewLine;
                // Labels longer than ten characters are split after the tenth. Example:
                // "ABCDEFGHIJKLMN" becomes "ABCDEFGHIJ" and "KLMN" on two lines.
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Label.Length > 10)
                {
                    lblInfoToolTip.Text += this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Label.Substring(0, 10);
                    lblInfoToolTip.Text += Environment.NewLine;
                    lblInfoToolTip.Text += this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Label.Substring(10, this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Label.Length - 10);
                }
                else
                    lblInfoToolTip.Text += this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Label;
                lblInfoToolTip.AutoSize = true;
                // The tooltip shows the info text followed by the full label once more.
                handAdItem.SetToolTip(btDevice, lblInfoToolTip.Text + Environment.NewLine + this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Label);

                devToCr.SetToolTip(lblInfoToolTip, lblInfoToolTip.Text);
                // Example with a 28-pixel cell: row 2, column 1 gives Top 2*56+50 = 162 and Left
                // 1*56+160 = 216.
                btDevice.Top = startX * (gapObj * 2) + yRadice;
                btDevice.Left = startY * (gapObj * 2) + xRadice;
                
                // Loop type 4 starts from index device Type minus 1, and the checks below override
                // it in order, so the last match wins. A multi module gives 14, bit 0 of MoreInfo
                // with Type 1 gives 15, and bit 5 with Type 12 gives 16. When IsNewMoreInfo holds
                // for the panel's FirmaRom and MODELLO, bit 5 maps Types 1 to 7 onto 17 to 23.
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Type == 4)
                {
                    btDevice.ImageIndex = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Type - 1;
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Flags.IsMultiModule == 1)
                        btDevice.ImageIndex = 14;
                    // These checks read loop _A[4] instead of LoopNum; the two agree when LoopNum
                    // is _A[4], as in the calls from StructToForm.
                    if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Flags.MoreInfo, 0) &&
                        this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Type == 1)
                    {
                        btDevice.ImageIndex = 15; //"FA100.png"
                    }
                    if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Flags.MoreInfo, 5) &&
                        this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Type == 12)
                    {
                        btDevice.ImageIndex = 16; //"traslatore_viaradio.png"
                    }
                    if (AnchiseFunction.IsNewMoreInfo(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Flags.MoreInfo, 5))
                        {
                            switch (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Type)
                            {
                                case 1:
                                    btDevice.ImageIndex = 17; //"0_device_sens_fumo_viaradio.png"
                                    break;
                                case 2:
                                    btDevice.ImageIndex = 18; //"1_device_sens_temp_viaradio.png"
                                    break;
                                case 3:
                                    btDevice.ImageIndex = 19; //"2_device_sens_fumo_temp_viaradio.png"
                                    break;
                                case 4:
                                    btDevice.ImageIndex = 20; // "3_device_callpoint_viaradio.png"
                                    break;
                                case 5:
                                    btDevice.ImageIndex = 21; //"4_device_modulo_IN_viaradio.png"
                                    break;
                                case 6:
                                    btDevice.ImageIndex = 22; // "5_device_modulo_OUT_viaradio.png"
                                    break;
                                case 7:
                                    btDevice.ImageIndex = 23; //"25_device_sirena_viaradio.png"
                                    break;
                            }
                        }
                    }


                    // The image list is chosen after the index. Types below 4 with bit 4 of
                    // MoreInfo set use the remote list, which holds 17 images.
                    btDevice.ImageList = imgLST_Inim_H;
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Type < 4)
                    {
                        if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo].CommonLinePrg.Flags.MoreInfo, 4))
                        {
                            btDevice.ImageList = imgLST_Inim_H_Remote;
                        }
                    }
                }
                else
                {
                    // Other loop types take their index from DeterminaClasse minus 1 in
                    // imageListNoInim; any failure there falls back to image 0.
                    try
                    {
                        btDevice.ImageList = imageListNoInim;
                        btDevice.ImageIndex = AnchiseGeneral.DeterminaClasse(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Device[nodo], this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[LoopNum].Type) - 1;
                    }
                    catch (Exception)
                    {
                        btDevice.ImageList = imageListNoInim;
                        btDevice.ImageIndex = 0;
                    }
                }
                x = 30;
                btDevice.Width = gapObj;
                btDevice.Height = gapObj;

                // picV is the vertical connector, one cell tall, directly under the device.
                picV.Height = gapObj;
                picV.Width = gapObj;
                picV.Top = btDevice.Top + gapObj;
                picV.Left = btDevice.Left;

                picV.Name = "imgNodoV" + nodo.ToString();
                picV.Tag = "Tipo=V";

                // Copies the flat style from the hidden btPadre template.
                btDevice.FlatStyle = this.btPadre.FlatStyle;

                // The panel name decides the wiring: cells on zone panels toggle a zone selection,
                // and cells on other panels select the device and raise onSelectedPoint.
                if (pannello.Name == "panelZoneLoop")
                {
                    btDevice.Click += new System.EventHandler(this.SelectPadreZone);
                }
                else
                {
                    btDevice.Click += new System.EventHandler(this.AprideviceDBC);
                    btDevice.MouseDoubleClick += new MouseEventHandler(this.AprideviceMDBC);
                    btDevice.DoubleClick += new System.EventHandler(this.AprideviceDBC);
                    btDevice.MouseHover += new System.EventHandler(DeviceHover);
                    btDevice.MouseLeave += new System.EventHandler(DeviceLeave);
                }

                x = 1;
                // picV ends up showing the template image itself, because the transparent copy
                // made here is replaced by that image below.
                Bitmap bitmapV = new Bitmap(this.pbLineV.Image);
                bitmapV.MakeTransparent(Color.FromArgb(255, 255, 255));
                picV.Image = bitmapV;
                picV.BringToFront();
                picV.Refresh();
                picV.BringToFront();
                picV.Image = this.pbLineV.Image;
                picV.SizeMode = this.pbLineV.SizeMode;
                x = 4;
                pannello.Controls.Add(btDevice);
                lblInfoToolTip.Top = btDevice.Top;
                // The info label sits one cell width to the left of the device.
                lblInfoToolTip.Left = btDevice.Left - btDevice.Width;

                pannello.Controls.Add(lblInfoToolTip);

                x = 7;
                this.trovaFigli(nodo, LoopNum, nCent);
                // The vertical connector is added only for a device with children; the
                // disegnaConnettore argument matters only in the branch without children.
                if (this.Figli.Count > 0)
                {
                    picV.BringToFront();
                    pannello.Controls.Add(picV);
                    // With two or more children, a joint picture two cells tall goes to the right
                    // of the device, and a horizontal run starts from there with one step per
                    // later child. posX starts two cells to the right of the device and moves
                    // right as pieces are added.
                    if (this.Figli.Count > 1)
                    {
                        PictureBox picGiunto = new PictureBox();
                        picGiunto.Name = "btImageSN" + nodo.ToString();
                        picGiunto.Height = gapObj * 2;
                        picGiunto.Width = gapObj;
                        Bitmap bitmapa = new Bitmap(this.pbLinePadre.Image);
                        bitmapV.MakeTransparent(Color.FromArgb(255, 255, 255));
                        picGiunto.Image = bitmapa;
                        picGiunto.SendToBack();
                        picGiunto.Image = this.pbLinePadre.Image;
                        picGiunto.SizeMode = this.pbLinePadre.SizeMode;
                        picGiunto.Top = btDevice.Top;
                        picGiunto.Left = btDevice.Left + gapObj;
                        pannello.Controls.Add(picGiunto);
                        x = 2;
                        int padre = this.Figli[0];
                        int figlio = 0;
                        int posX = picGiunto.Left + gapObj;
                        for (int i = 1; i < this.Figli.Count; i++)
                        {
                            int[] coordPadre = new int[2];
                            int[] coordFiglio = new int[2];
                            figlio = this.Figli[i];
                            this.trovaInGriglia2(padre, ref coordPadre, LoopNum, nCent);
                            this.trovaInGriglia2(figlio, ref coordFiglio, LoopNum, nCent);
                            // Column gap between this child and the previous one.
                            int distanza = coordFiglio[1] - coordPadre[1];
                            // For adjacent columns, a last child gets an end piece, and a middle
                            // child gets a T piece. Either way a straight piece goes before it,
                            // unless it is the second child.
                            if (distanza == 1)
                            {
                                if (i == this.Figli.Count - 1)
                                {
                                    if (i != 1)
                                    {
                                        PictureBox picGiunt = new PictureBox();
                                        picGiunt.Name = "btGiunto" + nodo.ToString();
                                        picGiunt.Height = gapObj;
                                        picGiunt.Width = gapObj;
                                        Bitmap bitmapo = new Bitmap(this.pbLineO.Image);
                                        bitmapo.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        picGiunt.Image = bitmapo;
                                        picGiunt.SendToBack();
                                        picGiunt.SizeMode = this.pbLinePadre.SizeMode;
                                        picGiunt.Top = btDevice.Top + gapObj;
                                        picGiunt.Left = posX;
                                        posX += gapObj;
                                        pannello.Controls.Add(picGiunt);

                                        PictureBox picUltimo = new PictureBox();
                                        picUltimo.Name = "btUltimoF" + nodo.ToString();
                                        picV.Tag = "Tipo=V";
                                        picUltimo.Height = gapObj;
                                        picUltimo.Width = gapObj;
                                        Bitmap bitmapF = new Bitmap(this.pbLineFiglio.Image);
                                        bitmapF.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        picUltimo.Image = bitmapF;
                                        picUltimo.SendToBack();
                                        picUltimo.SizeMode = this.pbLinePadre.SizeMode;
                                        picUltimo.Top = btDevice.Top + gapObj;
                                        picUltimo.Left = posX;
                                        posX += gapObj;
                                        pannello.Controls.Add(picUltimo);
                                    }
                                    else
                                    {
                                        PictureBox picUltimo = new PictureBox();
                                        picUltimo.Name = "btUltimoF" + nodo.ToString();
                                        picUltimo.Height = gapObj;
                                        picUltimo.Width = gapObj;
                                        Bitmap bitmapo = new Bitmap(this.pbLineFiglio.Image);
                                        bitmapo.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        picUltimo.Image = bitmapo;
                                        picUltimo.SendToBack();
                                        picUltimo.SizeMode = this.pbLinePadre.SizeMode;
                                        picUltimo.Top = btDevice.Top + gapObj;
                                        // Equal to posX here, since for the second child i + 1 is
                                        // 2.
                                        picUltimo.Left = btDevice.Left + (i + 1) * gapObj;
                                        pannello.Controls.Add(picUltimo);
                                    }
                                }
                                else
                                {
                                    if (i == 1)
                                    {
                                        PictureBox picUltimo = new PictureBox();
                                        picUltimo.Name = "btUltimoF" + nodo.ToString();
                                        picUltimo.Height = gapObj;
                                        picUltimo.Width = gapObj;
                                        Bitmap bitmapo = new Bitmap(this.pbLineT.Image);
                                        bitmapo.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        picUltimo.Image = bitmapo;
                                        picUltimo.SendToBack();
                                        picUltimo.SizeMode = this.pbLinePadre.SizeMode;
                                        picUltimo.Top = btDevice.Top + gapObj;
                                        picUltimo.Left = posX;
                                        posX += gapObj;
                                        pannello.Controls.Add(picUltimo);

                                    }
                                    else
                                    {
                                        PictureBox picGiunt = new PictureBox();
                                        picGiunt.Name = "btGiunto" + nodo.ToString();
                                        picGiunt.Height = gapObj;
                                        picGiunt.Width = gapObj;
                                        Bitmap bitmapo = new Bitmap(this.pbLineO.Image);
                                        bitmapo.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        picGiunt.Image = bitmapo;
                                        picGiunt.SendToBack();
                                        picGiunt.SizeMode = this.pbLinePadre.SizeMode;
                                        picGiunt.Top = btDevice.Top + gapObj;
                                        picGiunt.Left = posX;
                                        posX += gapObj;
                                        pannello.Controls.Add(picGiunt);

                                        PictureBox picUltimo = new PictureBox();
                                        picUltimo.Name = "btUltimoF" + nodo.ToString();
                                        picUltimo.Height = gapObj;
                                        picUltimo.Width = gapObj;
                                        Bitmap bitmapV2 = new Bitmap(this.pbLineT.Image);
                                        bitmapV2.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        picUltimo.Image = bitmapV2;
                                        picUltimo.SendToBack();
                                        picUltimo.SizeMode = this.pbLinePadre.SizeMode;
                                        picUltimo.Top = btDevice.Top + gapObj;
                                        picUltimo.Left = posX;
                                        posX += gapObj;
                                        pannello.Controls.Add(picUltimo);
                                    }
                                }
                            }
                            else
                            {
                                if (i == this.Figli.Count - 1)
                                {

                                    PictureBox picGiunt = new PictureBox();
                                    picGiunt.Name = "btGiunto" + nodo.ToString();
                                    picGiunt.Height = gapObj;
                                    // The straight piece spans gap × (2 × distanza − 2). Example:
                                    // distanza 3 and a 28-pixel cell give 28×3 + 28×1 = 112
                                    // pixels. A result of 0 or less has its sign flipped, so
                                    // distanza 0 gives 56.
                                    picGiunt.Width = gapObj * distanza + gapObj * (distanza - 2);
                                    if (picGiunt.Width <= 0) picGiunt.Width *= -1;
                                    Bitmap bitmapo = new Bitmap(this.pbLineO.Image);
                                    bitmapo.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    picGiunt.Image = bitmapo;
                                    picGiunt.SendToBack();
                                    picGiunt.SizeMode = this.pbLinePadre.SizeMode;
                                    picGiunt.Top = btDevice.Top + gapObj;
                                    picGiunt.Left = posX;
                                    posX += picGiunt.Width;
                                    pannello.Controls.Add(picGiunt);
                                    x = 2;
                                    PictureBox picUltimo = new PictureBox();
                                    picUltimo.Name = "btUltimoF" + nodo.ToString();
                                    picUltimo.Height = gapObj;
                                    picUltimo.Width = gapObj;
                                    Bitmap bitmapF = new Bitmap(this.pbLineFiglio.Image);
                                    bitmapF.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    picUltimo.Image = bitmapF;
                                    picUltimo.SendToBack();
                                    picUltimo.SizeMode = this.pbLinePadre.SizeMode;
                                    picUltimo.Top = btDevice.Top + gapObj;
                                    picUltimo.Left = posX;
                                    posX += picGiunt.Width;
                                    pannello.Controls.Add(picUltimo);
                                }
                                else
                                {
                                    PictureBox picGiunt = new PictureBox();
                                    picGiunt.Name = "btImageO" + nodo.ToString();
                                    picGiunt.Height = gapObj;
                                    picGiunt.Width = gapObj * distanza + gapObj * (distanza - 2);
                                    if (picGiunt.Width <= 0) picGiunt.Width *= -1;
                                    Bitmap bitmapo = new Bitmap(this.pbLineO.Image);
                                    bitmapo.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    picGiunt.Image = bitmapo;
                                    picGiunt.SendToBack();
                                    picGiunt.SizeMode = this.pbLinePadre.SizeMode;
                                    picGiunt.Top = btDevice.Top + gapObj;
                                    picGiunt.Left = posX;
                                    posX += picGiunt.Width;
                                    pannello.Controls.Add(picGiunt);
                                    
                                    PictureBox picUltimo = new PictureBox();
                                    picUltimo.Name = "btUltimoF" + nodo.ToString();
                                    picUltimo.Height = gapObj;
                                    picUltimo.Width = gapObj;
                                    Bitmap bitmapV2 = new Bitmap(this.pbLineT.Image);
                                    bitmapV2.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    picUltimo.Image = bitmapV2;
                                    picUltimo.SendToBack();
                                    picUltimo.SizeMode = this.pbLinePadre.SizeMode;
                                    picUltimo.Top = btDevice.Top + gapObj;
                                    picUltimo.Left = posX;
                                    posX += gapObj;
                                    pannello.Controls.Add(picUltimo);                                    
                                }
                            }
                            // The next gap is measured from this child.
                            padre = this.Figli[i];
                        }
                    }
                }
                else
                {
                    // Without children, picV is added only when the caller asked for a connector.
                    if (disegnaConnettore)
                        pannello.Controls.Add(picV);
                    x = 5;
                }
                // Both prefixes are eight characters long; SelectPadreZone and disegnaLoopInim2
                // rely on this when they read the address back from the name.
                if (pannello.Name == "panelZoneLoop")
                {
                    btDevice.Name = "btDeZone" + nodo.ToString();
                }
                else
                {
                    btDevice.Name = "btDevice" + nodo.ToString();
                }
                btDevice.BringToFront();
            }
            catch (Exception err)
            {
                // The device may already be partly on the panel when this shows; x tells which
                // stage failed.
                MessageBox.Show("creaNodo " + x.ToString() + " " + err.Message);
            }
        }

        private void pbLinePadre_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The flag is set to true before pollaPoint compares it with the state captured when the
        /// menu opened. An LED that was on is therefore switched off, and one that was off is
        /// switched on. The output's flag is set to false, so pollaPoint sends the output the
        /// state it already has. The connection is opened and closed for this click only.
        /// </summary>
        private void tsLED_Click(object sender, EventArgs e)
        {
            // tsmMenu.Tag holds the address stored by tsmMenu_Opening; Convert.ToByte throws above
            // 255.
            byte indice = Convert.ToByte(this.tsmMenu.Tag.ToString());
            this.Led[indice] = true;
            this.Output[indice] = false;
            // A new connection per click. On failure, pollaPoint closes it in its handler and
            // close then runs once more here.
            this._Comm = new AnchiseComm(this._Canale);
            this.pollaPoint();
            this._Comm.close();
        }

        /// <summary>
        /// Stores the state as "1" or "0" in the item's Tag, which pollaPoint compares with Output,
        /// and switches the caption between two strings of the table.
        /// </summary>
        private void btnOutSet(bool Set)
        {
            // Convert.ToByte turns true into 1 and false into 0.
            tsOUTPUT.Tag = Convert.ToByte(Set).ToString();
            if (Set)
            {
                tsOUTPUT.Text = StringheFunct.CercaStringa(239, this._Main._DatiGlobali.StringheGlobali, 113, true);
            }
            else
            {
                tsOUTPUT.Text = StringheFunct.CercaStringa(239, this._Main._DatiGlobali.StringheGlobali, 103, true);
            }
        }

        /// <summary>
        /// Same as btnOutSet, for the LED item, whose Tag pollaPoint compares with Led.
        /// </summary>
        private void btnLedSet(bool Set)
        {
            tsLED.Tag = Convert.ToByte(Set).ToString();
            if (Set)
            {
                tsLED.Text = StringheFunct.CercaStringa(239, this._Main._DatiGlobali.StringheGlobali, 114, true);
            }
            else
            {
                tsLED.Text = StringheFunct.CercaStringa(239, this._Main._DatiGlobali.StringheGlobali, 104, true);
            }
        }

        /// <summary>
        /// Same toggle as the LED, for the device output. The LED keeps its state.
        /// </summary>
        private void tsOUTPUT_Click(object sender, EventArgs e)
        {
            byte indice = Convert.ToByte(this.tsmMenu.Tag.ToString());
            this.Output[indice] = true;
            this.Led[indice] = false;
            this._Comm = new AnchiseComm(this._Canale);
            this.pollaPoint();
            this._Comm.close();
        }

        /// <summary>
        /// Behind a Hornet gateway, the method copies the settings of the cluster's channel at
        /// indexCanaleNodo and addresses the node's Hornet address; otherwise it uses the node's
        /// own channel. Once the channel is open, it sends an output command and then an LED
        /// command to the device in tsmMenu.Tag. Each command is decided by comparing the flag with
        /// the state shown when the menu opened. Any exception closes the channel and returns
        /// false.
        /// </summary>
        public bool pollaPoint()
        {
            bool returnValue = false;
            try
            {
                if (this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    this._Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[this._Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    this._Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[this._Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    this._Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    this._Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[this._Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    this._Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[this._Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    this._Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[this._Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    this._Comm._myCanale.Panel = this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    this._Comm._myCanale.IPAddress = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    this._Comm._myCanale.SerialeLocale.NumPorta = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    this._Comm._myCanale.hornetGateway = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    this._Comm._myCanale.TipoComm = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    this._Comm._myCanale.SerialeLocale = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    this._Comm._myCanale.FirmwareVer = this._Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                }
                // MaxTent is fixed to 3 for every call.
                this._Comm._myCanale.MaxTent = 3;
                this._Comm.channel = new AnchiseChannel(this._Comm._myCanale.TipoComm, this._Comm._myCanale);
                // Token, ClientID, ID_Panel and Tunneling are copied from the shared RAM data into
                // the new channel.
                this._Comm.channel.Token = this._Ram_Globale.Token;
                this._Comm.channel.ClientID = this._Ram_Globale.ClientID;
                this._Comm.channel.ID_Panel = this._Ram_Globale.ID_Panel;
                this._Comm.channel.Tunneling = this._Ram_Globale.Tunneling;
                if (this._Comm.openSenzaClose() >= 0)
                {
                    byte[] bufPing = new byte[482];
                    // The loop number sent is the module times two plus the loop; for example,
                    // module 1, loop 1 gives 3.
                    byte loop = Convert.ToByte(_A[3] * 2 + _A[4]);
                    if (this.tsmMenu.Tag != null)
                    {
                        // Address 0 is skipped, as is a missing Tag.
                        if (Convert.ToInt32(this.tsmMenu.Tag.ToString()) >= 1)
                        {
                            byte itemIndex = Convert.ToByte(this.tsmMenu.Tag.ToString());
                            byte Status = Convert.ToByte(tsOUTPUT.Tag.ToString());
                            // A flag that differs from the shown state sends 3 and leaves the flag
                            // true; otherwise the method sends 15 and sets the flag false.
                            // Example: the output is shown off ("0") and the output item is
                            // clicked, so Output is true and 3 is sent.
                            if (this.Output[itemIndex] != Convert.ToBoolean(Status))
                            {
                                this.Output[itemIndex] = true;
                                Status = 3;
                            }
                            else
                            {
                                this.Output[itemIndex] = false;
                                Status = 15;
                            }
                            this._Comm.cmdSetobjectStatus(ref this._Ram_Globale, ref bufPing, Convert.ToByte(_A[3]), loop, itemIndex, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, this._Comm._myCanale.hornetGateway, 0, 132, 1/*Stato Output*/, Status/*On/OFF Output*/, 0);
                        }
                    }

                    if (this.tsmMenu.Tag != null)
                    {
                        if (Convert.ToInt32(this.tsmMenu.Tag.ToString()) >= 1)
                        {
                            byte itemIndex = Convert.ToByte(this.tsmMenu.Tag.ToString());
                            byte Status = Convert.ToByte(tsLED.Tag.ToString());
                            // Same rule for the LED, with values 1 and 0. Example: the LED is
                            // shown on ("1") and the LED item is clicked, so Led is true and
                            // equals the shown state; 0 is sent and Led becomes false.
                            if (this.Led[itemIndex] != Convert.ToBoolean(Status))
                            {
                                this.Led[itemIndex] = true;
                                Status = 1;
                            }
                            else
                            {
                                this.Led[itemIndex] = false;
                                Status = 0;
                            }
                            this._Comm.cmdSetobjectStatus(ref this._Ram_Globale, ref bufPing, Convert.ToByte(_A[3]), loop, itemIndex, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, this._Comm._myCanale.hornetGateway, 0, 132, 2/*Stato Led*/, Status/*On/OFF LED*/, 0);
                        }
                    }
                }

                return returnValue;
            }
            catch (Exception)
            {
                this._Comm.close();
                return false;
            }
        }

        /// <summary>
        /// Reads the three-digit Tag of the clicked device label, so "017" gives 17, and stores the
        /// number in the menu's Tag. It then sets both items' captions and Tags from Led and
        /// Output, except for 255.
        /// </summary>
        private void tsmMenu_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip instance = (ContextMenuStrip)sender;
            int num = Convert.ToInt32(instance.SourceControl.Tag);
            instance.Tag = num;
            if (num != 255)
            {
                this.btnLedSet(this.Led[num]);
                this.btnOutSet(this.Output[num]);
            }
        }

        /// <summary>
        /// Disposes the designer components, such as the image lists, timer and menu, before the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The hidden pictures pbLineT, pbLineFiglio, pbLineO, pbLinePadre and pbLineV and the
        /// hidden btPadre serve only as templates whose images and styles creaNodo copies. The
        /// image lists hold the device icons at the indexes creaNodo selects.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucLoopMap));
            this.pnlMain = new Panel();
            this.pbLineT = new PictureBox();
            this.pbLineFiglio = new PictureBox();
            this.pbLineO = new PictureBox();
            this.pbLinePadre = new PictureBox();
            this.pbLineV = new PictureBox();
            this.btPadre = new Button();
            this.imageListConnect = new ImageList(this.components);
            this.timer1 = new Timer(this.components);
            this.tsmMenu = new ContextMenuStrip(this.components);
            this.tsLED = new ToolStripMenuItem();
            this.tsOUTPUT = new ToolStripMenuItem();
            this.imgLST_Inim_H = new ImageList(this.components);
            this.imgLST_Inim_H_Remote = new ImageList(this.components);
            this.imageListNoInim = new ImageList(this.components);
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)this.pbLineT).BeginInit();
            ((ISupportInitialize)this.pbLineFiglio).BeginInit();
            ((ISupportInitialize)this.pbLineO).BeginInit();
            ((ISupportInitialize)this.pbLinePadre).BeginInit();
            ((ISupportInitialize)this.pbLineV).BeginInit();
            this.tsmMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = Color.Transparent;
            this.pnlMain.Controls.Add(this.pbLineT);
            this.pnlMain.Controls.Add(this.pbLineFiglio);
            this.pnlMain.Controls.Add(this.pbLineO);
            this.pnlMain.Controls.Add(this.pbLinePadre);
            this.pnlMain.Controls.Add(this.pbLineV);
            this.pnlMain.Controls.Add(this.btPadre);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.ForeColor = Color.DimGray;
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(300, 529);
            this.pnlMain.TabIndex = 0;
            // 
            // pbLineT
            // 
            this.pbLineT.Image = Properties.Resources.LineT2;
            this.pbLineT.Location = new Point(149, 279);
            this.pbLineT.Name = "pbLineT";
            this.pbLineT.Size = new Size(50, 50);
            this.pbLineT.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLineT.TabIndex = 29;
            this.pbLineT.TabStop = false;
            this.pbLineT.Visible = false;
            // 
            // pbLineFiglio
            // 
            this.pbLineFiglio.Image = Properties.Resources.AttaccoPadre1;
            this.pbLineFiglio.Location = new Point(149, 335);
            this.pbLineFiglio.Name = "pbLineFiglio";
            this.pbLineFiglio.Size = new Size(50, 50);
            this.pbLineFiglio.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLineFiglio.TabIndex = 28;
            this.pbLineFiglio.TabStop = false;
            this.pbLineFiglio.Visible = false;
            // 
            // pbLineO
            // 
            this.pbLineO.Image = Properties.Resources.LineO2;
            this.pbLineO.Location = new Point(149, 213);
            this.pbLineO.Name = "pbLineO";
            this.pbLineO.Size = new Size(50, 50);
            this.pbLineO.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLineO.TabIndex = 27;
            this.pbLineO.TabStop = false;
            this.pbLineO.Visible = false;
            // 
            // pbLinePadre
            // 
            this.pbLinePadre.BackColor = Color.Transparent;
            this.pbLinePadre.Image = Properties.Resources.AttaccoPadreFigli2;
            this.pbLinePadre.Location = new Point(89, 285);
            this.pbLinePadre.Name = "pbLinePadre";
            this.pbLinePadre.Size = new Size(50, 100);
            this.pbLinePadre.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLinePadre.TabIndex = 26;
            this.pbLinePadre.TabStop = false;
            this.pbLinePadre.Visible = false;
            this.pbLinePadre.Click += new System.EventHandler(this.pbLinePadre_Click);
            // 
            // pbLineV
            // 
            this.pbLineV.Image = Properties.Resources.LineV3;
            this.pbLineV.Location = new Point(89, 229);
            this.pbLineV.Name = "pbLineV";
            this.pbLineV.Size = new Size(50, 50);
            this.pbLineV.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbLineV.TabIndex = 25;
            this.pbLineV.TabStop = false;
            this.pbLineV.Visible = false;
            // 
            // btPadre
            // 
            this.btPadre.BackColor = Color.White;
            this.btPadre.FlatAppearance.BorderColor = Color.DodgerBlue;
            this.btPadre.FlatAppearance.MouseDownBackColor = Color.White;
            this.btPadre.FlatAppearance.MouseOverBackColor = Color.White;
            this.btPadre.FlatStyle = FlatStyle.Flat;
            this.btPadre.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btPadre.Location = new Point(89, 198);
            this.btPadre.Name = "btPadre";
            this.btPadre.Size = new Size(25, 25);
            this.btPadre.TabIndex = 24;
            this.btPadre.Text = "Device";
            this.btPadre.TextAlign = ContentAlignment.BottomCenter;
            this.btPadre.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btPadre.UseVisualStyleBackColor = false;
            this.btPadre.Visible = false;
            // 
            // imageListConnect
            // 
            this.imageListConnect.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListConnect.ImageStream")));
            this.imageListConnect.TransparentColor = Color.Transparent;
            this.imageListConnect.Images.SetKeyName(0, "LineV.gif");
            this.imageListConnect.Images.SetKeyName(1, "AttaccoPadre.gif");
            this.imageListConnect.Images.SetKeyName(2, "LineT.gif");
            this.imageListConnect.Images.SetKeyName(3, "LineVNo.gif");
            this.imageListConnect.Images.SetKeyName(4, "AttaccoPadreNo.gif");
            this.imageListConnect.Images.SetKeyName(5, "LineTNo.gif");
            this.imageListConnect.Images.SetKeyName(6, "LineO.gif");
            // 
            // tsmMenu
            // 
            this.tsmMenu.Items.AddRange(new ToolStripItem[] {
            this.tsLED,
            this.tsOUTPUT});
            this.tsmMenu.Name = "Assegna";
            this.tsmMenu.Size = new Size(140, 48);
            this.tsmMenu.Opening += new CancelEventHandler(this.tsmMenu_Opening);
            // 
            // tsLED
            // 
            this.tsLED.Name = "tsLED";
            this.tsLED.Size = new Size(139, 22);
            this.tsLED.Tag = "0";
            this.tsLED.Text = "LED ON";
            this.tsLED.Click += new System.EventHandler(this.tsLED_Click);
            // 
            // tsOUTPUT
            // 
            this.tsOUTPUT.Name = "tsOUTPUT";
            this.tsOUTPUT.Size = new Size(139, 22);
            this.tsOUTPUT.Tag = "0";
            this.tsOUTPUT.Text = "OUTPUT ON";
            this.tsOUTPUT.Click += new System.EventHandler(this.tsOUTPUT_Click);
            // 
            // imgLST_Inim_H
            // 
            this.imgLST_Inim_H.ImageStream = ((ImageListStreamer)(resources.GetObject("imgLST_Inim_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = Color.Transparent;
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
            this.imgLST_Inim_H.Images.SetKeyName(14, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "FA100.png");
            this.imgLST_Inim_H.Images.SetKeyName(16, "traslatore_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(17, "0_device_sens_fumo_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(18, "1_device_sens_temp_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(19, "2_device_sens_fumo_temp_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(20, "3_device_callpoint_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(21, "4_device_modulo_IN_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(22, "5_device_modulo_OUT_viaradio.png");
            this.imgLST_Inim_H.Images.SetKeyName(23, "25_device_sirena_viaradio.png");
            // 
            // imgLST_Inim_H_Remote
            // 
            this.imgLST_Inim_H_Remote.ImageStream = ((ImageListStreamer)(resources.GetObject("imgLST_Inim_H_Remote.ImageStream")));
            this.imgLST_Inim_H_Remote.TransparentColor = Color.Transparent;
            this.imgLST_Inim_H_Remote.Images.SetKeyName(0, "device_sens_fumo_REMOTE.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(1, "device_sens_temp_REMOTE.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(2, "device_sens_fumo_temp_REMOTE.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(13, "22_device_mimic.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(14, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(15, "FA100_REMOTE.png");
            this.imgLST_Inim_H_Remote.Images.SetKeyName(16, "traslatore_viaradio.png");
            // 
            // imageListNoInim
            // 
            this.imageListNoInim.ImageStream = ((ImageListStreamer)(resources.GetObject("imageListNoInim.ImageStream")));
            this.imageListNoInim.TransparentColor = Color.Transparent;
            this.imageListNoInim.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imageListNoInim.Images.SetKeyName(1, "4_device_modulo_IN.gif");
            this.imageListNoInim.Images.SetKeyName(2, "5_device_modulo_OUT.gif");
            this.imageListNoInim.Images.SetKeyName(3, "7_device_modulo_INOUT.gif");
            this.imageListNoInim.Images.SetKeyName(4, "25_device_sirena.gif");
            this.imageListNoInim.Images.SetKeyName(5, "3_device_callpoint.gif");
            // 
            // ucLoopMap
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "ucLoopMap";
            this.Size = new Size(300, 529);
            this.Load += new System.EventHandler(this.ucLoopMap_Load);
            this.pnlMain.ResumeLayout(false);
            ((ISupportInitialize)this.pbLineT).EndInit();
            ((ISupportInitialize)this.pbLineFiglio).EndInit();
            ((ISupportInitialize)this.pbLineO).EndInit();
            ((ISupportInitialize)this.pbLinePadre).EndInit();
            ((ISupportInitialize)this.pbLineV).EndInit();
            this.tsmMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
