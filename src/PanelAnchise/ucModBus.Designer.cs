namespace PanelAnchise
{
    partial class ucModBus
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate; false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgCluster = new System.Windows.Forms.DataGridView();
            this.ColumnPanel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAddress = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.pnlMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).BeginInit();
            this.SuspendLayout();
            // 
            // dgCluster
            // 
            this.dgCluster.AllowUserToAddRows = false;
            this.dgCluster.AllowUserToDeleteRows = false;
            this.dgCluster.AllowUserToResizeColumns = false;
            this.dgCluster.AllowUserToResizeRows = false;
            this.dgCluster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCluster.BackgroundColor = System.Drawing.Color.White;
            this.dgCluster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCluster.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCluster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCluster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnPanel,
            this.ColumnAddress});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCluster.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgCluster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCluster.EnableHeadersVisualStyles = false;
            this.dgCluster.GridColor = System.Drawing.Color.White;
            this.dgCluster.Location = new System.Drawing.Point(0, 0);
            this.dgCluster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgCluster.MultiSelect = false;
            this.dgCluster.Name = "dgCluster";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgCluster.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgCluster.RowHeadersVisible = false;
            this.dgCluster.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgCluster.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgCluster.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgCluster.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.DimGray;
            this.dgCluster.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgCluster.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DimGray;
            this.dgCluster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCluster.Size = new System.Drawing.Size(414, 734);
            this.dgCluster.TabIndex = 53;
            // 
            // ColumnPanel
            // 
            this.ColumnPanel.HeaderText = "_Panel";
            this.ColumnPanel.Name = "ColumnPanel";
            // 
            // ColumnAddress
            // 
            this.ColumnAddress.HeaderText = "_Address";
            this.ColumnAddress.MaxDropDownItems = 100;
            this.ColumnAddress.Name = "ColumnAddress";
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(414, 734);
            this.pnlMain.TabIndex = 54;
            // 
            // ucModBus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgCluster);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DimGray;
            this.Name = "ucModBus";
            this.Size = new System.Drawing.Size(414, 734);
            this.Load += new System.EventHandler(this.ucModBus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
