/*
 * Handles the main form's menu commands. A button's name, or an action string returned by a
 * dialog, goes through switchComandMenu to one handler. Most handlers read panelMainDock.Tag,
 * which holds the name of the docked view. They either call into that view, found by name inside
 * panelMainDock, or push the current view onto percorso and call AggiungiControl to dock another
 * one. A (cluster and node index) and _Ram_Globale are shared by all of them. The rest back up and
 * restore the data database as zip or .bdk files, and import or export solutions as .bck files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;
using Ionic.Zip;
using System.Data.OleDb;
using System.IO;
using System.Linq;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Opens the settings dialog for the channel of node A[1] in cluster A[0], or for the
        /// dialer channel when the dialer view is docked. Afterwards it reloads the language, saves
        /// settings and rebuilds the docked view as needed. Any exception inside is caught and
        /// dropped without a message.
        /// </summary>
        public void Setting()
        {
            try
            {
                // These values are taken before the dialog opens, so that changes made inside it
                // can be detected once it closes.
                string oldFileLingua = FileLingua;
                string oldRQP = _Ram_Globale.RequestSaveDB;
                string oldAutoUpdate = _Ram_Globale.AutoUpdate;


                FormSetting frmSetting = null;
                // Tag holds the name of the docked view. "ucDialer" selects the dialer branch
                // below, which edits the node's Dialer channel instead of its CanaleNodo entry.
                if (panelMainDock.Tag.ToString() != "ucDialer")
                {
                    bool hornetGateway = false;
                    // For the model tested here, the dialog still gets CanaleNodo by ref, and the
                    // node's IAS channel is also handed over through _CanaleIAS.
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]].hornetGateway;
                        frmSetting = new FormSetting(ref _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]], ref _Comm, ref _Ram_Globale, _DatiGlobali, this);
                        frmSetting._A = A;
                        frmSetting._CanaleIAS = _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]];
                        // chimante is set only when a control whose name equals Tag really exists
                        // somewhere inside panelMainDock, because Find searches child controls
                        // recursively.
                        if (panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true).Length > 0)
                            frmSetting.chimante = panelMainDock.Tag.ToString();
                    }
                    else
                    {
                        hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                        frmSetting = new FormSetting(ref _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]], ref _Comm, ref _Ram_Globale, _DatiGlobali, this);
                        frmSetting._A = A;
                        if (panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true).Length > 0)
                            frmSetting.chimante = panelMainDock.Tag.ToString();

                    }
                    frmSetting.ShowDialog();


                    // After the dialog closes, a non-null _CanaleIAS from the dialog is stored
                    // back into the cluster's IAS channel slot for this node.
                    if (frmSetting._CanaleIAS != null)
                        _Ram_Globale.LanCluster[A[0]].CanaleNodoIAS[A[1]] = frmSetting._CanaleIAS;
                }
                else
                {
                    bool hornetGateway = false;
                    hornetGateway = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer.hornetGateway;
                    // The dialer channel is passed by ref, so the dialog works directly on the
                    // Dialer entry of the selected node.
                    frmSetting = new FormSetting(ref _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Dialer.CanaleDailer, ref _Comm, ref _Ram_Globale, _DatiGlobali, this);
                    frmSetting._A = A;
                    if (panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true).Length > 0)
                        frmSetting.chimante = panelMainDock.Tag.ToString();

                    frmSetting.ShowDialog();

                }

                // Loading comes before applying: CaricaFileLingua reads the newly chosen language
                // file, then ImpostaLingua sets the form texts from it.
                if (oldFileLingua != FileLingua)
                {
                    CaricaFileLingua();
                    ImpostaLingua();
                }


                // SalvaSetting runs only when RequestSaveDB or AutoUpdate changed. A change of
                // language alone does not trigger a save.
                if (oldRQP != _Ram_Globale.RequestSaveDB || oldAutoUpdate != _Ram_Globale.AutoUpdate)
                {
                    SalvaSetting();

                }


                
                // Rebuilds the docked view so the new settings show. The parent argument is ""
                // when percorso is empty, otherwise its last entry. For example, with percorso
                // ["ucImpianto","ucPanel"] and Tag "ucLoop", this calls
                // AggiungiControl("ucLoop","ucPanel",A,true). An empty Tag falls back to
                // ucImpianto with no parent.
                if (percorso.Count == 0)
                {
                    
                   
                    if (panelMainDock.Tag.ToString() != "")
                    {
                        AggiungiControl(panelMainDock.Tag.ToString(), "", A, true);
                    }
                    else
                      AggiungiControl("ucImpianto", "", A, true);

                }
                else
                {

                    
                    if (panelMainDock.Tag.ToString() != "")
                    {
                        AggiungiControl(panelMainDock.Tag.ToString(), percorso[percorso.Count - 1], A, true);
                    }
                    else
                      AggiungiControl("ucImpianto", "", A, true);
                }
                
            }
            catch (Exception ex)
            {

                
            }




        }

       

        /// <summary>
        /// The button's Name is the command key, so a button named "_Save" runs
        /// SaveSolution(false). A sender that is not a Button makes the cast throw.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            Button mybutton = (Button)sender;
            switchComandMenu(mybutton.Name.ToString(), mybutton, e);
        }

        /// <summary>
        /// Applies the default colours to the form, then the menu button style to each Button that
        /// is a direct child of panelButtonMenu. Buttons nested deeper are not reached, because
        /// Controls is not recursive.
        /// </summary>
        public void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            foreach (Control ctr in panelButtonMenu.Controls)
            {
                if (ctr is Button)
                    AnchiseGraphics.SetDefaultMenuButtonStyle((Button)ctr);
            }
            Refresh();
            Invalidate();

        }


        /// <summary>
        /// Central dispatcher for menu buttons and for the action strings that the solution, report
        /// and database dialogs return. Those strings must match these case labels. btn is used
        /// only by Select, ClearSelect, MultiProgramma and Map, and e only by Aggiungi. An unknown
        /// or empty command falls to the default case and runs NewSolutions. A full garbage
        /// collection follows every command.
        /// </summary>
        public void switchComandMenu(string comand, Button btn = null, EventArgs e = null)
        {

            switch (comand)
            {
                case "_ExportBI":
                    CallExportPowerBI();
                    break;
                case "_Leggi":
                    Leggi(0);
                    break;
                case "_Scrivi":
                    Scrivi(0);
                    break;
                case "_Aggiungi":
                    Aggiungi(e);
                    break;
                case "_Close":
                    CloseMain();
                    break;
                case "_Select":
                    Select(btn);
                    break;
                case "_ClearSelect":
                    ClearSelect(btn);
                    break;
                case "_Delete":
                    Delete();
                    break;
                case "_ZoomIn":
                    ZoomIn();
                    break;
                case "_ZoomOut":
                    ZoomOut();
                    break;
                case "_User":
                    User();
                    break;
                case "_ChangeUser":
                    ChangeUser();
                    break;
                case "_MultiProgram":
                    MultiProgramma(ref btn);
                    break;
                case "_Setting":
                    Setting();
                    break;
                case "_File":
                    OpenSolutionDialog();
                    break;
                case "_DB":
                    OpenSaveDB();
                    break;
                case "_Map":
                    Map(ref btn);
                    break;
                case "_Report":
                    OpenReportDialog();
                    break;
                case "_RealTime":
                    RealTime();
                    break;
                case "_EletricLoad":
                    EletricLoad();
                    break;
                case "_Stampa":
                    Stampa();
                    break;
                case "_AssignAction":
                    AssignAction();
                    break;
                case "_BackupDB":
                    BacukUpDB();
                    break;
                case "_RestoreDB":
                    RestoreDB();
                    break;
                // ImportExportLabel takes 1 for import and 2 for export on the docked ucLoop.
                case "_ImportLabel":
                    ImportExportLabel(1);
                    break;
                case "_ExportLabel":
                    ImportExportLabel(2);
                    break;
                case "_ExportSolution":
                    ExportSolution();
                    break;
                case "_ImportSolution":
                    ImportSolution();
                    break;
                case "_Activation":
                    MatriceAttivazione();
                    break;
                case "_ExportSmartLook":
                    ExportSmartLoook();
                    break;
                case "_New":
                    NewSolutions();
                    break;
                case "_Save":
                    SaveSolution(false);
                    break;
                case "_SaveNew":
                    SaveSolution(true);
                    break;
                case "_Open":
                    OpenSolution();
                    break;
                // These report commands pass their own key unchanged to Report, which maps each
                // key to the report view it docks.
                case "_Diag":
                    Report("_Diag");
                    break;
                case "_NewWT":
                    Report("_NewWT");
                    break;
                case "_OpenWTandUpdate":
                    Report("_OpenWTandUpdate");
                    break;
                case "_OpenWT":
                    Report("_OpenWT");
                    break;
                case "_Lamp":
                    Report("_Lamp");
                    break;
                case "_Doc":
                    Report("_Doc");
                    break;
                case "_Manual":
                    manual();
                    break;
                // Any unmatched command, including an empty one, starts a new solution.
                default:
                    NewSolutions();
                    break;
            }
            GC.Collect();

        }

        /// <summary>
        /// Pushes "ucGruppi" rather than the current Tag onto percorso, so going back from the
        /// evacuation matrix always lands on ucGruppi, wherever the matrix was opened from.
        /// </summary>
        public void MatriceAttivazione()
        {


            percorso.Add("ucGruppi");
            AggiungiControl("ucMatriceEvac", "ucGruppi", A, false);

        }



        /// <summary>
        /// Requires a ucLoop somewhere inside panelMainDock. Otherwise Find returns an empty array
        /// and the [0] index throws. A p other than 1 or 2 does nothing.
        /// </summary>
        private void ImportExportLabel(int p)
        {
            ucLoop control = (ucLoop)panelMainDock.Controls.Find("ucLoop", true)[0];
            if (p == 1)
            {
                control.importLabel();
            }
            else if (p == 2)
            {
                control.exportLabel();
            }

        }

        /// <summary>
        /// Runs the assignment on the docked ucAction, then triggers the back button's handler, so
        /// the user returns to the previous view once the action is assigned.
        /// </summary>
        public void AssignAction()
        {
            ucAction control = (ucAction)panelMainDock.Controls.Find("ucAction", true)[0];
            control.AssegnaAction();
            btnIndietro_Click(btnIndietro, EventArgs.Empty);
        }


        /// <summary>
        /// Prints whichever of the five printable views is docked, chosen by Tag. With any other
        /// Tag nothing is printed. ucMatriceEvac and ucMatrixEv are separate views with separate
        /// branches.
        /// </summary>
        public void Stampa()
        {
            if (panelMainDock.Tag.ToString() == "ucReport")
            {
                ucReport ucreport = (ucReport)panelMainDock.Controls.Find("ucReport", true)[0];
                ucreport.Stampa();
            }
            else if (panelMainDock.Tag.ToString() == "ucLogger")
            {
                ucLogger ucLogger = (ucLogger)panelMainDock.Controls.Find("ucLogger", true)[0];
                ucLogger.Stampa();
            }
            else if (panelMainDock.Tag.ToString() == "ucLoop")
            {
                ucLoop ucloop = (ucLoop)panelMainDock.Controls.Find("ucLoop", true)[0];
                ucloop.Stampa();
            }
            else if (panelMainDock.Tag.ToString() == "ucMatriceEvac")
            {
                ucMatriceEvac ucloop = (ucMatriceEvac)panelMainDock.Controls.Find("ucMatriceEvac", true)[0];
                ucloop.Stampa();
            }
            else if (panelMainDock.Tag.ToString() == "ucMatrixEv")
            {
                ucMatrixEv ucloop = (ucMatrixEv)panelMainDock.Controls.Find("ucMatrixEv", true)[0];
                ucloop.Stampa();
            }

        }

        /// <summary>
        /// Docks the report view that matches type, pushing the current view onto percorso first.
        /// Every branch passes "ucPanel" as the parent. An empty or unknown type docks the generic
        /// ucReport.
        /// </summary>
        public void Report(string type = "")
        {

            // When a ucReport control is already inside panelMainDock, the call does nothing, so
            // the generic report cannot be docked twice.
            if (panelMainDock.Controls.Find("ucReport", true).Length > 0)
            {

            }
            else
            {
                switch (type)
                {
                    case "_Diag":

                        percorso.Add(panelMainDock.Tag.ToString());
                        AggiungiControl("ucReportDiag", "ucPanel", A, false);
                        break;
                    case "_Lamp":

                        percorso.Add(panelMainDock.Tag.ToString());
                        AggiungiControl("ucReportLamp", "ucPanel", A, false);
                        break;
                    case "_Doc":

                        percorso.Add(panelMainDock.Tag.ToString());
                        AggiungiControl("ucReportDoc", "ucPanel", A, false);
                        break;

                    case "_NewWT":

                        percorso.Add(panelMainDock.Tag.ToString());
                        AggiungiControl("ucReportNewWT", "ucPanel", A, false);
                        break;
                    case "_OpenWT":

                        percorso.Add(panelMainDock.Tag.ToString());
                        AggiungiControl("ucReportOpenWT", "ucPanel", A, false);
                        break;
                    case "_OpenWTandUpdate":

                        percorso.Add(panelMainDock.Tag.ToString());
                        AggiungiControl("OpenWTandUpdate", "ucPanel", A, false);
                        break;
                    default:
                        percorso.Add(panelMainDock.Tag.ToString());
                        AggiungiControl("ucReport", "ucPanel", A, false);
                        break;
                }
            }
        }


        /// <summary>
        /// Real-time behaviour depends on the docked view. Some views switch themselves into
        /// real-time mode in place, others open ucRealTime or ucDispalyEventi as a new navigation
        /// step. A null Tag returns at once, before any ToString call.
        /// </summary>
        public void RealTime()
        {
            if (panelMainDock.Tag == null)
                return;
            switch (panelMainDock.Tag.ToString())
            {
                // The terminal's selected common line index is handed over through
                // pubCommnLine.indice, so ucRealTime opens on that line. With a negative index,
                // ucRealTime is not opened.
                case "ucTerminaliPrg":
                    ucTerminaliPrg ucTerm = (ucTerminaliPrg)panelMainDock.Controls.Find("ucTerminaliPrg", true)[0];

                    percorso.Add(panelMainDock.Tag.ToString());
                    if (ucTerm.indiceCommonline >= 0)
                    {
                        pubCommnLine.indice = ucTerm.indiceCommonline;
                        AggiungiControl("ucRealTime", panelMainDock.Tag.ToString(), A, false);
                    }

                    break;
                case "ucLoop":
                    ucLoop ucloop = (ucLoop)panelMainDock.Controls.Find("ucLoop", true)[0];
                   
                    // When the loop is not yet in real-time mode, the user is asked first. Cancel
                    // aborts. Yes switches the loop view itself into real-time mode. Any other
                    // answer opens the separate ucRealTime view, preselecting oldRow when it is
                    // zero or more. A loop already in real-time mode calls RunRealTimeMode again
                    // without asking.
                    if (ucloop.isInRealTimeMode == false)
                    {
                        // The title, text and default button label are looked up by numeric keys
                        // in StringheGlobali, so the prompt follows the loaded language.
                        string title = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 108, true);
                        string text = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 109, true);
                        
                        string namebuttonyesdefault = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 110, true);

                        FormDialogQuestion frmDialog = new FormDialogQuestion(title, text, namebuttonyesdefault);
                        frmDialog.ShowDialog();
                        if (frmDialog.DialogResult == DialogResult.Cancel)
                            return;
                        if (DialogResult.Yes == frmDialog.DialogResult)
                        {
                            ucloop.RunRealTimeMode();
                        }
                        else
                        {

                            percorso.Add(panelMainDock.Tag.ToString());
                            if (ucloop.oldRow >= 0)
                                pubCommnLine.indice = ucloop.oldRow;
                            AggiungiControl("ucRealTime", panelMainDock.Tag.ToString(), A, false);

                        }
                    }
                    else
                    {
                        ucloop.RunRealTimeMode();
                    }


                    break;
                // Same pattern as for ucBess: push the current view, preselect oldRow when it is
                // zero or more, and open ucRealTime with the current view as parent.
                case "ucNac":
                    ucNac ucnac = (ucNac)panelMainDock.Controls.Find("ucNac", true)[0];

                    percorso.Add(panelMainDock.Tag.ToString());
                    if (ucnac.oldRow >= 0)
                        pubCommnLine.indice = ucnac.oldRow;
                    AggiungiControl("ucRealTime", panelMainDock.Tag.ToString(), A, false);

                    break;
                case "ucBess":
                    ucBess ucbess = (ucBess)panelMainDock.Controls.Find("ucBess", true)[0];

                    percorso.Add(panelMainDock.Tag.ToString());
                    if (ucbess.oldRow >= 0)
                        pubCommnLine.indice = ucbess.oldRow;
                    AggiungiControl("ucRealTime", panelMainDock.Tag.ToString(), A, false);

                    break;
                // ucGruppi, ucGruppiIAS and ucTimer switch into real-time mode inside their own
                // view, so percorso is left unchanged.
                case "ucGruppi":
                    ucGruppi ucgruppi = (ucGruppi)panelMainDock.Controls.Find("ucGruppi", true)[0];
                    ucgruppi.runRealTimeMode();
                    break;

                case "ucGruppiIAS":
                    ucGruppiIAS ucgruppiias = (ucGruppiIAS)panelMainDock.Controls.Find("ucGruppiIAS", true)[0];
                    ucgruppiias.runRealTimeMode();
                    break;
                case "ucTimer":
                    ucTimer uctimer = (ucTimer)panelMainDock.Controls.Find("ucTimer", true)[0];
                    uctimer.RunRealTimeMode();
                    break;
                // The panel and CPU views open the event display with "ucLogicProgram" as parent.
                // ucCpuFPAMIAS below passes itself as the parent instead.
                case "ucPanel":
                case "ucCpu":
                case "ucPanelUltra":

                    percorso.Add(panelMainDock.Tag.ToString());
                    AggiungiControl("ucDispalyEventi", "ucLogicProgram", A, false);

                    break;
                case "ucCpuFPAMIAS":

                    percorso.Add(panelMainDock.Tag.ToString());
                    AggiungiControl("ucDispalyEventi", "ucCpuFPAMIAS", A, false);

                    break;
                case "ucPanelCompact":

                    percorso.Add(panelMainDock.Tag.ToString());
                    AggiungiControl("ucDispalyEventi", "ucLogicProgram", A, false);

                    break;
                case "ucPanelMicro":

                    percorso.Add(panelMainDock.Tag.ToString());
                    AggiungiControl("ucDispalyEventi", "ucLogicProgram", A, false);

                    break;
                // Any other docked view ignores the real-time command.
                default:
                    break;
            }
        }

        /// <summary>
        /// Docks the electrical load view with the current view as parent. Tag must be non-null
        /// here, since ToString is called on it without a check.
        /// </summary>
        public void EletricLoad()
        {
            percorso.Add(panelMainDock.Tag.ToString());
            AggiungiControl("ucCaricoElettrico", panelMainDock.Tag.ToString(), A, false);
        }






        /// <summary>
        /// Toggles the loop map. btn.Tag stores the state as the string "0" (grid shown) or "1"
        /// (map shown), and null counts as "0". It acts only while ucLoop is docked.
        /// </summary>
        public void Map(ref Button btn)
        {

            if (panelMainDock.Tag != null)
            {
                if (panelMainDock.Tag.ToString() == "ucLoop")
                {
                    if (btn.Tag == null)
                        btn.Tag = "0";

                    // Shows the map: marks the button as active, hides the ucLoop device grid and
                    // adds a new ucLoopMap that fills the loop's left panel.
                    if (btn.Tag.ToString() == "0")
                    {

                        btn.Tag = "1";
                        btn.BackColor = Color.DodgerBlue;
                        ucLoop ucLoop = (ucLoop)panelMainDock.Controls.Find("ucLoop", true)[0];
                        // A local copy of this is needed because this cannot be passed by ref in a
                        // class.
                        FormMain frm = this;
                        ucLoopMap ucMappa = new ucLoopMap(ref frm, ref _Ram_Globale, A);
                        ucLoop.dgDevice.Visible = false;
                        ucMappa.Dock = DockStyle.Fill;
                        ucMappa.Height = panelMainDock.Height;
                        ucMappa.Width = panelMainDock.Width;
                        ucMappa.Refresh();
                        // Clears the grid selection so that no row stays selected while the grid
                        // is hidden behind the map.
                        ucLoop.dgDevice.ClearSelection();
                        ucLoop.panelMainSx.Controls.Add(ucMappa);

                    }
                    else if (btn.Tag.ToString() == "1")
                    {
                        // Hides the map by re-docking ucLoop through AggiungiControl, which
                        // rebuilds the loop view with its grid.
                        btn.Tag = "0";
                        AggiungiControl("ucLoop", "ucModuleLoop", A, false);

                    }
                }
            }


        }


        



        /// <summary>
        /// Shows the solution dialog in "_soluzione" mode and, on OK, runs the chosen action
        /// through switchComandMenu. For "_Save" and "_SaveNew", ucImpianto is docked first, so the
        /// save starts from the plant view. Any other dialog result does nothing.
        /// </summary>
        public void OpenSolutionDialog()
        {
            FormDialogSolution frmDialog = new FormDialogSolution(ref _Ram_Globale, _DatiGlobali, "_soluzione");
            DialogResult dialogresult = frmDialog.ShowDialog();
            if (dialogresult == DialogResult.OK)
            {
                if (frmDialog.action == "_Save" || frmDialog.action == "_SaveNew")
                {
                    AggiungiControl("ucImpianto", panelMainDock.Tag.ToString(), A, false);
                }
                switchComandMenu(frmDialog.action);
            }
        }
        /// <summary>
        /// The report dialog returns an action key such as "_Diag", which switchComandMenu then
        /// turns into Report("_Diag").
        /// </summary>
        public void OpenReportDialog()
        {
            FormDialogReport frmDialog = new FormDialogReport(ref _Ram_Globale, _DatiGlobali);
            DialogResult dialogresult = frmDialog.ShowDialog();
            if (dialogresult == DialogResult.OK)
            {


                switchComandMenu(frmDialog.action);
            }

        }

        /// <summary>
        /// Same dialog class as OpenSolutionDialog but in "_database" mode. Its action, for example
        /// "_BackupDB" or "_RestoreDB", is dispatched on OK.
        /// </summary>
        public void OpenSaveDB()
        {
            FormDialogSolution frmDialog = new FormDialogSolution(ref _Ram_Globale, _DatiGlobali, "_database");
            DialogResult dialogresult = frmDialog.ShowDialog();
            if (dialogresult == DialogResult.OK)
            {
                switchComandMenu(frmDialog.action);
            }

        }



        /// <summary>
        /// Writes a flat zip with the data database and every file in PathData()\Data whose path
        /// contains "_SOLUTION". Leaving the save dialog with an empty file name does nothing. Any
        /// error is shown in a message box.
        /// </summary>
        public void BacukUpDB()
        {
            try
            {
                SaveFileDialog svfl = new SaveFileDialog();
                svfl.Filter = "Export Files (*.zip)|*.zip";
                svfl.ShowDialog();
                if (svfl.FileName != "")
                {



                    string pathsave = svfl.FileName;
                    // An existing file at the chosen path is removed, so the backup never merges
                    // with an older archive.
                    if (System.IO.File.Exists(pathsave))
                        System.IO.File.Delete(pathsave);
                    // An empty archive is saved first so that the ZipFile(pathsave) constructor
                    // below opens an existing file.
                    using (ZipFile zip = new ZipFile())
                    {
                        zip.Save(pathsave);
                    }

                    using (ZipFile zip = new ZipFile(pathsave))
                    {
                        // The empty directory name stores each file at the archive root. RestoreDB
                        // depends on this, since it moves only the top-level files of the
                        // extracted folder.
                        zip.AddFile(AnchiseGeneral.PathDataDB(), "");
                        zip.Save();

                        string folder = AnchiseGeneral.PathData()+ "\\Data";
                        string[] filesInDir = Directory.GetFiles(folder);
                        foreach(var file in filesInDir) 
                        {
                            if (file.Contains("_SOLUTION"))
                            {
                                zip.AddFile(file, "");
                                zip.Save();
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Restores from a .bdk file, which is copied in as the Access database, or from a zip made
        /// by BacukUpDB. The user must confirm the overwrite first. The database refresh at the end
        /// runs whenever the chosen file exists. Errors are shown in a message box.
        /// </summary>
        public void RestoreDB()
        {
            try
            {
                OpenFileDialog opfl = new OpenFileDialog();
                opfl.Filter = "Export Files (*.bdk;*.zip)|*.bdk;*.zip";
                opfl.ShowDialog();
                if (opfl.FileName != "")
                {

                    string pathsave = opfl.FileName;
                    if (System.IO.File.Exists(pathsave))
                    {
                        if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 178, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // The extension is checked with Contains on the full path, and the
                            // .bdk test comes before the .zip test.
                            if (pathsave.Contains(".bdk"))
                            {
                                AccessUtility a = new AccessUtility();
                                string pathCurrent = "";

                                pathCurrent = AnchiseGeneral.PathDataDB();

                                string pathfinal = System.IO.Path.GetDirectoryName(pathCurrent);
                                // The temporary name is RenameDB followed by year, month, day,
                                // hour, minute and second concatenated as unpadded integers, with
                                // .mdb appended, in the live database's folder.
                                pathfinal = pathfinal + "\\RenameDB" + System.DateTime.Now.Year.ToString();
                                pathfinal = pathfinal + System.DateTime.Now.Month.ToString();
                                pathfinal = pathfinal + System.DateTime.Now.Day.ToString();
                                pathfinal = pathfinal + System.DateTime.Now.Hour.ToString();
                                pathfinal = pathfinal + System.DateTime.Now.Minute.ToString();
                                pathfinal = pathfinal + System.DateTime.Now.Second.ToString() + ".mdb";

                                // The restore source is copied rather than moved, so the chosen
                                // .bdk file stays where it was. Overwrite is true, so a leftover
                                // file with the same name is replaced.
                                System.IO.File.Copy(opfl.FileName, pathfinal, true);


                                string pathfinal1 = System.IO.Path.GetDirectoryName(pathCurrent);

                                // A second name, with the prefix RenameDB_2, receives the live
                                // database while the copy takes its place.
                                pathfinal1 = pathfinal1 + "\\RenameDB_2" + System.DateTime.Now.Year.ToString();
                                pathfinal1 = pathfinal1 + System.DateTime.Now.Month.ToString();
                                pathfinal1 = pathfinal1 + System.DateTime.Now.Day.ToString();
                                pathfinal1 = pathfinal1 + System.DateTime.Now.Hour.ToString();
                                pathfinal1 = pathfinal1 + System.DateTime.Now.Minute.ToString();
                                pathfinal1 = pathfinal1 + System.DateTime.Now.Second.ToString() + ".mdb";


                                // Swap order: the live database is moved aside, the copied file
                                // takes its place, and only then is the old one deleted. A failure
                                // partway leaves the live file renamed rather than lost, and the
                                // catch shows the error to the user.
                                System.IO.File.Move(AnchiseGeneral.PathDataDB(), pathfinal1);
                                System.IO.File.Move(pathfinal, AnchiseGeneral.PathDataDB());
                                System.IO.File.Delete(pathfinal1);

                            }
                            else if (pathsave.Contains(".zip"))
                            {

                                using (ZipFile zip = new ZipFile(pathsave))
                                {
                                    // The extraction folder is the zip path minus its last four
                                    // characters, for example backup.zip becomes a folder named
                                    // backup beside it. An existing folder of that name is deleted
                                    // recursively first, so no stale files get moved.
                                    string folderDest = pathsave.Substring(0, pathsave.Length - 4);
                                    DirectoryInfo dir = new DirectoryInfo(folderDest);
                                    if (dir.Exists)
                                    {
                                        dir.Delete(true);
                                    }
                                    zip.ExtractAll(folderDest);

                                    string folder = AnchiseGeneral.PathData() + "\\Data";
                                    string[] filesInDir = Directory.GetFiles(folderDest);
                                    
                                    // Each top-level extracted file replaces the same-named file
                                    // in PathData()\Data. The existing file is deleted first
                                    // because the two-argument File.Move throws when the target
                                    // exists.
                                    foreach (var file in filesInDir)
                                    {
                                        if (System.IO.File.Exists(folder + "\\" + System.IO.Path.GetFileName(file)))
                                        {
                                            System.IO.File.Delete(folder + "\\" + System.IO.Path.GetFileName(file));
                                        }

                                        System.IO.File.Move(file, folder + "\\" + System.IO.Path.GetFileName(file));


                                    }

                                }
                            }
                        }

                        // Reopens the restored database. When ApriChiudiConnessione reports
                        // success, it updates the schema to the given version, reloads report data
                        // into _Ram_Globale and writes the current user's values back. Close is
                        // called in either case.
                        OleDbConnection conn = new OleDbConnection();
                        if (Database.ApriChiudiConnessione(ref conn, "", "", AnchiseGeneral.PathDataDB(), true))
                        {
                            Database.UpdateDatabase("1.24", conn);
                            Database.LoadReportInt(ref _Ram_Globale, 1, conn);
                            Database.UpdateLSTL(_Ram_Globale.CurrentUser.IDUser, conn);
                            Database.UpdateUSER_RQP(_Ram_Globale.CurrentUser.RQP, _Ram_Globale.CurrentUser.IDUser, conn);
                        }
                        conn.Close();
                    }


                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }



        }

        /// <summary>
        /// Pushes the docked view's edits into the structure before the save dialog opens.
        /// onNewSolution selects the "_saveNew" or "_save" mode. The location label is then rebuilt
        /// from a localized prefix and the solution description, whatever the dialog result.
        /// </summary>
        public void SaveSolution(bool onNewSolution)
        {
            AggiornaStrutturaContenuto(panelMainDock.Tag.ToString());

            FormMain frm = this;

            FormSolution frmSolution;
            if (onNewSolution)
                frmSolution = new FormSolution(ref frm, ref _Ram_Globale, A, _DatiGlobali, "_saveNew");
            else
                frmSolution = new FormSolution(ref frm, ref _Ram_Globale, A, _DatiGlobali, "_save");
           
            frmSolution.ShowDialog();


            
            lblLocation.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 183, true);
            lblLocation.Text += _Ram_Globale.Soluzione.DESCRIZIONE;

        }


        /// <summary>
        /// Imports a .bck solution file. Cancelling the file dialog does nothing. The progress bar
        /// and label are shown while ImportProgrammazione runs.
        /// </summary>
        public void ImportSolution()
        {

            OpenFileDialog opfl = new OpenFileDialog();
            opfl.Filter = "Import Files (*.bck)|*.bck";
            opfl.ShowDialog();
            if (opfl.FileName != "")
            {
                pbbReW.Visible = true;
                pbbReW.Value = 0;
                pbbReW.Refresh();

                Database.ImportProgrammazione(ref _Ram_Globale, -1, ref pbbReW, ref lblReW, this._DatiGlobali, opfl.FileName);
                // ID_SOLUZIONE is set to -1 after import. ExportSolution refuses to export while
                // the ID is -1, so an imported solution must be saved before it can be exported.
                _Ram_Globale.Soluzione.ID_SOLUZIONE = -1;
                // ModalitaIAS is only turned on here. An imported solution whose IAS is not 1
                // leaves the previous value unchanged.
                if (_Ram_Globale.Soluzione.IAS == 1)
                {
                    ModalitaIAS = true;
                }

                pbbReW.Visible = false;
                pbbReW.Refresh();
                lblReW.Visible = false;
                
                OleDbConnection cn = new OleDbConnection();
                if (Database.ApriChiudiConnessione(ref cn, "", "", AnchiseGeneral.PathDataDB(), true))
                {
                    Database.LoadReportInt(ref _Ram_Globale, 1, cn);
                }
                cn.Close();
                // Navigation is reset and ucImpianto is docked as the root, so no view from before
                // the import stays on the back path.
                ClearPercorso();
                AggiungiControl("ucImpianto", "", A, true);
                lblLocation.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 182, true);
                _Ram_Globale.Icona = this.Icon;




            }
        }

        /// <summary>
        /// Exports the current solution as a .bck file, which is a compacted copy of its Access
        /// file. An unsaved solution (ID -1) gets a message instead.
        /// </summary>
        public void ExportSolution()
        {


            if (_Ram_Globale.Soluzione.ID_SOLUZIONE == -1)
            {
                FormDialogMessage frmd = new FormDialogMessage(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 175, true), 0);
                frmd.ShowDialog();

            }
            else
            {

                
                // Pushes the docked view's edits into the structure before anything is written.
                AggiornaStrutturaContenuto(panelMainDock.Tag.ToString());

                SaveFileDialog svfl = new SaveFileDialog();
                svfl.Filter = "Export Files (*.bck)|*.bck";
                svfl.ShowDialog();
                if (svfl.FileName != "")
                {
                    pbbReW.Visible = true;
                    pbbReW.Value = 0;
                    pbbReW.Refresh();

                    AccessUtility accu = new AccessUtility();
                    this.Cursor = Cursors.WaitCursor;

                    // Both branches give NOME_FILE the form ID followed by "_SOLUTION", since the
                    // ID cannot be -1 here. ID 12, for example, gives Data\12_SOLUTION.mdb under
                    // the startup path.
                    if (string.IsNullOrEmpty(_Ram_Globale.Soluzione.NOME_FILE))
                    {
                        if (_Ram_Globale.Soluzione.ID_SOLUZIONE != -1)
                            _Ram_Globale.Soluzione.NOME_FILE = _Ram_Globale.Soluzione.ID_SOLUZIONE.ToString() + "_SOLUTION";

                    }
                    else
                    {
                        _Ram_Globale.Soluzione.NOME_FILE = _Ram_Globale.Soluzione.ID_SOLUZIONE.ToString() + "_SOLUTION";
                    }


                    // A missing solution file is first created by AccessUtility.Export from the
                    // main database for this ID. SaveProgrammazione then writes the current data
                    // into it, and Compact shrinks it before the copy.
                    if (!File.Exists(Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb"))
                    {
                        accu.Export(AnchiseGeneral.PathDataDB(), Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb", _Ram_Globale.Soluzione.ID_SOLUZIONE);
                    }
                    Database.SaveProgrammazione(ref _Ram_Globale, ref pbbReW, ref lblReW, _DatiGlobali, _Ram_Globale.Soluzione.NOME_FILE);
                    accu.Compact(Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb");
                    this.Cursor = Cursors.Default;
                    // The form is disabled while the existing target is deleted and the solution
                    // file is copied to the chosen path.
                    this.Enabled = false;
                    if (System.IO.File.Exists(svfl.FileName))
                        System.IO.File.Delete(svfl.FileName);
                    System.IO.File.Copy(Application.StartupPath + "\\Data\\" + _Ram_Globale.Soluzione.NOME_FILE + ".mdb", svfl.FileName);

                    accu = null;
                    GC.Collect();

                    this.Cursor = Cursors.Default;
                    this.Enabled = true;
                    pbbReW.Visible = false;
                    pbbReW.Refresh();
                    lblReW.Visible = false;
                }
            }
        }
    }
}
