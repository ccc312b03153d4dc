/*
 * Lets the user edit the list of token/name profile pairs stored as one delimited string on a
 * single Onvif camera record in _ram, addressed by _A[0], _A[1] and _IDTelecamera. The constructor
 * loads that string into the list view. Selecting an item copies it into the two text boxes, and
 * typing in them writes straight back into the selected item. Only the OK button serializes the
 * list back onto the record; Cancel, the close button and Escape close the form without writing
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace PanelAnchise
{

    /// <summary>
    /// Form di imputazione dati per telecamere Onvif
    /// </summary>
    public class frmProfiliOnvif : Form
    {
        // Dati globali
        public globaldatatype _DatiGlobali;

        // Dati di sistema
        public AnchiseGeneral.Tag_RAM_Globale _ram;

        // Identificativi
        public int _IDTelecamera;
        /// <summary>
        /// Only _A[0] and _A[1] are read, as the LAN cluster and node indexes of the camera record.
        /// </summary>
        public int[] _A;

        // Separatore1
        public const string Separatore1 = "#@#@#@#";

        // Separatore2
        public const string Separatore2 = "##@@##@@@#@@##";

        // Controlli
        public TextBox txtNomeProfilo;
        private Label lblNomeProfilo;
        public TextBox txtToken;
        private Label lblToken;
        /// <summary>
        /// Each item keeps the token in its Name (the ListView key) and the profile name in its
        /// Text.
        /// </summary>
        private ListView listProfili;
        private ImageList imageList2;
        private Panel pnlMain;
        private Button btnCancel;
        private Button btnOK;
        private Button btnClose;
        private Panel pnlTitle;
        private FlowLayoutPanel panelCenterHeader;
        private Panel panel2;
        private Button btnElimina;
        private Button btnCompact;
        private IContainer components = null;

        // Costruttore del Form
        public frmProfiliOnvif(ref AnchiseGeneral.Tag_RAM_Globale ram, ref globaldatatype DatiGlobali, int IDTelecamera, int[] A)
        {

            // Richiama il routine di interfaccia grafica autogenerata
            InitializeComponent();

            // Assegnazione oggetti globali


            _DatiGlobali = DatiGlobali;

            _A = A;

            _ram = ram;

            // _IDTelecamera and _A must be set before StructToForm runs, because CaricaListaToken
            // indexes the camera record with them; ImpostaLingua likewise needs _DatiGlobali
            // first.
            _IDTelecamera = IDTelecamera;
            // Imposta Lingua
            ImpostaLingua();

            // Applica profilo grafico
            ImpostaGrafica();

            // Recupera i dati da visualizzare
            StructToForm();

            // Personalizza icona
            Icon = _ram.Icona;

        }

        /// <summary>
        /// Rebuilds the list from sProfiliLetti, whose entries are split by Separatore2 and whose
        /// two fields are split by Separatore1. For example, "t1 S1 Main S2 t2 S1 Sub" gives items
        /// t1/Main and t2/Sub. A null or empty field leaves the list empty.
        /// </summary>
        private void CaricaListaToken()
        {
            string[] sRighe;
            string[] sSingolaRiga;

            listProfili.Items.Clear();

            if (_ram.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[_IDTelecamera].sProfiliLetti != "" && _ram.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[_IDTelecamera].sProfiliLetti != null)
            {
                sRighe = _ram.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[_IDTelecamera].sProfiliLetti.Split(new string[] { Separatore2 }, StringSplitOptions.None);

                for (int i = 0; i < sRighe.Length; i++)
                {
                    if (sRighe[i].Trim() != "")
                    {
                        sSingolaRiga = sRighe[i].Split(new string[] { Separatore1 }, StringSplitOptions.None);
                        // Blank entries and entries that do not split into exactly two fields are
                        // skipped without notice.
                        if (sSingolaRiga.Length == 2)
                            listProfili.Items.Add(sSingolaRiga[0], sSingolaRiga[1], 1);
                    }
                }
            }
        }

        /// <summary>
        /// Imposta i dati sui controlli
        /// </summary>
        public void StructToForm()
        {
            CaricaListaToken();
        }

        /// <summary>
        /// Recupera i dati dai controlli
        /// </summary>
        public void FormToStruct()
        {
            // Joins the items back into the format CaricaListaToken reads, with every entry
            // followed by Separatore2.
            string sScritturaListaProfili = "";

            for (int i = 0; i < listProfili.Items.Count; i++)
                sScritturaListaProfili += listProfili.Items[i].Name + Separatore1 + listProfili.Items[i].Text + Separatore2;

            // Removes the trailing Separatore2. An empty list stores "", which loads again as no
            // profiles.
            if (sScritturaListaProfili != "")
                sScritturaListaProfili = sScritturaListaProfili.Substring(0, sScritturaListaProfili.Length - Separatore2.Length);

            _ram.LanCluster[_A[0]].Nodo[_A[1]].TelecamereOnvif[_IDTelecamera].sProfiliLetti = sScritturaListaProfili;
        }

        /// <summary>
        /// Imposta la lingua sui controlli
        /// </summary>
        public void ImpostaLingua()
        {
            Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 110, true);
            lblToken.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 160, true);
            lblNomeProfilo.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 166, true);
            btnOK.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 162, true);
            btnCancel.Text = StringheFunct.CercaStringa(201, _DatiGlobali.StringheGlobali, 163, true);
        }

        /// <summary>
        /// Imposta grafica dei controlli
        /// </summary>
        public void ImpostaGrafica()
        {
            // Imposta colore main panel
            AnchiseGraphics.SetDefaultPanelColor(pnlMain);

            // Imposta stile pulsante OK
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOK);

            // Imposta stile pulsante Annulla
            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);

            // Forza ridisegno
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Click sul pulsante OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The list is written back before closing, so changes reach _ram only through OK.
            FormToStruct();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Click sul pulsante annulla
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void lvProfili_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selection or several selected items, the boxes are cleared. This fires the
            // TextChanged handlers, but they need exactly one selected item, so no item is
            // changed.
            if (listProfili.SelectedItems.Count == 1)
            {
                // Setting these boxes fires their TextChanged handlers, which write the same
                // values back onto the selected item.
                txtToken.Text = listProfili.SelectedItems[0].Name;
                txtNomeProfilo.Text = listProfili.SelectedItems[0].Text;
            }
            else
            {
                txtToken.Text = "";
                txtNomeProfilo.Text = "";
            }
        }

        private void frmProfiliOnvif_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Edits go straight onto the selected item, so they stay in the list after the selection
        /// moves.
        /// </summary>
        private void txtToken_TextChanged(object sender, EventArgs e)
        {
            if (listProfili.SelectedItems.Count == 1)
                listProfili.SelectedItems[0].Name = txtToken.Text;
        }

        private void txtNomeProfilo_TextChanged(object sender, EventArgs e)
        {
            if (listProfili.SelectedItems.Count == 1)
                listProfili.SelectedItems[0].Text = txtNomeProfilo.Text;
        }

        private void tsNewProfile_Click(object sender, EventArgs e)
        {
            // Adds a placeholder item with image 1. It is not selected, so the user must select it
            // before editing it.
            listProfili.Items.Add("<Token>", "<Profile>", 1);
        }

        private void tsDelProfile_Click(object sender, EventArgs e)
        {
            // Deletes only when exactly one item is selected.
            if (listProfili.SelectedItems.Count == 1)
                listProfili.Items.Remove(listProfili.SelectedItems[0]);
        }

        /// <summary>
        /// KeyPreview is true, so the form sees Escape before the focused control does; closing
        /// here skips FormToStruct.
        /// </summary>
        private void frmProfiliOnvif_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Click sul pulsante indietro
            if (e.KeyChar == Keys.Escape.GetHashCode())
                Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnElimina is wired to tsNewProfile_Click, so it adds an item, and btnCompact is wired
        /// to tsDelProfile_Click, so it removes one. btnClose shares the Cancel handler. Both text
        /// boxes are limited to 29 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmProfiliOnvif));
            this.txtNomeProfilo = new TextBox();
            this.lblNomeProfilo = new Label();
            this.txtToken = new TextBox();
            this.lblToken = new Label();
            this.listProfili = new ListView();
            this.imageList2 = new ImageList(this.components);
            this.pnlMain = new Panel();
            this.panelCenterHeader = new FlowLayoutPanel();
            this.panel2 = new Panel();
            this.btnElimina = new Button();
            this.btnCompact = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.btnClose = new Button();
            this.pnlTitle = new Panel();
            this.pnlMain.SuspendLayout();
            this.panelCenterHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtNomeProfilo
            // 
            this.txtNomeProfilo.Location = new Point(138, 263);
            this.txtNomeProfilo.MaxLength = 29;
            this.txtNomeProfilo.Name = "txtNomeProfilo";
            this.txtNomeProfilo.Size = new Size(207, 22);
            this.txtNomeProfilo.TabIndex = 7;
            this.txtNomeProfilo.TextChanged += new EventHandler(this.txtNomeProfilo_TextChanged);
            // 
            // lblNomeProfilo
            // 
            this.lblNomeProfilo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNomeProfilo.ForeColor = Color.DimGray;
            this.lblNomeProfilo.Location = new Point(3, 262);
            this.lblNomeProfilo.Name = "lblNomeProfilo";
            this.lblNomeProfilo.Size = new Size(134, 25);
            this.lblNomeProfilo.TabIndex = 6;
            this.lblNomeProfilo.Text = "_Nome Profilo";
            this.lblNomeProfilo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtToken
            // 
            this.txtToken.Location = new Point(138, 238);
            this.txtToken.MaxLength = 29;
            this.txtToken.Name = "txtToken";
            this.txtToken.Size = new Size(207, 22);
            this.txtToken.TabIndex = 5;
            this.txtToken.TextChanged += new EventHandler(this.txtToken_TextChanged);
            // 
            // lblToken
            // 
            this.lblToken.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblToken.ForeColor = Color.DimGray;
            this.lblToken.Location = new Point(3, 237);
            this.lblToken.Name = "lblToken";
            this.lblToken.Size = new Size(134, 25);
            this.lblToken.TabIndex = 4;
            this.lblToken.Text = "_Token";
            this.lblToken.TextAlign = ContentAlignment.MiddleRight;
            // 
            // listProfili
            // 
            this.listProfili.Location = new Point(39, 65);
            this.listProfili.Name = "listProfili";
            this.listProfili.Size = new Size(306, 169);
            this.listProfili.SmallImageList = this.imageList2;
            this.listProfili.TabIndex = 11;
            this.listProfili.UseCompatibleStateImageBehavior = false;
            this.listProfili.View = View.List;
            this.listProfili.SelectedIndexChanged += new EventHandler(this.lvProfili_SelectedIndexChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "1321887343_users.png");
            this.imageList2.Images.SetKeyName(1, "1321887362_user-boss.png");
            this.imageList2.Images.SetKeyName(2, "general_icon_now.png");
            this.imageList2.Images.SetKeyName(3, "general_icon_error.png");
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.White;
            this.pnlMain.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.lblToken);
            this.pnlMain.Controls.Add(this.txtToken);
            this.pnlMain.Controls.Add(this.panelCenterHeader);
            this.pnlMain.Controls.Add(this.lblNomeProfilo);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.txtNomeProfilo);
            this.pnlMain.Controls.Add(this.btnOK);
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.pnlTitle);
            this.pnlMain.Controls.Add(this.listProfili);
            this.pnlMain.Location = new Point(12, 12);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(386, 343);
            this.pnlMain.TabIndex = 52;
            // 
            // panelCenterHeader
            // 
            this.panelCenterHeader.Controls.Add(this.panel2);
            this.panelCenterHeader.Controls.Add(this.btnElimina);
            this.panelCenterHeader.Controls.Add(this.btnCompact);
            this.panelCenterHeader.Dock = DockStyle.Top;
            this.panelCenterHeader.Location = new Point(0, 31);
            this.panelCenterHeader.Name = "panelCenterHeader";
            this.panelCenterHeader.Size = new Size(384, 32);
            this.panelCenterHeader.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(30, 25);
            this.panel2.TabIndex = 54;
            // 
            // btnElimina
            // 
            this.btnElimina.Anchor = AnchorStyles.None;
            this.btnElimina.BackColor = Color.Transparent;
            this.btnElimina.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_add_dark;
            this.btnElimina.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnElimina.FlatStyle = FlatStyle.Flat;
            this.btnElimina.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnElimina.ForeColor = Color.White;
            this.btnElimina.ImageAlign = ContentAlignment.BottomLeft;
            this.btnElimina.Location = new Point(39, 3);
            this.btnElimina.Name = "btnElimina";
            this.btnElimina.Size = new Size(28, 28);
            this.btnElimina.TabIndex = 51;
            this.btnElimina.UseVisualStyleBackColor = false;
            this.btnElimina.Click += new EventHandler(this.tsNewProfile_Click);
            // 
            // btnCompact
            // 
            this.btnCompact.Anchor = AnchorStyles.None;
            this.btnCompact.BackColor = Color.Transparent;
            this.btnCompact.BackgroundImage = global::PanelAnchise.Properties.Resources.button_onvif_del_dark;
            this.btnCompact.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCompact.FlatStyle = FlatStyle.Flat;
            this.btnCompact.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCompact.ForeColor = Color.White;
            this.btnCompact.Location = new Point(73, 3);
            this.btnCompact.Name = "btnCompact";
            this.btnCompact.Size = new Size(28, 28);
            this.btnCompact.TabIndex = 53;
            this.btnCompact.UseVisualStyleBackColor = false;
            this.btnCompact.Click += new EventHandler(this.tsDelProfile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.DimGray;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Location = new Point(195, 289);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(150, 40);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "_cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Crimson;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Location = new Point(39, 289);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(150, 40);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "_confirm";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = Color.LightGray;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Location = new Point(356, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(25, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.Gainsboro;
            this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitle.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(384, 31);
            this.pnlTitle.TabIndex = 15;
            // 
            // frmProfiliOnvif
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(414, 369);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProfiliOnvif";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormClosed += new FormClosedEventHandler(this.frmProfiliOnvif_FormClosed);
            this.KeyPress += new KeyPressEventHandler(this.frmProfiliOnvif_KeyPress);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.panelCenterHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
