using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class ucIFAMEVAC
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucIFAMEVAC));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblLevelTriggered1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            //btnSelectAllZone
            //
            this.btnSelectAllZone.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectAllZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSelectAllZone.FlatAppearance.BorderSize = 0;
            this.btnSelectAllZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAllZone.ForeColor = System.Drawing.Color.White;
            this.btnSelectAllZone.ImageIndex = 0;
            this.btnSelectAllZone.ImageList = this.imgButton;
            this.btnSelectAllZone.Location = new System.Drawing.Point(220, 214);
            this.btnSelectAllZone.Name = "btnSelectAllZone";
            this.btnSelectAllZone.Size = new System.Drawing.Size(35, 35);
            this.btnSelectAllZone.TabIndex = 178;
            this.btnSelectAllZone.Tag = "_zone";
            this.btnSelectAllZone.UseVisualStyleBackColor = false;
            this.btnSelectAllZone.Click += new System.EventHandler(this.btnSelectAllZone_Click);
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            //
            // pnlChime
            //
            this.pnlChime.Controls.Add(this.cmbChimeRepetition);
            this.pnlChime.Controls.Add(this.lblChimeRepetition);
            this.pnlChime.Controls.Add(this.cmbRepetition);
            this.pnlChime.Controls.Add(this.lblPause);
            this.pnlChime.Controls.Add(this.txtPause);
            this.pnlChime.Controls.Add(this.lblRepetition);
            this.pnlChime.Controls.Add(this.cmbChime);
            this.pnlChime.Controls.Add(this.lblChime);
            this.pnlChime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChime.Location = new System.Drawing.Point(381, 0);
            this.pnlChime.Name = "pnlChime";
            this.pnlChime.Size = new System.Drawing.Size(906, 542);
            this.pnlChime.TabIndex = 204;
            // 
            // cmbChimeRepetition
            // 
            this.cmbChimeRepetition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeRepetition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeRepetition.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeRepetition.FormattingEnabled = true;
            this.cmbChimeRepetition.ItemHeight = 18;
            this.cmbChimeRepetition.Location = new System.Drawing.Point(150, 181);
            this.cmbChimeRepetition.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeRepetition.Name = "cmbChimeRepetition";
            this.cmbChimeRepetition.Size = new System.Drawing.Size(220, 26);
            this.cmbChimeRepetition.TabIndex = 197;
            // 
            // lblChimeRepetition
            // 
            this.lblChimeRepetition.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepetition.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepetition.Location = new System.Drawing.Point(15, 178);
            this.lblChimeRepetition.Name = "lblChimeRepetition";
            this.lblChimeRepetition.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepetition.TabIndex = 196;
            this.lblChimeRepetition.Text = "_Chime Repetition";
            this.lblChimeRepetition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbRepetition
            // 
            this.cmbRepetition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRepetition.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRepetition.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRepetition.FormattingEnabled = true;
            this.cmbRepetition.ItemHeight = 18;
            this.cmbRepetition.Location = new System.Drawing.Point(150, 226);
            this.cmbRepetition.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRepetition.Name = "cmbRepetition";
            this.cmbRepetition.Size = new System.Drawing.Size(220, 26);
            this.cmbRepetition.TabIndex = 195;
            // 
            // lblPause
            // 
            this.lblPause.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPause.ForeColor = System.Drawing.Color.DimGray;
            this.lblPause.Location = new System.Drawing.Point(15, 270);
            this.lblPause.Name = "lblPause";
            this.lblPause.Size = new System.Drawing.Size(129, 32);
            this.lblPause.TabIndex = 194;
            this.lblPause.Text = "_Pause (s)";
            this.lblPause.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPause
            // 
            this.txtPause.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPause.ForeColor = System.Drawing.Color.DimGray;
            this.txtPause.Location = new System.Drawing.Point(150, 275);
            this.txtPause.Name = "txtPause";
            this.txtPause.Size = new System.Drawing.Size(71, 22);
            this.txtPause.TabIndex = 193;
            // 
            // lblRepetition
            // 
            this.lblRepetition.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetition.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetition.Location = new System.Drawing.Point(15, 223);
            this.lblRepetition.Name = "lblRepetition";
            this.lblRepetition.Size = new System.Drawing.Size(129, 32);
            this.lblRepetition.TabIndex = 192;
            this.lblRepetition.Text = "_Repetition";
            this.lblRepetition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbChime
            // 
            this.cmbChime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChime.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChime.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChime.FormattingEnabled = true;
            this.cmbChime.ItemHeight = 18;
            this.cmbChime.Location = new System.Drawing.Point(150, 137);
            this.cmbChime.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChime.Name = "cmbChime";
            this.cmbChime.Size = new System.Drawing.Size(220, 26);
            this.cmbChime.TabIndex = 191;
            // 
            // lblChime
            // 
            this.lblChime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChime.ForeColor = System.Drawing.Color.DimGray;
            this.lblChime.Location = new System.Drawing.Point(15, 134);
            this.lblChime.Name = "lblChime";
            this.lblChime.Size = new System.Drawing.Size(129, 32);
            this.lblChime.TabIndex = 188;
            this.lblChime.Text = "_Chime";
            this.lblChime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // pnlSdCard
            //
            this.pnlSdCard.Controls.Add(this.dgSdAudioFile);
            this.pnlSdCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSdCard.Location = new System.Drawing.Point(381, 0);
            this.pnlSdCard.Name = "pnlSdCard";
            this.pnlSdCard.Size = new System.Drawing.Size(906, 542);
            this.pnlSdCard.TabIndex = 208;
            // 
            // dgSdAudioFile
            // 
            this.dgSdAudioFile.AllowUserToAddRows = false;
            this.dgSdAudioFile.AllowUserToDeleteRows = false;
            this.dgSdAudioFile.AllowUserToResizeRows = false;
            this.dgSdAudioFile.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgSdAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgSdAudioFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSdAudioFile.ColumnHeadersHeight = 30;
            this.dgSdAudioFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSdAudioFile.EnableHeadersVisualStyles = false;
            this.dgSdAudioFile.GridColor = System.Drawing.Color.Silver;
            this.dgSdAudioFile.Location = new System.Drawing.Point(0, 0);
            this.dgSdAudioFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgSdAudioFile.MultiSelect = false;
            this.dgSdAudioFile.Name = "dgSdAudioFile";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgSdAudioFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgSdAudioFile.RowHeadersVisible = false;
            this.dgSdAudioFile.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgSdAudioFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgSdAudioFile.Size = new System.Drawing.Size(906, 542);
            this.dgSdAudioFile.TabIndex = 18;
            this.dgSdAudioFile.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgAudioFile_DataError);
            //
            // pnlAudioFile
            //
            this.pnlAudioFile.Controls.Add(this.dgAudioFile);
            this.pnlAudioFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAudioFile.Location = new System.Drawing.Point(381, 0);
            this.pnlAudioFile.Name = "pnlAudioFile";
            this.pnlAudioFile.Size = new System.Drawing.Size(906, 542);
            this.pnlAudioFile.TabIndex = 207;
            // 
            // dgAudioFile
            // 
            this.dgAudioFile.AllowUserToAddRows = false;
            this.dgAudioFile.AllowUserToDeleteRows = false;
            this.dgAudioFile.AllowUserToResizeRows = false;
            this.dgAudioFile.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgAudioFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgAudioFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgAudioFile.ColumnHeadersHeight = 30;
            this.dgAudioFile.ContextMenuStrip = this.contextMenuPanel;
            this.dgAudioFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAudioFile.EnableHeadersVisualStyles = false;
            this.dgAudioFile.GridColor = System.Drawing.Color.Silver;
            this.dgAudioFile.Location = new System.Drawing.Point(0, 0);
            this.dgAudioFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgAudioFile.MultiSelect = false;
            this.dgAudioFile.Name = "dgAudioFile";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgAudioFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgAudioFile.RowHeadersVisible = false;
            this.dgAudioFile.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgAudioFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgAudioFile.Size = new System.Drawing.Size(906, 542);
            this.dgAudioFile.TabIndex = 17;
            this.dgAudioFile.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgAudioFile_DataError);

            // 
            // contextMenuPanel
            //
            this.contextMenuPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsmPanelSetting });
            this.contextMenuPanel.Name = "contextMenuExpressPanel";
            this.contextMenuPanel.Size = new System.Drawing.Size(132, 26);
            // 
            // tsmPanelSetting
            // 
            this.tsmPanelSetting.Name = "tsmPanelSetting";
            this.tsmPanelSetting.Size = new System.Drawing.Size(131, 22);
            this.tsmPanelSetting.Text = "_Scrivi FILE";
            this.tsmPanelSetting.Click += new System.EventHandler(this.tsmPanelSetting_Click);
            //
            // pnlPriority
            //
            this.pnlPriority.Controls.Add(this.dgPriority);
            this.pnlPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPriority.Location = new System.Drawing.Point(381, 0);
            this.pnlPriority.Name = "pnlPriority";
            this.pnlPriority.Size = new System.Drawing.Size(906, 542);
            this.pnlPriority.TabIndex = 206;
            // 
            // dgPriority
            // 
            this.dgPriority.AllowUserToAddRows = false;
            this.dgPriority.AllowUserToDeleteRows = false;
            this.dgPriority.AllowUserToResizeRows = false;
            this.dgPriority.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgPriority.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgPriority.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgPriority.ColumnHeadersHeight = 30;
            this.dgPriority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPriority.EnableHeadersVisualStyles = false;
            this.dgPriority.GridColor = System.Drawing.Color.Silver;
            this.dgPriority.Location = new System.Drawing.Point(0, 0);
            this.dgPriority.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgPriority.MultiSelect = false;
            this.dgPriority.Name = "dgPriority";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgPriority.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgPriority.RowHeadersVisible = false;
            this.dgPriority.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgPriority.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgPriority.Size = new System.Drawing.Size(906, 542);
            this.dgPriority.TabIndex = 19;
            this.dgPriority.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPriority_CellEndEdit);
            this.dgPriority.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgAudioFile_DataError);
            this.dgPriority.Sorted += new System.EventHandler(this.dgPriority_Sorted);
            //
            // pnlAudioServer
            //
            this.pnlAudioServer.Controls.Add(this.lblMaxStreamPriority);
            this.pnlAudioServer.Controls.Add(this.txtMaxStreamPriority);
            this.pnlAudioServer.Controls.Add(this.lblUseList);
            this.pnlAudioServer.Controls.Add(this.ckbUseList);
            this.pnlAudioServer.Controls.Add(this.lblEnrolledAudioServer);
            this.pnlAudioServer.Controls.Add(this.ckbEnrolledAudioServer);
            this.pnlAudioServer.Controls.Add(this.lblIpAudioServer);
            this.pnlAudioServer.Controls.Add(this.txtIpAudioServer);
            this.pnlAudioServer.Controls.Add(this.lsvAudioServer);
            this.pnlAudioServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAudioServer.Location = new System.Drawing.Point(381, 0);
            this.pnlAudioServer.Name = "pnlAudioServer";
            this.pnlAudioServer.Size = new System.Drawing.Size(906, 542);
            this.pnlAudioServer.TabIndex = 205;
            // 
            // lblMaxStreamPriority
            // 
            this.lblMaxStreamPriority.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxStreamPriority.ForeColor = System.Drawing.Color.DimGray;
            this.lblMaxStreamPriority.Location = new System.Drawing.Point(19, 107);
            this.lblMaxStreamPriority.Name = "lblMaxStreamPriority";
            this.lblMaxStreamPriority.Size = new System.Drawing.Size(133, 32);
            this.lblMaxStreamPriority.TabIndex = 197;
            this.lblMaxStreamPriority.Text = "_Massim Priorità per gli stream Audio Server";
            this.lblMaxStreamPriority.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // txtMaxStreamPriority
            //
            this.txtMaxStreamPriority.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMaxStreamPriority.ForeColor = System.Drawing.Color.DimGray;
            this.txtMaxStreamPriority.Location = new System.Drawing.Point(161, 112);
            this.txtMaxStreamPriority.Name = "txtMaxStreamPriority";
            this.txtMaxStreamPriority.Size = new System.Drawing.Size(62, 22);
            this.txtMaxStreamPriority.TabIndex = 196;
            // 
            // lblUseList
            // 
            this.lblUseList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUseList.ForeColor = System.Drawing.Color.DimGray;
            this.lblUseList.Location = new System.Drawing.Point(16, 65);
            this.lblUseList.Name = "lblUseList";
            this.lblUseList.Size = new System.Drawing.Size(138, 32);
            this.lblUseList.TabIndex = 183;
            this.lblUseList.Text = "_Accetta Stream Audio Solo da IP  Listati";
            this.lblUseList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbUseList
            // 
            this.ckbUseList.DisplayStatus = false;
            this.ckbUseList.Location = new System.Drawing.Point(161, 64);
            this.ckbUseList.Name = "ckbUseList";
            this.ckbUseList.Size = new System.Drawing.Size(62, 31);
            this.ckbUseList.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbUseList.TabIndex = 182;
            this.ckbUseList.Text = "Off";
            this.ckbUseList.UseSelectable = true;
            // 
            // lblEnrolledAudioServer
            // 
            this.lblEnrolledAudioServer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnrolledAudioServer.ForeColor = System.Drawing.Color.DimGray;
            this.lblEnrolledAudioServer.Location = new System.Drawing.Point(16, 19);
            this.lblEnrolledAudioServer.Name = "lblEnrolledAudioServer";
            this.lblEnrolledAudioServer.Size = new System.Drawing.Size(138, 32);
            this.lblEnrolledAudioServer.TabIndex = 181;
            this.lblEnrolledAudioServer.Text = "_Abilita Audio Server";
            this.lblEnrolledAudioServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckbEnrolledAudioServer
            // 
            this.ckbEnrolledAudioServer.DisplayStatus = false;
            this.ckbEnrolledAudioServer.Location = new System.Drawing.Point(161, 18);
            this.ckbEnrolledAudioServer.Name = "ckbEnrolledAudioServer";
            this.ckbEnrolledAudioServer.Size = new System.Drawing.Size(62, 31);
            this.ckbEnrolledAudioServer.Style = MetroFramework.MetroColorStyle.Red;
            this.ckbEnrolledAudioServer.TabIndex = 180;
            this.ckbEnrolledAudioServer.Text = "Off";
            this.ckbEnrolledAudioServer.UseSelectable = true;
            // 
            // lblIpAudioServer
            // 
            this.lblIpAudioServer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIpAudioServer.ForeColor = System.Drawing.Color.DimGray;
            this.lblIpAudioServer.Location = new System.Drawing.Point(53, 304);
            this.lblIpAudioServer.Name = "lblIpAudioServer";
            this.lblIpAudioServer.Size = new System.Drawing.Size(101, 32);
            this.lblIpAudioServer.TabIndex = 178;
            this.lblIpAudioServer.Text = "_IP";
            this.lblIpAudioServer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIpAudioServer.Visible = false;
            // 
            // txtIpAudioServer
            // 
            this.txtIpAudioServer.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIpAudioServer.ForeColor = System.Drawing.Color.DimGray;
            this.txtIpAudioServer.Location = new System.Drawing.Point(161, 309);
            this.txtIpAudioServer.Name = "txtIpAudioServer";
            this.txtIpAudioServer.Size = new System.Drawing.Size(209, 23);
            this.txtIpAudioServer.TabIndex = 179;
            this.txtIpAudioServer.Visible = false;
            // 
            // lsvAudioServer
            // 
            this.lsvAudioServer.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lsvAudioServer.BackgroundImageTiled = true;
            this.lsvAudioServer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lsvAudioServer.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lsvAudioServer.ForeColor = System.Drawing.Color.DimGray;
            this.lsvAudioServer.HideSelection = false;
            this.lsvAudioServer.LargeImageList = this.imageList1;
            this.lsvAudioServer.Location = new System.Drawing.Point(16, 150);
            this.lsvAudioServer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lsvAudioServer.MultiSelect = false;
            this.lsvAudioServer.Name = "lsvAudioServer";
            this.lsvAudioServer.Size = new System.Drawing.Size(521, 149);
            this.lsvAudioServer.TabIndex = 21;
            this.lsvAudioServer.TileSize = new System.Drawing.Size(300, 300);
            this.lsvAudioServer.UseCompatibleStateImageBehavior = false;
            this.lsvAudioServer.SelectedIndexChanged += new System.EventHandler(this.lsvAudioServer_SelectedIndexChanged);
            //
            // pnlSettingsLeft
            //
            this.pnlSettingsLeft.Controls.Add(this.panel1);
            this.pnlSettingsLeft.Controls.Add(this.txtSn);
            this.pnlSettingsLeft.Controls.Add(this.lblSn);
            this.pnlSettingsLeft.Controls.Add(this.pnlBoard);
            this.pnlSettingsLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSettingsLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlSettingsLeft.Name = "pnlSettingsLeft";
            this.pnlSettingsLeft.Size = new System.Drawing.Size(381, 542);
            this.pnlSettingsLeft.TabIndex = 73;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtAudioServerPortTx);
            this.panel1.Controls.Add(this.lblAudioPortTx);
            this.panel1.Controls.Add(this.txtIp);
            this.panel1.Controls.Add(this.lblNetMask);
            this.panel1.Controls.Add(this.txtNetMask);
            this.panel1.Controls.Add(this.lblGateway);
            this.panel1.Controls.Add(this.txtGateway);
            this.panel1.Controls.Add(this.lblIp);
            this.panel1.Controls.Add(this.txtCommPort);
            this.panel1.Controls.Add(this.lblCommPort);
            this.panel1.Controls.Add(this.txtAudioServerPortRx);
            this.panel1.Controls.Add(this.lblAudioPortRx);
            this.panel1.Location = new System.Drawing.Point(13, 247);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(359, 292);
            this.panel1.TabIndex = 182;
            //
            // txtAudioServerPortTx
            // 
            this.txtAudioServerPortTx.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAudioServerPortTx.ForeColor = System.Drawing.Color.DimGray;
            this.txtAudioServerPortTx.Location = new System.Drawing.Point(285, 237);
            this.txtAudioServerPortTx.Name = "txtAudioServerPortTx";
            this.txtAudioServerPortTx.Size = new System.Drawing.Size(54, 22);
            this.txtAudioServerPortTx.TabIndex = 182;
            // 
            // lblAudioPortTx
            // 
            this.lblAudioPortTx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPortTx.ForeColor = System.Drawing.Color.DimGray;
            this.lblAudioPortTx.Location = new System.Drawing.Point(59, 237);
            this.lblAudioPortTx.Name = "lblAudioPortTx";
            this.lblAudioPortTx.Size = new System.Drawing.Size(174, 32);
            this.lblAudioPortTx.TabIndex = 183;
            this.lblAudioPortTx.Text = "_Audio server Port Tx";
            this.lblAudioPortTx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIp
            // 
            this.txtIp.Font = new System.Drawing.Font("Arial", 10F);
            this.txtIp.ForeColor = System.Drawing.Color.DimGray;
            this.txtIp.Location = new System.Drawing.Point(131, 20);
            this.txtIp.Name = "txtIp";
            this.txtIp.Size = new System.Drawing.Size(209, 23);
            this.txtIp.TabIndex = 177;
            // 
            // lblNetMask
            // 
            this.lblNetMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetMask.ForeColor = System.Drawing.Color.DimGray;
            this.lblNetMask.Location = new System.Drawing.Point(23, 52);
            this.lblNetMask.Name = "lblNetMask";
            this.lblNetMask.Size = new System.Drawing.Size(101, 32);
            this.lblNetMask.TabIndex = 175;
            this.lblNetMask.Text = "_NetMask";
            this.lblNetMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtNetMask
            // 
            this.txtNetMask.Font = new System.Drawing.Font("Arial", 10F);
            this.txtNetMask.ForeColor = System.Drawing.Color.DimGray;
            this.txtNetMask.Location = new System.Drawing.Point(131, 57);
            this.txtNetMask.Name = "txtNetMask";
            this.txtNetMask.Size = new System.Drawing.Size(209, 23);
            this.txtNetMask.TabIndex = 172;
            // 
            // lblGateway
            // 
            this.lblGateway.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGateway.ForeColor = System.Drawing.Color.DimGray;
            this.lblGateway.Location = new System.Drawing.Point(23, 93);
            this.lblGateway.Name = "lblGateway";
            this.lblGateway.Size = new System.Drawing.Size(101, 32);
            this.lblGateway.TabIndex = 176;
            this.lblGateway.Text = "_Gateway";
            this.lblGateway.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtGateway
            // 
            this.txtGateway.Font = new System.Drawing.Font("Arial", 10F);
            this.txtGateway.ForeColor = System.Drawing.Color.DimGray;
            this.txtGateway.Location = new System.Drawing.Point(130, 98);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(209, 23);
            this.txtGateway.TabIndex = 173;
            // 
            // lblIp
            // 
            this.lblIp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIp.ForeColor = System.Drawing.Color.DimGray;
            this.lblIp.Location = new System.Drawing.Point(16, 15);
            this.lblIp.Name = "lblIp";
            this.lblIp.Size = new System.Drawing.Size(101, 32);
            this.lblIp.TabIndex = 174;
            this.lblIp.Text = "_IP";
            this.lblIp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCommPort
            // 
            this.txtCommPort.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCommPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtCommPort.Location = new System.Drawing.Point(287, 144);
            this.txtCommPort.Name = "txtCommPort";
            this.txtCommPort.Size = new System.Drawing.Size(53, 22);
            this.txtCommPort.TabIndex = 178;
            // 
            // lblCommPort
            // 
            this.lblCommPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblCommPort.Location = new System.Drawing.Point(59, 139);
            this.lblCommPort.Name = "lblCommPort";
            this.lblCommPort.Size = new System.Drawing.Size(175, 32);
            this.lblCommPort.TabIndex = 180;
            this.lblCommPort.Text = "_Communication Port";
            this.lblCommPort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtAudioServerPortRx
            // 
            this.txtAudioServerPortRx.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAudioServerPortRx.ForeColor = System.Drawing.Color.DimGray;
            this.txtAudioServerPortRx.Location = new System.Drawing.Point(286, 195);
            this.txtAudioServerPortRx.Name = "txtAudioServerPortRx";
            this.txtAudioServerPortRx.Size = new System.Drawing.Size(54, 22);
            this.txtAudioServerPortRx.TabIndex = 179;
            // 
            // lblAudioPortRx
            // 
            this.lblAudioPortRx.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAudioPortRx.ForeColor = System.Drawing.Color.DimGray;
            this.lblAudioPortRx.Location = new System.Drawing.Point(59, 190);
            this.lblAudioPortRx.Name = "lblAudioPortRx";
            this.lblAudioPortRx.Size = new System.Drawing.Size(174, 32);
            this.lblAudioPortRx.TabIndex = 181;
            this.lblAudioPortRx.Text = "_Audio server Port Rx";
            this.lblAudioPortRx.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSn
            // 
            this.txtSn.Font = new System.Drawing.Font("Arial", 12F);
            this.txtSn.ForeColor = System.Drawing.Color.DimGray;
            this.txtSn.Location = new System.Drawing.Point(169, 10);
            this.txtSn.Name = "txtSn";
            this.txtSn.Size = new System.Drawing.Size(174, 32);
            this.txtSn.TabIndex = 71;
            this.txtSn.Text = "_Serial Number";
            this.txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSn
            // 
            this.lblSn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSn.ForeColor = System.Drawing.Color.DimGray;
            this.lblSn.Location = new System.Drawing.Point(9, 10);
            this.lblSn.Name = "lblSn";
            this.lblSn.Size = new System.Drawing.Size(149, 32);
            this.lblSn.TabIndex = 70;
            this.lblSn.Text = "_Serial Number";
            this.lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBoard
            // 
            this.pnlBoard.BackColor = System.Drawing.Color.Transparent;
            this.pnlBoard.BackgroundImage = global::PanelAnchise.Properties.Resources.modulo_IFAMEVAC;
            this.pnlBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlBoard.Controls.Add(this.pcbFFT);
            this.pnlBoard.Controls.Add(this.pcbSPEAKERMONITOR);
            this.pnlBoard.Controls.Add(this.pcbMUSIC2);
            this.pnlBoard.Controls.Add(this.pcbAUX2);
            this.pnlBoard.Controls.Add(this.pcbPTT);
            this.pnlBoard.Controls.Add(this.pcbEMPAGER);
            this.pnlBoard.Controls.Add(this.pcbMUSIC1);
            this.pnlBoard.Controls.Add(this.pcbAUX1);
            this.pnlBoard.Controls.Add(this.pcbPAGER);
            this.pnlBoard.ForeColor = System.Drawing.Color.Transparent;
            this.pnlBoard.Location = new System.Drawing.Point(3, 45);
            this.pnlBoard.Name = "pnlBoard";
            this.pnlBoard.Size = new System.Drawing.Size(369, 196);
            this.pnlBoard.TabIndex = 69;
            this.pnlBoard.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pnlBoard_MouseDoubleClick);
            // 
            // pcbFFT
            // 
            this.pcbFFT.BackColor = System.Drawing.Color.Transparent;
            this.pcbFFT.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbFFT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbFFT.Location = new System.Drawing.Point(222, 59);
            this.pcbFFT.Name = "pcbFFT";
            this.pcbFFT.Size = new System.Drawing.Size(30, 30);
            this.pcbFFT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbFFT.TabIndex = 15;
            this.pcbFFT.TabStop = false;
            this.pcbFFT.Tag = "2";
            this.ttMenuButton.SetToolTip(this.pcbFFT, "FFT");
            this.pcbFFT.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbFFT.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbFFT.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbSPEAKERMONITOR
            // 
            this.pcbSPEAKERMONITOR.BackColor = System.Drawing.Color.Transparent;
            this.pcbSPEAKERMONITOR.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbSPEAKERMONITOR.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbSPEAKERMONITOR.Location = new System.Drawing.Point(26, 103);
            this.pcbSPEAKERMONITOR.Name = "pcbSPEAKERMONITOR";
            this.pcbSPEAKERMONITOR.Size = new System.Drawing.Size(33, 37);
            this.pcbSPEAKERMONITOR.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbSPEAKERMONITOR.TabIndex = 14;
            this.pcbSPEAKERMONITOR.TabStop = false;
            this.pcbSPEAKERMONITOR.Tag = "9";
            this.ttMenuButton.SetToolTip(this.pcbSPEAKERMONITOR, "SPEAKER MONITOR");
            this.pcbSPEAKERMONITOR.Visible = false;
            this.pcbSPEAKERMONITOR.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbSPEAKERMONITOR.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbSPEAKERMONITOR.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbMUSIC2
            // 
            this.pcbMUSIC2.BackColor = System.Drawing.Color.Transparent;
            this.pcbMUSIC2.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbMUSIC2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbMUSIC2.Location = new System.Drawing.Point(150, 59);
            this.pcbMUSIC2.Name = "pcbMUSIC2";
            this.pcbMUSIC2.Size = new System.Drawing.Size(30, 30);
            this.pcbMUSIC2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbMUSIC2.TabIndex = 13;
            this.pcbMUSIC2.TabStop = false;
            this.pcbMUSIC2.Tag = "3";
            this.ttMenuButton.SetToolTip(this.pcbMUSIC2, "MUSIC 2");
            this.pcbMUSIC2.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbMUSIC2.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbMUSIC2.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbAUX2
            // 
            this.pcbAUX2.BackColor = System.Drawing.Color.Transparent;
            this.pcbAUX2.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbAUX2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbAUX2.Location = new System.Drawing.Point(150, 102);
            this.pcbAUX2.Name = "pcbAUX2";
            this.pcbAUX2.Size = new System.Drawing.Size(30, 30);
            this.pcbAUX2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAUX2.TabIndex = 12;
            this.pcbAUX2.TabStop = false;
            this.pcbAUX2.Tag = "7";
            this.ttMenuButton.SetToolTip(this.pcbAUX2, "AUX 2");
            this.pcbAUX2.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbAUX2.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbAUX2.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbPTT
            // 
            this.pcbPTT.BackColor = System.Drawing.Color.Transparent;
            this.pcbPTT.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbPTT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbPTT.Location = new System.Drawing.Point(222, 102);
            this.pcbPTT.Name = "pcbPTT";
            this.pcbPTT.Size = new System.Drawing.Size(30, 30);
            this.pcbPTT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbPTT.TabIndex = 6;
            this.pcbPTT.TabStop = false;
            this.pcbPTT.Tag = "0";
            this.ttMenuButton.SetToolTip(this.pcbPTT, "PPT");
            this.pcbPTT.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbPTT.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbPTT.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbEMPAGER
            // 
            this.pcbEMPAGER.BackColor = System.Drawing.Color.Transparent;
            this.pcbEMPAGER.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbEMPAGER.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbEMPAGER.Location = new System.Drawing.Point(188, 102);
            this.pcbEMPAGER.Name = "pcbEMPAGER";
            this.pcbEMPAGER.Size = new System.Drawing.Size(30, 30);
            this.pcbEMPAGER.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbEMPAGER.TabIndex = 11;
            this.pcbEMPAGER.TabStop = false;
            this.pcbEMPAGER.Tag = "5";
            this.ttMenuButton.SetToolTip(this.pcbEMPAGER, "EMPAGER");
            this.pcbEMPAGER.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbEMPAGER.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbEMPAGER.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbMUSIC1
            // 
            this.pcbMUSIC1.BackColor = System.Drawing.Color.Transparent;
            this.pcbMUSIC1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbMUSIC1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbMUSIC1.Location = new System.Drawing.Point(118, 59);
            this.pcbMUSIC1.Name = "pcbMUSIC1";
            this.pcbMUSIC1.Size = new System.Drawing.Size(30, 30);
            this.pcbMUSIC1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbMUSIC1.TabIndex = 9;
            this.pcbMUSIC1.TabStop = false;
            this.pcbMUSIC1.Tag = "1";
            this.ttMenuButton.SetToolTip(this.pcbMUSIC1, "MUSIC 1");
            this.pcbMUSIC1.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbMUSIC1.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbMUSIC1.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbAUX1
            // 
            this.pcbAUX1.BackColor = System.Drawing.Color.Transparent;
            this.pcbAUX1.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbAUX1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbAUX1.Location = new System.Drawing.Point(118, 102);
            this.pcbAUX1.Name = "pcbAUX1";
            this.pcbAUX1.Size = new System.Drawing.Size(30, 30);
            this.pcbAUX1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbAUX1.TabIndex = 8;
            this.pcbAUX1.TabStop = false;
            this.pcbAUX1.Tag = "6";
            this.ttMenuButton.SetToolTip(this.pcbAUX1, "AUX 1");
            this.pcbAUX1.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbAUX1.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbAUX1.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            // 
            // pcbPAGER
            // 
            this.pcbPAGER.BackColor = System.Drawing.Color.Transparent;
            this.pcbPAGER.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icon_selected_blu;
            this.pcbPAGER.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pcbPAGER.Location = new System.Drawing.Point(188, 59);
            this.pcbPAGER.Name = "pcbPAGER";
            this.pcbPAGER.Size = new System.Drawing.Size(30, 30);
            this.pcbPAGER.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbPAGER.TabIndex = 7;
            this.pcbPAGER.TabStop = false;
            this.pcbPAGER.Tag = "4";
            this.ttMenuButton.SetToolTip(this.pcbPAGER, "PAGER");
            this.pcbPAGER.Click += new System.EventHandler(this.pcbPTT_Click);
            this.pcbPAGER.MouseLeave += new System.EventHandler(this.pcbPTT_MouseLeave);
            this.pcbPAGER.MouseHover += new System.EventHandler(this.pcbPTT_MouseHover);
            //
            // flwMenuAudioFiles
            //
            this.flwMenuAudioFiles.Controls.Add(this.btnLeggi);
            this.flwMenuAudioFiles.Controls.Add(this.btnScrivi);
            this.flwMenuAudioFiles.Controls.Add(this.btnLeggiSD);
            this.flwMenuAudioFiles.Controls.Add(this.btnLeggiDescittore);
            this.flwMenuAudioFiles.Controls.Add(this.btnScriviDescittore);
            this.flwMenuAudioFiles.Controls.Add(this.btnLoadImage);
            this.flwMenuAudioFiles.Controls.Add(this.btnSaveImage);
            this.flwMenuAudioFiles.Controls.Add(this.pictureBox3);
            this.flwMenuAudioFiles.Controls.Add(this.btnMusicAdd);
            this.flwMenuAudioFiles.Controls.Add(this.btnMusicDel);
            this.flwMenuAudioFiles.Controls.Add(this.btnPlay);
            this.flwMenuAudioFiles.Controls.Add(this.btnStop);
            this.flwMenuAudioFiles.Controls.Add(this.btnStipa);
            this.flwMenuAudioFiles.Controls.Add(this.btnSDClock);
            this.flwMenuAudioFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.flwMenuAudioFiles.Location = new System.Drawing.Point(0, 54);
            this.flwMenuAudioFiles.Name = "flwMenuAudioFiles";
            this.flwMenuAudioFiles.Padding = new System.Windows.Forms.Padding(5);
            this.flwMenuAudioFiles.Size = new System.Drawing.Size(1287, 54);
            this.flwMenuAudioFiles.TabIndex = 220;
            // 
            // btnLeggi
            // 
            this.btnLeggi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLeggi.AutoSize = true;
            this.btnLeggi.BackColor = System.Drawing.Color.Crimson;
            this.btnLeggi.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnLeggi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeggi.FlatAppearance.BorderSize = 0;
            this.btnLeggi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeggi.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeggi.ForeColor = System.Drawing.Color.White;
            this.btnLeggi.Location = new System.Drawing.Point(8, 8);
            this.btnLeggi.Name = "btnLeggi";
            this.btnLeggi.Size = new System.Drawing.Size(158, 40);
            this.btnLeggi.TabIndex = 206;
            this.btnLeggi.Tag = "_LEGGI";
            this.btnLeggi.Text = "_ANTEPRIMA LISTA";
            this.btnLeggi.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLeggi.UseVisualStyleBackColor = false;
            this.btnLeggi.Click += new System.EventHandler(this.btnLeggi_Click);
            // 
            // btnScrivi
            // 
            this.btnScrivi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnScrivi.AutoSize = true;
            this.btnScrivi.BackColor = System.Drawing.Color.Crimson;
            this.btnScrivi.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnScrivi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnScrivi.FlatAppearance.BorderSize = 0;
            this.btnScrivi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScrivi.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScrivi.ForeColor = System.Drawing.Color.White;
            this.btnScrivi.Location = new System.Drawing.Point(172, 8);
            this.btnScrivi.Name = "btnScrivi";
            this.btnScrivi.Size = new System.Drawing.Size(109, 40);
            this.btnScrivi.TabIndex = 207;
            this.btnScrivi.Tag = "_SCRIVI LI";
            this.btnScrivi.Text = "_SCRIVI";
            this.btnScrivi.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnScrivi.UseVisualStyleBackColor = false;
            this.btnScrivi.Click += new System.EventHandler(this.btnScrivi_Click);
            // 
            // btnLeggiSD
            // 
            this.btnLeggiSD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLeggiSD.AutoSize = true;
            this.btnLeggiSD.BackColor = System.Drawing.Color.Crimson;
            this.btnLeggiSD.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnLeggiSD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeggiSD.FlatAppearance.BorderSize = 0;
            this.btnLeggiSD.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeggiSD.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeggiSD.ForeColor = System.Drawing.Color.White;
            this.btnLeggiSD.Location = new System.Drawing.Point(287, 8);
            this.btnLeggiSD.Name = "btnLeggiSD";
            this.btnLeggiSD.Size = new System.Drawing.Size(117, 40);
            this.btnLeggiSD.TabIndex = 212;
            this.btnLeggiSD.Tag = "_LEGGISD";
            this.btnLeggiSD.Text = "_LEGGI DA SD";
            this.btnLeggiSD.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLeggiSD.UseVisualStyleBackColor = false;
            this.btnLeggiSD.Click += new System.EventHandler(this.btnLeggiSD_Click);
            // 
            // btnLeggiDescittore
            // 
            this.btnLeggiDescittore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLeggiDescittore.AutoSize = true;
            this.btnLeggiDescittore.BackColor = System.Drawing.Color.Crimson;
            this.btnLeggiDescittore.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnLeggiDescittore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLeggiDescittore.FlatAppearance.BorderSize = 0;
            this.btnLeggiDescittore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeggiDescittore.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLeggiDescittore.ForeColor = System.Drawing.Color.White;
            this.btnLeggiDescittore.Location = new System.Drawing.Point(410, 8);
            this.btnLeggiDescittore.Name = "btnLeggiDescittore";
            this.btnLeggiDescittore.Size = new System.Drawing.Size(169, 40);
            this.btnLeggiDescittore.TabIndex = 208;
            this.btnLeggiDescittore.Tag = "_trigger";
            this.btnLeggiDescittore.Text = "_LEGGI FILE AUDIO";
            this.btnLeggiDescittore.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLeggiDescittore.UseVisualStyleBackColor = false;
            this.btnLeggiDescittore.Click += new System.EventHandler(this.btnLeggiDescittore_Click);
            // 
            // btnScriviDescittore
            // 
            this.btnScriviDescittore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnScriviDescittore.AutoSize = true;
            this.btnScriviDescittore.BackColor = System.Drawing.Color.Crimson;
            this.btnScriviDescittore.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnScriviDescittore.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnScriviDescittore.FlatAppearance.BorderSize = 0;
            this.btnScriviDescittore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScriviDescittore.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScriviDescittore.ForeColor = System.Drawing.Color.White;
            this.btnScriviDescittore.Location = new System.Drawing.Point(585, 8);
            this.btnScriviDescittore.Name = "btnScriviDescittore";
            this.btnScriviDescittore.Size = new System.Drawing.Size(173, 40);
            this.btnScriviDescittore.TabIndex = 209;
            this.btnScriviDescittore.Tag = "_trigger";
            this.btnScriviDescittore.Text = "_SCRIVI FILE AUDIO";
            this.btnScriviDescittore.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnScriviDescittore.UseVisualStyleBackColor = false;
            this.btnScriviDescittore.Click += new System.EventHandler(this.btnScriviDescittore_Click);
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLoadImage.AutoSize = true;
            this.btnLoadImage.BackColor = System.Drawing.Color.Crimson;
            this.btnLoadImage.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnLoadImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnLoadImage.FlatAppearance.BorderSize = 0;
            this.btnLoadImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadImage.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadImage.ForeColor = System.Drawing.Color.White;
            this.btnLoadImage.Location = new System.Drawing.Point(764, 8);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(119, 40);
            this.btnLoadImage.TabIndex = 213;
            this.btnLoadImage.Tag = "_LOADIMAGE";
            this.btnLoadImage.Text = "_LOAD IMAGE";
            this.btnLoadImage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnLoadImage.UseVisualStyleBackColor = false;
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // btnSaveImage
            // 
            this.btnSaveImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSaveImage.AutoSize = true;
            this.btnSaveImage.BackColor = System.Drawing.Color.Crimson;
            this.btnSaveImage.BackgroundImage = global::PanelAnchise.Properties.Resources.button_switch_trigger;
            this.btnSaveImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSaveImage.FlatAppearance.BorderSize = 0;
            this.btnSaveImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveImage.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveImage.ForeColor = System.Drawing.Color.White;
            this.btnSaveImage.Location = new System.Drawing.Point(889, 8);
            this.btnSaveImage.Name = "btnSaveImage";
            this.btnSaveImage.Size = new System.Drawing.Size(119, 40);
            this.btnSaveImage.TabIndex = 214;
            this.btnSaveImage.Tag = "_SAVEIMAGE";
            this.btnSaveImage.Text = "_SAVE IMAGE";
            this.btnSaveImage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnSaveImage.UseVisualStyleBackColor = false;
            this.btnSaveImage.Click += new System.EventHandler(this.btnSaveImage_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox3.Location = new System.Drawing.Point(1014, 8);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(8, 40);
            this.pictureBox3.TabIndex = 211;
            this.pictureBox3.TabStop = false;
            // 
            // btnMusicAdd
            // 
            this.btnMusicAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMusicAdd.BackColor = System.Drawing.Color.Crimson;
            this.btnMusicAdd.BackgroundImage = global::PanelAnchise.Properties.Resources.button_music_add;
            this.btnMusicAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMusicAdd.FlatAppearance.BorderSize = 0;
            this.btnMusicAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMusicAdd.ForeColor = System.Drawing.Color.DimGray;
            this.btnMusicAdd.Location = new System.Drawing.Point(1028, 8);
            this.btnMusicAdd.Name = "btnMusicAdd";
            this.btnMusicAdd.Size = new System.Drawing.Size(40, 40);
            this.btnMusicAdd.TabIndex = 195;
            this.btnMusicAdd.Tag = "_LOAD_BTN";
            this.btnMusicAdd.UseVisualStyleBackColor = false;
            this.btnMusicAdd.Click += new System.EventHandler(this.btnMusicAdd_Click);
            // 
            // btnMusicDel
            // 
            this.btnMusicDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnMusicDel.BackColor = System.Drawing.Color.Crimson;
            this.btnMusicDel.BackgroundImage = global::PanelAnchise.Properties.Resources.button_music_del;
            this.btnMusicDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnMusicDel.FlatAppearance.BorderSize = 0;
            this.btnMusicDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMusicDel.ForeColor = System.Drawing.Color.DimGray;
            this.btnMusicDel.Location = new System.Drawing.Point(1074, 8);
            this.btnMusicDel.Name = "btnMusicDel";
            this.btnMusicDel.Size = new System.Drawing.Size(40, 40);
            this.btnMusicDel.TabIndex = 196;
            this.btnMusicDel.Tag = "_LOAD_OUT";
            this.btnMusicDel.UseVisualStyleBackColor = false;
            this.btnMusicDel.Click += new System.EventHandler(this.btnMusicDel_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPlay.BackColor = System.Drawing.Color.Crimson;
            this.btnPlay.BackgroundImage = global::PanelAnchise.Properties.Resources.button_music_play;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.ForeColor = System.Drawing.Color.DimGray;
            this.btnPlay.Location = new System.Drawing.Point(1120, 8);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(40, 40);
            this.btnPlay.TabIndex = 209;
            this.btnPlay.Tag = "_LOAD_BTN";
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStop.BackColor = System.Drawing.Color.Crimson;
            this.btnStop.BackgroundImage = global::PanelAnchise.Properties.Resources.button_music_stop;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.Enabled = false;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.ForeColor = System.Drawing.Color.DimGray;
            this.btnStop.Location = new System.Drawing.Point(1166, 8);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(40, 40);
            this.btnStop.TabIndex = 215;
            this.btnStop.Tag = "_LOAD_BTN";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStipa
            // 
            this.btnStipa.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnStipa.BackColor = System.Drawing.Color.Crimson;
            this.btnStipa.BackgroundImage = global::PanelAnchise.Properties.Resources.sound_meter;
            this.btnStipa.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStipa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStipa.FlatAppearance.BorderSize = 0;
            this.btnStipa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStipa.ForeColor = System.Drawing.Color.DimGray;
            this.btnStipa.Location = new System.Drawing.Point(1212, 8);
            this.btnStipa.Name = "btnStipa";
            this.btnStipa.Size = new System.Drawing.Size(40, 40);
            this.btnStipa.TabIndex = 216;
            this.btnStipa.Tag = "_LOAD_BTN";
            this.btnStipa.UseVisualStyleBackColor = false;
            this.btnStipa.Visible = false;
            this.btnStipa.Click += new System.EventHandler(this.btnStipa_Click);
            // 
            // btnSDClock
            // 
            this.btnSDClock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSDClock.BackColor = System.Drawing.Color.Crimson;
            this.btnSDClock.BackgroundImage = global::PanelAnchise.Properties.Resources.button_sd_clock;
            this.btnSDClock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSDClock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSDClock.FlatAppearance.BorderSize = 0;
            this.btnSDClock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSDClock.ForeColor = System.Drawing.Color.DimGray;
            this.btnSDClock.Location = new System.Drawing.Point(8, 54);
            this.btnSDClock.Name = "btnSDClock";
            this.btnSDClock.Size = new System.Drawing.Size(40, 40);
            this.btnSDClock.TabIndex = 217;
            this.btnSDClock.Tag = "2";
            this.btnSDClock.UseVisualStyleBackColor = false;
            this.btnSDClock.Visible = false;
            this.btnSDClock.Click += new System.EventHandler(this.btnSDClock_Click);
            // 
            // flpTitle
            // 
            this.flpTitle.AutoScroll = true;
            this.flpTitle.BackColor = System.Drawing.Color.Transparent;
            this.flpTitle.Controls.Add(this.pictureBox2);
            this.flpTitle.Controls.Add(this.btnAudioSource);
            this.flpTitle.Controls.Add(this.btnAudioServerTab);
            this.flpTitle.Controls.Add(this.btnPriorityTab);
            this.flpTitle.Controls.Add(this.btnSpiTab);
            this.flpTitle.Controls.Add(this.btnSDcardTab);
            this.flpTitle.Controls.Add(this.btnComposedMsg);
            this.flpTitle.Controls.Add(this.pictureBox1);
            this.flpTitle.Controls.Add(this.btnClear);
            this.flpTitle.Controls.Add(this.btnFormatSms);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
        }
    }
}
