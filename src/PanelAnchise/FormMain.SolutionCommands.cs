/*
 * Menu command handlers of the main form: they open, import, reset or create a solution, switch
 * users, toggle multi-programming, delete the selected item, step the plant view zoom and close
 * the form, alongside two static FTP download helpers. Most handlers branch on panelMainDock.Tag,
 * the name of the user control now docked, and reach that control through a recursive
 * Controls.Find. They share _Ram_Globale (the in-memory solution), the address array A (A[0]
 * cluster, A[1] node) and the navigation list percorso, which ClearPercorso resets before the
 * plant view is shown again after a load. Database work opens one OleDb connection, runs one load
 * and closes it, while pbbReW and lblReW show progress.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.IO;
using System.Media;
using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Data.Common;
using System.Data.OleDb;
using System.Net.Http;
namespace PanelAnchise {
    public partial class FormMain : Form
    {
        /// <summary>
        /// Works in two modes. When ucReport is docked, it reloads stored test results for the
        /// loaded solution into the report tab that is selected. Otherwise it opens FormSolution to
        /// open, import or start a solution. panelMainDock.Tag must not be null, because every
        /// branch calls ToString on it.
        /// </summary>
        public void OpenSolution() {
            FormMain formMain = this;
            if (panelMainDock.Tag.ToString() == "ucReport") {
                // Report loading needs a solution that is already open (ID 0 or more). A negative
                // ID, such as the -1 of an unsaved solution, shows string 175 instead.
                if(_Ram_Globale.Soluzione.ID_SOLUZIONE >=0) {
                    // Indexing [0] assumes the control exists, because the dock Tag already names
                    // it.
                    ucReport report = (ucReport)panelMainDock.Controls.Find("ucReport", true)[0];
                    if (report.mtbReport.SelectedTab.Tag.ToString() == "_EmergencyLight") {
                        // typeLoad tells FormSolution which kind of stored test to list. Emergency
                        // light and diagnostics both use 1, and the three test report types use 2,
                        // 3 and 4.
                        FormSolution frmSolution = new FormSolution(ref formMain, ref _Ram_Globale, A, _DatiGlobali, "_load");
                        frmSolution.typeLoad = 1;
                        frmSolution.ShowDialog();
                        // The dialog reports a choice only when both Seconds and TIPOTEST are
                        // positive. A zero in either, as after a cancel, skips loading and leaves
                        // the progress bar hidden.
                        if (frmSolution.Seconds > 0 && frmSolution.TIPOTEST > 0) {
                            pbbReW.Visible = true;
                            pbbReW.Value = 0;
                            pbbReW.Refresh();
                            string cmdString = "";
                            DataSet ds = new DataSet();
                            OleDbConnection myAcccessConn = new OleDbConnection();
                            // Passing true opens the connection to the data database. The Close
                            // below runs whether or not the open succeeded.
                            if (Database.ApriChiudiConnessione(ref myAcccessConn, "", "", AnchiseGeneral.PathDataDB(), true)) {
                                // Loads device test rows for the current cluster and node (A[0],
                                // A[1]), picked by the Seconds and TIPOTEST returned from the
                                // dialog.
                                ds = Database.LoadDevice_TEST(ref _Ram_Globale, _Ram_Globale.Soluzione.ID_SOLUZIONE, A[0], A[1], 0, 0, frmSolution.Seconds, frmSolution.TIPOTEST, myAcccessConn);
                                if (ds != null) {
                                    // A null DataSet means nothing was loaded, so the lamp grid
                                    // keeps its current rows.
                                    report.RiempiGridfromDB(ref report.dgLampade, 0, ds, (byte)frmSolution.TIPOTEST);
                                }
                            }
                            myAcccessConn.Close();
                            pbbReW.Visible = false;
                            pbbReW.Refresh();
                            lblReW.Visible = false;
                        }
                    } else if (report.mtbReport.SelectedTab.Tag.ToString() == "_TestReport") {
                        if (report.TipoReport == "1") {
                            FormSolution frmSolution = new FormSolution(ref formMain, ref _Ram_Globale, A, _DatiGlobali, "_load");
                            frmSolution.typeLoad = 2;
                            frmSolution.ShowDialog();
                            if (frmSolution.Seconds > 0 && frmSolution.TIPOTEST > 0) {
                                pbbReW.Visible = true;
                                pbbReW.Value = 0;
                                pbbReW.Refresh();
                                string cmdString = "";
                                DataSet ds = new DataSet();
                                OleDbConnection myAcccessConn = new OleDbConnection();
                                if (Database.ApriChiudiConnessione(ref myAcccessConn, "", "", AnchiseGeneral.PathDataDB(), true)) {
                                    // LoadWALKTEST takes the cable as a byte. Convert.ToByte
                                    // throws OverflowException if A[0] is outside 0 to 255.
                                    byte cavo = Convert.ToByte(A[0]);
                                    ds = Database.LoadWALKTEST(ref _Ram_Globale, cavo, A[1], myAcccessConn, (uint)frmSolution.TIPOTEST, "", frmSolution.Seconds);
                                    if (ds != null) {
                                        report.RiempiGridWalkTestDB(ds);
                                    }
                                }
                                myAcccessConn.Close();
                                pbbReW.Visible = false;
                                pbbReW.Refresh();
                                lblReW.Visible = false;
                            }
                        } else if (report.TipoReport == "2") {
                            FormSolution frmSolution = new FormSolution(ref formMain, ref _Ram_Globale, A, _DatiGlobali, "_load");
                            frmSolution.typeLoad = 3;
                            frmSolution.ShowDialog();
                            if (frmSolution.Seconds > 0 && frmSolution.TIPOTEST > 0) {
                                pbbReW.Visible = true;
                                pbbReW.Value = 0;
                                pbbReW.Refresh();
                                string cmdString = "";
                                // Report types 2 and 3 let the report control load its own check
                                // list for the chosen test type, so no connection is opened here.
                                report.LoadListaControlloDB((byte)frmSolution.TIPOTEST);
                                pbbReW.Visible = false;
                                pbbReW.Refresh();
                                lblReW.Visible = false;
                            }
                        } else if (report.TipoReport == "3") {
                            FormSolution frmSolution = new FormSolution(ref formMain, ref _Ram_Globale, A, _DatiGlobali, "_load");
                            frmSolution.typeLoad = 4;
                            frmSolution.ShowDialog();
                            if (frmSolution.Seconds > 0 && frmSolution.TIPOTEST > 0) {
                                pbbReW.Visible = true;
                                pbbReW.Value = 0;
                                pbbReW.Refresh();
                                string cmdString = "";
                                report.LoadListaControllo_B_DB((byte)frmSolution.TIPOTEST);
                                pbbReW.Visible = false;
                                pbbReW.Refresh();
                                lblReW.Visible = false;
                            }
                        }
                    } else if (report.mtbReport.SelectedTab.Tag.ToString() == "_Diagnostica") {
                        FormSolution frmSolution = new FormSolution(ref formMain, ref _Ram_Globale, A, _DatiGlobali, "_load");
                        frmSolution.typeLoad = 1;
                        frmSolution.ShowDialog();
                        if (frmSolution.Seconds > 0 && frmSolution.TIPOTEST > 0) {
                            pbbReW.Visible = true;
                            pbbReW.Value = 0;
                            pbbReW.Refresh();
                            string cmdString = "";
                            DataSet ds = new DataSet();
                            OleDbConnection myAcccessConn = new OleDbConnection();

                            if (Database.ApriChiudiConnessione(ref myAcccessConn, "", "", AnchiseGeneral.PathDataDB(), true)) {
                                ds = Database.LoadDevice_TEST(ref _Ram_Globale, _Ram_Globale.Soluzione.ID_SOLUZIONE, A[0], A[1], 0, 0, frmSolution.Seconds, frmSolution.TIPOTEST, myAcccessConn);
                                if (ds != null) {
                                    // The test type picks the grid. Types up to 6 fill dgLampade
                                    // and higher types fill dgPoint, so TIPOTEST 4 goes to the
                                    // lamps grid and 7 to the points grid.
                                    if (frmSolution.TIPOTEST <= 6) report.RiempiGridfromDB(ref report.dgLampade, 0, ds, (byte)frmSolution.TIPOTEST);
                                    else report.RiempiGridfromDB(ref report.dgPoint, 0, ds, (byte)frmSolution.TIPOTEST);
                                }
                            }
                            myAcccessConn.Close();
                            pbbReW.Visible = false;
                            pbbReW.Refresh();
                            lblReW.Visible = false;
                        }
                    }
                }
                else {
                    MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 175, true));
                }
            } else {
                // Outside the report view, the dialog's ID_SOLUZIONE, ImportFile and DaCloud
                // decide which of the three branches below runs. Any other result does nothing
                // except set the icon.
                FormSolution frmSolution = new FormSolution(ref formMain, ref _Ram_Globale, A, _DatiGlobali, "_load");
                frmSolution.ShowDialog();
                // Any ID of 0 or more with no import file is a regular open, and that includes
                // int.MaxValue. So the import branch below is reached only when ImportFile is not
                // empty.
                if (frmSolution.ID_SOLUZIONE >= 0 && frmSolution.ImportFile == "") //apertura regolare da db
                {
                    pbbReW.Visible = true;
                    pbbReW.Value = 0;
                    pbbReW.Refresh();
                    string cmdString = "";
                    // The docked view is refreshed through AggiornaContenuto before loading, and
                    // only when a control with the Tag's name is really present.
                    if (panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true).Length > 0) {
                        cmdString = panelMainDock.Tag.ToString();
                        AggiornaContenuto(cmdString);
                    }
                   
                    // A non-empty NOME_FILE makes the programming come from Data\<NOME_FILE>.mdb
                    // under the startup folder, followed by a reload of report data from the main
                    // database. Otherwise the solution is loaded by ID.
                    if (frmSolution.NOME_FILE != "") {//import da backup del db
                        Database.ImportProgrammazione(ref _Ram_Globale, frmSolution.ID_SOLUZIONE, ref pbbReW, ref lblReW, _DatiGlobali, Application.StartupPath + "\\Data\\" + frmSolution.NOME_FILE + ".mdb");

                        _Ram_Globale.Soluzione.NOME_FILE = frmSolution.NOME_FILE;
                        OleDbConnection myAcccessConn = new OleDbConnection();
                        if (Database.ApriChiudiConnessione(ref myAcccessConn, "", "", AnchiseGeneral.PathDataDB(), true)) {
                            Database.LoadReportInt(ref _Ram_Globale, 1, myAcccessConn);
                            myAcccessConn.Close();
                        }
                    }
                    else Database.LoadProgrammazione(ref _Ram_Globale, frmSolution.ID_SOLUZIONE, ref pbbReW, ref lblReW, _DatiGlobali);
                    
                    // Walks every cluster (0 to 19) and node (0 to 48). The logged-in user's panel
                    // PIN is written into each present node, over whatever the load put there.
                    for (int i = 0; i < 20; i++) {
                        if (_Ram_Globale.LanCluster[i].IsPresente) {
                            for (int j = 0; j < 49; j++) {
                                if (_Ram_Globale.LanCluster[i].Nodo[j].IsPresente) {
                                    _Ram_Globale.LanCluster[i].Nodo[j].Pin_Panel = _Ram_Globale.CurrentUser.Pin_Panel;
                                }
                            }
                        }
                    }
                    // The mode is only switched on. An IAS value other than 1 leaves ModalitaIAS
                    // as it was.
                    if (_Ram_Globale.Soluzione.IAS == 1) {
                        ModalitaIAS = true;
                    }
                    pbbReW.Visible = false;
                    pbbReW.Refresh();
                    lblReW.Visible = false;
                    ClearPercorso();
                    // After ClearPercorso has reset A and percorso, the plant view is docked as
                    // the new root.
                    AggiungiControl("ucImpianto", "", A, true);
                    lblLocation.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 183, true);
                    // The location label is string 183 followed by the solution name.
                    lblLocation.Text += frmSolution.NOME_SOLUZIONE;
                } else if (frmSolution.ID_SOLUZIONE == int.MaxValue) //apertura import
                  {
                    // An imported file is loaded with the int.MaxValue marker ID. The ID is then
                    // set to -1, the same value NewSolutions uses for save-as-new, so the result
                    // is not tied to a stored solution.
                    pbbReW.Visible = true;
                    pbbReW.Value = 0;
                    pbbReW.Refresh();
                    string cmdString = "";
                    if (panelMainDock.Controls.Find(panelMainDock.Tag.ToString(), true).Length > 0) {
                        cmdString = panelMainDock.Tag.ToString();
                        AggiornaContenuto(cmdString);
                    }
                    Database.ImportProgrammazione(ref _Ram_Globale, frmSolution.ID_SOLUZIONE, ref pbbReW, ref lblReW, _DatiGlobali, frmSolution.ImportFile);
                    _Ram_Globale.Soluzione.ID_SOLUZIONE = -1;
                    if (_Ram_Globale.Soluzione.IAS == 1) {
                        ModalitaIAS = true;
                    }
                    pbbReW.Visible = false;
                    pbbReW.Refresh();
                    lblReW.Visible = false;
                    ClearPercorso();
                    AggiungiControl("ucImpianto", "", A, true);
                    // Unlike a regular open, the label shows string 182 with no solution name.
                    lblLocation.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 182, true);
                } else if (frmSolution.ID_SOLUZIONE == -1 && frmSolution.DaCloud == 0) //nuova soluzione
                  {
                    // The starting value is always overwritten. FormDialogSolution gets
                    // "_IASsystem" only in IAS mode, and an empty string otherwise.
                    string cmdString = "_IASsystem";
                    if (ModalitaIAS) {
                        cmdString = "_IASsystem";
                    } else {
                        cmdString = "";
                    }

                    FormDialogSolution newForm = new FormDialogSolution(ref _Ram_Globale, _DatiGlobali, cmdString);
                    newForm.ShowDialog();
                    // "_IAS" turns IAS mode on and docks the ultra micro new-panel view.
                    // "_MAX_CMT" turns it off and docks the micro one. Any other action text is
                    // passed to switchComandMenu as a menu command.
                    if (newForm.action == "_IAS") {
                        ModalitaIAS = true; //Attivo le caratteristiche IAS
                        AggiungiControl("ucNewPanelUltraMicro", "", A, false);
                    } else if (newForm.action == "_MAX_CMT") {
                        ModalitaIAS = false; //Disattivo le caratteristiche IAS
                        AggiungiControl("ucNewPanelMicro", "", A, false);
                    } else {
                        switchComandMenu(newForm.action, null, null);
                    }
                }

                // Runs after every dialog outcome in this mode, including a cancel.
                _Ram_Globale.Icona = this.Icon;
            }
        }

        /// <summary>
        /// The current view name is pushed onto percorso, unless it is empty, so ucUsers gets the
        /// last entry as its return target. If percorso is still empty, nothing is docked.
        /// </summary>
        public void User() {
            if (panelMainDock.Tag.ToString() != "") percorso.Add(panelMainDock.Tag.ToString());
            if (percorso.Count > 0) AggiungiControl("ucUsers", percorso[percorso.Count - 1], A, false);
        }

        /// <summary>
        /// After a successful login, UpdateLSTL is called with the new user's ID, the name label is
        /// updated, and ucUsers is refreshed when percorso has entries. Any exception is caught and
        /// discarded, so the steps that already ran stay applied.
        /// </summary>
        public void ChangeUser() {
            try {
                FormLogin frmLogin = new FormLogin(ref _Ram_Globale, _DatiGlobali);
                frmLogin.ShowDialog();
                if (frmLogin.log) {
                    LoginOk = true;
                    DataSet ds = new DataSet();
                    OleDbConnection myAcccessConn = new OleDbConnection();
                    if (Database.ApriChiudiConnessione(ref myAcccessConn, "", "", AnchiseGeneral.PathDataDB(), true)) {
                        Database.UpdateLSTL(_Ram_Globale.CurrentUser.IDUser, myAcccessConn);
                    }
                    // Close runs even when the open failed, the same pattern as the other loads.
                    myAcccessConn.Close();
                    lblUserName.Text = _Ram_Globale.CurrentUser.Username;
                    if (percorso.Count > 0)
                        AggiungiControl("ucUsers", percorso[percorso.Count - 1], A, false);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Toggles MultiProgram between 0 and 1. In the loop, zone and groups views it also reloads
        /// the view. When the flag is turned on, the loop view gets ucModuleLoop as its second
        /// argument and the others get ucCpu. When it is turned off, all three get ucCpu. In other
        /// views only the flag flips.
        /// </summary>
        public void MultiProgramma(ref Button btn) {
            if (MultiProgram == 0) {
                MultiProgram = 1;
                if (panelMainDock.Tag.ToString() == "ucLoop") {
                    // The button is highlighted only when the flag is turned on. Turning it off
                    // does not change its color.
                    btn.BackColor = Color.DodgerBlue;
                    AggiungiControl("ucLoop", "ucModuleLoop", A, false);
                } else if (panelMainDock.Tag.ToString() == "ucZone") {
                    btn.BackColor = Color.DodgerBlue;
                    AggiungiControl("ucZone", "ucCpu", A, false);
                } else if (panelMainDock.Tag.ToString() == "ucGruppi") {
                    btn.BackColor = Color.DodgerBlue;
                    AggiungiControl("ucGruppi", "ucCpu", A, false);
                }
            } else {
                MultiProgram = 0;
                if (panelMainDock.Tag.ToString() == "ucLoop") {
                    AggiungiControl("ucLoop", "ucCpu", A, false);
                } else if (panelMainDock.Tag.ToString() == "ucZone") {
                    AggiungiControl("ucZone", "ucCpu", A, false);
                } else if (panelMainDock.Tag.ToString() == "ucGruppi") {
                    AggiungiControl("ucGruppi", "ucCpu", A, false);
                }
            }
        }

        /// <summary>
        /// Downloads URL+file to targetFolder+file, which is a plain string join, so both prefixes
        /// must already end with their separators. A first request asks for the size, and a second
        /// one fetches the data. Returns true when the copy finishes, or shows the error and
        /// returns false.
        /// </summary>
        public static bool downloadFromWebFtp(string URL, string file, string targetFolder) {
            try {
                string ftpFtil = URL + file;
                string ftpTarget = targetFolder + file;

                string auto = "anonymous";
                string pw = "anonymous@mail.example";
                bool isAnonymous = true;

                // Get the object used to communicate with the server.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(ftpFtil));
                // creazione richiesta e impostazioni di proxy, utenza e ssl
                request.Method = "SIZE";
                request.Proxy = null;
                // With UsePassive false, FtpWebRequest uses active mode, so the server opens the
                // data connection back to this machine.
                request.UsePassive = false;
                request.UseBinary = true;
                request.KeepAlive = true;

                request.Credentials = new NetworkCredential(auto, pw);
                long fileSize = 0;

                // richiesyta dimensions 
                try {
                    // ContentLength of the SIZE reply holds the file length. If the server rejects
                    // SIZE, the error is ignored and fileSize stays 0, but the download still goes
                    // ahead.
                    FtpWebResponse response1 = (FtpWebResponse)request.GetResponse();
                    fileSize = response1.ContentLength;
                }
                catch (Exception) {
                }

                //nuova creazione richiesta e trasmissione
                request = (FtpWebRequest)WebRequest.Create(ftpFtil);
                // A new request is built because an FtpWebRequest cannot be sent again after
                // GetResponse.
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Proxy = null;
                request.UsePassive = false;
                request.UseBinary = true;
                request.KeepAlive = true;

                request.Credentials = new NetworkCredential(auto, pw);
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);
                // download 
                using (FileStream stream = new FileStream(ftpTarget, FileMode.Create)) {
                    int bufferSize = 2048;
                    int readCount;
                    byte[] buffer = new byte[2048];

                    // The first read happens before the loop. Each pass writes the chunk it
                    // already holds and then reads the next one, ending when Read returns 0 at end
                    // of stream.
                    readCount = responseStream.Read(buffer, 0, bufferSize);
                    ByteArgs args = new ByteArgs();
                    args.downloaded = 0;
                    args.total = (int)fileSize;
                    int ordine = readCount;
                    while (readCount > 0) {
                        stream.Write(buffer, 0, readCount);
                        readCount = responseStream.Read(buffer, 0, bufferSize);
                        if (ordine == 0) {
                            args.downloaded = bufferSize;

                            
                        } else {
                            args.downloaded = bufferSize;
                            
                        }
                    }

                    // fine ciclo
                }

                // fermo reader stream
                reader.Close();

                // resettaggio response
                response.Close();
                return true;
            }
            catch (Exception ex) {
                // The message carries the exception text plus the method name, and the caller only
                // gets false.
                MessageBox.Show(ex.Message + " downloadFromWeb");
                return false;
            }
        }
        /// <summary>
        /// Builds a request to the given URI with no proxy, active mode, binary transfer, the given
        /// keep-alive setting and credentials. The caller must set Method before calling
        /// GetResponse.
        /// </summary>
        private static FtpWebRequest CreateFtpWebRequest(string ftpDirectoryPath, string userName, string password, bool keepAlive = false) {
            //Create Request to FTP Server
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(ftpDirectoryPath));

            //Proxy are set to null.
            request.Proxy = null;

            //Ftp Request are by default passive. 
            request.UsePassive = false;

            //Set binary to avoid if exe or zip files corrupt issue.
            request.UseBinary = true;

            //Keep the connection alive if required
            request.KeepAlive = keepAlive;

            //Enter FTP Server credentials.
            request.Credentials = new NetworkCredential(userName, password);

            return request;
        }

        /// <summary>
        /// Copies the remote file into the local path in 2048-byte chunks. It returns true only
        /// after the loop ends and the file is closed. Any exception, such as a bad URI or a
        /// refused login, gives false with no message.
        /// </summary>
        private static bool DownloadFile(string userName, string password, string ftpSourceFilePath, string localDestinationFilePath) {
            bool isSuccess = false;
            try {
                int bytesRead = 0;
                byte[] buffer = new byte[2048];

                FtpWebRequest request = CreateFtpWebRequest(ftpSourceFilePath, userName, password, true);

                request.Method = WebRequestMethods.Ftp.DownloadFile;

                Stream reader = request.GetResponse().GetResponseStream();
                FileStream fileStream = new FileStream(localDestinationFilePath, FileMode.Create);

                while (true) {
                    bytesRead = reader.Read(buffer, 0, buffer.Length);

                    // Read returning 0 marks the end of the response stream. Shorter reads are
                    // still written with their real length.
                    if (bytesRead == 0)
                        break;

                    fileStream.Write(buffer, 0, bytesRead);
                }

                fileStream.Close();
                isSuccess = true;
            }
            catch (Exception) {
            }

            return isSuccess;
        }

        public void NewSolutions() {
            // Nothing changes unless the user answers Yes to confirmation string 167.
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 167, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                int blocchi = 0;
                AnchiseGeneral.T_User User = new AnchiseGeneral.T_User();
                User = _Ram_Globale.CurrentUser;
                string RequestSaveDB = _Ram_Globale.RequestSaveDB;
                string AutoUpdate = _Ram_Globale.AutoUpdate;
                string Token = _Ram_Globale.Token;
                // User, session and cloud fields are copied into locals before the next line
                // replaces _Ram_Globale, and are written back into the new instance after it.
                MyCloud.CentraliAssociateCloud[] CentraliAssociateCloud = _Ram_Globale.CentraliAssociateCloud;
                string UserCloud = _Ram_Globale.UserCloud;
                string PassCloud = _Ram_Globale.PassCloud;
                string ClientID = _Ram_Globale.ClientID;
                string ID_Panel = _Ram_Globale.ID_Panel;
                _Ram_Globale = new AnchiseGeneral.Tag_RAM_Globale(_DatiGlobali);

                OleDbConnection myAcccessConn = new OleDbConnection();

                if (Database.ApriChiudiConnessione(ref myAcccessConn, "", "", AnchiseGeneral.PathDataDB(), true)) {
                    // Report data is reloaded into the new instance before the kept fields are
                    // restored.
                    Database.LoadReportInt(ref _Ram_Globale, 1, myAcccessConn);
                }
                myAcccessConn.Close();
                GC.Collect();
                _Ram_Globale.RequestSaveDB = RequestSaveDB;
                _Ram_Globale.AutoUpdate = AutoUpdate;
                _Ram_Globale.CurrentUser = User;
                _Ram_Globale.Token = Token;
                _Ram_Globale.CentraliAssociateCloud = CentraliAssociateCloud;
                _Ram_Globale.UserCloud = UserCloud;
                _Ram_Globale.PassCloud = PassCloud;
                _Ram_Globale.ClientID = ClientID;
                _Ram_Globale.ID_Panel = ID_Panel;
                _Ram_Globale.Soluzione.ID_SOLUZIONE = -1; //salvataggio come nuova soluzione
                // Seeds the minimum layout: cluster 0 with node 1 present, its slot, cabinet and
                // first LED module fields set to 0xFF, and the current user's panel PIN.
                _Ram_Globale.LanCluster[0].IsPresente = true;
                _Ram_Globale.LanCluster[0].Nodo[1].IsPresente = true;
                _Ram_Globale.LanCluster[0].Nodo[1].Panel.Info.Slot = 0xFF;
                _Ram_Globale.LanCluster[0].Nodo[1].Panel.Info.Cabinet = 0xFF;
                _Ram_Globale.LanCluster[0].Nodo[1].Pin_Panel = User.Pin_Panel;
                _Ram_Globale.LanCluster[0].Nodo[1].LedModule[0].BoardCfg.SLot = 0xFF;
                _Ram_Globale.LanCluster[0].Nodo[1].LedModule[0].BoardCfg.Position = 0xFF;
                _Ram_Globale.LanCluster[0].Nodo[1].LedModule[0].HasPrinter = 0xFF;

                lblLocation.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 182, true);

                // Node 1 was just marked present, so blocchi is 1 here and the branch below always
                // runs.
                if (_Ram_Globale.LanCluster[0].Nodo[1].IsPresente) {
                    blocchi++;

                }

                if (blocchi <= 1) {
                    FormMain TheMDI = this;
                    ClearPercorso();
                    GC.Collect();
                    // The new-panel view depends on two flags. Without IAS it is the micro view
                    // under DemoPrevidiaMini, else the standard one. With IAS it is the ultra
                    // micro view under DemoPrevidiaMini, else the ultra one.
                    if (!ModalitaIAS) {
                        if (DemoPrevidiaMini) AggiungiControl("ucNewPanelMicro", "", A, false);
                        else AggiungiControl("ucNewPanel", "", A, false);
                    } else {
                        if (DemoPrevidiaMini) AggiungiControl("ucNewPanelUltraMicro", "", A, false);
                        else AggiungiControl("ucNewPanelUltra", "", A, false);
                    }
                }
            }
        }

        //Comuni funzioni
        public void CreateNewSolution(string type = "_MAX") {
            //Indirizzamento a cascata
            A[0] = 0;
            // Together with A[0] above, this addresses cluster 0, node 1, the node NewSolutions
            // seeds. The array is changed in place, while ClearPercorso allocates a new one.
            A[1] = 1;
            A[2] = 0;
            A[3] = 0;
            A[4] = 0;
            A[5] = 0;
            A[6] = 0;
            A[7] = 0;
            A[8] = 0;
            A[9] = 0;
            lblLocation.Visible = true;
            _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Panel.Flag.IsPanel = 1;   // the new solution's node is its panel, as the plant view flags an added one
            // "_COMPACT" sets model 3 and enrolls the first loop, NAC and relay boards. "_MICRO"
            // sets model 3 with those three unenrolled. Any other type, including the default
            // "_MAX", sets model 0xFF and leaves the board flags untouched. Each case then docks
            // its own panel view.
            switch (type) {
                case "_COMPACT":
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA-C200xZE";
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Panel.Model = 3;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    AggiungiControl("ucPanelCompact", "", A, true);
                    break;
                case "_MICRO":
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA-MICRO";
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Panel.Model = 3;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    AggiungiControl("ucPanelMicro", "", A, true);
                    break;
                default:
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO = "PRAESIDIA";
                    _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Panel.Model = 0xFF;
                    AggiungiControl("ucPanel", "", A, true);
                    break;
            }
        }

        /// <summary>
        /// Resets navigation to the root. A becomes a new 10-entry array addressing cluster 0, node
        /// 1, percorso is emptied, and every LinkLabel in the title panel except lblLocation is
        /// removed.
        /// </summary>
        public void ClearPercorso() {
            //Indirizzamento a cascata
            A = new int[10];
            A[0] = 0;
            A[1] = 1;
            A[2] = 0;
            A[3] = 0;
            A[4] = 0;
            A[5] = 0;
            A[6] = 0;
            A[7] = 0;
            A[8] = 0;
            A[9] = 0;

            percorso.Clear();
            // Labels are collected first and removed in a second pass, so the Controls collection
            // is not changed while it is being enumerated.
            List<LinkLabel> lst = new List<LinkLabel>();
            foreach (Control ctr in panelMainTitle.Controls) {
                if (ctr is LinkLabel) {
                    if (ctr.Name != "lblLocation") lst.Add((LinkLabel)ctr);
                }
            }

            foreach (Control ctr in lst) {
                panelMainTitle.Controls.Remove(ctr);

            }
            panelMainTitle.Refresh();
        }

        /// <summary>
        /// Clears the selection state, then deletes the item selected in the docked view. The
        /// presence of ucPanel anywhere in the dock is checked before any Tag match.
        /// </summary>
        public void Delete() {
            _select = 0;
            if (panelMainDock.Controls.Find("ucPanel", true).Length > 0) {
                ucPanel uc = (ucPanel)panelMainDock.Controls.Find("ucPanel", true)[0];
                if (this.Controls.Find("_Select", true).Length > 0) {
                    Button obj = (Button)this.Controls.Find("_Select", true)[0];
                }
            }
            else if (panelMainDock.Tag.ToString() == "ucAssegnaUscite") {
                ucAssegnaUscite uc = (ucAssegnaUscite)panelMainDock.Controls.Find("ucAssegnaUscite", true)[0];
                uc.EliminaIngressoUscita();
            } else if (panelMainDock.Tag.ToString() == "ucWizardGruppi") {
                ucWizardGruppi uc = (ucWizardGruppi)panelMainDock.Controls.Find("ucWizardGruppi", true)[0];
                uc.EliminaIngressoUscita();
            } else if (panelMainDock.Tag.ToString() == "ucAssegnaZone") {
                ucAssegnaZone uc = (ucAssegnaZone)panelMainDock.Controls.Find("ucAssegnaZone", true)[0];
                uc.EliminaZona();
            } else if (panelMainDock.Tag.ToString() == "ucLoop") {
                ucLoop uc = (ucLoop)panelMainDock.Controls.Find("ucLoop", true)[0];
                // oldRow is the selected device row. A negative value means no selection, so
                // nothing is deleted.
                if (uc.oldRow >= 0) uc.EliminaDevice(uc.oldRow);
            } else if (panelMainDock.Tag.ToString() == "ucAction") {
                ucAction uc = (ucAction)panelMainDock.Controls.Find("ucAction", true)[0];
                if (uc.oldRow != -1) {
                    bool Elimina = false;
                    // The selected action is cleared only when the element at oldRow+1 of the
                    // current repeater has What equal to 0xFF; for example, oldRow 2 checks
                    // Action[3]. Any other value keeps the action.
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].ActionList.ActionOfAction[IndexRepeater].Action[uc.oldRow + 1].ActionElement.What != 0xFF) Elimina = false;
                    else Elimina = true;
                    if (Elimina) {
                        uc.ClearAction(uc.oldRow);
                        uc.RiempiListAction(ref uc.listAction, 0, 0);

                        // The selection then moves up one row, or stays at 0. For example, oldRow
                        // 3 becomes 2 and oldRow 0 stays 0, and StructToForm shows that row.
                        if (uc.oldRow >= 1) {
                            uc.oldRow--;
                            uc.StructToForm(uc.oldRow);
                        } else {
                            uc.oldRow = 0;
                            uc.StructToForm(uc.oldRow);
                        }
                    }
                }
            }
            else if (panelMainDock.Tag.ToString() == "ucUsers") {
                // Only users with level "AM" or "AD" can delete users. For anyone else the command
                // has no effect.
                if (_Ram_Globale.CurrentUser.LVLUSER == "AM" || _Ram_Globale.CurrentUser.LVLUSER == "AD") {
                    ucUsers uc = (ucUsers)panelMainDock.Controls.Find("ucUsers", true)[0];
                    uc.EliminaUser();
                }

            }
        }

        /// <summary>
        /// Steps the zoom 0.25 to 0.5 to 0.75 to 1. At 1, or at any other value, it stays
        /// unchanged. Exact equality works because these four values are exact in binary floating
        /// point.
        /// </summary>
        public void ZoomIn() {
            if (_zoom == 0.25) {
                _zoom = 0.5;
            } else if (_zoom == 0.5) {
                _zoom = 0.75;
            } else if (_zoom == 0.75) {
                _zoom = 1;
            }
            // The plant view is redrawn only when it is docked, using the IAS or the standard
            // layout routine to match the current mode.
            if (panelMainDock.Controls.Find("ucImpianto", true).Length > 0) {
                ucImpianto uc = (ucImpianto)panelMainDock.Controls.Find("ucImpianto", true)[0];
                if (!ModalitaIAS) uc.structToForm();
                else uc.structToFormIAS();
            }
        }

        /// <summary>
        /// Mirror of ZoomIn: 1 to 0.75 to 0.5 to 0.25, and 0.25 or any other value stays.
        /// </summary>
        public void ZoomOut() {
            if (_zoom == 1.0) {
                _zoom = 0.75;
            } else if (_zoom == 0.5) {
                _zoom = 0.25;
            } else if (_zoom == 0.75) {
                _zoom = 0.5;
            }
            if (panelMainDock.Controls.Find("ucImpianto", true).Length > 0) {
                ucImpianto uc = (ucImpianto)panelMainDock.Controls.Find("ucImpianto", true)[0];
                if (!ModalitaIAS) uc.structToForm();
                else uc.structToFormIAS();
            }
        }

        /// <summary>
        /// Enters select mode. _select becomes 1, the button is highlighted and the cursor becomes
        /// a hand. ClearSelect sets _select and the cursor back.
        /// </summary>
        public void Select(Button btn) {
            _select = 1;
            btn.BackColor = Color.DodgerBlue;
            this.Cursor = Cursors.Hand;
        }

        public void ClearSelect(Button btn) {
            _select = 0;
            if (this.Controls.Find("_Select", true).Length > 0) {
                Button obj = (Button)this.Controls.Find("_Select", true)[0];
            }

            // With ucPanel docked, ClearSelection is called for indices 0 to 3.
            if (panelMainDock.Controls.Find("ucPanel", true).Length > 0) {
                for (byte i = 0; i < 4; i++)
                    ClearSelection(i);
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Form.Close raises the form's closing events, which can still cancel the close.
        /// </summary>
        public void CloseMain() {
            this.Close();
        }

    }//FormMain Class -- End --

}//Fine namespace
