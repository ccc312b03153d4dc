/*
 * Shows up to four expansion slots of one node as clickable pictures with labels. The node is
 * chosen from _Ram_Globale by _A[0] and _A[1]. The constructor sets the label texts and colours.
 * Load then sets which slots are visible. Clicking a slot writes indices into _A, shares that
 * array with the main form and asks it to add the terminal control.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;
using NLog;
using System.Resources;

namespace PanelAnchise {
    public partial class ucExpModule : UserControl {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        //----------------------------------------------
        // variabili
        //----------------------------------------------
        public globaldatatype _DatiGlobali = new globaldatatype();

        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public bool AggiornaStruttura = true;

        public ucExpModule(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A) {
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;

            // ImpostaLingua reads _DatiGlobali, so this assignment must come before it; the
            // instance made by the field initializer is replaced.
            _DatiGlobali = _Main._DatiGlobali;

            ImpostaLingua();
            ImpostaGrafica();
        }

        private void ucExpModule_Load(object sender, EventArgs e) {
            StructToForm();
            SetModeView();
        }

        private void ImpostaLingua() {
            int _index = 106;

            // All four labels get the same looked-up text and differ only by the slot number
            // appended.
            lblExp1.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, (_index), true) + " 1";
            lblExp2.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, (_index), true) + " 2";
            lblExp3.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, (_index), true) + " 3";
            lblExp4.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, (_index), true) + " 4";
        }

        private void ImpostaGrafica() {
            AnchiseGraphics.SetDefaultColor(pnlMain); this.Refresh(); this.Invalidate();
        }

        private void SetModeView() {
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") {


            } else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") {
                return;
            }
        }

private void btnLoop_Click(object sender, EventArgs e) {
    try {
        Control c = (Control)sender;

        // The tag of the panel docked now is added to percorso before the new control is added.
        _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

        _A[4] = Convert.ToInt32(c.Tag.ToString());
        // This shares the same array object, so later writes to _A by either side are seen by
        // both.
        _Main.A = _A;
        _Main.AggiungiControl("ucLoop", "ucExpModule", _A, true);
    } catch (Exception ex) {
        logger.Error(ex.Message);
    }
}

private void pcbNac_MouseHover(object sender, EventArgs e) {
    PictureBox pb = (PictureBox)sender;

    pb.BackgroundImage = Properties.Resources.general_icon_selected_red;
}

private void pcbNac_MouseLeave(object sender, EventArgs e) {
    PictureBox pb = (PictureBox)sender;

    pb.BackgroundImage = Properties.Resources.general_icon_selected_white;
}

private void pnlLoopSettings_MouseHover(object sender, EventArgs e) {
    try {
    } catch (Exception ex) {
        logger.Error(ex.Message);
    }
}

public void FormToStruct() {
}
//***************************************
// cosa: funzine struttura maschere grafiche
//***************************************
public void StructToForm() {
    try {
        // A slot shows only when Convert.ToBoolean of its Type is true, and each label follows its
        // picture. If an index fails, the error is logged and the remaining slots keep the
        // designer's default, which is visible.
        this.pcbExp1.Visible = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type);
        this.lblExp1.Visible = pcbExp1.Visible;
        this.pcbExp2.Visible = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type);
        this.lblExp2.Visible = pcbExp2.Visible;
        this.pcbExp3.Visible = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type);
        this.lblExp3.Visible = pcbExp3.Visible;
        this.pcbExp4.Visible = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type);
        this.lblExp4.Visible = pcbExp4.Visible;
    } catch (Exception ex) {
        logger.Error(ex.Message);
    }
}

protected override void OnHandleDestroyed(EventArgs e) {
    // Clearing AggiornaStruttura stops FormToStruct from running when the handle is destroyed.
    if (AggiornaStruttura) FormToStruct();

    base.OnHandleDestroyed(e);
}

        private void pcbNac_MouseHover(object sender, MouseEventArgs e) {

        }

private void pcbExp1_Click(object sender, EventArgs e) {
    PictureBox pcb = (PictureBox)sender;
    // The designer sets the tags to "0" to "3" for pcbExp1 to pcbExp4.
    int Expansion = Convert.ToInt32(pcb.Tag.ToString());
    _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());

    _A[4] = 0;
    _A[3] = 0;
    // Each slot steps 15 from a base of 11. For example, pcbExp3 with Tag "2" gives 15 * 2 + 11 =
    // 41, and pcbExp1 gives 11.
    _A[5] = 15 * Expansion + 11;
    _Main.A = _A;
    _Main.AggiungiControl("ucTerminaliPrg", "ucPanelMicro", _A, false);
}
    }
}
