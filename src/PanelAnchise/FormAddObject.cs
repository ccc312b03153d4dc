/*
 * Implements a modal picker in which the user chooses one entry (a node, cabinet, board, module or
 * loop device) from an icon list, plus, for some kinds, a cluster, a quantity or a parent device
 * from combo boxes. The caller passes the global configuration, the string tables and an index
 * path, sets the public fields type, protocol, _DemoMode and father before showing the form, and
 * reads index and _slot after it closes. On Load, setList picks the image list and fills the list
 * view according to type, and each selection in the list writes index (and for devices _slot)
 * straight into those fields. Cancel, the close button, a click on the title and Escape all reset
 * index and _slot to -1, while OK and a double click just close and leave the last selection in
 * place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


namespace PanelAnchise
{
    public partial class FormAddObject : Form
    {
        /// <summary>
        /// Global configuration tree; the combo fillers and device scans read clusters, nodes,
        /// loops and device tables from it.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Numeric value formatted with a string-table format to label the "no parent" row that
        /// riempiComboFather3IO puts first in the parent combo.
        /// </summary>
        public byte LogicAdd = 0xFF;
        /// <summary>
        /// Index path into _Ram_Globale; only elements 0, 1, 3 and 4 are read, as cluster, node,
        /// loop module and loop, so the array needs at least five entries whenever the device
        /// branches run.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// When true, addSchede offers the full board list; when false it offers a single board.
        /// </summary>
        public bool _DemoMode = true;
        /// <summary>
        /// Selects which list setList builds and how listView1_SelectedIndexChanged reads the
        /// selection. The default -1 matches no case, so the list keeps the three items added in
        /// InitializeComponent.
        /// </summary>
        public int type = -1;
        /// <summary>
        /// Read as the brand for type 4: value 4 and value 3 fill the list and parent combo in
        /// different ways, other values leave the list as designed.
        /// </summary>
        public int protocol = -1;
        /// <summary>
        /// Output read by the caller after closing: the chosen item's position or its Tag value
        /// depending on type, reset to -1 on cancel.
        /// </summary>
        public int index = -1;
        /// <summary>
        /// Second output, the chosen parent or slot taken from cmbFather, reset to -1 on cancel.
        /// </summary>
        public int _slot = -1;

        /// <summary>
        /// Parent values offered by RiempiComboFather in the type 4 / protocol 4 branch; the caller
        /// fills it before Load runs.
        /// </summary>
        public List<byte> father = new List<byte>();
        /// <summary>
        /// Adds two extra entries to the node list and shifts which node positions enable the
        /// parent combo.
        /// </summary>
        public bool _ModalitaIAS = false;


        /// <summary>
        /// Runs InitializeComponent first because every later step writes to controls it creates;
        /// Load then overrides some texts set here.
        /// </summary>
        public FormAddObject(AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int[] A, bool ModalitaIAS = false)
        {

            InitializeComponent();
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            _A = A;
            this.Icon = _Ram_Globale.Icona;
            _ModalitaIAS = ModalitaIAS;

            CaricaFileLingua();

            ImpostaGrafica();
        }

        /// <summary>
        /// Replaces the designer's fonts, colours and button styles with the shared theme from
        /// AnchiseGraphics, then forces a repaint.
        /// </summary>
        public void ImpostaGrafica()
        {
            lblTitle.Font = AnchiseGraphics.praesidia_font_style_l_b;
            lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_title;

            AnchiseGraphics.SetDefaultPanelColor(panelDialog);
            AnchiseGraphics.SetDefaultPanelColor(lswObject);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOk);
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);

            this.Refresh();
            this.Invalidate();
        }



        /// <summary>
        /// Localises the fixed captions from the string table; lblFather and btnCancel are assigned
        /// again in FormAddObject_Load with the same lookups.
        /// </summary>
        public void CaricaFileLingua()
        {
            lblFather.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 101, true);
            btnCancel.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 123, true);//ESCI
            btnOk.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 101, true);
            lblTitle.Text = StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 100, true);
        }

        /// <summary>
        /// Runs after the caller has set type and protocol, which is why list building lives here
        /// and not in the constructor.
        /// </summary>
        private void FormAddObject_Load(object sender, EventArgs e)
        {
            // For every type except 4, cmbMyCluster holds the clusters but stays hidden unless
            // type is 0 below; for type 4 it becomes a visible quantity picker from 1 to 240.
            if (type != 4) { RiempiComboCurrentCluster(ref cmbMyCluster); lblMyCluster.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true); }
            else if (type == 4) { RiempiComboQt(ref cmbMyCluster); lblMyCluster.Text = "N#"; cmbMyCluster.Visible = true; lblMyCluster.Visible = true; }
            // Builds the list and, for type 4, may also fill and show cmbFather, so this must
            // follow the combo setup above and come before the type 0 block.
            setList(ref lswObject, protocol);
            lblFather.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 101, true);
            btnCancel.Text = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 123, true);//ESCI

            // Only the node list (type 0) shows the cluster combo and a 48-entry address combo for
            // cmbFather; listView1_SelectedIndexChanged then enables or disables that combo per
            // node kind.
            if (type == 0)
            {
                cmbMyCluster.Visible = true;
                lblMyCluster.Visible = true;
                RiempiComboHornetAdress(ref cmbFather);
                lblFather.Text = StringheFunct.CercaStringa(141, _DatiGlobali.StringheGlobali, 101, true);
                lblFather.Visible = true; cmbFather.Visible = true;
            }


        }

        private void btnEsci_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fires on both select and deselect; when nothing is selected no loop body matches, so
        /// index keeps its previous value instead of going back to -1.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView ls = (ListView)sender;

            switch (type)
            {
                // Here index is the item's position, which matches the order in which addNodo adds
                // its entries.
                case 0:
                    foreach (ListViewItem item in ls.Items) //Selezione fra SMK
                    {
                        if (item.Selected)
                        {
                            index = item.Index;
                            break;
                        }
                    }

                    // Identificazione delle SMK che possono accettare un padre

                    if (_ModalitaIAS)
                    {
                        // Positions 1 and 6 are the entries built from string 100 alone and from
                        // 100 plus 124. The entry combining string 100 with string 523/126 is
                        // last: at position 8 without IAS mode and at 10 with it, because the two
                        // IAS entries shift it by two. In IAS mode position 8 is the second IAS
                        // entry.
                        if (index == 1 || index == 6 || index == 8 || index == 10)
                        {
                            lblFather.Enabled = true; cmbFather.Enabled = true;
                        }
                        else
                        {
                            lblFather.Enabled = false; cmbFather.Enabled = false;
                        }
                    }
                    else
                    {
                        if (index == 1 || index == 6 || index == 8)
                        {
                            lblFather.Enabled = true; cmbFather.Enabled = true;
                        }
                        else
                        {
                            lblFather.Enabled = false; cmbFather.Enabled = false;
                        }

                    }
                    break;

                // Types 1, 5, 6, 7 and 8 all store the plain position; for types 5 and 8 this
                // equals the Tag string the add methods assign.
                case 1:
                    foreach (ListViewItem item in ls.Items) // Selezione fra cabinet
                    {
                        if (item.Selected)
                        {
                            index = item.Index;
                            break;
                        }
                    }
                    break;

                case 5:
                    foreach (ListViewItem item in ls.Items) // Selezione fra cabinetMoodule
                    {
                        if (item.Selected)
                        {
                            index = item.Index;
                            break;
                        }
                    }
                    break;
                case 6:
                    foreach (ListViewItem item in ls.Items) // Selezione fra SMK
                    {
                        if (item.Selected)
                        {
                            index = item.Index;
                            break;
                        }
                    }
                    break;
                case 7:
                    foreach (ListViewItem item in ls.Items) // Selezione fra SMK
                    {
                        if (item.Selected)
                        {
                            index = item.Index;
                            break;
                        }
                    }
                    break;

                case 8:
                    foreach (ListViewItem item in ls.Items) // Selezione fra SMK
                    {
                        if (item.Selected)
                        {
                            index = item.Index;
                            break;
                        }
                    }
                    break;


                // Uses the Tag, not the position, so in non-demo mode the single board entry
                // returns 10, the same value that board has at position 10 of the demo list.
                case 2:
                    foreach (ListViewItem item in ls.Items) // Selezione fra INIYM
                    {
                        if (item.Selected)
                        {
                            index = Convert.ToInt32(item.Tag.ToString());
                            break;
                        }
                    }
                    break;

                case 4:
                    // For this brand addDeviceInim stores a 1-based Tag, so the first item gives
                    // index 1; the position assigned just before is overwritten.
                    if (protocol == 4)
                    {
                        foreach (ListViewItem item in ls.Items) //Selezione devices
                        {
                            if (item.Selected)
                            {
                                index = item.Index;
                                index = Convert.ToInt32(item.Tag.ToString());
                                // cmbFather here is bound by RiempiComboFather with string values;
                                // Convert.ToInt32 parses them and yields 0 when nothing is
                                // selected and SelectedValue is null.
                                if (cmbFather.Visible) _slot = Convert.ToInt32(cmbFather.SelectedValue);
                                break;
                            }
                        }
                    }
                    else if (protocol == 3)
                    {
                        // Puts the background of the item picked on the previous call, found
                        // through its Tag, back to DimGray before the new one is highlighted, so
                        // only one item is coloured.
                        foreach (ListViewItem item in ls.Items) // Correzione sfarfallio
                        {
                            if (index == Convert.ToInt32(item.Tag.ToString()))
                            {
                                item.BackColor = Color.DimGray;
                                break;
                            }
                        }
                        foreach (ListViewItem item in ls.Items) //Selezione devices
                        {
                            if (item.Selected)
                            {
                                index = item.Index;
                                // Tag is the device row from addDeviceApollo, so it also serves as
                                // the device code compared below.
                                index = Convert.ToInt32(item.Tag.ToString());
                                item.BackColor = Color.DodgerBlue;
                                // Only codes 32 and 33 take an opto as parent;
                                // riempiComboFather3IO reads index, which was just set to that
                                // code, to leave out optos already used by that kind.
                                if (Convert.ToByte(item.Tag.ToString()) == 32 || Convert.ToByte(item.Tag.ToString()) == 33)
                                {
                                    riempiComboFather3IO(ref cmbFather);
                                    // Row 0 is the 0xFF "no parent" row, so a second item means at
                                    // least one free opto exists.
                                    if (cmbFather.Items.Count > 1)
                                    {
                                        for (int i = 1; i < cmbFather.Items.Count; i++)
                                        {
                                            try
                                            {
                                                // On the first pass this reads row 1 of the bound
                                                // table, the first free opto, and preselects it. A
                                                // failed cast or lookup is swallowed and the next
                                                // item tried, and the break means at most one
                                                // successful pass.
                                                object itemEnroolled = cmbFather.Items[i];
                                                DataRowView rowView = (DataRowView)itemEnroolled;
                                                _slot = Convert.ToInt32(rowView.Row.Table.Rows[1][0]);
                                                cmbFather.SelectedValue = _slot;
                                                break;
                                            }
                                            catch (Exception) { }

                                        }
                                    }
                                }

                                // A visible combo overrides the preselection above with whatever
                                // is actually selected; a hidden combo means no parent, stored as
                                // 0.
                                if (cmbFather.Visible) _slot = Convert.ToInt32(cmbFather.SelectedValue);
                                else _slot = 0;
                                break;
                            }
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Adds one entry per image in imgLST_Inim_H, with the text taken from string 101 plus the
        /// count and the image at the same position. The Tag is the item count after the add, so
        /// tags run 1, 2, 3 and are one higher than the position.
        /// </summary>
        private void addDeviceInim(ref ListView ls)
        {
            ls.Items.Clear();
            int count = 0;
            foreach (Image foto in imgLST_Inim_H.Images) // add Iniys
            {
                ls.Items.Add(StringheFunct.CercaStringa(110, _DatiGlobali.StringheGlobali, 101 + count, true), count);
                ls.Items[ls.Items.Count - 1].Tag = ls.Items.Count;
                count++;
            }
        }

        /// <summary>
        /// Swaps in an 8-point copy of the current font so longer device names fit under the icons.
        /// </summary>
        private void addDeviceApollo(ref ListView ls)
        {
            ls.Items.Clear();
            Font reducedFont = new Font(ls.Font.Name, 8f, ls.Font.Style);
            ls.Font = reducedFont;

            // Scans 64 rows of ApolloDevice: column 0 equal to 1 makes the row listable, and
            // column 1 holds a 1-based image index, hence the -1. The row number becomes both the
            // string offset and the Tag, so row 32 gives text 132 and Tag 32.
            for (byte i = 0; i < 64; i++)
            {

                if (_Ram_Globale.ApolloDevice[i, 0] == 1)
                {
                    ls.Items.Add(StringheFunct.CercaStringa(249, _DatiGlobali.StringheGlobali, 100 + i, true), _Ram_Globale.ApolloDevice[i, 1] - 1);
                    ls.Items[ls.Items.Count - 1].Tag = i;
                }
            }
        }

        private void addSchede(ref ListView ls)
        {
            ls.Items.Clear();
            // Demo mode lists 17 boards whose Tags are their positions as strings, even where the
            // image index differs from the position, as with image 22 at position 13.
            if (_DemoMode)
            {
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 102, true), 0);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 103, true), 1);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 104, true), 2);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 105, true), 3);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 106, true), 4);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 108, true), 5);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 107, true), 6);

                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 113, true), 7);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 114, true), 8);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 115, true), 9);

                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 116, true), 10);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 117, true), 11);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 118, true), 12);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 119, true), 22);//BESS
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 120, true), 14);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 121, true), 15);
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 122, true), 16);

                for (int i = 0; i < ls.Items.Count; i++)
                {
                    ls.Items[i].Tag = Convert.ToString(i);
                }
            }
            else
            {
                // Non-demo mode offers only one board, tagged "10" so callers get the same code it
                // has in the demo list.
                ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 116, true), 10);
                ls.Items[0].Tag = Convert.ToString(10);
            }
        }

        /// <summary>
        /// Same first nine boards as addModule (image 5 skipped) followed by five entries from
        /// string table 512 using images 17 to 21; Tags are positions as strings.
        /// </summary>
        private void addModuleULTRA(ref ListView ls)
        {
            ls.Items.Clear();
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 102, true), 0);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 103, true), 1);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 104, true), 2);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 105, true), 3);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 106, true), 4);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 107, true), 6);

            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 113, true), 7);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 114, true), 8);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 115, true), 9);


            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 105, true), 17);
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 106, true), 18);
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 107, true), 19);
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 108, true), 20);
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 109, true), 21);

            for (int i = 0; i < ls.Items.Count; i++) { ls.Items[i].Tag = Convert.ToString(i); }
        }
        /// <summary>
        /// Nine module entries; image 5 is skipped, so from the sixth entry on, the image index is
        /// one more than the position, while the Tag stays the position.
        /// </summary>
        private void addModule(ref ListView ls)
        {
            ls.Items.Clear();

            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 102, true), 0);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 103, true), 1);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 104, true), 2);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 105, true), 3);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 106, true), 4);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 107, true), 6);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 113, true), 7);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 114, true), 8);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 115, true), 9);

            for (int i = 0; i < ls.Items.Count; i++) { ls.Items[i].Tag = Convert.ToString(i); }
        }
        /// <summary>
        /// Five cabinet parts whose images run 11, 12, 13, 14, 10; the Tag is the position, so the
        /// last entry is tagged "4" although it uses image 10.
        /// </summary>
        private void addCabinetModule(ref ListView ls)
        {
            ls.Items.Clear();

            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 117, true), 11);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 118, true), 12);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 119, true), 13);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 120, true), 14);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 116, true), 10);

            for (int i = 0; i < ls.Items.Count; i++) { ls.Items[i].Tag = Convert.ToString(i); }
        }

        /// <summary>
        /// Sets a fixed 8-point Arial font, then adds entries whose order defines the positions
        /// tested in listView1_SelectedIndexChanged for type 0; no Tags are set. Two entries reuse
        /// image 5 and two reuse image 2.
        /// </summary>
        private void addNodo(ref ListView ls)
        {
            ls.Font = new Font("Arial", 8f);
            ls.Items.Clear();
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 110, true), 0); //Praesidia
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true), 5);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 108, true), 1);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 124, true), 2);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 125, true), 3);
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 126, true), 4);

            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + " " + StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 124, true), 5);
            if (_ModalitaIAS)
            {
                ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 110, true), 6);
                ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 111, true), 7);
            }

            ls.Items.Add(StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 126, true), 2); //Ultra
            ls.Items.Add(StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 100, true) + " " + StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 126, true), 5);
        }
        /// <summary>
        /// Two fixed entries with literal text using the first two cabinet images.
        /// </summary>
        private void addCabinet(ref ListView ls)
        {
            ls.Items.Clear();
            ls.Items.Add("_Cabinet + CPU + LED", 0);
            ls.Items.Add("_Repeater", 1);
        }

        /// <summary>
        /// Four entries from string table 512, one per image in imgUltra, in the same order.
        /// </summary>
        private void addCabinetUltra(ref ListView ls)
        {
            ls.Items.Clear();
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 112, true), 0); // cabinet
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 113, true), 1); // cabinet con cpu
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 114, true), 2); // repeteater ias cpu
            ls.Items.Add(StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 115, true), 3); // repeteater ias cpu
        }

        /// <summary>
        /// Scans the 20 cluster slots and keeps only present, non-repeater ones. The value is the
        /// 0-based slot and the text the cluster label with the 1-based number, so slot 2 becomes
        /// value "2" (stored as a string) shown as "label 3". The first row is selected when any
        /// exist.
        /// </summary>
        public void RiempiComboCurrentCluster(ref ComboBox cb)
        {
            DataSet datiquery = new DataSet();
            datiquery.Tables.Add();
            DataColumn IndiceColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneColumn = new DataColumn("Descrizione", Type.GetType("System.String"));
            datiquery.Tables[0].Columns.Add(IndiceColumn);
            datiquery.Tables[0].Columns.Add(DescrizioneColumn);
            Object[] Riga = new Object[2];
            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    if (!_Ram_Globale.LanCluster[i].IsRepeater)
                    {
                        Riga = new Object[2];
                        Riga[0] = i;
                        Riga[1] = _Ram_Globale.LanCluster[i].Label + " " + Convert.ToString(i + 1);
                        datiquery.Tables[0].Rows.Add(Riga);
                    }
                }
            }
            cb.DataSource = datiquery.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            if (datiquery.Tables[0].Rows.Count > 0) cb.SelectedIndex = 0;
        }

        /// <summary>
        /// Offers 48 addresses valued 1 to 48, each shown as the string 141/101 prefix plus its
        /// number.
        /// </summary>
        public void RiempiComboHornetAdress(ref ComboBox cb)
        {
            DataSet datiquery = new DataSet();
            datiquery.Tables.Add();
            DataColumn IndiceColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneColumn = new DataColumn("Descrizione", Type.GetType("System.String"));
            datiquery.Tables[0].Columns.Add(IndiceColumn);
            datiquery.Tables[0].Columns.Add(DescrizioneColumn);
            Object[] Riga = new Object[2];
            for (int i = 0; i < 48; i++)
            {
                Riga = new Object[2];
                Riga[0] = i + 1;
                Riga[1] = StringheFunct.CercaStringa(141, _DatiGlobali.StringheGlobali, 101, true) + " " + Convert.ToString(i + 1);
                datiquery.Tables[0].Rows.Add(Riga);
            }
            cb.DataSource = datiquery.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            if (datiquery.Tables[0].Rows.Count > 0) cb.SelectedIndex = 0;
        }


        /// <summary>
        /// Four fixed rows with values added in the order 1, 3, 2, 4, so the list order differs
        /// from the numeric order; the byte values end up as strings because the column is String.
        /// SelectedIndex is set before the display and value members are.
        /// </summary>
        public void RiempiComboProtocolLoop(ref ComboBox cb)
        {
            DataSet datiquery = new DataSet();
            datiquery.Tables.Add();
            DataColumn IndiceColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneColumn = new DataColumn("Descrizione", Type.GetType("System.String"));
            datiquery.Tables[0].Columns.Add(IndiceColumn);
            datiquery.Tables[0].Columns.Add(DescrizioneColumn);
            Object[] Riga = new Object[2];
            Riga = new Object[2];
            Riga[0] = (Byte)0x01; Riga[1] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 101, true); datiquery.Tables[0].Rows.Add(Riga);
            Riga = new Object[2];
            Riga[0] = (Byte)0x03; Riga[1] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 103, true); datiquery.Tables[0].Rows.Add(Riga);
            Riga = new Object[2];
            Riga[0] = (Byte)0x02; Riga[1] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 102, true); datiquery.Tables[0].Rows.Add(Riga);
            Riga = new Object[2];
            Riga[0] = (Byte)0x04; Riga[1] = StringheFunct.CercaStringa(111, _DatiGlobali.StringheGlobali, 104, true); datiquery.Tables[0].Rows.Add(Riga);
            cb.DataSource = datiquery.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Values 1 to 240 go into a String column, which is why the default selection is the
        /// string "1" rather than the integer 1.
        /// </summary>
        public void RiempiComboQt(ref ComboBox cb)
        {
            DataSet datiquery = new DataSet();
            datiquery.Tables.Add();
            DataColumn IndiceColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneColumn = new DataColumn("Descrizione", Type.GetType("System.String"));
            datiquery.Tables[0].Columns.Add(IndiceColumn);
            datiquery.Tables[0].Columns.Add(DescrizioneColumn);
            Object[] Riga = new Object[2];
            for (int i = 1; i < 241; i++)
            {
                Riga = new Object[2];
                Riga[0] = i;
                Riga[1] = i;
                datiquery.Tables[0].Rows.Add(Riga);
            }
            cb.DataSource = datiquery.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedValue = "1";
        }

        /// <summary>
        /// Lists optos on the loop addressed by _A that can still be the parent of a device of the
        /// kind held in index. The first pass collects enrolled devices of type 20; the second
        /// collects the Father values, other than 0xFF, of enrolled type 32 and type 33 devices,
        /// each in its own list. Devices 0 to 240 are scanned.
        /// </summary>
        public void riempiComboFather3IO(ref ComboBox cmb)
        {
            List<byte> opto = new List<byte>();
            List<byte> fathersIO = new List<byte>();
            List<byte> fathersIO_INOUT = new List<byte>();

            //Elenco gli opto
            for (byte i = 0; i < 241; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 20) //elenco i devices type=20 cioè opto
                        opto.Add(i);
                }

            }

            //Sottraggo gli opto?IN e OUT_IN
            for (byte i = 0; i < 241; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 32)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father != 0xFF)
                            fathersIO.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father);


                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 33)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father != 0xFF)
                            fathersIO_INOUT.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father);
                }
            }


            // The ID column is Int32, unlike the other fillers, so SelectedValue compares against
            // integers such as 0xFF below.
            DataSet datiquery = new DataSet();
            datiquery.Tables.Add();
            DataColumn IndiceColumn = new DataColumn("ID", Type.GetType("System.Int32"));
            DataColumn DescrizioneColumn = new DataColumn("Logico", Type.GetType("System.String"));
            datiquery.Tables[0].Columns.Add(IndiceColumn);
            datiquery.Tables[0].Columns.Add(DescrizioneColumn);
            DataRow Riga = datiquery.Tables[0].NewRow();
            Riga["ID"] = 0xFF;
            Riga["Logico"] = LogicAdd.ToString(StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 132, true));
            datiquery.Tables[0].Rows.Add(Riga);

            // With index -1 every opto is offered; with 32 or 33 only optos not already a parent
            // of that type; any other index adds nothing past the first row. For example, optos 5
            // and 9 with a type 32 device whose Father is 5 give, for index 32, the first row and
            // "009".
            foreach (byte oppa in opto)
            {
                bool taIN = true;
                bool taINOUT = true;
                foreach (byte IO in fathersIO)
                {
                    if (oppa == IO)
                    {
                        taIN = false;
                        break;
                    }
                }
                foreach (byte IOIN in fathersIO_INOUT)
                {
                    if (oppa == IOIN)
                    {
                        taINOUT = false;
                        break;
                    }
                }

                if (index == -1)
                {
                    Object[] datiCB = new Object[2];
                    datiCB[0] = oppa;
                    datiCB[1] = oppa.ToString("000");
                    datiquery.Tables[0].Rows.Add(datiCB);
                }


                if (index == 32 & taIN)
                {
                    Object[] datiCB = new Object[2];
                    datiCB[0] = oppa;
                    datiCB[1] = oppa.ToString("000");
                    datiquery.Tables[0].Rows.Add(datiCB);
                }
                if (index == 33 & taINOUT)
                {
                    Object[] datiCB = new Object[2];
                    datiCB[0] = oppa;
                    datiCB[1] = oppa.ToString("000");
                    datiquery.Tables[0].Rows.Add(datiCB);
                }

            }
            cmb.DataSource = datiquery.Tables[0];
            cmb.DisplayMember = "Logico";
            cmb.ValueMember = "ID";
            // Starts on the 0xFF row so that no parent is chosen until the user or
            // listView1_SelectedIndexChanged picks one.
            cmb.SelectedValue = 0xFF;
        }


        /// <summary>
        /// Binds the father list with each byte as both value and text and selects the last entry.
        /// When the list is empty, SelectedIndex becomes -1 and nothing is selected.
        /// </summary>
        public void RiempiComboFather(ref ComboBox cb)
        {
            DataSet datiquery = new DataSet();
            datiquery.Tables.Add();
            DataColumn IndiceColumn = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn DescrizioneColumn = new DataColumn("Descrizione", Type.GetType("System.String"));
            datiquery.Tables[0].Columns.Add(IndiceColumn);
            datiquery.Tables[0].Columns.Add(DescrizioneColumn);
            Object[] Riga = new Object[2];
            for (int i = 0; i < father.Count; i++)
            {
                Riga = new Object[2];
                Riga[0] = father[i];
                Riga[1] = father[i];
                datiquery.Tables[0].Rows.Add(Riga);
            }
            cb.DataSource = datiquery.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            cb.SelectedIndex = father.Count - 1;

        }




        /// <summary>
        /// Each type pairs a list builder with the image list whose indices that builder uses, so
        /// the two must change together. brand matters only for type 4.
        /// </summary>
        public void setList(ref ListView ls, int brand)
        {
            switch (type)
            {
                case 0:
                    ls.LargeImageList = imgCabinet;
                    addNodo(ref ls);
                    break;
                case 1:
                    ls.LargeImageList = imgCabinet;
                    addCabinet(ref ls);
                    break;
                case 2:
                    ls.LargeImageList = imgSchede;
                    addSchede(ref ls);
                    break;
                case 3:
                    ls.LargeImageList = imgSchede;
                    addDeviceInim(ref ls);
                    break;

                case 4: //Scelta del device
                    switch (brand)
                    {
                        case 4: //INIM
                            ls.LargeImageList = imgLST_Inim_H;
                            addDeviceInim(ref ls);
                            RiempiComboFather(ref cmbFather);
                            lblFather.Visible = true; cmbFather.Visible = true;
                            break;

                        // These brands leave the list with whatever it held before.
                        case 1: //FIRE CLASS
                            break;

                        case 2: //SIMPLEX
                            break;

                        case 3: //Apollo
                            ls.LargeImageList = imgLST_Apollo_H;
                            addDeviceApollo(ref ls);
                            // Checks whether the loop has any enrolled device of type 20; only
                            // then is the parent combo rebuilt. Without such a device the combo is
                            // still shown but keeps its previous contents.
                            bool abbiamoOpto = false;
                            for (byte i = 0; i < 241; i++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != 0)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == 20) //elenco gli opto
                                    {
                                        abbiamoOpto = true;
                                        break;
                                    }
                                }
                            }
                            if (abbiamoOpto)
                            {
                                riempiComboFather3IO(ref cmbFather);
                                lblFather.Visible = true; cmbFather.Visible = true;
                            }
                            else
                            {
                                lblFather.Visible = true; cmbFather.Visible = true;
                            }

                            break;
                    }
                    break;

                case 5:
                    ls.LargeImageList = imgSchede;
                    addModule(ref ls);
                    break;
                case 6:
                    ls.LargeImageList = imgSchede;
                    addCabinetModule(ref ls);
                    break;
                case 7:
                    ls.LargeImageList = imgUltra;
                    addCabinetUltra(ref ls);
                    break;

                case 8:
                    ls.LargeImageList = imgSchede;
                    addModuleULTRA(ref ls);
                    break;
            }

        }

        /// <summary>
        /// Builds a new instance through its parameterless constructor, then copies each writable
        /// public property, skipping "WindowTarget" and the 41st property in the order
        /// GetProperties returns. i counts every property, writable or not, before the test. Any
        /// exception ends the copying silently and the partly filled copy is returned.
        /// </summary>
        private object CloneObject(object o)
        {
            Type t = o.GetType();
            PropertyInfo[] properties = t.GetProperties();

            Object p = t.InvokeMember("", BindingFlags.CreateInstance, null, o, null);
            int i = 0;
            try
            {
                foreach (PropertyInfo pi in properties)
                {
                    i++;
                    if (pi.CanWrite)
                    {
                        if (pi.Name != "WindowTarget" && i != 41)
                            pi.SetValue(p, pi.GetValue(o, null), null);
                    }
                }
            }
            catch (Exception)
            { }
            return p;
        }

        /// <summary>
        /// Closes without clearing index, so a double click accepts the item the first click
        /// selected.
        /// </summary>
        private void lswObject_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the list when the user picks a cluster; brand 0 is passed because only type 4
        /// reads it and type 4 does nothing here.
        /// </summary>
        private void cmbMyCluster_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (type != 4) { setList(ref lswObject, 0x00); }
            else if (type == 4)
            {
            }
        }

        /// <summary>
        /// Fires only for user choices, so it records a parent picked by hand after the automatic
        /// preselection.
        /// </summary>
        private void cmbFather_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _slot = Convert.ToInt32(cmbFather.SelectedValue);
        }

        /// <summary>
        /// Shared by the Cancel button, the close button, a click on the title label and Escape;
        /// the -1 values tell the caller nothing was chosen.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            index = -1;
            _slot = -1;
            Close();
        }

        /// <summary>
        /// Closes keeping index and _slot as the last selection left them.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while the list or a combo has focus.
        /// </summary>
        private void FormAddObject_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)Keys.Escape))
                btnCancel_Click(sender, e);
        }
    }
}
