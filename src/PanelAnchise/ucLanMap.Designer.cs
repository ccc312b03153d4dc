using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class ucLanMap
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlTop;
        private Label lblMap;
        private ComboBox cmbMaps;
        private Label lblLabel;
        private TextBox txtLabel;
        private Panel pnlMap;
        private PictureBox pbMap;
        private ContextMenuStrip cmsMarker;
        private ToolStripMenuItem tsmElimina;
        private ToolTip ttMarker;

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
            this.pnlTop = new Panel();
            this.lblMap = new Label();
            this.cmbMaps = new ComboBox();
            this.lblLabel = new Label();
            this.txtLabel = new TextBox();
            this.pnlMap = new Panel();
            this.pbMap = new PictureBox();
            this.cmsMarker = new ContextMenuStrip(this.components);
            this.tsmElimina = new ToolStripMenuItem();
            this.ttMarker = new ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlMap.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).BeginInit();
            this.cmsMarker.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblMap);
            this.pnlTop.Controls.Add(this.cmbMaps);
            this.pnlTop.Controls.Add(this.lblLabel);
            this.pnlTop.Controls.Add(this.txtLabel);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(800, 40);
            // 
            // lblMap
            // 
            this.lblMap.Location = new Point(8, 11);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new Size(110, 20);
            // 
            // cmbMaps
            // 
            this.cmbMaps.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMaps.Location = new Point(120, 8);
            this.cmbMaps.Name = "cmbMaps";
            this.cmbMaps.Size = new Size(220, 24);
            this.cmbMaps.SelectedIndexChanged += new System.EventHandler(this.cmbMaps_SelectedIndexChanged);
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new Point(360, 11);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new Size(80, 20);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new Point(442, 8);
            this.txtLabel.MaxLength = 50;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new Size(220, 24);
            this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
            // 
            // pnlMap
            // 
            this.pnlMap.AutoScroll = true;
            this.pnlMap.Controls.Add(this.pbMap);
            this.pnlMap.Dock = DockStyle.Fill;
            this.pnlMap.Name = "pnlMap";
            // 
            // pbMap
            // 
            this.pbMap.Location = new Point(0, 0);
            this.pbMap.Name = "pbMap";
            this.pbMap.SizeMode = PictureBoxSizeMode.AutoSize;
            // 
            // cmsMarker
            // 
            this.cmsMarker.Items.AddRange(new ToolStripItem[] { this.tsmElimina });
            this.cmsMarker.Name = "cmsMarker";
            // 
            // tsmElimina
            // 
            this.tsmElimina.Name = "tsmElimina";
            this.tsmElimina.Click += new System.EventHandler(this.tsmElimina_Click);
            // 
            // ucLanMap
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pnlMap);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucLanMap";
            this.Size = new Size(800, 600);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMap.ResumeLayout(false);
            this.pnlMap.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).EndInit();
            this.cmsMarker.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
