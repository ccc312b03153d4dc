using MetroFramework;

namespace PanelAnchise {
    partial class FormOntruimingAlarm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOntruimingAlarm));
            this.pnlTable = new System.Windows.Forms.Panel();
            this.dgZone = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.ckbSelectable = new MetroFramework.Controls.MetroCheckBox();
            this.lblTimeoutReturnToEvac = new System.Windows.Forms.Label();
            this.lblTimeoutDisableEvac = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlDelay = new System.Windows.Forms.Panel();
            this.nudTimeoutReturnToEvac = new System.Windows.Forms.NumericUpDown();
            this.nudTimeoutDisableEvac = new System.Windows.Forms.NumericUpDown();
            this.lblMode = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.lblSelectable = new System.Windows.Forms.Label();
            this.lblUm2 = new System.Windows.Forms.Label();
            this.lblUm1 = new System.Windows.Forms.Label();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.imgButton = new System.Windows.Forms.ImageList(this.components);
            this.pnlTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlDelay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutReturnToEvac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutDisableEvac)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTable
            // 
            this.pnlTable.Controls.Add(this.dgZone);
            this.pnlTable.Location = new System.Drawing.Point(0, 29);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new System.Drawing.Size(448, 429);
            this.pnlTable.TabIndex = 9;
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            this.dgZone.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgZone.BackgroundColor = System.Drawing.Color.White;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgZone.ColumnHeadersHeight = 100;
            this.dgZone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.LightGray;
            this.dgZone.Location = new System.Drawing.Point(0, 0);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            this.dgZone.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(448, 429);
            this.dgZone.TabIndex = 207;
            this.dgZone.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellContentClick);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Crimson;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(287, 135);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(150, 38);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // ckbSelectable
            // 
            this.ckbSelectable.Location = new System.Drawing.Point(253, 70);
            this.ckbSelectable.Name = "ckbSelectable";
            this.ckbSelectable.Size = new System.Drawing.Size(17, 18);
            this.ckbSelectable.Style = (MetroColorStyle)15;
            this.ckbSelectable.TabIndex = 177;
            this.ckbSelectable.Text = "_Mai";
            this.ckbSelectable.UseSelectable = true;
            this.ckbSelectable.CheckedChanged += new System.EventHandler(this.ckbAutoAlarmDelayOut_CheckedChanged);
            // 
            // lblTimeoutReturnToEvac
            // 
            this.lblTimeoutReturnToEvac.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeoutReturnToEvac.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeoutReturnToEvac.Location = new System.Drawing.Point(8, 38);
            this.lblTimeoutReturnToEvac.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTimeoutReturnToEvac.Name = "lblTimeoutReturnToEvac";
            this.lblTimeoutReturnToEvac.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTimeoutReturnToEvac.Size = new System.Drawing.Size(210, 19);
            this.lblTimeoutReturnToEvac.TabIndex = 40;
            this.lblTimeoutReturnToEvac.Text = "_TimeoutReturnToEvac";
            this.lblTimeoutReturnToEvac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeoutDisableEvac
            // 
            this.lblTimeoutDisableEvac.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeoutDisableEvac.ForeColor = System.Drawing.Color.DimGray;
            this.lblTimeoutDisableEvac.Location = new System.Drawing.Point(8, 8);
            this.lblTimeoutDisableEvac.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTimeoutDisableEvac.Name = "lblTimeoutDisableEvac";
            this.lblTimeoutDisableEvac.Size = new System.Drawing.Size(210, 19);
            this.lblTimeoutDisableEvac.TabIndex = 38;
            this.lblTimeoutDisableEvac.Text = "_TimeoutDisableEvac";
            this.lblTimeoutDisableEvac.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.pnlDelay);
            this.pnlMain.Controls.Add(this.pnlTable);
            this.pnlMain.Controls.Add(this.pnlTitle);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(450, 644);
            this.pnlMain.TabIndex = 11;
            // 
            // pnlDelay
            // 
            this.pnlDelay.BackColor = System.Drawing.Color.Transparent;
            this.pnlDelay.Controls.Add(this.nudTimeoutReturnToEvac);
            this.pnlDelay.Controls.Add(this.nudTimeoutDisableEvac);
            this.pnlDelay.Controls.Add(this.lblMode);
            this.pnlDelay.Controls.Add(this.cmbMode);
            this.pnlDelay.Controls.Add(this.lblSelectable);
            this.pnlDelay.Controls.Add(this.lblUm2);
            this.pnlDelay.Controls.Add(this.lblUm1);
            this.pnlDelay.Controls.Add(this.btnOk);
            this.pnlDelay.Controls.Add(this.lblTimeoutDisableEvac);
            this.pnlDelay.Controls.Add(this.ckbSelectable);
            this.pnlDelay.Controls.Add(this.lblTimeoutReturnToEvac);
            this.pnlDelay.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDelay.Location = new System.Drawing.Point(0, 458);
            this.pnlDelay.Name = "pnlDelay";
            this.pnlDelay.Size = new System.Drawing.Size(448, 184);
            this.pnlDelay.TabIndex = 16;
            // 
            // nudTimeoutReturnToEvac
            // 
            this.nudTimeoutReturnToEvac.Location = new System.Drawing.Point(253, 40);
            this.nudTimeoutReturnToEvac.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudTimeoutReturnToEvac.Name = "nudTimeoutReturnToEvac";
            this.nudTimeoutReturnToEvac.Size = new System.Drawing.Size(80, 22);
            this.nudTimeoutReturnToEvac.TabIndex = 188;
            // 
            // nudTimeoutDisableEvac
            // 
            this.nudTimeoutDisableEvac.Location = new System.Drawing.Point(253, 10);
            this.nudTimeoutDisableEvac.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudTimeoutDisableEvac.Name = "nudTimeoutDisableEvac";
            this.nudTimeoutDisableEvac.Size = new System.Drawing.Size(80, 22);
            this.nudTimeoutDisableEvac.TabIndex = 187;
            // 
            // lblMode
            // 
            this.lblMode.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.DimGray;
            this.lblMode.Location = new System.Drawing.Point(8, 92);
            this.lblMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMode.Name = "lblMode";
            this.lblMode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblMode.Size = new System.Drawing.Size(207, 19);
            this.lblMode.TabIndex = 186;
            this.lblMode.Text = "_Mode";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.DropDownWidth = 300;
            this.cmbMode.FormattingEnabled = true;
            this.cmbMode.Location = new System.Drawing.Point(253, 92);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(184, 24);
            this.cmbMode.TabIndex = 185;
            // 
            // lblSelectable
            // 
            this.lblSelectable.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectable.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectable.Location = new System.Drawing.Point(8, 68);
            this.lblSelectable.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSelectable.Name = "lblSelectable";
            this.lblSelectable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblSelectable.Size = new System.Drawing.Size(210, 19);
            this.lblSelectable.TabIndex = 184;
            this.lblSelectable.Text = "_Selectable";
            this.lblSelectable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUm2
            // 
            this.lblUm2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUm2.ForeColor = System.Drawing.Color.DimGray;
            this.lblUm2.Location = new System.Drawing.Point(339, 40);
            this.lblUm2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUm2.Name = "lblUm2";
            this.lblUm2.Size = new System.Drawing.Size(74, 18);
            this.lblUm2.TabIndex = 183;
            this.lblUm2.Text = "_sec";
            this.lblUm2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUm1
            // 
            this.lblUm1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUm1.ForeColor = System.Drawing.Color.DimGray;
            this.lblUm1.Location = new System.Drawing.Point(339, 11);
            this.lblUm1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUm1.Name = "lblUm1";
            this.lblUm1.Size = new System.Drawing.Size(74, 18);
            this.lblUm1.TabIndex = 182;
            this.lblUm1.Text = "_sec";
            this.lblUm1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.pnlTitle.Size = new System.Drawing.Size(448, 29);
            this.pnlTitle.TabIndex = 15;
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
            this.btnClose.Location = new System.Drawing.Point(420, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnEsci_Click);
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.NullValue = resources.GetObject("dataGridViewCellStyle5.NullValue");
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.DimGray;
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewImageColumn1.FillWeight = 7.614213F;
            this.dataGridViewImageColumn1.HeaderText = "";
            this.dataGridViewImageColumn1.Image = global::PanelAnchise.Properties.Resources.next;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 30;
            // 
            // imgButton
            // 
            this.imgButton.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgButton.ImageStream")));
            this.imgButton.TransparentColor = System.Drawing.Color.Transparent;
            this.imgButton.Images.SetKeyName(0, "check_empty.png");
            this.imgButton.Images.SetKeyName(1, "checked.png");
            // 
            // FormOntruimingAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 644);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormOntruimingAlarm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupPropag_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormOntruimingAlarm_FormClosed);
            this.Load += new System.EventHandler(this.FormOntruimingAlarm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormOntruimingAlarm_KeyPress);
            this.pnlTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgZone)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlDelay.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutReturnToEvac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeoutDisableEvac)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion
        private System.Windows.Forms.Label lblTimeoutDisableEvac;
        public System.Windows.Forms.DataGridView dgZone;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.Label lblTimeoutReturnToEvac;
        private MetroFramework.Controls.MetroCheckBox ckbSelectable;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblUm2;
        private System.Windows.Forms.Label lblUm1;
        private System.Windows.Forms.ImageList imgButton;
        private System.Windows.Forms.Panel pnlDelay;
        private System.Windows.Forms.Panel pnlTable;
        private System.Windows.Forms.Label lblSelectable;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.NumericUpDown nudTimeoutReturnToEvac;
        private System.Windows.Forms.NumericUpDown nudTimeoutDisableEvac;
    }
}
