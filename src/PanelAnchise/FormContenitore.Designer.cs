namespace PanelAnchise
{
    partial class FormContenitore
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">true se le risorse gestite devono essere eliminate</param>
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
            this.pnlConteniore = new System.Windows.Forms.Panel();
            this.lblAddress7 = new System.Windows.Forms.TextBox();
            this.lblAddress6 = new System.Windows.Forms.TextBox();
            this.lblAddress5 = new System.Windows.Forms.TextBox();
            this.lblAddress4 = new System.Windows.Forms.TextBox();
            this.lblAddress3 = new System.Windows.Forms.TextBox();
            this.lblAddress2 = new System.Windows.Forms.TextBox();
            this.lblAddress1 = new System.Windows.Forms.TextBox();
            this.lblAddress0 = new System.Windows.Forms.TextBox();
            this.lblRes = new System.Windows.Forms.Label();
            this.lblSn = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnFocus = new System.Windows.Forms.Button();
            this.LoginPanel = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pnlConteniore.SuspendLayout();
            this.LoginPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlConteniore
            // 
            this.pnlConteniore.AutoScroll = true;
            this.pnlConteniore.Controls.Add(this.lblAddress7);
            this.pnlConteniore.Controls.Add(this.lblAddress6);
            this.pnlConteniore.Controls.Add(this.lblAddress5);
            this.pnlConteniore.Controls.Add(this.lblAddress4);
            this.pnlConteniore.Controls.Add(this.lblAddress3);
            this.pnlConteniore.Controls.Add(this.lblAddress2);
            this.pnlConteniore.Controls.Add(this.lblAddress1);
            this.pnlConteniore.Controls.Add(this.lblAddress0);
            this.pnlConteniore.Controls.Add(this.lblRes);
            this.pnlConteniore.Controls.Add(this.lblSn);
            this.pnlConteniore.Controls.Add(this.btnSearch);
            this.pnlConteniore.Controls.Add(this.btnFocus);
            this.pnlConteniore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlConteniore.Location = new System.Drawing.Point(0, 31);
            this.pnlConteniore.Name = "pnlConteniore";
            this.pnlConteniore.Size = new System.Drawing.Size(320, 137);
            this.pnlConteniore.TabIndex = 10;
            // 
            // lblAddress7
            // 
            this.lblAddress7.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress7.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress7.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress7.Location = new System.Drawing.Point(232, 54);
            this.lblAddress7.Name = "lblAddress7";
            this.lblAddress7.Size = new System.Drawing.Size(22, 28);
            this.lblAddress7.TabIndex = 60;
            this.lblAddress7.Tag = "7";
            this.lblAddress7.Text = "0";
            this.lblAddress7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress7.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress7.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblAddress6
            // 
            this.lblAddress6.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress6.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress6.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress6.Location = new System.Drawing.Point(204, 54);
            this.lblAddress6.Name = "lblAddress6";
            this.lblAddress6.Size = new System.Drawing.Size(22, 28);
            this.lblAddress6.TabIndex = 59;
            this.lblAddress6.Tag = "6";
            this.lblAddress6.Text = "0";
            this.lblAddress6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress6.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress6.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblAddress5
            // 
            this.lblAddress5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress5.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress5.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress5.Location = new System.Drawing.Point(176, 54);
            this.lblAddress5.Name = "lblAddress5";
            this.lblAddress5.Size = new System.Drawing.Size(22, 28);
            this.lblAddress5.TabIndex = 58;
            this.lblAddress5.Tag = "5";
            this.lblAddress5.Text = "0";
            this.lblAddress5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress5.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress5.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblAddress4
            // 
            this.lblAddress4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress4.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress4.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress4.Location = new System.Drawing.Point(148, 54);
            this.lblAddress4.Name = "lblAddress4";
            this.lblAddress4.Size = new System.Drawing.Size(22, 28);
            this.lblAddress4.TabIndex = 57;
            this.lblAddress4.Tag = "4";
            this.lblAddress4.Text = "0";
            this.lblAddress4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress4.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress4.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblAddress3
            // 
            this.lblAddress3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress3.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress3.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress3.Location = new System.Drawing.Point(120, 54);
            this.lblAddress3.Name = "lblAddress3";
            this.lblAddress3.Size = new System.Drawing.Size(22, 28);
            this.lblAddress3.TabIndex = 56;
            this.lblAddress3.Tag = "3";
            this.lblAddress3.Text = "0";
            this.lblAddress3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress3.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress3.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblAddress2
            // 
            this.lblAddress2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress2.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress2.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress2.Location = new System.Drawing.Point(92, 54);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(22, 28);
            this.lblAddress2.TabIndex = 55;
            this.lblAddress2.Tag = "2";
            this.lblAddress2.Text = "0";
            this.lblAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress2.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress2.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblAddress1
            // 
            this.lblAddress1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress1.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress1.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress1.Location = new System.Drawing.Point(64, 54);
            this.lblAddress1.Name = "lblAddress1";
            this.lblAddress1.Size = new System.Drawing.Size(22, 28);
            this.lblAddress1.TabIndex = 54;
            this.lblAddress1.Tag = "1";
            this.lblAddress1.Text = "0";
            this.lblAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress1.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress1.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblAddress0
            // 
            this.lblAddress0.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddress0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblAddress0.Font = new System.Drawing.Font("Arial", 18F);
            this.lblAddress0.ForeColor = System.Drawing.Color.Crimson;
            this.lblAddress0.Location = new System.Drawing.Point(36, 54);
            this.lblAddress0.Name = "lblAddress0";
            this.lblAddress0.Size = new System.Drawing.Size(22, 28);
            this.lblAddress0.TabIndex = 53;
            this.lblAddress0.Tag = "0";
            this.lblAddress0.Text = "0";
            this.lblAddress0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lblAddress0.Click += new System.EventHandler(this.lblAddress0_Click);
            this.lblAddress0.TextChanged += new System.EventHandler(this.lblAddress_TextChanged);
            // 
            // lblRes
            // 
            this.lblRes.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRes.ForeColor = System.Drawing.Color.DimGray;
            this.lblRes.Location = new System.Drawing.Point(36, 85);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(218, 17);
            this.lblRes.TabIndex = 52;
            this.lblRes.Text = "_find";
            this.lblRes.Visible = false;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(36, 24);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(218, 27);
            this.lblSn.TabIndex = 48;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Crimson;
            this.btnSearch.BackgroundImage = global::PanelAnchise.Properties.Resources.button_check_2;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(260, 54);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(22, 28);
            this.btnSearch.TabIndex = 50;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSerarch_Click);
            // 
            // btnFocus
            // 
            this.btnFocus.BackColor = System.Drawing.Color.Green;
            this.btnFocus.BackgroundImage = global::PanelAnchise.Properties.Resources.button_view;
            this.btnFocus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFocus.FlatAppearance.BorderSize = 0;
            this.btnFocus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFocus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFocus.ForeColor = System.Drawing.Color.White;
            this.btnFocus.Location = new System.Drawing.Point(260, 54);
            this.btnFocus.Name = "btnFocus";
            this.btnFocus.Size = new System.Drawing.Size(22, 28);
            this.btnFocus.TabIndex = 51;
            this.btnFocus.UseVisualStyleBackColor = false;
            this.btnFocus.Click += new System.EventHandler(this.btnIndietro_Click);
            // 
            // LoginPanel
            // 
            this.LoginPanel.BackColor = System.Drawing.Color.White;
            this.LoginPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoginPanel.Controls.Add(this.pnlConteniore);
            this.LoginPanel.Controls.Add(this.btnClose);
            this.LoginPanel.Controls.Add(this.pnlTitle);
            this.LoginPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoginPanel.Location = new System.Drawing.Point(5, 5);
            this.LoginPanel.Name = "LoginPanel";
            this.LoginPanel.Size = new System.Drawing.Size(322, 170);
            this.LoginPanel.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(292, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(320, 31);
            this.pnlTitle.TabIndex = 15;
            // 
            // FormContenitore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(332, 180);
            this.Controls.Add(this.LoginPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormContenitore";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormContenitore";
            this.Load += new System.EventHandler(this.FormContenitore_Load);
            this.Shown += new System.EventHandler(this.FormContenitore_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormContenitore_KeyPress);
            this.pnlConteniore.ResumeLayout(false);
            this.pnlConteniore.PerformLayout();
            this.LoginPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel pnlConteniore;
        private System.Windows.Forms.Panel LoginPanel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblRes;
        public System.Windows.Forms.Button btnFocus;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblSn;
        private System.Windows.Forms.TextBox lblAddress0;
        private System.Windows.Forms.TextBox lblAddress7;
        private System.Windows.Forms.TextBox lblAddress6;
        private System.Windows.Forms.TextBox lblAddress5;
        private System.Windows.Forms.TextBox lblAddress4;
        private System.Windows.Forms.TextBox lblAddress3;
        private System.Windows.Forms.TextBox lblAddress2;
        private System.Windows.Forms.TextBox lblAddress1;
    }
}
