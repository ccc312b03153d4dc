using PanelAnchise.Properties;

namespace PanelAnchise
{
	partial class ucSnap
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
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSnap));
			imageList1 = new System.Windows.Forms.ImageList(components);
			pnlMain = new System.Windows.Forms.Panel();
			pnlFill = new System.Windows.Forms.Panel();
			listViewSnap = new System.Windows.Forms.ListView();
			pnlLeft = new System.Windows.Forms.Panel();
			pnlCameraSettings = new System.Windows.Forms.FlowLayoutPanel();
			splitter_1 = new System.Windows.Forms.PictureBox();
			pnlCameraBase = new System.Windows.Forms.Panel();
			pnlPreset = new System.Windows.Forms.Panel();
			lblPreset = new System.Windows.Forms.Label();
			cmbPreset = new System.Windows.Forms.ComboBox();
			pnlInOut = new System.Windows.Forms.Panel();
			cmbLan = new System.Windows.Forms.ComboBox();
			lblLan = new System.Windows.Forms.Label();
			splitter_2 = new System.Windows.Forms.PictureBox();
			pnlCamera = new System.Windows.Forms.Panel();
			lblCamera = new System.Windows.Forms.Label();
			cmbCamera = new System.Windows.Forms.ComboBox();
			pnlCluster = new System.Windows.Forms.Panel();
			panel4 = new System.Windows.Forms.Panel();
			cmbCluster = new System.Windows.Forms.ComboBox();
			lblCluster = new System.Windows.Forms.Label();
			pnlPanel = new System.Windows.Forms.Panel();
			cmbPanel = new System.Windows.Forms.ComboBox();
			lblPanel = new System.Windows.Forms.Label();
			pnlZone = new System.Windows.Forms.Panel();
			cmbZona = new System.Windows.Forms.ComboBox();
			lblZona = new System.Windows.Forms.Label();
			pnlBlock = new System.Windows.Forms.Panel();
			lblBlock = new System.Windows.Forms.Label();
			cmbBlock = new System.Windows.Forms.ComboBox();
			pnlCommonLine = new System.Windows.Forms.Panel();
			lblLoop = new System.Windows.Forms.Label();
			cmbCommonLine = new System.Windows.Forms.ComboBox();
			pnlPoint = new System.Windows.Forms.Panel();
			lblPunto = new System.Windows.Forms.Label();
			cmbPoint = new System.Windows.Forms.ComboBox();
			panel1 = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			label1 = new System.Windows.Forms.Label();
			btnCheck = new System.Windows.Forms.Button();
			lblCheckGuide = new System.Windows.Forms.Label();
			pnSnapNoSelected = new System.Windows.Forms.Panel();
			lblSnapLegend = new System.Windows.Forms.Label();
			pbSnapArrow = new System.Windows.Forms.PictureBox();
			pbSnapLogo = new System.Windows.Forms.PictureBox();
			pnlTitle = new System.Windows.Forms.Panel();
			flpTitle = new System.Windows.Forms.FlowLayoutPanel();
			btnEditMap = new System.Windows.Forms.Button();
			btnEditCam = new System.Windows.Forms.Button();
			pictureBox4 = new System.Windows.Forms.PictureBox();
			btnDeleteMap = new System.Windows.Forms.Button();
			pnlMain.SuspendLayout();
			pnlFill.SuspendLayout();
			pnlLeft.SuspendLayout();
			pnlCameraSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitter_1).BeginInit();
			pnlCameraBase.SuspendLayout();
			pnlPreset.SuspendLayout();
			pnlInOut.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)splitter_2).BeginInit();
			pnlCamera.SuspendLayout();
			pnlCluster.SuspendLayout();
			pnlPanel.SuspendLayout();
			pnlZone.SuspendLayout();
			pnlBlock.SuspendLayout();
			pnlCommonLine.SuspendLayout();
			pnlPoint.SuspendLayout();
			panel1.SuspendLayout();
			pnSnapNoSelected.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pbSnapArrow).BeginInit();
			((System.ComponentModel.ISupportInitialize)pbSnapLogo).BeginInit();
			pnlTitle.SuspendLayout();
			flpTitle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
			SuspendLayout();
			// 
			// imageList1
			// 
			imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			imageList1.TransparentColor = System.Drawing.Color.Transparent;
			imageList1.Images.SetKeyName(0, "camera_fill.gif");
			imageList1.Images.SetKeyName(1, "camera_empty.gif");
			imageList1.Images.SetKeyName(2, "camera_fill_selected.gif");
			imageList1.Images.SetKeyName(3, "camera_empty_selected.gif");
			// 
			// pnlMain
			// 
			pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
			pnlMain.Controls.Add(pnlFill);
			pnlMain.Controls.Add(pnlLeft);
			pnlMain.Controls.Add(pnlTitle);
			pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlMain.Location = new System.Drawing.Point(0, 0);
			pnlMain.Name = "pnlMain";
			pnlMain.Size = new System.Drawing.Size(834, 585);
			pnlMain.TabIndex = 222;
			// 
			// pnlFill
			// 
			pnlFill.Controls.Add(listViewSnap);
			pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlFill.Location = new System.Drawing.Point(369, 54);
			pnlFill.Name = "pnlFill";
			pnlFill.Size = new System.Drawing.Size(465, 531);
			pnlFill.TabIndex = 173;
			// 
			// listViewSnap
			// 
			listViewSnap.BackColor = System.Drawing.Color.WhiteSmoke;
			listViewSnap.BackgroundImageTiled = true;
			listViewSnap.BorderStyle = System.Windows.Forms.BorderStyle.None;
			listViewSnap.Dock = System.Windows.Forms.DockStyle.Fill;
			listViewSnap.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			listViewSnap.ForeColor = System.Drawing.Color.DimGray;
			listViewSnap.LargeImageList = imageList1;
			listViewSnap.Location = new System.Drawing.Point(0, 0);
			listViewSnap.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			listViewSnap.MultiSelect = false;
			listViewSnap.Name = "listViewSnap";
			listViewSnap.Size = new System.Drawing.Size(465, 531);
			listViewSnap.TabIndex = 21;
			listViewSnap.TileSize = new System.Drawing.Size(300, 300);
			listViewSnap.UseCompatibleStateImageBehavior = false;
			listViewSnap.SelectedIndexChanged += listView1_SelectedIndexChanged;
			listViewSnap.MouseUp += listView1_MouseUp;
			// 
			// pnlLeft
			// 
			pnlLeft.AutoScroll = true;
			pnlLeft.BackColor = System.Drawing.Color.Transparent;
			pnlLeft.Controls.Add(pnlCameraSettings);
			pnlLeft.Controls.Add(pnSnapNoSelected);
			pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			pnlLeft.Location = new System.Drawing.Point(0, 54);
			pnlLeft.Name = "pnlLeft";
			pnlLeft.Padding = new System.Windows.Forms.Padding(10);
			pnlLeft.Size = new System.Drawing.Size(369, 531);
			pnlLeft.TabIndex = 144;
			// 
			// pnlCameraSettings
			// 
			pnlCameraSettings.AutoScroll = true;
			pnlCameraSettings.BackColor = System.Drawing.Color.White;
			pnlCameraSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pnlCameraSettings.Controls.Add(splitter_1);
			pnlCameraSettings.Controls.Add(pnlCameraBase);
			pnlCameraSettings.Controls.Add(pnlCluster);
			pnlCameraSettings.Controls.Add(pnlPanel);
			pnlCameraSettings.Controls.Add(pnlZone);
			pnlCameraSettings.Controls.Add(pnlBlock);
			pnlCameraSettings.Controls.Add(pnlCommonLine);
			pnlCameraSettings.Controls.Add(pnlPoint);
			pnlCameraSettings.Controls.Add(panel1);
			pnlCameraSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlCameraSettings.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlCameraSettings.Location = new System.Drawing.Point(10, 10);
			pnlCameraSettings.Name = "pnlCameraSettings";
			pnlCameraSettings.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
			pnlCameraSettings.Size = new System.Drawing.Size(349, 511);
			pnlCameraSettings.TabIndex = 114;
			// 
			// splitter_1
			// 
			splitter_1.Image = Resources.splitter__camera_512;
			splitter_1.Location = new System.Drawing.Point(13, 8);
			splitter_1.Name = "splitter_1";
			splitter_1.Size = new System.Drawing.Size(333, 20);
			splitter_1.TabIndex = 64;
			splitter_1.TabStop = false;
			// 
			// pnlCameraBase
			// 
			pnlCameraBase.Controls.Add(pnlPreset);
			pnlCameraBase.Controls.Add(pnlInOut);
			pnlCameraBase.Controls.Add(splitter_2);
			pnlCameraBase.Controls.Add(pnlCamera);
			pnlCameraBase.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlCameraBase.ForeColor = System.Drawing.Color.White;
			pnlCameraBase.Location = new System.Drawing.Point(13, 34);
			pnlCameraBase.Name = "pnlCameraBase";
			pnlCameraBase.Size = new System.Drawing.Size(333, 110);
			pnlCameraBase.TabIndex = 184;
			// 
			// pnlPreset
			// 
			pnlPreset.Controls.Add(lblPreset);
			pnlPreset.Controls.Add(cmbPreset);
			pnlPreset.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlPreset.ForeColor = System.Drawing.Color.White;
			pnlPreset.Location = new System.Drawing.Point(0, 54);
			pnlPreset.Name = "pnlPreset";
			pnlPreset.Size = new System.Drawing.Size(330, 27);
			pnlPreset.TabIndex = 185;
			pnlPreset.Visible = false;
			// 
			// lblPreset
			// 
			lblPreset.ForeColor = System.Drawing.Color.DimGray;
			lblPreset.Location = new System.Drawing.Point(5, 5);
			lblPreset.Name = "lblPreset";
			lblPreset.Size = new System.Drawing.Size(86, 17);
			lblPreset.TabIndex = 188;
			lblPreset.Text = "_Preset";
			lblPreset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbPreset
			// 
			cmbPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbPreset.FormattingEnabled = true;
			cmbPreset.Location = new System.Drawing.Point(95, 3);
			cmbPreset.Name = "cmbPreset";
			cmbPreset.Size = new System.Drawing.Size(232, 21);
			cmbPreset.TabIndex = 187;
			// 
			// pnlInOut
			// 
			pnlInOut.Controls.Add(cmbLan);
			pnlInOut.Controls.Add(lblLan);
			pnlInOut.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlInOut.ForeColor = System.Drawing.Color.White;
			pnlInOut.Location = new System.Drawing.Point(0, 0);
			pnlInOut.Name = "pnlInOut";
			pnlInOut.Size = new System.Drawing.Size(330, 27);
			pnlInOut.TabIndex = 183;
			// 
			// cmbLan
			// 
			cmbLan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbLan.FormattingEnabled = true;
			cmbLan.Location = new System.Drawing.Point(95, 3);
			cmbLan.Name = "cmbLan";
			cmbLan.Size = new System.Drawing.Size(232, 21);
			cmbLan.TabIndex = 171;
			cmbLan.SelectionChangeCommitted += cmbLan_SelectionChangeCommitted;
			// 
			// lblLan
			// 
			lblLan.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblLan.ForeColor = System.Drawing.Color.DimGray;
			lblLan.Location = new System.Drawing.Point(5, 4);
			lblLan.Name = "lblLan";
			lblLan.Size = new System.Drawing.Size(86, 17);
			lblLan.TabIndex = 33;
			lblLan.Text = "_IFMLAN";
			lblLan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// splitter_2
			// 
			splitter_2.Image = Resources.splitter_point;
			splitter_2.Location = new System.Drawing.Point(0, 90);
			splitter_2.Name = "splitter_2";
			splitter_2.Size = new System.Drawing.Size(333, 20);
			splitter_2.TabIndex = 177;
			splitter_2.TabStop = false;
			splitter_2.Visible = false;
			// 
			// pnlCamera
			// 
			pnlCamera.Controls.Add(lblCamera);
			pnlCamera.Controls.Add(cmbCamera);
			pnlCamera.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlCamera.ForeColor = System.Drawing.Color.White;
			pnlCamera.Location = new System.Drawing.Point(0, 27);
			pnlCamera.Name = "pnlCamera";
			pnlCamera.Size = new System.Drawing.Size(330, 27);
			pnlCamera.TabIndex = 184;
			pnlCamera.Visible = false;
			// 
			// lblCamera
			// 
			lblCamera.ForeColor = System.Drawing.Color.DimGray;
			lblCamera.Location = new System.Drawing.Point(5, 5);
			lblCamera.Name = "lblCamera";
			lblCamera.Size = new System.Drawing.Size(86, 17);
			lblCamera.TabIndex = 185;
			lblCamera.Text = "_Camera";
			lblCamera.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbCamera
			// 
			cmbCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbCamera.FormattingEnabled = true;
			cmbCamera.Location = new System.Drawing.Point(95, 3);
			cmbCamera.Name = "cmbCamera";
			cmbCamera.Size = new System.Drawing.Size(232, 21);
			cmbCamera.TabIndex = 186;
			cmbCamera.SelectionChangeCommitted += cmbCamera_SelectionChangeCommitted;
			// 
			// pnlCluster
			// 
			pnlCluster.Controls.Add(panel4);
			pnlCluster.Controls.Add(cmbCluster);
			pnlCluster.Controls.Add(lblCluster);
			pnlCluster.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlCluster.ForeColor = System.Drawing.Color.White;
			pnlCluster.Location = new System.Drawing.Point(13, 150);
			pnlCluster.Name = "pnlCluster";
			pnlCluster.Size = new System.Drawing.Size(333, 27);
			pnlCluster.TabIndex = 186;
			pnlCluster.Visible = false;
			// 
			// panel4
			// 
			panel4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			panel4.ForeColor = System.Drawing.Color.White;
			panel4.Location = new System.Drawing.Point(13, 436);
			panel4.Name = "panel4";
			panel4.Size = new System.Drawing.Size(275, 27);
			panel4.TabIndex = 186;
			// 
			// cmbCluster
			// 
			cmbCluster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbCluster.FormattingEnabled = true;
			cmbCluster.Location = new System.Drawing.Point(95, 3);
			cmbCluster.Name = "cmbCluster";
			cmbCluster.Size = new System.Drawing.Size(232, 21);
			cmbCluster.TabIndex = 165;
			cmbCluster.SelectionChangeCommitted += cmbCluster_SelectionChangeCommitted;
			// 
			// lblCluster
			// 
			lblCluster.ForeColor = System.Drawing.Color.DimGray;
			lblCluster.Location = new System.Drawing.Point(5, 5);
			lblCluster.Name = "lblCluster";
			lblCluster.Size = new System.Drawing.Size(86, 17);
			lblCluster.TabIndex = 166;
			lblCluster.Text = "_Cluster";
			lblCluster.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlPanel
			// 
			pnlPanel.Controls.Add(cmbPanel);
			pnlPanel.Controls.Add(lblPanel);
			pnlPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlPanel.ForeColor = System.Drawing.Color.White;
			pnlPanel.Location = new System.Drawing.Point(13, 183);
			pnlPanel.Name = "pnlPanel";
			pnlPanel.Size = new System.Drawing.Size(333, 27);
			pnlPanel.TabIndex = 187;
			pnlPanel.Visible = false;
			// 
			// cmbPanel
			// 
			cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbPanel.FormattingEnabled = true;
			cmbPanel.Location = new System.Drawing.Point(95, 3);
			cmbPanel.Name = "cmbPanel";
			cmbPanel.Size = new System.Drawing.Size(232, 21);
			cmbPanel.TabIndex = 168;
			cmbPanel.SelectionChangeCommitted += cmbPanel_SelectionChangeCommitted;
			// 
			// lblPanel
			// 
			lblPanel.ForeColor = System.Drawing.Color.DimGray;
			lblPanel.Location = new System.Drawing.Point(5, 5);
			lblPanel.Name = "lblPanel";
			lblPanel.Size = new System.Drawing.Size(86, 17);
			lblPanel.TabIndex = 167;
			lblPanel.Text = "_Panel";
			lblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlZone
			// 
			pnlZone.Controls.Add(cmbZona);
			pnlZone.Controls.Add(lblZona);
			pnlZone.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlZone.ForeColor = System.Drawing.Color.White;
			pnlZone.Location = new System.Drawing.Point(13, 216);
			pnlZone.Name = "pnlZone";
			pnlZone.Size = new System.Drawing.Size(333, 27);
			pnlZone.TabIndex = 188;
			pnlZone.Visible = false;
			// 
			// cmbZona
			// 
			cmbZona.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbZona.FormattingEnabled = true;
			cmbZona.Location = new System.Drawing.Point(95, 3);
			cmbZona.Name = "cmbZona";
			cmbZona.Size = new System.Drawing.Size(232, 21);
			cmbZona.TabIndex = 181;
			cmbZona.SelectionChangeCommitted += cmbZona_SelectionChangeCommitted;
			// 
			// lblZona
			// 
			lblZona.ForeColor = System.Drawing.Color.DimGray;
			lblZona.Location = new System.Drawing.Point(5, 5);
			lblZona.Name = "lblZona";
			lblZona.Size = new System.Drawing.Size(86, 17);
			lblZona.TabIndex = 182;
			lblZona.Text = "_Zone ";
			lblZona.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnlBlock
			// 
			pnlBlock.Controls.Add(lblBlock);
			pnlBlock.Controls.Add(cmbBlock);
			pnlBlock.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlBlock.ForeColor = System.Drawing.Color.White;
			pnlBlock.Location = new System.Drawing.Point(13, 249);
			pnlBlock.Name = "pnlBlock";
			pnlBlock.Size = new System.Drawing.Size(333, 27);
			pnlBlock.TabIndex = 189;
			pnlBlock.Visible = false;
			// 
			// lblBlock
			// 
			lblBlock.ForeColor = System.Drawing.Color.DimGray;
			lblBlock.Location = new System.Drawing.Point(5, 5);
			lblBlock.Name = "lblBlock";
			lblBlock.Size = new System.Drawing.Size(86, 17);
			lblBlock.TabIndex = 179;
			lblBlock.Text = "_Block";
			lblBlock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbBlock
			// 
			cmbBlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbBlock.FormattingEnabled = true;
			cmbBlock.Location = new System.Drawing.Point(95, 3);
			cmbBlock.Name = "cmbBlock";
			cmbBlock.Size = new System.Drawing.Size(232, 21);
			cmbBlock.TabIndex = 180;
			cmbBlock.SelectionChangeCommitted += cmbBlock_SelectionChangeCommitted;
			// 
			// pnlCommonLine
			// 
			pnlCommonLine.Controls.Add(lblLoop);
			pnlCommonLine.Controls.Add(cmbCommonLine);
			pnlCommonLine.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlCommonLine.ForeColor = System.Drawing.Color.White;
			pnlCommonLine.Location = new System.Drawing.Point(13, 282);
			pnlCommonLine.Name = "pnlCommonLine";
			pnlCommonLine.Size = new System.Drawing.Size(333, 27);
			pnlCommonLine.TabIndex = 190;
			pnlCommonLine.Visible = false;
			// 
			// lblLoop
			// 
			lblLoop.ForeColor = System.Drawing.Color.DimGray;
			lblLoop.Location = new System.Drawing.Point(5, 5);
			lblLoop.Name = "lblLoop";
			lblLoop.Size = new System.Drawing.Size(86, 17);
			lblLoop.TabIndex = 173;
			lblLoop.Text = "_Loop";
			lblLoop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbCommonLine
			// 
			cmbCommonLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbCommonLine.FormattingEnabled = true;
			cmbCommonLine.Location = new System.Drawing.Point(95, 3);
			cmbCommonLine.Name = "cmbCommonLine";
			cmbCommonLine.Size = new System.Drawing.Size(232, 21);
			cmbCommonLine.TabIndex = 174;
			cmbCommonLine.SelectionChangeCommitted += cmbCommonLine_SelectionChangeCommitted;
			// 
			// pnlPoint
			// 
			pnlPoint.Controls.Add(lblPunto);
			pnlPoint.Controls.Add(cmbPoint);
			pnlPoint.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			pnlPoint.ForeColor = System.Drawing.Color.White;
			pnlPoint.Location = new System.Drawing.Point(13, 315);
			pnlPoint.Name = "pnlPoint";
			pnlPoint.Size = new System.Drawing.Size(333, 27);
			pnlPoint.TabIndex = 191;
			pnlPoint.Visible = false;
			// 
			// lblPunto
			// 
			lblPunto.ForeColor = System.Drawing.Color.DimGray;
			lblPunto.Location = new System.Drawing.Point(5, 5);
			lblPunto.Name = "lblPunto";
			lblPunto.Size = new System.Drawing.Size(86, 17);
			lblPunto.TabIndex = 176;
			lblPunto.Text = "_Punto";
			lblPunto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbPoint
			// 
			cmbPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cmbPoint.FormattingEnabled = true;
			cmbPoint.Location = new System.Drawing.Point(95, 3);
			cmbPoint.Name = "cmbPoint";
			cmbPoint.Size = new System.Drawing.Size(232, 21);
			cmbPoint.TabIndex = 175;
			// 
			// panel1
			// 
			panel1.Controls.Add(label2);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(btnCheck);
			panel1.Controls.Add(lblCheckGuide);
			panel1.Location = new System.Drawing.Point(13, 348);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(333, 151);
			panel1.TabIndex = 195;
			// 
			// label2
			// 
			label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label2.ForeColor = System.Drawing.Color.DimGray;
			label2.Location = new System.Drawing.Point(20, 100);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(286, 24);
			label2.TabIndex = 196;
			label2.Text = "_Telecamera 4";
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			label1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			label1.ForeColor = System.Drawing.Color.DimGray;
			label1.Location = new System.Drawing.Point(17, 73);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(289, 24);
			label1.TabIndex = 195;
			label1.Text = "_Assegnazione sovrascritta da:";
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnCheck
			// 
			btnCheck.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnCheck.BackColor = System.Drawing.Color.Crimson;
			btnCheck.BackgroundImage = Resources.button_check_2;
			btnCheck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			btnCheck.FlatAppearance.BorderSize = 0;
			btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnCheck.ForeColor = System.Drawing.Color.DimGray;
			btnCheck.Location = new System.Drawing.Point(276, 21);
			btnCheck.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			btnCheck.Name = "btnCheck";
			btnCheck.Size = new System.Drawing.Size(30, 30);
			btnCheck.TabIndex = 193;
			btnCheck.Tag = "2";
			btnCheck.UseVisualStyleBackColor = false;
			btnCheck.Click += btnCheck_Click;
			// 
			// lblCheckGuide
			// 
			lblCheckGuide.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblCheckGuide.ForeColor = System.Drawing.Color.DimGray;
			lblCheckGuide.Location = new System.Drawing.Point(13, 7);
			lblCheckGuide.Name = "lblCheckGuide";
			lblCheckGuide.Size = new System.Drawing.Size(257, 58);
			lblCheckGuide.TabIndex = 194;
			lblCheckGuide.Text = "_Controlla Visibilità";
			lblCheckGuide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnSnapNoSelected
			// 
			pnSnapNoSelected.Controls.Add(lblSnapLegend);
			pnSnapNoSelected.Controls.Add(pbSnapArrow);
			pnSnapNoSelected.Controls.Add(pbSnapLogo);
			pnSnapNoSelected.Dock = System.Windows.Forms.DockStyle.Fill;
			pnSnapNoSelected.Location = new System.Drawing.Point(10, 10);
			pnSnapNoSelected.Name = "pnSnapNoSelected";
			pnSnapNoSelected.Size = new System.Drawing.Size(349, 511);
			pnSnapNoSelected.TabIndex = 113;
			// 
			// lblSnapLegend
			// 
			lblSnapLegend.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lblSnapLegend.ForeColor = System.Drawing.Color.DimGray;
			lblSnapLegend.Location = new System.Drawing.Point(3, 74);
			lblSnapLegend.Name = "lblSnapLegend";
			lblSnapLegend.Size = new System.Drawing.Size(169, 123);
			lblSnapLegend.TabIndex = 1;
			lblSnapLegend.Text = "_Select Same Periodics";
			lblSnapLegend.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pbSnapArrow
			// 
			pbSnapArrow.BackgroundImage = Resources.zone_select;
			pbSnapArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			pbSnapArrow.Location = new System.Drawing.Point(178, 3);
			pbSnapArrow.Name = "pbSnapArrow";
			pbSnapArrow.Size = new System.Drawing.Size(123, 294);
			pbSnapArrow.TabIndex = 0;
			pbSnapArrow.TabStop = false;
			// 
			// pbSnapLogo
			// 
			pbSnapLogo.BackgroundImage = Resources.camera_logo;
			pbSnapLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			pbSnapLogo.Location = new System.Drawing.Point(3, 285);
			pbSnapLogo.Name = "pbSnapLogo";
			pbSnapLogo.Size = new System.Drawing.Size(302, 263);
			pbSnapLogo.TabIndex = 2;
			pbSnapLogo.TabStop = false;
			// 
			// pnlTitle
			// 
			pnlTitle.BackColor = System.Drawing.Color.Transparent;
			pnlTitle.Controls.Add(flpTitle);
			pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
			pnlTitle.Location = new System.Drawing.Point(0, 0);
			pnlTitle.Name = "pnlTitle";
			pnlTitle.Size = new System.Drawing.Size(834, 54);
			pnlTitle.TabIndex = 222;
			// 
			// flpTitle
			// 
			flpTitle.Controls.Add(btnEditMap);
			flpTitle.Controls.Add(btnEditCam);
			flpTitle.Controls.Add(pictureBox4);
			flpTitle.Controls.Add(btnDeleteMap);
			flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
			flpTitle.Location = new System.Drawing.Point(0, 0);
			flpTitle.Name = "flpTitle";
			flpTitle.Padding = new System.Windows.Forms.Padding(5);
			flpTitle.Size = new System.Drawing.Size(834, 54);
			flpTitle.TabIndex = 215;
			// 
			// btnEditMap
			// 
			btnEditMap.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnEditMap.AutoSize = true;
			btnEditMap.BackColor = System.Drawing.Color.Crimson;
			btnEditMap.BackgroundImage = Resources.button_switch_maps;
			btnEditMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			btnEditMap.FlatAppearance.BorderSize = 0;
			btnEditMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnEditMap.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			btnEditMap.ForeColor = System.Drawing.Color.White;
			btnEditMap.Location = new System.Drawing.Point(8, 8);
			btnEditMap.Name = "btnEditMap";
			btnEditMap.Size = new System.Drawing.Size(100, 40);
			btnEditMap.TabIndex = 180;
			btnEditMap.Text = "_MAPPE";
			btnEditMap.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			btnEditMap.UseVisualStyleBackColor = false;
			btnEditMap.Click += btnEditMap_Click_1;
			// 
			// btnEditCam
			// 
			btnEditCam.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnEditCam.AutoSize = true;
			btnEditCam.BackColor = System.Drawing.Color.PaleVioletRed;
			btnEditCam.BackgroundImage = Resources.button_switch_camera;
			btnEditCam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			btnEditCam.FlatAppearance.BorderSize = 0;
			btnEditCam.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnEditCam.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			btnEditCam.ForeColor = System.Drawing.Color.White;
			btnEditCam.Location = new System.Drawing.Point(114, 8);
			btnEditCam.Name = "btnEditCam";
			btnEditCam.Size = new System.Drawing.Size(100, 40);
			btnEditCam.TabIndex = 181;
			btnEditCam.Text = "_CAMERA";
			btnEditCam.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			btnEditCam.UseVisualStyleBackColor = false;
			// 
			// pictureBox4
			// 
			pictureBox4.BackColor = System.Drawing.Color.Transparent;
			pictureBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			pictureBox4.Location = new System.Drawing.Point(220, 8);
			pictureBox4.Name = "pictureBox4";
			pictureBox4.Size = new System.Drawing.Size(8, 40);
			pictureBox4.TabIndex = 178;
			pictureBox4.TabStop = false;
			// 
			// btnDeleteMap
			// 
			btnDeleteMap.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnDeleteMap.BackColor = System.Drawing.Color.Crimson;
			btnDeleteMap.BackgroundImage = Resources.button_clear;
			btnDeleteMap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			btnDeleteMap.FlatAppearance.BorderSize = 0;
			btnDeleteMap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnDeleteMap.ForeColor = System.Drawing.Color.DimGray;
			btnDeleteMap.Location = new System.Drawing.Point(234, 8);
			btnDeleteMap.Name = "btnDeleteMap";
			btnDeleteMap.Size = new System.Drawing.Size(40, 40);
			btnDeleteMap.TabIndex = 169;
			btnDeleteMap.Tag = "2";
			btnDeleteMap.UseVisualStyleBackColor = false;
			btnDeleteMap.Click += btnClear_Click;
			// 
			// ucSnap
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoScroll = true;
			BackColor = System.Drawing.Color.WhiteSmoke;
			Controls.Add(pnlMain);
			Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			ForeColor = System.Drawing.Color.White;
			Name = "ucSnap";
			Size = new System.Drawing.Size(834, 585);
			Load += ucSnap_Load;
			VisibleChanged += ucSnap_VisibleChanged;
			pnlMain.ResumeLayout(false);
			pnlFill.ResumeLayout(false);
			pnlLeft.ResumeLayout(false);
			pnlCameraSettings.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitter_1).EndInit();
			pnlCameraBase.ResumeLayout(false);
			pnlPreset.ResumeLayout(false);
			pnlInOut.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)splitter_2).EndInit();
			pnlCamera.ResumeLayout(false);
			pnlCluster.ResumeLayout(false);
			pnlPanel.ResumeLayout(false);
			pnlZone.ResumeLayout(false);
			pnlBlock.ResumeLayout(false);
			pnlCommonLine.ResumeLayout(false);
			pnlPoint.ResumeLayout(false);
			panel1.ResumeLayout(false);
			pnSnapNoSelected.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pbSnapArrow).EndInit();
			((System.ComponentModel.ISupportInitialize)pbSnapLogo).EndInit();
			pnlTitle.ResumeLayout(false);
			flpTitle.ResumeLayout(false);
			flpTitle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
			ResumeLayout(false);
		}

		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlTitle;
		private System.Windows.Forms.FlowLayoutPanel flpTitle;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Button btnDeleteMap;
		private System.Windows.Forms.Panel pnlFill;
		public System.Windows.Forms.ListView listViewSnap;
		private System.Windows.Forms.Panel pnlLeft;
		private System.Windows.Forms.FlowLayoutPanel pnlCameraSettings;
		private System.Windows.Forms.PictureBox splitter_1;
		private System.Windows.Forms.Panel pnlInOut;
		private System.Windows.Forms.ComboBox cmbLan;
		private System.Windows.Forms.Label lblLan;
		private System.Windows.Forms.Label lblPreset;
		private System.Windows.Forms.PictureBox splitter_2;
		private System.Windows.Forms.ComboBox cmbPreset;
		private System.Windows.Forms.Label lblCamera;
		private System.Windows.Forms.ComboBox cmbCamera;
		private System.Windows.Forms.ComboBox cmbCluster;
		private System.Windows.Forms.Label lblCluster;
		private System.Windows.Forms.Label lblPanel;
		private System.Windows.Forms.Label lblZona;
		private System.Windows.Forms.ComboBox cmbPanel;
		private System.Windows.Forms.ComboBox cmbZona;
		private System.Windows.Forms.Label lblLoop;
		private System.Windows.Forms.ComboBox cmbBlock;
		private System.Windows.Forms.ComboBox cmbCommonLine;
		private System.Windows.Forms.Label lblBlock;
		private System.Windows.Forms.ComboBox cmbPoint;
		private System.Windows.Forms.Label lblPunto;
		private System.Windows.Forms.Panel pnSnapNoSelected;
		private System.Windows.Forms.Label lblSnapLegend;
		private System.Windows.Forms.PictureBox pbSnapArrow;
		private System.Windows.Forms.PictureBox pbSnapLogo;
		private System.Windows.Forms.Panel pnlCamera;
		private System.Windows.Forms.Panel pnlPreset;
		private System.Windows.Forms.Panel pnlCluster;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel pnlPanel;
		private System.Windows.Forms.Panel pnlZone;
		private System.Windows.Forms.Panel pnlBlock;
		private System.Windows.Forms.Panel pnlCommonLine;
		private System.Windows.Forms.Panel pnlPoint;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblCheckGuide;
		private System.Windows.Forms.Button btnEditMap;
		private System.Windows.Forms.Button btnEditCam;
		private System.Windows.Forms.Panel pnlCameraBase;
	}
}
