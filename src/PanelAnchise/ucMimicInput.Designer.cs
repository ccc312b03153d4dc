namespace PanelAnchise
{
    partial class ucMimicInput
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary> 
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbL2Required = new System.Windows.Forms.CheckBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cmbFunction = new System.Windows.Forms.ComboBox();
            this.cmbOffActionID = new System.Windows.Forms.ComboBox();
            this.lblOffActionID = new System.Windows.Forms.Label();
            this.cmbOnActionID = new System.Windows.Forms.ComboBox();
            this.lblOnActionID = new System.Windows.Forms.Label();
            this.lblNumLed = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.PictureBox();
            this.btnOffActionID = new System.Windows.Forms.Button();
            this.btnOnActionID = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).BeginInit();
            this.SuspendLayout();
            // 
            // ckbL2Required
            // 
            this.ckbL2Required.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbL2Required.Font = new System.Drawing.Font("Arial", 9F);
            this.ckbL2Required.ForeColor = System.Drawing.Color.DimGray;
            this.ckbL2Required.Location = new System.Drawing.Point(11, 131);
            this.ckbL2Required.Name = "ckbL2Required";
            this.ckbL2Required.Size = new System.Drawing.Size(168, 38);
            this.ckbL2Required.TabIndex = 176;
            this.ckbL2Required.Text = "_L2Required";
            this.ckbL2Required.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbL2Required.UseVisualStyleBackColor = true;
            // 
            // lblFunction
            // 
            this.lblFunction.Font = new System.Drawing.Font("Arial", 9F);
            this.lblFunction.ForeColor = System.Drawing.Color.DimGray;
            this.lblFunction.Location = new System.Drawing.Point(11, 30);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(154, 30);
            this.lblFunction.TabIndex = 178;
            this.lblFunction.Text = "_Function";
            this.lblFunction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbFunction
            // 
            this.cmbFunction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunction.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbFunction.FormattingEnabled = true;
            this.cmbFunction.Items.AddRange(new object[] {
            "GROUP",
            "ZONE",
            "POINT",
            "PANEL",
            "TIMER",
            "NUMBER",
            "EQUATION",
            "FESTIVE"});
            this.cmbFunction.Location = new System.Drawing.Point(165, 34);
            this.cmbFunction.Name = "cmbFunction";
            this.cmbFunction.Size = new System.Drawing.Size(171, 24);
            this.cmbFunction.TabIndex = 177;
            this.cmbFunction.SelectionChangeCommitted += new System.EventHandler(this.cmbFunction_SelectionChangeCommitted);
            // 
            // cmbOffActionID
            // 
            this.cmbOffActionID.BackColor = System.Drawing.Color.White;
            this.cmbOffActionID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOffActionID.Enabled = false;
            this.cmbOffActionID.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbOffActionID.ForeColor = System.Drawing.Color.Black;
            this.cmbOffActionID.FormattingEnabled = true;
            this.cmbOffActionID.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbOffActionID.Location = new System.Drawing.Point(165, 106);
            this.cmbOffActionID.Name = "cmbOffActionID";
            this.cmbOffActionID.Size = new System.Drawing.Size(148, 24);
            this.cmbOffActionID.TabIndex = 184;
            // 
            // lblOffActionID
            // 
            this.lblOffActionID.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOffActionID.ForeColor = System.Drawing.Color.DimGray;
            this.lblOffActionID.Location = new System.Drawing.Point(11, 102);
            this.lblOffActionID.Name = "lblOffActionID";
            this.lblOffActionID.Size = new System.Drawing.Size(154, 30);
            this.lblOffActionID.TabIndex = 182;
            this.lblOffActionID.Text = "_OffActionID";
            this.lblOffActionID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbOnActionID
            // 
            this.cmbOnActionID.BackColor = System.Drawing.Color.White;
            this.cmbOnActionID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOnActionID.Enabled = false;
            this.cmbOnActionID.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbOnActionID.ForeColor = System.Drawing.Color.Black;
            this.cmbOnActionID.FormattingEnabled = true;
            this.cmbOnActionID.Items.AddRange(new object[] {
            "Nessun Preallarme <0>",
            "Preallarme solo in modo Giorno <1>",
            "Preallarme sempre <2>",
            "Preallarme solo in modo notte <3>"});
            this.cmbOnActionID.Location = new System.Drawing.Point(165, 70);
            this.cmbOnActionID.Name = "cmbOnActionID";
            this.cmbOnActionID.Size = new System.Drawing.Size(148, 24);
            this.cmbOnActionID.TabIndex = 181;
            // 
            // lblOnActionID
            // 
            this.lblOnActionID.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOnActionID.ForeColor = System.Drawing.Color.DimGray;
            this.lblOnActionID.Location = new System.Drawing.Point(11, 66);
            this.lblOnActionID.Name = "lblOnActionID";
            this.lblOnActionID.Size = new System.Drawing.Size(154, 30);
            this.lblOnActionID.TabIndex = 179;
            this.lblOnActionID.Text = "_OnActionID";
            this.lblOnActionID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNumLed
            // 
            this.lblNumLed.AutoSize = true;
            this.lblNumLed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumLed.ForeColor = System.Drawing.Color.Crimson;
            this.lblNumLed.Location = new System.Drawing.Point(46, 6);
            this.lblNumLed.Name = "lblNumLed";
            this.lblNumLed.Size = new System.Drawing.Size(35, 17);
            this.lblNumLed.TabIndex = 185;
            this.lblNumLed.Text = "_Led";
            // 
            // splitter1
            // 
            this.splitter1.Image = global::PanelAnchise.Properties.Resources.splitter_lamp;
            this.splitter1.Location = new System.Drawing.Point(6, 5);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(332, 20);
            this.splitter1.TabIndex = 196;
            this.splitter1.TabStop = false;
            // 
            // btnOffActionID
            // 
            this.btnOffActionID.BackColor = System.Drawing.Color.Crimson;
            this.btnOffActionID.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnOffActionID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOffActionID.FlatAppearance.BorderSize = 0;
            this.btnOffActionID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOffActionID.ForeColor = System.Drawing.Color.White;
            this.btnOffActionID.Location = new System.Drawing.Point(312, 106);
            this.btnOffActionID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOffActionID.Name = "btnOffActionID";
            this.btnOffActionID.Size = new System.Drawing.Size(24, 24);
            this.btnOffActionID.TabIndex = 197;
            this.btnOffActionID.Tag = "_start_timer";
            this.btnOffActionID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOffActionID.UseVisualStyleBackColor = false;
            this.btnOffActionID.Click += new System.EventHandler(this.btnOffActionID_Click);
            // 
            // btnOnActionID
            // 
            this.btnOnActionID.BackColor = System.Drawing.Color.Crimson;
            this.btnOnActionID.BackgroundImage = global::PanelAnchise.Properties.Resources.button_edit;
            this.btnOnActionID.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOnActionID.FlatAppearance.BorderSize = 0;
            this.btnOnActionID.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnActionID.ForeColor = System.Drawing.Color.White;
            this.btnOnActionID.Location = new System.Drawing.Point(312, 70);
            this.btnOnActionID.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOnActionID.Name = "btnOnActionID";
            this.btnOnActionID.Size = new System.Drawing.Size(24, 24);
            this.btnOnActionID.TabIndex = 198;
            this.btnOnActionID.Tag = "_start_timer";
            this.btnOnActionID.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnOnActionID.UseVisualStyleBackColor = false;
            this.btnOnActionID.Click += new System.EventHandler(this.btnOnActionID_Click);
            // 
            // ucMimicInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnOnActionID);
            this.Controls.Add(this.btnOffActionID);
            this.Controls.Add(this.lblNumLed);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.cmbOffActionID);
            this.Controls.Add(this.lblOffActionID);
            this.Controls.Add(this.cmbOnActionID);
            this.Controls.Add(this.lblOnActionID);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cmbFunction);
            this.Controls.Add(this.ckbL2Required);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucMimicInput";
            this.Size = new System.Drawing.Size(340, 165);
            ((System.ComponentModel.ISupportInitialize)(this.splitter1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.CheckBox ckbL2Required;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.ComboBox cmbFunction;
        private System.Windows.Forms.ComboBox cmbOffActionID;
        private System.Windows.Forms.Label lblOffActionID;
        private System.Windows.Forms.ComboBox cmbOnActionID;
        private System.Windows.Forms.Label lblOnActionID;
        private System.Windows.Forms.Label lblNumLed;
        private System.Windows.Forms.PictureBox splitter1;
        private System.Windows.Forms.Button btnOffActionID;
        private System.Windows.Forms.Button btnOnActionID;
    }
}
