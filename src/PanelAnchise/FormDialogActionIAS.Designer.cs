namespace PanelAnchise
{
    public partial class FormDialogActionIAS : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FormDialogActionIAS));
            LoginPanel = new System.Windows.Forms.Panel();
            pnlZoneAudio = new System.Windows.Forms.Panel();
            dgZone = new System.Windows.Forms.DataGridView();
            lblSelectAllZone = new System.Windows.Forms.Label();
            btnSelectAllZone = new System.Windows.Forms.Button();
            imageList2 = new System.Windows.Forms.ImageList(components);
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            cmbCluster = new System.Windows.Forms.ComboBox();
            cmbPanel = new System.Windows.Forms.ComboBox();
            cmbWhat = new System.Windows.Forms.ComboBox();
            pnlZoneMask = new System.Windows.Forms.FlowLayoutPanel();
            lblZonesMask = new System.Windows.Forms.Label();
            btnEvacZonesMask = new System.Windows.Forms.Button();
            cmbActionSilence = new System.Windows.Forms.ComboBox();
            cmbBlock = new System.Windows.Forms.ComboBox();
            cmbCommonLine = new System.Windows.Forms.ComboBox();
            cmbPuntoStart = new System.Windows.Forms.ComboBox();
            cmbHow = new System.Windows.Forms.ComboBox();
            cmbFor = new System.Windows.Forms.ComboBox();
            cmbEventCode = new System.Windows.Forms.ComboBox();
            lblPanel = new System.Windows.Forms.Label();
            lblEventCode = new System.Windows.Forms.Label();
            lblFor = new System.Windows.Forms.Label();
            nudFor = new System.Windows.Forms.NumericUpDown();
            lblHow = new System.Windows.Forms.Label();
            lblLoop = new System.Windows.Forms.Label();
            lblCluster = new System.Windows.Forms.Label();
            lblActionSilence = new System.Windows.Forms.Label();
            lblWhat = new System.Windows.Forms.Label();
            lblPuntoStart = new System.Windows.Forms.Label();
            btnEditName = new System.Windows.Forms.Button();
            txtLabel = new System.Windows.Forms.TextBox();
            lblLabel = new System.Windows.Forms.Label();
            btnAvanti = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            pnlTitle = new System.Windows.Forms.Panel();
            lblBlock = new System.Windows.Forms.Label();
            LoginPanel.SuspendLayout();
            pnlZoneAudio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgZone).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            pnlZoneMask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudFor).BeginInit();
            SuspendLayout();
            // 
            // LoginPanel
            // 
            LoginPanel.BackColor = System.Drawing.Color.White;
            LoginPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            LoginPanel.Controls.Add(pnlZoneAudio);
            LoginPanel.Controls.Add(flowLayoutPanel1);
            LoginPanel.Controls.Add(lblPanel);
            LoginPanel.Controls.Add(lblEventCode);
            LoginPanel.Controls.Add(lblFor);
            LoginPanel.Controls.Add(nudFor);
            LoginPanel.Controls.Add(lblHow);
            LoginPanel.Controls.Add(lblLoop);
            LoginPanel.Controls.Add(lblCluster);
            LoginPanel.Controls.Add(lblActionSilence);
            LoginPanel.Controls.Add(lblWhat);
            LoginPanel.Controls.Add(lblPuntoStart);
            LoginPanel.Controls.Add(btnEditName);
            LoginPanel.Controls.Add(txtLabel);
            LoginPanel.Controls.Add(lblLabel);
            LoginPanel.Controls.Add(btnAvanti);
            LoginPanel.Controls.Add(btnClose);
            LoginPanel.Controls.Add(pnlTitle);
            LoginPanel.Controls.Add(lblBlock);
            LoginPanel.Location = new System.Drawing.Point(12, 12);
            LoginPanel.Name = "LoginPanel";
            LoginPanel.Size = new System.Drawing.Size(573, 493);
            LoginPanel.TabIndex = 0;
            // 
            // pnlZoneAudio
            // 
            pnlZoneAudio.BackColor = System.Drawing.Color.White;
            pnlZoneAudio.Controls.Add(dgZone);
            pnlZoneAudio.Controls.Add(lblSelectAllZone);
            pnlZoneAudio.Controls.Add(btnSelectAllZone);
            pnlZoneAudio.Controls.Add(btnCancel);
            pnlZoneAudio.Controls.Add(btnOk);
            pnlZoneAudio.Location = new System.Drawing.Point(43, 88);
            pnlZoneAudio.Name = "pnlZoneAudio";
            pnlZoneAudio.Size = new System.Drawing.Size(424, 404);
            pnlZoneAudio.TabIndex = 218;
            pnlZoneAudio.Visible = false;
            // 
            // dgZone
            // 
            dgZone.AllowUserToAddRows = false;
            dgZone.AllowUserToDeleteRows = false;
            dgZone.AllowUserToResizeRows = false;
            dgZone.BackgroundColor = System.Drawing.Color.White;
            dgZone.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgZone.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgZone.ColumnHeadersHeight = 100;
            dgZone.EnableHeadersVisualStyles = false;
            dgZone.GridColor = System.Drawing.Color.Silver;
            dgZone.Location = new System.Drawing.Point(25, 57);
            dgZone.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgZone.MultiSelect = false;
            dgZone.Name = "dgZone";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgZone.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgZone.RowHeadersVisible = false;
            dgZone.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dgZone.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dgZone.Size = new System.Drawing.Size(257, 335);
            dgZone.TabIndex = 206;
            dgZone.CellClick += dgZone_CellClick;
            // 
            // lblSelectAllZone
            // 
            lblSelectAllZone.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblSelectAllZone.ForeColor = System.Drawing.Color.DimGray;
            lblSelectAllZone.Location = new System.Drawing.Point(67, 28);
            lblSelectAllZone.Name = "lblSelectAllZone";
            lblSelectAllZone.Size = new System.Drawing.Size(170, 18);
            lblSelectAllZone.TabIndex = 205;
            lblSelectAllZone.Text = "_SelectAll";
            lblSelectAllZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSelectAllZone
            // 
            btnSelectAllZone.BackColor = System.Drawing.Color.Transparent;
            btnSelectAllZone.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnSelectAllZone.FlatAppearance.BorderSize = 0;
            btnSelectAllZone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSelectAllZone.ForeColor = System.Drawing.Color.White;
            btnSelectAllZone.ImageIndex = 0;
            btnSelectAllZone.ImageList = imageList2;
            btnSelectAllZone.Location = new System.Drawing.Point(237, 17);
            btnSelectAllZone.Name = "btnSelectAllZone";
            btnSelectAllZone.Size = new System.Drawing.Size(35, 35);
            btnSelectAllZone.TabIndex = 204;
            btnSelectAllZone.Tag = "_zone";
            btnSelectAllZone.UseVisualStyleBackColor = false;
            btnSelectAllZone.Click += btnSelectAllZone_Click;
            // 
            // imageList2
            // 
            imageList2.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList2.ImageStream");
            imageList2.TransparentColor = System.Drawing.Color.Transparent;
            imageList2.Images.SetKeyName(0, "check_empty.png");
            imageList2.Images.SetKeyName(1, "checked.png");
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Crimson;
            btnCancel.BackgroundImage = PanelAnchise.Properties.Resources.cancel;
            btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.ForeColor = System.Drawing.Color.White;
            btnCancel.Location = new System.Drawing.Point(375, 6);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(40, 40);
            btnCancel.TabIndex = 199;
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.Color.Green;
            btnOk.BackgroundImage = PanelAnchise.Properties.Resources.confirm;
            btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.ForeColor = System.Drawing.Color.White;
            btnOk.Location = new System.Drawing.Point(329, 7);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(40, 40);
            btnOk.TabIndex = 198;
            btnOk.UseVisualStyleBackColor = false;
            btnOk.Click += btnOk_Click;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(cmbCluster);
            flowLayoutPanel1.Controls.Add(cmbPanel);
            flowLayoutPanel1.Controls.Add(cmbWhat);
            flowLayoutPanel1.Controls.Add(pnlZoneMask);
            flowLayoutPanel1.Controls.Add(cmbActionSilence);
            flowLayoutPanel1.Controls.Add(cmbBlock);
            flowLayoutPanel1.Controls.Add(cmbCommonLine);
            flowLayoutPanel1.Controls.Add(cmbPuntoStart);
            flowLayoutPanel1.Controls.Add(cmbHow);
            flowLayoutPanel1.Controls.Add(cmbFor);
            flowLayoutPanel1.Controls.Add(cmbEventCode);
            flowLayoutPanel1.Location = new System.Drawing.Point(151, 73);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(203, 300);
            flowLayoutPanel1.TabIndex = 194;
            // 
            // cmbCluster
            // 
            cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCluster.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbCluster.ForeColor = System.Drawing.Color.DimGray;
            cmbCluster.FormattingEnabled = true;
            cmbCluster.ItemHeight = 18;
            cmbCluster.Location = new System.Drawing.Point(0, 0);
            cmbCluster.Margin = new System.Windows.Forms.Padding(0);
            cmbCluster.Name = "cmbCluster";
            cmbCluster.Size = new System.Drawing.Size(197, 26);
            cmbCluster.TabIndex = 178;
            cmbCluster.SelectionChangeCommitted += cmbCluster_SelectionChangeCommitted;
            // 
            // cmbPanel
            // 
            cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPanel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbPanel.ForeColor = System.Drawing.Color.DimGray;
            cmbPanel.FormattingEnabled = true;
            cmbPanel.ItemHeight = 18;
            cmbPanel.Location = new System.Drawing.Point(0, 26);
            cmbPanel.Margin = new System.Windows.Forms.Padding(0);
            cmbPanel.Name = "cmbPanel";
            cmbPanel.Size = new System.Drawing.Size(197, 26);
            cmbPanel.TabIndex = 181;
            // 
            // cmbWhat
            // 
            cmbWhat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbWhat.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbWhat.ForeColor = System.Drawing.Color.DimGray;
            cmbWhat.FormattingEnabled = true;
            cmbWhat.ItemHeight = 18;
            cmbWhat.Items.AddRange(new object[]
            {
                "ACTION_ENABLE_DISABLE", "ACTION_SILENCE", "ACTION_REARM", "ACTION_LOG (TBD)",
                "ACTION_SET_SENSITIVITY", "ACTION_SET_OUTPUT_PATTERN", "ACTION_RECOGNIZE", "ACTION_EVACUATE",
                "ACTION_SILENCE_BUZZER", "ACTION_POINT_REARM", "ACTION_CHANGE_GUARDED_MODE", "ACTION_CHANGE_LANGUAGE",
                "ACTION_GO_DISP_POINT", "ACTION_SET_TEST"
            });
            cmbWhat.Location = new System.Drawing.Point(0, 52);
            cmbWhat.Margin = new System.Windows.Forms.Padding(0);
            cmbWhat.Name = "cmbWhat";
            cmbWhat.Size = new System.Drawing.Size(197, 26);
            cmbWhat.TabIndex = 173;
            cmbWhat.SelectionChangeCommitted += cmbWhat_SelectionChangeCommitted;
            // 
            // pnlZoneMask
            // 
            pnlZoneMask.BackColor = System.Drawing.Color.Transparent;
            pnlZoneMask.Controls.Add(lblZonesMask);
            pnlZoneMask.Controls.Add(btnEvacZonesMask);
            pnlZoneMask.Location = new System.Drawing.Point(0, 78);
            pnlZoneMask.Margin = new System.Windows.Forms.Padding(0);
            pnlZoneMask.Name = "pnlZoneMask";
            pnlZoneMask.Size = new System.Drawing.Size(197, 35);
            pnlZoneMask.TabIndex = 209;
            pnlZoneMask.Visible = false;
            // 
            // lblZonesMask
            // 
            lblZonesMask.Anchor = System.Windows.Forms.AnchorStyles.None;
            lblZonesMask.BackColor = System.Drawing.Color.Transparent;
            lblZonesMask.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblZonesMask.ForeColor = System.Drawing.Color.DimGray;
            lblZonesMask.Location = new System.Drawing.Point(4, 7);
            lblZonesMask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblZonesMask.Name = "lblZonesMask";
            lblZonesMask.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblZonesMask.Size = new System.Drawing.Size(137, 17);
            lblZonesMask.TabIndex = 173;
            lblZonesMask.Text = "_EvacZonesMask";
            lblZonesMask.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnEvacZonesMask
            // 
            btnEvacZonesMask.BackColor = System.Drawing.Color.Crimson;
            btnEvacZonesMask.BackgroundImage = PanelAnchise.Properties.Resources.button_edit;
            btnEvacZonesMask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnEvacZonesMask.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEvacZonesMask.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            btnEvacZonesMask.ForeColor = System.Drawing.Color.White;
            btnEvacZonesMask.ImageIndex = 4;
            btnEvacZonesMask.Location = new System.Drawing.Point(148, 3);
            btnEvacZonesMask.Name = "btnEvacZonesMask";
            btnEvacZonesMask.Size = new System.Drawing.Size(26, 26);
            btnEvacZonesMask.TabIndex = 180;
            btnEvacZonesMask.Tag = "1";
            btnEvacZonesMask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnEvacZonesMask.UseVisualStyleBackColor = false;
            btnEvacZonesMask.Click += btnEvacZonesMask_Click;
            // 
            // cmbActionSilence
            // 
            cmbActionSilence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbActionSilence.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbActionSilence.ForeColor = System.Drawing.Color.DimGray;
            cmbActionSilence.FormattingEnabled = true;
            cmbActionSilence.ItemHeight = 18;
            cmbActionSilence.Location = new System.Drawing.Point(0, 113);
            cmbActionSilence.Margin = new System.Windows.Forms.Padding(0);
            cmbActionSilence.Name = "cmbActionSilence";
            cmbActionSilence.Size = new System.Drawing.Size(197, 26);
            cmbActionSilence.TabIndex = 176;
            cmbActionSilence.Visible = false;
            cmbActionSilence.SelectionChangeCommitted += cmbActionSilence_SelectionChangeCommitted;
            // 
            // cmbBlock
            // 
            cmbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbBlock.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbBlock.ForeColor = System.Drawing.Color.DimGray;
            cmbBlock.FormattingEnabled = true;
            cmbBlock.ItemHeight = 18;
            cmbBlock.Location = new System.Drawing.Point(0, 139);
            cmbBlock.Margin = new System.Windows.Forms.Padding(0);
            cmbBlock.Name = "cmbBlock";
            cmbBlock.Size = new System.Drawing.Size(197, 26);
            cmbBlock.TabIndex = 125;
            cmbBlock.SelectionChangeCommitted += cmbBlock_SelectionChangeCommitted;
            // 
            // cmbCommonLine
            // 
            cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCommonLine.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbCommonLine.ForeColor = System.Drawing.Color.DimGray;
            cmbCommonLine.FormattingEnabled = true;
            cmbCommonLine.ItemHeight = 18;
            cmbCommonLine.Location = new System.Drawing.Point(0, 165);
            cmbCommonLine.Margin = new System.Windows.Forms.Padding(0);
            cmbCommonLine.Name = "cmbCommonLine";
            cmbCommonLine.Size = new System.Drawing.Size(197, 26);
            cmbCommonLine.TabIndex = 115;
            cmbCommonLine.SelectionChangeCommitted += cmbCommonLine_SelectionChangeCommitted;
            // 
            // cmbPuntoStart
            // 
            cmbPuntoStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPuntoStart.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbPuntoStart.ForeColor = System.Drawing.Color.DimGray;
            cmbPuntoStart.FormattingEnabled = true;
            cmbPuntoStart.ItemHeight = 18;
            cmbPuntoStart.Location = new System.Drawing.Point(0, 191);
            cmbPuntoStart.Margin = new System.Windows.Forms.Padding(0);
            cmbPuntoStart.Name = "cmbPuntoStart";
            cmbPuntoStart.Size = new System.Drawing.Size(197, 26);
            cmbPuntoStart.TabIndex = 116;
            // 
            // cmbHow
            // 
            cmbHow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbHow.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbHow.ForeColor = System.Drawing.Color.DimGray;
            cmbHow.FormattingEnabled = true;
            cmbHow.ItemHeight = 18;
            cmbHow.Location = new System.Drawing.Point(0, 217);
            cmbHow.Margin = new System.Windows.Forms.Padding(0);
            cmbHow.Name = "cmbHow";
            cmbHow.Size = new System.Drawing.Size(197, 26);
            cmbHow.TabIndex = 127;
            cmbHow.SelectionChangeCommitted += cmbHow_SelectionChangeCommitted;
            // 
            // cmbFor
            // 
            cmbFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbFor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbFor.ForeColor = System.Drawing.Color.DimGray;
            cmbFor.FormattingEnabled = true;
            cmbFor.ItemHeight = 18;
            cmbFor.Location = new System.Drawing.Point(0, 243);
            cmbFor.Margin = new System.Windows.Forms.Padding(0);
            cmbFor.Name = "cmbFor";
            cmbFor.Size = new System.Drawing.Size(197, 26);
            cmbFor.TabIndex = 131;
            cmbFor.Visible = false;
            cmbFor.SelectionChangeCommitted += cmbFor_SelectionChangeCommitted;
            // 
            // cmbEventCode
            // 
            cmbEventCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbEventCode.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            cmbEventCode.ForeColor = System.Drawing.Color.DimGray;
            cmbEventCode.FormattingEnabled = true;
            cmbEventCode.ItemHeight = 18;
            cmbEventCode.Location = new System.Drawing.Point(0, 269);
            cmbEventCode.Margin = new System.Windows.Forms.Padding(0);
            cmbEventCode.Name = "cmbEventCode";
            cmbEventCode.Size = new System.Drawing.Size(197, 26);
            cmbEventCode.TabIndex = 133;
            cmbEventCode.Visible = false;
            // 
            // lblPanel
            // 
            lblPanel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblPanel.ForeColor = System.Drawing.Color.DimGray;
            lblPanel.Location = new System.Drawing.Point(21, 109);
            lblPanel.Name = "lblPanel";
            lblPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblPanel.Size = new System.Drawing.Size(127, 16);
            lblPanel.TabIndex = 193;
            lblPanel.Text = "_Panel";
            // 
            // lblEventCode
            // 
            lblEventCode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblEventCode.ForeColor = System.Drawing.Color.DimGray;
            lblEventCode.Location = new System.Drawing.Point(21, 291);
            lblEventCode.Name = "lblEventCode";
            lblEventCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblEventCode.Size = new System.Drawing.Size(127, 16);
            lblEventCode.TabIndex = 189;
            lblEventCode.Text = "_Event Code";
            lblEventCode.Visible = false;
            // 
            // lblFor
            // 
            lblFor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblFor.ForeColor = System.Drawing.Color.DimGray;
            lblFor.Location = new System.Drawing.Point(21, 265);
            lblFor.Name = "lblFor";
            lblFor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblFor.Size = new System.Drawing.Size(127, 16);
            lblFor.TabIndex = 188;
            lblFor.Text = "_For";
            lblFor.Visible = false;
            // 
            // nudFor
            // 
            nudFor.BackColor = System.Drawing.Color.White;
            nudFor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            nudFor.ForeColor = System.Drawing.Color.DimGray;
            nudFor.Location = new System.Drawing.Point(359, 256);
            nudFor.Maximum = new decimal(new int[] { 65534, 0, 0, 0 });
            nudFor.Name = "nudFor";
            nudFor.Size = new System.Drawing.Size(52, 22);
            nudFor.TabIndex = 187;
            nudFor.Visible = false;
            // 
            // lblHow
            // 
            lblHow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblHow.ForeColor = System.Drawing.Color.DimGray;
            lblHow.Location = new System.Drawing.Point(21, 239);
            lblHow.Name = "lblHow";
            lblHow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblHow.Size = new System.Drawing.Size(127, 16);
            lblHow.TabIndex = 186;
            lblHow.Text = "_How";
            // 
            // lblLoop
            // 
            lblLoop.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblLoop.ForeColor = System.Drawing.Color.DimGray;
            lblLoop.Location = new System.Drawing.Point(21, 187);
            lblLoop.Name = "lblLoop";
            lblLoop.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblLoop.Size = new System.Drawing.Size(127, 16);
            lblLoop.TabIndex = 184;
            lblLoop.Text = "_Loop";
            // 
            // lblCluster
            // 
            lblCluster.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblCluster.ForeColor = System.Drawing.Color.DimGray;
            lblCluster.Location = new System.Drawing.Point(21, 83);
            lblCluster.Name = "lblCluster";
            lblCluster.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblCluster.Size = new System.Drawing.Size(127, 16);
            lblCluster.TabIndex = 192;
            lblCluster.Text = "_Cluster";
            // 
            // lblActionSilence
            // 
            lblActionSilence.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblActionSilence.ForeColor = System.Drawing.Color.DimGray;
            lblActionSilence.Location = new System.Drawing.Point(21, 161);
            lblActionSilence.Name = "lblActionSilence";
            lblActionSilence.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblActionSilence.Size = new System.Drawing.Size(127, 16);
            lblActionSilence.TabIndex = 191;
            lblActionSilence.Text = "_Action Silence";
            lblActionSilence.Visible = false;
            // 
            // lblWhat
            // 
            lblWhat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblWhat.ForeColor = System.Drawing.Color.DimGray;
            lblWhat.Location = new System.Drawing.Point(21, 135);
            lblWhat.Name = "lblWhat";
            lblWhat.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblWhat.Size = new System.Drawing.Size(127, 16);
            lblWhat.TabIndex = 190;
            lblWhat.Text = "_What";
            // 
            // lblPuntoStart
            // 
            lblPuntoStart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblPuntoStart.ForeColor = System.Drawing.Color.DimGray;
            lblPuntoStart.Location = new System.Drawing.Point(21, 213);
            lblPuntoStart.Name = "lblPuntoStart";
            lblPuntoStart.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblPuntoStart.Size = new System.Drawing.Size(127, 16);
            lblPuntoStart.TabIndex = 185;
            lblPuntoStart.Text = "_Punto Start";
            // 
            // btnEditName
            // 
            btnEditName.BackColor = System.Drawing.Color.Crimson;
            btnEditName.BackgroundImage = PanelAnchise.Properties.Resources.general_icons_edit;
            btnEditName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnEditName.Cursor = System.Windows.Forms.Cursors.Hand;
            btnEditName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnEditName.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            btnEditName.ForeColor = System.Drawing.Color.White;
            btnEditName.Location = new System.Drawing.Point(319, 40);
            btnEditName.Name = "btnEditName";
            btnEditName.Size = new System.Drawing.Size(27, 27);
            btnEditName.TabIndex = 183;
            btnEditName.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            btnEditName.UseVisualStyleBackColor = false;
            btnEditName.Click += btnEditName_Click;
            // 
            // txtLabel
            // 
            txtLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            txtLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtLabel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, 0);
            txtLabel.ForeColor = System.Drawing.Color.DimGray;
            txtLabel.Location = new System.Drawing.Point(151, 39);
            txtLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            txtLabel.MaxLength = 19;
            txtLabel.Name = "txtLabel";
            txtLabel.Size = new System.Drawing.Size(197, 29);
            txtLabel.TabIndex = 182;
            txtLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblLabel
            // 
            lblLabel.BackColor = System.Drawing.Color.Transparent;
            lblLabel.ForeColor = System.Drawing.Color.Black;
            lblLabel.Location = new System.Drawing.Point(43, 46);
            lblLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblLabel.Name = "lblLabel";
            lblLabel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblLabel.Size = new System.Drawing.Size(102, 21);
            lblLabel.TabIndex = 181;
            lblLabel.Text = "_Descrizione";
            // 
            // btnAvanti
            // 
            btnAvanti.BackColor = System.Drawing.Color.Crimson;
            btnAvanti.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAvanti.Location = new System.Drawing.Point(149, 376);
            btnAvanti.Name = "btnAvanti";
            btnAvanti.Size = new System.Drawing.Size(197, 40);
            btnAvanti.TabIndex = 5;
            btnAvanti.Text = "_Avanti>";
            btnAvanti.UseVisualStyleBackColor = false;
            btnAvanti.Click += btnAvanti_Click;
            // 
            // btnClose
            // 
            btnClose.BackColor = System.Drawing.Color.Gainsboro;
            btnClose.BackgroundImage = PanelAnchise.Properties.Resources.close;
            btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Location = new System.Drawing.Point(543, 3);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(25, 25);
            btnClose.TabIndex = 2;
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // pnlTitle
            // 
            pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
            pnlTitle.BackgroundImage = PanelAnchise.Properties.Resources.shadow;
            pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            pnlTitle.Location = new System.Drawing.Point(0, 0);
            pnlTitle.Name = "pnlTitle";
            pnlTitle.Size = new System.Drawing.Size(571, 31);
            pnlTitle.TabIndex = 15;
            // 
            // lblBlock
            // 
            lblBlock.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            lblBlock.ForeColor = System.Drawing.Color.DimGray;
            lblBlock.Location = new System.Drawing.Point(21, 161);
            lblBlock.Name = "lblBlock";
            lblBlock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            lblBlock.Size = new System.Drawing.Size(127, 16);
            lblBlock.TabIndex = 195;
            lblBlock.Text = "_Block";
            // 
            // FormDialogActionIAS
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(593, 514);
            Controls.Add(LoginPanel);
            Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.Color.WhiteSmoke;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "FormDialogActionIAS";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "FormLogin";
            Load += FormDialogQuestion_Load;
            Shown += FormDialogQuestion_Shown;
            LoginPanel.ResumeLayout(false);
            LoginPanel.PerformLayout();
            pnlZoneAudio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgZone).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            pnlZoneMask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudFor).EndInit();
            ResumeLayout(false);
        }
    }
}
