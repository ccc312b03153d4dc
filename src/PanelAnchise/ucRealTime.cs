/*
 * Shows a live reading of one panel point and sends it LED, output, point-disable and zone-disable
 * commands, working through the shared global RAM structure that the main form passes in.
 * ucRealTime_Load turns the address path into block, loop, point and type, fills the module and
 * point selectors, picks a scale and builds the chart; the two selection handlers redo this
 * whenever the user picks something else. While realtime is on, timer1_Tick calls pollaPoint,
 * which sends any pending command flag and then reads the point into buffer. AddValue then plots
 * buffer at chart index cont, and AddValueFA100 also plots the pass-through data for isFA100
 * points. With realtime off, each wired command button calls pollaPoint once and closes the link
 * itself, while the alarm-history button stops realtime and reads stored bytes into the PassingCmd
 * data area that SetGraficoAllarmHistory draws.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Threading;

namespace PanelAnchise
{
    /// <summary>
    /// Live view of one control-panel point. It polls the point's analog value and status bits,
    /// charts them, and sends LED, output and disable commands. _tipoCline picks the addressing
    /// scheme: 0 is loop devices, 1 is NAC module outputs, 50 is terminals/lines/IO, and 6 is a
    /// BESS block.
    /// </summary>
    public class ucRealTime: System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Main form. Its pubCommnLine.indice picks the starting point in Load, its Width sets this
        /// control's width, and its pbbReW and lblReW are passed by reference to every pass-through
        /// write and read call made here.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared panel model. Configuration, labels and channel settings are read from it.
        /// Pass-through commands are prepared in its PassingCmd slots, and their replies are read
        /// back from the same slots.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Address path into _Ram_Globale. [0] is the cluster, [1] the panel, [3] the module (or
        /// NAC module) and [4] the loop. [9] is used only by _tipoCline 6.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Created in Load and created again in LeggiAllarmHistory; it is null until Load runs, and
        /// StoppaRealTime checks for that. pollaPoint rebuilds its channel and address fields on
        /// every call rather than relying on earlier values.
        /// </summary>
        public AnchiseComm _Comm;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.ComponentModel.BackgroundWorker thrPolling;
        /// <summary>
        /// Drives realtime polling. Load sets its Interval to 1000 ms only for _tipoCline 50; the
        /// designer code sets no Interval, so the other kinds run at the WinForms Timer default of
        /// 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblAnalog;
        private System.Windows.Forms.Label lblValue;
        private Label lblModulo;
        /// <summary>
        /// Bound by RiempiComboLoop to a table whose Indice column is a string column. Handlers
        /// therefore compare SelectedValue with the text "-1" and parse the other values back with
        /// Convert.ToByte.
        /// </summary>
        public ComboBox cmbModulo;
        /// <summary>
        /// Bound by RiempiComboPoint. Each row's Indice is the point index stored as text, and
        /// cmbPoint_SelectionChangeCommitted parses it back into the point field.
        /// </summary>
        public ComboBox cmbPoint;
        private Label lblPoint;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        /// <summary>
        /// This control's own progress bar, which only LeggiAllarmHistory drives. The communication
        /// calls themselves receive the main form's pbbReW instead.
        /// </summary>
        public MetroFramework.Controls.MetroProgressBar pbbReW;
        /// <summary>
        /// Set once in the constructor. Load, both combo fillers, pollaPoint, AddValue, SetGrafico
        /// and the selection handlers all branch on it, so changing it after Load would mix two
        /// addressing schemes.
        /// </summary>
        public int _tipoCline = 0;
        /// <summary>
        /// The six status checkboxes starting here are disabled and hidden by the designer.
        /// AddValue and the stop paths still set their Checked state on every read and on stop.
        /// </summary>
        private CheckBox ckbAllarme;
        private CheckBox ckbEw;
        private CheckBox ckbFault;
        private CheckBox ckbDisable;
        private CheckBox ckbOut;
        private CheckBox ckbLed;
        private Label lblLegendH1;
        private Label lblLegendH2;
        /// <summary>
        /// Last raw reply from the panel. AddValue reads fixed offsets from it, so every path that
        /// replaces it must leave at least 18 bytes. _tipoCline 50 needs 23 bytes, because byte 22
        /// is read.
        /// </summary>
        public byte[] buffer;
        /// <summary>
        /// Status grid. RiempiGrid rebuilds it on each loop-point read, AddValue makes it visible,
        /// and both stop paths hide it again.
        /// </summary>
        public DataGridView dgValori;
        /// <summary>
        /// Grid icons: index 1 marks an active status bit or b10 flag, and index 2 marks a bit code
        /// that has no description text (see RiempiGrid).
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// Tested in OnHandleDestroyed, but the branch does nothing there.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Left-docked button column. Its width is subtracted from the control width whenever the
        /// isFA100 panel is sized, so chart3 fills only the area to its right.
        /// </summary>
        private Panel panel2;
        private Button btnRealtime;
        private Button btnLed;
        private Button btnReset;
        private Button btnDisableZone;
        private Button btnOut;
        private Button btnDisablePoint;
        /// <summary>
        /// The *Set methods switch images within this list: LED 2 when off and 8 when on, output 1
        /// and 7, point disable 3 and 9, zone disable 4 and 10. The realtime toggle uses 0 for
        /// start and 6 for stop.
        /// </summary>
        private ImageList buttonImgList;
        /// <summary>
        /// lbl52 and lbl72 caption the two flat reference series that SetGrafico adds at 52 and 72.
        /// They are hidden at the start of every SetGrafico call and shown only when those series
        /// are added.
        /// </summary>
        private Label lbl52;
        private Label lbl72;
        /// <summary>
        /// The contamination caption and value are reset and hidden at the start of each AddValue
        /// call. They are shown again only for loop points whose DeterminaClasseMap result is 1,
        /// and the value comes from reply byte 18.
        /// </summary>
        private Label lblContaminazione;
        private Label lblContaminazioneVal;
        /// <summary>
        /// Holds chart3. It is shown only for isFA100 points and is resized at run time to the area
        /// right of panel2, matching the main form's width.
        /// </summary>
        private Panel pnlFA100;
        /// <summary>
        /// Five series in fixed order: 0 smoke, 1 blue ratio, 2 contamination, 3 temperature, 4
        /// flow. The legend checkboxes, the value labels and the string entries 514/100..104 follow
        /// the same order.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private Button btnAllarmHistory;
        /// <summary>
        /// Every assignment to its visibility in this file copies pnlFA100.Visible, so the legend
        /// appears and disappears together with the isFA100 chart panel.
        /// </summary>
        private Panel pnlFA100_Legend;
        /// <summary>
        /// The five trace checkboxes start checked. AddValueFA100 reads each one on every update to
        /// enable or disable its series and label, so a change takes effect at the next read rather
        /// than at the click.
        /// </summary>
        private CheckBox ckbFlow;
        private CheckBox ckbBlueRatio;
        private CheckBox ckbTemperature;
        private CheckBox ckbContamination;
        private CheckBox ckbSmoke;
        /// <summary>
        /// Latest value of each isFA100 trace, written by AddValueFA100 in the same order as
        /// chart3's series.
        /// </summary>
        private Label lblFlow;
        private Label lblBlueRatio;
        private Label lblTemperature;
        private Label lblContamination;
        private Label lblSmoke;
        /// <summary>
        /// Replaced in the constructor by the main form's object, so every string lookup here uses
        /// the same StringheGlobali table as the main form.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Passed to each new AnchiseComm. pollaPoint, thrPolling_DoWork and LeggiAllarmHistory
        /// then set the address, port, transport and firmware fields of _Comm._myCanale from
        /// _Ram_Globale before use.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// For _tipoCline 0 this is module*2+loop. For example, module 3 loop 1 gives 7, and
        /// cmbModulo uses the same value as its key. For 1 it is BLOCK_NAC_MODULE_BASE plus the NAC
        /// module index. For 50 it is 0..3 for an expansion, or 255 for the base range.
        /// </summary>
        public byte block = 0;
        /// <summary>
        /// Loop 0 or 1 for loop devices, from _A[4] in Load or the key modulo 2 in the handlers,
        /// and 0 for every other kind. It also picks the PassingCmd slot used by the pass-through
        /// reads.
        /// </summary>
        public byte loop = 0;
        /// <summary>
        /// Index inside the chosen block: device 0..240 for loops, output 0..3 for NAC modules, or
        /// the global terminal index 0..70 for _tipoCline 50, which pollaPoint converts to a group
        /// index before sending.
        /// </summary>
        public byte point = 0;
        /// <summary>
        /// Loop module index (key divided by 2), NAC module index (key minus BLOCK_NAC_MODULE_BASE)
        /// or the BESS index from _A[9]. LoopModulePrg, NacsModule and PassingCmd lookups use it.
        /// </summary>
        public byte Module = 0;
        /// <summary>
        /// Pending-command flags. A button click sets one, and the next pollaPoint sends it and
        /// clears it. While RealTime is on, the send happens on the next timer tick rather than on
        /// the click.
        /// </summary>
        public bool Output = false;
        public bool Led = false;
        public bool DisablePoint = false;
        public bool DisableZone = false;
        /// <summary>
        /// True while the realtime toggle is on. The command buttons check it to decide whether to
        /// send at once or leave the flag for the next timer tick, and pollaPoint reads the point
        /// only while it is set.
        /// </summary>
        public bool RealTime = false;
        /// <summary>
        /// Device type of the current point. CalcolaScala shifts 1 left by it to test the scale
        /// masks, and the NAC and terminal paths compare it with 7 to choose a mA reading.
        /// </summary>
        public byte type = 0;
        /// <summary>
        /// Copied from the device flags in Load and on point change, but only when type is 11.
        /// CalcolaScala compares it with 1 to choose the mA scale for gas devices.
        /// </summary>
        public byte IsMultiModule = 0;
        /// <summary>
        /// Index into RtScaleInfo1 and RtScaleInfoString. It picks the multiplier and unit for the
        /// raw analog byte, so both arrays must keep the same length and order.
        /// </summary>
        public int IndiceScala = 0;
        /// <summary>
        /// Bit masks tested in CalcolaScala with (1 &lt;&lt; type). A set bit means that device
        /// type uses this scale. The trailing remarks may not match the numeric value, so go by the
        /// number.
        /// </summary>
        private ushort RealTimeInKOhm = 880; //10 0 0 1 1 0 0 0   rv 4,6,7,11,12
        /// <summary>
        /// 4 is bit 2 alone, so only type 2 matches.
        /// </summary>
        private ushort RealTimeInDegree = 4; // 0 0 0 0 0 1 0 0   rv 2
        /// <summary>
        /// 10 is binary 1010, bits 1 and 3, so types 1 and 3 match. CalcolaScala tests this mask
        /// first, so a later mask match would override it.
        /// </summary>
        private ushort RealTimeInmdbm = 10; // 0 0 0 0 1 0 1 0   rv 3,5
        /// <summary>
        /// Scale index for gas devices, indexed by the low nibble of Flags.MoreInfo. It has 16
        /// entries so any nibble 0..15 is in range. Each value must be a valid RtScaleInfo1 index.
        /// </summary>
        private byte[] GASScaleType = new byte[] { 5, 5, 5, 7, 5, 5, 5, 7, 8, 5, 5, 5, 5, 5, 5, 4 };
        //                                           0 1 2 3 4 5 6 7 8 9 A B  C  D  E F
        private double[,] RtScaleInfo = new double[,] {  {    1,      0             // 5 ->        0
                                                        },
                                                        {     0.001,  3             //1, 7 ->     0.001
	                                                    },
	                                                    {     1,      0             //2 ->        1
	                                                    },                   
	                                                    {     1,      0             //3 ->        1
	                                                    },
	                                                    {     1,      0             //4, 5, 6 ->  1
	                                                    },
	                                                    {     0,      1             //7 ->        1/255
	                                                    },
	                                                    {     0,      1             //8 ->        1/255
	                                                    },
	                                                    {     1,      1             //GAS LIE->   1/255
	                                                    },
	                                                    {     7,      1             //GAS CO->    7/255
	                                                    },
	                                                    {     0.1,    1             //GAS VAPOR-> 0.1/255
                                                 }};
        /// <summary>
        /// Multiplier applied to the raw analog byte. A raw value of 255 times the entry gives the
        /// chart's Y maximum. For example, index 5 maps raw 255 to 100 and raw 51 to 20. Index 1
        /// maps raw 200 to 0.2.
        /// </summary>
        private double[] RtScaleInfo1 = new double[] {  1,                                  // 0 ->        1
										                0.001,                              // 1 ->        0.001
										                1,                                  // 2 ->        1
										                1,                                  // 3 ->        1
										                0.1,           					    // 4 ->        0.1
										                Convert.ToDouble(Convert.ToDouble(100)/Convert.ToDouble(255)),                          // 5 ->        100/255
										                Convert.ToDouble(Convert.ToDouble(200)/Convert.ToDouble(255)),                          // 6 ->        200/255
										                Convert.ToDouble(Convert.ToDouble(500)/Convert.ToDouble(255)),                          // 7 ->        500/255
										                Convert.ToDouble(Convert.ToDouble(2000)/Convert.ToDouble(255)),                         // 8 ->        2000/255
										                Convert.ToDouble(Convert.ToDouble(25.5)/Convert.ToDouble(255))};                        // 9 ->        25.5/255

        /// <summary>
        /// Unit label for each IndiceScala, kept parallel to RtScaleInfo1.
        /// </summary>
        private String[] RtScaleInfoString = new string[] { "Pseudo",        // 0 ->        Pseudo
                                                            "db/m",          // 1 ->        Prontezza PF (Fumo)
                                                            "Degree",        // 2 ->        Scala temperatura
                                                            "kOhm",         // 3 ->        Scala resistenza LDM (gradi tipo 52 e 74)     
                                                            "mA",         // 4 ->        Scala > 30mA  
                                                            "LIE",   // 5 -> 100/255 - Scala %
                                                            "200ppm",   // 6 -> 200/255 - Scala ppm
                                                            "500ppm", // 7 -> 500/255 - Scala ppm
                                                            "2000 ppm",    // 8 -> 2000/255 - Scala ppm
                                                            "dA" };          // 9 -> 25.5/255 - Scala dA

        /// <summary>
        /// Write position in the 301-point chart series. pollaPoint decrements it after each good
        /// read, so the first plotted value lands at index 300. When it reaches 0 it is reset to
        /// 302 and decremented to 301, which is one past the last point. Any reset to 301 must
        /// happen before the next read.
        /// </summary>
        int cont = 301;
        /// <summary>
        /// Set in Load and on point change for type 1 loop devices with MoreInfo bit 0 set. While
        /// true, pollaPoint shows chart3 and runs pass-through command 48 after the normal read,
        /// and the timer also calls AddValueFA100.
        /// </summary>
        public bool isFA100 = false;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Main, Ram_Globale and A are kept as references. Commands and replies are written
        /// straight into the shared global RAM structure, which is not copied.
        /// </summary>
        public ucRealTime(ref FormMain Main, 
                          ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, 
                          int [] A,int tipoCline)
        {
            // Runs first: every control used by the assignments below and the string lookups in
            // ImpostaLingua is created here.
            InitializeComponent();
            this._Main = Main;
            this._Ram_Globale = Ram_Globale;
            // _A is kept as the caller's array object, so any later change the caller makes to its
            // elements is seen here too.
            this._A = A;
            // _DatiGlobali comes from the main form so this control shares its string table.
            // ImpostaLingua reads that table, so this assignment must come first.
            this._DatiGlobali = _Main._DatiGlobali;
            // Must be set before the control loads, because Load, both combo fillers and
            // SetGrafico branch on it.
            this._tipoCline = tipoCline;
            ImpostaLingua();
            ImpostaGrafica();
        }
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgValori, false,false);
            dgValori.RowTemplate.DefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;
            dgValori.RowTemplate.DefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;
            this.Refresh();
            this.Invalidate();
        }
        private void ImpostaLingua()
        {
            // Section 239 holds this screen's texts. Entries 100..109 and 117 name labels and
            // buttons here, and the *Set methods switch between 103..106 for the off state and
            // 113..116 for the on state.
            lblModulo.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 100);
            lblPoint.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 101);
            btnRealtime.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 102);
            btnOut.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 103);
            btnLed.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 104);
            btnDisablePoint.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 105);
            btnDisableZone.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 106);
            btnReset.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 107);
            lblAnalog.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 108);
            btnAllarmHistory.Text= StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 117); 

             lblContaminazione.Text= StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 154);
            
            // Section 514 entries 100..104 name the five isFA100 traces in the same order as
            // chart3's series.
            ckbSmoke.Text = StringheFunct.CercaStringa(514, _DatiGlobali.StringheGlobali, 100);
            ckbContamination.Text = StringheFunct.CercaStringa(514, _DatiGlobali.StringheGlobali, 101);
            ckbTemperature.Text = StringheFunct.CercaStringa(514, _DatiGlobali.StringheGlobali, 102);
            ckbBlueRatio.Text = StringheFunct.CercaStringa(514, _DatiGlobali.StringheGlobali, 103);
            ckbFlow.Text = StringheFunct.CercaStringa(514, _DatiGlobali.StringheGlobali, 104);


        }
        /// <summary>
        /// Stops the poll timer before the handle goes away. A tick after destruction would touch
        /// disposed controls.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {            
            if (AggiornaStruttura)
            {
            }
            timer1.Stop();
            timer1.Enabled = false;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            base.OnHandleDestroyed(e);

        }
        /// <summary>
        /// Appends 50 points to chart1 series 0, with X from 0 to 49 and Y from 50 down to 1, on
        /// top of whatever the series already holds.
        /// </summary>
        public void test()
        {
            System.Random rn = new Random();
            for (int i = 0; i < 50; i++)
            {
                chart1.Series[0].Points.AddXY(i, 50-i);
            }
        }
        /// <summary>
        /// Runs once when the control loads. Each _tipoCline branch sets block, point, type, Module
        /// and loop from _A and the caller's chosen point, fills the selectors and picks the scale;
        /// a channel wrapper is then created and chart1 is built for that state.
        /// </summary>
        private void ucRealTime_Load(object sender, EventArgs e)
        {
            // Model name of the panel. For _tipoCline 1 and 6, "_max_panel" decides whether the
            // module selector is shown at all.
            string mod = AnchiseFunction.getGeneralModel(_Ram_Globale, _A[0], _A[1], 0);
            if (_tipoCline == 0)
            {
                // Block key module*2+loop. It must be set before cmbModulo.SelectedValue, because
                // the combo is keyed on the same value.
                block = Convert.ToByte(_A[3] * 2 + _A[4]);
                // indice is the point chosen on the calling screen. A negative value leaves point
                // at 0.
                if (_Main.pubCommnLine.indice>=0)
                    point = Convert.ToByte(_Main.pubCommnLine.indice);
                // Read after point has been set. If indice was negative, point is still 0, so this
                // is device 0's type.
                this.type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[point].CommonLinePrg.Type;
                // Module and loop mirror _A[3] and _A[4]. CalcolaScala, DeterminaClasse and
                // SetGrafico index the loop tables with these fields rather than with _A.
                Module = Convert.ToByte(_A[3]);
                loop = Convert.ToByte(_A[4]);
                // Only type 11 (gas) devices carry the multi-module flag. CalcolaScala reads it to
                // choose the mA scale.
                if(type==11)
                    IsMultiModule = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[point].CommonLinePrg.Flags.IsMultiModule;
                // The combos are filled before their SelectedValue is set. Setting a value on an
                // empty DataSource selects nothing.
                RiempiComboLoop(ref cmbModulo);
                
                cmbModulo.SelectedValue = block;
                // Passes _A[3] and _A[4] as module and loop, so the point list matches the block
                // key just selected.
                RiempiComboPoint(ref cmbPoint, Convert.ToByte(_A[3]), Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));

                cmbPoint.SelectedValue = point;
                // Needs type and IsMultiModule already set, because CalcolaScala reads both
                // fields.
                IndiceScala = CalcolaScala();
                byte classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Type);
                // Alarm history is only offered for class 1 devices on a loop of type 4.
                if (classe==1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Type == 4)
                    btnAllarmHistory.Visible = true;
                else
                    btnAllarmHistory.Visible = false;
                // A type 1 device with bit 0 of MoreInfo set is treated as FA100. It gets the
                // five-trace chart3 panel and the alarm-history button regardless of the test
                // above.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 1 && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Flags.MoreInfo,0))
                {
                    isFA100 = true;
                    pnlFA100.Visible = isFA100;
                    SetGraficoFA100();
                    btnAllarmHistory.Visible = true;
                    pnlFA100_Legend.Visible = pnlFA100.Visible;
                }

            }
            else if (_tipoCline == 1)
            {
                // Nothing in this file enables btnLed again, so the LED button stays disabled for
                // NAC, terminal and BESS views.
                btnLed.Enabled = false;
                // The module selector and its label are shown only when getGeneralModel returned
                // "_max_panel"; otherwise the view stays on the module given by the caller.
                lblModulo.Visible = mod == "_max_panel";
                cmbModulo.Visible = mod == "_max_panel";

                // NAC modules sit in a block range that starts at BLOCK_NAC_MODULE_BASE, so the
                // block key is base plus the module index.
                block = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE+_A[3]);
                if (_Main.pubCommnLine.indice >= 0)
                    point = Convert.ToByte(_Main.pubCommnLine.indice);
                // The type comes from the NAC output table at the chosen point; only the
                // comparison with 7 below uses it.
                type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_A[3]].NacPrg[point].CommonLinePrg.Type;
                Module =Convert.ToByte(_A[3]);
                // NAC outputs have no loop level, so loop is fixed at 0.
                loop = 0;
                RiempiComboLoop(ref cmbModulo);

                cmbModulo.SelectedValue = block;
                // Here _A[3] is the NAC module index, the same value stored in Module just above,
                // so the list shows that module's four outputs.
                RiempiComboPoint(ref cmbPoint, Convert.ToByte(_A[3]), Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));

                cmbPoint.SelectedValue = point;
                // NAC type 7 reads in mA (scale 4). Every other NAC type reads in kOhm (scale 3).
                if (type == 7)
                    this.IndiceScala = 4;
                else
                    this.IndiceScala = 3;

            }
            else if (_tipoCline == 50)
            {
                // Terminal polling runs once per second.
                this.timer1.Interval = 1000;
                // Terminals get neither the LED command nor the history button here. The module
                // selector is always visible because it chooses between the base range and the
                // expansion ranges.
                btnLed.Enabled = false;
                lblModulo.Visible = true;
                cmbModulo.Visible = true;
                btnAllarmHistory.Visible = false;
                // Point indices 0..10 belong to block 255, the base range. After that, each block
                // of 15 points maps to one expansion: 11..25 is block 0, 26..40 is block 1, 41..55
                // is block 2 and 56..70 is block 3. These bounds must match the min/max pairs in
                // RiempiComboPoint.
                if (_Main.pubCommnLine.indice >= 11)
                {
                    if (_Main.pubCommnLine.indice <= 25)
                        block = 0;
                    else if (_Main.pubCommnLine.indice >= 26 && _Main.pubCommnLine.indice <= 40)
                        block = 1;
                    else if (_Main.pubCommnLine.indice >= 41 && _Main.pubCommnLine.indice <= 55)
                        block = 2;
                    else if (_Main.pubCommnLine.indice >= 56 && _Main.pubCommnLine.indice <= 70)
                        block = 3;
                }
                else
                    block = Convert.ToByte(255);
                // For terminals Module only mirrors _A[3]. pollaPoint passes _A[3] directly as the
                // module argument for terminal reads and commands.
                this.Module = Convert.ToByte(_A[3]);
                this.loop = 0;
                // Block must already be set here. RiempiComboPoint reads the block field, not its
                // arguments, to choose the index range for _tipoCline 50.
                RiempiComboLoop(ref cmbModulo);

                cmbModulo.SelectedValue = block;
                RiempiComboPoint(ref cmbPoint, Convert.ToByte(_A[3]), Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
                // Unlike the other branches, point is set after the point combo is filled. Only
                // the SelectedValue below depends on it.
                if (_Main.pubCommnLine.indice >= 0)
                    point = Convert.ToByte(_Main.pubCommnLine.indice);
                cmbPoint.SelectedValue = point;
                // Enables only the command buttons that the terminal's configured type supports.
                AggiornaComandiMicro(point);
            }
            else if (_tipoCline == 6)
            {
                // Same visibility rule as the NAC branch: the module selector shows only when the
                // panel model is "_max_panel".
                btnLed.Enabled = false;
                lblModulo.Visible = mod == "_max_panel";
                cmbModulo.Visible = mod == "_max_panel";

                // BESS blocks start at BLOCK_BESS, and the index comes from _A[9] instead of
                // _A[3].
                block = Convert.ToByte(AnchiseFunction.BLOCK_BESS + _A[9]);
                if (_Main.pubCommnLine.indice >= 0)
                    point = Convert.ToByte(_Main.pubCommnLine.indice);
                // Type is forced to 0, so the type 7 test below always selects scale 3.
                type = 0;
                // Module takes the BESS index so that block and Module describe the same unit.
                Module = Convert.ToByte(_A[9]);
                loop = 0;

                // RiempiComboLoop has no branch for 6, so the module selector holds only the
                // placeholder row. The point selector is not filled at all for this kind.
                RiempiComboLoop(ref cmbModulo);
                cmbModulo.SelectedValue = block;

                if (type == 7)
                    this.IndiceScala = 4;
                else
                    this.IndiceScala = 3;
                
            }
            // A new channel wrapper is created per load. pollaPoint fills in its address fields
            // before every use.
            _Comm = new AnchiseComm(_Canale);
            // For _tipoCline 6 none of SetGrafico's range branches apply, so chart1 only gets its
            // 301 zero points and axis styling and keeps its existing Y limits.
            SetGrafico();
        }
        /// <summary>
        /// Terminal type 1 allows only disabling the point, and type 2 also allows the output. Type
        /// 3 allows only disabling the zone. For any other type, the button states are left as they
        /// were.
        /// </summary>
        private void AggiornaComandiMicro(byte point)
        {
            // TerminalCfg.type is indexed by the global terminal point 0..70, the same index
            // RiempiComboPoint uses to skip unused slots.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[point] == 1)
            {
                btnDisableZone.Enabled = false;
                btnDisablePoint.Enabled = true;
                btnOut.Enabled = false;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[point] == 2)
            {
                btnDisableZone.Enabled = false;
                btnDisablePoint.Enabled = true;
                btnOut.Enabled = true;
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[point] == 3)
            {
                btnDisableZone.Enabled = true;
                btnDisablePoint.Enabled = false;
                btnOut.Enabled = false;
            }

        }
        /// <summary>
        /// Fills the module/block selector. Row -1 is a placeholder. The values must match the
        /// block encoding used elsewhere: i*2+loop for loops, base+i for NACs, and 255 or 0..3 for
        /// terminals.
        /// </summary>
        public void RiempiComboLoop(ref ComboBox cb)
        {

            

                // Both columns are string columns, so the int and byte keys added below are stored
                // as text. Callers therefore compare SelectedValue with "-1" and parse the other
                // keys back with Convert.ToByte.
                DataSet dsTxt = new DataSet();
                dsTxt.Tables.Add();
                System.Data.DataColumn dcIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
                System.Data.DataColumn dcNome = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
                dsTxt.Tables[0].Columns.Add(dcIndice);
                dsTxt.Tables[0].Columns.Add(dcNome);
                object[] arrValues = new object[2];
                arrValues = new object[2];
                arrValues[0] = -1;
                // Entry 109 labels the placeholder row whose key is -1;
                // cmbModulo_SelectionChangeCommitted ignores it.
                arrValues[1] = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 109);
                dsTxt.Tables[0].Rows.Add(arrValues);
                if (_tipoCline == 0)
                {
                    // Eight loop modules with two loops each. Modules not enrolled are skipped, so
                    // their block keys never appear.
                    for (int i = 0; i < 8; i++)
                    {
                        // Modules are listed only when the board's Enrolled flag equals 1.
                        // RiempiComboPoint instead tests bit 4 of each device's own
                        // Flags.Enrolled; these are different fields.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled != 1)
                            continue;

                        for (int ii = 0; ii < 2; ii++)
                        {
                            arrValues = new object[2];
                            // Example: module index 2, loop 1 gives key 5, and
                            // cmbModulo_SelectionChangeCommitted splits it back into 5/2 = 2 and
                            // 5%2 = 1.
                            arrValues[0] = i*2+ii;
                            // The module number is shown 1-based, and the loop label is appended
                            // without a separator.
                            arrValues[1] = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 110) + " " + (i + 1).ToString() + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[ii].Label;
                            dsTxt.Tables[0].Rows.Add(arrValues);
                        }
                    }
                }
                else if (_tipoCline == 1)
                {
                        // Up to 16 NAC modules are checked, and unenrolled ones get no row.
                        for (int i = 0; i < 16; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled != 1)
                                continue;

                            arrValues = new object[2];
                            // Example: NAC module index 3 gives key BLOCK_NAC_MODULE_BASE+3, and
                            // the handlers subtract the base again to get Module 3.
                            arrValues[0] = AnchiseFunction.BLOCK_NAC_MODULE_BASE +  i;
                            arrValues[1] = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 111)+ " " + (i + 1).ToString();
                            dsTxt.Tables[0].Rows.Add(arrValues);
                        }
               }
                else if (_tipoCline == 50)
                {
                    // Entry 255 stands for the base range of terminal points 0..10.
                    arrValues = new object[2];
                    // Stored as the text "255", which the handlers parse back into the block byte
                    // 255 for the base terminal range.
                    arrValues[0] =Convert.ToByte(255);
                    arrValues[1] =  StringheFunct.CercaStringa(520, _DatiGlobali.StringheGlobali, 100);
                    dsTxt.Tables[0].Rows.Add(arrValues);
                    // Only expansions of type 1 are listed. Their index 0..3 is the block used in
                    // RiempiComboPoint.
                    for (int i = 0; i < 4; i++)
                    {
                        // Only expansions whose Type is 1 get a row. Key i becomes the block that
                        // RiempiComboPoint maps to points 11+15*i through 25+15*i; for example,
                        // key 1 covers 26..40.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[i].Type != 1)
                            continue;

                        arrValues = new object[2];
                        arrValues[0] = i;
                        arrValues[1] = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 106)+ " " + (i + 1).ToString();
                        dsTxt.Tables[0].Rows.Add(arrValues);
                    }
                }

                cb.DataSource = dsTxt.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            
           
        }
        /// <summary>
        /// Fills the point selector for the current block. The row value is the point index stored
        /// in point. SelectedIndex is cleared at the end so no point is preselected. The caller
        /// sets SelectedValue afterwards if it wants one.
        /// </summary>
        public void RiempiComboPoint(ref ComboBox cb, byte Block,byte loop,byte Cluster,byte Panel)
        {
            
                // For loops, Block and loop index LoopModulePrg and LoopPrg. For NACs, Block is
                // the NAC module index. For terminals only Cluster and Panel are used, and the
                // range comes from the block field.
                DataSet dsTxt = new DataSet();
                dsTxt.Tables.Add();
                System.Data.DataColumn dcIndice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
                System.Data.DataColumn dcNome = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
                dsTxt.Tables[0].Columns.Add(dcIndice);
                dsTxt.Tables[0].Columns.Add(dcNome);
                object[] arrValues = new object[2];
                
                if(_tipoCline==0)
                { 
                    // Loop devices are indexed 0..240. Only devices with bit 4 of Flags.Enrolled
                    // are listed.
                    for (int i = 0; i < 241; i++)
                    {

                        // Example: a device Flags.Enrolled of 0x10 has bit 4 set and is listed;
                        // 0x0F has bit 4 clear and is skipped.
                        if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled, 4 ))
                            continue;

                        arrValues = new object[2];
                        arrValues[0] = i;
                        arrValues[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].LoopModulePrg[Block].LoopPrg[loop].Device[i].CommonLinePrg.Label;
                        dsTxt.Tables[0].Rows.Add(arrValues);
                    }
                }
                if (_tipoCline == 1)
                {
                    // Each NAC module has exactly four outputs, all listed whether or not they are
                    // configured. The command index j = module*4 + point in pollaPoint relies on
                    // this count.
                    for (int i = 0; i < 4; i++)
                    {

                        arrValues = new object[2];
                        arrValues[0] = i;
                        // Block here is the NAC module index (Module or _A[3]), not the block key
                        // with BLOCK_NAC_MODULE_BASE added.
                        arrValues[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[i].CommonLinePrg.Label;
                        dsTxt.Tables[0].Rows.Add(arrValues);
                    }
                }
                if (_tipoCline == 50)
                {
                    // The defaults 0..10 apply only if block matches none of the cases below. Each
                    // half-open range [min, max) covers 15 points and matches the ranges decoded
                    // in ucRealTime_Load.
                    byte min = 0;
                    byte max = 10;
                    if (block == Convert.ToByte(255))
                    {
                        min = 0;
                        max = 11;
                    }
                    else if (block == 0)
                    {
                        min = 11;
                        max = 26;
                    }
                    else if (block == 1)
                    {
                        min = 26;
                        max = 41;
                    }
                    else if (block == 2)
                    {
                        min = 41;
                        max = 56;
                    }
                    // A plain if rather than else-if. The result is the same, because block 3
                    // matches none of the earlier tests.
                    if (block == 3)
                    {
                        min = 56;
                        max = 71;
                    }

                    // Example: block 2 runs i from 41 up to 55 inclusive. Each kept i becomes both
                    // the row value and the point used for reads and commands.
                    for (int i = min; i < max; i++)
                    {
                        // Terminal slots whose configured type is 0 are unused and are left out.
                        if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalCfg.type[i] == 0)
                            continue;

                        arrValues = new object[2];
                        arrValues[0] = i;
                        // The label comes from TerminalPrg at the same global index that
                        // TerminalCfg was tested with.
                        arrValues[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                        dsTxt.Tables[0].Rows.Add(arrValues);
                    }
                }
                cb.DataSource = dsTxt.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
                cb.SelectedIndex = -1;

        }

        /// <summary>
        /// Runs when thrPolling finishes. It stops the timer so no tick starts while a worker-based
        /// poll has just ended.
        /// </summary>
        private void thrPolling_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            timer1.Stop();
            timer1.Enabled = false;

        }

        /// <summary>
        /// Worker body for a single realtime read on a separate thread. It opens, reads 18 bytes
        /// into buffer on success, and always closes.
        /// </summary>
        private void thrPolling_DoWork(object sender, DoWorkEventArgs e)
        {
            bool ret=false;
            // Behind a gateway, the address, port, transport and firmware come from the cluster's
            // gateway channel (indexCanaleNodo). The gateway flag itself still comes from this
            // panel's own entry.
            if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
            {
                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                // The whole SerialeLocale is assigned after its NumPorta, and both come from the
                // same channel entry, so both steps leave the same port.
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
            // Three attempts per exchange.
            _Comm._myCanale.MaxTent = 3;

            if (_Comm.open()>=0)
            {
                byte[] RealTimePolling = new byte[18];
                if (_Comm.LeggiRealTimePoint(ref _Ram_Globale, ref RealTimePolling, Convert.ToByte(_A[3]), this.block, this.point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0))
                {
                    // Unlike the reads in pollaPoint, cont is not advanced here, so a plot made
                    // after this worker writes to the current chart index again.
                    buffer = RealTimePolling;
                }
                
            }
            _Comm.close();
        }
        /// <summary>
        /// One round-trip to the panel. It first sends any pending LED, output or disable command,
        /// then reads the point if RealTime is on. It returns true once the channel opened. On the
        /// FA100 path, it returns true only if the command finished with status 3. Any exception
        /// gives false. The channel is left open, so callers outside the timer close it themselves.
        /// </summary>
        public bool pollaPoint()
        {
            bool ret = false;
            try
            {
                
                // PRAESIDIA-ULTRA panels are reached through their CanaleNodoIAS entries instead
                // of CanaleNodo. Apart from that, the gateway rule is the same as in
                // thrPolling_DoWork.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                {
                    if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                    {
                        if(_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress==null)
                            _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress = "0.0.0.0";
                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                        _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    }
                    else
                    {
                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                        _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    }
                }
                else
                {
                    if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                    {
                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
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
                }

                _Comm._myCanale.MaxTent = 3;
                

                // The channel is rebuilt on every poll so token, client and tunnelling settings
                // from _Ram_Globale are picked up fresh.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;


                // Stays 0 unless a terminal group test below matches. The output, disable and
                // realtime steps in one call all share it.
                byte pointInBlock = 0;
                // openSenzaClose does not close an existing link first. This lets the timer poll
                // repeatedly on one connection.
                if (_Comm.openSenzaClose() >= 0)
                {
                    // Transport type 4 also needs a cloud session. If that fails, it returns false
                    // before any command is sent.
                    if (_Comm._myCanale.TipoComm == 4)
                    {
                        MyCloud myClass = new MyCloud();
                        // DirectOpen writes the session handle into _Comm.channel.Handle by
                        // reference. A non-zero result returns false before any flag is looked at,
                        // so pending command flags stay set for the next call.
                        if (myClass.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
                            return false;
                    }
                    ret = true;
                    // Scratch reply buffer for the commands. It is 19 bytes, and the loop and NAC
                    // realtime reads also land here.
                    byte[] Buffer = new byte[19];
                    if (Output)
                    {
                        // Each flag is cleared before its command is sent, so a failed send is not
                        // retried on the next tick.
                        Output = false;
                        // The Tag holds the current output state as "0" or "1", and the value sent
                        // is the requested new state.
                        byte VALUE = Convert.ToByte(btnOut.Tag.ToString());
                        if (_tipoCline == 0)
                        {
                            // Loop outputs use 3 and 15 rather than 1 and 0. AddValue decodes the
                            // same pair from reply byte 11: 15 means off and 3 means on.
                            if (VALUE == 0)
                                VALUE = 3;
                            else
                                VALUE = 15;
                            // Arguments after the gateway flag are 0, object code 132, a command
                            // index, the value and 0. Output uses command index 1; the loop-style
                            // LED, point-disable and zone-disable calls below use indices 2, 0 and
                            // 3 with the same object code.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), this.block, this.point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, 132, 1, VALUE, 0);
                        }
                        else if (_tipoCline == 1)
                        {
                            // NAC outputs invert the Tag: a current state of 0 sends 1.
                            if (VALUE == 0)
                                VALUE = 1;
                            else
                                VALUE = 0;
                            // NAC commands address a flat output index, module*4 + point. For
                            // example, module 2 point 3 gives 11, with block 0.
                            byte j = Convert.ToByte(this.block - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                            j = Convert.ToByte(Convert.ToByte(j * 4) + this.point);
                            // Block argument 0 and the flat index j, with object code 133 and
                            // command index 1 for the output.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), 0, j, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, 133, 1, VALUE, 0);
                        }
                        else if (_tipoCline == 50)
                        {
                            // Terminal outputs take the object code and in-group index of the
                            // disable command below, and the inverted value of the NAC outputs.
                            VALUE = Convert.ToByte(VALUE == 0 ? 1 : 0);
                            // isTLI starts at 0 and takes 146, 145 or 133 from the first group
                            // test that matches. npvInBlock receives the point's index within that
                            // group.
                            byte isTLI = 0;
                            int npvInBlock = -1;
                            if (AnchiseFunction.IsLine(Convert.ToByte(point), ref npvInBlock))
                                isTLI = 146;
                            else if (AnchiseFunction.IsTerminal(Convert.ToByte(point), ref npvInBlock))
                                isTLI = 145;
                            else if (AnchiseFunction.IsIO(Convert.ToByte(point), ref npvInBlock))
                                isTLI = 133;
                            // If no group matches, pointInBlock stays 0 and the command goes out
                            // with object code 0.
                            if (isTLI != 0)
                                pointInBlock = Convert.ToByte(npvInBlock);
                            // Block argument is 0 for terminal outputs. Unlike the disable
                            // branches below, this branch leaves the block field unchanged.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), 0, pointInBlock, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, isTLI, 1, VALUE, 0);
                        }
                    }
                    if (Led)
                    {
                        Led = false;
                        // Current LED state from the Tag. The command sends the opposite value.
                        byte LED = Convert.ToByte(btnLed.Tag.ToString());
                        if (LED == 0)
                            LED = 1;
                        else
                            LED = 0;
                        // The LED has no branch per kind: every _tipoCline uses this loop-style
                        // call with the block key and point, although the LED button is enabled
                        // only for loop views.
                        _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), this.block, this.point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, 132, 2, LED, 0);
                    }
                    if (DisablePoint)
                    {
                        DisablePoint = false;
                        // Same Tag rule as the LED: "0" sends 1 and any other value sends 0.
                        byte PV = Convert.ToByte(btnDisablePoint.Tag.ToString());
                        if (PV == 0)
                            PV = 1;
                        else
                            PV = 0;
                        if(_tipoCline==0)
                        {
                            // Command index 0 with object code 132, addressed by the block key and
                            // point, as for the loop output and LED.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), this.block, this.point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, 132, 0, PV, 0);
                        }
                        else if (_tipoCline == 1)
                        {
                            byte j = Convert.ToByte(this.block - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                            j = Convert.ToByte(Convert.ToByte(j * 4) + this.point);
                            // Same flat index as the NAC output: (block - BLOCK_NAC_MODULE_BASE) *
                            // 4 + point, for example 11 for module 2 point 3.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), 0, j, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, 133, 0, PV, 0);
                        }
                        else if (_tipoCline == 50)
                        {
                            // For terminals, IsLine, IsTerminal and IsIO decide which object code
                            // to send and convert the global point into its index within that
                            // group. Block is then forced to 0 in every case. If none of the three
                            // matches, the object code stays 0 and the index stays 0.
                            byte isTLI = 0;
                            block = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                            int npvInBlock = -1;
                            if (AnchiseFunction.IsLine(Convert.ToByte(point), ref npvInBlock))
                            {
                                block = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                                pointInBlock = Convert.ToByte(npvInBlock);
                                isTLI =146;
                                block = 0;
                            }
                            else if (AnchiseFunction.IsTerminal(Convert.ToByte(point), ref npvInBlock))
                            {
                                block = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
                                pointInBlock = Convert.ToByte(npvInBlock);
                                isTLI =145;
                                block = 0;
                            }
                            else if (AnchiseFunction.IsIO(Convert.ToByte(point), ref npvInBlock))
                            {
                                block = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                                pointInBlock = Convert.ToByte(npvInBlock);
                                block = 0;
                                isTLI = 133;
                            }
                            // After this call the block field holds 0 when a group matched, or
                            // BLOCK_L_TERM when none did. The realtime read later in the same call
                            // sets it again.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), block, pointInBlock, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, isTLI, 0, PV, 0);
                        }
                    }
                    if (DisableZone)
                    {
                        DisableZone = false;
                        // Same Tag rule as the other commands: "0" sends 1 and any other value
                        // sends 0.
                        byte ZV = Convert.ToByte(btnDisableZone.Tag.ToString());
                        if (ZV == 0)
                            ZV = 1;
                        else
                            ZV = 0;
                        // Bytes 12 and 13 are set to 255 before the zone command; the command
                        // itself also gets UInt16.MaxValue as its last argument.
                        Buffer[12] = 255;
                        Buffer[13] = 255;
                        // Every kind except 50 uses object code 132 with command index 3,
                        // addressed by the block key and point.
                        if (!(_tipoCline == 50))
                        {
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), this.block, this.point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, 132, 3, ZV,UInt16.MaxValue);
                        }
                        else if (_tipoCline == 50)
                        {
                            // When a group matches, these tests leave block at 0. The zone call
                            // below sends object code 129 and the adjusted point.
                            byte isTLI = 0;
                            block = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                            int npvInBlock = -1;
                            if (AnchiseFunction.IsLine(Convert.ToByte(point), ref npvInBlock))
                            {
                                block = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                                pointInBlock = Convert.ToByte(npvInBlock);
                                isTLI = 146;
                                block = 0;
                            }
                            else if (AnchiseFunction.IsTerminal(Convert.ToByte(point), ref npvInBlock))
                            {
                                block = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
                                pointInBlock = Convert.ToByte(npvInBlock);
                                isTLI = 145;
                                block = 0;
                            }
                            else if (AnchiseFunction.IsIO(Convert.ToByte(point), ref npvInBlock))
                            {
                                block = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                                pointInBlock = Convert.ToByte(npvInBlock);
                                block = 0;
                                isTLI = 133;
                            }
                            // The zone index for terminals skips one slot after point 10. For
                            // example, point 11 is sent as 10 and point 10 is sent as 10 as well.
                            byte _point = this.point;
                            if (this.point > 10)
                                _point--;
                            // Command index 0, with UInt16.MaxValue as the last argument as in the
                            // other zone branch; block is 0 or BLOCK_L_TERM as set above.
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), block, _point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0, 129, 0, ZV, UInt16.MaxValue);

                        }
                    }
                    // The read comes after any command sent in the same call and uses the same
                    // open link.
                    if (RealTime)
                    {
                        if (!isFA100)
                        {
                            // Terminal points are read by group. The global point is converted to
                            // its index within the line, terminal or IO group by the same tests
                            // used for the commands.
                            if (_tipoCline == 50)
                            {
                                block = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                                pointInBlock = 0;
                                int npvInBlock = -1;
                                if (AnchiseFunction.IsLine(Convert.ToByte(point), ref npvInBlock))
                                {
                                    block = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
                                    pointInBlock = Convert.ToByte(npvInBlock);
                                }
                                else if (AnchiseFunction.IsTerminal(Convert.ToByte(point), ref npvInBlock))
                                {
                                    block = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
                                    pointInBlock = Convert.ToByte(npvInBlock);
                                }
                                else if (AnchiseFunction.IsIO(Convert.ToByte(point), ref npvInBlock))
                                {
                                    block = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                                    pointInBlock = Convert.ToByte(npvInBlock);
                                }
                                ret = true;
                                // Terminal replies are 23 bytes, and AddValue reads byte 22 for
                                // the disable state. Words are big-endian, high byte first. For
                                // example, bytes 9 and 10 of 0x01 and 0x2C give 300.
                                byte[] RealTimePolling = new byte[23];
                                // Reads by group block and pointInBlock. The block field keeps
                                // that group block after the call, so later commands start from
                                // it.
                                if (_Comm.LeggiRealTimePoint(ref _Ram_Globale, ref RealTimePolling, Convert.ToByte(_A[3]), this.block, pointInBlock, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0))
                                {
                                    int vdt = 0;
                                    int tcell = 0;
                                    int tgontermat = 0;
                                    int flow = 0;
                                    // These four words are decoded but only buffer is kept.
                                    // AddValue decodes bytes 9 and 10 again on its own.
                                    vdt = (ushort)(RealTimePolling[10] + RealTimePolling[9] * 256);
                                    tcell = (ushort)(RealTimePolling[16] + RealTimePolling[15] * 256);
                                    tgontermat = (ushort)(RealTimePolling[18] + RealTimePolling[17] * 256);
                                    flow = (ushort)(RealTimePolling[20] + RealTimePolling[19] * 256);
                                    buffer = RealTimePolling;
                                    // Advances the chart position only on a good read, so a failed
                                    // poll leaves the previous point in place.
                                    if(cont <= 0)
                                        cont = 302;
                                    cont--;
                                }
                               
                            }
                            else
                            {
                                // Loop points, NAC points and any other kind except 50 read into
                                // this call's 19-byte scratch array, using the block key and
                                // point.
                                if (_Comm.LeggiRealTimePoint(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), this.block, this.point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0))
                                {
                                    // buffer now holds this call's scratch array. The next call
                                    // allocates a fresh array, so the stored reply is not
                                    // overwritten by later commands.
                                    buffer = Buffer;
                                    if (cont <= 0)
                                        cont = 302;
                                    cont--;
                                }
                            }
                        }
                        else
                        {
                            // FA100 gets the wide chart3 panel, resized to the main form minus the
                            // left button column on every poll.
                            this.Width = _Main.Width;
                            pnlFA100.Width = this.Width-panel2.Width;
                            pnlFA100.Height = this.Height;
                            chart3.Width = pnlFA100.Width;
                            pnlFA100.BringToFront();
                            chart3.Visible = true ;
                            pnlFA100.Visible = true;
                            pnlFA100_Legend.Visible = pnlFA100.Visible;
                            // The normal realtime read still runs first, so AddValue has a fresh
                            // buffer before the pass-through exchange starts.
                            if (_Comm.LeggiRealTimePoint(ref _Ram_Globale, ref Buffer, Convert.ToByte(_A[3]), this.block, this.point, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0))
                            {
                                buffer = Buffer;
                                if (cont <= 0)
                                    cont = 302;
                                cont--;
                            }

                            Boolean ok=false;
                            // Builds pass-through command 48 in the module's PassingCmd slot for
                            // this loop. Status is reset to 0 first so the read loop below can see
                            // the panel set 2 or 3.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Command = 48;
                            // Bit 0 selects the second loop. Bit 1 is also set on every model
                            // except plain PRAESIDIA.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].PassingOptions.Loop, 0, Convert.ToBoolean(loop));
                            if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].PassingOptions.Loop, 1,true);
                            // The device is addressed by its serial number, and memory address is
                            // the point index.
                            AnchiseFunction.AddressUiToByte(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Address, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].SerialNumber);
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByLoopCmd.Data[0] = 42;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Address = point;


                            // The write uses code 30 and the reads below use code 29, the same
                            // pair that LeggiAllarmHistory passes to Write and Read.
                            ok = _Comm.WriteAggiorna(30, ref _Ram_Globale, ref _Main.pbbReW, Module, loop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]),0, ref _Main.lblReW);
                            if (ok)
                            {
                                // ripetStallo counts reads whose non-zero ByteCounter equals the
                                // previous value, and de counts every read.
                                bool _readNok = true;
                                int byteCounterPrec = 0;
                                int ripetStallo = 0;
                                int de = 0;
                                ret = false;
                                // Reads until status 2 or 3 is reported, or ByteCounter stays the
                                // same over 10 non-zero reads, or 300 reads pass, or a read fails.
                                // Only status 3 counts as success.
                                while (_readNok & ok)
                                {
                                    // The loop reads Status and ByteCounter from the slot after
                                    // each call, so it depends on ReadAggiorna updating them. A
                                    // false result ends the loop at once with ret still false.
                                    ok = _Comm.ReadAggiorna(29, ref _Ram_Globale, ref _Main.pbbReW, Module, loop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]),0,ref _Main.lblReW);
                                    de++;
                                    if (ok)
                                    {
                                        // A ByteCounter of 0 is never counted as a stall. Example:
                                        // counts 16, 16, 16… set byteCounterPrec to 16 on the
                                        // first and end the loop on the tenth repeat after it.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].ByteCounter != 0)
                                        {
                                            if (byteCounterPrec != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].ByteCounter)
                                                byteCounterPrec = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].ByteCounter;
                                            else
                                                ripetStallo++;
                                        }
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status == 2 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status == 3)
                                        {
                                            _readNok = false;
                                        }
                                        if (ripetStallo == 10)
                                            _readNok = false;
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status == 3)
                                            ret = true;
                                        // After 300 reads with no end the device is not
                                        // answering, so the polling ends.
                                        if (de==300 | ret)
                                        {
                                            de = 0;
                                            _readNok = false;
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
            catch(Exception ex)
            {
            }
            return ret;
        }
        // compone la struttura per visualizzere le info nella grglia
        public void RiempiGrid(ref DataGridView dg,byte[] valori, byte b10)
        {
            // valori holds six status bytes, reply bytes 12..17, giving bit codes 0..47. b10 is
            // reply byte 10 and adds extra rows after the coded ones. Any exception stops the
            // build where it is and leaves a partly filled grid.
            try
            {
                // Rows and columns are cleared first, so each call rebuilds the grid from nothing.
                // The columns are added in the order Val, Descrizione, SelCol, which the
                // index-based settings at the end rely on.
                dg.Rows.Clear();
                dg.Columns.Clear();
                DataGridViewImageColumn SelCol = new DataGridViewImageColumn();
                SelCol.HeaderText = "";
                SelCol.Width = 30;
                SelCol.Image = imageList1.Images[1];
                SelCol.Name = "SelCol";

                DataGridViewColumn dataGridViewCol = new DataGridViewColumn();
                dataGridViewCol.HeaderText = "";
                dataGridViewCol.Name = "Val";
                dataGridViewCol.CellTemplate = new DataGridViewTextBoxCell();
                dg.Columns.Add(dataGridViewCol);

                DataGridViewColumn dataGridViewColn = new DataGridViewColumn();
                dataGridViewColn.HeaderText = "";
                dataGridViewColn.Name = "Descrizione";
                dataGridViewColn.CellTemplate = new DataGridViewTextBoxCell();
                dg.Columns.Add(dataGridViewColn);
                // SelCol is added last, so it becomes column 2; index 0 is Val and index 1 is
                // Descrizione.
                dg.Columns.Add(SelCol);

                dg.Columns["SelCol"].Width = 30;
                dg.Columns["SelCol"].ReadOnly = true;
                byte conta = 0;
                // The outer loop advances i by 8 per byte (the +7 below plus the loop increment),
                // and conta tracks the byte index. So i is always 8*conta.
                for (int i = 0; i < valori.Length * 8; i++)
                {
                    for (int x = 0; x < 8; x++)
                    {
                        // Example: valori[1] = 0x05 has bits 0 and 2 set, adding rows for codes 8
                        // and 10.
                        if (AnchiseFunction.IsBitSet(valori[conta], Convert.ToByte(x)))
                        {
                            dg.Rows.Add();
                            // Val holds the bit code. The foreach below uses it to choose the
                            // description and the string entry 100 + code.
                            dg.Rows[dg.Rows.Count-1].Cells["Val"].Value = i+x;
                            DataGridViewImageCell cell_1 = (DataGridViewImageCell)dg.Rows[dg.Rows.Count-1].Cells["SelCol"];
                            cell_1.Value = imageList1.Images[1];
                        }
                    }
                    i += 7;
                    // i is at least 7 here on every pass, so conta moves on once per byte.
                    if(i>=7)
                        conta += 1;
                }
                foreach (DataGridViewRow row in dg.Rows)
                {
                    // Every row present at this point came from the bit loop and has Val set. The
                    // b10 rows, which have no Val, are added only after this loop.
                    byte c = Convert.ToByte(row.Cells["Val"].Value.ToString());
                    switch (c)
                    {
                        // The literal texts only mark which codes have a description. Non-empty
                        // texts are replaced by the localized string just below, so only the empty
                        // ones (codes 4..7, 15, 27, 30 and 31) stay as written.
                        case 0:
                            row.Cells["Descrizione"].Value = "Alarm1";
                            break;
                        case 1:
                            row.Cells["Descrizione"].Value = "EW1";
                            break;
                        case 2:
                            row.Cells["Descrizione"].Value = "Alarm2";
                            break;
                        case 3:
                            row.Cells["Descrizione"].Value = "EW2";
                            break;
                        case 4:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        case 5:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        case 6:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        case 7:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        case 8:
                            row.Cells["Descrizione"].Value = "EmergencyState";
                            break;
                        case 9:
                            row.Cells["Descrizione"].Value = "LightingState";
                            break;
                        case 10:
                            row.Cells["Descrizione"].Value = "BatteryInCharge";
                            break;
                        case 11:
                            row.Cells["Descrizione"].Value = "BatteryInDischarge";
                            break;
                        case 12:
                            row.Cells["Descrizione"].Value = "TestEnabled";
                            break;
                        case 13:
                            row.Cells["Descrizione"].Value = "FunctionalTestOnCourse";
                            break;
                        case 14:
                            row.Cells["Descrizione"].Value = "AutonomyTestOnCourse";
                            break;
                        case 15:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        // Codes 16 and 17 share a literal, but because the literal is replaced by
                        // entry 100 + code they show different localized strings, 116 and 117.
                        case 16:
                            row.Cells["Descrizione"].Value = "Corto ingresso";
                            break;
                        case 17:
                            row.Cells["Descrizione"].Value = "Corto ingresso";
                            break;
                        case 18:
                            row.Cells["Descrizione"].Value = "Corto uscita";
                            break;
                        case 19:
                            row.Cells["Descrizione"].Value = "Aperto uscita";
                            break;
                        case 20:
                            row.Cells["Descrizione"].Value = "Mancanza tensione";
                            break;
                        case 21:
                            row.Cells["Descrizione"].Value = "Dispositivo mancante";
                            break;
                        case 22:
                            row.Cells["Descrizione"].Value = "Guasto generico";
                            break;
                        case 23:
                            row.Cells["Descrizione"].Value = "Corto loop";
                            break;
                        case 24:
                            row.Cells["Descrizione"].Value = "Incompatibilità";
                            break;
                        case 25:
                            row.Cells["Descrizione"].Value = "Contaminazione";
                            break;
                        case 26:
                            row.Cells["Descrizione"].Value = "Doppio indirizzo";
                            break;
                        case 27:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        case 28:
                            row.Cells["Descrizione"].Value = "Tamper";
                            break;
                        case 29:
                            row.Cells["Descrizione"].Value = "Interferenza";
                            break;
                        case 30:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        case 31:
                            row.Cells["Descrizione"].Value = "";
                            row.Cells["SelCol"].Value = imageList1.Images[2];
                            break;
                        case 32:
                            row.Cells["Descrizione"].Value = "Difetto di terra";
                            break;
                        case 33:
                            row.Cells["Descrizione"].Value = "Surriscaldamento";
                            break;
                        case 34:
                            row.Cells["Descrizione"].Value = "Assorbimento corrente eccessivo";
                            break;
                        case 35:
                            row.Cells["Descrizione"].Value = "Mancanza Rete";
                            break;
                        case 36:
                            row.Cells["Descrizione"].Value = "Batteria non connessa";
                            break;
                        case 37:
                            row.Cells["Descrizione"].Value = "Tensione batteria bassa";
                            break;
                        case 38:
                            row.Cells["Descrizione"].Value = "Resistenza interna batteria troppo alta";
                            break;

                    }
                    // Codes with a non-empty description are replaced by the localized string
                    // 100+code. Blank codes keep their empty text and show image 2 instead.
                    if (row.Cells["Descrizione"].Value.ToString() != "")
                        row.Cells["Descrizione"].Value = StringheFunct.CercaStringa(246, _DatiGlobali.StringheGlobali, 100+c);
                    // Codes 11..13 are built but hidden.
                    switch (c)
                    {
                        case 11:
                        case 12:
                        case 13:
                            row.Visible = false;
                            break;
                    }
                }
                // The b10 rows have no Val, so they must be added after the foreach above, which
                // reads Val from every row. Bits 0, 1 and 2 add entries 139, 140 and 141.
                if (AnchiseFunction.IsBitSet(b10, 0))
                {
                    dg.Rows.Add();
                    dg.Rows[dg.Rows.Count - 1].Cells["Descrizione"].Value = StringheFunct.CercaStringa(246, _DatiGlobali.StringheGlobali, 139);
                    DataGridViewImageCell cell_1 = (DataGridViewImageCell)dg.Rows[dg.Rows.Count - 1].Cells["SelCol"];
                    cell_1.Value = imageList1.Images[1];
                }
                if (AnchiseFunction.IsBitSet(b10, 1))
                {
                    dg.Rows.Add();
                    dg.Rows[dg.Rows.Count - 1].Cells["Descrizione"].Value = StringheFunct.CercaStringa(246, _DatiGlobali.StringheGlobali, 140);
                    DataGridViewImageCell cell_1 = (DataGridViewImageCell)dg.Rows[dg.Rows.Count - 1].Cells["SelCol"];
                    cell_1.Value = imageList1.Images[1];
                }
                if (AnchiseFunction.IsBitSet(b10, 2))
                {
                    dg.Rows.Add();
                    dg.Rows[dg.Rows.Count - 1].Cells["Descrizione"].Value = StringheFunct.CercaStringa(246, _DatiGlobali.StringheGlobali, 141);
                    DataGridViewImageCell cell_1 = (DataGridViewImageCell)dg.Rows[dg.Rows.Count - 1].Cells["SelCol"];
                    cell_1.Value = imageList1.Images[1];
                }
                byte value;
                value = 0;
                // Bits 4 and 5 of b10 form a value 0..3, with bit 4 as the low bit. For example,
                // both bits set shows 3. The row appears only when the value is non-zero. The same
                // applies to bits 6 and 7 below.
                if (AnchiseFunction.IsBitSet(b10, 4))
                    value=AnchiseFunction.SetBit(value, 0, true);
                if (AnchiseFunction.IsBitSet(b10, 5))
                    value=AnchiseFunction.SetBit(value, 1, true);
                if (value> 0)
                {
                    dg.Rows.Add();
                    dg.Rows[dg.Rows.Count - 1].Cells["Descrizione"].Value =StringheFunct.CercaStringa(246, _DatiGlobali.StringheGlobali,142)+" "+ Convert.ToString(value);
                    DataGridViewImageCell cell_1 = (DataGridViewImageCell)dg.Rows[dg.Rows.Count - 1].Cells["SelCol"];
                    cell_1.Value = imageList1.Images[1];
                }
                value = 0;
                if (AnchiseFunction.IsBitSet(b10, 6))
                    value = AnchiseFunction.SetBit(value, 0, true);
                if (AnchiseFunction.IsBitSet(b10, 7))
                    value = AnchiseFunction.SetBit(value, 1, true);
                if (value > 0)
                {
                    dg.Rows.Add();
                    dg.Rows[dg.Rows.Count - 1].Cells["Descrizione"].Value = StringheFunct.CercaStringa(246, _DatiGlobali.StringheGlobali, 143)+" " + Convert.ToString(value);
                    DataGridViewImageCell cell_1 = (DataGridViewImageCell)dg.Rows[dg.Rows.Count - 1].Cells["SelCol"];
                    cell_1.Value = imageList1.Images[1];
                }
               
                // In the settings below, dg.Columns[0] is the hidden Val column and dg.Columns[1]
                // is Descrizione.
                dg.Columns["Val"].Visible = false;
                dg.ColumnHeadersVisible = false;
                dg.Columns[0].Width = 50;
                dg.Columns[1].Width = 200;
                dg.Columns[0].ReadOnly = true;
                dg.Columns[0].DefaultCellStyle.BackColor = Color.LightSteelBlue;
                dg.AllowUserToDeleteRows = false;
                dg.AllowUserToResizeRows = false;
                dg.Columns[0].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 100);
                dg.Columns[0].SortMode = DataGridViewColumnSortMode.Automatic;
                dg.Columns[1].SortMode = DataGridViewColumnSortMode.Automatic;
                dg.RowsDefaultCellStyle.SelectionBackColor = AnchiseGraphics.praesidia_color_primary;
                dg.RowsDefaultCellStyle.SelectionForeColor = AnchiseGraphics.praesidia_font_color_dark;
                dg.Columns[1].HeaderText = StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 101);
                dg.ClearSelection();
                // Selection is cleared row by row so the grid opens with nothing highlighted.
                for (int i = 0; i < dg.Rows.Count; i++)
                {
                    dg.Rows[i].Selected = false;
                    dg.ClearSelection();
                    dg.Refresh();

                }


            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The timer is stopped during the poll so a slow exchange cannot start a second tick on
        /// top of it. It is restarted even when the poll fails, so polling continues until
        /// StoppaRealTime.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            timer1.Enabled = false;
            if (pollaPoint())
            { 
                // A good read inside pollaPoint has already moved cont, so AddValue writes to the
                // new index. After a failed read it redraws the previous index from the old
                // buffer.
                AddValue(cont);
                if(isFA100)
                    AddValueFA100(cont);
            }
            timer1.Start();
            timer1.Enabled = true;
        }
        /// <summary>
        /// Plots buffer at chart index cont and refreshes the value label, grid and buttons. It
        /// expects cont in 0..300 and a buffer of at least 18 bytes (23 for _tipoCline 50). Any
        /// exception leaves the display unchanged.
        /// </summary>
        public void AddValue(int cont)
        {
            try
            {
                // The contamination display is reset on every call and shown again only in the
                // loop branch below for the matching device class, so it disappears for NAC and
                // terminal views.
                lblContaminazione.Visible= false;
                lblContaminazioneVal.Visible= false;
                lblContaminazioneVal.Text = "0";
                if (_tipoCline == 0)
                {
                    chart1.Series[0].Points[cont].XValue = cont;
                    // Raw byte 9 times the scale. For example, scale 0.001 with raw 200 gives 0.2.
                    // The label is rounded to 3 decimals.
                    chart1.Series[0].Points[cont].YValues = new double[] { Convert.ToDouble(RtScaleInfo1[IndiceScala] * buffer[9]) };
                    lblValue.Text = Math.Round(Convert.ToDouble(RtScaleInfo1[IndiceScala] * buffer[9]), 3).ToString();
                    // Status bytes 12..17 feed the grid. Byte 10 carries the LED, zone and point
                    // disable bits plus the extra flags.
                    byte[] valori = { buffer[12], buffer[13], buffer[14], buffer[15], buffer[16], buffer[17] };
                    // RiempiGrid rebuilds the whole status grid on every loop read.
                    RiempiGrid(ref dgValori, valori, buffer[10]);
                    dgValori.Visible = true;
                    if (AnchiseGeneral.DeterminaClasseMap(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[point], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Type) == 1)
                    {

                        lblContaminazione.Visible = true;
                        lblContaminazioneVal.Visible = true;
                        lblContaminazioneVal.Text = buffer[18].ToString();
                        // Contamination percentage in byte 18. Above 66 shows red, 33..66 shows
                        // gold and below 33 shows green.
                        if (buffer[18] > 66)
                            lblContaminazioneVal.ForeColor = Color.Red;
                        else if (buffer[18] >= 33 && buffer[18] <= 66)
                            lblContaminazioneVal.ForeColor = Color.Gold;
                        else if (buffer[18] < 33)
                            lblContaminazioneVal.ForeColor = Color.Green;
                    }
                }
                else if (_tipoCline == 1)
                {
                    if (type != 7)
                    {
                        chart1.Series[0].Points[cont].XValue = cont;
                        // Non-mA NAC values are shown as raw*100. Raw 255 gives 25500, matching
                        // the Y maximum set in SetGrafico.
                        chart1.Series[0].Points[cont].YValues = new double[] { Convert.ToDouble(100 * buffer[9]) };
                        lblValue.Text = Convert.ToDouble(100 * buffer[9]).ToString();
                    }
                    else
                    {
                        chart1.Series[0].Points[cont].XValue = cont;
                        // mA NAC values are raw/10. Raw 250 gives 25.0, the Y maximum.
                        chart1.Series[0].Points[cont].YValues = new double[] { Convert.ToDouble(Convert.ToDouble(buffer[9]) / 10) };
                        lblValue.Text = Convert.ToDouble(Convert.ToDouble(buffer[9]) / 10).ToString();
                    }
                }
                else if (_tipoCline == 50)
                {
                    // Nothing on the terminal paths sets type, so for _tipoCline 50 it keeps its
                    // default 0 and the 16-bit branch is the one taken.
                    if (type != 7)
                    {
                        chart1.Series[0].Points[cont].XValue = cont;
                        // Terminals report a 16-bit big-endian value, so the chart maximum is
                        // 65535.
                        chart1.Series[0].Points[cont].YValues = new double[] { Convert.ToDouble((ushort)(buffer[10] + buffer[9] * 256)) };
                        lblValue.Text = Convert.ToDouble((ushort)(buffer[10] + buffer[9] * 256)).ToString();
                    }
                    else
                    {
                        chart1.Series[0].Points[cont].XValue = cont;
                        chart1.Series[0].Points[cont].YValues = new double[] { Convert.ToDouble(Convert.ToDouble(buffer[9]) / 10) };
                        lblValue.Text = Convert.ToDouble(Convert.ToDouble(buffer[9]) / 10).ToString();
                    }
                    // For terminals, the disable state comes from bit 2 of byte 22. Which button
                    // shows it depends on the configured terminal type.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[point] == 1)
                    {
                        btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[22], 2));
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[point] == 2)
                    {
                        btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[22], 2));
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[point] == 3)
                    {
                        btnDisableZoneSet(AnchiseFunction.IsBitSet(buffer[22], 2));
                    }

                }
                // Loop and NAC replies hold the LED, zone-disable and point-disable state in bits
                // 0, 1 and 2 of byte 10. Example: byte 10 = 0x05 shows LED on, zone enabled and
                // point disabled.
                if (_tipoCline != 50)
                {
                    btnLedSet(AnchiseFunction.IsBitSet(buffer[10], 0));
                    btnDisableZoneSet(AnchiseFunction.IsBitSet(buffer[10], 1));
                    btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[10], 2));
                    ckbAllarme.Checked = AnchiseFunction.IsBitSet(buffer[12], 0);
                    ckbEw.Checked = AnchiseFunction.IsBitSet(buffer[12], 1);
                    ckbLed.Checked = AnchiseFunction.IsBitSet(buffer[10], 0);
                    ckbFault.Checked = false;
                    ckbDisable.Checked = AnchiseFunction.IsBitSet(buffer[10], 2);
                    ckbOut.Checked = false;
                    // Reply byte 11 holds the output state as 15 for off and 3 for on. Other
                    // values leave the button as it was.
                    if (buffer[11] == 15)
                        btnOutSet(false);
                    else if (buffer[11] == 3)
                        btnOutSet(true);
                }
                else
                {
                    // This runs for every terminal type, so for type 3 both the zone button and
                    // the point button follow bit 2 of byte 22.
                    btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[22], 2));
                    ckbDisable.Checked = AnchiseFunction.IsBitSet(buffer[22], 2);
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Adds the five FA100 readings from the pass-through reply data. Smoke, blue ratio,
        /// contamination and temperature are scrolled so the newest is at point 0. Flow is instead
        /// written at index 301-cont.
        /// </summary>
        public void AddValueFA100(int cont)
        {
            try
            {
                //Smoke Level
                chart3.Series[0].Points[cont].XValue = cont;
                // Data[4]..Data[9] of the PassingCmd slot that pollaPoint's command 48 exchange
                // uses hold the five readings: smoke, blue ratio, contamination, temperature and
                // the two flow bytes.
                double[] val_Smoke =new [] { (double) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[4] };
                // Each Y value moves one point to the right, and the oldest is dropped off the
                // end.
                for (int ii = chart3.Series[0].Points.Count - 1; ii >= 1; ii--)
                {
                    chart3.Series[0].Points[ii].YValues = chart3.Series[0].Points[ii-1].YValues ;
                }
                chart3.Series[0].Points[0].YValues = val_Smoke;
                chart3.Series[0].Points[0].XValue = 0;
                lblSmoke.Text = (val_Smoke[0]).ToString();
                // Visibility is applied after the value is stored, so a hidden trace keeps
                // scrolling and shows current data as soon as it is checked again.
                if (!ckbSmoke.Checked)
                {
                    this.lblSmoke.Visible = false;
                    chart3.Series[0].Enabled = false;
                }
                else
                {
                    this.lblSmoke.Visible = true;
                    chart3.Series[0].Enabled = true;
                }

                //Blue Ratio
                chart3.Series[1].Points[cont].XValue = cont;
                double[] val_BlueRatio = new[] { (double)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[5] };
                for (int ii = chart3.Series[1].Points.Count - 1; ii >= 1; ii--)
                {
                    chart3.Series[1].Points[ii].YValues = chart3.Series[1].Points[ii - 1].YValues;
                }
                chart3.Series[1].Points[0].YValues = val_BlueRatio;
                chart3.Series[1].Points[0].XValue = 0;
                lblBlueRatio.Text = (val_BlueRatio[0]).ToString();
                if (!ckbBlueRatio.Checked)
                {
                    this.lblBlueRatio.Visible = false;
                    chart3.Series[1].Enabled = false;
                }
                else
                {
                    this.lblBlueRatio.Visible = true;
                    chart3.Series[1].Enabled = true;
                }


                //Contamination
                chart3.Series[2].Points[cont].XValue = cont;
                double[] val_contamination = new[] { (double)_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[6] };
                for (int ii = chart3.Series[2].Points.Count - 1; ii >= 1; ii--)
                {
                    chart3.Series[2].Points[ii].YValues = chart3.Series[2].Points[ii - 1].YValues;
                }
                chart3.Series[2].Points[0].YValues = val_contamination;
                chart3.Series[2].Points[0].XValue = 0;
                lblContamination.Text = (val_contamination[0]).ToString();
                if (!ckbContamination.Checked)
                {
                    this.lblContamination.Visible = false;
                    chart3.Series[2].Enabled = false;
                }
                else
                {
                    this.lblContamination.Visible = true;
                    chart3.Series[2].Enabled = true;
                }

                //Temperature
                chart3.Series[3].Points[cont].XValue = cont;
                // Raw temperature is halved with integer division. For example, 51 gives 25.
                double[] val_temperature = new[] { (double)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[7]/2) };
                for (int ii = chart3.Series[3].Points.Count - 1; ii >= 1; ii--)
                {
                    chart3.Series[3].Points[ii].YValues = chart3.Series[3].Points[ii - 1].YValues;
                }
                chart3.Series[3].Points[0].YValues = val_temperature;
                chart3.Series[3].Points[0].XValue = 0;
                lblTemperature.Text = (val_temperature[0]).ToString();
                if (!ckbTemperature.Checked)
                {
                    chart3.Series[3].Enabled = false;
                    this.lblTemperature.Visible = false;
                }
                else
                {
                    this.lblTemperature.Visible = true;
                    chart3.Series[3].Enabled = true;
                }

                //Flow
                double[] val_flow = new[] { (double)((ushort)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[8] + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[9]*256)/100)};
                // On the first read cont is 300, so this is point 1. Flow advances left to right
                // while the other traces scroll.
                chart3.Series[4].Points[301 - cont].YValues = val_flow;
                // The flow value above takes Data[8] as the low byte and Data[9] as the high byte,
                // then divides by 100 with integer division. Example: 0x2C and 0x01 give 300,
                // shown as 3.
                lblFlow.Text = (val_flow[0]).ToString();
                if (!ckbFlow.Checked)
                {
                    chart3.Series[4].Enabled = false;
                    this.lblFlow.Visible = false;
                }
                else
                {
                    chart3.Series[4].Enabled = true;
                    this.lblFlow.Visible = true;
                }

                // Update paints any invalidated part of chart3 at once instead of waiting for the
                // next paint message.
                chart3.Update();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Not wired to btnOut in InitializeComponent; btnOut_Click_1 is.
        /// </summary>
        private void btnOut_Click(object sender, EventArgs e)
        {
            if(pollaPoint())
            { 
                AddValue(cont);
                if (isFA100)
                    AddValueFA100(cont);
            }
        }

        /// <summary>
        /// Changing module restarts the chart position and clears the chart. The block is decoded
        /// back from the combo key (module = key/2, loop = key%2 for loops), and the point list is
        /// reloaded with its first point chosen. The zeroed buffer resets every button to its off
        /// state.
        /// </summary>
        private void cmbModulo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The placeholder row (-1) names no module, so it changes nothing.
            if (cmbModulo.SelectedValue.ToString() == "-1")
                return;
            cont = 301;
            foreach (System.Windows.Forms.DataVisualization.Charting.Series series in chart1.Series)
                {
                    series.Points.Clear();
                }
                if(_tipoCline==0)
                { 
                    // Example: key "7" gives Module 3 and loop 1, and block becomes 7.
                    Module = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()) / 2);
                    loop = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()) % 2);
                    this.block = Convert.ToByte(cmbModulo.SelectedValue.ToString());
                
                    buffer = new byte[18];
                    btnLedSet(AnchiseFunction.IsBitSet(buffer[10], 0));
                    btnDisableZoneSet(AnchiseFunction.IsBitSet(buffer[10], 1));
                    btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[10], 2));
                    btnOutSet(AnchiseFunction.IsBitSet(buffer[11], 0));
                    // Module and loop were just decoded from the key, so the new point list
                    // belongs to the new selection.
                    RiempiComboPoint(ref cmbPoint,Module,loop, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
                }
                else if(_tipoCline==1)
                {
                    Module = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    loop = 0;
                    this.block = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()));

                    buffer = new byte[18];
                    btnLedSet(AnchiseFunction.IsBitSet(buffer[10], 0));
                    btnDisableZoneSet(AnchiseFunction.IsBitSet(buffer[10], 1));
                    btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[10], 2));
                    btnOutSet(AnchiseFunction.IsBitSet(buffer[11], 0));
                    RiempiComboPoint(ref cmbPoint, Module, loop, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
                }
                else if (_tipoCline == 50)
                {
                    // For terminals, Module and loop are left unchanged. RiempiComboPoint picks
                    // the point range from the block field set here.
                    this.block = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()));

                    buffer = new byte[18];
                    btnLedSet(AnchiseFunction.IsBitSet(buffer[10], 0));
                    btnDisableZoneSet(AnchiseFunction.IsBitSet(buffer[10], 1));
                    btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[10], 2));
                    btnOutSet(AnchiseFunction.IsBitSet(buffer[11], 0));
                    RiempiComboPoint(ref cmbPoint, Module, loop, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
                }
                // The first point of the new list is chosen, so realtime and the commands do not
                // address the previous module's point, and the chart is rebuilt for it.
                if (cmbPoint.Items.Count > 0)
                {
                    cmbPoint.SelectedIndex = 0;
                    cmbPoint_SelectionChangeCommitted(cmbPoint, e);
                }
        }
        /// <summary>
        /// Resets chart1 to 301 zero points at X 0..300 with a Y range that suits the current
        /// scale. For type 2 devices on a type 4 loop, it adds flat lines at 52 and 72.
        /// </summary>
        public void SetGrafico()
        {
            // The 52 and 72 captions are hidden first and shown again only if the reference series
            // are added below.
            lbl52.Visible = false;
            lbl72.Visible = false;
            // Every series is cleared, including the 52 and 72 lines, so each one ends with
            // exactly 301 points after the refill.
            foreach (System.Windows.Forms.DataVisualization.Charting.Series series in chart1.Series)
            {
                series.Points.Clear();
            }
            
            if (_tipoCline==0)
            {
                // The Y maximum is the scaled value of raw 255, so the full byte range fits the
                // chart.
                chart1.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(RtScaleInfo1[IndiceScala] * 255);
                chart1.ChartAreas[0].AxisY.Minimum = 0;
                // Example: scale 2 shows the entry 108 text followed by " Degree :".
                lblAnalog.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 108)+" "+ RtScaleInfoString[IndiceScala] + " :";
            }
            else if (_tipoCline == 1)
            {
                if (type != 7)
                {
                    chart1.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(25500);
                    chart1.ChartAreas[0].AxisY.Minimum = 0;
                    // NAC views use the fixed units Ω and mA instead of RtScaleInfoString.
                    lblAnalog.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 108)+" Ω :";
                }
                else
                {
                    chart1.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(25);
                    chart1.ChartAreas[0].AxisY.Minimum = 0;
                    lblAnalog.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 108) + " mA :";
                }
            }
            else if (_tipoCline == 50)
            {
                chart1.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(65535);
                chart1.ChartAreas[0].AxisY.Minimum = 0;
                lblAnalog.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 108) + "  :";
            }
            chart1.ChartAreas[0].AxisX.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            chart1.ChartAreas[0].AxisX.IsMarginVisible = false;
            chart1.ChartAreas[0].AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;

            

            // X runs from 0 to 300, so AddValue's index cont equals the X value of the point it
            // overwrites.
            for (int i = 0; i < 301; i++)
            {
                chart1.Series[0].Points.AddXY(i, 0);
            }
            if (_tipoCline == 0)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Type == 4)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 2)
                    {
                        lbl52.Visible = true;
                        lbl72.Visible = true;
                        // The two extra series are removed by index 2 then 1 before being added
                        // again. Removing 1 first would shift the second down and leave it in
                        // place. This keeps repeated calls from stacking duplicates.
                        if (chart1.Series.Count > 1)
                        {
                            chart1.Series.RemoveAt(2);
                            chart1.Series.RemoveAt(1);
                        }
                        chart1.Series.Add("52");

                        chart1.Series[1].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                        chart1.Series.Add("72");

                        chart1.Series[2].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                        for (int i = 0; i < 301; i++)
                        {
                            chart1.Series[1].Points.AddXY(i, 52);
                            chart1.Series[2].Points.AddXY(i, 72);
                        }

                    }
                }
            }
            
        }
        /// <summary>
        /// Sizes the FA100 panel to the space right of the button column and gives all five chart3
        /// series 301 zero points. AddValueFA100 indexes these points directly, so this must run
        /// before the first FA100 poll.
        /// </summary>
        public void SetGraficoFA100()
        {
            this.Width = _Main.Width;
            pnlFA100.Width = this.Width - panel2.Width;
            pnlFA100.Height = this.Height;
            chart3.Width = pnlFA100.Width;
            pnlFA100.BringToFront();
            chart3.Visible = true;
            pnlFA100.Visible = true;
            pnlFA100_Legend.Visible = pnlFA100.Visible;
            // Clearing first removes the two designer sample points in series 0 and any earlier
            // fill, so each series ends with exactly 301 points.
            foreach (System.Windows.Forms.DataVisualization.Charting.Series series in chart3.Series)
            {
                series.Points.Clear();
            }
            if (_tipoCline == 0)
            {
                // Only loop views get the fixed 0..600 Y range; isFA100 is only ever set for loop
                // points.
                chart3.ChartAreas[0].AxisY.Maximum = 600;
                chart3.ChartAreas[0].AxisY.Minimum = 0;
               
            }
            chart3.ChartAreas[0].AxisX.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            chart3.ChartAreas[0].AxisY.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            chart3.ChartAreas[0].AxisX.IsMarginVisible = false;
            chart3.ChartAreas[0].AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chart3.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart3.ChartAreas[0].AxisY.MajorGrid.Enabled = false;



            for (int i = 0; i < 301; i++)
            {
                chart3.Series[0].Points.AddXY(i, 0);
                chart3.Series[1].Points.AddXY(i, 0);
                chart3.Series[2].Points.AddXY(i, 0);
                chart3.Series[3].Points.AddXY(i, 0);
                chart3.Series[4].Points.AddXY(i, 0);
            }
           
        }
        /// <summary>
        /// Picks the RtScaleInfo1 index for type. The checks run in order and a later match
        /// overrides an earlier one: mdbm gives 1, degree gives 2, kOhm gives 3. Then type 11 gives
        /// 4 if multi-module, or the GAS table entry otherwise, and type 12 gives 9. For example,
        /// type 2 with mask 4 gives 2. A type matching no mask stays at 0.
        /// </summary>
        public int CalcolaScala()
        {
            int ii = 0;
            // Example: type 3 is in mask 10 and gives 1. Type 4 is not in 10 or 4 but is in 880,
            // so it gives 3. Type 12 matches no mask but is forced to 9 below.
            if (Convert.ToBoolean(RealTimeInmdbm & ((1) << type)))
                ii = 1;
            if (Convert.ToBoolean(RealTimeInDegree & ((1) << type)))
                ii = 2;
            if (Convert.ToBoolean(RealTimeInKOhm & ((1) << type)))
                ii = 3;
            if (type == 11)
            {
                if(IsMultiModule==1)
                    ii = 4 ;
                else
                {
                    // Only the low nibble of MoreInfo is used, so the index is always within the
                    // 16-entry table.
                    ii = GASScaleType[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Flags.MoreInfo & 15];
                }
            }
            if (type == 12)
                ii = 9;
            return ii;
        }

        /// <summary>
        /// Switching point resets the chart position, re-reads the device type and scale, clears
        /// the shared 128-byte pass-through data, and rebuilds the charts. Button and checkbox
        /// states go to off until the next read.
        /// </summary>
        private void cmbPoint_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                cont = 301;
                lblContaminazione.Visible = false;
                lblContaminazioneVal.Visible = false;
                lblContaminazioneVal.Text = "0";
                if (_tipoCline == 0)
                {
                    // Example: choosing "12" sets point 12. Module, loop and block are decoded
                    // again from the module key so that both selectors agree.
                    point = Convert.ToByte(Convert.ToByte(cmbPoint.SelectedValue.ToString()));
                    Module = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()) / 2);
                    loop = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()) % 2);
                    this.block = Convert.ToByte(cmbModulo.SelectedValue.ToString());
                    this.type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type;
                    if (type == 11)
                        IsMultiModule = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Flags.IsMultiModule;
                    // The scale is recalculated here only for loop points. NAC points get 3 below,
                    // and terminals keep whatever IndiceScala already held.
                    this.IndiceScala = CalcolaScala();
                    byte classe = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Type);
                    if (classe == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Type == 4)
                        btnAllarmHistory.Visible = true;
                    else
                        btnAllarmHistory.Visible = false;

                    // Clears the pass-through data so the history and FA100 charts do not show the
                    // previous point's bytes.
                    for (int i = 0; i < 128; i++)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i] = 0;
                    }
                    // SetGraficoAllarmHistory also updates the legend text for the new scale.
                    // chart2 and both legends are then hidden until the next history read.
                    SetGraficoAllarmHistory();
                    chart2.Visible = false;
                    lblLegendH1.Visible = false;
                    lblLegendH2.Visible = false;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 1 && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Flags.MoreInfo, 0))
                    {
                        isFA100 = true;
                       
                    }
                    else
                        isFA100 = false;
                    pnlFA100.Visible = isFA100;
                    // For loop points, the history button follows only the FA100 test, overriding
                    // the class check just above.
                    btnAllarmHistory.Visible=isFA100;
                    pnlFA100_Legend.Visible = pnlFA100.Visible;

                }
                else if (_tipoCline == 1)
                {
                    btnAllarmHistory.Visible = false;
                    point = Convert.ToByte(Convert.ToByte(cmbPoint.SelectedValue.ToString()));
                    Module = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    loop = 0;
                    this.block = Convert.ToByte(Convert.ToByte(cmbModulo.SelectedValue.ToString()));
                    this.type = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[Module].NacPrg[point].CommonLinePrg.Type;
                    this.IndiceScala = 3;
                }
                else if (_tipoCline == 50)
                {
                    btnLed.Enabled = false;
                    lblModulo.Visible = true;
                    cmbModulo.Visible = true;
                    btnAllarmHistory.Visible = false;
                    point = Convert.ToByte(Convert.ToByte(cmbPoint.SelectedValue.ToString()));
                    AggiornaComandiMicro( point);
                }
                // Rebuilt after the new type and scale are known, because SetGrafico reads
                // IndiceScala, type, Module, loop and point.
                SetGrafico();
                // Zeroed buffer so the state buttons below show off until real data arrives.
                buffer = new byte[18];
                btnLedSet(AnchiseFunction.IsBitSet(buffer[10], 0));
                btnDisableZoneSet(AnchiseFunction.IsBitSet(buffer[10], 1));
                btnDisablePointSet(AnchiseFunction.IsBitSet(buffer[10], 2));
                btnOutSet(false);
                ckbAllarme.Checked = false;
                ckbEw.Checked = false;
                ckbFault.Checked =  false;
                ckbDisable.Checked =  false;
                ckbOut.Checked = false;
                ckbLed.Checked = false ;
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The four *Set methods store the state as "0" or "1" in Tag, and pollaPoint and the click
        /// handlers read it back. They also switch the text and image between their off and on
        /// variants.
        /// </summary>
        private void btnLedSet(bool Set)
        {
            // Example: true stores Tag "1", text entry 114 and image 8; false stores "0", entry
            // 104 and image 2.
            btnLed.Tag = Convert.ToByte(Set).ToString();
            if (Set)
            {
                btnLed.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 114);
                btnLed.ImageIndex = 8;
            }
            else
            {
                btnLed.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 104);
                btnLed.ImageIndex = 2;
            }
        }
        private void btnOutSet(bool Set)
        {
            btnOut.Tag = Convert.ToByte(Set).ToString();
            if (Set)
            {
                btnOut.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 113);
                btnOut.ImageIndex = 7;
            }
            else
            {
                btnOut.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 103);
                btnOut.ImageIndex = 1;
            }
        }
        private void btnDisablePointSet(bool Set)
        {
            btnDisablePoint.Tag = Convert.ToByte(Set).ToString();
            if (Set)
            {
                btnDisablePoint.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 115);
                btnDisablePoint.ImageIndex = 9;
            }
            else
            {
                btnDisablePoint.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 105);
                btnDisablePoint.ImageIndex = 3;
            }
        }
        private void btnDisableZoneSet(bool Set)
        {
            btnDisableZone.Tag = Convert.ToByte(Set).ToString();
            if (Set)
            {
                btnDisableZone.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 116);
                btnDisableZone.ImageIndex = 10;
            }
            else
            {
                btnDisableZone.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 106);
                btnDisableZone.ImageIndex = 4;
            }
        }

        /// <summary>
        /// Marks the command as pending. When realtime is off it is sent at once, the button is
        /// flipped to the requested state without waiting for a reply, and the link is closed. When
        /// realtime is on, the next tick sends it and AddValue shows the state the panel reports.
        /// </summary>
        private void btnDisablePoint_Click(object sender, EventArgs e)
        {
            DisablePoint = true;
            if (!RealTime)
            {
                // If the link or cloud session fails, DisablePoint stays set and the command goes
                // out with the next pollaPoint call that opens the link.
                pollaPoint();
                // pollaPoint does not change the Tag, so the flip below matches the value that was
                // just sent.
                byte VALUE = Convert.ToByte(btnDisablePoint.Tag.ToString());
                if (VALUE == 0)
                    VALUE = 1;
                else
                    VALUE = 0;
                btnDisablePointSet(Convert.ToBoolean(VALUE));
                // Closes the link that pollaPoint opened with openSenzaClose and left open.
                _Comm.close();
            }
        }

        /// <summary>
        /// Same send-or-queue pattern as btnDisablePoint_Click, for the zone command and its
        /// button.
        /// </summary>
        private void btnDisableZone_Click(object sender, EventArgs e)
        {
            DisableZone = true;
            if (!RealTime)
            {
                pollaPoint();
                byte VALUE = Convert.ToByte(btnDisableZone.Tag.ToString());
                if (VALUE == 0)
                    VALUE = 1;
                else
                    VALUE = 0;
                btnDisableZoneSet(Convert.ToBoolean(VALUE));
                _Comm.close();
            }
        }

        /// <summary>
        /// Same send-or-queue pattern as btnDisablePoint_Click, for the LED command and its button.
        /// </summary>
        private void btnLed_Click(object sender, EventArgs e)
        {
            Led = true;
            if (!RealTime)
            {
                pollaPoint();
                byte VALUE = Convert.ToByte(btnLed.Tag.ToString());
                if (VALUE == 0)
                    VALUE = 1;
                else
                    VALUE = 0;
                btnLedSet(Convert.ToBoolean(VALUE));
                _Comm.close();
            }
        }

        /// <summary>
        /// Tag "0" means stopped. Starting locks both selectors so block and point cannot change
        /// while the timer polls. The timer is enabled only if the first poll succeeds.
        /// </summary>
        private void btnRealtime_Click_1(object sender, EventArgs e)
        {
            try
            {
                // The Tag is the only record of the toggle state. StoppaRealTime also resets it to
                // "0", so both stop paths leave it consistent.
                if (btnRealtime.Tag.ToString() == "0")
                {
                    btnRealtime.Tag = "1";
                    btnRealtime.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 112);
                    btnRealtime.ImageIndex = 6;
                    lblValue.Text = "0";
                    cmbModulo.Enabled = false;
                    cmbPoint.Enabled = false;
                    btnAllarmHistory.Enabled = false;
                    RealTime = true;

                    // If the first poll fails, RealTime stays true and the button shows stop, but
                    // no timer runs. The next click then goes through the stop branch.
                    if (pollaPoint())
                    {
                        AddValue(cont);
                        // Enabling starts the timer. Each tick stops it and starts it again around
                        // its own poll.
                        timer1.Enabled = true;
                    }
                }
                else if (btnRealtime.Tag.ToString() == "1")
                {
                    btnRealtime.Tag = "0";
                    RealTime = false;
                    cmbModulo.Enabled = true;
                    cmbPoint.Enabled = true;
                    btnAllarmHistory.Enabled = true;
                    lblValue.Text = "0";
                    timer1.Stop();
                    timer1.Enabled = false;
                    // Closes the link that the timer's pollaPoint calls kept open.
                    _Comm.close();
                    btnRealtime.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 102);
                    btnRealtime.ImageIndex = 0;
                    ckbAllarme.Checked = false;
                    ckbEw.Checked = false;
                    ckbFault.Checked = false;
                    ckbDisable.Checked = false;
                    ckbOut.Checked = false;
                    ckbLed.Checked = false;
                    dgValori.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Same send-or-queue pattern as btnDisablePoint_Click, for the output command and its
        /// button.
        /// </summary>
        private void btnOut_Click_1(object sender, EventArgs e)
        {
            try
            {
                Output = true;
                if (!RealTime)
                {
                    pollaPoint();
                    byte VALUE = Convert.ToByte(btnOut.Tag.ToString());
                    if (VALUE == 0)
                        VALUE = 1;
                    else
                        VALUE = 0;
                    btnOutSet(Convert.ToBoolean(VALUE));
                    _Comm.close();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Only the charts are reset. The pending flags, RealTime and the link stay as they are, so
        /// polling goes on and the next good read lands at index 300.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cont = 301;
            SetGrafico();
            if(isFA100)
                SetGraficoFA100();
        }
        /// <summary>
        /// Same stop sequence as the realtime toggle but callable from outside. _Comm may still be
        /// null if Load never ran, so the close is guarded.
        /// </summary>
        public void StoppaRealTime()
        {
            try
            {
                btnRealtime.Tag = "0";
                RealTime = false;
                cmbModulo.Enabled = true;
                cmbPoint.Enabled = true;
                btnAllarmHistory.Enabled = true;
                lblValue.Text = "0";
                timer1.Stop();
                timer1.Enabled = false;
                try
                {
                    if (_Comm != null)
                         _Comm.close();
                }
                catch (Exception ex) { }
                btnRealtime.Text = StringheFunct.CercaStringa(239, _DatiGlobali.StringheGlobali, 102);
                btnRealtime.ImageIndex = 0;
                ckbAllarme.Checked = false;
                ckbEw.Checked = false;
                ckbFault.Checked = false;
                ckbDisable.Checked = false;
                ckbOut.Checked = false;
                ckbLed.Checked = false;
                dgValori.Visible = false;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Stops realtime first so the timer cannot use the same PassingCmd slot during the history
        /// read. The data is cleared and the chart redrawn empty, so a failed read shows zeros
        /// rather than old values.
        /// </summary>
        private void btnAllarmHistory_Click(object sender, EventArgs e)
        {
            StoppaRealTime();
            // For isFA100 points the live panel and chart1 are hidden so that chart2 can be seen
            // in their place.
            if (isFA100)
            {
                pnlFA100.Visible = false;
                chart1.Visible = false;
                pnlFA100_Legend.Visible = pnlFA100.Visible;
            }

            for (int i = 0; i < 128; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i] = 0;
            }
            SetGraficoAllarmHistory();
            if (LeggiAllarmHistory())
            {
                SetGraficoAllarmHistory();
                // chart2 is shown only after a successful read; otherwise it keeps its current
                // visibility.
                chart2.Visible = true;
            }
        }
        /// <summary>
        /// Rebuilds chart2 from the pass-through data. The first 64 bytes go to series 0 in the
        /// device's scale. For type 3 and FA100 devices, bytes 64..127 go to a second series in
        /// area 2, scaled by 1.
        /// </summary>
        public void SetGraficoAllarmHistory()
        {

            // Removes the second series before rebuilding so repeated calls do not add another
            // "Serie2".
            if (chart2.Series.Count > 1)
                chart2.Series.RemoveAt(1);
            foreach (System.Windows.Forms.DataVisualization.Charting.Series series in chart2.Series)
            {
                series.Points.Clear();
            }
            if (_tipoCline == 0)
            {
                // isFA100 points use scale 0 (factor 1, Y maximum 255) rather than the device
                // scale.
                if (isFA100 == false)
                    chart2.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(RtScaleInfo1[IndiceScala] * 255);
                else
                    chart2.ChartAreas[0].AxisY.Maximum = Convert.ToDouble(RtScaleInfo1[0] * 255);
                chart2.ChartAreas[0].AxisY.Minimum = 0;
            }
            chart2.ChartAreas[0].AxisX.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            chart2.ChartAreas[0].AxisY.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            chart2.ChartAreas[0].AxisX.IsMarginVisible = false;
            chart2.ChartAreas[0].AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
            chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = false;

            
            // The second chart area is shown only for type 3 or isFA100 points, and its legend
            // always uses the "Degree" label from RtScaleInfoString[2].
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 3 || isFA100)
            {
                chart2.ChartAreas[1].Visible = true;
                chart2.ChartAreas[1].AxisY.Maximum = Convert.ToDouble(RtScaleInfo1[0] * 255);
                chart2.ChartAreas[1].AxisY.Minimum = 0;
                chart2.ChartAreas[1].AxisX.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                chart2.ChartAreas[1].AxisY.LabelStyle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
                chart2.ChartAreas[1].AxisX.IsMarginVisible = false;
                chart2.ChartAreas[1].AxisX.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.NotSet;
                chart2.ChartAreas[1].AxisX.MajorGrid.Enabled = false;
                chart2.ChartAreas[1].AxisY.MajorGrid.Enabled = false;
                // Serie2 becomes Series[1], which the isFA100 type 1 loop and the type 3 loop
                // below write to.
                chart2.Series.Add("Serie2");
                chart2.Series["Serie2"].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                chart2.Series["Serie2"].ChartArea = chart2.ChartAreas[1].Name;
                lblLegendH2.Visible= true;
                lblLegendH2.Text = RtScaleInfoString[2];
            }
            else
            {
                chart2.ChartAreas[1].Visible = false;
                lblLegendH2.Visible = false;
            }
            lblLegendH1.Visible = true;
            // Example: IndiceScala 1 labels the first trace "db/m".
            lblLegendH1.Text = RtScaleInfoString[IndiceScala];

            // Type 1 without isFA100 and type 2 draw 64 bytes in the device scale. Type 1 with
            // isFA100 draws both halves with factor 1. Type 3 draws the first half in the device
            // scale and the second half with factor 1.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 1)
            {
                if (isFA100==false)
                {
                    for (int i = 0; i < 64; i++)
                    {
                        // Example: scale 0.001 and data byte 150 plot 0.15.
                        Double[] temp = new[] { Convert.ToDouble(RtScaleInfo1[IndiceScala] * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i]) };
                        chart2.Series[0].Points.AddXY(i, temp[0]);
                    }
                }
                else
                {
                    for (int i = 0; i < 64; i++)
                    {
                        Double[] temp = new[] { Convert.ToDouble(RtScaleInfo1[0] * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i]) };
                        chart2.Series[0].Points.AddXY(i, temp[0]);
                    }
                    for (int i = 0; i < 64; i++)
                    {
                        Double[] temp = new[] { Convert.ToDouble(RtScaleInfo1[0] * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i+64]) };
                        chart2.Series[1].Points.AddXY(i, temp[0]);
                    }    
                }
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 2)
            {
                for (int i = 0; i < 64; i++)
                {
                    Double[] temp = new[] { Convert.ToDouble(RtScaleInfo1[IndiceScala] * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i]) };
                    chart2.Series[0].Points.AddXY(i, temp[0]);
                }
            }
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 3)
            {
                for (int i = 0; i < 64; i++)
                {
                    Double[] temp = new[] { Convert.ToDouble(RtScaleInfo1[IndiceScala] * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i]) };
                    chart2.Series[0].Points.AddXY(i, temp[0]);
                }
                for (int i = 0; i < 64; i++)
                {
                    Double[] temp = new[] { Convert.ToDouble(RtScaleInfo1[0] * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Data[i + 64]) };
                    chart2.Series[1].Points.AddXY(i, temp[0]);
                }
            }
            chart2.Update();
        }

        /// <summary>
        /// Reads the stored history with pass-through command 0x64 into the shared data area. It
        /// opens its own channel and closes it at the end. It returns true only when the panel
        /// finishes with status 3. It returns false on a failed cloud open or any exception.
        /// </summary>
        public bool LeggiAllarmHistory()
        {
            bool ret = false;
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // A new wrapper replaces _Comm, so after a history read any later realtime poll
                // works on this new wrapper.
                _Comm = new AnchiseComm(_Canale);
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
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
                _Comm._myCanale.MaxTent = 3;

                // Same channel setup as pollaPoint, but open() is used here and the link is closed
                // at the end of this method.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                if (_Comm.open() >= 0)
                {
                    if (_Comm._myCanale.TipoComm == 4)
                    {
                        MyCloud myClass = new MyCloud();
                        if (myClass.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
                            return false;
                    }
                    ret = true;
                    Boolean ok = false;
                        ok = false;

                        // Status is cleared before command 0x64 is queued, so a 3 left over from
                        // an earlier exchange cannot end the read loop at once.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Command = 0x64;
                        // Bit 0 selects loop 1. Unlike command 48 in pollaPoint, bit 1 is not set
                        // here for any model.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].PassingOptions.Loop = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].PassingOptions.Loop, 0, Convert.ToBoolean(loop));
                        // The device is addressed by point number here, with the remaining address
                        // bytes set to 0xFF, unlike the serial-number addressing used for FA100
                        // realtime.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Address[0] = point;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Address[1] = 0xff;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Address[2] = 0xff;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Address[3] = 0xff;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Address = 0x101D;
                        // Type 1 reads 64 bytes from 0x101D. Type 2 reads 64 bytes from 0x105D.
                        // Type 3 reads 128 bytes from 0x101D, which SetGraficoAllarmHistory splits
                        // into two 64-byte traces.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 1)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.NumByte = 0x40;
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 2)
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.Address = 0x105D;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.NumByte = 0x40;
                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].LoopPrg[loop].Device[point].CommonLinePrg.Type == 3)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.NumByte = 0x80;
                        // Progress is shown on this control's pbbReW, while the Write and Read
                        // calls receive the main form's bar.
                        pbbReW.Value = 0;

                        pbbReW.Visible = true;
                        // The progress bar counts bytes, so its maximum is the requested length.
                        pbbReW.Maximum = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Bytes.ByMemory.NumByte;
                        pbbReW.Refresh();
                        // Write and Read are used here, where pollaPoint uses WriteAggiorna and
                        // ReadAggiorna, with the same codes 30 and 29.
                        ok = _Comm.Write(30, ref _Ram_Globale, ref _Main.pbbReW, Module, loop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                        if (ok)
                        {
                            bool _readNok = true;
                            int byteCounterPrec = 0;
                            int ripetStallo = 0;
                            int de = 0;
                            // Ends on status 2 or 3, on a failed read, when ByteCounter stays
                            // the same over 10 non-zero reads, or after 300 reads. Progress
                            // follows ByteCounter.
                            while (_readNok & ok)
                            {
                                ok = _Comm.Read(29, ref _Ram_Globale, ref _Main.pbbReW, Module, loop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                                de++;

                                if (ok)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].ByteCounter != 0)
                                    {
                                        if (byteCounterPrec != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].ByteCounter)
                                            byteCounterPrec = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].ByteCounter;
                                        else
                                            ripetStallo++;
                                        // Example: NumByte 64 and ByteCounter 32 show the bar half
                                        // full.
                                        this.pbbReW.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].ByteCounter;
                                        this.pbbReW.Refresh();
                                    }
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status == 2 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status == 3)
                                    {
                                        _readNok = false;
                                    }
                                    if (ripetStallo == 10 | de == 300)
                                        _readNok = false;
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].PassingCmd[loop].Status==3)
                                        ret = true;
                                }

                            }
                        }
                        // Runs whenever open() succeeded, whether or not the write and reads
                        // worked.
                        _Comm.close();
                        pbbReW.Visible = false;
                        pbbReW.Refresh();
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                return false;
            }
            return ret;
        }

        /// <summary>
        /// Keeps the control as wide as the main form and refits the FA100 panel and chart3 to the
        /// space right of the button column.
        /// </summary>
        private void ucRealTime_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Width raises SizeChanged again if the width changed. The second pass
                // sets the same width, so no further event follows.
                this.Width = _Main.Width;
                pnlFA100.Width = this.Width - panel2.Width;
                pnlFA100.Height = this.Height;
                chart3.Width = pnlFA100.Width;
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Disposes the designer container, which owns timer1 and both image lists. The child
        /// controls are disposed by the base class through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code: the three charts, the grid, the button column, the isFA100
        /// panel and legend, and both image lists. It also wires the Load, SizeChanged, timer,
        /// worker, combo and button handlers. The sample combo items are superseded once a
        /// DataSource is bound, and chart3's two sample points are cleared by SetGraficoFA100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucRealTime));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(1D, 100D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(2D, 50D);
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.thrPolling = new System.ComponentModel.BackgroundWorker();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblAnalog = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblModulo = new System.Windows.Forms.Label();
            this.cmbModulo = new System.Windows.Forms.ComboBox();
            this.cmbPoint = new System.Windows.Forms.ComboBox();
            this.lblPoint = new System.Windows.Forms.Label();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.pbbReW = new MetroFramework.Controls.MetroProgressBar();
            this.ckbAllarme = new System.Windows.Forms.CheckBox();
            this.ckbEw = new System.Windows.Forms.CheckBox();
            this.ckbFault = new System.Windows.Forms.CheckBox();
            this.ckbDisable = new System.Windows.Forms.CheckBox();
            this.ckbOut = new System.Windows.Forms.CheckBox();
            this.ckbLed = new System.Windows.Forms.CheckBox();
            this.lblLegendH1 = new System.Windows.Forms.Label();
            this.lblLegendH2 = new System.Windows.Forms.Label();
            this.dgValori = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlFA100_Legend = new System.Windows.Forms.Panel();
            this.lblFlow = new System.Windows.Forms.Label();
            this.lblBlueRatio = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.lblContamination = new System.Windows.Forms.Label();
            this.lblSmoke = new System.Windows.Forms.Label();
            this.ckbFlow = new System.Windows.Forms.CheckBox();
            this.ckbBlueRatio = new System.Windows.Forms.CheckBox();
            this.ckbTemperature = new System.Windows.Forms.CheckBox();
            this.ckbContamination = new System.Windows.Forms.CheckBox();
            this.ckbSmoke = new System.Windows.Forms.CheckBox();
            this.btnAllarmHistory = new System.Windows.Forms.Button();
            this.buttonImgList = new System.Windows.Forms.ImageList(this.components);
            this.btnRealtime = new System.Windows.Forms.Button();
            this.btnLed = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnDisableZone = new System.Windows.Forms.Button();
            this.btnOut = new System.Windows.Forms.Button();
            this.btnDisablePoint = new System.Windows.Forms.Button();
            this.lbl52 = new System.Windows.Forms.Label();
            this.lbl72 = new System.Windows.Forms.Label();
            this.lblContaminazione = new System.Windows.Forms.Label();
            this.lblContaminazioneVal = new System.Windows.Forms.Label();
            this.pnlFA100 = new System.Windows.Forms.Panel();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgValori)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlFA100_Legend.SuspendLayout();
            this.pnlFA100.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            this.chart1.BackSecondaryColor = System.Drawing.Color.White;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(181, 70);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            series1.LabelForeColor = System.Drawing.Color.DimGray;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(655, 300);
            this.chart1.SuppressExceptions = true;
            this.chart1.TabIndex = 0;
            this.chart1.Text = "chart1";
            // 
            // thrPolling
            // 
            this.thrPolling.WorkerSupportsCancellation = true;
            this.thrPolling.DoWork += new System.ComponentModel.DoWorkEventHandler(this.thrPolling_DoWork);
            this.thrPolling.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.thrPolling_RunWorkerCompleted);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblAnalog
            // 
            this.lblAnalog.AutoSize = true;
            this.lblAnalog.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAnalog.ForeColor = System.Drawing.Color.DimGray;
            this.lblAnalog.Location = new System.Drawing.Point(836, 347);
            this.lblAnalog.Name = "lblAnalog";
            this.lblAnalog.Size = new System.Drawing.Size(90, 15);
            this.lblAnalog.TabIndex = 62;
            this.lblAnalog.Text = "Analogic Value:";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblValue.ForeColor = System.Drawing.Color.DimGray;
            this.lblValue.Location = new System.Drawing.Point(998, 347);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(14, 15);
            this.lblValue.TabIndex = 63;
            this.lblValue.Text = "0";
            // 
            // lblModulo
            // 
            this.lblModulo.AutoSize = true;
            this.lblModulo.ForeColor = System.Drawing.Color.DimGray;
            this.lblModulo.Location = new System.Drawing.Point(243, 11);
            this.lblModulo.Name = "lblModulo";
            this.lblModulo.Size = new System.Drawing.Size(56, 15);
            this.lblModulo.TabIndex = 64;
            this.lblModulo.Text = "_Module:";
            // 
            // cmbModulo
            // 
            this.cmbModulo.BackColor = System.Drawing.Color.White;
            this.cmbModulo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModulo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbModulo.ForeColor = System.Drawing.Color.Black;
            this.cmbModulo.FormattingEnabled = true;
            this.cmbModulo.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbModulo.Location = new System.Drawing.Point(246, 39);
            this.cmbModulo.Name = "cmbModulo";
            this.cmbModulo.Size = new System.Drawing.Size(214, 25);
            this.cmbModulo.TabIndex = 65;
            this.cmbModulo.SelectionChangeCommitted += new System.EventHandler(this.cmbModulo_SelectionChangeCommitted);
            // 
            // cmbPoint
            // 
            this.cmbPoint.BackColor = System.Drawing.Color.White;
            this.cmbPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoint.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbPoint.ForeColor = System.Drawing.Color.Black;
            this.cmbPoint.FormattingEnabled = true;
            this.cmbPoint.Items.AddRange(new object[] {
            "_Modulo1",
            "_Modulo2",
            "_Modulo3",
            "_Modulo4",
            "_Modulo5",
            "_Modulo6",
            "_Modulo7",
            "_Modulo8"});
            this.cmbPoint.Location = new System.Drawing.Point(569, 39);
            this.cmbPoint.Name = "cmbPoint";
            this.cmbPoint.Size = new System.Drawing.Size(234, 25);
            this.cmbPoint.TabIndex = 67;
            this.cmbPoint.SelectionChangeCommitted += new System.EventHandler(this.cmbPoint_SelectionChangeCommitted);
            // 
            // lblPoint
            // 
            this.lblPoint.AutoSize = true;
            this.lblPoint.ForeColor = System.Drawing.Color.DimGray;
            this.lblPoint.Location = new System.Drawing.Point(566, 11);
            this.lblPoint.Name = "lblPoint";
            this.lblPoint.Size = new System.Drawing.Size(43, 15);
            this.lblPoint.TabIndex = 66;
            this.lblPoint.Text = "_Point:";
            // 
            // chart2
            // 
            this.chart2.BackColor = System.Drawing.Color.Transparent;
            this.chart2.BackSecondaryColor = System.Drawing.Color.White;
            chartArea2.Name = "ChartArea1";
            chartArea3.Name = "ChartArea2";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.ChartAreas.Add(chartArea3);
            this.chart2.Location = new System.Drawing.Point(181, 359);
            this.chart2.Name = "chart2";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            series2.LabelForeColor = System.Drawing.Color.White;
            series2.Name = "Series1";
            this.chart2.Series.Add(series2);
            this.chart2.Size = new System.Drawing.Size(655, 339);
            this.chart2.SuppressExceptions = true;
            this.chart2.TabIndex = 85;
            this.chart2.Text = "chart2";
            this.chart2.Visible = false;
            // 
            // pbbReW
            // 
            this.pbbReW.FontWeight = MetroFramework.MetroProgressBarWeight.Regular;
            this.pbbReW.HideProgressText = false;
            this.pbbReW.Location = new System.Drawing.Point(12, 450);
            this.pbbReW.Name = "pbbReW";
            this.pbbReW.Size = new System.Drawing.Size(172, 32);
            this.pbbReW.TabIndex = 86;
            this.pbbReW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pbbReW.Visible = false;
            // 
            // ckbAllarme
            // 
            this.ckbAllarme.AutoSize = true;
            this.ckbAllarme.Enabled = false;
            this.ckbAllarme.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbAllarme.ForeColor = System.Drawing.Color.DimGray;
            this.ckbAllarme.Location = new System.Drawing.Point(816, 1);
            this.ckbAllarme.Name = "ckbAllarme";
            this.ckbAllarme.Size = new System.Drawing.Size(69, 21);
            this.ckbAllarme.TabIndex = 77;
            this.ckbAllarme.Text = "_Allarm";
            this.ckbAllarme.UseVisualStyleBackColor = true;
            this.ckbAllarme.Visible = false;
            // 
            // ckbEw
            // 
            this.ckbEw.AutoSize = true;
            this.ckbEw.Enabled = false;
            this.ckbEw.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbEw.ForeColor = System.Drawing.Color.DimGray;
            this.ckbEw.Location = new System.Drawing.Point(816, 22);
            this.ckbEw.Name = "ckbEw";
            this.ckbEw.Size = new System.Drawing.Size(112, 21);
            this.ckbEw.TabIndex = 78;
            this.ckbEw.Text = "_Early Warning";
            this.ckbEw.UseVisualStyleBackColor = true;
            this.ckbEw.Visible = false;
            // 
            // ckbFault
            // 
            this.ckbFault.AutoSize = true;
            this.ckbFault.Enabled = false;
            this.ckbFault.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbFault.ForeColor = System.Drawing.Color.DimGray;
            this.ckbFault.Location = new System.Drawing.Point(816, 41);
            this.ckbFault.Name = "ckbFault";
            this.ckbFault.Size = new System.Drawing.Size(59, 21);
            this.ckbFault.TabIndex = 79;
            this.ckbFault.Text = "_Fault";
            this.ckbFault.UseVisualStyleBackColor = true;
            this.ckbFault.Visible = false;
            // 
            // ckbDisable
            // 
            this.ckbDisable.AutoSize = true;
            this.ckbDisable.Enabled = false;
            this.ckbDisable.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbDisable.ForeColor = System.Drawing.Color.DimGray;
            this.ckbDisable.Location = new System.Drawing.Point(922, 4);
            this.ckbDisable.Name = "ckbDisable";
            this.ckbDisable.Size = new System.Drawing.Size(75, 21);
            this.ckbDisable.TabIndex = 80;
            this.ckbDisable.Text = "_Disable";
            this.ckbDisable.UseVisualStyleBackColor = true;
            this.ckbDisable.Visible = false;
            // 
            // ckbOut
            // 
            this.ckbOut.AutoSize = true;
            this.ckbOut.Enabled = false;
            this.ckbOut.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbOut.ForeColor = System.Drawing.Color.DimGray;
            this.ckbOut.Location = new System.Drawing.Point(922, 22);
            this.ckbOut.Name = "ckbOut";
            this.ckbOut.Size = new System.Drawing.Size(53, 21);
            this.ckbOut.TabIndex = 81;
            this.ckbOut.Text = "_Out";
            this.ckbOut.UseVisualStyleBackColor = true;
            this.ckbOut.Visible = false;
            // 
            // ckbLed
            // 
            this.ckbLed.AutoSize = true;
            this.ckbLed.Enabled = false;
            this.ckbLed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbLed.ForeColor = System.Drawing.Color.DimGray;
            this.ckbLed.Location = new System.Drawing.Point(922, 43);
            this.ckbLed.Name = "ckbLed";
            this.ckbLed.Size = new System.Drawing.Size(77, 21);
            this.ckbLed.TabIndex = 82;
            this.ckbLed.Text = "_Led ON";
            this.ckbLed.UseVisualStyleBackColor = true;
            this.ckbLed.Visible = false;
            // 
            // lblLegendH1
            // 
            this.lblLegendH1.AutoSize = true;
            this.lblLegendH1.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegendH1.Location = new System.Drawing.Point(842, 479);
            this.lblLegendH1.Name = "lblLegendH1";
            this.lblLegendH1.Size = new System.Drawing.Size(38, 15);
            this.lblLegendH1.TabIndex = 87;
            this.lblLegendH1.Text = "_Dbm";
            this.lblLegendH1.Visible = false;
            // 
            // lblLegendH2
            // 
            this.lblLegendH2.AutoSize = true;
            this.lblLegendH2.ForeColor = System.Drawing.Color.DimGray;
            this.lblLegendH2.Location = new System.Drawing.Point(842, 537);
            this.lblLegendH2.Name = "lblLegendH2";
            this.lblLegendH2.Size = new System.Drawing.Size(41, 15);
            this.lblLegendH2.TabIndex = 88;
            this.lblLegendH2.Text = "_Temp";
            this.lblLegendH2.Visible = false;
            // 
            // dgValori
            // 
            this.dgValori.AllowUserToAddRows = false;
            this.dgValori.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgValori.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgValori.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgValori.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgValori.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgValori.EnableHeadersVisualStyles = false;
            this.dgValori.GridColor = System.Drawing.Color.DimGray;
            this.dgValori.Location = new System.Drawing.Point(246, 365);
            this.dgValori.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgValori.MultiSelect = false;
            this.dgValori.Name = "dgValori";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgValori.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgValori.RowHeadersVisible = false;
            this.dgValori.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgValori.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgValori.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgValori.Size = new System.Drawing.Size(565, 319);
            this.dgValori.TabIndex = 89;
            this.dgValori.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Uncheked.gif");
            this.imageList1.Images.SetKeyName(1, "Checked.gif");
            this.imageList1.Images.SetKeyName(2, "G30.gif");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.pnlFA100_Legend);
            this.panel2.Controls.Add(this.btnAllarmHistory);
            this.panel2.Controls.Add(this.btnRealtime);
            this.panel2.Controls.Add(this.btnLed);
            this.panel2.Controls.Add(this.btnReset);
            this.panel2.Controls.Add(this.btnDisableZone);
            this.panel2.Controls.Add(this.btnOut);
            this.panel2.Controls.Add(this.btnDisablePoint);
            this.panel2.Controls.Add(this.pbbReW);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(204, 705);
            this.panel2.TabIndex = 90;
            // 
            // pnlFA100_Legend
            // 
            this.pnlFA100_Legend.Controls.Add(this.lblFlow);
            this.pnlFA100_Legend.Controls.Add(this.lblBlueRatio);
            this.pnlFA100_Legend.Controls.Add(this.lblTemperature);
            this.pnlFA100_Legend.Controls.Add(this.lblContamination);
            this.pnlFA100_Legend.Controls.Add(this.lblSmoke);
            this.pnlFA100_Legend.Controls.Add(this.ckbFlow);
            this.pnlFA100_Legend.Controls.Add(this.ckbBlueRatio);
            this.pnlFA100_Legend.Controls.Add(this.ckbTemperature);
            this.pnlFA100_Legend.Controls.Add(this.ckbContamination);
            this.pnlFA100_Legend.Controls.Add(this.ckbSmoke);
            this.pnlFA100_Legend.Location = new System.Drawing.Point(12, 488);
            this.pnlFA100_Legend.Name = "pnlFA100_Legend";
            this.pnlFA100_Legend.Size = new System.Drawing.Size(189, 196);
            this.pnlFA100_Legend.TabIndex = 88;
            this.pnlFA100_Legend.Visible = false;
            // 
            // lblFlow
            // 
            this.lblFlow.AutoSize = true;
            this.lblFlow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFlow.ForeColor = System.Drawing.Color.SteelBlue;
            this.lblFlow.Location = new System.Drawing.Point(151, 137);
            this.lblFlow.Name = "lblFlow";
            this.lblFlow.Size = new System.Drawing.Size(15, 16);
            this.lblFlow.TabIndex = 9;
            this.lblFlow.Text = "0";
            // 
            // lblBlueRatio
            // 
            this.lblBlueRatio.AutoSize = true;
            this.lblBlueRatio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBlueRatio.ForeColor = System.Drawing.Color.LimeGreen;
            this.lblBlueRatio.Location = new System.Drawing.Point(151, 107);
            this.lblBlueRatio.Name = "lblBlueRatio";
            this.lblBlueRatio.Size = new System.Drawing.Size(15, 16);
            this.lblBlueRatio.TabIndex = 8;
            this.lblBlueRatio.Text = "0";
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTemperature.ForeColor = System.Drawing.Color.Orange;
            this.lblTemperature.Location = new System.Drawing.Point(151, 74);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(15, 16);
            this.lblTemperature.TabIndex = 7;
            this.lblTemperature.Text = "0";
            // 
            // lblContamination
            // 
            this.lblContamination.AutoSize = true;
            this.lblContamination.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContamination.ForeColor = System.Drawing.Color.DarkViolet;
            this.lblContamination.Location = new System.Drawing.Point(151, 44);
            this.lblContamination.Name = "lblContamination";
            this.lblContamination.Size = new System.Drawing.Size(15, 16);
            this.lblContamination.TabIndex = 6;
            this.lblContamination.Text = "0";
            // 
            // lblSmoke
            // 
            this.lblSmoke.AutoSize = true;
            this.lblSmoke.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSmoke.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.lblSmoke.Location = new System.Drawing.Point(151, 16);
            this.lblSmoke.Name = "lblSmoke";
            this.lblSmoke.Size = new System.Drawing.Size(15, 16);
            this.lblSmoke.TabIndex = 5;
            this.lblSmoke.Text = "0";
            // 
            // ckbFlow
            // 
            this.ckbFlow.Checked = true;
            this.ckbFlow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbFlow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbFlow.ForeColor = System.Drawing.Color.SteelBlue;
            this.ckbFlow.Location = new System.Drawing.Point(12, 135);
            this.ckbFlow.Name = "ckbFlow";
            this.ckbFlow.Size = new System.Drawing.Size(140, 22);
            this.ckbFlow.TabIndex = 4;
            this.ckbFlow.Text = "_Flow (l/m)";
            this.ckbFlow.UseVisualStyleBackColor = true;
            // 
            // ckbBlueRatio
            // 
            this.ckbBlueRatio.Checked = true;
            this.ckbBlueRatio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbBlueRatio.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbBlueRatio.ForeColor = System.Drawing.Color.LimeGreen;
            this.ckbBlueRatio.Location = new System.Drawing.Point(12, 105);
            this.ckbBlueRatio.Name = "ckbBlueRatio";
            this.ckbBlueRatio.Size = new System.Drawing.Size(140, 22);
            this.ckbBlueRatio.TabIndex = 3;
            this.ckbBlueRatio.Text = "_Blue Ratio";
            this.ckbBlueRatio.UseVisualStyleBackColor = true;
            // 
            // ckbTemperature
            // 
            this.ckbTemperature.Checked = true;
            this.ckbTemperature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbTemperature.ForeColor = System.Drawing.Color.Orange;
            this.ckbTemperature.Location = new System.Drawing.Point(12, 74);
            this.ckbTemperature.Name = "ckbTemperature";
            this.ckbTemperature.Size = new System.Drawing.Size(140, 22);
            this.ckbTemperature.TabIndex = 2;
            this.ckbTemperature.Text = "_Temperature (C°)";
            this.ckbTemperature.UseVisualStyleBackColor = true;
            // 
            // ckbContamination
            // 
            this.ckbContamination.Checked = true;
            this.ckbContamination.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbContamination.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbContamination.ForeColor = System.Drawing.Color.DarkViolet;
            this.ckbContamination.Location = new System.Drawing.Point(12, 42);
            this.ckbContamination.Name = "ckbContamination";
            this.ckbContamination.Size = new System.Drawing.Size(140, 22);
            this.ckbContamination.TabIndex = 1;
            this.ckbContamination.Text = "_Contamination (%)";
            this.ckbContamination.UseVisualStyleBackColor = true;
            // 
            // ckbSmoke
            // 
            this.ckbSmoke.Checked = true;
            this.ckbSmoke.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbSmoke.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.ckbSmoke.ForeColor = System.Drawing.Color.LightSkyBlue;
            this.ckbSmoke.Location = new System.Drawing.Point(12, 13);
            this.ckbSmoke.Name = "ckbSmoke";
            this.ckbSmoke.Size = new System.Drawing.Size(140, 22);
            this.ckbSmoke.TabIndex = 0;
            this.ckbSmoke.Text = "_Smoke level (%)";
            this.ckbSmoke.UseVisualStyleBackColor = true;
            // 
            // btnAllarmHistory
            // 
            this.btnAllarmHistory.BackColor = System.Drawing.Color.Transparent;
            this.btnAllarmHistory.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllarmHistory.FlatAppearance.BorderSize = 0;
            this.btnAllarmHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllarmHistory.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAllarmHistory.ForeColor = System.Drawing.Color.DimGray;
            this.btnAllarmHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAllarmHistory.ImageIndex = 13;
            this.btnAllarmHistory.ImageList = this.buttonImgList;
            this.btnAllarmHistory.Location = new System.Drawing.Point(12, 373);
            this.btnAllarmHistory.Name = "btnAllarmHistory";
            this.btnAllarmHistory.Size = new System.Drawing.Size(189, 55);
            this.btnAllarmHistory.TabIndex = 48;
            this.btnAllarmHistory.Tag = "0";
            this.btnAllarmHistory.Text = "_Alarm history";
            this.btnAllarmHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAllarmHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAllarmHistory.UseVisualStyleBackColor = false;
            this.btnAllarmHistory.Click += new System.EventHandler(this.btnAllarmHistory_Click);
            // 
            // buttonImgList
            // 
            this.buttonImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("buttonImgList.ImageStream")));
            this.buttonImgList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImgList.Images.SetKeyName(0, "realtime_start.gif");
            this.buttonImgList.Images.SetKeyName(1, "realtime_point_on.gif");
            this.buttonImgList.Images.SetKeyName(2, "realtime_led_on.gif");
            this.buttonImgList.Images.SetKeyName(3, "realtime_point_disable.gif");
            this.buttonImgList.Images.SetKeyName(4, "realtime_zone_disable.gif");
            this.buttonImgList.Images.SetKeyName(5, "realtime_rearm.gif");
            this.buttonImgList.Images.SetKeyName(6, "realtime_stop.gif");
            this.buttonImgList.Images.SetKeyName(7, "realtime_point_on_1.gif");
            this.buttonImgList.Images.SetKeyName(8, "realtime_led_on_1.gif");
            this.buttonImgList.Images.SetKeyName(9, "realtime_point_disable_1.gif");
            this.buttonImgList.Images.SetKeyName(10, "realtime_zone_disable_1.gif");
            this.buttonImgList.Images.SetKeyName(11, "realtime_rearm0.gif");
            this.buttonImgList.Images.SetKeyName(12, "button_clear.gif");
            this.buttonImgList.Images.SetKeyName(13, "button_storico.png");
            // 
            // btnRealtime
            // 
            this.btnRealtime.BackColor = System.Drawing.Color.Transparent;
            this.btnRealtime.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRealtime.FlatAppearance.BorderSize = 0;
            this.btnRealtime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRealtime.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRealtime.ForeColor = System.Drawing.Color.DimGray;
            this.btnRealtime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRealtime.ImageIndex = 0;
            this.btnRealtime.ImageList = this.buttonImgList;
            this.btnRealtime.Location = new System.Drawing.Point(12, 2);
            this.btnRealtime.Name = "btnRealtime";
            this.btnRealtime.Size = new System.Drawing.Size(189, 55);
            this.btnRealtime.TabIndex = 47;
            this.btnRealtime.Tag = "0";
            this.btnRealtime.Text = "_RealTime ON/OFF";
            this.btnRealtime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRealtime.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRealtime.UseVisualStyleBackColor = false;
            this.btnRealtime.Click += new System.EventHandler(this.btnRealtime_Click_1);
            // 
            // btnLed
            // 
            this.btnLed.BackColor = System.Drawing.Color.Transparent;
            this.btnLed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLed.FlatAppearance.BorderSize = 0;
            this.btnLed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLed.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLed.ForeColor = System.Drawing.Color.DimGray;
            this.btnLed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLed.ImageIndex = 2;
            this.btnLed.ImageList = this.buttonImgList;
            this.btnLed.Location = new System.Drawing.Point(12, 125);
            this.btnLed.Name = "btnLed";
            this.btnLed.Size = new System.Drawing.Size(189, 55);
            this.btnLed.TabIndex = 43;
            this.btnLed.Tag = "0";
            this.btnLed.Text = "_AccendiLed";
            this.btnLed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLed.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnLed.UseVisualStyleBackColor = false;
            this.btnLed.Click += new System.EventHandler(this.btnLed_Click);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.Transparent;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnReset.ForeColor = System.Drawing.Color.DimGray;
            this.btnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReset.ImageIndex = 12;
            this.btnReset.ImageList = this.buttonImgList;
            this.btnReset.Location = new System.Drawing.Point(12, 311);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(189, 55);
            this.btnReset.TabIndex = 42;
            this.btnReset.Tag = "0";
            this.btnReset.Text = "_Reset Graph";
            this.btnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReset.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnDisableZone
            // 
            this.btnDisableZone.BackColor = System.Drawing.Color.Transparent;
            this.btnDisableZone.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisableZone.FlatAppearance.BorderSize = 0;
            this.btnDisableZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisableZone.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDisableZone.ForeColor = System.Drawing.Color.DimGray;
            this.btnDisableZone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisableZone.ImageIndex = 4;
            this.btnDisableZone.ImageList = this.buttonImgList;
            this.btnDisableZone.Location = new System.Drawing.Point(12, 249);
            this.btnDisableZone.Name = "btnDisableZone";
            this.btnDisableZone.Size = new System.Drawing.Size(189, 55);
            this.btnDisableZone.TabIndex = 46;
            this.btnDisableZone.Tag = "0";
            this.btnDisableZone.Text = "_DisableZone";
            this.btnDisableZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDisableZone.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisableZone.UseVisualStyleBackColor = false;
            this.btnDisableZone.Click += new System.EventHandler(this.btnDisableZone_Click);
            // 
            // btnOut
            // 
            this.btnOut.BackColor = System.Drawing.Color.Transparent;
            this.btnOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOut.FlatAppearance.BorderSize = 0;
            this.btnOut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOut.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOut.ForeColor = System.Drawing.Color.DimGray;
            this.btnOut.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut.ImageIndex = 1;
            this.btnOut.ImageList = this.buttonImgList;
            this.btnOut.Location = new System.Drawing.Point(12, 63);
            this.btnOut.Name = "btnOut";
            this.btnOut.Size = new System.Drawing.Size(189, 55);
            this.btnOut.TabIndex = 44;
            this.btnOut.Tag = "0";
            this.btnOut.Text = "_AccendiOut";
            this.btnOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOut.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOut.UseVisualStyleBackColor = false;
            this.btnOut.Click += new System.EventHandler(this.btnOut_Click_1);
            // 
            // btnDisablePoint
            // 
            this.btnDisablePoint.BackColor = System.Drawing.Color.Transparent;
            this.btnDisablePoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDisablePoint.FlatAppearance.BorderSize = 0;
            this.btnDisablePoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisablePoint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDisablePoint.ForeColor = System.Drawing.Color.DimGray;
            this.btnDisablePoint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDisablePoint.ImageIndex = 3;
            this.btnDisablePoint.ImageList = this.buttonImgList;
            this.btnDisablePoint.Location = new System.Drawing.Point(12, 187);
            this.btnDisablePoint.Name = "btnDisablePoint";
            this.btnDisablePoint.Size = new System.Drawing.Size(189, 55);
            this.btnDisablePoint.TabIndex = 45;
            this.btnDisablePoint.Tag = "0";
            this.btnDisablePoint.Text = "_DisablePoint";
            this.btnDisablePoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDisablePoint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDisablePoint.UseVisualStyleBackColor = false;
            this.btnDisablePoint.Click += new System.EventHandler(this.btnDisablePoint_Click);
            // 
            // lbl52
            // 
            this.lbl52.AutoSize = true;
            this.lbl52.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl52.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.lbl52.Location = new System.Drawing.Point(829, 286);
            this.lbl52.Name = "lbl52";
            this.lbl52.Size = new System.Drawing.Size(27, 17);
            this.lbl52.TabIndex = 91;
            this.lbl52.Text = "52°";
            this.lbl52.Visible = false;
            // 
            // lbl72
            // 
            this.lbl72.AutoSize = true;
            this.lbl72.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lbl72.ForeColor = System.Drawing.Color.Red;
            this.lbl72.Location = new System.Drawing.Point(829, 266);
            this.lbl72.Name = "lbl72";
            this.lbl72.Size = new System.Drawing.Size(26, 15);
            this.lbl72.TabIndex = 92;
            this.lbl72.Text = "72°";
            this.lbl72.Visible = false;
            // 
            // lblContaminazione
            // 
            this.lblContaminazione.AutoSize = true;
            this.lblContaminazione.ForeColor = System.Drawing.Color.DimGray;
            this.lblContaminazione.Location = new System.Drawing.Point(829, 225);
            this.lblContaminazione.Name = "lblContaminazione";
            this.lblContaminazione.Size = new System.Drawing.Size(99, 15);
            this.lblContaminazione.TabIndex = 93;
            this.lblContaminazione.Text = "_Contaminazione";
            this.lblContaminazione.Visible = false;
            // 
            // lblContaminazioneVal
            // 
            this.lblContaminazioneVal.AutoSize = true;
            this.lblContaminazioneVal.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblContaminazioneVal.ForeColor = System.Drawing.Color.Red;
            this.lblContaminazioneVal.Location = new System.Drawing.Point(971, 225);
            this.lblContaminazioneVal.Name = "lblContaminazioneVal";
            this.lblContaminazioneVal.Size = new System.Drawing.Size(14, 15);
            this.lblContaminazioneVal.TabIndex = 94;
            this.lblContaminazioneVal.Text = "0";
            this.lblContaminazioneVal.Visible = false;
            // 
            // pnlFA100
            // 
            this.pnlFA100.AutoScroll = true;
            this.pnlFA100.Controls.Add(this.chart3);
            this.pnlFA100.Location = new System.Drawing.Point(207, 70);
            this.pnlFA100.Name = "pnlFA100";
            this.pnlFA100.Size = new System.Drawing.Size(825, 632);
            this.pnlFA100.TabIndex = 95;
            this.pnlFA100.Visible = false;
            // 
            // chart3
            // 
            this.chart3.BackColor = System.Drawing.Color.Transparent;
            this.chart3.BackSecondaryColor = System.Drawing.Color.White;
            chartArea4.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea4);
            this.chart3.Location = new System.Drawing.Point(3, 3);
            this.chart3.Name = "chart3";
            this.chart3.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.Pastel;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            series3.LabelForeColor = System.Drawing.Color.DimGray;
            series3.Name = "Series1";
            series3.Points.Add(dataPoint1);
            series3.Points.Add(dataPoint2);
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Name = "Series2";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Name = "Series3";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Name = "Series4";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Name = "Series5";
            this.chart3.Series.Add(series3);
            this.chart3.Series.Add(series4);
            this.chart3.Series.Add(series5);
            this.chart3.Series.Add(series6);
            this.chart3.Series.Add(series7);
            this.chart3.Size = new System.Drawing.Size(802, 625);
            this.chart3.SuppressExceptions = true;
            this.chart3.TabIndex = 1;
            this.chart3.Text = "chart3";
            // 
            // ucRealTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblContaminazioneVal);
            this.Controls.Add(this.lblContaminazione);
            this.Controls.Add(this.lbl72);
            this.Controls.Add(this.lbl52);
            this.Controls.Add(this.dgValori);
            this.Controls.Add(this.lblLegendH2);
            this.Controls.Add(this.lblLegendH1);
            this.Controls.Add(this.ckbLed);
            this.Controls.Add(this.ckbOut);
            this.Controls.Add(this.ckbDisable);
            this.Controls.Add(this.ckbFault);
            this.Controls.Add(this.ckbEw);
            this.Controls.Add(this.ckbAllarme);
            this.Controls.Add(this.cmbPoint);
            this.Controls.Add(this.lblPoint);
            this.Controls.Add(this.cmbModulo);
            this.Controls.Add(this.lblModulo);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblAnalog);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.pnlFA100);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucRealTime";
            this.Size = new System.Drawing.Size(1044, 705);
            this.Load += new System.EventHandler(this.ucRealTime_Load);
            this.SizeChanged += new System.EventHandler(this.ucRealTime_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgValori)).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlFA100_Legend.ResumeLayout(false);
            this.pnlFA100_Legend.PerformLayout();
            this.pnlFA100.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


    }

}
