/*
 * Edits one panel's label and opens its logic sub-sections through the main form. The constructor
 * stores the main form, global RAM and index path, then applies localized texts and styles. On
 * Load, buttons get their target-control tags and the text box is filled from the node picked by
 * _A[0] and _A[1]. When the handle is destroyed, the text is written back to that node unless
 * AggiornaStruttura is false. Each navigation click pushes the current dock tag onto
 * _Main.percorso, then asks _Main.AggiungiControl for another control, passing the same _A.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise {
  public partial class ucCpu : UserControl {
    /// <summary>
    /// Used only by btnSubSection_Click to record navigation failures.
    /// </summary>
    private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
    public FormMain _Main = null;
    public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
    public int _slot = 0;
    /// <summary>
    /// When true, the text box content is saved into the node as the handle is destroyed; set it
    /// false to drop edits.
    /// </summary>
    public bool AggiornaStruttura = true;
    /// <summary>
    /// Index path into _Ram_Globale: _A[0] selects the LanCluster, _A[1] the Nodo; it needs at
    /// least two entries and is passed unchanged to every AggiungiControl call.
    /// </summary>
    public int[] _A = null;
    public globaldatatype _DatiGlobali = new globaldatatype();

    /// <summary>
    /// Initialize Usercontrol
    /// </summary>
    public ucCpu(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A) {
      // Failures are shown in a message box instead of thrown, so the control can still be created
      // after a partial setup.
      try {
        InitializeComponent();
        _Main = Main;
        _Ram_Globale = Ram_Globale;
        // The field's default instance is replaced here, and ImpostaLingua reads its strings, so
        // this assignment must come first.
        _DatiGlobali = _Main._DatiGlobali;
        _A = A;
        ImpostaLingua();
        ImpostaGrafica();
      }
      catch (Exception Lexception) {
        MessageBox.Show("Initialaize " + Lexception.Message);
      }
    }

    private void ucCase_Load(object sender, EventArgs e) {
      try {
        // Tags must be set before any click, since btnSubSection_Click calls Tag.ToString() on the
        // sender.
        InitTag();
        StructToForm();
        this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
      }
      catch (Exception Lexception) {
        MessageBox.Show("Load " + Lexception.Message);
      }
    }

    //Lingua
    #region 
    private void ImpostaLingua() {
      // Ids 100 to 109 and 111 to 113 each map to one control; btnInimEvac is not listed, so it
      // keeps its designer text.
      lblDescrizione.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 100, true);
      btnZone.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 101, true);
      btnGruppi.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 102, true);
      btnTimers.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 103, true);
      btnEquation.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 104, true);
      btnCodici.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 105, true);
      btnMatrixEv.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 106, true);
      btnAction.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 107, true);
      btnMappe.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 108, true);
      btnTrigger.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 109, true);
      btnDataOra.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 113, true);
      btnLogger.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 111, true);
      btnFiltriEventi.Text = StringheFunct.CercaStringa(128, _DatiGlobali.StringheGlobali, 112, true);
    }
    #endregion

    // Imposta la grafica
    #region //Grafica
    public void ImpostaGrafica() {
      AnchiseGraphics.SetDefaultColor(this);
      AnchiseGraphics.SetDefaultColor(pnlMain);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnZone);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnAction);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnCodici);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnDataOra);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnEquation);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnFiltriEventi);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnLogger);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnMappe);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnMatrixEv);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnTimers);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnTrigger);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnZone);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnGruppi);
      // btnEditName gets the primary style; every other button gets the CPU style.
      AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);
      AnchiseGraphics.SetDefaultCPUButtonStyle(btnInimEvac);
      
      this.Refresh();
      this.Invalidate();
    }
    #endregion

    // Sezione di gestione della struttura
    #region //Struttura Dati
    public void formTostruct() {
      // Public so the text can be saved without waiting for the handle to be destroyed.
      _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label = txtDescrizione.Text;
    }

    private void StructToForm() {
      // Setting Text raises TextChanged, whose handler does nothing.
      txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
    }
    #endregion

    #region //Eventi
    protected override void OnHandleDestroyed(EventArgs e) {
      // Saving here stores edits whenever the control is removed or its form closes.
      if (AggiornaStruttura) formTostruct();
      base.OnHandleDestroyed(e);
    }

    private void ParentForm_FormClosing(object sender, FormClosingEventArgs e) {
      this.OnHandleDestroyed(new EventArgs());
    }

    private void pcbCase_Click(object sender, EventArgs e) {
      // pcbCase opens ucRepeaterDisplay with "ucCpu" as the second argument, while the sub-section
      // buttons pass "ucLogicProgram".
      _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
      _Main.AggiungiControl("ucRepeaterDisplay", "ucCpu", _A, false);
    }

    #endregion

    #region //logiche di gestione ouclick
    /// <summary>
    /// Tags are assigned at load, not in the designer, except btnTalmenexEvac, whose tag is set in
    /// the designer file.
    /// </summary>
    private void InitTag() {
      btnGruppi.Tag = "ucGruppi";
      btnTimers.Tag = "ucTimer";
      btnEquation.Tag = "ucEquation";
      btnCodici.Tag = "ucCode";
      btnZone.Tag = "ucZone";
      btnMatrixEv.Tag = "ucMatrixEv";
      btnAction.Tag = "ucAction";
      btnMappe.Tag = "ucMapsCam";
      btnTrigger.Tag = "ucTrigger";
      btnDataOra.Tag = "ucDataOra";
      btnLogger.Tag = "ucLogger";
      btnFiltriEventi.Tag = "ucFiltroEventi";
    }
    /// <summary>
    /// Shared by every sub-section button; the target comes from the Tag, e.g. btnTimers opens
    /// "ucTimer". Errors are logged rather than shown, unlike btnAction_Click and pcbCase_Click,
    /// which have no try block.
    /// </summary>
    private void btnSubSection_Click(object sender, EventArgs e) {
      Button Sender = (Button)sender;
      try {
        _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
        _Main.AggiungiControl(Sender.Tag.ToString(), "ucLogicProgram", _A, false);
      }
      catch (Exception Lexception) {
        logger.Error(Lexception.Message);
      }
    }
    #endregion

    private void btnAction_Click(object sender, EventArgs e) {
      _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
      // Both values are set to 255 before ucAction opens, so it starts from this state and not
      // from a previous selection.
      _Main.pubCommnLine.indice = 255;
      _Main.pubCommnLine.tipo = 255;
      _Main.AggiungiControl("ucAction", "ucLogicProgram", _A, false);
    }

    private void btnEditName_Click(object sender, EventArgs e) {
      txtDescrizione.Focus();
    }

    private void txtDescrizione_TextChanged(object sender, EventArgs e) {

    }

    private void ucCpu_Resize(object sender, EventArgs e) {
      // 635 is the designed panel height; when the panel is shorter, for example 600, the four
      // bottom-row buttons move beside the upper rows, e.g. btnCodici to (549, 304).
      if (pnlMain.Size.Height < 635) { 
        btnCodici.Location = new Point(549, 304);
        btnLogger.Location = new Point(676, 304);
        btnDataOra.Location = new Point(549, 418);
        btnFiltriEventi.Location = new Point(676, 418);
      }
    }
  }
}
