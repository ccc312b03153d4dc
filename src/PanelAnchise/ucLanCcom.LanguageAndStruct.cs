using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLanCcom : UserControl
    {
        private void ImpostaLingua()
        {
            lblSupervisionType.Text = StringheFunct.CercaStringa(326, _DatiGlobali.StringheGlobali, 104);
            lblAbilitaServer.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 414);
            lblVersionFrom.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 415);

            lblMit.Text = StringheFunct.CercaStringa(318, _DatiGlobali.StringheGlobali, 104);
            lblSubjct.Text = StringheFunct.CercaStringa(318, _DatiGlobali.StringheGlobali, 103);

            lblSn.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 100);
            lblIp.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 101);
            lblNetMask.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 102);
            lblGateway.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 103);
            lblDnsServer.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 104);
            lblCommPort.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 105);
            lblWebPort.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 106);
            lblSSLport.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 107);
            lblUpnc.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 108);
            lblDhcp.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 109);
            lblTimezone.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 110);

            lblMailSetting.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 111);
            lblSender.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 112);
            lblSmtpServer.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 113);
            lblSmtpServer.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 114);
            lblSmtPort.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 115);
            lblMailUser.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 116);
            lblMailPass.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 117);
            lblSSL.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 118);
            lblAutentication.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 119);

            lblDnsSetting.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 120);
            lblDnsUser.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 116);
            lblDnsPass.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 117);
            lblRefresh.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 121);
            lblDomain.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 122);
            lblDns.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 123);

            lblNtpSetting.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 124);
            lblNtpRefresh.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 121);
            lblNtpServer.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 125);
            lblSIAIPSETTING.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 126);

            lblBacnetTitle.Text = StringheFunct.CercaStringa(318, _DatiGlobali.StringheGlobali, 100);

            lblEspaSetting.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 193);

            lblWebServerSetting.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 157);

            lblServerUser.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 116);
            lblServerPass.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 117);
            lblCamera.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 163);
            lblPreset1.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 164);
            lblPreset2.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 165);

            lblComm.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 167);
            lblParita.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 168);
            lblStopBit.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 174);
            lblDataBit.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 180);
            lblBaudRate.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 179);
            lblMyAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 187);
            lblPagerAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 188);
            lblHandShake.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 189);
            lblAppendZoneLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 190);
            lblAppendPanelLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 191);
            lblIsMaster.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 192);
            lblDiscardEventLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 197);
            lblBacnet.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 195);
            lblDeviceName.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 198);
            lblDeviceID.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 199);
            lblPassBacnet.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 134);
			lblWebResetEnabled.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 400);
            lblWebSilenceEnabled.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 401);
            lblNtpToPanelEnabled.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 405);
            lblUmKe.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 407);

            ckbSiaEventLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 127);
            ckbSiaPanelLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 129);
            ckbSiaZoneLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 131);
            ckbSiaPointlabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 128);
            ckbSiaPointSet.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 130);
            ckbSiaBlockSet.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 132);
            ckbSIA_IP2RX_compatible.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 403);
            ckbSIA_ZoneSet.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 404);
            ckbSnpshotSD.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 166);
            ckbPeriodKE.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 406);

            cmbSSL.Items.Clear();
            cmbAuthentication.Items.Clear();

            cmbSSL.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 133));
            cmbSSL.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 134));
            cmbSSL.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 135));

            cmbAuthentication.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 136));
            cmbAuthentication.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 137));
            cmbAuthentication.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 138));
            cmbAuthentication.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 139));

            btnFrontTab.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 140);
            btnActionTab.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 141) + " " + StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 147);
            btnActionCentraleTab.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 141);
            btnAddressTab.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 142);
            btnOnvifTab.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 143);
            btnBacnetTab.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 144);
            btnEvacTab.Text = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 101);
            btnMapTab.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 409);

            lblEmpty.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 103);
            lblAddNew.Text = StringheFunct.CercaStringa(317, _DatiGlobali.StringheGlobali, 104);

            btnSerial.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 101);

            ttMenuButton.SetToolTip(btnGmail, StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 408));
            ttMenuButton.SetToolTip(btnClearEspa444, StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 194));
            ttMenuButton.SetToolTip(btnNewMap, StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 104));
            ttMenuButton.SetToolTip(btnChangeImage, StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 105));
            ttMenuButton.SetToolTip(btnDeleteMaps, StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 106));
            ttMenuButton.SetToolTip(btnAddMarker, StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 112));
            ttMenuButton.SetToolTip(btnAddLink, StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 113));
            ttMenuButton.SetToolTip(btnAddAction, StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 114) + " " + StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 147));
            ttMenuButton.SetToolTip(btnActionCentraleTab, StringheFunct.CercaStringa(313, _DatiGlobali.StringheGlobali, 114));
            ttMenuButton.SetToolTip(btnCaricaFileLic, StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 131));
            ttMenuButton.SetToolTip(btnActive, StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 132));
            ttMenuButton.SetToolTip(btnCloud, StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 138));

            lblModBusDaIP.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 412);

            lbl485InGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 103);
            lblInput.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 104);
            lblOutput.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 110);
            lblSilenceInGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 106);
            lblOffDIalerInGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 107);
            lblResetInGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 108);
            lblTestDialerInGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 109);
            lblExtinguishmentOutGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 111);
            lblSilenceOutGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 112);
            lblOffDialerOutGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 113);
            lblDialerOnOutGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 114);
            lblFaultOutGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 115);
            lblResetOutGroups.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 116);

            lblLogPrinter.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 117);
            lblFormat.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 412);
            lblRts.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 121);

            lblRS232_1.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 122);
            lblRS232_2.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 123);
            lblRS485_1.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 124);
            lblRS485_2.Text = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 125);

            lblAppendPointAddress.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 112); //Append point address
            lblSmartLevel.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113); //SMART LEVEL
            lblLabel.Text = StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 110); //Labels

            lblTacitabile.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 126);
            lblOutputLatched.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 402);
            lblLogOutActivation.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 128);
            lblCurrentSmartlevel.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113);

            ckbSmartLAdd1.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " 1";
            ckbSmartLAdd2.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " 2";
            ckbSmartLAdd3.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " 3";
            ckbSmartLAdd4.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 113) + " 4";

            lblOutputGroups.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 105); //Output groups
            lblLangCode.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 135); //Language code
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFrontTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddressTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnBacnetTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEvacTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMapTab);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddActionEmpty);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionFake);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnRefreshFake);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnShow);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClear);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnvifDel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGmail);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnClearEspa444);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnReadOnvif);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnWriteOnvif);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActionDel);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDeleteMaps);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnNewMap);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddMarker);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnChangeImage);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddLink);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAddAction);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCaricaFileLic);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnActive);

            AnchiseGraphics.SetDefaultTable(dgAzioni, false, false);
            AnchiseGraphics.SetDefaultTable(dgAzioniCentrale, false, false);
            AnchiseGraphics.SetDefaultTable(dgRubrica, false, false);

            Refresh();
            Invalidate();
        }

        public void FormtoStruct485IN()
        {
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[0] = Convert.ToByte(cmbRS232_1.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[1] = Convert.ToByte(cmbRS232_2.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[2] = Convert.ToByte(cmbRS485_1.SelectedValue);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[3] = Convert.ToByte(cmbRS485_2.SelectedValue);


            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[2] == 1 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Service[3] == 1)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Smart485InPrg.AddressMask = 0;
                for (byte I = 0; I < nudNum485.Value; I++)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Smart485InPrg.AddressMask = AnchiseFunction.SetBit16(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Smart485InPrg.AddressMask, I, true);
                }
            }
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Smart485InPrg.AddressMask = 0;


            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.LogService_Prg.Format = 0;
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.LogService_Prg.Rts = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.LogService_Prg.Rts, 0, ckbRts.Checked);


        }
        public void FormToStruct()
        {
            FormtoStruct485IN();

            ExtractPrg(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);
            Espa444ToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Espa444);

            if (oldRow >= 0)
            {
                UnBodyActionToStruct(0, oldRow);
                FormToAction(oldRow);
            }

            dgAzioniCentrale.CommitEdit(DataGridViewDataErrorContexts.Commit);
            dgAzioniCentrale.EndEdit();

            if (oldRowActionCentrale >= 0)
            {
                UnBodyActionToStructAzioneCen(0, oldRowActionCentrale);
            }

            if (oldRowContacts >= 0)
            {
                NumTelToStruct(oldRowContacts, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact);
            }

            try
            {
                pnl_evac.FormToStruct();
                if (pnl_evac.oldRow >= 0)
                {
                    pnl_evac.UnaZonaToStruct(0, pnl_evac.oldRow);
                }
            }

            catch (Exception ex) { logger.Warn(ex.Message); }

            if (oldRowOutput >= 0)
            {
                FormtoOutput(oldRowOutput);
            }
        }

        public void StructToForm_Afterwrite()
        {
            if (oldRow < 0) return;
            StructToUnBodyAction(oldRow);
            StructToAction(oldRow);
        }

        private void StructToEspa444(AnchiseGeneral.T_Espa444Prg Espa444)
        {
            try
            {
                cmbSeriale.SelectedValue = Espa444.Port;
                cmbParita.SelectedValue = Espa444.Flag.Parity;


                cmbStopBit.SelectedValue = Espa444.Flag.Stop;
                cmbBaudRate.SelectedIndex = Espa444.BitRate;
                try
                {
                    if (Espa444.MyAddress != "0" && Espa444.MyAddress != "")
                        cmbMyAddress.SelectedIndex = Convert.ToByte(Convert.ToByte(Espa444.MyAddress) - 1);
                    else
                        cmbMyAddress.SelectedIndex = 0;

                }
                catch (Exception ex) { logger.Warn(ex.Message); cmbMyAddress.SelectedIndex = 0; }
                cmbDataBit.SelectedIndex = Espa444.Flag.DataBit;
                try
                {
                    if (Espa444.PagerAddress != "0" && Espa444.PagerAddress != "")
                        cmbPagerAddress.SelectedIndex = Convert.ToByte(Convert.ToByte(Espa444.PagerAddress) - 1);
                    else
                        cmbPagerAddress.SelectedIndex = 0;
                }
                catch (Exception ex) { logger.Warn(ex.Message); cmbPagerAddress.SelectedIndex = 0; }

                ckbIsMaster.Checked = AnchiseFunction.IsBitSet(Espa444.Flag.IsMaster, 0);
                ckbAppendPanelLabel.Checked = AnchiseFunction.IsBitSet(Espa444.Option.AppendPanelLabel, 0);
                ckbAppendZoneLabel.Checked = AnchiseFunction.IsBitSet(Espa444.Option.AppendZoneLabel, 0);
                ckbDiscardEventLabel.Checked = AnchiseFunction.IsBitSet(Espa444.Option.DiscardEventLabel, 0);
                ckbAppendPointAddress.Checked = AnchiseFunction.IsBitSet(Espa444.Option.AppendPointAddress, 0);
                ckbLangCode.Checked = AnchiseFunction.IsBitSet(Espa444.Option.LangCode, 0);

                cmbHandShake.SelectedIndex = Convert.ToByte(Espa444.Flag.HandShake);
                cmbSupervisionType.SelectedValue = Espa444.Option.SupervisionType;
            }
            catch (Exception ex) { logger.Error(ex.Message); }
        }
        private void Espa444ToStruct(ref AnchiseGeneral.T_Espa444Prg Espa444)
        {
            try
            {
                Espa444.Port = Convert.ToByte(cmbSeriale.SelectedValue.ToString());
                if (cmbParita.SelectedValue != null) Espa444.Flag.Parity = Convert.ToByte(cmbParita.SelectedValue.ToString());

                if (cmbStopBit.SelectedValue != null) Espa444.Flag.Stop = Convert.ToByte(cmbStopBit.SelectedValue.ToString());
                if (cmbBaudRate.SelectedIndex >= 0) Espa444.BitRate = Convert.ToByte(cmbBaudRate.SelectedIndex);
                if (cmbDataBit.SelectedIndex >= 0) Espa444.Flag.DataBit = Convert.ToByte(cmbDataBit.SelectedIndex);
                if (cmbHandShake.SelectedIndex >= 0) Espa444.Flag.HandShake = Convert.ToByte(cmbHandShake.SelectedIndex);

                if (cmbMyAddress.SelectedIndex >= 0) Espa444.MyAddress = Convert.ToString(cmbMyAddress.Text);
                if (cmbPagerAddress.SelectedIndex >= 0) Espa444.PagerAddress = Convert.ToString(cmbPagerAddress.Text);

                Espa444.Flag.IsMaster = AnchiseFunction.SetBit(Espa444.Flag.IsMaster, 0, ckbIsMaster.Checked);

                Espa444.Option.AppendPanelLabel = AnchiseFunction.SetBit(Espa444.Option.AppendPanelLabel, 0, ckbAppendPanelLabel.Checked);
                Espa444.Option.AppendZoneLabel = AnchiseFunction.SetBit(Espa444.Option.AppendZoneLabel, 0, ckbAppendZoneLabel.Checked);
                Espa444.Option.DiscardEventLabel = AnchiseFunction.SetBit(Espa444.Option.DiscardEventLabel, 0, ckbDiscardEventLabel.Checked);

                Espa444.Option.AppendPointAddress = AnchiseFunction.SetBit(Espa444.Option.AppendPointAddress, 0, ckbAppendPointAddress.Checked);
                Espa444.Option.LangCode = AnchiseFunction.SetBit(Espa444.Option.LangCode, 0, ckbLangCode.Checked);
                Espa444.Option.SupervisionType = Convert.ToByte(cmbSupervisionType.SelectedValue);
            }
            catch (Exception ex) { logger.Error(ex.Message); }
        }
    }
}
