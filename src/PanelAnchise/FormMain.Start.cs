/*
 * Builds and runs the main window. The constructor loads the language strings, opens the master
 * database, builds the global model _Ram_Globale over the shared _DatiGlobali and creates the
 * communication object. The Load handler then logs the user in, applies that user's save and
 * update flags and docks the plant view. Every later view change goes through AggiungiControl: it
 * disposes the docked view, lets CreaVista build the new one from its name, and rebuilds the
 * breadcrumb from percorso and the toolbar from the view name. SalvaSetting writes the two flags
 * back in the same two-character form that Load reads.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        #region Stato
        /// <summary>
        /// The model every view works on. It is built in the constructor and passed by ref to each
        /// view that CreaVista creates, so all views hold this one instance.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// One instance shared by reference. The constructor hands it to Database, to the model and
        /// to _Comm, and CreaVista passes it to ucHornet, ucTimer, ucTimerIAS and ucTerminaliPrg,
        /// so they all hold the StringheGlobali that CaricaFileLingua fills.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Created at the end of the constructor over _Canale, then given the same _DatiGlobali as
        /// the model.
        /// </summary>
        public AnchiseComm _Comm;
        /// <summary>
        /// Channel of the communication object, set up with it at the start.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        public AnchiseSerialTcpSetting CanaleModulo;
        /// <summary>
        /// Cascading address: cluster, node, cabinet/slot, loop module, loop, … index.
        /// </summary>
        public int[] A = new int[10] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 };
        /// <summary>
        /// Names of the views to go back to; whoever opens a view pushes the current one.
        /// </summary>
        public List<string> percorso = new List<string>();
        public IngressoUscite pubCommnLine = new IngressoUscite();
        public List<Control> ControlList = new List<Control>();
        public string FileLingua = "italiano.str";
        public bool ModalitaIAS = false;
        public bool DemoPrevidiaMini = false;
        public bool LoginOk = false;
        public int IndexRepeater = 0;
        public int MultiProgram = 0;
        public int _select = 0;
        public int OnOff = 0;
        public int backElements = 0;
        public int AggiungiIngressoUscitaSingolo = 0;
        public int isQuickNew = 0;
        public byte _MoreInfo = 0;
        public string CopiaDA = "";
        public bool hideEmpty = false;
        public double _zoom = 1;
        public string[] _args = new string[0];
        #endregion

        /// <summary>
        /// Views that have a read and a write section (the cases of Leggi and Scrivi).
        /// </summary>
        static readonly string[] VisteLeggiScrivi = {
            "ucAction", "ucActionIAS", "ucCloud", "ucCluster", "ucCode", "ucCodeIAS", "ucCpu", "ucCpuFPAMIAS", "ucDataOra",
            "ucDialer", "ucDialerCompact", "ucEquation", "ucEquationIAS", "ucEstinzione", "ucFestivita", "ucFiltroEventi",
            "ucGruppi", "ucGruppiIAS", "ucHornet", "ucIASAudioSector", "ucIFAMAMP", "ucIFAMEVAC", "ucIFAMFFT", "ucIO16",
            "ucIasEvac", "ucImpianto", "ucLan", "ucLanCcom", "ucLed", "ucLogger", "ucLoggerIAS", "ucLoop", "ucMapsCam",
            "ucMatrixEv", "ucModuleLoop", "ucNac", "ucPanel", "ucPanelCompact", "ucPanelMicro", "ucPanelUltra", "ucPsu",
            "ucPsu1000", "ucRele", "ucRepeater", "ucRepeaterDisplay", "ucRepeaterIAS", "ucReport", "ucReportDiag",
            "ucReportLamp", "ucTerminaliPrg", "ucTimer", "ucTimerIAS", "ucTrigger", "ucZone", "ucZoneAudio" };

        /// <summary>
        /// Language, master database, global model and communication object, in this order:
        /// the model's constructor already looks up strings and reads the users.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
            // Assigned before the first Database call below, so Database holds the form's global
            // data from then on.
            Database._DatiGlobali = _DatiGlobali;

            FileLingua = Database.findLanguage();
            // A null or empty result from findLanguage falls back to the Italian file name.
            if (String.IsNullOrEmpty(FileLingua)) FileLingua = "italiano.str";
            // CaricaFileLingua retries with italiano.str when the chosen file fails, so a missing
            // or unreadable language file still yields the Italian strings when those can be read.
            CaricaFileLingua();
            ImpostaLingua();

            OleDbConnection conn = new OleDbConnection();
            // If the database does not open, the schema update and the report load are skipped but
            // the model is still built. Close at the end is still called on the unopened
            // connection, which OleDbConnection allows.
            bool aperta = Database.ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathDataDB(), true);
            if (aperta) Database.UpdateDatabase("1.24", conn);
            _Ram_Globale = new AnchiseGeneral.Tag_RAM_Globale(_DatiGlobali);
            _Ram_Globale.Icona = this.Icon;
            // Must follow the model's creation, since it fills the _Ram_Globale that was just
            // built and is passed by ref.
            if (aperta) Database.LoadReportInt(ref _Ram_Globale, 1, conn);
            conn.Close();

            _Comm = new AnchiseComm(_Canale);
            _Comm._DatiGlobali = _DatiGlobali;
        }

        /// <summary>
        /// Login, the logged user's settings, the update check when it is asked for, then the
        /// plant view.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            ImpostaGrafica();
            ChangeUser();
            // Without a login both flags keep whatever the model already holds, and the AutoUpdate
            // test below still reads that value.
            if (LoginOk)
            {
                // The user's RQP keeps "don't ask to save on exit" and "look for updates".
                string rqp = _Ram_Globale.CurrentUser.RQP ?? "";
                // Taken from the first character of RQP. For example, RQP "10" gives RequestSaveDB
                // "1" and AutoUpdate "0". A null RQP becomes "" and gives "0" for both.
                _Ram_Globale.RequestSaveDB = rqp.StartsWith("1") ? "1" : "0";
                // The length test keeps a one-character RQP such as "1" from indexing past its
                // end; that case leaves AutoUpdate "0".
                _Ram_Globale.AutoUpdate = rqp.Length > 1 && rqp[1] == '1' ? "1" : "0";
            }
            if (_Ram_Globale.AutoUpdate == "1")
            {
                // Shown modally, so the update check finishes before the path is cleared and the
                // plant view is docked.
                FormLiveUpdate frmUpdate = new FormLiveUpdate(_DatiGlobali);
                frmUpdate.AutoUpdate = 1;
                frmUpdate.ShowDialog();
            }
            // The path is emptied before the first view, so the breadcrumb starts at the plant.
            ClearPercorso();
            AggiungiControl("ucImpianto", "", A, true);
        }

        /// <summary>
        /// Loads Language\FileLingua, or Italian when that file cannot be read.
        /// </summary>
        public void CaricaFileLingua()
        {
            string cartella = Application.StartupPath + "\\Language\\";
            // When CaricaFile reports failure for the chosen file, the Italian file in the same
            // folder is tried. If that one fails too, nothing more is done.
            if (!StringheFunct.CaricaFile(cartella + FileLingua, _DatiGlobali.StringheGlobali))
                StringheFunct.CaricaFile(cartella + "italiano.str", _DatiGlobali.StringheGlobali);
        }

        /// <summary>
        /// Stores RequestSaveDB and AutoUpdate in the logged user's RQP (USERS table).
        /// </summary>
        public void SalvaSetting()
        {
            // Without a logged user there is no RQP to write, so nothing is stored, either in
            // memory or in the table.
            if (!LoginOk) return;
            // Joins the two one-character flags: "1" and "0" give "10". FormMain_Load reads this
            // back with character 0 as RequestSaveDB and character 1 as AutoUpdate.
            _Ram_Globale.CurrentUser.RQP = _Ram_Globale.RequestSaveDB + _Ram_Globale.AutoUpdate;
            // The entry in the user list, indexed by IDUser, is set to the same RQP so that it
            // matches CurrentUser.
            _Ram_Globale.User[_Ram_Globale.CurrentUser.IDUser].RQP = _Ram_Globale.CurrentUser.RQP;
            OleDbConnection conn = new OleDbConnection();
            // If the database does not open, the in-memory copies are already changed but the
            // table is not. Close is called either way.
            if (Database.ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathDataDB(), true))
                Database.UpdateUSER_RQP(_Ram_Globale.CurrentUser.RQP, _Ram_Globale.CurrentUser.IDUser, conn);
            conn.Close();
        }

        /// <summary>
        /// Link time of the running program, from the TimeDateStamp of its PE header.
        /// </summary>
        public DateTime RetrieveLinkerTimestamp()
        {
            // Only the first 2048 bytes are read. The PE header offset and the stamp must both
            // fall inside them.
            byte[] header = new byte[2048];
            using (FileStream fs = new FileStream(System.Reflection.Assembly.GetExecutingAssembly().Location, FileMode.Open, FileAccess.Read))
                fs.Read(header, 0, header.Length);
            // Offset 60 (0x3C) of the DOS header holds the file offset of the PE signature.
            int pe = BitConverter.ToInt32(header, 60);
            // TimeDateStamp lies 8 bytes past the signature: 4 bytes of "PE\0\0", 2 of Machine and
            // 2 of NumberOfSections. With pe = 128 it is read at 136. A pe that puts those four
            // bytes beyond the buffer makes ToInt32 throw.
            int secondi = BitConverter.ToInt32(header, pe + 8);
            // The stamp counts seconds since the Unix epoch in UTC, and the result is converted to
            // local time.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(secondi).ToLocalTime();
        }

        private void lblLocation_MouseClick(object sender, MouseEventArgs e)
        {
            // The root link has no count of its own to offer; its click is LinkClicked.
        }

        /// <summary>
        /// Docks the view named Control in panelMainDock, replacing (and so saving) the one
        /// before, and sets the breadcrumb and the toolbar for it. The dock Tag keeps the name
        /// asked for, the view's Name is its class. The caller pushes the view it leaves onto
        /// percorso. Parent tells ucRealTime which kind of line it shows.
        /// </summary>
        public void AggiungiControl(string Control, string Parent, int[] a, bool reload = false)
        {
            // "OpenWTandUpdate" is not a view. It docks ucReportOpenWT and then asks that view to
            // read the logger and update. From here on the Tag, breadcrumb and toolbar all see
            // "ucReportOpenWT".
            bool aggiornaTest = Control == "OpenWTandUpdate";
            if (aggiornaTest) Control = "ucReportOpenWT";

            // The old view writes its edits back when it is destroyed, before the new one reads.
            while (panelMainDock.Controls.Count > 0) panelMainDock.Controls[0].Dispose();

            UserControl uc = CreaVista(Control, Parent, a);
            // An unknown name gives null. The old view is already gone by then, so the panel stays
            // empty while the breadcrumb, toolbar and Tag keep the previous view's values.
            if (uc == null) return;
            // Name can differ from the name asked for. "ucDialer" may dock a ucDialer4G, whose
            // Name is "ucDialer4G" while the Tag, breadcrumb and toolbar use "ucDialer".
            uc.Name = uc.GetType().Name;
            uc.Dock = DockStyle.Fill;
            panelMainDock.Controls.Add(uc);
            panelMainDock.Tag = Control;
            // Called only after the view has been added to the panel, so it runs on a view that is
            // already docked.
            if (aggiornaTest) ((ucReportOpenWT)uc).LeggiLoggerAndUpdate();

            AggiornaBreadcrumb(Control);
            ImpostaMenu(Control);
        }

        private UserControl CreaVista(string nome, string parent, int[] a)
        {
            // this cannot be passed by ref inside a class, so each view's ref FormMain parameter
            // gets this local copy of the reference.
            FormMain m = this;
            switch (nome)
            {
                case "ucAction": return new ucAction(ref m, ref _Ram_Globale, a);
                case "ucActionIAS": return new ucActionIAS(ref m, ref _Ram_Globale, a);
                case "ucAssegnaZone": return new ucAssegnaZone(ref m, ref _Ram_Globale, a);
                case "ucBess": return new ucBess(ref m, ref _Ram_Globale, a);
                case "ucCaricoElettrico": return new ucCaricoElettrico(ref m, ref _Ram_Globale, a);
                case "ucCloud": return new ucCloud(ref m, ref _Ram_Globale, a);
                case "ucCluster": return new ucCluster(ref m, ref _Ram_Globale, a);
                case "ucCode": return new ucCode(ref m, ref _Ram_Globale, a);
                case "ucCodeIAS": return new ucCodeIAS(ref m, ref _Ram_Globale, a);
                case "ucConsumiLoop": return new ucConsumiLoop(ref m, ref _Ram_Globale, a);
                case "ucCpu": return new ucCpu(ref m, ref _Ram_Globale, a);
                case "ucCpuFPAMIAS": return new ucCpuFPAMIAS(ref m, ref _Ram_Globale, a);
                case "ucDataOra": return new ucDataOra(ref m, ref _Ram_Globale, a);
                case "ucDialer":
                    // From map version 12 the dialer is the 4G one.
                    if (_Ram_Globale.LanCluster[a[0]].Nodo[a[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion < 12)
                        return new ucDialer(ref m, ref _Ram_Globale, a);
                    // PrgMapVersion 11 gives ucDialer, while 12 and above give ucDialer4G. The
                    // version is read from repeater 0 of the node at a[0], a[1].
                    return new ucDialer4G(ref m, ref _Ram_Globale, a);
                case "ucDialerCompact": return new ucDialerCompact(ref m, ref _Ram_Globale, a);
                case "ucDispalyEventi": return new ucDispalyEventi(ref m, ref _Ram_Globale, a);
                case "ucElettricParam": return new ucElettricParam(ref m, ref _Ram_Globale, a);
                case "ucEquation": return new ucEquation(ref m, ref _Ram_Globale, a);
                case "ucEquationIAS": return new ucEquationIAS(ref m, ref _Ram_Globale, a);
                case "ucEstinzione": return new ucEstinzione(ref m, ref _Ram_Globale, a);
                case "ucEstinzioneCompact": return new ucEstinzioneCompact(ref m, ref _Ram_Globale, a);
                case "ucEstinzioneMicro": return new ucEstinzioneMicro(ref m, ref _Ram_Globale, a);
                case "ucExpModule": return new ucExpModule(ref m, ref _Ram_Globale, a);
                case "ucFestivita": return new ucFestivita(ref m, ref _Ram_Globale, a);
                case "ucFiltroEventi": return new ucFiltroEventi(ref m, ref _Ram_Globale, a, 0);
                case "ucGruppi": return new ucGruppi(ref m, ref _Ram_Globale, a);
                case "ucGruppiIAS": return new ucGruppiIAS(ref m, ref _Ram_Globale, a);
                case "ucHornet": return new ucHornet(ref m, ref _Ram_Globale, a, _DatiGlobali);
                case "ucIASAudioSector": return new ucIASAudioSector(ref m, ref _Ram_Globale, a);
                case "ucIASPager": return new ucIASPager(ref m, ref _Ram_Globale, a);
                case "ucIFAMAMP": return new ucIFAMAMP(ref m, ref _Ram_Globale, a);
                case "ucIFAMEVAC": return new ucIFAMEVAC(ref m, ref _Ram_Globale, a);
                case "ucIFAMFFT": return new ucIFAMFFT(ref m, ref _Ram_Globale, a);
                case "ucIFAMIDANET": return new ucIFAMIDANET(ref m, ref _Ram_Globale, a);
                case "ucIO16": return new ucIO16(ref m, ref _Ram_Globale, a);
                case "ucIasEvac": return new ucIasEvac(ref m, ref _Ram_Globale, a);
                case "ucImpianto": return new ucImpianto(ref m, ref _Ram_Globale, a);
                case "ucLan": return new ucLan(ref m, ref _Ram_Globale, a);
                case "ucLanCcom": return new ucLanCcom(ref m, ref _Ram_Globale, a);
                case "ucLed": return new ucLed(ref m, ref _Ram_Globale, a);
                case "ucLedCompact": return new ucLedCompact(ref m, ref _Ram_Globale, a);
                case "ucLogger": return new ucLogger(ref m, ref _Ram_Globale, a);
                case "ucLoggerIAS": return new ucLoggerIAS(ref m, ref _Ram_Globale, a);
                case "ucLoop": return new ucLoop(ref m, ref _Ram_Globale, a);
                case "ucMapsCam": return new ucMapsCam(ref m, ref _Ram_Globale, a);
                case "ucMatriceEvac": return new ucMatriceEvac(ref m, ref _Ram_Globale, a);
                case "ucMatrixEv": return new ucMatrixEv(ref m, ref _Ram_Globale, a);
                case "ucMicroZone": return new ucMicroZone(ref m, ref _Ram_Globale, a, a[3]);
                case "ucMimic": return new ucMimic(ref m, ref _Ram_Globale, a);
                case "ucMixer": return new ucMixer(ref m, ref _Ram_Globale, a);
                case "ucModuleLoop": return new ucModuleLoop(ref m, ref _Ram_Globale, a);
                case "ucNac": return new ucNac(ref m, ref _Ram_Globale, a);
                case "ucNewPanel": return new ucNewPanel(ref m, ref _Ram_Globale, a);
                case "ucNewPanelMicro": return new ucNewPanelMicro(ref m, ref _Ram_Globale, a);
                case "ucNewPanelUltra": return new ucNewPanelUltra(ref m, ref _Ram_Globale, a);
                case "ucNewPanelUltraMicro": return new ucNewPanelUltraMicro(ref m, ref _Ram_Globale, a);
                case "ucPagers": return new ucPagers(ref m, ref _Ram_Globale, a);
                case "ucPanel": return new ucPanel(ref m, ref _Ram_Globale, a);
                case "ucPanelCompact": return new ucPanelCompact(ref m, ref _Ram_Globale, a);
                case "ucPanelMicro": return new ucPanelMicro(ref m, ref _Ram_Globale, a);
                case "ucPanelUltra": return new ucPanelUltra(ref m, ref _Ram_Globale, a);
                case "ucPsu": return new ucPsu(ref m, ref _Ram_Globale, a);
                case "ucPsu1000": return new ucPsu1000(ref m, ref _Ram_Globale, a);
                case "ucRealTime":
                    // Line kind: 0 loop device, 1 NAC output, 50 terminal/line, 6 BESS block.
                    int tipoCline = parent == "ucNac" ? 1 : parent == "ucTerminaliPrg" ? 50 : parent == "ucBess" ? 6 : 0;
                    // Any other parent, including an empty one, gives 0. For example, Parent
                    // "ucLoop" gives 0 and "ucBess" gives 6.
                    return new ucRealTime(ref m, ref _Ram_Globale, a, tipoCline);
                case "ucRele": return new ucRele(ref m, ref _Ram_Globale, a);
                case "ucRepeater": return new ucRepeater(ref m, ref _Ram_Globale, a);
                case "ucRepeaterDisplay": return new ucRepeaterDisplay(ref m, ref _Ram_Globale, a);
                case "ucRepeaterIAS": return new ucRepeaterIAS(ref m, ref _Ram_Globale, a);
                case "ucReport": return new ucReport(ref m, ref _Ram_Globale, a);
                case "ucReportDiag": return new ucReportDiag(ref m, ref _Ram_Globale, a);
                case "ucReportDoc": return new ucReportDoc(ref m, ref _Ram_Globale, a);
                case "ucReportLamp": return new ucReportLamp(ref m, ref _Ram_Globale, a);
                case "ucReportNewWT": return new ucReportNewWT(ref m, ref _Ram_Globale, a);
                case "ucReportOpenWT": return new ucReportOpenWT(ref m, ref _Ram_Globale, a);
                // Unlike the other views, it takes the address first, then the model by ref and
                // the global data, with the form last and not by ref.
                case "ucTerminaliPrg": return new ucTerminaliPrg(a, ref _Ram_Globale, _DatiGlobali, 50, m);
                case "ucTimer": return new ucTimer(ref m, ref _Ram_Globale, a, _DatiGlobali);
                case "ucTimerIAS": return new ucTimerIAS(ref m, ref _Ram_Globale, a, _DatiGlobali);
                case "ucTrigger": return new ucTrigger(ref m, ref _Ram_Globale, a);
                case "ucUsers": return new ucUsers(ref m, ref _Ram_Globale, a);
                case "ucWizardGruppi": return new ucWizardGruppi(ref m, ref _Ram_Globale, a);
                case "ucWizardGruppiIAS": return new ucWizardGruppiIAS(ref m, ref _Ram_Globale, a);
                case "ucZone": return new ucZone(ref m, ref _Ram_Globale, a);
                case "ucZoneAudio": return new ucZoneAudio(ref m, ref _Ram_Globale, a);
                // String cases match exactly and are case-sensitive, so any other name returns
                // null and AggiungiControl docks nothing.
                default: return null;
            }
        }

        /// <summary>
        /// One link per view of the path and one for the view shown; lblLocation stands for the
        /// plant. Each link's Tag is its view name, as lblLink_LinkClicked expects.
        /// </summary>
        private void AggiornaBreadcrumb(string vista)
        {
            while (flpBreadcrumb.Controls.Count > 0) flpBreadcrumb.Controls[0].Dispose();
            // Works on a copy, so adding the current view does not push it onto percorso itself.
            List<string> voci = new List<string>(percorso);
            voci.Add(vista);
            int livello = 0;
            foreach (string voce in voci)
            {
                // The plant already has lblLocation, and empty entries have nothing to show, so
                // neither gets a link.
                if (voce == "" || voce == "ucImpianto") continue;
                LinkLabel lnk = new LinkLabel();
                lnk.AutoSize = true;
                lnk.Font = lblLocation.Font;
                lnk.LinkColor = lblLocation.LinkColor;
                // Drops the "uc" prefix, so "ucLoop" shows as "> Loop"; a name without that prefix
                // is shown whole.
                lnk.Text = "> " + (voce.StartsWith("uc") ? voce.Substring(2) : voce);
                lnk.Tag = voce;
                // Counts from 1 over links actually added. Path "ucImpianto", "ucPanel" with view
                // "ucLoop" gives Panel 1 and Loop 2.
                lnk.AccessibleDescription = (++livello).ToString();
                lnk.LinkClicked += lblLink_LinkClicked;
                flpBreadcrumb.Controls.Add(lnk);
            }
        }

        /// <summary>
        /// Toolbar of a view: btn0/btn1 read and write, btn2..btn11 the view's commands. Each
        /// button is named after its command, which btn_Click hands to switchComandMenu; the map
        /// button keeps its on/off state in Tag.
        /// </summary>
        private void ImpostaMenu(string vista)
        {
            btn0.Name = "_Leggi";
            btn1.Name = "_Scrivi";
            // Array.IndexOf compares whole strings, so read and write appear only for names in
            // VisteLeggiScrivi. ucEstinzioneCompact, for instance, is not listed and gets neither.
            btn0.Visible = btn1.Visible = Array.IndexOf(VisteLeggiScrivi, vista) >= 0;
            btnManual.Name = "_Manual";
            btnManual.Visible = true;

            List<string> comandi = new List<string>();
            switch (vista)
            {
                case "ucImpianto": comandi.AddRange(new[] { "_File", "_DB", "_User" }); break;
                case "ucPanel": comandi.AddRange(new[] { "_Select", "_ClearSelect", "_Delete", "_Report", "_RealTime", "_EletricLoad" }); break;
                case "ucPanelCompact":
                case "ucPanelMicro":
                case "ucPanelUltra":
                case "ucCpu":
                case "ucCpuFPAMIAS": comandi.AddRange(new[] { "_Report", "_RealTime", "_EletricLoad" }); break;
                case "ucLoop": comandi.AddRange(new[] { "_Aggiungi", "_Delete", "_MultiProgram", "_RealTime", "_Stampa", "_ImportLabel", "_Map", "_ExportLabel" }); break;
                case "ucZone": comandi.Add("_MultiProgram"); break;
                case "ucGruppi": comandi.AddRange(new[] { "_MultiProgram", "_RealTime", "_Activation" }); break;
                case "ucGruppiIAS":
                case "ucTimer":
                case "ucTerminaliPrg":
                case "ucNac":
                case "ucBess": comandi.Add("_RealTime"); break;
                case "ucAction": comandi.AddRange(new[] { "_Aggiungi", "_Delete", "_AssignAction" }); break;
                case "ucWizardGruppi":
                case "ucAssegnaZone":
                case "ucUsers": comandi.Add("_Delete"); break;
                case "ucReport": comandi.AddRange(new[] { "_Open", "_Stampa" }); break;
                case "ucLogger":
                case "ucMatriceEvac":
                case "ucMatrixEv": comandi.Add("_Stampa"); break;
            }
            // _Setting always comes last, after the view's own commands, so ten buttons leave room
            // for at most nine. ucLoop's eight commands plus _Setting fill btn2 to btn10.
            comandi.Add("_Setting");

            Button[] pulsanti = { btn2, btn3, btn4, btn5, btn6, btn7, btn8, btn9, btn10, btn11 };
            for (int i = 0; i < pulsanti.Length; i++)
            {
                Button btn = pulsanti[i];
                if (i >= comandi.Count)
                {
                    btn.Visible = false;
                    // The name is reset to "btnN" (i = 5 gives "btn7"), which matches no command.
                    // The next view that uses this button therefore always redraws it.
                    btn.Name = "btn" + (i + 2);
                    continue;
                }
                // A button that keeps its command keeps its state (multi-programming, map).
                if (btn.Name != comandi[i])
                {
                    // Only a change of command resets Tag, colour, image and tooltip, and _Map
                    // starts at Tag "0". Going from ucPanel to ucCpu, btn2 changes from "_Select"
                    // to "_Report" and is redrawn. Docking ucLoop again leaves every button as it
                    // was.
                    btn.Name = comandi[i];
                    btn.Tag = comandi[i] == "_Map" ? "0" : comandi[i];
                    btn.BackColor = Color.White;
                    btn.BackgroundImage = ImmagineComando(comandi[i]);
                    // The tooltip is the command without its leading underscore, so "_RealTime"
                    // shows "RealTime".
                    ttMenuButton.SetToolTip(btn, comandi[i].TrimStart('_'));
                }
                btn.Visible = true;
            }
        }

        private static Image ImmagineComando(string comando)
        {
            switch (comando)
            {
                case "_File": return Properties.Resources.folder;
                case "_DB": return Properties.Resources.button_switch_memory;
                case "_User": return Properties.Resources.User;
                case "_Select": return Properties.Resources.button_select_all;
                case "_ClearSelect": return Properties.Resources.button_clear;
                case "_Delete": return Properties.Resources.Delete;
                case "_Report": return Properties.Resources.Report;
                case "_RealTime": return Properties.Resources.RealTime;
                case "_EletricLoad": return Properties.Resources.button_electric;
                case "_Aggiungi": return Properties.Resources.button_add_2;
                case "_MultiProgram": return Properties.Resources.button_multiprogram;
                case "_Stampa": return Properties.Resources.button_stampa;
                case "_ImportLabel": return Properties.Resources.button_label_import;
                case "_ExportLabel": return Properties.Resources.button_label_export;
                case "_Map": return Properties.Resources.LoopMap1;
                case "_Activation": return Properties.Resources.group_attivation_BTN;
                case "_AssignAction": return Properties.Resources.button_switch_action;
                case "_Open": return Properties.Resources.ApriWH;
                // _Setting and any command not listed above take the settings image.
                default: return Properties.Resources.Setting;
            }
        }
    }
}
