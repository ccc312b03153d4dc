using static PanelAnchise.AnchiseGeneral;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// LED board of the panel (LanCluster[A0].Nodo[A1].LedModule[A2]): one grid row per LED with
    /// its Modbus source (BmsPanel/BmsRegister), stand-by colour and the six colour masks in hex,
    /// plus the printer flag. Read from the panel with section 22.
    /// </summary>
    public partial class ucLed : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public bool AggiornaStruttura = true;

        public ucLed(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            lblHasPrinter.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 117);
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgLed, false, true);
        }

        /// <summary>
        /// The LED table edited by this page; ucLedCompact points it at the compact panel's board.
        /// </summary>
        protected virtual T_LedPrg[] LedTable()
        {
            return _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].LedPrg;
        }

        protected virtual bool PrinterFlag
        {
            get { return _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].HasPrinter != 0; }
            set { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[_A[2]].HasPrinter = value ? (byte)1 : (byte)0; }
        }

        private void ucLed_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        public void StructToForm()
        {
            dgLed.Rows.Clear();
            T_LedPrg[] led = LedTable();
            ckbHasPrinter.Checked = PrinterFlag;
            if (led == null) return;
            for (int i = 0; i < led.Length; i++)
            {
                dgLed.Rows.Add((i + 1).ToString(), led[i].BmsPanel, led[i].BmsRegister, led[i].StandByCol,
                    led[i].RedMask.ToString("X4"), led[i].GreenMask.ToString("X4"), led[i].YellowMask.ToString("X4"),
                    led[i].BlinkRedMask.ToString("X4"), led[i].BlinkGreenMask.ToString("X4"), led[i].BlinkYellowMask.ToString("X4"));
            }
        }

        /// <summary>
        /// The edits go back into the model when the view is closed, as in the other pages.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            FormToStruct();
            base.OnHandleDestroyed(e);
        }

        public void FormToStruct()
        {
            if (!AggiornaStruttura) return;
            T_LedPrg[] led = LedTable();
            PrinterFlag = ckbHasPrinter.Checked;
            if (led == null) return;
            dgLed.EndEdit();
            for (int i = 0; i < led.Length && i < dgLed.Rows.Count; i++)
            {
                DataGridViewCell[] c = new DataGridViewCell[10];
                dgLed.Rows[i].Cells.CopyTo(c, 0);
                byte b;
                UInt16 w;
                if (byte.TryParse(Convert.ToString(c[1].Value), out b)) led[i].BmsPanel = b;
                if (UInt16.TryParse(Convert.ToString(c[2].Value), out w)) led[i].BmsRegister = w;
                if (byte.TryParse(Convert.ToString(c[3].Value), out b)) led[i].StandByCol = b;
                led[i].RedMask = Hex(c[4].Value, led[i].RedMask);
                led[i].GreenMask = Hex(c[5].Value, led[i].GreenMask);
                led[i].YellowMask = Hex(c[6].Value, led[i].YellowMask);
                led[i].BlinkRedMask = Hex(c[7].Value, led[i].BlinkRedMask);
                led[i].BlinkGreenMask = Hex(c[8].Value, led[i].BlinkGreenMask);
                led[i].BlinkYellowMask = Hex(c[9].Value, led[i].BlinkYellowMask);
            }
        }

        /// <summary>
        /// Masks are shown as four hex digits; a cell that is not valid hex keeps the stored mask.
        /// </summary>
        private static UInt16 Hex(object v, UInt16 old)
        {
            UInt16 res;
            return UInt16.TryParse(Convert.ToString(v), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out res) ? res : old;
        }
    }
}
