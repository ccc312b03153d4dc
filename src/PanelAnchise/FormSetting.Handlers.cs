/*
 * Handles the events of the settings form: closing it copies the edited values into _Ram_Globale
 * and the channel structures and writes the report header, logo and language to the database.
 * Other handlers pick a report logo image, check for and install software updates, launch a remote
 * support program, pick a PanelCloud entry from a grid and test the IAS link over IP or serial.
 * Closing is the single save point: the write button only calls Close, and FormClosed then reads
 * every control. Several handlers share the UPPATH.pth file in the startup folder, whose first
 * line overrides the download address shown in txtDownloadsurl.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using NLog;
using NLog.Config;
using Ionic.Zip;



namespace PanelAnchise
{
    public partial class FormSetting : Form
    {
        #region ritorno da Form setting
        /// <summary>
        /// Runs on every close, whether through the write button, Escape or the window box. It
        /// reads the controls in this order: timeouts and packet length, retry count, the channel
        /// structures chosen by chimante, the report header, and the database writes.
        /// </summary>
        private void FormSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // An empty or non-numeric box keeps the value it had, so the settings below are still
            // saved.
            int valore;
            if (int.TryParse(txtTimeOutSerial.Text, out valore)) _Ram_Globale.TimeOUTSeriale = valore;
            if (int.TryParse(txtTimeOutIp.Text, out valore)) _Ram_Globale.TimeOutIP = valore;

            // The packet length is capped at 800 before it reaches _Ram_Globale; there is no lower
            // bound.
            if (int.TryParse(txtPacchettoLen.Text, out valore))
            {
                if (valore > 800) txtPacchettoLen.Text = "800";
                // The value is read back from the box, so a clamped value also shows in the field;
                // for example, 1200 becomes "800" and LenPacket becomes 800.
                _Ram_Globale.LenPacket = Convert.ToInt32(txtPacchettoLen.Text);
            }

            int MaxRetry = 3;    //29/10/2020  v.3.5.5.0
            // A parsed value outside 1 to 10 is replaced by 3, so 0 or 25 both end up as 3.
            if (int.TryParse(txtMaxTent.Text, out MaxRetry)) { if (MaxRetry < 1 || MaxRetry > 10) { MaxRetry = 3; } }
            // Walks the 20 cluster slots and node indices 0 to 48. Only present clusters and
            // present nodes get the retry count, and they get it on both the normal and the IAS
            // channel.
            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    for (int n = 0; n < 49; n++)
                    {
                        if (_Ram_Globale.LanCluster[i].Nodo[n].IsPresente)
                        {
                            _Ram_Globale.LanCluster[i].CanaleNodo[n].MaxTent = MaxRetry;
                            _Ram_Globale.LanCluster[i].CanaleNodoIAS[n].MaxTent = MaxRetry;    //29/10/2020  v.3.5.5.0
                        }
                    }
                }
            }

            // chimante selects which structures receive the form values. Panels, repeaters,
            // dialers, CPUBCK and MODULOCAN use only FormToStruct. An installation uses
            // FormToStructImpiato and adds IAS when UsaCanaleIAS allows it. PanelUltra always
            // fills both. Any other caller fills IAS only when UsaCanaleIAS allows it.
            if (chimante == "ucPanel" || chimante == "ucRepeater")      //01/10/2020 v.3.5.5.0
            {
                FormToStruct();
            }
            else if (chimante == "ucImpianto")      //01/10/2020 v.3.5.5.0
            {
                FormToStructImpiato();         //Pannello del dialogo WEB USA porta COM e da scheda di rete...
                if (UsaCanaleIAS(chimante, 0))
                {
                    FormToStructIAS();
                }
            }
            else if (chimante == "ucDialer" || chimante == "CPUBCK" || chimante == "MODULOCAN")      //19/01/21
            {
                FormToStruct();
            }
            else if (chimante == "ucPanelUltra")
            {
                FormToStruct();
                FormToStructIAS();
                // With the FPMCPU channel box unchecked, the channel is marked as going through
                // the gateway.
                if (ckbFPMCPU_canale.Checked == false) _Canale.hornetGateway = true;
            }
            else                                  //Impianto IAS Web serve la porta COM del FPMCPU e da scheda di rete...
            {
                FormToStruct();
                if (UsaCanaleIAS(chimante, 0))
                {
                    FormToStructIAS();
                    if (ckbFPMCPU_canale.Checked == false) _Canale.hornetGateway = true;
                }
            }

            IntestazioneToStruct();

            #region Salvataggio dati INTESTAZIONE e LOGO
            // The logo bytes are copied into a new array of exactly their length. pcbImg.Tag must
            // be set whenever ModifyImg is true, because Tag.ToString() is called on it.
            if (ModifyImg)
            {
                Byte[] img = AnchiseFunction.imageToByteArray(pcbImg.Image, pcbImg.Tag.ToString());
                _Ram_Globale.Report_Int.File = new Byte[img.Length];
                img.CopyTo(_Ram_Globale.Report_Int.File, 0);
            }

            if (ModifyImg || ModifyInt)
            {
                System.Data.OleDb.OleDbConnection msOleDbConn = new System.Data.OleDb.OleDbConnection();

                // The database writes run only when the connection opens. If it does not open, the
                // header and language changes are dropped without a message, although the
                // in-memory values set above stay.
                if (Database.ApriChiudiConnessione(ref msOleDbConn, "", "", AnchiseGeneral.PathDataDB(), true))
                {
                    // Writes the report header, which includes the logo bytes just copied. The
                    // language is written on the same connection when it also changed.
                    Database.SaveReportInt(ref _Ram_Globale, msOleDbConn, 1);
                    if (ModifyLng) Database.UpdateLanguage(_Main.FileLingua, msOleDbConn);
                    msOleDbConn.Close();
                }
            }
            #endregion

            #region Salvataggio dati opzioni da SmsPAS
            // Runs whenever the language changed, whether or not the header or logo did, and opens
            // its own connection.
            if (ModifyLng)
            {
                System.Data.OleDb.OleDbConnection msOleDbConn = new System.Data.OleDb.OleDbConnection();
                if (Database.ApriChiudiConnessione(ref msOleDbConn, "", "", AnchiseGeneral.PathDataDB(), true))
                {
                    Database.UpdateLanguage(_Main.FileLingua, msOleDbConn);                    //19/02/2020 v.3.5.4.6
                    msOleDbConn.Close();
                }
            }
            #endregion

            // Both options are stored as the strings "1" and "0", not as booleans.
            if (ckbRequestSaveDB.Checked) _Ram_Globale.RequestSaveDB = "1"; else _Ram_Globale.RequestSaveDB = "0";         //16/02/2021 v.4.0.0.10
            if (ckbAutoUpdate.Checked) _Ram_Globale.AutoUpdate = "1"; else _Ram_Globale.AutoUpdate = "0";         //16/02/2021 v.4.0.0.10

        }
        #endregion

        #region Cambio lingua
        private void cmbLingua_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected value becomes the language file at once. Setting ModifyLng makes the
            // close handler store it in the database.
            _Main.FileLingua = cmbLingua.SelectedValue.ToString();
            ModifyLng = true;                                                                           //16/05/2020 v.3.5.4.8
        }
        #endregion

        #region Bottoni
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Closing triggers FormSetting_FormClosed, which is where every value is saved.
            this.Close();
        }
        #endregion

        #region eventi di Cambio combo box comunicazione
        private void cmbSeriale_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Choosing a serial port is what enables the write button.
            btnWrite.Enabled = true;
        }
        #endregion

        #region Evento JPG intestaione rapporto
        private void btnNewSms_Click(object sender, EventArgs e)
        {
            OpenFileDialog opf = new OpenFileDialog();
            opf.Filter = "Image files (*.bmp);(*.jpeg);(*.jpg);(*.gif);(*.png)|*.bmp;*.jpeg*;*.jpg*;*.gif;*.png";
            // The dialog result is ignored. An empty FileName is what tells a cancel apart from a
            // chosen file.
            opf.ShowDialog();
            if (opf.FileName != "")
            {
                // Loads the file with its embedded colour management applied. A file that is not a
                // readable image throws here, and this handler does not catch it.
                Bitmap img1 = (Bitmap)Bitmap.FromFile(opf.FileName, true);
                string tag2 = System.IO.Path.GetExtension(opf.FileName);
                // Strips the dot from the extension, so "logo.png" gives "png".
                tag2 = tag2.Replace(".", "");
                CreaFileImg(img1, tag2);
                ModifyImg = true;
            }
        }
        #endregion

        #region Evento aggiornamento testi intestazione
        private void txtInt_TextChanged(object sender, EventArgs e)
        {
            // TextChanged also fires when code fills the boxes. While LoadInt is true, changes are
            // not counted as user edits, so an unedited header is not written back.
            if (!LoadInt)
            {
                ModifyInt = true;
            }
        }
        #endregion

        #region evento aggiornamento 23/10/18
        private void update_btn_Click(object sender, EventArgs e)
        {
            // Expects processToEnd to name an executable in the startup folder.
            string processPath = Application.StartupPath + "\\" + processToEnd + ".exe";
            // info must hold the array returned by the last getUpdateInfo2 call in
            // checkForUpdate_btn_Click, with at least five entries. Otherwise indexing info[3] or
            // info[4] throws.
            update.installUpdateRestart(info[3], info[4], Application.StartupPath + "\\", processToEnd, processPath, "", updater);
            this.Close();
        }

        private void btnRemoteA_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure to start the program, such as the file being absent, is only logged.
                string filename = Application.StartupPath + "\\inimsupport.exe";
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.FileName = filename;
                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message); //02/02/18
            }
        }

        #region Aggiornamento software Anchise

        private void checkForUpdate_btn_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh forces the "searching" picture and text to paint before the blocking
                // network call below.
                txtUpdateResult.Visible = true;
                pbUpdateLogo.BackgroundImage = PanelAnchise.Properties.Resources.settings_update_find;
                txtUpdateResult.Text = StringheFunct.CercaStringa(229, _DatiGlobali.StringheGlobali, 109, true);   //18/10/2021 cerca l'aggiornamento in rete
                pbUpdateLogo.Refresh();
                txtUpdateResult.Refresh();

                // When UPPATH.pth exists, its first line replaces the address in txtDownloadsurl.
                // An empty file makes [0] throw, which the catch reports as an update error.
                string[] EsistePth = Directory.GetFiles(Application.StartupPath + "\\", "UPPATH.pth");    //03/02/2021 v.4.0.0.11
                string urlBase = "";
                if (EsistePth.Length != 0)
                {
                    string[] linessmspasweb = File.ReadAllLines(Application.StartupPath + "\\UPPATH.pth");
                    urlBase = linessmspasweb[0];
                    txtDownloadsurl.Text = urlBase;
                }

                info = update.getUpdateInfo2(                                                       //19/01/2021  MODIFICATO nuova gestione IP indirizzo aggiornamento
                                            txtDownloadsurl.Text,
                                            versionfilename.Text,
                                            Application.StartupPath + "\\Update\\",
                                            1);

                // A null result shows the error state. The return skips the cursor reset at the
                // end, so the cursor is reset here as well.
                if (info == null)
                {
                    pbUpdateLogo.BackgroundImage = PanelAnchise.Properties.Resources.settings_update_ERR;
                    btnUpdate.Visible = false;
                    txtUpdateResult.Text = updateInfoError;
                    txtUpdateResult.Visible = true;
                    base.Cursor = Cursors.Default;
                    return;
                }

                // Compared part by part as versions; a version that does not parse makes the catch
                // below report an update error.
                if (new Version(info[1]) > new Version(txtVersion.Text))//04/11/18 new_version > version
                {
                    pbUpdateLogo.BackgroundImage = PanelAnchise.Properties.Resources.settings_update_install;
                    btnUpdate.Visible = true;
                    txtUpdateResult.Visible = false;
                    btnCheckForUpdate.Visible = false;
                }
                else
                {
                    // An equal or older remote version shows the "up to date" picture and text.
                    pbUpdateLogo.BackgroundImage = PanelAnchise.Properties.Resources.settings_update_OK;
                    btnUpdate.Visible = false;
                    txtUpdateResult.Visible = true;
                    txtUpdateResult.Text = updateCurrent;
                }


            }
            catch (Exception ex)
            {
                logger.Warn(ex.Message);//02/02/18
                pbUpdateLogo.BackgroundImage = PanelAnchise.Properties.Resources.settings_update_ERR;
                btnUpdate.Visible = false;
                txtUpdateResult.Text = updateInfoError;
                txtUpdateResult.Visible = true;
            }
            // Reached after both the normal path and the catch.
            base.Cursor = Cursors.Default;
        }

        #endregion

        private void txtVersion_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the version box shows the hidden download address field, filled from
            // UPPATH.pth when that file exists.
            string[] EsistePth = Directory.GetFiles(Application.StartupPath + "\\", "UPPATH.pth");    //03/02/2021 v.4.0.0.11
            string urlBase = "";
            if (EsistePth.Length != 0)
            {
                string[] linessmspasweb = File.ReadAllLines(Application.StartupPath + "\\UPPATH.pth");
                urlBase = linessmspasweb[0];
                txtDownloadsurl.Text = urlBase;
            }
            lblDownloadsurl.Visible = true;//23/10/18
            txtDownloadsurl.Visible = true;
        }

        private void update_load()
        {
            // ProductVersion must have at least four dot-separated parts. Any parts after the
            // fourth are dropped.
            string[] version = System.Windows.Forms.Application.ProductVersion.Split('.');
            txtVersion.Text = version[0] + "." + version[1] + "." + version[2] + "." + version[3];

            btnCancel.Visible = true;
            btnUpdate.Visible = false;
            txtUpdateResult.Visible = false;

            // Gives txtDownloadsurl the UPPATH.pth address before any update check, so a check
            // uses it even without the double-click.
            string[] EsistePth = Directory.GetFiles(Application.StartupPath + "\\", "UPPATH.pth");    //03/02/2021 v.4.0.0.11
            if (EsistePth.Length != 0)
            {
                string[] linessmspasweb = File.ReadAllLines(Application.StartupPath + "\\UPPATH.pth");
                txtDownloadsurl.Text = linessmspasweb[0];
            }
        }

        #endregion evento aggiornamento 23/10/18

        #region PAS 6.0 gestione PanelCloud 

        #region apertura scambio database Panel for cloude 1.0
        private void btnAdvCloud_Click(object sender, EventArgs e)
        {
            // The button toggles the grid: a first click shows it and a second click hides it.
            if (!dgPanelCloud.Visible)
            {
                // Converts the combo's location, which is relative to its parent, into form
                // coordinates through screen coordinates.
                Point posizione = cmbPanelCloud.FindForm().PointToClient(cmbPanelCloud.Parent.PointToScreen(cmbPanelCloud.Location));
                dgPanelCloud.Visible = true;

                dgPanelCloud.Left = posizione.Y - cmbPanelCloud.Top;
                dgPanelCloud.Top = posizione.X;

                // The grid ends up at left 135, top 149 and 300 pixels high.
                dgPanelCloud.Left = 135;
                dgPanelCloud.Top = 149;
                dgPanelCloud.Height = 300;
            }
            else
                dgPanelCloud.Visible = false;
        }
        #endregion

        #region doppio click na tabella dati dbpanel for cloud 1.0
        private void dgPanelCloud_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The three guards skip an empty grid, a missing current row and a negative index
            // before reading the row.
            if (dgPanelCloud.RowCount > 0)
            {
                if (dgPanelCloud.CurrentRow != null)
                {
                    if (dgPanelCloud.CurrentRow.Index >= 0)
                    {
                        // The first cell of the double-clicked row is assigned as the combo's
                        // SelectedValue, and the grid is then hidden.
                        cmbPanelCloud.SelectedValue = dgPanelCloud.Rows[dgPanelCloud.CurrentRow.Index].Cells[0].Value;
                        dgPanelCloud.Visible = false;
                    }
                }
            }
        }
        #endregion

        #region pbPack per attivare live Update

        private void pbPacket_DoubleClick(object sender, EventArgs e)
        {
            // Opens the live update form modally with the shared global data.
            FormLiveUpdate frm = new FormLiveUpdate(_DatiGlobali);
            frm.ShowDialog();
        }
        #endregion

        #endregion


        #region escape dalla Form
        private void FormSetting_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape runs the same handler as the exit button.
            if (e.KeyChar == Convert.ToChar(Keys.Escape))
                btnEsci_Click(sender, e);

        }
        #endregion



        #region PAS 6.0 gestione collegamento IAS

        #region eventiIP del frme collegamento IAS
        /// <summary>
        /// Auto-advance for an IP octet box. Focus moves on at three characters, or when a dot ends
        /// non-dot text, and a trailing dot is then removed. Typing "192" moves on with "192",
        /// while "10." moves on and leaves "10". A lone "." does not move focus and is simply
        /// cleared.
        /// </summary>
        private void txtIP1_IAS_TextChanged(object sender, EventArgs e)
        {
            TextBox chTxt = (TextBox)sender;
            string pwdLocal = chTxt.Text;

            if (chTxt.TextLength > 2 || (chTxt.TextLength > 0 && pwdLocal.Substring(pwdLocal.Length - 1, 1) == "." && pwdLocal != "."))
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }

            if (pwdLocal.Length > 0 && pwdLocal.Substring(pwdLocal.Length - 1, 1) == ".")
            {
                chTxt.Text = pwdLocal.Substring(0, pwdLocal.Length - 1);
            }
        }

        private void txtIP1_IAS_Enter(object sender, EventArgs e)
        {
            // Selecting all on entry lets typing replace the old octet.
            TextBox chTxt = (TextBox)sender; chTxt.SelectAll();
        }
        #endregion

        /// <summary>
        /// The IAS link test. It validates the address or port, opens a channel, tests the
        /// connection, then reads the panel release and shows a message chosen from it.
        /// </summary>
        private void btnCheckConnIAS_Click(object sender, EventArgs e)
        {
            FormDialogMessage frm;
            Button btn = (Button)sender;

            // Disabled for the whole test; the finally block re-enables it on every exit path,
            // including the early returns.
            btn.Enabled = false;                //evita che l'utente prema più volte durante il test del collegamento IP
            try
            {
                if (rdbIP_IAS.Checked)
                {
                    if (!validateIPAddressIAS())
                    {
                        frm = new FormDialogMessage(StringheFunct.CercaStringa(304, _DatiGlobali.StringheGlobali, 108, true), 0); frm.ShowDialog();
                        return;
                    }

                    Ping p = new Ping();
                    // Ping.Send throws for some failures, such as an unreachable host name
                    // resolution. The catch below then shows the connection failure message.
                    PingReply r = p.Send(System.Net.IPAddress.Parse(ipToStringIAS()));

                    if (r.Status == IPStatus.Success)
                    {
                        AnchiseSerialTcpSetting Canale = new AnchiseSerialTcpSetting();
                        // TipoComm 2 is the IP channel, and the IAS port box is stored as the port
                        // number.
                        Canale.TipoComm = 2;
                        Canale.IPAddress = ipToStringIAS();
                        Canale.SerialeLocale.NumPorta = txtPortIAS.Text;
                        AnchiseComm _ANCHISE = new AnchiseComm(Canale);
                        _ANCHISE._DatiGlobali = _DatiGlobali;

                        if (_ANCHISE.open() >= 0)
                        {
                            if (_ANCHISE.NewTestConnection(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                            {
                                Byte FPMModello = 0, FPMRel = 0;

                                _ANCHISE.PanelInfo(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), ref FPMModello, ref FPMRel);
                                // A PRAESIDIA-ULTRA node reporting release 2 gets its own message
                                // of type 2 instead of the release text.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA" && FPMRel == 2)
                                    frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 126, true), 2);
                                else
                                {
                                    // The release selects the text shown. A release of 0 uses
                                    // group 124, 1 uses group 110, 2 uses page 512 in group 110,
                                    // and 128 uses group 126. Any other value keeps page 101 with
                                    // group 0.
                                    int TornaTestoPage = 101; Byte TornaTestoGruppo = 0;                    //[inizio] 26/03/2020 v.3.5.4.5
                                    if (FPMRel == 0) TornaTestoGruppo = 124;
                                    else if (FPMRel == 1) TornaTestoGruppo = 110;
                                    else if (FPMRel == 2) { TornaTestoGruppo = 110; TornaTestoPage = 512; }
                                    else if (FPMRel == 128) TornaTestoGruppo = 126;

                                    frm = new FormDialogMessage
                                        (StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 119, true) + Environment.NewLine + StringheFunct.CercaStringa(TornaTestoPage, _DatiGlobali.StringheGlobali, TornaTestoGruppo, true), 0);//04/05/2020 v.3.5.4.8;   //[FINE] 26/03/2020 v.3.5.4.5
                                }
                            }
                            else
                            {
                                frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToStringIAS() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);//04/05/2020 v.3.5.4.8
                            }

                            frm.ShowDialog();
                            // In the IP path the channel stays open until the dialog is dismissed.
                            _ANCHISE.close();
                        }
                        else
                        {
                            frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToStringIAS() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 103, true) + " " + ipToStringIAS() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                        frm.ShowDialog();                                                                                                                                                //04/05/2020 v.3.5.4.8
                    }
                }
                else if (rdbSerialeIAS.Checked)
                {
                    // An empty port box stops the test with a message before any channel is
                    // created.
                    if (String.IsNullOrEmpty(cmbSerialeIAS.Text))               //06/05/2020 v.3.5.4.8
                    {
                        frm = new FormDialogMessage(StringheFunct.CercaStringa(304, _DatiGlobali.StringheGlobali, 109, true), 0); frm.ShowDialog();
                        return;
                    }

                    AnchiseSerialTcpSetting Canale = new AnchiseSerialTcpSetting();
                    Canale.TipoComm = 1;
                    Canale.IPAddress = ipToStringIAS();
                    // A selected list item takes priority over text typed in the combo.
                    if (cmbSerialeIAS.SelectedIndex >= 0) Canale.SerialeLocale.NumPorta = cmbSerialeIAS.Items[cmbSerialeIAS.SelectedIndex].ToString();      //07/05/2020 v.3.5.4.8
                    else Canale.SerialeLocale.NumPorta = cmbSerialeIAS.Text;                                                                            //07/05/2020 v.3.5.4.8
                    // Fixed line settings for the serial IAS test: even parity, 8 data bits, one
                    // stop bit, and the baud rate set here.
                    Canale.SerialeLocale.Parity = Parity.Even;
                    Canale.SerialeLocale.DataBits = 8;
                    Canale.SerialeLocale.StopBit = StopBits.One;
                    Canale.SerialeLocale.BaudRate = 115000;
                    Canale.hornetGateway = false;
                    AnchiseComm _ANCHISE = new AnchiseComm(Canale);
                    _ANCHISE._DatiGlobali = _DatiGlobali;

                    if (_ANCHISE.openSenzaClose() >= 0)
                    {
                        if (_ANCHISE.NewTestConnection(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                        {
                            Byte FPMModello = 0, FPMRel = 0;
                            _ANCHISE.PanelInfo(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), ref FPMModello, ref FPMRel);
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA" && FPMRel == 2)
                                frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 126, true), 2);
                            else
                            {
                                int TornaTestoPage = 101; Byte TornaTestoGruppo = 0;                    //[inizio] 26/03/2020 v.3.5.4.5
                                if (FPMRel == 0) TornaTestoGruppo = 124;
                                else if (FPMRel == 1) TornaTestoGruppo = 110;
                                else if (FPMRel == 2) { TornaTestoGruppo = 110; TornaTestoPage = 512; }
                                else if (FPMRel == 128) TornaTestoGruppo = 126;

                                frm = new FormDialogMessage
                                    (StringheFunct.CercaStringa(243, _DatiGlobali.StringheGlobali, 119, true) + Environment.NewLine + StringheFunct.CercaStringa(TornaTestoPage, _DatiGlobali.StringheGlobali, TornaTestoGruppo, true), 0);//04/05/2020 v.3.5.4.8;   //[FINE] 26/03/2020 v.3.5.4.5
                            }
                        }
                        else frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + Canale.SerialeLocale.NumPorta + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);

                        // Here the channel is closed before the dialog blocks, so the port is free
                        // while the message is on screen.
                        _ANCHISE.close();
                        frm.ShowDialog();
                    }
                    else
                    {
                        frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + Canale.SerialeLocale.NumPorta + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);//04/05/2020 v.3.5.4.8
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)    //15/05/2020 v.3.5.4.9
            {
                // Any exception from either path is logged as a warning and shown as a failed
                // connection.
                logger.Warn(ex.Message);

                frm = new FormDialogMessage(StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 127, true) + " " + ipToStringIAS() + " " + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 128, true), 0);
                frm.ShowDialog();

            }
            finally
            {
                btn.Enabled = true;//riabilita il pulsante al termine dell'operazione per il test su IP
            }
        }

        private void txtUpdateResult_Click(object sender, EventArgs e)
        {
        }

        private void ckbFPMCPU_canale_CheckedChanged(object sender, EventArgs e)
        {
            // The COM panel is editable only while the FPMCPU channel box is checked. Unchecking
            // it is what makes closing set hornetGateway.
            pnlCom.Enabled = ckbFPMCPU_canale.Checked;
        }

        private void pnlComIAS_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
