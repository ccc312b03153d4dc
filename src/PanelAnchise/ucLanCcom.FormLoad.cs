/*
 * Builds and fills the LAN communication panel for one node of `_Ram_Globale`, reached through
 * `LanCluster[_A[0]].Nodo[_A[1]]`. `ucLanCcom_Load` calls `LoadForm` only while `loadForm` is
 * false, and `LoadForm` sets that flag even when it fails, so setup runs once. `LoadForm` fills
 * the combo boxes and adds the contact, Bacnet, Evac, map, cloud and Onvif child panels. It then
 * copies the stored configuration into the controls and finally selects the first action row and
 * the first enabled smart level. The `RiempiCombo*` methods each bind a fresh one-table `DataSet`
 * with string columns `Indice` and `Descrizione` to a combo. `InitLan` must run before the action
 * grid is read, because it builds `dgAzioni` and `dgRubrica` from the dialer phone book and the
 * action slots.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;





namespace PanelAnchise
{
    public partial class ucLanCcom : UserControl
    {
        #region variabili di Stato

        #endregion
        #region Procedure/Funzioncine   ------------------

        #region Funzioni Globali -------
  
        /// <summary>
        /// Runs the whole setup in a fixed order: combos and grids are filled first, stored values
        /// are copied into them next, and the panels that depend on grid rows or checkbox states
        /// come last.
        /// </summary>
        private void LoadForm()
        {
            // Any exception aborts every remaining step. The catch at the end logs a warning and
            // still marks the form loaded, so later controls keep their designer defaults and the
            // load is not retried.
            try
            {
                // Dichiarazioni - - - - - - - - - - - - - - - - - 
              uc_contact = new ucContact(_DatiGlobali, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.CommChannels, _Ram_Globale, _A, 1);
              // The contact panel gets the dialer's communication channels of the selected node
              // and sits in `tableLayoutPanel1` rather than in a tab.
              tableLayoutPanel1.Controls.Add(uc_contact);

                // Riempimento Seriali  - - - - - - - - - - - - -
                CaricaCombo("PORT", ref cmbSeriale, -1);
                CaricaCombo("PARI", ref cmbParita, -1);
                CaricaCombo("STBT", ref cmbStopBit, -1);
                CaricaCombo("DataBit", ref cmbDataBit, -1);
                CaricaCombo("BaudRate", ref cmbBaudRate, -1);
                CaricaCombo("HandShake", ref cmbHandShake, -1);

                // `btnActive` is enabled only when the file `appLicenza\blf_new` exists under the
                // executable's startup folder. The path is built with a literal backslash.
                string path = System.Windows.Forms.Application.StartupPath + "\\appLicenza\\blf_new";
                if (System.IO.File.Exists(path) == true)
                {
                    btnActive.Enabled = true;
                }
                else
                {
                    btnActive.Enabled = false;
                }

                // Supervision Type
                RiempiComboSupervisionType(ref cmbSupervisionType);


                // Struct to Panel ---------------------
                StructToEspa444(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.Espa444);
                // First point where the form counts as loaded, right after the Espa444 values are
                // copied; it is set again further down and in the catch.
                loadForm = true;

                // Init delle combo listaS/Caselle Serial Num  LAN ----- 
                InitLan(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);

                // Default add Action  Update -----------------------
                initDgAzioniCentrale(ref dgAzioniCentrale);

                // -----------------------------------------------------------------------------
                string ss = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SerialNumber.ToString(), 10, 16);
                // The serial number is converted with bases 10 and 16 and left-padded with zeros
                // to eight characters, so a conversion result of FF is shown as 000000FF.
                ss = ss.PadLeft(8, '0');
                txtSn.Text = ss;

                // Filled after `InitLan`, so the time-zone combo is bound even though the grids
                // above took longer to build.
                RiempiComboTimeZone(ref cmbTimeZone);



                // Unlike the Evac, map and cloud panels below, the Bacnet panel is added without
                // `Dock` set to `Fill`.
                pnl_bacnet = new ucBacnet(ref _Main, ref _Ram_Globale, _A, 0);
                this.pnlBacnetTab.Controls.Add(this.pnl_bacnet);


                // EVAC ==================================== -------
                pnl_evac = new ucEvac(ref _Main, ref _Ram_Globale, _A);
                pnl_evac.Dock = DockStyle.Fill;
                this.pnlEvacTab.Controls.Add(this.pnl_evac);

                // MAP ==================================== -------
                pnl_map = new ucLanMap(ref _Main, ref _Ram_Globale, _A);
                pnl_map.Dock = DockStyle.Fill;
                this.pnlMapTab.Controls.Add(this.pnl_map);

                // CLOUD ==================================== -------
                pnl_cloud = new ucCloud(ref _Main, ref _Ram_Globale, _A);
                pnl_cloud.Dock = DockStyle.Fill;
                this.pnlCloudTab.Controls.Add(this.pnl_cloud);

                // Mostro di che colore dovranno essere le intestazioni e la lingua.. 
                ShowPrg(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan);


                // Read after the struct copies and `ShowPrg` above, so the tab button follows
                // whatever checkbox state those steps leave.
                btnBacnetTab.Visible = ckbBacnet.Checked;

                pnl_bacnet.abilitBacnet();

                // Onvif  - - - - - - - - - - - - - - - - - -- - - - -
                byte b_out = Convert.ToByte(_A[0]);
                // `Convert.ToByte` throws if either index is above 255, which ends the load
                // through the outer catch before the camera combo is filled.
                byte b_out1 = Convert.ToByte(_A[1]);
                RiempiComboCamera(ref cmbCamera, b_out, b_out1, 0);

                // The Onvif panel is created here but only added to its tab further down, inside
                // its own try block.
                pnl_onvif = new ucConfOnvif(ref _Ram_Globale, _DatiGlobali, _A);
                pnl_onvif.Dock = DockStyle.Fill;



                onLoad = false;

                // Prima di StructToAction - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -  
                if (dgAzioni.RowCount > 0)
                {
                    // The hidden `Index` cell of the first grid row gives the action slot number.
                    // The unbody values are loaded before the action values, and `oldRow`
                    // remembers the slot. With no rows, which happens when every slot has `MaskIP`
                    // 0, this is skipped and `oldRow` is left unchanged.
                    var ia = Convert.ToByte(dgAzioni.Rows[0].Cells["Index"].Value);
                    StructToUnBodyAction(ia);
                    StructToAction(ia);
                    oldRow = ia;

                    
                }

                // Aggiungo le form del protocollo all'interno del main -----------------------------  
                try
                {
                    // Wrapped separately so that a failure here is logged as an error and the rest
                    // of the load still runs.
                    this.pnlOnvifTab.Controls.Add(this.pnl_onvif);
                }
                catch (Exception exp)
                {
                    logger.Error(exp.Message);
                }

               
                this.loadForm = true;

                // Called after `loadForm` is true again, once every panel and grid exists.
                ShowAdvanced();

                // Smart LEVEL (ALLARMI)
                ckbSmartLAdd1.Checked =AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask, 0) ;
                ckbSmartLAdd2.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask, 1);
                ckbSmartLAdd3.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask, 2);
                ckbSmartLAdd4.Checked = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.SmartLevelPrg.AddressMask, 3);

                // Only the first checked box counts, and it selects level "0", "3", "6" or "9".
                // For example, a mask of 6 (bits 1 and 2) checks boxes 2 and 3, but only box 2 is
                // used, so level "3" is loaded. When no box is checked, `pnlOutput` keeps its
                // current visibility.
                if(ckbSmartLAdd1.Checked==true)
                {
                    cmbCurrentSmartLevel.SelectedValue = "0";
                    pnlOutput.Visible = true;
                    // The value is a string because the combo's value column is a string column,
                    // so it is parsed back to a byte for `StructoOutput`.
                    oldRowOutput = Convert.ToByte(cmbCurrentSmartLevel.SelectedValue.ToString());
                    StructoOutput(oldRowOutput);
                    // The handler is called directly because setting `SelectedValue` in code does
                    // not raise `SelectionChangeCommitted`, which only fires on a user choice.
                    cmbCurrentSmartLevel_SelectionChangeCommitted(cmbCurrentSmartLevel, EventArgs.Empty);
                }
                else if (ckbSmartLAdd2.Checked == true)
                {
                    cmbCurrentSmartLevel.SelectedValue = "3";
                    pnlOutput.Visible = true;
                    oldRowOutput = Convert.ToByte(cmbCurrentSmartLevel.SelectedValue.ToString());
                    StructoOutput(oldRowOutput);
                    cmbCurrentSmartLevel_SelectionChangeCommitted(cmbCurrentSmartLevel, EventArgs.Empty);
                }
                else if (ckbSmartLAdd3.Checked == true)
                {
                    cmbCurrentSmartLevel.SelectedValue = "6";
                    pnlOutput.Visible = true;
                    oldRowOutput = Convert.ToByte(cmbCurrentSmartLevel.SelectedValue.ToString());
                    StructoOutput(oldRowOutput);
                    cmbCurrentSmartLevel_SelectionChangeCommitted(cmbCurrentSmartLevel, EventArgs.Empty);
                }
                else if (ckbSmartLAdd4.Checked == true)
                {
                    cmbCurrentSmartLevel.SelectedValue = "9";
                    pnlOutput.Visible = true;
                    oldRowOutput = Convert.ToByte(cmbCurrentSmartLevel.SelectedValue.ToString());
                    StructoOutput(oldRowOutput);
                    cmbCurrentSmartLevel_SelectionChangeCommitted(cmbCurrentSmartLevel, EventArgs.Empty);
                }


            }
            catch (Exception exp)
            {
                // The flag is set here as well, so a failed load is not run again on the next
                // `Load` event.
                logger.Warn(exp.Message);
                this.loadForm = true;
            }
        }

        #endregion

        /// <summary>
        /// Handler for the control's `Load` event; the flag check keeps a repeated `Load` from
        /// adding the child panels and grid columns a second time.
        /// </summary>
        public void ucLanCcom_Load(object sender, EventArgs e)
        {
            if (!this.loadForm)
            {
                LoadForm();
            }
        }

      
        /// <summary>
        /// Two fixed entries with untranslated labels. The integer indexes are stored in a string
        /// column, so `SelectedValue` comes back as "0" or "1".
        /// </summary>
        public void RiempiComboFormat(ref ComboBox cmb)
        {
            TimeZoneInfo localZone = TimeZoneInfo.Local;
            DataSet myDataSet = new DataSet();

            myDataSet.Tables.Add();

            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(colIndice);
            myDataSet.Tables[0].Columns.Add(colDescrizione);

            object[] arr = new object[2];

            arr = new object[2];
            arr[0] = 0;
            arr[1] = "_LOG";
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 1;
            arr[1] = "_PRINTER";
            myDataSet.Tables[0].Rows.Add(arr);


            // The data source is assigned before the display and value members, so both members
            // refer to the columns of the new table.
            System.Windows.Forms.ComboBox myCBztmp = cmb;
            myCBztmp.DataSource = myDataSet.Tables[0];
            myCBztmp.DisplayMember = "Descrizione";
            myCBztmp.ValueMember = "Indice";
        }


        /// <summary>
        /// Four entries, with labels 100 to 103 looked up in group 326 of the global string table.
        /// The index is the position in the list, not the string id.
        /// </summary>
        public void RiempiComboSupervisionType(ref ComboBox cmb)
        {
            TimeZoneInfo localZone = TimeZoneInfo.Local;
            DataSet myDataSet = new DataSet();

            myDataSet.Tables.Add();

            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(colIndice);
            myDataSet.Tables[0].Columns.Add(colDescrizione);

            object[] arr = new object[2];

            arr = new object[2];
            arr[0] = 0;
            arr[1] = StringheFunct.CercaStringa(326, _DatiGlobali.StringheGlobali, 100, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 1;
            arr[1] = StringheFunct.CercaStringa(326, _DatiGlobali.StringheGlobali, 101, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 2;
            arr[1] = StringheFunct.CercaStringa(326, _DatiGlobali.StringheGlobali, 102, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 3;
            arr[1] = StringheFunct.CercaStringa(326, _DatiGlobali.StringheGlobali, 103, true);
            myDataSet.Tables[0].Rows.Add(arr);


            System.Windows.Forms.ComboBox myCBztmp = cmb;
            myCBztmp.DataSource = myDataSet.Tables[0];
            myCBztmp.DisplayMember = "Descrizione";
            myCBztmp.ValueMember = "Indice";
        }

        /// <summary>
        /// Five entries. The label ids 126, 130, 128, 129 and 117 are not in order, so index 2
        /// shows string 128 and index 4 shows string 117.
        /// </summary>
        public void RiempiComboRS232(ref ComboBox cmb)
        {
            TimeZoneInfo localZone = TimeZoneInfo.Local;
            DataSet myDataSet = new DataSet();

            myDataSet.Tables.Add();

            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(colIndice);
            myDataSet.Tables[0].Columns.Add(colDescrizione);

            object[] arr = new object[2];

            arr = new object[2];
            arr[0] = 0;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 126, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 1;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 130, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 2;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 128, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 3;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 129, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 4;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 117, true);
            myDataSet.Tables[0].Rows.Add(arr);

            System.Windows.Forms.ComboBox myCBztmp = cmb;
            myCBztmp.DataSource = myDataSet.Tables[0];
            myCBztmp.DisplayMember = "Descrizione";
            myCBztmp.ValueMember = "Indice";

        }

        /// <summary>
        /// Three entries; entry 0 uses string 126 of group 322, the same label as entry 0 of the
        /// RS232 list.
        /// </summary>
        public void RiempiComboRS485(ref ComboBox cmb)
        {
            TimeZoneInfo localZone = TimeZoneInfo.Local;
            DataSet myDataSet = new DataSet();

            myDataSet.Tables.Add();

            DataColumn colIndice = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            myDataSet.Tables[0].Columns.Add(colIndice);
            myDataSet.Tables[0].Columns.Add(colDescrizione);

            object[] arr = new object[2];

            arr = new object[2];
            arr[0] = 0;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 126, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 1;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 131, true);
            myDataSet.Tables[0].Rows.Add(arr);

            arr = new object[2];
            arr[0] = 2;
            arr[1] = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 132, true);
            myDataSet.Tables[0].Rows.Add(arr);



            System.Windows.Forms.ComboBox myCBztmp = cmb;
            myCBztmp.DataSource = myDataSet.Tables[0];
            myCBztmp.DisplayMember = "Descrizione";
            myCBztmp.ValueMember = "Indice";

        }


        #region Procedure Lan  - ------ ---------


        /// <summary>
        /// Builds the action grid and the phone-book grid. The action flags are read from `LanPrg`,
        /// but the action labels are read straight from the node's `Lan` in `_Ram_Globale`, which
        /// is the struct passed in by `LoadForm`.
        /// </summary>
        public void InitLan(ref T_LanPrg LanPrg)
        {


            // Each call builds its own `DataSet`, so the two RS232 combos and the two RS485 combos
            // do not share a binding position, and a choice in one does not move the other.
            RiempiComboRS232(ref cmbRS232_1);
            RiempiComboRS232(ref cmbRS232_2);
            RiempiComboRS485(ref cmbRS485_1);
            RiempiComboRS485(ref cmbRS485_2);
            RiempiComboFormat(ref cmbFormat);

            // Sized for 100 entries, but only the first 32 are created and used.
            DataGridViewCheckBoxColumn[] dgvCAzioni = new DataGridViewCheckBoxColumn[100];

            // Dichiarazioni --- dgAzioni
            dgAzioni.Columns.Add("Action", StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 141, true));
            dgAzioni.Columns[0].Width = 100;

            // One checkbox column per phone-book entry 0 to 31. The column `Name` is the
            // zero-based index, so a cell can be reached as `Cells["5"]`. The final header is the
            // entry's label, or the zero-based index when the label is empty; the earlier i+1
            // value is always replaced.
            for (int i = 0; i < 32; i++)
            {
                dgvCAzioni[i] = new DataGridViewCheckBoxColumn();
                dgvCAzioni[i].HeaderText = (i + 1).ToString();
                dgvCAzioni[i].Name = i.ToString();

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label != "")
                {
                    dgvCAzioni[i].HeaderText = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label;
                }
                else
                {
                    dgvCAzioni[i].HeaderText = i.ToString();
                }
                // Only entries of type 4, 5 or 6 get an editable checkbox; every other type is
                // shown read-only.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Tipo == 4 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Tipo == 5 || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Tipo == 6)
                {
                    dgvCAzioni[i].ReadOnly = false;
                }
                else
                    dgvCAzioni[i].ReadOnly = true;

                dgAzioni.Columns.Add(dgvCAzioni[i]);
            }

            // The hidden `Index` column keeps the real slot number, because empty slots get no
            // row. If only slots 3 and 7 have a nonzero `MaskIP`, rows 0 and 1 carry 3 and 7, and
            // `LoadForm` then starts from slot 3.
            dgAzioni.Columns.Add("Index", "Index");
            dgAzioni.Columns["Index"].Visible = false;


            for (int i = 0; i < 100; i++)
            {
                if (LanPrg.LanActionPrg[i].MaskIP != 0)
                {
                    // The row is added with a false first cell, and that cell is then replaced by
                    // the slot's label.
                    dgAzioni.Rows.Add(new object[] { false });
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells["Index"].Value = i;
                    dgAzioni.Rows[dgAzioni.Rows.Count - 1].Cells[0].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.LanActionPrg[i].Label;
                }
            }
            // The label column is made read-only after the rows are added, so only the checkbox
            // columns can be edited.
            dgAzioni.Columns[0].ReadOnly = true;

            // -  -   DIALER  ---------------  -- - -  - - - - -  - - - - - 
            // Dichiarazioni ----
            dgRubrica.Rows.Clear();
            // Both header texts come from group 228 of the global string table.
            dgRubrica.Columns[0].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 169, true);
            dgRubrica.Columns[1].HeaderText = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 170, true);

            // The grid is cleared above, so row i always matches phone-book entry i. A type not
            // listed below leaves the type cell as an empty string.
            for (int i = 0; i < 32; i++)
            {
                dgRubrica.Rows.Add(new object[] { _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Label, "" });
                switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DialerCompact.NumTel[i].Tipo)
                {
                    case 255:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 111, true);  // <-- Chiamata  -- Telefono
                        break;
                    case 0:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 122, true);  // <-- Chiamata  -- Cell
                        break;
                    case 1:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 118, true);  // <-- Telegestione 
                        break;
                    case 2:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 112, true);  // <-- SMS
                        break;
                    case 3:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 104, true);  // <-- Tecnica
                        break;
                    case 4:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 127, true);  // <-- TCP 1
                        break;
                    case 5:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 128, true);  // <-- TCP 2
                        break;
                    case 6:
                        dgRubrica.Rows[i].Cells[1].Value = StringheFunct.CercaStringa(322, _DatiGlobali.StringheGlobali, 134, true);  // <-- TCP 3
                        break;
                }
            }
        }

        #endregion

        #endregion
    }
}
