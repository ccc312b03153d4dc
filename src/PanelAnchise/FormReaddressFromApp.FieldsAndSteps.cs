/*
 * Compares the enrolled devices of one loop in the panel memory image (_Ram_Globale, reached
 * through LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]]) with a device list
 * from an app file, and drives the user through numbered steps. InziaConfronto snapshots enrolled
 * logical addresses and serial numbers, then fills the grids. ImpostaStep switches layouts: step
 * -1 restores and recompares, step 0 applies every app row and runs PROCEDURA_AGGIORNA, and step 1
 * calls finalStep. CopiaTempSuAppoggio rebuilds a per-logical table of type, address, father and
 * position from the coordinates stored in the procedure grid. AggiornaStruct copies one device's
 * programming to another logical slot.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using static PanelAnchise.AnchiseGraphics;
using System.IO;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ionic.Zip;
using System.Linq;


namespace PanelAnchise
{
    public partial class FormReaddressFromApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Panel memory image read and written by every step; AggiornaStruct passes it by ref to
        /// the serialise and parse helpers.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public string AppFilePath = "";
        /// <summary>
        /// Index path into the memory image: entries 0, 1, 3 and 4 select LanCluster, Nodo,
        /// LoopModulePrg and LoopPrg.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Selects the TempLoop entry that CopiaToStructTemp writes into.
        /// </summary>
        public byte nCent = 0;
        public byte nLoop = 0;
        public AnchiseComm _Comm;
        public FormMain _Main;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// The arrays below have 241 slots, one per logical address 0..240, matching the loops over
        /// 241 devices.
        /// </summary>
        private AnchiseGeneral.T_LoopDevPrg[] _appoggioLoop = new AnchiseGeneral.T_LoopDevPrg[241];
        private AnchiseGeneral.T_tppoint[] _appoggioTemp = new AnchiseGeneral.T_tppoint[241];
        private byte[] _appEmergency = new byte[241];
        public int ScrollingRowIndex = 0;
        public bool ok = true;
        /// <summary>
        /// Working table rebuilt by CopiaTempSuAppoggio and indexed by logical address; a slot
        /// whose Logical is 0xff is empty.
        /// </summary>
        AnchiseGeneral.T_tppoint[] _TempAGGIORNA = new AnchiseGeneral.T_tppoint[241];
        public byte[,] grigliaFattoriali = new byte[241, 241];
        public List<List<byte[,]>> ListaListaGrigliePermutate = new List<List<byte[,]>>();
        public AnchiseFunction.Root _root = new AnchiseFunction.Root();
        public AnchiseFunction.Systems _currentSys = new AnchiseFunction.Systems();
        public AnchiseFunction.loops _currentLoop = new AnchiseFunction.loops();
        public AnchiseFunction.zones _currentZone = new AnchiseFunction.zones();
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        public uint AddresVarius = 0;
        /// <summary>
        /// Starts at -1, the same value ImpostaStep uses for its initial comparison layout.
        /// </summary>
        public int _CurrentStep = -1;
        /// <summary>
        /// When it equals 1, InziaConfronto toggles the RAM view through the btnViewRam click
        /// handler.
        /// </summary>
        public int _startLoopEmpty = 0;
        public List<int> ZoneRamDefinite = new List<int>();
        public List<int> ZoneAppDefinite = new List<int>();
        public bool view_DgRam = true;
        public ucLoop _ucl;
        /// <summary>
        /// Parallel lists filled by InziaConfronto: the same index holds an enrolled logical
        /// address and its serial number.
        /// </summary>
        public List<int> LogiciRamStart = new List<int>();
        public List<uint> FisiciRamStart = new List<uint>();
        /// <summary>
        /// These step lists are replaced with empty lists by ImpostaStep(-1), so a restart discards
        /// recorded operations.
        /// </summary>
        public List<int> LogiciRamStep1 = new List<int>();
        public List<String> TypeOperation = new List<string>();
        public List<String> ValueOperation = new List<string>();
        public List<uint> FisiciRamStep1 = new List<uint>();
        public List<int> LogiciRamSwapOld = new List<int>();
        public List<uint> FisiciRamSwapOld = new List<uint>();
        public List<uint> FisiciRamSwapNew = new List<uint>();
        public int IndiceColonnaAggiorna = 0;
        public int[,] IndColonnaAggiorna = new int[49, 16];
        public List<int> Figli = new List<int>();
        public bool MapEqual = true;
        private bool ClickOk = false;

        #region Componenti Designer
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgLoop;
        private System.Windows.Forms.DataGridView dgLoopFromProcedure;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Button btAggiornaAll;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btExit;
        private System.Windows.Forms.Label lblOld;
        private System.Windows.Forms.Label lblLoopFromProcedure;
        public System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.ImageList imgLST_Inim_H;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnForward;
        private System.Windows.Forms.DataGridView dgFromApp;
        private System.Windows.Forms.Label lblFromApp;
        private System.Windows.Forms.Button btnUpApp;
        private System.Windows.Forms.Button btnDownApp;
        private System.Windows.Forms.Button btnSuRam;
        private System.Windows.Forms.Button btnGiuRam;
        private System.Windows.Forms.Button btnAcquireFromPanel;
        private System.Windows.Forms.Button btnUpProcedure;
        private System.Windows.Forms.Button btnDownProcedure;
        private System.Windows.Forms.Panel pnlZone;
        private System.Windows.Forms.FlowLayoutPanel flwPanelZoneApp;
        private System.Windows.Forms.FlowLayoutPanel flwPanelZone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblZoneApp;
        private System.Windows.Forms.Label lblZone;
        private System.Windows.Forms.Button btnZoneConfig;
        private System.Windows.Forms.Button btnViewRam;
        private System.Windows.Forms.Panel pnlRam;
        private System.Windows.Forms.ImageList imagelistApp;
        private System.Windows.Forms.ImageList imgProcedure;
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
        private System.Windows.Forms.DataGridViewButtonColumn dataGridViewButtonColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn TipoA;
        private System.Windows.Forms.DataGridViewTextBoxColumn StatoApp;
        private System.Windows.Forms.DataGridViewTextBoxColumn Zona;

        #endregion

        //Costruttore
        public FormReaddressFromApp(ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale,
                                        globaldatatype DatiGlobali, int[] A,
                                        byte _nCent, byte _nLoop, ucLoop ucl)
        {
            // InitializeComponent must run first, because ImpostaGrafica and the tooltip call
            // below use controls it creates.
            InitializeComponent();
            ImpostaGrafica();
            _DatiGlobali = DatiGlobali;
            _Ram_Globale = Ram_Globale;
            _A = A;
            nCent = _nCent;
            nLoop = _nLoop;

            // Marks every _appoggioTemp slot as empty (0xff) so that CopiaToStructTemp ignores
            // slots that were never filled.
            StructTempToCopia();

            _ucl = ucl;
            toolTip1.SetToolTip(this.dgLoop, "");
        }
        /// <summary>
        /// Rebuilds _TempAGGIORNA from dgLoopFromProcedure: cell 1 is the logical address, cell 2
        /// the hex physical address, cell 3 the type, and cell 8 a "first,second" grid coordinate.
        /// Rows are first placed in 241x241 grids, then scanned column by column to derive each
        /// device's father from its neighbour in the previous column.
        /// </summary>
        private void CopiaTempSuAppoggio()
        {

            // Reset every slot to the empty marker, so logicals absent from the grid keep Type,
            // Father and Logical at 0xff and byByte at 0.
            for (int i = 0; i < 241; i++)
            {   _TempAGGIORNA[i].Type = 0xff;
                _TempAGGIORNA[i].Address = new byte[4];
                _TempAGGIORNA[i].Address[0] = 0xff;
                _TempAGGIORNA[i].Address[1] = 0xff;
                _TempAGGIORNA[i].Address[2] = 0xff;
                _TempAGGIORNA[i].Address[3] = 0xff;
                _TempAGGIORNA[i].Father = 0xff;
                _TempAGGIORNA[i].Logical = 0xff;
                _TempAGGIORNA[i].Posizione = "";
                _TempAGGIORNA[i].disegnato = false;
                _TempAGGIORNA[i].byByte = 0;
            }

            // Three grids share one coordinate system: logical, type and address text. A logical
            // of 0 means the cell is empty, so logical 0 cannot be placed.
            byte[,] _appausiliario = new byte[241, 241];
            byte[,] _appTipo = new byte[241, 241];
            string[,] _appAddress = new string[241, 241];

            for (int i = 0; i < dgLoopFromProcedure.RowCount; i++)
            {
                if (dgLoopFromProcedure.Rows[i].Cells[2].Value != null)
                {
                    if (dgLoopFromProcedure.Rows[i].Cells[2].Value.ToString() != "")
                    {
                        if (dgLoopFromProcedure.Rows[i].Cells[8].Value.ToString() != "")
                        {
                            // Cell 8 is split on commas. A coordinate outside 0..240 or a
                            // non-numeric part throws out of this method, and when two rows share
                            // a coordinate the later row overwrites the earlier one.
                            String[] _cooRaM = dgLoopFromProcedure.Rows[i].Cells[8].Value.ToString().Split(',');
                            if (_cooRaM.Length >= 2)
                            {
                                _appausiliario[Convert.ToInt32(_cooRaM[0]), Convert.ToInt32(_cooRaM[1])] = Convert.ToByte(dgLoopFromProcedure.Rows[i].Cells[1].Value.ToString());
                                _appTipo[Convert.ToInt32(_cooRaM[0]), Convert.ToInt32(_cooRaM[1])] = Convert.ToByte(dgLoopFromProcedure.Rows[i].Cells[3].Value.ToString());
                                _appAddress[Convert.ToInt32(_cooRaM[0]), Convert.ToInt32(_cooRaM[1])] = Convert.ToString(dgLoopFromProcedure.Rows[i].Cells[2].Value.ToString());
                            }
                        }
                    }
                }
            }

            // The outer loop walks the second coordinate (fF) and the inner loop the first (sS).
            // Every device in column fF-1 is therefore filled before any device of column fF.
            for (int fF = 0; fF < 241; fF++)
            {
                for (int sS = 0; sS < 241; sS++)
                {
                    if (_appausiliario[sS, fF] != 0)
                    {

                        int i = _appausiliario[sS, fF];
                        _TempAGGIORNA[i].Logical = (byte)i;
                        _TempAGGIORNA[i].Type = _appTipo[sS, fF];
                        // ConvertAny2Any is called with bases 16 and 10 and the result is parsed
                        // as UInt32. The shifts then store it most significant byte first, so
                        // 0x1A2B3C4D becomes Address = {1A, 2B, 3C, 4D}.
                        UInt32 ads = Convert.ToUInt32(AnchiseFunction.ConvertAny2Any(_appAddress[sS, fF], 16, 10));
                        _TempAGGIORNA[i].Address[0] = (byte)(ads >> 24);
                        _TempAGGIORNA[i].Address[1] = (byte)(ads >> 16);
                        _TempAGGIORNA[i].Address[2] = (byte)(ads >> 8);
                        _TempAGGIORNA[i].Address[3] = (byte)(ads);
                        // Takes the back colour name of cell 9 in row Logical-1, so grid row n-1
                        // must hold logical n. With logical 5 it reads row 4.
                        _TempAGGIORNA[i].Posizione = dgLoopFromProcedure.Rows[_TempAGGIORNA[i].Logical - 1].Cells[9].Style.BackColor.Name.ToString();

                        // byByte is copied from the first point in TempLoop[0] whose serial number
                        // equals the address. If none matches, it stays 0 from the reset.
                        for (int bb=0; bb < _Ram_Globale.TempLoop[0].Tpoint.Length;bb++)
                        {
                            if (_Ram_Globale.TempLoop[0].Tpoint[bb].SerialNumeber == ads)
                            {
                                _TempAGGIORNA[i].byByte = _Ram_Globale.TempLoop[0].Tpoint[bb].byByte;
                                break;
                            }
                        }
                        
                        //verifico i figli


                        string[] coord = new string[2];
                        coord[0] = sS.ToString();
                        coord[1] = fF.ToString();
                        // coord always has two entries here. The father is the logical in the
                        // previous column (fF-1), as long as that column exists.
                        if (coord.Length >= 2)
                        {
                            byte FATHER_GUI_FIGLIO = 0xff;
                            if ((Convert.ToInt32(coord[1])) > 0)
                            {
                                // In the first row the left neighbour is taken even when it is 0.
                                // So a device at (0,3) with an empty cell at (0,2) gets father 0,
                                // not 0xff.
                                if ((Convert.ToInt32(coord[0])) == 0)
                                {
                                    FATHER_GUI_FIGLIO = _appausiliario[(Convert.ToInt32(coord[0])), (Convert.ToInt32(coord[1]) - 1)];
                                    _TempAGGIORNA[i].Father = FATHER_GUI_FIGLIO;
                                }
                                else
                                {
                                    if (_appausiliario[(Convert.ToInt32(coord[0])), (Convert.ToInt32(coord[1]) - 1)] != 0)
                                    {
                                        FATHER_GUI_FIGLIO = _appausiliario[(Convert.ToInt32(coord[0])), (Convert.ToInt32(coord[1]) - 1)];
                                        _TempAGGIORNA[i].Father = FATHER_GUI_FIGLIO;
                                    }
                                    else
                                    {
                                        // Otherwise scan upward in the previous column for the
                                        // nearest filled cell. A device at (4,2) with (4,1) empty
                                        // and (2,1) holding logical 7 gets father 7. If nothing is
                                        // found the father stays 0xff.
                                        for (int ll = (Convert.ToInt32(coord[0])) - 1; ll >= 0; ll--)
                                        {
                                            if (_appausiliario[ll, (Convert.ToInt32(coord[1]) - 1)] != 0)
                                            {
                                                FATHER_GUI_FIGLIO = _appausiliario[(ll), (Convert.ToInt32(coord[1]) - 1)];
                                                break;
                                            }
                                        }
                                        _TempAGGIORNA[i].Father = FATHER_GUI_FIGLIO;
                                    }
                                }
                            }
                            else
                            {
                                // Devices in column 0 have no previous column, so their father is
                                // 0xff.
                                _TempAGGIORNA[i].Father = FATHER_GUI_FIGLIO;
                            }
                        }


                    }
                }
            }
        }
        /// <summary>
        /// Resets all 241 _appoggioTemp slots to the 0xff empty marker, including the four address
        /// bytes, which get a new 4-byte array each.
        /// </summary>
        private void StructTempToCopia()
        {
            for (int i = 0; i < 241; i++)
            {
                _appoggioTemp[i].Type = 0xff;
                _appoggioTemp[i].Address = new byte[4];
                _appoggioTemp[i].Address[0] = 0xff;
                _appoggioTemp[i].Address[1] = 0xff;
                _appoggioTemp[i].Address[2] = 0xff;
                _appoggioTemp[i].Address[3] = 0xff;
                _appoggioTemp[i].Father = 0xff;
                _appoggioTemp[i].Logical = 0xff;
            }
        }
        /// <summary>
        /// Writes every non-empty _appoggioTemp slot into TempLoop[nCent].Tpoint at the same index
        /// and leaves the other points unchanged. The target Address arrays must already hold at
        /// least 4 bytes, because they are written element by element.
        /// </summary>
        private void CopiaToStructTemp()
        {
            for (int i = 0; i < 241; i++)
            {
                if (_appoggioTemp[i].Logical != 0xff)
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
        /// <summary>
        /// Copies the programming of the device at LogicAdd into slot logicNew. The old device is
        /// serialised into a 100-byte buffer and parsed back at the new logical address. Disegnato,
        /// X and Y are saved first and written onto the new slot afterwards. The old slot is not
        /// cleared here.
        /// </summary>
        public void AggiornaStruct(byte LogicAdd, byte logicNew)
        {
            AnchiseGeneral.T_LoopDevPrg _prg = new AnchiseGeneral.T_LoopDevPrg();
            _prg.CommonLinePrg = new AnchiseGeneral.T_CommonLinePrg();
            _prg.MainSensitivity = new AnchiseGeneral.T_MainSensitivity();
            _prg.SecondSensitivity = new AnchiseGeneral.T_SecondSensitivity();
            _prg.Options = new AnchiseGeneral.T_OptionsLoopDevPrg();
            _prg.Disegnato = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].Disegnato;
            _prg.X = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].X;
            _prg.Y = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[LogicAdd].Y;
            byte[] _DataPrg = new byte[100];
            int count = 0;

            // The common-line format depends on the panel firmware signature and model. The same
            // flag is passed to both the write and the read, so the buffer layout matches.
            bool newCommLine = AnchiseFunction.IsNewCommonLine(this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Repeater[0].Panel.FirmaRom, this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO);
            AnchiseComm.ScriviDevice(ref this._Ram_Globale, ref _DataPrg, ref count, 0, LogicAdd, Convert.ToByte(LogicAdd + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), newCommLine);
            // The cursor is reset so that leggiCOMMONLINE parses the buffer from the first byte
            // that ScriviDevice wrote.
            count = 0;
            AnchiseComm.leggiCOMMONLINE(ref _Ram_Globale, _DataPrg, ref count, 0, logicNew, Convert.ToByte(logicNew + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), newCommLine);


            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].Disegnato = _prg.Disegnato;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].X = _prg.X;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[logicNew].Y = _prg.Y;

        }
        /// <summary>
        /// MemoryStream.GetBuffer returns the whole internal buffer, which can be longer than the
        /// saved image. Callers get trailing unused bytes after the bitmap data.
        /// </summary>
        public byte[] BitmapDataFromBitmap(System.Drawing.Bitmap objBitmap, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            objBitmap.Save(ms, imageFormat);
            return ms.GetBuffer();
        }
        /// <summary>
        /// Builds a six-column string table for the current loop: one row per logical 1..240, plus
        /// row 0 only when device 0 is enrolled. Enrolled devices show their hex serial, label and
        /// zone label, and other rows are blank. Any exception is swallowed, which leaves the grid
        /// as far as it got.
        /// </summary>
        public void RiempiLoop(ref DataGridView dg, byte nCent, byte LoopNum)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dc;
                DataColumn dcFis;
                DataColumn dcTipo;
                DataColumn dOperation;
                DataColumn dcStato;
                DataColumn dcZona;
                dc = new DataColumn("Logico", System.Type.GetType("System.String"));
                dcFis = new DataColumn("Fisico", System.Type.GetType("System.String"));
                dcTipo = new DataColumn("Tipo", System.Type.GetType("System.String"));
                dOperation = new DataColumn("Opertion", System.Type.GetType("System.String"));
                dcStato = new DataColumn("Stato", System.Type.GetType("System.String"));
                dcZona = new DataColumn("Zona", System.Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(dc);
                ds.Tables[0].Columns.Add(dcFis);
                ds.Tables[0].Columns.Add(dcTipo);
                ds.Tables[0].Columns.Add(dOperation);
                ds.Tables[0].Columns.Add(dcStato);
                ds.Tables[0].Columns.Add(dcZona);
                for (int j = 0; j < 241; j++)
                {
                    // A device counts as enrolled when bit 4 of Flags.Enrolled is set; the same
                    // test is used by InziaConfronto.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[this._A[3]].LoopPrg[this._A[4]].Device[j].CommonLinePrg.Flags.Enrolled, 4))
                    {
                        object[] row = new object[6];
                        // Logical addresses are zero-padded to three digits, so 7 is shown as
                        // "007".
                        row[0] = j.ToString("000");
                        // The serial number is shown in hex by converting its decimal text with
                        // bases 10 to 16.
                        row[1] = AnchiseFunction.ConvertAny2Any(Convert.ToString(_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[this._A[3]].LoopPrg[this._A[4]].Device[j].SerialNumber), 10, 16);
                        row[2] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[this._A[3]].LoopPrg[this._A[4]].Device[j].CommonLinePrg.Label;
                        row[4] = "";
                        // A zone label is looked up only for zone numbers up to 1000. Above that
                        // the zone cell is left null.
                        if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[this._A[3]].LoopPrg[this._A[4]].Device[j].CommonLinePrg.Zona <= 1000)
                        {
                            row[5] = _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].Zone[_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[this._A[3]].LoopPrg[this._A[4]].Device[j].CommonLinePrg.Zona].Label;
                        }

                        ds.Tables[0].Rows.Add(row);
                    }
                    else
                    {
                        if (j != 0)
                        {
                            object[] row = new object[6];
                            row[0] = j.ToString("000");
                            row[1] = "";
                            row[2] = "";
                            row[4] = "";
                            row[5] = "";
                            ds.Tables[0].Rows.Add(row);
                        }
                    }
                }
                // Column settings are applied after binding, because the columns only exist once
                // DataSource is set. Columns 3 and 4 are hidden.
                dg.DataSource = ds.Tables[0];
                dg.Columns[0].Width = 60;
                dg.Columns[1].Width = 80;
                dg.Columns[5].Width = 80;

                dg.Columns[3].Width = 30;
                dg.Columns[3].HeaderText = "";
                // Header texts come from the global string table through CercaStringa; the numbers
                // are lookup keys.
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100, true);
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 104, true);
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
                dg.Columns[2].Visible = true;
                dg.Columns[2].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
                dg.AllowUserToDeleteRows = false;
                dg.Columns[2].HeaderText = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 133, true); ;
                dg.Columns[3].Visible = false;
                dg.Columns[5].HeaderText = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 134, true);
                dg.Columns[4].HeaderText = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 105, true);
                dg.Columns[4].Visible = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Sets button and label texts from the global string table. It runs on load, before the
        /// grids are filled.
        /// </summary>
        public void ImpostaLingua()
        {
            //Button
            btOk.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 140, true);
            btExit.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 123, true);
            btAggiornaAll.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 124, true);
            lblOld.Text = StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 125, true);
            lblOld.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 125, true);
            lblFromApp.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 126, true);
            lblLoopFromProcedure.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 127, true);
            btnForward.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 115, true);
            btnBack.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 116, true);
            btnZoneConfig.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 128, true);
            lblZone.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 129, true);
            lblZoneApp.Text = StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 130, true);



        }

        /// <summary>
        /// Texts are set before the comparison. Any exception from either call is swallowed, so the
        /// form still opens even if the comparison fails.
        /// </summary>
        private void FormReaddressFromApp_Load(object sender, EventArgs e)
        {
            try
            {
                ImpostaLingua();
                InziaConfronto();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Takes a fresh snapshot of enrolled logicals and serials, fills the RAM and app grids,
        /// and compares them. It is also called from ImpostaStep(-1), so each call replaces the
        /// start lists.
        /// </summary>
        public void InziaConfronto()
        {
            LogiciRamStart = new List<int>();
            FisiciRamStart = new List<uint>();
            for (int i = 0; i < 241; i++)
            {

                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[this._A[3]].LoopPrg[this._A[4]].Device[i].CommonLinePrg.Flags.Enrolled, 4))
                {
                    LogiciRamStart.Add(i);
                    FisiciRamStart.Add(_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].LoopModulePrg[this._A[3]].LoopPrg[this._A[4]].Device[i].SerialNumber);
                }
            }
            // The nCent and nLoop arguments are passed on, but the rows themselves come from the
            // device path in _A.
            RiempiLoop(ref dgLoop, nCent, nLoop);
            RiempiLoopFromApp(ref dgFromApp, nCent, nLoop);
            controllaDifferenzaRam_App();

            ScrollingRowIndex = 0;
            RiempiZone();
            ControlloFromAppStep1();
            if (_startLoopEmpty == 1)
            {
                btnSensView_Click(btnViewRam, EventArgs.Empty);
            }
            // The zone configuration button stays visible only when the current system has more
            // than one zone.
            if (_currentSys.zones.Count <= 1)
                btnZoneConfig.Visible = false;
        }
        /// <summary>
        /// Counts the dgLoop rows whose physical-address cell is non-empty. A null cell throws to
        /// the caller.
        /// </summary>
        private void ControlloFromAppStep1()
        {
            int ramtemp = 0;
            foreach (DataGridViewRow dr in dgLoop.Rows)
            {
                if (dr.Cells[1].Value.ToString() != "")
                    ramtemp++;
            }
        }

        public void AggiornaTuttiRamFromApp()
        {
            // len tracks the index of the row being processed.
            int len = 0;
            try
            {
                // A row is applied when it has a physical address in cell 2, or when cell 6 alone
                // is filled. Cell 6 is the target logical in both cases. A non-numeric cell 6
                // throws, and only that row is skipped.
                foreach (DataGridViewRow dr in dgFromApp.Rows)
                {
                    len = dr.Index;
                    try
                    {
                    if (dgFromApp.Rows[dr.Index].Cells[2].Value != null)
                    {
                        if (dgFromApp.Rows[dr.Index].Cells[2].Value.ToString() != "")
                        {
                            // The first visible dgLoop row is recorded before each update.
                            ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                            aggiornaDeviceFromApp(Convert.ToInt32(dgFromApp[6, dr.Index].Value), dr.Index);
                        }
                    }
                    else if(dgFromApp.Rows[dr.Index].Cells[6].Value != null)
                    {
                        if (dgFromApp.Rows[dr.Index].Cells[6].Value.ToString() != "")
                        {
                            ScrollingRowIndex = dgLoop.FirstDisplayedScrollingRowIndex;
                            aggiornaDeviceFromApp(Convert.ToInt32(dgFromApp[6, dr.Index].Value), dr.Index);
                        }
                    }
                    }
                    catch (Exception)
                    {
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Switches the form between steps. Step -1 restores the loop and restarts the comparison,
        /// step 0 hides the app grid, applies all app rows and runs the update procedure, and step
        /// 1 calls finalStep. Any other value does nothing.
        /// </summary>
        public void ImpostaStep(int step)
        {
            switch ((step))
            {
                case -1:
                    btnAcquireFromPanel.Enabled = false;
                    btnBack.Enabled = false;
                    dgFromApp.Visible = true;
                    lblFromApp.Visible = false;
                    dgLoopFromProcedure.Visible = false;
                    lblLoopFromProcedure.Visible = true;
                    btnUpProcedure.Visible = false;
                    btnDownProcedure.Visible = false;
                    btnViewRam.Enabled = true;
                    // RestoreLoop runs before InziaConfronto, so the new start snapshot is taken
                    // after the restore.
                    _ucl.RestoreLoop();
                    InziaConfronto();
                    LogiciRamStep1 = new List<int>();
                    TypeOperation = new List<string>();
                    ValueOperation = new List<string>();
                    FisiciRamStep1 = new List<uint>();
                    break;
                case 0:
                    btnAcquireFromPanel.Enabled = true;
                    btnBack.Enabled = true;
                    dgFromApp.Visible = false;
                    lblFromApp.Visible = false;
                    btnUpApp.Visible = false;
                    btnDownApp.Visible = false;
                    dgLoopFromProcedure.Visible = true;
                    // The procedure grid is emptied before the app rows are applied and
                    // PROCEDURA_AGGIORNA runs.
                    dgLoopFromProcedure.Rows.Clear();
                    lblLoopFromProcedure.Visible = true;
                    // view_DgRam is set to true just before the test, so the layout branch below
                    // always runs in this step.
                    view_DgRam = true;
                    pnlRam.Visible = view_DgRam;
                    if(view_DgRam)
                    {
                        lblFromApp.Left = 417;
                        dgFromApp.Left = 417;
                        btnUpApp.Left = 1019;
                        btnDownApp.Left = 1019;
                        Image img = PanelAnchise.Properties.Resources.splitter__settings_closed_green;
                        btnViewRam.BackgroundImage = img;
                    }
                    // The RAM view toggle is disabled during the procedure step; step -1 enables
                    // it again.
                    btnViewRam.Enabled = false;
                    AggiornaTuttiRamFromApp();
                    // Repaints the form so the new layout is shown before PROCEDURA_AGGIORNA
                    // starts.
                    this.Refresh();

                    PROCEDURA_AGGIORNA();
                    break;
                case 1:
                    finalStep();
                    break;
            }
        }

        /// <summary>
        /// Applies the shared table and button styles from AnchiseGraphics to the three grids and
        /// the step buttons, then repaints.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultTable(dgLoopFromProcedure, false, false);
            AnchiseGraphics.SetDefaultTable(dgLoop, false, false);
            AnchiseGraphics.SetDefaultTable(dgFromApp, false, false);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btAggiornaAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btOk);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btExit);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBack);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnForward);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAcquireFromPanel);
            this.Refresh();
            this.Invalidate();

        }
    }
}
