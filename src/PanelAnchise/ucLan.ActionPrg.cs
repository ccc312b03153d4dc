/*
 * Moves the LAN setup of the node picked by _A[0] and _A[1] between a T_LanPrg structure and this
 * control's fields. ShowPrg copies the structure into text boxes, check boxes, combos, the
 * address-book modules and the action grid. ExtractPrg, helped by setLanConfigFlag and
 * FormToStructAddressBook, copies the fields back into a structure. The grid dgAzioni ties each
 * row to one slot of the node's 100-entry LanActionPrg table through its Index column, and columns
 * 1 to 32 hold the bits of that slot's MaskIP. AddActionLan and EliminaAction take and free slots
 * in the shared _Ram_Globale entry, with oldRow holding the slot being edited and onLoad true
 * while a slot is loaded into the editors. Map, ONVIF and BACnet work is passed on to pnl_map,
 * pnl_onvif and pnl_bacnet.
 */
using System;
using System.Text;
using NLog;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
  public partial class ucLan : UserControl
  {
    //-----------------------------------------------------------------
    //
    // Funzioni proprietà delle Interfacce
    //
    //-----------------------------------------------------------------
    private void bntAddLink_Click(object sender, EventArgs e)
    {
      // The map panel does the work; this handler and the two below only pass on the click with
      // its original sender and arguments.
      pnl_map.onAddLink(sender, e);
    }

    private void btnAddAction_Click(object sender, EventArgs e)
    {
      pnl_map.addActionBtn_Click(sender, e);
    }

    private void btnAddMarker_Click(object sender, EventArgs e)
    {
      pnl_map.btnAddPoint_Click(sender, e);
    }

    public void AddOnvifCamera()
    {
      pnl_onvif.NewCamera();
    }

    public void DelOnvifCamera()
    {
      pnl_onvif.DelCamera();
    }

    /// <summary>
    /// LeggiOnvifCamera
    ///
    /// Leggi il programma delle Telecamere ONVIF da PC a memoria di lavoro
    /// </summary>
    public bool LeggiOnvifCamera()
    {
      // risultato starts as true, so if LeggiOnvifCam throws, the message is logged as a warning
      // and the caller still gets true; otherwise the panel's own result is returned.
      bool risultato = true;
      try
      {
        risultato = pnl_onvif.LeggiOnvifCam();
      }
      catch (Exception Ex)
      {
        logger.Warn(Ex.Message);
      }

      return risultato;
    }

    /// <summary>
    /// ScriviOnvifCamera
    ///
    /// Scrivi il programma inserito nelle telecamere ONVIF da memoria di lavoro a PC
    /// </summary>
    public bool ScriviOnvifCamera()
    {
      // There is no catch here, so any exception from ScriviOnvifCam reaches the caller.
      return pnl_onvif.ScriviOnvifCam();
    }

    /// <summary>
    /// ScriviBacnet
    ///
    /// Scrivi il programma Bacnet da memoria di lavoro al PC
    /// </summary>
    public bool ScriviBacnet()
    {
      // Exceptions from the BACnet panel are not caught here either.
      return pnl_bacnet.ScriviBacnet();
    }

    /// <summary>
    /// LeggiBacnet
    ///
    /// Leggi il programma Bacnet da  PC a memoria di lavoro
    /// </summary>
    public bool LeggiBacnet()
    {
      // Same pattern as LeggiOnvifCamera: a thrown exception is logged and the initial true is
      // returned.
      bool risultato = true;
      try
      {
        risultato = pnl_bacnet.LeggiBacnet();
      }
      catch (Exception Ex)
      {
        logger.Warn(Ex.Message);
      }

      return risultato;
    }
    #region event handler
    /// <summary>
    /// Adds a grid row for the first free action slot and loads that slot into the editors. A slot
    /// counts as free when its MaskIP is 0 and no grid row already carries its index, because a row
    /// added earlier but not yet given any bit still has MaskIP 0.
    /// </summary>
    public void AddActionLan()
    {
      int idx=0;
      // The slot in oldRow is passed to UnBodyActionToStruct and FormToAction here, before oldRow
      // is overwritten below; a negative oldRow means no slot is open and this step is skipped.
      if (oldRow >= 0)
      {
        UnBodyActionToStruct(0, oldRow);
        FormToAction(oldRow);
      }
      // Example: slots 0 and 1 have bits set, and slot 2 has MaskIP 0 but already has a grid row,
      // so the scan adds a row for slot 3. If all 100 slots are taken, no row is added, idx stays
      // 0, and the existing last row is selected with slot 0 loaded.
      for (int i = 0; i < 100; i++)
      {
        if (_Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[i].MaskIP == 0)
        {
          bool presente  = false;
          foreach (DataGridViewRow r in dgAzioni.Rows)
          {
            // Rows whose Index cell is empty cannot stand for a slot and are skipped.
            if (r.Cells["Index"].Value == null) continue;
            if (i == Convert.ToByte(r.Cells["Index"].Value))
            {
              presente = true;
              break;
            }
          }
          if (!presente)
          {
            // The new row's label cell gets the slot's stored Label and its Index cell the slot
            // number; the break stops the scan at the first free slot.
            dgAzioni.Rows.Add(false);
            dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["Index"].Value = i;
            dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[i].Label;
            idx = i;
            break;
          }
        }
      }
      // onLoad stays true while StructToUnBodyAction and StructToAction push the new slot into the
      // editors, and is set back to false afterwards.
      if (onLoad == false) onLoad = true;
      // The added row is the last one, so selecting Rows.Count - 1 highlights it.
      dgAzioni.Rows[dgAzioni.Rows.Count - 1].Selected = true;
      oldRow = idx;
      StructToUnBodyAction(oldRow);
      StructToAction(oldRow);
      onLoad = false;
    }

    /// <summary>
    /// Errors are handled in three scopes. The SIA type block ignores its own exceptions, and the
    /// address book logs an error and carries on. Anything else goes to the outer catch, which logs
    /// a warning and leaves every later control unchanged.
    /// </summary>
    public void ShowPrg(T_LanPrg LanPrg)
    {
      int idx;
      try
      {
        System.Net.IPAddress ipAddress;
        //
        ipAddress = new System.Net.IPAddress(LanPrg.LanConfig.ip);
        txtIp.Text = ipAddress.ToString();
        // Old_ip in the shared node entry is set to the IP being shown.
        _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanConfig.Old_ip = LanPrg.LanConfig.ip;

        ipAddress = new System.Net.IPAddress(LanPrg.LanConfig.subnet_mask);
        txtNetMask.Text = ipAddress.ToString();
        ipAddress = new System.Net.IPAddress(LanPrg.LanConfig.gateway);
        txtGateway.Text = ipAddress.ToString();
        ipAddress = new System.Net.IPAddress(LanPrg.LanConfig.dns);
        txtDnsServer.Text = ipAddress.ToString();


        txtCommPort.Text = LanPrg.LanConfig.com_port.ToString();
        // Only zero versus non-zero matters here; ExtractPrg writes back 1 for checked and 0 for
        // unchecked.
        if (LanPrg.LanConfig.ssl_port != 0) ckbSSL.Checked = true;
        else ckbSSL.Checked = false;
        txtWebPort.Text = LanPrg.LanConfig.web_port.ToString();

        // Each check box mirrors one bit of LanConfig.Flags.
        ckbUPNP.Checked           = (LanPrg.LanConfig.Flags & (byte)PnlNet_t_LanConf_F.UPnP) > 0 ? true : false;
        ckbDhcp.Checked           = (LanPrg.LanConfig.Flags & (byte)PnlNet_t_LanConf_F.Dhcp) > 0 ? true : false;
        ckbBacnet.Checked         = (LanPrg.LanConfig.Flags & (byte)PnlNet_t_LanConf_F.Bacnet) > 0 ? true : false;
        ckbWebResetEnabled.Checked   = (LanPrg.LanConfig.Flags & (byte)PnlNet_t_LanConf_F.WebResetEnabled) > 0 ? true : false;
        ckbWebSilenceEnabled.Checked = (LanPrg.LanConfig.Flags & (byte)PnlNet_t_LanConf_F.WebSilenceEnabled) > 0 ? true : false;
        ckbNtpToPanelEnabled.Checked = (LanPrg.LanConfig.Flags & (byte)PnlNet_t_LanConf_F.NtpToPanelEnabled) > 0 ? true : false;
        ckbModBusDaIP.Checked        = (LanPrg.LanConfig.Flags & (byte)PnlNet_t_LanConf_F.ModBusDaIP) > 0 ? true : false;

        System.Text.Encoding enc = System.Text.Encoding.UTF8;
        // Each byte field is decoded whole, so trailing zero bytes become '\0' characters at the
        // end of the text; ExtractPrg turns them back into zero bytes.
        txtServerUser.Text = new string(enc.GetChars(LanPrg.LanServices.auth.user));
        txtServerPass.Text = new string(enc.GetChars(LanPrg.LanServices.auth.pass));
        // A stored "admin" is followed by '\0' in the field itself (a text box may drop the
        // zeros), and ExtractPrg writes "admin" when the box is unchecked and "custom" when it is
        // checked.
        if (enc.GetString(LanPrg.LanServices.auth.user, 0, 6) != "admin\0") ckbAbilitaServer.Checked = true;
        //
        txtSmtpPort.Text = LanPrg.LanServices.email.smtp_port.ToString();
        txtSmtpServer.Text = new string(enc.GetChars(LanPrg.LanServices.email.smtp));
        txtMailUser.Text = new string(enc.GetChars(LanPrg.LanServices.email.user));
        txtMailPass.Text = new string(enc.GetChars(LanPrg.LanServices.email.pass));
        txtMittente.Text = new string(enc.GetChars(LanPrg.LanServices.email.sender));
        txtSubject.Text = new string(enc.GetChars(LanPrg.LanServices.email.subject));
        // The enum byte is used directly as SelectedIndex, so the items of these combos must
        // follow enum order. An ssl value above STARTTLS is shown as STARTTLS, while an auth value
        // above LOGIN falls back to PLAIN rather than LOGIN.
        if (Convert.ToByte(LanPrg.LanServices.email.ssl) > (byte)T_SSL_Mode.STARTTLS) LanPrg.LanServices.email.ssl = T_SSL_Mode.STARTTLS;
        cmbSSL.SelectedIndex = Convert.ToByte(LanPrg.LanServices.email.ssl);
        if (Convert.ToByte(LanPrg.LanServices.email.auth) > (byte)T_AutenticationMode.LOGIN) LanPrg.LanServices.email.auth = T_AutenticationMode.PLAIN;
        cmbAuthentication.SelectedIndex = Convert.ToByte(LanPrg.LanServices.email.auth);
        // Ddns
        txtRefresh.Text = LanPrg.LanServices.ddns.refresh.ToString();
        txtDomain.Text = new string(enc.GetChars(LanPrg.LanServices.ddns.domain));
        txtDnsUser.Text = new string(enc.GetChars(LanPrg.LanServices.ddns.user));
        txtDnsPass.Text = new string(enc.GetChars(LanPrg.LanServices.ddns.pass));

        // Unknown protocol values fall back to the last supported one, TALMENEX_DDNS.
        if (Convert.ToByte(LanPrg.LanServices.ddns.proto) > (byte)ddns_proto_t.TALMENEX_DDNS) LanPrg.LanServices.ddns.proto = ddns_proto_t.TALMENEX_DDNS;
        // The protocol value is used as cmbDns's index, so its items must follow ddns_proto_t
        // order.
        cmbDns.SelectedIndex = Convert.ToByte(LanPrg.LanServices.ddns.proto);

        txtNtpRefresh.Text = LanPrg.LanServices.ntp.refresh.ToString();
        txtNtpServer.Text = new string(enc.GetChars(LanPrg.LanServices.ntp.server));

        // SIA
        ckbSiaEventLabel.Checked   = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_EVN_FLAG) > 0 ? true : false;
        ckbSiaPanelLabel.Checked   = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_PAN_FLAG) > 0 ? true : false;
        ckbSiaZoneLabel.Checked    = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_ZONE_FLAG) > 0 ? true : false;
        ckbSiaPointlabel.Checked   = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_POINT_FLAG) > 0 ? true : false;
        ckbSiaPointSet.Checked     = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_DEVICE_FLAG) > 0 ? true : false;
        ckbSiaBlockSet.Checked     = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_BLOCK_FLAG) > 0 ? true : false;
        ckbSIA_IP2RX_compatible.Checked      = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_IP2RX_COMPATIBLE) > 0 ? true : false;
        ckbSIA_ZoneSet.Checked = (LanPrg.LanServices.SIAFlag.SIAFlags & (byte)LanPrg_t_SIAFlag.ADD_ZONE_SET) > 0 ? true : false;
    
        // Setting nudPeriodKE.Value throws if Period lies outside the control's Minimum to Maximum
        // range, which sends control to the outer catch. A Period of 0 leaves ckbPeriodKE
        // unchecked.
        nudPeriodKE.Value = Convert.ToDecimal(LanPrg.LanServices.SIAFlag.Period);
        if(LanPrg.LanServices.SIAFlag.Period == 0) ckbPeriodKE.Checked = false;
        else ckbPeriodKE.Checked = true;

        try
        {
          // Only bits 0 to 3 of SIA_type are copied into SIAOption, which picks the cmbSiaType
          // item by value; bit 7 drives ckbSIA_SendMac and bits 4 to 6 are not shown. Example:
          // SIA_type 0x85 gives SIAOption 0x05 and a checked send-MAC box.
          byte SIAOption = 0;
          SIAOption = AnchiseFunction.SetBit(SIAOption, 0, AnchiseFunction.IsBitSet(LanPrg.LanServices.SIAFlag.SIA_type, 0));// Add Latency
          SIAOption = AnchiseFunction.SetBit(SIAOption, 1, AnchiseFunction.IsBitSet(LanPrg.LanServices.SIAFlag.SIA_type, 1));// Ack Timeout
          SIAOption = AnchiseFunction.SetBit(SIAOption, 2, AnchiseFunction.IsBitSet(LanPrg.LanServices.SIAFlag.SIA_type, 2));// CloseKE
          SIAOption = AnchiseFunction.SetBit(SIAOption, 3, AnchiseFunction.IsBitSet(LanPrg.LanServices.SIAFlag.SIA_type, 3));// Close C99

          cmbSiaType.SelectedValue = SIAOption;

          ckbSIA_SendMac.Checked   = AnchiseFunction.IsBitSet(LanPrg.LanServices.SIAFlag.SIA_type, 7); ;// Enable Send Mac
        }
        catch
        {
        }

        //indirizzi
        try
        {
          IPModuleAddress nIndirizzo;
          // Recipient i is shown by the i-th child of flpAddressList, cast to IPModuleAddress;
          // that module's first child container holds the named controls, which the switch fills
          // by Name.
          for (int i = 0; i < (byte)PnlNet_t_add_book.MAX_LANRECIPIENTS; i++)
          {
            if (flpAddressList.Controls[i].Controls.Count > 0)
            {
              nIndirizzo = (IPModuleAddress)flpAddressList.Controls[i];
              for (int j = 0; j < nIndirizzo.Controls[0].Controls.Count; j++)
              {
                String name = nIndirizzo.Controls[0].Controls[j].Name;
                switch (name)
                {
                  case "txtLabel":
                    (nIndirizzo.Controls[0].Controls[j] as TextBox).Text = LanPrg.AddressBook.Recipient[i].Label;
                    break;
                  case "txtAddress":
                    (nIndirizzo.Controls[0].Controls[j] as TextBox).Text = new string(enc.GetChars(LanPrg.AddressBook.Recipient[i].Address));
                    break;
                  case "cmbType":
                    (nIndirizzo.Controls[0].Controls[j] as ComboBox).SelectedIndex = LanPrg.AddressBook.Recipient[i].Tipo;
                    // ok stays true only if all 32 key bytes are printable ASCII, 32 to 126.
                    bool ok = true;
                    for (int k = 0; k < 32; k++)
                    {
                      if (LanPrg.AddressBook.Recipient[i].Key[k] < 32 || LanPrg.AddressBook.Recipient[i].Key[k] > 126) ok = false;
                    }
                    if (LanPrg.AddressBook.Recipient[i].Tipo == 2)
                    {
                      if (ok == false)
                        nIndirizzo.txtKey.Visible = ok;
                      nIndirizzo.txtKeyHex.Visible = !ok;
                    }
                    break;
                  case "cmbEncryption":
                    (nIndirizzo.Controls[0].Controls[j] as ComboBox).SelectedIndex = LanPrg.AddressBook.Recipient[i].Encryption;
                    break;
                  case "txtPort":
                    (nIndirizzo.Controls[0].Controls[j] as TextBox).Text = LanPrg.AddressBook.Recipient[i].Port.ToString();
                    break;
                  case "txtCodCli":
                    (nIndirizzo.Controls[0].Controls[j] as TextBox).Text = new string(enc.GetChars(LanPrg.AddressBook.Recipient[i].CodCliente));
                    break;
                  case "txtKey":
                    // The control found by name gets the ASCII-decoded key, and nIndirizzo.txtKey
                    // is then rebuilt one character per byte from all 32 key bytes.
                    string key  = "";

                    bool okCh = true;
                    ASCIIEncoding asciiEncoding = new ASCIIEncoding();
                    key =  asciiEncoding.GetString(LanPrg.AddressBook.Recipient[i].Key); // in esadecimale non deve essere visualizzata key
                    (nIndirizzo.Controls[0].Controls[j] as TextBox).Text = key;

                    nIndirizzo.txtKey.Text = "";
                    for (int k = 0; k < 32; k++)
                    {
                      nIndirizzo.txtKey.Text += Convert.ToChar(LanPrg.AddressBook.Recipient[i].Key[k]).ToString();
                      if (LanPrg.AddressBook.Recipient[i].Key[k] < 32 || LanPrg.AddressBook.Recipient[i].Key[k] > 126)
                        okCh = false;
                    }
                    // A key with any byte outside 32 to 126 checks ckbEsadecimale; nothing here
                    // clears that box, so a printable key leaves it as it was.
                    if (okCh == false)
                      nIndirizzo.ckbEsadecimale.Checked = true;
                    nIndirizzo.txtKeyHex.Text = "";
                    // The hex view lists only as many bytes as the key length of the encryption:
                    // 16 for AES128, 24 for AES192, and 32 for AES256 or any other value. Each
                    // byte's decimal text goes through ConvertAny2Any with bases 10 and 16 and is
                    // followed by a space.
                    int len = 32;
                    if (LanPrg.AddressBook.Recipient[i].Encryption == (byte)PnlNet_t_Lan_Encr.AES128) { len = 16; }
                    else if (LanPrg.AddressBook.Recipient[i].Encryption == (byte)PnlNet_t_Lan_Encr.AES192) { len = 24; }
                    else if (LanPrg.AddressBook.Recipient[i].Encryption == (byte)PnlNet_t_Lan_Encr.AES256) { len = 32; }

                    for (int k = 0; k < len; k++)
                      nIndirizzo.txtKeyHex.Text += AnchiseFunction.ConvertAny2Any(LanPrg.AddressBook.Recipient[i].Key[k].ToString(), 10, 16) + " ";
                    // Only for a TCP_RX5 recipient are the text and hex key boxes switched so that
                    // just one of them is visible.
                    if (LanPrg.AddressBook.Recipient[i].Tipo == (byte)PnlNet_t_add.TCP_RX5)
                    {
                      nIndirizzo.txtKey.Visible = okCh;
                      nIndirizzo.txtKeyHex.Visible = !okCh;
                    }
                    break;
                  case "cmbBckDial":
                    (nIndirizzo.Controls[0].Controls[j] as ComboBox).SelectedValue = LanPrg.AddressBook.Recipient[i].BackupByDialIdx;
                    break;
                }
              }
            }
          }
        }
        catch (Exception Ex)
        {
          logger.Error(Ex.Message);
        }
        //azioni lan

        idx = -1;

        // For each slot with bits set, the grid row whose Index equals the slot gets one check box
        // per bit in columns 1 to 32, with column 0 being the label. Example: MaskIP 0x5 checks
        // columns 1 and 3. Slots with MaskIP 0, or with no matching row, leave the grid untouched.
        for (int i = 0; i < 100; i++)
        {
          if (LanPrg.LanActionPrg[i].MaskIP != 0)
          {
            idx = -1;
            foreach (DataGridViewRow r in dgAzioni.Rows)
            {
              if (r.Cells["Index"].Value != null)
                if (Convert.ToByte(r.Cells["Index"].Value) == i) { idx = Convert.ToByte(r.Index); break; }
            }
            if (idx < 0) continue;
            for (byte j = 0; j < 32; j++)
            {
              if ((LanPrg.LanActionPrg[i].MaskIP & (1 << j)) != 0)
              {
                dgAzioni.Rows[idx].Cells[j + 1].Value = true;
              }
              else
              {
                dgAzioni.Rows[idx].Cells[j + 1].Value = false;
              }
            }
          }
        }
        cmbTimeZone.SelectedValue = new string(enc.GetChars(LanPrg.TimeZone));
        // device_id, device_name and bacnet_pass are shown as stored; ExtractPrg writes them back
        // and caps the id.
        txtDeviceID.Text = Convert.ToString(LanPrg.device_id);
        txtDeviceName.Text = LanPrg.device_name;
        txtPassBacnet.Text = LanPrg.bacnet_pass;
      }
      catch (Exception Ex)
      {
        logger.Warn(Ex.Message);
      }
    }

    /// <summary>
    /// Fills the program from the controls. An address or number box that does not parse, such as
    /// a port that is not a number, leaves its own field unchanged; the fields after it are still
    /// filled.
    /// </summary>
    public void ExtractPrg(ref T_LanPrg LanPrg)
    {
      try
      {
        Byte[] indirizzoIP;
        System.Net.IPAddress indirizzo;
        if (System.Net.IPAddress.TryParse(txtIp.Text, out indirizzo))
        {
          indirizzoIP = indirizzo.GetAddressBytes();
          LanPrg.LanConfig.ip = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
        }
        if (System.Net.IPAddress.TryParse(txtNetMask.Text, out indirizzo))
        {
          indirizzoIP = indirizzo.GetAddressBytes();
          LanPrg.LanConfig.subnet_mask = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
        }
        if (System.Net.IPAddress.TryParse(txtGateway.Text, out indirizzo))
        {
          indirizzoIP = indirizzo.GetAddressBytes();
          LanPrg.LanConfig.gateway = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
        }
        if (System.Net.IPAddress.TryParse(txtDnsServer.Text, out indirizzo))
        {
          indirizzoIP = indirizzo.GetAddressBytes();
          LanPrg.LanConfig.dns = Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(Convert.ToUInt32(indirizzoIP[3]) * 256) + indirizzoIP[2]) * 256) + indirizzoIP[1]) * 256 + indirizzoIP[0]);
        }

        if (UInt16.TryParse(txtCommPort.Text, out UInt16 commPort)) LanPrg.LanConfig.com_port = commPort;
        if (UInt16.TryParse(txtWebPort.Text, out UInt16 webPort)) LanPrg.LanConfig.web_port = webPort;

        // ssl_port carries only the on/off state here, 1 or 0, and no port number.
        if (ckbSSL.Checked) LanPrg.LanConfig.ssl_port = 1;
        else LanPrg.LanConfig.ssl_port = 0;

        setLanConfigFlag(ref LanPrg);

        System.Text.Encoding enc = System.Text.Encoding.UTF8;
        // Anything typed in txtServerUser is overwritten first; the zero padding below then puts a
        // 0 byte right after "admin", which is the sixth byte ShowPrg compares.
        if (ckbAbilitaServer.Checked) txtServerUser.Text = "custom";
        else txtServerUser.Text = "admin";
        indirizzoIP = enc.GetBytes(txtServerUser.Text);
        // Each string goes into a fixed-size array as UTF-8 and the rest of the array is zeroed.
        // The sizes are 50 bytes for the auth fields, the mail password, the subject and the DDNS
        // user and password, and 100 bytes for the SMTP server, mail user, sender, domain, NTP
        // server and time zone. Text longer than its field is cut at the byte limit, which can
        // split a multi-byte character. Example: "admin" fills bytes 0 to 4 and bytes 5 to 49
        // become 0.
        for (int i = 0; i < 50; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.auth.user[i] = indirizzoIP[i];
          else LanPrg.LanServices.auth.user[i] = 0;
        }
        indirizzoIP = enc.GetBytes(txtServerPass.Text);
        for (int i = 0; i < 50; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.auth.pass[i] = indirizzoIP[i];
          else LanPrg.LanServices.auth.pass[i] = 0;
        }
        if (UInt16.TryParse(txtSmtpPort.Text, out UInt16 smtpPort)) LanPrg.LanServices.email.smtp_port = smtpPort;
        indirizzoIP = enc.GetBytes(txtSmtpServer.Text);
        for (int i = 0; i < 100; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.email.smtp[i] = indirizzoIP[i];
          else LanPrg.LanServices.email.smtp[i] = 0;
        }
        indirizzoIP = enc.GetBytes(txtMailUser.Text);
        for (int i = 0; i < 100; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.email.user[i] = indirizzoIP[i];
          else LanPrg.LanServices.email.user[i] = 0;
        }
        indirizzoIP = enc.GetBytes(txtMailPass.Text);
        for (int i = 0; i < 50; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.email.pass[i] = indirizzoIP[i];
          else LanPrg.LanServices.email.pass[i] = 0;
        }
        indirizzoIP = enc.GetBytes(txtMittente.Text);
        for (int i = 0; i < 100; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.email.sender[i] = indirizzoIP[i];
          else LanPrg.LanServices.email.sender[i] = 0;
        }
        indirizzoIP = enc.GetBytes(txtSubject.Text);
        for (int i = 0; i < 50; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.email.subject[i] = indirizzoIP[i];
          else LanPrg.LanServices.email.subject[i] = 0;
        }
        // The combo index is cast to a byte, so a combo with no selection, index -1, is stored as
        // 255.
        LanPrg.LanServices.email.ssl = (T_SSL_Mode)(byte)cmbSSL.SelectedIndex;
        LanPrg.LanServices.email.auth = (T_AutenticationMode)(byte)cmbAuthentication.SelectedIndex;
        // ddns
        if (UInt32.TryParse(txtRefresh.Text, out UInt32 refresh)) LanPrg.LanServices.ddns.refresh = refresh;
        indirizzoIP = enc.GetBytes(txtDomain.Text);
        for (int i = 0; i < 100; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.ddns.domain[i] = indirizzoIP[i];
          else LanPrg.LanServices.ddns.domain[i] = 0;
        }
        indirizzoIP = enc.GetBytes(txtDnsUser.Text);
        for (int i = 0; i < 50; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.ddns.user[i] = indirizzoIP[i];
          else LanPrg.LanServices.ddns.user[i] = 0;
        }
        indirizzoIP = enc.GetBytes(txtDnsPass.Text);
        for (int i = 0; i < 50; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.ddns.pass[i] = indirizzoIP[i];
          else LanPrg.LanServices.ddns.pass[i] = 0;
        }
        LanPrg.LanServices.ddns.proto = (ddns_proto_t)(byte)cmbDns.SelectedIndex;

        if (UInt32.TryParse(txtNtpRefresh.Text, out UInt32 ntpRefresh)) LanPrg.LanServices.ntp.refresh = ntpRefresh;
        indirizzoIP = enc.GetBytes(txtNtpServer.Text);
        for (int i = 0; i < 100; i++)
        {
          if (i < indirizzoIP.Length) LanPrg.LanServices.ntp.server[i] = indirizzoIP[i];
          else LanPrg.LanServices.ntp.server[i] = 0;
        }

        // SIA
        LanPrg.LanServices.SIAFlag.SIAFlags = 0;
        // SIAFlags was cleared just above, so each unchecked box leaves its bit at 0 and the byte
        // matches the eight boxes ShowPrg reads.
        if (ckbSiaEventLabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_EVN_FLAG);
        if (ckbSiaPanelLabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_PAN_FLAG);
        if (ckbSiaZoneLabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_ZONE_FLAG);
        if (ckbSiaPointlabel.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_POINT_FLAG);
        if (ckbSiaPointSet.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_DEVICE_FLAG);
        if (ckbSiaBlockSet.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_BLOCK_FLAG);
        if (ckbSIA_IP2RX_compatible.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_IP2RX_COMPATIBLE);
        if (ckbSIA_ZoneSet.Checked) LanPrg.LanServices.SIAFlag.SIAFlags = Convert.ToByte(LanPrg.LanServices.SIAFlag.SIAFlags | (byte)LanPrg_t_SIAFlag.ADD_ZONE_SET);
        // Convert.ToUInt16 rounds the decimal and throws outside 0 to 65535, which sends control
        // to the catch and leaves the later fields unfilled.
        LanPrg.LanServices.SIAFlag.Period = Convert.ToUInt16(nudPeriodKE.Value);

        // Only bits 0 to 3 and bit 7 of SIA_type are rewritten, and bits 4 to 6 keep their earlier
        // values; with no cmbSiaType selection, bits 0 to 3 also stay as they were.
        byte SIA = 0;
        if (cmbSiaType.SelectedValue != null)
        {
          SIA = Convert.ToByte(cmbSiaType.SelectedValue);
          LanPrg.LanServices.SIAFlag.SIA_type = AnchiseFunction.SetBit(LanPrg.LanServices.SIAFlag.SIA_type, 0, AnchiseFunction.IsBitSet(SIA, 0));// Add Latency
          LanPrg.LanServices.SIAFlag.SIA_type = AnchiseFunction.SetBit(LanPrg.LanServices.SIAFlag.SIA_type, 1, AnchiseFunction.IsBitSet(SIA, 1));// Ack Timeout
          LanPrg.LanServices.SIAFlag.SIA_type = AnchiseFunction.SetBit(LanPrg.LanServices.SIAFlag.SIA_type, 2, AnchiseFunction.IsBitSet(SIA, 2));// CloseKE
          LanPrg.LanServices.SIAFlag.SIA_type = AnchiseFunction.SetBit(LanPrg.LanServices.SIAFlag.SIA_type, 3, AnchiseFunction.IsBitSet(SIA, 3));// Close C99
        }
        LanPrg.LanServices.SIAFlag.SIA_type = AnchiseFunction.SetBit(LanPrg.LanServices.SIAFlag.SIA_type, 7, ckbSIA_SendMac.Checked);// Enable Send Mac

        //Rubrica
        FormToStructAddressBook(ref LanPrg);

        // With no time zone selected, the TimeZone bytes are left as they were.
        if (cmbTimeZone.SelectedValue != null)
        {
          indirizzoIP = enc.GetBytes(cmbTimeZone.SelectedValue.ToString());
          for (int i = 0; i < 100; i++)
          {
            if (i < indirizzoIP.Length) LanPrg.TimeZone[i] = indirizzoIP[i];
            else LanPrg.TimeZone[i] = 0;
          }
        }
        LanPrg.device_name = txtDeviceName.Text;
        // device_id is capped at 4194303, the largest 22-bit value, so 5000000 is stored as
        // 4194303. Negative numbers pass the check unchanged, and text that is not an integer
        // leaves the field as it was.
        int device_id = 0;
        if (int.TryParse(txtDeviceID.Text, out device_id))
        {
          if (device_id > 4194303)
          {
            LanPrg.device_id = 4194303;
          }
          else
          {
            LanPrg.device_id = device_id;
          }
        }
        LanPrg.bacnet_pass = txtPassBacnet.Text;
      }
      catch (Exception Ex)
      {
        logger.Error(Ex.Message);
      }
    }

    /// <summary>
    /// Frees action slot LastRow, which is a slot number and not a grid row index. It removes the
    /// slot's grid row, resets the slot in the shared node entry to default values, then selects
    /// the grid's last row and loads that slot. A negative LastRow only sets onLoad to false.
    /// </summary>
    public void EliminaAction(int LastRow)
    {
      try
      {
        int CurrentRow = -1;
        if (LastRow >= 0)
        {
          onLoad = true;
          // Any ucBodyAction editor in pnlActionList is cleared, disposed and removed before the
          // slot it was showing is reset.
          if (pnlActionList.Controls.Find("ucBodyAction", true).Length > 0)
          {
            ucBodyAction tody = new ucBodyAction();
            tody = (ucBodyAction)pnlActionList.Controls["ucBodyAction"];
            tody.ClearCombo();
            tody.Dispose();
            foreach (Control tmp in pnlActionList.Controls)
              if (tmp is ucBodyAction) pnlActionList.Controls.Remove(tmp);
          }

          // Committing the pending edit makes the label cell hold what was typed before it is
          // saved into the slot below.
          dgAzioni.CommitEdit(DataGridViewDataErrorContexts.Commit);
          foreach (DataGridViewRow r in dgAzioni.Rows)
          {
            if (r.Cells["Index"].Value != null)
              if (Convert.ToByte(r.Cells["Index"].Value) == LastRow) { CurrentRow = Convert.ToByte(r.Index); break; }
          }
          if (CurrentRow >= 0)
          {
            _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Label = dgAzioni.Rows[CurrentRow].Cells[0].Value.ToString();
            // MaskIP 0 is what AddActionLan treats as a free slot once the row carrying this index
            // is gone.
            _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].MaskIP = 0;
            for (byte j = 0; j < 32; j++)
            {
              dgAzioni.Rows[CurrentRow].Cells[j + 1].Value = false;
            }
            dgAzioni.Rows.RemoveAt(CurrentRow);
          }
          // The slot is reset even when no grid row matched. Camera, zone, event, point, block,
          // cluster and panel fields get all-ones values, 255 for bytes and 65535 for zones, and
          // CodiceEvento gets four zero bytes. Attach and BodyIdx come from textBox21 and
          // textBox22, and Convert.ToByte throws on text that is not 0 to 255, which ends the
          // method in the catch.
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.camera = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset1 = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Camera.preset2 = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].Attach = Convert.ToByte(textBox21.Text);
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyIdx = Convert.ToByte(textBox22.Text);
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction = new T_BodyActionPrg();
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.FromZone = 65535;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.ToZone = 65535;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.FromEvent = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.ToEvent = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.FromPoint = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.ToPoint = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Block = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Cluster = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Panel = 255;
          _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.CodiceEvento = new byte[4];
          // Bit 0x02 of the new body's Flags is set only when ckbSnpshotSD is checked.
          if (ckbSnpshotSD.Checked)   _Ram_Globale.LanCluster[ _A[0] ].Nodo[_A[1]].Lan.LanActionPrg[LastRow].BodyAction.Flags |= 0x02;

          if (dgAzioni.RowCount > 0)
          {
            int lastIdx = -1;
            // The loop body runs at most once and picks the last row when two or more remain; with
            // one row, lastIdx falls back to 0, so the last row is selected either way.
            for (int i = dgAzioni.Rows.Count - 1; i > 0; i--)
            {
              lastIdx = i;
              break;
            }
            if (lastIdx < 0)
            {
              lastIdx = 0;
            }

            dgAzioni.Rows[lastIdx].Selected = true;

            // The selected row's Index cell gives the slot that is loaded and stored in oldRow.
            int d = Convert.ToByte(dgAzioni.Rows[lastIdx].Cells["Index"].Value);

            StructToUnBodyAction(d);
            StructToAction(d);
            oldRow = d;
          }
          else
          {
            // With no rows left, the action editor panel is hidden.
            panelAction.Visible = false;
          }
        }

        onLoad = false;
      }
      catch (Exception Ex)
      {
        logger.Error(Ex.Message);
      }
    }

    /// <summary>
    /// Imposta il flag dei servizi delle rete
    /// </summary>
    private void setLanConfigFlag(ref T_LanPrg LanPrg)
    {
      // Flags is zeroed first and only the bits below are set again, so the byte holds nothing but
      // what these five check boxes say.
      LanPrg.LanConfig.Flags = 0;//azzero
      //Bacnet
      if (ckbBacnet.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.Bacnet;
      if (ckbWebResetEnabled.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.WebResetEnabled;
      if (ckbWebSilenceEnabled.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.WebSilenceEnabled;
      if (ckbNtpToPanelEnabled.Checked) LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.NtpToPanelEnabled;
      if (ckbModBusDaIP.Checked)        LanPrg.LanConfig.Flags |= (byte)PnlNet_t_LanConf_F.ModBusDaIP;
    }

    #endregion
  }
}
