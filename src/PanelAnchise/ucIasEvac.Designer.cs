namespace PanelAnchise
{
    partial class ucIasEvac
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
            this.pnlTop = new System.Windows.Forms.FlowLayoutPanel();
            this.ckbEvaluate = new System.Windows.Forms.CheckBox();
            this.ckbAcceptRearm = new System.Windows.Forms.CheckBox();
            this.ckbAcceptSilence = new System.Windows.Forms.CheckBox();
            this.lblEndMsgGroups = new System.Windows.Forms.Label();
            this.nudEndMsgGroups = new System.Windows.Forms.NumericUpDown();
            this.dgEvac = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvac)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.ckbEvaluate, this.ckbAcceptRearm, this.ckbAcceptSilence, this.lblEndMsgGroups, this.nudEndMsgGroups });
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 36);
            this.ckbEvaluate.AutoSize = true;
            this.ckbEvaluate.Text = "_Evaluate";
            this.ckbAcceptRearm.AutoSize = true;
            this.ckbAcceptRearm.Text = "_AcceptRearm";
            this.ckbAcceptSilence.AutoSize = true;
            this.ckbAcceptSilence.Text = "_AcceptSilence";
            this.lblEndMsgGroups.AutoSize = true;
            this.lblEndMsgGroups.Text = "_EndMsgGroups";
            this.nudEndMsgGroups.Maximum = 65535;
            // 
            // dgEvac
            // 
            this.dgEvac.AllowUserToAddRows = false;
            this.dgEvac.AllowUserToDeleteRows = false;
            this.dgEvac.Columns.Add("N", "N°");
            this.dgEvac.Columns.Add("EvacGroups", "_EvacGroups");
            this.dgEvac.Columns.Add("MsgForStdby", "_MsgForStdby");
            this.dgEvac.Columns.Add("MsgForAlert", "_MsgForAlert");
            this.dgEvac.Columns.Add("MsgForPreActive", "_MsgForPreActive");
            this.dgEvac.Columns.Add("MsgForActive", "_MsgForActive");
            this.dgEvac.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn() { Name = "Silenceble", HeaderText = "_Silenceble" });
            this.dgEvac.Columns.Add("Delay", "_Delay");
            this.dgEvac.Columns[0].ReadOnly = true;
            this.dgEvac.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEvac.Name = "dgEvac";
            this.dgEvac.RowHeadersVisible = false;
            // 
            // ucIasEvac
            // 
            this.Controls.Add(this.dgEvac);
            this.Controls.Add(this.pnlTop);
            this.Name = "ucIasEvac";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.ucIasEvac_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvac)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel pnlTop;
        private System.Windows.Forms.CheckBox ckbEvaluate;
        private System.Windows.Forms.CheckBox ckbAcceptRearm;
        private System.Windows.Forms.CheckBox ckbAcceptSilence;
        private System.Windows.Forms.Label lblEndMsgGroups;
        private System.Windows.Forms.NumericUpDown nudEndMsgGroups;
        private System.Windows.Forms.DataGridView dgEvac;
    }
}
