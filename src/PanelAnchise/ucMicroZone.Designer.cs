namespace PanelAnchise
{
    partial class ucMicroZone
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMicroZone));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgMicro = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMicro)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1MinSize = 70;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgMicro);
            this.splitContainer1.Size = new System.Drawing.Size(1004, 646);
            this.splitContainer1.SplitterDistance = 70;
            this.splitContainer1.TabIndex = 0;
            // 
            // dgMicro
            // 
            this.dgMicro.AllowUserToAddRows = false;
            this.dgMicro.AllowUserToDeleteRows = false;
            this.dgMicro.AllowUserToResizeRows = false;
            this.dgMicro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgMicro.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgMicro.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgMicro.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMicro.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgMicro.ColumnHeadersHeight = 30;
            this.dgMicro.EnableHeadersVisualStyles = false;
            this.dgMicro.GridColor = System.Drawing.Color.Silver;
            this.dgMicro.Location = new System.Drawing.Point(0, 0);
            this.dgMicro.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgMicro.MultiSelect = false;
            this.dgMicro.Name = "dgMicro";
            this.dgMicro.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMicro.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgMicro.RowHeadersVisible = false;
            this.dgMicro.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgMicro.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgMicro.Size = new System.Drawing.Size(1004, 572);
            this.dgMicro.TabIndex = 19;
            this.dgMicro.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMicro_CellClick);
            this.dgMicro.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMicro_CellMouseEnter);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "group_no_select.gif");
            this.imageList1.Images.SetKeyName(1, "group_select_1.gif");
            this.imageList1.Images.SetKeyName(2, "group_select_multi.gif");
            this.imageList1.Images.SetKeyName(3, "zone-01.png");
            this.imageList1.Images.SetKeyName(4, "button_in_device.gif");
            this.imageList1.Images.SetKeyName(5, "button_out_device.gif");
            this.imageList1.Images.SetKeyName(6, "button_edit.png");
            // 
            // ucMicroZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucMicroZone";
            this.Size = new System.Drawing.Size(1004, 646);
            this.Load += new System.EventHandler(this.ucMicroZone_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ucMicroZone_Paint);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMicro)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.DataGridView dgMicro;
        private System.Windows.Forms.ImageList imageList1;
    }
}
