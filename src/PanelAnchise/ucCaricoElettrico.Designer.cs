namespace PanelAnchise
{
    partial class ucCaricoElettrico
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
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
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        this.splitContainerMain = new System.Windows.Forms.SplitContainer();
        this.splitContainer2 = new System.Windows.Forms.SplitContainer();
        this.dgDevice = new System.Windows.Forms.DataGridView();
        this.txtTotal = new System.Windows.Forms.TextBox();
        this.lblTotal = new System.Windows.Forms.Label();
        this.txtEletricLoad = new System.Windows.Forms.TextBox();
        this.lblEletricLoad = new System.Windows.Forms.Label();
        this.txtAlarm = new System.Windows.Forms.TextBox();
        this.lblAlarm = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
        this.splitContainerMain.Panel1.SuspendLayout();
        this.splitContainerMain.Panel2.SuspendLayout();
        this.splitContainerMain.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
        this.splitContainer2.Panel2.SuspendLayout();
        this.splitContainer2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgDevice)).BeginInit();
        this.SuspendLayout();
        // 
        // splitContainerMain
        // 
        this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
        this.splitContainerMain.Name = "splitContainerMain";
        // 
        // splitContainerMain.Panel1
        // 
        this.splitContainerMain.Panel1.Controls.Add(this.splitContainer2);
        // 
        // splitContainerMain.Panel2
        // 
        this.splitContainerMain.Panel2.Controls.Add(this.txtAlarm);
        this.splitContainerMain.Panel2.Controls.Add(this.lblAlarm);
        this.splitContainerMain.Panel2.Controls.Add(this.txtTotal);
        this.splitContainerMain.Panel2.Controls.Add(this.lblTotal);
        this.splitContainerMain.Panel2.Controls.Add(this.txtEletricLoad);
        this.splitContainerMain.Panel2.Controls.Add(this.lblEletricLoad);
        this.splitContainerMain.Size = new System.Drawing.Size(787, 660);
        this.splitContainerMain.SplitterDistance = 448;
        this.splitContainerMain.TabIndex = 0;
        // 
        // splitContainer2
        // 
        this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer2.Location = new System.Drawing.Point(0, 0);
        this.splitContainer2.Name = "splitContainer2";
        this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // splitContainer2.Panel2
        // 
        this.splitContainer2.Panel2.Controls.Add(this.dgDevice);
        this.splitContainer2.Size = new System.Drawing.Size(448, 660);
        this.splitContainer2.SplitterDistance = 100;
        this.splitContainer2.TabIndex = 16;
        // 
        // dgDevice
        // 
        this.dgDevice.AllowUserToAddRows = false;
        this.dgDevice.AllowUserToDeleteRows = false;
        this.dgDevice.AllowUserToResizeRows = false;
        this.dgDevice.BackgroundColor = System.Drawing.Color.DimGray;
        this.dgDevice.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgDevice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgDevice.DefaultCellStyle = dataGridViewCellStyle2;
        this.dgDevice.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgDevice.EnableHeadersVisualStyles = false;
        this.dgDevice.GridColor = System.Drawing.Color.DimGray;
        this.dgDevice.Location = new System.Drawing.Point(0, 0);
        this.dgDevice.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        this.dgDevice.MultiSelect = false;
        this.dgDevice.Name = "dgDevice";
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgDevice.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.dgDevice.RowHeadersVisible = false;
        this.dgDevice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
        dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
        dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
        this.dgDevice.RowsDefaultCellStyle = dataGridViewCellStyle4;
        this.dgDevice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgDevice.Size = new System.Drawing.Size(448, 556);
        this.dgDevice.TabIndex = 15;
        this.dgDevice.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgDevice_DataError);
        this.dgDevice.SelectionChanged += new System.EventHandler(this.dgDevice_SelectionChanged);
        // 
        // txtTotal
        // 
        this.txtTotal.Location = new System.Drawing.Point(13, 237);
        this.txtTotal.Name = "txtTotal";
        this.txtTotal.Size = new System.Drawing.Size(246, 22);
        this.txtTotal.TabIndex = 3;
        // 
        // lblTotal
        // 
        this.lblTotal.AutoSize = true;
        this.lblTotal.ForeColor = System.Drawing.Color.White;
        this.lblTotal.Location = new System.Drawing.Point(10, 212);
        this.lblTotal.Name = "lblTotal";
        this.lblTotal.Size = new System.Drawing.Size(115, 13);
        this.lblTotal.TabIndex = 2;
        this.lblTotal.Text = "_TOTAL ELETRIC LOAD";
        // 
        // txtEletricLoad
        // 
        this.txtEletricLoad.Location = new System.Drawing.Point(13, 120);
        this.txtEletricLoad.Name = "txtEletricLoad";
        this.txtEletricLoad.Size = new System.Drawing.Size(246, 22);
        this.txtEletricLoad.TabIndex = 1;
        // 
        // lblEletricLoad
        // 
        this.lblEletricLoad.AutoSize = true;
        this.lblEletricLoad.ForeColor = System.Drawing.Color.White;
        this.lblEletricLoad.Location = new System.Drawing.Point(10, 95);
        this.lblEletricLoad.Name = "lblEletricLoad";
        this.lblEletricLoad.Size = new System.Drawing.Size(83, 13);
        this.lblEletricLoad.TabIndex = 0;
        this.lblEletricLoad.Text = "_ELETRIC LOAD";
        // 
        // txtAlarm
        // 
        this.txtAlarm.Location = new System.Drawing.Point(13, 170);
        this.txtAlarm.Name = "txtAlarm";
        this.txtAlarm.Size = new System.Drawing.Size(246, 22);
        this.txtAlarm.TabIndex = 5;
        //
        // lblAlarm
        //
        this.lblAlarm.AutoSize = true;
        this.lblAlarm.ForeColor = System.Drawing.Color.White;
        this.lblAlarm.Location = new System.Drawing.Point(10, 145);
        this.lblAlarm.Name = "lblAlarm";
        this.lblAlarm.Size = new System.Drawing.Size(142, 13);
        this.lblAlarm.TabIndex = 4;
        this.lblAlarm.Text = "_ELETRIC LOAD ON ALARM";
        // 
        // ucCaricoElettrico
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.DimGray;
        this.Controls.Add(this.splitContainerMain);
        this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.Name = "ucCaricoElettrico";
        this.Size = new System.Drawing.Size(787, 660);
        this.Load += new System.EventHandler(this.ucCaricoElettrico_Load);
        this.splitContainerMain.Panel1.ResumeLayout(false);
        this.splitContainerMain.Panel2.ResumeLayout(false);
        this.splitContainerMain.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
        this.splitContainerMain.ResumeLayout(false);
        this.splitContainer2.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
        this.splitContainer2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgDevice)).EndInit();
        this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainerMain;
        public System.Windows.Forms.DataGridView dgDevice;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TextBox txtEletricLoad;
        private System.Windows.Forms.Label lblEletricLoad;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.TextBox txtAlarm;
        private System.Windows.Forms.Label lblAlarm;
    }
}
