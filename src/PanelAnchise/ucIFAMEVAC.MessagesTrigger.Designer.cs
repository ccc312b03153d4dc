using MetroFramework.Controls;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class ucIFAMEVAC
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtLabelMsg4.TabIndex = 219;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(652, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(10, 16);
            this.label10.TabIndex = 226;
            this.label10.Text = "+";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // cmbMsg43
            // 
            this.cmbMsg43.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg43.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg43.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg43.FormattingEnabled = true;
            this.cmbMsg43.ItemHeight = 16;
            this.cmbMsg43.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg43.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg43.Name = "cmbMsg43";
            this.cmbMsg43.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg43.TabIndex = 225;
            this.cmbMsg43.Tag = "3";
            // 
            // cmbMsg41
            // 
            this.cmbMsg41.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg41.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg41.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg41.FormattingEnabled = true;
            this.cmbMsg41.ItemHeight = 16;
            this.cmbMsg41.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg41.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg41.Name = "cmbMsg41";
            this.cmbMsg41.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg41.TabIndex = 221;
            this.cmbMsg41.Tag = "1";
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(435, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(10, 16);
            this.label11.TabIndex = 224;
            this.label11.Text = "+";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(212, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(10, 16);
            this.label12.TabIndex = 222;
            this.label12.Text = "+";
            // 
            // cmbMsg42
            // 
            this.cmbMsg42.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg42.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg42.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg42.FormattingEnabled = true;
            this.cmbMsg42.ItemHeight = 16;
            this.cmbMsg42.Location = new System.Drawing.Point(239, 45);
            this.cmbMsg42.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg42.Name = "cmbMsg42";
            this.cmbMsg42.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg42.TabIndex = 223;
            this.cmbMsg42.Tag = "2";
            // 
            // lblChimeCM4
            // 
            this.lblChimeCM4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM4.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM4.Location = new System.Drawing.Point(3, 62);
            this.lblChimeCM4.Name = "lblChimeCM4";
            this.lblChimeCM4.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM4.TabIndex = 246;
            this.lblChimeCM4.Text = "_CHIME";
            this.lblChimeCM4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM4
            // 
            this.lblChimeRepCM4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM4.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM4.Location = new System.Drawing.Point(238, 62);
            this.lblChimeRepCM4.Name = "lblChimeRepCM4";
            this.lblChimeRepCM4.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM4.TabIndex = 247;
            this.lblChimeRepCM4.Text = "_CHIME REPETITION";
            this.lblChimeRepCM4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM4
            // 
            this.lblRepetionCM4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM4.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM4.Location = new System.Drawing.Point(448, 62);
            this.lblRepetionCM4.Name = "lblRepetionCM4";
            this.lblRepetionCM4.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM4.TabIndex = 248;
            this.lblRepetionCM4.Text = "_REPETITION";
            this.lblRepetionCM4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM4
            // 
            this.lblPauseCM4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM4.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM4.Location = new System.Drawing.Point(669, 62);
            this.lblPauseCM4.Name = "lblPauseCM4";
            this.lblPauseCM4.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM4.TabIndex = 249;
            this.lblPauseCM4.Text = "_PAUSE";
            this.lblPauseCM4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMsg3
            // 
            this.pnlMsg3.AutoScroll = true;
            this.pnlMsg3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg3.Controls.Add(this.txtPauseC3);
            this.pnlMsg3.Controls.Add(this.cmbRep3);
            this.pnlMsg3.Controls.Add(this.cmbChimeC3);
            this.pnlMsg3.Controls.Add(this.cmbCRep3);
            this.pnlMsg3.Controls.Add(this.cmbType3);
            this.pnlMsg3.Controls.Add(this.lblTypeCM3);
            this.pnlMsg3.Controls.Add(this.button4);
            this.pnlMsg3.Controls.Add(this.cmbMsg34);
            this.pnlMsg3.Controls.Add(this.txtLabelMsg3);
            this.pnlMsg3.Controls.Add(this.label7);
            this.pnlMsg3.Controls.Add(this.cmbMsg33);
            this.pnlMsg3.Controls.Add(this.cmbMsg31);
            this.pnlMsg3.Controls.Add(this.label8);
            this.pnlMsg3.Controls.Add(this.label9);
            this.pnlMsg3.Controls.Add(this.cmbMsg32);
            this.pnlMsg3.Controls.Add(this.lblChimeCM3);
            this.pnlMsg3.Controls.Add(this.lblChimeRepCM3);
            this.pnlMsg3.Controls.Add(this.lblRepetionCM3);
            this.pnlMsg3.Controls.Add(this.lblPauseCM3);
            this.pnlMsg3.Location = new System.Drawing.Point(5, 244);
            this.pnlMsg3.Name = "pnlMsg3";
            this.pnlMsg3.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg3.TabIndex = 230;
            // 
            // txtPauseC3
            // 
            this.txtPauseC3.BackColor = System.Drawing.Color.White;
            this.txtPauseC3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC3.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC3.Location = new System.Drawing.Point(671, 89);
            this.txtPauseC3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC3.MaxLength = 20;
            this.txtPauseC3.Name = "txtPauseC3";
            this.txtPauseC3.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC3.TabIndex = 241;
            this.txtPauseC3.Text = "0";
            // 
            // cmbRep3
            // 
            this.cmbRep3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep3.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep3.FormattingEnabled = true;
            this.cmbRep3.ItemHeight = 16;
            this.cmbRep3.Location = new System.Drawing.Point(449, 91);
            this.cmbRep3.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep3.Name = "cmbRep3";
            this.cmbRep3.Size = new System.Drawing.Size(193, 24);
            this.cmbRep3.TabIndex = 240;
            this.cmbRep3.Tag = "3";
            // 
            // cmbChimeC3
            // 
            this.cmbChimeC3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC3.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeC3.FormattingEnabled = true;
            this.cmbChimeC3.ItemHeight = 16;
            this.cmbChimeC3.Location = new System.Drawing.Point(2, 91);
            this.cmbChimeC3.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC3.Name = "cmbChimeC3";
            this.cmbChimeC3.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC3.TabIndex = 238;
            this.cmbChimeC3.Tag = "1";
            // 
            // cmbCRep3
            // 
            this.cmbCRep3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep3.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep3.FormattingEnabled = true;
            this.cmbCRep3.ItemHeight = 16;
            this.cmbCRep3.Location = new System.Drawing.Point(238, 91);
            this.cmbCRep3.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep3.Name = "cmbCRep3";
            this.cmbCRep3.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep3.TabIndex = 239;
            this.cmbCRep3.Tag = "2";
            // 
            // cmbType3
            // 
            this.cmbType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType3.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType3.FormattingEnabled = true;
            this.cmbType3.ItemHeight = 18;
            this.cmbType3.Location = new System.Drawing.Point(239, 14);
            this.cmbType3.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType3.Name = "cmbType3";
            this.cmbType3.Size = new System.Drawing.Size(193, 26);
            this.cmbType3.TabIndex = 231;
            this.cmbType3.Tag = "3";
            // 
            // lblTypeCM3
            // 
            this.lblTypeCM3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM3.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM3.Location = new System.Drawing.Point(448, 11);
            this.lblTypeCM3.Name = "lblTypeCM3";
            this.lblTypeCM3.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM3.TabIndex = 230;
            this.lblTypeCM3.Text = "_Type";
            this.lblTypeCM3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.Crimson;
            this.button4.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(208, 16);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(24, 24);
            this.button4.TabIndex = 220;
            this.button4.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button4.UseVisualStyleBackColor = false;
            // 
            // cmbMsg34
            // 
            this.cmbMsg34.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg34.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg34.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg34.FormattingEnabled = true;
            this.cmbMsg34.ItemHeight = 16;
            this.cmbMsg34.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg34.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg34.Name = "cmbMsg34";
            this.cmbMsg34.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg34.TabIndex = 227;
            this.cmbMsg34.Tag = "4";
            // 
            // txtLabelMsg3
            // 
            this.txtLabelMsg3.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg3.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg3.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg3.MaxLength = 20;
            this.txtLabelMsg3.Name = "txtLabelMsg3";
            this.txtLabelMsg3.Size = new System.Drawing.Size(230, 26);
            this.txtLabelMsg3.TabIndex = 219;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(652, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(10, 16);
            this.label7.TabIndex = 226;
            this.label7.Text = "+";
            // 
            // cmbMsg33
            // 
            this.cmbMsg33.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg33.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg33.FormattingEnabled = true;
            this.cmbMsg33.ItemHeight = 16;
            this.cmbMsg33.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg33.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg33.Name = "cmbMsg33";
            this.cmbMsg33.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg33.TabIndex = 225;
            this.cmbMsg33.Tag = "3";
            // 
            // cmbMsg31
            // 
            this.cmbMsg31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg31.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg31.FormattingEnabled = true;
            this.cmbMsg31.ItemHeight = 16;
            this.cmbMsg31.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg31.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg31.Name = "cmbMsg31";
            this.cmbMsg31.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg31.TabIndex = 221;
            this.cmbMsg31.Tag = "1";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(435, 50);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(10, 16);
            this.label8.TabIndex = 224;
            this.label8.Text = "+";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(212, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(10, 16);
            this.label9.TabIndex = 222;
            this.label9.Text = "+";
            // 
            // cmbMsg32
            // 
            this.cmbMsg32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg32.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg32.FormattingEnabled = true;
            this.cmbMsg32.ItemHeight = 16;
            this.cmbMsg32.Location = new System.Drawing.Point(238, 45);
            this.cmbMsg32.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg32.Name = "cmbMsg32";
            this.cmbMsg32.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg32.TabIndex = 223;
            this.cmbMsg32.Tag = "2";
            // 
            // lblChimeCM3
            // 
            this.lblChimeCM3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM3.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM3.Location = new System.Drawing.Point(0, 63);
            this.lblChimeCM3.Name = "lblChimeCM3";
            this.lblChimeCM3.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM3.TabIndex = 242;
            this.lblChimeCM3.Text = "_CHIME";
            this.lblChimeCM3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM3
            // 
            this.lblChimeRepCM3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM3.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM3.Location = new System.Drawing.Point(238, 63);
            this.lblChimeRepCM3.Name = "lblChimeRepCM3";
            this.lblChimeRepCM3.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM3.TabIndex = 243;
            this.lblChimeRepCM3.Text = "_CHIME REPETITION";
            this.lblChimeRepCM3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM3
            // 
            this.lblRepetionCM3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM3.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM3.Location = new System.Drawing.Point(448, 63);
            this.lblRepetionCM3.Name = "lblRepetionCM3";
            this.lblRepetionCM3.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM3.TabIndex = 244;
            this.lblRepetionCM3.Text = "_REPETITION";
            this.lblRepetionCM3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM3
            // 
            this.lblPauseCM3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM3.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM3.Location = new System.Drawing.Point(666, 63);
            this.lblPauseCM3.Name = "lblPauseCM3";
            this.lblPauseCM3.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM3.TabIndex = 245;
            this.lblPauseCM3.Text = "_PAUSE";
            this.lblPauseCM3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMsg2
            // 
            this.pnlMsg2.AutoScroll = true;
            this.pnlMsg2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg2.Controls.Add(this.txtPauseC2);
            this.pnlMsg2.Controls.Add(this.cmbRep2);
            this.pnlMsg2.Controls.Add(this.cmbChimeC2);
            this.pnlMsg2.Controls.Add(this.cmbCRep2);
            this.pnlMsg2.Controls.Add(this.cmbType2);
            this.pnlMsg2.Controls.Add(this.lblTypeCM2);
            this.pnlMsg2.Controls.Add(this.button3);
            this.pnlMsg2.Controls.Add(this.cmbMsg24);
            this.pnlMsg2.Controls.Add(this.txtLabelMsg2);
            this.pnlMsg2.Controls.Add(this.label4);
            this.pnlMsg2.Controls.Add(this.cmbMsg23);
            this.pnlMsg2.Controls.Add(this.cmbMsg21);
            this.pnlMsg2.Controls.Add(this.label5);
            this.pnlMsg2.Controls.Add(this.label6);
            this.pnlMsg2.Controls.Add(this.cmbMsg22);
            this.pnlMsg2.Controls.Add(this.lblChimeCM2);
            this.pnlMsg2.Controls.Add(this.lblChimeRepCM2);
            this.pnlMsg2.Controls.Add(this.lblRepetionCM2);
            this.pnlMsg2.Controls.Add(this.lblPauseCM2);
            this.pnlMsg2.Location = new System.Drawing.Point(5, 124);
            this.pnlMsg2.Name = "pnlMsg2";
            this.pnlMsg2.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg2.TabIndex = 229;
            // 
            // txtPauseC2
            // 
            this.txtPauseC2.BackColor = System.Drawing.Color.White;
            this.txtPauseC2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC2.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC2.Location = new System.Drawing.Point(671, 89);
            this.txtPauseC2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC2.MaxLength = 20;
            this.txtPauseC2.Name = "txtPauseC2";
            this.txtPauseC2.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC2.TabIndex = 237;
            this.txtPauseC2.Text = "0";
            // 
            // cmbRep2
            // 
            this.cmbRep2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep2.FormattingEnabled = true;
            this.cmbRep2.ItemHeight = 16;
            this.cmbRep2.Location = new System.Drawing.Point(449, 91);
            this.cmbRep2.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep2.Name = "cmbRep2";
            this.cmbRep2.Size = new System.Drawing.Size(193, 24);
            this.cmbRep2.TabIndex = 236;
            this.cmbRep2.Tag = "3";
            // 
            // cmbChimeC2
            // 
            this.cmbChimeC2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeC2.FormattingEnabled = true;
            this.cmbChimeC2.ItemHeight = 16;
            this.cmbChimeC2.Location = new System.Drawing.Point(2, 91);
            this.cmbChimeC2.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC2.Name = "cmbChimeC2";
            this.cmbChimeC2.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC2.TabIndex = 234;
            this.cmbChimeC2.Tag = "1";
            // 
            // cmbCRep2
            // 
            this.cmbCRep2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep2.FormattingEnabled = true;
            this.cmbCRep2.ItemHeight = 16;
            this.cmbCRep2.Location = new System.Drawing.Point(238, 91);
            this.cmbCRep2.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep2.Name = "cmbCRep2";
            this.cmbCRep2.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep2.TabIndex = 235;
            this.cmbCRep2.Tag = "2";
            // 
            // cmbType2
            // 
            this.cmbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType2.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType2.FormattingEnabled = true;
            this.cmbType2.ItemHeight = 18;
            this.cmbType2.Location = new System.Drawing.Point(238, 14);
            this.cmbType2.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType2.Name = "cmbType2";
            this.cmbType2.Size = new System.Drawing.Size(193, 26);
            this.cmbType2.TabIndex = 231;
            this.cmbType2.Tag = "2";
            // 
            // lblTypeCM2
            // 
            this.lblTypeCM2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM2.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM2.Location = new System.Drawing.Point(448, 8);
            this.lblTypeCM2.Name = "lblTypeCM2";
            this.lblTypeCM2.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM2.TabIndex = 230;
            this.lblTypeCM2.Text = "_Type";
            this.lblTypeCM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.Color.Crimson;
            this.button3.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.ForeColor = System.Drawing.Color.White;
            this.button3.Location = new System.Drawing.Point(208, 16);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(24, 24);
            this.button3.TabIndex = 220;
            this.button3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button3.UseVisualStyleBackColor = false;
            // 
            // cmbMsg24
            // 
            this.cmbMsg24.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg24.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg24.FormattingEnabled = true;
            this.cmbMsg24.ItemHeight = 16;
            this.cmbMsg24.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg24.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg24.Name = "cmbMsg24";
            this.cmbMsg24.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg24.TabIndex = 227;
            this.cmbMsg24.Tag = "4";
            // 
            // txtLabelMsg2
            // 
            this.txtLabelMsg2.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg2.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg2.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg2.MaxLength = 20;
            this.txtLabelMsg2.Name = "txtLabelMsg2";
            this.txtLabelMsg2.Size = new System.Drawing.Size(230, 26);
            this.txtLabelMsg2.TabIndex = 219;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(652, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 16);
            this.label4.TabIndex = 226;
            this.label4.Text = "+";
            // 
            // cmbMsg23
            // 
            this.cmbMsg23.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg23.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg23.FormattingEnabled = true;
            this.cmbMsg23.ItemHeight = 16;
            this.cmbMsg23.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg23.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg23.Name = "cmbMsg23";
            this.cmbMsg23.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg23.TabIndex = 225;
            this.cmbMsg23.Tag = "3";
            // 
            // cmbMsg21
            // 
            this.cmbMsg21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg21.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg21.FormattingEnabled = true;
            this.cmbMsg21.ItemHeight = 16;
            this.cmbMsg21.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg21.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg21.Name = "cmbMsg21";
            this.cmbMsg21.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg21.TabIndex = 221;
            this.cmbMsg21.Tag = "1";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(435, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 16);
            this.label5.TabIndex = 224;
            this.label5.Text = "+";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(212, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 16);
            this.label6.TabIndex = 222;
            this.label6.Text = "+";
            // 
            // cmbMsg22
            // 
            this.cmbMsg22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg22.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg22.FormattingEnabled = true;
            this.cmbMsg22.ItemHeight = 16;
            this.cmbMsg22.Location = new System.Drawing.Point(238, 45);
            this.cmbMsg22.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg22.Name = "cmbMsg22";
            this.cmbMsg22.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg22.TabIndex = 223;
            this.cmbMsg22.Tag = "2";
            // 
            // lblChimeCM2
            // 
            this.lblChimeCM2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM2.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM2.Location = new System.Drawing.Point(2, 64);
            this.lblChimeCM2.Name = "lblChimeCM2";
            this.lblChimeCM2.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM2.TabIndex = 238;
            this.lblChimeCM2.Text = "_CHIME";
            this.lblChimeCM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM2
            // 
            this.lblChimeRepCM2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM2.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM2.Location = new System.Drawing.Point(238, 64);
            this.lblChimeRepCM2.Name = "lblChimeRepCM2";
            this.lblChimeRepCM2.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM2.TabIndex = 239;
            this.lblChimeRepCM2.Text = "_CHIME REPETITION";
            this.lblChimeRepCM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM2
            // 
            this.lblRepetionCM2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM2.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM2.Location = new System.Drawing.Point(448, 64);
            this.lblRepetionCM2.Name = "lblRepetionCM2";
            this.lblRepetionCM2.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM2.TabIndex = 240;
            this.lblRepetionCM2.Text = "_REPETITION";
            this.lblRepetionCM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM2
            // 
            this.lblPauseCM2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM2.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM2.Location = new System.Drawing.Point(668, 64);
            this.lblPauseCM2.Name = "lblPauseCM2";
            this.lblPauseCM2.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM2.TabIndex = 241;
            this.lblPauseCM2.Text = "_PAUSE";
            this.lblPauseCM2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMsg1
            // 
            this.pnlMsg1.AutoScroll = true;
            this.pnlMsg1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg1.Controls.Add(this.txtPauseC1);
            this.pnlMsg1.Controls.Add(this.cmbRep1);
            this.pnlMsg1.Controls.Add(this.cmbChimeC1);
            this.pnlMsg1.Controls.Add(this.cmbCRep1);
            this.pnlMsg1.Controls.Add(this.cmbType1);
            this.pnlMsg1.Controls.Add(this.lblTypeCM1);
            this.pnlMsg1.Controls.Add(this.button2);
            this.pnlMsg1.Controls.Add(this.cmbMsg14);
            this.pnlMsg1.Controls.Add(this.txtLabelMsg1);
            this.pnlMsg1.Controls.Add(this.label3);
            this.pnlMsg1.Controls.Add(this.cmbMsg13);
            this.pnlMsg1.Controls.Add(this.cmbMsg11);
            this.pnlMsg1.Controls.Add(this.label2);
            this.pnlMsg1.Controls.Add(this.label1);
            this.pnlMsg1.Controls.Add(this.cmbMsg12);
            this.pnlMsg1.Controls.Add(this.lblChimeCM1);
            this.pnlMsg1.Controls.Add(this.lblChimeRepCM1);
            this.pnlMsg1.Controls.Add(this.lblRepetionCM1);
            this.pnlMsg1.Controls.Add(this.lblPauseCM1);
            this.pnlMsg1.Location = new System.Drawing.Point(5, 4);
            this.pnlMsg1.Name = "pnlMsg1";
            this.pnlMsg1.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg1.TabIndex = 228;
            // 
            // txtPauseC1
            // 
            this.txtPauseC1.BackColor = System.Drawing.Color.White;
            this.txtPauseC1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC1.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC1.Location = new System.Drawing.Point(672, 88);
            this.txtPauseC1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC1.MaxLength = 20;
            this.txtPauseC1.Name = "txtPauseC1";
            this.txtPauseC1.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC1.TabIndex = 233;
            this.txtPauseC1.Text = "0";
            // 
            // cmbRep1
            // 
            this.cmbRep1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep1.FormattingEnabled = true;
            this.cmbRep1.ItemHeight = 16;
            this.cmbRep1.Location = new System.Drawing.Point(450, 90);
            this.cmbRep1.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep1.Name = "cmbRep1";
            this.cmbRep1.Size = new System.Drawing.Size(193, 24);
            this.cmbRep1.TabIndex = 232;
            this.cmbRep1.Tag = "3";
            // 
            // cmbChimeC1
            // 
            this.cmbChimeC1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeC1.FormattingEnabled = true;
            this.cmbChimeC1.ItemHeight = 16;
            this.cmbChimeC1.Location = new System.Drawing.Point(3, 90);
            this.cmbChimeC1.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC1.Name = "cmbChimeC1";
            this.cmbChimeC1.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC1.TabIndex = 230;
            this.cmbChimeC1.Tag = "1";
            // 
            // cmbCRep1
            // 
            this.cmbCRep1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep1.FormattingEnabled = true;
            this.cmbCRep1.ItemHeight = 16;
            this.cmbCRep1.Location = new System.Drawing.Point(239, 90);
            this.cmbCRep1.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep1.Name = "cmbCRep1";
            this.cmbCRep1.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep1.TabIndex = 231;
            this.cmbCRep1.Tag = "2";
            // 
            // cmbType1
            // 
            this.cmbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType1.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType1.FormattingEnabled = true;
            this.cmbType1.ItemHeight = 18;
            this.cmbType1.Location = new System.Drawing.Point(239, 16);
            this.cmbType1.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType1.Name = "cmbType1";
            this.cmbType1.Size = new System.Drawing.Size(193, 26);
            this.cmbType1.TabIndex = 229;
            this.cmbType1.Tag = "1";
            // 
            // lblTypeCM1
            // 
            this.lblTypeCM1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM1.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM1.Location = new System.Drawing.Point(448, 12);
            this.lblTypeCM1.Name = "lblTypeCM1";
            this.lblTypeCM1.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM1.TabIndex = 228;
            this.lblTypeCM1.Text = "_Type";
            this.lblTypeCM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.Crimson;
            this.button2.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.Location = new System.Drawing.Point(208, 16);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 24);
            this.button2.TabIndex = 220;
            this.button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // cmbMsg14
            // 
            this.cmbMsg14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg14.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg14.FormattingEnabled = true;
            this.cmbMsg14.ItemHeight = 16;
            this.cmbMsg14.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg14.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg14.Name = "cmbMsg14";
            this.cmbMsg14.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg14.TabIndex = 227;
            this.cmbMsg14.Tag = "4";
            // 
            // txtLabelMsg1
            // 
            this.txtLabelMsg1.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg1.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg1.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg1.MaxLength = 20;
            this.txtLabelMsg1.Name = "txtLabelMsg1";
            this.txtLabelMsg1.Size = new System.Drawing.Size(230, 26);
            this.txtLabelMsg1.TabIndex = 219;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(652, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 16);
            this.label3.TabIndex = 226;
            this.label3.Text = "+";
            // 
            // cmbMsg13
            // 
            this.cmbMsg13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg13.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg13.FormattingEnabled = true;
            this.cmbMsg13.ItemHeight = 16;
            this.cmbMsg13.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg13.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg13.Name = "cmbMsg13";
            this.cmbMsg13.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg13.TabIndex = 225;
            this.cmbMsg13.Tag = "3";
            this.cmbMsg13.SelectedIndexChanged += new System.EventHandler(this.cmbMsgA3_SelectedIndexChanged);
            // 
            // cmbMsg11
            // 
            this.cmbMsg11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg11.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg11.FormattingEnabled = true;
            this.cmbMsg11.ItemHeight = 16;
            this.cmbMsg11.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg11.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg11.Name = "cmbMsg11";
            this.cmbMsg11.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg11.TabIndex = 221;
            this.cmbMsg11.Tag = "1";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(435, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 16);
            this.label2.TabIndex = 224;
            this.label2.Text = "+";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(211, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(10, 16);
            this.label1.TabIndex = 222;
            this.label1.Text = "+";
            // 
            // cmbMsg12
            // 
            this.cmbMsg12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg12.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg12.FormattingEnabled = true;
            this.cmbMsg12.ItemHeight = 16;
            this.cmbMsg12.Location = new System.Drawing.Point(239, 45);
            this.cmbMsg12.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg12.Name = "cmbMsg12";
            this.cmbMsg12.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg12.TabIndex = 223;
            this.cmbMsg12.Tag = "2";
            this.cmbMsg12.SelectedIndexChanged += new System.EventHandler(this.cmbMsgA2_SelectedIndexChanged);
            // 
            // lblChimeCM1
            // 
            this.lblChimeCM1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM1.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM1.Location = new System.Drawing.Point(3, 63);
            this.lblChimeCM1.Name = "lblChimeCM1";
            this.lblChimeCM1.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM1.TabIndex = 234;
            this.lblChimeCM1.Text = "_CHIME";
            this.lblChimeCM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM1
            // 
            this.lblChimeRepCM1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM1.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM1.Location = new System.Drawing.Point(238, 63);
            this.lblChimeRepCM1.Name = "lblChimeRepCM1";
            this.lblChimeRepCM1.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM1.TabIndex = 235;
            this.lblChimeRepCM1.Text = "_CHIME REPETITION";
            this.lblChimeRepCM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM1
            // 
            this.lblRepetionCM1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM1.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM1.Location = new System.Drawing.Point(448, 63);
            this.lblRepetionCM1.Name = "lblRepetionCM1";
            this.lblRepetionCM1.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM1.TabIndex = 236;
            this.lblRepetionCM1.Text = "_REPETITION";
            this.lblRepetionCM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM1
            // 
            this.lblPauseCM1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM1.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM1.Location = new System.Drawing.Point(669, 63);
            this.lblPauseCM1.Name = "lblPauseCM1";
            this.lblPauseCM1.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM1.TabIndex = 237;
            this.lblPauseCM1.Text = "_PAUSE";
            this.lblPauseCM1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // pnlTrigger
            // 
            this.pnlTrigger.AutoScroll = true;
            this.pnlTrigger.Controls.Add(this.txtAuxPriority);
            this.pnlTrigger.Controls.Add(this.lblAuxPriority);
            this.pnlTrigger.Controls.Add(this.nudLevelTriggered);
            this.pnlTrigger.Controls.Add(this.nudLevelTriggered2);
            this.pnlTrigger.Controls.Add(this.ckbLevelTriggered);
            this.pnlTrigger.Controls.Add(this.ckbLocalSource);
            this.pnlTrigger.Controls.Add(this.lblActiveAlways);
            this.pnlTrigger.Controls.Add(this.lblLevelTriggered2);
            this.pnlTrigger.Controls.Add(this.lblUsaInPr);
            this.pnlTrigger.Controls.Add(this.dgZone);
            this.pnlTrigger.Controls.Add(this.lblSelectAllZone);
            this.pnlTrigger.Controls.Add(this.rdbNormallyOpen);
            this.pnlTrigger.Controls.Add(this.rdbNormallyClosed);
            this.pnlTrigger.Controls.Add(this.lblLevelTriggered1);
            this.pnlTrigger.Controls.Add(this.btnSelectAllZone);
            this.pnlTrigger.Location = new System.Drawing.Point(381, 0);
            this.pnlTrigger.Name = "pnlTrigger";
            this.pnlTrigger.Size = new System.Drawing.Size(906, 542);
            this.pnlTrigger.TabIndex = 0;
            this.pnlTrigger.Visible = false;
            // 
            // txtAuxPriority
            // 
            this.txtAuxPriority.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAuxPriority.ForeColor = System.Drawing.Color.DimGray;
            this.txtAuxPriority.Location = new System.Drawing.Point(503, 194);
            this.txtAuxPriority.Name = "txtAuxPriority";
            this.txtAuxPriority.Size = new System.Drawing.Size(66, 22);
            this.txtAuxPriority.TabIndex = 205;
            this.txtAuxPriority.Visible = false;
            // 
            // lblAuxPriority
            // 
            this.lblAuxPriority.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAuxPriority.ForeColor = System.Drawing.Color.DimGray;
            this.lblAuxPriority.Location = new System.Drawing.Point(368, 189);
            this.lblAuxPriority.Name = "lblAuxPriority";
            this.lblAuxPriority.Size = new System.Drawing.Size(99, 32);
            this.lblAuxPriority.TabIndex = 204;
            this.lblAuxPriority.Text = "_Priorty";
            this.lblAuxPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAuxPriority.Visible = false;
            // 
            // nudLevelTriggered
            // 
            this.nudLevelTriggered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.nudLevelTriggered.EndAngle = 405F;
            this.nudLevelTriggered.ImeMode = System.Windows.Forms.ImeMode.On;
            this.nudLevelTriggered.KnobBackColor = System.Drawing.Color.WhiteSmoke;
            this.nudLevelTriggered.KnobPointerStyle = KnobControl.KnobControl.KnobPointerStyles.Line;
            this.nudLevelTriggered.LargeChange = 10;
            this.nudLevelTriggered.Location = new System.Drawing.Point(409, 89);
            this.nudLevelTriggered.Margin = new System.Windows.Forms.Padding(0);
            this.nudLevelTriggered.Maximum = 100;
            this.nudLevelTriggered.Minimum = 0;
            this.nudLevelTriggered.Name = "nudLevelTriggered";
            this.nudLevelTriggered.PointerColor = System.Drawing.Color.Black;
            this.nudLevelTriggered.ScaleColor = System.Drawing.Color.Black;
            this.nudLevelTriggered.ScaleDivisions = 11;
            this.nudLevelTriggered.ScaleFont = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLevelTriggered.ScaleSubDivisions = 4;
            this.nudLevelTriggered.ShowLargeScale = true;
            this.nudLevelTriggered.ShowSmallScale = false;
            this.nudLevelTriggered.Size = new System.Drawing.Size(115, 115);
            this.nudLevelTriggered.SmallChange = 1;
            this.nudLevelTriggered.StartAngle = 135F;
            this.nudLevelTriggered.TabIndex = 253;
            this.nudLevelTriggered.Value = 0;
            this.nudLevelTriggered.ValueChanged += new KnobControl.ValueChangedEventHandler(this.nudLevelTriggered_ValueChanged);
            // 
            // nudLevelTriggered2
            // 
            this.nudLevelTriggered2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudLevelTriggered2.Location = new System.Drawing.Point(528, 155);
            this.nudLevelTriggered2.Name = "nudLevelTriggered2";
            this.nudLevelTriggered2.Size = new System.Drawing.Size(55, 22);
            this.nudLevelTriggered2.TabIndex = 212;
            this.nudLevelTriggered2.ValueChanged += new System.EventHandler(this.nudLevelTriggered2_ValueChanged);
            // 
            // ckbLevelTriggered
            // 
            this.ckbLevelTriggered.AutoSize = false;
            this.ckbLevelTriggered.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ckbLevelTriggered.Location = new System.Drawing.Point(220, 119);
            this.ckbLevelTriggered.Maximum = 1;
            this.ckbLevelTriggered.Name = "ckbLevelTriggered";
            this.ckbLevelTriggered.Size = new System.Drawing.Size(83, 28);
            this.ckbLevelTriggered.TabIndex = 211;
            this.ckbLevelTriggered.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ckbLevelTriggered.ValueChanged += new System.EventHandler(this.ckbLevelTriggered_CheckedChanged);
            // 
            // ckbLocalSource
            // 
            this.ckbLocalSource.AutoSize = false;
            this.ckbLocalSource.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ckbLocalSource.Location = new System.Drawing.Point(218, 72);
            this.ckbLocalSource.Maximum = 1;
            this.ckbLocalSource.Name = "ckbLocalSource";
            this.ckbLocalSource.Size = new System.Drawing.Size(83, 28);
            this.ckbLocalSource.TabIndex = 210;
            this.ckbLocalSource.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ckbLocalSource.ValueChanged += new System.EventHandler(this.ckbLocalSource_CheckedChanged);
            // 
            // lblActiveAlways
            // 
            this.lblActiveAlways.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveAlways.ForeColor = System.Drawing.Color.DimGray;
            this.lblActiveAlways.Location = new System.Drawing.Point(75, 68);
            this.lblActiveAlways.Name = "lblActiveAlways";
            this.lblActiveAlways.Size = new System.Drawing.Size(139, 32);
            this.lblActiveAlways.TabIndex = 209;
            this.lblActiveAlways.Text = "_SEMPRE ATTIVA";
            this.lblActiveAlways.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLevelTriggered2
            // 
            this.lblLevelTriggered2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelTriggered2.ForeColor = System.Drawing.Color.DimGray;
            this.lblLevelTriggered2.Location = new System.Drawing.Point(81, 115);
            this.lblLevelTriggered2.Name = "lblLevelTriggered2";
            this.lblLevelTriggered2.Size = new System.Drawing.Size(139, 32);
            this.lblLevelTriggered2.TabIndex = 208;
            this.lblLevelTriggered2.Text = "_INGRESSO P";
            this.lblLevelTriggered2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUsaInPr
            // 
            this.lblUsaInPr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsaInPr.ForeColor = System.Drawing.Color.DimGray;
            this.lblUsaInPr.Location = new System.Drawing.Point(307, 65);
            this.lblUsaInPr.Name = "lblUsaInPr";
            this.lblUsaInPr.Size = new System.Drawing.Size(141, 32);
            this.lblUsaInPr.TabIndex = 207;
            this.lblUsaInPr.Text = "_ATTIVA SU RICHIESTA";
            this.lblUsaInPr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dgZone
            // 
            this.dgZone.AllowUserToAddRows = false;
            this.dgZone.AllowUserToDeleteRows = false;
            this.dgZone.AllowUserToResizeRows = false;
            this.dgZone.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgZone.ColumnHeadersHeight = 100;
            this.dgZone.EnableHeadersVisualStyles = false;
            this.dgZone.GridColor = System.Drawing.Color.Silver;
            this.dgZone.Location = new System.Drawing.Point(8, 254);
            this.dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgZone.MultiSelect = false;
            this.dgZone.Name = "dgZone";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgZone.RowHeadersVisible = false;
            this.dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            this.dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgZone.Size = new System.Drawing.Size(257, 277);
            this.dgZone.TabIndex = 203;
            this.dgZone.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgZone_CellClick);
            // 
            // lblSelectAllZone
            // 
            this.lblSelectAllZone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectAllZone.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelectAllZone.Location = new System.Drawing.Point(50, 225);
            this.lblSelectAllZone.Name = "lblSelectAllZone";
            this.lblSelectAllZone.Size = new System.Drawing.Size(170, 18);
            this.lblSelectAllZone.TabIndex = 179;
            this.lblSelectAllZone.Text = "_SelectAll";
            this.lblSelectAllZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // rdbNormallyOpen
            // 
            this.rdbNormallyOpen.AutoSize = true;
            this.rdbNormallyOpen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbNormallyOpen.ForeColor = System.Drawing.Color.DimGray;
            this.rdbNormallyOpen.Location = new System.Drawing.Point(24, 148);
            this.rdbNormallyOpen.Name = "rdbNormallyOpen";
            this.rdbNormallyOpen.Size = new System.Drawing.Size(52, 20);
            this.rdbNormallyOpen.TabIndex = 202;
            this.rdbNormallyOpen.Text = "_NO";
            this.rdbNormallyOpen.UseVisualStyleBackColor = true;
            // 
            // rdbNormallyClosed
            // 
            this.rdbNormallyClosed.AutoSize = true;
            this.rdbNormallyClosed.Checked = true;
            this.rdbNormallyClosed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbNormallyClosed.ForeColor = System.Drawing.Color.DimGray;
            this.rdbNormallyClosed.Location = new System.Drawing.Point(24, 122);
            this.rdbNormallyClosed.Name = "rdbNormallyClosed";
            this.rdbNormallyClosed.Size = new System.Drawing.Size(51, 20);
            this.rdbNormallyClosed.TabIndex = 201;
            this.rdbNormallyClosed.TabStop = true;
            this.rdbNormallyClosed.Text = "_NC";
            this.rdbNormallyClosed.UseVisualStyleBackColor = true;
            // 
            // lblLevelTriggered1
            // 
            this.lblLevelTriggered1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLevelTriggered1.ForeColor = System.Drawing.Color.DimGray;
            this.lblLevelTriggered1.Location = new System.Drawing.Point(307, 115);
            this.lblLevelTriggered1.Name = "lblLevelTriggered1";
            this.lblLevelTriggered1.Size = new System.Drawing.Size(139, 32);
            this.lblLevelTriggered1.TabIndex = 198;
            this.lblLevelTriggered1.Text = "_LIVELLO";
        }

    }
}
