using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Forms = System.Windows.Forms;
using DrawingC = System.Drawing;
using System.Net.NetworkInformation;
using NLog;
using System.Net.Sockets;


namespace PanelAnchise
{
    public partial class ucIFAMEVAC : UserControl
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // cmbChimeC8
            // 
            this.cmbChimeC8.FormattingEnabled = true;
            this.cmbChimeC8.ItemHeight = 16;
            this.cmbChimeC8.Location = new System.Drawing.Point(3, 92);
            this.cmbChimeC8.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC8.Name = "cmbChimeC8";
            this.cmbChimeC8.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC8.TabIndex = 254;
            this.cmbChimeC8.Tag = "1";
            // 
            // cmbCRep8
            // 
            this.cmbCRep8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep8.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep8.FormattingEnabled = true;
            this.cmbCRep8.ItemHeight = 16;
            this.cmbCRep8.Location = new System.Drawing.Point(239, 92);
            this.cmbCRep8.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep8.Name = "cmbCRep8";
            this.cmbCRep8.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep8.TabIndex = 255;
            this.cmbCRep8.Tag = "2";
            // 
            // cmbType8
            // 
            this.cmbType8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType8.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType8.FormattingEnabled = true;
            this.cmbType8.ItemHeight = 18;
            this.cmbType8.Location = new System.Drawing.Point(241, 14);
            this.cmbType8.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType8.Name = "cmbType8";
            this.cmbType8.Size = new System.Drawing.Size(193, 26);
            this.cmbType8.TabIndex = 233;
            this.cmbType8.Tag = "8";
            // 
            // lblTypeCM8
            // 
            this.lblTypeCM8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM8.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM8.Location = new System.Drawing.Point(448, 12);
            this.lblTypeCM8.Name = "lblTypeCM8";
            this.lblTypeCM8.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM8.TabIndex = 232;
            this.lblTypeCM8.Text = "_Type";
            this.lblTypeCM8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button9
            // 
            this.button9.BackColor = System.Drawing.Color.Crimson;
            this.button9.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button9.ForeColor = System.Drawing.Color.White;
            this.button9.Location = new System.Drawing.Point(208, 16);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(24, 24);
            this.button9.TabIndex = 220;
            this.button9.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button9.UseVisualStyleBackColor = false;
            // 
            // cmbMsg84
            // 
            this.cmbMsg84.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg84.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg84.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg84.FormattingEnabled = true;
            this.cmbMsg84.ItemHeight = 16;
            this.cmbMsg84.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg84.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg84.Name = "cmbMsg84";
            this.cmbMsg84.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg84.TabIndex = 227;
            this.cmbMsg84.Tag = "4";
            // 
            // txtLabelMsg8
            // 
            this.txtLabelMsg8.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg8.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg8.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg8.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg8.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg8.MaxLength = 20;
            this.txtLabelMsg8.Name = "txtLabelMsg8";
            this.txtLabelMsg8.Size = new System.Drawing.Size(230, 26);
            this.txtLabelMsg8.TabIndex = 219;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(652, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(10, 16);
            this.label22.TabIndex = 226;
            this.label22.Text = "+";
            // 
            // cmbMsg83
            // 
            this.cmbMsg83.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg83.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg83.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg83.FormattingEnabled = true;
            this.cmbMsg83.ItemHeight = 16;
            this.cmbMsg83.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg83.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg83.Name = "cmbMsg83";
            this.cmbMsg83.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg83.TabIndex = 225;
            this.cmbMsg83.Tag = "3";
            // 
            // cmbMsg81
            // 
            this.cmbMsg81.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg81.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg81.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg81.FormattingEnabled = true;
            this.cmbMsg81.ItemHeight = 16;
            this.cmbMsg81.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg81.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg81.Name = "cmbMsg81";
            this.cmbMsg81.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg81.TabIndex = 221;
            this.cmbMsg81.Tag = "1";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(435, 50);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(10, 16);
            this.label23.TabIndex = 224;
            this.label23.Text = "+";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(212, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(10, 16);
            this.label24.TabIndex = 222;
            this.label24.Text = "+";
            // 
            // cmbMsg82
            // 
            this.cmbMsg82.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg82.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg82.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg82.FormattingEnabled = true;
            this.cmbMsg82.ItemHeight = 16;
            this.cmbMsg82.Location = new System.Drawing.Point(241, 45);
            this.cmbMsg82.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg82.Name = "cmbMsg82";
            this.cmbMsg82.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg82.TabIndex = 223;
            this.cmbMsg82.Tag = "2";
            // 
            // lblChimeCM8
            // 
            this.lblChimeCM8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM8.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM8.Location = new System.Drawing.Point(4, 64);
            this.lblChimeCM8.Name = "lblChimeCM8";
            this.lblChimeCM8.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM8.TabIndex = 258;
            this.lblChimeCM8.Text = "_CHIME";
            this.lblChimeCM8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM8
            // 
            this.lblChimeRepCM8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM8.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM8.Location = new System.Drawing.Point(238, 64);
            this.lblChimeRepCM8.Name = "lblChimeRepCM8";
            this.lblChimeRepCM8.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM8.TabIndex = 259;
            this.lblChimeRepCM8.Text = "_CHIME REPETITION";
            this.lblChimeRepCM8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM8
            // 
            this.lblRepetionCM8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM8.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM8.Location = new System.Drawing.Point(448, 64);
            this.lblRepetionCM8.Name = "lblRepetionCM8";
            this.lblRepetionCM8.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM8.TabIndex = 260;
            this.lblRepetionCM8.Text = "_REPETITION";
            this.lblRepetionCM8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM8
            // 
            this.lblPauseCM8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM8.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM8.Location = new System.Drawing.Point(670, 64);
            this.lblPauseCM8.Name = "lblPauseCM8";
            this.lblPauseCM8.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM8.TabIndex = 261;
            this.lblPauseCM8.Text = "_PAUSE";
            this.lblPauseCM8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMsg7
            // 
            this.pnlMsg7.AutoScroll = true;
            this.pnlMsg7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg7.Controls.Add(this.txtPauseC7);
            this.pnlMsg7.Controls.Add(this.cmbRep7);
            this.pnlMsg7.Controls.Add(this.cmbChimeC7);
            this.pnlMsg7.Controls.Add(this.cmbCRep7);
            this.pnlMsg7.Controls.Add(this.cmbType7);
            this.pnlMsg7.Controls.Add(this.lblTypeCM7);
            this.pnlMsg7.Controls.Add(this.button8);
            this.pnlMsg7.Controls.Add(this.cmbMsg74);
            this.pnlMsg7.Controls.Add(this.txtLabelMsg7);
            this.pnlMsg7.Controls.Add(this.label19);
            this.pnlMsg7.Controls.Add(this.cmbMsg73);
            this.pnlMsg7.Controls.Add(this.cmbMsg71);
            this.pnlMsg7.Controls.Add(this.label20);
            this.pnlMsg7.Controls.Add(this.label21);
            this.pnlMsg7.Controls.Add(this.cmbMsg72);
            this.pnlMsg7.Controls.Add(this.lblChimeCM7);
            this.pnlMsg7.Controls.Add(this.lblChimeRepCM7);
            this.pnlMsg7.Controls.Add(this.lblRepetionCM7);
            this.pnlMsg7.Controls.Add(this.lblPauseCM7);
            this.pnlMsg7.Location = new System.Drawing.Point(5, 724);
            this.pnlMsg7.Name = "pnlMsg7";
            this.pnlMsg7.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg7.TabIndex = 234;
            // 
            // txtPauseC7
            // 
            this.txtPauseC7.BackColor = System.Drawing.Color.White;
            this.txtPauseC7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC7.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC7.Location = new System.Drawing.Point(672, 88);
            this.txtPauseC7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC7.MaxLength = 20;
            this.txtPauseC7.Name = "txtPauseC7";
            this.txtPauseC7.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC7.TabIndex = 257;
            this.txtPauseC7.Text = "0";
            // 
            // cmbRep7
            // 
            this.cmbRep7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep7.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep7.FormattingEnabled = true;
            this.cmbRep7.ItemHeight = 16;
            this.cmbRep7.Location = new System.Drawing.Point(450, 90);
            this.cmbRep7.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep7.Name = "cmbRep7";
            this.cmbRep7.Size = new System.Drawing.Size(193, 24);
            this.cmbRep7.TabIndex = 256;
            this.cmbRep7.Tag = "3";
            // 
            // cmbChimeC7
            // 
            this.cmbChimeC7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC7.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeC7.FormattingEnabled = true;
            this.cmbChimeC7.ItemHeight = 16;
            this.cmbChimeC7.Location = new System.Drawing.Point(3, 90);
            this.cmbChimeC7.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC7.Name = "cmbChimeC7";
            this.cmbChimeC7.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC7.TabIndex = 254;
            this.cmbChimeC7.Tag = "1";
            // 
            // cmbCRep7
            // 
            this.cmbCRep7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep7.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep7.FormattingEnabled = true;
            this.cmbCRep7.ItemHeight = 16;
            this.cmbCRep7.Location = new System.Drawing.Point(239, 90);
            this.cmbCRep7.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep7.Name = "cmbCRep7";
            this.cmbCRep7.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep7.TabIndex = 255;
            this.cmbCRep7.Tag = "2";
            // 
            // cmbType7
            // 
            this.cmbType7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType7.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType7.FormattingEnabled = true;
            this.cmbType7.ItemHeight = 18;
            this.cmbType7.Location = new System.Drawing.Point(241, 14);
            this.cmbType7.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType7.Name = "cmbType7";
            this.cmbType7.Size = new System.Drawing.Size(193, 26);
            this.cmbType7.TabIndex = 233;
            this.cmbType7.Tag = "7";
            // 
            // lblTypeCM7
            // 
            this.lblTypeCM7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM7.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM7.Location = new System.Drawing.Point(448, 11);
            this.lblTypeCM7.Name = "lblTypeCM7";
            this.lblTypeCM7.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM7.TabIndex = 232;
            this.lblTypeCM7.Text = "_Type";
            this.lblTypeCM7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button8
            // 
            this.button8.BackColor = System.Drawing.Color.Crimson;
            this.button8.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button8.ForeColor = System.Drawing.Color.White;
            this.button8.Location = new System.Drawing.Point(208, 16);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(24, 24);
            this.button8.TabIndex = 220;
            this.button8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button8.UseVisualStyleBackColor = false;
            // 
            // cmbMsg74
            // 
            this.cmbMsg74.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg74.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg74.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg74.FormattingEnabled = true;
            this.cmbMsg74.ItemHeight = 16;
            this.cmbMsg74.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg74.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg74.Name = "cmbMsg74";
            this.cmbMsg74.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg74.TabIndex = 227;
            this.cmbMsg74.Tag = "4";
            // 
            // txtLabelMsg7
            // 
            this.txtLabelMsg7.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg7.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg7.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg7.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg7.MaxLength = 20;
            this.txtLabelMsg7.Name = "txtLabelMsg7";
            this.txtLabelMsg7.Size = new System.Drawing.Size(230, 26);
            this.txtLabelMsg7.TabIndex = 219;
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(652, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(10, 16);
            this.label19.TabIndex = 226;
            this.label19.Text = "+";
            // 
            // cmbMsg73
            // 
            this.cmbMsg73.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg73.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg73.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg73.FormattingEnabled = true;
            this.cmbMsg73.ItemHeight = 16;
            this.cmbMsg73.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg73.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg73.Name = "cmbMsg73";
            this.cmbMsg73.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg73.TabIndex = 225;
            this.cmbMsg73.Tag = "3";
            // 
            // cmbMsg71
            // 
            this.cmbMsg71.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg71.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg71.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg71.FormattingEnabled = true;
            this.cmbMsg71.ItemHeight = 16;
            this.cmbMsg71.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg71.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg71.Name = "cmbMsg71";
            this.cmbMsg71.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg71.TabIndex = 221;
            this.cmbMsg71.Tag = "1";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(435, 50);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(10, 16);
            this.label20.TabIndex = 224;
            this.label20.Text = "+";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(212, 50);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(10, 16);
            this.label21.TabIndex = 222;
            this.label21.Text = "+";
            // 
            // cmbMsg72
            // 
            this.cmbMsg72.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg72.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg72.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg72.FormattingEnabled = true;
            this.cmbMsg72.ItemHeight = 16;
            this.cmbMsg72.Location = new System.Drawing.Point(241, 45);
            this.cmbMsg72.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg72.Name = "cmbMsg72";
            this.cmbMsg72.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg72.TabIndex = 223;
            this.cmbMsg72.Tag = "2";
            // 
            // lblChimeCM7
            // 
            this.lblChimeCM7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM7.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM7.Location = new System.Drawing.Point(0, 64);
            this.lblChimeCM7.Name = "lblChimeCM7";
            this.lblChimeCM7.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM7.TabIndex = 258;
            this.lblChimeCM7.Text = "_CHIME";
            this.lblChimeCM7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM7
            // 
            this.lblChimeRepCM7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM7.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM7.Location = new System.Drawing.Point(238, 64);
            this.lblChimeRepCM7.Name = "lblChimeRepCM7";
            this.lblChimeRepCM7.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM7.TabIndex = 259;
            this.lblChimeRepCM7.Text = "_CHIME REPETITION";
            this.lblChimeRepCM7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM7
            // 
            this.lblRepetionCM7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM7.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM7.Location = new System.Drawing.Point(448, 64);
            this.lblRepetionCM7.Name = "lblRepetionCM7";
            this.lblRepetionCM7.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM7.TabIndex = 260;
            this.lblRepetionCM7.Text = "_REPETITION";
            this.lblRepetionCM7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM7
            // 
            this.lblPauseCM7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM7.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM7.Location = new System.Drawing.Point(666, 64);
            this.lblPauseCM7.Name = "lblPauseCM7";
            this.lblPauseCM7.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM7.TabIndex = 261;
            this.lblPauseCM7.Text = "_PAUSE";
            this.lblPauseCM7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMsg6
            // 
            this.pnlMsg6.AutoScroll = true;
            this.pnlMsg6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg6.Controls.Add(this.txtPauseC6);
            this.pnlMsg6.Controls.Add(this.cmbRep6);
            this.pnlMsg6.Controls.Add(this.cmbChimeC6);
            this.pnlMsg6.Controls.Add(this.cmbCRep6);
            this.pnlMsg6.Controls.Add(this.cmbType6);
            this.pnlMsg6.Controls.Add(this.lblTypeCM6);
            this.pnlMsg6.Controls.Add(this.button7);
            this.pnlMsg6.Controls.Add(this.cmbMsg64);
            this.pnlMsg6.Controls.Add(this.txtLabelMsg6);
            this.pnlMsg6.Controls.Add(this.label16);
            this.pnlMsg6.Controls.Add(this.cmbMsg63);
            this.pnlMsg6.Controls.Add(this.cmbMsg61);
            this.pnlMsg6.Controls.Add(this.label17);
            this.pnlMsg6.Controls.Add(this.label18);
            this.pnlMsg6.Controls.Add(this.cmbMsg62);
            this.pnlMsg6.Controls.Add(this.lblChimeCM6);
            this.pnlMsg6.Controls.Add(this.lblChimeRepCM6);
            this.pnlMsg6.Controls.Add(this.lblRepetionCM6);
            this.pnlMsg6.Controls.Add(this.lblPauseCM6);
            this.pnlMsg6.Location = new System.Drawing.Point(5, 604);
            this.pnlMsg6.Name = "pnlMsg6";
            this.pnlMsg6.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg6.TabIndex = 233;
            // 
            // txtPauseC6
            // 
            this.txtPauseC6.BackColor = System.Drawing.Color.White;
            this.txtPauseC6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC6.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC6.Location = new System.Drawing.Point(671, 88);
            this.txtPauseC6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC6.MaxLength = 20;
            this.txtPauseC6.Name = "txtPauseC6";
            this.txtPauseC6.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC6.TabIndex = 253;
            this.txtPauseC6.Text = "0";
            // 
            // cmbRep6
            // 
            this.cmbRep6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep6.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep6.FormattingEnabled = true;
            this.cmbRep6.ItemHeight = 16;
            this.cmbRep6.Location = new System.Drawing.Point(449, 90);
            this.cmbRep6.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep6.Name = "cmbRep6";
            this.cmbRep6.Size = new System.Drawing.Size(193, 24);
            this.cmbRep6.TabIndex = 252;
            this.cmbRep6.Tag = "3";
            // 
            // cmbChimeC6
            // 
            this.cmbChimeC6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC6.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeC6.FormattingEnabled = true;
            this.cmbChimeC6.ItemHeight = 16;
            this.cmbChimeC6.Location = new System.Drawing.Point(2, 90);
            this.cmbChimeC6.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC6.Name = "cmbChimeC6";
            this.cmbChimeC6.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC6.TabIndex = 250;
            this.cmbChimeC6.Tag = "1";
            // 
            // cmbCRep6
            // 
            this.cmbCRep6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep6.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep6.FormattingEnabled = true;
            this.cmbCRep6.ItemHeight = 16;
            this.cmbCRep6.Location = new System.Drawing.Point(238, 90);
            this.cmbCRep6.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep6.Name = "cmbCRep6";
            this.cmbCRep6.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep6.TabIndex = 251;
            this.cmbCRep6.Tag = "2";
            // 
            // cmbType6
            // 
            this.cmbType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType6.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType6.FormattingEnabled = true;
            this.cmbType6.ItemHeight = 18;
            this.cmbType6.Location = new System.Drawing.Point(241, 14);
            this.cmbType6.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType6.Name = "cmbType6";
            this.cmbType6.Size = new System.Drawing.Size(193, 26);
            this.cmbType6.TabIndex = 231;
            this.cmbType6.Tag = "6";
            // 
            // lblTypeCM6
            // 
            this.lblTypeCM6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM6.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM6.Location = new System.Drawing.Point(448, 11);
            this.lblTypeCM6.Name = "lblTypeCM6";
            this.lblTypeCM6.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM6.TabIndex = 230;
            this.lblTypeCM6.Text = "_Type";
            this.lblTypeCM6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button7
            // 
            this.button7.BackColor = System.Drawing.Color.Crimson;
            this.button7.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button7.ForeColor = System.Drawing.Color.White;
            this.button7.Location = new System.Drawing.Point(208, 16);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(24, 24);
            this.button7.TabIndex = 220;
            this.button7.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button7.UseVisualStyleBackColor = false;
            // 
            // cmbMsg64
            // 
            this.cmbMsg64.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg64.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg64.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg64.FormattingEnabled = true;
            this.cmbMsg64.ItemHeight = 16;
            this.cmbMsg64.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg64.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg64.Name = "cmbMsg64";
            this.cmbMsg64.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg64.TabIndex = 227;
            this.cmbMsg64.Tag = "4";
            // 
            // txtLabelMsg6
            // 
            this.txtLabelMsg6.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg6.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg6.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg6.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg6.MaxLength = 20;
            this.txtLabelMsg6.Name = "txtLabelMsg6";
            this.txtLabelMsg6.Size = new System.Drawing.Size(230, 26);
            this.txtLabelMsg6.TabIndex = 219;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(652, 50);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(10, 16);
            this.label16.TabIndex = 226;
            this.label16.Text = "+";
            // 
            // cmbMsg63
            // 
            this.cmbMsg63.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg63.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg63.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg63.FormattingEnabled = true;
            this.cmbMsg63.ItemHeight = 16;
            this.cmbMsg63.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg63.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg63.Name = "cmbMsg63";
            this.cmbMsg63.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg63.TabIndex = 225;
            this.cmbMsg63.Tag = "3";
            // 
            // cmbMsg61
            // 
            this.cmbMsg61.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg61.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg61.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg61.FormattingEnabled = true;
            this.cmbMsg61.ItemHeight = 16;
            this.cmbMsg61.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg61.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg61.Name = "cmbMsg61";
            this.cmbMsg61.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg61.TabIndex = 221;
            this.cmbMsg61.Tag = "1";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(435, 50);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(10, 16);
            this.label17.TabIndex = 224;
            this.label17.Text = "+";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(212, 50);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(10, 16);
            this.label18.TabIndex = 222;
            this.label18.Text = "+";
            // 
            // cmbMsg62
            // 
            this.cmbMsg62.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg62.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg62.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg62.FormattingEnabled = true;
            this.cmbMsg62.ItemHeight = 16;
            this.cmbMsg62.Location = new System.Drawing.Point(241, 45);
            this.cmbMsg62.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg62.Name = "cmbMsg62";
            this.cmbMsg62.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg62.TabIndex = 223;
            this.cmbMsg62.Tag = "2";
            // 
            // lblChimeCM6
            // 
            this.lblChimeCM6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM6.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM6.Location = new System.Drawing.Point(3, 63);
            this.lblChimeCM6.Name = "lblChimeCM6";
            this.lblChimeCM6.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM6.TabIndex = 254;
            this.lblChimeCM6.Text = "_CHIME";
            this.lblChimeCM6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM6
            // 
            this.lblChimeRepCM6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM6.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM6.Location = new System.Drawing.Point(238, 63);
            this.lblChimeRepCM6.Name = "lblChimeRepCM6";
            this.lblChimeRepCM6.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM6.TabIndex = 255;
            this.lblChimeRepCM6.Text = "_CHIME REPETITION";
            this.lblChimeRepCM6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM6
            // 
            this.lblRepetionCM6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM6.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM6.Location = new System.Drawing.Point(448, 63);
            this.lblRepetionCM6.Name = "lblRepetionCM6";
            this.lblRepetionCM6.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM6.TabIndex = 256;
            this.lblRepetionCM6.Text = "_REPETITION";
            this.lblRepetionCM6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM6
            // 
            this.lblPauseCM6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM6.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM6.Location = new System.Drawing.Point(669, 63);
            this.lblPauseCM6.Name = "lblPauseCM6";
            this.lblPauseCM6.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM6.TabIndex = 257;
            this.lblPauseCM6.Text = "_PAUSE";
            this.lblPauseCM6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMsg5
            // 
            this.pnlMsg5.AutoScroll = true;
            this.pnlMsg5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg5.Controls.Add(this.txtPauseC5);
            this.pnlMsg5.Controls.Add(this.cmbRep5);
            this.pnlMsg5.Controls.Add(this.cmbChimeC5);
            this.pnlMsg5.Controls.Add(this.cmbCRep5);
            this.pnlMsg5.Controls.Add(this.cmbType5);
            this.pnlMsg5.Controls.Add(this.lblTypeCM5);
            this.pnlMsg5.Controls.Add(this.button6);
            this.pnlMsg5.Controls.Add(this.cmbMsg54);
            this.pnlMsg5.Controls.Add(this.txtLabelMsg5);
            this.pnlMsg5.Controls.Add(this.label13);
            this.pnlMsg5.Controls.Add(this.cmbMsg53);
            this.pnlMsg5.Controls.Add(this.cmbMsg51);
            this.pnlMsg5.Controls.Add(this.label14);
            this.pnlMsg5.Controls.Add(this.label15);
            this.pnlMsg5.Controls.Add(this.cmbMsg52);
            this.pnlMsg5.Controls.Add(this.lblChimeCM5);
            this.pnlMsg5.Controls.Add(this.lblChimeRepCM5);
            this.pnlMsg5.Controls.Add(this.lblRepetionCM5);
            this.pnlMsg5.Controls.Add(this.lblPauseCM5);
            this.pnlMsg5.Location = new System.Drawing.Point(5, 484);
            this.pnlMsg5.Name = "pnlMsg5";
            this.pnlMsg5.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg5.TabIndex = 232;
            // 
            // txtPauseC5
            // 
            this.txtPauseC5.BackColor = System.Drawing.Color.White;
            this.txtPauseC5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC5.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC5.Location = new System.Drawing.Point(671, 88);
            this.txtPauseC5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC5.MaxLength = 20;
            this.txtPauseC5.Name = "txtPauseC5";
            this.txtPauseC5.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC5.TabIndex = 249;
            this.txtPauseC5.Text = "0";
            this.txtPauseC5.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // cmbRep5
            // 
            this.cmbRep5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep5.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep5.FormattingEnabled = true;
            this.cmbRep5.ItemHeight = 16;
            this.cmbRep5.Location = new System.Drawing.Point(449, 90);
            this.cmbRep5.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep5.Name = "cmbRep5";
            this.cmbRep5.Size = new System.Drawing.Size(193, 24);
            this.cmbRep5.TabIndex = 248;
            this.cmbRep5.Tag = "3";
            // 
            // cmbChimeC5
            // 
            this.cmbChimeC5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC5.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeC5.FormattingEnabled = true;
            this.cmbChimeC5.ItemHeight = 16;
            this.cmbChimeC5.Location = new System.Drawing.Point(2, 90);
            this.cmbChimeC5.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC5.Name = "cmbChimeC5";
            this.cmbChimeC5.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC5.TabIndex = 246;
            this.cmbChimeC5.Tag = "1";
            // 
            // cmbCRep5
            // 
            this.cmbCRep5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep5.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep5.FormattingEnabled = true;
            this.cmbCRep5.ItemHeight = 16;
            this.cmbCRep5.Location = new System.Drawing.Point(238, 90);
            this.cmbCRep5.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep5.Name = "cmbCRep5";
            this.cmbCRep5.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep5.TabIndex = 247;
            this.cmbCRep5.Tag = "2";
            // 
            // cmbType5
            // 
            this.cmbType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType5.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType5.FormattingEnabled = true;
            this.cmbType5.ItemHeight = 18;
            this.cmbType5.Location = new System.Drawing.Point(239, 14);
            this.cmbType5.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType5.Name = "cmbType5";
            this.cmbType5.Size = new System.Drawing.Size(193, 26);
            this.cmbType5.TabIndex = 231;
            this.cmbType5.Tag = "5";
            // 
            // lblTypeCM5
            // 
            this.lblTypeCM5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM5.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM5.Location = new System.Drawing.Point(448, 11);
            this.lblTypeCM5.Name = "lblTypeCM5";
            this.lblTypeCM5.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM5.TabIndex = 230;
            this.lblTypeCM5.Text = "_Type";
            this.lblTypeCM5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button6
            // 
            this.button6.BackColor = System.Drawing.Color.Crimson;
            this.button6.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.Location = new System.Drawing.Point(208, 16);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(24, 24);
            this.button6.TabIndex = 220;
            this.button6.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button6.UseVisualStyleBackColor = false;
            // 
            // cmbMsg54
            // 
            this.cmbMsg54.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg54.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg54.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg54.FormattingEnabled = true;
            this.cmbMsg54.ItemHeight = 16;
            this.cmbMsg54.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg54.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg54.Name = "cmbMsg54";
            this.cmbMsg54.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg54.TabIndex = 227;
            this.cmbMsg54.Tag = "4";
            // 
            // txtLabelMsg5
            // 
            this.txtLabelMsg5.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg5.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg5.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg5.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg5.MaxLength = 20;
            this.txtLabelMsg5.Name = "txtLabelMsg5";
            this.txtLabelMsg5.Size = new System.Drawing.Size(230, 26);
            this.txtLabelMsg5.TabIndex = 219;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(652, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(10, 16);
            this.label13.TabIndex = 226;
            this.label13.Text = "+";
            // 
            // cmbMsg53
            // 
            this.cmbMsg53.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg53.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg53.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg53.FormattingEnabled = true;
            this.cmbMsg53.ItemHeight = 16;
            this.cmbMsg53.Location = new System.Drawing.Point(450, 45);
            this.cmbMsg53.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg53.Name = "cmbMsg53";
            this.cmbMsg53.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg53.TabIndex = 225;
            this.cmbMsg53.Tag = "3";
            // 
            // cmbMsg51
            // 
            this.cmbMsg51.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg51.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg51.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg51.FormattingEnabled = true;
            this.cmbMsg51.ItemHeight = 16;
            this.cmbMsg51.Location = new System.Drawing.Point(3, 45);
            this.cmbMsg51.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg51.Name = "cmbMsg51";
            this.cmbMsg51.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg51.TabIndex = 221;
            this.cmbMsg51.Tag = "1";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(435, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(10, 16);
            this.label14.TabIndex = 224;
            this.label14.Text = "+";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(212, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(10, 16);
            this.label15.TabIndex = 222;
            this.label15.Text = "+";
            // 
            // cmbMsg52
            // 
            this.cmbMsg52.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg52.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg52.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg52.FormattingEnabled = true;
            this.cmbMsg52.ItemHeight = 16;
            this.cmbMsg52.Location = new System.Drawing.Point(239, 45);
            this.cmbMsg52.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg52.Name = "cmbMsg52";
            this.cmbMsg52.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg52.TabIndex = 223;
            this.cmbMsg52.Tag = "2";
            // 
            // lblChimeCM5
            // 
            this.lblChimeCM5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeCM5.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeCM5.Location = new System.Drawing.Point(3, 60);
            this.lblChimeCM5.Name = "lblChimeCM5";
            this.lblChimeCM5.Size = new System.Drawing.Size(129, 32);
            this.lblChimeCM5.TabIndex = 250;
            this.lblChimeCM5.Text = "_CHIME";
            this.lblChimeCM5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblChimeRepCM5
            // 
            this.lblChimeRepCM5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChimeRepCM5.ForeColor = System.Drawing.Color.DimGray;
            this.lblChimeRepCM5.Location = new System.Drawing.Point(238, 60);
            this.lblChimeRepCM5.Name = "lblChimeRepCM5";
            this.lblChimeRepCM5.Size = new System.Drawing.Size(129, 32);
            this.lblChimeRepCM5.TabIndex = 251;
            this.lblChimeRepCM5.Text = "_CHIME REPETITION";
            this.lblChimeRepCM5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRepetionCM5
            // 
            this.lblRepetionCM5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepetionCM5.ForeColor = System.Drawing.Color.DimGray;
            this.lblRepetionCM5.Location = new System.Drawing.Point(448, 60);
            this.lblRepetionCM5.Name = "lblRepetionCM5";
            this.lblRepetionCM5.Size = new System.Drawing.Size(129, 32);
            this.lblRepetionCM5.TabIndex = 252;
            this.lblRepetionCM5.Text = "_REPETITION";
            this.lblRepetionCM5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPauseCM5
            // 
            this.lblPauseCM5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPauseCM5.ForeColor = System.Drawing.Color.DimGray;
            this.lblPauseCM5.Location = new System.Drawing.Point(669, 60);
            this.lblPauseCM5.Name = "lblPauseCM5";
            this.lblPauseCM5.Size = new System.Drawing.Size(129, 32);
            this.lblPauseCM5.TabIndex = 253;
            this.lblPauseCM5.Text = "_PAUSE";
            this.lblPauseCM5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlMsg4
            // 
            this.pnlMsg4.AutoScroll = true;
            this.pnlMsg4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMsg4.Controls.Add(this.txtPauseC4);
            this.pnlMsg4.Controls.Add(this.cmbRep4);
            this.pnlMsg4.Controls.Add(this.cmbChimeC4);
            this.pnlMsg4.Controls.Add(this.cmbCRep4);
            this.pnlMsg4.Controls.Add(this.cmbType4);
            this.pnlMsg4.Controls.Add(this.lblTypeCM4);
            this.pnlMsg4.Controls.Add(this.button5);
            this.pnlMsg4.Controls.Add(this.cmbMsg44);
            this.pnlMsg4.Controls.Add(this.txtLabelMsg4);
            this.pnlMsg4.Controls.Add(this.label10);
            this.pnlMsg4.Controls.Add(this.cmbMsg43);
            this.pnlMsg4.Controls.Add(this.cmbMsg41);
            this.pnlMsg4.Controls.Add(this.label11);
            this.pnlMsg4.Controls.Add(this.label12);
            this.pnlMsg4.Controls.Add(this.cmbMsg42);
            this.pnlMsg4.Controls.Add(this.lblChimeCM4);
            this.pnlMsg4.Controls.Add(this.lblChimeRepCM4);
            this.pnlMsg4.Controls.Add(this.lblRepetionCM4);
            this.pnlMsg4.Controls.Add(this.lblPauseCM4);
            this.pnlMsg4.Location = new System.Drawing.Point(5, 364);
            this.pnlMsg4.Name = "pnlMsg4";
            this.pnlMsg4.Size = new System.Drawing.Size(878, 120);
            this.pnlMsg4.TabIndex = 231;
            // 
            // txtPauseC4
            // 
            this.txtPauseC4.BackColor = System.Drawing.Color.White;
            this.txtPauseC4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPauseC4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPauseC4.ForeColor = System.Drawing.Color.DimGray;
            this.txtPauseC4.Location = new System.Drawing.Point(671, 87);
            this.txtPauseC4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPauseC4.MaxLength = 20;
            this.txtPauseC4.Name = "txtPauseC4";
            this.txtPauseC4.Size = new System.Drawing.Size(193, 26);
            this.txtPauseC4.TabIndex = 245;
            this.txtPauseC4.Text = "0";
            // 
            // cmbRep4
            // 
            this.cmbRep4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRep4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRep4.ForeColor = System.Drawing.Color.DimGray;
            this.cmbRep4.FormattingEnabled = true;
            this.cmbRep4.ItemHeight = 16;
            this.cmbRep4.Location = new System.Drawing.Point(449, 89);
            this.cmbRep4.Margin = new System.Windows.Forms.Padding(0);
            this.cmbRep4.Name = "cmbRep4";
            this.cmbRep4.Size = new System.Drawing.Size(193, 24);
            this.cmbRep4.TabIndex = 244;
            this.cmbRep4.Tag = "3";
            // 
            // cmbChimeC4
            // 
            this.cmbChimeC4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChimeC4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbChimeC4.ForeColor = System.Drawing.Color.DimGray;
            this.cmbChimeC4.FormattingEnabled = true;
            this.cmbChimeC4.ItemHeight = 16;
            this.cmbChimeC4.Location = new System.Drawing.Point(2, 89);
            this.cmbChimeC4.Margin = new System.Windows.Forms.Padding(0);
            this.cmbChimeC4.Name = "cmbChimeC4";
            this.cmbChimeC4.Size = new System.Drawing.Size(193, 24);
            this.cmbChimeC4.TabIndex = 242;
            this.cmbChimeC4.Tag = "1";
            // 
            // cmbCRep4
            // 
            this.cmbCRep4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCRep4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCRep4.ForeColor = System.Drawing.Color.DimGray;
            this.cmbCRep4.FormattingEnabled = true;
            this.cmbCRep4.ItemHeight = 16;
            this.cmbCRep4.Location = new System.Drawing.Point(238, 89);
            this.cmbCRep4.Margin = new System.Windows.Forms.Padding(0);
            this.cmbCRep4.Name = "cmbCRep4";
            this.cmbCRep4.Size = new System.Drawing.Size(193, 24);
            this.cmbCRep4.TabIndex = 243;
            this.cmbCRep4.Tag = "2";
            // 
            // cmbType4
            // 
            this.cmbType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbType4.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType4.FormattingEnabled = true;
            this.cmbType4.ItemHeight = 18;
            this.cmbType4.Location = new System.Drawing.Point(239, 14);
            this.cmbType4.Margin = new System.Windows.Forms.Padding(0);
            this.cmbType4.Name = "cmbType4";
            this.cmbType4.Size = new System.Drawing.Size(193, 26);
            this.cmbType4.TabIndex = 231;
            this.cmbType4.Tag = "4";
            // 
            // lblTypeCM4
            // 
            this.lblTypeCM4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeCM4.ForeColor = System.Drawing.Color.DimGray;
            this.lblTypeCM4.Location = new System.Drawing.Point(448, 11);
            this.lblTypeCM4.Name = "lblTypeCM4";
            this.lblTypeCM4.Size = new System.Drawing.Size(129, 32);
            this.lblTypeCM4.TabIndex = 230;
            this.lblTypeCM4.Text = "_Type";
            this.lblTypeCM4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.Color.Crimson;
            this.button5.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
            this.button5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.Location = new System.Drawing.Point(208, 16);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(24, 24);
            this.button5.TabIndex = 220;
            this.button5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button5.UseVisualStyleBackColor = false;
            // 
            // cmbMsg44
            // 
            this.cmbMsg44.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsg44.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbMsg44.ForeColor = System.Drawing.Color.DimGray;
            this.cmbMsg44.FormattingEnabled = true;
            this.cmbMsg44.ItemHeight = 16;
            this.cmbMsg44.Location = new System.Drawing.Point(672, 45);
            this.cmbMsg44.Margin = new System.Windows.Forms.Padding(0);
            this.cmbMsg44.Name = "cmbMsg44";
            this.cmbMsg44.Size = new System.Drawing.Size(193, 24);
            this.cmbMsg44.TabIndex = 227;
            this.cmbMsg44.Tag = "4";
            // 
            // txtLabelMsg4
            // 
            this.txtLabelMsg4.BackColor = System.Drawing.Color.White;
            this.txtLabelMsg4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLabelMsg4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLabelMsg4.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabelMsg4.Location = new System.Drawing.Point(3, 15);
            this.txtLabelMsg4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtLabelMsg4.MaxLength = 20;
            this.txtLabelMsg4.Name = "txtLabelMsg4";
            this.txtLabelMsg4.Size = new System.Drawing.Size(230, 26);
        }

        #endregion
    }
}
