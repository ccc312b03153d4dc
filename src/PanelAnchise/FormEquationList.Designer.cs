namespace PanelAnchise {
    partial class FormEquationList {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEquationList));
            this.dgEquation = new System.Windows.Forms.DataGridView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnClosePanel = new System.Windows.Forms.Button();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.scGroupPoint = new System.Windows.Forms.SplitContainer();
            this.listPuntiIn = new System.Windows.Forms.ListView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblInput = new System.Windows.Forms.Label();
            this.listPuntOut = new System.Windows.Forms.ListView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblOut = new System.Windows.Forms.Label();
            this.imgLST_Inim_H = new System.Windows.Forms.ImageList(this.components);
            this.lblGruppo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgEquation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scGroupPoint)).BeginInit();
            this.scGroupPoint.Panel1.SuspendLayout();
            this.scGroupPoint.Panel2.SuspendLayout();
            this.scGroupPoint.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgEquation
            // 
            this.dgEquation.AllowUserToAddRows = false;
            this.dgEquation.AllowUserToDeleteRows = false;
            this.dgEquation.AllowUserToResizeColumns = false;
            this.dgEquation.AllowUserToResizeRows = false;
            this.dgEquation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgEquation.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgEquation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgEquation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgEquation.ColumnHeadersHeight = 30;
            this.dgEquation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEquation.EnableHeadersVisualStyles = false;
            this.dgEquation.GridColor = System.Drawing.Color.Silver;
            this.dgEquation.Location = new System.Drawing.Point(0, 0);
            this.dgEquation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgEquation.MultiSelect = false;
            this.dgEquation.Name = "dgEquation";
            this.dgEquation.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgEquation.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgEquation.RowHeadersVisible = false;
            this.dgEquation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgEquation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgEquation.Size = new System.Drawing.Size(969, 579);
            this.dgEquation.TabIndex = 20;
            this.dgEquation.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgEquation_CellContentClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.splitContainer1.Panel1.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer1.Panel1.Controls.Add(this.btnClose);
            this.splitContainer1.Panel1.Controls.Add(this.lblTitle);
            this.splitContainer1.Panel1MinSize = 30;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.pnlInfo);
            this.splitContainer1.Panel2.Controls.Add(this.dgEquation);
            this.splitContainer1.Size = new System.Drawing.Size(969, 613);
            this.splitContainer1.SplitterDistance = 30;
            this.splitContainer1.TabIndex = 21;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(940, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 61;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Crimson;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(969, 30);
            this.lblTitle.TabIndex = 60;
            this.lblTitle.Text = "_Impostazioni";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.Click += new System.EventHandler(this.lblTitle_Click);
            // 
            // pnlInfo
            // 
            this.pnlInfo.AutoScroll = true;
            this.pnlInfo.BackColor = System.Drawing.Color.White;
            this.pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInfo.Controls.Add(this.splitContainer2);
            this.pnlInfo.Location = new System.Drawing.Point(186, 125);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(615, 361);
            this.pnlInfo.TabIndex = 21;
            this.pnlInfo.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer2.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.splitContainer2.Panel1.Controls.Add(this.btnClosePanel);
            this.splitContainer2.Panel1.Controls.Add(this.lblGruppo);
            this.splitContainer2.Panel1MinSize = 30;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.scGroupPoint);
            this.splitContainer2.Panel2.Controls.Add(this.dgZone);
            this.splitContainer2.Size = new System.Drawing.Size(613, 359);
            this.splitContainer2.SplitterDistance = 30;
            this.splitContainer2.TabIndex = 22;
            // 
            // btnClosePanel
            // 
            this.btnClosePanel.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClosePanel.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClosePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClosePanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClosePanel.FlatAppearance.BorderSize = 0;
            this.btnClosePanel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClosePanel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClosePanel.Location = new System.Drawing.Point(585, 2);
            this.btnClosePanel.Name = "btnClosePanel";
            this.btnClosePanel.Size = new System.Drawing.Size(25, 25);
            this.btnClosePanel.TabIndex = 61;
            this.btnClosePanel.UseVisualStyleBackColor = false;
            this.btnClosePanel.Click += new System.EventHandler(this.btnClosePanel_Click);
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgZone.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgZone.ColumnHeadersHeight = 30;
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.Silver;
            this.dgZone.Location = new System.Drawing.Point(0, 0);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            this.dgZone.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(613, 325);
            this.dgZone.TabIndex = 20;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Image1.bmp");
            this.imageList1.Images.SetKeyName(1, "button_check_GR_White.bmp");
            // 
            // scGroupPoint
            // 
            this.scGroupPoint.BackColor = System.Drawing.Color.Transparent;
            this.scGroupPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scGroupPoint.Location = new System.Drawing.Point(0, 0);
            this.scGroupPoint.Name = "scGroupPoint";
            // 
            // scGroupPoint.Panel1
            // 
            this.scGroupPoint.Panel1.AutoScroll = true;
            this.scGroupPoint.Panel1.Controls.Add(this.listPuntiIn);
            this.scGroupPoint.Panel1.Controls.Add(this.panel2);
            // 
            // scGroupPoint.Panel2
            // 
            this.scGroupPoint.Panel2.Controls.Add(this.listPuntOut);
            this.scGroupPoint.Panel2.Controls.Add(this.panel4);
            this.scGroupPoint.Size = new System.Drawing.Size(613, 325);
            this.scGroupPoint.SplitterDistance = 326;
            this.scGroupPoint.TabIndex = 21;
            this.scGroupPoint.Visible = false;
            // 
            // listPuntiIn
            // 
            this.listPuntiIn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listPuntiIn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listPuntiIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntiIn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listPuntiIn.ForeColor = System.Drawing.Color.DimGray;
            this.listPuntiIn.HideSelection = false;
            this.listPuntiIn.Location = new System.Drawing.Point(0, 28);
            this.listPuntiIn.Name = "listPuntiIn";
            this.listPuntiIn.Size = new System.Drawing.Size(326, 297);
            this.listPuntiIn.TabIndex = 108;
            this.listPuntiIn.UseCompatibleStateImageBehavior = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.lblInput);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(326, 28);
            this.panel2.TabIndex = 215;
            // 
            // lblInput
            // 
            this.lblInput.BackColor = System.Drawing.Color.Transparent;
            this.lblInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInput.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput.ForeColor = System.Drawing.Color.DimGray;
            this.lblInput.Location = new System.Drawing.Point(0, 0);
            this.lblInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(326, 28);
            this.lblInput.TabIndex = 115;
            this.lblInput.Text = "_Activate the Group";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listPuntOut
            // 
            this.listPuntOut.BackColor = System.Drawing.Color.WhiteSmoke;
            this.listPuntOut.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listPuntOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPuntOut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listPuntOut.ForeColor = System.Drawing.Color.DimGray;
            this.listPuntOut.HideSelection = false;
            this.listPuntOut.Location = new System.Drawing.Point(0, 28);
            this.listPuntOut.Name = "listPuntOut";
            this.listPuntOut.Size = new System.Drawing.Size(283, 297);
            this.listPuntOut.TabIndex = 14;
            this.listPuntOut.UseCompatibleStateImageBehavior = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel4.Controls.Add(this.lblOut);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(283, 28);
            this.panel4.TabIndex = 215;
            // 
            // lblOut
            // 
            this.lblOut.BackColor = System.Drawing.Color.Transparent;
            this.lblOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOut.ForeColor = System.Drawing.Color.DimGray;
            this.lblOut.Location = new System.Drawing.Point(0, 0);
            this.lblOut.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOut.Name = "lblOut";
            this.lblOut.Size = new System.Drawing.Size(283, 28);
            this.lblOut.TabIndex = 116;
            this.lblOut.Text = "_Activated group";
            this.lblOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imgLST_Talmenex_H
            // 
            this.imgLST_Inim_H.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_Talmenex_H.ImageStream")));
            this.imgLST_Inim_H.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_Inim_H.Images.SetKeyName(0, "0_device_sens_fumo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(1, "1_device_sens_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(2, "2_device_sens_fumo_temp.gif");
            this.imgLST_Inim_H.Images.SetKeyName(3, "3_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(4, "4_device_modulo_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(5, "5_device_modulo_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(6, "6_device_sounder.gif");
            this.imgLST_Inim_H.Images.SetKeyName(7, "7_device_modulo_INOUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(8, "8_device_micromodulo.gif");
            this.imgLST_Inim_H.Images.SetKeyName(9, "9_device_term_IN.gif");
            this.imgLST_Inim_H.Images.SetKeyName(10, "10_device_sens_gas.gif");
            this.imgLST_Inim_H.Images.SetKeyName(11, "11_device_alimentatore.gif");
            this.imgLST_Inim_H.Images.SetKeyName(12, "12_device_lampada.gif");
            this.imgLST_Inim_H.Images.SetKeyName(13, "13_device_44_IN_OUT.gif");
            this.imgLST_Inim_H.Images.SetKeyName(14, "14_device_nac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(15, "15_device_rele.gif");
            this.imgLST_Inim_H.Images.SetKeyName(16, "16_device_16io.gif");
            this.imgLST_Inim_H.Images.SetKeyName(17, "17_device_equaz.gif");
            this.imgLST_Inim_H.Images.SetKeyName(18, "18_device_ext.gif");
            this.imgLST_Inim_H.Images.SetKeyName(19, "19_device_psu.gif");
            this.imgLST_Inim_H.Images.SetKeyName(20, "20_device_evac.gif");
            this.imgLST_Inim_H.Images.SetKeyName(21, "21_device_evac_end.gif");
            this.imgLST_Inim_H.Images.SetKeyName(22, "22_device_mimic.gif");
            this.imgLST_Inim_H.Images.SetKeyName(23, "23_device_loop.gif");
            this.imgLST_Inim_H.Images.SetKeyName(24, "24_device_callpoint.gif");
            this.imgLST_Inim_H.Images.SetKeyName(25, "Talmenex_Evac1.png");
            this.imgLST_Inim_H.Images.SetKeyName(26, "terminale OUT.gif");
            // 
            // lblGruppo
            // 
            this.lblGruppo.BackColor = System.Drawing.Color.Transparent;
            this.lblGruppo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGruppo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGruppo.ForeColor = System.Drawing.Color.Crimson;
            this.lblGruppo.Location = new System.Drawing.Point(0, 0);
            this.lblGruppo.Name = "lblGruppo";
            this.lblGruppo.Size = new System.Drawing.Size(613, 30);
            this.lblGruppo.TabIndex = 62;
            this.lblGruppo.Text = "_Impostazioni";
            this.lblGruppo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormEquationList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(969, 613);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormEquationList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormEquationList_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgEquation)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.scGroupPoint.Panel1.ResumeLayout(false);
            this.scGroupPoint.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGroupPoint)).EndInit();
            this.scGroupPoint.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.DataGridView dgEquation;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnClosePanel;
        public System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.SplitContainer scGroupPoint;
        private System.Windows.Forms.ListView listPuntiIn;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.ListView listPuntOut;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.Label lblOut;
        private System.Windows.Forms.ImageList imgLST_Inim_H;
        private System.Windows.Forms.Label lblGruppo;
    }
}
