/*
 * Edits one LAN cluster of the shared RAM structure: its descriptive label and which of its nodes
 * acts as Hornet gateway. On Load, the text box is filled from the structure and the combo is
 * rebuilt from the cluster's present nodes, preselecting the node whose HornetGateway flag is 1,
 * or the 255 row when none is. FormToStruct writes both choices back, clearing every node's flag
 * before setting one, and copies the label into the ClusterPrg entries of present nodes. The save
 * runs from Ok and again when the handle is destroyed, as long as AggiornaStruttura stays true.
 * doppioGrafico builds a separate two-series chart from random data.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static PanelAnchise.AnchiseGeneral;
using PanelAnchise.Properties;
namespace PanelAnchise
{
    public class ucInfoCluster : UserControl
    {

        public FormMain _Main;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index array passed by the caller; only _A[0] is read, as the cluster index into
        /// LanCluster for every load and save.
        /// </summary>
        public int[] _A;
        private TextBox txtDescrizione;
        private Label lblDescrizione;
        private Label lblHornetGateway;
        private ComboBox cmbHornetGateway;
        private Button btnCancel;
        private Button btnOk;
        private Panel LoginPanel;
        public ucCabinet[] Cabinet = new ucCabinet[4];
        /// <summary>
        /// When cleared, neither the Ok button nor handle destruction writes the form back into the
        /// structure.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Node number of the gateway found by the last RiempiComboHornet call, 255 when no node
        /// has its flag set.
        /// </summary>
        public byte CurrentHG = 255;

        /// <summary>
        /// Replaced in the constructor by the main form's instance, so string lookups use the main
        /// form's tables.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        private System.ComponentModel.IContainer components = null;

        public ucInfoCluster(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // The controls must exist before ImpostaLingua sets their captions.
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
        }

        private void ImpostaLingua()
        {
           // Both captions come from the global string table, with 139 as the first argument and
           // entries 100 and 101; the combo's no-gateway row uses entry 102 of the same table.
           lblDescrizione.Text = StringheFunct.CercaStringa(139, _DatiGlobali.StringheGlobali, 100);
            lblHornetGateway.Text = StringheFunct.CercaStringa(139, _DatiGlobali.StringheGlobali, 101);
        }
        /// <summary>
        /// Needs a selected combo value, so RiempiComboHornet must have run first, as it does in
        /// Load; that value is either a node index from 0 to 48 or "255" for no gateway.
        /// </summary>
        public void FormToStruct()
        {
            _Ram_Globale.LanCluster[_A[0]].Label = txtDescrizione.Text;
            //azzero la HG su tutti i nodi
            for (int c = 0; c < 49; c++)
            {
                // Clearing all 49 flags first leaves at most one node of the cluster marked as
                // gateway after the save.
                _Ram_Globale.LanCluster[_A[0]].NetworkPrg[c].HornetGateway = 0;
            }
            //c'è la HG
            if (cmbHornetGateway.SelectedValue.ToString() != "255")
            {
                // The combo value is the node index held in the Indice column, so "7" sets
                // NetworkPrg[7].HornetGateway to 1.
                _Ram_Globale.LanCluster[_A[0]].NetworkPrg[Convert.ToByte(cmbHornetGateway.SelectedValue.ToString())].HornetGateway = 1;
                // The gateway node's IP is the key for finding this cluster in the nodes'
                // ClusterPrg tables.
                int _IP = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[Convert.ToByte(cmbHornetGateway.SelectedValue.ToString())].MyIP;
                //cerco se esiste nella lan il panello e copio la label
                for (int e = 0; e < 20; e++)
                {
                    if (!_Ram_Globale.LanCluster[e].IsPresente)
                        continue;
                    for (int nodo = 0; nodo < 49; nodo++)
                    {
                        if (!_Ram_Globale.LanCluster[e].Nodo[nodo].IsPresente)
                            continue;
                        for (int cl = 0; cl < 20; cl++)
                        {
                            // Every present node of every present cluster, this one included, gets
                            // the label in its first ClusterPrg entry whose IP equals the
                            // gateway's; the break stops after that first match for each node.
                            if (_Ram_Globale.LanCluster[e].NetworkPrg[nodo].ClusterPrg[cl].IP == _IP)
                            {
                                _Ram_Globale.LanCluster[e].NetworkPrg[nodo].ClusterPrg[cl].Label = _Ram_Globale.LanCluster[_A[0]].Label;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                //cerco tutti i panelli nella lan e copio la label del cluster
                for (int e = 0; e < 20; e++)
                {
                    if (!_Ram_Globale.LanCluster[e].IsPresente)
                        continue;
                    for (int nodo = 0; nodo < 49; nodo++)
                    {
                        if (_Ram_Globale.LanCluster[e].Nodo[nodo].IsPresente)
                        {
                            // Without a gateway, entries are addressed by position instead, so
                            // slot _A[0] of each present node's ClusterPrg receives the label.
                            _Ram_Globale.LanCluster[e].NetworkPrg[nodo].ClusterPrg[_A[0]].Label = _Ram_Globale.LanCluster[_A[0]].Label;
                        }
                    }
                }
            }
        }
        public void StructToForm()
        {
            // Only the label is loaded here; the gateway selection is restored by
            // RiempiComboHornet.
            txtDescrizione.Text = _Ram_Globale.LanCluster[_A[0]].Label;
        }
        /// <summary>
        /// Closing the control saves the form into the shared structure unless AggiornaStruttura
        /// has been cleared; Cancel reloads the stored values first, so this save writes them back.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            if (AggiornaStruttura)
                FormToStruct();
            base.OnHandleDestroyed(e);
        }
        private void ucPanel_Load(object sender, EventArgs e)
        {
            StructToForm();
            // Rebuilding the combo here makes its preselected row match the gateway flags
            // currently stored.
            RiempiComboHornet(ref cmbHornetGateway, _A[0]);

        }
        /// <summary>
        /// Row one always has Indice 255 and the no-gateway caption. Each present node from 0 to 48
        /// then adds a row made of its label, its number in parentheses and its IP from IntToIp; a
        /// node 3 labelled P gives "P(3) " followed by the IP. The label comes from Panel for
        /// ordinary clusters and from Repeater[0] when the cluster is a repeater.
        /// </summary>
        public void RiempiComboHornet(ref ComboBox cb, int cluster)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            // Both columns hold strings, so SelectedValue is set and compared as text ("255",
            // "3"), which matches FormToStruct's string test.
            DataColumn dc0 = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn dc1 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc0);
            ds.Tables[0].Columns.Add(dc1);
            object[] arr = new object[2];
            arr[0] = 255;
            arr[1] = StringheFunct.CercaStringa(139, _DatiGlobali.StringheGlobali, 102);
            ds.Tables[0].Rows.Add(arr);
            byte currHH = 255;
            for (int nodo = 0; nodo < 49; nodo++)
            {
                string _SIP = "";
                if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente && !_Ram_Globale.LanCluster[cluster].IsRepeater)
                {
                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ref _SIP);
                    arr = new object[2];
                    arr[0] = nodo;
                    arr[1] = _Ram_Globale.LanCluster[cluster].Nodo[nodo].Panel.Label + "(" + Convert.ToString(nodo) + ") " + _SIP;
                    ds.Tables[0].Rows.Add(arr);
                    // If several nodes carry the flag, the highest-numbered one wins, because each
                    // later node overwrites currHH.
                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway == 1)
                        currHH = Convert.ToByte(nodo);
                }
                else if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente & _Ram_Globale.LanCluster[cluster].IsRepeater)
                {
                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ref _SIP);
                    arr = new object[2];
                    arr[0] = nodo;
                    arr[1] = _Ram_Globale.LanCluster[cluster].Nodo[nodo].Repeater[0].Label + "(" + Convert.ToString(nodo) + ") " + _SIP;
                    ds.Tables[0].Rows.Add(arr);
                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway == 1)
                        currHH = Convert.ToByte(nodo);
                }
            }

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
            // Selects the flagged node's row, or the 255 row when no node is flagged.
            cb.SelectedValue = currHH.ToString();
            CurrentHG = currHH;
        }

        /// <summary>
        /// Adds a chart with two column series over six categories, A to F, whose values come from
        /// Ceiling(Rnd*20) and so range from 0 to 20. The second series sits in a transparent area
        /// aligned with the first, with its axis labels hidden and its Y axis replaced by the first
        /// area's, so both series draw against one scale.
        /// </summary>
        public void doppioGrafico()
        {
            System.Windows.Forms.DataVisualization.Charting.Chart Chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            Controls.Add(Chart1);

            Chart1.Location = new Point(469, 37);
            Chart1.Name = "chart1";
            Chart1.Size = new Size(448, 260);


            // Create sample table as data source. 
            DataTable dt = new DataTable();
            dt.Columns.Add("XVals", typeof(string));
            dt.Columns.Add("YVals1", typeof(int));
            dt.Columns.Add("YVals2", typeof(int));
            string s = "ABCDEF";
            // Loop to insert the data.
            foreach (char c in s.ToCharArray())
            {
                dt.Rows.Add(new object[] {
				c,
				Convert.ToInt32(Math.Ceiling(VBMath.Rnd() * 20)),
				Convert.ToInt32(Math.Ceiling(VBMath.Rnd() * 20))
			});
            }
            // Create first chart area and series.
            var mainChartArea = Chart1.ChartAreas.Add("First Area");
            var cs1 = Chart1.Series.Add("First Series");
            cs1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            // Create second chart area and series.
            var hiddenChartArea = Chart1.ChartAreas.Add("Second Area");
            hiddenChartArea.BackColor = Color.Transparent;
            // Make sure both chart areas are aligned together.
            hiddenChartArea.AlignmentOrientation = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentOrientations.All;
            hiddenChartArea.AlignmentStyle = System.Windows.Forms.DataVisualization.Charting.AreaAlignmentStyles.All;
            hiddenChartArea.AlignWithChartArea = mainChartArea.Name;
            // Hide second chart area axes.
            hiddenChartArea.AxisY.LabelStyle.Enabled = false;
            hiddenChartArea.AxisX.LabelStyle.Enabled = false;
            var cs2 = Chart1.Series.Add("Second Series");
            cs2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            cs2.ChartArea = hiddenChartArea.Name;




            // Set data source for the chart.
            Chart1.DataSource = dt;
            // Bind data fields with series.
            cs1.Points.DataBind(dt.DefaultView, "XVals", "YVals1", null);
            cs2.Points.DataBind(dt.DefaultView, "XVals", "YVals2", null);
            hiddenChartArea.AxisY = mainChartArea.AxisY;

            // Padding of chart area from chart borders:
            int paddingTop = 20;
            int paddingTopAndBottom = 20;
            int paddingBottom = 40;
            int paddingLeft = 20;
            int paddingLeftAndRight = 20;
            int paddingRight = 20;
            // Column width.
            int columnWidth = Chart1.Series[0].Points.Count;
            // Set new default position of two chart areas using padding values.
            Chart1.ChartAreas[0].Position.X = (float)paddingLeft / Chart1.Width * 100;
            Chart1.ChartAreas[0].Position.Width = 100 - (float)paddingLeftAndRight / Chart1.Width * 100 - Chart1.ChartAreas[0].Position.X;
            Chart1.ChartAreas[0].Position.Y = (float)paddingTop / Chart1.Height * 100;
            Chart1.ChartAreas[0].Position.Height = 100 - (float)paddingTopAndBottom / Chart1.Height * 100 - Chart1.ChartAreas[0].Position.Y;
        }

        /// <summary>
        /// The parent is hidden rather than closed, so the control stays alive, and its later
        /// handle destruction saves again while AggiornaStruttura is true.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (AggiornaStruttura)
                FormToStruct();
            base.OnHandleDestroyed(e);
            Parent.Visible = false;

        }

        /// <summary>
        /// Refilling the combo also resets CurrentHG to the stored gateway.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            StructToForm();
            RiempiComboHornet(ref cmbHornetGateway, _A[0]);
            Parent.Visible = false;
        }

        /// <summary>
        /// Releases the designer components, then lets the base class dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the description row and the gateway row inside a bordered white panel with Ok
        /// and Cancel buttons. The combo is a drop-down list, so only its rows can be chosen, and
        /// Load is wired to ucPanel_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDescrizione = new TextBox();
            this.lblDescrizione = new Label();
            this.lblHornetGateway = new Label();
            this.cmbHornetGateway = new ComboBox();
            this.cmbHornetGateway.DropDownStyle = ComboBoxStyle.DropDownList;
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.LoginPanel = new Panel();
            this.LoginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDescrizione
            // 
            this.txtDescrizione.BackColor = Color.White;
            this.txtDescrizione.BorderStyle = BorderStyle.FixedSingle;
            this.txtDescrizione.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.txtDescrizione.ForeColor = Color.DimGray;
            this.txtDescrizione.Location = new Point(179, 13);
            this.txtDescrizione.Margin = new Padding(3, 4, 3, 4);
            this.txtDescrizione.Name = "txtDescrizione";
            this.txtDescrizione.Size = new Size(173, 25);
            this.txtDescrizione.TabIndex = 8;
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDescrizione.ForeColor = Color.DimGray;
            this.lblDescrizione.Location = new Point(12, 12);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new Size(161, 23);
            this.lblDescrizione.TabIndex = 7;
            this.lblDescrizione.Text = "_Descrizione";
            this.lblDescrizione.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblHornetGateway
            // 
            this.lblHornetGateway.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblHornetGateway.ForeColor = Color.DimGray;
            this.lblHornetGateway.Location = new Point(12, 44);
            this.lblHornetGateway.Name = "lblHornetGateway";
            this.lblHornetGateway.Size = new Size(161, 23);
            this.lblHornetGateway.TabIndex = 9;
            this.lblHornetGateway.Text = "_HornetGateway";
            this.lblHornetGateway.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbHornetGateway
            // 
            this.cmbHornetGateway.BackColor = Color.White;
            this.cmbHornetGateway.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmbHornetGateway.ForeColor = Color.DimGray;
            this.cmbHornetGateway.FormattingEnabled = true;
            this.cmbHornetGateway.Location = new Point(179, 45);
            this.cmbHornetGateway.Name = "cmbHornetGateway";
            this.cmbHornetGateway.Size = new Size(173, 25);
            this.cmbHornetGateway.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Crimson;
            this.btnCancel.BackgroundImage = Resources.cancel;
            this.btnCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(312, 81);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(40, 40);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Green;
            this.btnOk.BackgroundImage = Resources.confirm;
            this.btnOk.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(266, 81);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(40, 40);
            this.btnOk.TabIndex = 12;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // LoginPanel
            // 
            this.LoginPanel.BackColor = Color.White;
            this.LoginPanel.BorderStyle = BorderStyle.FixedSingle;
            this.LoginPanel.Controls.Add(this.cmbHornetGateway);
            this.LoginPanel.Controls.Add(this.btnCancel);
            this.LoginPanel.Controls.Add(this.lblHornetGateway);
            this.LoginPanel.Controls.Add(this.txtDescrizione);
            this.LoginPanel.Controls.Add(this.btnOk);
            this.LoginPanel.Controls.Add(this.lblDescrizione);
            this.LoginPanel.Location = new Point(8, 8);
            this.LoginPanel.Name = "LoginPanel";
            this.LoginPanel.Size = new Size(382, 134);
            this.LoginPanel.TabIndex = 14;
            // 
            // ucInfoCluster
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.LoginPanel);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "ucInfoCluster";
            this.Size = new Size(401, 152);
            this.Load += new System.EventHandler(this.ucPanel_Load);
            this.LoginPanel.ResumeLayout(false);
            this.LoginPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
