namespace PanelAnchise
{
    partial class FormDialogReport
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel LoginPanel;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TableLayoutPanel tableLayoutReport;
        private System.Windows.Forms.Panel panelOpen;
        private System.Windows.Forms.Button btnOpenWT;
        private System.Windows.Forms.Panel panelSave;
        private System.Windows.Forms.Button btnNewWT;

        private System.Windows.Forms.Panel panelDiag;
        private System.Windows.Forms.Button btnDiag;
        private System.Windows.Forms.Label lblDiag;
        private System.Windows.Forms.Label lblOpenWT;
        private System.Windows.Forms.Label lblExecWT;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlLamp;
        private System.Windows.Forms.Label lblLamp;
        private System.Windows.Forms.Button btnLamp;
        private System.Windows.Forms.Panel pnlDoc;
        private System.Windows.Forms.Label lblDoc;
        private System.Windows.Forms.Button btnDoc;
        private System.Windows.Forms.Panel pnlTitle;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate; false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDialogReport));
            this.LoginPanel = new System.Windows.Forms.Panel();
            this.tableLayoutReport = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLamp = new System.Windows.Forms.Panel();
            this.lblLamp = new System.Windows.Forms.Label();
            this.btnLamp = new System.Windows.Forms.Button();
            this.pnlDoc = new System.Windows.Forms.Panel();
            this.lblDoc = new System.Windows.Forms.Label();
            this.btnDoc = new System.Windows.Forms.Button();
            this.panelOpen = new System.Windows.Forms.Panel();
            this.lblOpenWT = new System.Windows.Forms.Label();
            this.btnOpenWT = new System.Windows.Forms.Button();
            this.panelSave = new System.Windows.Forms.Panel();
            this.lblExecWT = new System.Windows.Forms.Label();
            this.btnNewWT = new System.Windows.Forms.Button();
            this.panelDiag = new System.Windows.Forms.Panel();
            this.lblDiag = new System.Windows.Forms.Label();
            this.btnDiag = new System.Windows.Forms.Button();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.LoginPanel.SuspendLayout();
            this.tableLayoutReport.SuspendLayout();
            this.pnlLamp.SuspendLayout();
            this.pnlDoc.SuspendLayout();
            this.panelOpen.SuspendLayout();
            this.panelSave.SuspendLayout();
            this.panelDiag.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoginPanel
            // 
            this.LoginPanel.BackColor = System.Drawing.Color.White;
            this.LoginPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LoginPanel.Controls.Add(this.tableLayoutReport);
            this.LoginPanel.Controls.Add(this.pnlTitle);
            this.LoginPanel.Location = new System.Drawing.Point(12, 12);
            this.LoginPanel.Name = "LoginPanel";
            this.LoginPanel.Size = new System.Drawing.Size(776, 251);
            this.LoginPanel.TabIndex = 0;
            // 
            // tableLayoutReport
            // 
            this.tableLayoutReport.ColumnCount = 5;
            this.tableLayoutReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutReport.Controls.Add(this.pnlLamp, 4, 0);
            this.tableLayoutReport.Controls.Add(this.pnlDoc, 3, 0);
            this.tableLayoutReport.Controls.Add(this.panelOpen, 2, 0);
            this.tableLayoutReport.Controls.Add(this.panelSave, 1, 0);
            this.tableLayoutReport.Controls.Add(this.panelDiag, 0, 0);
            this.tableLayoutReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutReport.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutReport.Name = "tableLayoutReport";
            this.tableLayoutReport.RowCount = 1;
            this.tableLayoutReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutReport.Size = new System.Drawing.Size(774, 199);
            this.tableLayoutReport.TabIndex = 1;
            // 
            // pnlLamp
            // 
            this.pnlLamp.Controls.Add(this.lblLamp);
            this.pnlLamp.Controls.Add(this.btnLamp);
            this.pnlLamp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLamp.Location = new System.Drawing.Point(619, 3);
            this.pnlLamp.Name = "pnlLamp";
            this.pnlLamp.Size = new System.Drawing.Size(152, 193);
            this.pnlLamp.TabIndex = 15;
            // 
            // lblLamp
            // 
            this.lblLamp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLamp.ForeColor = System.Drawing.Color.DimGray;
            this.lblLamp.Location = new System.Drawing.Point(6, 150);
            this.lblLamp.Name = "lblLamp";
            this.lblLamp.Size = new System.Drawing.Size(135, 25);
            this.lblLamp.TabIndex = 3;
            this.lblLamp.Text = "_Lamp";
            this.lblLamp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLamp
            // 
            this.btnLamp.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.btnLamp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLamp.BackgroundImage = global::PanelAnchise.Properties.Resources.TestLamp;
            this.btnLamp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLamp.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnLamp.FlatAppearance.BorderSize = 0;
            this.btnLamp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnLamp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLamp.Location = new System.Drawing.Point(6, 12);
            this.btnLamp.Name = "btnLamp";
            this.btnLamp.Size = new System.Drawing.Size(135, 135);
            this.btnLamp.TabIndex = 2;
            this.btnLamp.Tag = "_Lamp";
            this.btnLamp.UseVisualStyleBackColor = false;
            this.btnLamp.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlDoc
            // 
            this.pnlDoc.Controls.Add(this.lblDoc);
            this.pnlDoc.Controls.Add(this.btnDoc);
            this.pnlDoc.Location = new System.Drawing.Point(465, 3);
            this.pnlDoc.Name = "pnlDoc";
            this.pnlDoc.Size = new System.Drawing.Size(148, 193);
            this.pnlDoc.TabIndex = 14;
            // 
            // lblDoc
            // 
            this.lblDoc.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDoc.ForeColor = System.Drawing.Color.DimGray;
            this.lblDoc.Location = new System.Drawing.Point(6, 150);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(135, 25);
            this.lblDoc.TabIndex = 3;
            this.lblDoc.Text = "_MenageDoc";
            this.lblDoc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDoc
            // 
            this.btnDoc.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.btnDoc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDoc.BackgroundImage = global::PanelAnchise.Properties.Resources.Documents;
            this.btnDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDoc.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnDoc.FlatAppearance.BorderSize = 0;
            this.btnDoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDoc.Location = new System.Drawing.Point(6, 12);
            this.btnDoc.Name = "btnDoc";
            this.btnDoc.Size = new System.Drawing.Size(135, 135);
            this.btnDoc.TabIndex = 2;
            this.btnDoc.Tag = "_Doc";
            this.btnDoc.UseVisualStyleBackColor = false;
            this.btnDoc.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelOpen
            // 
            this.panelOpen.Controls.Add(this.lblOpenWT);
            this.panelOpen.Controls.Add(this.btnOpenWT);
            this.panelOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOpen.Location = new System.Drawing.Point(311, 3);
            this.panelOpen.Name = "panelOpen";
            this.panelOpen.Size = new System.Drawing.Size(148, 193);
            this.panelOpen.TabIndex = 9;
            // 
            // lblOpenWT
            // 
            this.lblOpenWT.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenWT.ForeColor = System.Drawing.Color.DimGray;
            this.lblOpenWT.Location = new System.Drawing.Point(6, 150);
            this.lblOpenWT.Name = "lblOpenWT";
            this.lblOpenWT.Size = new System.Drawing.Size(135, 25);
            this.lblOpenWT.TabIndex = 3;
            this.lblOpenWT.Text = "_OpenWalkTest";
            this.lblOpenWT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpenWT
            // 
            this.btnOpenWT.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.btnOpenWT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOpenWT.BackgroundImage = global::PanelAnchise.Properties.Resources.ApriWT;
            this.btnOpenWT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenWT.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnOpenWT.FlatAppearance.BorderSize = 0;
            this.btnOpenWT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnOpenWT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenWT.Location = new System.Drawing.Point(6, 12);
            this.btnOpenWT.Name = "btnOpenWT";
            this.btnOpenWT.Size = new System.Drawing.Size(135, 135);
            this.btnOpenWT.TabIndex = 2;
            this.btnOpenWT.Tag = "_OpenWT";
            this.btnOpenWT.UseVisualStyleBackColor = false;
            this.btnOpenWT.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelSave
            // 
            this.panelSave.Controls.Add(this.lblExecWT);
            this.panelSave.Controls.Add(this.btnNewWT);
            this.panelSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSave.Location = new System.Drawing.Point(157, 3);
            this.panelSave.Name = "panelSave";
            this.panelSave.Size = new System.Drawing.Size(148, 193);
            this.panelSave.TabIndex = 10;
            // 
            // lblExecWT
            // 
            this.lblExecWT.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExecWT.ForeColor = System.Drawing.Color.DimGray;
            this.lblExecWT.Location = new System.Drawing.Point(7, 150);
            this.lblExecWT.Name = "lblExecWT";
            this.lblExecWT.Size = new System.Drawing.Size(135, 25);
            this.lblExecWT.TabIndex = 2;
            this.lblExecWT.Text = "_NewWalktest";
            this.lblExecWT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNewWT
            // 
            this.btnNewWT.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNewWT.BackgroundImage = global::PanelAnchise.Properties.Resources.NuovoWT;
            this.btnNewWT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNewWT.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnNewWT.FlatAppearance.BorderSize = 0;
            this.btnNewWT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnNewWT.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNewWT.Location = new System.Drawing.Point(7, 12);
            this.btnNewWT.Name = "btnNewWT";
            this.btnNewWT.Size = new System.Drawing.Size(135, 135);
            this.btnNewWT.TabIndex = 1;
            this.btnNewWT.Tag = "_NewWT";
            this.btnNewWT.UseVisualStyleBackColor = false;
            this.btnNewWT.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panelDiag
            // 
            this.panelDiag.Controls.Add(this.lblDiag);
            this.panelDiag.Controls.Add(this.btnDiag);
            this.panelDiag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDiag.Location = new System.Drawing.Point(3, 3);
            this.panelDiag.Name = "panelDiag";
            this.panelDiag.Size = new System.Drawing.Size(148, 193);
            this.panelDiag.TabIndex = 11;
            // 
            // lblDiag
            // 
            this.lblDiag.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiag.ForeColor = System.Drawing.Color.DimGray;
            this.lblDiag.Location = new System.Drawing.Point(6, 150);
            this.lblDiag.Name = "lblDiag";
            this.lblDiag.Size = new System.Drawing.Size(135, 25);
            this.lblDiag.TabIndex = 1;
            this.lblDiag.Text = "_diagnostics";
            this.lblDiag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDiag
            // 
            this.btnDiag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDiag.BackgroundImage = global::PanelAnchise.Properties.Resources.Diagnostic;
            this.btnDiag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDiag.FlatAppearance.BorderColor = System.Drawing.Color.DimGray;
            this.btnDiag.FlatAppearance.BorderSize = 0;
            this.btnDiag.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnDiag.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDiag.Location = new System.Drawing.Point(6, 12);
            this.btnDiag.Name = "btnDiag";
            this.btnDiag.Size = new System.Drawing.Size(135, 135);
            this.btnDiag.TabIndex = 0;
            this.btnDiag.Tag = "_Diag";
            this.btnDiag.UseVisualStyleBackColor = false;
            this.btnDiag.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(774, 50);
            this.pnlTitle.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(746, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(21)))), ((int)(((byte)(45)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.MinimumSize = new System.Drawing.Size(0, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(774, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "_Report Type";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormDialogReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 16.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(800, 275);
            this.Controls.Add(this.LoginPanel);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormDialogReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormLogin";
            this.Load += new System.EventHandler(this.FormDialogReport_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormDialogReport_KeyPress);
            this.LoginPanel.ResumeLayout(false);
            this.tableLayoutReport.ResumeLayout(false);
            this.pnlLamp.ResumeLayout(false);
            this.pnlDoc.ResumeLayout(false);
            this.panelOpen.ResumeLayout(false);
            this.panelSave.ResumeLayout(false);
            this.panelDiag.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


    }
}
