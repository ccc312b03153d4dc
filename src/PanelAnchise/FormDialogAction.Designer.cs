namespace PanelAnchise
{
	partial class FormDialogAction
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDialogAction));
			this.LoginPanel = new System.Windows.Forms.Panel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.cmbCluster = new System.Windows.Forms.ComboBox();
			this.cmbPanel = new System.Windows.Forms.ComboBox();
			this.cmbWhat = new System.Windows.Forms.ComboBox();
			this.cmbActionSilence = new System.Windows.Forms.ComboBox();
			this.cmbBlock = new System.Windows.Forms.ComboBox();
			this.cmbCommonLine = new System.Windows.Forms.ComboBox();
			this.cmbPuntoStart = new System.Windows.Forms.ComboBox();
			this.cmbHow = new System.Windows.Forms.ComboBox();
			this.cmbFor = new System.Windows.Forms.ComboBox();
			this.cmbEventCode = new System.Windows.Forms.ComboBox();
			this.lblPanel = new System.Windows.Forms.Label();
			this.lblEventCode = new System.Windows.Forms.Label();
			this.lblFor = new System.Windows.Forms.Label();
			this.nudFor = new System.Windows.Forms.NumericUpDown();
			this.lblHow = new System.Windows.Forms.Label();
			this.lblLoop = new System.Windows.Forms.Label();
			this.lblCluster = new System.Windows.Forms.Label();
			this.lblActionSilence = new System.Windows.Forms.Label();
			this.lblWhat = new System.Windows.Forms.Label();
			this.lblPuntoStart = new System.Windows.Forms.Label();
			this.btnEditName = new System.Windows.Forms.Button();
			this.txtLabel = new System.Windows.Forms.TextBox();
			this.lblLabel = new System.Windows.Forms.Label();
			this.btnAvanti = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlTitle = new System.Windows.Forms.Panel();
			this.lblBlock = new System.Windows.Forms.Label();
			this.LoginPanel.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFor)).BeginInit();
			this.SuspendLayout();
			// 
			// LoginPanel
			// 
			this.LoginPanel.BackColor = System.Drawing.Color.White;
			this.LoginPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LoginPanel.Controls.Add(this.flowLayoutPanel1);
			this.LoginPanel.Controls.Add(this.lblPanel);
			this.LoginPanel.Controls.Add(this.lblEventCode);
			this.LoginPanel.Controls.Add(this.lblFor);
			this.LoginPanel.Controls.Add(this.nudFor);
			this.LoginPanel.Controls.Add(this.lblHow);
			this.LoginPanel.Controls.Add(this.lblLoop);
			this.LoginPanel.Controls.Add(this.lblCluster);
			this.LoginPanel.Controls.Add(this.lblActionSilence);
			this.LoginPanel.Controls.Add(this.lblWhat);
			this.LoginPanel.Controls.Add(this.lblPuntoStart);
			this.LoginPanel.Controls.Add(this.btnEditName);
			this.LoginPanel.Controls.Add(this.txtLabel);
			this.LoginPanel.Controls.Add(this.lblLabel);
			this.LoginPanel.Controls.Add(this.btnAvanti);
			this.LoginPanel.Controls.Add(this.btnClose);
			this.LoginPanel.Controls.Add(this.pnlTitle);
			this.LoginPanel.Controls.Add(this.lblBlock);
			this.LoginPanel.Location = new System.Drawing.Point(12, 12);
			this.LoginPanel.Name = "LoginPanel";
			this.LoginPanel.Size = new System.Drawing.Size(450, 393);
			this.LoginPanel.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.cmbCluster);
			this.flowLayoutPanel1.Controls.Add(this.cmbPanel);
			this.flowLayoutPanel1.Controls.Add(this.cmbWhat);
			this.flowLayoutPanel1.Controls.Add(this.cmbActionSilence);
			this.flowLayoutPanel1.Controls.Add(this.cmbBlock);
			this.flowLayoutPanel1.Controls.Add(this.cmbCommonLine);
			this.flowLayoutPanel1.Controls.Add(this.cmbPuntoStart);
			this.flowLayoutPanel1.Controls.Add(this.cmbHow);
			this.flowLayoutPanel1.Controls.Add(this.cmbFor);
			this.flowLayoutPanel1.Controls.Add(this.cmbEventCode);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(151, 73);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(203, 267);
			this.flowLayoutPanel1.TabIndex = 194;
			// 
			// cmbCluster
			// 
			this.cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCluster.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbCluster.ForeColor = System.Drawing.Color.DimGray;
			this.cmbCluster.FormattingEnabled = true;
			this.cmbCluster.ItemHeight = 18;
			this.cmbCluster.Location = new System.Drawing.Point(0, 0);
			this.cmbCluster.Margin = new System.Windows.Forms.Padding(0);
			this.cmbCluster.Name = "cmbCluster";
			this.cmbCluster.Size = new System.Drawing.Size(197, 26);
			this.cmbCluster.TabIndex = 178;
			// 
			// cmbPanel
			// 
			this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPanel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPanel.ForeColor = System.Drawing.Color.DimGray;
			this.cmbPanel.FormattingEnabled = true;
			this.cmbPanel.ItemHeight = 18;
			this.cmbPanel.Location = new System.Drawing.Point(0, 26);
			this.cmbPanel.Margin = new System.Windows.Forms.Padding(0);
			this.cmbPanel.Name = "cmbPanel";
			this.cmbPanel.Size = new System.Drawing.Size(197, 26);
			this.cmbPanel.TabIndex = 181;
			// 
			// cmbWhat
			// 
			this.cmbWhat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWhat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbWhat.ForeColor = System.Drawing.Color.DimGray;
			this.cmbWhat.FormattingEnabled = true;
			this.cmbWhat.ItemHeight = 18;
			this.cmbWhat.Items.AddRange(new object[] {
            "ACTION_ENABLE_DISABLE",
            "ACTION_SILENCE",
            "ACTION_REARM",
            "ACTION_LOG (TBD)",
            "ACTION_SET_SENSITIVITY",
            "ACTION_SET_OUTPUT_PATTERN",
            "ACTION_RECOGNIZE",
            "ACTION_EVACUATE",
            "ACTION_SILENCE_BUZZER",
            "ACTION_POINT_REARM",
            "ACTION_CHANGE_GUARDED_MODE",
            "ACTION_CHANGE_LANGUAGE",
            "ACTION_GO_DISP_POINT",
            "ACTION_SET_TEST"});
			this.cmbWhat.Location = new System.Drawing.Point(0, 52);
			this.cmbWhat.Margin = new System.Windows.Forms.Padding(0);
			this.cmbWhat.Name = "cmbWhat";
			this.cmbWhat.Size = new System.Drawing.Size(197, 26);
			this.cmbWhat.TabIndex = 173;
			this.cmbWhat.SelectionChangeCommitted += new System.EventHandler(this.cmbWhat_SelectionChangeCommitted);
			// 
			// cmbActionSilence
			// 
			this.cmbActionSilence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbActionSilence.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbActionSilence.ForeColor = System.Drawing.Color.DimGray;
			this.cmbActionSilence.FormattingEnabled = true;
			this.cmbActionSilence.ItemHeight = 18;
			this.cmbActionSilence.Location = new System.Drawing.Point(0, 78);
			this.cmbActionSilence.Margin = new System.Windows.Forms.Padding(0);
			this.cmbActionSilence.Name = "cmbActionSilence";
			this.cmbActionSilence.Size = new System.Drawing.Size(197, 26);
			this.cmbActionSilence.TabIndex = 176;
			this.cmbActionSilence.Visible = false;
			this.cmbActionSilence.SelectionChangeCommitted += new System.EventHandler(this.cmbActionSilence_SelectionChangeCommitted);
			// 
			// cmbBlock
			// 
			this.cmbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBlock.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbBlock.ForeColor = System.Drawing.Color.DimGray;
			this.cmbBlock.FormattingEnabled = true;
			this.cmbBlock.ItemHeight = 18;
			this.cmbBlock.Location = new System.Drawing.Point(0, 104);
			this.cmbBlock.Margin = new System.Windows.Forms.Padding(0);
			this.cmbBlock.Name = "cmbBlock";
			this.cmbBlock.Size = new System.Drawing.Size(197, 26);
			this.cmbBlock.TabIndex = 125;
			this.cmbBlock.SelectionChangeCommitted += new System.EventHandler(this.cmbBlock_SelectionChangeCommitted);
			// 
			// cmbCommonLine
			// 
			this.cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCommonLine.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbCommonLine.ForeColor = System.Drawing.Color.DimGray;
			this.cmbCommonLine.FormattingEnabled = true;
			this.cmbCommonLine.ItemHeight = 18;
			this.cmbCommonLine.Location = new System.Drawing.Point(0, 130);
			this.cmbCommonLine.Margin = new System.Windows.Forms.Padding(0);
			this.cmbCommonLine.Name = "cmbCommonLine";
			this.cmbCommonLine.Size = new System.Drawing.Size(197, 26);
			this.cmbCommonLine.TabIndex = 115;
			this.cmbCommonLine.SelectionChangeCommitted += new System.EventHandler(this.cmbCommonLine_SelectionChangeCommitted);
			// 
			// cmbPuntoStart
			// 
			this.cmbPuntoStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPuntoStart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPuntoStart.ForeColor = System.Drawing.Color.DimGray;
			this.cmbPuntoStart.FormattingEnabled = true;
			this.cmbPuntoStart.ItemHeight = 18;
			this.cmbPuntoStart.Location = new System.Drawing.Point(0, 156);
			this.cmbPuntoStart.Margin = new System.Windows.Forms.Padding(0);
			this.cmbPuntoStart.Name = "cmbPuntoStart";
			this.cmbPuntoStart.Size = new System.Drawing.Size(197, 26);
			this.cmbPuntoStart.TabIndex = 116;
			// 
			// cmbHow
			// 
			this.cmbHow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbHow.ForeColor = System.Drawing.Color.DimGray;
			this.cmbHow.FormattingEnabled = true;
			this.cmbHow.ItemHeight = 18;
			this.cmbHow.Location = new System.Drawing.Point(0, 182);
			this.cmbHow.Margin = new System.Windows.Forms.Padding(0);
			this.cmbHow.Name = "cmbHow";
			this.cmbHow.Size = new System.Drawing.Size(197, 26);
			this.cmbHow.TabIndex = 127;
			this.cmbHow.SelectionChangeCommitted += new System.EventHandler(this.cmbHow_SelectionChangeCommitted);
			// 
			// cmbFor
			// 
			this.cmbFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbFor.ForeColor = System.Drawing.Color.DimGray;
			this.cmbFor.FormattingEnabled = true;
			this.cmbFor.ItemHeight = 18;
			this.cmbFor.Location = new System.Drawing.Point(0, 208);
			this.cmbFor.Margin = new System.Windows.Forms.Padding(0);
			this.cmbFor.Name = "cmbFor";
			this.cmbFor.Size = new System.Drawing.Size(197, 26);
			this.cmbFor.TabIndex = 131;
			this.cmbFor.Visible = false;
			this.cmbFor.SelectionChangeCommitted += new System.EventHandler(this.cmbFor_SelectionChangeCommitted);
			// 
			// cmbEventCode
			// 
			this.cmbEventCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbEventCode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbEventCode.ForeColor = System.Drawing.Color.DimGray;
			this.cmbEventCode.FormattingEnabled = true;
			this.cmbEventCode.ItemHeight = 18;
			this.cmbEventCode.Location = new System.Drawing.Point(0, 234);
			this.cmbEventCode.Margin = new System.Windows.Forms.Padding(0);
			this.cmbEventCode.Name = "cmbEventCode";
			this.cmbEventCode.Size = new System.Drawing.Size(197, 26);
			this.cmbEventCode.TabIndex = 133;
			this.cmbEventCode.Visible = false;
			// 
			// lblPanel
			// 
			this.lblPanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPanel.ForeColor = System.Drawing.Color.DimGray;
			this.lblPanel.Location = new System.Drawing.Point(21, 109);
			this.lblPanel.Name = "lblPanel";
			this.lblPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblPanel.Size = new System.Drawing.Size(127, 16);
			this.lblPanel.TabIndex = 193;
			this.lblPanel.Text = "_Panel";
			// 
			// lblEventCode
			// 
			this.lblEventCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEventCode.ForeColor = System.Drawing.Color.DimGray;
			this.lblEventCode.Location = new System.Drawing.Point(21, 291);
			this.lblEventCode.Name = "lblEventCode";
			this.lblEventCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblEventCode.Size = new System.Drawing.Size(127, 16);
			this.lblEventCode.TabIndex = 189;
			this.lblEventCode.Text = "_Event Code";
			this.lblEventCode.Visible = false;
			// 
			// lblFor
			// 
			this.lblFor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFor.ForeColor = System.Drawing.Color.DimGray;
			this.lblFor.Location = new System.Drawing.Point(21, 265);
			this.lblFor.Name = "lblFor";
			this.lblFor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblFor.Size = new System.Drawing.Size(127, 16);
			this.lblFor.TabIndex = 188;
			this.lblFor.Text = "_For";
			this.lblFor.Visible = false;
			// 
			// nudFor
			// 
			this.nudFor.BackColor = System.Drawing.Color.White;
			this.nudFor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.nudFor.ForeColor = System.Drawing.Color.DimGray;
			this.nudFor.Location = new System.Drawing.Point(359, 256);
			this.nudFor.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
			this.nudFor.Name = "nudFor";
			this.nudFor.Size = new System.Drawing.Size(52, 22);
			this.nudFor.TabIndex = 187;
			this.nudFor.Visible = false;
			// 
			// lblHow
			// 
			this.lblHow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHow.ForeColor = System.Drawing.Color.DimGray;
			this.lblHow.Location = new System.Drawing.Point(21, 239);
			this.lblHow.Name = "lblHow";
			this.lblHow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblHow.Size = new System.Drawing.Size(127, 16);
			this.lblHow.TabIndex = 186;
			this.lblHow.Text = "_How";
			// 
			// lblLoop
			// 
			this.lblLoop.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLoop.ForeColor = System.Drawing.Color.DimGray;
			this.lblLoop.Location = new System.Drawing.Point(21, 187);
			this.lblLoop.Name = "lblLoop";
			this.lblLoop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblLoop.Size = new System.Drawing.Size(127, 16);
			this.lblLoop.TabIndex = 184;
			this.lblLoop.Text = "_Loop";
			// 
			// lblCluster
			// 
			this.lblCluster.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCluster.ForeColor = System.Drawing.Color.DimGray;
			this.lblCluster.Location = new System.Drawing.Point(21, 83);
			this.lblCluster.Name = "lblCluster";
			this.lblCluster.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblCluster.Size = new System.Drawing.Size(127, 16);
			this.lblCluster.TabIndex = 192;
			this.lblCluster.Text = "_Cluster";
			// 
			// lblActionSilence
			// 
			this.lblActionSilence.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActionSilence.ForeColor = System.Drawing.Color.DimGray;
			this.lblActionSilence.Location = new System.Drawing.Point(21, 161);
			this.lblActionSilence.Name = "lblActionSilence";
			this.lblActionSilence.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblActionSilence.Size = new System.Drawing.Size(127, 16);
			this.lblActionSilence.TabIndex = 191;
			this.lblActionSilence.Text = "_Action Silence";
			this.lblActionSilence.Visible = false;
			// 
			// lblWhat
			// 
			this.lblWhat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWhat.ForeColor = System.Drawing.Color.DimGray;
			this.lblWhat.Location = new System.Drawing.Point(21, 135);
			this.lblWhat.Name = "lblWhat";
			this.lblWhat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblWhat.Size = new System.Drawing.Size(127, 16);
			this.lblWhat.TabIndex = 190;
			this.lblWhat.Text = "_What";
			// 
			// lblPuntoStart
			// 
			this.lblPuntoStart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPuntoStart.ForeColor = System.Drawing.Color.DimGray;
			this.lblPuntoStart.Location = new System.Drawing.Point(21, 213);
			this.lblPuntoStart.Name = "lblPuntoStart";
			this.lblPuntoStart.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblPuntoStart.Size = new System.Drawing.Size(127, 16);
			this.lblPuntoStart.TabIndex = 185;
			this.lblPuntoStart.Text = "_Punto Start";
			// 
			// btnEditName
			// 
			this.btnEditName.BackColor = System.Drawing.Color.Crimson;
			this.btnEditName.BackgroundImage = global::PanelAnchise.Properties.Resources.general_icons_edit;
			this.btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEditName.ForeColor = System.Drawing.Color.White;
			this.btnEditName.Location = new System.Drawing.Point(319, 40);
			this.btnEditName.Name = "btnEditName";
			this.btnEditName.Size = new System.Drawing.Size(27, 27);
			this.btnEditName.TabIndex = 183;
			this.btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnEditName.UseVisualStyleBackColor = false;
			this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
			// 
			// txtLabel
			// 
			this.txtLabel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
			this.txtLabel.Location = new System.Drawing.Point(151, 39);
			this.txtLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.txtLabel.MaxLength = 19;
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new System.Drawing.Size(197, 29);
			this.txtLabel.TabIndex = 182;
			this.txtLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLabel
			// 
			this.lblLabel.BackColor = System.Drawing.Color.Transparent;
			this.lblLabel.ForeColor = System.Drawing.Color.Black;
			this.lblLabel.Location = new System.Drawing.Point(43, 46);
			this.lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblLabel.Name = "lblLabel";
			this.lblLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblLabel.Size = new System.Drawing.Size(102, 21);
			this.lblLabel.TabIndex = 181;
			this.lblLabel.Text = "_Descrizione";
			// 
			// btnAvanti
			// 
			this.btnAvanti.BackColor = System.Drawing.Color.Crimson;
			this.btnAvanti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAvanti.Location = new System.Drawing.Point(151, 343);
			this.btnAvanti.Name = "btnAvanti";
			this.btnAvanti.Size = new System.Drawing.Size(197, 40);
			this.btnAvanti.TabIndex = 5;
			this.btnAvanti.Text = "_Avanti>";
			this.btnAvanti.UseVisualStyleBackColor = false;
			this.btnAvanti.Click += new System.EventHandler(this.btnAvanti_Click);
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
			this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
			this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(420, 3);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(25, 25);
			this.btnClose.TabIndex = 2;
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// pnlTitle
			// 
			this.pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
			this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
			this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTitle.Location = new System.Drawing.Point(0, 0);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new System.Drawing.Size(448, 31);
			this.pnlTitle.TabIndex = 15;
			// 
			// lblBlock
			// 
			this.lblBlock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlock.ForeColor = System.Drawing.Color.DimGray;
			this.lblBlock.Location = new System.Drawing.Point(21, 161);
			this.lblBlock.Name = "lblBlock";
			this.lblBlock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lblBlock.Size = new System.Drawing.Size(127, 16);
			this.lblBlock.TabIndex = 195;
			this.lblBlock.Text = "_Block";
			// 
			// FormDialogAction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(474, 417);
			this.Controls.Add(this.LoginPanel);
			this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FormDialogAction";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FormLogin";
			this.Load += new System.EventHandler(this.FormDialogQuestion_Load);
			this.Shown += new System.EventHandler(this.FormDialogQuestion_Shown);
			this.LoginPanel.ResumeLayout(false);
			this.LoginPanel.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudFor)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel LoginPanel;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnAvanti;
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.Button btnEditName;
		private System.Windows.Forms.TextBox txtLabel;
		private System.Windows.Forms.Label lblLabel;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.ComboBox cmbPanel;
		private System.Windows.Forms.ComboBox cmbCluster;
		private System.Windows.Forms.ComboBox cmbWhat;
		private System.Windows.Forms.ComboBox cmbActionSilence;
		private System.Windows.Forms.ComboBox cmbBlock;
		private System.Windows.Forms.ComboBox cmbCommonLine;
		private System.Windows.Forms.ComboBox cmbPuntoStart;
		private System.Windows.Forms.ComboBox cmbHow;
		private System.Windows.Forms.ComboBox cmbFor;
		private System.Windows.Forms.ComboBox cmbEventCode;
		private System.Windows.Forms.Label lblPanel;
		private System.Windows.Forms.Label lblEventCode;
		private System.Windows.Forms.Label lblFor;
		private System.Windows.Forms.NumericUpDown nudFor;
		private System.Windows.Forms.Label lblHow;
		private System.Windows.Forms.Label lblLoop;
		private System.Windows.Forms.Label lblCluster;
		private System.Windows.Forms.Label lblActionSilence;
		private System.Windows.Forms.Label lblWhat;
		private System.Windows.Forms.Label lblPuntoStart;
		private System.Windows.Forms.Label lblBlock;
	}
}
