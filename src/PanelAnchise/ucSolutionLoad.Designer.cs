namespace PanelAnchise
{
    partial class ucSolutionLoad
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSolutionLoad));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.dgSolutions = new System.Windows.Forms.DataGridView();
            this.contextMenuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPanelSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.pnlSaveCloud = new System.Windows.Forms.Panel();
            this.panelCenterHeader = new System.Windows.Forms.FlowLayoutPanel();
            this.searchLogo = new System.Windows.Forms.PictureBox();
            this.txtCerca = new System.Windows.Forms.TextBox();
            this.btnSwitchToCloud = new System.Windows.Forms.Button();
            this.btnSwitchToPC = new System.Windows.Forms.Button();
            this.btnElimina = new System.Windows.Forms.Button();
            this.btnCompact = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveOnCloud = new System.Windows.Forms.Button();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.mainPanel.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSolutions)).BeginInit();
            this.contextMenuPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panelCenterHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLogo)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.panelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.White;
            this.mainPanel.Controls.Add(this.panelCenter);
            this.mainPanel.Controls.Add(this.panelHeader);
            this.mainPanel.Controls.Add(this.panelFooter);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(663, 460);
            this.mainPanel.TabIndex = 1;
            // 
            // panelCenter
            // 
            this.panelCenter.Controls.Add(this.pnlContainer);
            this.panelCenter.Controls.Add(this.panelCenterHeader);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(0, 35);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(663, 380);
            this.panelCenter.TabIndex = 61;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.dgSolutions);
            this.pnlContainer.Controls.Add(this.dataGridView1);
            this.pnlContainer.Controls.Add(this.pnlSaveCloud);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 30);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(663, 350);
            this.pnlContainer.TabIndex = 13;
            // 
            // dgSolutions
            // 
            this.dgSolutions.AllowUserToAddRows = false;
            this.dgSolutions.AllowUserToDeleteRows = false;
            this.dgSolutions.AllowUserToOrderColumns = true;
            this.dgSolutions.AllowUserToResizeColumns = false;
            this.dgSolutions.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.dgSolutions.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSolutions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSolutions.BackgroundColor = System.Drawing.Color.White;
            this.dgSolutions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSolutions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSolutions.ContextMenuStrip = this.contextMenuPanel;
            this.dgSolutions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSolutions.GridColor = System.Drawing.Color.White;
            this.dgSolutions.Location = new System.Drawing.Point(0, 0);
            this.dgSolutions.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dgSolutions.MultiSelect = false;
            this.dgSolutions.Name = "dgSolutions";
            this.dgSolutions.RowHeadersVisible = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgSolutions.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgSolutions.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.DimGray;
            this.dgSolutions.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgSolutions.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgSolutions.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgSolutions.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgSolutions.RowTemplate.ReadOnly = true;
            this.dgSolutions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSolutions.Size = new System.Drawing.Size(663, 350);
            this.dgSolutions.TabIndex = 10;
            // 
            // contextMenuPanel
            // 
            this.contextMenuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPanelSetting});
            this.contextMenuPanel.Name = "contextMenuExpressPanel";
            this.contextMenuPanel.Size = new System.Drawing.Size(165, 26);
            // 
            // tsmPanelSetting
            // 
            this.tsmPanelSetting.Name = "tsmPanelSetting";
            this.tsmPanelSetting.Size = new System.Drawing.Size(164, 22);
            this.tsmPanelSetting.Text = "_Converti in Evac";
            this.tsmPanelSetting.Visible = false;
            this.tsmPanelSetting.Click += new System.EventHandler(this.tsmPanelSetting_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DarkRed;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.DimGray;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(663, 350);
            this.dataGridView1.TabIndex = 10;
            // 
            // pnlSaveCloud
            // 
            this.pnlSaveCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSaveCloud.Location = new System.Drawing.Point(0, 0);
            this.pnlSaveCloud.Name = "pnlSaveCloud";
            this.pnlSaveCloud.Size = new System.Drawing.Size(663, 350);
            this.pnlSaveCloud.TabIndex = 14;
            // 
            // panelCenterHeader
            // 
            this.panelCenterHeader.Controls.Add(this.searchLogo);
            this.panelCenterHeader.Controls.Add(this.txtCerca);
            this.panelCenterHeader.Controls.Add(this.btnSwitchToCloud);
            this.panelCenterHeader.Controls.Add(this.btnSwitchToPC);
            this.panelCenterHeader.Controls.Add(this.btnElimina);
            this.panelCenterHeader.Controls.Add(this.btnCompact);
            this.panelCenterHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCenterHeader.Location = new System.Drawing.Point(0, 0);
            this.panelCenterHeader.Name = "panelCenterHeader";
            this.panelCenterHeader.Size = new System.Drawing.Size(663, 30);
            this.panelCenterHeader.TabIndex = 12;
            // 
            // searchLogo
            // 
            this.searchLogo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.searchLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.searchLogo.Image = ((System.Drawing.Image)(resources.GetObject("searchLogo.Image")));
            this.searchLogo.Location = new System.Drawing.Point(3, 4);
            this.searchLogo.Name = "searchLogo";
            this.searchLogo.Padding = new System.Windows.Forms.Padding(4);
            this.searchLogo.Size = new System.Drawing.Size(22, 22);
            this.searchLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.searchLogo.TabIndex = 61;
            this.searchLogo.TabStop = false;
            // 
            // txtCerca
            // 
            this.txtCerca.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCerca.Location = new System.Drawing.Point(31, 5);
            this.txtCerca.Name = "txtCerca";
            this.txtCerca.Size = new System.Drawing.Size(150, 20);
            this.txtCerca.TabIndex = 57;
            this.txtCerca.Visible = false;
            this.txtCerca.TextChanged += new System.EventHandler(this.txtCerca_TextChanged);
            // 
            // btnSwitchToCloud
            // 
            this.btnSwitchToCloud.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSwitchToCloud.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnSwitchToCloud.BackgroundImage = global::PanelAnchise.Properties.Resources.button_cloud;
            this.btnSwitchToCloud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSwitchToCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSwitchToCloud.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitchToCloud.ForeColor = System.Drawing.Color.Transparent;
            this.btnSwitchToCloud.Location = new System.Drawing.Point(187, 3);
            this.btnSwitchToCloud.Name = "btnSwitchToCloud";
            this.btnSwitchToCloud.Size = new System.Drawing.Size(25, 25);
            this.btnSwitchToCloud.TabIndex = 54;
            this.btnSwitchToCloud.Tag = "_cloud";
            this.btnSwitchToCloud.UseVisualStyleBackColor = false;
            this.btnSwitchToCloud.Click += new System.EventHandler(this.btnSwitchTo_Click);
            // 
            // btnSwitchToPC
            // 
            this.btnSwitchToPC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSwitchToPC.BackColor = System.Drawing.Color.Crimson;
            this.btnSwitchToPC.BackgroundImage = global::PanelAnchise.Properties.Resources.button_pc;
            this.btnSwitchToPC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSwitchToPC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSwitchToPC.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSwitchToPC.ForeColor = System.Drawing.Color.Transparent;
            this.btnSwitchToPC.Location = new System.Drawing.Point(218, 3);
            this.btnSwitchToPC.Name = "btnSwitchToPC";
            this.btnSwitchToPC.Size = new System.Drawing.Size(25, 25);
            this.btnSwitchToPC.TabIndex = 62;
            this.btnSwitchToPC.Tag = "_offline";
            this.btnSwitchToPC.UseVisualStyleBackColor = false;
            this.btnSwitchToPC.Visible = false;
            this.btnSwitchToPC.Click += new System.EventHandler(this.btnSwitchTo_Click);
            // 
            // btnElimina
            // 
            this.btnElimina.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnElimina.BackColor = System.Drawing.Color.Transparent;
            this.btnElimina.BackgroundImage = global::PanelAnchise.Properties.Resources.Delete;
            this.btnElimina.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnElimina.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnElimina.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnElimina.ForeColor = System.Drawing.Color.White;
            this.btnElimina.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnElimina.Location = new System.Drawing.Point(249, 3);
            this.btnElimina.Name = "btnElimina";
            this.btnElimina.Size = new System.Drawing.Size(25, 25);
            this.btnElimina.TabIndex = 51;
            this.btnElimina.UseVisualStyleBackColor = false;
            this.btnElimina.Click += new System.EventHandler(this.btnElimina_Click);
            // 
            // btnCompact
            // 
            this.btnCompact.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCompact.BackColor = System.Drawing.Color.Transparent;
            this.btnCompact.BackgroundImage = global::PanelAnchise.Properties.Resources.Compact;
            this.btnCompact.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCompact.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCompact.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCompact.ForeColor = System.Drawing.Color.White;
            this.btnCompact.Location = new System.Drawing.Point(280, 3);
            this.btnCompact.Name = "btnCompact";
            this.btnCompact.Size = new System.Drawing.Size(25, 25);
            this.btnCompact.TabIndex = 53;
            this.btnCompact.UseVisualStyleBackColor = false;
            this.btnCompact.Visible = false;
            this.btnCompact.Click += new System.EventHandler(this.button1_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.panelHeader.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panelHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelHeader.Controls.Add(this.btnClose);
            this.panelHeader.Controls.Add(this.lblTitle);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(663, 35);
            this.panelHeader.TabIndex = 59;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClose.BackgroundImage")));
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(631, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 57;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(663, 35);
            this.lblTitle.TabIndex = 59;
            this.lblTitle.Text = "_CaricaSoluzione";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.btnOk);
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Controls.Add(this.btnSaveOnCloud);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Location = new System.Drawing.Point(0, 415);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(663, 45);
            this.panelFooter.TabIndex = 60;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Crimson;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(147, 5);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(147, 35);
            this.btnOk.TabIndex = 52;
            this.btnOk.Text = "_Ok";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(300, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(147, 35);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "_Chiudi";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // btnSaveOnCloud
            // 
            this.btnSaveOnCloud.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.btnSaveOnCloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOnCloud.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveOnCloud.ForeColor = System.Drawing.Color.White;
            this.btnSaveOnCloud.Location = new System.Drawing.Point(147, 5);
            this.btnSaveOnCloud.Name = "btnSaveOnCloud";
            this.btnSaveOnCloud.Size = new System.Drawing.Size(147, 35);
            this.btnSaveOnCloud.TabIndex = 57;
            this.btnSaveOnCloud.Text = "_Ok";
            this.btnSaveOnCloud.UseVisualStyleBackColor = false;
            this.btnSaveOnCloud.Visible = false;
            this.btnSaveOnCloud.Click += new System.EventHandler(this.btnSaveOnCloud_Click);
            // 
            // ucSolutionLoad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.mainPanel);
            this.Name = "ucSolutionLoad";
            this.Size = new System.Drawing.Size(663, 460);
            this.Load += new System.EventHandler(this.ucSolutionLoad_Load);
            this.mainPanel.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSolutions)).EndInit();
            this.contextMenuPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panelCenterHeader.ResumeLayout(false);
            this.panelCenterHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.searchLogo)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.FlowLayoutPanel panelCenterHeader;
        private System.Windows.Forms.PictureBox searchLogo;
        private System.Windows.Forms.TextBox txtCerca;
        private System.Windows.Forms.Button btnElimina;
        private System.Windows.Forms.Button btnCompact;
        private System.Windows.Forms.Button btnSwitchToCloud;
        private System.Windows.Forms.Button btnSwitchToPC;
        private System.Windows.Forms.DataGridView dgSolutions;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlSaveCloud;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnSaveOnCloud;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelSetting;
    }
}
