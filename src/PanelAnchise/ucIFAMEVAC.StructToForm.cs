/*
 * Moves the settings of one IFAMEVAC board between the shared _Ram_Globale structure and the
 * controls of this user control, with _A[0] and _A[1] picking the cluster and node that every
 * method reads and writes. StructToForm fills the network, audio server and composed-message
 * controls. StructToSorgente, StructToChime and StructToAux load one audio source or aux input,
 * and SorgenteToStruct, ChimeToStruct and AuxToStruct write the edited controls back.
 * SwitchToPanel and pcbPTT_Click keep the order: the row remembered in oldRow, oldRowServer or
 * _AuxIn is saved before the next panel or source is loaded. ChekAudioFiles checks that each audio
 * file slot with an address or length also holds data.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using PanelAnchise.Properties;
using MetroFramework.Controls;
using Ionic.Zip;
using System.Net;
using System.Windows.Forms.DataVisualization.Charting;
using System.Net.Http;
using System.Net.NetworkInformation;
using NAudio.Wave;
using System.Xml.Serialization;

using System.Web;
using Ionic.Zlib;
using System.Security.Cryptography;
using System.Management;
using System.DirectoryServices.ActiveDirectory;

namespace PanelAnchise
{
    public partial class ucIFAMEVAC : UserControl
    {

        // ******************************************************
        public void StructToForm()
        {
            // Forma le stringhe per ip e maschere
            txtSn.Text = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.SerialNumber.ToString(), 10, 16);

            // System.Net.IPAddress renders the stored ip, netmask and gateway values as dotted
            // text, and the same variable is reused for all three.
            System.Net.IPAddress ip = new System.Net.IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip); //ip dalla struttura
            txtIp.Text = ip.ToString();
            // Copies the address just shown into Old_ip, so the structure keeps the address the
            // form was loaded from next to the ip field that later edits may change.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.Old_ip = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip; 

            ip = new System.Net.IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask); //mask dalla struttura
            txtNetMask.Text = ip.ToString();

            ip = new System.Net.IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway); //gateway dalla struttura
            txtGateway.Text = ip.ToString();


            // Ports and the stream priority are shown as plain decimal text. When Enrolled and
            // UseList are numeric, Convert.ToBoolean ticks the box for any non-zero value.
            txtCommPort.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port.ToString();
            txtAudioServerPortRx.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portRx.ToString();
            txtAudioServerPortTx.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portTx.ToString();
            txtMaxStreamPriority.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.MaxStreamPriority.ToString();
            ckbEnrolledAudioServer.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.Enrolled);
            ckbUseList.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.UseList);

            // Inserisce le descrizioni dei messaggi compositi già salvate
            txtLabelMsg1.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[0].Label;
            // The eight labels map to ComposedMexPanelPrg[0] through [7], the same indices the
            // loop below uses for the type, chime and pause settings.
            txtLabelMsg2.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[1].Label;
            txtLabelMsg3.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[2].Label;
            txtLabelMsg4.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[3].Label;
            txtLabelMsg5.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[4].Label;
            txtLabelMsg6.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[5].Label;
            txtLabelMsg7.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[6].Label;
            txtLabelMsg8.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[7].Label;

            // Insereisce le scelte dei messaggi compositi
            for (int i = 0; i < 8; i++)
            {
                // Combos are found by name, including nested controls, from the message row and
                // the part column, so message 3, part 2 is "cmbMsg32". If the name is missing,
                // Find returns an empty array and [0] throws. ComposedMsg[i, 0..3] holds the four
                // parts of message i.
                ComboBox cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (i + 1).ToString() + "1", true)[0];
                cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 0];
                // A SelectedValue that matches no list item leaves the selection null, so the
                // combo falls back to the "255" item. Every combo in this loop uses the same
                // fallback.
                if (cb.SelectedValue == null) cb.SelectedValue = "255";
                cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (i + 1).ToString() + "2", true)[0];
                cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 1];
                if (cb.SelectedValue == null) cb.SelectedValue = "255";
                cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (i + 1).ToString() + "3", true)[0];
                cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 2];
                if (cb.SelectedValue == null) cb.SelectedValue = "255";
                cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (i + 1).ToString() + "4", true)[0];
                cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[i, 3];
                if (cb.SelectedValue == null) cb.SelectedValue = "255";

                cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbType" + (i + 1).ToString(), true)[0];
                byte priority = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[i].Priority;
                // The stored priority byte picks a type code: 220 and above gives "00", 190–219
                // gives "01", 170–189 gives "02", 164–168 gives "13", and 163 or below gives "34".
                // For example, a priority of 200 selects "01".
                if (priority >= 220) cb.SelectedValue = "00"; else if (priority >= 190 && priority < 220) cb.SelectedValue = "01"; else if (priority >= 170 && priority < 190) cb.SelectedValue = "02"; else if (priority >= 164 && priority < 169) cb.SelectedValue = "13"; if (priority <= 163) cb.SelectedValue = "34";

                cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbChimeC" + (i + 1).ToString(), true)[0];
                // The chime, repetition and pause settings of composed message i live in source
                // slot i + 70, so message 1 uses SourcePrg[70] and message 8 uses SourcePrg[77].
                cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i + 70].ChimeID;
                if (cb.SelectedValue == null) cb.SelectedValue = "255";
                cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbCRep" + (i + 1).ToString(), true)[0];
                cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i + 70].ChimeRepetition;
                if (cb.SelectedValue == null) cb.SelectedValue = "255";
                cb = (ComboBox)pnlCmpMsg.Controls.Find("cmbRep" + (i + 1).ToString(), true)[0];
                cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i + 70].Repetition;
                if (cb.SelectedValue == null) cb.SelectedValue = "255";
                TextBox txtb = (TextBox)pnlCmpMsg.Controls.Find("txtPauseC" + (i + 1).ToString(), true)[0];
                txtb.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[i + 70].Pause.ToString();
            }
        }
        /// <summary>
        /// Shows the settings panel named by the type key, after first saving whatever the previous
        /// panel was editing. Every tab button returns to the primary style and the action buttons
        /// are hidden. Each case then restyles and shows only what its panel needs. An unknown key
        /// leaves them all hidden and brings no panel forward.
        /// </summary>
        private void SwitchToPanel(string type)
        {
            // _currentSource is cleared here and set again only by the audio file, SD card and
            // composed message cases.
            _currentSource = "";
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPriorityTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAudioServerTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChimeTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSDcardTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSpiTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAudioSource);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnComposedMsg);
            btnMusicAdd.Visible = false;
            btnMusicDel.Visible = false;
            btnPlay.Visible = false;
            btnStop.Visible = false;
            btnClear.Visible = false;
            btnFormatSms.Visible = false;
            btnStipa.Visible = false;
            btnLeggiSD.Visible = false;
            btnLeggi.Visible = false;
            btnLeggiDescittore.Visible = false;
            btnScrivi.Visible = false;
            btnScriviDescittore.Visible = false;
            btnTriggerTab.Visible = false;
            btnChimeTab.Visible = false;
            pnlSettingsLeft.Visible = false;
            lblSorgente.Visible = false;
            btnOptionTab.Visible = false;
            btnMicroTab.Visible = false;
            btnLoadImage.Visible = false;
            btnSaveImage.Visible = false;
            btnSDClock.Visible = false;
            ControllaPrioritàForm();

            // scollego AudioServer
            if (oldRowServer >= 0)
            {
                // The audio server row is saved and then forgotten, so leaving that panel again
                // does not write it a second time.
                AudioServerToStruct(oldRowServer);
                oldRowServer = -1;
            }
            // scollego AUX
            if (_AuxIn != -1)
            {
                // A switch to the trigger panel does not save the aux input, because that case
                // reloads _AuxIn from lblSorgente.Tag and refills the controls from the structure.
                // _AuxIn is not reset, so later switches keep saving that same input.
                if (type!= "_trigger") { 
                    AuxToStruct(_AuxIn);
                }
            }
            if (oldRow >= 0)
            {
                // oldRow is kept rather than cleared, so the current source is written back again
                // on every switch and every source click.
                SorgenteToStruct(oldRow);
            }

            switch (type)
            {
                // The option, chime and trigger tab buttons and lblSorgente are shared by several
                // panels, and a control has only one parent. The settings, chime and trigger cases
                // therefore move them onto their own panel. The audio source case leaves that step
                // to pcbPTT_Click.
                case "_AUDIO SETTINGS":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnOptionTab);
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAudioSource);
                    pnlSettingsLeft.Visible = true;
                    pnlSorgente.BringToFront();
                    btnOptionTab.Visible = true;
                    btnChimeTab.Visible = true;
                    btnTriggerTab.Visible = true;
                    lblSorgente.Visible = true;
                    btnOptionTab.Parent = pnlIntSorgente;
                    btnChimeTab.Parent = pnlIntSorgente;
                    btnTriggerTab.Parent = pnlIntSorgente;
                    lblSorgente.Parent = pnlIntSorgente;
                    break;
                case "_audiofiles":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnSpiTab);
                    pnlAudioFile.BringToFront();
                    btnMusicAdd.Visible = true;
                    btnMusicDel.Visible = true;
                    btnPlay.Visible = true;
                    btnStop.Visible = true;
                    btnLeggi.Visible= true;
                    btnLeggiDescittore.Visible= true;
                    btnScrivi.Visible = false;
                    btnScriviDescittore.Visible = true;
                    btnLoadImage.Visible = true;
                    btnSaveImage.Visible= true;
                    _currentSource = type;
                    btnStipa.Visible = true;
                    break;
                case "_sdcard":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnSDcardTab);
                    pnlSdCard.BringToFront();
                    btnLeggiSD.Visible = true;
                    btnMusicAdd.Visible = true;
                    btnMusicDel.Visible = true;
                    btnLeggi.Visible = true;
                    btnPlay.Visible = true;
                    btnStop.Visible = true;
                    btnScrivi.Visible = true;
                    // The SD clock button appears only when ControllaLivelloUser accepts the
                    // current user for level 0.
                    if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser)) {
                        btnSDClock.Visible = true;
                    }
                    _currentSource = type;
                    break;
                case "_cmpMsg":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnComposedMsg);
                    pnlCmpMsg.BringToFront();
                    pnlCmpMsg.Visible = true;
                    _currentSource = type;
                    break;
                case "_audioserver":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAudioServerTab);
                    pnlAudioServer.BringToFront();
                    break;
                case "_priority":
                    // RiempidgPriority refills the grid. The grid needs at least two rows, or the
                    // Rows[1] access throws.
                    RiempidgPriority(ref dgPriority);
                    pnlPriority.BringToFront();
                    dgPriority.Rows[1].Selected = true;
                    dgPriority.Rows[0].Selected = false;
                    dgPriority.Rows[1].Selected = false;
                    break;
                case "_chime":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnChimeTab);
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAudioSource);
                    pnlChime.BringToFront();
                    btnOptionTab.Visible = true;
                    btnChimeTab.Visible = true;
                    btnTriggerTab.Visible = true;
                    lblSorgente.Visible = true;
                    pnlSettingsLeft.Visible = true;
                    btnOptionTab.Parent = pnlChime;
                    btnChimeTab.Parent = pnlChime;
                    btnTriggerTab.Parent = pnlChime;
                    lblSorgente.Parent = pnlChime;
                    break;
                case "_trigger":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnTriggerTab);
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAudioSource);
                    pnlTrigger.BringToFront();
                    pnlTrigger.Visible = true;
                    // The aux input index comes from lblSorgente.Tag, which must convert to an
                    // integer. StructToAux then loads that input into the trigger controls.
                    _AuxIn = Convert.ToInt32(lblSorgente.Tag);
                    StructToAux(_AuxIn);
                    btnOptionTab.Visible = true;
                    btnChimeTab.Visible = true;
                    btnTriggerTab.Visible = true;
                    lblSorgente.Visible = true;
                    pnlSettingsLeft.Visible = true;
                    btnOptionTab.Parent = pnlTrigger;
                    btnChimeTab.Parent = pnlTrigger;
                    btnTriggerTab.Parent = pnlTrigger;
                    lblSorgente.Parent = pnlTrigger;
                    break;
                case "_audiosource":
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnAudioSource);
                    AnchiseGraphics.SetDefaultSelectedButtonStyle(btnOptionTab);
                    pnlSettingsLeft.Visible = true;
                    pnlSorgente.BringToFront();
                    btnOptionTab.Visible = true;
                    btnChimeTab.Visible = true;
                    btnTriggerTab.Visible = true;
                    lblSorgente.Visible = true;
                    // Acts as a click on the PTT source. That saves the source held in oldRow and
                    // loads the PTT source, so this panel opens on it.
                    pcbPTT_Click(pcbPTT, EventArgs.Empty);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Returns false at the first of the AnchiseGeneral.FLASH_MEX_NUM slots that has a start
        /// address above zero or a non-zero length, but a null or empty body. Slots with neither
        /// are skipped, and true means no such slot was found. For example, StartAddress 0, Length
        /// 512 and a null body give false.
        /// </summary>
        public bool ChekAudioFiles()
        {
            bool ok = true;
            for (int i = 0; i < AnchiseGeneral.FLASH_MEX_NUM; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].StartAddress > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].Length != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].body != null)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].AudioFile[i].body.Length == 0)
                        {
                            ok = false;
                            break;
                        }
                    }
                    else
                    {
                        ok = false;
                        break;
                    }
                }
            }
            return ok;
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
            // Moves focus into the description box. The name is edited there and stored by
            // SorgenteToStruct when the source is saved.
            txtDescrizione.Focus();
        }


        #region Sorgenti
        /// <summary>
        /// Marks every source picture as unselected with the blue icon. pcbPTT_Click then marks the
        /// clicked one red.
        /// </summary>
        private void ResetButtonBackColor()
        {
            pcbPTT.BackgroundImage = Resources.general_icon_selected_blu;
            pcbFFT.BackgroundImage = Resources.general_icon_selected_blu;
            pcbPAGER.BackgroundImage = Resources.general_icon_selected_blu;
            pcbEMPAGER.BackgroundImage = Resources.general_icon_selected_blu;
            pcbAUX1.BackgroundImage = Resources.general_icon_selected_blu;
            pcbAUX2.BackgroundImage = Resources.general_icon_selected_blu;
            pcbMUSIC1.BackgroundImage = Resources.general_icon_selected_blu;
            pcbMUSIC2.BackgroundImage = Resources.general_icon_selected_blu;
            pcbSPEAKERMONITOR.BackgroundImage = Resources.general_icon_selected_blu;
        }
        /// <summary>
        /// Selects an audio source from a picture box whose Tag holds the source row as text. The
        /// tab buttons move back onto the source panel, and Option becomes the selected tab. The
        /// row in oldRow is written back before oldRow changes, so edits to one source are stored
        /// before the next is loaded. ImpostaFormSorgente runs before StructToSorgente fills in the
        /// values.
        /// </summary>
        private void pcbPTT_Click(object sender, EventArgs e)
        {
            ResetButtonBackColor();
            

            AnchiseGraphics.SetDefaultSelectedButtonStyle(btnOptionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnTriggerTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChimeTab);
            btnOptionTab.Parent = pnlIntSorgente;
            btnChimeTab.Parent = pnlIntSorgente;
            btnTriggerTab.Parent = pnlIntSorgente;
            lblSorgente.Parent = pnlIntSorgente;
            try
            {
                PictureBox pic = (PictureBox)sender;
                pic.BackgroundImage = Resources.general_icon_selected_red;
                // Any exception, such as a Tag that is not a number from 0 to 255, is caught and
                // ignored. The picture stays marked red, and whatever state was reached so far is
                // kept.
                byte riga = Convert.ToByte(pic.Tag.ToString());
                // eventuale salvataggio dei parametri del pannello modificati
                if (oldRow >= 0)
                {
                    SorgenteToStruct(oldRow);
                }
                oldRow = riga;
                ImpostaFormSorgente(riga);
                StructToSorgente(riga);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Writes the chime controls into SourcePrg[index]. SorgenteToStruct calls it, so every
        /// source save includes the chime settings.
        /// </summary>
        public void ChimeToStruct(int index)
        {
            // Each value must convert to a byte; a null SelectedValue becomes 0. A pause that does
            // not parse as a byte leaves the stored value, as for the composed messages.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].ChimeID = Convert.ToByte(cmbChime.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].ChimeRepetition = Convert.ToByte(cmbChimeRepetition.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].Repetition = Convert.ToByte(cmbRepetition.SelectedValue);
            if (byte.TryParse(txtPause.Text, out byte pausa)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].Pause = pausa;
        }
        /// <summary>
        /// The reverse of ChimeToStruct. A stored value with no matching list item leaves that
        /// combo with no selection, and the pause is shown as decimal text.
        /// </summary>
        public void StructToChime(int index)
        {
            cmbChime.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].ChimeID;
            cmbChimeRepetition.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].ChimeRepetition;
            cmbRepetition.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].Repetition;
            txtPause.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[index].Pause);
        }
        /// <summary>
        /// Saves the source controls into slot index: the label into AudioSourcePanelPrg, and the
        /// volume and the three tone levels into InputPrg. Convert.ToByte throws if a trackbar
        /// value lies outside 0–255.
        /// </summary>
        public void SorgenteToStruct(int index)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.AudioSourcePanelPrg[index].Label = txtDescrizione.Text;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].Volume = Convert.ToByte(trcVolume.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].LowLevel = Convert.ToByte(trcToneLow.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].MidLevel = Convert.ToByte(trcToneMid.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].HighLevel = Convert.ToByte(trcToneHig.Value);
            ChimeToStruct(index);

            // Each Refresh repaints at once, so after every save the panel briefly shows
            // WhiteSmoke and then stays Crimson.
            pnlExtSorgente.BackColor = System.Drawing.Color.WhiteSmoke;
            pnlExtSorgente.Refresh();
            pnlExtSorgente.BackColor = System.Drawing.Color.Crimson;
            pnlExtSorgente.Refresh();

            // Sources 4 and 5 also store the predefined equalizer tick: source 4 in bit 0 of
            // PagerA, and source 5 in bit 2 of PagerB. StructToSorgente reads the same bits.
            if (index == 4)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerA = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerA, 0, ckbPredefEq.Checked);
            }
            else if (index == 5)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB, 2, ckbPredefEq.Checked);
            }
        }
        /// <summary>
        /// Loads source index into the controls. The trackbars and their value labels are set to
        /// zero first, then the stored label, volume and tone values are applied. A stored value
        /// outside a trackbar's Minimum to Maximum range makes the assignment throw.
        /// </summary>
        public void StructToSorgente(byte index)
        {
            trcVolume.Value = 0;
            trcToneLow.Value = 0;
            trcToneMid.Value = 0;
            trcToneHig.Value = 0;
            lblVolumeVal.Text = "0";
            lblToneLowVal.Text = "0";
            lblToneMidVal.Text = "0";
            lblToneHigVal.Text = "0";
            txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.AudioSourcePanelPrg[index].Label;
            trcVolume.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].Volume;
            trcToneLow.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].LowLevel;
            trcToneMid.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].MidLevel;
            trcToneHig.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[index].HighLevel;

            StructToChime(index);
            // Only sources 4 and 5 show the micro tab and the predefined equalizer panel. The tone
            // trackbars are enabled here, then disabled below for those two sources when the
            // predefined equalizer is ticked.
            if (index == 4 || index == 5) { btnMicroTab.Visible = true; pnlPredefEq.Visible = true; } else { btnMicroTab.Visible = false; pnlPredefEq.Visible = false; }
            trcToneLow.Enabled = true;
            trcToneMid.Enabled = true;
            trcToneHig.Enabled = true;

            if (index == 4)
            {
                btnMicroTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 174, true);
                // Tag "0" matches bit 0 of PagerA used for source 4, and source 5 below uses "2"
                // for bit 2 of PagerB.
                btnMicroTab.Tag = "0";
                ckbPredefEq.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerA, 0);
                trcToneLow.Enabled = !ckbPredefEq.Checked;
                trcToneMid.Enabled = !ckbPredefEq.Checked;
                trcToneHig.Enabled = !ckbPredefEq.Checked;
            }
            if (index == 5)
            {
                btnMicroTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 175, true);
                btnMicroTab.Tag = "2";
                ckbPredefEq.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.PredefEq.PagerB, 2);
                trcToneLow.Enabled = !ckbPredefEq.Checked;
                trcToneMid.Enabled = !ckbPredefEq.Checked;
                trcToneHig.Enabled = !ckbPredefEq.Checked;
            }
        }
        #endregion
        #region Trigger
        /// <summary>
        /// Loads aux input index into the trigger controls. A priority above zero ticks the local
        /// source switch, and its change handler is called directly so the dependent controls
        /// follow. The zone grid is rebuilt with one row per system zone, and each row takes its
        /// state from ZoneMask. Any exception is caught and ignored, leaving the controls partly
        /// filled.
        /// </summary>
        public void StructToAux(int index)
        {
            try
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].Priority > 0) ckbLocalSource.Value = 1; else ckbLocalSource.Value = 0;
                ckbLocalSource_CheckedChanged(ckbLocalSource, EventArgs.Empty);
                // The two radio buttons are set as opposites from the same NormallyClosed flag.
                rdbNormallyClosed.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].AuxInputFlags.NormallyClosed);
                rdbNormallyOpen.Checked = !Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].AuxInputFlags.NormallyClosed);
                ckbLevelTriggered.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].AuxInputFlags.LevelTriggered;
                txtAuxPriority.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].Priority);
                nudLevelTriggered.Value = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].Level);
                RiempiGridMatrix(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum);
                for (int i = 0; i < dgZone.RowCount; i++)
                {
                    byte h = 0; // 0 è l'inizio maschera e quindi parto dalla prima parte della maschera
                    h = Convert.ToByte(i / 8);
                    // Row i reads bit i mod 8 of byte i / 8, so row 10 reads bit 2 of ZoneMask[1].
                    // The cell Tag keeps the result as "True" or "False". The image shows
                    // Images[1] when the bit is set and Images[0] when it is clear.
                    dgZone.Rows[i].Cells[1].Tag = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].ZoneMask[h], Convert.ToByte(i - (h * 8))).ToString();
                    bool re = Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag.ToString());
                    if (re) dgZone.Rows[i].Cells[1].Value = imgButton.Images[1]; else dgZone.Rows[i].Cells[1].Value = imgButton.Images[0];
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Writes the trigger controls back into aux input index. Any exception is caught and
        /// ignored, so the fields after the failing step keep their previous values.
        /// </summary>
        public void AuxToStruct(int index)
        {
            try
            {
                // A fresh 125-byte mask clears every bit first, so only grid rows whose Tag is
                // "True" end up set. 125 bytes hold 1000 zone bits, and a grid row past that makes
                // the indexing throw.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].ZoneMask = new byte[125];

                for (int i = 0; i < dgZone.RowCount; i++)
                {
                    byte h = 0; // 0 è l'inizio maschera e quindi parto dalla prima parte della maschera
                    h = Convert.ToByte(i / 8);
                    // Row i sets bit i mod 8 of byte i / 8, the same layout StructToAux reads. For
                    // example, row 17 sets bit 1 of ZoneMask[2].
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].ZoneMask[h] = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].ZoneMask[h], Convert.ToByte(i - (h * 8)), Convert.ToBoolean(dgZone.Rows[i].Cells[1].Tag));
                }
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].AuxInputFlags.NormallyClosed = Convert.ToByte(rdbNormallyClosed.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].AuxInputFlags.LevelTriggered = Convert.ToByte(ckbLevelTriggered.Value);
                // With the local source ticked, the aux priority comes from panel source 6 +
                // index: aux input 0 uses AudioSourcePanelPrg[6], and input 1 uses [7]. Otherwise
                // it is 0. The text box shows that value and is then parsed into Priority.
                if (Convert.ToBoolean(ckbLocalSource.Value))
                {
                    txtAuxPriority.Text= _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.AudioSourcePanelPrg[6+index].Priority.ToString();
                }
                else
                {
                    txtAuxPriority.Text = "0";
                }
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].Priority = Convert.ToByte(txtAuxPriority.Text);
                // Convert.ToByte rounds the decimal level from the numeric box and throws if the
                // result is outside 0 to 255.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AuxInput[index].Level = Convert.ToByte(nudLevelTriggered.Value);
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
