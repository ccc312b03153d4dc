/*
 * Edits the labels and model types of the 64 pagers on one line of a node, working directly on the
 * shared Tag_RAM_Globale structure chosen by the _A index array. The list shows one item per
 * pager, and the editor on the left holds the data of the pager whose index is in oldRow. Each
 * change of selection first writes the editor back with FormToStruct and then loads the new pager
 * with StructToForm. When all four FirmaRomIAS version fields equal UInt16.MaxValue, every pager
 * is listed and the model combo is shown and saved; otherwise only pagers with a nonzero type
 * appear and the type is left untouched. Deleting a pager clears it and rebuilds the list,
 * double-clicking saves and asks the main form for another view, and pending edits are saved when
 * the handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using static PanelAnchise.AnchiseGraphics;
using static PanelAnchise.AnchiseGeneral;


using static System.Windows.Forms.AxHost;


namespace PanelAnchise
{
    /// <summary>
    /// Pager labels and models of one line of a node.
    /// </summary>
    public class ucIASPager : System.Windows.Forms.UserControl
    {
        public FormMain _Main;
        /// <summary>
        /// When false, destroying the handle does not write the editor's contents back to the
        /// structure.
        /// </summary>
        public bool AggiornaStruttura = true;
        #region Dichiarazione Variabili
        public globaldatatype _DatiGlobali = new globaldatatype();
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Position array: _A[0] selects the cluster, _A[1] the node, _A[3] the line, and the
        /// double-click handler writes the chosen pager into _A[9].
        /// </summary>
        public int[] _A;
        private Panel pnlMain;
        public int isQuickNew = 0;
        public int OnOff = 0;
        private Panel pnlLeft;
        public ListView listAction;
        private Panel pnlLabel;
        private Button btnEditName;
        /// <summary>
        /// 0 selects line A and 2 selects line B; other values match neither branch in the methods
        /// below.
        /// </summary>
        public int LineAB = 0;
        private TextBox txtLabel;
        private FlowLayoutPanel pnlZoneSettings;
        private PictureBox pictureBox3;
        private Label lblLabel;
        private FlowLayoutPanel flpTitle;
        private Button btnDelete;
        private PictureBox sp01;
        private PictureBox sp02;
        /// <summary>
        /// Pager indices appended to the list by AddList during Load, after the configured pagers.
        /// </summary>
        public List<int> nextAction = new List<int>();
        /// <summary>
        /// Zero-based index of the pager currently shown in the editor, or -1 when none has been
        /// loaded yet; FormToStruct writes to this index.
        /// </summary>
        public int oldRow = -1;
        /// <summary>
        /// Set while AddList inserts an already selected item, so the selection handler does not
        /// save and reload during the insert.
        /// </summary>
        public bool inAdd = false;
        private Button button1;
        /// <summary>
        /// Pager index used by btnNew_Click; it is added to the list only when greater than zero.
        /// </summary>
        public int freeAction = -1;
        private ImageList imageList1;
        private ImageList imgButton;
        private Label lblModel;
        private ComboBox cmbModel;
        private Label lblPager;
        private System.ComponentModel.IContainer components = null;

        #endregion

        public ucIASPager(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Main = Main;
            // Replaces the instance built by the field initializer, so language lookups use the
            // main form's string tables.
            _DatiGlobali = _Main._DatiGlobali;
            InitializeComponent();

            // Fixed for the control's lifetime; the list and editor read and write only this
            // line's arrays.
            this.LineAB = this._A[3];
            RiempiComboModel(ref cmbModel);
            // The same four-field test recurs in RiempiListAction and FormToStruct, so the combo
            // is visible exactly when the model it shows can be saved.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.PrgMapVersion == UInt16.MaxValue &&
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.StructVersion == UInt16.MaxValue &&
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.CmdVersion == UInt16.MaxValue &&
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.RtMapVersion == UInt16.MaxValue)
            {
                cmbModel.Visible = true;
                lblModel.Visible = true;
            }
            else
            {
                cmbModel.Visible = false;
                lblModel.Visible = false;
            }
            ImpostaLingua();
        }

        private void ImpostaLingua()
        {
            lblLabel.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 101, true);
            lblModel.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 102, true);
        }


        /// <summary>
        /// Binds eight rows with keys "0" to "7" as strings, so SelectedValue reads back a string
        /// such as "3", which FormToStruct turns into the byte 3.
        /// </summary>
        public void RiempiComboModel(ref ComboBox cb)
        {

            DataSet _dataset1 = new DataSet();


            _dataset1.Tables.Add();

            DataColumn field = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn field1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));

            _dataset1.Tables[0].Columns.Add(field);
            _dataset1.Tables[0].Columns.Add(field1);

            object[] __reader = new object[2];
            __reader = new object[2];
            __reader[0] = "0";
            __reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 104, true);
            _dataset1.Tables[0].Rows.Add(__reader);

            __reader = new object[2];
            __reader[0] = "1";
            __reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 105, true);
            _dataset1.Tables[0].Rows.Add(__reader);

            __reader = new object[2];
            __reader[0] = "2";
            __reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 106, true);
            _dataset1.Tables[0].Rows.Add(__reader);

            __reader = new object[2];
            __reader[0] = "3";
            __reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 107, true);
            _dataset1.Tables[0].Rows.Add(__reader);

            __reader = new object[2];
            __reader[0] = "4";
            __reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 108, true);
            _dataset1.Tables[0].Rows.Add(__reader);

            __reader = new object[2];
            __reader[0] = "5";
            __reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 109, true);
            _dataset1.Tables[0].Rows.Add(__reader);

            __reader = new object[2];
            __reader[0] = "6";
            __reader[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 131, true);
            _dataset1.Tables[0].Rows.Add(__reader);

            __reader = new object[2];
            __reader[0] = "7";
            __reader[1] = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 132, true);
            _dataset1.Tables[0].Rows.Add(__reader);
            // Binding is set after all rows exist, so the combo receives the full table at once.
            cb.DataSource = _dataset1.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }


        private void setGraphics()
        {
            AnchiseGraphics.SetDefaultColor(this.pnlMain);
            AnchiseGraphics.SetDefaultColor(this.flpTitle);
            AnchiseGraphics.SetDefaultColor(this.pnlLeft);
            AnchiseGraphics.SetDefaultColor(this.listAction);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(this.btnDelete);
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Saves the pager still in the editor before teardown, because the last edit is otherwise
        /// only written on a selection change.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
                if (!(oldRow < 0))
                {
                    // non ho preso ancora la struttura a video
                    this.FormToStruct(oldRow);
                }
            base.OnHandleDestroyed(e);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs the same save path as handle destruction and then calls the base handler.
            this.OnHandleDestroyed(new EventArgs());
        }


        // These values are only needed to get the required resolution
        private Image DrawText(string text, Font font, Color textColor, Color backColor)
        {
            // ------------------- resolution-defining image ---------------------
            Image img = new Bitmap(1, 1);
            // A 1x1 bitmap only supplies a Graphics to measure with; the real image is sized from
            // that measurement.
            Graphics drawing = Graphics.FromImage(img);
            // Now measure everything
            SizeF textSize = drawing.MeasureString(text, font);
            // Discard memory
            img.Dispose();
            drawing.Dispose();
            // ------------------ image to be displayed --------------------------
            img = new Bitmap((int)textSize.Width, (int)textSize.Height);
            // The cast truncates, so a measured 52.7 by 18.4 gives a 52 by 18 bitmap.
            drawing = Graphics.FromImage(img);
            // paint the background
            drawing.Clear(backColor);
            // create a brush for the text
            Brush textBrush = new SolidBrush(textColor);
            drawing.DrawString(text, font, textBrush, 0, 0);
            drawing.Save();
            textBrush.Dispose();
            drawing.Dispose();
            // The caller owns the returned bitmap and must dispose it.
            return img;
        }




        /// <summary>
        /// Rebuilds the list from the chosen line's labels and types; nCent and LoopNum are not
        /// read here.
        /// </summary>
        public void RiempiListAction(ref ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();
            // caricarmi la struttura dati della pagina, LINEA A o linea B
            T_LinePagerLabels pagerLabels = new T_LinePagerLabels();
            byte[] pagerTypes = new byte[1];
            // Labels and types must come from the same line so that index i of both describes the
            // same pager.
            if (LineAB == 0)
            {
                pagerLabels = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels;
                pagerTypes = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes;

            }
            else
                if (LineAB == 2)
            {
                pagerLabels = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels;
                pagerTypes = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes;
            }
            // riempimento della listaction
            for (int i = 0; i < 64; i++)
            {
                // With all four version fields at 65535, all 64 pagers are listed whatever their
                // type.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.PrgMapVersion == UInt16.MaxValue &&
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.StructVersion == UInt16.MaxValue &&
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.CmdVersion == UInt16.MaxValue &&
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.RtMapVersion == UInt16.MaxValue)
                {
                    object[] reader = new object[2];
                    reader[0] = (i + 1).ToString("000");
                    if (pagerLabels.Label[i] != null)
                    {
                        if (pagerLabels.Label[i] != "")

                        {
                            reader[1] = pagerLabels.Label[i];
                        }
                        else
                        {
                            // Null or empty labels get a looked-up word plus a three-digit number;
                            // for i = 4 the suffix is "005".
                            reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000");
                        }
                    }
                    else
                        reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000");

                    // Icon 2 marks a pager with a nonzero type and icon 3 an unconfigured one;
                    // StructToForm and FormToStruct keep the same rule.
                    int Image = 3;
                    if (pagerTypes[i] != 0)
                        Image = 2;
                    ListViewItem lvi = new ListViewItem(reader[1].ToString(), Image);
                    // The Tag holds the zero-based pager index as text, which every handler uses
                    // instead of the list position.
                    lvi.Tag = i.ToString();
                    lw.Items.Add(lvi);

                }
                else
                {
                    // se pager è configurato
                    if (pagerTypes[i] != 0)
                    {
                        // Reached only for configured pagers, so in this mode unconfigured pagers
                        // are missing from the list.
                        object[] reader = new object[2];
                        reader[0] = (i + 1).ToString("000");
                        if (pagerLabels.Label[i] != null)
                        {
                            if (pagerLabels.Label[i] != "")

                            {
                                reader[1] = pagerLabels.Label[i];
                            }
                            else
                            {
                                reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000");
                            }
                        }
                        else
                            reader[1] = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString("000");

                        int Image = 3;
                        if (pagerTypes[i] != 0)
                            Image = 2;
                        ListViewItem lvi = new ListViewItem(reader[1].ToString(), Image);
                        lvi.Tag = i.ToString();
                        lw.Items.Add(lvi);
                    }
                }

            }


        }
        /// <summary>
        /// Adds a selected item for index unless an item with that Tag already exists, and in both
        /// cases resets every existing item to white with icon 1.
        /// </summary>
        public void AddList(ref ListView lw, int index)
        {
            // verifico se è già presente l'indice
            bool isPresent = false;
            foreach (ListViewItem li in lw.Items)
            {
                if (Convert.ToInt32(li.Tag.ToString()) == index)
                {
                    isPresent = true;
                    break;
                }
            }
            foreach (ListViewItem li in lw.Items)
            {
                li.BackColor = Color.White;
                li.ImageIndex = 1;
            }
            if (!isPresent)
            {
                int i = index;
                object[] reader = new object[2];
                reader[0] = (i + 1).ToString("000");
                // The label here is read from the node's action list for this line, not from the
                // pager labels, and the fallback uses a different string lookup.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[LineAB].Action[i].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[LineAB].Action[i].Label != "")
                    {
                        reader[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[LineAB].Action[i].Label;
                    }
                    else
                    {
                        reader[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + (i + 1).ToString("000");
                    }

                }
                else
                    reader[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + (i + 1).ToString("000");





                ListViewItem item = new ListViewItem(reader[1].ToString(), 1);
                item.Tag = index.ToString();
                item.Selected = true;
                // Adding a selected item raises SelectedIndexChanged; the flag makes the handler
                // skip it.
                inAdd = true;
                lw.Items.Add(item);
                inAdd = false;
            }


        }

        /// <summary>
        /// Saves the outgoing pager and loads the selected one; when nothing is selected, as during
        /// a deselect, index stays -1 and nothing happens.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inAdd)
            {
                ListView lw = (ListView)sender;
                int index = -1;
                foreach (ListViewItem li in lw.Items)
                {
                    if (li.Selected)
                    {
                        index = li.Index;
                        // The Tag overrides the list position, because hidden pagers make
                        // positions differ from pager indices.
                        index = Convert.ToInt32(li.Tag);
                        break;
                    }
                }
                if (!(index < 0))
                {

                    // The write-back uses oldRow before it is moved, so edits go to the pager they
                    // were made on.
                    if (!(oldRow < 0))
                    {
                        this.FormToStruct(oldRow);


                        this.oldRow = index;
                    }
                    else
                        this.oldRow = index;


                    this.StructToForm(index);
                }
            }
        }

        // Carica la labels del MAP  
        public void StructToForm(int index)
        {
            // Finds the list item by Tag; if none matches, the icon change goes to a new item that
            // is not in the list.
            try
            {

                ListViewItem Action = new ListViewItem();

                foreach (ListViewItem li in listAction.Items)
                {
                    if (index == Convert.ToInt32(li.Tag))
                    {
                        Action = li;
                        break;
                    }

                }

                T_LinePagerLabels pagerLabels = new T_LinePagerLabels();
                byte[] pagerTypes = new byte[1];
                if (LineAB == 0)
                {
                    pagerLabels = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels;
                    pagerTypes = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes;
                    // The stored type is assigned to the combo's SelectedValue; the index comes
                    // from the caller and is not range-checked before this.
                    this.cmbModel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[index];
                }
                else
                    if (LineAB == 2)
                {
                    pagerLabels = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels;
                    pagerTypes = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes;
                    this.cmbModel.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[index];
                }
                if (pagerTypes[index] != 0)
                {
                    Action.ImageIndex = 2;
                }
                else
                {
                    Action.ImageIndex = 3;
                }

                // Any exception ends the update and is ignored, leaving only the fields already
                // set.
                txtLabel.Text = pagerLabels.Label[index];
                // Unlike the list, the number is not zero-padded: index 4 shows "5".
                lblPager.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 100, true) + " " + (index + 1).ToString();
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Writes the editor back to the pager at oldRow: the model type first, when the version
        /// test allows it, then the icon, the list text and the stored label.
        /// </summary>
        public void FormToStruct(int oldRow)
        {
            try
            {

                ListViewItem Action = new ListViewItem();

                foreach (ListViewItem li in listAction.Items)
                {
                    if (oldRow == Convert.ToInt32(li.Tag))
                    {
                        Action = li;
                        break;
                    }

                }

                T_LinePagerLabels pagerLabels = new T_LinePagerLabels();
                byte[] pagerTypes = new byte[1];
                // Only in this mode does the combo choice overwrite the pager type; otherwise the
                // existing type is kept.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.PrgMapVersion == UInt16.MaxValue &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.StructVersion == UInt16.MaxValue &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.CmdVersion == UInt16.MaxValue &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FirmaRomIAS.RtMapVersion == UInt16.MaxValue)
                {
                    if (LineAB == 0)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[oldRow] = Convert.ToByte(this.cmbModel.SelectedValue);
                    }
                    else
                        if (LineAB == 2)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[oldRow] = Convert.ToByte(this.cmbModel.SelectedValue);
                    }
                }
                else
                {
                }

                if (LineAB == 0)
                {
                    pagerLabels = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels;
                    pagerTypes = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes;

                }
                else
                    if (LineAB == 2)
                {
                    pagerLabels = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels;
                    pagerTypes = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes;

                }
                // Read after the type write above, so the icon reflects the model just chosen.
                if (pagerTypes[oldRow] != 0)
                    Action.ImageIndex = 2;
                else
                    Action.ImageIndex = 3;

                // The item text is updated as typed, so an empty label shows blank here until the
                // list is rebuilt and the fallback name returns.
                Action.Text = txtLabel.Text;
                listAction.Refresh();

                if (LineAB == 0)
                {
                    // The label is written through the full path into the shared structure for the
                    // current line.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels.Label[oldRow] = txtLabel.Text;
                }
                else
                    if (LineAB == 2)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels.Label[oldRow] = txtLabel.Text;
                }

            }
            catch (Exception e)
            {

            }
        }



        /// <summary>
        /// Fills the list, appends nextAction entries, and loads the first item into the editor so
        /// that oldRow is valid before any selection.
        /// </summary>
        private void ucIASPager_Load(object sender, EventArgs e)
        {
            RiempiListAction(ref this.listAction, 0, 0);
            foreach (int pos in nextAction)
            {
                this.AddList(ref this.listAction, pos);
            }
            // Only the first item's Tag is read; the loop exits at once.
            int index = -1;
            foreach (ListViewItem li in listAction.Items)
            {
                index = Convert.ToInt32(li.Tag);
                break;
            }
            if (!(index < 0))
            {
                StructToForm(index);
                this.oldRow = index;
            }
            else
                lblPager.Text = StringheFunct.CercaStringa(510, _DatiGlobali.StringheGlobali, 100, true);
        }

        /// <summary>
        /// Only moves focus to the label box; it does not save.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();
        }

        /// <summary>
        /// Saves the current pager, makes freeAction the current one and opens the action dialog
        /// for it, then reloads the editor after the modal dialog closes.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            // Falls back to pager 0 so that FormToStruct receives a valid index when nothing has
            // been loaded.
            if (this.oldRow == -1)
                this.oldRow = 0;
            FormToStruct(this.oldRow);
            if (freeAction > 0)
                this.AddList(ref this.listAction, freeAction);
            this.StructToForm(freeAction);
            this.oldRow = freeAction;
            FormDialogAction nw;
            nw = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, LineAB, this.oldRow, _Main.ModalitaIAS);
            // ShowDialog blocks until the dialog closes, so the following reload sees any changes
            // it made to the structure.
            nw.ShowDialog();
            StructToForm(this.oldRow);
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted until a pager has been loaded into the editor.
            if (!(oldRow == -1))
            {
                bool result = false;
                // The label and type of the current pager are cleared, then the list is rebuilt. The
                // current row then steps back one, but never below 0.
                if (LineAB == 0)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineAPagerLabels.Label[oldRow] = "";
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineAPagersTypes[oldRow] = 0;
                    result = true;
                }
                else
                    if (LineAB == 2)
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LineBPagerLabels.Label[oldRow] = "";
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PagersConfig.LineBPagersTypes[oldRow] = 0;
                    result = true;
                }
                else
                    result = false;
                if (result)
                {
                    // With type 0 the cleared pager stays listed only when all four version fields
                    // are 65535; otherwise the rebuild leaves it out.
                    this.RiempiListAction(ref this.listAction, 0, 0);
                    if (!(oldRow < 1))
                    {
                        oldRow--;
                        StructToForm(oldRow);
                    }
                    else
                    {
                        oldRow = 0;
                        StructToForm(oldRow);
                    }
                }
            }


        }
        //Evento Doppioclick per navigazione veloce
        private void listAction_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens another view for the double-clicked pager after saving the editor into that
            // pager's index.
            ListView li = (ListView)sender;
            int index = -1;
            foreach (ListViewItem li1 in li.Items)
            {
                if (li1.Selected)
                {
                    try
                    {
                        // The Tag gives the pager index; if it cannot be converted, the list
                        // position is used instead.
                        index = Convert.ToInt32(li1.Tag);
                    }
                    catch (Exception e1)
                    {
                        index = li1.Index;
                    }
                    break;
                }

            }


            // Writes the editor into the clicked index, not into oldRow; with nothing selected the
            // index is -1 and the write fails and is caught inside.
            FormToStruct(index);

            // Records the current panel's Tag on the main form's path list before switching views.
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            _A[9] = index; // dispositivo

            // The main form receives the same array, now carrying the chosen pager in _A[9].
            _Main.A = _A;
            _Main.AggiungiControl("ucPagers", "ucIASPager", _A, false);
        }


        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the two image lists created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIASPager));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.listAction = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlZoneSettings = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLabel = new System.Windows.Forms.Panel();
            this.lblModel = new System.Windows.Forms.Label();
            this.cmbModel = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.lblPager = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlZoneSettings.SuspendLayout();
            this.pnlLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.listAction);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.flpTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(900, 718);
            this.pnlMain.TabIndex = 1;
            // 
            // listAction
            // 
            this.listAction.BackColor = System.Drawing.Color.White;
            this.listAction.BackgroundImageTiled = true;
            this.listAction.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listAction.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.listAction.ForeColor = System.Drawing.Color.Black;
            this.listAction.LargeImageList = this.imageList1;
            this.listAction.Location = new System.Drawing.Point(469, 54);
            this.listAction.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listAction.Name = "listAction";
            this.listAction.Size = new System.Drawing.Size(431, 664);
            this.listAction.TabIndex = 216;
            this.listAction.TileSize = new System.Drawing.Size(300, 300);
            this.listAction.UseCompatibleStateImageBehavior = false;
            this.listAction.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listAction.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listAction_MouseDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Color2.gif");
            this.imageList1.Images.SetKeyName(1, "microphone-icon.png");
            this.imageList1.Images.SetKeyName(2, "microphone-icon.png");
            this.imageList1.Images.SetKeyName(3, "microphone-iconNo.png");
            this.imageList1.Images.SetKeyName(4, "microphone-iconNo.png");
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.pnlZoneSettings);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 54);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(469, 664);
            this.pnlLeft.TabIndex = 215;
            // 
            // pnlZoneSettings
            // 
            this.pnlZoneSettings.AutoScroll = true;
            this.pnlZoneSettings.BackColor = System.Drawing.Color.White;
            this.pnlZoneSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlZoneSettings.Controls.Add(this.pnlLabel);
            this.pnlZoneSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZoneSettings.Font = new System.Drawing.Font("Arial", 12F);
            this.pnlZoneSettings.Location = new System.Drawing.Point(10, 10);
            this.pnlZoneSettings.Name = "pnlZoneSettings";
            this.pnlZoneSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.pnlZoneSettings.Size = new System.Drawing.Size(449, 644);
            this.pnlZoneSettings.TabIndex = 0;
            // 
            // pnlLabel
            // 
            this.pnlLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlLabel.Controls.Add(this.lblPager);
            this.pnlLabel.Controls.Add(this.lblModel);
            this.pnlLabel.Controls.Add(this.cmbModel);
            this.pnlLabel.Controls.Add(this.button1);
            this.pnlLabel.Controls.Add(this.btnEditName);
            this.pnlLabel.Controls.Add(this.txtLabel);
            this.pnlLabel.Controls.Add(this.pictureBox3);
            this.pnlLabel.Controls.Add(this.lblLabel);
            this.pnlLabel.Location = new System.Drawing.Point(13, 8);
            this.pnlLabel.Name = "pnlLabel";
            this.pnlLabel.Size = new System.Drawing.Size(404, 220);
            this.pnlLabel.TabIndex = 67;
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Arial", 9F);
            this.lblModel.ForeColor = System.Drawing.Color.DimGray;
            this.lblModel.Location = new System.Drawing.Point(37, 75);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(106, 32);
            this.lblModel.TabIndex = 233;
            this.lblModel.Text = "_Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbModel
            // 
            this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbModel.ForeColor = System.Drawing.Color.DimGray;
            this.cmbModel.FormattingEnabled = true;
            this.cmbModel.ItemHeight = 18;
            this.cmbModel.Location = new System.Drawing.Point(146, 78);
            this.cmbModel.Margin = new System.Windows.Forms.Padding(0);
            this.cmbModel.Name = "cmbModel";
            this.cmbModel.Size = new System.Drawing.Size(224, 26);
            this.cmbModel.TabIndex = 232;
            this.cmbModel.Tag = "1";
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Crimson;
            this.button1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(343, 24);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(27, 27);
            this.button1.TabIndex = 184;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnEditName
            // 
            this.btnEditName.BackColor = System.Drawing.Color.Crimson;
            this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnEditName.ForeColor = System.Drawing.Color.White;
            this.btnEditName.Location = new System.Drawing.Point(457, 25);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(27, 27);
            this.btnEditName.TabIndex = 170;
            this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnEditName.UseVisualStyleBackColor = false;
            // 
            // txtLabel
            // 
            this.txtLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabel.Location = new System.Drawing.Point(146, 23);
            this.txtLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabel.MaxLength = 19;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(225, 29);
            this.txtLabel.TabIndex = 169;
            this.txtLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.splitter_label_500;
            this.pictureBox3.Location = new System.Drawing.Point(4, 3);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(397, 20);
            this.pictureBox3.TabIndex = 64;
            this.pictureBox3.TabStop = false;
            // 
            // lblLabel
            // 
            this.lblLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblLabel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(9, 26);
            this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblLabel.Size = new System.Drawing.Size(132, 21);
            this.lblLabel.TabIndex = 35;
            this.lblLabel.Text = "_Descrizione";
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnDelete);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.sp02);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(900, 54);
            this.flpTitle.TabIndex = 214;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDelete.BackColor = System.Drawing.Color.Crimson;
            this.btnDelete.BackgroundImage = global::PanelAnchise.Properties.Resources.button_clear;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(8, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(40, 40);
            this.btnDelete.TabIndex = 181;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(54, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(8, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // sp02
            // 
            this.sp02.BackColor = System.Drawing.Color.Transparent;
            this.sp02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp02.Location = new System.Drawing.Point(68, 8);
            this.sp02.Name = "sp02";
            this.sp02.Size = new System.Drawing.Size(8, 40);
            this.sp02.TabIndex = 177;
            this.sp02.TabStop = false;
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "Chain_32.gif");
            this.imgButton.Images.SetKeyName(1, "show_32.gif");
            this.imgButton.Images.SetKeyName(2, "ChainDx_32.gif");
            this.imgButton.Images.SetKeyName(3, "ChainSx_32.gif");
            // 
            // lblPager
            // 
            this.lblPager.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblPager.ForeColor = System.Drawing.Color.Crimson;
            this.lblPager.Location = new System.Drawing.Point(142, 118);
            this.lblPager.Name = "lblPager";
            this.lblPager.Size = new System.Drawing.Size(106, 32);
            this.lblPager.TabIndex = 236;
            this.lblPager.Text = "_Pager 0";
            this.lblPager.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucIASPager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(5F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Arial Narrow", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "ucIASPager";
            this.Size = new System.Drawing.Size(900, 718);
            this.Load += new System.EventHandler(this.ucIASPager_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlZoneSettings.ResumeLayout(false);
            this.pnlLabel.ResumeLayout(false);
            this.pnlLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
