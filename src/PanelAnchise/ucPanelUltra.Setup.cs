/*
 * Sets up a user control that shows the four cabinets of one node in the global RAM structure,
 * together with its repeater and module buttons. The constructor copies the node address, applies
 * styling, fills the button arrays by looking up designer controls by name, and sets the
 * context-menu texts. It must finish before Load runs, because Load iterates RepeaterList and
 * ExpressModuleList. Load then sets demo mode, fills the form from the data and marks a backup
 * CPU's cabinet slot. Finally it hides the empty cabinets 1 to 3 and sets the control's height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static PanelAnchise.AnchiseGeneral;
using System.Drawing.Drawing2D;

namespace PanelAnchise
{
    public partial class ucPanelUltra : UserControl
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// The first two entries index LanCluster and then Nodo in _Ram_Globale.
        /// </summary>
        public int[] _A;

        #region variables and components initialization
        public Button[] RepeaterList = new Button[14];
        public Button[] ExpressModuleList = new Button[32];
        public Button[] CabinetList = new Button[8];

        #region cabinet0
        #endregion
        #region cabinet1
        #endregion
        #region cabinet2
        #endregion
        #region cabinet3
        #endregion



        public bool isDemoMode = true;
        public bool AggiornaStruttura = true;

        /// <summary>
        /// One flag per cabinet, indexed 0 to 3, and read by Load to decide which cabinet panels
        /// stay visible.
        /// </summary>
        public bool[] IsFull = new bool[4];

        #endregion
        public ucPanelUltra(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Inizializza tutti i controlli del designer
            InitializeComponent();

            // Assegnazione dei parametri globali da parent
            _Main = Main;
            _Ram_Globale = Ram_Globale;

            // Copying the array means later changes to the caller's array don't change the node
            // this control addresses.
            _A = new int[A.Length];
            for (int i = 0; i < A.Length; i++) _A[i] = A[i];

            IsFull[0] = false;
            IsFull[1] = false;
            IsFull[2] = false;
            IsFull[3] = false;

            ImpostaGrafica();
            fillControlsList();

            tsmModuleApri.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 195, true);
            tsmModuleElimina.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 111, true);
            tsmRepeaterApri.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 195, true);
            tsmRepeaterElimina.Text = StringheFunct.CercaStringa(100, _Main._DatiGlobali.StringheGlobali, 111, true);
        }
        private void ucPanel_Load(object sender, EventArgs e)
        {
            // Every repeater starts hidden, whatever the mode.
            foreach (Button repBtn in RepeaterList) repBtn.Visible = false;
            isDemoMode = AnchiseFunction.isDemoMode(_Ram_Globale, _A[0], _A[1], 0);


            if (!isDemoMode)
            {
                foreach (Button repBtn in RepeaterList) if (repBtn.Tag.ToString() == "0") repBtn.Visible = false;
                foreach (Button bystrBtn in ExpressModuleList)
                {
                    // Outside demo mode, each module button loses its context menu.
                    bystrBtn.ContextMenuStrip = null;
                }
                addCabinet1.Visible = false;
                addCabinet2.Visible = false;
                addCabinet3.Visible = false;
                btnAddRepeater.Visible = false;
            }
            StructToForm();
            for (byte i = 0; i < 4; i++)
            {
                structToformCabinet(i);
            }
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente)//CPUBCK
            {
                byte cabn = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet;
                // Cabinet is used directly as an index into the four-element IsFull, so a value
                // above 3 throws.
                IsFull[cabn] = true;
                // Slot 0 marks the upper case button and slot 1 the lower one; any other slot
                // leaves both images unchanged.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot == 0)
                {
                    // Find searches nested children, and [0] throws if no control has that name.
                    Button btnUp = (Button)this.Controls.Find("btnUpCase_" + cabn, true)[0];
                    // Image 6 is used when WriteProgram is set, otherwise image 5.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram) btnUp.Image = imgCase.Images[6]; else btnUp.Image = imgCase.Images[5];
                    btnUp.AccessibleName = "CPUBCK";
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot == 1)
                {
                    Button btnDown = (Button)this.Controls.Find("btnDownCase_" + cabn, true)[0];
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram) btnDown.Image = imgCase.Images[6]; else btnDown.Image = imgCase.Images[5];
                    btnDown.AccessibleName = "CPUBCK";
                }
            }

            // Cabinet 0 is never hidden here, so the loop starts at 1.
            for (int cab = 1; cab < 4; cab++)
            {
                if (IsFull[cab] == false)
                {
                    Panel p = (Panel)this.Controls.Find("pnlCabinet" + cab, true)[0];
                    p.Visible = false;
                }
                else
                {
                    Button a = (Button)this.Controls.Find("addCabinet" + cab, true)[0];
                    if (cab < 3)
                    {
                        // Only the next cabinet's add button is revealed, and only in demo mode;
                        // cabinet 3 has no successor.
                        Button b = (Button)this.Controls.Find("addCabinet" + (cab + 1), true)[0];
                        b.Visible = isDemoMode;
                    }
                    a.Visible = false;
                    // The height is 370 per cabinet up to this one, e.g. a full cabinet 2 gives
                    // 1110. Because the loop ascends, the highest full cabinet sets the final
                    // height.
                    this.Height = 370 * (cab + 1);
                    this.Visible = true;
                }
            }
        }

        public void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            // Only direct Label children of each panel get the text style; labels nested deeper
            // are not reached.
            foreach (Control myControl in pnlCabinet0.Controls) if (myControl is Label) AnchiseGraphics.SetDefaultTextStyle(myControl);
            foreach (Control myControl in pnlCabinet1.Controls) if (myControl is Label) AnchiseGraphics.SetDefaultTextStyle(myControl);
            foreach (Control myControl in pnlCabinet2.Controls) if (myControl is Label) AnchiseGraphics.SetDefaultTextStyle(myControl);
            foreach (Control myControl in pnlCabinet3.Controls) if (myControl is Label) AnchiseGraphics.SetDefaultTextStyle(myControl);

            this.Refresh();
            this.Invalidate();
        }
        private void fillControlsList()
        {
            for (int i = 0; i < RepeaterList.Length; i++)
            {
                // Index 0 maps to btnRepeater1 and index 13 to btnRepeater14.
                RepeaterList[i] = (Button)this.Controls.Find("btnRepeater" + (i + 1), true)[0];
            }

            for (int i = 0; i < ExpressModuleList.Length; i++)
            {
                // i % 8 gives the board number and i / 8 the cabinet, so i = 10 gives
                // "btnBord3_1".
                string control = "btnBord" + ((i % 8) + 1) + "_" + i / 8;
                ExpressModuleList[i] = (Button)this.Controls.Find(control, true)[0];
            }
        }
    }
}
