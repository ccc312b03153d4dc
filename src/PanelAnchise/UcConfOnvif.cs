/*
 * Edits the ONVIF cameras stored for one node of the shared configuration, which is the array
 * TelecamereOnvif under LanCluster[_A[0]].Nodo[_A[1]]. The user works through a list of camera
 * tiles and a detail panel. StructToForm rebuilds the tiles from the array, StructToFormCamera
 * fills the panel for one index and FormToStructCamera writes the panel back, while iPredSel
 * remembers which index the panel holds so that a selection change saves the old camera before
 * loading the new one. Buttons query the camera over SOAP: AggiornaIndirizziServizi finds the
 * device, media and PTZ addresses and caches them in three fields that later calls reuse. Adding
 * or deleting a camera rebuilds the array and renumbers the action references in LanActionPrg, and
 * AnchiseComm sends or reads the whole set.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using onvif.services;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucConfOnvif : UserControl
    {
        /// <summary>
        /// Shared logger; every handler logs only the exception message and carries on instead of
        /// rethrowing.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Used as the MaxDepth reader quota in both InizializzaBindHTTP and InizializzaBindHTTPS.
        /// </summary>
        public const int MAX_NUM_PROFILI = 64;
        /// <summary>
        /// Number of cameras whose pre value is above zero. StructToForm recounts it from scratch,
        /// and the selection handler recounts it after saving the previous camera, so it matches
        /// the array only as of the last save.
        /// </summary>
        public int contPreTrigger = 0;

        /// <summary>
        /// Configuration that every method reads and writes. The camera array inside it is replaced
        /// on add and delete, so it is always reached through LanCluster[_A[0]].Nodo[_A[1]] and
        /// never kept in a local copy.
        /// </summary>
        private Tag_RAM_Globale _RamGlobale;
        /// <summary>
        /// Holds StringheGlobali, the table from which every label and message text is fetched
        /// through StringheFunct.CercaStringa.
        /// </summary>
        private globaldatatype _DatiGlobali;
        /// <summary>
        /// _A[0] and _A[1] select the LanCluster and Nodo entries this control works on. Both are
        /// converted to byte when passed to AnchiseComm, so they must stay within 0 to 255.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Separates the token from the display text inside one profile entry of sProfiliLetti.
        /// </summary>
        public const string Separatore1 = "#@#@#@#";
        /// <summary>
        /// Ends each profile entry of sProfiliLetti; CaricaComboProfili splits on this one first
        /// and then on Separatore1.
        /// </summary>
        public const string Separatore2 = "##@@##@@@#@@##";

        /// <summary>
        /// When true, OnHandleDestroyed saves the panel into the array before the handle goes away.
        /// A caller that sets it to false drops any unsaved panel edits.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// The order matters: the controls must exist before ImpostaLingua and ImpostaGrafica touch
        /// them, and StructToForm needs both the configuration fields and the list view. A failure
        /// is only logged, which leaves a partly built control.
        /// </summary>
        public ucConfOnvif(ref Tag_RAM_Globale RamGlobale, globaldatatype DatiGlobali, int[] A)
        {
            try
            {
                _RamGlobale = RamGlobale;
                _DatiGlobali = DatiGlobali;
                _A = A;
                InitializeComponent();
                ImpostaLingua();
                ImpostaGrafica();
                StructToForm();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Index in the camera array of the camera the detail panel currently shows, or -1 when it
        /// shows none. Callers check it against the array length before saving, because a delete
        /// can shrink the array.
        /// </summary>
        private int iPredSel = -1;

        /// <summary>
        /// Rebuilds the tile list again on load, so that changes made to the array after
        /// construction appear.
        /// </summary>
        private void ucConfOnvif_Load(object sender, EventArgs e)
        {
            try
            {
                StructToForm();
            }
            catch(Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Every text comes from the string table by section and entry number. lblSelectOnvif and
        /// lblAddNew use the same entry.
        /// </summary>
        private void ImpostaLingua()
        {
            lblDescrizione.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 104, true);
            lblIndirizzoIP.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 105, true);
            lblPorta.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 107, true);
            lblUsername.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 108, true);
            lblPassword.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 109, true);
            lblProfilo.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 110, true);
            lblSnapshotURI.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 111, true);
            lblStreamURI.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 112, true);
            lblFreq.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 113, true);
            lblPre.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 114, true);
            lblPost.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 115, true);
            lblPreset.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 156, true);
            lblPreEvent.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 171, true);

            lblSelectOnvif.Text = StringheFunct.CercaStringa(318, _DatiGlobali.StringheGlobali, 101, true);
            lblAddNew.Text = StringheFunct.CercaStringa(318, _DatiGlobali.StringheGlobali, 101, true);

            chkSSL.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 106, true);
            chkPTZ.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 155, true);
            chkSecurity.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 167, true);
        }

        private void ImpostaGrafica()
        {
            //----------------------------------------------------------------
            // Impostiamo i colori del form in base alla tabella dei colori
            //----------------------------------------------------------------
            AnchiseGraphics.SetDefaultColor(this);

            //----------------------------------------------------------------
            // Impostiamo lo sfondo e lo stile dei pulsanti come da specifiche
            //----------------------------------------------------------------
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLeggiProfili);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddProfili);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLeggiPreset);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddPreset);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRefreshImmagine);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifDel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnLeggiUri);

            // Refresh repaints at once with the new colours, and Invalidate queues one more
            // repaint.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Returns "1" or "0" for PTZ support based only on whether the last capability query
        /// cached a PTZ address. It makes no call to the camera, so AggiornaIndirizziServizi must
        /// have succeeded first.
        /// </summary>
        private string VerificaPTZ()
        {
            string pazStato;
            try
            {
                if (ptz_service_url != "")
                    pazStato = "1";
                else
                    pazStato = "0";
            }
            catch(Exception ex)
            {
                logger.Warn(ex.Message);
                pazStato = "0";
            }
            return pazStato;
        }
        
        /// <summary>
        /// Asks the camera at the device_service path for its capabilities, caches the device,
        /// media and PTZ service addresses, and returns true only when the whole sequence
        /// completes. Every caller wraps it in a loop of at most five tries with a one-second pause
        /// after each, so an unreachable camera holds the UI thread for at least five seconds plus
        /// the call timeouts.
        /// </summary>
        private bool AggiornaIndirizziServizi(CustomBinding MyBind, string sISSSL, string IP, string sPort, string User, string Pass)
        {
            bool result = false;

            try
            {
                EndpointAddress MyEPA = null;

                // sISSSL is a "1" or "0" string, and any value other than "1" falls through to
                // plain http.
                if (sISSSL == "1")
                    MyEPA = new EndpointAddress("https://" + IP + ":" + sPort + "/onvif/device_service");
                else
                    MyEPA = new EndpointAddress("http://" + IP + ":" + sPort + "/onvif/device_service");

                onvif10_device.DeviceClient devClient = new onvif10_device.DeviceClient(MyBind, MyEPA);
                // The endpoint behaviour adds the user name, password and Opzioni to every request
                // this client sends.
                PasswordDigestBehavior MyEPB = new PasswordDigestBehavior(User, Pass, Opzioni);
                devClient.Endpoint.Behaviors.Add(MyEPB);

                // Installs the certificate callback before the first HTTPS call, keyed on the host
                // currently in txtIP.
                IgnoreBadCertificates();
                onvif10_device.GetCapabilitiesRequest _GetCapabilitiesRequest = new onvif10_device.GetCapabilitiesRequest();
                System.Threading.Thread.Sleep(200);
                // Throws on network, authentication or SOAP faults. The catch turns any of these
                // into false, so the caller tries again.
                onvif10_device.GetCapabilitiesResponse _GetCapabilitiesResponse = devClient.GetCapabilities(_GetCapabilitiesRequest);
                device_service_url = _GetCapabilitiesResponse.Capabilities.device.xAddr;
                // Media and PTZ capabilities may be missing from the reply. A missing one is
                // stored as an empty string, which VerificaPTZ and the snapshot code treat as not
                // available.
                if (_GetCapabilitiesResponse.Capabilities.media != null)
                    media_service_url = _GetCapabilitiesResponse.Capabilities.media.xAddr;
                else
                    media_service_url = "";
                if (_GetCapabilitiesResponse.Capabilities.ptz != null)
                    ptz_service_url = _GetCapabilitiesResponse.Capabilities.ptz.xAddr;
                else
                    ptz_service_url = "";

                // The camera may report addresses with another host or port. Each address keeps
                // its scheme and path but takes its host from txtIP and its port from nudPorta,
                // the same values every caller passes as IP and sPort. An empty address fails to
                // parse as a Uri and comes back empty.
                media_service_url = ModificaIndirizzoIP(media_service_url, txtIP.Text, nudPorta.Value.ToString());
                device_service_url = ModificaIndirizzoIP(device_service_url, txtIP.Text, nudPorta.Value.ToString());
                ptz_service_url = ModificaIndirizzoIP(ptz_service_url, txtIP.Text, nudPorta.Value.ToString());
                result = true;

            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Blanks every field of slot ID, including ListaPreset. A freq of 0 lies below nudFreq's
        /// minimum of 1, so StructToFormCamera would display it as 1. Errors such as an index past
        /// the end of the array are only logged.
        /// </summary>
        private void InizializzaStruttura(int ID)
        {
            try
            {
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].id = ID;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ip = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].descrizione = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].freq = 0;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].pre = 0;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].post = 0;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].porta = 0;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].username = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].password = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].snapshot_uri = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].stream_uri = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].isSSL = false;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ptz = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].profile_token = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].profile_name = "";
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ListaPreset = null;
            }
            catch(Exception ex)
            {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the selected tile's caption in step with typing, using the same format as
        /// StructToForm and FormToStructCamera: the description, a newline, then the IP, or the IP
        /// alone. Nothing changes when no tile or several tiles are selected.
        /// </summary>
        private void AggiornaDescrizioneTelecamera()
        {
            string sDescrizione = "";

            if (listOnvif.SelectedItems.Count == 1)
            {
                if (txtDescrizione.Text != "")
                    sDescrizione = txtDescrizione.Text + Environment.NewLine + txtIP.Text;
                else
                    sDescrizione = txtIP.Text;
                listOnvif.SelectedItems[0].Text = sDescrizione;
            }
        }

        /// <summary>
        /// Rewrites every action in LanActionPrg that points at camera IDCameraPrima. An
        /// IDCameraDopo of -1 sets the camera and both presets to 0. Any other value is stored as a
        /// byte, so Convert.ToByte would throw above 255; the 200-camera limit in NewCamera keeps
        /// indexes below that.
        /// </summary>
        private void ModificaTelecameraEventi(int IDCameraPrima, int IDCameraDopo)
        {
            for (int i = 0; i < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg.Length; i++)
            {
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Camera.camera == IDCameraPrima)
                {
                    if (IDCameraDopo == -1)
                    {
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Camera.camera = 0;
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Camera.preset1 = 0;
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Camera.preset2 = 0;
                    }
                    else
                    {
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Camera.camera = Convert.ToByte(IDCameraDopo);
                    }
                }
            }
        }

        /// <summary>
        /// Appends one camera with default values and selects it, refusing once 200 cameras exist.
        /// </summary>
        public void NewCamera()
        {
            try
            {
                int cont = 0;
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif != null)
                    cont = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length;
                // Up to 199 existing cameras are allowed, so the new index cont is at most 199.
                if (cont < 200)
                {
                    t_telecamere_onvif[] Telecamere_Onvif_Temp = null;
                    //Riporto nella struttura i valori in maschera
                    if (iPredSel != -1 && iPredSel < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length)
                        FormToStructCamera(iPredSel);
                    // Grows the array by one through a temporary copy. With cont 3, three entries
                    // go into the temporary array, a new array of four is made, the three are
                    // copied back, and index 3 is filled in below.
                    Telecamere_Onvif_Temp = new t_telecamere_onvif[cont];
                    CopiaStrutturaTelecamere(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif, Telecamere_Onvif_Temp);

                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif = null;
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif = new t_telecamere_onvif[cont + 1];
                    CopiaStrutturaTelecamere(Telecamere_Onvif_Temp, _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif);

                    // Defaults for a new camera: freq 1 and post 1 fit the NumericUpDown ranges,
                    // and port 80 matches chkSSL being unchecked.
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].id = cont;
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].descrizione = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].freq = 1;
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].pre = 0;
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].post = 1;
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].ip = "0:0:0:0";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].porta = 80;
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].username = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].password = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].profile_token = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].profile_name = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].snapshot_uri = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].stream_uri = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].isSSL = false;
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].ptz = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].sProfiliLetti = "";
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[cont].Tipo = 0;
                    // Rebuilds the tiles so that index cont exists in listOnvif.Items before the
                    // lines below use it.
                    StructToForm();

                    // Set before the tile is selected. The selection event then finds the same
                    // index in iPredSel and does not save the panel, which already shows the new
                    // camera, into the slot of the previously selected camera.
                    iPredSel = cont;

                    StructToFormCamera(cont.ToString());

                    // Selecting fires lstTelecamere_SelectedIndexChanged, which loads the panel
                    // again for cont.
                    listOnvif.Items[cont].Focused = true;
                    listOnvif.Items[cont].Selected = true;
                }
                else
                {
                    MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 168, true));
                }
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }

        }

        /// <summary>
        /// Removes the selected camera, closes the gap in the ids, and renumbers action references
        /// so that they keep pointing at the same cameras.
        /// </summary>
        public void DelCamera()
        {
            try
            {
                t_telecamere_onvif[] Telecamere_Onvif_Temp = null;
                int cont = 0;
                int t = 0;
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif != null)
                {
                    cont = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length;
                    Telecamere_Onvif_Temp = new t_telecamere_onvif[cont];

                    if (listOnvif.SelectedItems.Count > 0)
                    {
                        // Empties the panel first. iPredSel is reset further down, so no later
                        // save writes this blank panel into a slot.
                        PulisciInfoTelecamera();

                        CopiaStrutturaTelecamere(_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif, Telecamere_Onvif_Temp);
                        // A tile's Name is its array index. This clears every action bound to the
                        // removed camera, then marks the camera with id -1 so that
                        // CopiaStrutturaTelecamere skips it.
                        ModificaTelecameraEventi(Telecamere_Onvif_Temp[Convert.ToInt32(listOnvif.SelectedItems[0].Name)].id, -1);
                        Telecamere_Onvif_Temp[Convert.ToInt32(listOnvif.SelectedItems[0].Name)].id = -1;

                        // Renumbers the remaining cameras in ascending order. With ids 0, 1 and 2
                        // and camera 1 removed, 0 maps to 0 and 2 maps to 1, and camera 2's
                        // actions follow it. Each new number t is never above the old id and later
                        // ids are larger, so a reference moved to t is never matched again by a
                        // later pass.
                        t = 0;
                        for (int i = 0; i < Telecamere_Onvif_Temp.Length; i++)
                        {
                            if (Telecamere_Onvif_Temp[i].id != -1)
                            {
                                ModificaTelecameraEventi(Telecamere_Onvif_Temp[i].id, t);
                                Telecamere_Onvif_Temp[i].id = t;
                                t++;
                            }
                        }

                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif = null;
                        // cont - 1 slots exactly fit the remaining cameras, because only the one
                        // removed entry carries id -1.
                        _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif = new t_telecamere_onvif[cont - 1];
                        CopiaStrutturaTelecamere(Telecamere_Onvif_Temp, _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif);

                        // No camera is loaded in the panel now, so nothing stale can be saved on
                        // the next selection.
                        iPredSel = -1;

                        StructToForm();
                        // Selecting the first tile reloads the panel; when no cameras are left the
                        // panel stays hidden.
                        if (listOnvif.Items.Count > 0)
                            listOnvif.Items[0].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }

        }

        /// <summary>
        /// Saves the panel, sets each id equal to its array index, and sends the array through
        /// AnchiseComm.ScriviXmlCamera. It returns false only when that send reports failure.
        /// </summary>
        public bool ScriviOnvifCam()
        {
            bool ret = true;
            Cursor = Cursors.WaitCursor;
            bool HasKs = true;

            AnchiseComm MioThreadComm = new AnchiseComm();
            try
            {
                // The focused tile, not the selected one, names the camera that is saved. The two
                // match after normal clicks and after NewCamera, which sets both.
                if (listOnvif.SelectedItems.Count > 0)
                    if (listOnvif.FocusedItem != null)
                        FormToStructCamera(Convert.ToInt32(listOnvif.FocusedItem.Name));

                // The device always receives ids 0 to n-1 in array order, whatever numbering the
                // entries had before.
                for(int i=0; i < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length; i++)
                {
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].id = i;
                }

                if (!MioThreadComm.ScriviXmlCamera(ref _RamGlobale, _DatiGlobali, HasKs, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))                    
                {
                    Cursor = Cursors.Default;
                    MioThreadComm.close();
                    return false;
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                Cursor = Cursors.Default;
            }

            return ret;
        }

        /// <summary>
        /// Loads the array from the device through AnchiseComm.LeggiXmlCamera and rebuilds the
        /// tiles. On failure the tiles are still rebuilt from whatever the array then holds, and a
        /// message is shown.
        /// </summary>
        public bool LeggiOnvifCam()
        {
            bool ret = true;
            Cursor = Cursors.WaitCursor;

            AnchiseComm MioThreadComm = new AnchiseComm();
            try
            {
                if (!MioThreadComm.LeggiXmlCamera(ref _RamGlobale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), _DatiGlobali))
                {
                    StructToForm();

                    MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 169, true));
                    Cursor = Cursors.Default;
                    return false;
                }

                StructToForm();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                Cursor = Cursors.Default;
            }

            return ret;
        }

        /// <summary>
        /// Service addresses from the last capability query, rewritten to the form's host and port.
        /// StructToFormCamera empties all three each time it loads a camera, so the next snapshot
        /// request finds them again. While they are empty, pbSnapshot_Click does not open the test
        /// window.
        /// </summary>
        private string media_service_url ="";
        private string device_service_url ="";
        private string ptz_service_url ="";

        private string ModificaIndirizzoIP(string Uri, string IndirizzoIP, string Porta)
        {
            string Ret = "";

            try
            {
                Uri myUri = new Uri(Uri);
                Ret = myUri.Scheme + "://" + IndirizzoIP + ":" + Porta + myUri.PathAndQuery;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                Ret = Uri;
            }

            return Ret;
        }

        /// <summary>
        /// Copies field by field from the source into the front of the destination, skipping
        /// entries whose id is -1 and packing the rest together. The destination must therefore
        /// hold at least as many slots as there are kept entries. ListaPreset is copied with Clone,
        /// so the two arrays never share one preset array.
        /// </summary>
        private void CopiaStrutturaTelecamere(t_telecamere_onvif[] Telecamere_Onvif_Sorg, t_telecamere_onvif[] Telecamere_Onvif_Dest)
        {
            int contDest = 0;

            try
            {
                if (Telecamere_Onvif_Sorg != null && Telecamere_Onvif_Dest != null)
                {
                    for (int i = 0; i < Telecamere_Onvif_Sorg.Length; i++)
                    {
                        if (Telecamere_Onvif_Sorg[i].id != -1)
                        {
                            Telecamere_Onvif_Dest[contDest].id = Telecamere_Onvif_Sorg[i].id;
                            Telecamere_Onvif_Dest[contDest].ip = Telecamere_Onvif_Sorg[i].ip;
                            Telecamere_Onvif_Dest[contDest].descrizione = Telecamere_Onvif_Sorg[i].descrizione;
                            Telecamere_Onvif_Dest[contDest].freq = Telecamere_Onvif_Sorg[i].freq;
                            Telecamere_Onvif_Dest[contDest].pre = Telecamere_Onvif_Sorg[i].pre;
                            Telecamere_Onvif_Dest[contDest].post = Telecamere_Onvif_Sorg[i].post;
                            Telecamere_Onvif_Dest[contDest].porta = Telecamere_Onvif_Sorg[i].porta;
                            Telecamere_Onvif_Dest[contDest].username = Telecamere_Onvif_Sorg[i].username;
                            Telecamere_Onvif_Dest[contDest].password = Telecamere_Onvif_Sorg[i].password;
                            Telecamere_Onvif_Dest[contDest].profile_token = Telecamere_Onvif_Sorg[i].profile_token;
                            Telecamere_Onvif_Dest[contDest].profile_name = Telecamere_Onvif_Sorg[i].profile_name;
                            Telecamere_Onvif_Dest[contDest].snapshot_uri = Telecamere_Onvif_Sorg[i].snapshot_uri;
                            Telecamere_Onvif_Dest[contDest].stream_uri = Telecamere_Onvif_Sorg[i].stream_uri;
                            Telecamere_Onvif_Dest[contDest].isSSL = Telecamere_Onvif_Sorg[i].isSSL;
                            Telecamere_Onvif_Dest[contDest].ptz = Telecamere_Onvif_Sorg[i].ptz;
                            Telecamere_Onvif_Dest[contDest].sProfiliLetti = Telecamere_Onvif_Sorg[i].sProfiliLetti;
                            Telecamere_Onvif_Dest[contDest].Tipo = Telecamere_Onvif_Sorg[i].Tipo;
                            if (Telecamere_Onvif_Sorg[i].ListaPreset != null)
                                Telecamere_Onvif_Dest[contDest].ListaPreset = (string[])Telecamere_Onvif_Sorg[i].ListaPreset.Clone();

                            contDest++;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds all tiles from the array, one tile per entry, so a tile's index always equals
        /// its array index; FormToStructCamera relies on this when it writes listOnvif.Items[ID].
        /// Entries whose Tipo is not telecamera still get a tile, but with no Name and no text.
        /// ImageIndex 1 marks a ptz value of "1", and 0 marks any other value.
        /// </summary>
        public void StructToForm()
        {
            ListViewItem Item;
            string sDescrizione = "";

            listOnvif.Items.Clear();

            // Counted only over entries whose Tipo is telecamera.
            contPreTrigger = 0;
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif != null)
            {
                for (int i = 0; i < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length; i++)
                {
                    Item = new ListViewItem();

                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].Tipo == typeTelecamera.telecamera)
                    {
                        if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].descrizione.Trim() != "")
                            sDescrizione = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].descrizione + Environment.NewLine + _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].ip;
                        else
                            sDescrizione = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].ip;

                        Item.Name = i.ToString();
                        Item.Text = sDescrizione;

                        if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].pre > 0)
                            contPreTrigger++;

                        if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].ptz == "1")
                            Item.ImageIndex = 1;
                        else
                            Item.ImageIndex = 0;
                    }
                    listOnvif.Items.Add(Item);
                }
            }
        }

        /// <summary>
        /// Loads array entry ID into the panel and shows the panel; an empty ID loads entry 0.
        /// </summary>
        private void StructToFormCamera(string ID)
        {
            int iID = 0;
            if (ID != "")
            {
                iID = Convert.ToInt32(ID);
            }
            pnlSettingsTelecamera.Visible = true;

            // Only the first five cameras, indexes 0 to 4, may save pre-event frames. The block at
            // the end repeats this rule after the event handlers triggered below have run.
            if (iID >= 5)
            {
                nudPre.Enabled = false;
            }

            // Clears the previous camera's service addresses so that the next network action
            // queries this camera.
            media_service_url = "";
            device_service_url = "";
            ptz_service_url = "";

            // The combo must be filled from sProfiliLetti before SelectedValue is set below, or
            // the stored token would match no row.
            CaricaComboProfili(iID.ToString());

            this.txtID.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].id.ToString();
            this.txtDescrizione.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].descrizione;
            // A NumericUpDown throws ArgumentOutOfRangeException for a value outside
            // Minimum..Maximum. A stored freq of 0, or one above 60, therefore falls back to the
            // minimum of 1.
            try
            {
                this.nudFreq.Value = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].freq;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                this.nudFreq.Value = nudFreq.Minimum;
            }
            try
            {
                // Setting the check box first fires ckbPreEvent_CheckedChanged, which forces
                // nudPre to 1 or 0. The next line then writes the stored value over it.
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].pre > 0)
                    ckbPreEvent.Checked = true;
                else
                    ckbPreEvent.Checked = false;

                // A stored pre above 5 throws, and nudPre falls back to 0.
                this.nudPre.Value = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].pre;

                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].pre > 0)
                {
                    nudPre.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                this.nudPre.Value = nudPre.Minimum;
            }
            try
            {
                this.nudPost.Value = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].post;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                this.nudPost.Value = nudPost.Minimum;
            }
            // Changing chkSSL fires chkSSL_CheckedChanged, which sets the port to 443 or 80. The
            // stored port is assigned after it, so the stored port wins.
            this.chkSSL.Checked = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].isSSL;
            // Setting txtIP, like txtDescrizione above, fires its TextChanged handler, which
            // rewrites the selected tile's caption.
            this.txtIP.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].ip;
            try
            {
                this.nudPorta.Value = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].porta;
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                this.nudPorta.Value = nudPorta.Minimum;
            }
            this.txtNomeUtente.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].username;
            this.txtNomePassword.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].password;
            this.txtSnapshotURI.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].snapshot_uri;
            this.txtStreamURI.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].stream_uri;
            this.txtPTZ.Text = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].ptz;
            // If the check state changes, chkPTZ's handler rewrites txtPTZ as "1" or "0". A stored
            // ptz of "" therefore stays "" only when the box was already unchecked.
            chkPTZ.Checked = (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].ptz == "1");

            // The panel works on its own copy of the presets, and FormToStructCamera copies it
            // back on save.
            ListaPreset = null;
            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].ListaPreset != null)
                ListaPreset = (string[])_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].ListaPreset.Clone();
            if (ListaPreset == null)
                ListaPreset = new string[0];

            lbPreset.Items.Clear();
            if(chkPTZ.Checked)
                CaricaListaPreset();
            // A token that is not among the loaded profiles leaves the combo with no selection.
            this.cmbProfili.SelectedValue = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iID].profile_token;

            // Points the certificate callback at this camera's host.
            IgnoreBadCertificates();

            if (iID >= 5)
            {
                ckbPreEvent.Checked = false;
                ckbPreEvent.Enabled = false;
                nudPre.Enabled = false;
            }
            else
                ckbPreEvent.Enabled = true;
        }

        /// <summary>
        /// Saves the panel and sets every id to its array position. A null array is replaced by an
        /// empty one, so later readers never meet null.
        /// </summary>
        public void FormToStruct()
        {
            FormToStructAll();

            try
            {
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif == null)
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif = new t_telecamere_onvif[0];
                for (int i = 0; i < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length; i++)
                {
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].id = i;
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// Saves only when a tile is both selected and focused; the focused tile's Name gives the
        /// array index.
        /// </summary>
        public void FormToStructAll()
        {
            if (listOnvif.SelectedItems.Count > 0)
                if (listOnvif.FocusedItem != null)
                    FormToStructCamera(Convert.ToInt32(listOnvif.FocusedItem.Name));
        }

        /// <summary>
        /// Writes every panel field into entry ID and refreshes that tile's caption. txtID is
        /// converted first, so an empty box throws on that line and no field is saved; any
        /// exception is only logged.
        /// </summary>
        private void FormToStructCamera(int ID)
        {
            string sDescrizione = "";
            try
            {
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].id = Convert.ToInt32(txtID.Text);
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ip = txtIP.Text;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].descrizione = this.txtDescrizione.Text;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].freq = Convert.ToInt32(this.nudFreq.Value);
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].pre = Convert.ToInt32(this.nudPre.Value);
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].post = Convert.ToInt32(this.nudPost.Value);
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].porta = Convert.ToInt32(this.nudPorta.Value);
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].username = txtNomeUtente.Text;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].password = txtNomePassword.Text;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].snapshot_uri = txtSnapshotURI.Text;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].stream_uri = txtStreamURI.Text;
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].isSSL = chkSSL.Checked;
                // ptz is taken from txtPTZ, which chkPTZ_CheckedChanged and the read buttons keep
                // in step with the check box.
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ptz = txtPTZ.Text;
                // Stores the chosen profile's token and visible text. With nothing selected,
                // Convert.ToString of the null value gives "" for the token.
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].profile_token = Convert.ToString(cmbProfili.SelectedValue);
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].profile_name = cmbProfili.Text;
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].descrizione.Trim() != "")
                    sDescrizione = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].descrizione + Environment.NewLine + _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ip;
                else
                    sDescrizione = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ip;

                // The tile is only touched when its text differs.
                if (sDescrizione != listOnvif.Items[ID].Text)
                    listOnvif.Items[ID].Text = sDescrizione;

                // Replaces the stored presets with a copy of the panel's list; a null panel list
                // leaves the entry null.
                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ListaPreset = null;
                if (ListaPreset != null)
                    _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[ID].ListaPreset = (string[])ListaPreset.Clone();
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Binds cmbProfili to a table built from the camera's sProfiliLetti, with column Indice
        /// holding the token and column Descrizione holding the display text. For t1, Separatore1,
        /// P1, Separatore2, t2, Separatore1, P2, Separatore2, the outer split gives two entries and
        /// a trailing empty piece, which the Trim check drops. A piece that does not split into
        /// exactly two parts is skipped. An empty or null sProfiliLetti, or an empty sID, binds an
        /// empty table.
        /// </summary>
        private void CaricaComboProfili(string sID)
        {
            string[] strTemp = null;
            string[] strTemp1 = null;

            DataSet DtCmbTemp = new DataSet();
            DataColumn DtCol1 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DtCol2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            object[] dataRow = new object[2];

            DtCmbTemp = new DataSet();
            DtCmbTemp.Tables.Add();
            DtCmbTemp.Tables[0].Columns.Add(DtCol1);
            DtCmbTemp.Tables[0].Columns.Add(DtCol2);

            if (sID != "")
            {
                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[Convert.ToInt32(sID)].sProfiliLetti != "" && _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[Convert.ToInt32(sID)].sProfiliLetti != null)
                {
                    strTemp = _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[Convert.ToInt32(sID)].sProfiliLetti.Split(new string[] { Separatore2 }, StringSplitOptions.None);
                    for (int i = 0; i < strTemp.Length; i++)
                    {
                        if (strTemp[i].Trim() != "")
                        {
                            strTemp1 = strTemp[i].Split(new string[] { Separatore1 }, StringSplitOptions.None);
                            
                            if (strTemp1.Length == 2)
                            {
                                dataRow = new object[2];
                                dataRow[0] = strTemp1[0];
                                dataRow[1] = strTemp1[1];
                                DtCmbTemp.Tables[0].Rows.Add(dataRow);
                            }
                        }
                    }
                }
            }
            // With DataSource, DisplayMember and ValueMember set this way, SelectedValue returns
            // the token and Text returns the display text.
            cmbProfili.DataSource = DtCmbTemp.Tables[0];            
            cmbProfili.DisplayMember = "Descrizione";
            cmbProfili.ValueMember = "Indice";
        }

        /// <summary>
        /// The panel's copy of the selected camera's presets, each stored as token###name.
        /// </summary>
        private string[] ListaPreset = null;
        /// <summary>
        /// Options string passed to every PasswordDigestBehavior; chkSecurity_CheckedChanged
        /// rewrites its first character.
        /// </summary>
        private string Opzioni = "1";

        /// <summary>
        /// Lists preset names only when exactly one tile is selected. An entry such as 5###Door
        /// shows Door. Entries that do not split on ### into exactly two parts are skipped,
        /// including names that themselves contain ###.
        /// </summary>
        private void CaricaListaPreset()
        {
            string[] temp = null;

            lbPreset.Items.Clear();

            if (listOnvif.SelectedItems.Count == 1)
            {
                int ID = Convert.ToInt32(listOnvif.SelectedItems[0].Name);
                if (ListaPreset != null)
                {
                    for (int k = 0; k < ListaPreset.Length; k++)
                    {
                        temp = ListaPreset[k].Split(new string[] { "###" }, StringSplitOptions.None);
                        if (temp.Length == 2)
                        {
                            lbPreset.Items.Add(temp[1]);
                        }
                    }
                }
            }
            GC.Collect();
        }

        /// <summary>
        /// Text of txtID when the last snapshot request with credentials started.
        /// DownloadProgressCompleted compares against it to drop an image that arrives after the
        /// user has moved to another camera.
        /// </summary>
        private string OldIDTelecamera = "";
        /// <summary>
        /// Downloads the snapshot at url into pbSnapshot without blocking. When no addresses are
        /// cached it first looks up the service addresses, which pbSnapshot_Click later needs to
        /// open the test window.
        /// </summary>
        private void CaricaImmagineSnapshot(string url, string NomeUtente, string Password)
        {
            bool _onvif_service_url = false;
            byte Contatore = 0;

            try
            {
                // All three addresses must be empty, which is the state right after
                // StructToFormCamera.
                if (media_service_url == "" & device_service_url == "" & ptz_service_url == "")
                {
                    CustomBinding _CustomBinding_HTTPS = null;

                    if (chkSSL.Checked)
                        InizializzaBindHTTPS(ref _CustomBinding_HTTPS);
                    else
                        InizializzaBindHTTP(ref _CustomBinding_HTTPS);

                    // Makes up to five attempts, each followed by a one-second pause. A failure is
                    // not reported here, and the snapshot is requested anyway.
                    while (_onvif_service_url == false && Contatore < 5)
                    {
                        _onvif_service_url = AggiornaIndirizziServizi(_CustomBinding_HTTPS, (chkSSL.Checked ? "1" : "0"), txtIP.Text, nudPorta.Value.ToString(), txtNomeUtente.Text, txtNomePassword.Text);
                        System.Threading.Thread.Sleep(1000);
                        Contatore++;
                    }
                }

                // Hides the old image until the new download completes.
                pbSnapshot.Visible = false;
                pbSnapshot.Image = null;

                if (url != null && url != "")
                {
                    System.Net.WebClient wc = new System.Net.WebClient();

                    System.Net.CredentialCache myCreds = new System.Net.CredentialCache();
                    // Offers the same credentials under each listed scheme, so the camera's HTTP
                    // challenge is answered whichever of them it names. If either field is empty,
                    // the request goes out with no credentials.
                    if (NomeUtente != "" && Password != "")
                    {
                        OldIDTelecamera = txtID.Text;
                        myCreds.Add(new System.Uri(url), "Digest", new System.Net.NetworkCredential(NomeUtente, Password));
                        myCreds.Add(new System.Uri(url), "Basic", new System.Net.NetworkCredential(NomeUtente, Password));
                        myCreds.Add(new System.Uri(url), "NTLM", new System.Net.NetworkCredential(NomeUtente, Password));
                        myCreds.Add(new System.Uri(url), "Kerberos", new System.Net.NetworkCredential(NomeUtente, Password));
                        myCreds.Add(new System.Uri(url), "negoziare", new System.Net.NetworkCredential(NomeUtente, Password));
                        wc.Credentials = myCreds;
                    }
                    // The call returns at once. WebClient raises the completion event on the
                    // context that started the download, here the UI thread.
                    wc.DownloadDataAsync(new System.Uri(url));
                    wc.DownloadDataCompleted += new System.Net.DownloadDataCompletedEventHandler(DownloadProgressCompleted);
                }
            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);
                pbSnapshot.Visible = false;
                pbSnapshot.Image = null;
            }
        }

        /// <summary>
        /// Shows the downloaded bytes as a Bitmap if the panel still shows the same camera. Reading
        /// e.Result throws when the download failed or was cancelled, so such cases land in the
        /// catch, which makes the box visible with no image. It also restores the cursor that
        /// btnRefreshImmagine set.
        /// </summary>
        private void DownloadProgressCompleted(object sender, System.Net.DownloadDataCompletedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Default;

                if (e.Result != null)
                {
                    if (OldIDTelecamera == txtID.Text)
                    {
                        MemoryStream ms = new MemoryStream(e.Result);
                        pbSnapshot.Image = new Bitmap(ms);
                        pbSnapshot.Visible = true;
                    }
                    else
                    {
                        pbSnapshot.Image = null;
                        pbSnapshot.Visible = false;
                    }
                }
                else
                {
                    pbSnapshot.Visible = true;
                }
            }
            catch(Exception ex)
            {
                logger.Warn(ex.Message);
                pbSnapshot.Visible = true;
            }
        }

        /// <summary>
        /// Saves the camera previously shown in the panel, then loads the newly selected one.
        /// Moving between tiles fires this handler twice. The first call, with nothing selected,
        /// takes the else branch: it saves iPredSel and hides the panel. The second call, with the
        /// new tile selected, saves again because iPredSel differs, then loads.
        /// </summary>
        private void lstTelecamere_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the selected-state icons; lstTelecamere_MouseUp sets them again for the new
            // selection.
            ResetIcons();
            ListView lvw = (ListView)sender;

            if (lvw.SelectedItems.Count > 0)
            {
                //Aggiorniamo il valore precedente se c'è
                if (iPredSel != Convert.ToInt32(lvw.SelectedItems[0].Name) && iPredSel != -1 && iPredSel < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length)
                {
                    // The length check above guards against an iPredSel left pointing past the end
                    // after the array shrank.
                    FormToStructCamera(iPredSel);
                    // Recounted after saving, so a changed pre value on the previous camera is
                    // included.
                    contPreTrigger = 0;
                    if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif != null)
                    {
                        for (int i = 0; i < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length; i++)
                        {
                            if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].Tipo == typeTelecamera.telecamera)
                            {
                                if (_RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[i].pre > 0)
                                    contPreTrigger++;
                            }
                        }
                    }
                }

                StructToFormCamera(lvw.SelectedItems[0].Name);
                // Set after loading, so the next change knows which slot the panel holds.
                iPredSel = Convert.ToInt32(lvw.SelectedItems[0].Name);
            }
            else
            {
                if (iPredSel != -1 && iPredSel < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length)
                {
                    FormToStructCamera(iPredSel);
                }
                pnlSettingsTelecamera.Visible = false;
            }
        }

        /// <summary>
        /// Shows the preview area and starts a snapshot only when a profile and both URIs are
        /// filled in. The cursor set here returns to the default in DownloadProgressCompleted.
        /// </summary>
        private void btnRefreshImmagine_Click(object sender, EventArgs e)
        {
            try
            {
                pnlSnapshot.Visible = true;

                if(cmbProfili.SelectedValue!="" & txtSnapshotURI.Text!="" & txtStreamURI.Text!="" )
                {
                    Cursor = Cursors.WaitCursor;
                    CaricaImmagineSnapshot(txtSnapshotURI.Text, txtNomeUtente.Text, txtNomePassword.Text);
                }
                else
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 172, true));
                }
                
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                Cursor = Cursors.Default;
                MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 172, true));
            }
        }

        /// <summary>
        /// Opens the profile dialog for the selected camera and reloads the combo from
        /// sProfiliLetti when the dialog returns OK. A tile must be selected, since
        /// SelectedItems[0] supplies the camera index.
        /// </summary>
        private void btnAddProfili_Click(object sender, EventArgs e)
        {
            int iIDCam = Convert.ToInt32(listOnvif.SelectedItems[0].Name);

            frmProfiliOnvif MyFrmProfiliOnvif = new frmProfiliOnvif(ref _RamGlobale, ref _DatiGlobali, iIDCam,_A);

            if (MyFrmProfiliOnvif.ShowDialog() == DialogResult.OK)
                CaricaComboProfili(iIDCam.ToString());
        }

        /// <summary>
        /// Enables the preset controls only for PTZ cameras and mirrors the state into txtPTZ as
        /// "1" or "0", which FormToStructCamera saves.
        /// </summary>
        private void chkPTZ_CheckedChanged(object sender, EventArgs e)
        {
            lblPreset.Enabled = chkPTZ.Checked;
            if (!chkPTZ.Checked) lbPreset.Items.Clear();
            lbPreset.Enabled = chkPTZ.Checked;
            btnLeggiPreset.Enabled = chkPTZ.Checked;
            btnAddPreset.Enabled = chkPTZ.Checked;

            txtPTZ.Text = chkPTZ.Checked ? "1" : "0";
        }

        /// <summary>
        /// Fetches the presets of the selected profile from the camera's PTZ service into
        /// ListaPreset as token###name. It needs a selected tile, a user name, a password and a
        /// profile, then looks up service addresses with up to five tries. Presets are only read
        /// while chkPTZ is checked. A camera with no PTZ address gets chkPTZ and txtPTZ cleared and
        /// its tile icon set to 0. CaricaListaPreset at the end refreshes the list in every branch.
        /// </summary>
        private void btnLeggiPreset_Click(object sender, EventArgs e)
        {
            try
            {
                bool _onvif_service_url = false;
                byte Contatore = 0;
                string sPtz = "";

                onvif20_ptz.PTZClient _PTZClient = null;

                Cursor = Cursors.WaitCursor;

                if (listOnvif.SelectedItems.Count > 0)
                {
                    int iIDCam = Convert.ToInt32(listOnvif.SelectedItems[0].Name);
                    if (txtNomeUtente.Text != "" && txtNomePassword.Text != "")
                    {
                        if (cmbProfili.SelectedValue.ToString() != "")
                        {
                            EndpointAddress ptz_service_endPoint = null;

                            // Turns off the Expect: 100-continue handshake for HTTP requests that
                            // go through ServicePointManager in this process.
                            System.Net.ServicePointManager.Expect100Continue = false;
                            CustomBinding _CustomBinding_HTTPS = null;

                            if (chkSSL.Checked)
                                InizializzaBindHTTPS(ref _CustomBinding_HTTPS);
                            else
                                InizializzaBindHTTP(ref _CustomBinding_HTTPS);

                            while (_onvif_service_url == false && Contatore < 5)
                            {
                                _onvif_service_url = AggiornaIndirizziServizi(_CustomBinding_HTTPS, (chkSSL.Checked ? "1" : "0"), txtIP.Text, nudPorta.Value.ToString(), txtNomeUtente.Text, txtNomePassword.Text);
                                System.Threading.Thread.Sleep(1000);
                                Contatore++;
                            }

                            if (_onvif_service_url)
                            {
                                if (ptz_service_url != "")
                                    ptz_service_endPoint = new EndpointAddress(ptz_service_url);                                

                                PasswordDigestBehavior ptz_digestBehavior = new PasswordDigestBehavior(txtNomeUtente.Text, txtNomePassword.Text, Opzioni);

                                if (chkPTZ.Checked)
                                {
                                    if (ptz_service_endPoint != null)
                                    {
                                        _PTZClient = new onvif20_ptz.PTZClient(_CustomBinding_HTTPS, ptz_service_endPoint);
                                        _PTZClient.Endpoint.Behaviors.Add(ptz_digestBehavior);

                                        // VerificaPTZ only checks the address cached by
                                        // AggiornaIndirizziServizi, which was just refreshed.
                                        sPtz = VerificaPTZ();
                                        chkPTZ.Checked = (sPtz == "1");
                                        txtPTZ.Text = sPtz;
                                        if (sPtz == "1")
                                        {
                                            try
                                            {
                                                onvif20_ptz.GetPresetsRequest GetPresetsRequest = new onvif20_ptz.GetPresetsRequest(cmbProfili.SelectedValue.ToString());
                                                // Presets belong to a media profile, so the combo's
                                                // token chooses which set the camera returns.
                                                onvif20_ptz.GetPresetsResponse GetPresetsResponse = _PTZClient.GetPresets(GetPresetsRequest);
                                                ListaPreset = new string[GetPresetsResponse.Preset.Length];
                                                for (int i = 0; i < GetPresetsResponse.Preset.Length; i++)
                                                {
                                                    // A preset with no name is listed as "_Token "
                                                    // followed by its token, so it still appears in
                                                    // lbPreset; token 3 with no name is stored as
                                                    // 3###_Token 3.
                                                    if (GetPresetsResponse.Preset[i].name == null || GetPresetsResponse.Preset[i].name == "")
                                                        GetPresetsResponse.Preset[i].name = "_Token " + GetPresetsResponse.Preset[i].token;
                                                    ListaPreset[i] = GetPresetsResponse.Preset[i].token + "###" + GetPresetsResponse.Preset[i].name;
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                logger.Warn(ex.Message);
                                                // A failed preset call leaves an empty list rather
                                                // than the presets of the previous camera.
                                                ListaPreset = new string[0];
                                            }
                                        }
                                        else
                                        {
                                            listOnvif.SelectedItems[0].ImageIndex = 0;
                                            ListaPreset = new string[0];
                                        }
                                    }
                                    else
                                    {
                                        chkPTZ.Checked = false;
                                        txtPTZ.Text = "0";
                                        listOnvif.SelectedItems[0].ImageIndex = 0;
                                        ListaPreset = new string[0];
                                    }

                                    ptz_digestBehavior = null;
                                }
                            }
                            else
                                MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 140, true));

                            _CustomBinding_HTTPS = null;
                            GC.Collect();
                        }
                        else
                            MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 141, true));
                    }
                    else
                        MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 139, true));
                }
                else
                    MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 140, true));

                CaricaListaPreset();
                Cursor = Cursors.Default;
            }catch(Exception ex)
            {
                logger.Error(ex.Message);
                Cursor = Cursors.Default;
                MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 140, true));
            }
        }

        /// <summary>
        /// Edits presets in frmPresetOnvif, starting from the panel's current list. On OK the
        /// dialog's list is copied into ListaPreset and shown. The stored camera entry changes only
        /// when the panel is next saved.
        /// </summary>
        private void btnAddPreset_Click(object sender, EventArgs e)
        {
            frmPresetOnvif f = new frmPresetOnvif(ref _RamGlobale, ref _DatiGlobali,ListaPreset, _A);
            if (f.ShowDialog() == DialogResult.OK)
            {
                ListaPreset = null;
                ListaPreset = (string[])f._ListaPreset.Clone();
                CaricaListaPreset();
            }
        }

        /// <summary>
        /// Rewrites only the first character of Opzioni from chkSecurity and keeps the rest; "1"
        /// becomes "0" when the box is unchecked. An empty Opzioni is reset to "1" whatever the box
        /// shows. The new value applies to digest behaviours created after the change.
        /// </summary>
        private void chkSecurity_CheckedChanged(object sender, EventArgs e)
        {
            if (Opzioni.Length > 0)
            {
                Opzioni = (chkSecurity.Checked ? "1" : "0") + Opzioni.Substring(1, Opzioni.Length - 1);
            }
            else
                Opzioni = "1";
        }

        /// <summary>
        /// Checking the box sets one pre-event frame when a camera is loaded, and unchecking sets
        /// 0. StructToFormCamera disables nudPre again, after this handler runs, for cameras from
        /// index 5 on.
        /// </summary>
        private void ckbPreEvent_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbPreEvent.Checked)
            {
                if (iPredSel != -1 && iPredSel < _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif.Length)
                {
                    nudPre.Value = 1;
                    nudPre.Enabled = true;
                }
            }
            else
            {
                nudPre.Value = 0;
                nudPre.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the snapshot preview area.
        /// </summary>
        private void btnSnap_Click(object sender, EventArgs e)
        {
            pnlSnapshot.Visible = false;
        }

        /// <summary>
        /// After a click, switches the selected tiles to the highlighted icons. Icons 0 and 2
        /// become 2 and icons 1 and 3 become 3, following the image list order camera_fill,
        /// camera_fill_ptz, camera_fill_selected, camera_fill_selected_ptz, so the PTZ distinction
        /// is kept. Focus then moves to the panel, and any error is ignored.
        /// </summary>
        private void lstTelecamere_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                ListView lvw = (ListView)sender;
                foreach (ListViewItem item in lvw.SelectedItems)
                {
                    if (item.ImageIndex == 0 || item.ImageIndex == 2)
                        item.ImageIndex = 2;
                    else
                        item.ImageIndex = 3;
                }
                pnlSettingsTelecamera.Focus();
            }
            catch (Exception)
            {

            }
        }

        private void btnOnvifAdd_Click(object sender, EventArgs e)
        {
            NewCamera();
        }

        /// <summary>
        /// Reads the selected camera's media profiles into cmbProfili and into sProfiliLetti, so
        /// the list survives reselection and is saved with the camera. It then works out PTZ
        /// support from the capability reply. It needs a selected tile plus a user name and
        /// password, and looks up service addresses first with up to five tries.
        /// </summary>
        private void btnLeggiProfili_Click(object sender, EventArgs e)
        {
            try
            {
                bool _onvif_service_url = false;
                byte Contatore = 0;
                string Profili;
                string sPtz = "";

                onvif20_ptz.PTZClient _PTZClient = null;

                Cursor = Cursors.WaitCursor;

                if (listOnvif.SelectedItems.Count > 0)
                {
                    int iIDCam = Convert.ToInt32(listOnvif.SelectedItems[0].Name);
                    if (txtNomeUtente.Text != "" && txtNomePassword.Text != "")
                    {
                        EndpointAddress media_service_endPoint = null;
                        EndpointAddress ptz_service_endPoint = null;

                        System.Net.ServicePointManager.Expect100Continue = false;
                        CustomBinding _CustomBinding_HTTPS = null;

                        if (chkSSL.Checked)
                            InizializzaBindHTTPS(ref _CustomBinding_HTTPS);
                        else
                            InizializzaBindHTTP(ref _CustomBinding_HTTPS);

                        while (_onvif_service_url == false && Contatore < 5)
                        {
                            _onvif_service_url = AggiornaIndirizziServizi(_CustomBinding_HTTPS, (chkSSL.Checked ? "1" : "0"), txtIP.Text, nudPorta.Value.ToString(), txtNomeUtente.Text, txtNomePassword.Text);
                            System.Threading.Thread.Sleep(1000);
                            Contatore++;
                        }

                        if (_onvif_service_url)
                        {
                            media_service_endPoint = new EndpointAddress(media_service_url);

                            onvif10_media.MediaClient _MediaClient = new onvif10_media.MediaClient(_CustomBinding_HTTPS, media_service_endPoint);
                            PasswordDigestBehavior _digestBehavior = new PasswordDigestBehavior(txtNomeUtente.Text, txtNomePassword.Text, Opzioni);

                            _MediaClient.Endpoint.Behaviors.Add(_digestBehavior);
                            IgnoreBadCertificates();

                            // Retrieve the profiles.
                            onvif10_media.GetProfilesRequest GetProfilesRequest = new onvif10_media.GetProfilesRequest();
                            onvif10_media.GetProfilesResponse GetProfilesResponse = _MediaClient.GetProfiles(GetProfilesRequest);
                            // sProfiliLetti is rebuilt from scratch, one entry at a time, in the
                            // loop below.
                            _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iIDCam].sProfiliLetti = "";

                            DataSet DtCmbTemp = new DataSet();
                            DataColumn DtCol1 = new DataColumn("Indice", Type.GetType("System.String"));
                            DataColumn DtCol2 = new DataColumn("Descrizione", Type.GetType("System.String"));
                            object[] dataRow = new object[2];

                            DtCmbTemp = new DataSet();
                            DtCmbTemp.Tables.Add();
                            DtCmbTemp.Tables[0].Columns.Add(DtCol1);
                            DtCmbTemp.Tables[0].Columns.Add(DtCol2);

                            for (int i = 0; i < GetProfilesResponse.Profiles.Length; i++)
                            {
                                // The display text is the profile name alone, or the name followed
                                // by the encoding and resolution in parentheses when a video
                                // encoder is configured.
                                if (GetProfilesResponse.Profiles[i].videoEncoderConfiguration == null)
                                    Profili = GetProfilesResponse.Profiles[i].name;
                                else
                                    Profili = GetProfilesResponse.Profiles[i].name + " (" + GetProfilesResponse.Profiles[i].videoEncoderConfiguration.encoding.ToString() + "-" + GetProfilesResponse.Profiles[i].videoEncoderConfiguration.resolution + ")";

                                dataRow = new object[2];
                                dataRow[0] = GetProfilesResponse.Profiles[i].token;
                                dataRow[1] = Profili;
                                DtCmbTemp.Tables[0].Rows.Add(dataRow);
                                // Each profile adds its token, Separatore1, the display text and
                                // Separatore2, the exact shape CaricaComboProfili parses.
                                _RamGlobale.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[iIDCam].sProfiliLetti += GetProfilesResponse.Profiles[i].token + Separatore1 + Profili + Separatore2;
                            }
                            cmbProfili.DataSource = DtCmbTemp.Tables[0];
                            cmbProfili.DisplayMember = "Descrizione";
                            cmbProfili.ValueMember = "Indice";

                            // Selects the first profile so that btnLeggiUri and btnLeggiPreset
                            // have a token to use.
                            if (cmbProfili.Items.Count > 0) cmbProfili.SelectedIndex = 0;

                            try
                            {
                                if (listOnvif.SelectedItems.Count == 1)
                                {
                                    if (ptz_service_url != "")
                                        ptz_service_endPoint = new EndpointAddress(ptz_service_url);                                    

                                    if (ptz_service_endPoint != null)
                                    {
                                        _PTZClient = new onvif20_ptz.PTZClient(_CustomBinding_HTTPS, ptz_service_endPoint);
                                        // The PTZ client reuses the digest behaviour created for
                                        // the media client.
                                        _PTZClient.Endpoint.Behaviors.Add(_digestBehavior);

                                        // The PTZ state, the tile icon and the presets follow from
                                        // whether a PTZ address came back; without one the presets
                                        // are emptied.
                                        sPtz = VerificaPTZ();

                                        if (sPtz == "1")
                                        {
                                            chkPTZ.Checked = true;
                                            txtPTZ.Text = sPtz;
                                            listOnvif.SelectedItems[0].ImageIndex = 1;
                                        }
                                        else
                                        {
                                            chkPTZ.Checked = false;
                                            txtPTZ.Text = sPtz;
                                            listOnvif.SelectedItems[0].ImageIndex = 0;
                                            ListaPreset = new string[0];
                                        }
                                    }
                                    else
                                    {
                                        chkPTZ.Checked = false;
                                        txtPTZ.Text = "0";
                                        listOnvif.SelectedItems[0].ImageIndex = 0;
                                        ListaPreset = new string[0];
                                    }

                                    _digestBehavior = null;
                                    GetProfilesRequest = null;
                                    GetProfilesResponse = null;
                                    _MediaClient = null;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure while checking for PTZ marks the camera as having no
                                // PTZ.
                                logger.Warn(ex.Message);
                                chkPTZ.Checked = false;
                                txtPTZ.Text = "0";
                                listOnvif.SelectedItems[0].ImageIndex = 0;
                                ListaPreset = new string[0];
                            }
                        }
                        else
                            MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 140, true));

                        media_service_endPoint = null;
                        _CustomBinding_HTTPS = null;
                        GC.Collect();
                    }
                    else
                        MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 139, true));
                }
                else
                    MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 140, true));

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                logger.Error(ex.Message);
                MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 140, true));
            }
        }

        /// <summary>
        /// Fetches the snapshot URI and the RTSP stream URI of the selected profile into the two
        /// text boxes; they reach the stored camera on the next save. It needs a user name, a
        /// password and a profile, and any failure shows a single message.
        /// </summary>
        private void btnLeggiUri_Click(object sender, EventArgs e)
        {
            bool _onvif_service_url = false;
            byte Contatore = 0;
            try
            {
                if (txtNomeUtente.Text != "" && txtNomePassword.Text != "")
                {
                    if (cmbProfili.SelectedValue.ToString() != "")
                    {
                        Cursor = Cursors.WaitCursor;
                        EndpointAddress media_service_endPoint = null;

                        System.Net.ServicePointManager.Expect100Continue = false;
                        CustomBinding _CustomBinding_HTTPS = null;

                        if (chkSSL.Checked)
                            InizializzaBindHTTPS(ref _CustomBinding_HTTPS);
                        else
                            InizializzaBindHTTP(ref _CustomBinding_HTTPS);

                        while (_onvif_service_url == false && Contatore < 5)
                        {
                            _onvif_service_url = AggiornaIndirizziServizi(_CustomBinding_HTTPS, (chkSSL.Checked ? "1" : "0"), txtIP.Text, nudPorta.Value.ToString(), txtNomeUtente.Text, txtNomePassword.Text);
                            System.Threading.Thread.Sleep(1000);
                            Contatore++;
                        }

                        // When the address lookup fails after five tries, nothing is shown and the
                        // boxes keep their old text.
                        if (_onvif_service_url)
                        {
                            media_service_endPoint = new EndpointAddress(media_service_url);
                            IgnoreBadCertificates();
                            onvif10_media.MediaClient _MediaClient = new onvif10_media.MediaClient(_CustomBinding_HTTPS, media_service_endPoint);
                            PasswordDigestBehavior _digestBehavior = new PasswordDigestBehavior(txtNomeUtente.Text, txtNomePassword.Text, Opzioni);

                            _MediaClient.Endpoint.Behaviors.Add(_digestBehavior);


                            onvif10_media.GetSnapshotUriRequest portRequest2 = new onvif10_media.GetSnapshotUriRequest(cmbProfili.SelectedValue.ToString());

                            onvif10_media.GetSnapshotUriResponse portResponse2 = _MediaClient.GetSnapshotUri(portRequest2);

                            txtSnapshotURI.Text = portResponse2.MediaUri.uri;

                            // The StreamSetup transport protocol decides which kind of stream URI
                            // the camera returns; RTSP is requested here.
                            StreamSetup _StreamSetup = new StreamSetup();
                            _StreamSetup.transport = new onvif.services.Transport();
                            _StreamSetup.transport.protocol = TransportProtocol.RTSP;

                            onvif10_media.GetStreamUriRequest GetStreamUriRequest = new onvif10_media.GetStreamUriRequest(_StreamSetup, cmbProfili.SelectedValue.ToString());
                            onvif10_media.GetStreamUriResponse GetStreamUriResponse = _MediaClient.GetStreamUri(GetStreamUriRequest);

                            txtStreamURI.Text = GetStreamUriResponse.MediaUri.uri;

                            _MediaClient = null;
                            _digestBehavior = null;
                            portRequest2 = null;
                            portResponse2 = null;
                            GetStreamUriRequest = null;
                            GetStreamUriResponse = null;
                        }
                        media_service_endPoint = null;
                        _CustomBinding_HTTPS = null;
                        GC.Collect();
                        Cursor = Cursors.Default;
                    }
                    else
                        MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 141, true));
                }
                else
                    MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 139, true));
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                Cursor = Cursors.Default;
                MessageBox.Show(StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 142, true));
            }            
        }

        /// <summary>
        /// Toolbar entry that shares the add path with btnOnvifAdd.
        /// </summary>
        private void tsNewCamera_Click(object sender, EventArgs e)
        {
            NewCamera();
        }

        /// <summary>
        /// Toolbar entry for removing the selected camera.
        /// </summary>
        private void tsDelCamera_Click(object sender, EventArgs e)
        {
            DelCamera();
        }

        /// <summary>
        /// Opens the test window only once a snapshot request or a read has cached service
        /// addresses for this camera. The profile is passed both by position, as SelectedIndex + 1
        /// so the first profile is 1, and by token.
        /// </summary>
        private void pbSnapshot_Click(object sender, EventArgs e)
        {
            try
            {
                if (media_service_url != "" | device_service_url != "" | ptz_service_url != "")
                {
                    frmTestCamera MyFrmTestCamera = new frmTestCamera(txtIP.Text,
                                                                    Convert.ToInt32(nudPorta.Value),
                                                                    chkSSL.Checked,
                                                                    txtNomeUtente.Text,
                                                                    txtNomePassword.Text,
                                                                    cmbProfili.SelectedIndex + 1,
                                                                    txtDescrizione.Text,
                                                                    cmbProfili.SelectedValue.ToString(),
                                                                    txtStreamURI.Text,
                                                                    txtPTZ.Text,
                                                                    cmbProfili.Text,
                                                                    ListaPreset,
                                                                    device_service_url,
                                                                    media_service_url,
                                                                    ptz_service_url);
                    MyFrmTestCamera.ShowDialog(this);
                }
            }
            catch(Exception ex)
            {
                logger.Warn(ex.Message);
            }

        }

        /// <summary>
        /// Toolbar entry that sends the whole camera array to the device.
        /// </summary>
        private void tsInvia_Click(object sender, EventArgs e)
        {
            ScriviOnvifCam();
        }

        /// <summary>
        /// Toolbar entry that reads the camera array back and rebuilds the tiles.
        /// </summary>
        private void tsRicevi_Click(object sender, EventArgs e)
        {
            LeggiOnvifCam();
        }

        /// <summary>
        /// Sets the default port for the scheme, 443 for https and 80 for http, whenever the box
        /// changes, including when StructToFormCamera loads a camera.
        /// </summary>
        private void chkSSL_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSSL.Checked)
                nudPorta.Value = 443;
            else
                nudPorta.Value = 80;
        }

        /// <summary>
        /// The tile caption follows the description as it is typed.
        /// </summary>
        private void txtDescrizione_TextChanged(object sender, EventArgs e)
        {
            AggiornaDescrizioneTelecamera();
        }

        /// <summary>
        /// The tile caption follows the IP as it is typed.
        /// </summary>
        private void txtIP_TextChanged(object sender, EventArgs e)
        {
            AggiornaDescrizioneTelecamera();
        }

        private void txtDescrizione2_TextChanged(object sender, EventArgs e)
        {
            AggiornaDescrizioneTelecamera();
        }

        /// <summary>
        /// Returns every tile to its unselected icon: 0 and 2 become 0, and 1 and 3 become 1, so
        /// the PTZ distinction is kept.
        /// </summary>
        private void ResetIcons()
        {
            foreach (ListViewItem itm in listOnvif.Items)
            {
                if (itm.ImageIndex == 2 || itm.ImageIndex == 0)
                    itm.ImageIndex = 0;
                else
                    itm.ImageIndex = 1;
            }
        }

        /// <summary>
        /// Empties the connection fields and hides the panel; a port of 0 is within nudPorta's
        /// range. Errors are only logged.
        /// </summary>
        private void PulisciInfoTelecamera()
        {
            try
            {
                txtID.Text = "";
                txtIP.Text = "";
                nudPorta.Value = 0;
                txtNomeUtente.Text = "";
                txtNomePassword.Text = "";
                txtSnapshotURI.Text = "";
                txtStreamURI.Text = "";
                chkSSL.Checked = false;
                pbSnapshot.ImageLocation = "";
                pnlSettingsTelecamera.Visible = false;
                cmbProfili.Items.Clear();
            }
            catch(Exception ex)
            {
                logger.Warn(ex.Message);
            }
        }

        /// <summary>
        /// Builds a SOAP 1.2 binding without WS-Addressing over plain HTTP. It uses Digest
        /// authentication at the transport, no keep-alive, no proxy, and message quotas near the
        /// Int32 limit. Timeouts are 30 seconds to open and close, 10 minutes to send and 3 minutes
        /// to receive. The result is returned through the ref parameter.
        /// </summary>
        private void InizializzaBindHTTP(ref CustomBinding MyBind)
        {
            HttpTransportBindingElement HttpBind = new HttpTransportBindingElement();
            HttpBind.MaxReceivedMessageSize = Int32.MaxValue;
            HttpBind.MaxBufferPoolSize = Int32.MaxValue;
            HttpBind.MaxBufferSize = Int32.MaxValue;
            HttpBind.KeepAliveEnabled = false;
            HttpBind.MaxBufferSize = Int32.MaxValue;
            HttpBind.ProxyAddress = null;
            HttpBind.BypassProxyOnLocal = true;
            HttpBind.UseDefaultWebProxy = false;
            HttpBind.TransferMode = TransferMode.StreamedResponse;
            HttpBind.AuthenticationScheme = System.Net.AuthenticationSchemes.Digest;

            TextMessageEncodingBindingElement HttpTextBind = new TextMessageEncodingBindingElement();
            HttpTextBind.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            HttpTextBind.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            HttpTextBind.ReaderQuotas.MaxDepth = MAX_NUM_PROFILI;
            HttpTextBind.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            HttpTextBind.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            HttpTextBind.MessageVersion = MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.None);
            MyBind = new CustomBinding(HttpTextBind, HttpBind);
            MyBind.CloseTimeout = System.TimeSpan.FromSeconds(30);
            MyBind.OpenTimeout = System.TimeSpan.FromSeconds(30);
            MyBind.SendTimeout = System.TimeSpan.FromMinutes(10);
            MyBind.ReceiveTimeout = System.TimeSpan.FromMinutes(3);
        }

        /// <summary>
        /// Same settings as InizializzaBindHTTP but over HTTPS. The two must stay in step, because
        /// callers choose between them by chkSSL.
        /// </summary>
        private void InizializzaBindHTTPS(ref CustomBinding MyBind)
        {
            HttpsTransportBindingElement HttpsBind = new HttpsTransportBindingElement();
            HttpsBind.MaxReceivedMessageSize = Int32.MaxValue;
            HttpsBind.MaxBufferPoolSize = Int32.MaxValue;
            HttpsBind.MaxBufferSize = Int32.MaxValue;
            HttpsBind.KeepAliveEnabled = false;
            HttpsBind.MaxBufferSize = Int32.MaxValue;
            HttpsBind.ProxyAddress = null;
            HttpsBind.BypassProxyOnLocal = true;
            HttpsBind.UseDefaultWebProxy = false;
            HttpsBind.TransferMode = TransferMode.StreamedResponse;
            HttpsBind.AuthenticationScheme = System.Net.AuthenticationSchemes.Digest;

            TextMessageEncodingBindingElement HttpsTextBind = new TextMessageEncodingBindingElement();
            HttpsTextBind.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            HttpsTextBind.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            HttpsTextBind.ReaderQuotas.MaxDepth = MAX_NUM_PROFILI;
            HttpsTextBind.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            HttpsTextBind.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            HttpsTextBind.MessageVersion = MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.None);
            MyBind = new CustomBinding(HttpsTextBind, HttpsBind);
            MyBind.CloseTimeout = System.TimeSpan.FromSeconds(30);
            MyBind.OpenTimeout = System.TimeSpan.FromSeconds(30);
            MyBind.SendTimeout = System.TimeSpan.FromMinutes(10);
            MyBind.ReceiveTimeout = System.TimeSpan.FromMinutes(3);
        }

        /// <summary>
        /// Host whose certificates AcceptAllCertifications accepts despite policy errors. It is
        /// static, so all instances share it, and each IgnoreBadCertificates call replaces it.
        /// </summary>
        private static string cameraHost;

        private static bool AcceptAllCertifications(object sender, X509Certificate certification, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // The camera shows its own certificate; any other host's is checked as usual.
            System.Net.HttpWebRequest request = sender as System.Net.HttpWebRequest;
            // Accepts any certificate with no policy errors. A certificate with errors passes only
            // when the sender is an HttpWebRequest whose host equals cameraHost.
            return sslPolicyErrors == SslPolicyErrors.None || (request != null && request.RequestUri.Host == cameraHost);
        }

        /// <summary>
        /// Stores the host from txtIP and installs the certificate callback process-wide on
        /// ServicePointManager, replacing any callback set before. It applies to later HTTPS
        /// requests made through that stack.
        /// </summary>
        public void IgnoreBadCertificates()
        {
            cameraHost = txtIP.Text;
            System.Net.ServicePointManager.ServerCertificateValidationCallback = AcceptAllCertifications;
        }

        /// <summary>
        /// Saves the panel into the array when the handle is destroyed, if AggiornaStruttura is
        /// still true, before the base handling runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
            {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs the same save path when the parent form closes.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.OnHandleDestroyed(new EventArgs());
        }
    }
}
