using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucBacnet : UserControl
    {
        /// <summary>
        /// Designer layout for four object views; only pnlBI starts visible, the other three start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBacnet));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            dgLSZ = new System.Windows.Forms.DataGridView();
            lblTypeMod = new System.Windows.Forms.Label();
            cmbTipoObj = new System.Windows.Forms.ComboBox();
            lblModulo = new System.Windows.Forms.Label();
            cmbModuli = new System.Windows.Forms.ComboBox();
            lblPanel = new System.Windows.Forms.Label();
            cmbPanel = new System.Windows.Forms.ComboBox();
            dgObject = new System.Windows.Forms.DataGridView();
            dgLSP = new System.Windows.Forms.DataGridView();
            lblPanelLSZ = new System.Windows.Forms.Label();
            cmbPanelLSZ = new System.Windows.Forms.ComboBox();
            dgObjectLSZ = new System.Windows.Forms.DataGridView();
            lblLSZ = new System.Windows.Forms.Label();
            imageList1 = new System.Windows.Forms.ImageList(components);
            lblModTypeBI = new System.Windows.Forms.Label();
            cmbTipoObjBI = new System.Windows.Forms.ComboBox();
            lblModuloBI = new System.Windows.Forms.Label();
            cmbModuliBi = new System.Windows.Forms.ComboBox();
            lblPanelBI = new System.Windows.Forms.Label();
            cmbPanelBI = new System.Windows.Forms.ComboBox();
            dgObjectBI = new System.Windows.Forms.DataGridView();
            lblBI = new System.Windows.Forms.Label();
            dgBI = new System.Windows.Forms.DataGridView();
            lblModTypeBO = new System.Windows.Forms.Label();
            cmbTipoObjBO = new System.Windows.Forms.ComboBox();
            lblModuloBO = new System.Windows.Forms.Label();
            cmbModuliBo = new System.Windows.Forms.ComboBox();
            lblPanelBO = new System.Windows.Forms.Label();
            cmbPanelBO = new System.Windows.Forms.ComboBox();
            dgObjectBO = new System.Windows.Forms.DataGridView();
            lblBO = new System.Windows.Forms.Label();
            dgBO = new System.Windows.Forms.DataGridView();
            pnlMain = new System.Windows.Forms.Panel();
            pnlFill = new System.Windows.Forms.Panel();
            pnlBO = new System.Windows.Forms.Panel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            panel6 = new System.Windows.Forms.Panel();
            button3 = new System.Windows.Forms.Button();
            button4 = new System.Windows.Forms.Button();
            panel11 = new System.Windows.Forms.Panel();
            panel13 = new System.Windows.Forms.Panel();
            pnlBO_Filter = new System.Windows.Forms.Panel();
            btnUp = new System.Windows.Forms.Button();
            btnDown = new System.Windows.Forms.Button();
            pnlLSP = new System.Windows.Forms.Panel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel10 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            btnAdd = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            panel14 = new System.Windows.Forms.Panel();
            pnlLSP_Filter = new System.Windows.Forms.Panel();
            btnUp_LSP = new System.Windows.Forms.Button();
            btnDown_LSP = new System.Windows.Forms.Button();
            lblLSP = new System.Windows.Forms.Label();
            pnlLSZ = new System.Windows.Forms.Panel();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            panel8 = new System.Windows.Forms.Panel();
            btnAddLSZ = new System.Windows.Forms.Button();
            button6 = new System.Windows.Forms.Button();
            panel16 = new System.Windows.Forms.Panel();
            panel12 = new System.Windows.Forms.Panel();
            pnlLSZ_Filter = new System.Windows.Forms.Panel();
            btnUp_LSZ = new System.Windows.Forms.Button();
            btnDown_LSZ = new System.Windows.Forms.Button();
            pnlBI = new System.Windows.Forms.Panel();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel15 = new System.Windows.Forms.Panel();
            panel17 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            btnAddBI = new System.Windows.Forms.Button();
            btnDelBI = new System.Windows.Forms.Button();
            pnlBI_Filter = new System.Windows.Forms.Panel();
            btnUp_BI = new System.Windows.Forms.Button();
            btnDown_Bi = new System.Windows.Forms.Button();
            panel2 = new System.Windows.Forms.Panel();
            btnSwitchToBO = new System.Windows.Forms.Button();
            btnSwitchToLSZ = new System.Windows.Forms.Button();
            btnSwitchToBI = new System.Windows.Forms.Button();
            btnSwitchToLSP = new System.Windows.Forms.Button();
            flpTitle = new System.Windows.Forms.FlowLayoutPanel();
            btnCaricaFileLic = new System.Windows.Forms.Button();
            btnActive = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dgLSZ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgObject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgLSP).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgObjectLSZ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgObjectBI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgBI).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgObjectBO).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgBO).BeginInit();
            pnlMain.SuspendLayout();
            pnlFill.SuspendLayout();
            pnlBO.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            panel6.SuspendLayout();
            panel11.SuspendLayout();
            panel13.SuspendLayout();
            pnlBO_Filter.SuspendLayout();
            pnlLSP.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel10.SuspendLayout();
            panel5.SuspendLayout();
            panel14.SuspendLayout();
            pnlLSP_Filter.SuspendLayout();
            pnlLSZ.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            panel8.SuspendLayout();
            panel16.SuspendLayout();
            panel12.SuspendLayout();
            pnlLSZ_Filter.SuspendLayout();
            pnlBI.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel15.SuspendLayout();
            panel17.SuspendLayout();
            panel3.SuspendLayout();
            pnlBI_Filter.SuspendLayout();
            panel2.SuspendLayout();
            flpTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgLSZ
            // 
            dgLSZ.AllowUserToAddRows = false;
            dgLSZ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgLSZ.BackgroundColor = System.Drawing.Color.DimGray;
            dgLSZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgLSZ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgLSZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgLSZ.DefaultCellStyle = dataGridViewCellStyle2;
            dgLSZ.Dock = System.Windows.Forms.DockStyle.Fill;
            dgLSZ.EnableHeadersVisualStyles = false;
            dgLSZ.GridColor = System.Drawing.Color.DimGray;
            dgLSZ.Location = new System.Drawing.Point(0, 0);
            dgLSZ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgLSZ.Name = "dgLSZ";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgLSZ.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dgLSZ.RowHeadersVisible = false;
            dgLSZ.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dgLSZ.RowsDefaultCellStyle = dataGridViewCellStyle4;
            dgLSZ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgLSZ.Size = new System.Drawing.Size(344, 466);
            dgLSZ.TabIndex = 17;
            dgLSZ.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgEventi_CellDoubleClick);
            dgLSZ.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgEventi_CellDoubleClick);
            dgLSZ.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgLSZ_CellEndEdit);
            dgLSZ.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgLSZ_CellEnter);
            dgLSZ.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgPanel_DataError);
            // 
            // lblTypeMod
            // 
            lblTypeMod.Font = new System.Drawing.Font("Arial", 10F);
            lblTypeMod.ForeColor = System.Drawing.Color.DimGray;
            lblTypeMod.Location = new System.Drawing.Point(6, 41);
            lblTypeMod.Name = "lblTypeMod";
            lblTypeMod.Size = new System.Drawing.Size(130, 32);
            lblTypeMod.TabIndex = 24;
            lblTypeMod.Text = "_Modulo";
            lblTypeMod.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTipoObj
            // 
            cmbTipoObj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTipoObj.Font = new System.Drawing.Font("Arial", 10F);
            cmbTipoObj.ForeColor = System.Drawing.Color.DimGray;
            cmbTipoObj.FormattingEnabled = true;
            cmbTipoObj.Location = new System.Drawing.Point(142, 45);
            cmbTipoObj.Name = "cmbTipoObj";
            cmbTipoObj.Size = new System.Drawing.Size(173, 24);
            cmbTipoObj.TabIndex = 25;
            cmbTipoObj.Tag = "LSP";
            cmbTipoObj.SelectionChangeCommitted += new System.EventHandler(cmbTipoObj_SelectionChangeCommitted);
            // 
            // lblModulo
            // 
            lblModulo.Font = new System.Drawing.Font("Arial", 10F);
            lblModulo.ForeColor = System.Drawing.Color.DimGray;
            lblModulo.Location = new System.Drawing.Point(6, 74);
            lblModulo.Name = "lblModulo";
            lblModulo.Size = new System.Drawing.Size(130, 32);
            lblModulo.TabIndex = 22;
            lblModulo.Text = "_Modulo";
            lblModulo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbModuli
            // 
            cmbModuli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbModuli.Font = new System.Drawing.Font("Arial", 10F);
            cmbModuli.ForeColor = System.Drawing.Color.DimGray;
            cmbModuli.FormattingEnabled = true;
            cmbModuli.Location = new System.Drawing.Point(142, 78);
            cmbModuli.Name = "cmbModuli";
            cmbModuli.Size = new System.Drawing.Size(173, 24);
            cmbModuli.TabIndex = 23;
            cmbModuli.Tag = "LSP";
            cmbModuli.SelectionChangeCommitted += new System.EventHandler(cmbModuli_SelectionChangeCommitted);
            // 
            // lblPanel
            // 
            lblPanel.Font = new System.Drawing.Font("Arial", 10F);
            lblPanel.ForeColor = System.Drawing.Color.DimGray;
            lblPanel.Location = new System.Drawing.Point(6, 8);
            lblPanel.Name = "lblPanel";
            lblPanel.Size = new System.Drawing.Size(130, 32);
            lblPanel.TabIndex = 11;
            lblPanel.Text = "_Panel";
            lblPanel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPanel
            // 
            cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPanel.Font = new System.Drawing.Font("Arial", 10F);
            cmbPanel.ForeColor = System.Drawing.Color.DimGray;
            cmbPanel.FormattingEnabled = true;
            cmbPanel.Location = new System.Drawing.Point(142, 13);
            cmbPanel.Name = "cmbPanel";
            cmbPanel.Size = new System.Drawing.Size(173, 24);
            cmbPanel.TabIndex = 12;
            cmbPanel.Tag = "LSP";
            cmbPanel.SelectionChangeCommitted += new System.EventHandler(cmbFiltroEventi_SelectionChangeCommitted);
            // 
            // dgObject
            // 
            dgObject.AllowUserToAddRows = false;
            dgObject.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgObject.BackgroundColor = System.Drawing.Color.DimGray;
            dgObject.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObject.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            dgObject.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgObject.DefaultCellStyle = dataGridViewCellStyle6;
            dgObject.Dock = System.Windows.Forms.DockStyle.Fill;
            dgObject.EnableHeadersVisualStyles = false;
            dgObject.GridColor = System.Drawing.Color.DimGray;
            dgObject.Location = new System.Drawing.Point(0, 0);
            dgObject.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgObject.Name = "dgObject";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObject.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgObject.RowHeadersVisible = false;
            dgObject.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            dgObject.RowsDefaultCellStyle = dataGridViewCellStyle8;
            dgObject.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgObject.Size = new System.Drawing.Size(344, 466);
            dgObject.TabIndex = 19;
            dgObject.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgPanel_CellDoubleClick);
            dgObject.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgPanel_CellDoubleClick);
            dgObject.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgPanel_DataError);
            // 
            // dgLSP
            // 
            dgLSP.AllowUserToAddRows = false;
            dgLSP.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgLSP.BackgroundColor = System.Drawing.Color.DimGray;
            dgLSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgLSP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgLSP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgLSP.DefaultCellStyle = dataGridViewCellStyle10;
            dgLSP.Dock = System.Windows.Forms.DockStyle.Fill;
            dgLSP.EnableHeadersVisualStyles = false;
            dgLSP.GridColor = System.Drawing.Color.DimGray;
            dgLSP.Location = new System.Drawing.Point(0, 0);
            dgLSP.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgLSP.Name = "dgLSP";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgLSP.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            dgLSP.RowHeadersVisible = false;
            dgLSP.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.White;
            dgLSP.RowsDefaultCellStyle = dataGridViewCellStyle12;
            dgLSP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgLSP.Size = new System.Drawing.Size(344, 466);
            dgLSP.TabIndex = 19;
            dgLSP.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgCluster_CellDoubleClick);
            dgLSP.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgCluster_CellDoubleClick);
            dgLSP.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgLSP_CellEndEdit);
            dgLSP.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgLSP_CellEnter);
            dgLSP.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgPanel_DataError);
            // 
            // lblPanelLSZ
            // 
            lblPanelLSZ.Font = new System.Drawing.Font("Arial", 10F);
            lblPanelLSZ.ForeColor = System.Drawing.Color.DimGray;
            lblPanelLSZ.Location = new System.Drawing.Point(6, 8);
            lblPanelLSZ.Name = "lblPanelLSZ";
            lblPanelLSZ.Size = new System.Drawing.Size(130, 32);
            lblPanelLSZ.TabIndex = 20;
            lblPanelLSZ.Text = "_Panel";
            lblPanelLSZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPanelLSZ
            // 
            cmbPanelLSZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPanelLSZ.Font = new System.Drawing.Font("Arial", 10F);
            cmbPanelLSZ.ForeColor = System.Drawing.Color.DimGray;
            cmbPanelLSZ.FormattingEnabled = true;
            cmbPanelLSZ.Location = new System.Drawing.Point(142, 13);
            cmbPanelLSZ.Name = "cmbPanelLSZ";
            cmbPanelLSZ.Size = new System.Drawing.Size(173, 24);
            cmbPanelLSZ.TabIndex = 21;
            cmbPanelLSZ.Tag = "LSZ";
            cmbPanelLSZ.SelectionChangeCommitted += new System.EventHandler(cmbPanelLSZ_SelectionChangeCommitted);
            // 
            // dgObjectLSZ
            // 
            dgObjectLSZ.AllowUserToAddRows = false;
            dgObjectLSZ.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgObjectLSZ.BackgroundColor = System.Drawing.Color.DimGray;
            dgObjectLSZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObjectLSZ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            dgObjectLSZ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgObjectLSZ.DefaultCellStyle = dataGridViewCellStyle14;
            dgObjectLSZ.Dock = System.Windows.Forms.DockStyle.Fill;
            dgObjectLSZ.EnableHeadersVisualStyles = false;
            dgObjectLSZ.GridColor = System.Drawing.Color.DimGray;
            dgObjectLSZ.Location = new System.Drawing.Point(0, 0);
            dgObjectLSZ.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgObjectLSZ.Name = "dgObjectLSZ";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObjectLSZ.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            dgObjectLSZ.RowHeadersVisible = false;
            dgObjectLSZ.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.White;
            dgObjectLSZ.RowsDefaultCellStyle = dataGridViewCellStyle16;
            dgObjectLSZ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgObjectLSZ.Size = new System.Drawing.Size(344, 466);
            dgObjectLSZ.TabIndex = 18;
            dgObjectLSZ.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgZone_CellClick);
            dgObjectLSZ.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgZone_CellClick);
            dgObjectLSZ.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgPanel_DataError);
            // 
            // lblLSZ
            // 
            lblLSZ.AutoSize = true;
            lblLSZ.Font = new System.Drawing.Font("Arial", 10F);
            lblLSZ.ForeColor = System.Drawing.Color.DimGray;
            lblLSZ.Location = new System.Drawing.Point(414, 82);
            lblLSZ.Name = "lblLSZ";
            lblLSZ.Size = new System.Drawing.Size(144, 16);
            lblLSZ.TabIndex = 21;
            lblLSZ.Text = "_LIFE SAFETY ZONE";
            // 
            // imageList1
            // 
            imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = System.Drawing.Color.Transparent;
            imageList1.Images.SetKeyName(0, "Uncheked.gif");
            imageList1.Images.SetKeyName(1, "Checked.gif");
            // 
            // lblModTypeBI
            // 
            lblModTypeBI.Font = new System.Drawing.Font("Arial", 10F);
            lblModTypeBI.ForeColor = System.Drawing.Color.DimGray;
            lblModTypeBI.Location = new System.Drawing.Point(6, 41);
            lblModTypeBI.Name = "lblModTypeBI";
            lblModTypeBI.Size = new System.Drawing.Size(130, 32);
            lblModTypeBI.TabIndex = 24;
            lblModTypeBI.Text = "_Modulo";
            lblModTypeBI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTipoObjBI
            // 
            cmbTipoObjBI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTipoObjBI.Font = new System.Drawing.Font("Arial", 10F);
            cmbTipoObjBI.ForeColor = System.Drawing.Color.DimGray;
            cmbTipoObjBI.FormattingEnabled = true;
            cmbTipoObjBI.Location = new System.Drawing.Point(142, 45);
            cmbTipoObjBI.Name = "cmbTipoObjBI";
            cmbTipoObjBI.Size = new System.Drawing.Size(173, 24);
            cmbTipoObjBI.TabIndex = 25;
            cmbTipoObjBI.Tag = "BI";
            cmbTipoObjBI.SelectionChangeCommitted += new System.EventHandler(cmbTipoObj_SelectionChangeCommitted);
            // 
            // lblModuloBI
            // 
            lblModuloBI.Font = new System.Drawing.Font("Arial", 10F);
            lblModuloBI.ForeColor = System.Drawing.Color.DimGray;
            lblModuloBI.Location = new System.Drawing.Point(6, 74);
            lblModuloBI.Name = "lblModuloBI";
            lblModuloBI.Size = new System.Drawing.Size(130, 32);
            lblModuloBI.TabIndex = 22;
            lblModuloBI.Text = "_Modulo";
            lblModuloBI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbModuliBi
            // 
            cmbModuliBi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbModuliBi.Font = new System.Drawing.Font("Arial", 10F);
            cmbModuliBi.ForeColor = System.Drawing.Color.DimGray;
            cmbModuliBi.FormattingEnabled = true;
            cmbModuliBi.Location = new System.Drawing.Point(142, 78);
            cmbModuliBi.Name = "cmbModuliBi";
            cmbModuliBi.Size = new System.Drawing.Size(173, 24);
            cmbModuliBi.TabIndex = 23;
            cmbModuliBi.SelectionChangeCommitted += new System.EventHandler(cmbModuliBi_SelectionChangeCommitted);
            // 
            // lblPanelBI
            // 
            lblPanelBI.Font = new System.Drawing.Font("Arial", 10F);
            lblPanelBI.ForeColor = System.Drawing.Color.DimGray;
            lblPanelBI.Location = new System.Drawing.Point(6, 8);
            lblPanelBI.Name = "lblPanelBI";
            lblPanelBI.Size = new System.Drawing.Size(130, 32);
            lblPanelBI.TabIndex = 11;
            lblPanelBI.Text = "_Panel";
            lblPanelBI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPanelBI
            // 
            cmbPanelBI.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPanelBI.Font = new System.Drawing.Font("Arial", 10F);
            cmbPanelBI.ForeColor = System.Drawing.Color.DimGray;
            cmbPanelBI.FormattingEnabled = true;
            cmbPanelBI.Location = new System.Drawing.Point(142, 13);
            cmbPanelBI.Name = "cmbPanelBI";
            cmbPanelBI.Size = new System.Drawing.Size(173, 24);
            cmbPanelBI.TabIndex = 12;
            cmbPanelBI.Tag = "BI";
            cmbPanelBI.SelectionChangeCommitted += new System.EventHandler(cmbFiltroEventi_SelectionChangeCommitted);
            // 
            // dgObjectBI
            // 
            dgObjectBI.AllowUserToAddRows = false;
            dgObjectBI.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgObjectBI.BackgroundColor = System.Drawing.Color.DimGray;
            dgObjectBI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObjectBI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            dgObjectBI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgObjectBI.DefaultCellStyle = dataGridViewCellStyle18;
            dgObjectBI.Dock = System.Windows.Forms.DockStyle.Fill;
            dgObjectBI.EnableHeadersVisualStyles = false;
            dgObjectBI.GridColor = System.Drawing.Color.DimGray;
            dgObjectBI.Location = new System.Drawing.Point(0, 0);
            dgObjectBI.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgObjectBI.Name = "dgObjectBI";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObjectBI.RowHeadersDefaultCellStyle = dataGridViewCellStyle19;
            dgObjectBI.RowHeadersVisible = false;
            dgObjectBI.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.White;
            dgObjectBI.RowsDefaultCellStyle = dataGridViewCellStyle20;
            dgObjectBI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgObjectBI.Size = new System.Drawing.Size(344, 466);
            dgObjectBI.TabIndex = 19;
            dgObjectBI.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgObjectBI_CellClick);
            dgObjectBI.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgObjectBI_DataError);
            // 
            // lblBI
            // 
            lblBI.AutoSize = true;
            lblBI.Font = new System.Drawing.Font("Arial", 10F);
            lblBI.ForeColor = System.Drawing.Color.DimGray;
            lblBI.Location = new System.Drawing.Point(406, 79);
            lblBI.Name = "lblBI";
            lblBI.Size = new System.Drawing.Size(108, 16);
            lblBI.TabIndex = 21;
            lblBI.Text = "_BINARY INPUT";
            // 
            // dgBI
            // 
            dgBI.AllowUserToAddRows = false;
            dgBI.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgBI.BackgroundColor = System.Drawing.Color.DimGray;
            dgBI.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgBI.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            dgBI.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgBI.DefaultCellStyle = dataGridViewCellStyle22;
            dgBI.Dock = System.Windows.Forms.DockStyle.Fill;
            dgBI.EnableHeadersVisualStyles = false;
            dgBI.GridColor = System.Drawing.Color.DimGray;
            dgBI.Location = new System.Drawing.Point(0, 0);
            dgBI.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgBI.Name = "dgBI";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgBI.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            dgBI.RowHeadersVisible = false;
            dgBI.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            dgBI.RowsDefaultCellStyle = dataGridViewCellStyle24;
            dgBI.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgBI.Size = new System.Drawing.Size(344, 466);
            dgBI.TabIndex = 19;
            dgBI.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgBI_CellClick);
            dgBI.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgBI_CellEndEdit);
            dgBI.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgBI_CellEnter);
            dgBI.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgBI_DataError);
            // 
            // lblModTypeBO
            // 
            lblModTypeBO.Font = new System.Drawing.Font("Arial", 10F);
            lblModTypeBO.ForeColor = System.Drawing.Color.DimGray;
            lblModTypeBO.Location = new System.Drawing.Point(6, 41);
            lblModTypeBO.Name = "lblModTypeBO";
            lblModTypeBO.Size = new System.Drawing.Size(130, 32);
            lblModTypeBO.TabIndex = 24;
            lblModTypeBO.Text = "_Modulo";
            lblModTypeBO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbTipoObjBO
            // 
            cmbTipoObjBO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbTipoObjBO.Font = new System.Drawing.Font("Arial", 10F);
            cmbTipoObjBO.ForeColor = System.Drawing.Color.DimGray;
            cmbTipoObjBO.FormattingEnabled = true;
            cmbTipoObjBO.Location = new System.Drawing.Point(142, 45);
            cmbTipoObjBO.Name = "cmbTipoObjBO";
            cmbTipoObjBO.Size = new System.Drawing.Size(173, 24);
            cmbTipoObjBO.TabIndex = 25;
            cmbTipoObjBO.Tag = "BO";
            cmbTipoObjBO.SelectionChangeCommitted += new System.EventHandler(cmbTipoObj_SelectionChangeCommitted);
            // 
            // lblModuloBO
            // 
            lblModuloBO.Font = new System.Drawing.Font("Arial", 10F);
            lblModuloBO.ForeColor = System.Drawing.Color.DimGray;
            lblModuloBO.Location = new System.Drawing.Point(6, 74);
            lblModuloBO.Name = "lblModuloBO";
            lblModuloBO.Size = new System.Drawing.Size(130, 32);
            lblModuloBO.TabIndex = 22;
            lblModuloBO.Text = "_Modulo";
            lblModuloBO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbModuliBo
            // 
            cmbModuliBo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbModuliBo.Font = new System.Drawing.Font("Arial", 10F);
            cmbModuliBo.ForeColor = System.Drawing.Color.DimGray;
            cmbModuliBo.FormattingEnabled = true;
            cmbModuliBo.Location = new System.Drawing.Point(142, 78);
            cmbModuliBo.Name = "cmbModuliBo";
            cmbModuliBo.Size = new System.Drawing.Size(173, 24);
            cmbModuliBo.TabIndex = 23;
            cmbModuliBo.SelectionChangeCommitted += new System.EventHandler(cmbModuliBo_SelectionChangeCommitted);
            // 
            // lblPanelBO
            // 
            lblPanelBO.Font = new System.Drawing.Font("Arial", 10F);
            lblPanelBO.ForeColor = System.Drawing.Color.DimGray;
            lblPanelBO.Location = new System.Drawing.Point(6, 8);
            lblPanelBO.Name = "lblPanelBO";
            lblPanelBO.Size = new System.Drawing.Size(130, 32);
            lblPanelBO.TabIndex = 11;
            lblPanelBO.Text = "_Panel";
            lblPanelBO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbPanelBO
            // 
            cmbPanelBO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPanelBO.Font = new System.Drawing.Font("Arial", 10F);
            cmbPanelBO.ForeColor = System.Drawing.Color.DimGray;
            cmbPanelBO.FormattingEnabled = true;
            cmbPanelBO.Location = new System.Drawing.Point(142, 13);
            cmbPanelBO.Name = "cmbPanelBO";
            cmbPanelBO.Size = new System.Drawing.Size(173, 24);
            cmbPanelBO.TabIndex = 12;
            cmbPanelBO.Tag = "BO";
            cmbPanelBO.SelectionChangeCommitted += new System.EventHandler(cmbFiltroEventi_SelectionChangeCommitted);
            // 
            // dgObjectBO
            // 
            dgObjectBO.AllowUserToAddRows = false;
            dgObjectBO.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgObjectBO.BackgroundColor = System.Drawing.Color.DimGray;
            dgObjectBO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObjectBO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            dgObjectBO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgObjectBO.DefaultCellStyle = dataGridViewCellStyle26;
            dgObjectBO.Dock = System.Windows.Forms.DockStyle.Fill;
            dgObjectBO.EnableHeadersVisualStyles = false;
            dgObjectBO.GridColor = System.Drawing.Color.DimGray;
            dgObjectBO.Location = new System.Drawing.Point(0, 0);
            dgObjectBO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgObjectBO.Name = "dgObjectBO";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgObjectBO.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            dgObjectBO.RowHeadersVisible = false;
            dgObjectBO.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle28.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.White;
            dgObjectBO.RowsDefaultCellStyle = dataGridViewCellStyle28;
            dgObjectBO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgObjectBO.Size = new System.Drawing.Size(344, 466);
            dgObjectBO.TabIndex = 19;
            dgObjectBO.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgObjectBO_CellClick);
            dgObjectBO.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgObjectBO_DataError);
            // 
            // lblBO
            // 
            lblBO.AutoSize = true;
            lblBO.Font = new System.Drawing.Font("Arial", 10F);
            lblBO.ForeColor = System.Drawing.Color.DimGray;
            lblBO.Location = new System.Drawing.Point(406, 79);
            lblBO.Name = "lblBO";
            lblBO.Size = new System.Drawing.Size(125, 16);
            lblBO.TabIndex = 21;
            lblBO.Text = "_BINARY OUTPUT";
            // 
            // dgBO
            // 
            dgBO.AllowUserToAddRows = false;
            dgBO.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgBO.BackgroundColor = System.Drawing.Color.DimGray;
            dgBO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle29.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle29.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle29.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgBO.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle29;
            dgBO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgBO.DefaultCellStyle = dataGridViewCellStyle30;
            dgBO.Dock = System.Windows.Forms.DockStyle.Fill;
            dgBO.EnableHeadersVisualStyles = false;
            dgBO.GridColor = System.Drawing.Color.DimGray;
            dgBO.Location = new System.Drawing.Point(0, 0);
            dgBO.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            dgBO.Name = "dgBO";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgBO.RowHeadersDefaultCellStyle = dataGridViewCellStyle31;
            dgBO.RowHeadersVisible = false;
            dgBO.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToFirstHeader;
            dataGridViewCellStyle32.BackColor = System.Drawing.Color.DimGray;
            dataGridViewCellStyle32.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.Color.White;
            dgBO.RowsDefaultCellStyle = dataGridViewCellStyle32;
            dgBO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgBO.Size = new System.Drawing.Size(344, 466);
            dgBO.TabIndex = 19;
            dgBO.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgBO_CellClick);
            dgBO.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgBO_CellEndEdit);
            dgBO.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgBO_CellEnter);
            dgBO.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(dgBO_DataError);
            // 
            // pnlMain
            // 
            pnlMain.BackColor = System.Drawing.Color.WhiteSmoke;
            pnlMain.Controls.Add(pnlFill);
            pnlMain.Controls.Add(panel2);
            pnlMain.Controls.Add(flpTitle);
            pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlMain.Location = new System.Drawing.Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new System.Drawing.Size(960, 638);
            pnlMain.TabIndex = 135;
            // 
            // pnlFill
            // 
            pnlFill.Controls.Add(pnlBO);
            pnlFill.Controls.Add(pnlLSP);
            pnlFill.Controls.Add(pnlLSZ);
            pnlFill.Controls.Add(pnlBI);
            pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFill.Location = new System.Drawing.Point(206, 54);
            pnlFill.Name = "pnlFill";
            pnlFill.Size = new System.Drawing.Size(754, 584);
            pnlFill.TabIndex = 172;
            // 
            // pnlBO
            // 
            pnlBO.BackColor = System.Drawing.Color.Transparent;
            pnlBO.Controls.Add(tableLayoutPanel3);
            pnlBO.Controls.Add(pnlBO_Filter);
            pnlBO.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBO.Location = new System.Drawing.Point(0, 0);
            pnlBO.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlBO.Name = "pnlBO";
            pnlBO.Size = new System.Drawing.Size(754, 584);
            pnlBO.TabIndex = 202;
            pnlBO.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(panel6, 1, 0);
            tableLayoutPanel3.Controls.Add(panel11, 0, 0);
            tableLayoutPanel3.Controls.Add(panel13, 2, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 110);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(754, 474);
            tableLayoutPanel3.TabIndex = 25;
            // 
            // panel6
            // 
            panel6.Controls.Add(button3);
            panel6.Controls.Add(button4);
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(355, 3);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(44, 468);
            panel6.TabIndex = 57;
            // 
            // button3
            // 
            button3.BackColor = System.Drawing.Color.Transparent;
            button3.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add;
            button3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button3.FlatAppearance.BorderSize = 2;
            button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button3.ForeColor = System.Drawing.Color.Green;
            button3.Location = new System.Drawing.Point(2, 5);
            button3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(40, 109);
            button3.TabIndex = 19;
            button3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            button3.UseVisualStyleBackColor = false;
            button3.Click += new System.EventHandler(btnAddBO_Click);
            // 
            // button4
            // 
            button4.BackColor = System.Drawing.Color.Transparent;
            button4.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove;
            button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button4.FlatAppearance.BorderSize = 2;
            button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button4.ForeColor = System.Drawing.Color.Crimson;
            button4.Location = new System.Drawing.Point(2, 147);
            button4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            button4.Name = "button4";
            button4.Size = new System.Drawing.Size(40, 109);
            button4.TabIndex = 20;
            button4.Tag = "_bo";
            button4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            button4.UseVisualStyleBackColor = false;
            button4.Click += new System.EventHandler(btnDel_Click);
            // 
            // panel11
            // 
            panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel11.Controls.Add(dgObjectBO);
            panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            panel11.ForeColor = System.Drawing.Color.DimGray;
            panel11.Location = new System.Drawing.Point(3, 3);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(346, 468);
            panel11.TabIndex = 52;
            // 
            // panel13
            // 
            panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel13.Controls.Add(dgBO);
            panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            panel13.ForeColor = System.Drawing.Color.DimGray;
            panel13.Location = new System.Drawing.Point(405, 3);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(346, 468);
            panel13.TabIndex = 53;
            // 
            // pnlBO_Filter
            // 
            pnlBO_Filter.Controls.Add(btnUp);
            pnlBO_Filter.Controls.Add(btnDown);
            pnlBO_Filter.Controls.Add(lblBO);
            pnlBO_Filter.Controls.Add(lblPanelBO);
            pnlBO_Filter.Controls.Add(lblModTypeBO);
            pnlBO_Filter.Controls.Add(cmbPanelBO);
            pnlBO_Filter.Controls.Add(cmbTipoObjBO);
            pnlBO_Filter.Controls.Add(cmbModuliBo);
            pnlBO_Filter.Controls.Add(lblModuloBO);
            pnlBO_Filter.Dock = System.Windows.Forms.DockStyle.Top;
            pnlBO_Filter.Location = new System.Drawing.Point(0, 0);
            pnlBO_Filter.Name = "pnlBO_Filter";
            pnlBO_Filter.Size = new System.Drawing.Size(754, 110);
            pnlBO_Filter.TabIndex = 24;
            // 
            // btnUp
            // 
            btnUp.BackColor = System.Drawing.Color.Transparent;
            btnUp.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove_up;
            btnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnUp.FlatAppearance.BorderSize = 2;
            btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUp.ForeColor = System.Drawing.Color.Crimson;
            btnUp.Location = new System.Drawing.Point(664, 63);
            btnUp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnUp.Name = "btnUp";
            btnUp.Size = new System.Drawing.Size(40, 45);
            btnUp.TabIndex = 27;
            btnUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnUp.UseVisualStyleBackColor = false;
            btnUp.Click += new System.EventHandler(btnSu_Click);
            // 
            // btnDown
            // 
            btnDown.BackColor = System.Drawing.Color.Transparent;
            btnDown.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add_down;
            btnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnDown.FlatAppearance.BorderSize = 2;
            btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDown.ForeColor = System.Drawing.Color.Green;
            btnDown.Location = new System.Drawing.Point(710, 64);
            btnDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDown.Name = "btnDown";
            btnDown.Size = new System.Drawing.Size(40, 45);
            btnDown.TabIndex = 26;
            btnDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDown.UseVisualStyleBackColor = false;
            btnDown.Click += new System.EventHandler(btGiu_Click);
            // 
            // pnlLSP
            // 
            pnlLSP.Controls.Add(tableLayoutPanel2);
            pnlLSP.Controls.Add(pnlLSP_Filter);
            pnlLSP.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlLSP.Location = new System.Drawing.Point(0, 0);
            pnlLSP.Name = "pnlLSP";
            pnlLSP.Size = new System.Drawing.Size(754, 584);
            pnlLSP.TabIndex = 101;
            pnlLSP.Visible = false;
            pnlLSP.Click += new System.EventHandler(btnDel_Click);
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(panel10, 0, 0);
            tableLayoutPanel2.Controls.Add(panel5, 1, 0);
            tableLayoutPanel2.Controls.Add(panel14, 2, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 110);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(754, 474);
            tableLayoutPanel2.TabIndex = 23;
            // 
            // panel10
            // 
            panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel10.Controls.Add(dgObject);
            panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            panel10.ForeColor = System.Drawing.Color.DimGray;
            panel10.Location = new System.Drawing.Point(3, 3);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(346, 468);
            panel10.TabIndex = 52;
            // 
            // panel5
            // 
            panel5.Controls.Add(btnAdd);
            panel5.Controls.Add(button2);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(355, 3);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(44, 468);
            panel5.TabIndex = 57;
            // 
            // btnAdd
            // 
            btnAdd.BackColor = System.Drawing.Color.Transparent;
            btnAdd.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add;
            btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnAdd.FlatAppearance.BorderSize = 2;
            btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAdd.ForeColor = System.Drawing.Color.Green;
            btnAdd.Location = new System.Drawing.Point(2, 5);
            btnAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(40, 109);
            btnAdd.TabIndex = 19;
            btnAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnAdd.UseVisualStyleBackColor = false;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // button2
            // 
            button2.BackColor = System.Drawing.Color.Transparent;
            button2.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove;
            button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button2.FlatAppearance.BorderSize = 2;
            button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button2.ForeColor = System.Drawing.Color.Crimson;
            button2.Location = new System.Drawing.Point(2, 147);
            button2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(40, 109);
            button2.TabIndex = 20;
            button2.Tag = "_lsp";
            button2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            button2.UseVisualStyleBackColor = false;
            button2.Click += new System.EventHandler(btnDel_Click);
            // 
            // panel14
            // 
            panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel14.Controls.Add(dgLSP);
            panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            panel14.ForeColor = System.Drawing.Color.DimGray;
            panel14.Location = new System.Drawing.Point(405, 3);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(346, 468);
            panel14.TabIndex = 54;
            // 
            // pnlLSP_Filter
            // 
            pnlLSP_Filter.Controls.Add(btnUp_LSP);
            pnlLSP_Filter.Controls.Add(btnDown_LSP);
            pnlLSP_Filter.Controls.Add(lblLSP);
            pnlLSP_Filter.Controls.Add(lblTypeMod);
            pnlLSP_Filter.Controls.Add(cmbTipoObj);
            pnlLSP_Filter.Controls.Add(lblPanel);
            pnlLSP_Filter.Controls.Add(lblModulo);
            pnlLSP_Filter.Controls.Add(cmbPanel);
            pnlLSP_Filter.Controls.Add(cmbModuli);
            pnlLSP_Filter.Dock = System.Windows.Forms.DockStyle.Top;
            pnlLSP_Filter.Location = new System.Drawing.Point(0, 0);
            pnlLSP_Filter.Name = "pnlLSP_Filter";
            pnlLSP_Filter.Size = new System.Drawing.Size(754, 110);
            pnlLSP_Filter.TabIndex = 22;
            // 
            // btnUp_LSP
            // 
            btnUp_LSP.BackColor = System.Drawing.Color.Transparent;
            btnUp_LSP.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove_up;
            btnUp_LSP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnUp_LSP.FlatAppearance.BorderSize = 2;
            btnUp_LSP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUp_LSP.ForeColor = System.Drawing.Color.Crimson;
            btnUp_LSP.Location = new System.Drawing.Point(664, 63);
            btnUp_LSP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnUp_LSP.Name = "btnUp_LSP";
            btnUp_LSP.Size = new System.Drawing.Size(40, 45);
            btnUp_LSP.TabIndex = 29;
            btnUp_LSP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnUp_LSP.UseVisualStyleBackColor = false;
            btnUp_LSP.Click += new System.EventHandler(btnSu_Click);
            // 
            // btnDown_LSP
            // 
            btnDown_LSP.BackColor = System.Drawing.Color.Transparent;
            btnDown_LSP.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add_down;
            btnDown_LSP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnDown_LSP.FlatAppearance.BorderSize = 2;
            btnDown_LSP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDown_LSP.ForeColor = System.Drawing.Color.Green;
            btnDown_LSP.Location = new System.Drawing.Point(710, 64);
            btnDown_LSP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDown_LSP.Name = "btnDown_LSP";
            btnDown_LSP.Size = new System.Drawing.Size(40, 45);
            btnDown_LSP.TabIndex = 28;
            btnDown_LSP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDown_LSP.UseVisualStyleBackColor = false;
            btnDown_LSP.Click += new System.EventHandler(btGiu_Click);
            // 
            // lblLSP
            // 
            lblLSP.AutoSize = true;
            lblLSP.Font = new System.Drawing.Font("Arial", 10F);
            lblLSP.ForeColor = System.Drawing.Color.DimGray;
            lblLSP.Location = new System.Drawing.Point(406, 79);
            lblLSP.Name = "lblLSP";
            lblLSP.Size = new System.Drawing.Size(152, 16);
            lblLSP.TabIndex = 21;
            lblLSP.Text = "_ LIFE SAFETY POINT";
            // 
            // pnlLSZ
            // 
            pnlLSZ.Controls.Add(tableLayoutPanel4);
            pnlLSZ.Controls.Add(pnlLSZ_Filter);
            pnlLSZ.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlLSZ.Location = new System.Drawing.Point(0, 0);
            pnlLSZ.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlLSZ.Name = "pnlLSZ";
            pnlLSZ.Size = new System.Drawing.Size(754, 584);
            pnlLSZ.TabIndex = 169;
            pnlLSZ.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel4.Controls.Add(panel8, 1, 0);
            tableLayoutPanel4.Controls.Add(panel16, 2, 0);
            tableLayoutPanel4.Controls.Add(panel12, 0, 0);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 110);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(754, 474);
            tableLayoutPanel4.TabIndex = 27;
            // 
            // panel8
            // 
            panel8.Controls.Add(btnAddLSZ);
            panel8.Controls.Add(button6);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(355, 3);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(44, 468);
            panel8.TabIndex = 57;
            // 
            // btnAddLSZ
            // 
            btnAddLSZ.BackColor = System.Drawing.Color.Transparent;
            btnAddLSZ.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add;
            btnAddLSZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnAddLSZ.FlatAppearance.BorderSize = 2;
            btnAddLSZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAddLSZ.ForeColor = System.Drawing.Color.Green;
            btnAddLSZ.Location = new System.Drawing.Point(2, 5);
            btnAddLSZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnAddLSZ.Name = "btnAddLSZ";
            btnAddLSZ.Size = new System.Drawing.Size(40, 109);
            btnAddLSZ.TabIndex = 19;
            btnAddLSZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnAddLSZ.UseVisualStyleBackColor = false;
            btnAddLSZ.Click += new System.EventHandler(button1_Click);
            // 
            // button6
            // 
            button6.BackColor = System.Drawing.Color.Transparent;
            button6.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove;
            button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            button6.FlatAppearance.BorderSize = 2;
            button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button6.ForeColor = System.Drawing.Color.Crimson;
            button6.Location = new System.Drawing.Point(2, 147);
            button6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            button6.Name = "button6";
            button6.Size = new System.Drawing.Size(40, 109);
            button6.TabIndex = 20;
            button6.Tag = "_lsz";
            button6.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            button6.UseVisualStyleBackColor = false;
            button6.Click += new System.EventHandler(btnDel_Click);
            // 
            // panel16
            // 
            panel16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel16.Controls.Add(dgLSZ);
            panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            panel16.ForeColor = System.Drawing.Color.DimGray;
            panel16.Location = new System.Drawing.Point(405, 3);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(346, 468);
            panel16.TabIndex = 55;
            // 
            // panel12
            // 
            panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel12.Controls.Add(dgObjectLSZ);
            panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            panel12.ForeColor = System.Drawing.Color.DimGray;
            panel12.Location = new System.Drawing.Point(3, 3);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(346, 468);
            panel12.TabIndex = 53;
            // 
            // pnlLSZ_Filter
            // 
            pnlLSZ_Filter.Controls.Add(btnUp_LSZ);
            pnlLSZ_Filter.Controls.Add(btnDown_LSZ);
            pnlLSZ_Filter.Controls.Add(lblLSZ);
            pnlLSZ_Filter.Controls.Add(lblPanelLSZ);
            pnlLSZ_Filter.Controls.Add(cmbPanelLSZ);
            pnlLSZ_Filter.Dock = System.Windows.Forms.DockStyle.Top;
            pnlLSZ_Filter.Location = new System.Drawing.Point(0, 0);
            pnlLSZ_Filter.Name = "pnlLSZ_Filter";
            pnlLSZ_Filter.Size = new System.Drawing.Size(754, 110);
            pnlLSZ_Filter.TabIndex = 26;
            // 
            // btnUp_LSZ
            // 
            btnUp_LSZ.BackColor = System.Drawing.Color.Transparent;
            btnUp_LSZ.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove_up;
            btnUp_LSZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnUp_LSZ.FlatAppearance.BorderSize = 2;
            btnUp_LSZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUp_LSZ.ForeColor = System.Drawing.Color.Crimson;
            btnUp_LSZ.Location = new System.Drawing.Point(664, 63);
            btnUp_LSZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnUp_LSZ.Name = "btnUp_LSZ";
            btnUp_LSZ.Size = new System.Drawing.Size(40, 45);
            btnUp_LSZ.TabIndex = 29;
            btnUp_LSZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnUp_LSZ.UseVisualStyleBackColor = false;
            btnUp_LSZ.Click += new System.EventHandler(btnSu_Click);
            // 
            // btnDown_LSZ
            // 
            btnDown_LSZ.BackColor = System.Drawing.Color.Transparent;
            btnDown_LSZ.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add_down;
            btnDown_LSZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnDown_LSZ.FlatAppearance.BorderSize = 2;
            btnDown_LSZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDown_LSZ.ForeColor = System.Drawing.Color.Green;
            btnDown_LSZ.Location = new System.Drawing.Point(710, 64);
            btnDown_LSZ.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDown_LSZ.Name = "btnDown_LSZ";
            btnDown_LSZ.Size = new System.Drawing.Size(40, 45);
            btnDown_LSZ.TabIndex = 28;
            btnDown_LSZ.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDown_LSZ.UseVisualStyleBackColor = false;
            btnDown_LSZ.Click += new System.EventHandler(btGiu_Click);
            // 
            // pnlBI
            // 
            pnlBI.BackColor = System.Drawing.Color.Transparent;
            pnlBI.Controls.Add(tableLayoutPanel1);
            pnlBI.Controls.Add(pnlBI_Filter);
            pnlBI.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlBI.Location = new System.Drawing.Point(0, 0);
            pnlBI.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            pnlBI.Name = "pnlBI";
            pnlBI.Size = new System.Drawing.Size(754, 584);
            pnlBI.TabIndex = 198;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(panel15, 0, 0);
            tableLayoutPanel1.Controls.Add(panel17, 2, 0);
            tableLayoutPanel1.Controls.Add(panel3, 1, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 110);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(754, 474);
            tableLayoutPanel1.TabIndex = 22;
            // 
            // panel15
            // 
            panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel15.Controls.Add(dgObjectBI);
            panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            panel15.ForeColor = System.Drawing.Color.DimGray;
            panel15.Location = new System.Drawing.Point(3, 3);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(346, 468);
            panel15.TabIndex = 53;
            // 
            // panel17
            // 
            panel17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel17.Controls.Add(dgBI);
            panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            panel17.ForeColor = System.Drawing.Color.DimGray;
            panel17.Location = new System.Drawing.Point(405, 3);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(346, 468);
            panel17.TabIndex = 56;
            // 
            // panel3
            // 
            panel3.Controls.Add(btnAddBI);
            panel3.Controls.Add(btnDelBI);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(355, 3);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(44, 468);
            panel3.TabIndex = 57;
            // 
            // btnAddBI
            // 
            btnAddBI.BackColor = System.Drawing.Color.Transparent;
            btnAddBI.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add;
            btnAddBI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnAddBI.FlatAppearance.BorderSize = 2;
            btnAddBI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAddBI.ForeColor = System.Drawing.Color.Green;
            btnAddBI.Location = new System.Drawing.Point(2, 5);
            btnAddBI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnAddBI.Name = "btnAddBI";
            btnAddBI.Size = new System.Drawing.Size(40, 109);
            btnAddBI.TabIndex = 19;
            btnAddBI.Tag = "_bi";
            btnAddBI.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnAddBI.UseVisualStyleBackColor = false;
            btnAddBI.Click += new System.EventHandler(btnAddBI_Click);
            // 
            // btnDelBI
            // 
            btnDelBI.BackColor = System.Drawing.Color.Transparent;
            btnDelBI.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove;
            btnDelBI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnDelBI.FlatAppearance.BorderSize = 2;
            btnDelBI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDelBI.ForeColor = System.Drawing.Color.Crimson;
            btnDelBI.Location = new System.Drawing.Point(2, 147);
            btnDelBI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDelBI.Name = "btnDelBI";
            btnDelBI.Size = new System.Drawing.Size(40, 109);
            btnDelBI.TabIndex = 20;
            btnDelBI.Tag = "_bi";
            btnDelBI.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDelBI.UseVisualStyleBackColor = false;
            btnDelBI.Click += new System.EventHandler(btnDel_Click);
            // 
            // pnlBI_Filter
            // 
            pnlBI_Filter.Controls.Add(btnUp_BI);
            pnlBI_Filter.Controls.Add(btnDown_Bi);
            pnlBI_Filter.Controls.Add(lblBI);
            pnlBI_Filter.Controls.Add(cmbPanelBI);
            pnlBI_Filter.Controls.Add(cmbTipoObjBI);
            pnlBI_Filter.Controls.Add(cmbModuliBi);
            pnlBI_Filter.Controls.Add(lblPanelBI);
            pnlBI_Filter.Controls.Add(lblModTypeBI);
            pnlBI_Filter.Controls.Add(lblModuloBI);
            pnlBI_Filter.Dock = System.Windows.Forms.DockStyle.Top;
            pnlBI_Filter.Location = new System.Drawing.Point(0, 0);
            pnlBI_Filter.Name = "pnlBI_Filter";
            pnlBI_Filter.Size = new System.Drawing.Size(754, 110);
            pnlBI_Filter.TabIndex = 21;
            // 
            // btnUp_BI
            // 
            btnUp_BI.BackColor = System.Drawing.Color.Transparent;
            btnUp_BI.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_remove_up;
            btnUp_BI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnUp_BI.FlatAppearance.BorderSize = 2;
            btnUp_BI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUp_BI.ForeColor = System.Drawing.Color.Crimson;
            btnUp_BI.Location = new System.Drawing.Point(664, 63);
            btnUp_BI.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnUp_BI.Name = "btnUp_BI";
            btnUp_BI.Size = new System.Drawing.Size(40, 45);
            btnUp_BI.TabIndex = 29;
            btnUp_BI.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnUp_BI.UseVisualStyleBackColor = false;
            btnUp_BI.Click += new System.EventHandler(btnSu_Click);
            // 
            // btnDown_Bi
            // 
            btnDown_Bi.BackColor = System.Drawing.Color.Transparent;
            btnDown_Bi.BackgroundImage = PanelAnchise.Properties.Resources.general_icon_add_down;
            btnDown_Bi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnDown_Bi.FlatAppearance.BorderSize = 2;
            btnDown_Bi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnDown_Bi.ForeColor = System.Drawing.Color.Green;
            btnDown_Bi.Location = new System.Drawing.Point(710, 64);
            btnDown_Bi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnDown_Bi.Name = "btnDown_Bi";
            btnDown_Bi.Size = new System.Drawing.Size(40, 45);
            btnDown_Bi.TabIndex = 28;
            btnDown_Bi.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            btnDown_Bi.UseVisualStyleBackColor = false;
            btnDown_Bi.Click += new System.EventHandler(btGiu_Click);
            // 
            // panel2
            // 
            panel2.Controls.Add(btnSwitchToBO);
            panel2.Controls.Add(btnSwitchToLSZ);
            panel2.Controls.Add(btnSwitchToBI);
            panel2.Controls.Add(btnSwitchToLSP);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.Location = new System.Drawing.Point(0, 54);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(206, 584);
            panel2.TabIndex = 213;
            // 
            // btnSwitchToBO
            // 
            btnSwitchToBO.BackColor = System.Drawing.Color.Transparent;
            btnSwitchToBO.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitchToBO.FlatAppearance.BorderSize = 0;
            btnSwitchToBO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSwitchToBO.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSwitchToBO.ForeColor = System.Drawing.Color.DimGray;
            btnSwitchToBO.Image = (System.Drawing.Image)resources.GetObject("btnSwitchToBO.Image");
            btnSwitchToBO.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToBO.Location = new System.Drawing.Point(8, 152);
            btnSwitchToBO.Name = "btnSwitchToBO";
            btnSwitchToBO.Size = new System.Drawing.Size(192, 55);
            btnSwitchToBO.TabIndex = 48;
            btnSwitchToBO.Tag = "_bo";
            btnSwitchToBO.Text = "_BINARY OUTPUT";
            btnSwitchToBO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToBO.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnSwitchToBO.UseVisualStyleBackColor = false;
            btnSwitchToBO.Click += new System.EventHandler(btnAdvancedView_Click);
            // 
            // btnSwitchToLSZ
            // 
            btnSwitchToLSZ.BackColor = System.Drawing.Color.Transparent;
            btnSwitchToLSZ.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitchToLSZ.FlatAppearance.BorderSize = 0;
            btnSwitchToLSZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSwitchToLSZ.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSwitchToLSZ.ForeColor = System.Drawing.Color.DimGray;
            btnSwitchToLSZ.Image = (System.Drawing.Image)resources.GetObject("btnSwitchToLSZ.Image");
            btnSwitchToLSZ.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToLSZ.Location = new System.Drawing.Point(8, 274);
            btnSwitchToLSZ.Name = "btnSwitchToLSZ";
            btnSwitchToLSZ.Size = new System.Drawing.Size(192, 55);
            btnSwitchToLSZ.TabIndex = 51;
            btnSwitchToLSZ.Tag = "_lsz";
            btnSwitchToLSZ.Text = "_LIFE SAFETY ZONE";
            btnSwitchToLSZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToLSZ.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnSwitchToLSZ.UseVisualStyleBackColor = false;
            btnSwitchToLSZ.Click += new System.EventHandler(btnAdvancedView_Click);
            // 
            // btnSwitchToBI
            // 
            btnSwitchToBI.BackColor = System.Drawing.Color.Transparent;
            btnSwitchToBI.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitchToBI.FlatAppearance.BorderSize = 0;
            btnSwitchToBI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSwitchToBI.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSwitchToBI.ForeColor = System.Drawing.Color.DimGray;
            btnSwitchToBI.Image = (System.Drawing.Image)resources.GetObject("btnSwitchToBI.Image");
            btnSwitchToBI.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToBI.Location = new System.Drawing.Point(8, 91);
            btnSwitchToBI.Name = "btnSwitchToBI";
            btnSwitchToBI.Size = new System.Drawing.Size(192, 55);
            btnSwitchToBI.TabIndex = 49;
            btnSwitchToBI.Tag = "_bi";
            btnSwitchToBI.Text = "_BINARY INPUT";
            btnSwitchToBI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToBI.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnSwitchToBI.UseVisualStyleBackColor = false;
            btnSwitchToBI.Click += new System.EventHandler(btnAdvancedView_Click);
            // 
            // btnSwitchToLSP
            // 
            btnSwitchToLSP.BackColor = System.Drawing.Color.Transparent;
            btnSwitchToLSP.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSwitchToLSP.FlatAppearance.BorderSize = 0;
            btnSwitchToLSP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSwitchToLSP.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnSwitchToLSP.ForeColor = System.Drawing.Color.DimGray;
            btnSwitchToLSP.Image = (System.Drawing.Image)resources.GetObject("btnSwitchToLSP.Image");
            btnSwitchToLSP.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToLSP.Location = new System.Drawing.Point(8, 213);
            btnSwitchToLSP.Name = "btnSwitchToLSP";
            btnSwitchToLSP.Size = new System.Drawing.Size(192, 55);
            btnSwitchToLSP.TabIndex = 50;
            btnSwitchToLSP.Tag = "_lsp";
            btnSwitchToLSP.Text = "_ LIFE SAFETY POINT";
            btnSwitchToLSP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSwitchToLSP.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            btnSwitchToLSP.UseVisualStyleBackColor = false;
            btnSwitchToLSP.Click += new System.EventHandler(btnAdvancedView_Click);
            // 
            // flpTitle
            // 
            flpTitle.Controls.Add(btnCaricaFileLic);
            flpTitle.Controls.Add(btnActive);
            flpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            flpTitle.Location = new System.Drawing.Point(0, 0);
            flpTitle.Name = "flpTitle";
            flpTitle.Padding = new System.Windows.Forms.Padding(5);
            flpTitle.Size = new System.Drawing.Size(960, 54);
            flpTitle.TabIndex = 212;
            flpTitle.Visible = false;
            // 
            // btnCaricaFileLic
            // 
            btnCaricaFileLic.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnCaricaFileLic.BackColor = System.Drawing.Color.Crimson;
            btnCaricaFileLic.BackgroundImage = PanelAnchise.Properties.Resources.button_license_open;
            btnCaricaFileLic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnCaricaFileLic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCaricaFileLic.ForeColor = System.Drawing.Color.White;
            btnCaricaFileLic.Location = new System.Drawing.Point(8, 8);
            btnCaricaFileLic.Name = "btnCaricaFileLic";
            btnCaricaFileLic.Size = new System.Drawing.Size(40, 40);
            btnCaricaFileLic.TabIndex = 47;
            btnCaricaFileLic.UseVisualStyleBackColor = false;
            btnCaricaFileLic.Click += new System.EventHandler(btnCaricaFileLic_Click);
            // 
            // btnActive
            // 
            btnActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            btnActive.BackColor = System.Drawing.Color.Crimson;
            btnActive.BackgroundImage = PanelAnchise.Properties.Resources.button_license_activate;
            btnActive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            btnActive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnActive.ForeColor = System.Drawing.Color.White;
            btnActive.Location = new System.Drawing.Point(54, 8);
            btnActive.Name = "btnActive";
            btnActive.Size = new System.Drawing.Size(40, 40);
            btnActive.TabIndex = 46;
            btnActive.UseVisualStyleBackColor = false;
            btnActive.Click += new System.EventHandler(btnActive_Click);
            // 
            // ucBacnet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DimGray;
            this.Controls.Add(pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucBacnet";
            this.Size = new System.Drawing.Size(960, 638);
            this.Load += new System.EventHandler(ucBacnet_Load);
            ((System.ComponentModel.ISupportInitialize)dgLSZ).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgObject).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgLSP).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgObjectLSZ).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgObjectBI).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgBI).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgObjectBO).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgBO).EndInit();
            pnlMain.ResumeLayout(false);
            pnlFill.ResumeLayout(false);
            pnlBO.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            panel6.ResumeLayout(false);
            panel11.ResumeLayout(false);
            panel13.ResumeLayout(false);
            pnlBO_Filter.ResumeLayout(false);
            pnlBO_Filter.PerformLayout();
            pnlLSP.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            panel10.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel14.ResumeLayout(false);
            pnlLSP_Filter.ResumeLayout(false);
            pnlLSP_Filter.PerformLayout();
            pnlLSZ.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            panel8.ResumeLayout(false);
            panel16.ResumeLayout(false);
            panel12.ResumeLayout(false);
            pnlLSZ_Filter.ResumeLayout(false);
            pnlLSZ_Filter.PerformLayout();
            pnlBI.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            panel15.ResumeLayout(false);
            panel17.ResumeLayout(false);
            panel3.ResumeLayout(false);
            pnlBI_Filter.ResumeLayout(false);
            pnlBI_Filter.PerformLayout();
            panel2.ResumeLayout(false);
            flpTitle.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
