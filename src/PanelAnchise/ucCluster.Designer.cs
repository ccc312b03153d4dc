namespace PanelAnchise
{
    partial class ucCluster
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("_Cluster 1", 4);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("_Cluster 1");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("_Cluster 1");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("_Cluster 1");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("_Cluster 1", 4);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCluster));
            this.btnOrderNetwork = new System.Windows.Forms.Button();
            this.dgCluster = new System.Windows.Forms.DataGridView();
            this.ColumnCluster = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnHornetGateway = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.lswObject = new System.Windows.Forms.ListView();
            this.imgNodi32 = new System.Windows.Forms.ImageList(this.components);
            this.pnlAdvancedData = new System.Windows.Forms.Panel();
            this.lblAdvancedAlert = new System.Windows.Forms.Label();
            this.btnViewAdvanced = new System.Windows.Forms.Button();
            this.pnlNetwork = new System.Windows.Forms.Panel();
            this.pbAdvanced = new System.Windows.Forms.PictureBox();
            this.pnlTopLeft = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.contextMenuPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmRead = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWrite = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).BeginInit();
            this.pnlAdvancedData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvanced)).BeginInit();
            this.pnlTopLeft.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.contextMenuPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOrderNetwork
            // 
            this.btnOrderNetwork.BackColor = System.Drawing.Color.Crimson;
            this.btnOrderNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOrderNetwork.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrderNetwork.ForeColor = System.Drawing.Color.White;
            this.btnOrderNetwork.Location = new System.Drawing.Point(0, 0);
            this.btnOrderNetwork.Name = "btnOrderNetwork";
            this.btnOrderNetwork.Size = new System.Drawing.Size(220, 26);
            this.btnOrderNetwork.TabIndex = 44;
            this.btnOrderNetwork.Text = "_Riorganizza Network";
            this.btnOrderNetwork.UseVisualStyleBackColor = false;
            this.btnOrderNetwork.Visible = false;
            this.btnOrderNetwork.Click += new System.EventHandler(this.btnOrderNetwork_Click);
            // 
            // dgCluster
            // 
            this.dgCluster.AllowUserToAddRows = false;
            this.dgCluster.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgCluster.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgCluster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCluster.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgCluster.ColumnHeadersHeight = 40;
            this.dgCluster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgCluster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCluster,
            this.ColumnHornetGateway});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(21)))), ((int)(((byte)(45)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgCluster.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgCluster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCluster.GridColor = System.Drawing.Color.DimGray;
            this.dgCluster.Location = new System.Drawing.Point(10, 36);
            this.dgCluster.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgCluster.MultiSelect = false;
            this.dgCluster.Name = "dgCluster";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgCluster.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgCluster.RowHeadersVisible = false;
            this.dgCluster.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(21)))), ((int)(((byte)(47)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgCluster.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgCluster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCluster.Size = new System.Drawing.Size(220, 537);
            this.dgCluster.TabIndex = 52;
            this.dgCluster.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgCluster_CellParsing);
            this.dgCluster.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCluster_CellValueChanged);
            this.dgCluster.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgCluster_CurrentCellDirtyStateChanged);
            this.dgCluster.SelectionChanged += new System.EventHandler(this.dgCluster_SelectionChanged);
            // 
            // ColumnCluster
            // 
            this.ColumnCluster.HeaderText = "_Cluster";
            this.ColumnCluster.Name = "ColumnCluster";
            // 
            // ColumnHornetGateway
            // 
            this.ColumnHornetGateway.HeaderText = "_Gateway";
            this.ColumnHornetGateway.Name = "ColumnHornetGateway";
            // 
            // lswObject
            // 
            this.lswObject.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lswObject.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lswObject.BackColor = System.Drawing.Color.White;
            this.lswObject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lswObject.ContextMenuStrip = this.contextMenuPanel;
            this.lswObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lswObject.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lswObject.ForeColor = System.Drawing.Color.DimGray;
            this.lswObject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lswObject.HideSelection = false;
            this.lswObject.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5});
            this.lswObject.LabelWrap = false;
            this.lswObject.LargeImageList = this.imgNodi32;
            this.lswObject.Location = new System.Drawing.Point(10, 10);
            this.lswObject.MaximumSize = new System.Drawing.Size(660, 200);
            this.lswObject.MultiSelect = false;
            this.lswObject.Name = "lswObject";
            this.lswObject.Size = new System.Drawing.Size(523, 154);
            this.lswObject.TabIndex = 40;
            this.lswObject.UseCompatibleStateImageBehavior = false;
            this.lswObject.SelectedIndexChanged += new System.EventHandler(this.lswObject_SelectedIndexChanged);
            this.lswObject.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lswObject_MouseDoubleClick);
            // 
            // imgNodi32
            // 
            this.imgNodi32.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgNodi32.ImageStream")));
            this.imgNodi32.TransparentColor = System.Drawing.Color.Transparent;
            this.imgNodi32.Images.SetKeyName(0, "impianto_cloud.gif");
            this.imgNodi32.Images.SetKeyName(1, "impianto_centrale.gif");
            this.imgNodi32.Images.SetKeyName(2, "impianto_display.gif");
            this.imgNodi32.Images.SetKeyName(3, "impianto_centrale_gateway.gif");
            this.imgNodi32.Images.SetKeyName(4, "impianto_centrale_web.gif");
            this.imgNodi32.Images.SetKeyName(5, "impianto_ascanio.gif");
            this.imgNodi32.Images.SetKeyName(6, "impianto_ascanio_repeater.gif");
            this.imgNodi32.Images.SetKeyName(7, "UltraCabinet.png");
            // 
            // pnlAdvancedData
            // 
            this.pnlAdvancedData.Controls.Add(this.lblAdvancedAlert);
            this.pnlAdvancedData.Controls.Add(this.btnViewAdvanced);
            this.pnlAdvancedData.Controls.Add(this.pnlNetwork);
            this.pnlAdvancedData.Controls.Add(this.pbAdvanced);
            this.pnlAdvancedData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAdvancedData.Location = new System.Drawing.Point(240, 174);
            this.pnlAdvancedData.Name = "pnlAdvancedData";
            this.pnlAdvancedData.Padding = new System.Windows.Forms.Padding(10);
            this.pnlAdvancedData.Size = new System.Drawing.Size(543, 409);
            this.pnlAdvancedData.TabIndex = 54;
            this.pnlAdvancedData.Visible = false;
            // 
            // lblAdvancedAlert
            // 
            this.lblAdvancedAlert.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAdvancedAlert.Location = new System.Drawing.Point(292, 19);
            this.lblAdvancedAlert.Name = "lblAdvancedAlert";
            this.lblAdvancedAlert.Size = new System.Drawing.Size(180, 60);
            this.lblAdvancedAlert.TabIndex = 56;
            this.lblAdvancedAlert.Text = "Attenzione! La modifica di questi dati potrebbe rendere la centrale irraggiungibile";
            this.lblAdvancedAlert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnViewAdvanced
            // 
            this.btnViewAdvanced.BackColor = System.Drawing.Color.Crimson;
            this.btnViewAdvanced.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_advanced_view;
            this.btnViewAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnViewAdvanced.FlatAppearance.BorderSize = 0;
            this.btnViewAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnViewAdvanced.Location = new System.Drawing.Point(233, 19);
            this.btnViewAdvanced.Name = "btnViewAdvanced";
            this.btnViewAdvanced.Size = new System.Drawing.Size(60, 60);
            this.btnViewAdvanced.TabIndex = 55;
            this.btnViewAdvanced.UseVisualStyleBackColor = false;
            this.btnViewAdvanced.Click += new System.EventHandler(this.btnViewAdvanced_Click);
            // 
            // pnlNetwork
            // 
            this.pnlNetwork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlNetwork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNetwork.ForeColor = System.Drawing.Color.DimGray;
            this.pnlNetwork.Location = new System.Drawing.Point(10, 10);
            this.pnlNetwork.MaximumSize = new System.Drawing.Size(660, 490);
            this.pnlNetwork.Name = "pnlNetwork";
            this.pnlNetwork.Padding = new System.Windows.Forms.Padding(10);
            this.pnlNetwork.Size = new System.Drawing.Size(523, 389);
            this.pnlNetwork.TabIndex = 53;
            this.pnlNetwork.Visible = false;
            // 
            // pbAdvanced
            // 
            this.pbAdvanced.BackgroundImage = global::PanelAnchise.Properties.Resources.impianto_advanced_option;
            this.pbAdvanced.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbAdvanced.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbAdvanced.Location = new System.Drawing.Point(10, 10);
            this.pbAdvanced.MaximumSize = new System.Drawing.Size(660, 490);
            this.pbAdvanced.Name = "pbAdvanced";
            this.pbAdvanced.Size = new System.Drawing.Size(523, 389);
            this.pbAdvanced.TabIndex = 54;
            this.pbAdvanced.TabStop = false;
            this.pbAdvanced.Click += new System.EventHandler(this.btnViewAdvanced_Click);
            // 
            // pnlTopLeft
            // 
            this.pnlTopLeft.Controls.Add(this.btnOrderNetwork);
            this.pnlTopLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTopLeft.Location = new System.Drawing.Point(10, 10);
            this.pnlTopLeft.MaximumSize = new System.Drawing.Size(600, 50);
            this.pnlTopLeft.Name = "pnlTopLeft";
            this.pnlTopLeft.Size = new System.Drawing.Size(220, 26);
            this.pnlTopLeft.TabIndex = 54;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.dgCluster);
            this.pnlLeft.Controls.Add(this.pnlTopLeft);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(10);
            this.pnlLeft.Size = new System.Drawing.Size(240, 583);
            this.pnlLeft.TabIndex = 45;
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lswObject);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(240, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(10);
            this.pnlTop.Size = new System.Drawing.Size(543, 174);
            this.pnlTop.TabIndex = 53;
            // 
            // contextMenuPanel
            // 
            this.contextMenuPanel.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmRead,
            this.tsmWrite});
            this.contextMenuPanel.Name = "contextMenuExpressPanel";
            this.contextMenuPanel.Size = new System.Drawing.Size(181, 70);
            // 
            // tsmRead
            // 
            this.tsmRead.Name = "tsmRead";
            this.tsmRead.Size = new System.Drawing.Size(180, 22);
            this.tsmRead.Text = "_Read";
            this.tsmRead.Click += new System.EventHandler(this.tsmRead_Click);
            // 
            // tsmWrite
            // 
            this.tsmWrite.Name = "tsmWrite";
            this.tsmWrite.Size = new System.Drawing.Size(180, 22);
            this.tsmWrite.Text = "_Write";
            this.tsmWrite.Click += new System.EventHandler(this.tsmWrite_Click);
            // 
            // ucCluster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlAdvancedData);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlLeft);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucCluster";
            this.Size = new System.Drawing.Size(783, 583);
            this.Load += new System.EventHandler(this.ucCluster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgCluster)).EndInit();
            this.pnlAdvancedData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAdvanced)).EndInit();
            this.pnlTopLeft.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.contextMenuPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lswObject;
        private System.Windows.Forms.ImageList imgNodi32;
        private System.Windows.Forms.Button btnOrderNetwork;
        public System.Windows.Forms.DataGridView dgCluster;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCluster;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnHornetGateway;
        private System.Windows.Forms.Panel pnlAdvancedData;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlTopLeft;
        private System.Windows.Forms.Panel pnlTop;
        public System.Windows.Forms.Panel pnlNetwork;
        private System.Windows.Forms.PictureBox pbAdvanced;
        private System.Windows.Forms.Button btnViewAdvanced;
        private System.Windows.Forms.Label lblAdvancedAlert;
        private System.Windows.Forms.ContextMenuStrip contextMenuPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmRead;
        private System.Windows.Forms.ToolStripMenuItem tsmWrite;
    }
}
