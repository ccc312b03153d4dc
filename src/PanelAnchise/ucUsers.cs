/*
 * Lets an operator browse, add, edit and delete user slots in the shared in-memory structure
 * passed to the constructor. The list view shows one tile per present slot, plus an add tile for
 * operators whose level is the first code. Selecting a tile writes the form back into the
 * previously open slot, then loads the chosen slot into the edit panel. Current_user links these
 * steps: it holds the open slot index or -1, and the selection, add, delete and close paths check
 * it first. When the handle is destroyed, the open slot is written back and saved through
 * Database, and the logged-in operator's copy is refreshed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace PanelAnchise
{
    /// <summary>
    /// User Control dedicata alla gestione d'utenti
    /// </summary>
    public class ucUsers : System.Windows.Forms.UserControl
    {
        #region Variabili private

        /// <summary>
        /// Gates the write-back and save in OnHandleDestroyed; when false, edits to the open slot
        /// stay only in the form.
        /// </summary>
        bool AggiornaStruttura = true;
        /// <summary>
        /// This starting instance is replaced in the constructor by the main window's data, so
        /// string lookups must run after that assignment.
        /// </summary>
        globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Tag of the add-new tile. Slot tiles carry their index as text, so this value never
        /// collides with a slot.
        /// </summary>
        string NEW_TAG = "_new";
        private FormMain _Main;
        private AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        private int[] _A;
        /// <summary>
        /// Index into _Ram_Globale.User of the slot shown in the edit panel, or -1 when none is
        /// open. A value of -1 stops FormToStruct from writing to a stale slot.
        /// </summary>
        private int Current_user;
        /// <summary>
        /// Order matters: index 0 is the level allowed to edit others, add users and delete. The
        /// combo rows and the type images follow the same order.
        /// </summary>
        string[] USER_LEVEL = new string[] { "AM", "AD", "UB", "MN" };
        private System.Windows.Forms.ImageList imageListGrid;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ListView lwUser;
        private System.Windows.Forms.Panel pnlEdit;
        private System.Windows.Forms.TextBox txtDigit;
        private MetroFramework.Controls.MetroButton metroButton1;
        private System.Windows.Forms.Label lblDigit;
        private System.Windows.Forms.ComboBox cmbLevel;
        private System.Windows.Forms.Label lblLevel;
        private System.Windows.Forms.TextBox txtPassword;
        private MetroFramework.Controls.MetroButton btnShow;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.PictureBox imgUserType;
        private System.Windows.Forms.ImageList ilUserType;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.PictureBox imgDelete;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Custom Methods
        public ucUsers(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            // Must run first because every later step touches the designer-created controls.
            InitializeComponent();

            // Istanzio riferimento alla finestra principale
            _Main = Main;

            _Ram_Globale = Ram_Globale;
            _A = A;
            // Taken from the main window before ImpostaLingua and RiempiComboLevel, which read
            // StringheGlobali from it.
            _DatiGlobali = _Main._DatiGlobali;
            // Starts with no slot open, so the first selection has nothing to write back.
            Current_user = -1;

            // Imposto le scritte
            ImpostaLingua();

            // Impostazione grafica
            ImpostaGrafica();

            // Riempo la combo
            RiempiComboLevel(ref cmbLevel, "AM");

            // Riempio la listview
            RiempiUserList(ref lwUser, 0, 0);
        }
        /// <summary>
        /// Segue le inidicazioni dei testi forniti dagli strumenti di Sydatro
        /// </summary>
        private void ImpostaLingua()
        {
            // Each label gets its text from the global string table by id, 101 to 104, under the
            // same first argument 220.
            lblUsername.Text = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 101, true);
            lblPassword.Text = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 102, true);
            lblLevel.Text = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 104, true);
            lblDigit.Text = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 103, true);
        }
        /// <summary>
        /// Aggiorna la grafica al tocco e aggionamento
        /// </summary>
        private void ImpostaGrafica()
        {

            // Applies the shared palette and fonts, then forces a repaint so the new styles show
            // at once.
            AnchiseGraphics.SetDefaultColor(lwUser);
            AnchiseGraphics.SetDefaultTextStyle(lwUser);

            AnchiseGraphics.SetDefaultTextStyle(lblDigit);
            AnchiseGraphics.SetDefaultTextStyle(lblLevel);
            AnchiseGraphics.SetDefaultTextStyle(lblPassword);
            AnchiseGraphics.SetDefaultTextStyle(lblUsername);

            AnchiseGraphics.SetDefaultTextBoxStyle(txtDigit);
            AnchiseGraphics.SetDefaultTextBoxStyle(txtPassword);
            AnchiseGraphics.SetDefaultTextBoxStyle(txtUsername);
            AnchiseGraphics.SetDefaultTextBoxStyle(cmbLevel);

            this.Refresh();
            this.Invalidate();
        }
        /// <summary>
        /// Trasferisce i dati dalla struttura dati alla form
        /// </summary>
        /// <param name="p"></param>
        private void StructToForm(int p)
        {
            // Slot 0 is treated as the fixed top-level account, so its level combo is locked.
            // _IsCA compares the logged-in IDUser with the slot index, which assumes both use the
            // same numbering.
            bool _IsAM = (p == 0); // User("AM") non editabile
            bool _IsCA = (_Ram_Globale.CurrentUser.IDUser == p); // User editabile solo dal corrente

            if (_IsAM)
                cmbLevel.SelectedValue = USER_LEVEL[0];

            cmbLevel.Enabled = !_IsAM;
            // Example: a logged-in operator at the first level, viewing slot 3, gets an enabled
            // panel and the delete icon. A "UB" operator with IDUser 5 viewing slot 3 gets a
            // disabled panel and no icon. The same operator viewing slot 5 can edit it but not
            // delete it.
            pnlEdit.Enabled = (_Ram_Globale.CurrentUser.LVLUSER == USER_LEVEL[0]) | _IsCA;

            imgDelete.Visible = (!_IsAM & !_IsCA) && (_Ram_Globale.CurrentUser.LVLUSER == USER_LEVEL[0]); // Cancella utente abilitato solo per ADMINISTRADTOR

            txtUsername.Text = _Ram_Globale.User[p].Username;

            txtPassword.Text = _Ram_Globale.User[p].Password;

            // The combo is rebuilt before its value is set, so SelectedValue finds the row whose
            // Indice equals the stored level code.
            RiempiComboLevel(ref cmbLevel, _Ram_Globale.User[p].LVLUSER);
            cmbLevel.SelectedValue = _Ram_Globale.User[p].LVLUSER;


            txtDigit.Text = _Ram_Globale.User[p].Pin_Panel;
        }
        /// <summary>
        /// Trasferisce i dati dalla form alla struttura dati
        /// </summary>
        /// <param name="oldRow"></param>
        private void FormToStruct(int oldRow)
        {
            // Writes back to the slot in the argument, which callers pass as the previously open
            // slot before Current_user changes.
            _Ram_Globale.User[oldRow].Username = txtUsername.Text;
            _Ram_Globale.User[oldRow].Password = txtPassword.Text;
            _Ram_Globale.User[oldRow].LVLUSER = cmbLevel.SelectedValue.ToString();
            // Level_SW is rebuilt from scratch as 50 flag characters. It is all "0" for the "UB"
            // and "MN" levels, and all "1" for any other value, the placeholder "0" row included.
            _Ram_Globale.User[oldRow].Level_SW = "";

            if (_Ram_Globale.User[oldRow].LVLUSER == "UB" || _Ram_Globale.User[oldRow].LVLUSER == "MN")
            {
                for (int i = 0; i < 50; i++)
                    _Ram_Globale.User[oldRow].Level_SW += "0";
            }
            else
            {
                for (int i = 0; i < 50; i++)
                    _Ram_Globale.User[oldRow].Level_SW += "1";
            }
            // Only the text box is stored, and its MaxLength limits the PIN to 5 characters.
            _Ram_Globale.User[oldRow].Pin_Panel = txtDigit.Text;
        }
        /// <summary>
        /// Riepie la combo dei livelli utente
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="user"></param>
        public void RiempiComboLevel(ref ComboBox cb, string user = "AM")
        {
            // Builds a two-column table: Indice holds the level code and Descrizione the
            // translated text. A leading "0" row sits ahead of the four codes, so row index =
            // level position + 1. For example, "UB" is row 3.
            DataSet ds = new DataSet();
            ds.Tables.Add();

            int u = Array.IndexOf(USER_LEVEL, user);

            DataColumn dtCol1 = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn dtCol2 = new DataColumn("Descrizione", Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dtCol1);
            ds.Tables[0].Columns.Add(dtCol2);

            ///creo la riga Nessuno
            object[] CustomRow0 = new object[2];
            CustomRow0[0] = "0";
            CustomRow0[1] = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 107, true);

            ds.Tables[0].Rows.Add(CustomRow0);

            object[] CustomRow = new object[2];
            CustomRow[0] = "AM";
            CustomRow[1] = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 108, true);

            ds.Tables[0].Rows.Add(CustomRow);

            object[] CustomRow1 = new object[2];
            CustomRow1[0] = "AD";
            CustomRow1[1] = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 109, true);

            ds.Tables[0].Rows.Add(CustomRow1);

            object[] CustomRow2 = new object[2];
            CustomRow2[0] = "UB";
            CustomRow2[1] = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 110, true);

            ds.Tables[0].Rows.Add(CustomRow2);

            object[] CustomRow3 = new object[2];
            CustomRow3[0] = "MN";
            CustomRow3[1] = StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 111, true);

            ds.Tables[0].Rows.Add(CustomRow3);

            object[] CustomRow4 = new object[2];

            // Binding the table and setting index 0 raises SelectedIndexChanged, so the type image
            // resets to the placeholder until a value is chosen.
            cb.DataSource = ds.Tables[0];
            cb.SelectedIndex = 0;
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Riempie la listview degli utenti
        /// </summary>
        /// <param name="lw"></param>
        /// <param name="nCent"></param>
        /// <param name="LoopNum"></param>
        public void RiempiUserList(ref ListView lw, byte nCent, byte LoopNum)
        {
            // Rebuilt from scratch over all 1000 slots. Callers reselect afterwards, because the
            // old items and their selection are gone.
            lw.Items.Clear();
            string CurrentUserName = "";
            ListViewItem item1;

            for (int j = 0; j < 1000; j++)
            {
                // Se non sono l'admin e se l'utente corrente è in posizione 0 (cioè non è l'ammin) allora non aggiungerlo alla selezione
                if ((_Ram_Globale.CurrentUser.IDUser != 0) && (j == 0))
                    continue;

                // A slot with no name is listed by its padded index. For example, slot 7 shows as
                // "User 007".
                if (_Ram_Globale.User[j].Username != null && _Ram_Globale.User[j].Username != "")
                    CurrentUserName = _Ram_Globale.User[j].Username;
                else
                    CurrentUserName = "User " + j.ToString("000");

                // Only present slots get a tile. Each uses image 0 and stores its slot index as
                // text in Tag, which the selection handler parses back.
                if (_Ram_Globale.User[j].isPresent)
                {
                    ListViewItem item = new ListViewItem(CurrentUserName, 0);
                    item.Tag = j.ToString();
                    lw.Items.Add(item);
                    item.ForeColor = Color.DimGray;
                    item.BackColor = Color.WhiteSmoke;
                }
            }

            // Aggiunge la voce "nuovo utente" all'elenco
            if (_Ram_Globale.CurrentUser.LVLUSER != USER_LEVEL[0])
                return;

            item1 = new ListViewItem(StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 112, true), 2);
            item1.Tag = NEW_TAG;
            lw.Items.Add(item1);
            item1.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            item1.BackColor = AnchiseGraphics.praesidia_bk_color_light;
        }
        /// <summary>
        /// Azioni da svolgere al cambio riga selezionato
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when a selection is cleared. In that case the loop
            // finds nothing, the panel stays hidden, and Current_user keeps its last value.
            ListView lw = (ListView)sender;

            // Se ho appena editato un campo aggiorna il campo della struct corrispondente
            if (Current_user >= 0)
                FormToStruct(Current_user);

            // Nascondo la selezione del precedente item
            lw.HideSelection = false;
            pnlEdit.Visible = false;

            foreach (ListViewItem item1 in lw.Items)
            {
                // Se ho cliccado sulla voce ("Aggiungi nuovo") allora
                if ((item1.Tag == NEW_TAG) && item1.Selected)
                {
                    AggiungiUser();
                    break;
                }
                else if (item1.Selected)
                {
                    Current_user = Convert.ToInt32(item1.Tag);
                    // Image 1 is the edit icon. The panel is placed 100 px below the tile's top,
                    // spans pnlMain's width, and keeps its height.
                    item1.ImageIndex = 1;
                    pnlEdit.Location = new System.Drawing.Point(0, item1.Position.Y + 100);
                    pnlEdit.Size = new Size(pnlMain.Size.Width, pnlEdit.Size.Height);
                    pnlEdit.Visible = true;
                    break;
                }
                else if (item1.Tag != NEW_TAG)
                    item1.ImageIndex = 0;

            }

            // Se non sono selezionato un nuovo user allora leggi i dati da struttura e mostrali a video
            if (Current_user >= 0)
            {
                // Loads the chosen slot, which also updates permissions and the level combo
                // through StructToForm.
                StructToForm(Current_user);
            }



        }
        /// <summary>
        /// Mostra o nasconde la password
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Flips masking so the stored password shows as plain text or dots.
            if (txtPassword.UseSystemPasswordChar)
                txtPassword.UseSystemPasswordChar = false;
            else
                txtPassword.UseSystemPasswordChar = true;
        }
        /// <summary>
        /// Mostra o nasconde il Pin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void metroButton1_Click(object sender, EventArgs e)
        {
            // Same toggle for the PIN field, which starts masked from the designer.
            if (txtDigit.UseSystemPasswordChar)
                txtDigit.UseSystemPasswordChar = false;
            else
                txtDigit.UseSystemPasswordChar = true;
        }
        /// <summary>
        /// Azioni da svolgere al cambio del tipo di utente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo row index picks the image directly: 0 is the placeholder, and rows 1 to 4
            // match the designer keys Admin, Advance, User and Maintenance in USER_LEVEL order.
            imgUserType.Image = ilUserType.Images[cmbLevel.SelectedIndex];
        }
        /// <summary>
        /// Elimina l'utente
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void imgDelete_Click(object sender, EventArgs e)
        {
            // EliminaUser does its own guarding, so clicks on protected slots do nothing.
            EliminaUser();
        }
        /// <summary>
        /// Azioni da svolgere all'uscita della control
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Runs only when a slot is open. After an add or delete, Current_user is -1 and
            // nothing is written back here.
            if (Current_user >= 0)
            {
                if (AggiornaStruttura)
                {
                    // The form goes into the struct before the save, so the last edits are
                    // included.
                    FormToStruct(Current_user);
                    ///salvo l'utente
                    Database.SalvaUtente(_Ram_Globale);
                    ///aggiorno l utente loggato
                    for (int i = 0; i < 1000; i++)
                    {
                        if (_Ram_Globale.User[i].isPresent)
                        {
                            // Finds the logged-in operator's slot by matching IDUser, so a
                            // rename in this session still finds the slot.
                            if (_Ram_Globale.CurrentUser.IDUser == _Ram_Globale.User[i].IDUser)
                            {

                                // A changed PIN triggers a yes/no prompt, using string 106. On
                                // yes, the new PIN is copied to every node: 20 clusters times 49
                                // nodes, 980 entries.
                                if (_Ram_Globale.CurrentUser.Pin_Panel != _Ram_Globale.User[i].Pin_Panel)
                                {
                                    DialogResult result;
                                    result = MessageBox.Show(StringheFunct.CercaStringa(220, _DatiGlobali.StringheGlobali, 106, true), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (result == DialogResult.Yes)
                                    {
                                        ///aggiorno PIN di tutte le centrali
                                        for (int cl = 0; cl < 20; cl++)
                                        {
                                            for (int n = 0; n < 49; n++)
                                            {
                                                _Ram_Globale.LanCluster[cl].Nodo[n].Pin_Panel = _Ram_Globale.User[i].Pin_Panel;
                                            }
                                        }
                                    }
                                }


                                // Refreshes the logged-in copy so later permission checks see the
                                // edited name, password, level and PIN.
                                _Ram_Globale.CurrentUser.Username = _Ram_Globale.User[i].Username;
                                _Ram_Globale.CurrentUser.Password = _Ram_Globale.User[i].Password;
                                _Ram_Globale.CurrentUser.Level_SW = _Ram_Globale.User[i].Level_SW;
                                _Ram_Globale.CurrentUser.LVLUSER = _Ram_Globale.User[i].LVLUSER;
                                _Ram_Globale.CurrentUser.Pin_Panel = _Ram_Globale.User[i].Pin_Panel;
                                break;
                            }
                        }
                    }
                }
            }

            // Called last, so the base teardown runs after the data is stored.
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Ridsegna la listview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Keeps the system drawing. The handler only takes effect if owner drawing is switched
            // on.
            e.DrawDefault = true;
        }
        /// <summary>
        /// Aggiunge un nuovo utente
        /// </summary>
        public void AggiungiUser()
        {
            // Se ho appena editato un campo aggiorna il campo della struct corrispondente
            if (Current_user >= 0)
                FormToStruct(Current_user);

            // Questo mi serve per evitare la FormToStruct dell'Handledestroyed
            Current_user = -1;

            // Takes the first free slot. For example, with slots 0 to 4 present, t is 5 and the
            // name becomes "User 5", unpadded, unlike the list fallback.
            int t = -1;

            for (int i = 0; i < 1000; i++)
            {
                if (!_Ram_Globale.User[i].isPresent)
                {
                    t = i;
                    break;
                }
            }

            // Fills defaults for level, password, PIN and RQP. Level_SW is left as it was until
            // FormToStruct runs for this slot.
            _Ram_Globale.User[t].isPresent = true;
            _Ram_Globale.User[t].Password = "1234";
            _Ram_Globale.User[t].Username = "User " + t.ToString();
            _Ram_Globale.User[t].LVLUSER = "UB";
            _Ram_Globale.User[t].Pin_Panel = "00004";
            _Ram_Globale.User[t].RQP = "0";

            // Rebuilds the list first, so the new tile exists. StructToForm then fills the still
            // hidden panel; because Current_user is -1, the name change does not touch any tile.
            RiempiUserList(ref lwUser, 0, 0);

            StructToForm(t);
        }
        /// <summary>
        /// Elimina un utente
        /// </summary>
        public void EliminaUser()
        {

            if (Current_user <= 0 || Current_user == _Ram_Globale.CurrentUser.IDUser) //impedisco la cancellazione di admin e dell'utente corrente
                return;

            // Frees the slot for reuse by AggiungiUser and resets its name to the index plus one
            // without a space. For example, slot 4 becomes "User5".
            _Ram_Globale.User[Current_user].isPresent = false;
            _Ram_Globale.User[Current_user].Password = "";
            _Ram_Globale.User[Current_user].Username = "User" + (Current_user + 1).ToString();
            // Saved here: with no account open, leaving the view saves nothing.
            Database.SalvaUtente(_Ram_Globale);
            // Clearing Current_user stops the next selection change and the teardown from writing
            // the form into the freed slot.
            Current_user = -1;
            pnlEdit.Visible = false;

            RiempiUserList(ref lwUser, 0, 0);
        }
        /// <summary>
        /// Aggiorna la lista degli utenti, al cambiamento del nome
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUsername_TextChanged(object sender, EventArgs e)
        {
            // Renames the open user's tile live as the name is typed. The add tile's tag never
            // equals a slot number, and -1 matches no tile.
            foreach (ListViewItem item in lwUser.Items)
                if (item.Tag.ToString() == Current_user.ToString())
                {
                    item.Text = txtUsername.Text;
                }
        }
        /// <summary>
        /// Disegna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlEdit_Paint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            // Draws a 2-px separator in the secondary colour along the panel's top edge.
            e.Graphics.DrawLine(new Pen(new SolidBrush(AnchiseGraphics.praesidia_color_secondary), 2), new Point(pnlEdit.ClientRectangle.Left, pnlEdit.ClientRectangle.Top), new Point(pnlEdit.ClientRectangle.Right, pnlEdit.ClientRectangle.Top));
        }
        #endregion

        // Metodi del designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the image lists created on the designer container, then lets the base class
            // release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucUsers));
            this.imageListGrid = new System.Windows.Forms.ImageList(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lwUser = new System.Windows.Forms.ListView();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.imgDelete = new System.Windows.Forms.PictureBox();
            this.imgUserType = new System.Windows.Forms.PictureBox();
            this.txtDigit = new System.Windows.Forms.TextBox();
            this.metroButton1 = new MetroFramework.Controls.MetroButton();
            this.lblDigit = new System.Windows.Forms.Label();
            this.cmbLevel = new System.Windows.Forms.ComboBox();
            this.lblLevel = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnShow = new MetroFramework.Controls.MetroButton();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.ilUserType = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUserType)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListGrid
            // 
            this.imageListGrid.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListGrid.ImageStream")));
            this.imageListGrid.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListGrid.Images.SetKeyName(0, "Uncheked.gif");
            this.imageListGrid.Images.SetKeyName(1, "Checked.gif");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "UserList.gif");
            this.imageList.Images.SetKeyName(1, "UserListEdit.gif");
            this.imageList.Images.SetKeyName(2, "UserListAdd.gif");
            // 
            // lwUser
            // 
            this.lwUser.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lwUser.BackgroundImageTiled = true;
            this.lwUser.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lwUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lwUser.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lwUser.ForeColor = System.Drawing.Color.White;
            this.lwUser.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lwUser.HideSelection = false;
            this.lwUser.LargeImageList = this.imageList;
            this.lwUser.Location = new System.Drawing.Point(0, 0);
            this.lwUser.Margin = new System.Windows.Forms.Padding(5);
            this.lwUser.Name = "lwUser";
            this.lwUser.Size = new System.Drawing.Size(1116, 609);
            this.lwUser.TabIndex = 148;
            this.lwUser.TileSize = new System.Drawing.Size(300, 300);
            this.lwUser.UseCompatibleStateImageBehavior = false;
            this.lwUser.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // pnlEdit
            // 
            this.pnlEdit.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlEdit.Controls.Add(this.imgDelete);
            this.pnlEdit.Controls.Add(this.imgUserType);
            this.pnlEdit.Controls.Add(this.txtDigit);
            this.pnlEdit.Controls.Add(this.metroButton1);
            this.pnlEdit.Controls.Add(this.lblDigit);
            this.pnlEdit.Controls.Add(this.cmbLevel);
            this.pnlEdit.Controls.Add(this.lblLevel);
            this.pnlEdit.Controls.Add(this.txtPassword);
            this.pnlEdit.Controls.Add(this.btnShow);
            this.pnlEdit.Controls.Add(this.lblUsername);
            this.pnlEdit.Controls.Add(this.lblPassword);
            this.pnlEdit.Controls.Add(this.txtUsername);
            this.pnlEdit.ForeColor = System.Drawing.Color.DimGray;
            this.pnlEdit.Location = new System.Drawing.Point(3, 473);
            this.pnlEdit.Name = "pnlEdit";
            this.pnlEdit.Size = new System.Drawing.Size(1113, 120);
            this.pnlEdit.TabIndex = 156;
            this.pnlEdit.Visible = false;
            this.pnlEdit.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlEdit_Paint);
            // 
            // imgDelete
            // 
            this.imgDelete.BackColor = System.Drawing.Color.Transparent;
            this.imgDelete.Image = global::PanelAnchise.Properties.Resources.UserListDelete;
            this.imgDelete.Location = new System.Drawing.Point(830, 30);
            this.imgDelete.Name = "imgDelete";
            this.imgDelete.Size = new System.Drawing.Size(61, 61);
            this.imgDelete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgDelete.TabIndex = 167;
            this.imgDelete.TabStop = false;
            this.imgDelete.Click += new System.EventHandler(this.imgDelete_Click);
            // 
            // imgUserType
            // 
            this.imgUserType.BackColor = System.Drawing.Color.Transparent;
            this.imgUserType.Location = new System.Drawing.Point(29, 30);
            this.imgUserType.Name = "imgUserType";
            this.imgUserType.Size = new System.Drawing.Size(61, 61);
            this.imgUserType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgUserType.TabIndex = 166;
            this.imgUserType.TabStop = false;
            // 
            // txtDigit
            // 
            this.txtDigit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDigit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtDigit.Location = new System.Drawing.Point(535, 71);
            this.txtDigit.MaxLength = 5;
            this.txtDigit.Name = "txtDigit";
            this.txtDigit.Size = new System.Drawing.Size(212, 20);
            this.txtDigit.TabIndex = 165;
            this.txtDigit.UseSystemPasswordChar = true;
            // 
            // metroButton1
            // 
            this.metroButton1.BackColor = System.Drawing.Color.DimGray;
            this.metroButton1.BackgroundImage = global::PanelAnchise.Properties.Resources.view;
            this.metroButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.metroButton1.ForeColor = System.Drawing.Color.White;
            this.metroButton1.Location = new System.Drawing.Point(753, 69);
            this.metroButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.metroButton1.Name = "metroButton1";
            this.metroButton1.Size = new System.Drawing.Size(24, 22);
            this.metroButton1.TabIndex = 164;
            this.metroButton1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.metroButton1.UseCustomBackColor = true;
            this.metroButton1.UseCustomForeColor = true;
            this.metroButton1.UseSelectable = true;
            this.metroButton1.Click += new System.EventHandler(this.metroButton1_Click);
            // 
            // lblDigit
            // 
            this.lblDigit.BackColor = System.Drawing.Color.Transparent;
            this.lblDigit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDigit.ForeColor = System.Drawing.Color.DimGray;
            this.lblDigit.Location = new System.Drawing.Point(417, 69);
            this.lblDigit.Name = "lblDigit";
            this.lblDigit.Size = new System.Drawing.Size(112, 22);
            this.lblDigit.TabIndex = 163;
            this.lblDigit.Text = "_Digit";
            this.lblDigit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbLevel
            // 
            this.cmbLevel.BackColor = System.Drawing.Color.White;
            this.cmbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLevel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbLevel.ForeColor = System.Drawing.Color.Black;
            this.cmbLevel.FormattingEnabled = true;
            this.cmbLevel.Items.AddRange(new object[] {
            "Uscita Generica",
            "Uscita Allarme incendio",
            "Uscita Guasto",
            "Uscita Estinzione",
            "Uscita comunicatore remoto di allarme",
            "Uscita Comunicatore remoto di Guasto"});
            this.cmbLevel.Location = new System.Drawing.Point(199, 69);
            this.cmbLevel.Name = "cmbLevel";
            this.cmbLevel.Size = new System.Drawing.Size(212, 22);
            this.cmbLevel.TabIndex = 162;
            this.cmbLevel.SelectedIndexChanged += new System.EventHandler(this.cmbLevel_SelectedIndexChanged);
            // 
            // lblLevel
            // 
            this.lblLevel.BackColor = System.Drawing.Color.Transparent;
            this.lblLevel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblLevel.ForeColor = System.Drawing.Color.DimGray;
            this.lblLevel.Location = new System.Drawing.Point(96, 67);
            this.lblLevel.Name = "lblLevel";
            this.lblLevel.Size = new System.Drawing.Size(97, 22);
            this.lblLevel.TabIndex = 161;
            this.lblLevel.Text = "_Level";
            this.lblLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPassword
            // 
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtPassword.Location = new System.Drawing.Point(535, 30);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(212, 20);
            this.txtPassword.TabIndex = 160;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.DimGray;
            this.btnShow.BackgroundImage = global::PanelAnchise.Properties.Resources.view;
            this.btnShow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShow.ForeColor = System.Drawing.Color.White;
            this.btnShow.Location = new System.Drawing.Point(753, 30);
            this.btnShow.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(24, 22);
            this.btnShow.TabIndex = 159;
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnShow.UseCustomBackColor = true;
            this.btnShow.UseCustomForeColor = true;
            this.btnShow.UseSelectable = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // lblUsername
            // 
            this.lblUsername.BackColor = System.Drawing.Color.Transparent;
            this.lblUsername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblUsername.ForeColor = System.Drawing.Color.DimGray;
            this.lblUsername.Location = new System.Drawing.Point(96, 28);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(97, 22);
            this.lblUsername.TabIndex = 156;
            this.lblUsername.Text = "_Username";
            this.lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.Transparent;
            this.lblPassword.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPassword.ForeColor = System.Drawing.Color.DimGray;
            this.lblPassword.Location = new System.Drawing.Point(417, 28);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(112, 22);
            this.lblPassword.TabIndex = 157;
            this.lblPassword.Text = "_Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUsername
            // 
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUsername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtUsername.Location = new System.Drawing.Point(199, 30);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(212, 20);
            this.txtUsername.TabIndex = 158;
            this.txtUsername.TextChanged += new System.EventHandler(this.txtUsername_TextChanged);
            // 
            // ilUserType
            // 
            this.ilUserType.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilUserType.ImageStream")));
            this.ilUserType.TransparentColor = System.Drawing.Color.Transparent;
            this.ilUserType.Images.SetKeyName(0, "UserList.gif");
            this.ilUserType.Images.SetKeyName(1, "Admin.gif");
            this.ilUserType.Images.SetKeyName(2, "Advance.gif");
            this.ilUserType.Images.SetKeyName(3, "User.gif");
            this.ilUserType.Images.SetKeyName(4, "Maintenance.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlEdit);
            this.pnlMain.Controls.Add(this.lwUser);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 20);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1116, 609);
            this.pnlMain.TabIndex = 157;
            // 
            // ucUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "ucUsers";
            this.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.Size = new System.Drawing.Size(1116, 629);
            this.pnlEdit.ResumeLayout(false);
            this.pnlEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgUserType)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        // END - Designer
    }
}
