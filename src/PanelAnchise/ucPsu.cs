/*
 * Edits one power supply module inside the shared configuration tree, reached through the index
 * path _A[0], _A[1], _A[3] into _Ram_Globale. A single hosted ucCommonLinePrg editor is reused for
 * the module's three NacPrg entries, chosen with the three picture boxes. Switching entry first
 * writes the editor back to the entry named by oldRow and then loads the new one, so oldRow must
 * always name the entry on screen. Module fields are loaded on Load. If AggiornaStruttura is true,
 * they are written back with the current entry when the handle is destroyed.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using NLog;
using PanelAnchise.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
	public class ucPsu : UserControl
	{
		public FormMain _Main;

		public Tag_RAM_Globale _Ram_Globale;

		/// <summary>
		/// Index path into the tree. StructToNac stores the current NacPrg index in slot 5, and
		/// Load reads slot 8 as a fallback start index.
		/// </summary>
		public int[] _A;

		private ucCommonLinePrg comm_line;

		private Panel pnlNacModule;

		private NumericUpDown nudCanChannel;

		private Label lblCanChannel;

		private Label lblEnrolled;

		private MetroToggle ckbEnrolled;

		private Label txtSn;

		private Label lblAddress;

		private Panel pnlNac;

		private PictureBox pcbNac1;

		private PictureBox pcbNac2;

		private PictureBox pcbNac3;

		private NumericUpDown nudMainsFaultDelay;

		private Label lblMainsFaultDelay;

		private Label cmbAddress;

		private Label lblSkipBattery;

		private Panel pnlMain;

		private Panel pnlLeft;

		private Panel pnlPsuSettings;

		private FlowLayoutPanel flpRight;

		private FlowLayoutPanel flowLayoutPanel1;

		private Panel pnlMaxNumLedOn1;

		private Panel pnlEvalDirty1;

		private Panel pnlDoppioDriving1;

		private Panel panel24;

		private Panel pnlReCheckLoop1;

		private ListView lswObject;

		private Button btnIntermittenze;

		private Panel pnlFill;

		private Label lblSn;

		private Panel pnlIntermittenze;

		private Label lblIntermittenze;

		private MetroCheckBox ckbSkipBattery;

		/// <summary>
		/// When false, OnHandleDestroyed skips writing the edits back.
		/// </summary>
		public bool AggiornaStruttura = true;

		public globaldatatype _DatiGlobali = new globaldatatype();

		/// <summary>
		/// Index of the NacPrg entry currently loaded in comm_line. It is -1 until Load runs, and
		/// NacToStruct ignores negative values.
		/// </summary>
		private int oldRow = -1;

		private int selectedIndex = 0;

		private IContainer components = null;

		private static Logger logger = LogManager.GetCurrentClassLogger();

		public ucPsu(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
		{
			InitializeComponent();
			_Main = Main;
			_Ram_Globale = Ram_Globale;
			_A = A;
			_DatiGlobali = _Main._DatiGlobali;
			ImpostaLingua();
			ImpostaGrafica();
			comm_line = new ucCommonLinePrg(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main, true);
			comm_line._tipoCline = 4;
			// The editor's general panel fills the left settings area, and its pnlIn goes into the
			// right column.
			pnlPsuSettings.Controls.Add(comm_line.pnlGeneral);
			flpRight.Controls.Add(comm_line.pnlIn);
			comm_line.pnlGeneral.Dock = DockStyle.Fill;
			flpRight.Refresh();
			comm_line.Refresh();
		}

		private void ImpostaLingua()
		{
			lblSn.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 100, true);
			lblEnrolled.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 102, true);
			lblAddress.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 103, true);
			lblIntermittenze.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 104, true);
			lblMainsFaultDelay.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 107, true);
			lblSkipBattery.Text = StringheFunct.CercaStringa(134, _DatiGlobali.StringheGlobali, 106, true);
		}

		private void ImpostaGrafica()
		{
			AnchiseGraphics.SetDefaultColor(pnlMain);
			AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnIntermittenze);
			Refresh();
			Invalidate();
		}

		private void ucModuleLoop_Load(object sender, EventArgs e)
		{
			// Users who fail the level 0 check do not see the row holding ckbSkipBattery.
			if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
			{
				pnlReCheckLoop1.Visible = false;
			}
			StructToForm();
			for (int i = 0; i < 3; i++)
			{
				lswObject.Items[i].Text = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[i].CommonLinePrg.Label;
			}
			// Start entry: use pubCommnLine.indice unless it is -1 or 255, then _A[8] if
			// non-negative, else 0. Values of 3 or more are reset to 0. For example, indice 255
			// and _A[8] 4 give _A[8] 0, so entry 0 is shown.
			int num = 0;
			if (_Main.pubCommnLine.indice != -1 && _Main.pubCommnLine.indice != 255)
			{
				if (_Main.pubCommnLine.indice >= 3)
				{
					_Main.pubCommnLine.indice = 0;
				}
				StructToNac(_Main.pubCommnLine.indice);
				_A[8] = 0;
				num = _Main.pubCommnLine.indice;
			}
			else if (_A[8] >= 0)
			{
				if (_A[8] >= 3)
				{
					_A[8] = 0;
				}
				StructToNac(_A[8]);
				num = _A[8];
			}
			else
			{
				StructToNac(0);
				num = 0;
			}
			// Finds the box by name, so num 2 gives "pcbNac3".
			PictureBox pictureBox = (PictureBox)Controls.Find("pcbNac" + Convert.ToString(num + 1), true)[0];
			pictureBox.BackgroundImage = Resources.general_icon_selected_red;
			pictureBox.Refresh();
			// Records the loaded entry so the next switch or close saves into it.
			oldRow = num;
		}

		private void ResetButtonBackColor()
		{
			pcbNac1.BackgroundImage = Resources.general_icon_selected_white;
			pcbNac2.BackgroundImage = Resources.general_icon_selected_white;
			pcbNac3.BackgroundImage = Resources.general_icon_selected_white;
		}

		public void FormToStruct()
		{
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].MainsFaultDelay = Convert.ToInt32(nudMainsFaultDelay.Value);
			// Bit 0 of CanChannel holds the checkbox state, which StructToForm reads back with
			// IsBitSet.
			_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel, 0, ckbSkipBattery.Checked);
			NacToStruct(oldRow);
		}

		private void StructToForm()
		{
			// The decimal serial string goes through ConvertAny2Any with 10 and 16, and the result
			// is zero-padded to eight characters, so "1A2B" shows as "00001A2B".
			string text = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.SerialNumber.ToString(), 10, 16);
			text = text.PadLeft(8, '0');
			txtSn.Text = text;
			ckbEnrolled.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].BoardCfg.BoardCfg_Flags.Enrolled);
			if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].CanChannel, 0))
			{
				ckbSkipBattery.Checked = true;
			}
			// The address shown is one-based: module index 2 shows "3".
			cmbAddress.Text = (_A[3] + 1).ToString();
			// NumericUpDown.Value throws when the value is outside 0..2000000000. The control then
			// keeps its previous value.
			try
			{
				nudMainsFaultDelay.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].MainsFaultDelay;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Both comm_line._A[5] and _A[5] get the index before the editor reloads and fills from
		/// NacPrg[index]. Any failure is only logged.
		/// </summary>
		private void StructToNac(int index)
		{
			try
			{
				comm_line._A[5] = index;
				_A[5] = index;
				comm_line.LoadComLinePrg();
				comm_line.StructToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[_A[5]].CommonLinePrg);
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
		}

		private void NacToStruct(int oldRow)
		{
			// A negative index means no entry was loaded, so nothing is saved.
			if (oldRow >= 0)
			{
				comm_line.FormToStruct(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].NacPrg[oldRow].CommonLinePrg);
			}
		}

		private void RiempiComboAddress(ref ComboBox cmbAddress)
		{
			// Fills the combo with the strings "1" to "4".
			cmbAddress.Items.Clear();
			for (int i = 0; i < 4; i++)
			{
				cmbAddress.Items.Add(Convert.ToString(i + 1));
			}
		}

		private void lswObject_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lswObject.SelectedItems.Count == 1)
			{
				selectedIndex = lswObject.SelectedIndices[0];
			}
			try
			{
				ListView listView = (ListView)sender;
				int num = -1;
				// Takes the first selected item, then saves the previous entry before loading this
				// one.
				foreach (ListViewItem item in listView.Items)
				{
					if (item.Selected)
					{
						num = item.Index;
						break;
					}
				}
				if (num >= 0)
				{
					if (oldRow >= 0)
					{
						NacToStruct(oldRow);
					}
					oldRow = num;
					StructToNac(num);
				}
			}
			catch (Exception)
			{
			}
		}

		private void pcbNac_MouseMove(object sender, EventArgs e)
		{
			PictureBox pictureBox = (PictureBox)sender;
			// Hovering marks the box red.
			pictureBox.BackgroundImage = Resources.general_icon_selected_red;
		}

		private void pcbNac_MouseLeave(object sender, EventArgs e)
		{
			try
			{
				PictureBox pictureBox = (PictureBox)sender;
				byte num = Convert.ToByte(pictureBox.Tag.ToString());
				// The Tag parsed to a byte is the entry index. The box reverts to white unless it
				// is the loaded entry, and nothing reverts while oldRow is -1.
				if (oldRow != num && oldRow != -1)
				{
					pictureBox.BackgroundImage = Resources.general_icon_selected_white;
				}
			}
			catch (Exception)
			{
			}
		}

		private void pcbNac_Click(object sender, EventArgs e)
		{
			// The editor is notified first, then all boxes go white, and only the clicked box is
			// marked red.
			comm_line.CommonLinePrgDestroyed();
			ResetButtonBackColor();
			try
			{
				PictureBox pictureBox = (PictureBox)sender;
				pictureBox.BackgroundImage = Resources.general_icon_selected_red;
				byte b = Convert.ToByte(pictureBox.Tag.ToString());
				if (oldRow >= 0)
				{
					NacToStruct(oldRow);
				}
				oldRow = b;
				StructToNac(b);
			}
			catch (Exception)
			{
			}
		}

		private void btnIntermittenze_Click(object sender, EventArgs e)
		{
			// The module's Pattern is passed by ref, so the modal dialog edits the struct field
			// directly.
			FormIntermittenze formIntermittenze = new FormIntermittenze(ref _Main, ref _Ram_Globale, _A, ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_A[3]].Pattern);
			formIntermittenze._tipoCline = 4;
			formIntermittenze.ShowDialog();
		}

		private void flpRight_Resize(object sender, EventArgs e)
		{
			// Keeps the editor's inner panel as tall as the right column.
			comm_line.pnlIn.Height = flpRight.Height;
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			if (AggiornaStruttura)
			{
				FormToStruct();
				NacToStruct(oldRow);
			}
			base.OnHandleDestroyed(e);
		}

		private void ucPsu_Resize(object sender, EventArgs e)
		{
			// Below 1200 pixels of width, the editor moves to one column and the right column is
			// hidden. A width of 1100 therefore gives a single column.
			bool num = pnlMain.Size.Width < 1200;
			comm_line.MoveAllToSingleCol(num);
			flpRight.Visible = !num;
			comm_line.pnlIn.Height = flpRight.Height;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The picture box Tags "0" to "2" are the NacPrg indices that the click handlers parse.
		/// The list view, CAN channel row and enrolled row start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewItem listViewItem = new System.Windows.Forms.ListViewItem(new string[1] { "_PSU MODULE 1" }, 0, Color.Empty, Color.Empty, new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0));
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("_PSU MODULE 2", 0);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("_PSU MODULE 3", 0);
			pnlNacModule = new System.Windows.Forms.Panel();
			lblSn = new System.Windows.Forms.Label();
			txtSn = new System.Windows.Forms.Label();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			pnlMaxNumLedOn1 = new System.Windows.Forms.Panel();
			cmbAddress = new System.Windows.Forms.Label();
			lblAddress = new System.Windows.Forms.Label();
			pnlIntermittenze = new System.Windows.Forms.Panel();
			btnIntermittenze = new System.Windows.Forms.Button();
			lblIntermittenze = new System.Windows.Forms.Label();
			pnlEvalDirty1 = new System.Windows.Forms.Panel();
			lblMainsFaultDelay = new System.Windows.Forms.Label();
			nudMainsFaultDelay = new System.Windows.Forms.NumericUpDown();
			pnlReCheckLoop1 = new System.Windows.Forms.Panel();
			ckbSkipBattery = new MetroFramework.Controls.MetroCheckBox();
			lblSkipBattery = new System.Windows.Forms.Label();
			pnlDoppioDriving1 = new System.Windows.Forms.Panel();
			lblCanChannel = new System.Windows.Forms.Label();
			nudCanChannel = new System.Windows.Forms.NumericUpDown();
			panel24 = new System.Windows.Forms.Panel();
			lblEnrolled = new System.Windows.Forms.Label();
			ckbEnrolled = new MetroFramework.Controls.MetroToggle();
			pnlNac = new System.Windows.Forms.Panel();
			pcbNac1 = new System.Windows.Forms.PictureBox();
			pcbNac2 = new System.Windows.Forms.PictureBox();
			pcbNac3 = new System.Windows.Forms.PictureBox();
			lswObject = new System.Windows.Forms.ListView();
			pnlMain = new System.Windows.Forms.Panel();
			flpRight = new System.Windows.Forms.FlowLayoutPanel();
			pnlFill = new System.Windows.Forms.Panel();
			pnlLeft = new System.Windows.Forms.Panel();
			pnlPsuSettings = new System.Windows.Forms.Panel();
			pnlNacModule.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			pnlMaxNumLedOn1.SuspendLayout();
			pnlIntermittenze.SuspendLayout();
			pnlEvalDirty1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudMainsFaultDelay).BeginInit();
			pnlReCheckLoop1.SuspendLayout();
			pnlDoppioDriving1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudCanChannel).BeginInit();
			panel24.SuspendLayout();
			pnlNac.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)pcbNac1).BeginInit();
			((System.ComponentModel.ISupportInitialize)pcbNac2).BeginInit();
			((System.ComponentModel.ISupportInitialize)pcbNac3).BeginInit();
			pnlMain.SuspendLayout();
			pnlFill.SuspendLayout();
			pnlLeft.SuspendLayout();
			SuspendLayout();
			pnlNacModule.Controls.Add(lblSn);
			pnlNacModule.Controls.Add(txtSn);
			pnlNacModule.Controls.Add(flowLayoutPanel1);
			pnlNacModule.Controls.Add(pnlNac);
			pnlNacModule.Controls.Add(lswObject);
			pnlNacModule.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlNacModule.ForeColor = Color.Black;
			pnlNacModule.Location = new System.Drawing.Point(0, 0);
			pnlNacModule.Name = "pnlNacModule";
			pnlNacModule.Size = new System.Drawing.Size(580, 600);
			pnlNacModule.TabIndex = 28;
			lblSn.BackColor = Color.Transparent;
			lblSn.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblSn.ForeColor = Color.DimGray;
			lblSn.Location = new System.Drawing.Point(102, 22);
			lblSn.Name = "lblSn";
			lblSn.Size = new System.Drawing.Size(159, 19);
			lblSn.TabIndex = 187;
			lblSn.Text = "_Serial Number";
			lblSn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			txtSn.Font = new Font("Arial", 12f);
			txtSn.ForeColor = Color.DimGray;
			txtSn.Location = new System.Drawing.Point(267, 22);
			txtSn.Name = "txtSn";
			txtSn.Size = new System.Drawing.Size(194, 19);
			txtSn.TabIndex = 25;
			txtSn.Text = "_Serial Number";
			txtSn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			flowLayoutPanel1.AutoScroll = true;
			flowLayoutPanel1.AutoScrollMargin = new System.Drawing.Size(10, 0);
			flowLayoutPanel1.BackColor = Color.Transparent;
			flowLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			flowLayoutPanel1.Controls.Add(pnlMaxNumLedOn1);
			flowLayoutPanel1.Controls.Add(pnlIntermittenze);
			flowLayoutPanel1.Controls.Add(pnlEvalDirty1);
			flowLayoutPanel1.Controls.Add(pnlReCheckLoop1);
			flowLayoutPanel1.Controls.Add(pnlDoppioDriving1);
			flowLayoutPanel1.Controls.Add(panel24);
			flowLayoutPanel1.Font = new Font("Arial", 12f);
			flowLayoutPanel1.Location = new System.Drawing.Point(114, 224);
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
			flowLayoutPanel1.Size = new System.Drawing.Size(359, 294);
			flowLayoutPanel1.TabIndex = 185;
			flowLayoutPanel1.Tag = "0";
			pnlMaxNumLedOn1.BackColor = Color.Transparent;
			pnlMaxNumLedOn1.Controls.Add(cmbAddress);
			pnlMaxNumLedOn1.Controls.Add(lblAddress);
			pnlMaxNumLedOn1.Location = new System.Drawing.Point(3, 8);
			pnlMaxNumLedOn1.Name = "pnlMaxNumLedOn1";
			pnlMaxNumLedOn1.Size = new System.Drawing.Size(341, 35);
			pnlMaxNumLedOn1.TabIndex = 188;
			cmbAddress.Font = new Font("Arial", 10f);
			cmbAddress.ForeColor = Color.DimGray;
			cmbAddress.Location = new System.Drawing.Point(215, 1);
			cmbAddress.Name = "cmbAddress";
			cmbAddress.Size = new System.Drawing.Size(123, 33);
			cmbAddress.TabIndex = 56;
			cmbAddress.Text = "_Address";
			cmbAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblAddress.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			lblAddress.ForeColor = Color.DimGray;
			lblAddress.Location = new System.Drawing.Point(28, 1);
			lblAddress.Name = "lblAddress";
			lblAddress.Size = new System.Drawing.Size(181, 33);
			lblAddress.TabIndex = 50;
			lblAddress.Text = "_Indirizzo ";
			lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pnlIntermittenze.BackColor = Color.Transparent;
			pnlIntermittenze.Controls.Add(btnIntermittenze);
			pnlIntermittenze.Controls.Add(lblIntermittenze);
			pnlIntermittenze.Location = new System.Drawing.Point(3, 49);
			pnlIntermittenze.Name = "pnlIntermittenze";
			pnlIntermittenze.Size = new System.Drawing.Size(341, 35);
			pnlIntermittenze.TabIndex = 190;
			btnIntermittenze.Anchor = System.Windows.Forms.AnchorStyles.Left;
			btnIntermittenze.BackColor = Color.Crimson;
			btnIntermittenze.BackgroundImage = Resources.button_edit;
			btnIntermittenze.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnIntermittenze.FlatAppearance.BorderSize = 0;
			btnIntermittenze.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnIntermittenze.ForeColor = Color.DimGray;
			btnIntermittenze.Location = new System.Drawing.Point(215, 7);
			btnIntermittenze.Name = "btnIntermittenze";
			btnIntermittenze.Size = new System.Drawing.Size(21, 21);
			btnIntermittenze.TabIndex = 189;
			btnIntermittenze.Tag = "0";
			btnIntermittenze.UseVisualStyleBackColor = false;
			btnIntermittenze.Click += new System.EventHandler(btnIntermittenze_Click);
			lblIntermittenze.Font = new Font("Arial", 10f);
			lblIntermittenze.ForeColor = Color.DimGray;
			lblIntermittenze.Location = new System.Drawing.Point(25, 1);
			lblIntermittenze.Name = "lblIntermittenze";
			lblIntermittenze.Size = new System.Drawing.Size(184, 33);
			lblIntermittenze.TabIndex = 190;
			lblIntermittenze.Text = "_Intermittenze";
			lblIntermittenze.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pnlEvalDirty1.BackColor = Color.Transparent;
			pnlEvalDirty1.Controls.Add(lblMainsFaultDelay);
			pnlEvalDirty1.Controls.Add(nudMainsFaultDelay);
			pnlEvalDirty1.Location = new System.Drawing.Point(3, 90);
			pnlEvalDirty1.Name = "pnlEvalDirty1";
			pnlEvalDirty1.Size = new System.Drawing.Size(341, 35);
			pnlEvalDirty1.TabIndex = 185;
			lblMainsFaultDelay.Font = new Font("Arial", 10f);
			lblMainsFaultDelay.ForeColor = Color.DimGray;
			lblMainsFaultDelay.Location = new System.Drawing.Point(25, 1);
			lblMainsFaultDelay.Name = "lblMainsFaultDelay";
			lblMainsFaultDelay.Size = new System.Drawing.Size(184, 33);
			lblMainsFaultDelay.TabIndex = 54;
			lblMainsFaultDelay.Text = "_MainsFaultDelay";
			lblMainsFaultDelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			nudMainsFaultDelay.BackColor = Color.White;
			nudMainsFaultDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			nudMainsFaultDelay.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			nudMainsFaultDelay.ForeColor = Color.Black;
			nudMainsFaultDelay.Location = new System.Drawing.Point(215, 6);
			nudMainsFaultDelay.Maximum = new decimal(new int[4] { 2000000000, 0, 0, 0 });
			nudMainsFaultDelay.Name = "nudMainsFaultDelay";
			nudMainsFaultDelay.Size = new System.Drawing.Size(60, 25);
			nudMainsFaultDelay.TabIndex = 55;
			pnlReCheckLoop1.BackColor = Color.Transparent;
			pnlReCheckLoop1.Controls.Add(ckbSkipBattery);
			pnlReCheckLoop1.Controls.Add(lblSkipBattery);
			pnlReCheckLoop1.Location = new System.Drawing.Point(3, 131);
			pnlReCheckLoop1.Name = "pnlReCheckLoop1";
			pnlReCheckLoop1.Size = new System.Drawing.Size(341, 35);
			pnlReCheckLoop1.TabIndex = 187;
			ckbSkipBattery.Location = new System.Drawing.Point(215, 10);
			ckbSkipBattery.Name = "ckbSkipBattery";
			ckbSkipBattery.Size = new System.Drawing.Size(15, 15);
			ckbSkipBattery.Style = (MetroFramework.MetroColorStyle)15;
			ckbSkipBattery.TabIndex = 59;
			ckbSkipBattery.UseCustomBackColor = true;
			ckbSkipBattery.UseSelectable = true;
			lblSkipBattery.Font = new Font("Arial", 10f);
			lblSkipBattery.ForeColor = Color.DimGray;
			lblSkipBattery.Location = new System.Drawing.Point(25, 1);
			lblSkipBattery.Name = "lblSkipBattery";
			lblSkipBattery.Size = new System.Drawing.Size(184, 33);
			lblSkipBattery.TabIndex = 57;
			lblSkipBattery.Text = "_SkipBattery";
			lblSkipBattery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			pnlDoppioDriving1.BackColor = Color.Transparent;
			pnlDoppioDriving1.Controls.Add(lblCanChannel);
			pnlDoppioDriving1.Controls.Add(nudCanChannel);
			pnlDoppioDriving1.Location = new System.Drawing.Point(3, 172);
			pnlDoppioDriving1.Name = "pnlDoppioDriving1";
			pnlDoppioDriving1.Size = new System.Drawing.Size(341, 35);
			pnlDoppioDriving1.TabIndex = 186;
			pnlDoppioDriving1.Visible = false;
			lblCanChannel.Font = new Font("Arial", 10f);
			lblCanChannel.ForeColor = Color.DimGray;
			lblCanChannel.Location = new System.Drawing.Point(25, 1);
			lblCanChannel.Name = "lblCanChannel";
			lblCanChannel.Size = new System.Drawing.Size(184, 33);
			lblCanChannel.TabIndex = 23;
			lblCanChannel.Text = "_CanChannel";
			lblCanChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			nudCanChannel.BackColor = Color.DimGray;
			nudCanChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			nudCanChannel.ForeColor = Color.White;
			nudCanChannel.Location = new System.Drawing.Point(215, 3);
			nudCanChannel.Maximum = new decimal(new int[4] { 255, 0, 0, 0 });
			nudCanChannel.Name = "nudCanChannel";
			nudCanChannel.Size = new System.Drawing.Size(126, 26);
			nudCanChannel.TabIndex = 24;
			panel24.BackColor = Color.Transparent;
			panel24.Controls.Add(lblEnrolled);
			panel24.Controls.Add(ckbEnrolled);
			panel24.Location = new System.Drawing.Point(3, 213);
			panel24.Name = "panel24";
			panel24.Size = new System.Drawing.Size(341, 35);
			panel24.TabIndex = 187;
			panel24.Visible = false;
			lblEnrolled.Font = new Font("Arial", 10f);
			lblEnrolled.ForeColor = Color.DimGray;
			lblEnrolled.Location = new System.Drawing.Point(25, 1);
			lblEnrolled.Name = "lblEnrolled";
			lblEnrolled.Size = new System.Drawing.Size(184, 33);
			lblEnrolled.TabIndex = 18;
			lblEnrolled.Text = "_Enrolled";
			lblEnrolled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			ckbEnrolled.AutoSize = true;
			ckbEnrolled.Location = new System.Drawing.Point(215, 7);
			ckbEnrolled.Name = "ckbEnrolled";
			ckbEnrolled.Size = new System.Drawing.Size(80, 22);
			ckbEnrolled.TabIndex = 19;
			ckbEnrolled.Text = "Off";
			ckbEnrolled.UseSelectable = true;
			pnlNac.BackgroundImage = Resources.modulo_alimentatore;
			pnlNac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			pnlNac.Controls.Add(pcbNac1);
			pnlNac.Controls.Add(pcbNac2);
			pnlNac.Controls.Add(pcbNac3);
			pnlNac.Location = new System.Drawing.Point(114, 31);
			pnlNac.Name = "pnlNac";
			pnlNac.Size = new System.Drawing.Size(359, 190);
			pnlNac.TabIndex = 52;
			pcbNac1.BackColor = Color.Transparent;
			pcbNac1.BackgroundImage = Resources.general_icon_selected_white;
			pcbNac1.Cursor = System.Windows.Forms.Cursors.Hand;
			pcbNac1.Location = new System.Drawing.Point(116, 24);
			pcbNac1.Name = "pcbNac1";
			pcbNac1.Size = new System.Drawing.Size(33, 55);
			pcbNac1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pcbNac1.TabIndex = 5;
			pcbNac1.TabStop = false;
			pcbNac1.Tag = "0";
			pcbNac1.Click += new System.EventHandler(pcbNac_Click);
			pcbNac1.MouseLeave += new System.EventHandler(pcbNac_MouseLeave);
			pcbNac1.MouseMove += new System.Windows.Forms.MouseEventHandler(pcbNac_MouseMove);
			pcbNac2.BackColor = Color.Transparent;
			pcbNac2.BackgroundImage = Resources.general_icon_selected_white;
			pcbNac2.Cursor = System.Windows.Forms.Cursors.Hand;
			pcbNac2.Location = new System.Drawing.Point(154, 24);
			pcbNac2.Name = "pcbNac2";
			pcbNac2.Size = new System.Drawing.Size(33, 55);
			pcbNac2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pcbNac2.TabIndex = 4;
			pcbNac2.TabStop = false;
			pcbNac2.Tag = "1";
			pcbNac2.Click += new System.EventHandler(pcbNac_Click);
			pcbNac2.MouseLeave += new System.EventHandler(pcbNac_MouseLeave);
			pcbNac2.MouseMove += new System.Windows.Forms.MouseEventHandler(pcbNac_MouseMove);
			pcbNac3.BackColor = Color.Transparent;
			pcbNac3.BackgroundImage = Resources.general_icon_selected_white;
			pcbNac3.Cursor = System.Windows.Forms.Cursors.Hand;
			pcbNac3.Location = new System.Drawing.Point(192, 24);
			pcbNac3.Name = "pcbNac3";
			pcbNac3.Size = new System.Drawing.Size(40, 55);
			pcbNac3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			pcbNac3.TabIndex = 2;
			pcbNac3.TabStop = false;
			pcbNac3.Tag = "2";
			pcbNac3.Click += new System.EventHandler(pcbNac_Click);
			pcbNac3.MouseLeave += new System.EventHandler(pcbNac_MouseLeave);
			pcbNac3.MouseMove += new System.Windows.Forms.MouseEventHandler(pcbNac_MouseMove);
			lswObject.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			lswObject.Activation = System.Windows.Forms.ItemActivation.OneClick;
			lswObject.BackColor = Color.DimGray;
			lswObject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lswObject.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			lswObject.ForeColor = Color.White;
			lswObject.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			listViewItem.StateImageIndex = 0;
			listViewItem.Tag = "0";
			listViewItem2.StateImageIndex = 0;
			listViewItem2.Tag = "1";
			listViewItem3.StateImageIndex = 0;
			listViewItem3.Tag = "2";
			lswObject.Items.AddRange(new System.Windows.Forms.ListViewItem[3] { listViewItem, listViewItem2, listViewItem3 });
			lswObject.LabelWrap = false;
			lswObject.Location = new System.Drawing.Point(86, 44);
			lswObject.MultiSelect = false;
			lswObject.Name = "lswObject";
			lswObject.Size = new System.Drawing.Size(233, 169);
			lswObject.TabIndex = 186;
			lswObject.UseCompatibleStateImageBehavior = false;
			lswObject.Visible = false;
			lswObject.SelectedIndexChanged += new System.EventHandler(lswObject_SelectedIndexChanged);
			pnlMain.BackColor = Color.WhiteSmoke;
			pnlMain.Controls.Add(flpRight);
			pnlMain.Controls.Add(pnlFill);
			pnlMain.Controls.Add(pnlLeft);
			pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlMain.Location = new System.Drawing.Point(0, 0);
			pnlMain.Name = "pnlMain";
			pnlMain.Size = new System.Drawing.Size(1200, 600);
			pnlMain.TabIndex = 22;
			flpRight.BackColor = Color.Transparent;
			flpRight.Dock = System.Windows.Forms.DockStyle.Left;
			flpRight.ForeColor = Color.DimGray;
			flpRight.Location = new System.Drawing.Point(945, 0);
			flpRight.Margin = new System.Windows.Forms.Padding(0);
			flpRight.Name = "flpRight";
			flpRight.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
			flpRight.Size = new System.Drawing.Size(414, 600);
			flpRight.TabIndex = 213;
			flpRight.Resize += new System.EventHandler(flpRight_Resize);
			pnlFill.Controls.Add(pnlNacModule);
			pnlFill.Dock = System.Windows.Forms.DockStyle.Left;
			pnlFill.Location = new System.Drawing.Point(365, 0);
			pnlFill.Name = "pnlFill";
			pnlFill.Size = new System.Drawing.Size(580, 600);
			pnlFill.TabIndex = 214;
			pnlLeft.BackColor = Color.Transparent;
			pnlLeft.Controls.Add(pnlPsuSettings);
			pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			pnlLeft.Location = new System.Drawing.Point(0, 0);
			pnlLeft.Name = "pnlLeft";
			pnlLeft.Padding = new System.Windows.Forms.Padding(10, 40, 10, 40);
			pnlLeft.Size = new System.Drawing.Size(365, 600);
			pnlLeft.TabIndex = 58;
			pnlPsuSettings.BackColor = Color.Transparent;
			pnlPsuSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			pnlPsuSettings.Location = new System.Drawing.Point(10, 40);
			pnlPsuSettings.Name = "pnlPsuSettings";
			pnlPsuSettings.Size = new System.Drawing.Size(345, 520);
			pnlPsuSettings.TabIndex = 0;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			AutoScroll = true;
			BackColor = Color.DimGray;
			base.Controls.Add(pnlMain);
			Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			base.Name = "ucPsu";
			base.Size = new System.Drawing.Size(1200, 600);
			base.Load += new System.EventHandler(ucModuleLoop_Load);
			base.Resize += new System.EventHandler(ucPsu_Resize);
			pnlNacModule.ResumeLayout(false);
			flowLayoutPanel1.ResumeLayout(false);
			pnlMaxNumLedOn1.ResumeLayout(false);
			pnlIntermittenze.ResumeLayout(false);
			pnlEvalDirty1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)nudMainsFaultDelay).EndInit();
			pnlReCheckLoop1.ResumeLayout(false);
			pnlDoppioDriving1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)nudCanChannel).EndInit();
			panel24.ResumeLayout(false);
			panel24.PerformLayout();
			pnlNac.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)pcbNac1).EndInit();
			((System.ComponentModel.ISupportInitialize)pcbNac2).EndInit();
			((System.ComponentModel.ISupportInitialize)pcbNac3).EndInit();
			pnlMain.ResumeLayout(false);
			pnlFill.ResumeLayout(false);
			pnlLeft.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
