/*
 * A model-picker screen: four cabinet pictures sit side by side, and clicking one either hands its
 * Tag string to the main form's CreateNewSolution or, for the "_ULTRA" tag, writes a fixed
 * starting configuration into the shared global RAM node and asks the main form to show
 * "ucPanelUltra". Moving the mouse over a picture swaps in its highlighted image, and leaving
 * swaps the normal one back. The hover and leave handlers share _pctHover. The constructor must
 * receive the main form before InitializeComponent, because the label texts are loaded from the
 * main form's global data afterwards.
 */
using NLog;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class ucNewPanelUltraMicro : UserControl
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Main form that receives the chosen model, either as a CreateNewSolution tag or as the
        /// ultra control request.
        /// </summary>
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair: element 0 selects the LanCluster, element 1 selects the Nodo inside it.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so this initial object is only
        /// kept if the constructor fails before that assignment.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        //Uncategorized
        private MetroFramework.Controls.MetroRadioButton rdbRptE6;
        private PictureBox btnNewMax;
        private PictureBox btnNewCompact;
        private Panel mainPanel;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label lblTitle;
        private TableLayoutPanel tblModels;
        private Panel panel1;
        private Panel panel2;
        private Panel pnlMax;
        private Panel pnlMaxTitle;
        private Panel pnlTitle;
        private Panel panel3;
        private Label lblSubTitle;
        private Panel pnlUltra;
        private PictureBox btnUltra;
        private Panel panel5;
        private PictureBox pictureBox3;
        private Panel panelMicro;
        private PictureBox btnMicro;
        private Panel panel6;
        private PictureBox pictureBox5;
        /// <summary>
        /// Picture currently showing its highlighted image, or null when the pointer has left every
        /// picture.
        /// </summary>
        private PictureBox _pctHover;

        /// <summary>
        /// If any step throws, the message is logged at Debug level and the control is returned
        /// partly set up, for example with default label text.
        /// </summary>
        public ucNewPanelUltraMicro(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            try
            {
                _Main = Main;
                _Ram_Globale = Ram_Globale;
                _A = A;
                _DatiGlobali = _Main._DatiGlobali;

                InitializeComponent();

                ImpostaGrafica();

                // Must follow InitializeComponent, which creates the labels, and the _DatiGlobali
                // assignment, which supplies the string table.
                ImpostaLingua();
            }
            catch (Exception ex)
            {
                logger.Debug(ex.Message);
            }

        }

        private void ImpostaLingua()
        {
            // Replaces the designer's fixed Italian text with entries looked up by numeric id in
            // the global string table, so the title follows the selected language.
            lblTitle.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 102, true);
            lblSubTitle.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 103, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            Invalidate();
            Refresh();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                PictureBox pct = (PictureBox)sender;
                // The Tag is one of the designer values "_MICRO", "_COMPACT", "_MAX" or "_ULTRA",
                // and the first three are forwarded unchanged.
                string Tag = pct.Tag.ToString();
                if (Tag != "_ULTRA")
                {
                    _Main.CreateNewSolution(Tag);

                }
                else
                {
                    // ULTRA
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].MODELLO = "PRAESIDIA-ULTRA";
                    // The ultra branch fills the node in place before switching views: model name
                    // and type, the main panel in cabinet 0 slot 0, the FPAMIAS panel in slot 1,
                    // both presence flags, enrolled evacuation and first PSU boards at position 0,
                    // and a CAN module entry at position 15.
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].UltraType = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 0;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PanelFPAMIAS.Info.Slot = 1;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PanelFPAMIAS.Info.Cabinet = 0;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].FPMCPU_present = true;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].FPAM_present = true;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].IFAMEVACModulePrg.BoardCfg.Position = 0;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PSUModule[0].BoardCfg.Position = 0;
                    _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].PSUModule[0].Arbitraggio = 1;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[1].Position = 15;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[1].Tipo = 2;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[1].ModuleFlag.Presence = 1;


                    // Runs only after the node has been filled, so the ultra control opens on that
                    // configuration.
                    _Main.AggiungiControl("ucPanelUltra", "", _Main.A, true);
                }

            }
            catch (Exception ex)
            {


            }
        }

        private void new_MouseLeave(object sender, EventArgs e)
        {
            try
            {

                PictureBox pct = (PictureBox)sender;
                // Clearing this lets the next MouseMove over any picture, including this one, pass
                // the repeat check and highlight again.
                _pctHover = null;
                if (pct.Name == "btnNewMax")
                {
                    pct.Image = Properties.Resources.cabinet_previdia;
                    GC.Collect();
                }
                else if (pct.Name == "btnNewCompact")
                {
                    pct.Image = Properties.Resources.cabinet_previdia_compact;
                    GC.Collect();
                }
                else if (pct.Name == "btnUltra")
                {
                    pct.Image = Properties.Resources.Ultra;
                    GC.Collect();
                }
                else if (pct.Name == "btnMicro")
                {
                    pct.Image = Properties.Resources.cabinet_micro;
                    GC.Collect();
                }

            }
            catch (Exception ex)
            {

                
            }
        }

        private void new_MouseHover(object sender, MouseEventArgs e)
        {
            try
            {
                PictureBox pct = (PictureBox)sender;
                // MouseMove fires on every pointer movement, so this check makes the image swap
                // happen once per entry instead of on every move.
                if (pct == _pctHover)
                    return;
                _pctHover = pct;
                // Kept so the image being replaced can be disposed below once the highlighted one
                // is in place.
                Image oldImage = pct.Image;
                if (pct.Name == "btnNewMax")
                {
                    if (pct.Image != Properties.Resources.cabinet_previdia_selected)
                        pct.Image = Properties.Resources.cabinet_previdia_selected;

                    GC.Collect();
                }
                else if (pct.Name == "btnNewCompact")
                {
                    if (pct.Image != Properties.Resources.cabinet_previdia_compact_selected)
                        pct.Image = Properties.Resources.cabinet_previdia_compact_selected;

                    GC.Collect();

                }
                else if (pct.Name == "btnUltra")
                {
                    if (pct.Image != Properties.Resources.UltraSelect)
                        pct.Image = Properties.Resources.UltraSelect;

                    GC.Collect();

                }
                else if (pct.Name == "btnMicro")
                {
                    if (pct.Image != Properties.Resources.cabinet_micro_select)
                        pct.Image = Properties.Resources.cabinet_micro_select;

                    GC.Collect();

                }

                // Disposes only when the image actually changed, so a picture never disposes the
                // image it is still showing.
                if (oldImage != null && pct.Image != oldImage)
                    oldImage.Dispose();

                GC.Collect();

            }
            catch (Exception ex)
            {


            }
        }
    }
}
