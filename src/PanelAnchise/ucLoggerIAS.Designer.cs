namespace PanelAnchise
{
    partial class ucLoggerIAS
    {
        public System.Windows.Forms.DataGridView dgLogger;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnDataFromPC;
        private System.Windows.Forms.Button btnDataFromPanel;
        private System.Windows.Forms.PictureBox sp01;
        private System.Windows.Forms.Button btnReadFromPanel;
        private System.Windows.Forms.PictureBox sp02;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel pnlZoneAudio;
        public System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.Button btnSelectAllZone;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ImageList imgButton;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLoggerIAS));
            this.dgLogger = new System.Windows.Forms.DataGridView();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDataFromPC = new System.Windows.Forms.Button();
            this.btnDataFromPanel = new System.Windows.Forms.Button();
            this.sp01 = new System.Windows.Forms.PictureBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnReadFromPanel = new System.Windows.Forms.Button();
            this.sp02 = new System.Windows.Forms.PictureBox();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.lblDesc = new System.Windows.Forms.Label();
            this.pnlZoneAudio = new System.Windows.Forms.Panel();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.btnSelectAllZone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgLogger)).BeginInit();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).BeginInit();
            this.pnlZoneAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.SuspendLayout();
            // 
            // dgLogger
            // 
            this.dgLogger.AllowUserToAddRows = false;
            this.dgLogger.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgLogger.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgLogger.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgLogger.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgLogger.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgLogger.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgLogger.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgLogger.EnableHeadersVisualStyles = false;
            this.dgLogger.GridColor = System.Drawing.Color.DimGray;
            this.dgLogger.Location = new System.Drawing.Point(0, 85);
            this.dgLogger.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgLogger.MultiSelect = false;
            this.dgLogger.Name = "dgLogger";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgLogger.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgLogger.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.dgLogger.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgLogger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgLogger.Size = new System.Drawing.Size(782, 533);
            this.dgLogger.TabIndex = 14;
            this.dgLogger.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLogger_CellContentDoubleClick);
            this.dgLogger.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgLogger_CellContentDoubleClick);
            // 
            // flpTitle
            // 
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.btnDataFromPC);
            this.flpTitle.Controls.Add(this.btnDataFromPanel);
            this.flpTitle.Controls.Add(this.sp01);
            this.flpTitle.Controls.Add(this.btnPrint);
            this.flpTitle.Controls.Add(this.btnReadFromPanel);
            this.flpTitle.Controls.Add(this.sp02);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(782, 54);
            this.flpTitle.TabIndex = 215;
            // 
            // btnDataFromPC
            // 
            this.btnDataFromPC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDataFromPC.BackColor = System.Drawing.Color.Green;
            this.btnDataFromPC.BackgroundImage = global::PanelAnchise.Properties.Resources.button_pc;
            this.btnDataFromPC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDataFromPC.FlatAppearance.BorderSize = 0;
            this.btnDataFromPC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataFromPC.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDataFromPC.ForeColor = System.Drawing.Color.White;
            this.btnDataFromPC.Location = new System.Drawing.Point(8, 8);
            this.btnDataFromPC.Name = "btnDataFromPC";
            this.btnDataFromPC.Size = new System.Drawing.Size(40, 40);
            this.btnDataFromPC.TabIndex = 182;
            this.btnDataFromPC.Tag = "_pc";
            this.btnDataFromPC.UseVisualStyleBackColor = false;
            this.btnDataFromPC.Click += new System.EventHandler(this.btnChangeData_Click);
            // 
            // btnDataFromPanel
            // 
            this.btnDataFromPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDataFromPanel.BackColor = System.Drawing.Color.Crimson;
            this.btnDataFromPanel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_panel;
            this.btnDataFromPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnDataFromPanel.FlatAppearance.BorderSize = 0;
            this.btnDataFromPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataFromPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDataFromPanel.ForeColor = System.Drawing.Color.White;
            this.btnDataFromPanel.ImageIndex = 0;
            this.btnDataFromPanel.Location = new System.Drawing.Point(54, 8);
            this.btnDataFromPanel.Name = "btnDataFromPanel";
            this.btnDataFromPanel.Size = new System.Drawing.Size(40, 40);
            this.btnDataFromPanel.TabIndex = 183;
            this.btnDataFromPanel.Tag = "_panel";
            this.btnDataFromPanel.UseVisualStyleBackColor = false;
            this.btnDataFromPanel.Click += new System.EventHandler(this.btnChangeData_Click);
            // 
            // sp01
            // 
            this.sp01.BackColor = System.Drawing.Color.Transparent;
            this.sp01.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp01.Location = new System.Drawing.Point(100, 8);
            this.sp01.Name = "sp01";
            this.sp01.Size = new System.Drawing.Size(8, 40);
            this.sp01.TabIndex = 176;
            this.sp01.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPrint.BackColor = System.Drawing.Color.Crimson;
            this.btnPrint.BackgroundImage = global::PanelAnchise.Properties.Resources.button_stampa;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnPrint.Location = new System.Drawing.Point(114, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 40);
            this.btnPrint.TabIndex = 184;
            this.btnPrint.Tag = "2";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnReadFromPanel
            // 
            this.btnReadFromPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnReadFromPanel.BackColor = System.Drawing.Color.Crimson;
            this.btnReadFromPanel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_update_WH;
            this.btnReadFromPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReadFromPanel.FlatAppearance.BorderSize = 0;
            this.btnReadFromPanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadFromPanel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadFromPanel.ForeColor = System.Drawing.Color.White;
            this.btnReadFromPanel.Location = new System.Drawing.Point(160, 8);
            this.btnReadFromPanel.Name = "btnReadFromPanel";
            this.btnReadFromPanel.Size = new System.Drawing.Size(40, 40);
            this.btnReadFromPanel.TabIndex = 181;
            this.btnReadFromPanel.UseVisualStyleBackColor = false;
            this.btnReadFromPanel.Click += new System.EventHandler(this.btnReadFromPanel_Click);
            // 
            // sp02
            // 
            this.sp02.BackColor = System.Drawing.Color.Transparent;
            this.sp02.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.sp02.Location = new System.Drawing.Point(206, 8);
            this.sp02.Name = "sp02";
            this.sp02.Size = new System.Drawing.Size(8, 40);
            this.sp02.TabIndex = 177;
            this.sp02.TabStop = false;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesc.ForeColor = System.Drawing.Color.DimGray;
            this.lblDesc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDesc.Location = new System.Drawing.Point(0, 54);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblDesc.Size = new System.Drawing.Size(782, 31);
            this.lblDesc.TabIndex = 216;
            this.lblDesc.Text = "_Activate the Group";
            this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlZoneAudio
            // 
            this.pnlZoneAudio.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlZoneAudio.Controls.Add(this.dgZone);
            this.pnlZoneAudio.Controls.Add(this.btnSelectAllZone);
            this.pnlZoneAudio.Controls.Add(this.btnCancel);
            this.pnlZoneAudio.Controls.Add(this.btnOk);
            this.pnlZoneAudio.Location = new System.Drawing.Point(194, 126);
            this.pnlZoneAudio.Name = "pnlZoneAudio";
            this.pnlZoneAudio.Size = new System.Drawing.Size(481, 477);
            this.pnlZoneAudio.TabIndex = 217;
            this.pnlZoneAudio.Visible = false;
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgZone.ColumnHeadersHeight = 100;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.Silver;
            this.dgZone.Location = new System.Drawing.Point(25, 57);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(257, 405);
            this.dgZone.TabIndex = 206;
            // 
            // btnSelectAllZone
            // 
            this.btnSelectAllZone.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllZone.FlatAppearance.BorderSize = 0;
            this.btnSelectAllZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllZone.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllZone.ImageIndex = 0;
            this.btnSelectAllZone.Location = new System.Drawing.Point(237, 17);
            this.btnSelectAllZone.Name = "btnSelectAllZone";
            this.btnSelectAllZone.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllZone.TabIndex = 204;
            this.btnSelectAllZone.Tag = "_zone";
            this.btnSelectAllZone.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Crimson;
            this.btnCancel.BackgroundImage = global::PanelAnchise.Properties.Resources.cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(435, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(40, 40);
            this.btnCancel.TabIndex = 199;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Green;
            this.btnOk.BackgroundImage = global::PanelAnchise.Properties.Resources.confirm;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(389, 7);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(40, 40);
            this.btnOk.TabIndex = 198;
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Visible = false;
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            // 
            // ucLoggerIAS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlZoneAudio);
            this.Controls.Add(this.dgLogger);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.flpTitle);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucLoggerIAS";
            this.Size = new System.Drawing.Size(782, 618);
            this.Load += new System.EventHandler(this.ucLoggerIAS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgLogger)).EndInit();
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sp01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp02)).EndInit();
            this.pnlZoneAudio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
