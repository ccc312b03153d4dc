/*
 * Moves the connection settings for a panel channel between the WinForms controls and the shared
 * settings objects (_Canale, _CanaleIAS, _Ram_Globale). It also fills the form's combo boxes and
 * grid from the cluster and node tables and from cloud data. Each combo filler builds a one-table
 * DataSet with String-typed Indice and Descrizione columns and binds it, so SelectedValue comes
 * back as a string. TryLogin runs the cloud path: it tests the service, logs in with a
 * machine-derived client ID, stores the session in _Ram_Globale, then lists the account's panels
 * into cmbPanelCloud and dgPanelCloud. CanaleToForm loads a channel into the controls, and
 * FormToStruct, FormToStructIAS and FormToCanale write the checked radio mode back. Several
 * methods index the current cluster and node through _A[0] and _A[1], so these must be valid
 * before the methods run.
 */
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormSetting : Form
    {
        /// <summary>
        /// Returns 0 when login and the panel listing both succeed. It returns 1 when the service
        /// test fails or any exception is thrown, and otherwise the nonzero code from Cloud.Login
        /// or Cloud.LeggiCentraliCliente.
        /// </summary>
        private byte TryLogin()
        {
            byte strout;

            try
            {
                MyCloud Cloud = new MyCloud();



                // The reachability test runs first, so the login request below is never sent when
                // this returns nonzero.
                strout = Cloud.test(AnchiseGeneral.Url_Test_Cloud());
                if (strout != 0)
                {
                    return (1);
                }

                string token = "";
                // The client ID is the user name stripped of special characters, prefixed with the
                // CPU ID and MAC address, then stripped again because the hardware parts may also
                // contain such characters.
                string ClientID = AnchiseFunction.RemoveScpecialChar(Environment.UserName);
                ClientID = AnchiseFunction.CPU_ID() + AnchiseFunction.MAC_ADD() + ClientID;

                ClientID = AnchiseFunction.RemoveScpecialChar(ClientID);

                // Only the user and client ID are logged; the password text is not part of the
                // message.
                logger.Debug("Login " + AnchiseGeneral.Url_Login_Cloud() + " " + txtUser.Text + " " + ClientID);

                strout = Cloud.Login(AnchiseGeneral.Url_Login_Cloud(), txtUser.Text, txtPwd.Text, ClientID, ref token);
                if (strout != 0)
                {
                    return (strout);
                }
                // The session values are stored before the panel list is read, so they stay in
                // _Ram_Globale even when the listing below fails.
                _Ram_Globale.Token = token;
                _Ram_Globale.UserCloud = txtUser.Text;
                _Ram_Globale.PassCloud = txtPwd.Text;
                _Ram_Globale.ClientID = ClientID;

                if (rdbTunneling.Checked) _Ram_Globale.Tunneling = 1;
                else _Ram_Globale.Tunneling = 0;

                MyCloud.CentraliAssociateCloud[] CentraleCloud = new MyCloud.CentraliAssociateCloud[1];

                int MODELLO;

                // The model code sent with the listing request comes from the current node:
                // "PRAESIDIA" gives 0, "PRAESIDIA-MICRO" gives 3, and any other model text gives
                // 1.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                {

                    MODELLO = 0;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                {

                    MODELLO = 3;
                }
                else
                {
                    MODELLO = 1;
                }
                // CentraleCloud is passed by ref, so the one-slot array created above can be
                // replaced by the array returned by the call.
                strout = Cloud.LeggiCentraliCliente(AnchiseGeneral.Url_Login_Cloud(), ClientID, token, MODELLO, ref CentraleCloud);


                if (strout == 0)
                {
                    // A fresh listing clears the chosen panel ID, so a panel picked against an
                    // earlier list is not kept.
                    _Ram_Globale.ID_Panel = "";
                    // The global array is a new array filled element by element, so it is not the
                    // same array object that the combo and grid are built from.
                    _Ram_Globale.CentraliAssociateCloud = new MyCloud.CentraliAssociateCloud[CentraleCloud.Length];
                    for (int i = 0; i < CentraleCloud.Length; i++)
                    {
                        _Ram_Globale.CentraliAssociateCloud[i] = CentraleCloud[i];
                    }
                    RiempiComboPanelCloud(ref cmbPanelCloud, CentraleCloud);
                    RiempiGridClud(ref dgPanelCloud, CentraleCloud);
                    return (0);
                }

                else
                {
                    return (strout);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the UI fillers after a successful listing,
                // collapses into the same code 1 that a failed service test returns.
                return (1);
            }
        }

        /// <summary>
        /// Builds a four-column string table (index, name, gateway name, serial) from the cloud
        /// panels and binds it to the grid as read-only. A null array yields an empty grid that
        /// still has its headers.
        /// </summary>
        public void RiempiGridClud(ref DataGridView dg, MyCloud.CentraliAssociateCloud[] panel)
        {

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Cluster = new DataColumn("Cluster", Type.GetType("System.String"));
            DataColumn dataColumn_Panel = new DataColumn("Panel", Type.GetType("System.String"));
            DataColumn dataColumn_Seriale = new DataColumn("Seriale", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Cluster);
            ds.Tables[0].Columns.Add(dataColumn_Panel);
            ds.Tables[0].Columns.Add(dataColumn_Seriale);

            object[] rows = new object[4];
            if (panel != null)
            {
                foreach (MyCloud.CentraliAssociateCloud p in panel)
                {
                    rows = new object[4];
                    rows[0] = p.IdCentrale;
                    // A null gateway name is replaced on the panel object itself, so the caller's
                    // array also sees "" afterwards.
                    if (p.PanelGatewayName == null) p.PanelGatewayName = "";
                    rows[1] = p.Name;
                    rows[2] = p.PanelGatewayName;
                    rows[3] = p.SerialNumber;
                    ds.Tables[0].Rows.Add(rows);
                }
            }

            // The grid generates its columns from the table when DataSource is set, so the
            // Columns[0..3] settings below only work after this assignment.
            dg.DataSource = ds.Tables[0];
            dg.Columns[0].ReadOnly = true;
            dg.Columns[1].ReadOnly = true;
            dg.Columns[2].ReadOnly = true;
            dg.Columns[3].ReadOnly = true;

            dg.Columns[0].Width = 50;
            // Header captions come from StringheFunct.CercaStringa in group 130 with ids 151, 152,
            // 143 and 153. The same ids label the fields in RiempiComboPanelCloud.
            dg.Columns[0].HeaderText = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 151, true);
            dg.Columns[1].HeaderText = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 152, true);
            dg.Columns[2].HeaderText = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 143, true);
            dg.Columns[3].HeaderText = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 153, true);
        }

        /// <summary>
        /// Fills the cloud panel combo with IdCentrale as the value. A first row with value "" and
        /// a placeholder caption (group 230, id 110) is added ahead of the panels.
        /// </summary>
        public void RiempiComboPanelCloud(ref MetroComboBox cb, MyCloud.CentraliAssociateCloud[] panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Descrizione);

            object[] rows = new object[2];
            // The empty-value first row means "no panel"; FormToStruct turns it into an empty
            // ID_Panel.
            rows[0] = "";
            rows[1] = StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110, true);
            ds.Tables[0].Rows.Add(rows);
            if (panel != null)
            {
                foreach (MyCloud.CentraliAssociateCloud p in panel)
                {
                    rows = new object[2];
                    rows[0] = p.IdCentrale;
                    if (p.PanelGatewayName == null) p.PanelGatewayName = "";
                    // For Name "A", gateway "G" and serial "123", with labels L1, L2 and L3 for
                    // ids 152, 143 and 153, the text is "(L1:A-L2:G (L3123)".
                    rows[1] = "(" + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 152, true) + ":" + p.Name + "-" + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 143, true) + ":" + p.PanelGatewayName + " (" + StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 153, true) + p.SerialNumber + ")";
                    ds.Tables[0].Rows.Add(rows);
                }
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists each *.str file in the Language folder under the startup path. The value is the
        /// file name with its extension and the text is the upper-cased name without it, so
        /// "english.str" shows as "ENGLISH". The exception from Directory.GetFiles is not caught
        /// here when the folder is missing.
        /// </summary>
        public void RiempiComboLingua(ref MetroComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Descrizione);

            string[] language_files = Directory.GetFiles(Application.StartupPath + "\\Language\\", "*.str");
            foreach (string file_name in language_files)
            {
                string file_name_no_ext = Path.GetFileNameWithoutExtension(file_name);
                string Name = Path.GetFileName(file_name);
                object[] rows = new object[2];
                rows[0] = Name;
                rows[1] = file_name_no_ext.ToUpper();
                ds.Tables[0].Rows.Add(rows);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Offers the 20 cluster slots that are present, preceded by a placeholder row with value
        /// 255 (caption id 114), which is selected on return.
        /// </summary>
        public void RiempiComboCluster(ref MetroComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Descrizione);

            object[] rows = new object[2];
            rows[0] = 255;
            rows[1] = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 114, true);
            ds.Tables[0].Rows.Add(rows);

            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    rows = new object[2];
                    // The value is the zero-based slot while the caption shows it one-based, so
                    // slot 2 labelled "Lab" appears as "Lab (3)" with value "2".
                    rows[0] = i;
                    rows[1] = _Ram_Globale.LanCluster[i].Label + " ("+Convert.ToString(i+1)+")";
                    ds.Tables[0].Rows.Add(rows);
                }
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // The Indice column is String-typed, so the 255 added above is stored as "255", and
            // that is why the selection is made with the string.
            cb.SelectedValue = "255";
        }

        /// <summary>
        /// Lists the nodes 1 to 48 of the current cluster _A[0], skipping slot 0, and preselects
        /// the cluster's indexCanaleNodo. In IAS mode only the present nodes with FPMCPU_present
        /// qualify.
        /// </summary>
        public void RiempiComboIndexCanale(ref MetroComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Descrizione);

            object[] rows = new object[2];

            for (int i = 1; i < 49; i++)
            {
                if (_Main.ModalitaIAS == false)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente)
                    {
                        rows = new object[2];
                        rows[0] = i;
                        // An empty panel label falls back to "Panel (n)" (or "FPMCPU (n)" in IAS
                        // mode), where n is the node number itself rather than n+1.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Panel.Label != "") rows[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[i].Panel.Label + " (" + Convert.ToString(i) + ")";
                        else rows[1] = "Panel (" + Convert.ToString(i) + ")";
                        ds.Tables[0].Rows.Add(rows);
                    }
                }
                else
                {

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].FPMCPU_present)
                        {
                            rows = new object[2];
                            rows[0] = i;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].Panel.Label != "") rows[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[i].Panel.Label + " (" + Convert.ToString(i) + ")";
                            else rows[1] = "FPMCPU (" + Convert.ToString(i) + ")";
                            ds.Tables[0].Rows.Add(rows);

                        }
                    }

                }


            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].indexCanaleNodo;
        }

        /// <summary>
        /// Same node scan as RiempiComboIndexCanale, but it keeps the present nodes with
        /// FPAM_present, captions them from PanelFPAMIAS.Label (falling back to "FPAMIAS (n)"), and
        /// preselects indexCanaleNodoIAS.
        /// </summary>
        public void RiempiComboIndexCanaleIAS(ref MetroComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Descrizione);

            object[] rows = new object[2];

            for (int i = 1; i < 49; i++)
            {

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].FPAM_present)
                    {
                        rows = new object[2];
                        rows[0] = i;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[i].PanelFPAMIAS.Label != "") rows[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[i].PanelFPAMIAS.Label + " (" + Convert.ToString(i) + ")";
                        else rows[1] = "FPAMIAS (" + Convert.ToString(i) + ")";
                        ds.Tables[0].Rows.Add(rows);

                    }
                }




            }


            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = _Ram_Globale.LanCluster[_A[0]].indexCanaleNodoIAS;
        }


        /// <summary>
        /// Adds one row per present cluster with the dotted address of its first network entry,
        /// MyIP converted by AnchiseFunction.IntToIp. The value and the text are the same string.
        /// </summary>
        public void RiempiComboIP(ref MetroComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Descrizione);

            object[] rows = new object[2];
            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    rows = new object[2];
                    string MyIP = "";
                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[i].NetworkPrg[0].MyIP, ref MyIP);
                    rows[0] = MyIP;
                    rows[1] = MyIP;
                    ds.Tables[0].Rows.Add(rows);
                }
            }
            cb.DataSource = ds.Tables[0];
            // SelectedIndex is set before DisplayMember and ValueMember. With no cluster present
            // the table is empty, so index 0 is set only when a row exists.
            if (ds.Tables[0].Rows.Count > 0) cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Adds one row per present cluster with the MyPort of its first network entry as both
        /// value and text. Because the same clusters are scanned, row k matches row k of
        /// RiempiComboIP.
        /// </summary>
        public void RiempiComboPorte(ref MetroComboBox cb)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn dataColumn_Indice = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dataColumn_Indice);
            ds.Tables[0].Columns.Add(dataColumn_Descrizione);

            object[] rows = new object[2];
            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    rows = new object[2];
                    // The network entry is NetworkPrg[0], as in RiempiComboIP, so each port
                    // row lines up with its IP row.
                    rows[0] = _Ram_Globale.LanCluster[i].NetworkPrg[0].MyPort;
                    rows[1] = _Ram_Globale.LanCluster[i].NetworkPrg[0].MyPort;
                    ds.Tables[0].Rows.Add(rows);
                }
            }
            cb.DataSource = ds.Tables[0];
            // As in RiempiComboIP, index 0 is set only when a row exists.
            if (ds.Tables[0].Rows.Count > 0) cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Fills one settings combo according to mode: "PORT", "PARI", "STBT", "BaudRate" or
        /// "DataBit". An unknown mode leaves the combo untouched, and any exception is swallowed,
        /// so a bad sel value leaves the combo partly filled without an error.
        /// </summary>
        private void CaricaCombo(string mode, ref MetroComboBox cmb, int sel)
        {
            try
            {
                DataSet ds = new DataSet();
                ds.Tables.Add();
                DataColumn dataColumn_Indice = new DataColumn("N°", Type.GetType("System.String"));
                DataColumn dataColumn_Descrizione = new DataColumn("Descrizione", Type.GetType("System.String"));

                ds.Tables[0].Columns.Add(dataColumn_Indice);
                ds.Tables[0].Columns.Add(dataColumn_Descrizione);

                object[] rows = new object[2];
                // Every table built here starts with a blank row whose N° is -1. In the PARI and
                // STBT lists this row takes index 0, so sel counts it, and the real options start
                // at index 1.
                rows[0] = -1;
                rows[1] = "";
                ds.Tables[0].Rows.Add(rows);

                switch (mode)
                {

                    case "PORT":
                        {
                            // The DataSource is cleared before Items is used, because WinForms
                            // rejects changes to Items while a data source is bound.
                            cmb.DataSource = null;
                            cmb.Items.Clear();

                            // In PORT mode the combo holds the plain port-name strings reported by
                            // the system. The table rows are not bound in this case.
                            string[] dispositiviSeriali = SerialPort.GetPortNames();

                            for (int i = 0; i < dispositiviSeriali.Length; i++)
                            {
                                cmb.Items.Add(dispositiviSeriali[i]);
                            }
                        }
                        break;

                    case "PARI":
                        {
                            cmb.DataSource = null;
                            for (int i = 0; i < 5; i++)
                            {
                                rows = new object[2];
                                // The N° values 0 to 4 follow the order of the
                                // System.IO.Ports.Parity members (None, Odd, Even, Mark, Space),
                                // which is the order ParityToForm counts in.
                                rows[0] = i;
                                if (i == 0) rows[1] = ("Nessuna");
                                else
                                    if (i == 1) rows[1] = ("Dispari");
                                else
                                        if (i == 2) rows[1] = ("Pari");
                                else
                                            if (i == 3) rows[1] = ("Indicatore");
                                else
                                                if (i == 4) rows[1] = ("Spazio");
                                ds.Tables[0].Rows.Add(rows);
                            }
                            cmb.DataSource = ds.Tables[0];
                            cmb.DisplayMember = "Descrizione";
                            cmb.ValueMember = "N°";
                            cmb.SelectedIndex = sel;
                        }
                        break;

                    case "STBT":
                        {
                            cmb.DataSource = null;
                            for (int i = 0; i < 4; i++)
                            {
                                rows = new object[2];
                                // The N° values 0 to 3 follow the order of the StopBits members
                                // (None, One, Two, OnePointFive), which is the order
                                // StopBitsToForm counts in.
                                rows[0] = i;
                                if (i == 0) rows[1] = ("Nessuna");
                                else
                                    if (i == 1) rows[1] = ("1");
                                else
                                        if (i == 2) rows[1] = ("2");
                                else
                                            if (i == 3) rows[1] = ("1.5");
                                ds.Tables[0].Rows.Add(rows);
                            }
                            cmb.DataSource = ds.Tables[0];
                            cmb.DisplayMember = "Descrizione";
                            cmb.ValueMember = "N°";
                            cmb.SelectedIndex = sel;
                        }
                        break;

                    case "BaudRate":
                        {
                            // The baud rate and data bit lists are plain items, not a bound table,
                            // so sel indexes these items directly, with no blank first row.
                            cmb.Items.Clear();
                            cmb.Items.Add(300);
                            cmb.Items.Add(600);
                            cmb.Items.Add(1200);
                            cmb.Items.Add(2400);
                            cmb.Items.Add(4800);
                            cmb.Items.Add(9600);
                            cmb.Items.Add(14400);
                            cmb.Items.Add(28800);
                            cmb.Items.Add(36000);
                            cmb.Items.Add(115000);
                            cmb.SelectedIndex = sel;
                        }
                        break;

                    case "DataBit":
                        {
                            cmb.Items.Clear();
                            cmb.Items.Add(7);
                            cmb.Items.Add(8);
                            cmb.Items.Add(9);
                            cmb.SelectedIndex = sel;
                        }
                        break;

                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Copies the form into the shared _Canale and related globals according to the checked
        /// radio button. When the caller is "ucDialer" or "CPUBCK", only the COM port is taken from
        /// cbComPort.
        /// </summary>
        private void FormToStruct()
        {
            if ((chimante == "ucDialer") || (chimante == "CPUBCK"))
            {
                // A selected list item wins; otherwise the typed text is used, so a port name
                // missing from the list can still be entered by hand.
                if (cbComPort.SelectedIndex >= 0)
                    _Canale.SerialeLocale.NumPorta = cbComPort.Items[cbComPort.SelectedIndex].ToString();
                else _Canale.SerialeLocale.NumPorta = cbComPort.Text;
            }
            else
            {
                if (rdbSeriale.Checked)
                {
                    _Canale.TipoComm = 1;
                    if (cmbSeriale.SelectedIndex >= 0)
                        _Canale.SerialeLocale.NumPorta = cmbSeriale.Items[cmbSeriale.SelectedIndex].ToString();
                    else _Canale.SerialeLocale.NumPorta = cmbSeriale.Text;

                    // The serial framing is fixed at Even parity, 8 data bits and one stop bit
                    // with this baud value, whatever the parity, stop bit, data bit and baud
                    // combos show.
                    _Canale.SerialeLocale.Parity = Parity.Even;
                    _Canale.SerialeLocale.DataBits = 8;
                    _Canale.SerialeLocale.StopBit = StopBits.One;
                    _Canale.SerialeLocale.BaudRate = 115000;
                    _Canale.hornetGateway = false;

                }
                else if (rdbIP.Checked)
                {
                    _Canale.TipoComm = 2;
                    _Canale.IPAddress = ipToString();
                    // The TCP port is kept in SerialeLocale.NumPorta, the same field that holds
                    // the COM port name in serial mode.
                    _Canale.SerialeLocale.NumPorta = txtPort.Text.Trim();
                    _Canale.hornetGateway = false;
                }
                else if (rdbGateway.Checked)
                {
                    // Gateway mode only raises hornetGateway; TipoComm and the address fields keep
                    // their previous values.
                    _Canale.hornetGateway = rdbGateway.Checked;
                }
                else if (rdbCloud.Checked)
                {
                    string ClientID = AnchiseFunction.RemoveScpecialChar(Environment.UserName);

                    _Ram_Globale.UserCloud = txtUser.Text;
                    _Ram_Globale.PassCloud = txtPwd.Text;

                    ClientID = AnchiseFunction.CPU_ID() + AnchiseFunction.MAC_ADD() + ClientID;
                    _Canale.TipoComm = 4;
                    _Canale.hornetGateway = false;
                    // A null SelectedValue, such as when no panel list has been bound, clears the
                    // panel ID.
                    if (cmbPanelCloud.SelectedValue != null)
                        _Ram_Globale.ID_Panel = cmbPanelCloud.SelectedValue.ToString();
                    else _Ram_Globale.ID_Panel = "";
                    _Ram_Globale.Tunneling = Convert.ToInt32(rdbTunneling.Checked);

                    // With an open channel, the token and client ID come from the channel rather
                    // than from this form. The global panel ID is then read back from the channel,
                    // so a null combo value keeps the channel's previous panel instead of the ""
                    // set above.
                    if (_Comm.channel != null)
                    {
                        _Ram_Globale.Token = _Comm.channel.Token;
                        _Ram_Globale.ClientID = _Comm.channel.ClientID;
                        if (cmbPanelCloud.SelectedValue != null)
                            _Comm.channel.ID_Panel = cmbPanelCloud.SelectedValue.ToString();
                        _Ram_Globale.ID_Panel = _Comm.channel.ID_Panel;
                    }


                }
            }

        }
        /// <summary>
        /// Same serial, IP and gateway mapping as FormToStruct, applied to _CanaleIAS, with no
        /// cloud branch. It also records on the current node which channel the FPMCPU uses.
        /// </summary>
        private void FormToStructIAS()
        {
            if (rdbSerialeIAS.Checked)
            {
                _CanaleIAS.TipoComm = 1;
                if (cmbSerialeIAS.SelectedIndex >= 0)
                    _CanaleIAS.SerialeLocale.NumPorta = cmbSerialeIAS.Items[cmbSerialeIAS.SelectedIndex].ToString();
                else _CanaleIAS.SerialeLocale.NumPorta = cmbSerialeIAS.Text;

                _CanaleIAS.SerialeLocale.Parity = Parity.Even;
                _CanaleIAS.SerialeLocale.DataBits = 8;
                _CanaleIAS.SerialeLocale.StopBit = StopBits.One;
                _CanaleIAS.SerialeLocale.BaudRate = 115000;
                _CanaleIAS.hornetGateway = false;

            }
            else if (rdbIP_IAS.Checked)
            {
                _CanaleIAS.TipoComm = 2;
                _CanaleIAS.IPAddress = ipToStringIAS();
                _CanaleIAS.SerialeLocale.NumPorta = txtPortIAS.Text.Trim();
                _CanaleIAS.hornetGateway = false;
            }
            else if (rdbGatewayIAS.Checked)
            {
                _CanaleIAS.hornetGateway = rdbGatewayIAS.Checked;
            }

            // The FPMCPU channel is stored as 1 when the box is checked and 2 when it is not; the
            // value 0 is never written here.
            if (ckbFPMCPU_canale.Checked)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_canale = 1;
            }
            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_canale = 2;

        }

        /// <summary>
        /// Shows the current node's IP and port from NetworkPrg[_A[1]] of cluster _A[0].
        /// </summary>
        public void StructToForm()
        {
            byte[] word2Bytes = BitConverter.GetBytes(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyIP);
            foreach (byte y in word2Bytes)
            {
                // Text is appended to whatever txtIP1 already holds, so callers clear the box
                // first, as CanaleToForm does.
                txtIP1.Text += y.ToString() + ".";

            }
            // Drops the trailing dot left by the loop.
            txtIP1.Text = txtIP1.Text.Remove(txtIP1.Text.Length - 1, 1);

            word2Bytes = BitConverter.GetBytes(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyNetMask);
            txtPort.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyPort);
            word2Bytes = BitConverter.GetBytes(_Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyGateway);


        }

        /// <summary>
        /// Same mapping as the non-dialer path of FormToStruct, but it writes into the settings
        /// object passed by the caller. In IP mode the port text is stored untrimmed, and in cloud
        /// mode a null combo value leaves ID_Panel unchanged.
        /// </summary>
        private void FormToCanale(ref AnchiseSerialTcpSetting _MyCanale)
        {
            if (rdbSeriale.Checked)
            {
                _MyCanale.TipoComm = 1;
                if (cmbSeriale.SelectedIndex >= 0)
                    _MyCanale.SerialeLocale.NumPorta = cmbSeriale.Items[cmbSeriale.SelectedIndex].ToString();
                else _MyCanale.SerialeLocale.NumPorta = cmbSeriale.Text;

                _MyCanale.SerialeLocale.Parity = Parity.Even;
                _MyCanale.SerialeLocale.DataBits = 8;
                _MyCanale.SerialeLocale.StopBit = StopBits.One;
                _MyCanale.SerialeLocale.BaudRate = 115000;
                _MyCanale.hornetGateway = false;

            }
            else if (rdbIP.Checked)
            {
                _MyCanale.TipoComm = 2;
                _MyCanale.IPAddress = ipToString();
                _MyCanale.SerialeLocale.NumPorta = txtPort.Text;
                _MyCanale.hornetGateway = false;
            }
            else if (rdbGateway.Checked)
            {
                _MyCanale.hornetGateway = rdbGateway.Checked;
            }
            else if (rdbCloud.Checked)
            {
                string ClientID = AnchiseFunction.RemoveScpecialChar(Environment.UserName);
                _Ram_Globale.UserCloud = txtUser.Text;
                _Ram_Globale.PassCloud = txtPwd.Text;
                ClientID = AnchiseFunction.CPU_ID() + AnchiseFunction.MAC_ADD() + ClientID;
                _MyCanale.TipoComm = 4;
                _MyCanale.hornetGateway = false;
                if (cmbPanelCloud.SelectedValue != null)
                    _Ram_Globale.ID_Panel = cmbPanelCloud.SelectedValue.ToString();
                _Ram_Globale.Tunneling = Convert.ToInt32(rdbTunneling.Checked);

                if (_Comm.channel != null)
                {
                    _Ram_Globale.Token = _Comm.channel.Token;
                    _Ram_Globale.ClientID = _Comm.channel.ClientID;
                    if (cmbPanelCloud.SelectedValue != null)
                        _Comm.channel.ID_Panel = cmbPanelCloud.SelectedValue.ToString();
                    _Ram_Globale.ID_Panel = _Comm.channel.ID_Panel;
                }


            }

        }

        /// <summary>
        /// Returns the position of the parity's name in Enum.GetNames, which lists names in value
        /// order. Even gives 2, which is the N° of the matching row in the PARI combo. A name that
        /// is not found returns the count of names.
        /// </summary>
        private int ParityToForm(Parity parita)
        {
            int cnt = 0;
            foreach (string s in Enum.GetNames(typeof(Parity)))
            {
                if (s == parita.ToString())
                {
                    break;
                }
                cnt++;
            }
            return (cnt);
        }

        /// <summary>
        /// Same lookup for stop bits: One gives 1 and OnePointFive gives 3, matching the N° values
        /// in the STBT combo.
        /// </summary>
        private int StopBitsToForm(StopBits StopBit)
        {
            int cnt = 0;
            foreach (string s in Enum.GetNames(typeof(StopBits)))
            {
                if (s == StopBit.ToString())
                {
                    break;
                }
                cnt++;
            }
            return (cnt);
        }

        /// <summary>
        /// Shows a stored channel on the form. hornetGateway is tested first, so a gateway channel
        /// shows as gateway whatever its TipoComm. A TipoComm other than 1, 2 or 4 leaves only the
        /// cleared IP and port boxes.
        /// </summary>
        private void CanaleToForm(AnchiseSerialTcpSetting _Canale)
        {
            txtIP1.Text = "";
            txtPort.Text = "";

            if (_Canale.hornetGateway)
            {
                rdbGateway.Checked = true;
            }
            else if (_Canale.TipoComm == 1)
            {
                // The lists are reloaded with sel -1, so nothing is selected until the values
                // below are applied.
                CaricaCombo("PARI", ref cmbParita, -1);
                CaricaCombo("STBT", ref cmbStopBit, -1);
                CaricaCombo("DataBit", ref cmbDataBit, -1);
                CaricaCombo("BaudRate", ref cmbBaudRate, -1);
                cmbSeriale.Text = "";
                // SelectedItem only takes effect when the stored port name is among the items, so
                // the Text is cleared first to avoid showing a leftover name.
                cmbSeriale.SelectedItem = _Canale.SerialeLocale.NumPorta;
                cbComPort.Text = "";
                cbComPort.SelectedItem = _Canale.SerialeLocale.NumPorta;
                // The helpers return the N° value, not a list index, so the selection lands on the
                // matching row even with the blank row at index 0.
                cmbStopBit.SelectedValue = StopBitsToForm(_Canale.SerialeLocale.StopBit);
                cmbParita.SelectedValue = ParityToForm(_Canale.SerialeLocale.Parity);
                // The data bits and baud rate are written as text through SelectedText rather than
                // chosen by index or value.
                cmbDataBit.SelectedText = Convert.ToString(_Canale.SerialeLocale.DataBits);


                cmbBaudRate.SelectedText = Convert.ToString(_Canale.SerialeLocale.BaudRate);

                rdbSeriale.Checked = true;
            }
            else if (_Canale.TipoComm == 2)
            {
                rdbIP.Checked = true;
                // The IP text boxes are filled by stringToIP from the stored dotted address, and
                // the TCP port is read back from SerialeLocale.NumPorta.
                stringToIP(_Canale.IPAddress);
                txtPort.Text = _Canale.SerialeLocale.NumPorta;

            }
            else if (_Canale.TipoComm == 4)
            {
                // Only the radio button is set for cloud channels; the user, password and panel
                // list are not reloaded here.
                rdbCloud.Checked = true;
            }
        }

    }
}
