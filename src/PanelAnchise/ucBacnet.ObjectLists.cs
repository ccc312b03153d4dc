/*
 * Manages the BACnet object lists of one panel node: binary inputs (bi), binary outputs (bo), and
 * the lsp and lsz entries. Candidate entries are held in the ...App lists and their grids. The add
 * methods copy the selected candidates into the configured MyBacnet_* lists and give each one a
 * free index. Buttons then remove, reorder or re-index those entries in grids whose row order must
 * match list order position by position. ScriviBacnet and LeggiBacnet move the whole configuration
 * between _Ram_Globale and the panel through AnchiseComm. The licence methods copy a chosen file
 * into a local folder and upload it by FTP together with a reset file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucBacnet : UserControl
    {
        /// <summary>
        /// Rebuilds MyBacnet_biApp from empty with seven fixed entries of Type 240 (Counters 0, 1,
        /// 3, 4, 8, 9, 10, labels 111 to 117), so the duplicate checks below only compare against
        /// entries added earlier in this same call.
        /// </summary>
        public void AggiungiActionBI(byte Cluster, byte Panel, byte Nac, ref List<AnchiseGeneral.T_Bacnet_bi> MyBacnet_biApp)
        {
            MyBacnet_biApp.Clear();
            AnchiseGeneral.T_Bacnet_bi dato = new AnchiseGeneral.T_Bacnet_bi();

            dato.Type = 240;
            dato.Counter = 0;
            dato.Panel = Panel;
            // The Panel parameter is overwritten by the panel chosen in cmbPanelBI, so each entry
            // stores the combo value. This throws if the combo has no selection.
            Byte Pan = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
            dato.Panel = Pan;

            dato.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 111);
            // The duplicate scan is the same for every entry below. dup is reset to false, set on
            // the first match, which also ends the loop, and the entry is added only when no match
            // was found.
            bool dup = false;
            foreach (AnchiseGeneral.T_Bacnet_bi bi in MyBacnet_biApp)
            {
                // Equality here is whatever T_Bacnet_bi.Equals defines, not the Panel/Counter/Type
                // test used in AggiungiBi.
                if (bi.Equals(dato))
                {
                    dup = true;
                    break;
                }
            }
            if (!dup) MyBacnet_biApp.Add(dato);


            // Each following block repeats the same steps. Only Counter and the string number
            // passed to CercaStringa change from entry to entry.
            dato = new AnchiseGeneral.T_Bacnet_bi();
            dato.Type = 240;
            dato.Counter = 1;
            dato.Panel = Panel;
            dato.Panel = Pan;
            dato.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 112);
            dup = false;
            foreach (AnchiseGeneral.T_Bacnet_bi bi in MyBacnet_biApp)
            {
                if (bi.Equals(dato))
                {
                    dup = true;
                    break;

                }
            }
            if (!dup) MyBacnet_biApp.Add(dato);

            dato = new AnchiseGeneral.T_Bacnet_bi();
            dato.Type = 240;
            // Counter 2 is not in the set, and neither are 5 to 7. The seven counters are fixed in
            // code and do not depend on the chosen panel.
            dato.Counter = 3;
            dato.Panel = Panel;
            dato.Panel = Pan;
            dato.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 113);
            dup = false;
            foreach (AnchiseGeneral.T_Bacnet_bi bi in MyBacnet_biApp)
            {
                if (bi.Equals(dato))
                {
                    dup = true;
                    break;

                }
            }
            if (!dup) MyBacnet_biApp.Add(dato);


            dato = new AnchiseGeneral.T_Bacnet_bi();
            dato.Type = 240;
            dato.Counter = 4;
            dato.Panel = Panel;
            dato.Panel = Pan;
            dato.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 114);
            dup = false;
            foreach (AnchiseGeneral.T_Bacnet_bi bi in MyBacnet_biApp)
            {
                if (bi.Equals(dato))
                {
                    dup = true;
                    break;

                }
            }

            if (!dup) MyBacnet_biApp.Add(dato);


            dato = new AnchiseGeneral.T_Bacnet_bi();
            dato.Type = 240;
            dato.Counter = 8;
            dato.Panel = Panel;
            dato.Panel = Pan;
            dato.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 115);
            dup = false;
            foreach (AnchiseGeneral.T_Bacnet_bi bi in MyBacnet_biApp)
            {
                if (bi.Equals(dato))
                {
                    dup = true;
                    break;

                }
            }
            if (!dup) MyBacnet_biApp.Add(dato);


            dato = new AnchiseGeneral.T_Bacnet_bi();
            dato.Type = 240;
            dato.Counter = 9;
            dato.Panel = Panel;
            dato.Panel = Pan;
            dato.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 116);
            dup = false;
            foreach (AnchiseGeneral.T_Bacnet_bi bi in MyBacnet_biApp)
            {
                if (bi.Equals(dato))
                {
                    dup = true;
                    break;

                }
            }
            if (!dup) MyBacnet_biApp.Add(dato);


            dato = new AnchiseGeneral.T_Bacnet_bi();
            dato.Type = 240;
            // This is the last entry. After it the list holds seven items, or fewer only if
            // T_Bacnet_bi.Equals reports two of them as equal.
            dato.Counter = 10;
            dato.Panel = Panel;
            dato.Panel = Pan;
            dato.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 117);
            dup = false;
            foreach (AnchiseGeneral.T_Bacnet_bi bi in MyBacnet_biApp)
            {
                if (bi.Equals(dato))
                {
                    dup = true;
                    break;

                }
            }
            if (!dup) MyBacnet_biApp.Add(dato);
        }

        private void btnAddBO_Click(object sender, EventArgs e)
        {
            // The list is updated first and the grid is rebuilt from it afterwards, so dgBO shows
            // MyBacnet_bo with the indexes AggiungiBo has just assigned.
            AggiungiBo();
            // After adding, the target grid is rebuilt and the module combo handler is rerun to
            // refresh the candidate view.
            RiempiGridObjToAddBO(ref dgBO, MyBacnet_bo, 0);
            cmbModuliBo_SelectionChangeCommitted(cmbModuliBo, EventArgs.Empty);
        }

        private void btnAddBI_Click(object sender, EventArgs e)
        {
            // This follows the same order as the BO button: update MyBacnet_bi, rebuild dgBI from
            // it, then rerun the BI module combo handler.
            AggiungiBi();
            RiempiGridObjToAddBI(ref dgBI, MyBacnet_bi, 0);
            cmbModuliBi_SelectionChangeCommitted(cmbModuliBi, EventArgs.Empty);
        }

        private void dgObjectBO_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            // Only clicks in column 4 toggle the flag. Header clicks arrive with RowIndex -1 and
            // are ignored.
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                // Column 2 holds the selection flag as a "True"/"False" string. Column 4 shows it
                // as an image: Images[1] when selected, Images[0] when not. The two columns must
                // be changed together.
                bool iSel = Convert.ToBoolean(Dgv.Rows[e.RowIndex].Cells[2].Value.ToString());
                // The flag is inverted before either cell is written, so column 4 receives the
                // image for the new state.
                iSel = !iSel;
                if (iSel) Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                Dgv.Rows[e.RowIndex].Cells[2].Value = iSel.ToString();
            }
        }

        /// <summary>
        /// Having a handler at all stops DataGridView from showing its default error dialog, so
        /// data errors in this grid are dropped without notice.
        /// </summary>
        private void dgObjectBO_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        /// <summary>
        /// This is the same empty handler for dgBO, and it likewise suppresses the default error
        /// dialog.
        /// </summary>
        private void dgBO_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// This toggle is the same as in dgObjectBO_CellClick, applied to the configured BO grid.
        /// Column 2 keeps the flag as text and column 4 keeps the image.
        /// </summary>
        private void dgBO_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                bool iSel = Convert.ToBoolean(Dgv.Rows[e.RowIndex].Cells[2].Value.ToString());
                iSel = !iSel;
                if (iSel) Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                Dgv.Rows[e.RowIndex].Cells[2].Value = iSel.ToString();
            }
        }


        /// <summary>
        /// This toggle is the same as in dgObjectBO_CellClick, applied to the BI candidate grid.
        /// </summary>
        private void dgObjectBI_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                bool iSel = Convert.ToBoolean(Dgv.Rows[e.RowIndex].Cells[2].Value.ToString());
                iSel = !iSel;
                if (iSel) Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                Dgv.Rows[e.RowIndex].Cells[2].Value = iSel.ToString();
            }
        }

        /// <summary>
        /// This empty handler suppresses the default DataGridView error dialog for dgObjectBI.
        /// </summary>
        private void dgObjectBI_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// This toggle is the same as in dgObjectBO_CellClick, applied to the configured BI grid.
        /// </summary>
        private void dgBI_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView Dgv = (DataGridView)sender;
            if (e.ColumnIndex == 4 && e.RowIndex >= 0)
            {
                bool iSel = Convert.ToBoolean(Dgv.Rows[e.RowIndex].Cells[2].Value.ToString());
                iSel = !iSel;
                if (iSel) Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[1];
                else Dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = imageList1.Images[0];
                Dgv.Rows[e.RowIndex].Cells[2].Value = iSel.ToString();
            }
        }

        /// <summary>
        /// This empty handler suppresses the default DataGridView error dialog for dgBI.
        /// </summary>
        private void dgBI_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region SAVE - LOAD

        /// <summary>
        /// Sends the configuration in _Ram_Globale to the node picked by _A[0] and _A[1], the same
        /// pair ScriviLicenza uses to index LanCluster and Nodo. It returns true on success, and
        /// false when AnchiseComm reports a failure or anything inside the try throws.
        /// Convert.ToByte throws for values above 255, and the catch turns that into false.
        /// </summary>
        public bool ScriviBacnet()
        {
            // familyval stays true unless the catch runs. The failure reported by AnchiseComm
            // returns early instead of changing it.
            bool familyval = true;
            this.Cursor = Cursors.WaitCursor;

            // blSede is false here and is passed unchanged to the communication layer.
            bool blSede = false;
            AnchiseComm ancomm = new AnchiseComm();

            try
            {
                // Copies the form into the structure first so that the write sends the current
                // edits. An exception is caught here and the method returns false.
                this.formTostruct();
                // _Ram_Globale is passed by ref, so the call can change the control's own copy.
                if (!ancomm.ScriviBacnet(ref _Ram_Globale, _DatiGlobali, blSede, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                {
                    this.Cursor = Cursors.Default;
                    // On a reported failure the wait cursor is reset and the connection object is
                    // closed before false is returned.
                    ancomm.close();
                    return false;
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                // The cursor is also reset on the exception path, so the method does not leave the
                // control in the wait state.
                this.Cursor = Cursors.Default;
                familyval = false;
            }
            return familyval;
        }

        /// <summary>
        /// Reads the configuration of the node picked by _A[0] and _A[1] into _Ram_Globale, then
        /// refills the form. It returns false when AnchiseComm reports a failure or when anything
        /// in the try throws, including StructToForm.
        /// </summary>
        public bool LeggiBacnet()
        {
            bool familyval = true;
            this.Cursor = Cursors.WaitCursor;

            bool blSede = false;
            AnchiseComm ancomm = new AnchiseComm();
            try
            {
                // _Ram_Globale is passed by ref so that the read can fill the control's own copy.
                if (!ancomm.LeggiBacnet(ref _Ram_Globale, _DatiGlobali, blSede, Convert.ToByte(_A[0]), Convert.ToByte(_A[1])))
                {
                    this.Cursor = Cursors.Default;
                    ancomm.close();
                    return false;
                }

                // The form is refilled only after a successful read. On failure the grids keep
                // their previous content.
                StructToForm();
                this.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Default;
                familyval = false;
            }
            return familyval;
        }


        #endregion

        /// <summary>
        /// OpenLicense leaves the folder untouched when the dialog is cancelled. The button state
        /// is therefore decided from the file on disk rather than from whether a file was just
        /// chosen.
        /// </summary>
        private void btnCaricaFileLic_Click(object sender, EventArgs e)
        {

            OpenLicense();
            string lic_file;
            string lic_dir_name;
            // ScriviLicenza builds this folder and file name in the same way, so a change to the
            // path has to be made in both places.
            lic_dir_name = Application.StartupPath + "\\appLicenza";
            lic_file = lic_dir_name + "\\blf_new";
            // Activate is enabled only if blf_new exists, including one left from an earlier
            // upload.
            if (File.Exists(lic_file))
                btnActive.Enabled = true;
            else
                btnActive.Enabled = false;

        }

        private void btnActive_Click(object sender, EventArgs e)
        {
            // All error handling, cursor handling and enabling of the parent is done inside
            // ActivateLicense.
            ActivateLicense();

        }

        /// <summary>
        /// INIZIO SEZIONE LICENZA BACNET
        /// </summary>
        public void OpenLicense()
        {
            OpenFileDialog OpenLicenseFile = new OpenFileDialog();

            // The dialog result is not read. Only FileName decides below whether anything is
            // copied.
            OpenLicenseFile.ShowDialog();
            // FileName stays empty when the dialog is cancelled, which leaves the previous licence
            // file in place.
            if (OpenLicenseFile.FileName != "")
            {
                string lic_dir_name;
                lic_dir_name = Application.StartupPath + "\\appLicenza";
                // The directory is emptied so that it only ever holds the newly chosen file, named
                // blf_new.
                if (Directory.Exists(lic_dir_name))
                {
                    //svuoto dir
                    Directory.Delete(lic_dir_name, true);
                }

                DirectoryInfo dir = Directory.CreateDirectory(lic_dir_name);

                // The copy is made with overwrite set to true. The chosen file keeps its content
                // but is always stored as blf_new, the name ScriviLicenza looks for.
                System.IO.File.Copy(OpenLicenseFile.FileName, lic_dir_name + "\\blf_new", true);
                btnActive.Enabled = true;
            }

        }

        /// <summary>
        /// Uploads the licence and requests a reset through ScriviLicenza(true). When that returns
        /// false, the string 133 message is shown. Parent must be non-null, because it is disabled
        /// before the upload starts.
        /// </summary>
        public void ActivateLicense()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The parent is disabled during the upload and re-enabled on both the normal path
                // and the exception path.
                this.Parent.Enabled = false;
                //Scrivo il fil di licenza e resetto la scheda di rete x ATTIVARLO
                if (!ScriviLicenza(true))
                {
                    // Show is used instead of ShowDialog, so the message window does not block,
                    // and the cursor and parent are restored straight after it opens.
                    PanelAnchise.FormDialogMessage oForm = new FormDialogMessage(StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 133), 0);
                    oForm.Show();
                }
                this.Cursor = Cursors.Arrow;
                this.Parent.Enabled = true;
            }
            catch (Exception)
            {
                this.Cursor = Cursors.Arrow;
                this.Parent.Enabled = true;
            }
        }



        /// <summary>
        /// Connects by FTP to the node picked by _A[0] and _A[1] and sends blf_new to /etc when
        /// that file exists. When Resetta is true it also sends a reset file to /tmp. It returns
        /// false when the licence upload returns a negative value or an exception reaches the outer
        /// catch, and true otherwise.
        /// </summary>
        public bool ScriviLicenza(bool Resetta)
        {
            try
            {
                string strIp;
                System.Net.IPAddress o_SystemIp;

                // The FTP target is Old_ip whenever ip differs from it, so the licence goes to the
                // address the node is configured with in Old_ip.
                o_SystemIp = new System.Net.IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanConfig.ip);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanConfig.ip != _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanConfig.Old_ip) o_SystemIp = new System.Net.IPAddress(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanConfig.Old_ip);

                // This address text is what JanusFTP is given as the host to connect to.
                strIp = o_SystemIp.ToString();

                // The connection object is created outside the inner try. An exception from its
                // constructor goes to the outer catch and makes the method return false.
                Janus.JanusFTP jftp = new Janus.JanusFTP(strIp);
                // Exceptions while setting the credentials or opening the connection are shown in
                // a message box and not rethrown. The sendfile calls below still run on the same
                // object.
                try
                {
                    System.Text.Encoding t_encoding = System.Text.Encoding.UTF8;
                    jftp.janus_user = "root";
                    // The password is a byte buffer decoded as UTF-8 and cut at the first NUL.
                    jftp.janus_pass = new string(t_encoding.GetChars(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanServices.auth.pass));
                    // A buffer holding text followed by NUL bytes yields the text alone. A buffer
                    // with no NUL is used whole.
                    if (jftp.janus_pass.Contains('\0')) jftp.janus_pass = jftp.janus_pass.Substring(0, jftp.janus_pass.IndexOf('\0'));
                    jftp.open();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }

                string lic_file;
                string lic_dir_name;
                lic_dir_name = Application.StartupPath + "\\appLicenza";
                lic_file = lic_dir_name + "\\blf_new";
                // When no licence file has been copied, nothing is sent, but the reset and the
                // true result still follow.
                if (File.Exists(lic_file))
                {
                    //send file
                    if (jftp.sendfile(lic_file, "/etc", 1) < 0)
                    {
                        // A negative result from sendfile returns false straight away, before the
                        // reset step is reached.
                        return false;
                    }
                }

                // ActivateLicense passes true. With false, only the licence file is sent.
                if (Resetta)
                {
                    // The RESET file is written locally and then uploaded to /tmp on the panel.
                    // Its upload result is not checked.
                    var fw = new System.IO.StreamWriter(new System.IO.FileStream(Application.StartupPath + "\\reset", System.IO.FileMode.Create, System.IO.FileAccess.Write));
                    // The file holds the single line RESET followed by the platform newline.
                    // FileMode.Create replaces any reset file left by an earlier run.
                    fw.Write("RESET" + Environment.NewLine);
                    fw.Close();

                    // The third argument is 0 here and 1 for the licence upload. What it means is
                    // defined inside JanusFTP.
                    jftp.sendfile(Application.StartupPath + "\\reset", "/tmp", 0);
                }
                jftp.close();

                return true;
            }
            catch (Exception)
            {
                // Any exception outside the inner try returns false. Examples are an index out of
                // range on _A, LanCluster or Nodo, or a failure while writing the local reset
                // file.
                return false;
            }
        }

        /// <summary>
        /// This handler is shared by the four switch buttons. The Tag strings _bi, _bo, _lsz and
        /// _lsp are the same keys that RemoveFrom and btnDel_Click switch on.
        /// </summary>
        private void btnAdvancedView_Click(object sender, EventArgs e)
        {
            try
            {
                Button Bt = (Button)sender;
                string tag = Bt.Tag.ToString();

                bool bi = false;

                bool bo = false;
                bool scstr = false;
                bool scsps = false;
                // The button Tag selects which panel is shown. An unknown Tag hides all four.
                switch (tag)
                {
                    case "_bi":
                        bi = true;
                        break;
                    case "_bo":
                        bo = true;
                        break;
                    case "_lsz":
                        scstr = true; ;
                        break;
                    case "_lsp":
                        scsps = true;
                        break;
                    default:
                        break;
                }
                // Only the button whose flag is set gets the selected image, which matches the
                // single panel made visible below.
                btnSwitchToBI.Image = bi ? PanelAnchise.Properties.Resources.splitter__settings_closed : PanelAnchise.Properties.Resources.splitter__settings_closed_unselected;
                btnSwitchToBO.Image = bo ? PanelAnchise.Properties.Resources.splitter__settings_closed : PanelAnchise.Properties.Resources.splitter__settings_closed_unselected;
                btnSwitchToLSP.Image = scsps ? PanelAnchise.Properties.Resources.splitter__settings_closed : PanelAnchise.Properties.Resources.splitter__settings_closed_unselected;
                btnSwitchToLSZ.Image = scstr ? PanelAnchise.Properties.Resources.splitter__settings_closed : PanelAnchise.Properties.Resources.splitter__settings_closed_unselected;


                // Panel visibility is the state that btnSu_Click and btGiu_Click read to choose
                // the grid and list to reorder. They check BI, then BO, then LSP, then LSZ.
                pnlBI.Visible = bi;
                pnlBO.Visible = bo;
                pnlLSP.Visible = scsps;
                pnlLSZ.Visible = scstr;

                // All four combo handlers run whatever Tag was clicked.
                // cmbFiltroEventi_SelectionChangeCommitted serves three different combos as
                // sender.
                cmbFiltroEventi_SelectionChangeCommitted(cmbPanelBO, EventArgs.Empty);
                cmbFiltroEventi_SelectionChangeCommitted(cmbPanelBI, EventArgs.Empty);
                cmbPanelLSZ_SelectionChangeCommitted(cmbPanelLSZ, EventArgs.Empty);
                cmbFiltroEventi_SelectionChangeCommitted(cmbPanel, EventArgs.Empty);
            }
            catch (Exception)
            {

            }
        }




        /// <summary>
        /// Copies each selected candidate row into MyBacnet_bo. Grid row i must stay in the same
        /// order as MyBacnet_boApp[i], because the row's selection is read by list position.
        /// </summary>
        public void AggiungiBo()
        {
            // The loop runs to MyBacnet_boApp.Count, so dgObjectBO needs at least that many rows
            // or Rows[i] throws. The selection is read from the Selected state of cell 2.
            for (int i = 0; i < MyBacnet_boApp.Count; i++)
                if (dgObjectBO.Rows[i].Cells[2].Selected)
                {
                    // The index computed below is assigned to elem before the duplicate decision,
                    // whether or not elem ends up being added.
                    AnchiseGeneral.T_Bacnet_bo elem = MyBacnet_boApp[i];
                    // An entry counts as already present when Panel, Counter and Type all match
                    // one in MyBacnet_bo. Index and Label are not compared.
                    bool notOk = false;
                    foreach (AnchiseGeneral.T_Bacnet_bo tmp in MyBacnet_bo)
                        if (tmp.Panel == elem.Panel && tmp.Counter == elem.Counter && tmp.Type == elem.Type)
                        {
                            notOk = true;
                            break;
                        }
                    bool OkIndex = true;
                    // The index starts at the candidate's row position and steps up past every
                    // index already used. For example, row 2 with existing indexes 2 and 3 gets 4.
                    int indexUsable = i;
                    while (OkIndex)
                    {
                        bool blnIndex = false;
                        foreach (AnchiseGeneral.T_Bacnet_bo tmp in MyBacnet_bo)
                            if (tmp.index == indexUsable)
                            {
                                blnIndex = true;
                                break;
                            }
                        if (blnIndex) indexUsable++;
                        else OkIndex = false;
                    }
                    // Convert.ToUInt16 throws OverflowException once the chosen index goes above
                    // 65535.
                    elem.index = Convert.ToUInt16(indexUsable);
                    // A duplicate is skipped without any message to the user.
                    if (!notOk) MyBacnet_bo.Add(elem);
                }
        }

        /// <summary>
        /// Uses the same algorithm as AggiungiBo, over dgObjectBI, MyBacnet_biApp and MyBacnet_bi.
        /// For example, with rows 0 and 1 selected and MyBacnet_bi already using index 0, row 0
        /// gets index 1. Row 1 then finds 1 taken by the entry just added and gets 2.
        /// </summary>
        public void AggiungiBi()
        {
            for (int i = 0; i < MyBacnet_biApp.Count; i++)
                if (dgObjectBI.Rows[i].Cells[2].Selected)
                {
                    AnchiseGeneral.T_Bacnet_bi elem = MyBacnet_biApp[i];
                    bool notOk = false;
                    foreach (AnchiseGeneral.T_Bacnet_bi tmp in MyBacnet_bi)
                        if (tmp.Panel == elem.Panel && tmp.Counter == elem.Counter && tmp.Type == elem.Type)
                        {
                            notOk = true;
                            break;
                        }
                    bool OkIndex = true;
                    int indexUsable = i;
                    while (OkIndex)
                    {
                        bool blnIndex = false;
                        foreach (AnchiseGeneral.T_Bacnet_bi tmp in MyBacnet_bi)
                            if (tmp.index == indexUsable)
                            {
                                blnIndex = true;
                                break;
                            }
                        if (blnIndex) indexUsable++;
                        else OkIndex = false;
                    }
                    elem.index = Convert.ToUInt16(indexUsable);
                    if (!notOk) MyBacnet_bi.Add(elem);
                }
        }
        /// <summary>
        /// Uses the same pattern for lsp candidates. The selection is read from cell 2 of dgObject,
        /// which must have at least MyBacnet_lspApp.Count rows.
        /// </summary>
        public void AggiungiLSP()
        {
            for (int i = 0; i < MyBacnet_lspApp.Count; i++)
                if (dgObject.Rows[i].Cells[2].Selected)
                {
                    AnchiseGeneral.T_Bacnet_lsp elem = MyBacnet_lspApp[i];
                    bool notOk = false;
                    foreach (AnchiseGeneral.T_Bacnet_lsp tmp in MyBacnet_lsp)
                        if (tmp.Panel == elem.Panel && tmp.Counter == elem.Counter && tmp.Type == elem.Type)
                        {
                            notOk = true;
                            break;
                        }
                    bool OkIndex = true;
                    int indexUsable = i;
                    while (OkIndex)
                    {
                        bool blnIndex = false;
                        foreach (AnchiseGeneral.T_Bacnet_lsp tmp in MyBacnet_lsp)
                            if (tmp.index == indexUsable)
                            {
                                blnIndex = true;
                                break;
                            }
                        if (blnIndex) indexUsable++;
                        else OkIndex = false;
                    }
                    elem.index = Convert.ToUInt16(indexUsable);
                    if (!notOk) MyBacnet_lsp.Add(elem);
                }
        }
        /// <summary>
        /// Differs from the other three add methods in two ways. The selection is the Selected
        /// state of the whole row in dgObjectLSZ, and a duplicate is judged on Panel and Zona
        /// alone.
        /// </summary>
        public void AggiungiLSZ()
        {
            for (int i = 0; i < MyBacnet_lszApp.Count; i++)
                if (dgObjectLSZ.Rows[i].Selected)
                {
                    AnchiseGeneral.T_Bacnet_lsz elem = MyBacnet_lszApp[i];
                    bool notOk = false;
                    foreach (AnchiseGeneral.T_Bacnet_lsz tmp in MyBacnet_lsz)
                        if (tmp.Panel == elem.Panel && tmp.Zona == elem.Zona)
                        {
                            notOk = true;
                            break;
                        }
                    bool OkIndex = true;
                    // As in AggiungiBo, the search for a free index starts at the candidate's row
                    // position and steps upward.
                    int indexUsable = i;
                    while (OkIndex)
                    {
                        bool blnIndex = false;
                        foreach (AnchiseGeneral.T_Bacnet_lsz tmp in MyBacnet_lsz)
                            if (tmp.index == indexUsable)
                            {
                                blnIndex = true;
                                break;
                            }
                        if (blnIndex) indexUsable++;
                        else OkIndex = false;
                    }
                    elem.index = Convert.ToUInt16(indexUsable);
                    if (!notOk) MyBacnet_lsz.Add(elem);
                }
        }

        /// <summary>
        /// Removes the rows selected in the grid named by type from the matching list, by position,
        /// and then rebuilds that grid from the list. An unknown type removes nothing.
        /// </summary>
        public void RemoveFrom(string type)
        {
            // SelectedRows comes in the order the rows were selected, which is why the indexes are
            // sorted before removal.
            List<int> rows = new List<int>();

            switch (type)
            {
                case "_bi":
                    foreach (DataGridViewRow selRow in dgBI.SelectedRows)
                    {
                        rows.Add(selRow.Index);
                    }

                    // Indexes are removed from highest to lowest so that each RemoveAt does not
                    // shift rows still waiting to be removed. This relies on grid row index
                    // equalling list index.
                    rows.Sort();
                    rows.Reverse();
                    foreach (int idx in rows)
                    {
                        MyBacnet_bi.RemoveAt(idx);
                    }

                    RiempiGridObjToAddBI(ref dgBI, MyBacnet_bi, 0);
                    break;
                case "_bo":
                    foreach (DataGridViewRow selRow in dgBO.SelectedRows)
                    {
                        rows.Add(selRow.Index);
                    }

                    rows.Sort();
                    rows.Reverse();
                    foreach (int idx in rows)
                    {
                        MyBacnet_bo.RemoveAt(idx);
                    }

                    RiempiGridObjToAddBO(ref dgBO, MyBacnet_bo, 0);
                    break;
                case "_lsp":
                    foreach (DataGridViewRow selRow in dgLSP.SelectedRows)
                    {
                        rows.Add(selRow.Index);
                    }

                    rows.Sort();
                    rows.Reverse();
                    foreach (int idx in rows)
                    {
                        MyBacnet_lsp.RemoveAt(idx);
                    }

                    // For lsp, the module combo handler is rerun here, and btnDel_Click reruns it
                    // again after RemoveFrom returns.
                    RiempiGridObjToAddLSP(ref dgLSP, MyBacnet_lsp, 0);
                    cmbModuli_SelectionChangeCommitted(cmbModuli, EventArgs.Empty);
                    break;
                case "_lsz":
                    foreach (DataGridViewRow selRow in dgLSZ.SelectedRows)
                    {
                        rows.Add(selRow.Index);
                    }

                    rows.Sort();
                    rows.Reverse();
                    foreach (int idx in rows)
                    {
                        MyBacnet_lsz.RemoveAt(idx);
                    }

                    RiempiGridObjToAddLSZ(ref dgLSZ, MyBacnet_lsz, 0);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Any exception from RemoveFrom or from the combo handlers is caught here and produces no
        /// message.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                Button Bt = (Button)sender;
                string tag = Bt.Tag.ToString();

                RemoveFrom(tag);
                // After removal, the matching module or panel combo handler is rerun to refresh
                // the candidates.
                switch (tag)
                {
                    case "_bi":
                        cmbModuliBi_SelectionChangeCommitted(cmbModuliBi, EventArgs.Empty);
                        break;
                    case "_bo":
                        cmbModuliBo_SelectionChangeCommitted(cmbModuliBo, EventArgs.Empty);
                        break;
                    case "_lsp":
                        cmbModuli_SelectionChangeCommitted(cmbModuli, EventArgs.Empty);
                        break;
                    case "_lsz":
                        cmbPanelLSZ_SelectionChangeCommitted(cmbPanelLSZ, EventArgs.Empty);
                        break;
                    default:
                        break;
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Moves the first selected row of the visible panel's grid up by one place and swaps the
        /// same two positions in the matching list.
        /// </summary>
        private void btnSu_Click(object sender, EventArgs e)
        {
            try
            {
                // The value stays -1 when SelectedRows is empty.
                int row = -1;
                // If no panel is visible, this empty grid has no rows, so nothing is swapped.
                DataGridView dg = new DataGridView();
                if (pnlBI.Visible) dg = dgBI;
                else if (pnlBO.Visible) dg = dgBO;
                else if (pnlLSP.Visible) dg = dgLSP;
                else if (pnlLSZ.Visible) dg = dgLSZ;
                // Only the first entry of SelectedRows is used. When several rows are selected,
                // which one comes first follows the order of SelectedRows.
                foreach (DataGridViewRow selRow in dg.SelectedRows)
                {
                    row = selRow.Index;
                    break;
                }
                // Only the first selected row moves. Row 0 cannot move up, and -1 means nothing is
                // selected.
                if (row > 0)
                {
                    // Every column except the last is swapped, and the values are stored back as
                    // strings. The matching list swap below keeps list order the same as grid
                    // order.
                    string[] tmpValArray = new string[dg.ColumnCount - 1];
                    for (int c = 0; c < dg.ColumnCount - 1; c++)
                    {
                        // With five columns, for example, cells 0 to 3 are exchanged and cell 4
                        // keeps its own value in each row.
                        tmpValArray[c] = dg.Rows[row - 1].Cells[c].Value.ToString();
                    }
                    for (int c = 0; c < dg.ColumnCount - 1; c++)
                    {
                        dg.Rows[row - 1].Cells[c].Value = dg.Rows[row].Cells[c].Value;
                    }
                    for (int c = 0; c < dg.ColumnCount - 1; c++)
                    {
                        dg.Rows[row].Cells[c].Value = tmpValArray[c];
                    }
                    // The selection follows the moved row, so repeated clicks keep moving the same
                    // item upward.
                    dg.ClearSelection();
                    dg.Rows[row - 1].Selected = true;

                    // The list is chosen with the same visibility order used for the grid above,
                    // so the grid and the list swap the same pair of positions.
                    if (pnlBI.Visible)
                    {
                        AnchiseGeneral.T_Bacnet_bi tmpbo = MyBacnet_bi[row];
                        MyBacnet_bi[row] = MyBacnet_bi[row - 1];
                        MyBacnet_bi[row - 1] = tmpbo;
                    }
                    else if (pnlBO.Visible)
                    {
                        AnchiseGeneral.T_Bacnet_bo tmpbo = MyBacnet_bo[row];
                        MyBacnet_bo[row] = MyBacnet_bo[row - 1];
                        MyBacnet_bo[row - 1] = tmpbo;
                    }
                    else if (pnlLSP.Visible)
                    {
                        AnchiseGeneral.T_Bacnet_lsp tmplsp = MyBacnet_lsp[row];
                        MyBacnet_lsp[row] = MyBacnet_lsp[row - 1];
                        MyBacnet_lsp[row - 1] = tmplsp;
                    }
                    else if (pnlLSZ.Visible)
                    {
                        AnchiseGeneral.T_Bacnet_lsz tmplscz = MyBacnet_lsz[row];
                        MyBacnet_lsz[row] = MyBacnet_lsz[row - 1];
                        MyBacnet_lsz[row - 1] = tmplscz;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Mirrors btnSu_Click for moving a row down. The same grid choice and list swap apply, but
        /// the body has no try/catch.
        /// </summary>
        private void btGiu_Click(object sender, EventArgs e)
        {
            int row = -1;
            DataGridView dg = new DataGridView();
            if (pnlBI.Visible) dg = dgBI;
            else if (pnlBO.Visible) dg = dgBO;
            else if (pnlLSP.Visible) dg = dgLSP;
            else if (pnlLSZ.Visible) dg = dgLSZ;
            foreach (DataGridViewRow selRow in dg.SelectedRows)
            {
                row = selRow.Index;
                break;
            }
            // The last row cannot move down. The guard also rejects -1 when nothing is selected.
            if (row >= 0 && row < (dg.RowCount - 1))
            {
                // With five rows, for example, row 2 swaps with row 3. Row 4 is the last row and
                // the guard refuses it.
                string[] tmpValArray = new string[dg.ColumnCount - 1];
                for (int c = 0; c < dg.ColumnCount - 1; c++)
                {
                    tmpValArray[c] = dg.Rows[row + 1].Cells[c].Value.ToString();
                }
                for (int c = 0; c < dg.ColumnCount - 1; c++)
                {
                    dg.Rows[row + 1].Cells[c].Value = dg.Rows[row].Cells[c].Value;
                }
                for (int c = 0; c < dg.ColumnCount - 1; c++)
                {
                    dg.Rows[row].Cells[c].Value = tmpValArray[c];
                }
                dg.ClearSelection();
                dg.Rows[row + 1].Selected = true;

                if (pnlBI.Visible)
                {
                    AnchiseGeneral.T_Bacnet_bi tmpbo = MyBacnet_bi[row];
                    MyBacnet_bi[row] = MyBacnet_bi[row + 1];
                    MyBacnet_bi[row + 1] = tmpbo;
                }
                else if (pnlBO.Visible)
                {
                    AnchiseGeneral.T_Bacnet_bo tmpbo = MyBacnet_bo[row];
                    MyBacnet_bo[row] = MyBacnet_bo[row + 1];
                    MyBacnet_bo[row + 1] = tmpbo;
                }
                else if (pnlLSP.Visible)
                {
                    AnchiseGeneral.T_Bacnet_lsp tmplsp = MyBacnet_lsp[row];
                    MyBacnet_lsp[row] = MyBacnet_lsp[row + 1];
                    MyBacnet_lsp[row + 1] = tmplsp;
                }
                else if (pnlLSZ.Visible)
                {
                    AnchiseGeneral.T_Bacnet_lsz tmplscz = MyBacnet_lsz[row];
                    MyBacnet_lsz[row] = MyBacnet_lsz[row + 1];
                    MyBacnet_lsz[row + 1] = tmplscz;
                }
            }
        }

        /// <summary>
        /// Reads the index typed in column 2 of the row. Text that is not a number gets back the
        /// value captured on cell entry, and false is returned.
        /// </summary>
        private bool LeggiIndiceDigitato(DataGridView dg, int riga, out int valore)
        {
            // Convert.ToString turns a null cell into an empty string, which does not parse, so an
            // empty cell is handled like non-numeric text.
            if (int.TryParse(Convert.ToString(dg.Rows[riga].Cells[2].Value), out valore)) return true;
            // bckIndex at -1 means no earlier value was recorded, and the rejected text then stays
            // in the cell.
            if (bckIndex != -1) dg.Rows[riga].Cells[2].Value = bckIndex;
            return false;
        }

        /// <summary>
        /// Checks an edit of column 2 in dgLSP. Text that does not parse is put back by
        /// LeggiIndiceDigitato. A value already used by another row shows message 167 and is put
        /// back. Only a unique value is written to the list, through FormToStructLSP.
        /// </summary>
        private void dgLSP_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                //Ho appena modificato la colonna logic addr della dg, controllo cha non vi siano doppioni
                int newValue;
                if (!LeggiIndiceDigitato(dgLSP, e.RowIndex, out newValue)) return;
                bool dup = false;
                // Every other row is compared with the new value. For example, with rows holding
                // 1, 2 and 3, editing row 0 to 3 matches row 2 and counts as a duplicate.
                for (int idx = 0; idx < dgLSP.RowCount; idx++)
                {
                    if (idx != e.RowIndex)
                    {

                        // Other rows are parsed with Convert.ToInt32, which throws on a null or
                        // non-numeric cell, unlike the TryParse used for the edited cell.
                        int currentValue = Convert.ToInt32(dgLSP.Rows[idx].Cells[2].Value.ToString());
                        if (newValue == currentValue)
                        {
                            dup = true;
                            break;
                        }
                    }
                }

                if (dup)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 167), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // bckIndex is captured on CellEnter and is shared by the LSP, LSZ and BO
                    // grids. On a duplicate the cell is reset to that value, unless it is still
                    // -1.
                    if (bckIndex != -1)
                    {
                        dgLSP.Rows[e.RowIndex].Cells[2].Value = bckIndex;
                    }
                }
                else
                {
                    // The list is updated only when the new address is unique. A duplicate never
                    // reaches the structure.
                    FormToStructLSP();
                }
            }
        }

        /// <summary>
        /// Runs for every cell entered, not only cells in column 2. bckIndex therefore holds column
        /// 2 of the row most recently entered in any of the three grids.
        /// </summary>
        private void dgLSP_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Remembers the address before editing so that a duplicate can be undone in
            // CellEndEdit.
            if (dgLSP.Rows[e.RowIndex].Cells[2].Value != null)
                bckIndex = Convert.ToInt32(dgLSP.Rows[e.RowIndex].Cells[2].Value.ToString());
        }

        /// <summary>
        /// Applies the same check as dgLSP_CellEndEdit to dgLSZ and commits a unique value through
        /// FormToStructLSZ.
        /// </summary>
        private void dgLSZ_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                //Ho appena modificato la colonna logic addr della dg, controllo cha non vi siano doppioni
                int newValue;
                if (!LeggiIndiceDigitato(dgLSZ, e.RowIndex, out newValue)) return;
                bool dup = false;
                for (int idx = 0; idx < dgLSZ.RowCount; idx++)
                {
                    if (idx != e.RowIndex)
                    {

                        int currentValue = Convert.ToInt32(dgLSZ.Rows[idx].Cells[2].Value.ToString());
                        if (newValue == currentValue)
                        {
                            dup = true;
                            break;
                        }
                    }
                }

                if (dup)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 167), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (bckIndex != -1)
                    {
                        dgLSZ.Rows[e.RowIndex].Cells[2].Value = bckIndex;
                    }
                }
                else
                {
                    FormToStructLSZ();
                }
            }
        }

        /// <summary>
        /// Records the dgLSZ row's address in the shared bckIndex, exactly as the LSP handler does
        /// for its own grid.
        /// </summary>
        private void dgLSZ_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgLSZ.Rows[e.RowIndex].Cells[2].Value != null)
                bckIndex = Convert.ToInt32(dgLSZ.Rows[e.RowIndex].Cells[2].Value.ToString());
        }

        /// <summary>
        /// Applies the same check as dgLSP_CellEndEdit to dgBO and commits a unique value through
        /// FormToStructBo.
        /// </summary>
        private void dgBO_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                //Ho appena modificato la colonna logic addr della dg, controllo cha non vi siano doppioni
                int newValue;
                if (!LeggiIndiceDigitato(dgBO, e.RowIndex, out newValue)) return;
                bool dup = false;
                for (int idx = 0; idx < dgBO.RowCount; idx++)
                {
                    if (idx != e.RowIndex)
                    {

                        int currentValue = Convert.ToInt32(dgBO.Rows[idx].Cells[2].Value.ToString());
                        if (newValue == currentValue)
                        {
                            dup = true;
                            break;
                        }
                    }
                }

                if (dup)
                {
                    MessageBox.Show(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 167), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (bckIndex != -1)
                    {
                        dgBO.Rows[e.RowIndex].Cells[2].Value = bckIndex;
                    }
                }
                else
                {
                    FormToStructBo();
                }
            }
        }

        /// <summary>
        /// Shares bckIndex with the LSP and LSZ handlers. A null cell leaves the value recorded
        /// from the previous row or grid in place.
        /// </summary>
        private void dgBO_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dgBO.Rows[e.RowIndex].Cells[2].Value != null)
                bckIndex = Convert.ToInt32(dgBO.Rows[e.RowIndex].Cells[2].Value.ToString());
        }


    }
}
