namespace PanelAnchise
{
    partial class FormListaAppCentrali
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

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblGeneral = new System.Windows.Forms.Label();
            this.pnlCluster = new System.Windows.Forms.Panel();
            this.lblCluster = new System.Windows.Forms.Label();
            this.dgCluster = new System.Windows.Forms.DataGridView();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.lblStep = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlCluster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlTitle);
            this.panel1.Controls.Add(this.lblGeneral);
            this.panel1.Controls.Add(this.pnlCluster);
            this.panel1.Controls.Add(this.btnForward);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(717, 452);
            this.panel1.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(717, 31);
            this.pnlTitle.TabIndex = 67;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(689, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 3;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblGeneral
            // 
            this.lblGeneral.AutoSize = true;
            this.lblGeneral.Location = new System.Drawing.Point(48, 14);
            this.lblGeneral.Name = "lblGeneral";
            this.lblGeneral.Size = new System.Drawing.Size(0, 13);
            this.lblGeneral.TabIndex = 66;
            // 
            // pnlCluster
            // 
            this.pnlCluster.Controls.Add(this.lblStep);
            this.pnlCluster.Controls.Add(this.lblCluster);
            this.pnlCluster.Controls.Add(this.dgCluster);
            this.pnlCluster.Location = new System.Drawing.Point(51, 42);
            this.pnlCluster.Name = "pnlCluster";
            this.pnlCluster.Size = new System.Drawing.Size(634, 376);
            this.pnlCluster.TabIndex = 65;
            // 
            // lblCluster
            // 
            this.lblCluster.AutoSize = true;
            this.lblCluster.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCluster.ForeColor = System.Drawing.Color.Crimson;
            this.lblCluster.Location = new System.Drawing.Point(10, 9);
            this.lblCluster.Name = "lblCluster";
            this.lblCluster.Size = new System.Drawing.Size(60, 16);
            this.lblCluster.TabIndex = 67;
            this.lblCluster.Text = "Cluster:";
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
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCluster.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCluster.ColumnHeadersHeight = 30;
            this.dgCluster.EnableHeadersVisualStyles = false;
            this.dgCluster.GridColor = System.Drawing.Color.Silver;
            this.dgCluster.Location = new System.Drawing.Point(13, 37);
            this.dgCluster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgCluster.MultiSelect = false;
            this.dgCluster.Name = "dgCluster";
            this.dgCluster.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCluster.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgCluster.RowHeadersVisible = false;
            this.dgCluster.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgCluster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCluster.Size = new System.Drawing.Size(536, 298);
            this.dgCluster.TabIndex = 21;
            // 
            // btnForward
            // 
            this.btnForward.Location = new System.Drawing.Point(601, 424);
            this.btnForward.Name = "btnForward";
            this.btnForward.Size = new System.Drawing.Size(113, 25);
            this.btnForward.TabIndex = 64;
            this.btnForward.Text = "Forward>>";
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(3, 424);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(113, 25);
            this.btnBack.TabIndex = 63;
            this.btnBack.Text = "<< _Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // lblStep
            // 
            this.lblStep.AutoSize = true;
            this.lblStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep.ForeColor = System.Drawing.Color.Crimson;
            this.lblStep.Location = new System.Drawing.Point(3, 351);
            this.lblStep.Name = "lblStep";
            this.lblStep.Size = new System.Drawing.Size(252, 16);
            this.lblStep.TabIndex = 68;
            this.lblStep.Text = "_Seleziona il Cluster per continuare";
            // 
            // FormListaAppCentrali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(741, 476);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormListaAppCentrali";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormListaAppCentrali";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlCluster.ResumeLayout(false);
            this.pnlCluster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnForward;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Panel pnlCluster;
        public System.Windows.Forms.DataGridView dgCluster;
        private System.Windows.Forms.Label lblGeneral;
        private System.Windows.Forms.Label lblCluster;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblStep;
    }
}
