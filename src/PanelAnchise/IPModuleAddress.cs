/*
 * Implements a Windows Forms user control for editing one address entry. The entry has a label, a
 * type chosen from four localized entries and, depending on the type, an address, port, client
 * code, encryption level, key and backup contact. The constructor builds the controls and replaces
 * the designer texts with strings looked up in `_DatiGlobali`. It then fills the backup contact
 * combo from the array it receives. Selection handlers on the type and encryption combos show or
 * hide fields and cap the key length. The hex checkbox handler converts the key between plain text
 * and space-separated hex pairs, using the encryption index to fix the pair count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PanelAnchise
{
    public class IPModuleAddress : System.Windows.Forms.UserControl
    {

        private ComboBox cmbType;
        private TextBox txtAddress;
        private Label lblAddress;
        private Label lblCodCli;
        private TextBox txtCodCli;
        private Label lblPort;
        private TextBox txtPort;
        private Label lblType;
        private Label lblEncryption;
        private Label lblKey;
        /// <summary>
        /// Key as plain text. It is public, so code outside the control can read the key. Only this
        /// box or `txtKeyHex` is visible at a time, chosen by the hex checkbox.
        /// </summary>
        public TextBox txtKey;
        private ComboBox cmbEncryption;
        private Panel panel1;
        private Label lblLabel;
        private TextBox txtLabel;
        /// <summary>
        /// Key as hex pairs separated by spaces. It is filled from `txtKey` when the hex checkbox
        /// is ticked and parsed back into `txtKey` when the checkbox is cleared.
        /// </summary>
        public TextBox txtKeyHex;
        public CheckBox ckbEsadecimale;
        private Panel pnlUserImg;
       
        /// <summary>
        /// Source of every localized string on this control. The constructor replaces the default
        /// instance before any lookup runs.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        private Label lblBckDial;
        public ComboBox cmbBckDial;
        /// <summary>
        /// Read only by the type handler, and only for type index 2, to decide whether the backup
        /// contact label and combo appear.
        /// </summary>
        public Boolean _IsDial4G = false;

        /// <summary>
        /// `_DatiGlobali` must be assigned before `ImpostaLingua` and `RiempiComboNumTel`, because
        /// both read `StringheGlobali` from it.
        /// </summary>
        public IPModuleAddress(globaldatatype DatiGlobali, Boolean IsDial4G, AnchiseGeneral.T_Contact4G[] NumTel)
        {
            _DatiGlobali = DatiGlobali;
            InitializeComponent();
            ImpostaLingua();
            _IsDial4G = IsDial4G;
            RiempiComboNumTel(ref cmbBckDial, NumTel);
           
        }

        /// <summary>
        /// Binds the combo to a one-table `DataSet`. Row 0 holds the value "0" with a localized
        /// description, followed by up to 15 rows whose `Indice` is the array position plus one and
        /// whose text is that entry's `Label`. Each row sits in its own try block, so a short or
        /// null array just stops adding rows. For example, a 3-element array gives rows 0, 1, 2 and
        /// 3, and indices 3 to 14 throw and are skipped.
        /// </summary>
        public void RiempiComboNumTel(ref ComboBox cb, AnchiseGeneral.T_Contact4G[] NumTel)
        {
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.Tables.Add();
                System.Data.DataColumn indice = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
                System.Data.DataColumn descrizione = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
                ds.Tables[0].Columns.Add(indice);
                ds.Tables[0].Columns.Add(descrizione);
                Object[] obj = new Object[2];
                obj = new Object[2];
                obj[0] = "0";
                obj[1] = StringheFunct.CercaStringa(230, _DatiGlobali.StringheGlobali, 110, true);
                ds.Tables[0].Rows.Add(obj);
               
                for (int indiceCE = 0; indiceCE < 15; indiceCE++)
                {
                    try
                    {
                        obj = new object[2];
                        obj[0] = indiceCE + 1;
                        obj[1] = NumTel[indiceCE].Label;
                        ds.Tables[0].Rows.Add(obj);
                    }
                    catch (Exception ex)
                    {
                        
                    }
                }


                // After binding, the combo shows `Descrizione` and `SelectedValue` returns the
                // matching `Indice`.
                cb.DataSource = ds.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";

                

            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Replaces the designer texts with strings found by `StringheFunct.CercaStringa`. The
        /// order of the items added to both combos matters, because the handlers switch on
        /// `SelectedIndex` and not on the text.
        /// </summary>
        private void ImpostaLingua()
        {
            lblLabel.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 145, true);
            lblType.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 146, true);
            lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 149, true);
            lblCodCli.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 150, true);
            lblPort.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 151, true);
            lblEncryption.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 152, true);
            lblKey.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 153, true);


            // The designer put three items here; this list of four replaces them. Index 0 hides
            // every field, 1 and 3 show only the address with different labels, and 2 shows the
            // full set.
            cmbType.Items.Clear();
            cmbType.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 158, true));
            cmbType.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 147, true));
            cmbType.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 148, true));
            cmbType.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 193, true));
       

            // Index 0 means no key. Indices 1, 2 and 3 give key lengths of 16, 24 and 32 in both
            // the encryption and hex handlers.
            cmbEncryption.Items.Clear();
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 158, true));
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 159, true));
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 160, true));
            cmbEncryption.Items.Add(StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 161, true));

            ckbEsadecimale.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 162, true);

    
        }

        /// <summary>
        /// Runs on every type change and rebuilds visibility from scratch for the chosen branch.
        /// Index 0, or −1 when nothing is selected, falls into the last branch, which hides every
        /// field and shows the empty image.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbType.SelectedIndex == 2)
            {
                // The full branch shows the key in text form and hides the hex box, whatever the
                // encryption selection or checkbox state.
                pnlUserImg.BackgroundImage = PanelAnchise.Properties.Resources.user_siaip;
                cmbEncryption.Visible = true;
                txtKey.Visible = true;
                txtCodCli.Visible = true;
                txtPort.Visible = true;
                lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 149, true);
                txtAddress.Visible = true;
                lblKey.Visible = true;
                lblCodCli.Visible = true;
                lblPort.Visible = true;
                lblEncryption.Visible = true;
                lblAddress.Visible = true;
                ckbEsadecimale.Visible = true;
                txtKeyHex.Visible = false;

                // The backup contact appears only in this branch and only when the control was
                // built with `IsDial4G` true.
                lblBckDial.Visible = _IsDial4G;
                cmbBckDial.Visible = _IsDial4G;



            }
            else if (cmbType.SelectedIndex == 1)
            {
                pnlUserImg.BackgroundImage = PanelAnchise.Properties.Resources.user_mail;
                txtKey.Visible = false;
                txtCodCli.Visible = false;
                txtPort.Visible = false;
                cmbEncryption.Visible = false;
                lblKey.Visible = false;
                lblCodCli.Visible = false;
                lblPort.Visible = false;
                lblEncryption.Visible = false;
                // Same address box as type 2, with a different caption text.
                lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 154, true);
                txtAddress.Visible = true;
                lblAddress.Visible = true;
                ckbEsadecimale.Visible = false;

                lblBckDial.Visible = false;
                cmbBckDial.Visible = false;


            }
            else if (cmbType.SelectedIndex == 3)
            {
                pnlUserImg.BackgroundImage = PanelAnchise.Properties.Resources.user_espa;
                txtKey.Visible = false;
                txtCodCli.Visible = false;
                txtPort.Visible = false;
                cmbEncryption.Visible = false;
                lblKey.Visible = false;
                lblCodCli.Visible = false;
                lblPort.Visible = false;
                lblEncryption.Visible = false;
                lblAddress.Text = StringheFunct.CercaStringa(231, _DatiGlobali.StringheGlobali, 196, true);
                txtAddress.Visible = true;
                lblAddress.Visible = true;
                ckbEsadecimale.Visible = false;

                lblBckDial.Visible = false;
                cmbBckDial.Visible = false;


            }
            else
            {
                txtKey.Visible = false;
                txtKeyHex.Visible = false;
                txtCodCli.Visible = false;
                txtPort.Visible = false;
                cmbEncryption.Visible = false;
                txtAddress.Visible = false;
                lblKey.Visible = false;
                lblCodCli.Visible = false;
                lblPort.Visible = false;
                lblEncryption.Visible = false;
                lblAddress.Visible = false;
                ckbEsadecimale.Visible = false;
                pnlUserImg.BackgroundImage = PanelAnchise.Properties.Resources.user_empty;
                lblBckDial.Visible = false;
                cmbBckDial.Visible = false;


            }
        }

        /// <summary>
        /// `eraHex` records which key box was shown before the change, so hex-to-text parsing runs
        /// only when leaving the hex view. `chiavePrecedente` lets the catch block put the text key
        /// back if parsing fails.
        /// </summary>
        private void ckbEsadecimale_CheckedChanged(object sender, EventArgs e)
        {
            Boolean eraHex = txtKeyHex.Visible;
            String chiavePrecedente = txtKey.Text;
            try
            {
                // When the checkbox itself is hidden, both key boxes end up hidden.
                txtKeyHex.Visible = ckbEsadecimale.Checked && ckbEsadecimale.Visible;
                txtKey.Visible = !ckbEsadecimale.Checked && ckbEsadecimale.Visible;
                txtKeyHex.ReadOnly = false;
                // The number of hex pairs shown follows the encryption index: 1 gives 16, 2 gives
                // 24, and any other index, including 0 and −1, gives 32.
                Int32 lunghezzaMax = 32;
                if (Convert.ToInt32(cmbEncryption.SelectedIndex.ToString()) == 1)
                    lunghezzaMax = 16;
                else if (Convert.ToInt32(cmbEncryption.SelectedIndex.ToString()) == 2)
                    lunghezzaMax = 24;
                else if (Convert.ToInt32(cmbEncryption.SelectedIndex.ToString()) == 3)
                    lunghezzaMax = 32;

                // Text to hex: the key is encoded as ASCII, so characters outside ASCII become
                // '?'. Each byte is written out with a trailing space. Positions past the key's
                // end get "20", the code of a space, and bytes past `lunghezzaMax` are dropped.
                // For example, "AB" with index 1 gives the two converted bytes followed by 14
                // entries of "20".
                if (txtKeyHex.Visible)
                {
                    txtKeyHex.Text = "";
                    System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                    byte[] byteArray = new byte[32];
                    byteArray = asciiEncoding.GetBytes(txtKey.Text);
                    for (int indice = 0; indice < lunghezzaMax; indice++)
                    {
                        if (indice < byteArray.Length)
                        {
                            txtKeyHex.Text = txtKeyHex.Text + AnchiseFunction.ConvertAny2Any(byteArray[indice].ToString(), 10, 16) + " ";
                        }
                        else
                        {
                            txtKeyHex.Text = txtKeyHex.Text + "20 ";
                        }
                    }
                    // Focus moves to the hex box with the caret at its start.
                    txtKeyHex.Focus();
                    txtKeyHex.Select(0, 0);
                }
                // Back to text: spaces are removed and each pair of hex digits becomes one
                // character, only when the hex box was the one shown. An odd number of digits or
                // a non-hex pair throws. The catch then puts back the previous text key.
                if (txtKey.Visible && eraHex)
                {
                    txtKey.Text = "";
                    if (txtKeyHex.Text.Length < 32)
                    {
                        for (int indice = txtKeyHex.Text.Length; indice < lunghezzaMax; indice++)
                        {
                            txtKeyHex.Text = txtKeyHex.Text + " ";
                        }
                    }
                    string chars1 = string.Empty;
                    // Example: "41 42 20" becomes "414220", which is read in pairs as 0x41, 0x42
                    // and 0x20, giving "AB " with a trailing space. Padding added in hex form
                    // therefore comes back as trailing spaces in the text key.
                    String temp = txtKeyHex.Text.Replace(" ", "");
                    for (int i = 0; i < temp.Length; i = i + 2)
                    {
                        string tempNuemeriExt = string.Empty;
                        tempNuemeriExt = temp.Substring(i, 2);
                        uint C2INT = Convert.ToUInt32(tempNuemeriExt, 16);
                        char CH = Convert.ToChar(C2INT);
                        chars1 = chars1 + CH.ToString();
                    }
                    txtKey.Text = chars1;
                    txtKeyHex.Focus();
                }
                // Runs in both directions, so focus ends on the hex box even after switching to
                // text.
                txtKeyHex.Focus();
                txtKeyHex.Select(0, 0);
            }
            catch (Exception ex)
            {
                // Only the text is restored. The box visibility already set at the top of the try
                // block stays.
                txtKey.Text = chiavePrecedente;


            }

        }

        /// <summary>
        /// Index 0 hides the key, its label and the hex checkbox. Any other index shows the key box
        /// that matches the checkbox state. For index −1 the lengths stay unchanged.
        /// </summary>
        private void cmbEncryption_SelectedIndexChanged(object sender, EventArgs e)
        {


            if (cmbEncryption.SelectedIndex == 0)
            {
                txtKey.Visible = false;
                txtKeyHex.Visible = false;
                ckbEsadecimale.Visible = false;
                lblKey.Visible = false;

            }
            else
            {
                txtKey.Visible = !ckbEsadecimale.Checked;
                txtKeyHex.Visible = ckbEsadecimale.Checked;
                ckbEsadecimale.Visible = true;
                lblKey.Visible = true;
                if (cmbEncryption.SelectedIndex == 1)
                {
                    // `MaxLength` limits only what is typed afterwards, so existing text longer
                    // than the limit is cut here. For example, a 30-character key becomes its
                    // first 16 characters when index 1 is chosen.
                    txtKey.MaxLength = 16;
                    if (txtKey.Text.Length > 16) txtKey.Text = txtKey.Text.Substring(0, 16);
                }
                else
                   if (cmbEncryption.SelectedIndex == 2)
                {
                    txtKey.MaxLength = 24;
                    if (txtKey.Text.Length > 24) txtKey.Text = txtKey.Text.Substring(0, 24);
                }
                else
                    if (cmbEncryption.SelectedIndex == 3)
                {
                    txtKey.MaxLength = 32;
                    if (txtKey.Text.Length > 32) txtKey.Text = txtKey.Text.Substring(0, 32);
                }



            }
        }

        /// <summary>
        /// Lets through digits, backspace (code 8) and uppercase A to Z. Every other character,
        /// lowercase letters included, is marked handled and never reaches the box. Together with
        /// the designer's `MaxLength` of 6, the client code is at most six such characters.
        /// </summary>
        private void txtCodCli_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                if (e.KeyChar == 8) e.Handled = false;

                else if (e.KeyChar == 'A') e.Handled = false;
                else if (e.KeyChar == 'B') e.Handled = false;
                else if (e.KeyChar == 'C') e.Handled = false;
                else if (e.KeyChar == 'D') e.Handled = false;
                else if (e.KeyChar == 'E') e.Handled = false;
                else if (e.KeyChar == 'F') e.Handled = false;
                else if (e.KeyChar == 'G') e.Handled = false;
                else if (e.KeyChar == 'H') e.Handled = false;
                else if (e.KeyChar == 'I') e.Handled = false;
                else if (e.KeyChar == 'J') e.Handled = false;
                else if (e.KeyChar == 'K') e.Handled = false;
                else if (e.KeyChar == 'L') e.Handled = false;
                else if (e.KeyChar == 'M') e.Handled = false;
                else if (e.KeyChar == 'N') e.Handled = false;
                else if (e.KeyChar == 'O') e.Handled = false;
                else if (e.KeyChar == 'P') e.Handled = false;
                else if (e.KeyChar == 'Q') e.Handled = false;
                else if (e.KeyChar == 'R') e.Handled = false;
                else if (e.KeyChar == 'S') e.Handled = false;
                else if (e.KeyChar == 'T') e.Handled = false;
                else if (e.KeyChar == 'U') e.Handled = false;
                else if (e.KeyChar == 'V') e.Handled = false;
                else if (e.KeyChar == 'W') e.Handled = false;
                else if (e.KeyChar == 'X') e.Handled = false;
                else if (e.KeyChar == 'Y') e.Handled = false;
                else if (e.KeyChar == 'Z') e.Handled = false;

                else e.Handled = true;
            }
        }



        /// <summary>
        /// Stays null unless the designer adds components that need a container, so `Dispose`
        /// checks for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls, including `panel1` and everything placed
            // inside it.
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblCodCli = new System.Windows.Forms.Label();
            this.txtCodCli = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblEncryption = new System.Windows.Forms.Label();
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.cmbEncryption = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlUserImg = new System.Windows.Forms.Panel();
            this.ckbEsadecimale = new System.Windows.Forms.CheckBox();
            this.lblLabel = new System.Windows.Forms.Label();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.txtKeyHex = new System.Windows.Forms.TextBox();
            this.lblBckDial = new System.Windows.Forms.Label();
            this.cmbBckDial = new System.Windows.Forms.ComboBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbType.ForeColor = System.Drawing.Color.DimGray;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Items.AddRange(new object[] {
            "Niente",
            "Mail",
            "SIA IP"});
            this.cmbType.Location = new System.Drawing.Point(390, 26);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(165, 24);
            this.cmbType.TabIndex = 1;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new System.Drawing.Font("Arial", 10F);
            this.txtAddress.ForeColor = System.Drawing.Color.DimGray;
            this.txtAddress.Location = new System.Drawing.Point(133, 75);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(177, 23);
            this.txtAddress.TabIndex = 2;
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAddress.ForeColor = System.Drawing.Color.DimGray;
            this.lblAddress.Location = new System.Drawing.Point(133, 52);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(177, 20);
            this.lblAddress.TabIndex = 2;
            this.lblAddress.Text = "IP Address";
            this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCodCli
            // 
            this.lblCodCli.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCodCli.ForeColor = System.Drawing.Color.DimGray;
            this.lblCodCli.Location = new System.Drawing.Point(390, 52);
            this.lblCodCli.Name = "lblCodCli";
            this.lblCodCli.Size = new System.Drawing.Size(116, 20);
            this.lblCodCli.TabIndex = 6;
            this.lblCodCli.Text = "Codice cliente";
            this.lblCodCli.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCodCli
            // 
            this.txtCodCli.Font = new System.Drawing.Font("Arial", 10F);
            this.txtCodCli.ForeColor = System.Drawing.Color.DimGray;
            this.txtCodCli.Location = new System.Drawing.Point(390, 75);
            this.txtCodCli.MaxLength = 6;
            this.txtCodCli.Name = "txtCodCli";
            this.txtCodCli.Size = new System.Drawing.Size(82, 23);
            this.txtCodCli.TabIndex = 3;
            this.txtCodCli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCodCli_KeyPress);
            // 
            // lblPort
            // 
            this.lblPort.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPort.ForeColor = System.Drawing.Color.DimGray;
            this.lblPort.Location = new System.Drawing.Point(319, 52);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(62, 20);
            this.lblPort.TabIndex = 8;
            this.lblPort.Text = "Port";
            this.lblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtPort
            // 
            this.txtPort.Font = new System.Drawing.Font("Arial", 10F);
            this.txtPort.ForeColor = System.Drawing.Color.DimGray;
            this.txtPort.Location = new System.Drawing.Point(319, 75);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(62, 23);
            this.txtPort.TabIndex = 4;
            // 
            // lblType
            // 
            this.lblType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblType.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Location = new System.Drawing.Point(390, 3);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(165, 20);
            this.lblType.TabIndex = 9;
            this.lblType.Text = "_Type";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEncryption
            // 
            this.lblEncryption.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.lblEncryption.Location = new System.Drawing.Point(133, 102);
            this.lblEncryption.Name = "lblEncryption";
            this.lblEncryption.Size = new System.Drawing.Size(121, 20);
            this.lblEncryption.TabIndex = 17;
            this.lblEncryption.Text = "Encryption";
            this.lblEncryption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKey
            // 
            this.lblKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblKey.ForeColor = System.Drawing.Color.DimGray;
            this.lblKey.Location = new System.Drawing.Point(368, 102);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(187, 20);
            this.lblKey.TabIndex = 16;
            this.lblKey.Text = "key";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("Arial", 12F);
            this.txtKey.ForeColor = System.Drawing.Color.DimGray;
            this.txtKey.Location = new System.Drawing.Point(258, 125);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(287, 26);
            this.txtKey.TabIndex = 15;
            this.txtKey.Visible = false;
            // 
            // cmbEncryption
            // 
            this.cmbEncryption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEncryption.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbEncryption.ForeColor = System.Drawing.Color.DimGray;
            this.cmbEncryption.FormattingEnabled = true;
            this.cmbEncryption.Items.AddRange(new object[] {
            "Nessuno",
            "128 bit",
            "162 bit",
            "256 bit"});
            this.cmbEncryption.Location = new System.Drawing.Point(133, 125);
            this.cmbEncryption.Name = "cmbEncryption";
            this.cmbEncryption.Size = new System.Drawing.Size(107, 26);
            this.cmbEncryption.TabIndex = 5;
            this.cmbEncryption.SelectedIndexChanged += new System.EventHandler(this.cmbEncryption_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.lblBckDial);
            this.panel1.Controls.Add(this.cmbBckDial);
            this.panel1.Controls.Add(this.pnlUserImg);
            this.panel1.Controls.Add(this.ckbEsadecimale);
            this.panel1.Controls.Add(this.lblLabel);
            this.panel1.Controls.Add(this.txtLabel);
            this.panel1.Controls.Add(this.lblEncryption);
            this.panel1.Controls.Add(this.lblKey);
            this.panel1.Controls.Add(this.cmbEncryption);
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Controls.Add(this.lblPort);
            this.panel1.Controls.Add(this.txtPort);
            this.panel1.Controls.Add(this.lblCodCli);
            this.panel1.Controls.Add(this.txtCodCli);
            this.panel1.Controls.Add(this.lblAddress);
            this.panel1.Controls.Add(this.txtAddress);
            this.panel1.Controls.Add(this.cmbType);
            this.panel1.Controls.Add(this.txtKey);
            this.panel1.Controls.Add(this.txtKeyHex);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(561, 185);
            this.panel1.TabIndex = 18;
            // 
            // pnlUserImg
            // 
            this.pnlUserImg.BackColor = System.Drawing.Color.Transparent;
            this.pnlUserImg.BackgroundImage = global::PanelAnchise.Properties.Resources.user_empty;
            this.pnlUserImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlUserImg.Location = new System.Drawing.Point(11, 6);
            this.pnlUserImg.Name = "pnlUserImg";
            this.pnlUserImg.Size = new System.Drawing.Size(113, 100);
            this.pnlUserImg.TabIndex = 20;
            // 
            // ckbEsadecimale
            // 
            this.ckbEsadecimale.ForeColor = System.Drawing.Color.DimGray;
            this.ckbEsadecimale.Location = new System.Drawing.Point(246, 105);
            this.ckbEsadecimale.Name = "ckbEsadecimale";
            this.ckbEsadecimale.Size = new System.Drawing.Size(102, 17);
            this.ckbEsadecimale.TabIndex = 7;
            this.ckbEsadecimale.Text = "_Hex";
            this.ckbEsadecimale.UseVisualStyleBackColor = true;
            this.ckbEsadecimale.CheckedChanged += new System.EventHandler(this.ckbEsadecimale_CheckedChanged);
            // 
            // lblLabel
            // 
            this.lblLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLabel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLabel.Location = new System.Drawing.Point(133, 4);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(251, 20);
            this.lblLabel.TabIndex = 19;
            this.lblLabel.Text = "_Label";
            this.lblLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtLabel
            // 
            this.txtLabel.Font = new System.Drawing.Font("Arial", 10F);
            this.txtLabel.ForeColor = System.Drawing.Color.DimGray;
            this.txtLabel.Location = new System.Drawing.Point(133, 27);
            this.txtLabel.MaxLength = 20;
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(251, 23);
            this.txtLabel.TabIndex = 0;
            // 
            // txtKeyHex
            // 
            this.txtKeyHex.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.txtKeyHex.ForeColor = System.Drawing.Color.Crimson;
            this.txtKeyHex.Location = new System.Drawing.Point(246, 125);
            this.txtKeyHex.MaxLength = 96;
            this.txtKeyHex.Name = "txtKeyHex";
            this.txtKeyHex.Size = new System.Drawing.Size(309, 26);
            this.txtKeyHex.TabIndex = 6;
            this.txtKeyHex.Text = "12345678901234567890123456789012";
            this.txtKeyHex.Visible = false;
            // 
            // lblBckDial
            // 
            this.lblBckDial.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblBckDial.ForeColor = System.Drawing.Color.DimGray;
            this.lblBckDial.Location = new System.Drawing.Point(133, 158);
            this.lblBckDial.Name = "lblBckDial";
            this.lblBckDial.Size = new System.Drawing.Size(156, 20);
            this.lblBckDial.TabIndex = 22;
            this.lblBckDial.Text = "_Contact IFMDIAL BackUp";
            this.lblBckDial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbBckDial
            // 
            this.cmbBckDial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBckDial.Font = new System.Drawing.Font("Arial", 10F);
            this.cmbBckDial.ForeColor = System.Drawing.Color.DimGray;
            this.cmbBckDial.FormattingEnabled = true;
            this.cmbBckDial.Items.AddRange(new object[] {
            "Niente",
            "Mail",
            "SIA IP"});
            this.cmbBckDial.Location = new System.Drawing.Point(390, 157);
            this.cmbBckDial.Name = "cmbBckDial";
            this.cmbBckDial.Size = new System.Drawing.Size(165, 24);
            this.cmbBckDial.TabIndex = 21;
            // 
            // IPModuleAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "IPModuleAddress";
            this.Size = new System.Drawing.Size(561, 185);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
