/*
 * A narrow mixer strip for one audio source of one node: a volume fader, three tone knobs, eight
 * status lamps, and play, stop, zone and settings buttons. The levels live in the shared RAM
 * structure at LanCluster[_A[0]].Nodo[_A[1]]…InputPrg[_AudioSource]. structToForm loads them into
 * the controls with inStructToForm raised, so the change handlers only refresh labels. User
 * changes go through FormToStruct and then ScriviVolumi, which builds a fresh channel and sends
 * either the levels or a play/stop command, trying up to eight times. FormToStructBCK snapshots
 * the levels into the Bck fields, and IFChange compares the live levels against that snapshot.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using NLog;

namespace PanelAnchise
{
    public partial class ucMixerAudioSource : UserControl
    {
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair used in every lookup: _A[0] selects the LanCluster, and _A[1] selects both
        /// the Nodo and its CanaleNodoIAS entry.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Index into InputPrg for this strip; it is also sent to the panel, converted to a byte.
        /// </summary>
        public int _AudioSource = 0;
        
        public AnchiseComm _Comm;
        public globaldatatype _DatiGlobali = new globaldatatype();
        public delegate void EventHandler(object sender, System.EventArgs args);
        /// <summary>
        /// Starts as an empty delegate, so btnAudioZone_Click can raise it even when the owner has
        /// not subscribed.
        /// </summary>
        public event EventHandler ApriZoneAudio = delegate { };
        public int ApriAudioZone = 0;

        /// <summary>
        /// Set by every change handler, including changes made while structToForm is loading,
        /// because it is set before the inStructToForm check. Only the constructor clears it here.
        /// </summary>
        public bool ChangeVolumi = false;
        /// <summary>
        /// Template settings handed to each new AnchiseComm; ScriviVolumi then overwrites its
        /// routing fields from the RAM channels.
        /// </summary>
        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// Main must be non-null, since its _DatiGlobali replaces the instance created by the field
        /// initializer.
        /// </summary>
        public ucMixerAudioSource(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, int AudioSource)
        {
            InitializeComponent();
            this._Main = Main;
            this._Ram_Globale = Ram_Globale;
            this._A = A;
            _DatiGlobali = _Main._DatiGlobali;
            _AudioSource = AudioSource;
            ChangeVolumi = false;
        }
        /// <summary>
        /// Zeroes the controls and labels with inStructToForm raised, so the knob and fader
        /// handlers neither write to the struct nor send anything.
        /// </summary>
        public void ResetAudioSorceTrack(int _AudioSource)
        {
            inStructToForm = true;
            trcVol.Value = 0;
            nudLow.Value = 0;
            nudMid.Value = 0;
            nudHigh.Value = 0;

            lblVol.Text = "0";
            lblLow.Text = "0";
            lblMid.Text = "0";
            lblHigh.Text = "0";

            inStructToForm = false;
        }

        /// <summary>
        /// The flag matters because each Value assignment fires a handler. Without it, setting
        /// trcVol first would make FormToStruct write the knobs' old values over LowLevel, MidLevel
        /// and HighLevel before they were loaded, and each of the four assignments would send a
        /// write.
        /// </summary>
        public void structToForm(int _AudioSource)
        {
            inStructToForm = true;
            trcVol.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].Volume;
            nudLow.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].LowLevel;
            nudMid.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].MidLevel;
            nudHigh.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].HighLevel;
            lblVol.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].Volume.ToString();
            lblLow.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].LowLevel.ToString();
            lblMid.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].MidLevel.ToString();
            lblHigh.Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].HighLevel.ToString();
            inStructToForm = false;
        }

        /// <summary>
        /// Convert.ToByte throws OverflowException for values outside 0–255; the designer limits
        /// the fader and knobs to 0–100, which keeps the values in range.
        /// </summary>
        public void FormToStruct(int _AudioSource)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].Volume = Convert.ToByte(trcVol.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].LowLevel = Convert.ToByte(nudLow.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].MidLevel = Convert.ToByte(nudMid.Value);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].HighLevel = Convert.ToByte(nudHigh.Value);
        }

        /// <summary>
        /// Copies the struct's current levels, not the controls, into the Bck fields; this is the
        /// baseline that IFChange measures against.
        /// </summary>
        public void FormToStructBCK(int _AudioSource)
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckVolume = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].Volume;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckLowLevel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].LowLevel;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckMidLevel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].MidLevel;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckHighLevel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].HighLevel;
        }

        /// <summary>
        /// Returns true if any of the four levels differs from its Bck copy. For example, Volume 40
        /// against BckVolume 35 gives true even when the other three match. If FormToStructBCK was
        /// never called, the comparison is against whatever the Bck fields already hold.
        /// </summary>
        public bool IFChange(int _AudioSource)
        {
            bool IF = false;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckVolume != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].Volume)
            {
                IF = true;
            }
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckLowLevel != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].LowLevel)
            {
                IF = true;
            }
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckMidLevel != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].MidLevel)
            {
                IF = true;
            }
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].BckHighLevel != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.InputPrg[_AudioSource].HighLevel)
            {
                IF = true;
            }
            return IF;
        }

        /// <summary>
        /// Raised by structToForm and ResetAudioSorceTrack so that programmatic value changes skip
        /// the write-and-send path in the handlers.
        /// </summary>
        public bool inStructToForm = false;
        /// <summary>
        /// Handles all three knobs, since the designer wires nudLow and nudMid here too. The
        /// sender's name picks the label: "nudMid" gives "lblMid". The local variable shadows the
        /// nudHigh field.
        /// </summary>
        private void nudHigh_ValueChanged(object Sender)
        {
            KnobControl.KnobControl nudHigh = (KnobControl.KnobControl)Sender;
            String NomeControlloNudM = "lbl";
            if (nudHigh.Name.Contains("High")) NomeControlloNudM += "High";
            else if (nudHigh.Name.Contains("Mid")) NomeControlloNudM += "Mid";
            else if (nudHigh.Name.Contains("Low")) NomeControlloNudM += "Low";

            // The search is recursive. If no label matches, only the label update is skipped; the
            // struct write and send still happen.
            if (this.Controls.Find(NomeControlloNudM, true).Length != 0)
            {
                Label m = (Label)this.Controls.Find(NomeControlloNudM, true)[0];
                m.Text = nudHigh.Value.ToString();
            }

            ChangeVolumi = true;
            if (!inStructToForm)
            {
                // Writes all four levels of this source, not just the knob that moved, and then
                // sends them with mode 0.
                FormToStruct(_AudioSource);
                ScriviVolumi(0, 0);
            }
        }

        private void trcVol_ValueChanged(object sender, EventArgs e)
        {
            // Same path as the knobs: label, flag, then write and send unless structToForm is
            // loading.
            lblVol.Text = trcVol.Value.ToString();
            ChangeVolumi = true;
            if (!inStructToForm)
            {
                FormToStruct(_AudioSource);
                ScriviVolumi(0, 0);
            }
        }
        /// <summary>
        /// index selects pcbAs1 to pcbAs8, and value indexes ImgStati, which the designer fills
        /// with three images. An index such as 9 makes Find return an empty array, so [0] throws; a
        /// value outside the list's range also throws.
        /// </summary>
        public void AggiornaAudioSource(int index, int value)
        {
            PictureBox pc = (PictureBox)this.Controls.Find("pcbAs" + index.ToString(), true)[0];

            pc.Image = ImgStati.Images[value];
            pc.Refresh();
        }

        /// <summary>
        /// Sets all eight lamps to image 0 of ImgStati.
        /// </summary>
        public void ResetAudioSource()
        {
            for (int i = 1; i <= 8; i++)
            {
                PictureBox pc = (PictureBox)this.Controls.Find("pcbAs" + i.ToString(), true)[0];
                pc.Image = ImgStati.Images[0];
                pc.Refresh();
            }
        }

        private void btnAudioZone_Click(object sender, EventArgs e)
        {
            // Left at 1 after the click; nothing in this class resets it.
            ApriAudioZone = 1;
            ApriZoneAudio(this, EventArgs.Empty);
        }

        /// <summary>
        /// true paints the zone button Crimson and false paints it Silver; Refresh repaints at once
        /// instead of waiting for the message loop.
        /// </summary>
        public void AggiornabtAudioZone(bool PienoVuoto)
        {
            if (PienoVuoto)
                btnAudioZone.BackColor = Color.Crimson;
            else
                btnAudioZone.BackColor = Color.Silver;
            btnAudioZone.Refresh();
        }

        /// <summary>
        /// With AttivaAudioSource 0, sends the mixer levels; with 1, sends an activate command
        /// carrying SetReset (play passes 1, stop passes 2). Any other value sends nothing, so ok
        /// stays false and all eight attempts run. Returns true on the first successful send.
        /// </summary>
        public bool ScriviVolumi(byte AttivaAudioSource, byte SetReset)
        {
            bool ok = false;
            try
            {
                byte Indirizzo = 0;
                _Comm = new AnchiseComm(_Canale);
                // Behind a gateway, the address, port, type and firmware come from the cluster's
                // channel at indexCanaleNodoIAS; the gateway flag still comes from this node's
                // channel, and Panel is set to the node's Hornet address.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    Indirizzo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    // A direct link takes every setting from this node's own channel entry.
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodoIAS[_A[1]].FirmwareVer;
                    Indirizzo = 0;
                }
                _Comm._myCanale.MaxTent = 3;
                // Built only after _myCanale is complete, so the channel sees the final routing;
                // the session values are then copied from the global RAM.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;


                // Each attempt opens, sends, and closes. An attempt whose open returns a negative
                // value sends nothing and counts as a failure.
                for (int i = 0; i < 8; i++)
                {
                    if (_Comm.openSenzaClose() >= 0)
                    {
                        // On a cloud link, a non-zero result from DirectOpen returns false at once
                        // and ends the retries.
                        if (_Comm._myCanale.TipoComm == 4)//cloud socket
                        {
                            MyCloud dll = new MyCloud();
                            if (dll.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle) != 0)
                                return false;
                        }
                        if(AttivaAudioSource == 0)
                        { 
                            ok = _Comm.ScriviVolumiMIXER(ref _Ram_Globale, 153, Convert.ToByte(_AudioSource), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway,0);
                        }
                        else if(AttivaAudioSource == 1)
						{
                            ok = _Comm.AttivaAudioSource(ref _Ram_Globale, Convert.ToByte(_AudioSource), SetReset, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, _Comm._myCanale.hornetGateway, 0);
                        }
                        _Comm.close();
                    }
                    if (ok)
                    {
                        break;
                    }
                }
                return ok;
            }
            catch (Exception ex)
            {
                // Any exception closes the link and returns false without trying again.
                _Comm.close();
                return false;
            }
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // The images switch only when the send succeeds, so the buttons show the last state
            // the panel accepted.
            if(ScriviVolumi(1,1))
			{
                btnPlay.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_play;
                btnStop.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_stop_empty;
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (ScriviVolumi(1, 2))
            {
                btnPlay.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_play_empty;
                btnStop.BackgroundImage = global::PanelAnchise.Properties.Resources.gi_stop;
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            ApriSettingAmp();
        }
        /// <summary>
        /// Shows the settings dialog modally. Afterwards it reloads the controls from the shared
        /// struct and resends the levels, whether or not anything changed. Exceptions are
        /// swallowed, so a failure leaves the strip as it was.
        /// </summary>
        public void ApriSettingAmp()
        {
            try
            {
                string FormName = "";
                FormName += "_audiosource";
                FormMixerAmp ff = new FormMixerAmp(ref _Main, ref _Ram_Globale, _A, _AudioSource, FormName, 0);
                ff.ShowDialog();
                structToForm(_AudioSource);
                ScriviVolumi(0, 0);
            }
            catch (Exception ex)
            {

            }
        }
    }
}
