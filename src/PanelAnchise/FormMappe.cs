/*
 * Draws two side-by-side maps of one loop's devices, one in each half of the split container.
 * panel1 is built from the programmed device table reached through _Ram_Globale and _A, and panel2
 * from the _TempAGGIORNA point array. Both are laid out by 241 by 241 grids in which -1 marks an
 * empty cell and any other value is a device index. Each zone builder disposes the panel's
 * controls, scans its grid row by row, and calls a node builder for every kept cell; that builder
 * places an icon label, a text label and connector pictures copied from the hidden template
 * picture boxes and image lists. Parent and child links come from each device's Father field: a
 * children finder refills the shared Figli list, and the node builder then looks up each child's
 * grid column to size the horizontal connector pieces.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using System.Collections.Generic;

namespace PanelAnchise
{
    public partial class FormMappe : Form
    {
        /// <summary>
        /// Index of the central in CentraliGrigliaLoops, AggiornaGrigliaLoops and
        /// _Ram_Globale.TempLoop; the constructor sets it and passes it to both zone builders.
        /// </summary>
        public byte nCent = 0;
        /// <summary>
        /// Index into GrigliaLoops of the chosen central; it selects which 241 by 241 grid the maps
        /// are built from.
        /// </summary>
        public byte nLoop = 0;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Device tables read by creaNodo and trovaFigli through the _A index path, plus the
        /// TempLoop points read by creaLoopZoneAggiorna and the Aggiorna node builders.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        /// <summary>
        /// Grids for the left map: [nCent].GrigliaLoops[loop].Griglia[row, column] holds a device
        /// index, or -1 for an empty cell; creaLoopZone and trovaInGriglia2 read it.
        /// </summary>
        public ucLoopMap.centrali[] CentraliGrigliaLoops;
        /// <summary>
        /// Grids for the right map, in the same row, column and -1 layout, read by the Aggiorna
        /// zone builders and by trovaInGriglia2Aggiorna.
        /// </summary>
        public ucLoopMap.centrali[] AggiornaGrigliaLoops;
        public int ScrollingRowIndex = 0;
        public bool ok = false;
        /// <summary>
        /// Passed to the node builders as gapObj. Each icon is DimIcoLoop pixels square and grid
        /// cells are 2 * DimIcoLoop apart, so with 30 one column step is 60 pixels.
        /// </summary>
        public int DimIcoLoop = 30;
        /// <summary>
        /// Shared scratch list that trovaFigli or trovaFigliAggiorna fill with ascending device
        /// indices. Each lookup clears it first, so its content always belongs to the most recent
        /// call.
        /// </summary>
        public List<int> Figli = new List<int>();
        /// <summary>
        /// Device index whose icon creaNodo paints crimson. -1 never matches a drawn node, because
        /// cells holding -1 are skipped before any node is built.
        /// </summary>
        public int SelectFather = -1;
        /// <summary>
        /// Index path into _Ram_Globale: entries 0, 1, 3 and 4 select LanCluster, Nodo,
        /// LoopModulePrg and LoopPrg. The constructor swaps this default array for the caller's
        /// array, which must hold at least five entries.
        /// </summary>
        int[] _A = new int[10];
        /// <summary>
        /// Point array indexed by device number 0 to 240; the right map reads Logical, Father,
        /// Address, Type, byByte and Posizione from it.
        /// </summary>
        T_tppoint[] _TempAGGIORNA;

        /// <summary>
        /// Stores all inputs and draws both maps at once. The caller's arrays are kept by
        /// reference, so a later rebuild sees any changes the caller has made to them.
        /// </summary>
        public FormMappe(ref Tag_RAM_Globale RamGlobale, globaldatatype DatiGlobali, byte _nCent, byte _nLoop, ucLoopMap.centrali[] _CentraliGrigliaLoops, ucLoopMap.centrali[] _AggiornaGrigliaLoops, T_tppoint[] TempAGGIORNA, int[] A)
        {
            // Must run first: the zone builders add to panel1 and panel2 and copy images from
            // pbLineV, pbLinePadre and the other hidden templates that it creates.
            InitializeComponent();
            _DatiGlobali = DatiGlobali;
            _Ram_Globale = RamGlobale;
            // Replaces the 10-element default with the caller's array; creaNodo and trovaFigli
            // index entries up to 4.
            _A = A;
            nCent = _nCent;
            nLoop = _nLoop;

            // dump griglia esterna
            CentraliGrigliaLoops = _CentraliGrigliaLoops;
            AggiornaGrigliaLoops = _AggiornaGrigliaLoops;
            // Stored before the builders run, because creaLoopZoneAggiornaAppoggio filters cells
            // through it and trovaFigliAggiorna finds children in it.
            _TempAGGIORNA = TempAGGIORNA;

            // Left map: programmed devices filtered by the Enrolled flag, with children found
            // through Father in the device table.
            creaLoopZone(ref panel1, nLoop, nCent);
            // Right map: uses the Aggiorna grid and _TempAGGIORNA. creaLoopZoneAggiorna, the
            // variant that filters on _Ram_Globale.TempLoop, is not the one called here.
            creaLoopZoneAggiornaAppoggio(ref panel2, nLoop, nCent);
        }

        /// <summary>
        /// Load handler with an empty body; all drawing happens in the constructor.
        /// </summary>
        private void FormMappe_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the left map for one loop from CentraliGrigliaLoops and the programmed device
        /// table. Every grid cell whose value is not -1 and that passes the Enrolled test becomes
        /// one node through creaNodo, placed by its row and column. Rows are scanned top to bottom
        /// and columns left to right, so the nodes' controls are added in that order.
        /// </summary>
        public void creaLoopZone(ref System.Windows.Forms.Panel pannello,byte LoopNum, byte nCent)
        {
            // Counts down from the starting count but always disposes Controls[0]. Disposing a
            // child control removes it from the panel's collection, so the next one moves to index
            // 0. Indexing by i instead would run past the end of the shrinking collection.
            for (int i = pannello.Controls.Count; 0 < i; i--)
            {
                // Each pass shrinks pannello.Controls by one.
                pannello.Controls[0].Dispose();
            }
            // Forces a garbage collection once the old controls and their bitmaps are released.
            GC.Collect();

            {
                // 241 rows by 241 columns, the same bounds as every grid scan here, which makes
                // 58081 cells per rebuild.
                for (int i = 0; 241 > i; i++)
                {
                    for (int x = 0; 241 > x; x++)
                    {
                        // -1 marks an empty cell. Any other value is a device index and is used
                        // below to index Device, so it must fall inside that array.
                        if (CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x] != -1)
                        {
                            //Partiamo filtrando se sono entrambi non enrolled
                            //Se almeno uno dei due è "enrolled" poi lo aggiungiamo 
                            //in questo modo nella mappa figliano solo i connettori effettivi...
                            //effetto collaterale... se un sounder si enrolla e il base è installato deve comparire
                            //il controllo è fatto anche dopo 
                            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[x].CommonLinePrg.Flags.Enrolled == 16) ||
                                (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 16) ||
                                (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x]].CommonLinePrg.Flags.Enrolled == 16))
                            {
                                // The cell is drawn when Enrolled equals 16 for the device at
                                // index x, for the device at index i, or for the device stored in
                                // the cell. This children lookup only decides disegnaConnettore;
                                // creaNodo repeats the same lookup itself before drawing links.
                                trovaFigli(CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x], LoopNum, nCent);
                                // True when the node has at least one enrolled child. creaNodo
                                // reads it only when its own lookup finds no children.
                                bool disegnaConnettore = false;
                                if (Figli.Count > 0)
                                {
                                    disegnaConnettore = true;
                                }
                                else { disegnaConnettore = false; }
                                // The row i is passed as startX and the column x as startY, so the
                                // row drives the vertical position. 160 and 50 are the horizontal
                                // and vertical offsets of the whole map: cell (0, 0) lands at Left
                                // 160, Top 50.
                                creaNodo(CentraliGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x], DimIcoLoop, i, x, true, 160, 50, imgLST_Apollo, disegnaConnettore, ref pannello, LoopNum, nCent);  //indico il nodo radice. Il livello inserito non è piu attendibile.
                                // Collects once per drawn node, so a dense grid triggers one
                                // collection for every device placed.
                                GC.Collect();
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Same rebuild as creaLoopZone, but for the Aggiorna grid. Cells are filtered by the
        /// Logical values in _Ram_Globale.TempLoop[nCent].Tpoint and nodes are drawn by
        /// creaNodoAggiorna. Children come from _TempAGGIORNA through trovaFigliAggiorna.
        /// </summary>
        public void creaLoopZoneAggiorna(ref System.Windows.Forms.Panel pannello, byte LoopNum, byte nCent)
        {
            // Same countdown disposal as in creaLoopZone: each Dispose removes Controls[0] from
            // the panel.
            for (int i = pannello.Controls.Count; 0 < i; i--)
            {
                pannello.Controls[0].Dispose();
            }
            GC.Collect();

            {
                for (int i = 0; 241 > i; i++)
                {
                    for (int x = 0; 241 > x; x++)
                    {
                        // Empty cells hold -1. The cell value then indexes Tpoint, so it must be a
                        // valid point number.
                        if (AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x] != -1)
                        {
                            // The cell is kept when any of Tpoint[x], Tpoint[i] or the cell's own
                            // point has a Logical other than 255, and dropped only when all three
                            // are 255. For example, with x = 5, i = 2 and cell value 7, Logical
                            // values of 255, 255 and 3 keep the cell.
                            if (!((_Ram_Globale.TempLoop[nCent].Tpoint[x].Logical == 255) && (_Ram_Globale.TempLoop[nCent].Tpoint[i].Logical == 255)) || 
                                ((_Ram_Globale.TempLoop[nCent].Tpoint[AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x]].Logical != 255)))
                            {
                                // Figli comes from _TempAGGIORNA here, even though the filter
                                // above reads TempLoop.
                                trovaFigliAggiorna(AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x], LoopNum, nCent);
                                bool disegnaConnettore = false;
                                if (Figli.Count > 0)
                                {
                                    disegnaConnettore = true;
                                }
                                else { disegnaConnettore = false; }
                                // Row i sets the top and column x the left. With DimIcoLoop 30,
                                // cell (4, 1) lands at Top 4 * 60 + 50 = 290 and Left 1 * 60 + 160
                                // = 220.
                                creaNodoAggiorna(AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x], DimIcoLoop, i, x, true, 160, 50, imgLST_Apollo, disegnaConnettore, ref pannello, LoopNum, nCent);  //indico il nodo radice. Il livello inserito non è piu attendibile.
                                // One collection per node, as in creaLoopZone.
                                GC.Collect();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Right-map rebuild called by the constructor. It works like creaLoopZoneAggiorna, but
        /// both the filter and the node data come from _TempAGGIORNA, and nodes are drawn by
        /// creaNodoAggiornaApoggio.
        /// </summary>
        public void creaLoopZoneAggiornaAppoggio(ref System.Windows.Forms.Panel pannello, byte LoopNum, byte nCent)
        {
            // Count is read once, then Controls[0] is disposed that many times.
            for (int i = pannello.Controls.Count; 0 < i; i--)
            {
                pannello.Controls[0].Dispose();
            }
            GC.Collect();

            {
                // Full 241 by 241 scan of the Aggiorna grid for the selected loop.
                for (int i = 0; 241 > i; i++)
                {
                    for (int x = 0; 241 > x; x++)
                    {
                        if (AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x] != -1)
                        {
                            // A cell is skipped only when the _TempAGGIORNA entries at index x, at
                            // index i and at the cell's value all have Logical 255. A single one
                            // of these points with another Logical value keeps the cell.
                            if (!((_TempAGGIORNA[x].Logical == 255) && (_TempAGGIORNA[i].Logical == 255)) ||
                                ((_TempAGGIORNA[AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x]].Logical != 255)))
                            {
                                // Fills Figli with the _TempAGGIORNA indices whose Father equals
                                // the cell's device; a non-empty list turns disegnaConnettore on.
                                trovaFigliAggiorna(AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x], LoopNum, nCent);
                                bool disegnaConnettore = false;
                                if (Figli.Count > 0)
                                {
                                    disegnaConnettore = true;
                                }
                                else { disegnaConnettore = false; }
                                // Uses the same 30-pixel size and the same 160, 50 origin as the
                                // left map, so a device in the same grid cell sits at the same
                                // position in both panels.
                                creaNodoAggiornaApoggio(AggiornaGrigliaLoops[nCent].GrigliaLoops[LoopNum].Griglia[i, x], DimIcoLoop, i, x, true, 160, 50, imgLST_Apollo, disegnaConnettore, ref pannello, LoopNum, nCent);  //indico il nodo radice. Il livello inserito non è piu attendibile.
                                GC.Collect();
                            }
                        }
                    }
                }
            }
        }


        // Cambio font alle label modificate
        public static Font ChangeFontSize(Font font, float fontSize)
        {
            // A null font is returned unchanged. Otherwise a new Font is built only when the size
            // differs, keeping the name, style, unit, GDI charset and vertical flag. Asking for 6
            // on a 6-point font returns the same instance.
            if (font != null)
            {
                float vecchia_size = font.Size;
                if (vecchia_size != fontSize)
                {
                    // Font objects cannot be modified, so a change of size needs a new object.
                    font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                }
            }
            // Returns either the input reference or the new font, so callers must assign the
            // result, as the node builders do for labLink.Font.
            return font;
        }

        /// <summary>
        /// Finds a device in the left-map grid. It scans rows 0 to 240 and, within each row, the
        /// columns, stopping at the first cell equal to nodo. The row goes into cordinate[0] and
        /// the column into cordinate[1]. A device stored in several cells reports the first one in
        /// row-major order, and the array passed in must hold at least two entries.
        /// </summary>
        public void trovaInGriglia2(int nodo, ref int[] cordinate, byte nLoop, byte nCent)
        {
            // Preset to -1, so a device missing from the grid reports (-1, -1).
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int i = 0; i < 241; i++)
            {
                for (int x = 0; x < 241; x++)
                {
                    if (CentraliGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, x] == nodo)
                    {
                        cordinate[0] = i;
                        cordinate[1] = x;
                        // Returns on the first match, so only a missing device makes the scan
                        // cover all 58081 cells.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same search over AggiornaGrigliaLoops, used by the right-map node builders to compare
        /// child columns.
        /// </summary>
        public void trovaInGriglia2Aggiorna(int nodo, ref int[] cordinate, byte nLoop, byte nCent)
        {
            // Both coordinates stay -1 if nodo is absent; the callers then compute deltaX from a
            // column of -1.
            cordinate[0] = -1;
            cordinate[1] = -1;
            for (int i = 0; i < 241; i++)
            {
                for (int x = 0; x < 241; x++)
                {
                    if (AggiornaGrigliaLoops[nCent].GrigliaLoops[nLoop].Griglia[i, x] == nodo)
                    {
                        cordinate[0] = i;
                        cordinate[1] = x;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Draws one device at grid cell (startX row, startY column). It places an icon label, a
        /// 130-pixel text label to the icon's left and, when the device has children, connector
        /// pictures that run down from the icon and then right toward each child's column. Children
        /// come from trovaFigli, which rewrites the shared Figli list. Top = startX * 2 * gapObj +
        /// yRadice and Left = startY * 2 * gapObj + xRadice. Any exception is caught and shown in a
        /// message box with the last stepshow marker.
        /// </summary>
        public void creaNodo(int nodo, int gapObj, int startX, int startY,
        bool Online, int xRadice, int yRadice, ImageList myItem, bool disegnaConnettore, ref System.Windows.Forms.Panel pannello, byte LoopNum, byte nCent)
        {
            // Progress marker shown in the error message. It is set to 20, 30, 1, 4 and 7 in that
            // order, then 2 or 5, so the number names the block that failed rather than counting
            // steps.
            int stepshow = 0;

            try
            {
                Label dynLabel = new Label();
                PictureBox buNodoV = new PictureBox();
                Label labLink = new Label();
                // With AutoSize off, the fixed 130 by 50 box and the TopRight alignment place the
                // text at the right edge, next to the icon.
                labLink.AutoSize = false;
                // 6-point text; ChangeFontSize returns a new Font only when the current size
                // differs.
                labLink.Font = ChangeFontSize(labLink.Font, 6);
                labLink.Width = 130;
                labLink.Height = 50;
                labLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
                ToolTip toolTip1 = new ToolTip();
                ToolTip toolTip2 = new ToolTip();

                // Set up the delays for the ToolTip.
                toolTip1.AutoPopDelay = 5000;
                // Values are in milliseconds: one second before the tip first appears, half a
                // second before it reappears when the pointer moves between controls.
                toolTip1.InitialDelay = 1000;
                toolTip1.ReshowDelay = 500;
                // Force the ToolTip text to be displayed whether or not the form is active.
                toolTip1.ShowAlways = true;
                // After this, both variables refer to the first ToolTip. The tips on dynLabel and
                // labLink share its delays and its ShowAlways setting, and the second instance
                // created above is no longer referenced.
                toolTip2 = toolTip1;
                // Marker 20: tooltip set up, text building begins.
                stepshow = 20;
                // First line: the device index padded to three digits, so 7 becomes 007.
                labLink.Text = labLink.Text + nodo.ToString("000");
                labLink.Text = labLink.Text + Environment.NewLine;
                // Second line: the device's SerialNumber as decimal text, passed to ConvertAny2Any
                // with 10 and 16.
                labLink.Text = labLink.Text + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].SerialNumber.ToString(), 10, 16);
                
                // The icon's tooltip adds the device's CommonLinePrg.Label as a third line below
                // the number and the serial.
                toolTip1.SetToolTip(dynLabel, labLink.Text + Environment.NewLine + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Label);
                // The side label's tooltip repeats its own two lines.
                toolTip2.SetToolTip(labLink, labLink.Text);

                // Grid row to vertical pixels: with gapObj 30 and yRadice 50, row 3 gives 3 * 60 +
                // 50 = 230.
                dynLabel.Top = startX * (gapObj * 2) + yRadice;
                // Grid column to horizontal pixels: with xRadice 160, column 2 gives 2 * 60 + 160
                // = 280.
                dynLabel.Left = startY * (gapObj * 2) + xRadice;
                // Device Type counts from 1 against imgLST_Inim, so Type 1 shows image 0 and Type
                // 12 shows image 11.
                dynLabel.ImageIndex = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Type - 1;
                //This is a SD272 device
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Flags.MoreInfo, 0) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Type == 1)
                {
                    // Type 1 with bit 0 of MoreInfo set switches to image 15 of imgLST_Inim.
                    dynLabel.ImageIndex = 15;
                }
                //This is a bilanced module
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Flags.MoreInfo, 5) && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[nodo].CommonLinePrg.Type == 12)
                {
                    // Type 12 with bit 5 of MoreInfo set switches to image 16. The two overrides
                    // need different types, so at most one of them applies.
                    dynLabel.ImageIndex = 16;
                }
                // imgLST_Inim has 17 keyed images, 0 to 16, set up in InitializeComponent, which
                // covers both override indices.
                dynLabel.ImageList = imgLST_Inim;
                stepshow = 30;

                // The icon is a gapObj square, half the pitch between grid cells, which leaves a
                // gapObj-wide strip for connectors.
                dynLabel.Width = gapObj;
                dynLabel.Height = gapObj;

                buNodoV.Height = gapObj;
                buNodoV.Width = gapObj;
                // The vertical stub sits directly below the icon: with Top 230 and gapObj 30, it
                // spans 260 to 290.
                buNodoV.Top = dynLabel.Top + gapObj;
                buNodoV.Left = dynLabel.Left;
                // Named per device. The other connector pictures use the btImageSN, btGiunto,
                // btImageO and btUltimoF prefixes plus the parent's index, so several pictures of
                // one parent can share a name.
                buNodoV.Name = "imgNodoV" + nodo.ToString();
                buNodoV.Tag = "Tipo=V";
                // Takes the flat style of the hidden btPadre button, which is Flat.
                dynLabel.FlatStyle = btPadre.FlatStyle;
                // Paints the device chosen as SelectFather in crimson.
                if (SelectFather == nodo) dynLabel.BackColor = Color.Crimson;

                stepshow = 1;
                // Copies the vertical template bitmap and makes pure white transparent.
                Bitmap b = new Bitmap(pbLineV.Image); //adding bitmap
                b.MakeTransparent(Color.FromArgb(255, 255, 255));

                buNodoV.Image = b;
                buNodoV.BringToFront();
                buNodoV.Refresh();
                buNodoV.BringToFront();
                // The image shown in the end is the template's own image, which replaces the copy
                // assigned above. SizeMode follows the template, StretchImage.
                buNodoV.Image = pbLineV.Image;
                buNodoV.SizeMode = pbLineV.SizeMode;


                stepshow = 4;
                // The icon is added before the connectors. Earlier entries of a Controls
                // collection are drawn on top, so the icon stays in front of this node's later
                // pieces.
                pannello.Controls.Add(dynLabel);


                labLink.Top = dynLabel.Top;
                // 135 pixels left of the icon, so the 130-wide label ends 5 pixels before it: an
                // icon at Left 280 puts the label at 145.
                labLink.Left = dynLabel.Left - (135);
                pannello.Controls.Add(labLink);


                stepshow = 7;
                // Refills Figli with this device's enrolled children in ascending index order;
                // everything below reads this list.
                trovaFigli(nodo, LoopNum, nCent);

                // Any device with children gets the vertical stub below its icon.
                if (Figli.Count > 0)
                {
                    buNodoV.BringToFront();
                    pannello.Controls.Add(buNodoV);
                    // With two or more children, a tall parent connector and a horizontal run to
                    // the right are drawn.
                    if (Figli.Count > 1)
                    {
                        //C'è un padre agganciamolo ma facciamolo su di un livello
                        PictureBox buImageSN = new PictureBox();
                        buImageSN.Name = "btImageSN" + nodo.ToString();
                        // Two cells tall and one wide, placed right of the icon and reaching from
                        // its top down to the stub's row.
                        buImageSN.Height = (gapObj * 2);
                        buImageSN.Width = (gapObj);
                        Bitmap bPadre = new Bitmap(pbLinePadre.Image); //adding bitmap
                        b.MakeTransparent(Color.FromArgb(255, 255, 255));

                        buImageSN.Image = bPadre;
                        buImageSN.SendToBack();
                        buImageSN.Image = pbLinePadre.Image;
                        buImageSN.Image = pbLinePadre.Image;
                        buImageSN.SizeMode = pbLinePadre.SizeMode;
                        buImageSN.Top = dynLabel.Top;
                        // Placed right next to the icon: an icon at Left 280 with gapObj 30 puts
                        // it at 310.
                        buImageSN.Left = dynLabel.Left + gapObj;
                        pannello.Controls.Add(buImageSN);

                        stepshow = 2;
                        // Record1 is the previous child. Each pass compares it with the next child
                        // and then moves it forward.
                        int Record1 = Figli[0];
                        int Record2 = 0;
                        // Running left edge for the horizontal pieces, starting one cell right of
                        // the parent connector. This is icon Left + 2 * gapObj, so an icon at 280
                        // gives 340.
                        int x1 = buImageSN.Left + gapObj;


                        // Starts at 1 because each step handles the gap between children i - 1 and
                        // i; n children make n - 1 steps.
                        for (int i = 1; i < Figli.Count; i++)
                        {
                            int[] a = new int[2];
                            int[] b2 = new int[2];
                            Record2 = Figli[i];
                            // Looks up both children in the grid. Each lookup may scan up to 58081
                            // cells, and a child missing from the grid reports column -1.
                            trovaInGriglia2(Record1, ref a, LoopNum, nCent);
                            trovaInGriglia2(Record2, ref b2, LoopNum, nCent);

                            // Column distance between consecutive children. A child at column 4
                            // after one at column 3 gives 1, which is drawn with fixed one-cell
                            // pieces; any other distance is drawn with a stretched piece.
                            int deltaX = b2[1] - a[1];
                            if (deltaX == 1)
                            {
                                // The last child closes the run with an end piece.
                                if (i == Figli.Count - 1)
                                {
                                    //Sono all'ultimo elemento ci vado dritto
                                    if (i != 1)
                                    {
                                        // Three or more children with the last one in the next
                                        // column: a one-cell joint, then the end piece, each
                                        // moving x1 on by gapObj.
                                        PictureBox buImageGIUNTOOV = new PictureBox();
                                        buImageGIUNTOOV.Name = "btGiunto" + nodo.ToString();
                                        buImageGIUNTOOV.Height = gapObj;
                                        buImageGIUNTOOV.Width = (gapObj);
                                        // Image 6 of imageListConnect is the one keyed LineO.gif.
                                        b = new Bitmap(imageListConnect.Images[6]); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageGIUNTOOV.Image = b;
                                        buImageGIUNTOOV.SendToBack();
                                        buImageGIUNTOOV.SizeMode = pbLinePadre.SizeMode;
                                        buImageGIUNTOOV.Top = dynLabel.Top + gapObj;
                                        buImageGIUNTOOV.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageGIUNTOOV);

                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buNodoV.Tag = "Tipo=V";
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        buImageFIGLIO.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                    else
                                    {
                                        // Exactly two children in adjacent columns: only the end
                                        // piece is drawn, at the starting position of x1.
                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        // With i = 1 this is dynLabel.Left + 2 * gapObj, for
                                        // example 280 + 60 = 340, the same as the starting x1.
                                        buImageFIGLIO.Left = dynLabel.Left + ((i + 1) * gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                }
                                else
                                {
                                    // Not the last child. The first step draws a T piece so that
                                    // the run can drop to this child and continue.
                                    if (i == 1)
                                    {
                                        //Sono al primo elemento metto la T
                                        PictureBox buImageT = new PictureBox();
                                        buImageT.Name = "btUltimoF" + nodo.ToString();
                                        buImageT.Height = gapObj;
                                        buImageT.Width = (gapObj);
                                        b = new Bitmap(pbLineT.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageT.Image = b;
                                        buImageT.SendToBack();
                                        buImageT.SizeMode = pbLinePadre.SizeMode;
                                        buImageT.Top = dynLabel.Top + gapObj;
                                        buImageT.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageT);
                                    }
                                    else
                                    {
                                        // Later middle steps with adjacent columns draw a one-cell
                                        // joint and then another T, moving x1 on by 2 * gapObj in
                                        // total.
                                        PictureBox buImageT = new PictureBox();
                                        buImageT.Name = "btGiunto" + nodo.ToString();
                                        buImageT.Height = gapObj;
                                        buImageT.Width = (gapObj);
                                        b = new Bitmap(pbLineO.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageT.Image = b;
                                        buImageT.SendToBack();
                                        buImageT.SizeMode = pbLinePadre.SizeMode;
                                        buImageT.Top = dynLabel.Top + gapObj;
                                        buImageT.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageT);

                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineT.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        buImageFIGLIO.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                }
                            }
                            else
                            {
                                // Last child in a column that is not the next one: a stretched
                                // joint, then the end piece.
                                if (i == Figli.Count - 1)
                                {
                                    //Sono all'ultimo elemento ci vado dritto
                                    PictureBox buImageGIUNTO = new PictureBox();
                                    buImageGIUNTO.Name = "btGiunto" + nodo.ToString();
                                    buImageGIUNTO.Height = gapObj;
                                    // Length is gapObj * (2 * deltaX - 2). With gapObj 30, deltaX
                                    // 3 gives 90 + 30 = 120 and deltaX 2 gives 60.
                                    buImageGIUNTO.Width = (gapObj * deltaX) + (gapObj * (deltaX - 2));
                                    // A zero or negative result is negated: deltaX 0 gives -60,
                                    // which becomes 60, and deltaX -1 gives -120, which becomes
                                    // 120.
                                    if (buImageGIUNTO.Width <= 0) buImageGIUNTO.Width = buImageGIUNTO.Width * -1;
                                    b = new Bitmap(pbLineO.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageGIUNTO.Image = b;
                                    buImageGIUNTO.SendToBack();
                                    buImageGIUNTO.SizeMode = pbLinePadre.SizeMode;
                                    buImageGIUNTO.Top = dynLabel.Top + gapObj;
                                    buImageGIUNTO.Left = x1;
                                    // x1 moves on by the stretched width, so the next piece starts
                                    // where this one ends.
                                    x1 = x1 + (buImageGIUNTO.Width);
                                    pannello.Controls.Add(buImageGIUNTO);

                                    stepshow = 2;
                                    PictureBox buImageFIGLIO = new PictureBox();
                                    buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                    buImageFIGLIO.Height = gapObj;
                                    buImageFIGLIO.Width = (gapObj);
                                    b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageFIGLIO.Image = b;
                                    buImageFIGLIO.SendToBack();
                                    buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                    buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                    buImageFIGLIO.Left = buImageGIUNTO.Left + buImageGIUNTO.Width;
                                    // The final Left is x1, which already equals the joint's Left
                                    // plus its Width, so both assignments give the same position.
                                    buImageFIGLIO.Left = x1;
                                    // x1 moves on by the joint's width here, and nothing after
                                    // this last-child step reads it again.
                                    x1 = x1 + (buImageGIUNTO.Width);
                                    pannello.Controls.Add(buImageFIGLIO);
                                }
                                else
                                {
                                    // Middle child in a column that is not the next one: a
                                    // stretched joint of 2 * deltaX - 2 cells, then a T piece.
                                    PictureBox buImageO = new PictureBox();
                                    buImageO.Name = "btImageO" + nodo.ToString();
                                    buImageO.Height = (gapObj);
                                    buImageO.Width = (gapObj * deltaX) + (gapObj * (deltaX - 2));
                                    if (buImageO.Width <= 0) buImageO.Width = buImageO.Width * -1;
                                    b = new Bitmap(pbLineO.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageO.Image = b;
                                    buImageO.SendToBack();
                                    buImageO.SizeMode = pbLinePadre.SizeMode;
                                    buImageO.Top = dynLabel.Top + gapObj;
                                    buImageO.Left = dynLabel.Left + gapObj;
                                    // The final Left is x1; it overwrites the value set on the
                                    // line above.
                                    buImageO.Left = x1;
                                    x1 = x1 + (buImageO.Width);
                                    pannello.Controls.Add(buImageO);

                                    stepshow = 2;
                                    PictureBox buImageFIGLIO = new PictureBox();
                                    buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                    buImageFIGLIO.Height = gapObj;
                                    buImageFIGLIO.Width = (gapObj);
                                    b = new Bitmap(pbLineT.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageFIGLIO.Image = b;
                                    buImageFIGLIO.SendToBack();
                                    buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                    buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                    buImageFIGLIO.Left = x1;
                                    x1 = x1 + (gapObj);
                                    pannello.Controls.Add(buImageFIGLIO);

                                }
                            }
                            // Moves the comparison window forward, so the next step measures from
                            // this child's column.
                            Record1 = Figli[i];
                        }
                    }
                }
                else
                {
                    // No children found here: the stub is still added when the caller's earlier
                    // lookup found children. In the zone builders that lookup runs the same query
                    // just before this call.
                    if (disegnaConnettore) pannello.Controls.Add(buNodoV);
                    stepshow = 5;
                }
                // Names the icon by panel: btDeZone for a panel named panelZoneLoop, otherwise
                // btDevice, which is what panel1 and panel2 get as named in InitializeComponent.
                // The name is set last, so an exception above leaves the icon without it.
                if (pannello.Name == "panelZoneLoop") { dynLabel.Name = "btDeZone" + nodo.ToString(); }
                else { dynLabel.Name = "btDevice" + nodo.ToString(); }
            }
            catch (Exception lt) { MessageBox.Show("creaNodo " + stepshow.ToString() + " " + lt.Message); }
        }

        /// <summary>
        /// Right-map counterpart of creaNodo, called from the constructor, with the same layout and
        /// connector rules. Number, address, type, flag bits, colour and children all come from
        /// _TempAGGIORNA; only the Type checks of the image 15 and image 16 overrides read
        /// _Ram_Globale.TempLoop[nCent]. Only the side label gets a tooltip. Errors are reported
        /// with the same creaNodo prefix and stepshow marker.
        /// </summary>
        public void creaNodoAggiornaApoggio(int nodo, int gapObj, int startX, int startY,
        bool Online, int xRadice, int yRadice, ImageList myItem, bool disegnaConnettore, ref System.Windows.Forms.Panel pannello, byte LoopNum, byte nCent)
        {
            // Progress marker shown on failure, following the same sequence as in creaNodo.
            int stepshow = 0;

            try
            {
                Label dynLabel = new Label();
                PictureBox buNodoV = new PictureBox();
                Label labLink = new Label();
                labLink.AutoSize = false;
                // 6-point text, as in the left map.
                labLink.Font = ChangeFontSize(labLink.Font, 6);
                labLink.Width = 130;
                labLink.Height = 50;
                labLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
                ToolTip toolTip1 = new ToolTip();
                ToolTip toolTip2 = new ToolTip();

                // Set up the delays for the ToolTip.
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 1000;
                toolTip1.ReshowDelay = 500;
                // Force the ToolTip text to be displayed whether or not the form is active.
                toolTip1.ShowAlways = true;
                // Same aliasing as in creaNodo: toolTip2 now names toolTip1.
                toolTip2 = toolTip1;
                stepshow = 20;
                // Three-digit device index, so 42 becomes 042.
                labLink.Text = labLink.Text + nodo.ToString("000");
                labLink.Text = labLink.Text + Environment.NewLine;
                // Packs the four Address entries big-endian into one unsigned value, with
                // Address[0] most significant. Entries 1, 2, 3, 4 give ((1 * 256 + 2) * 256 + 3) *
                // 256 + 4 = 16909060. The u suffix keeps the arithmetic unsigned.
                UInt32 sABC = ((((_TempAGGIORNA[nodo].Address[0] * 256u) + _TempAGGIORNA[nodo].Address[1]) * 256u) + _TempAGGIORNA[nodo].Address[2]) * 256u + _TempAGGIORNA[nodo].Address[3];
                // The packed value's decimal text is passed to ConvertAny2Any with 10 and 16, and
                // the result becomes the label's second line.
                labLink.Text = labLink.Text + AnchiseFunction.ConvertAny2Any(Convert.ToString(sABC), 10, 16);
                // Only the side label gets a tooltip here; the icon has none.
                toolTip2.SetToolTip(labLink, labLink.Text);

                // Same placement formula as the left map: the row sets Top and the column sets
                // Left, with 2 * gapObj per cell.
                dynLabel.Top = startX * (gapObj * 2) + yRadice;
                dynLabel.Left = startY * (gapObj * 2) + xRadice;
                // Type counts from 1 against imgLST_Inim, as on the left.
                dynLabel.ImageIndex = _TempAGGIORNA[nodo].Type - 1;
                //This is a SD272 device
                if (AnchiseFunction.IsBitSet(_TempAGGIORNA[nodo].byByte, 0)) dynLabel.ImageIndex = 14;
                //This is a bilanced module
                if (AnchiseFunction.IsBitSet(_TempAGGIORNA[nodo].byByte, 6) && _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Type == 1)
                {
                    // Bit 6 of byByte selects image 15, but only when the Type in
                    // _Ram_Globale.TempLoop[nCent] is 1. It overwrites the image 14 chosen just
                    // above for bit 0, since later matches replace earlier ones.
                    dynLabel.ImageIndex = 15;
                }
                //This is a Sintetized
                if (AnchiseFunction.IsBitSet(_TempAGGIORNA[nodo].byByte, 7) && _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Type == 12)
                {
                    {
                        // Bit 7 with a TempLoop Type of 12 selects image 16. It is checked last,
                        // so it wins over the bit 0 and bit 6 overrides.
                        dynLabel.ImageIndex = 16;
                    }
                }
                // Icons come from imgLST_Inim, as in the left map.
                dynLabel.ImageList = imgLST_Inim;
                stepshow = 30;

                dynLabel.Width = gapObj;
                dynLabel.Height = gapObj;

                buNodoV.Height = gapObj;
                buNodoV.Width = gapObj;
                buNodoV.Top = dynLabel.Top + gapObj;
                buNodoV.Left = dynLabel.Left;
                buNodoV.Name = "imgNodoV" + nodo.ToString();
                buNodoV.Tag = "Tipo=V";
                dynLabel.FlatStyle = btPadre.FlatStyle;
                // Posizione text colours the icon: text containing Red gives red and text
                // containing Yellow gives yellow. A value containing both ends up yellow, because
                // that test runs second.
                if (_TempAGGIORNA[nodo].Posizione.Contains("Red")) dynLabel.BackColor = Color.Red;
                if (_TempAGGIORNA[nodo].Posizione.Contains("Yellow")) dynLabel.BackColor = Color.Yellow;

                stepshow = 1;
                // A transparent copy of the vertical template, which the template's own image
                // later replaces, as on the left.
                Bitmap b = new Bitmap(pbLineV.Image); //adding bitmap
                b.MakeTransparent(Color.FromArgb(255, 255, 255));

                buNodoV.Image = b;
                buNodoV.BringToFront();
                buNodoV.Refresh();
                buNodoV.BringToFront();
                buNodoV.Image = pbLineV.Image;
                buNodoV.SizeMode = pbLineV.SizeMode;


                stepshow = 4;
                // Icon first, then side label, then connectors, which keeps the icon in front of
                // this node's other controls.
                pannello.Controls.Add(dynLabel);


                labLink.Top = dynLabel.Top;
                // Side label 135 pixels left of the icon, the same as in the left map.
                labLink.Left = dynLabel.Left - (135);
                pannello.Controls.Add(labLink);


                stepshow = 7;
                // Children here are the _TempAGGIORNA points whose Logical is not 255 and whose
                // Father is this device.
                trovaFigliAggiorna(nodo, LoopNum, nCent);

                if (Figli.Count > 0)
                {
                    buNodoV.BringToFront();
                    pannello.Controls.Add(buNodoV);
                    if (Figli.Count > 1)
                    {
                        //C'è un padre agganciamolo ma facciamolo su di un livello
                        PictureBox buImageSN = new PictureBox();
                        buImageSN.Name = "btImageSN" + nodo.ToString();
                        // Parent connector two cells tall beside the icon, as in creaNodo.
                        buImageSN.Height = (gapObj * 2);
                        buImageSN.Width = (gapObj);
                        Bitmap bPadre = new Bitmap(pbLinePadre.Image); //adding bitmap
                        b.MakeTransparent(Color.FromArgb(255, 255, 255));

                        buImageSN.Image = bPadre;
                        buImageSN.SendToBack();
                        buImageSN.Image = pbLinePadre.Image;
                        buImageSN.Image = pbLinePadre.Image;
                        buImageSN.SizeMode = pbLinePadre.SizeMode;
                        buImageSN.Top = dynLabel.Top;
                        buImageSN.Left = dynLabel.Left + gapObj;
                        pannello.Controls.Add(buImageSN);

                        stepshow = 2;
                        // Child comparison starts from the first child, and x1 begins at icon Left
                        // + 2 * gapObj.
                        int Record1 = Figli[0];
                        int Record2 = 0;
                        int x1 = buImageSN.Left + gapObj;


                        for (int i = 1; i < Figli.Count; i++)
                        {
                            int[] a = new int[2];
                            int[] b2 = new int[2];
                            Record2 = Figli[i];
                            // Column lookups use the Aggiorna grid, the same grid this node came
                            // from.
                            trovaInGriglia2Aggiorna(Record1, ref a, LoopNum, nCent);
                            trovaInGriglia2Aggiorna(Record2, ref b2, LoopNum, nCent);
                            // Example: the previous child at column 6 and the next at column 9
                            // give deltaX 3 and a stretched joint of 4 * gapObj.
                            int deltaX = b2[1] - a[1];
                            if (deltaX == 1)
                            {
                                if (i == Figli.Count - 1)
                                {
                                    //Sono all'ultimo elemento ci vado dritto
                                    if (i != 1)
                                    {
                                        // Last child in the next column, after at least two steps:
                                        // a one-cell joint, then the end piece.
                                        PictureBox buImageGIUNTOOV = new PictureBox();
                                        buImageGIUNTOOV.Name = "btGiunto" + nodo.ToString();
                                        buImageGIUNTOOV.Height = gapObj;
                                        buImageGIUNTOOV.Width = (gapObj);
                                        b = new Bitmap(imageListConnect.Images[6]); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageGIUNTOOV.Image = b;
                                        buImageGIUNTOOV.SendToBack();
                                        buImageGIUNTOOV.SizeMode = pbLinePadre.SizeMode;
                                        buImageGIUNTOOV.Top = dynLabel.Top + gapObj;
                                        buImageGIUNTOOV.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageGIUNTOOV);

                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buNodoV.Tag = "Tipo=V";
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        buImageFIGLIO.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                    else
                                    {
                                        // Only two children, in adjacent columns: a single end
                                        // piece at the starting x1 position.
                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        buImageFIGLIO.Left = dynLabel.Left + ((i + 1) * gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                }
                                else
                                {
                                    // First of several children: a T piece.
                                    if (i == 1)
                                    {
                                        //Sono al primo elemento metto la T
                                        PictureBox buImageT = new PictureBox();
                                        buImageT.Name = "btUltimoF" + nodo.ToString();
                                        buImageT.Height = gapObj;
                                        buImageT.Width = (gapObj);
                                        b = new Bitmap(pbLineT.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageT.Image = b;
                                        buImageT.SendToBack();
                                        buImageT.SizeMode = pbLinePadre.SizeMode;
                                        buImageT.Top = dynLabel.Top + gapObj;
                                        buImageT.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageT);
                                    }
                                    else
                                    {
                                        // Later middle child in the next column: a joint plus a T,
                                        // two cells in all.
                                        PictureBox buImageT = new PictureBox();
                                        buImageT.Name = "btGiunto" + nodo.ToString();
                                        buImageT.Height = gapObj;
                                        buImageT.Width = (gapObj);
                                        b = new Bitmap(pbLineO.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageT.Image = b;
                                        buImageT.SendToBack();
                                        buImageT.SizeMode = pbLinePadre.SizeMode;
                                        buImageT.Top = dynLabel.Top + gapObj;
                                        buImageT.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageT);

                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineT.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        buImageFIGLIO.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                }
                            }
                            else
                            {
                                if (i == Figli.Count - 1)
                                {
                                    //Sono all'ultimo elemento ci vado dritto
                                    PictureBox buImageGIUNTO = new PictureBox();
                                    buImageGIUNTO.Name = "btGiunto" + nodo.ToString();
                                    buImageGIUNTO.Height = gapObj;
                                    // Stretched length is gapObj * (2 * deltaX - 2): deltaX 4 with
                                    // gapObj 30 gives 120 + 60 = 180.
                                    buImageGIUNTO.Width = (gapObj * deltaX) + (gapObj * (deltaX - 2));
                                    // Lengths that are zero or negative, from deltaX 0 or a
                                    // negative deltaX, are flipped to positive.
                                    if (buImageGIUNTO.Width <= 0) buImageGIUNTO.Width = buImageGIUNTO.Width * -1;
                                    b = new Bitmap(pbLineO.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageGIUNTO.Image = b;
                                    buImageGIUNTO.SendToBack();
                                    buImageGIUNTO.SizeMode = pbLinePadre.SizeMode;
                                    buImageGIUNTO.Top = dynLabel.Top + gapObj;
                                    buImageGIUNTO.Left = x1;
                                    x1 = x1 + (buImageGIUNTO.Width);
                                    pannello.Controls.Add(buImageGIUNTO);

                                    stepshow = 2;
                                    PictureBox buImageFIGLIO = new PictureBox();
                                    buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                    buImageFIGLIO.Height = gapObj;
                                    buImageFIGLIO.Width = (gapObj);
                                    b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageFIGLIO.Image = b;
                                    buImageFIGLIO.SendToBack();
                                    buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                    buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                    buImageFIGLIO.Left = buImageGIUNTO.Left + buImageGIUNTO.Width;
                                    // x1 here equals the joint's right edge.
                                    buImageFIGLIO.Left = x1;
                                    x1 = x1 + (buImageGIUNTO.Width);
                                    pannello.Controls.Add(buImageFIGLIO);
                                }
                                else
                                {
                                    PictureBox buImageO = new PictureBox();
                                    buImageO.Name = "btImageO" + nodo.ToString();
                                    buImageO.Height = (gapObj);
                                    // Middle child in a column that is not the next one: the same
                                    // stretched length rule, followed by a T.
                                    buImageO.Width = (gapObj * deltaX) + (gapObj * (deltaX - 2));
                                    if (buImageO.Width <= 0) buImageO.Width = buImageO.Width * -1;
                                    b = new Bitmap(pbLineO.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageO.Image = b;
                                    buImageO.SendToBack();
                                    buImageO.SizeMode = pbLinePadre.SizeMode;
                                    buImageO.Top = dynLabel.Top + gapObj;
                                    buImageO.Left = dynLabel.Left + gapObj;
                                    buImageO.Left = x1;
                                    x1 = x1 + (buImageO.Width);
                                    pannello.Controls.Add(buImageO);

                                    stepshow = 2;
                                    PictureBox buImageFIGLIO = new PictureBox();
                                    buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                    buImageFIGLIO.Height = gapObj;
                                    buImageFIGLIO.Width = (gapObj);
                                    b = new Bitmap(pbLineT.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageFIGLIO.Image = b;
                                    buImageFIGLIO.SendToBack();
                                    buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                    buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                    buImageFIGLIO.Left = x1;
                                    x1 = x1 + (gapObj);
                                    pannello.Controls.Add(buImageFIGLIO);

                                }
                            }
                            // The next step measures from this child.
                            Record1 = Figli[i];
                        }
                    }
                }
                else
                {
                    // Childless device: the stub appears only if the caller's lookup reported
                    // children.
                    if (disegnaConnettore) pannello.Controls.Add(buNodoV);
                    stepshow = 5;
                }
                // The icon's name prefix depends on the panel name, as in creaNodo.
                if (pannello.Name == "panelZoneLoop") { dynLabel.Name = "btDeZone" + nodo.ToString(); }
                else { dynLabel.Name = "btDevice" + nodo.ToString(); }
            }
            catch (Exception lt) { MessageBox.Show("creaNodo " + stepshow.ToString() + " " + lt.Message); }
        }

        /// <summary>
        /// Variant of creaNodoAggiornaApoggio that reads number, address, type and flag bits from
        /// _Ram_Globale.TempLoop[nCent].Tpoint[nodo] instead of _TempAGGIORNA. The Red or Yellow
        /// colouring and the children list still come from _TempAGGIORNA. creaLoopZoneAggiorna
        /// calls it, and its layout and connector rules match creaNodo.
        /// </summary>
        public void creaNodoAggiorna(int nodo, int gapObj, int startX, int startY,
        bool Online, int xRadice, int yRadice, ImageList myItem, bool disegnaConnettore, ref System.Windows.Forms.Panel pannello, byte LoopNum, byte nCent)
        {
            // Same stepshow markers as the other node builders, and the error message also starts
            // with creaNodo.
            int stepshow = 0;

            try
            {
                Label dynLabel = new Label();
                PictureBox buNodoV = new PictureBox();
                Label labLink = new Label();
                labLink.AutoSize = false;
                labLink.Font = ChangeFontSize(labLink.Font, 6);
                labLink.Width = 130;
                labLink.Height = 50;
                labLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
                ToolTip toolTip1 = new ToolTip();
                ToolTip toolTip2 = new ToolTip();

                // Set up the delays for the ToolTip.
                toolTip1.AutoPopDelay = 5000;
                toolTip1.InitialDelay = 1000;
                toolTip1.ReshowDelay = 500;
                // Force the ToolTip text to be displayed whether or not the form is active.
                toolTip1.ShowAlways = true;
                // toolTip2 and toolTip1 now refer to one object.
                toolTip2 = toolTip1;
                stepshow = 20;
                labLink.Text = labLink.Text + nodo.ToString("000");
                labLink.Text = labLink.Text + Environment.NewLine;
                // Big-endian packing of the TempLoop point's four Address entries: 0, 0, 1, 0
                // gives 256.
                UInt32 sABC = ((((_Ram_Globale.TempLoop[nCent].Tpoint[nodo].Address[0] * 256u) + _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Address[1]) * 256u) + _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Address[2]) * 256u + _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Address[3];
                // The converted text forms the second line, below the three-digit index.
                labLink.Text = labLink.Text + AnchiseFunction.ConvertAny2Any(Convert.ToString(sABC), 10, 16);
                toolTip2.SetToolTip(labLink, labLink.Text);

                // Row 5, column 0 with gapObj 30 gives Top 5 * 60 + 50 = 350 and Left 160.
                dynLabel.Top = startX * (gapObj * 2) + yRadice;
                dynLabel.Left = startY * (gapObj * 2) + xRadice;
                // Type is taken from TempLoop and counts from 1, so Type 4 shows image 3.
                dynLabel.ImageIndex = _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Type - 1;
                //This is a SD272 device
                if (AnchiseFunction.IsBitSet(_Ram_Globale.TempLoop[nCent].Tpoint[nodo].byByte, 0)) dynLabel.ImageIndex = 14;
                //This is a bilanced module
                if (AnchiseFunction.IsBitSet(_Ram_Globale.TempLoop[nCent].Tpoint[nodo].byByte, 6) && _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Type == 1)
                {
                    // Bit 6 with Type 1 selects image 15, replacing the image 14 chosen for bit 0
                    // if both bits are set.
                    dynLabel.ImageIndex = 15;
                }
                //This is a Sintetized
                if (AnchiseFunction.IsBitSet(_Ram_Globale.TempLoop[nCent].Tpoint[nodo].byByte, 7) && _Ram_Globale.TempLoop[nCent].Tpoint[nodo].Type == 12)
                {
                    {
                        // Bit 7 with Type 12 selects image 16, applied last.
                        dynLabel.ImageIndex = 16;
                    }
                }
                dynLabel.ImageList = imgLST_Inim;
                stepshow = 30;

                dynLabel.Width = gapObj;
                dynLabel.Height = gapObj;

                buNodoV.Height = gapObj;
                buNodoV.Width = gapObj;
                buNodoV.Top = dynLabel.Top + gapObj;
                buNodoV.Left = dynLabel.Left;
                buNodoV.Name = "imgNodoV" + nodo.ToString();
                buNodoV.Tag = "Tipo=V";
                dynLabel.FlatStyle = btPadre.FlatStyle;
                // The colour comes from _TempAGGIORNA even though the rest of the device data here
                // comes from TempLoop; both arrays are indexed by the same nodo.
                if (_TempAGGIORNA[nodo].Posizione.Contains("Red")) dynLabel.BackColor = Color.Red;
                if (_TempAGGIORNA[nodo].Posizione.Contains("Yellow")) dynLabel.BackColor = Color.Yellow;

                stepshow = 1;
                Bitmap b = new Bitmap(pbLineV.Image); //adding bitmap
                b.MakeTransparent(Color.FromArgb(255, 255, 255));

                buNodoV.Image = b;
                buNodoV.BringToFront();
                buNodoV.Refresh();
                buNodoV.BringToFront();
                buNodoV.Image = pbLineV.Image;
                buNodoV.SizeMode = pbLineV.SizeMode;


                stepshow = 4;
                // Icon added before the side label and connectors.
                pannello.Controls.Add(dynLabel);


                labLink.Top = dynLabel.Top;
                labLink.Left = dynLabel.Left - (135);
                pannello.Controls.Add(labLink);


                stepshow = 7;
                // Children come from _TempAGGIORNA, the same source as the colour.
                trovaFigliAggiorna(nodo, LoopNum, nCent);

                if (Figli.Count > 0)
                {
                    buNodoV.BringToFront();
                    pannello.Controls.Add(buNodoV);
                    // Two or more children: a parent connector and a horizontal run.
                    if (Figli.Count > 1)
                    {
                        //C'è un padre agganciamolo ma facciamolo su di un livello
                        PictureBox buImageSN = new PictureBox();
                        buImageSN.Name = "btImageSN" + nodo.ToString();
                        buImageSN.Height = (gapObj * 2);
                        buImageSN.Width = (gapObj);
                        Bitmap bPadre = new Bitmap(pbLinePadre.Image); //adding bitmap
                        b.MakeTransparent(Color.FromArgb(255, 255, 255));

                        buImageSN.Image = bPadre;
                        buImageSN.SendToBack();
                        buImageSN.Image = pbLinePadre.Image;
                        buImageSN.Image = pbLinePadre.Image;
                        buImageSN.SizeMode = pbLinePadre.SizeMode;
                        buImageSN.Top = dynLabel.Top;
                        buImageSN.Left = dynLabel.Left + gapObj;
                        pannello.Controls.Add(buImageSN);

                        stepshow = 2;
                        int Record1 = Figli[0];
                        int Record2 = 0;
                        // x1 starts one cell right of the parent connector.
                        int x1 = buImageSN.Left + gapObj;


                        for (int i = 1; i < Figli.Count; i++)
                        {
                            int[] a = new int[2];
                            int[] b2 = new int[2];
                            Record2 = Figli[i];
                            // Both children are located in AggiornaGrigliaLoops.
                            trovaInGriglia2Aggiorna(Record1, ref a, LoopNum, nCent);
                            trovaInGriglia2Aggiorna(Record2, ref b2, LoopNum, nCent);
                            // deltaX compares columns only; rows play no part in choosing the
                            // pieces.
                            int deltaX = b2[1] - a[1];
                            if (deltaX == 1)
                            {
                                if (i == Figli.Count - 1)
                                {
                                    //Sono all'ultimo elemento ci vado dritto
                                    if (i != 1)
                                    {
                                        PictureBox buImageGIUNTOOV = new PictureBox();
                                        buImageGIUNTOOV.Name = "btGiunto" + nodo.ToString();
                                        buImageGIUNTOOV.Height = gapObj;
                                        buImageGIUNTOOV.Width = (gapObj);
                                        b = new Bitmap(imageListConnect.Images[6]); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageGIUNTOOV.Image = b;
                                        buImageGIUNTOOV.SendToBack();
                                        buImageGIUNTOOV.SizeMode = pbLinePadre.SizeMode;
                                        buImageGIUNTOOV.Top = dynLabel.Top + gapObj;
                                        buImageGIUNTOOV.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageGIUNTOOV);

                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buNodoV.Tag = "Tipo=V";
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        buImageFIGLIO.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                    else
                                    {
                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        // i + 1 is 2 here, so Left is icon Left + 60 when gapObj
                                        // is 30.
                                        buImageFIGLIO.Left = dynLabel.Left + ((i + 1) * gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                }
                                else
                                {
                                    // First middle child: a T piece, with x1 moving on one cell.
                                    if (i == 1)
                                    {
                                        //Sono al primo elemento metto la T
                                        PictureBox buImageT = new PictureBox();
                                        buImageT.Name = "btUltimoF" + nodo.ToString();
                                        buImageT.Height = gapObj;
                                        buImageT.Width = (gapObj);
                                        b = new Bitmap(pbLineT.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageT.Image = b;
                                        buImageT.SendToBack();
                                        buImageT.SizeMode = pbLinePadre.SizeMode;
                                        buImageT.Top = dynLabel.Top + gapObj;
                                        buImageT.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageT);
                                    }
                                    else
                                    {
                                        // Later middle child in the next column: a joint and a T.
                                        PictureBox buImageT = new PictureBox();
                                        buImageT.Name = "btGiunto" + nodo.ToString();
                                        buImageT.Height = gapObj;
                                        buImageT.Width = (gapObj);
                                        b = new Bitmap(pbLineO.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageT.Image = b;
                                        buImageT.SendToBack();
                                        buImageT.SizeMode = pbLinePadre.SizeMode;
                                        buImageT.Top = dynLabel.Top + gapObj;
                                        buImageT.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageT);

                                        PictureBox buImageFIGLIO = new PictureBox();
                                        buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                        buImageFIGLIO.Height = gapObj;
                                        buImageFIGLIO.Width = (gapObj);
                                        b = new Bitmap(pbLineT.Image); //adding bitmap
                                        b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                        buImageFIGLIO.Image = b;
                                        buImageFIGLIO.SendToBack();
                                        buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                        buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                        buImageFIGLIO.Left = x1;
                                        x1 = x1 + (gapObj);
                                        pannello.Controls.Add(buImageFIGLIO);
                                    }
                                }
                            }
                            else
                            {
                                if (i == Figli.Count - 1)
                                {
                                    //Sono all'ultimo elemento ci vado dritto
                                    PictureBox buImageGIUNTO = new PictureBox();
                                    buImageGIUNTO.Name = "btGiunto" + nodo.ToString();
                                    buImageGIUNTO.Height = gapObj;
                                    // Width of 2 * deltaX - 2 cells: deltaX 5 gives 8 cells, 240
                                    // pixels at gapObj 30.
                                    buImageGIUNTO.Width = (gapObj * deltaX) + (gapObj * (deltaX - 2));
                                    if (buImageGIUNTO.Width <= 0) buImageGIUNTO.Width = buImageGIUNTO.Width * -1;
                                    b = new Bitmap(pbLineO.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageGIUNTO.Image = b;
                                    buImageGIUNTO.SendToBack();
                                    buImageGIUNTO.SizeMode = pbLinePadre.SizeMode;
                                    buImageGIUNTO.Top = dynLabel.Top + gapObj;
                                    buImageGIUNTO.Left = x1;
                                    // The next piece starts at the joint's right edge.
                                    x1 = x1 + (buImageGIUNTO.Width);
                                    pannello.Controls.Add(buImageGIUNTO);

                                    stepshow = 2;
                                    PictureBox buImageFIGLIO = new PictureBox();
                                    buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                    buImageFIGLIO.Height = gapObj;
                                    buImageFIGLIO.Width = (gapObj);
                                    b = new Bitmap(pbLineFiglio.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageFIGLIO.Image = b;
                                    buImageFIGLIO.SendToBack();
                                    buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                    buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                    buImageFIGLIO.Left = buImageGIUNTO.Left + buImageGIUNTO.Width;
                                    buImageFIGLIO.Left = x1;
                                    // Last child: x1 is not read again after this step.
                                    x1 = x1 + (buImageGIUNTO.Width);
                                    pannello.Controls.Add(buImageFIGLIO);
                                }
                                else
                                {
                                    PictureBox buImageO = new PictureBox();
                                    buImageO.Name = "btImageO" + nodo.ToString();
                                    buImageO.Height = (gapObj);
                                    // The same stretched length rule for a middle child.
                                    buImageO.Width = (gapObj * deltaX) + (gapObj * (deltaX - 2));
                                    if (buImageO.Width <= 0) buImageO.Width = buImageO.Width * -1;
                                    b = new Bitmap(pbLineO.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageO.Image = b;
                                    buImageO.SendToBack();
                                    buImageO.SizeMode = pbLinePadre.SizeMode;
                                    buImageO.Top = dynLabel.Top + gapObj;
                                    buImageO.Left = dynLabel.Left + gapObj;
                                    buImageO.Left = x1;
                                    x1 = x1 + (buImageO.Width);
                                    pannello.Controls.Add(buImageO);

                                    stepshow = 2;
                                    PictureBox buImageFIGLIO = new PictureBox();
                                    buImageFIGLIO.Name = "btUltimoF" + nodo.ToString();
                                    buImageFIGLIO.Height = gapObj;
                                    buImageFIGLIO.Width = (gapObj);
                                    b = new Bitmap(pbLineT.Image); //adding bitmap
                                    b.MakeTransparent(Color.FromArgb(255, 255, 255));
                                    buImageFIGLIO.Image = b;
                                    buImageFIGLIO.SendToBack();
                                    buImageFIGLIO.SizeMode = pbLinePadre.SizeMode;
                                    buImageFIGLIO.Top = dynLabel.Top + gapObj;
                                    buImageFIGLIO.Left = x1;
                                    x1 = x1 + (gapObj);
                                    pannello.Controls.Add(buImageFIGLIO);

                                }
                            }
                            // Shift the window to this child.
                            Record1 = Figli[i];
                        }
                    }
                }
                else
                {
                    // The stub is added only when the caller flagged children.
                    if (disegnaConnettore) pannello.Controls.Add(buNodoV);
                    stepshow = 5;
                }
                // btDeZone or btDevice prefix, chosen by the panel's name.
                if (pannello.Name == "panelZoneLoop") { dynLabel.Name = "btDeZone" + nodo.ToString(); }
                else { dynLabel.Name = "btDevice" + nodo.ToString(); }
            }
            catch (Exception lt) { MessageBox.Show("creaNodo " + stepshow.ToString() + " " + lt.Message); }
        }

        /// <summary>
        /// Rebuilds Figli with every _TempAGGIORNA index from 0 to 240 whose Logical is not 255 and
        /// whose Father equals Padre, in ascending order. The node builders pair neighbouring
        /// entries in this order when they measure column gaps. A Padre that no point names as its
        /// Father leaves Figli empty.
        /// </summary>
        public void trovaFigliAggiorna(int Padre, byte Loop, byte centrale)
        {
            // Cleared first, so results of an earlier lookup never mix in.
            Figli.Clear();
            for (int i = 0; 241 > i; i++)
            {
                // Points with Logical 255 are skipped; this is the same value the zone filters
                // test.
                if ((_TempAGGIORNA[i].Logical != 255))
                {
                    if (_TempAGGIORNA[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Left-map version: collects the device indices from 0 to 240 in the table at the _A path
        /// whose Enrolled equals 16 and whose Father equals Padre, in ascending order.
        /// </summary>
        public void trovaFigli(int Padre, byte Loop, byte centrale)
        {
            // Cleared on every call. creaLoopZone and creaNodo each call this for the same device,
            // and the second call rebuilds the same list.
            Figli.Clear();
            for (int i = 0; 241 > i; i++)
            {
                // Only devices with Enrolled equal to 16 count as children; the others are skipped
                // even when their Father matches.
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 16))
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father == Padre)
                    {
                        Figli.Add(i);
                    }
                }
            }
        }
    }
}
