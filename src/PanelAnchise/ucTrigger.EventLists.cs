/*
 * Edits the first 500 trigger records of one node, LanCluster[_A[0]].Nodo[_A[1]].Triggers, through
 * a list of triggers and a set of combo boxes. The list shows each trigger's label and an image
 * index that depends on whether both Event_start and Event_stop differ from 255. Selecting a row
 * first writes the previously shown row back with FormToStruct and then loads the new one, and
 * closing or destroying the control writes the current row too. oldRow is the state that links
 * these steps. The event fillers build tables of event numbers and localized names from the events
 * flagged in cluster 0, and SetIndexBlock turns a block name and a common-line value into the
 * block byte and index stored in a trigger.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTrigger : UserControl
    {
        /// <summary>
        /// Owner form; the second constructor reads its _DatiGlobali, so it must not be null there.
        /// </summary>
        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Position of the edited node: the first entry indexes LanCluster and the second indexes
        /// Nodo in every trigger read and write below.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Replaced by the owner's instance in the full constructor; the fresh instance is kept
        /// only when the parameterless constructor is used.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        private System.Windows.Forms.Panel pnlMain;
        public System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.FlowLayoutPanel pnlZoneSettings;
        private System.Windows.Forms.Panel pnlLabel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.TextBox txtLabel;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLabel;
        private System.Windows.Forms.Panel pnlAlert;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlTime;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnChain;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.PictureBox sp02;
        private System.Windows.Forms.Label lblZona;
        private System.Windows.Forms.ComboBox cmbZona;
        private System.Windows.Forms.ComboBox cmbBlock;
        private System.Windows.Forms.Label lblBlock;
        private System.Windows.Forms.ComboBox cmbPuntoStop;
        private System.Windows.Forms.Label lblPuntoStop;
        private System.Windows.Forms.Label lblPuntoStart;
        private System.Windows.Forms.ComboBox cmbPuntoStart;
        private System.Windows.Forms.ComboBox cmbCommonLine;
        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.ComboBox cmbZonaStop;
        private System.Windows.Forms.Label lblZoneStop;
        private System.Windows.Forms.Label lblZoneStart;
        private System.Windows.Forms.ComboBox cmbZonaStart;
        private System.Windows.Forms.ComboBox cmbPanel;
        private System.Windows.Forms.Label lblPanel;
        private System.Windows.Forms.Label lblCluster;
        private System.Windows.Forms.ComboBox cmbCluster;
        private System.Windows.Forms.RadioButton mtbReset;
        private System.Windows.Forms.RadioButton mtbActive;
        private System.Windows.Forms.Button btnGroupOut;
        private System.Windows.Forms.ComboBox cmbEventFast;
        private System.Windows.Forms.Label lblEventFast;
        private System.Windows.Forms.ComboBox cmbOutAddress;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Label lblCommonLineOut;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblSignal;
        private System.Windows.Forms.ComboBox cmbOutBlock;
        private System.Windows.Forms.Label lblOutBlock;
        private System.Windows.Forms.Label lblOutAddress;
        private System.Windows.Forms.ComboBox cmbCommonLineOut;
        private System.Windows.Forms.ComboBox cmbSignal;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// When false, OnHandleDestroyed skips the final FormToStruct, so edits to the row on
        /// screen are not written back.
        /// </summary>
        public bool AggiornaStruttura = true;

        public ucTrigger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The fields must be assigned before RiempiList, which indexes _Ram_Globale with _A and
        /// reads default labels from _DatiGlobali. ImpostaLingua and setGraphics only touch
        /// controls and could run in either order.
        /// </summary>
        public ucTrigger(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            RiempiList(ref listView1, 0, 0);
            ImpostaLingua();
            setGraphics();
        }

        private void setGraphics()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultColor(pnlLeft);
            AnchiseGraphics.SetDefaultColor(listView1);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnNew);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDelete);

            // Refresh repaints the control at once, and Invalidate queues another paint for the
            // next message loop pass.
            this.Refresh();
            this.Invalidate();
        }

        private void ImpostaLingua()
        {
            // Every caption comes from string group 143 of the shared string table, looked up by
            // its numeric id.
            lblLabel.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 100, true);
            mtbActive.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 103, true);
            mtbReset.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 104, true);
            lblCluster.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 105, true);
            lblPanel.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 106, true);
            lblZona.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 107, true);
            lblZoneStart.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 108, true);
            lblZoneStop.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 109, true);
            lblBlock.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 110, true);
            lblLoop.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 111, true);
            lblPuntoStart.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 112, true);
            lblPuntoStop.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 113, true);
            lblOutBlock.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 114, true);
            lblCommonLineOut.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 115, true);
            lblOutAddress.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 116, true);
            lblMode.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 117, true);
            lblSignal.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 118, true);

            lblEventFast.Text = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 120, true);
        }

        /// <summary>
        /// Writes the row on screen back into the trigger array before the handle goes away. oldRow
        /// below 0 means no row has been loaded yet, so there is nothing to save.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
                // salvataggio prima di chiudere
                if (AggiornaStruttura)
                {
                    if (oldRow >= 0) { FormToStruct(oldRow); }
                }
            base.OnHandleDestroyed(e);
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs the same save when the parent form closes, so FormToStruct may run a second
            // time when the handle is really destroyed later.
            OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Returns a new bitmap that is just large enough for the text, with the text drawn at the
        /// origin over backColor. The caller owns the image and must dispose it.
        /// </summary>
        private Image DrawText(String text, Font font, Color textColor, Color backColor)
        {
            //first, create a dummy bitmap just to get a graphics object
            Image img = new Bitmap(1, 1);
            // A 1x1 bitmap is used only to get a Graphics that can measure the string.
            Graphics drawing = Graphics.FromImage(img);

            //measure the string to see how big the image needs to be
            SizeF textSize = drawing.MeasureString(text, font);

            //free up the dummy image and old graphics object
            img.Dispose();
            drawing.Dispose();

            //create a new image of the right size
            img = new Bitmap((int)textSize.Width, (int)textSize.Height);

            // The measured size is truncated to whole pixels. An empty string measures to zero
            // width, and Bitmap throws ArgumentException for a zero size.
            drawing = Graphics.FromImage(img);

            //paint the background
            drawing.Clear(backColor);

            //create a brush for the text
            Brush textBrush = new SolidBrush(textColor);

            drawing.DrawString(text, font, textBrush, 0, 0);

            drawing.Save();

            textBrush.Dispose();
            drawing.Dispose();

            return img;
        }

        /// <summary>
        /// Rebuilds the list with one item for each of the 500 triggers of the current node, in
        /// trigger order, so an item's Index equals its trigger index. nCent and LoopNum are not
        /// read.
        /// </summary>
        public void RiempiList(ref ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();
            for (int i = 0; i < 500; i++)
            {
                object[] item = new object[2];
                // Numbers are one-based and padded to three digits: i = 0 gives "001", i = 499
                // gives "500".
                item[0] = (i + 1).ToString("000");
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label != "")
                    {
                        item[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label;
                    }
                    else
                    {
                        // A null or empty label is shown as a default string from the table
                        // followed by the number, for example the default string plus " 007" for i
                        // = 6.
                        item[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 121, true) + " " + ((i + 1).ToString("000"));
                    }
                }
                else item[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 121, true) + " " + ((i + 1).ToString("000"));

                // Image 2 marks a trigger whose start and stop events are both set to something
                // other than 255, and image 1 marks the rest. FormToStruct applies the same rule
                // when it saves.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Event_start != 255 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Event_stop != 255)
                {
                        lw.Items.Add(item[1].ToString(), 2);
                }
                else
                {
                        lw.Items.Add(item[1].ToString(), 1);
                }
            }
        }

        /// <summary>
        /// Same labels as RiempiList, but each item's image index is its one-based position (i + 1)
        /// and does not depend on the trigger's events.
        /// </summary>
        public void RiempiListTrigger(ref ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();
            for (int i = 0; i < 500; i++)
            {
                object[] item = new object[2];
                item[0] = (i + 1).ToString("000");
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label != "")
                    {
                        item[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label;
                    }
                    else
                    {
                        item[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 121, true) + " " + ((i + 1).ToString("000"));
                    }
                }
                else item[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 121, true) + " " + ((i + 1).ToString("000"));
                lw.Items.Add(item[1].ToString(), (i) + 1);
            }
        }

        #region Eventi locali

        /// <summary>
        /// Takes the first selected item. ListView raises this event when the old item is
        /// deselected too, with nothing selected, and the indexRow check ignores that call.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lw = (System.Windows.Forms.ListView)sender;
            int indexRow = -1;
            foreach (ListViewItem itItem in lw.Items)
            {
                if (itItem.Selected)
                {
                    indexRow = itItem.Index;
                    break;
                }
            }
            if (indexRow >= 0)
            {
                // The previous row must be saved before oldRow moves, because the combos still
                // hold that row's values; ClearCombo and StructToForm then replace them.
                if (oldRow >= 0)
                {
                    FormToStruct(oldRow);
                    oldRow = indexRow;
                }
                else oldRow = indexRow;
                ClearCombo();
                StructToForm(indexRow);
            }
        }

        /// <summary>
        /// Index of the trigger currently shown in the editor, or -1 before any row has been
        /// loaded.
        /// </summary>
        public int oldRow = -1;

        #endregion

        #region Eventi caricamento form

        /// <summary>
        /// The combos are filled before StructToForm(0) so that trigger 0's stored values can be
        /// selected in them. oldRow = 0 makes the next selection change or close save that row. Any
        /// exception, such as an _A entry above 255 in Convert.ToByte, is swallowed and leaves the
        /// form partly filled.
        /// </summary>
        private void ucTrigger_Load(object sender, EventArgs e)
        {
            try
            {
                riempiEventiRaggruppati(ref cmbEventFast);
                RiempiComboCluster(ref cmbCluster);
                riempiComboZone(ref cmbZona);
                riempiComboBlock(ref cmbBlock, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
                riempiComboBlockOut(ref cmbOutBlock);
                RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
                riempiComboMode(ref cmbMode);
                riempiComboSignal(ref cmbSignal);

                StructToForm(0);
                oldRow = 0;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Binds the combo to a new table of every even-numbered event flagged in cluster 0's
        /// Eventi, whichever cluster _A[0] selects. The first row is 255 with string 122. Both
        /// columns are strings, so SelectedValue comes back as text such as "255".
        /// </summary>
        public void riempiEventiALL(ref ComboBox cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Clear();
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn col1 = new DataColumn("N°", Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(col1);
            ds.Tables[0].Columns.Add(col2);
            object[] rowData = new object[2];
            rowData[0] = 255;
            rowData[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 122, true);

            ds.Tables[0].Rows.Add(rowData);

            for (int i = 0; i < 255; i++)
            {
                if (_Ram_Globale.LanCluster[0].Eventi[i])
                {
                    if (i % 2 == 0)
                    {
                        object[] rowData2 = new object[2];
                        rowData2[0] = i;
                        // The description id depends on the event number: i = 4 gives id 105 (101
                        // + i), i = 120 gives id 621 (501 + i), and i = 99 alone gives id 199.
                        if (i < 99) rowData2[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i, true);
                        else if (i >= 100) rowData2[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i, true);
                        else if (i == 99) rowData2[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i, true);

                        ds.Tables[0].Rows.Add(rowData2);
                    }
                }
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// Like riempiEventiALL but keeps only even events numbered filtro or higher, and adds the
        /// 255 row only when filtro is 255. With filtro = 255 no event from 0 to 254 passes, so the
        /// list holds only that one row; with filtro = 10 it starts at event 10 and has no 255 row.
        /// </summary>
        public void riempiEventiDaSel(ref ComboBox cmb, int filtro)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn col1 = new DataColumn("N°", Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(col1);
            ds.Tables[0].Columns.Add(col2);

            if (filtro == 255)
            {
                object[] rowData = new object[2];
                rowData[0] = 255;
                rowData[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 122, true);

                ds.Tables[0].Rows.Add(rowData);
            }
            for (int i = 0; i < 255; i++)
            {
                if (_Ram_Globale.LanCluster[0].Eventi[i])
                {
                    if (i % 2 == 0)
                    {
                        if (i >= filtro)
                        {
                            object[] rowData = new object[2];
                            rowData[0] = i;
                            if (i < 99) rowData[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i, true);
                            else if (i >= 100) rowData[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i, true);
                            else if (i == 99) rowData[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i, true);

                            ds.Tables[0].Rows.Add(rowData);
                        }
                    }
                }
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }
        /// <summary>
        /// Odd-numbered counterpart of riempiEventiDaSel, with the same filtro rules. Event 99 can
        /// appear here and takes description id 199.
        /// </summary>
        public void riempiEventiDaSelDispari(ref ComboBox cmb, int filtro)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();

            DataColumn col1 = new DataColumn("N°", Type.GetType("System.String"));
            DataColumn col2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(col1);
            ds.Tables[0].Columns.Add(col2);

            if (filtro == 255)
            {
                object[] rowData = new object[2];
                rowData[0] = 255;
                rowData[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 122, true);

                ds.Tables[0].Rows.Add(rowData);
            }
            for (int i = 0; i < 255; i++)
            {
                if (_Ram_Globale.LanCluster[0].Eventi[i])
                {

                    if (i % 2 == 1)
                    {
                        if (i >= filtro)
                        {
                            object[] rowData = new object[2];
                            rowData[0] = i;
                            if (i < 99) rowData[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 101 + i, true);
                            else if (i >= 100) rowData[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 501 + i, true);
                            else if (i == 99) rowData[1] = StringheFunct.CercaStringa(200, _DatiGlobali.StringheGlobali, 100 + i, true);

                            ds.Tables[0].Rows.Add(rowData);
                        }
                    }
                }
            }

            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }

        /// <summary>
        /// Maps a block name and a common-line value to what FormToStruct stores. indexCommonLine
        /// receives the position relative to a block base, and commonlineIvalue receives the block
        /// byte. An unknown name leaves both unchanged. Convert.ToByte throws OverflowException
        /// when a value is outside 0 to 255, including a value below its base, which makes the
        /// subtraction negative.
        /// </summary>
        private void SetIndexBlock(ref int indexCommonLine, ref int commonlineIvalue, String Block)
        {
            #region sostituisco il commonlineindex con il ByteLoop adeguato del dispositivo che ha sollevato event
            if (Block == "POINT")
            {
                // For POINT the value only passes through the byte range check, and the index is
                // left as the caller passed it.
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
            }
            else if (Block == "NAC")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                // For NAC, PSU, RELE and 16IO the value stays the block byte, and the index is its
                // offset from the module base.
                indexCommonLine = Convert.ToByte(commonlineIvalue - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            }
            else if (Block == "PSU")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
            }
            else if (Block == "RELE")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            }
            else if (Block == "16IO")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
            }
            else if (Block == "LINE")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                // For LINE, TERMINALI, IO and RELE-M the value is reduced to the fixed base: a
                // value of BLOCK_L_TERM + 3 gives index 3 and block BLOCK_L_TERM.
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_L_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_L_TERM);
            }
            else if (Block == "TERMINALI")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_T_TERM);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_T_TERM);
            }
            else if (Block == "IO")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_NAC_MODULE_BASE);
            }
            else if (Block == "RELE-M")
            {
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
                indexCommonLine = Convert.ToByte(Convert.ToByte(commonlineIvalue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_RELE_MODULE_BASE);
            }
            else if (Block == "240")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_ACTION);
            }
            else if (Block == "191" ||
                Block == "192" ||
                Block == "193" ||
                Block == "194")
            {
                // For 191 to 194 the index and the block byte are both the incoming value.
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(commonlineIvalue);
            }
            else if (Block == "248")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_MICRO_IO_BOARD);
            }
            else if (Block == "239")
            {
                indexCommonLine = Convert.ToByte(commonlineIvalue);
                commonlineIvalue = Convert.ToByte(AnchiseFunction.BLOCK_COUNTERS);
            }

            #endregion
        }

        #endregion

        #region Eventi lettura scrittura struttura

        // scrittura
        public void FormToStruct(int current)
        {
            try
            {
                // The label is written for every trigger. The remaining fields are written only
                // when both events differ from 255, so an unset trigger keeps its stored panel,
                // zone, point and output.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Label = txtLabel.Text;

                /*IF EVENT_SRTART AND EVENT_STOP != 255 */
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_start != 255 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Event_stop != 255)
                {
                    // The cluster combo values are strings, so 0 and 255 are compared as text
                    // before a general byte conversion.
                    if (cmbPanel.SelectedValue != null)
                    {
                        int input = -1;
                        if (cmbCluster.SelectedValue.ToString() == "0") input = 0;
                        else if (cmbCluster.SelectedValue.ToString() == "255") input = 255;
                        else
                        {
                            input = Convert.ToByte(cmbCluster.SelectedValue);
                        }
                        if (cmbPanel.SelectedValue.ToString() != "255" && cmbPanel.SelectedValue.ToString() != "0")
                        {
                            if (Convert.ToByte(input) != 255)
                            {
                                // For a real panel on a real cluster, the combo value is used as a
                                // node index in the mapped cluster, and that node's Hornet.Address
                                // is stored. For example, cluster 3 and panel 5 store
                                // LanCluster[indiceClusterFromCombo(3)].Nodo[5].Hornet.Address. A
                                // panel value of 0 or 255, or cluster 255, is stored as the raw
                                // value.
                                byte s = indiceClusterFromCombo(Convert.ToByte(input));
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Panel =
                                    _Ram_Globale.LanCluster[s].Nodo[Convert.ToByte(cmbPanel.SelectedValue)].Hornet.Address;

                            }
                            else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Panel = Convert.ToByte(cmbPanel.SelectedValue);
                        }
                        else
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Panel = Convert.ToByte(cmbPanel.SelectedValue);
                        }
                    }
                    if (cmbCluster.SelectedValue != null)
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Cluster = Convert.ToByte(cmbCluster.SelectedValue);
                    if (cmbZona.SelectedValue != null)
                    {
                        // A zone value of "-2" selects a range taken from the start and stop
                        // combos. Any other zone choice stores 65535 for both ends, and no zone
                        // selection leaves both ends untouched.
                        if (cmbZona.SelectedValue.ToString() == "-2")
                        {
                            if (cmbZonaStart.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.Start =
                                    Convert.ToUInt16(cmbZonaStart.SelectedValue);
                            if (cmbZonaStop.SelectedValue != null)
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.End = Convert.ToUInt16(cmbZonaStop.SelectedValue);
                        }
                        else
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.Start = 65535;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Zona.End = 65535;
                        }
                    }
                    // Point address ends with no selection are stored as 255.
                    if (cmbPuntoStart.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.Start = Convert.ToByte(cmbPuntoStart.SelectedValue);
                    else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.Start = 255;
                    if (cmbPuntoStop.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.End = Convert.ToByte(cmbPuntoStop.SelectedValue);
                    else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.End = 255;
                    int vComm = 255;
                    int ic = 0;
                    if (cmbBlock.SelectedValue != null)
                    {
                        // If the text does not parse, TryParse leaves vComm at 0, not 255, and
                        // that 0 then goes through SetIndexBlock. If no common line is selected,
                        // vComm stays 255.
                        if (cmbCommonLine.SelectedValue != null)
                            if (int.TryParse(cmbCommonLine.SelectedValue.ToString(), out vComm))
                                vComm = Convert.ToByte(cmbCommonLine.SelectedValue.ToString());

                        SetIndexBlock(ref ic, ref vComm, cmbBlock.SelectedValue.ToString());

                        // A resulting block of 255 clears the block and both point address ends to
                        // 255 together.
                        if (vComm >= 0 && vComm != 255)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Block = Convert.ToByte(vComm);
                        else
                        {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Block = 255;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.Start = 255;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Punto.Address.End = 255;
                        }
                    }
                    // The output address is set here first and may be overwritten below for action
                    // and counter blocks, or cleared when the output block is unset.
                    if (cmbOutAddress.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.address = Convert.ToByte(cmbOutAddress.SelectedValue);
                    else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.address = 255;
                    vComm = -1;
                    // ic still holds the index from the input block. If SetIndexBlock leaves it
                    // unchanged for the output block, that value is what a later ACTION or
                    // COUNTERS check would store.
                    vComm = 255;
                    if (cmbOutBlock.SelectedValue != null)
                    {
                        if (cmbCommonLineOut.SelectedValue != null)
                        {
                            if (int.TryParse(cmbCommonLineOut.SelectedValue.ToString(), out vComm))
                                vComm = Convert.ToByte(cmbCommonLineOut.SelectedValue.ToString());
                        }
                        SetIndexBlock(ref ic, ref vComm, cmbOutBlock.SelectedValue.ToString());
                    }

                    // When no output block is selected vComm stays 255, so both the output block
                    // and the address become 255.
                    if (vComm >= 0 && vComm != 255)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.block = Convert.ToByte(vComm);
                        if (vComm == AnchiseFunction.BLOCK_ACTION || vComm == AnchiseFunction.BLOCK_COUNTERS)
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.address = Convert.ToByte(ic);
                    }
                    else
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.block = 255;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Uscita.address = 255;
                    }

                    // A checked Active option stores 0 and a checked Reset option stores 1.
                    if (mtbActive.Checked) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.ActivationEvt = 0;
                    else _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.ActivationEvt = 1;
                    if (cmbMode.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.Mode = Convert.ToByte(cmbMode.SelectedValue);
                    if (cmbSignal.SelectedValue != null) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Option.Signal = Convert.ToByte(cmbSignal.SelectedValue);

                    // If no item has this index, view stays a detached item and the image change
                    // has no visible effect.
                    ListViewItem view = new ListViewItem();
                    foreach (ListViewItem itItem in listView1.Items)
                    {
                        if (itItem.Index == current)
                        {
                            view = itItem;
                            break;
                        }
                    }

                    // aggiorna immagine
                        view.ImageIndex = 2;
                }
                else
                {
                    ListViewItem view = new ListViewItem();
                    foreach (ListViewItem itItem in listView1.Items)
                    {
                        if (itItem.Index == current)
                        {
                            view = itItem;
                            break;
                        }
                    }

                        view.ImageIndex = 1;
                }
                // The row text is set to the raw label. Unlike RiempiList, an empty label is shown
                // empty here, without the numbered default. An index outside the list throws, and
                // the catch below swallows it.
                listView1.Items[current].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[current].Label;
            }
            catch (Exception) { }
        }


        /// <summary>
        /// Scans nodes 0 to 48 of the given cluster for the first present node whose Hornet.Address
        /// equals PanelTrigger, and returns that node's index. It returns 0 when no node matches,
        /// the same result as a match at node 0.
        /// </summary>
        public byte ComboPanelTostruct(byte PanelTrigger, byte cluster)
        {
            byte returnValue = 0;
            for (byte i = 0; i < 49; i++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address == PanelTrigger)
                    {
                        returnValue = i;
                        break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Same search and result as ComboPanelTostruct: the index of the first present node in
        /// nodes 0 to 48 with a matching Hornet.Address, or 0 when none matches.
        /// </summary>
        public byte TriggerPanelTostruct(byte PanelTrigger, byte cluster)
        {
            byte returnValue = 0;
            for (byte i = 0; i < 49; i++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address == PanelTrigger)
                    {
                        returnValue = i;
                        break;
                    }
                }
            }
            return returnValue;
        }
        #endregion


    }
}
