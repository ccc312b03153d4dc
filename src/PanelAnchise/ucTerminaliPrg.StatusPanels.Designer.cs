using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PanelAnchise.Properties;

namespace PanelAnchise
{
public partial class ucTerminaliPrg : UserControl
{
    private void InitializeComponentPart2()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ucTerminaliPrg));
        cmbSigForEW.Name = "cmbSigForEW";
        cmbSigForEW.Size = new Size(111, 23);
        cmbSigForEW.TabIndex = 98;
        cmbSigForStdby.BackColor = Color.White;
        cmbSigForStdby.DropDownStyle = ComboBoxStyle.DropDownList;
        cmbSigForStdby.Font = new Font("Arial", 9f);
        cmbSigForStdby.ForeColor = Color.DimGray;
        cmbSigForStdby.FormattingEnabled = true;
        cmbSigForStdby.Items.AddRange(new object[] { "0", "1", "2", "3" });
        cmbSigForStdby.Location = new Point(203, 5);
        cmbSigForStdby.Name = "cmbSigForStdby";
        cmbSigForStdby.Size = new Size(111, 23);
        cmbSigForStdby.TabIndex = 97;
        ckbRepeatitionOutput.BackColor = Color.White;
        ckbRepeatitionOutput.Location = new Point(27, 8);
        ckbRepeatitionOutput.Name = "ckbRepeatitionOutput";
        ckbRepeatitionOutput.Size = new Size(53, 16);
        ckbRepeatitionOutput.Style = MetroFramework.MetroColorStyle.Lime;
        ckbRepeatitionOutput.TabIndex = 95;
        ckbRepeatitionOutput.Text = "Off";
        ckbRepeatitionOutput.UseCustomBackColor = true;
        ckbRepeatitionOutput.UseSelectable = true;
        lblRepeatitionOutput.Font = new Font("Arial", 9f);
        lblRepeatitionOutput.ForeColor = Color.DimGray;
        lblRepeatitionOutput.Location = new Point(86, 1);
        lblRepeatitionOutput.Name = "lblRepeatitionOutput";
        lblRepeatitionOutput.Size = new Size(228, 30);
        lblRepeatitionOutput.TabIndex = 94;
        lblRepeatitionOutput.Text = "_RepeatitionOutput";
        lblRepeatitionOutput.TextAlign = ContentAlignment.MiddleLeft;

        // General panel
        this.pnlGeneral.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.pnlGeneral.AutoScroll = true;
        this.pnlGeneral.Controls.Add(this.pnlLabel);
        this.pnlGeneral.Controls.Add(this.splitterSettingsLoop1);
        this.pnlGeneral.Controls.Add(this.pnlType);
        this.pnlGeneral.Controls.Add(this.pnlMode);
        this.pnlGeneral.Controls.Add(this.pnlCmdMode);
        this.pnlGeneral.Controls.Add(this.pnlTerminalCommands);
        this.pnlGeneral.Controls.Add(this.pnlZoneStatus);
        this.pnlGeneral.Controls.Add(this.pnlTermianlStatus);
        this.pnlGeneral.Controls.Add(this.pnlTerminalOutput);
        this.pnlGeneral.Controls.Add(this.pnlPanelStatus);
        this.pnlGeneral.Controls.Add(this.pnlSignalMask);
        this.pnlGeneral.Controls.Add(this.pnlTime);
        this.pnlGeneral.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
        this.pnlGeneral.ForeColor = System.Drawing.Color.DimGray;
        this.pnlGeneral.Location = new System.Drawing.Point(0, 3);
        this.pnlGeneral.Margin = new System.Windows.Forms.Padding(0);
        this.pnlGeneral.Name = "pnlGeneral";
        this.pnlGeneral.Size = new System.Drawing.Size(336, 486);
        this.pnlGeneral.TabIndex = 166;
        this.pnlGeneral.TabStop = true;

        // Labels panel
        this.pnlLabel.BackColor = System.Drawing.Color.Transparent;
        this.pnlLabel.Controls.Add(this.btnEditLabel1);
        this.pnlLabel.Controls.Add(this.txtLabel);
        this.pnlLabel.Location = new System.Drawing.Point(3, 0);
        this.pnlLabel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlLabel.Name = "pnlLabel";
        this.pnlLabel.Size = new System.Drawing.Size(318, 32);
        this.pnlLabel.TabIndex = 195;
        this.btnEditLabel1.BackColor = System.Drawing.Color.Crimson;
        this.btnEditLabel1.BackgroundImage = Resources.button_edit;
        this.btnEditLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.btnEditLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnEditLabel1.FlatAppearance.BorderSize = 0;
        this.btnEditLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnEditLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnEditLabel1.ForeColor = System.Drawing.Color.White;
        this.btnEditLabel1.ImageIndex = 4;
        this.btnEditLabel1.Location = new System.Drawing.Point(280, 6);
        this.btnEditLabel1.Name = "btnEditLabel1";
        this.btnEditLabel1.Size = new System.Drawing.Size(20, 20);
        this.btnEditLabel1.TabIndex = 179;
        this.btnEditLabel1.Tag = "0";
        this.btnEditLabel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnEditLabel1.UseVisualStyleBackColor = false;

        // Splitter
        this.splitterSettingsLoop1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitterSettingsLoop1.BackgroundImage")));
        this.splitterSettingsLoop1.Location = new System.Drawing.Point(3, 35);
        this.splitterSettingsLoop1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        this.splitterSettingsLoop1.Name = "splitterSettingsLoop1";
        this.splitterSettingsLoop1.Size = new System.Drawing.Size(318, 20);
        this.splitterSettingsLoop1.TabIndex = 206;
        this.splitterSettingsLoop1.TabStop = false;

        // Type
        this.pnlType.BackColor = System.Drawing.Color.Transparent;
        this.pnlType.Controls.Add(this.cmbType);
        this.pnlType.Controls.Add(this.lblType);
        this.pnlType.Location = new System.Drawing.Point(3, 55);
        this.pnlType.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlType.Name = "pnlType";
        this.pnlType.Size = new System.Drawing.Size(318, 32);
        this.pnlType.TabIndex = 196;

        // Mode
        this.pnlMode.BackColor = System.Drawing.Color.Transparent;
        this.pnlMode.Controls.Add(this.lblMode);
        this.pnlMode.Controls.Add(this.cmbMode);
        this.pnlMode.Location = new System.Drawing.Point(3, 87);
        this.pnlMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlMode.Name = "pnlMode";
        this.pnlMode.Size = new System.Drawing.Size(318, 32);
        this.pnlMode.TabIndex = 202;

        // Command mode
        this.pnlCmdMode.BackColor = System.Drawing.Color.Transparent;
        this.pnlCmdMode.Controls.Add(this.lblCmdMode);
        this.pnlCmdMode.Controls.Add(this.cmbCmdMode);
        this.pnlCmdMode.Location = new System.Drawing.Point(3, 119);
        this.pnlCmdMode.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlCmdMode.Name = "pnlCmdMode";
        this.pnlCmdMode.Size = new System.Drawing.Size(318, 32);
        this.pnlCmdMode.TabIndex = 203;
        this.pnlCmdMode.Visible = false;
        this.lblCmdMode.Font = new System.Drawing.Font("Arial", 9F);
        this.lblCmdMode.ForeColor = System.Drawing.Color.DimGray;
        this.lblCmdMode.Location = new System.Drawing.Point(3, 1);
        this.lblCmdMode.Name = "lblCmdMode";
        this.lblCmdMode.Size = new System.Drawing.Size(140, 30);
        this.lblCmdMode.TabIndex = 28;
        this.lblCmdMode.Text = "_CmdMode";
        this.lblCmdMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cmbCmdMode.BackColor = System.Drawing.Color.White;
        this.cmbCmdMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbCmdMode.DropDownWidth = 250;
        this.cmbCmdMode.Font = new System.Drawing.Font("Arial", 10F);
        this.cmbCmdMode.ForeColor = System.Drawing.Color.DimGray;
        this.cmbCmdMode.FormattingEnabled = true;
        this.cmbCmdMode.Items.AddRange(new object[] {
            "MODE_INPUT_FIRE",
            "MODE_INPUT_GAS_CURRENT",
            "MODE_INPUT_SUPERVISION",
            "MODE_INPUT_MONITOR",
            "MODE_INPUT_GAS_RELE",
            "MODE_INPUT_DISABLE",
            "MODE_INPUT_COMMAND",
            "MODE_INPUT_SILENT",
            "MODE_INPUT_TX_ALARM",
            "MODE_INPUT_TX_FAULT",
            "MODE_OUTPUT_GENERIC",
            "MODE_OUTPUT_ALARM",
            "MODE_OUTPUT_FAULT",
            "MODE_OUTPUT_EXTINGUISH",
            "MODE_OUTPUT_COM_ALARM",
            "MODE_OUTPUT_COM_FAULT",
            "MODE_OUTPUT_RESET" });
        this.cmbCmdMode.Location = new System.Drawing.Point(143, 4);
        this.cmbCmdMode.Name = "cmbCmdMode";
        this.cmbCmdMode.Size = new System.Drawing.Size(173, 24);
        this.cmbCmdMode.TabIndex = 91;
        this.cmbCmdMode.SelectionChangeCommitted += new System.EventHandler(this.cmbCmdMode_SelectionChangeCommitted);

        // Terminal commands
        this.pnlTerminalCommands.BackColor = System.Drawing.Color.Transparent;
        this.pnlTerminalCommands.Controls.Add(this.lblTerminalCommands);
        this.pnlTerminalCommands.Controls.Add(this.cmbTerminalCommands);
        this.pnlTerminalCommands.Location = new System.Drawing.Point(3, 151);
        this.pnlTerminalCommands.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlTerminalCommands.Name = "pnlTerminalCommands";
        this.pnlTerminalCommands.Size = new System.Drawing.Size(318, 32);
        this.pnlTerminalCommands.TabIndex = 203;
        this.pnlTerminalCommands.Visible = false;
        this.lblTerminalCommands.Font = new System.Drawing.Font("Arial", 9F);
        this.lblTerminalCommands.ForeColor = System.Drawing.Color.DimGray;
        this.lblTerminalCommands.Location = new System.Drawing.Point(3, 3);
        this.lblTerminalCommands.Name = "lblTerminalCommands";
        this.lblTerminalCommands.Size = new System.Drawing.Size(140, 30);
        this.lblTerminalCommands.TabIndex = 92;
        this.lblTerminalCommands.Text = "_TerminalCommands";
        this.lblTerminalCommands.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.cmbTerminalCommands.BackColor = System.Drawing.Color.White;
        this.cmbTerminalCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbTerminalCommands.DropDownWidth = 250;
        this.cmbTerminalCommands.Font = new System.Drawing.Font("Arial", 10F);
        this.cmbTerminalCommands.ForeColor = System.Drawing.Color.DimGray;
        this.cmbTerminalCommands.FormattingEnabled = true;
        this.cmbTerminalCommands.Items.AddRange(new object[] {
            "MODE_INPUT_FIRE",
            "MODE_INPUT_GAS_CURRENT",
            "MODE_INPUT_SUPERVISION",
            "MODE_INPUT_MONITOR",
            "MODE_INPUT_GAS_RELE",
            "MODE_INPUT_DISABLE",
            "MODE_INPUT_COMMAND",
            "MODE_INPUT_SILENT",
            "MODE_INPUT_TX_ALARM",
            "MODE_INPUT_TX_FAULT",
            "MODE_OUTPUT_GENERIC",
            "MODE_OUTPUT_ALARM",
            "MODE_OUTPUT_FAULT",
            "MODE_OUTPUT_EXTINGUISH",
            "MODE_OUTPUT_COM_ALARM",
            "MODE_OUTPUT_COM_FAULT",
            "MODE_OUTPUT_RESET" });
        this.cmbTerminalCommands.Location = new System.Drawing.Point(143, 5);
        this.cmbTerminalCommands.Name = "cmbTerminalCommands";
        this.cmbTerminalCommands.Size = new System.Drawing.Size(173, 24);
        this.cmbTerminalCommands.TabIndex = 93;
        this.cmbTerminalCommands.SelectionChangeCommitted += new System.EventHandler(this.cmbTerminalCommands_SelectionChangeCommitted);

        // Zone status panel
        this.pnlZoneStatus.Controls.Add(this.lblFromZone);
        this.pnlZoneStatus.Controls.Add(this.btnZoneStatus);
        this.pnlZoneStatus.Controls.Add(this.pictureBox5);
        this.pnlZoneStatus.Location = new System.Drawing.Point(3, 186);
        this.pnlZoneStatus.Name = "pnlZoneStatus";
        this.pnlZoneStatus.Size = new System.Drawing.Size(318, 27);
        this.pnlZoneStatus.TabIndex = 261;
        this.pnlZoneStatus.Visible = false;
        this.lblFromZone.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblFromZone.AutoSize = true;
        this.lblFromZone.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblFromZone.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
        this.lblFromZone.ForeColor = System.Drawing.Color.Crimson;
        this.lblFromZone.Location = new System.Drawing.Point(61, 8);
        this.lblFromZone.Name = "lblFromZone";
        this.lblFromZone.Size = new System.Drawing.Size(168, 18);
        this.lblFromZone.TabIndex = 14;
        this.lblFromZone.Tag = "0";
        this.lblFromZone.Text = "_FROM ZONE STATUS";
        this.lblFromZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.btnZoneStatus.BackColor = System.Drawing.Color.Crimson;
        this.btnZoneStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnZoneStatus.BackgroundImage")));
        this.btnZoneStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnZoneStatus.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnZoneStatus.FlatAppearance.BorderSize = 0;
        this.btnZoneStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnZoneStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnZoneStatus.ForeColor = System.Drawing.Color.White;
        this.btnZoneStatus.ImageIndex = 4;
        this.btnZoneStatus.Location = new System.Drawing.Point(25, 7);
        this.btnZoneStatus.Margin = new System.Windows.Forms.Padding(0);
        this.btnZoneStatus.Name = "btnZoneStatus";
        this.btnZoneStatus.Size = new System.Drawing.Size(20, 20);
        this.btnZoneStatus.TabIndex = 194;
        this.btnZoneStatus.Tag = "_outadv";
        this.btnZoneStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnZoneStatus.UseVisualStyleBackColor = false;
        this.btnZoneStatus.Click += new System.EventHandler(this.btnZoneStatus_Click);
        this.pictureBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox5.BackgroundImage")));
        this.pictureBox5.Location = new System.Drawing.Point(27, 6);
        this.pictureBox5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pictureBox5.Name = "pictureBox5";
        this.pictureBox5.Size = new System.Drawing.Size(291, 20);
        this.pictureBox5.TabIndex = 195;
        this.pictureBox5.TabStop = false;

        // Terminal status panel
        this.pnlTermianlStatus.Controls.Add(this.lblFromTerminal);
        this.pnlTermianlStatus.Controls.Add(this.btnTermianlStatus);
        this.pnlTermianlStatus.Controls.Add(this.pictureBox6);
        this.pnlTermianlStatus.Location = new System.Drawing.Point(3, 219);
        this.pnlTermianlStatus.Name = "pnlTermianlStatus";
        this.pnlTermianlStatus.Size = new System.Drawing.Size(318, 27);
        this.pnlTermianlStatus.TabIndex = 262;
        this.pnlTermianlStatus.Visible = false;
        this.lblFromTerminal.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblFromTerminal.AutoSize = true;
        this.lblFromTerminal.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblFromTerminal.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
        this.lblFromTerminal.ForeColor = System.Drawing.Color.Crimson;
        this.lblFromTerminal.Location = new System.Drawing.Point(61, 8);
        this.lblFromTerminal.Name = "lblFromTerminal";
        this.lblFromTerminal.Size = new System.Drawing.Size(152, 18);
        this.lblFromTerminal.TabIndex = 14;
        this.lblFromTerminal.Tag = "0";
        this.lblFromTerminal.Text = "_FROM TERMINALS";
        this.lblFromTerminal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.btnTermianlStatus.BackColor = System.Drawing.Color.Crimson;
        this.btnTermianlStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTermianlStatus.BackgroundImage")));
        this.btnTermianlStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnTermianlStatus.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnTermianlStatus.FlatAppearance.BorderSize = 0;
        this.btnTermianlStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnTermianlStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTermianlStatus.ForeColor = System.Drawing.Color.White;
        this.btnTermianlStatus.ImageIndex = 4;
        this.btnTermianlStatus.Location = new System.Drawing.Point(25, 7);
        this.btnTermianlStatus.Margin = new System.Windows.Forms.Padding(0);
        this.btnTermianlStatus.Name = "btnTermianlStatus";
        this.btnTermianlStatus.Size = new System.Drawing.Size(20, 20);
        this.btnTermianlStatus.TabIndex = 194;
        this.btnTermianlStatus.Tag = "_outadv";
        this.btnTermianlStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnTermianlStatus.UseVisualStyleBackColor = false;
        this.btnTermianlStatus.Click += new System.EventHandler(this.btnTermianlStatus_Click);
        this.pictureBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox6.BackgroundImage")));
        this.pictureBox6.Location = new System.Drawing.Point(27, 6);
        this.pictureBox6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pictureBox6.Name = "pictureBox6";
        this.pictureBox6.Size = new System.Drawing.Size(291, 20);
        this.pictureBox6.TabIndex = 195;
        this.pictureBox6.TabStop = false;

        // Terminal output panel
        this.pnlTerminalOutput.Controls.Add(this.lblFromOutput);
        this.pnlTerminalOutput.Controls.Add(this.btnTerminalOutput);
        this.pnlTerminalOutput.Controls.Add(this.pictureBox8);
        this.pnlTerminalOutput.Location = new System.Drawing.Point(3, 252);
        this.pnlTerminalOutput.Name = "pnlTerminalOutput";
        this.pnlTerminalOutput.Size = new System.Drawing.Size(318, 27);
        this.pnlTerminalOutput.TabIndex = 263;
        this.pnlTerminalOutput.Visible = false;
        this.lblFromOutput.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblFromOutput.AutoSize = true;
        this.lblFromOutput.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblFromOutput.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
        this.lblFromOutput.ForeColor = System.Drawing.Color.Crimson;
        this.lblFromOutput.Location = new System.Drawing.Point(61, 8);
        this.lblFromOutput.Name = "lblFromOutput";
        this.lblFromOutput.Size = new System.Drawing.Size(119, 18);
        this.lblFromOutput.TabIndex = 14;
        this.lblFromOutput.Tag = "0";
        this.lblFromOutput.Text = "_FROM OUPUT";
        this.lblFromOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.btnTerminalOutput.BackColor = System.Drawing.Color.Crimson;
        this.btnTerminalOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTerminalOutput.BackgroundImage")));
        this.btnTerminalOutput.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnTerminalOutput.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btnTerminalOutput.FlatAppearance.BorderSize = 0;
        this.btnTerminalOutput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnTerminalOutput.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnTerminalOutput.ForeColor = System.Drawing.Color.White;
        this.btnTerminalOutput.ImageIndex = 4;
        this.btnTerminalOutput.Location = new System.Drawing.Point(25, 7);
        this.btnTerminalOutput.Margin = new System.Windows.Forms.Padding(0);
        this.btnTerminalOutput.Name = "btnTerminalOutput";
        this.btnTerminalOutput.Size = new System.Drawing.Size(20, 20);
        this.btnTerminalOutput.TabIndex = 194;
        this.btnTerminalOutput.Tag = "_outadv";
        this.btnTerminalOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnTerminalOutput.UseVisualStyleBackColor = false;
        this.btnTerminalOutput.Click += new System.EventHandler(this.btnTerminalOutput_Click);
        this.pictureBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox8.BackgroundImage")));
        this.pictureBox8.Location = new System.Drawing.Point(27, 6);
        this.pictureBox8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pictureBox8.Name = "pictureBox8";
        this.pictureBox8.Size = new System.Drawing.Size(291, 20);
        this.pictureBox8.TabIndex = 195;
        this.pictureBox8.TabStop = false;

        // Panel status panel
        this.pnlPanelStatus.Controls.Add(this.lblFromPanel);
        this.pnlPanelStatus.Controls.Add(this.btnPanelStatus);
        this.pnlPanelStatus.Controls.Add(this.pictureBox7);
        this.pnlPanelStatus.Location = new System.Drawing.Point(3, 285);
        this.pnlPanelStatus.Name = "pnlPanelStatus";
        this.pnlPanelStatus.Size = new System.Drawing.Size(318, 27);
        this.pnlPanelStatus.TabIndex = 264;
        this.pnlPanelStatus.Visible = false;
        this.lblFromPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.lblFromPanel.AutoSize = true;
        this.lblFromPanel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.lblFromPanel.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold);
        this.lblFromPanel.ForeColor = System.Drawing.Color.Crimson;
        this.lblFromPanel.Location = new System.Drawing.Point(61, 8);
        this.lblFromPanel.Name = "lblFromPanel";
        this.lblFromPanel.Size = new System.Drawing.Size(175, 18);
        this.lblFromPanel.TabIndex = 14;
        this.lblFromPanel.Tag = "0";
        this.lblFromPanel.Text = "_FROM PANEL STATUS";
        this.lblFromPanel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.btnPanelStatus.BackColor = System.Drawing.Color.Transparent;
        this.btnPanelStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPanelStatus.BackgroundImage")));
        this.btnPanelStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
        this.btnPanelStatus.Cursor = System.Windows.Forms.Cursors.Default;
        this.btnPanelStatus.FlatAppearance.BorderSize = 0;
        this.btnPanelStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnPanelStatus.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnPanelStatus.ForeColor = System.Drawing.Color.White;
        this.btnPanelStatus.ImageIndex = 4;
        this.btnPanelStatus.Location = new System.Drawing.Point(25, 7);
        this.btnPanelStatus.Margin = new System.Windows.Forms.Padding(0);
        this.btnPanelStatus.Name = "btnPanelStatus";
        this.btnPanelStatus.Size = new System.Drawing.Size(20, 20);
        this.btnPanelStatus.TabIndex = 194;
        this.btnPanelStatus.Tag = "_outadv";
        this.btnPanelStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
        this.btnPanelStatus.UseVisualStyleBackColor = false;
        this.btnPanelStatus.Click += new System.EventHandler(this.btnPanelStatus_Click);
        this.pictureBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox7.BackgroundImage")));
        this.pictureBox7.Location = new System.Drawing.Point(27, 6);
        this.pictureBox7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pictureBox7.Name = "pictureBox7";
        this.pictureBox7.Size = new System.Drawing.Size(291, 20);
        this.pictureBox7.TabIndex = 195;
        this.pictureBox7.TabStop = false;

        // Signal mask
        this.pnlSignalMask.AutoScroll = true;
        this.pnlSignalMask.Controls.Add(this.pnlSignalAlarm);
        this.pnlSignalMask.Controls.Add(this.pnlSignalPreAlarm);
        this.pnlSignalMask.Controls.Add(this.pnlSignalRele);
        this.pnlSignalMask.Controls.Add(this.pnlSignalFaultDialler);
        this.pnlSignalMask.Controls.Add(this.pnlSignalEarlyWarning);
        this.pnlSignalMask.Controls.Add(this.pnlSignalFault);
        this.pnlSignalMask.Controls.Add(this.pnlSignalDisabled);
        this.pnlSignalMask.Controls.Add(this.pnlSignalDay);
        this.pnlSignalMask.Controls.Add(this.pnlSignalMonitor);
        this.pnlSignalMask.Controls.Add(this.pnlSignalSupervision);
        this.pnlSignalMask.Controls.Add(this.pnlSignalGasAlarm);
        this.pnlSignalMask.Controls.Add(this.pnlSignalMains);
        this.pnlSignalMask.Controls.Add(this.pnlSignalSounder);
        this.pnlSignalMask.Controls.Add(this.pnlSignalDialler);
        this.pnlSignalMask.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlSignalMask.Location = new System.Drawing.Point(327, 3);
        this.pnlSignalMask.Name = "pnlSignalMask";
        this.pnlSignalMask.Size = new System.Drawing.Size(299, 160);
        this.pnlSignalMask.TabIndex = 300;
        this.pnlSignalMask.Visible = false;

        // Signal mask sub-panels
        this.pnlSignalAlarm.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalAlarm.Controls.Add(this.ckbAlarm);
        this.pnlSignalAlarm.Controls.Add(this.lblAlarm);
        this.pnlSignalAlarm.Location = new System.Drawing.Point(3, 0);
        this.pnlSignalAlarm.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalAlarm.Name = "pnlSignalAlarm";
        this.pnlSignalAlarm.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalAlarm.TabIndex = 232;
        this.pnlSignalAlarm.Visible = false;
        this.ckbAlarm.BackColor = System.Drawing.Color.White;
        this.ckbAlarm.Location = new System.Drawing.Point(5, 7);
        this.ckbAlarm.Name = "ckbAlarm";
        this.ckbAlarm.Size = new System.Drawing.Size(53, 16);
        this.ckbAlarm.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbAlarm.TabIndex = 93;
        this.ckbAlarm.Text = "Off";
        this.ckbAlarm.UseCustomBackColor = true;
        this.ckbAlarm.UseSelectable = true;
        this.lblAlarm.Font = new System.Drawing.Font("Arial", 9F);
        this.lblAlarm.ForeColor = System.Drawing.Color.DimGray;
        this.lblAlarm.Location = new System.Drawing.Point(67, 5);
        this.lblAlarm.Name = "lblAlarm";
        this.lblAlarm.Size = new System.Drawing.Size(219, 19);
        this.lblAlarm.TabIndex = 92;
        this.lblAlarm.Text = "_Alarm";
        this.lblAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalPreAlarm.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalPreAlarm.Controls.Add(this.ckbPreAlarm);
        this.pnlSignalPreAlarm.Controls.Add(this.lblPreAlarm);
        this.pnlSignalPreAlarm.Location = new System.Drawing.Point(3, 26);
        this.pnlSignalPreAlarm.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalPreAlarm.Name = "pnlSignalPreAlarm";
        this.pnlSignalPreAlarm.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalPreAlarm.TabIndex = 302;
        this.pnlSignalPreAlarm.Visible = false;
        this.ckbPreAlarm.BackColor = System.Drawing.Color.White;
        this.ckbPreAlarm.Location = new System.Drawing.Point(5, 6);
        this.ckbPreAlarm.Name = "ckbPreAlarm";
        this.ckbPreAlarm.Size = new System.Drawing.Size(53, 16);
        this.ckbPreAlarm.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbPreAlarm.TabIndex = 91;
        this.ckbPreAlarm.Text = "Off";
        this.ckbPreAlarm.UseCustomBackColor = true;
        this.ckbPreAlarm.UseSelectable = true;
        this.lblPreAlarm.Font = new System.Drawing.Font("Arial", 9F);
        this.lblPreAlarm.ForeColor = System.Drawing.Color.DimGray;
        this.lblPreAlarm.Location = new System.Drawing.Point(64, 2);
        this.lblPreAlarm.Name = "lblPreAlarm";
        this.lblPreAlarm.Size = new System.Drawing.Size(219, 19);
        this.lblPreAlarm.TabIndex = 90;
        this.lblPreAlarm.Text = "_PreAlarm";
        this.lblPreAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalRele.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalRele.Controls.Add(this.ckbReleSignal);
        this.pnlSignalRele.Controls.Add(this.lblReleSignal);
        this.pnlSignalRele.Location = new System.Drawing.Point(3, 52);
        this.pnlSignalRele.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalRele.Name = "pnlSignalRele";
        this.pnlSignalRele.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalRele.TabIndex = 303;
        this.pnlSignalRele.Visible = false;
        this.ckbReleSignal.BackColor = System.Drawing.Color.White;
        this.ckbReleSignal.Location = new System.Drawing.Point(5, 5);
        this.ckbReleSignal.Name = "ckbReleSignal";
        this.ckbReleSignal.Size = new System.Drawing.Size(53, 16);
        this.ckbReleSignal.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbReleSignal.TabIndex = 67;
        this.ckbReleSignal.Text = "Off";
        this.ckbReleSignal.UseCustomBackColor = true;
        this.ckbReleSignal.UseSelectable = true;
        this.lblReleSignal.Font = new System.Drawing.Font("Arial", 9F);
        this.lblReleSignal.ForeColor = System.Drawing.Color.DimGray;
        this.lblReleSignal.Location = new System.Drawing.Point(62, 2);
        this.lblReleSignal.Name = "lblReleSignal";
        this.lblReleSignal.Size = new System.Drawing.Size(219, 19);
        this.lblReleSignal.TabIndex = 66;
        this.lblReleSignal.Text = "_Rele";
        this.lblReleSignal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalFaultDialler.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalFaultDialler.Controls.Add(this.ckbFaultDialler);
        this.pnlSignalFaultDialler.Controls.Add(this.lblFaultDialler);
        this.pnlSignalFaultDialler.Location = new System.Drawing.Point(3, 78);
        this.pnlSignalFaultDialler.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalFaultDialler.Name = "pnlSignalFaultDialler";
        this.pnlSignalFaultDialler.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalFaultDialler.TabIndex = 304;
        this.pnlSignalFaultDialler.Visible = false;
        this.ckbFaultDialler.BackColor = System.Drawing.Color.White;
        this.ckbFaultDialler.Location = new System.Drawing.Point(5, 4);
        this.ckbFaultDialler.Name = "ckbFaultDialler";
        this.ckbFaultDialler.Size = new System.Drawing.Size(53, 16);
        this.ckbFaultDialler.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbFaultDialler.TabIndex = 69;
        this.ckbFaultDialler.Text = "Off";
        this.ckbFaultDialler.UseCustomBackColor = true;
        this.ckbFaultDialler.UseSelectable = true;
        this.lblFaultDialler.Font = new System.Drawing.Font("Arial", 9F);
        this.lblFaultDialler.ForeColor = System.Drawing.Color.DimGray;
        this.lblFaultDialler.Location = new System.Drawing.Point(62, 5);
        this.lblFaultDialler.Name = "lblFaultDialler";
        this.lblFaultDialler.Size = new System.Drawing.Size(219, 19);
        this.lblFaultDialler.TabIndex = 68;
        this.lblFaultDialler.Text = "_FaltDialler";
        this.lblFaultDialler.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalEarlyWarning.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalEarlyWarning.Controls.Add(this.ckbEarlyWarning);
        this.pnlSignalEarlyWarning.Controls.Add(this.lblEarlyWarning);
        this.pnlSignalEarlyWarning.Location = new System.Drawing.Point(3, 104);
        this.pnlSignalEarlyWarning.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalEarlyWarning.Name = "pnlSignalEarlyWarning";
        this.pnlSignalEarlyWarning.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalEarlyWarning.TabIndex = 305;
        this.pnlSignalEarlyWarning.Visible = false;
        this.ckbEarlyWarning.BackColor = System.Drawing.Color.White;
        this.ckbEarlyWarning.Location = new System.Drawing.Point(5, 4);
        this.ckbEarlyWarning.Name = "ckbEarlyWarning";
        this.ckbEarlyWarning.Size = new System.Drawing.Size(53, 16);
        this.ckbEarlyWarning.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbEarlyWarning.TabIndex = 91;
        this.ckbEarlyWarning.Text = "Off";
        this.ckbEarlyWarning.UseCustomBackColor = true;
        this.ckbEarlyWarning.UseSelectable = true;
        this.lblEarlyWarning.Font = new System.Drawing.Font("Arial", 9F);
        this.lblEarlyWarning.ForeColor = System.Drawing.Color.DimGray;
        this.lblEarlyWarning.Location = new System.Drawing.Point(66, 1);
        this.lblEarlyWarning.Name = "lblEarlyWarning";
        this.lblEarlyWarning.Size = new System.Drawing.Size(219, 19);
        this.lblEarlyWarning.TabIndex = 90;
        this.lblEarlyWarning.Text = "_EarlyWarning";
        this.lblEarlyWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalFault.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalFault.Controls.Add(this.ckbFault);
        this.pnlSignalFault.Controls.Add(this.lblFault);
        this.pnlSignalFault.Location = new System.Drawing.Point(3, 130);
        this.pnlSignalFault.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalFault.Name = "pnlSignalFault";
        this.pnlSignalFault.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalFault.TabIndex = 306;
        this.pnlSignalFault.Visible = false;
        this.ckbFault.BackColor = System.Drawing.Color.White;
        this.ckbFault.Location = new System.Drawing.Point(5, 4);
        this.ckbFault.Name = "ckbFault";
        this.ckbFault.Size = new System.Drawing.Size(53, 16);
        this.ckbFault.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbFault.TabIndex = 89;
        this.ckbFault.Text = "Off";
        this.ckbFault.UseCustomBackColor = true;
        this.ckbFault.UseSelectable = true;
        this.lblFault.Font = new System.Drawing.Font("Arial", 9F);
        this.lblFault.ForeColor = System.Drawing.Color.DimGray;
        this.lblFault.Location = new System.Drawing.Point(66, 1);
        this.lblFault.Name = "lblFault";
        this.lblFault.Size = new System.Drawing.Size(219, 19);
        this.lblFault.TabIndex = 88;
        this.lblFault.Text = "_Fault";
        this.lblFault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalDisabled.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalDisabled.Controls.Add(this.ckbDisabled);
        this.pnlSignalDisabled.Controls.Add(this.lblDisabled);
        this.pnlSignalDisabled.Location = new System.Drawing.Point(3, 156);
        this.pnlSignalDisabled.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalDisabled.Name = "pnlSignalDisabled";
        this.pnlSignalDisabled.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalDisabled.TabIndex = 307;
        this.pnlSignalDisabled.Visible = false;
        this.ckbDisabled.BackColor = System.Drawing.Color.White;
        this.ckbDisabled.Location = new System.Drawing.Point(5, 4);
        this.ckbDisabled.Name = "ckbDisabled";
        this.ckbDisabled.Size = new System.Drawing.Size(53, 16);
        this.ckbDisabled.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbDisabled.TabIndex = 87;
        this.ckbDisabled.Text = "Off";
        this.ckbDisabled.UseCustomBackColor = true;
        this.ckbDisabled.UseSelectable = true;
        this.lblDisabled.Font = new System.Drawing.Font("Arial", 9F);
        this.lblDisabled.ForeColor = System.Drawing.Color.DimGray;
        this.lblDisabled.Location = new System.Drawing.Point(66, 1);
        this.lblDisabled.Name = "lblDisabled";
        this.lblDisabled.Size = new System.Drawing.Size(219, 19);
        this.lblDisabled.TabIndex = 86;
        this.lblDisabled.Text = "_Disabled";
        this.lblDisabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalDay.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalDay.Controls.Add(this.ckbDay);
        this.pnlSignalDay.Controls.Add(this.lblDay);
        this.pnlSignalDay.Location = new System.Drawing.Point(3, 182);
        this.pnlSignalDay.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalDay.Name = "pnlSignalDay";
        this.pnlSignalDay.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalDay.TabIndex = 308;
        this.pnlSignalDay.Visible = false;
        this.ckbDay.BackColor = System.Drawing.Color.White;
        this.ckbDay.Location = new System.Drawing.Point(5, 4);
        this.ckbDay.Name = "ckbDay";
        this.ckbDay.Size = new System.Drawing.Size(53, 16);
        this.ckbDay.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbDay.TabIndex = 85;
        this.ckbDay.Text = "Off";
        this.ckbDay.UseCustomBackColor = true;
        this.ckbDay.UseSelectable = true;
        this.lblDay.Font = new System.Drawing.Font("Arial", 9F);
        this.lblDay.ForeColor = System.Drawing.Color.DimGray;
        this.lblDay.Location = new System.Drawing.Point(66, 1);
        this.lblDay.Name = "lblDay";
        this.lblDay.Size = new System.Drawing.Size(219, 19);
        this.lblDay.TabIndex = 84;
        this.lblDay.Text = "_Day";
        this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalMonitor.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalMonitor.Controls.Add(this.ckbMonitor);
        this.pnlSignalMonitor.Controls.Add(this.lblMonitor);
        this.pnlSignalMonitor.Location = new System.Drawing.Point(3, 208);
        this.pnlSignalMonitor.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalMonitor.Name = "pnlSignalMonitor";
        this.pnlSignalMonitor.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalMonitor.TabIndex = 309;
        this.pnlSignalMonitor.Visible = false;
        this.ckbMonitor.BackColor = System.Drawing.Color.White;
        this.ckbMonitor.Location = new System.Drawing.Point(5, 4);
        this.ckbMonitor.Name = "ckbMonitor";
        this.ckbMonitor.Size = new System.Drawing.Size(53, 16);
        this.ckbMonitor.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbMonitor.TabIndex = 83;
        this.ckbMonitor.Text = "Off";
        this.ckbMonitor.UseCustomBackColor = true;
        this.ckbMonitor.UseSelectable = true;
        this.lblMonitor.Font = new System.Drawing.Font("Arial", 9F);
        this.lblMonitor.ForeColor = System.Drawing.Color.DimGray;
        this.lblMonitor.Location = new System.Drawing.Point(66, 1);
        this.lblMonitor.Name = "lblMonitor";
        this.lblMonitor.Size = new System.Drawing.Size(219, 19);
        this.lblMonitor.TabIndex = 82;
        this.lblMonitor.Text = "_Monitor";
        this.lblMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalSupervision.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalSupervision.Controls.Add(this.ckbSupervision);
        this.pnlSignalSupervision.Controls.Add(this.lblSupervision);
        this.pnlSignalSupervision.Location = new System.Drawing.Point(3, 234);
        this.pnlSignalSupervision.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalSupervision.Name = "pnlSignalSupervision";
        this.pnlSignalSupervision.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalSupervision.TabIndex = 310;
        this.pnlSignalSupervision.Visible = false;
        this.ckbSupervision.BackColor = System.Drawing.Color.White;
        this.ckbSupervision.Location = new System.Drawing.Point(5, 4);
        this.ckbSupervision.Name = "ckbSupervision";
        this.ckbSupervision.Size = new System.Drawing.Size(53, 16);
        this.ckbSupervision.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbSupervision.TabIndex = 81;
        this.ckbSupervision.Text = "Off";
        this.ckbSupervision.UseCustomBackColor = true;
        this.ckbSupervision.UseSelectable = true;
        this.lblSupervision.Font = new System.Drawing.Font("Arial", 9F);
        this.lblSupervision.ForeColor = System.Drawing.Color.DimGray;
        this.lblSupervision.Location = new System.Drawing.Point(66, 1);
        this.lblSupervision.Name = "lblSupervision";
        this.lblSupervision.Size = new System.Drawing.Size(219, 19);
        this.lblSupervision.TabIndex = 80;
        this.lblSupervision.Text = "_Supervision";
        this.lblSupervision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalGasAlarm.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalGasAlarm.Controls.Add(this.ckbGasAlarm);
        this.pnlSignalGasAlarm.Controls.Add(this.lblGasAlarm);
        this.pnlSignalGasAlarm.Location = new System.Drawing.Point(3, 260);
        this.pnlSignalGasAlarm.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalGasAlarm.Name = "pnlSignalGasAlarm";
        this.pnlSignalGasAlarm.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalGasAlarm.TabIndex = 311;
        this.pnlSignalGasAlarm.Visible = false;
        this.ckbGasAlarm.BackColor = System.Drawing.Color.White;
        this.ckbGasAlarm.Location = new System.Drawing.Point(5, 4);
        this.ckbGasAlarm.Name = "ckbGasAlarm";
        this.ckbGasAlarm.Size = new System.Drawing.Size(53, 16);
        this.ckbGasAlarm.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbGasAlarm.TabIndex = 79;
        this.ckbGasAlarm.Text = "Off";
        this.ckbGasAlarm.UseCustomBackColor = true;
        this.ckbGasAlarm.UseSelectable = true;
        this.lblGasAlarm.Font = new System.Drawing.Font("Arial", 9F);
        this.lblGasAlarm.ForeColor = System.Drawing.Color.DimGray;
        this.lblGasAlarm.Location = new System.Drawing.Point(66, 1);
        this.lblGasAlarm.Name = "lblGasAlarm";
        this.lblGasAlarm.Size = new System.Drawing.Size(219, 19);
        this.lblGasAlarm.TabIndex = 78;
        this.lblGasAlarm.Text = "_Gas Alarm";
        this.lblGasAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalMains.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalMains.Controls.Add(this.ckbMains);
        this.pnlSignalMains.Controls.Add(this.lblMains);
        this.pnlSignalMains.Location = new System.Drawing.Point(3, 286);
        this.pnlSignalMains.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalMains.Name = "pnlSignalMains";
        this.pnlSignalMains.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalMains.TabIndex = 312;
        this.pnlSignalMains.Visible = false;
        this.ckbMains.BackColor = System.Drawing.Color.White;
        this.ckbMains.Location = new System.Drawing.Point(5, 4);
        this.ckbMains.Name = "ckbMains";
        this.ckbMains.Size = new System.Drawing.Size(53, 16);
        this.ckbMains.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbMains.TabIndex = 77;
        this.ckbMains.Text = "Off";
        this.ckbMains.UseCustomBackColor = true;
        this.ckbMains.UseSelectable = true;
        this.lblMains.Font = new System.Drawing.Font("Arial", 9F);
        this.lblMains.ForeColor = System.Drawing.Color.DimGray;
        this.lblMains.Location = new System.Drawing.Point(66, 1);
        this.lblMains.Name = "lblMains";
        this.lblMains.Size = new System.Drawing.Size(219, 19);
        this.lblMains.TabIndex = 76;
        this.lblMains.Text = "_Mains";
        this.lblMains.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalSounder.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalSounder.Controls.Add(this.ckbSounder);
        this.pnlSignalSounder.Controls.Add(this.lblSounder);
        this.pnlSignalSounder.Location = new System.Drawing.Point(3, 312);
        this.pnlSignalSounder.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalSounder.Name = "pnlSignalSounder";
        this.pnlSignalSounder.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalSounder.TabIndex = 313;
        this.pnlSignalSounder.Visible = false;
        this.ckbSounder.BackColor = System.Drawing.Color.White;
        this.ckbSounder.Location = new System.Drawing.Point(5, 4);
        this.ckbSounder.Name = "ckbSounder";
        this.ckbSounder.Size = new System.Drawing.Size(53, 16);
        this.ckbSounder.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbSounder.TabIndex = 75;
        this.ckbSounder.Text = "Off";
        this.ckbSounder.UseCustomBackColor = true;
        this.ckbSounder.UseSelectable = true;
        this.lblSounder.Font = new System.Drawing.Font("Arial", 9F);
        this.lblSounder.ForeColor = System.Drawing.Color.DimGray;
        this.lblSounder.Location = new System.Drawing.Point(66, 1);
        this.lblSounder.Name = "lblSounder";
        this.lblSounder.Size = new System.Drawing.Size(219, 19);
        this.lblSounder.TabIndex = 74;
        this.lblSounder.Text = "_Sounder";
        this.lblSounder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.pnlSignalDialler.BackColor = System.Drawing.Color.Transparent;
        this.pnlSignalDialler.Controls.Add(this.ckbDialler);
        this.pnlSignalDialler.Controls.Add(this.lblDialler);
        this.pnlSignalDialler.Location = new System.Drawing.Point(3, 338);
        this.pnlSignalDialler.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlSignalDialler.Name = "pnlSignalDialler";
        this.pnlSignalDialler.Size = new System.Drawing.Size(292, 26);
        this.pnlSignalDialler.TabIndex = 314;
        this.pnlSignalDialler.Visible = false;
        this.ckbDialler.BackColor = System.Drawing.Color.White;
        this.ckbDialler.Location = new System.Drawing.Point(5, 4);
        this.ckbDialler.Name = "ckbDialler";
        this.ckbDialler.Size = new System.Drawing.Size(53, 16);
        this.ckbDialler.Style = MetroFramework.MetroColorStyle.Lime;
        this.ckbDialler.TabIndex = 73;
        this.ckbDialler.Text = "Off";
        this.ckbDialler.UseCustomBackColor = true;
        this.ckbDialler.UseSelectable = true;
        this.lblDialler.Font = new System.Drawing.Font("Arial", 9F);
        this.lblDialler.ForeColor = System.Drawing.Color.DimGray;
        this.lblDialler.Location = new System.Drawing.Point(66, 1);
        this.lblDialler.Name = "lblDialler";
        this.lblDialler.Size = new System.Drawing.Size(219, 19);
        this.lblDialler.TabIndex = 72;
        this.lblDialler.Text = "_Dialler";
        this.lblDialler.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // Time panel
        this.pnlTime.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.pnlTime.Controls.Add(this.nudResetTime);
        this.pnlTime.Controls.Add(this.lblSec3);
        this.pnlTime.Controls.Add(this.lblResetTime);
        this.pnlTime.Controls.Add(this.pictureBox3);
        this.pnlTime.Controls.Add(this.nudPreAlarmTime);
        this.pnlTime.Controls.Add(this.nudRecognizeTime);
        this.pnlTime.Controls.Add(this.lblSec2);
        this.pnlTime.Controls.Add(this.lblRecognizeTime);
        this.pnlTime.Controls.Add(this.lblSec1);
        this.pnlTime.Controls.Add(this.lblPreAlarmTime);
        this.pnlTime.Location = new System.Drawing.Point(327, 169);
        this.pnlTime.Name = "pnlTime";
        this.pnlTime.Size = new System.Drawing.Size(299, 130);
        this.pnlTime.TabIndex = 209;

        // NudResetTime
        this.nudResetTime.BackColor = System.Drawing.Color.White;
        this.nudResetTime.ForeColor = System.Drawing.Color.DimGray;
        this.nudResetTime.Location = new System.Drawing.Point(178, 93);
        this.nudResetTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
        this.nudResetTime.Name = "nudResetTime";
        this.nudResetTime.Size = new System.Drawing.Size(53, 20);
        this.nudResetTime.TabIndex = 64;
        this.nudResetTime.Value = new decimal(new int[] { 599, 0, 0, 0 });

        // LblSec3
        this.lblSec3.BackColor = System.Drawing.Color.Transparent;
        this.lblSec3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSec3.ForeColor = System.Drawing.Color.DimGray;
        this.lblSec3.Location = new System.Drawing.Point(232, 91);
        this.lblSec3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblSec3.Name = "lblSec3";
        this.lblSec3.Size = new System.Drawing.Size(42, 26);
        this.lblSec3.TabIndex = 65;
        this.lblSec3.Text = "sec.";
        this.lblSec3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // LblResetTime
        this.lblResetTime.BackColor = System.Drawing.Color.Transparent;
        this.lblResetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblResetTime.ForeColor = System.Drawing.Color.DimGray;
        this.lblResetTime.Location = new System.Drawing.Point(2, 90);
        this.lblResetTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblResetTime.Name = "lblResetTime";
        this.lblResetTime.Size = new System.Drawing.Size(169, 29);
        this.lblResetTime.TabIndex = 63;
        this.lblResetTime.Text = "_ResetTime";
        this.lblResetTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // pictureBox3
        this.pictureBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.BackgroundImage")));
        this.pictureBox3.Location = new System.Drawing.Point(3, 3);
        this.pictureBox3.Name = "pictureBox3";
        this.pictureBox3.Size = new System.Drawing.Size(293, 20);
        this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox3.TabIndex = 62;
        this.pictureBox3.TabStop = false;

        // NudPreAlarmTime
        this.nudPreAlarmTime.BackColor = System.Drawing.Color.White;
        this.nudPreAlarmTime.ForeColor = System.Drawing.Color.DimGray;
        this.nudPreAlarmTime.Location = new System.Drawing.Point(178, 29);
        this.nudPreAlarmTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
        this.nudPreAlarmTime.Name = "nudPreAlarmTime";
        this.nudPreAlarmTime.Size = new System.Drawing.Size(53, 20);
        this.nudPreAlarmTime.TabIndex = 55;
        this.nudPreAlarmTime.Value = new decimal(new int[] { 599, 0, 0, 0 });

        // NudRecognizeTime
        this.nudRecognizeTime.BackColor = System.Drawing.Color.White;
        this.nudRecognizeTime.ForeColor = System.Drawing.Color.DimGray;
        this.nudRecognizeTime.Location = new System.Drawing.Point(178, 62);
        this.nudRecognizeTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
        this.nudRecognizeTime.Name = "nudRecognizeTime";
        this.nudRecognizeTime.Size = new System.Drawing.Size(53, 20);
        this.nudRecognizeTime.TabIndex = 56;
        this.nudRecognizeTime.Value = new decimal(new int[] { 599, 0, 0, 0 });

        // LblSec2
        this.lblSec2.BackColor = System.Drawing.Color.Transparent;
        this.lblSec2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSec2.ForeColor = System.Drawing.Color.DimGray;
        this.lblSec2.Location = new System.Drawing.Point(232, 60);
        this.lblSec2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblSec2.Name = "lblSec2";
        this.lblSec2.Size = new System.Drawing.Size(42, 26);
        this.lblSec2.TabIndex = 59;
        this.lblSec2.Text = "sec.";
        this.lblSec2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // LblRecognizeTime
        this.lblRecognizeTime.BackColor = System.Drawing.Color.Transparent;
        this.lblRecognizeTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblRecognizeTime.ForeColor = System.Drawing.Color.DimGray;
        this.lblRecognizeTime.Location = new System.Drawing.Point(2, 59);
        this.lblRecognizeTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblRecognizeTime.Name = "lblRecognizeTime";
        this.lblRecognizeTime.Size = new System.Drawing.Size(169, 29);
        this.lblRecognizeTime.TabIndex = 32;
        this.lblRecognizeTime.Text = "_RecognizeTime";
        this.lblRecognizeTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // LblSec1
        this.lblSec1.BackColor = System.Drawing.Color.Transparent;
        this.lblSec1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSec1.ForeColor = System.Drawing.Color.DimGray;
        this.lblSec1.Location = new System.Drawing.Point(232, 27);
        this.lblSec1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblSec1.Name = "lblSec1";
        this.lblSec1.Size = new System.Drawing.Size(43, 27);
        this.lblSec1.TabIndex = 58;
        this.lblSec1.Text = "sec.";
        this.lblSec1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // LblPreAlarmTime
        this.lblPreAlarmTime.BackColor = System.Drawing.Color.Transparent;
        this.lblPreAlarmTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPreAlarmTime.ForeColor = System.Drawing.Color.DimGray;
        this.lblPreAlarmTime.Location = new System.Drawing.Point(2, 26);
        this.lblPreAlarmTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lblPreAlarmTime.Name = "lblPreAlarmTime";
        this.lblPreAlarmTime.Size = new System.Drawing.Size(169, 29);
        this.lblPreAlarmTime.TabIndex = 30;
        this.lblPreAlarmTime.Text = "_PreAlarmTime";
        this.lblPreAlarmTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

        // pnlSoglie
        this.pnlSoglie.AutoScroll = true;
        this.pnlSoglie.BackColor = System.Drawing.Color.Transparent;
        this.pnlSoglie.Location = new System.Drawing.Point(680, 41);
        this.pnlSoglie.Margin = new System.Windows.Forms.Padding(0);
        this.pnlSoglie.Name = "pnlSoglie";
        this.pnlSoglie.Size = new System.Drawing.Size(700, 514);
        this.pnlSoglie.TabIndex = 212;

        // Main panel
        this.pnlMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.pnlMain.AutoScroll = true;
        this.pnlMain.Controls.Add(this.pnlSplitterSoglie);
        this.pnlMain.Controls.Add(this.pnlIn);
        this.pnlMain.Controls.Add(this.pnlGeneral);
        this.pnlMain.Controls.Add(this.pnlSoglie);
        this.pnlMain.ForeColor = System.Drawing.Color.YellowGreen;
        this.pnlMain.Location = new System.Drawing.Point(0, 150);
        this.pnlMain.Name = "pnlMain";
        this.pnlMain.Size = new System.Drawing.Size(1133, 645);
        this.pnlMain.TabIndex = 167;

        // pnlSplitterSoglie
        this.pnlSplitterSoglie.AutoScroll = true;
        this.pnlSplitterSoglie.BackColor = System.Drawing.Color.Transparent;
        this.pnlSplitterSoglie.Controls.Add(this.btnBosec);
        this.pnlSplitterSoglie.Controls.Add(this.pnlGasScale);
        this.pnlSplitterSoglie.Controls.Add(this.btnRealtime);
        this.pnlSplitterSoglie.Controls.Add(this.lblRealTime);
        this.pnlSplitterSoglie.Location = new System.Drawing.Point(680, 9);
        this.pnlSplitterSoglie.Margin = new System.Windows.Forms.Padding(0);
        this.pnlSplitterSoglie.Name = "pnlSplitterSoglie";
        this.pnlSplitterSoglie.Size = new System.Drawing.Size(700, 29);
        this.pnlSplitterSoglie.TabIndex = 215;

        // pnlGasScale
        this.pnlGasScale.BackColor = System.Drawing.Color.Transparent;
        this.pnlGasScale.Controls.Add(this.rdbNoGasScale);
        this.pnlGasScale.Controls.Add(this.lblNoGasScale);
        this.pnlGasScale.Controls.Add(this.ckbGasScale);
        this.pnlGasScale.Controls.Add(this.lblGasScale);
        this.pnlGasScale.Location = new System.Drawing.Point(152, 2);
        this.pnlGasScale.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
        this.pnlGasScale.Name = "pnlGasScale";
        this.pnlGasScale.Size = new System.Drawing.Size(291, 26);
        this.pnlGasScale.TabIndex = 233;
        this.pnlGasScale.Visible = false;

        this.rdbNoGasScale.AutoSize = true;
        this.rdbNoGasScale.Location = new System.Drawing.Point(121, 7);
        this.rdbNoGasScale.Name = "rdbNoGasScale";
        this.rdbNoGasScale.Size = new System.Drawing.Size(14, 13);
        this.rdbNoGasScale.TabIndex = 96;
        this.rdbNoGasScale.UseVisualStyleBackColor = true;
        this.rdbNoGasScale.CheckedChanged += new System.EventHandler(this.rdbNoGasScale_CheckedChanged);

        this.lblNoGasScale.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    }
}
}
