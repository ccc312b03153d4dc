using System.Windows.Forms;
using System.Drawing;
using System.Net.Http;
using System.Net.Sockets;
using NLog;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Cache;
using System.Security.Authentication;
using System.Drawing.Imaging;

using System.Xml.Serialization;

using Newtonsoft.Json;

namespace PanelAnchise
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Designer-generated layout: all tool buttons start hidden and share btn_Click; controls
		/// are suspended first so docking resolves once at ResumeLayout.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			imgButton = new ImageList(components);
			ttMenuButton = new ToolTip(components);
			panelMainTitle = new Panel();
			panelMainDock = new Panel();
			panel1 = new Panel();
			panelLeft = new Panel();
			panelTitle = new Panel();
			panelButtonMenu = new Panel();
			btnManual = new Button();
			lblDayCheck = new Label();
			pnlBreadcrumb = new Panel();
			flpBreadcrumb = new FlowLayoutPanel();
			lblLocation = new LinkLabel();
			btn0 = new Button();
			btn1 = new Button();
			btn2 = new Button();
			btn3 = new Button();
			btn4 = new Button();
			btn5 = new Button();
			btn6 = new Button();
			btn7 = new Button();
			btn8 = new Button();
			btn9 = new Button();
			btn10 = new Button();
			btn11 = new Button();
			imgLogoPraesidia = new PictureBox();
			tbRW = new TableLayoutPanel();
			lblReW = new Label();
			pbbReW = new MetroFramework.Controls.MetroProgressBar();
			panel3 = new Panel();
			btnIndietro = new Button();
			tbInfo = new TableLayoutPanel();
			pnlLogin = new Panel();
			btnLogin = new Button();
			lblUserName = new Label();
			lblFirmaRom = new Label();
			lblTitle = new Label();
			panelMainTitle.SuspendLayout();
			panelTitle.SuspendLayout();
			panelButtonMenu.SuspendLayout();
			pnlBreadcrumb.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)imgLogoPraesidia).BeginInit();
			tbRW.SuspendLayout();
			panel3.SuspendLayout();
			tbInfo.SuspendLayout();
			pnlLogin.SuspendLayout();
			SuspendLayout();
			// 
			// imgButton
			// 
			imgButton.ImageStream = (ImageListStreamer)resources.GetObject("imgButton.ImageStream");
			imgButton.TransparentColor = System.Drawing.Color.Transparent;
			imgButton.Images.SetKeyName(0, "Read.gif");
			imgButton.Images.SetKeyName(1, "Write.gif");
			imgButton.Images.SetKeyName(2, "Exit.gif");
			imgButton.Images.SetKeyName(3, "Search.gif");
			imgButton.Images.SetKeyName(4, "LoopMap.gif");
			imgButton.Images.SetKeyName(5, "Setting.gif");
			imgButton.Images.SetKeyName(6, "User.gif");
			imgButton.Images.SetKeyName(7, "ZoomIn.gif");
			imgButton.Images.SetKeyName(8, "ZoomOut.gif");
			imgButton.Images.SetKeyName(9, "MultiProgram.gif");
			imgButton.Images.SetKeyName(10, "Report.gif");
			imgButton.Images.SetKeyName(11, "RealTime.gif");
			imgButton.Images.SetKeyName(12, "WalkT.gif");
			imgButton.Images.SetKeyName(13, "Stampa.gif");
			imgButton.Images.SetKeyName(14, "Edit.gif");
			imgButton.Images.SetKeyName(15, "DataBase.gif");
			imgButton.Images.SetKeyName(16, "ExportLabel.gif");
			imgButton.Images.SetKeyName(17, "Attivazioni.gif");
			imgButton.Images.SetKeyName(18, "OtherUser.gif");
			imgButton.Images.SetKeyName(19, "Label.gif");
			imgButton.Images.SetKeyName(20, "folder.gif");
			imgButton.Images.SetKeyName(21, "");
			imgButton.Images.SetKeyName(22, "Add.gif");
			imgButton.Images.SetKeyName(23, "Delete.gif");
			imgButton.Images.SetKeyName(24, "button-manual.png");
			// 
			// panelMainTitle
			// 
			panelMainTitle.Controls.Add(panelMainDock);
			panelMainTitle.Controls.Add(panel1);
			panelMainTitle.Controls.Add(panelLeft);
			panelMainTitle.Controls.Add(panelTitle);
			panelMainTitle.Dock = DockStyle.Fill;
			panelMainTitle.Location = new System.Drawing.Point(0, 0);
			panelMainTitle.Name = "panelMainTitle";
			panelMainTitle.Size = new System.Drawing.Size(1057, 762);
			panelMainTitle.TabIndex = 0;
			// 
			// panelMainDock
			// 
			panelMainDock.AutoScroll = true;
			panelMainDock.Dock = DockStyle.Fill;
			panelMainDock.Location = new System.Drawing.Point(56, 127);
			panelMainDock.Name = "panelMainDock";
			panelMainDock.Size = new System.Drawing.Size(945, 635);
			panelMainDock.TabIndex = 2;
			panelMainDock.Tag = "Tag";
			// 
			// panel1
			// 
			panel1.AutoScroll = true;
			panel1.Dock = DockStyle.Right;
			panel1.Location = new System.Drawing.Point(1001, 127);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(56, 635);
			panel1.TabIndex = 1;
			// 
			// panelLeft
			// 
			panelLeft.Dock = DockStyle.Left;
			panelLeft.Location = new System.Drawing.Point(0, 127);
			panelLeft.Name = "panelLeft";
			panelLeft.Size = new System.Drawing.Size(56, 635);
			panelLeft.TabIndex = 0;
			// 
			// panelTitle
			// 
			panelTitle.Controls.Add(panelButtonMenu);
			panelTitle.Controls.Add(tbRW);
			panelTitle.Controls.Add(panel3);
			panelTitle.Controls.Add(tbInfo);
			panelTitle.Dock = DockStyle.Top;
			panelTitle.Location = new System.Drawing.Point(0, 0);
			panelTitle.Name = "panelTitle";
			panelTitle.Size = new System.Drawing.Size(1057, 127);
			panelTitle.TabIndex = 1;
			// 
			// panelButtonMenu
			// 
			panelButtonMenu.Controls.Add(btnManual);
			panelButtonMenu.Controls.Add(lblDayCheck);
			panelButtonMenu.Controls.Add(pnlBreadcrumb);
			panelButtonMenu.Controls.Add(btn0);
			panelButtonMenu.Controls.Add(btn1);
			panelButtonMenu.Controls.Add(btn2);
			panelButtonMenu.Controls.Add(btn3);
			panelButtonMenu.Controls.Add(btn4);
			panelButtonMenu.Controls.Add(btn5);
			panelButtonMenu.Controls.Add(btn6);
			panelButtonMenu.Controls.Add(btn7);
			panelButtonMenu.Controls.Add(btn8);
			panelButtonMenu.Controls.Add(btn9);
			panelButtonMenu.Controls.Add(btn10);
			panelButtonMenu.Controls.Add(btn11);
			panelButtonMenu.Controls.Add(imgLogoPraesidia);
			panelButtonMenu.Dock = DockStyle.Fill;
			panelButtonMenu.Location = new System.Drawing.Point(56, 31);
			panelButtonMenu.Name = "panelButtonMenu";
			panelButtonMenu.Size = new System.Drawing.Size(823, 96);
			panelButtonMenu.TabIndex = 0;
			// 
			// btnManual
			// 
			btnManual.BackColor = System.Drawing.Color.White;
			btnManual.BackgroundImageLayout = ImageLayout.Zoom;
			btnManual.Cursor = Cursors.Hand;
			btnManual.FlatAppearance.BorderSize = 0;
			btnManual.FlatStyle = FlatStyle.Flat;
			btnManual.ForeColor = System.Drawing.Color.DimGray;
			btnManual.ImageIndex = 24;
			btnManual.Location = new System.Drawing.Point(655, 3);
			btnManual.Name = "btnManual";
			btnManual.Size = new System.Drawing.Size(50, 50);
			btnManual.TabIndex = 24;
			btnManual.Tag = "0";
			btnManual.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btnManual.UseVisualStyleBackColor = false;
			btnManual.Visible = false;
			btnManual.Click += btn_Click;
			// 
			// lblDayCheck
			// 
			lblDayCheck.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			lblDayCheck.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblDayCheck.ForeColor = System.Drawing.Color.Crimson;
			lblDayCheck.Location = new System.Drawing.Point(375, 50);
			lblDayCheck.Name = "lblDayCheck";
			lblDayCheck.Size = new System.Drawing.Size(445, 16);
			lblDayCheck.TabIndex = 22;
			lblDayCheck.Text = "Mancano 60 giorni alla scadenza della licenza";
			lblDayCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblDayCheck.Visible = false;
			// 
			// pnlBreadcrumb
			// 
			pnlBreadcrumb.Controls.Add(flpBreadcrumb);
			pnlBreadcrumb.Controls.Add(lblLocation);
			pnlBreadcrumb.Dock = DockStyle.Bottom;
			pnlBreadcrumb.Location = new System.Drawing.Point(0, 69);
			pnlBreadcrumb.Name = "pnlBreadcrumb";
			pnlBreadcrumb.Size = new System.Drawing.Size(823, 27);
			pnlBreadcrumb.TabIndex = 6;
			// 
			// flpBreadcrumb
			// 
			flpBreadcrumb.Dock = DockStyle.Fill;
			flpBreadcrumb.Location = new System.Drawing.Point(64, 0);
			flpBreadcrumb.Name = "flpBreadcrumb";
			flpBreadcrumb.Size = new System.Drawing.Size(759, 27);
			flpBreadcrumb.TabIndex = 0;
			// 
			// lblLocation
			// 
			lblLocation.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
			lblLocation.AutoSize = true;
			lblLocation.Dock = DockStyle.Left;
			lblLocation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblLocation.LinkColor = System.Drawing.Color.DimGray;
			lblLocation.Location = new System.Drawing.Point(0, 0);
			lblLocation.Name = "lblLocation";
			lblLocation.Size = new System.Drawing.Size(64, 16);
			lblLocation.TabIndex = 5;
			lblLocation.TabStop = true;
			lblLocation.Tag = "ucImpianto";
			lblLocation.Text = "_Impianto";
			lblLocation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			lblLocation.LinkClicked += lblLocation_LinkClicked;
			lblLocation.MouseClick += lblLocation_MouseClick;
			lblLocation.MouseHover += lblLocation_MouseHover;
			// 
			// btn0
			// 
			btn0.BackColor = System.Drawing.Color.Gainsboro;
			btn0.BackgroundImage = Properties.Resources.Read;
			btn0.BackgroundImageLayout = ImageLayout.Zoom;
			btn0.Cursor = Cursors.Hand;
			btn0.FlatAppearance.BorderSize = 0;
			btn0.FlatStyle = FlatStyle.Flat;
			btn0.ForeColor = System.Drawing.Color.DimGray;
			btn0.Location = new System.Drawing.Point(263, 3);
			btn0.Name = "btn0";
			btn0.Size = new System.Drawing.Size(50, 50);
			btn0.TabIndex = 4;
			btn0.Tag = "_Leggi";
			btn0.Text = " ";
			btn0.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn0.UseVisualStyleBackColor = false;
			btn0.Visible = false;
			btn0.Click += btn_Click;
			// 
			// btn1
			// 
			btn1.BackColor = System.Drawing.Color.Gainsboro;
			btn1.BackgroundImage = Properties.Resources.write;
			btn1.BackgroundImageLayout = ImageLayout.Zoom;
			btn1.Cursor = Cursors.Hand;
			btn1.FlatAppearance.BorderSize = 0;
			btn1.FlatStyle = FlatStyle.Flat;
			btn1.ForeColor = System.Drawing.Color.DimGray;
			btn1.Location = new System.Drawing.Point(319, 3);
			btn1.Name = "btn1";
			btn1.Size = new System.Drawing.Size(50, 50);
			btn1.TabIndex = 5;
			btn1.Tag = "_Scrivi";
			btn1.Text = " ";
			btn1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn1.UseVisualStyleBackColor = false;
			btn1.Visible = false;
			btn1.Click += btn_Click;
			// 
			// btn2
			// 
			btn2.BackColor = System.Drawing.Color.White;
			btn2.BackgroundImage = Properties.Resources.Setting;
			btn2.BackgroundImageLayout = ImageLayout.Zoom;
			btn2.Cursor = Cursors.Hand;
			btn2.FlatAppearance.BorderSize = 0;
			btn2.FlatStyle = FlatStyle.Flat;
			btn2.ForeColor = System.Drawing.Color.DimGray;
			btn2.Location = new System.Drawing.Point(375, 3);
			btn2.Name = "btn2";
			btn2.Size = new System.Drawing.Size(50, 50);
			btn2.TabIndex = 8;
			btn2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn2.UseVisualStyleBackColor = false;
			btn2.Visible = false;
			btn2.Click += btn_Click;
			// 
			// btn3
			// 
			btn3.BackColor = System.Drawing.Color.White;
			btn3.BackgroundImage = Properties.Resources.folder;
			btn3.BackgroundImageLayout = ImageLayout.Zoom;
			btn3.Cursor = Cursors.Hand;
			btn3.FlatAppearance.BorderSize = 0;
			btn3.FlatStyle = FlatStyle.Flat;
			btn3.ForeColor = System.Drawing.Color.DimGray;
			btn3.Location = new System.Drawing.Point(431, 3);
			btn3.Name = "btn3";
			btn3.Size = new System.Drawing.Size(50, 50);
			btn3.TabIndex = 9;
			btn3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn3.UseVisualStyleBackColor = false;
			btn3.Visible = false;
			btn3.Click += btn_Click;
			// 
			// btn4
			// 
			btn4.BackColor = System.Drawing.Color.White;
			btn4.BackgroundImage = Properties.Resources.User;
			btn4.BackgroundImageLayout = ImageLayout.Zoom;
			btn4.Cursor = Cursors.Hand;
			btn4.FlatAppearance.BorderSize = 0;
			btn4.FlatStyle = FlatStyle.Flat;
			btn4.ForeColor = System.Drawing.Color.DimGray;
			btn4.Location = new System.Drawing.Point(487, 3);
			btn4.Name = "btn4";
			btn4.Size = new System.Drawing.Size(50, 50);
			btn4.TabIndex = 10;
			btn4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn4.UseVisualStyleBackColor = false;
			btn4.Visible = false;
			btn4.Click += btn_Click;
			// 
			// btn5
			// 
			btn5.BackColor = System.Drawing.Color.White;
			btn5.BackgroundImage = Properties.Resources.Report;
			btn5.BackgroundImageLayout = ImageLayout.Zoom;
			btn5.Cursor = Cursors.Hand;
			btn5.FlatAppearance.BorderSize = 0;
			btn5.FlatStyle = FlatStyle.Flat;
			btn5.ForeColor = System.Drawing.Color.DimGray;
			btn5.Location = new System.Drawing.Point(543, 3);
			btn5.Name = "btn5";
			btn5.Size = new System.Drawing.Size(50, 50);
			btn5.TabIndex = 11;
			btn5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn5.UseVisualStyleBackColor = false;
			btn5.Visible = false;
			btn5.Click += btn_Click;
			// 
			// btn6
			// 
			btn6.BackColor = System.Drawing.Color.White;
			btn6.BackgroundImage = Properties.Resources.RealTime;
			btn6.BackgroundImageLayout = ImageLayout.Zoom;
			btn6.Cursor = Cursors.Hand;
			btn6.FlatAppearance.BorderSize = 0;
			btn6.FlatStyle = FlatStyle.Flat;
			btn6.ForeColor = System.Drawing.Color.DimGray;
			btn6.Location = new System.Drawing.Point(599, 3);
			btn6.Name = "btn6";
			btn6.Size = new System.Drawing.Size(50, 50);
			btn6.TabIndex = 12;
			btn6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn6.UseVisualStyleBackColor = false;
			btn6.Visible = false;
			btn6.Click += btn_Click;
			// 
			// btn7
			// 
			btn7.BackColor = System.Drawing.Color.White;
			btn7.BackgroundImage = Properties.Resources.ZoomIn;
			btn7.BackgroundImageLayout = ImageLayout.Zoom;
			btn7.Cursor = Cursors.Hand;
			btn7.FlatAppearance.BorderSize = 0;
			btn7.FlatStyle = FlatStyle.Flat;
			btn7.ForeColor = System.Drawing.Color.DimGray;
			btn7.Location = new System.Drawing.Point(655, 3);
			btn7.Name = "btn7";
			btn7.Size = new System.Drawing.Size(50, 50);
			btn7.TabIndex = 17;
			btn7.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn7.UseVisualStyleBackColor = false;
			btn7.Visible = false;
			btn7.Click += btn_Click;
			// 
			// btn8
			// 
			btn8.BackColor = System.Drawing.Color.White;
			btn8.BackgroundImage = Properties.Resources.ZoomOut;
			btn8.BackgroundImageLayout = ImageLayout.Zoom;
			btn8.Cursor = Cursors.Hand;
			btn8.FlatAppearance.BorderSize = 0;
			btn8.FlatStyle = FlatStyle.Flat;
			btn8.ForeColor = System.Drawing.Color.DimGray;
			btn8.Location = new System.Drawing.Point(711, 3);
			btn8.Name = "btn8";
			btn8.Size = new System.Drawing.Size(50, 50);
			btn8.TabIndex = 16;
			btn8.Tag = "0";
			btn8.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn8.UseVisualStyleBackColor = false;
			btn8.Visible = false;
			btn8.Click += btn_Click;
			// 
			// btn9
			// 
			btn9.BackColor = System.Drawing.Color.White;
			btn9.BackgroundImage = Properties.Resources.LoopMap1;
			btn9.BackgroundImageLayout = ImageLayout.Zoom;
			btn9.Cursor = Cursors.Hand;
			btn9.FlatAppearance.BorderSize = 0;
			btn9.FlatStyle = FlatStyle.Flat;
			btn9.ForeColor = System.Drawing.Color.DimGray;
			btn9.Location = new System.Drawing.Point(767, 3);
			btn9.Name = "btn9";
			btn9.Size = new System.Drawing.Size(50, 50);
			btn9.TabIndex = 18;
			btn9.Tag = "0";
			btn9.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn9.UseVisualStyleBackColor = false;
			btn9.Visible = false;
			btn9.Click += btn_Click;
			// 
			// btn10
			// 
			btn10.BackColor = System.Drawing.Color.White;
			btn10.BackgroundImage = Properties.Resources.Setting;
			btn10.BackgroundImageLayout = ImageLayout.Zoom;
			btn10.FlatStyle = FlatStyle.Flat;
			btn10.ForeColor = System.Drawing.Color.DimGray;
			btn10.Location = new System.Drawing.Point(823, 3);
			btn10.Name = "btn10";
			btn10.Size = new System.Drawing.Size(50, 50);
			btn10.TabIndex = 13;
			btn10.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn10.UseVisualStyleBackColor = false;
			btn10.Visible = false;
			btn10.Click += btn_Click;
			// 
			// btn11
			// 
			btn11.BackColor = System.Drawing.Color.White;
			btn11.BackgroundImage = (System.Drawing.Image)resources.GetObject("btn11.BackgroundImage");
			btn11.BackgroundImageLayout = ImageLayout.Zoom;
			btn11.FlatStyle = FlatStyle.Flat;
			btn11.ForeColor = System.Drawing.Color.DimGray;
			btn11.Location = new System.Drawing.Point(879, 3);
			btn11.Name = "btn11";
			btn11.Size = new System.Drawing.Size(50, 50);
			btn11.TabIndex = 21;
			btn11.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btn11.UseVisualStyleBackColor = false;
			btn11.Visible = false;
			btn11.Click += btn_Click;
			// 
			// imgLogoPraesidia
			// 
			imgLogoPraesidia.Image = Properties.Resources.LogoPrevidia;
			imgLogoPraesidia.InitialImage = Properties.Resources.LogoPrevidiaStudio;
			imgLogoPraesidia.Location = new System.Drawing.Point(3, 3);
			imgLogoPraesidia.Margin = new Padding(3, 20, 3, 3);
			imgLogoPraesidia.Name = "imgLogoPraesidia";
			imgLogoPraesidia.Padding = new Padding(0, 20, 0, 20);
			imgLogoPraesidia.Size = new System.Drawing.Size(254, 50);
			imgLogoPraesidia.SizeMode = PictureBoxSizeMode.Zoom;
			imgLogoPraesidia.TabIndex = 7;
			imgLogoPraesidia.TabStop = false;
			// 
			// tbRW
			// 
			tbRW.BackgroundImageLayout = ImageLayout.None;
			tbRW.ColumnCount = 2;
			tbRW.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tbRW.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			tbRW.Controls.Add(lblReW, 1, 0);
			tbRW.Controls.Add(pbbReW, 0, 0);
			tbRW.Cursor = Cursors.Default;
			tbRW.Dock = DockStyle.Top;
			tbRW.Location = new System.Drawing.Point(56, 0);
			tbRW.Name = "tbRW";
			tbRW.RowCount = 1;
			tbRW.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tbRW.Size = new System.Drawing.Size(823, 31);
			tbRW.TabIndex = 0;
			// 
			// lblReW
			// 
			lblReW.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			lblReW.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblReW.ForeColor = System.Drawing.Color.DimGray;
			lblReW.Location = new System.Drawing.Point(414, 0);
			lblReW.Name = "lblReW";
			lblReW.Size = new System.Drawing.Size(406, 31);
			lblReW.TabIndex = 3;
			lblReW.Text = "_Lettura:";
			lblReW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblReW.Visible = false;
			// 
			// pbbReW
			// 
			pbbReW.Dock = DockStyle.Fill;
			pbbReW.FontWeight = MetroFramework.MetroProgressBarWeight.Regular;
			pbbReW.HideProgressText = false;
			pbbReW.Location = new System.Drawing.Point(3, 3);
			pbbReW.Name = "pbbReW";
			pbbReW.Size = new System.Drawing.Size(405, 25);
			pbbReW.Style = MetroFramework.MetroColorStyle.Silver;
			pbbReW.TabIndex = 2;
			pbbReW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			pbbReW.Theme = MetroFramework.MetroThemeStyle.Light;
			pbbReW.Visible = false;
			// 
			// panel3
			// 
			panel3.Controls.Add(btnIndietro);
			panel3.Dock = DockStyle.Left;
			panel3.Location = new System.Drawing.Point(0, 0);
			panel3.Name = "panel3";
			panel3.Size = new System.Drawing.Size(56, 127);
			panel3.TabIndex = 3;
			// 
			// btnIndietro
			// 
			btnIndietro.BackColor = System.Drawing.Color.Transparent;
			btnIndietro.BackgroundImage = Properties.Resources.Back;
			btnIndietro.BackgroundImageLayout = ImageLayout.Zoom;
			btnIndietro.FlatAppearance.BorderSize = 0;
			btnIndietro.FlatStyle = FlatStyle.Flat;
			btnIndietro.ForeColor = System.Drawing.Color.DimGray;
			btnIndietro.Location = new System.Drawing.Point(3, 34);
			btnIndietro.Name = "btnIndietro";
			btnIndietro.Size = new System.Drawing.Size(50, 50);
			btnIndietro.TabIndex = 1;
			btnIndietro.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btnIndietro.TextImageRelation = TextImageRelation.TextBeforeImage;
			btnIndietro.UseVisualStyleBackColor = false;
			btnIndietro.Click += btnIndietro_Click;
			// 
			// tbInfo
			// 
			tbInfo.ColumnCount = 1;
			tbInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			tbInfo.Controls.Add(pnlLogin, 0, 1);
			tbInfo.Controls.Add(lblFirmaRom, 0, 2);
			tbInfo.Controls.Add(lblTitle, 0, 0);
			tbInfo.Dock = DockStyle.Right;
			tbInfo.Location = new System.Drawing.Point(879, 0);
			tbInfo.Name = "tbInfo";
			tbInfo.RowCount = 3;
			tbInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tbInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 60F));
			tbInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
			tbInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tbInfo.Size = new System.Drawing.Size(178, 127);
			tbInfo.TabIndex = 0;
			// 
			// pnlLogin
			// 
			pnlLogin.Controls.Add(btnLogin);
			pnlLogin.Controls.Add(lblUserName);
			pnlLogin.Location = new System.Drawing.Point(3, 28);
			pnlLogin.Name = "pnlLogin";
			pnlLogin.Size = new System.Drawing.Size(172, 70);
			pnlLogin.TabIndex = 23;
			// 
			// btnLogin
			// 

			btnLogin.BackColor = System.Drawing.Color.Transparent;
			btnLogin.BackgroundImage = Properties.Resources.User1;
			btnLogin.BackgroundImageLayout = ImageLayout.Zoom;
			btnLogin.Cursor = Cursors.Hand;
			btnLogin.Dock = DockStyle.Fill;
			btnLogin.FlatAppearance.BorderSize = 0;
			btnLogin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			btnLogin.FlatStyle = FlatStyle.Flat;
			btnLogin.ForeColor = System.Drawing.Color.DimGray;
			btnLogin.Location = new System.Drawing.Point(0, 0);
			btnLogin.Name = "btnLogin";
			btnLogin.Size = new System.Drawing.Size(172, 48);
			btnLogin.TabIndex = 22;
			btnLogin.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			btnLogin.UseVisualStyleBackColor = false;
			btnLogin.Click += loginButton_Click;
			btnLogin.MouseLeave += btnLogin_MouseLeave;
			btnLogin.MouseMove += loginButton_MouseMove;
			// 
			// lblUserName
			// 
			lblUserName.Dock = DockStyle.Bottom;
			lblUserName.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblUserName.ForeColor = System.Drawing.Color.DimGray;
			lblUserName.Location = new System.Drawing.Point(0, 48);
			lblUserName.Name = "lblUserName";
			lblUserName.Size = new System.Drawing.Size(172, 22);
			lblUserName.TabIndex = 1;
			lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblFirmaRom
			// 
			lblFirmaRom.Dock = DockStyle.Fill;
			lblFirmaRom.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblFirmaRom.ForeColor = System.Drawing.Color.DimGray;
			lblFirmaRom.Location = new System.Drawing.Point(3, 101);
			lblFirmaRom.Name = "lblFirmaRom";
			lblFirmaRom.Size = new System.Drawing.Size(172, 26);
			lblFirmaRom.TabIndex = 6;
			lblFirmaRom.Text = "DEMO MODE";
			lblFirmaRom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTitle
			// 
			lblTitle.Dock = DockStyle.Fill;
			lblTitle.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			lblTitle.ForeColor = System.Drawing.Color.DimGray;
			lblTitle.Location = new System.Drawing.Point(3, 0);
			lblTitle.Name = "lblTitle";
			lblTitle.Size = new System.Drawing.Size(172, 25);
			lblTitle.TabIndex = 0;
			lblTitle.Text = "Anchise 1.00";
			lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormMain
			// 
			AutoScaleMode = AutoScaleMode.None;
			BackColor = System.Drawing.Color.WhiteSmoke;
			ClientSize = new System.Drawing.Size(1057, 762);
			Controls.Add(panelMainTitle);
			Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Name = "FormMain";
			Text = "FormMain";
			WindowState = FormWindowState.Maximized;
			FormClosing += FormMain_FormClosing;
			Load += FormMain_Load;
			ResizeEnd += FormMain_ResizeEnd;
			Resize += FormMain_Resize;
			panelMainTitle.ResumeLayout(false);
			panelTitle.ResumeLayout(false);
			panelButtonMenu.ResumeLayout(false);
			pnlBreadcrumb.ResumeLayout(false);
			pnlBreadcrumb.PerformLayout();
			((System.ComponentModel.ISupportInitialize)imgLogoPraesidia).EndInit();
			tbRW.ResumeLayout(false);
			panel3.ResumeLayout(false);
			tbInfo.ResumeLayout(false);
			pnlLogin.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
