/*
 * Lets the operator readdress a loop from an app configuration. It takes a class JSON either from
 * the cloud (logging in first if there are no credentials) or from a local file, deserializes it
 * into a Root, and lets the operator pick a system and loop. It then backs up the loop and runs
 * the readdress dialog. If that dialog succeeds, it opens a fresh channel to read the loop's
 * address, reads the loop, stamps a deploy time on devices whose serial changed, and writes the
 * loop back. RestoreLoop is called when the readdress dialog fails, when commandInOutPrg(1)
 * returns 254, or when an exception occurs. ListModification compares the live loop against
 * _appoggioLoop, and trovaFigli collects the children of a parent device into the shared Figli
 * list.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Ionic.Zip;
using System.Management;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Numerics;
using static PanelAnchise.AnchiseFunction;
using System.Drawing.Drawing2D;
using MetroFramework;
using MetroFramework.Controls;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Json;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using static PanelAnchise.AnchiseFunction;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Printing;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.CompilerServices;
using System.Web;
using System.Reflection;
using NAudio.CoreAudioApi;

using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using System.Speech.Synthesis;
using System.Media;
using NAudio.Wave;
using NLog;


namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {
        private void btnReaddressApp_Click(object sender, EventArgs e)
        {
            String f_da_leggere = "";
            FormDialogOptions opz;

            // Allocates TempLoop[0].Tpoint with 241 entries, each with its own 4-byte Address.
            // This matches the 241 device slots scanned further down.
            _Ram_Globale.TempLoop[0].Tpoint = new AnchiseGeneral.T_tppoint[241];
            for (Int32 c = 0; c < 241; c++)
            {
                _Ram_Globale.TempLoop[0].Tpoint[c] = new AnchiseGeneral.T_tppoint();
                _Ram_Globale.TempLoop[0].Tpoint[c].Address = new byte[4];
            }
            // Builds a three-option dialog from strings 110, 139 and 140 of table 524. Yes takes
            // the cloud path and No takes the local file path. Any other result leaves
            // f_da_leggere empty, so nothing further happens.
            opz = new FormDialogOptions(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 110, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 139, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 140, true), null);
            opz.ShowDialog();
            if (opz.DialogResult == DialogResult.Yes)
            {
                bool login = false;
                // The login form appears only when ClientID or Token is empty. If the login's log
                // flag stays false, the cloud branch is skipped and no file is read.
                if (_Ram_Globale.ClientID == "" || _Ram_Globale.Token == "")
                {
                    FormLoginCloud frmMicroCloudLogin = new FormLoginCloud(ref _Ram_Globale, _DatiGlobali);
                    frmMicroCloudLogin.ShowDialog();
                    if(frmMicroCloudLogin.log)
                        login = true;                    
                }
                else
                    login = true;
                if (login)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The Data table, with ID and FILE columns, is filled from the cloud listing
                    // and handed to FormQuickLink to populate its grid.
                    DataSet ds = new DataSet();
                    ds.Tables.Add("Data");
                    ds.Tables[0].Columns.Add("ID", System.Type.GetType("System.Int32"));
                    ds.Tables[0].Columns.Add("FILE", System.Type.GetType("System.String"));
                    MyCloud_CFG.Lista_Soluzioni_PATH[] Listasoluzioni = null;
                    byte request_done = 0;
                    MyCloud_CFG mycloud_cfg = new MyCloud_CFG();
                    // Lists configurations under "/class/". Only a return value of 0 fills the
                    // DataSet; on any other value FormQuickLink is still built, but from an empty
                    // table.
                    request_done = mycloud_cfg.ListConfigurations(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, "", ref Listasoluzioni, "/class/");
                    if (request_done == 0)
                    {
                        ScriviFileClass_Cloud(Listasoluzioni, ref ds);
                    }
                    FormQuickLink Genera = new FormQuickLink(ref _Main, ref _Ram_Globale, ref _A, "Class", ds);
                    // Only the first grid row is used. Its first two cells go to
                    // ImportaFileDaCloud, whose return value becomes the path read below.
                    if (Genera.dgParam.Rows.Count > 0)
                        f_da_leggere = ImportaFileDaCloud(Genera.dgParam.Rows[0].Cells[0].Value.ToString(), Genera.dgParam.Rows[0].Cells[1].Value.ToString());
                    this.Cursor = Cursors.Default;

                }
            }
            else if (opz.DialogResult == DialogResult.No)
            {
                // If the dialog is cancelled, FileName stays "" and the read below is skipped.
                OpenFileDialog frm = new OpenFileDialog();
                frm.Filter = "Json Files (*.json)|*.json";
                frm.ShowDialog();
                if (frm.FileName != "")
                    f_da_leggere = frm.FileName;
            }
            // Both the cloud and local paths end here, and an empty path means nothing was chosen.
            if (f_da_leggere != "")
            {
                using (StreamReader sr = new StreamReader(f_da_leggere))
                {
                    String result = sr.ReadToEnd();
                    AnchiseFunction.Root root = new AnchiseFunction.Root();
                    MemoryStream stream1 = new MemoryStream(UTF8Encoding.UTF8.GetBytes(result));
                    var ser = new DataContractJsonSerializer(root.GetType());
                    // The "as" cast yields null rather than throwing if the deserialized object is
                    // not a Root.
                    root = ser.ReadObject(stream1) as AnchiseFunction.Root;

                    FormListaAppCentrali scelta = new FormListaAppCentrali(root, _DatiGlobali);
                    // The try covers both dialogs and the whole write sequence, so any exception
                    // falls through to RestoreLoop.
                    try
                    {
                        scelta.ShowDialog();
                        // Abort from the selection form means the operator cancelled. Any other
                        // result continues with the chosen system and loop.
                        if (scelta.DialogResult != DialogResult.Abort)
                        {
                            // The backup is taken before the readdress dialog so that a failed
                            // dialog or a later exception can call RestoreLoop. Judging by the
                            // indexing used throughout, _A[0] is the cluster, _A[1] the node,
                            // _A[3] the loop module and _A[4] the loop.
                            this.BckLoop();
                            // The readdress form receives the selections from FormListaAppCentrali
                            // and the shared comm objects. Its ok flag decides between restoring
                            // the loop and writing it.
                            FormReaddressFromApp r = new FormReaddressFromApp(ref _Ram_Globale, _DatiGlobali, _A, Convert.ToByte(_A[1]), Convert.ToByte(_A[4]), this);
                            r._root = scelta._root;
                            r._currentSys = scelta._currentSys;
                            r._currentLoop = scelta._currentLoop;
                            r._Comm = _Comm;
                            r._Canale = _Canale;
                            r._Main = _Main;
                            r.ShowDialog();
                            if (!r.ok)
                            {
                                this.RestoreLoop();
                            }
                            else
                            {
                                byte myModulo = Convert.ToByte(_A[3]);
                                byte myLoop = Convert.ToByte(_A[4]);

                                // A fresh AnchiseComm is built for the write phase so the channel
                                // settings below reflect the selected node, not whatever _Comm
                                // held from earlier.
                                _Comm = new AnchiseComm(_Canale);
                                // When the node's channel has hornetGateway set, the IP, port,
                                // comm type, serial settings and firmware are taken from the
                                // cluster's indexCanaleNodo channel. The hornetGateway flag itself
                                // is still copied from the node's own channel.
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
                                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                                _Comm.channel.Token = _Ram_Globale.Token;
                                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;
                                
                                _Comm._DatiGlobali = _DatiGlobali;
                                if (_Comm.open() >= 0)
                                {
                                    // Combines the four PassingCmd address bytes with Address[3]
                                    // as the high byte. For example, bytes {4,3,2,1} give
                                    // ((1*256+2)*256+3)*256+4 = 16909060 (0x01020304), and all
                                    // bytes at 255 give exactly UInt32.MaxValue. If open() returns
                                    // a negative value, AddresVarius keeps its previous value.
                                    AddresVarius = ((Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[myModulo].PassingCmd[myLoop].Address[3]) * 256 + (Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[myModulo].PassingCmd[myLoop].Address[2]))) * 256 + (Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[myModulo].PassingCmd[myLoop].Address[1]))) * 256 + (Convert.ToUInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[myModulo].PassingCmd[myLoop].Address[0]));
                                    _Comm.close();
                                }



                                // A return of 254 from commandInOutPrg(1) restores the backup and
                                // skips the read/write. Otherwise commandInOutPrg(0) is sent after
                                // the write.
                                if (!(commandInOutPrg(1) == 254))
                                {
                                    //Leggi il loop
                                    if (commandToLoopAggiorna(105, 0, false, false, false))
                                    {
                                        // On a successful loop read this shows message 104, clears
                                        // AggiornaStruttura and resets oldRow to -1. The comm_line
                                        // editor is notified and disposed only when
                                        // pnlLoopSettings holds exactly one control.
                                        FormDialogMessage appoggio = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 104, true), 2);
                                        appoggio.ShowDialog();
                                        AggiornaStruttura = false;
                                        oldRow = -1;
                                        if (pnlLoopSettings.Controls.Count == 1)
                                        {
                                            comm_line.CommonLinePrgDestroyed();
                                            comm_line.Dispose();
                                        }
                                    }
                                    else
                                    {
                                        // A failed loop read shows message 143 but does not stop
                                        // the sequence. The Read/Write below still runs.
                                        FormDialogMessage appoggio = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 143, true), 0);
                                        appoggio.ShowDialog();
                                    }

                                    // gateway_prg stays 0 if no present node among the 49 scanned
                                    // has HornetGateway equal to 1.
                                    Byte gateway_prg = 0;
                                    //Cerco il primo modulo presente che ha Hornet gateway = 1
                                    for (int k = 0; k < 49; k++)
                                    {
                                        //Controllo se è presente altrimenti non entro e continuo
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[k].IsPresente)
                                        {
                                            if (_Ram_Globale.LanCluster[_A[0]].NetworkPrg[k].HornetGateway == 1)
                                            {
                                                gateway_prg = System.Convert.ToByte(k);
                                                break;
                                            }
                                        }
                                    }
                                    // The order matters here. Read 27 loads the loop,
                                    // ListModification then compares it with the snapshot and
                                    // stamps deploy times, and only after that does Write 29 send
                                    // the result. The progress bar and label are visible only
                                    // during these calls.
                                    _Main.pbbReW.Visible = true;
                                    _Main.lblReW.Visible = true;
                                    _Comm.Read(27, ref _Ram_Globale, ref _Main.pbbReW, myModulo, myLoop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), gateway_prg, ref _Main.lblReW);
                                    this.ListModification(myModulo, myLoop);
                                    _Comm.Write(29, ref _Ram_Globale, ref _Main.pbbReW, myModulo, myLoop, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), gateway_prg, ref _Main.lblReW);
                                    _Main.pbbReW.Visible = false;
                                    _Main.lblReW.Visible = false;

                                    commandInOutPrg(0);
                                    AggiornaStruttura = false;
                                    // Rebuilds the group list for the cluster and node, then
                                    // reloads the ucLoop view with the same _A so the new
                                    // addressing is displayed.
                                    AggiornaMyGruopList(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));

                                    _Main.AggiungiControl("ucLoop", _Main.panelMainDock.Tag.ToString(), _A, false);
                                }
                                else
                                    this.RestoreLoop();


                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // The exception is discarded. Its only effect is restoring the backed-up
                        // loop.
                        this.RestoreLoop();
                    }
                }
            }
        }
        /// <summary>
        /// For each of the 241 slots whose device is enrolled in the live loop, a serial number
        /// that differs from _appoggioLoop[c] sets Lamp[c].DeployDateTime to the current time.
        /// Unenrolled slots and slots with unchanged serials keep their stored timestamp. Devices
        /// are read using _A[3] and _A[4] but the timestamp is written under Module and loop, which
        /// are the same values when called from the readdress handler.
        /// </summary>
        public void ListModification(byte Module, byte loop)
        {
            for (int c = 0; c < 241; c++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[c].SerialNumber != _appoggioLoop[c].SerialNumber)
                    {                        
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[Module].DeviceInfoBackup[loop].Lamp[c].DeployDateTime = AnchiseFunction.DateTimeToSeconds(1, DateTime.Now);
                    }

                }
            }
        }
        /// <summary>
        /// Clears the shared Figli list, then adds the index of every enrolled device in the given
        /// Loop, under module _A[3], whose Father equals Padre. Indices come out in ascending
        /// order, and the list is empty if no device matches.
        /// </summary>
        public void trovaFigli(Int32 Padre, byte Loop)
        {
            Figli.Clear();
            for (int c = 0; c < 241; c++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father == Padre)
                    {
                        Figli.Add(c);
                    }
                }
            }
        }
    }
}
