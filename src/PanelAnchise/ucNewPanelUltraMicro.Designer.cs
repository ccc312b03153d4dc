using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class ucNewPanelUltraMicro
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mainPanel = new Panel();
            tblModels = new TableLayoutPanel();
            panel1 = new Panel();
            panel2 = new Panel();
            pnlMax = new Panel();
            pnlMaxTitle = new Panel();
            pnlUltra = new Panel();
            panel5 = new Panel();
            pnlTitle = new Panel();
            lblSubTitle = new Label();
            lblTitle = new Label();
            panel3 = new Panel();
            panelMicro = new Panel();
            panel6 = new Panel();
            btnMicro = new PictureBox();
            pictureBox5 = new PictureBox();
            btnNewCompact = new PictureBox();
            pictureBox2 = new PictureBox();
            btnNewMax = new PictureBox();
            pictureBox1 = new PictureBox();
            btnUltra = new PictureBox();
            pictureBox3 = new PictureBox();
            mainPanel.SuspendLayout();
            tblModels.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            pnlMax.SuspendLayout();
            pnlMaxTitle.SuspendLayout();
            pnlUltra.SuspendLayout();
            panel5.SuspendLayout();
            pnlTitle.SuspendLayout();
            panelMicro.SuspendLayout();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnMicro).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnNewCompact).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnNewMax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnUltra).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            SuspendLayout();
            // 
            // mainPanel
            // 
            mainPanel.BackColor = Color.Transparent;
            mainPanel.Controls.Add(tblModels);
            mainPanel.Controls.Add(pnlTitle);
            mainPanel.Controls.Add(panel3);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = "mainPanel";
            mainPanel.Size = new Size(800, 600);
            mainPanel.TabIndex = 210;
            // 
            // tblModels
            // 
            tblModels.ColumnCount = 6;
            tblModels.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblModels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tblModels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tblModels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tblModels.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tblModels.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tblModels.Controls.Add(panelMicro, 1, 0);
            tblModels.Controls.Add(panel1, 4, 0);
            tblModels.Controls.Add(pnlMax, 3, 0);
            tblModels.Controls.Add(pnlUltra, 2, 0);
            tblModels.Dock = DockStyle.Fill;
            tblModels.Location = new Point(0, 100);
            tblModels.Name = "tblModels";
            tblModels.RowCount = 1;
            tblModels.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tblModels.Size = new Size(800, 400);
            tblModels.TabIndex = 228;
            // 
            // panel1
            // 
            panel1.Controls.Add(btnNewCompact);
            panel1.Controls.Add(panel2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(593, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(184, 394);
            panel1.TabIndex = 225;
            // 
            // panel2
            // 
            panel2.Controls.Add(pictureBox2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(184, 75);
            panel2.TabIndex = 225;
            panel2.Visible = false;
            // 
            // pnlMax
            // 
            pnlMax.Controls.Add(btnNewMax);
            pnlMax.Controls.Add(pnlMaxTitle);
            pnlMax.Dock = DockStyle.Fill;
            pnlMax.Location = new Point(403, 3);
            pnlMax.Name = "pnlMax";
            pnlMax.Size = new Size(184, 394);
            pnlMax.TabIndex = 227;
            // 
            // pnlMaxTitle
            // 
            pnlMaxTitle.Controls.Add(pictureBox1);
            pnlMaxTitle.Dock = DockStyle.Top;
            pnlMaxTitle.Location = new Point(0, 0);
            pnlMaxTitle.Name = "pnlMaxTitle";
            pnlMaxTitle.Size = new Size(184, 75);
            pnlMaxTitle.TabIndex = 224;
            pnlMaxTitle.Visible = false;
            // 
            // pnlUltra
            // 
            pnlUltra.Controls.Add(btnUltra);
            pnlUltra.Controls.Add(panel5);
            pnlUltra.Dock = DockStyle.Fill;
            pnlUltra.Location = new Point(213, 3);
            pnlUltra.Name = "pnlUltra";
            pnlUltra.Size = new Size(184, 394);
            pnlUltra.TabIndex = 228;
            // 
            // panel5
            // 
            panel5.Controls.Add(pictureBox3);
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new Size(184, 75);
            panel5.TabIndex = 226;
            panel5.Visible = false;
            // 
            // pnlTitle
            // 
            pnlTitle.Controls.Add(lblSubTitle);
            pnlTitle.Controls.Add(lblTitle);
            pnlTitle.Dock = DockStyle.Top;
            pnlTitle.Location = new Point(0, 0);
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Size = new Size(800, 100);
            pnlTitle.TabIndex = 226;
            // 
            // lblSubTitle
            // 
            lblSubTitle.Dock = DockStyle.Top;
            lblSubTitle.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblSubTitle.ForeColor = Color.DimGray;
            lblSubTitle.Location = new Point(0, 40);
            lblSubTitle.Name = "lblSubTitle";
            lblSubTitle.Size = new Size(800, 24);
            lblSubTitle.TabIndex = 226;
            lblSubTitle.Text = "oppure carica una soluzione salvata";
            lblSubTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            lblTitle.Dock = DockStyle.Top;
            lblTitle.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.DimGray;
            lblTitle.Location = new Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(800, 40);
            lblTitle.TabIndex = 225;
            lblTitle.Text = "Seleziona un modello di centrale";
            lblTitle.TextAlign = ContentAlignment.BottomCenter;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 500);
            panel3.Name = "panel3";
            panel3.Size = new Size(800, 100);
            panel3.TabIndex = 229;
            // 
            // panelMicro
            // 
            panelMicro.Controls.Add(btnMicro);
            panelMicro.Controls.Add(panel6);
            panelMicro.Dock = DockStyle.Fill;
            panelMicro.Location = new Point(23, 3);
            panelMicro.Name = "panelMicro";
            panelMicro.Size = new Size(184, 394);
            panelMicro.TabIndex = 230;
            // 
            // panel6
            // 
            panel6.Controls.Add(pictureBox5);
            panel6.Dock = DockStyle.Top;
            panel6.Location = new Point(0, 0);
            panel6.Name = "panel6";
            panel6.Size = new Size(184, 75);
            panel6.TabIndex = 225;
            panel6.Visible = false;
            // 
            // btnMicro
            // 
            btnMicro.Cursor = Cursors.Hand;
            btnMicro.Dock = DockStyle.Fill;
            btnMicro.Image = Properties.Resources.cabinet_micro;
            btnMicro.Location = new Point(0, 75);
            btnMicro.Name = "btnMicro";
            btnMicro.Size = new Size(184, 319);
            btnMicro.SizeMode = PictureBoxSizeMode.Zoom;
            btnMicro.TabIndex = 212;
            btnMicro.TabStop = false;
            btnMicro.Tag = "_MICRO";
            btnMicro.Click += btnNew_Click;
            btnMicro.MouseLeave += new_MouseLeave;
            btnMicro.MouseMove += new_MouseHover;
            // 
            // pictureBox5
            // 
            pictureBox5.Anchor = AnchorStyles.None;
            pictureBox5.Image = Properties.Resources.LogoPrevidiaCompact;
            pictureBox5.Location = new Point(-32, 15);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(248, 37);
            pictureBox5.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox5.TabIndex = 224;
            pictureBox5.TabStop = false;
            // 
            // btnNewCompact
            // 
            btnNewCompact.Cursor = Cursors.Hand;
            btnNewCompact.Dock = DockStyle.Fill;
            btnNewCompact.Image = Properties.Resources.cabinet_previdia_compact;
            btnNewCompact.Location = new Point(0, 75);
            btnNewCompact.Name = "btnNewCompact";
            btnNewCompact.Size = new Size(184, 319);
            btnNewCompact.SizeMode = PictureBoxSizeMode.Zoom;
            btnNewCompact.TabIndex = 212;
            btnNewCompact.TabStop = false;
            btnNewCompact.Tag = "_COMPACT";
            btnNewCompact.Click += btnNew_Click;
            btnNewCompact.MouseLeave += new_MouseLeave;
            btnNewCompact.MouseMove += new_MouseHover;
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = AnchorStyles.None;
            pictureBox2.Image = Properties.Resources.LogoPrevidiaCompact;
            pictureBox2.Location = new Point(-32, 15);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(248, 37);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 224;
            pictureBox2.TabStop = false;
            // 
            // btnNewMax
            // 
            btnNewMax.Cursor = Cursors.Hand;
            btnNewMax.Dock = DockStyle.Fill;
            btnNewMax.Image = Properties.Resources.cabinet_previdia;
            btnNewMax.Location = new Point(0, 75);
            btnNewMax.Name = "btnNewMax";
            btnNewMax.Size = new Size(184, 319);
            btnNewMax.SizeMode = PictureBoxSizeMode.Zoom;
            btnNewMax.TabIndex = 211;
            btnNewMax.TabStop = false;
            btnNewMax.Tag = "_MAX";
            btnNewMax.Click += btnNew_Click;
            btnNewMax.MouseLeave += new_MouseLeave;
            btnNewMax.MouseMove += new_MouseHover;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = AnchorStyles.None;
            pictureBox1.Image = Properties.Resources.LogoPrevidiaMax;
            pictureBox1.Location = new Point(-29, 15);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(245, 37);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 223;
            pictureBox1.TabStop = false;
            // 
            // btnUltra
            // 
            btnUltra.Cursor = Cursors.Hand;
            btnUltra.Dock = DockStyle.Fill;
            btnUltra.Image = Properties.Resources.Ultra;
            btnUltra.Location = new Point(0, 75);
            btnUltra.Name = "btnUltra";
            btnUltra.Size = new Size(184, 319);
            btnUltra.SizeMode = PictureBoxSizeMode.Zoom;
            btnUltra.TabIndex = 227;
            btnUltra.TabStop = false;
            btnUltra.Tag = "_ULTRA";
            btnUltra.Click += btnNew_Click;
            btnUltra.MouseLeave += new_MouseLeave;
            btnUltra.MouseMove += new_MouseHover;
            // 
            // pictureBox3
            // 
            pictureBox3.Anchor = AnchorStyles.None;
            pictureBox3.Image = Properties.Resources.LogoPrevidiaCompact;
            pictureBox3.Location = new Point(-32, 15);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(248, 37);
            pictureBox3.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox3.TabIndex = 224;
            pictureBox3.TabStop = false;
            // 
            // ucNewPanelUltraMicro
            // 
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            BackColor = Color.WhiteSmoke;
            Controls.Add(mainPanel);
            Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ForeColor = Color.DeepSkyBlue;
            Margin = new Padding(3, 4, 3, 4);
            Name = "ucNewPanelUltraMicro";
            Size = new Size(800, 600);
            mainPanel.ResumeLayout(false);
            tblModels.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            pnlMax.ResumeLayout(false);
            pnlMaxTitle.ResumeLayout(false);
            pnlUltra.ResumeLayout(false);
            panel5.ResumeLayout(false);
            pnlTitle.ResumeLayout(false);
            panelMicro.ResumeLayout(false);
            panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnMicro).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnNewCompact).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnNewMax).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnUltra).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
