namespace PanelAnchise
{
    partial class ucLogicProgram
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
            this.btnZone = new System.Windows.Forms.Button();
            this.btnGruppi = new System.Windows.Forms.Button();
            this.btnTimers = new System.Windows.Forms.Button();
            this.btnTrigger = new System.Windows.Forms.Button();
            this.btnLogger = new System.Windows.Forms.Button();
            this.btnFestivita = new System.Windows.Forms.Button();
            this.btnEquation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnZone
            // 
            this.btnZone.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZone.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZone.ForeColor = System.Drawing.Color.White;
            this.btnZone.Location = new System.Drawing.Point(23, 22);
            this.btnZone.Name = "btnZone";
            this.btnZone.Size = new System.Drawing.Size(162, 161);
            this.btnZone.TabIndex = 3;
            this.btnZone.Text = "_Zone";
            this.btnZone.UseVisualStyleBackColor = false;
            this.btnZone.Click += new System.EventHandler(this.btnZone_Click);
            // 
            // btnGruppi
            // 
            this.btnGruppi.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnGruppi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGruppi.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGruppi.ForeColor = System.Drawing.Color.White;
            this.btnGruppi.Location = new System.Drawing.Point(213, 22);
            this.btnGruppi.Name = "btnGruppi";
            this.btnGruppi.Size = new System.Drawing.Size(162, 161);
            this.btnGruppi.TabIndex = 4;
            this.btnGruppi.Text = "_Gruppi";
            this.btnGruppi.UseVisualStyleBackColor = false;
            this.btnGruppi.Click += new System.EventHandler(this.btnGruppi_Click);
            // 
            // btnTimers
            // 
            this.btnTimers.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTimers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimers.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTimers.ForeColor = System.Drawing.Color.White;
            this.btnTimers.Location = new System.Drawing.Point(405, 22);
            this.btnTimers.Name = "btnTimers";
            this.btnTimers.Size = new System.Drawing.Size(162, 161);
            this.btnTimers.TabIndex = 5;
            this.btnTimers.Text = "_Timers";
            this.btnTimers.UseVisualStyleBackColor = false;
            this.btnTimers.Click += new System.EventHandler(this.btnTimers_Click);
            // 
            // btnTrigger
            // 
            this.btnTrigger.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnTrigger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTrigger.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTrigger.ForeColor = System.Drawing.Color.White;
            this.btnTrigger.Location = new System.Drawing.Point(23, 269);
            this.btnTrigger.Name = "btnTrigger";
            this.btnTrigger.Size = new System.Drawing.Size(162, 161);
            this.btnTrigger.TabIndex = 6;
            this.btnTrigger.Text = "_Trigger";
            this.btnTrigger.UseVisualStyleBackColor = false;
            // 
            // btnLogger
            // 
            this.btnLogger.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnLogger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLogger.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLogger.ForeColor = System.Drawing.Color.White;
            this.btnLogger.Location = new System.Drawing.Point(405, 269);
            this.btnLogger.Name = "btnLogger";
            this.btnLogger.Size = new System.Drawing.Size(162, 161);
            this.btnLogger.TabIndex = 7;
            this.btnLogger.Text = "_Logger";
            this.btnLogger.UseVisualStyleBackColor = false;
            // 
            // btnFestivita
            // 
            this.btnFestivita.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnFestivita.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFestivita.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFestivita.ForeColor = System.Drawing.Color.White;
            this.btnFestivita.Location = new System.Drawing.Point(213, 269);
            this.btnFestivita.Name = "btnFestivita";
            this.btnFestivita.Size = new System.Drawing.Size(162, 161);
            this.btnFestivita.TabIndex = 8;
            this.btnFestivita.Text = "_Festivita";
            this.btnFestivita.UseVisualStyleBackColor = false;
            this.btnFestivita.Click += new System.EventHandler(this.btnFestivita_Click);
            // 
            // btnEquation
            // 
            this.btnEquation.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnEquation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEquation.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEquation.ForeColor = System.Drawing.Color.White;
            this.btnEquation.Location = new System.Drawing.Point(598, 22);
            this.btnEquation.Name = "btnEquation";
            this.btnEquation.Size = new System.Drawing.Size(162, 161);
            this.btnEquation.TabIndex = 9;
            this.btnEquation.Text = "_Equazioni";
            this.btnEquation.UseVisualStyleBackColor = false;
            this.btnEquation.Click += new System.EventHandler(this.btnEquation_Click);
            // 
            // ucLogicProgram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.btnEquation);
            this.Controls.Add(this.btnFestivita);
            this.Controls.Add(this.btnLogger);
            this.Controls.Add(this.btnTrigger);
            this.Controls.Add(this.btnTimers);
            this.Controls.Add(this.btnGruppi);
            this.Controls.Add(this.btnZone);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucLogicProgram";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnZone;
        private System.Windows.Forms.Button btnGruppi;
        private System.Windows.Forms.Button btnTimers;
        private System.Windows.Forms.Button btnTrigger;
        private System.Windows.Forms.Button btnLogger;
        private System.Windows.Forms.Button btnFestivita;
        private System.Windows.Forms.Button btnEquation;
    }
}
