using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class ucMultiGruppi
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
            this.lblLampRestMode = new System.Windows.Forms.Label();
            this.lblLampBattTest = new System.Windows.Forms.Label();
            this.lblLampFuncTest = new System.Windows.Forms.Label();
            this.lblClusterGroup = new System.Windows.Forms.Label();
            this.lblHornetGroup = new System.Windows.Forms.Label();
            this.ckbClusterGroup = new MetroFramework.Controls.MetroCheckBox();
            this.ckbHornetGroup = new MetroFramework.Controls.MetroCheckBox();
            this.lblAutoAlarmDelay = new System.Windows.Forms.Label();
            this.txtDeactivation_time = new System.Windows.Forms.TextBox();
            this.lblDeactivation_time = new System.Windows.Forms.Label();
            this.txtActivation_time = new System.Windows.Forms.TextBox();
            this.lblActivation_time = new System.Windows.Forms.Label();
            this.txtAutoAlarmDelay = new System.Windows.Forms.TextBox();
            this.ckbLampFuncTest = new MetroFramework.Controls.MetroRadioButton();
            this.ckbLampBattTest = new MetroFramework.Controls.MetroRadioButton();
            this.ckbLampRestMode = new MetroFramework.Controls.MetroRadioButton();
            this.ckbNotest = new MetroFramework.Controls.MetroRadioButton();
            this.lblNotest = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLampRestMode
            // 
            this.lblLampRestMode.AutoSize = true;
            this.lblLampRestMode.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLampRestMode.ForeColor = System.Drawing.Color.White;
            this.lblLampRestMode.Location = new System.Drawing.Point(59, 285);
            this.lblLampRestMode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLampRestMode.Name = "lblLampRestMode";
            this.lblLampRestMode.Size = new System.Drawing.Size(91, 13);
            this.lblLampRestMode.TabIndex = 129;
            this.lblLampRestMode.Text = "_LampRestMode";
            // 
            // lblLampBattTest
            // 
            this.lblLampBattTest.AutoSize = true;
            this.lblLampBattTest.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLampBattTest.ForeColor = System.Drawing.Color.White;
            this.lblLampBattTest.Location = new System.Drawing.Point(59, 247);
            this.lblLampBattTest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLampBattTest.Name = "lblLampBattTest";
            this.lblLampBattTest.Size = new System.Drawing.Size(79, 13);
            this.lblLampBattTest.TabIndex = 128;
            this.lblLampBattTest.Text = "_LampBattTest";
            // 
            // lblLampFuncTest
            // 
            this.lblLampFuncTest.AutoSize = true;
            this.lblLampFuncTest.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLampFuncTest.ForeColor = System.Drawing.Color.White;
            this.lblLampFuncTest.Location = new System.Drawing.Point(59, 209);
            this.lblLampFuncTest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLampFuncTest.Name = "lblLampFuncTest";
            this.lblLampFuncTest.Size = new System.Drawing.Size(83, 13);
            this.lblLampFuncTest.TabIndex = 127;
            this.lblLampFuncTest.Text = "_LampFuncTest";
            // 
            // lblClusterGroup
            // 
            this.lblClusterGroup.AutoSize = true;
            this.lblClusterGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClusterGroup.ForeColor = System.Drawing.Color.White;
            this.lblClusterGroup.Location = new System.Drawing.Point(59, 171);
            this.lblClusterGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblClusterGroup.Name = "lblClusterGroup";
            this.lblClusterGroup.Size = new System.Drawing.Size(84, 13);
            this.lblClusterGroup.TabIndex = 123;
            this.lblClusterGroup.Text = "_Cluster Group";
            // 
            // lblHornetGroup
            // 
            this.lblHornetGroup.AutoSize = true;
            this.lblHornetGroup.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHornetGroup.ForeColor = System.Drawing.Color.White;
            this.lblHornetGroup.Location = new System.Drawing.Point(63, 133);
            this.lblHornetGroup.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHornetGroup.Name = "lblHornetGroup";
            this.lblHornetGroup.Size = new System.Drawing.Size(84, 13);
            this.lblHornetGroup.TabIndex = 122;
            this.lblHornetGroup.Text = "_Hornet Group";
            // 
            // ckbClusterGroup
            // 
            this.ckbClusterGroup.AutoSize = true;
            this.ckbClusterGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbClusterGroup.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbClusterGroup.Location = new System.Drawing.Point(19, 168);
            this.ckbClusterGroup.Name = "ckbClusterGroup";
            this.ckbClusterGroup.Size = new System.Drawing.Size(33, 25);
            this.ckbClusterGroup.TabIndex = 121;
            this.ckbClusterGroup.Text = " ";
            this.ckbClusterGroup.UseCustomBackColor = true;
            this.ckbClusterGroup.UseSelectable = true;
            this.ckbClusterGroup.CheckedChanged += new System.EventHandler(this.ckbHornetGroup_CheckedChanged);
            // 
            // ckbHornetGroup
            // 
            this.ckbHornetGroup.AutoSize = true;
            this.ckbHornetGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ckbHornetGroup.FontSize = MetroFramework.MetroCheckBoxSize.Tall;
            this.ckbHornetGroup.Location = new System.Drawing.Point(19, 130);
            this.ckbHornetGroup.Name = "ckbHornetGroup";
            this.ckbHornetGroup.Size = new System.Drawing.Size(33, 25);
            this.ckbHornetGroup.TabIndex = 120;
            this.ckbHornetGroup.Text = " ";
            this.ckbHornetGroup.UseCustomBackColor = true;
            this.ckbHornetGroup.UseSelectable = true;
            this.ckbHornetGroup.CheckedChanged += new System.EventHandler(this.ckbHornetGroup_CheckedChanged);
            // 
            // lblAutoAlarmDelay
            // 
            this.lblAutoAlarmDelay.AutoSize = true;
            this.lblAutoAlarmDelay.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoAlarmDelay.ForeColor = System.Drawing.Color.White;
            this.lblAutoAlarmDelay.Location = new System.Drawing.Point(85, 88);
            this.lblAutoAlarmDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAutoAlarmDelay.Name = "lblAutoAlarmDelay";
            this.lblAutoAlarmDelay.Size = new System.Drawing.Size(94, 13);
            this.lblAutoAlarmDelay.TabIndex = 118;
            this.lblAutoAlarmDelay.Text = "_AutoAlarmDelay";
            // 
            // txtDeactivation_time
            // 
            this.txtDeactivation_time.BackColor = System.Drawing.Color.White;
            this.txtDeactivation_time.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeactivation_time.ForeColor = System.Drawing.Color.Black;
            this.txtDeactivation_time.Location = new System.Drawing.Point(19, 53);
            this.txtDeactivation_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtDeactivation_time.Name = "txtDeactivation_time";
            this.txtDeactivation_time.Size = new System.Drawing.Size(56, 22);
            this.txtDeactivation_time.TabIndex = 117;
            this.txtDeactivation_time.Text = "0";
            this.txtDeactivation_time.TextChanged += new System.EventHandler(this.txtActivation_time_TextChanged);
            // 
            // lblDeactivation_time
            // 
            this.lblDeactivation_time.AutoSize = true;
            this.lblDeactivation_time.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeactivation_time.ForeColor = System.Drawing.Color.White;
            this.lblDeactivation_time.Location = new System.Drawing.Point(85, 56);
            this.lblDeactivation_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeactivation_time.Name = "lblDeactivation_time";
            this.lblDeactivation_time.Size = new System.Drawing.Size(103, 13);
            this.lblDeactivation_time.TabIndex = 116;
            this.lblDeactivation_time.Text = "_Deactivation_time";
            // 
            // txtActivation_time
            // 
            this.txtActivation_time.BackColor = System.Drawing.Color.White;
            this.txtActivation_time.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtActivation_time.ForeColor = System.Drawing.Color.Black;
            this.txtActivation_time.Location = new System.Drawing.Point(19, 29);
            this.txtActivation_time.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtActivation_time.Name = "txtActivation_time";
            this.txtActivation_time.Size = new System.Drawing.Size(56, 22);
            this.txtActivation_time.TabIndex = 115;
            this.txtActivation_time.Text = "0";
            this.txtActivation_time.TextChanged += new System.EventHandler(this.txtActivation_time_TextChanged);
            // 
            // lblActivation_time
            // 
            this.lblActivation_time.AutoSize = true;
            this.lblActivation_time.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActivation_time.ForeColor = System.Drawing.Color.White;
            this.lblActivation_time.Location = new System.Drawing.Point(85, 29);
            this.lblActivation_time.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblActivation_time.Name = "lblActivation_time";
            this.lblActivation_time.Size = new System.Drawing.Size(90, 13);
            this.lblActivation_time.TabIndex = 114;
            this.lblActivation_time.Text = "_Activation_time";
            // 
            // txtAutoAlarmDelay
            // 
            this.txtAutoAlarmDelay.BackColor = System.Drawing.Color.White;
            this.txtAutoAlarmDelay.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAutoAlarmDelay.ForeColor = System.Drawing.Color.Black;
            this.txtAutoAlarmDelay.Location = new System.Drawing.Point(19, 79);
            this.txtAutoAlarmDelay.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtAutoAlarmDelay.Name = "txtAutoAlarmDelay";
            this.txtAutoAlarmDelay.Size = new System.Drawing.Size(56, 22);
            this.txtAutoAlarmDelay.TabIndex = 130;
            this.txtAutoAlarmDelay.Text = "0";
            this.txtAutoAlarmDelay.TextChanged += new System.EventHandler(this.txtActivation_time_TextChanged);
            // 
            // ckbLampFuncTest
            // 
            this.ckbLampFuncTest.ForeColor = System.Drawing.Color.White;
            this.ckbLampFuncTest.Location = new System.Drawing.Point(19, 209);
            this.ckbLampFuncTest.Name = "ckbLampFuncTest";
            this.ckbLampFuncTest.Size = new System.Drawing.Size(16, 15);
            this.ckbLampFuncTest.TabIndex = 131;
            this.ckbLampFuncTest.Tag = "1";
            this.ckbLampFuncTest.UseCustomBackColor = true;
            this.ckbLampFuncTest.UseCustomForeColor = true;
            this.ckbLampFuncTest.UseSelectable = true;
            this.ckbLampFuncTest.CheckedChanged += new System.EventHandler(this.ckbHornetGroup_CheckedChanged);
            // 
            // ckbLampBattTest
            // 
            this.ckbLampBattTest.ForeColor = System.Drawing.Color.White;
            this.ckbLampBattTest.Location = new System.Drawing.Point(19, 247);
            this.ckbLampBattTest.Name = "ckbLampBattTest";
            this.ckbLampBattTest.Size = new System.Drawing.Size(16, 15);
            this.ckbLampBattTest.TabIndex = 132;
            this.ckbLampBattTest.Tag = "1";
            this.ckbLampBattTest.UseCustomBackColor = true;
            this.ckbLampBattTest.UseCustomForeColor = true;
            this.ckbLampBattTest.UseSelectable = true;
            this.ckbLampBattTest.CheckedChanged += new System.EventHandler(this.ckbHornetGroup_CheckedChanged);
            // 
            // ckbLampRestMode
            // 
            this.ckbLampRestMode.ForeColor = System.Drawing.Color.White;
            this.ckbLampRestMode.Location = new System.Drawing.Point(19, 285);
            this.ckbLampRestMode.Name = "ckbLampRestMode";
            this.ckbLampRestMode.Size = new System.Drawing.Size(16, 15);
            this.ckbLampRestMode.TabIndex = 133;
            this.ckbLampRestMode.Tag = "1";
            this.ckbLampRestMode.UseCustomBackColor = true;
            this.ckbLampRestMode.UseCustomForeColor = true;
            this.ckbLampRestMode.UseSelectable = true;
            this.ckbLampRestMode.CheckedChanged += new System.EventHandler(this.ckbHornetGroup_CheckedChanged);
            // 
            // ckbNotest
            // 
            this.ckbNotest.Checked = true;
            this.ckbNotest.ForeColor = System.Drawing.Color.White;
            this.ckbNotest.Location = new System.Drawing.Point(19, 321);
            this.ckbNotest.Name = "ckbNotest";
            this.ckbNotest.Size = new System.Drawing.Size(16, 15);
            this.ckbNotest.TabIndex = 135;
            this.ckbNotest.TabStop = true;
            this.ckbNotest.Tag = "1";
            this.ckbNotest.UseCustomBackColor = true;
            this.ckbNotest.UseCustomForeColor = true;
            this.ckbNotest.UseSelectable = true;
            // 
            // lblNotest
            // 
            this.lblNotest.AutoSize = true;
            this.lblNotest.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotest.ForeColor = System.Drawing.Color.White;
            this.lblNotest.Location = new System.Drawing.Point(59, 321);
            this.lblNotest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNotest.Name = "lblNotest";
            this.lblNotest.Size = new System.Drawing.Size(46, 13);
            this.lblNotest.TabIndex = 134;
            this.lblNotest.Text = "_Notest";
            // 
            // ucMultiGruppi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(this.ckbNotest);
            this.Controls.Add(this.lblNotest);
            this.Controls.Add(this.ckbLampRestMode);
            this.Controls.Add(this.ckbLampBattTest);
            this.Controls.Add(this.ckbLampFuncTest);
            this.Controls.Add(this.txtAutoAlarmDelay);
            this.Controls.Add(this.lblLampRestMode);
            this.Controls.Add(this.lblLampBattTest);
            this.Controls.Add(this.lblLampFuncTest);
            this.Controls.Add(this.lblClusterGroup);
            this.Controls.Add(this.lblHornetGroup);
            this.Controls.Add(this.ckbClusterGroup);
            this.Controls.Add(this.ckbHornetGroup);
            this.Controls.Add(this.lblAutoAlarmDelay);
            this.Controls.Add(this.txtDeactivation_time);
            this.Controls.Add(this.lblDeactivation_time);
            this.Controls.Add(this.txtActivation_time);
            this.Controls.Add(this.lblActivation_time);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucMultiGruppi";
            this.Size = new System.Drawing.Size(328, 468);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblLampRestMode;
        private System.Windows.Forms.Label lblLampBattTest;
        private System.Windows.Forms.Label lblLampFuncTest;
        private System.Windows.Forms.Label lblClusterGroup;
        private System.Windows.Forms.Label lblHornetGroup;
        private MetroFramework.Controls.MetroCheckBox ckbClusterGroup;
        private MetroFramework.Controls.MetroCheckBox ckbHornetGroup;
        private System.Windows.Forms.Label lblAutoAlarmDelay;
        private System.Windows.Forms.TextBox txtDeactivation_time;
        private System.Windows.Forms.Label lblDeactivation_time;
        private System.Windows.Forms.TextBox txtActivation_time;
        private System.Windows.Forms.Label lblActivation_time;
        private System.Windows.Forms.TextBox txtAutoAlarmDelay;
        private MetroFramework.Controls.MetroRadioButton ckbLampFuncTest;
        private MetroFramework.Controls.MetroRadioButton ckbLampBattTest;
        private MetroFramework.Controls.MetroRadioButton ckbLampRestMode;
        private MetroFramework.Controls.MetroRadioButton ckbNotest;
        private System.Windows.Forms.Label lblNotest;
    }
}
