namespace PanelAnchise
{
    partial class ucElettricParam
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.dgParam = new System.Windows.Forms.DataGridView();
            this.ckbEnrolled = new MetroFramework.Controls.MetroToggle();
            this.lblEnrolled = new System.Windows.Forms.Label();
            this.lblResistenceThreshold = new System.Windows.Forms.Label();
            this.nudResistenceThreshold = new System.Windows.Forms.NumericUpDown();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlNetwork = new System.Windows.Forms.Panel();
            this.lblAdvancedAlert = new System.Windows.Forms.Label();
            this.btnViewAdvanced = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblLoopLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudResistenceThreshold)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlNetwork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.AutoSize = true;
            this.lblDescrizione.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescrizione.ForeColor = System.Drawing.Color.White;
            this.lblDescrizione.Location = new System.Drawing.Point(31, 30);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(0, 17);
            this.lblDescrizione.TabIndex = 7;
            // 
            // dgParam
            // 
            this.dgParam.AllowUserToAddRows = false;
            this.dgParam.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgParam.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgParam.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgParam.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgParam.EnableHeadersVisualStyles = false;
            this.dgParam.GridColor = System.Drawing.Color.DimGray;
            this.dgParam.Location = new System.Drawing.Point(12, 145);
            this.dgParam.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgParam.MultiSelect = false;
            this.dgParam.Name = "dgParam";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgParam.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgParam.RowHeadersVisible = false;
            this.dgParam.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgParam.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgParam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgParam.Size = new System.Drawing.Size(222, 366);
            this.dgParam.TabIndex = 14;
            // 
            // ckbEnrolled
            // 
            this.ckbEnrolled.Location = new System.Drawing.Point(157, 52);
            this.ckbEnrolled.Name = "ckbEnrolled";
            this.ckbEnrolled.Size = new System.Drawing.Size(60, 17);
            this.ckbEnrolled.Style = (MetroFramework.MetroColorStyle)15;
            this.ckbEnrolled.TabIndex = 21;
            this.ckbEnrolled.Text = "Off";
            this.ckbEnrolled.UseSelectable = true;
            // 
            // lblEnrolled
            // 
            this.lblEnrolled.Font = new System.Drawing.Font("Arial", 11F);
            this.lblEnrolled.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolled.Location = new System.Drawing.Point(3, 37);
            this.lblEnrolled.Name = "lblEnrolled";
            this.lblEnrolled.Size = new System.Drawing.Size(150, 44);
            this.lblEnrolled.TabIndex = 20;
            this.lblEnrolled.Text = "_Enrolled";
            this.lblEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResistenceThreshold
            // 
            this.lblResistenceThreshold.Font = new System.Drawing.Font("Arial", 11F);
            this.lblResistenceThreshold.ForeColor = System.Drawing.Color.DimGray;
            this.lblResistenceThreshold.Location = new System.Drawing.Point(3, 82);
            this.lblResistenceThreshold.Name = "lblResistenceThreshold";
            this.lblResistenceThreshold.Size = new System.Drawing.Size(150, 44);
            this.lblResistenceThreshold.TabIndex = 33;
            this.lblResistenceThreshold.Text = "_ResistenceThreshold";
            this.lblResistenceThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudResistenceThreshold
            // 
            this.nudResistenceThreshold.BackColor = System.Drawing.Color.White;
            this.nudResistenceThreshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudResistenceThreshold.Font = new System.Drawing.Font("Arial", 11F);
            this.nudResistenceThreshold.ForeColor = System.Drawing.Color.DimGray;
            this.nudResistenceThreshold.Location = new System.Drawing.Point(157, 94);
            this.nudResistenceThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudResistenceThreshold.Name = "nudResistenceThreshold";
            this.nudResistenceThreshold.Size = new System.Drawing.Size(60, 24);
            this.nudResistenceThreshold.TabIndex = 34;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlNetwork);
            this.pnlMain.Controls.Add(this.pictureBox1);
            this.pnlMain.Controls.Add(this.pictureBox2);
            this.pnlMain.Controls.Add(this.pictureBox3);
            this.pnlMain.Controls.Add(this.dgParam);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(899, 570);
            this.pnlMain.TabIndex = 35;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.nudResistenceThreshold);
            this.panel1.Controls.Add(this.lblEnrolled);
            this.panel1.Controls.Add(this.lblResistenceThreshold);
            this.panel1.Controls.Add(this.ckbEnrolled);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(12, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(222, 132);
            this.panel1.TabIndex = 35;
            // 
            // pnlNetwork
            // 
            this.pnlNetwork.BackgroundImage = global::PanelAnchise.Properties.Resources.elettric_param_hidden;
            this.pnlNetwork.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNetwork.Controls.Add(this.lblAdvancedAlert);
            this.pnlNetwork.Controls.Add(this.btnViewAdvanced);
            this.pnlNetwork.ForeColor = System.Drawing.Color.DimGray;
            this.pnlNetwork.Location = new System.Drawing.Point(4, 0);
            this.pnlNetwork.Name = "pnlNetwork";
            this.pnlNetwork.Padding = new System.Windows.Forms.Padding(10);
            this.pnlNetwork.Size = new System.Drawing.Size(887, 522);
            this.pnlNetwork.TabIndex = 54;
            // 
            // lblAdvancedAlert
            // 
            this.lblAdvancedAlert.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAdvancedAlert.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAdvancedAlert.Location = new System.Drawing.Point(393, 43);
            this.lblAdvancedAlert.Name = "lblAdvancedAlert";
            this.lblAdvancedAlert.Size = new System.Drawing.Size(180, 60);
            this.lblAdvancedAlert.TabIndex = 58;
            this.lblAdvancedAlert.Text = "Attenzione! La modifica di questi dati potrebbe rendere la centrale irraggiungibile";
            this.lblAdvancedAlert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnViewAdvanced
            // 
            this.btnViewAdvanced.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnViewAdvanced.BackColor = System.Drawing.Color.Crimson;
            this.btnViewAdvanced.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_advanced_view;
            this.btnViewAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnViewAdvanced.FlatAppearance.BorderSize = 0;
            this.btnViewAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewAdvanced.Location = new System.Drawing.Point(334, 43);
            this.btnViewAdvanced.Name = "btnViewAdvanced";
            this.btnViewAdvanced.Size = new System.Drawing.Size(60, 60);
            this.btnViewAdvanced.TabIndex = 57;
            this.btnViewAdvanced.UseVisualStyleBackColor = false;
            this.btnViewAdvanced.Click += new System.EventHandler(this.btnViewAdvanced_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Image = global::PanelAnchise.Properties.Resources.InimLoopTx;
            this.pictureBox1.Location = new System.Drawing.Point(240, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(340, 247);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = global::PanelAnchise.Properties.Resources.InimLoopTx1;
            this.pictureBox2.Location = new System.Drawing.Point(240, 267);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(340, 244);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox3.Image = global::PanelAnchise.Properties.Resources.InimRx;
            this.pictureBox3.Location = new System.Drawing.Point(586, 14);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(305, 497);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblLoopLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(222, 33);
            this.panel2.TabIndex = 36;
            // 
            // lblLoopLabel
            // 
            this.lblLoopLabel.BackColor = System.Drawing.Color.Transparent;
            this.lblLoopLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoopLabel.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoopLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoopLabel.Location = new System.Drawing.Point(0, 0);
            this.lblLoopLabel.Name = "lblLoopLabel";
            this.lblLoopLabel.Size = new System.Drawing.Size(222, 33);
            this.lblLoopLabel.TabIndex = 35;
            this.lblLoopLabel.Text = "_Enrolled";
            this.lblLoopLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucElettricParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblDescrizione);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucElettricParam";
            this.Size = new System.Drawing.Size(899, 570);
            this.Load += new System.EventHandler(this.ucPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudResistenceThreshold)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlNetwork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDescrizione;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.DataGridView dgParam;
        private MetroFramework.Controls.MetroToggle ckbEnrolled;
        private System.Windows.Forms.Label lblEnrolled;
        private System.Windows.Forms.Label lblResistenceThreshold;
        private System.Windows.Forms.NumericUpDown nudResistenceThreshold;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblLoopLabel;
        private System.Windows.Forms.Panel pnlNetwork;
        private System.Windows.Forms.Label lblAdvancedAlert;
        private System.Windows.Forms.Button btnViewAdvanced;
    }
}
