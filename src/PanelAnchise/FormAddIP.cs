/*
 * Collects device addresses (four IPv4 octets, a port and a device type), lists them in a grid,
 * optionally checks them in background threads, and on OK passes each one to the main form.
 * btnAdd_Click validates the octet boxes and appends a DeviceIp to ip_list, and RiempiIP then
 * rebuilds the whole grid from that list, so grid row N always stands for ip_list[N]. The status
 * of each entry is also the index of its icon in imgListState: 1 unknown, 2 reached, 3 error, 4
 * refresh. btnCheck_Click starts one thread per unconfirmed row; each thread reads its row and
 * writes its result on the UI thread through Invoke. btnOk_Click hands the list to _Main through
 * IpToStruct and closes.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using NLog;
using System.Collections.Generic;

namespace PanelAnchise
{
    public partial class FormAddIP : Form
    {
        /// <summary>
        /// Handlers below log exceptions here and carry on; the user is shown no error for them.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public FormMain _Main;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// ThreadPing converts the first two elements to bytes, so the array needs at least two
        /// values between 0 and 255; otherwise Convert.ToByte throws inside the thread and the row
        /// keeps its old status.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Starts as "_max", the same tag btnType has in the designer. translateType and IpToStruct
        /// have no case for "_max", so it takes their default branch.
        /// </summary>
        string selected_type = "_max";
        /// <summary>
        /// Created in FormAddIP_Load, not in the constructor. Its order must match the grid rows
        /// because row indexes are used to reach entries.
        /// </summary>
        List<DeviceIp> ip_list;
        public FormAddIP(FormMain Main, AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int[] A)
        {
            // Must run first: the language and graphics setup below write to controls that
            // InitializeComponent creates.
            InitializeComponent();

            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _A = A;
            this.Icon = _Ram_Globale.Icona;
            ImpostaLingua();
            ImpostaGrafica();
            // The Ultravox choice is offered only when the main form is in ModalitaIAS mode.
            if (!_Main.ModalitaIAS)
            {
                lblUltra.Visible = false;
                btnSetUltravox.Visible = false;
            }
        }

        private void FormAddIP_Load(object sender, EventArgs e)
        {
            ip_list = new List<DeviceIp>();
            // Builds the grid even when the list is empty, so the columns exist and the OK button
            // is disabled from the start.
            RiempiIP();
        }

        public void ImpostaGrafica()
        {
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;

            // Replaces the designer's Crimson hover colour with the theme colour, but only for the
            // buttons listed here.
            btnType.FlatAppearance.MouseOverBackColor = AnchiseGraphics.praesidia_color_primary;
            btnSetMax.FlatAppearance.MouseOverBackColor = AnchiseGraphics.praesidia_color_primary;
            btnSetMaxR.FlatAppearance.MouseOverBackColor = AnchiseGraphics.praesidia_color_primary;
            btnSetCompact.FlatAppearance.MouseOverBackColor = AnchiseGraphics.praesidia_color_primary;
            btnSetCompactR.FlatAppearance.MouseOverBackColor = AnchiseGraphics.praesidia_color_primary;


            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;

            AnchiseGraphics.SetDefaultPanelColor(panelDialog);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);
            this.Refresh();
            this.Invalidate();
        }

        public void ImpostaLingua()
        {
            // Replaces the "_"-prefixed placeholder texts from the designer with strings looked up
            // by CercaStringa.
            btnCancel.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 123, true);
            btnOk.Text = StringheFunct.CercaStringa(311, _DatiGlobali.StringheGlobali, 101, true);

            // label1 to label4 use the same keys as translateType for their types, so the picker
            // captions match the type column of the grid.
            label3.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 109, true);
            label4.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 125, true);
            label1.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 110, true);
            label2.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 124, true);


            lblTitle.Text = StringheFunct.CercaStringa(311, _DatiGlobali.StringheGlobali, 100, true);
            lblIP.Text = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 103, true);
            lblPort.Text = StringheFunct.CercaStringa(130, _DatiGlobali.StringheGlobali, 104, true);


            ttMenuButton.SetToolTip(btnCheck, StringheFunct.CercaStringa(311, _DatiGlobali.StringheGlobali, 102, true));
            ttMenuButton.SetToolTip(btnDeleteAll, StringheFunct.CercaStringa(311, _DatiGlobali.StringheGlobali, 103, true));
            ttMenuButton.SetToolTip(btnAdd, StringheFunct.CercaStringa(311, _DatiGlobali.StringheGlobali, 104, true));

            lblNewIP.Text = StringheFunct.CercaStringa(311, _DatiGlobali.StringheGlobali, 105, true);
            lblListIP.Text = StringheFunct.CercaStringa(311, _DatiGlobali.StringheGlobali, 106, true);

            lblMicro.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 127, true);
            lblUltra.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 128, true);

        }

        /// <summary>
        /// Shared by all four octet boxes. Focus moves to the next control in tab order once a box
        /// holds three characters, or when a dot is typed after at least one digit. For example,
        /// typing "1." moves focus on and then leaves "1" in the box.
        /// </summary>
        private void txtIP1_TextChanged(object sender, EventArgs e)
        {
            TextBox t = (TextBox)sender;
            string text = t.Text;
            if (t.TextLength > 2 || (t.TextLength > 0 && text.Substring(text.Length - 1, 1) == "." && text != "."))
            {
                SelectNextControl((Control)sender, true, true, true, true);
            }
            // A trailing dot is always removed, even a lone "." that did not move focus. Setting
            // Text raises this handler again, this time with no dot.
            if (text.Length > 0 && text.Substring(text.Length - 1, 1) == ".")
            {
                t.Text = text.Substring(0, text.Length - 1);
            }
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // On invalid octets a message dialog is shown and nothing is added.
                if (!validateIPAddress())
                {
                    FormDialogMessage fd = new FormDialogMessage(StringheFunct.CercaStringa(304, _DatiGlobali.StringheGlobali, 108, true), 0);
                    fd.ShowDialog();
                    return;
                }
                // Port text is taken as typed; the ip and port are later shown joined as
                // "ip:port".
                string ip = txtIP1.Text + "." + txtIP2.Text + "." + txtIP3.Text + "." + txtIP4.Text;
                DeviceIp dip = new DeviceIp();
                dip.ip = ip;
                dip.port = txtPort.Text;
                // New entries start as status 1, the unknown icon. An address already in the list
                // is added again as a separate row.
                dip.status = 1;
                dip.type= selected_type;
                txtIP1.Text = "";
                txtIP2.Text = "";
                txtIP3.Text = "";
                txtIP4.Text = "";
                // The port box returns to its default after each add.
                txtPort.Text = "6001";

                ip_list.Add(dip);
                RiempiIP();
                dgNewIP.Refresh();
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
            }
        }
        /// <summary>
        /// Wired to CellContentClick. It reads the first selected cell instead of the event
        /// arguments; since column 0 holds the delete icon, a click there removes the matching
        /// ip_list entry. The grid is rebuilt after any click, and statuses survive because
        /// RiempiIP reloads them from ip_list.
        /// </summary>
        private void dgNewIP_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var dgvButton = dgNewIP.SelectedCells[0];
                if (dgvButton.ColumnIndex == 0)
                {
                    ip_list.Remove(ip_list[dgvButton.RowIndex]);
                }
                RiempiIP();
            } catch (Exception ex) { logger.Error(ex.Message); }
        }



        /// <summary>
        /// Bound to the delete-all button. It empties the list, so the rebuild also disables OK.
        /// </summary>
        private void btnElimina_Click(object sender, EventArgs e)
        {
            ip_list.Clear();
            RiempiIP();
        }
        /// <summary>
        /// Also wired to the close button and to a click on the title label. It adds nothing to the
        /// main form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Reached through the Escape key handler.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void btnCheck_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgNewIP.Rows)
            {
                try
                {
                    // Only the icon changes to refresh here. The stored status stays 1 or 3 until
                    // a thread reports back, and rows already at status 2 keep their icon.
                    if (ip_list[row.Index].status == 1 || ip_list[row.Index].status == 3)
                    {
                        DataGridViewImageCell cellstatus = (DataGridViewImageCell)row.Cells["status"];
                        cellstatus.Value = imgListState.Images[4];
                    }
                }
                catch (Exception e1)
                {
                    logger.Error(e1.Message);
                }
            }
            this.dgNewIP.Refresh();
            PingDeviceList();
        }

        /// <summary>
        /// Only reachable with at least one row, since RiempiIP disables OK on an empty grid.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            IpToStruct();
            Close();
        }
        void PingDeviceList()
        {
            // Since C# 5 each foreach iteration has its own row variable, so each lambda captures
            // its own row. The threads are not joined, and results arrive later.
            foreach (DataGridViewRow row in dgNewIP.Rows)
            {
                try
                {
                    if (ip_list[row.Index].status != 2)
                    {
                        // Rows with status 2 are never checked again.
                        Thread carica = new Thread(() => ThreadPing(row));
                        carica.Start();
                    }
                } catch (Exception ex) { logger.Error(ex.Message); }
            }
        }


        private void ThreadPing(DataGridViewRow row)
        {
            try
            {
                String r = null;
                DataGridViewImageCell cellstatus = null;
                // Grid cells are read on the UI thread. A row detached by a rebuild of the grid is skipped.
                dgNewIP.Invoke((MethodInvoker)delegate
                {
                    if (row.Index < 0) return;
                    r = row.Cells["ip"].Value.ToString();
                    cellstatus = (DataGridViewImageCell)row.Cells["status"];
                });
                if (r == null) return;
                // Splits the "ip:port" text that RiempiIP built; split[0] is the address and
                // split[1] the port.
                string[] split = r.Split(':');
                String ip = split[0];
                String port = split[1];
                Ping pingSIA = new Ping();
                // Ping.Send with the default timeout blocks only this worker thread. A parse or
                // ping exception is logged as a warning and the row is left unchanged.
                PingReply replyIA = pingSIA.Send(System.Net.IPAddress.Parse(ip));
                if (replyIA.Status == IPStatus.Success)
                {
                    AnchiseSerialTcpSetting TipoSeriale = new AnchiseSerialTcpSetting();
                    TipoSeriale.TipoComm = (Int32)AnchiseSerialTcpSetting.TipoCommunicazione.NetTcpServer;
                    TipoSeriale.IPAddress = ip;
                    TipoSeriale.SerialeLocale.NumPorta = port;

                    // A TCP connection on the entered port is tried only after the ping succeeds.
                    // Connection failure gives status 3 (error), success gives status 2.
                    AnchiseComm TestComm = new AnchiseComm(TipoSeriale);
                    // If open returns a negative value, no status is written and the row keeps the
                    // refresh icon.
                    if (TestComm.open() >= 0)
                    {
                        // Passes the form's _Ram_Globale field by reference, so every ping thread
                        // hands the same field to this call.
                        if (TestComm.LeggiHornetSoloConnection(ref _Ram_Globale, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), false, false, 0))
                        {
                            ImpostaStato(row, cellstatus, 2);
                        }
                        else
                        {
                            ImpostaStato(row, cellstatus, 3);
                        }
                        TestComm.close();
                    }
                }
                else
                {
                    ImpostaStato(row, cellstatus, 3);
                }
                dgNewIP.Invoke((MethodInvoker)delegate
                {
                    dgNewIP.Refresh();
                });
            }
            catch (Exception ex) { logger.Warn(ex.Message); }
        }

        /// <summary>
        /// Sets status and icon of a row on the UI thread. A row detached by a rebuild of the grid
        /// no longer maps to ip_list and is left alone.
        /// </summary>
        private void ImpostaStato(DataGridViewRow row, DataGridViewImageCell cellstatus, int stato)
        {
            dgNewIP.Invoke((MethodInvoker)delegate
            {
                if (row.Index < 0) return;
                cellstatus.Value = imgListState.Images[stato];
                // Writing the status into ip_list lets it survive the next rebuild and keeps
                // status-2 rows out of later checks.
                ip_list[row.Index].status = stato;
            });
        }
        /// <summary>
        /// Rebuilds the grid from scratch each time. The resulting columns are: the delete icon
        /// column "btn", then "ip" and "type" generated from a fresh DataTable, then the unbound
        /// "status" image column. Old rows are detached, which ImpostaStato and ThreadPing detect
        /// as Index &lt; 0.
        /// </summary>
        void RiempiIP()
        {
            try
            {
                dgNewIP.Columns.Clear();
                DataSet dsIP = new DataSet();
                dsIP.Tables.Add();
                DataGridViewImageColumn btn = new DataGridViewImageColumn();
                btn.HeaderText = "";
                btn.Width = 39;
                btn.Image = imgListState.Images[0];
                btn.Name = "btn";
                dgNewIP.Columns.Add(btn);
                DataColumn c1 = new DataColumn("ip", Type.GetType("System.String"));
                DataColumn c3 = new DataColumn("type", Type.GetType("System.String"));
                dsIP.Tables[0].Columns.Add(c1);
                dsIP.Tables[0].Columns.Add(c3);
                Int32 conta = 0;
                foreach (var pset in ip_list)
                {
                    object[] x = new object[2];
                    // This text is what ThreadPing later splits on ':'.
                    x[0] = pset.ip + ":"+pset.port.ToString();
                    x[1] = translateType(pset.type);
                    dsIP.Tables[0].Rows.Add(x);
                    conta++;
                }
                dgNewIP.DataSource = dsIP.Tables[0];
                DataGridViewImageColumn status = new DataGridViewImageColumn();
                status.HeaderText = "";
                status.Width = 22;
               
                status.Name = "status";
                dgNewIP.Columns.Add(status);

                // Row index equals list index because rows are added in list order.
                for (int index = 0; index < dsIP.Tables[0].Rows.Count; index++)
                {
                    DataGridViewImageCell cellstatus = (DataGridViewImageCell)dgNewIP.Rows[index].Cells["status"];
                    cellstatus.Value = imgListState.Images[ip_list[index].status];
                    dgNewIP.Rows[index].MinimumHeight = 32;
                }

                // Turning off sorting keeps rows in list order, which deletion, checking and icon
                // loading all depend on.
                dgNewIP.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgNewIP.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgNewIP.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgNewIP.Columns[0].ReadOnly = true;
                dgNewIP.Columns[1].Width = 200;
                dgNewIP.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // Rows are at least 32 px high, so five rows need 160 px, more than the grid's
                // 156. From five rows on, the type column shrinks by 20 px to make room for the
                // vertical scroll bar.
                dgNewIP.Columns[2].Width = dgNewIP.RowCount >= 5 ? 219 : 239;
                dgNewIP.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // OK is enabled only while the list has entries.
                btnOk.Enabled = dgNewIP.RowCount > 0;
            }
            catch (Exception e) { logger.Error(e.Message); }
        }

        private bool validateIPAddress()
        {
            try
            {

                int x1 = Convert.ToInt32(txtIP1.Text);
                int x2 = Convert.ToInt32(txtIP2.Text);
                int x3 = Convert.ToInt32(txtIP3.Text);
                int x4 = Convert.ToInt32(txtIP4.Text);
                return x1 > 0 && x1 < 256 && x2 >= 0 && x2 < 256 && x3 >= 0 && x3 < 256 && x4 >= 0 && x4 < 256;
            }
            catch (Exception e) { logger.Error(e.Message);
                return false;
            }
        }
        private string translateType (string type) {
            // The default caption covers "_max" and any tag not listed below.
            string tipo = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 110, true);
            switch (type) {
                case "_maxr":
                    tipo = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 109, true);
                    break;
                case "_compact": 
                    tipo = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 124, true); 
                    break;
                case "_compactr":
                    tipo = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 125, true);
                    break;
                case "_ultra":
                    tipo = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 110, true);
                    break;
                case "_micro":
                    tipo = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 126, true);
                    break;
            }
            return tipo;
        }

        private void btnType_Click(object sender, EventArgs e)
        {
            pnlSetType.Visible = !pnlSetType.Visible;
        }
        /// <summary>
        /// Copies the image and tag of the chosen button onto btnType. The new type applies only to
        /// entries added afterwards; entries already in the list keep their type.
        /// </summary>
        private void btnSetType_Click(object sender, EventArgs e)
        {
            try
            {
                Button b = (Button)sender;
                btnType.BackgroundImage = b.BackgroundImage;
                btnType.Tag = b.Tag;
                selected_type = btnType.Tag.ToString();
                pnlSetType.Visible = false;
            } catch (Exception ex) { logger.Error(ex.Message); }
        }

        private void FormAddIP_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The hash code of an int-based enum is its value, 27 for Escape, the same as the ESC
            // character. KeyPreview lets the form see the key before the focused control does.
            if (e.KeyChar == Keys.Escape.GetHashCode()) btnEsci_Click(sender, e);
        }

        /// <summary>
        /// Each entry goes to _Main.AggiungiOggetto with the main dock's Tag, a kind string and a
        /// number chosen by type. "_max" and unlisted tags become "ClusterPrg" with 0. Entries are
        /// passed whatever their check status, including unchecked or failed ones.
        /// </summary>
        private void IpToStruct()
        {
            foreach (var dip in ip_list) {
                switch (dip.type) {
                    case "_maxr":
                        _Main.AggiungiOggetto(_Main.panelMainDock.Tag.ToString(), "repeater", "", 0, dip.ip, dip.port);
                        break;
                    case "_compact":
                        _Main.AggiungiOggetto(_Main.panelMainDock.Tag.ToString(), "ClusterPrg", "", 1, dip.ip, dip.port);
                        break;
                    case "_compactr":
                        _Main.AggiungiOggetto(_Main.panelMainDock.Tag.ToString(), "repeater", "", 1, dip.ip, dip.port);
                        break;
                    case "_micro": _Main.AggiungiOggetto(_Main.panelMainDock.Tag.ToString(), "ClusterPrg", "", 3, dip.ip, dip.port); break;
                    case "_ultra":_Main.AggiungiOggetto(_Main.panelMainDock.Tag.ToString(), "ClusterPrg", "", 4, dip.ip, dip.port); break;
                        default : _Main.AggiungiOggetto(_Main.panelMainDock.Tag.ToString(), "ClusterPrg", "", 0, dip.ip, dip.port); break;
                }
            }
        }

    }
}
