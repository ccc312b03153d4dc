namespace PanelAnchise
{
    partial class ucSearch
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
            this.txtSn = new System.Windows.Forms.TextBox();
            this.lblSn = new System.Windows.Forms.Label();
            this.btnSerarch = new System.Windows.Forms.Button();
            this.btnIndietro = new System.Windows.Forms.Button();
            this.lblRes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtSn
            // 
            this.txtSn.BackColor = System.Drawing.Color.White;
            this.txtSn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSn.ForeColor = System.Drawing.Color.Black;
            this.txtSn.Location = new System.Drawing.Point(179, 27);
            this.txtSn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSn.MaxLength = 8;
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(173, 25);
            this.txtSn.TabIndex = 8;
            this.txtSn.Text = "00000000";
            // 
            // lblSn
            // 
            this.lblSn.AutoSize = true;
            this.lblSn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSn.ForeColor = System.Drawing.Color.White;
            this.lblSn.Location = new System.Drawing.Point(29, 31);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(97, 17);
            this.lblSn.TabIndex = 7;
            this.lblSn.Text = "_Serial Number";
            // 
            // btnSerarch
            // 
            this.btnSerarch.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnSerarch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSerarch.ForeColor = System.Drawing.Color.White;
            this.btnSerarch.Location = new System.Drawing.Point(179, 68);
            this.btnSerarch.Name = "btnSerarch";
            this.btnSerarch.Size = new System.Drawing.Size(177, 28);
            this.btnSerarch.TabIndex = 45;
            this.btnSerarch.Text = "_Search";
            this.btnSerarch.UseVisualStyleBackColor = false;
            this.btnSerarch.Click += new System.EventHandler(this.btnSerarch_Click);
            // 
            // btnIndietro
            // 
            this.btnIndietro.Enabled = false;
            this.btnIndietro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIndietro.ForeColor = System.Drawing.Color.DimGray;
            this.btnIndietro.Image = global::PanelAnchise.Properties.Resources.next;
            this.btnIndietro.Location = new System.Drawing.Point(362, 11);
            this.btnIndietro.Name = "btnIndietro";
            this.btnIndietro.Size = new System.Drawing.Size(64, 59);
            this.btnIndietro.TabIndex = 46;
            this.btnIndietro.UseVisualStyleBackColor = true;
            this.btnIndietro.Click += new System.EventHandler(this.btnIndietro_Click);
            // 
            // lblRes
            // 
            this.lblRes.AutoSize = true;
            this.lblRes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRes.ForeColor = System.Drawing.Color.White;
            this.lblRes.Location = new System.Drawing.Point(377, 73);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(0, 17);
            this.lblRes.TabIndex = 47;
            // 
            // ucSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.lblRes);
            this.Controls.Add(this.btnIndietro);
            this.Controls.Add(this.btnSerarch);
            this.Controls.Add(this.txtSn);
            this.Controls.Add(this.lblSn);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucSearch";
            this.Size = new System.Drawing.Size(600, 420);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtSn;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.Button btnSerarch;
        public System.Windows.Forms.Button btnIndietro;
        private System.Windows.Forms.Label lblRes;
    }
}
