/*
 * Copies values between this control's widgets and the shared program structure `_Ram_Globale`,
 * always through the node entry at `LanCluster[_A[0]].Nodo[_A[1]]`. `ImpostaLingua` and
 * `ImpostaGrafica` set captions and styles, and `RiempiComboSmsRedirect` fills a combo with a 255
 * "none" row followed by 32 telephone labels. `FormToStruct` writes the form back into the node's
 * IFAMEVAC program, but only while `AggiornaStruttura` is true. It also runs when the control's
 * handle is destroyed. It first handles the network fields, then the priority and chime grids,
 * then pending row edits tracked in `oldRowServer`, `_AuxIn` and `oldRow`, and last the eight
 * composed messages. `SourcePrg` is indexed by one code space that the grids share: 10 and up for
 * SD files, 70 to 77 for composed messages, 80 and up for audio files.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MetroFramework.Controls;
using System.Xml.Serialization;
using System.Net.NetworkInformation;

namespace PanelAnchise
{
    public partial class ucIFAMEVAC : UserControl
    {
        /// <summary>
        /// Sets every caption from the global string table with `StringheFunct.CercaStringa(first,
        /// table, entry, true)`. The first argument is 503 for almost all controls. Several
        /// controls share one entry, so editing an entry's text changes every control that uses it.
        /// </summary>
        private void ImpostaLingua()
        {

            btnAudioSource.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 100, true);
            btnAudioServerTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 101, true);
            btnPriorityTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 102, true);
            btnSpiTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 103, true);
            btnSDcardTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 104, true);
            btnComposedMsg.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 105, true);

            btnLeggi.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 106, true);
            btnScrivi.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 107, true);
            btnLeggiSD.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 108, true);
            btnLeggiDescittore.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 109, true);
            btnScriviDescittore.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 110, true);
            btnLoadImage.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 111, true);
            btnSaveImage.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 112, true);

            lblSn.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 113, true);
            lblIp.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 114, true);
            lblNetMask.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 115, true);
            lblGateway.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 116, true);
            lblCommPort.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 117, true);
            lblAudioPortRx.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 118, true);
            lblAudioPortTx.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 119, true);

            lblActiveAlways.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 120, true);
            lblUsaInPr.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 121, true);

            lblLevelTriggered2.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 122, true);
            lblLevelTriggered1.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 123, true);
            rdbNormallyClosed.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 124, true);
            rdbNormallyOpen.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 125, true);

            lblSelectAllZone.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 126, true);
            lblPriorty.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 127, true);

            btnOptionTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 139, true);
            btnChimeTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 140, true);
            btnTriggerTab.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 141, true);

            lblSorgente.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 152, true);
            lblRepetition.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);

            lblChime.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepetition.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblPause.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblMaxStreamPriority.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 172, true);
            // This label reuses entry 114, so it always shows the same caption as `lblIp`.
            lblIpAudioServer.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 114, true);
            lblEnrolledAudioServer.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 170, true);
            lblUseList.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 171, true);

            tsmPanelSetting.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 189, true);

            // Each of the eight composed-message blocks CM1 to CM8 takes the same five entries,
            // 147 to 151. A caption change for one block must be repeated for all eight to keep
            // them alike.
            lblTypeCM1.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM1.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM1.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM1.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM1.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblTypeCM2.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM2.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM2.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM2.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM2.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblTypeCM3.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM3.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM3.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM3.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM3.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblTypeCM4.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM4.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM4.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM4.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM4.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblTypeCM5.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM5.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM5.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM5.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM5.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblTypeCM6.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM6.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM6.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM6.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM6.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblTypeCM7.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM7.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM7.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM7.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM7.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            lblTypeCM8.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 147, true);
            lblChimeCM8.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 148, true);
            lblChimeRepCM8.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 149, true);
            lblRepetionCM8.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 150, true);
            lblPauseCM8.Text = StringheFunct.CercaStringa(503, _DatiGlobali.StringheGlobali, 151, true);

            // The tone, volume and band labels read from first argument 501, and the
            // predefined-equalizer label reads from 516, not 503.
            lblTone.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 122, true);
            lblVolume.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 123, true);
            lblLow.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 124, true);
            lblMid.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 125, true);
            lblHigh.Text = StringheFunct.CercaStringa(501, _DatiGlobali.StringheGlobali, 126, true);
            lblPredefEq.Text = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 102, true);
        }

        /// <summary>
        /// Applies the default `AnchiseGraphics` styling to the main panel, the four track bars,
        /// five buttons and the four grids. Only `dgPriority` gets `true` as the second
        /// `SetDefaultTable` argument.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);

            AnchiseGraphics.SetDefaultColor(trcVolume);
            AnchiseGraphics.SetDefaultColor(trcToneLow);
            AnchiseGraphics.SetDefaultColor(trcToneMid);
            AnchiseGraphics.SetDefaultColor(trcToneHig);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAudioServerTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChimeTab);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMusicAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMusicDel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);

            //dataGrid
            AnchiseGraphics.SetDefaultTable(dgZone, false, false);
            AnchiseGraphics.SetDefaultTable(dgAudioFile, false, false);
            AnchiseGraphics.SetDefaultTable(dgSdAudioFile, false, false);
            AnchiseGraphics.SetDefaultTable(dgPriority, true, false);
            // `RowTemplate` styles apply only to rows created afterwards. This must therefore run
            // before `dgPriority` is filled, or existing rows keep their old selection colour.
            dgPriority.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Transparent;

            // Repaints the control so the colours just assigned become visible.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Builds a one-table `DataSet` with two string columns and binds it to `cb`.
        /// `DisplayMember` shows the label and `ValueMember` makes `SelectedValue` the index
        /// string. For example, picking the row for phone entry 2 yields `SelectedValue` "2", and
        /// picking the first row yields "255".
        /// </summary>
        public void RiempiComboSmsRedirect(ref MetroComboBox cb)
        {
            //costruisco la datasource
            DataSet dsNumeri = new DataSet();
            dsNumeri.Tables.Add();
            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            dsNumeri.Tables[0].Columns.Add(colIndice);
            dsNumeri.Tables[0].Columns.Add(colDescrizione);
            object[] valoriRiga = new object[2];
            //aggiungo riga senza selezione
            valoriRiga = new object[2];
            // The first row uses 255 as its value, the same value that `FormToStruct` treats as an
            // empty slot in the composed-message combos.
            valoriRiga[0] = ((UInt32)255).ToString();
            valoriRiga[1] = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);
            dsNumeri.Tables[0].Rows.Add(valoriRiga);
            // Aggiungo tutti i numeri disponibili
            for (Int32 numero = 0; numero < 32; numero++)
            {
                valoriRiga = new object[2];
                valoriRiga[0] = numero.ToString();
                // Reads `NumTel` entries 0 to 31 of the node's `DialerCompact`, so that collection
                // must hold at least 32 entries.
                valoriRiga[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[numero].Label;
                dsNumeri.Tables[0].Rows.Add(valoriRiga);
            }
            cb.DataSource = dsNumeri.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Saves the form into the structure before the base handler runs, while the child controls
        /// still exist. Edits made since the last save are therefore kept when the control is torn
        /// down.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura == true)
            {
                FormToStruct();
            }
            base.OnHandleDestroyed(e);
        }

        #region FormToStruct
        /// <summary>
        /// Does nothing unless `AggiornaStruttura` is true. Call order matters: the grids are
        /// written before the composed-message loop, which can then override some priorities they
        /// set.
        /// </summary>
        public void FormToStruct()
        {
            if (AggiornaStruttura == true)
            {
                // A box left empty or malformed makes its parse or conversion throw: that field keeps
                // its stored value and the fields after it are still written.
                byte[] ip;
                try
                {
                    ip = System.Net.IPAddress.Parse(txtIp.Text).GetAddressBytes();
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip = Convert.ToUInt32(((ip[3] * 256u + ip[2]) * 256u + ip[1]) * 256u + ip[0]);
                }
                catch (Exception) { }
                try
                {
                    ip = System.Net.IPAddress.Parse(txtNetMask.Text).GetAddressBytes();
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.netmask = Convert.ToUInt32(((ip[3] * 256u + ip[2]) * 256u + ip[1]) * 256u + ip[0]);
                }
                catch (Exception) { }
                try
                {
                    ip = System.Net.IPAddress.Parse(txtGateway.Text).GetAddressBytes();
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.gateway = Convert.ToUInt32(((ip[3] * 256u + ip[2]) * 256u + ip[1]) * 256u + ip[0]);
                }
                catch (Exception) { }
                // `Convert.ToUInt16` throws on empty text, non-digits, or values above 65535. The
                // catch then leaves the stored port unchanged.
                try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port = Convert.ToUInt16(txtCommPort.Text); } catch (Exception) { }
                try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portRx = Convert.ToUInt16(txtAudioServerPortRx.Text); } catch (Exception) { }
                try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.udp_portTx = Convert.ToUInt16(txtAudioServerPortTx.Text); } catch (Exception) { }
                // `Convert.ToByte` limits the priority to 0–255, and anything outside that keeps
                // the stored value.
                try { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.MaxStreamPriority = Convert.ToByte(txtMaxStreamPriority.Text); } catch (Exception) { }
                // `Convert.ToByte(bool)` gives 1 for checked and 0 for unchecked. It cannot fail,
                // so these two lines need no try block.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.Enrolled = Convert.ToByte(ckbEnrolledAudioServer.Checked);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.AudioServer.UseList = Convert.ToByte(ckbUseList.Checked);

                //aggiorna
                FormToPriority();
                FormToAudioFileChime();
                FormToSdChime();

                // Flushes row edits still held in the editors. `oldRowServer` and `_AuxIn` are set
                // back to -1 after writing, so a second call does not write them again. `oldRow`
                // keeps its value, so each later call writes that source row again.
                if (oldRowServer < 0) { } else { AudioServerToStruct(oldRowServer); oldRowServer = -1; }
                if (_AuxIn == -1) { } else { AuxToStruct(_AuxIn); _AuxIn = -1; }
                if (oldRow < 0) { } else { SorgenteToStruct(oldRow); }

                /*messaggio composto*/
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[0].Label = txtLabelMsg1.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[1].Label = txtLabelMsg2.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[2].Label = txtLabelMsg3.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[3].Label = txtLabelMsg4.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[4].Label = txtLabelMsg5.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[5].Label = txtLabelMsg6.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[6].Label = txtLabelMsg7.Text;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[7].Label = txtLabelMsg8.Text;

                // For each composed message, all four slots are first set to 255. Combos are then
                // read in order, and a slot is read only while the previous one is not 255, so the
                // first empty slot ends the chain. For example, combos 5, 255, 7, 2 store 5, 255,
                // 255, 255.
                for (int ZonaLoop = 0; ZonaLoop < 8; ZonaLoop++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 0] = 255;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 1] = 255;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 2] = 255;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 3] = 255;

                    // Builds names such as "cmbMsg31" (message 3, slot 1) and searches all nested
                    // controls. The `[0]` throws if no control of that name exists. A null
                    // `SelectedValue` converts to 0, not 255, so it counts as a filled slot.
                    ComboBox c = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (ZonaLoop + 1).ToString() + "1", true)[0];
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 0] = Convert.ToByte(c.SelectedValue);
                    if (Convert.ToByte(c.SelectedValue) != 255)
                    {
                        c = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (ZonaLoop + 1).ToString() + "2", true)[0];
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 1] = Convert.ToByte(c.SelectedValue);
                        if (Convert.ToByte(c.SelectedValue) != 255)
                        {
                            c = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (ZonaLoop + 1).ToString() + "3", true)[0];
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 2] = Convert.ToByte(c.SelectedValue);
                            if (Convert.ToByte(c.SelectedValue) != 255)
                            {
                                c = (ComboBox)pnlCmpMsg.Controls.Find("cmbMsg" + (ZonaLoop + 1).ToString() + "4", true)[0];
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[ZonaLoop, 3] = Convert.ToByte(c.SelectedValue);
                            }
                        }
                    }

                    // The type combo's value goes through `ImpostaPriority` as a string. When
                    // nothing is selected, the stored priority, possibly just set by
                    // `FormToPriority`, stays as it is.
                    c = (ComboBox)pnlCmpMsg.Controls.Find("cmbType" + (ZonaLoop + 1).ToString(), true)[0];
                    if (c.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[ZonaLoop].Priority = ImpostaPriority(c.SelectedValue.ToString());

                    c = (ComboBox)pnlCmpMsg.Controls.Find("cmbChimeC" + (ZonaLoop + 1).ToString(), true)[0];
                    // Composed message N uses source code 70 + N − 1. For example, `cmbChimeC3`
                    // writes `SourcePrg[72]`, the same codes `FormToPriority` sends to
                    // `ComposedMexPanelPrg`.
                    if (c.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[ZonaLoop + 70].ChimeID = Convert.ToByte(c.SelectedValue);
                    c = (ComboBox)pnlCmpMsg.Controls.Find("cmbCRep" + (ZonaLoop + 1).ToString(), true)[0];
                    if (c.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[ZonaLoop + 70].ChimeRepetition = Convert.ToByte(c.SelectedValue);
                    c = (ComboBox)pnlCmpMsg.Controls.Find("cmbRep" + (ZonaLoop + 1).ToString(), true)[0];
                    if (c.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[ZonaLoop + 70].Repetition = Convert.ToByte(c.SelectedValue);
                    TextBox t = (TextBox)pnlCmpMsg.Controls.Find("txtPauseC" + (ZonaLoop + 1).ToString(), true)[0];
                    byte p = 0;
                    // A pause that does not parse as a byte (empty, negative, above 255) is
                    // skipped and the stored value is left as it was, as in the grids' pause column.
                    if (byte.TryParse(t.Text, out p)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[ZonaLoop + 70].Pause = p;
                }
            }
        }

        /// <summary>
        /// Copies each row of `dgAudioFile` into `SourcePrg`. Cell 0 holds a 1-based file number,
        /// and cells 5 to 8 hold chime ID, chime repetition, repetition and pause.
        /// </summary>
        public void FormToAudioFileChime()
        {
            for (int cnt = 0; cnt < dgAudioFile.RowCount; cnt++)
            {
                // Maps the file number onto codes from 80 upward, so file 1 is `SourcePrg[80]` and
                // file 5 is `SourcePrg[84]`.
                int audioFile = Convert.ToInt32(dgAudioFile.Rows[cnt].Cells[0].Value) - 1 + 80;
                // An empty cell converts to 0. A non-numeric or out-of-range cell throws, and
                // since there is no catch here, the rest of `FormToStruct` after this call does
                // not run.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].ChimeID = Convert.ToByte(dgAudioFile.Rows[cnt].Cells[5].Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].ChimeRepetition = Convert.ToByte(dgAudioFile.Rows[cnt].Cells[6].Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].Repetition = Convert.ToByte(dgAudioFile.Rows[cnt].Cells[7].Value);
                // `Convert.ToString` of an empty cell gives "", which fails `TryParse`, so the
                // stored pause is kept.
                if (byte.TryParse(Convert.ToString(dgAudioFile.Rows[cnt].Cells[8].Value), out byte pausa)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].Pause = pausa;
            }
        }

        /// <summary>
        /// Same row-to-`SourcePrg` copy as `FormToAudioFileChime`, but for `dgSdAudioFile`, with
        /// the same cell layout.
        /// </summary>
        public void FormToSdChime()
        {
            for (int cnt = 0; cnt < dgSdAudioFile.RowCount; cnt++)
            {
                // SD file numbers start at code 10, so file 1 is `SourcePrg[10]` and file 60 would
                // be `SourcePrg[69]`.
                int audioFile = Convert.ToInt32(dgSdAudioFile.Rows[cnt].Cells[0].Value) - 1 + 10;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].ChimeID = Convert.ToByte(dgSdAudioFile.Rows[cnt].Cells[5].Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].ChimeRepetition = Convert.ToByte(dgSdAudioFile.Rows[cnt].Cells[6].Value);
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].Repetition = Convert.ToByte(dgSdAudioFile.Rows[cnt].Cells[7].Value);
                if (byte.TryParse(Convert.ToString(dgSdAudioFile.Rows[cnt].Cells[8].Value), out byte pausa)) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[audioFile].Pause = pausa;
            }
        }

        /// <summary>
        /// Routes each priority row by the source code in cell 3 and stores the byte in cell 4.
        /// Below 10 goes to `AudioSourcePanelPrg[code]`, 10–69 to `SDMexPriority[code−10]`, 70–79
        /// to `ComposedMexPanelPrg[code−70]`, and 80 up to `FlashMexPriority[code−80]`. For
        /// example, code 83 writes `FlashMexPriority[3]`.
        /// </summary>
        public void FormToPriority()
        {
            // Sorting also reorders the visible grid. Because each write is keyed by the code
            // rather than the row position, the order matters only when two rows share a code: the
            // later row in sorted order wins.
            dgPriority.Sort(dgPriority.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            for (int i = 0; i < dgPriority.RowCount; i++)
            {
                //SorObjPrg
                if (Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) < 10)
                {
                    // An empty code cell converts to 0, so such a row writes
                    // `AudioSourcePanelPrg[0]`.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.AudioSourcePanelPrg[Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value)].Priority = Convert.ToByte(dgPriority.Rows[i].Cells[4].Value);
                }
                //SDcard
                else if (Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) >= 10 && Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) < 70)
                {
                    // The subtraction makes the index zero-based within the SD range, so code 10
                    // is `SDMexPriority[0]`.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.SDMexPriority[Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) - 10] = Convert.ToByte(dgPriority.Rows[i].Cells[4].Value);
                }
                //message composer
                else if (Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) >= 70 && Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) < 80)
                {
                    // Codes 70–79 address `ComposedMexPanelPrg[0..9]`. Only entries 0–7 are later
                    // overridden by the `cmbType` combos in `FormToStruct`.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.ComposedMexPanelPrg[Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) - 70].Priority = Convert.ToByte(dgPriority.Rows[i].Cells[4].Value);
                }
                //flash
                else if (Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) >= 80)
                {
                    // This branch has no upper bound, so every code of 80 or more is treated as a
                    // flash message.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.FlashMexPriority[Convert.ToInt32(dgPriority.Rows[i].Cells[3].Value) - 80] = Convert.ToByte(dgPriority.Rows[i].Cells[4].Value);
                }
            }
        }
        #endregion
    }
}
