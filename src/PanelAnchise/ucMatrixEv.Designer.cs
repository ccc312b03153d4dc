using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PanelAnchise
{
    public partial class ucMatrixEv : UserControl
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
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucMatrixEv));
            this.dgMatrix = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.btnHideEmpty = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnFill = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnCsv = new System.Windows.Forms.Button();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgMatrix)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.flpTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgMatrix
            // 
            this.dgMatrix.AllowUserToAddRows = false;
            this.dgMatrix.AllowUserToDeleteRows = false;
            this.dgMatrix.AllowUserToResizeRows = false;
            this.dgMatrix.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgMatrix.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgMatrix.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgMatrix.ColumnHeadersHeight = 100;
            this.dgMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMatrix.EnableHeadersVisualStyles = false;
            this.dgMatrix.GridColor = System.Drawing.Color.Silver;
            this.dgMatrix.Location = new System.Drawing.Point(10, 10);
            this.dgMatrix.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgMatrix.MultiSelect = false;
            this.dgMatrix.Name = "dgMatrix";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgMatrix.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgMatrix.RowHeadersVisible = false;
            this.dgMatrix.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgMatrix.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMatrix.Size = new System.Drawing.Size(780, 526);
            this.dgMatrix.TabIndex = 15;
            this.dgMatrix.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatrix_CellClick);
            this.dgMatrix.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatrix_CellDoubleClick);
            this.dgMatrix.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgMatrix_CellMouseEnter);
            this.dgMatrix.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgMatrix_CellMouseMove);
            this.dgMatrix.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgMatrix_CellPainting);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "empty.gif");
            this.imageList1.Images.SetKeyName(1, "general_icon_linked.gif");
            this.imageList1.Images.SetKeyName(2, "general_empty_matrix.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlMain.Controls.Add(this.pnlFill);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(800, 600);
            this.pnlMain.TabIndex = 22;
            // 
            // pnlFill
            // 
            this.pnlFill.BackColor = System.Drawing.Color.Transparent;
            this.pnlFill.Controls.Add(this.dgMatrix);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 54);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Padding = new System.Windows.Forms.Padding(10);
            this.pnlFill.Size = new System.Drawing.Size(800, 546);
            this.pnlFill.TabIndex = 215;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Controls.Add(this.flpTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.ForeColor = System.Drawing.Color.DimGray;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(800, 54);
            this.pnlTop.TabIndex = 214;
            // 
            // flpTitle
            // 
            this.flpTitle.Controls.Add(this.btnHideEmpty);
            this.flpTitle.Controls.Add(this.btnPrint);
            this.flpTitle.Controls.Add(this.btnFill);
            this.flpTitle.Controls.Add(this.btnClearAll);
            this.flpTitle.Controls.Add(this.pictureBox2);
            this.flpTitle.Controls.Add(this.btnCsv);
            this.flpTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTitle.Location = new System.Drawing.Point(0, 0);
            this.flpTitle.Name = "flpTitle";
            this.flpTitle.Padding = new System.Windows.Forms.Padding(5);
            this.flpTitle.Size = new System.Drawing.Size(800, 54);
            this.flpTitle.TabIndex = 214;
            // 
            // btnHideEmpty
            // 
            this.btnHideEmpty.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnHideEmpty.BackColor = System.Drawing.Color.Crimson;
            this.btnHideEmpty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHideEmpty.BackgroundImage")));
            this.btnHideEmpty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnHideEmpty.FlatAppearance.BorderSize = 0;
            this.btnHideEmpty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHideEmpty.ForeColor = System.Drawing.Color.DimGray;
            this.btnHideEmpty.Location = new System.Drawing.Point(8, 8);
            this.btnHideEmpty.Name = "btnHideEmpty";
            this.btnHideEmpty.Size = new System.Drawing.Size(40, 40);
            this.btnHideEmpty.TabIndex = 169;
            this.btnHideEmpty.Tag = "2";
            this.btnHideEmpty.UseVisualStyleBackColor = false;
            this.btnHideEmpty.Click += new System.EventHandler(this.btnHideEmpty_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrint.BackColor = System.Drawing.Color.Crimson;
            this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.DimGray;
            this.btnPrint.Location = new System.Drawing.Point(54, 8);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 40);
            this.btnPrint.TabIndex = 211;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnFill
            // 
            this.btnFill.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFill.BackColor = System.Drawing.Color.Crimson;
            this.btnFill.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFill.BackgroundImage")));
            this.btnFill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFill.FlatAppearance.BorderSize = 0;
            this.btnFill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFill.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFill.ForeColor = System.Drawing.Color.White;
            this.btnFill.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnFill.Location = new System.Drawing.Point(100, 8);
            this.btnFill.Name = "btnFill";
            this.btnFill.Size = new System.Drawing.Size(40, 40);
            this.btnFill.TabIndex = 212;
            this.btnFill.UseVisualStyleBackColor = false;
            this.btnFill.Click += new System.EventHandler(this.btnFill_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnClearAll.BackColor = System.Drawing.Color.Crimson;
            this.btnClearAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearAll.BackgroundImage")));
            this.btnClearAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnClearAll.FlatAppearance.BorderSize = 0;
            this.btnClearAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearAll.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClearAll.ForeColor = System.Drawing.Color.White;
            this.btnClearAll.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnClearAll.Location = new System.Drawing.Point(146, 8);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(40, 40);
            this.btnClearAll.TabIndex = 173;
            this.btnClearAll.UseVisualStyleBackColor = false;
            this.btnClearAll.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(192, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(8, 40);
            this.pictureBox2.TabIndex = 175;
            this.pictureBox2.TabStop = false;
            // 
            // btnCsv
            // 
            this.btnCsv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCsv.BackColor = System.Drawing.Color.Crimson;
            this.btnCsv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCsv.BackgroundImage")));
            this.btnCsv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCsv.FlatAppearance.BorderSize = 0;
            this.btnCsv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCsv.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCsv.ForeColor = System.Drawing.Color.White;
            this.btnCsv.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnCsv.Location = new System.Drawing.Point(206, 8);
            this.btnCsv.Name = "btnCsv";
            this.btnCsv.Size = new System.Drawing.Size(40, 40);
            this.btnCsv.TabIndex = 213;
            this.btnCsv.UseVisualStyleBackColor = false;
            this.btnCsv.Click += new System.EventHandler(this.btnCsv_Click);
            // 
            // ucMatrixEv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucMatrixEv";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.ucMatrixEv_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgMatrix)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.flpTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.FlowLayoutPanel flpTitle;
        private System.Windows.Forms.Button btnHideEmpty;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolTip ttMenuButton;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnFill;
        private System.Windows.Forms.Button btnCsv;
    }
}
