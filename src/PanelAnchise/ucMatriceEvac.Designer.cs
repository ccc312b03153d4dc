using static PanelAnchise.AnchiseGeneral;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace PanelAnchise
{
    public partial class ucMatriceEvac : UserControl
    {
        public void exportCsv()
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new()
                {
                    Filter = "Csv files (*.csv)|*.csv",
                    RestoreDirectory = true
                };
                // Date parts are not zero-padded, so 9:05:07 gives "9-5-7"; names sort by text,
                // not by time.
                string nomefilepredefinito = "GroupMatrix-" + cmbType.Text.ToString() + DateTime.Now.Year.ToString() + "-" + DateTime.Now.Month.ToString() + "-" + DateTime.Now.Day.ToString() + "-" +
                            DateTime.Now.Hour.ToString() + "-" + DateTime.Now.Minute.ToString() + "-" + DateTime.Now.Second.ToString() + ".csv";
                saveFileDialog1.FileName = nomefilepredefinito;

                // Cancelling the dialog writes nothing and shows no message.
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {

                    // Opened without append mode, so choosing an existing file replaces its
                    // current contents with this export.
                    StreamWriter sw = new(saveFileDialog1.FileName, false);
                    sw.WriteLine(StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 118, true) + " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label + "(" + _A[1] + ")");
                    string sRiga = "";
                    for (int i = 0; i < dgMatrix.ColumnCount; i++)
                    {
                        sRiga = sRiga + dgMatrix.Columns[i].HeaderText + ";";
                    }
                    sw.WriteLine(sRiga);
                    for (int i = 0; i < dgMatrix.RowCount; i++)
                    {
                        sRiga = "";
                        // Column 0 is written without a null check, so a row whose first cell is
                        // empty throws and ends the export in the catch below.
                        sRiga = sRiga + dgMatrix.Rows[i].Cells[0].Value.ToString() + ";";
                        for (int j = 1; j < dgMatrix.ColumnCount; j++)
                        {
                            // Empty matrix cells still emit a separator so every row keeps the
                            // same column count as the header line.
                            if (dgMatrix.Rows[i].Cells[j].Value != null)
                                sRiga = sRiga + dgMatrix.Rows[i].Cells[j].Value + ";";
                            else sRiga += ";";
                        }
                        sw.WriteLine(sRiga);
                    }
                    // An exception before this point skips Close, leaving the file open and partly
                    // written.
                    sw.Close();
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show(StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 127, true));
            }
        }

        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Ingressi.Clear();
            IngressiNoGruppo.Clear();
            IngressiHornet.Clear();
            Uscite.Clear();
            UsciteHornet.Clear();
            UsciteNOGruppo.Clear();
            // Reset to 1 here and raised to 2 only for the two known types, so any other selection
            // keeps 1.
            IndexVertical = 1;

            lblLegend.Visible = false;

            this.Cursor = Cursors.WaitCursor;

            _PanelFilter = Convert.ToByte(cmbPanel.SelectedValue);

            if (cmbType.SelectedValue.ToString() == "10")
            {
                #region Ingressi - Zone & Equation
                IndexVertical = 2;
                // Hidden while filling so the grid is not redrawn for every added row and column.
                dgMatrix.Visible = false;
                DataSet dsDB = new();
                // Both fills share dsDB, so the second call adds to the grid built by the first;
                // keep this order.
                RiempiGrigliaIngressiZone_and_Equation_Hornet(1000, false, ref dgMatrix, ref dsDB);
                RiempiGrigliaEquationAttivano_and_InputConZone_Hornet(1000, false, ref dgMatrix, ref dsDB);
                dgMatrix.Visible = true;
                lblPanel.Visible = true;
                cmbPanel.Visible = true;
                #endregion
            }
            else if (cmbType.SelectedValue.ToString() == "11")
            {
                #region Uscite - Zone
                IndexVertical = 2;
                dgMatrix.Visible = false;
                RiempiGrigliaUsciteZone_Hornet(1000, false, ref dgMatrix);
                dgMatrix.Visible = true;
                #endregion
            }

            Cursor = Cursors.Default;
        }

        #region Auto generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMatriceEvac));
            lblLegend = new Label();
            lblType = new Label();
            cmbType = new ComboBox();
            dgMatrix = new DataGridView();
            pnlMain = new Panel();
            flpTitle = new FlowLayoutPanel();
            btnPrint = new Button();
            btnCsv = new Button();
            sp01 = new PictureBox();
            lblPanel = new Label();
            cmbPanel = new ComboBox();
            ((ISupportInitialize)dgMatrix).BeginInit();
            pnlMain.SuspendLayout();
            flpTitle.SuspendLayout();
            ((ISupportInitialize)sp01).BeginInit();
            SuspendLayout();
            // 
            // lblLegend
            // 
            lblLegend.Anchor = AnchorStyles.Left;
            lblLegend.AutoSize = true;
            lblLegend.Font = new Font("Arial", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblLegend.ForeColor = Color.Crimson;
            lblLegend.Location = new Point(444, 19);
            lblLegend.Name = "lblLegend";
            lblLegend.Size = new Size(65, 18);
            lblLegend.TabIndex = 208;
            lblLegend.Text = "_legend";
            lblLegend.Visible = false;
            // 
            // lblType
            // 
            lblType.Anchor = AnchorStyles.Left;
            lblType.AutoSize = true;
            lblType.Font = new Font("Arial", 12F);
            lblType.ForeColor = Color.DimGray;
            lblType.Location = new Point(106, 19);
            lblType.Name = "lblType";
            lblType.Size = new Size(50, 18);
            lblType.TabIndex = 207;
            lblType.Text = "_Type";
            // 
            // cmbType
            // 
            cmbType.Anchor = AnchorStyles.Left;
            cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbType.DropDownWidth = 500;
            cmbType.Font = new Font("Arial", 9F);
            cmbType.ForeColor = Color.DimGray;
            cmbType.FormattingEnabled = true;
            cmbType.Location = new Point(162, 16);
            cmbType.Margin = new Padding(3, 2, 3, 2);
            cmbType.Name = "cmbType";
            cmbType.Size = new Size(276, 23);
            cmbType.TabIndex = 206;
            cmbType.SelectionChangeCommitted += cmbType_SelectionChangeCommitted;
            // 
            // dgMatrix
            // 
            dgMatrix.AllowUserToAddRows = false;
            dgMatrix.AllowUserToDeleteRows = false;
            dgMatrix.AllowUserToResizeRows = false;
            dgMatrix.BackgroundColor = Color.WhiteSmoke;
            dgMatrix.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.LightGray;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dgMatrix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgMatrix.ColumnHeadersHeight = 100;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.DimGray;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = Color.White;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dgMatrix.DefaultCellStyle = dataGridViewCellStyle2;
            dgMatrix.Dock = DockStyle.Fill;
            dgMatrix.EnableHeadersVisualStyles = false;
            dgMatrix.GridColor = Color.Silver;
            dgMatrix.Location = new Point(0, 54);
            dgMatrix.Margin = new Padding(3, 2, 3, 2);
            dgMatrix.MultiSelect = false;
            dgMatrix.Name = "dgMatrix";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.DimGray;
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = Color.White;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dgMatrix.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgMatrix.RowHeadersVisible = false;
            dgMatrix.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = Color.DimGray;
            dataGridViewCellStyle4.ForeColor = Color.White;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dgMatrix.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgMatrix.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgMatrix.Size = new Size(850, 596);
            dgMatrix.TabIndex = 16;
            dgMatrix.CellDoubleClick += dgMatrix_CellDoubleClick;
            dgMatrix.CellPainting += dgMatrix_CellPainting;
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.WhiteSmoke;
            pnlMain.Controls.Add(dgMatrix);
            pnlMain.Controls.Add(flpTitle);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(850, 650);
            pnlMain.TabIndex = 216;
            // 
            // flpTitle
            // 
            flpTitle.BackColor = Color.Transparent;
            flpTitle.Controls.Add(btnPrint);
            flpTitle.Controls.Add(btnCsv);
            flpTitle.Controls.Add(sp01);
            flpTitle.Controls.Add(lblType);
            flpTitle.Controls.Add(cmbType);
            flpTitle.Controls.Add(lblLegend);
            flpTitle.Controls.Add(lblPanel);
            flpTitle.Controls.Add(cmbPanel);
            flpTitle.Dock = DockStyle.Top;
            flpTitle.Location = new Point(0, 0);
            flpTitle.Name = "flpTitle";
            flpTitle.Padding = new Padding(0, 5, 5, 5);
            flpTitle.Size = new Size(850, 54);
            flpTitle.TabIndex = 213;
            // 
            // btnPrint
            // 
            btnPrint.Anchor = AnchorStyles.Left;
            btnPrint.BackColor = Color.Crimson;
            btnPrint.BackgroundImage = (Image)resources.GetObject("btnPrint.BackgroundImage");
            btnPrint.BackgroundImageLayout = ImageLayout.Zoom;
            btnPrint.FlatAppearance.BorderSize = 0;
            btnPrint.FlatStyle = FlatStyle.Flat;
            btnPrint.ForeColor = Color.DimGray;
            btnPrint.Location = new Point(0, 8);
            btnPrint.Margin = new Padding(0, 3, 3, 3);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(40, 40);
            btnPrint.TabIndex = 179;
            btnPrint.Tag = "2";
            btnPrint.UseVisualStyleBackColor = false;
            btnPrint.Click += btnPrint_Click;
            // 
            // btnCsv
            // 
            btnCsv.Anchor = AnchorStyles.Left;
            btnCsv.BackColor = Color.Crimson;
            btnCsv.BackgroundImage = (Image)resources.GetObject("btnCsv.BackgroundImage");
            btnCsv.BackgroundImageLayout = ImageLayout.Zoom;
            btnCsv.FlatAppearance.BorderSize = 0;
            btnCsv.FlatStyle = FlatStyle.Flat;
            btnCsv.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCsv.ForeColor = Color.White;
            btnCsv.ImageAlign = ContentAlignment.TopCenter;
            btnCsv.Location = new Point(46, 8);
            btnCsv.Name = "btnCsv";
            btnCsv.Size = new Size(40, 40);
            btnCsv.TabIndex = 214;
            btnCsv.UseVisualStyleBackColor = false;
            btnCsv.Click += btnCsv_Click;
            // 
            // sp01
            // 
            sp01.BackColor = Color.Transparent;
            sp01.BackgroundImageLayout = ImageLayout.Zoom;
            sp01.Location = new Point(92, 8);
            sp01.Name = "sp01";
            sp01.Size = new Size(8, 40);
            sp01.TabIndex = 176;
            sp01.TabStop = false;
            // 
            // lblPanel
            // 
            lblPanel.Anchor = AnchorStyles.Left;
            lblPanel.Font = new Font("Arial", 10F);
            lblPanel.ForeColor = Color.DimGray;
            lblPanel.Location = new Point(515, 12);
            lblPanel.Name = "lblPanel";
            lblPanel.Size = new Size(130, 32);
            lblPanel.TabIndex = 215;
            lblPanel.Text = "_Panel";
            lblPanel.TextAlign = ContentAlignment.MiddleRight;
            lblPanel.Visible = false;
            // 
            // cmbPanel
            // 
            cmbPanel.Anchor = AnchorStyles.Left;
            cmbPanel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPanel.Font = new Font("Arial", 10F);
            cmbPanel.ForeColor = Color.DimGray;
            cmbPanel.FormattingEnabled = true;
            cmbPanel.Location = new Point(651, 16);
            cmbPanel.Name = "cmbPanel";
            cmbPanel.Size = new Size(173, 24);
            cmbPanel.TabIndex = 216;
            cmbPanel.Tag = "BO";
            cmbPanel.Visible = false;
            cmbPanel.SelectionChangeCommitted += cmbPanel_SelectionChangeCommitted;
            // 
            // ucMatriceEvac
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = Color.DimGray;
            Controls.Add(pnlMain);
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.White;
            Name = "ucMatriceEvac";
            Size = new Size(850, 650);
            Load += ucMatriceEvac_Load;
            ((ISupportInitialize)dgMatrix).EndInit();
            pnlMain.ResumeLayout(false);
            flpTitle.ResumeLayout(false);
            flpTitle.PerformLayout();
            ((ISupportInitialize)sp01).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
