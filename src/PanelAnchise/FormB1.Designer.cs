using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class FormB1
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNote1 = new System.Windows.Forms.TextBox();
            this.txtNomeDoc6 = new System.Windows.Forms.TextBox();
            this.txtNomeDoc5 = new System.Windows.Forms.TextBox();
            this.txtNomeDoc4 = new System.Windows.Forms.TextBox();
            this.txtNomeDoc3 = new System.Windows.Forms.TextBox();
            this.txtNomeDoc2 = new System.Windows.Forms.TextBox();
            this.txtNomeDoc1 = new System.Windows.Forms.TextBox();
            this.txtCommUbicazione = new System.Windows.Forms.TextBox();
            this.txtCommIndirizzo = new System.Windows.Forms.TextBox();
            this.txtCommRag = new System.Windows.Forms.TextBox();
            this.ckbInfoCommNo = new System.Windows.Forms.CheckBox();
            this.ckbSoluzioneDiffNo = new System.Windows.Forms.CheckBox();
            this.ckbDifformitaNo = new System.Windows.Forms.CheckBox();
            this.ckbInfoCommSi = new System.Windows.Forms.CheckBox();
            this.ckbSoluzioneDiffSi = new System.Windows.Forms.CheckBox();
            this.ckbDifformitaSi = new System.Windows.Forms.CheckBox();
            this.ckbDoc6 = new System.Windows.Forms.CheckBox();
            this.ckbDoc5 = new System.Windows.Forms.CheckBox();
            this.ckbDoc4 = new System.Windows.Forms.CheckBox();
            this.ckbDoc3 = new System.Windows.Forms.CheckBox();
            this.ckbDoc2 = new System.Windows.Forms.CheckBox();
            this.ckbDoc1 = new System.Windows.Forms.CheckBox();
            this.ckbEstinzione = new System.Windows.Forms.CheckBox();
            this.ckbRischio = new System.Windows.Forms.CheckBox();
            this.ckbIndustriale = new System.Windows.Forms.CheckBox();
            this.ckbCivile = new System.Windows.Forms.CheckBox();
            this.ckbAsd = new System.Windows.Forms.CheckBox();
            this.ckbIndirizzata = new System.Windows.Forms.CheckBox();
            this.ckbCollettiva = new System.Windows.Forms.CheckBox();
            this.ckbPaginaA3 = new System.Windows.Forms.CheckBox();
            this.ckbPaginaA2 = new System.Windows.Forms.CheckBox();
            this.ckbPaginaA4 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtA2NoteAzioni13 = new System.Windows.Forms.TextBox();
            this.txtA2NoteAzioni12 = new System.Windows.Forms.TextBox();
            this.txtA2NoteAzioni11 = new System.Windows.Forms.TextBox();
            this.txtA2NoteAzioni9 = new System.Windows.Forms.TextBox();
            this.txtA2NoteAzioni4 = new System.Windows.Forms.TextBox();
            this.txtA2NoteAzioni3 = new System.Windows.Forms.TextBox();
            this.txtA2NoteAzioni2 = new System.Windows.Forms.TextBox();
            this.txtA2NoteAzioni1 = new System.Windows.Forms.TextBox();
            this.ckbA2Check1 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check2 = new System.Windows.Forms.CheckBox();
            this.txt2GruppoVerificaFunz4 = new System.Windows.Forms.TextBox();
            this.txt2GruppoVerificaFunz3 = new System.Windows.Forms.TextBox();
            this.txt2GruppoVerificaFunz2 = new System.Windows.Forms.TextBox();
            this.txt2GruppoVerificaFunz1 = new System.Windows.Forms.TextBox();
            this.txt2GruppoVerificaNome4 = new System.Windows.Forms.TextBox();
            this.txt2GruppoVerificaNome3 = new System.Windows.Forms.TextBox();
            this.txt2GruppoVerificaNome2 = new System.Windows.Forms.TextBox();
            this.txt2GruppoVerificaNome1 = new System.Windows.Forms.TextBox();
            this.txtDataIntervento2 = new System.Windows.Forms.TextBox();
            this.txtNote2 = new System.Windows.Forms.TextBox();
            this.ckbA2Check7 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check6 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check5 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check3 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check4 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check10 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check13 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check12 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check11 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check9 = new System.Windows.Forms.CheckBox();
            this.ckbA2_1Check6 = new System.Windows.Forms.CheckBox();
            this.ckbA2_1Check5 = new System.Windows.Forms.CheckBox();
            this.ckbA2Check8 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckbA4_1Check14 = new System.Windows.Forms.CheckBox();
            this.ckbA4_1Check13 = new System.Windows.Forms.CheckBox();
            this.txtA4NoteAzioni2 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni12 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni11 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni10 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni9 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni8 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni7 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni3 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni4 = new System.Windows.Forms.TextBox();
            this.txtA4NoteAzioni1 = new System.Windows.Forms.TextBox();
            this.ckbA4AsdTime3 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check1 = new System.Windows.Forms.CheckBox();
            this.ckbA4AsdTime2 = new System.Windows.Forms.CheckBox();
            this.txt4GruppoVerificaFunz4 = new System.Windows.Forms.TextBox();
            this.txt4GruppoVerificaFunz3 = new System.Windows.Forms.TextBox();
            this.txt4GruppoVerificaFunz2 = new System.Windows.Forms.TextBox();
            this.txt4GruppoVerificaFunz1 = new System.Windows.Forms.TextBox();
            this.txt4GruppoVerificaNome4 = new System.Windows.Forms.TextBox();
            this.txt4GruppoVerificaNome3 = new System.Windows.Forms.TextBox();
            this.txt4GruppoVerificaNome2 = new System.Windows.Forms.TextBox();
            this.txt4GruppoVerificaNome1 = new System.Windows.Forms.TextBox();
            this.txtDataIntervento4 = new System.Windows.Forms.TextBox();
            this.txtNote4 = new System.Windows.Forms.TextBox();
            this.ckbA4AsdTime1 = new System.Windows.Forms.CheckBox();
            this.ckbA4_1Check8 = new System.Windows.Forms.CheckBox();
            this.ckbA4_1Check10 = new System.Windows.Forms.CheckBox();
            this.ckbA4_1Check7 = new System.Windows.Forms.CheckBox();
            this.ckbA4_1Check6 = new System.Windows.Forms.CheckBox();
            this.ckbA4_1Check5 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check6 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check5 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check15 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check4 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check2 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check3 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check9 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check14 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check13 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check11 = new System.Windows.Forms.CheckBox();
            this.ckbA4_1Check12 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check10 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check8 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check12 = new System.Windows.Forms.CheckBox();
            this.ckbA4Check7 = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnForw = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.flpDoc = new System.Windows.Forms.FlowLayoutPanel();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.flpDoc.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::PanelAnchise.Properties.Resources.B1;
            this.panel1.Controls.Add(this.txtNote1);
            this.panel1.Controls.Add(this.txtNomeDoc6);
            this.panel1.Controls.Add(this.txtNomeDoc5);
            this.panel1.Controls.Add(this.txtNomeDoc4);
            this.panel1.Controls.Add(this.txtNomeDoc3);
            this.panel1.Controls.Add(this.txtNomeDoc2);
            this.panel1.Controls.Add(this.txtNomeDoc1);
            this.panel1.Controls.Add(this.txtCommUbicazione);
            this.panel1.Controls.Add(this.txtCommIndirizzo);
            this.panel1.Controls.Add(this.txtCommRag);
            this.panel1.Controls.Add(this.ckbInfoCommNo);
            this.panel1.Controls.Add(this.ckbSoluzioneDiffNo);
            this.panel1.Controls.Add(this.ckbDifformitaNo);
            this.panel1.Controls.Add(this.ckbInfoCommSi);
            this.panel1.Controls.Add(this.ckbSoluzioneDiffSi);
            this.panel1.Controls.Add(this.ckbDifformitaSi);
            this.panel1.Controls.Add(this.ckbDoc6);
            this.panel1.Controls.Add(this.ckbDoc5);
            this.panel1.Controls.Add(this.ckbDoc4);
            this.panel1.Controls.Add(this.ckbDoc3);
            this.panel1.Controls.Add(this.ckbDoc2);
            this.panel1.Controls.Add(this.ckbDoc1);
            this.panel1.Controls.Add(this.ckbEstinzione);
            this.panel1.Controls.Add(this.ckbRischio);
            this.panel1.Controls.Add(this.ckbIndustriale);
            this.panel1.Controls.Add(this.ckbCivile);
            this.panel1.Controls.Add(this.ckbAsd);
            this.panel1.Controls.Add(this.ckbIndirizzata);
            this.panel1.Controls.Add(this.ckbCollettiva);
            this.panel1.Controls.Add(this.ckbPaginaA3);
            this.panel1.Controls.Add(this.ckbPaginaA2);
            this.panel1.Controls.Add(this.ckbPaginaA4);
            this.panel1.Location = new System.Drawing.Point(3, 1975);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 980);
            this.panel1.TabIndex = 0;
            // 
            // txtNote1
            // 
            this.txtNote1.Location = new System.Drawing.Point(66, 692);
            this.txtNote1.Multiline = true;
            this.txtNote1.Name = "txtNote1";
            this.txtNote1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote1.Size = new System.Drawing.Size(622, 63);
            this.txtNote1.TabIndex = 78;
            // 
            // txtNomeDoc6
            // 
            this.txtNomeDoc6.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtNomeDoc6.Location = new System.Drawing.Point(499, 571);
            this.txtNomeDoc6.Name = "txtNomeDoc6";
            this.txtNomeDoc6.Size = new System.Drawing.Size(189, 19);
            this.txtNomeDoc6.TabIndex = 77;
            // 
            // txtNomeDoc5
            // 
            this.txtNomeDoc5.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtNomeDoc5.Location = new System.Drawing.Point(499, 550);
            this.txtNomeDoc5.Name = "txtNomeDoc5";
            this.txtNomeDoc5.Size = new System.Drawing.Size(189, 19);
            this.txtNomeDoc5.TabIndex = 76;
            // 
            // txtNomeDoc4
            // 
            this.txtNomeDoc4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtNomeDoc4.Location = new System.Drawing.Point(499, 529);
            this.txtNomeDoc4.Name = "txtNomeDoc4";
            this.txtNomeDoc4.Size = new System.Drawing.Size(189, 19);
            this.txtNomeDoc4.TabIndex = 75;
            // 
            // txtNomeDoc3
            // 
            this.txtNomeDoc3.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtNomeDoc3.Location = new System.Drawing.Point(499, 507);
            this.txtNomeDoc3.Name = "txtNomeDoc3";
            this.txtNomeDoc3.Size = new System.Drawing.Size(189, 19);
            this.txtNomeDoc3.TabIndex = 74;
            // 
            // txtNomeDoc2
            // 
            this.txtNomeDoc2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtNomeDoc2.Location = new System.Drawing.Point(499, 485);
            this.txtNomeDoc2.Name = "txtNomeDoc2";
            this.txtNomeDoc2.Size = new System.Drawing.Size(189, 19);
            this.txtNomeDoc2.TabIndex = 73;
            // 
            // txtNomeDoc1
            // 
            this.txtNomeDoc1.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtNomeDoc1.Location = new System.Drawing.Point(499, 464);
            this.txtNomeDoc1.Name = "txtNomeDoc1";
            this.txtNomeDoc1.Size = new System.Drawing.Size(189, 19);
            this.txtNomeDoc1.TabIndex = 72;
            // 
            // txtCommUbicazione
            // 
            this.txtCommUbicazione.Location = new System.Drawing.Point(398, 203);
            this.txtCommUbicazione.Multiline = true;
            this.txtCommUbicazione.Name = "txtCommUbicazione";
            this.txtCommUbicazione.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCommUbicazione.Size = new System.Drawing.Size(291, 63);
            this.txtCommUbicazione.TabIndex = 71;
            // 
            // txtCommIndirizzo
            // 
            this.txtCommIndirizzo.Location = new System.Drawing.Point(201, 245);
            this.txtCommIndirizzo.Name = "txtCommIndirizzo";
            this.txtCommIndirizzo.Size = new System.Drawing.Size(189, 22);
            this.txtCommIndirizzo.TabIndex = 70;
            // 
            // txtCommRag
            // 
            this.txtCommRag.Location = new System.Drawing.Point(201, 204);
            this.txtCommRag.Name = "txtCommRag";
            this.txtCommRag.Size = new System.Drawing.Size(189, 22);
            this.txtCommRag.TabIndex = 69;
            // 
            // ckbInfoCommNo
            // 
            this.ckbInfoCommNo.AutoSize = true;
            this.ckbInfoCommNo.BackColor = System.Drawing.Color.Transparent;
            this.ckbInfoCommNo.Location = new System.Drawing.Point(595, 657);
            this.ckbInfoCommNo.Name = "ckbInfoCommNo";
            this.ckbInfoCommNo.Size = new System.Drawing.Size(15, 14);
            this.ckbInfoCommNo.TabIndex = 68;
            this.ckbInfoCommNo.UseVisualStyleBackColor = false;
            // 
            // ckbSoluzioneDiffNo
            // 
            this.ckbSoluzioneDiffNo.AutoSize = true;
            this.ckbSoluzioneDiffNo.BackColor = System.Drawing.Color.Transparent;
            this.ckbSoluzioneDiffNo.Location = new System.Drawing.Point(595, 635);
            this.ckbSoluzioneDiffNo.Name = "ckbSoluzioneDiffNo";
            this.ckbSoluzioneDiffNo.Size = new System.Drawing.Size(15, 14);
            this.ckbSoluzioneDiffNo.TabIndex = 67;
            this.ckbSoluzioneDiffNo.UseVisualStyleBackColor = false;
            // 
            // ckbDifformitaNo
            // 
            this.ckbDifformitaNo.AutoSize = true;
            this.ckbDifformitaNo.BackColor = System.Drawing.Color.Transparent;
            this.ckbDifformitaNo.Location = new System.Drawing.Point(595, 614);
            this.ckbDifformitaNo.Name = "ckbDifformitaNo";
            this.ckbDifformitaNo.Size = new System.Drawing.Size(15, 14);
            this.ckbDifformitaNo.TabIndex = 66;
            this.ckbDifformitaNo.UseVisualStyleBackColor = false;
            // 
            // ckbInfoCommSi
            // 
            this.ckbInfoCommSi.AutoSize = true;
            this.ckbInfoCommSi.BackColor = System.Drawing.Color.Transparent;
            this.ckbInfoCommSi.Location = new System.Drawing.Point(499, 657);
            this.ckbInfoCommSi.Name = "ckbInfoCommSi";
            this.ckbInfoCommSi.Size = new System.Drawing.Size(15, 14);
            this.ckbInfoCommSi.TabIndex = 65;
            this.ckbInfoCommSi.UseVisualStyleBackColor = false;
            // 
            // ckbSoluzioneDiffSi
            // 
            this.ckbSoluzioneDiffSi.AutoSize = true;
            this.ckbSoluzioneDiffSi.BackColor = System.Drawing.Color.Transparent;
            this.ckbSoluzioneDiffSi.Location = new System.Drawing.Point(499, 635);
            this.ckbSoluzioneDiffSi.Name = "ckbSoluzioneDiffSi";
            this.ckbSoluzioneDiffSi.Size = new System.Drawing.Size(15, 14);
            this.ckbSoluzioneDiffSi.TabIndex = 64;
            this.ckbSoluzioneDiffSi.UseVisualStyleBackColor = false;
            // 
            // ckbDifformitaSi
            // 
            this.ckbDifformitaSi.AutoSize = true;
            this.ckbDifformitaSi.BackColor = System.Drawing.Color.Transparent;
            this.ckbDifformitaSi.Location = new System.Drawing.Point(499, 614);
            this.ckbDifformitaSi.Name = "ckbDifformitaSi";
            this.ckbDifformitaSi.Size = new System.Drawing.Size(15, 14);
            this.ckbDifformitaSi.TabIndex = 63;
            this.ckbDifformitaSi.UseVisualStyleBackColor = false;
            // 
            // ckbDoc6
            // 
            this.ckbDoc6.AutoSize = true;
            this.ckbDoc6.BackColor = System.Drawing.Color.Transparent;
            this.ckbDoc6.Location = new System.Drawing.Point(201, 571);
            this.ckbDoc6.Name = "ckbDoc6";
            this.ckbDoc6.Size = new System.Drawing.Size(15, 14);
            this.ckbDoc6.TabIndex = 62;
            this.ckbDoc6.UseVisualStyleBackColor = false;
            // 
            // ckbDoc5
            // 
            this.ckbDoc5.AutoSize = true;
            this.ckbDoc5.BackColor = System.Drawing.Color.Transparent;
            this.ckbDoc5.Location = new System.Drawing.Point(201, 550);
            this.ckbDoc5.Name = "ckbDoc5";
            this.ckbDoc5.Size = new System.Drawing.Size(15, 14);
            this.ckbDoc5.TabIndex = 61;
            this.ckbDoc5.UseVisualStyleBackColor = false;
            // 
            // ckbDoc4
            // 
            this.ckbDoc4.AutoSize = true;
            this.ckbDoc4.BackColor = System.Drawing.Color.Transparent;
            this.ckbDoc4.Location = new System.Drawing.Point(201, 529);
            this.ckbDoc4.Name = "ckbDoc4";
            this.ckbDoc4.Size = new System.Drawing.Size(15, 14);
            this.ckbDoc4.TabIndex = 60;
            this.ckbDoc4.UseVisualStyleBackColor = false;
            // 
            // ckbDoc3
            // 
            this.ckbDoc3.AutoSize = true;
            this.ckbDoc3.BackColor = System.Drawing.Color.Transparent;
            this.ckbDoc3.Location = new System.Drawing.Point(201, 507);
            this.ckbDoc3.Name = "ckbDoc3";
            this.ckbDoc3.Size = new System.Drawing.Size(15, 14);
            this.ckbDoc3.TabIndex = 59;
            this.ckbDoc3.UseVisualStyleBackColor = false;
            // 
            // ckbDoc2
            // 
            this.ckbDoc2.AutoSize = true;
            this.ckbDoc2.BackColor = System.Drawing.Color.Transparent;
            this.ckbDoc2.Location = new System.Drawing.Point(201, 487);
            this.ckbDoc2.Name = "ckbDoc2";
            this.ckbDoc2.Size = new System.Drawing.Size(15, 14);
            this.ckbDoc2.TabIndex = 58;
            this.ckbDoc2.UseVisualStyleBackColor = false;
            // 
            // ckbDoc1
            // 
            this.ckbDoc1.AutoSize = true;
            this.ckbDoc1.BackColor = System.Drawing.Color.Transparent;
            this.ckbDoc1.Location = new System.Drawing.Point(201, 467);
            this.ckbDoc1.Name = "ckbDoc1";
            this.ckbDoc1.Size = new System.Drawing.Size(15, 14);
            this.ckbDoc1.TabIndex = 57;
            this.ckbDoc1.UseVisualStyleBackColor = false;
            // 
            // ckbEstinzione
            // 
            this.ckbEstinzione.AutoSize = true;
            this.ckbEstinzione.BackColor = System.Drawing.Color.Transparent;
            this.ckbEstinzione.Location = new System.Drawing.Point(398, 293);
            this.ckbEstinzione.Name = "ckbEstinzione";
            this.ckbEstinzione.Size = new System.Drawing.Size(15, 14);
            this.ckbEstinzione.TabIndex = 56;
            this.ckbEstinzione.UseVisualStyleBackColor = false;
            // 
            // ckbRischio
            // 
            this.ckbRischio.AutoSize = true;
            this.ckbRischio.BackColor = System.Drawing.Color.Transparent;
            this.ckbRischio.Location = new System.Drawing.Point(201, 401);
            this.ckbRischio.Name = "ckbRischio";
            this.ckbRischio.Size = new System.Drawing.Size(15, 14);
            this.ckbRischio.TabIndex = 55;
            this.ckbRischio.UseVisualStyleBackColor = false;
            // 
            // ckbIndustriale
            // 
            this.ckbIndustriale.AutoSize = true;
            this.ckbIndustriale.BackColor = System.Drawing.Color.Transparent;
            this.ckbIndustriale.Location = new System.Drawing.Point(201, 379);
            this.ckbIndustriale.Name = "ckbIndustriale";
            this.ckbIndustriale.Size = new System.Drawing.Size(15, 14);
            this.ckbIndustriale.TabIndex = 54;
            this.ckbIndustriale.UseVisualStyleBackColor = false;
            // 
            // ckbCivile
            // 
            this.ckbCivile.AutoSize = true;
            this.ckbCivile.BackColor = System.Drawing.Color.Transparent;
            this.ckbCivile.Location = new System.Drawing.Point(201, 358);
            this.ckbCivile.Name = "ckbCivile";
            this.ckbCivile.Size = new System.Drawing.Size(15, 14);
            this.ckbCivile.TabIndex = 53;
            this.ckbCivile.UseVisualStyleBackColor = false;
            // 
            // ckbAsd
            // 
            this.ckbAsd.AutoSize = true;
            this.ckbAsd.BackColor = System.Drawing.Color.Transparent;
            this.ckbAsd.Location = new System.Drawing.Point(201, 337);
            this.ckbAsd.Name = "ckbAsd";
            this.ckbAsd.Size = new System.Drawing.Size(15, 14);
            this.ckbAsd.TabIndex = 52;
            this.ckbAsd.UseVisualStyleBackColor = false;
            // 
            // ckbIndirizzata
            // 
            this.ckbIndirizzata.AutoSize = true;
            this.ckbIndirizzata.BackColor = System.Drawing.Color.Transparent;
            this.ckbIndirizzata.Location = new System.Drawing.Point(201, 316);
            this.ckbIndirizzata.Name = "ckbIndirizzata";
            this.ckbIndirizzata.Size = new System.Drawing.Size(15, 14);
            this.ckbIndirizzata.TabIndex = 51;
            this.ckbIndirizzata.UseVisualStyleBackColor = false;
            // 
            // ckbCollettiva
            // 
            this.ckbCollettiva.AutoSize = true;
            this.ckbCollettiva.BackColor = System.Drawing.Color.Transparent;
            this.ckbCollettiva.Location = new System.Drawing.Point(201, 296);
            this.ckbCollettiva.Name = "ckbCollettiva";
            this.ckbCollettiva.Size = new System.Drawing.Size(15, 14);
            this.ckbCollettiva.TabIndex = 50;
            this.ckbCollettiva.UseVisualStyleBackColor = false;
            // 
            // ckbPaginaA3
            // 
            this.ckbPaginaA3.AutoSize = true;
            this.ckbPaginaA3.BackColor = System.Drawing.Color.Transparent;
            this.ckbPaginaA3.Location = new System.Drawing.Point(301, 145);
            this.ckbPaginaA3.Name = "ckbPaginaA3";
            this.ckbPaginaA3.Size = new System.Drawing.Size(15, 14);
            this.ckbPaginaA3.TabIndex = 48;
            this.ckbPaginaA3.UseVisualStyleBackColor = false;
            // 
            // ckbPaginaA2
            // 
            this.ckbPaginaA2.AutoSize = true;
            this.ckbPaginaA2.BackColor = System.Drawing.Color.Transparent;
            this.ckbPaginaA2.Location = new System.Drawing.Point(301, 122);
            this.ckbPaginaA2.Name = "ckbPaginaA2";
            this.ckbPaginaA2.Size = new System.Drawing.Size(15, 14);
            this.ckbPaginaA2.TabIndex = 47;
            this.ckbPaginaA2.UseVisualStyleBackColor = false;
            // 
            // ckbPaginaA4
            // 
            this.ckbPaginaA4.AutoSize = true;
            this.ckbPaginaA4.BackColor = System.Drawing.Color.Transparent;
            this.ckbPaginaA4.Location = new System.Drawing.Point(500, 121);
            this.ckbPaginaA4.Name = "ckbPaginaA4";
            this.ckbPaginaA4.Size = new System.Drawing.Size(15, 14);
            this.ckbPaginaA4.TabIndex = 44;
            this.ckbPaginaA4.UseVisualStyleBackColor = false;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::PanelAnchise.Properties.Resources.B2;
            this.panel2.Controls.Add(this.txtA2NoteAzioni13);
            this.panel2.Controls.Add(this.txtA2NoteAzioni12);
            this.panel2.Controls.Add(this.txtA2NoteAzioni11);
            this.panel2.Controls.Add(this.txtA2NoteAzioni9);
            this.panel2.Controls.Add(this.txtA2NoteAzioni4);
            this.panel2.Controls.Add(this.txtA2NoteAzioni3);
            this.panel2.Controls.Add(this.txtA2NoteAzioni2);
            this.panel2.Controls.Add(this.txtA2NoteAzioni1);
            this.panel2.Controls.Add(this.ckbA2Check1);
            this.panel2.Controls.Add(this.ckbA2Check2);
            this.panel2.Controls.Add(this.txt2GruppoVerificaFunz4);
            this.panel2.Controls.Add(this.txt2GruppoVerificaFunz3);
            this.panel2.Controls.Add(this.txt2GruppoVerificaFunz2);
            this.panel2.Controls.Add(this.txt2GruppoVerificaFunz1);
            this.panel2.Controls.Add(this.txt2GruppoVerificaNome4);
            this.panel2.Controls.Add(this.txt2GruppoVerificaNome3);
            this.panel2.Controls.Add(this.txt2GruppoVerificaNome2);
            this.panel2.Controls.Add(this.txt2GruppoVerificaNome1);
            this.panel2.Controls.Add(this.txtDataIntervento2);
            this.panel2.Controls.Add(this.txtNote2);
            this.panel2.Controls.Add(this.ckbA2Check7);
            this.panel2.Controls.Add(this.ckbA2Check6);
            this.panel2.Controls.Add(this.ckbA2Check5);
            this.panel2.Controls.Add(this.ckbA2Check3);
            this.panel2.Controls.Add(this.ckbA2Check4);
            this.panel2.Controls.Add(this.ckbA2Check10);
            this.panel2.Controls.Add(this.ckbA2Check13);
            this.panel2.Controls.Add(this.ckbA2Check12);
            this.panel2.Controls.Add(this.ckbA2Check11);
            this.panel2.Controls.Add(this.ckbA2Check9);
            this.panel2.Controls.Add(this.ckbA2_1Check6);
            this.panel2.Controls.Add(this.ckbA2_1Check5);
            this.panel2.Controls.Add(this.ckbA2Check8);
            this.panel2.Location = new System.Drawing.Point(3, 989);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 980);
            this.panel2.TabIndex = 4;
            // 
            // txtA2NoteAzioni13
            // 
            this.txtA2NoteAzioni13.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni13.Location = new System.Drawing.Point(589, 540);
            this.txtA2NoteAzioni13.Name = "txtA2NoteAzioni13";
            this.txtA2NoteAzioni13.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni13.TabIndex = 105;
            // 
            // txtA2NoteAzioni12
            // 
            this.txtA2NoteAzioni12.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni12.Location = new System.Drawing.Point(589, 483);
            this.txtA2NoteAzioni12.Name = "txtA2NoteAzioni12";
            this.txtA2NoteAzioni12.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni12.TabIndex = 104;
            // 
            // txtA2NoteAzioni11
            // 
            this.txtA2NoteAzioni11.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni11.Location = new System.Drawing.Point(589, 427);
            this.txtA2NoteAzioni11.Name = "txtA2NoteAzioni11";
            this.txtA2NoteAzioni11.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni11.TabIndex = 103;
            // 
            // txtA2NoteAzioni9
            // 
            this.txtA2NoteAzioni9.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni9.Location = new System.Drawing.Point(589, 353);
            this.txtA2NoteAzioni9.Name = "txtA2NoteAzioni9";
            this.txtA2NoteAzioni9.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni9.TabIndex = 101;
            // 
            // txtA2NoteAzioni4
            // 
            this.txtA2NoteAzioni4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni4.Location = new System.Drawing.Point(589, 185);
            this.txtA2NoteAzioni4.Name = "txtA2NoteAzioni4";
            this.txtA2NoteAzioni4.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni4.TabIndex = 96;
            // 
            // txtA2NoteAzioni3
            // 
            this.txtA2NoteAzioni3.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni3.Location = new System.Drawing.Point(589, 163);
            this.txtA2NoteAzioni3.Name = "txtA2NoteAzioni3";
            this.txtA2NoteAzioni3.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni3.TabIndex = 95;
            // 
            // txtA2NoteAzioni2
            // 
            this.txtA2NoteAzioni2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni2.Location = new System.Drawing.Point(589, 142);
            this.txtA2NoteAzioni2.Name = "txtA2NoteAzioni2";
            this.txtA2NoteAzioni2.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni2.TabIndex = 94;
            // 
            // txtA2NoteAzioni1
            // 
            this.txtA2NoteAzioni1.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA2NoteAzioni1.Location = new System.Drawing.Point(589, 106);
            this.txtA2NoteAzioni1.Name = "txtA2NoteAzioni1";
            this.txtA2NoteAzioni1.Size = new System.Drawing.Size(129, 19);
            this.txtA2NoteAzioni1.TabIndex = 93;
            // 
            // ckbA2Check1
            // 
            this.ckbA2Check1.AutoSize = true;
            this.ckbA2Check1.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check1.Location = new System.Drawing.Point(558, 109);
            this.ckbA2Check1.Name = "ckbA2Check1";
            this.ckbA2Check1.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check1.TabIndex = 90;
            this.ckbA2Check1.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check2
            // 
            this.ckbA2Check2.AutoSize = true;
            this.ckbA2Check2.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check2.Location = new System.Drawing.Point(558, 143);
            this.ckbA2Check2.Name = "ckbA2Check2";
            this.ckbA2Check2.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check2.TabIndex = 89;
            this.ckbA2Check2.UseVisualStyleBackColor = false;
            // 
            // txt2GruppoVerificaFunz4
            // 
            this.txt2GruppoVerificaFunz4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaFunz4.Location = new System.Drawing.Point(300, 774);
            this.txt2GruppoVerificaFunz4.Name = "txt2GruppoVerificaFunz4";
            this.txt2GruppoVerificaFunz4.Size = new System.Drawing.Size(189, 19);
            this.txt2GruppoVerificaFunz4.TabIndex = 87;
            // 
            // txt2GruppoVerificaFunz3
            // 
            this.txt2GruppoVerificaFunz3.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaFunz3.Location = new System.Drawing.Point(300, 753);
            this.txt2GruppoVerificaFunz3.Name = "txt2GruppoVerificaFunz3";
            this.txt2GruppoVerificaFunz3.Size = new System.Drawing.Size(189, 19);
            this.txt2GruppoVerificaFunz3.TabIndex = 86;
            // 
            // txt2GruppoVerificaFunz2
            // 
            this.txt2GruppoVerificaFunz2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaFunz2.Location = new System.Drawing.Point(300, 732);
            this.txt2GruppoVerificaFunz2.Name = "txt2GruppoVerificaFunz2";
            this.txt2GruppoVerificaFunz2.Size = new System.Drawing.Size(189, 19);
            this.txt2GruppoVerificaFunz2.TabIndex = 85;
            // 
            // txt2GruppoVerificaFunz1
            // 
            this.txt2GruppoVerificaFunz1.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaFunz1.Location = new System.Drawing.Point(300, 710);
            this.txt2GruppoVerificaFunz1.Name = "txt2GruppoVerificaFunz1";
            this.txt2GruppoVerificaFunz1.Size = new System.Drawing.Size(189, 19);
            this.txt2GruppoVerificaFunz1.TabIndex = 84;
            // 
            // txt2GruppoVerificaNome4
            // 
            this.txt2GruppoVerificaNome4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaNome4.Location = new System.Drawing.Point(143, 773);
            this.txt2GruppoVerificaNome4.Name = "txt2GruppoVerificaNome4";
            this.txt2GruppoVerificaNome4.Size = new System.Drawing.Size(151, 19);
            this.txt2GruppoVerificaNome4.TabIndex = 83;
            // 
            // txt2GruppoVerificaNome3
            // 
            this.txt2GruppoVerificaNome3.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaNome3.Location = new System.Drawing.Point(143, 752);
            this.txt2GruppoVerificaNome3.Name = "txt2GruppoVerificaNome3";
            this.txt2GruppoVerificaNome3.Size = new System.Drawing.Size(151, 19);
            this.txt2GruppoVerificaNome3.TabIndex = 82;
            // 
            // txt2GruppoVerificaNome2
            // 
            this.txt2GruppoVerificaNome2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaNome2.Location = new System.Drawing.Point(143, 731);
            this.txt2GruppoVerificaNome2.Name = "txt2GruppoVerificaNome2";
            this.txt2GruppoVerificaNome2.Size = new System.Drawing.Size(151, 19);
            this.txt2GruppoVerificaNome2.TabIndex = 81;
            // 
            // txt2GruppoVerificaNome1
            // 
            this.txt2GruppoVerificaNome1.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt2GruppoVerificaNome1.Location = new System.Drawing.Point(143, 710);
            this.txt2GruppoVerificaNome1.Name = "txt2GruppoVerificaNome1";
            this.txt2GruppoVerificaNome1.Size = new System.Drawing.Size(151, 19);
            this.txt2GruppoVerificaNome1.TabIndex = 80;
            // 
            // txtDataIntervento2
            // 
            this.txtDataIntervento2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtDataIntervento2.Location = new System.Drawing.Point(193, 795);
            this.txtDataIntervento2.Name = "txtDataIntervento2";
            this.txtDataIntervento2.Size = new System.Drawing.Size(189, 19);
            this.txtDataIntervento2.TabIndex = 79;
            // 
            // txtNote2
            // 
            this.txtNote2.Location = new System.Drawing.Point(96, 614);
            this.txtNote2.Multiline = true;
            this.txtNote2.Name = "txtNote2";
            this.txtNote2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote2.Size = new System.Drawing.Size(622, 29);
            this.txtNote2.TabIndex = 78;
            // 
            // ckbA2Check7
            // 
            this.ckbA2Check7.AutoSize = true;
            this.ckbA2Check7.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check7.Location = new System.Drawing.Point(558, 285);
            this.ckbA2Check7.Name = "ckbA2Check7";
            this.ckbA2Check7.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check7.TabIndex = 62;
            this.ckbA2Check7.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check6
            // 
            this.ckbA2Check6.AutoSize = true;
            this.ckbA2Check6.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check6.Location = new System.Drawing.Point(558, 255);
            this.ckbA2Check6.Name = "ckbA2Check6";
            this.ckbA2Check6.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check6.TabIndex = 61;
            this.ckbA2Check6.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check5
            // 
            this.ckbA2Check5.AutoSize = true;
            this.ckbA2Check5.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check5.Location = new System.Drawing.Point(558, 215);
            this.ckbA2Check5.Name = "ckbA2Check5";
            this.ckbA2Check5.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check5.TabIndex = 59;
            this.ckbA2Check5.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check3
            // 
            this.ckbA2Check3.AutoSize = true;
            this.ckbA2Check3.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check3.Location = new System.Drawing.Point(558, 163);
            this.ckbA2Check3.Name = "ckbA2Check3";
            this.ckbA2Check3.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check3.TabIndex = 58;
            this.ckbA2Check3.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check4
            // 
            this.ckbA2Check4.AutoSize = true;
            this.ckbA2Check4.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check4.Location = new System.Drawing.Point(558, 185);
            this.ckbA2Check4.Name = "ckbA2Check4";
            this.ckbA2Check4.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check4.TabIndex = 57;
            this.ckbA2Check4.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check10
            // 
            this.ckbA2Check10.AutoSize = true;
            this.ckbA2Check10.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check10.Location = new System.Drawing.Point(558, 392);
            this.ckbA2Check10.Name = "ckbA2Check10";
            this.ckbA2Check10.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check10.TabIndex = 56;
            this.ckbA2Check10.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check13
            // 
            this.ckbA2Check13.AutoSize = true;
            this.ckbA2Check13.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check13.Location = new System.Drawing.Point(558, 542);
            this.ckbA2Check13.Name = "ckbA2Check13";
            this.ckbA2Check13.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check13.TabIndex = 52;
            this.ckbA2Check13.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check12
            // 
            this.ckbA2Check12.AutoSize = true;
            this.ckbA2Check12.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check12.Location = new System.Drawing.Point(558, 487);
            this.ckbA2Check12.Name = "ckbA2Check12";
            this.ckbA2Check12.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check12.TabIndex = 51;
            this.ckbA2Check12.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check11
            // 
            this.ckbA2Check11.AutoSize = true;
            this.ckbA2Check11.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check11.Location = new System.Drawing.Point(558, 427);
            this.ckbA2Check11.Name = "ckbA2Check11";
            this.ckbA2Check11.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check11.TabIndex = 50;
            this.ckbA2Check11.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check9
            // 
            this.ckbA2Check9.AutoSize = true;
            this.ckbA2Check9.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check9.Location = new System.Drawing.Point(558, 355);
            this.ckbA2Check9.Name = "ckbA2Check9";
            this.ckbA2Check9.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check9.TabIndex = 49;
            this.ckbA2Check9.UseVisualStyleBackColor = false;
            // 
            // ckbA2_1Check6
            // 
            this.ckbA2_1Check6.AutoSize = true;
            this.ckbA2_1Check6.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2_1Check6.Location = new System.Drawing.Point(267, 252);
            this.ckbA2_1Check6.Name = "ckbA2_1Check6";
            this.ckbA2_1Check6.Size = new System.Drawing.Size(15, 14);
            this.ckbA2_1Check6.TabIndex = 47;
            this.ckbA2_1Check6.UseVisualStyleBackColor = false;
            // 
            // ckbA2_1Check5
            // 
            this.ckbA2_1Check5.AutoSize = true;
            this.ckbA2_1Check5.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2_1Check5.Location = new System.Drawing.Point(267, 214);
            this.ckbA2_1Check5.Name = "ckbA2_1Check5";
            this.ckbA2_1Check5.Size = new System.Drawing.Size(15, 14);
            this.ckbA2_1Check5.TabIndex = 46;
            this.ckbA2_1Check5.UseVisualStyleBackColor = false;
            // 
            // ckbA2Check8
            // 
            this.ckbA2Check8.AutoSize = true;
            this.ckbA2Check8.BackColor = System.Drawing.Color.Transparent;
            this.ckbA2Check8.Location = new System.Drawing.Point(558, 323);
            this.ckbA2Check8.Name = "ckbA2Check8";
            this.ckbA2Check8.Size = new System.Drawing.Size(15, 14);
            this.ckbA2Check8.TabIndex = 44;
            this.ckbA2Check8.UseVisualStyleBackColor = false;
            // 
            // panel3
            // 
            this.panel3.BackgroundImage = global::PanelAnchise.Properties.Resources.BA;
            this.panel3.Controls.Add(this.ckbA4_1Check14);
            this.panel3.Controls.Add(this.ckbA4_1Check13);
            this.panel3.Controls.Add(this.txtA4NoteAzioni2);
            this.panel3.Controls.Add(this.txtA4NoteAzioni12);
            this.panel3.Controls.Add(this.txtA4NoteAzioni11);
            this.panel3.Controls.Add(this.txtA4NoteAzioni10);
            this.panel3.Controls.Add(this.txtA4NoteAzioni9);
            this.panel3.Controls.Add(this.txtA4NoteAzioni8);
            this.panel3.Controls.Add(this.txtA4NoteAzioni7);
            this.panel3.Controls.Add(this.txtA4NoteAzioni3);
            this.panel3.Controls.Add(this.txtA4NoteAzioni4);
            this.panel3.Controls.Add(this.txtA4NoteAzioni1);
            this.panel3.Controls.Add(this.ckbA4AsdTime3);
            this.panel3.Controls.Add(this.ckbA4Check1);
            this.panel3.Controls.Add(this.ckbA4AsdTime2);
            this.panel3.Controls.Add(this.txt4GruppoVerificaFunz4);
            this.panel3.Controls.Add(this.txt4GruppoVerificaFunz3);
            this.panel3.Controls.Add(this.txt4GruppoVerificaFunz2);
            this.panel3.Controls.Add(this.txt4GruppoVerificaFunz1);
            this.panel3.Controls.Add(this.txt4GruppoVerificaNome4);
            this.panel3.Controls.Add(this.txt4GruppoVerificaNome3);
            this.panel3.Controls.Add(this.txt4GruppoVerificaNome2);
            this.panel3.Controls.Add(this.txt4GruppoVerificaNome1);
            this.panel3.Controls.Add(this.txtDataIntervento4);
            this.panel3.Controls.Add(this.txtNote4);
            this.panel3.Controls.Add(this.ckbA4AsdTime1);
            this.panel3.Controls.Add(this.ckbA4_1Check8);
            this.panel3.Controls.Add(this.ckbA4_1Check10);
            this.panel3.Controls.Add(this.ckbA4_1Check7);
            this.panel3.Controls.Add(this.ckbA4_1Check6);
            this.panel3.Controls.Add(this.ckbA4_1Check5);
            this.panel3.Controls.Add(this.ckbA4Check6);
            this.panel3.Controls.Add(this.ckbA4Check5);
            this.panel3.Controls.Add(this.ckbA4Check15);
            this.panel3.Controls.Add(this.ckbA4Check4);
            this.panel3.Controls.Add(this.ckbA4Check2);
            this.panel3.Controls.Add(this.ckbA4Check3);
            this.panel3.Controls.Add(this.ckbA4Check9);
            this.panel3.Controls.Add(this.ckbA4Check14);
            this.panel3.Controls.Add(this.ckbA4Check13);
            this.panel3.Controls.Add(this.ckbA4Check11);
            this.panel3.Controls.Add(this.ckbA4_1Check12);
            this.panel3.Controls.Add(this.ckbA4Check10);
            this.panel3.Controls.Add(this.ckbA4Check8);
            this.panel3.Controls.Add(this.ckbA4Check12);
            this.panel3.Controls.Add(this.ckbA4Check7);
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(800, 980);
            this.panel3.TabIndex = 5;
            // 
            // ckbA4_1Check14
            // 
            this.ckbA4_1Check14.AutoSize = true;
            this.ckbA4_1Check14.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check14.Location = new System.Drawing.Point(251, 639);
            this.ckbA4_1Check14.Name = "ckbA4_1Check14";
            this.ckbA4_1Check14.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check14.TabIndex = 113;
            this.ckbA4_1Check14.UseVisualStyleBackColor = false;
            // 
            // ckbA4_1Check13
            // 
            this.ckbA4_1Check13.AutoSize = true;
            this.ckbA4_1Check13.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check13.Location = new System.Drawing.Point(251, 608);
            this.ckbA4_1Check13.Name = "ckbA4_1Check13";
            this.ckbA4_1Check13.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check13.TabIndex = 112;
            this.ckbA4_1Check13.UseVisualStyleBackColor = false;
            // 
            // txtA4NoteAzioni2
            // 
            this.txtA4NoteAzioni2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni2.Location = new System.Drawing.Point(589, 213);
            this.txtA4NoteAzioni2.Name = "txtA4NoteAzioni2";
            this.txtA4NoteAzioni2.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni2.TabIndex = 111;
            // 
            // txtA4NoteAzioni12
            // 
            this.txtA4NoteAzioni12.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni12.Location = new System.Drawing.Point(589, 564);
            this.txtA4NoteAzioni12.Name = "txtA4NoteAzioni12";
            this.txtA4NoteAzioni12.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni12.TabIndex = 109;
            // 
            // txtA4NoteAzioni11
            // 
            this.txtA4NoteAzioni11.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni11.Location = new System.Drawing.Point(589, 528);
            this.txtA4NoteAzioni11.Name = "txtA4NoteAzioni11";
            this.txtA4NoteAzioni11.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni11.TabIndex = 108;
            // 
            // txtA4NoteAzioni10
            // 
            this.txtA4NoteAzioni10.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni10.Location = new System.Drawing.Point(589, 497);
            this.txtA4NoteAzioni10.Name = "txtA4NoteAzioni10";
            this.txtA4NoteAzioni10.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni10.TabIndex = 107;
            // 
            // txtA4NoteAzioni9
            // 
            this.txtA4NoteAzioni9.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni9.Location = new System.Drawing.Point(589, 458);
            this.txtA4NoteAzioni9.Name = "txtA4NoteAzioni9";
            this.txtA4NoteAzioni9.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni9.TabIndex = 105;
            // 
            // txtA4NoteAzioni8
            // 
            this.txtA4NoteAzioni8.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni8.Location = new System.Drawing.Point(589, 421);
            this.txtA4NoteAzioni8.Name = "txtA4NoteAzioni8";
            this.txtA4NoteAzioni8.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni8.TabIndex = 104;
            // 
            // txtA4NoteAzioni7
            // 
            this.txtA4NoteAzioni7.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni7.Location = new System.Drawing.Point(589, 386);
            this.txtA4NoteAzioni7.Name = "txtA4NoteAzioni7";
            this.txtA4NoteAzioni7.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni7.TabIndex = 102;
            // 
            // txtA4NoteAzioni3
            // 
            this.txtA4NoteAzioni3.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni3.Location = new System.Drawing.Point(589, 240);
            this.txtA4NoteAzioni3.Name = "txtA4NoteAzioni3";
            this.txtA4NoteAzioni3.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni3.TabIndex = 96;
            // 
            // txtA4NoteAzioni4
            // 
            this.txtA4NoteAzioni4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni4.Location = new System.Drawing.Point(589, 281);
            this.txtA4NoteAzioni4.Name = "txtA4NoteAzioni4";
            this.txtA4NoteAzioni4.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni4.TabIndex = 95;
            // 
            // txtA4NoteAzioni1
            // 
            this.txtA4NoteAzioni1.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtA4NoteAzioni1.Location = new System.Drawing.Point(589, 178);
            this.txtA4NoteAzioni1.Name = "txtA4NoteAzioni1";
            this.txtA4NoteAzioni1.Size = new System.Drawing.Size(129, 19);
            this.txtA4NoteAzioni1.TabIndex = 94;
            // 
            // ckbA4AsdTime3
            // 
            this.ckbA4AsdTime3.AutoSize = true;
            this.ckbA4AsdTime3.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4AsdTime3.Location = new System.Drawing.Point(548, 105);
            this.ckbA4AsdTime3.Name = "ckbA4AsdTime3";
            this.ckbA4AsdTime3.Size = new System.Drawing.Size(15, 14);
            this.ckbA4AsdTime3.TabIndex = 90;
            this.ckbA4AsdTime3.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check1
            // 
            this.ckbA4Check1.AutoSize = true;
            this.ckbA4Check1.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check1.Location = new System.Drawing.Point(566, 181);
            this.ckbA4Check1.Name = "ckbA4Check1";
            this.ckbA4Check1.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check1.TabIndex = 89;
            this.ckbA4Check1.UseVisualStyleBackColor = false;
            // 
            // ckbA4AsdTime2
            // 
            this.ckbA4AsdTime2.AutoSize = true;
            this.ckbA4AsdTime2.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4AsdTime2.Location = new System.Drawing.Point(413, 105);
            this.ckbA4AsdTime2.Name = "ckbA4AsdTime2";
            this.ckbA4AsdTime2.Size = new System.Drawing.Size(15, 14);
            this.ckbA4AsdTime2.TabIndex = 88;
            this.ckbA4AsdTime2.UseVisualStyleBackColor = false;
            // 
            // txt4GruppoVerificaFunz4
            // 
            this.txt4GruppoVerificaFunz4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaFunz4.Location = new System.Drawing.Point(282, 879);
            this.txt4GruppoVerificaFunz4.Name = "txt4GruppoVerificaFunz4";
            this.txt4GruppoVerificaFunz4.Size = new System.Drawing.Size(189, 19);
            this.txt4GruppoVerificaFunz4.TabIndex = 87;
            // 
            // txt4GruppoVerificaFunz3
            // 
            this.txt4GruppoVerificaFunz3.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaFunz3.Location = new System.Drawing.Point(282, 860);
            this.txt4GruppoVerificaFunz3.Name = "txt4GruppoVerificaFunz3";
            this.txt4GruppoVerificaFunz3.Size = new System.Drawing.Size(189, 19);
            this.txt4GruppoVerificaFunz3.TabIndex = 86;
            // 
            // txt4GruppoVerificaFunz2
            // 
            this.txt4GruppoVerificaFunz2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaFunz2.Location = new System.Drawing.Point(282, 841);
            this.txt4GruppoVerificaFunz2.Name = "txt4GruppoVerificaFunz2";
            this.txt4GruppoVerificaFunz2.Size = new System.Drawing.Size(189, 19);
            this.txt4GruppoVerificaFunz2.TabIndex = 85;
            // 
            // txt4GruppoVerificaFunz1
            // 
            this.txt4GruppoVerificaFunz1.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaFunz1.Location = new System.Drawing.Point(282, 822);
            this.txt4GruppoVerificaFunz1.Name = "txt4GruppoVerificaFunz1";
            this.txt4GruppoVerificaFunz1.Size = new System.Drawing.Size(189, 19);
            this.txt4GruppoVerificaFunz1.TabIndex = 84;
            // 
            // txt4GruppoVerificaNome4
            // 
            this.txt4GruppoVerificaNome4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaNome4.Location = new System.Drawing.Point(136, 879);
            this.txt4GruppoVerificaNome4.Name = "txt4GruppoVerificaNome4";
            this.txt4GruppoVerificaNome4.Size = new System.Drawing.Size(140, 19);
            this.txt4GruppoVerificaNome4.TabIndex = 83;
            // 
            // txt4GruppoVerificaNome3
            // 
            this.txt4GruppoVerificaNome3.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaNome3.Location = new System.Drawing.Point(136, 860);
            this.txt4GruppoVerificaNome3.Name = "txt4GruppoVerificaNome3";
            this.txt4GruppoVerificaNome3.Size = new System.Drawing.Size(140, 19);
            this.txt4GruppoVerificaNome3.TabIndex = 82;
            // 
            // txt4GruppoVerificaNome2
            // 
            this.txt4GruppoVerificaNome2.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaNome2.Location = new System.Drawing.Point(136, 841);
            this.txt4GruppoVerificaNome2.Name = "txt4GruppoVerificaNome2";
            this.txt4GruppoVerificaNome2.Size = new System.Drawing.Size(140, 19);
            this.txt4GruppoVerificaNome2.TabIndex = 81;
            // 
            // txt4GruppoVerificaNome1
            // 
            this.txt4GruppoVerificaNome1.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txt4GruppoVerificaNome1.Location = new System.Drawing.Point(136, 822);
            this.txt4GruppoVerificaNome1.Name = "txt4GruppoVerificaNome1";
            this.txt4GruppoVerificaNome1.Size = new System.Drawing.Size(140, 19);
            this.txt4GruppoVerificaNome1.TabIndex = 80;
            // 
            // txtDataIntervento4
            // 
            this.txtDataIntervento4.Font = new System.Drawing.Font("Segoe UI", 6.75F);
            this.txtDataIntervento4.Location = new System.Drawing.Point(186, 899);
            this.txtDataIntervento4.Name = "txtDataIntervento4";
            this.txtDataIntervento4.Size = new System.Drawing.Size(189, 19);
            this.txtDataIntervento4.TabIndex = 79;
            // 
            // txtNote4
            // 
            this.txtNote4.Location = new System.Drawing.Point(99, 737);
            this.txtNote4.Multiline = true;
            this.txtNote4.Name = "txtNote4";
            this.txtNote4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote4.Size = new System.Drawing.Size(622, 38);
            this.txtNote4.TabIndex = 78;
            // 
            // ckbA4AsdTime1
            // 
            this.ckbA4AsdTime1.AutoSize = true;
            this.ckbA4AsdTime1.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4AsdTime1.Location = new System.Drawing.Point(267, 105);
            this.ckbA4AsdTime1.Name = "ckbA4AsdTime1";
            this.ckbA4AsdTime1.Size = new System.Drawing.Size(15, 14);
            this.ckbA4AsdTime1.TabIndex = 68;
            this.ckbA4AsdTime1.UseVisualStyleBackColor = false;
            // 
            // ckbA4_1Check8
            // 
            this.ckbA4_1Check8.AutoSize = true;
            this.ckbA4_1Check8.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check8.Location = new System.Drawing.Point(251, 427);
            this.ckbA4_1Check8.Name = "ckbA4_1Check8";
            this.ckbA4_1Check8.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check8.TabIndex = 67;
            this.ckbA4_1Check8.UseVisualStyleBackColor = false;
            // 
            // ckbA4_1Check10
            // 
            this.ckbA4_1Check10.AutoSize = true;
            this.ckbA4_1Check10.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check10.Location = new System.Drawing.Point(251, 502);
            this.ckbA4_1Check10.Name = "ckbA4_1Check10";
            this.ckbA4_1Check10.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check10.TabIndex = 66;
            this.ckbA4_1Check10.UseVisualStyleBackColor = false;
            // 
            // ckbA4_1Check7
            // 
            this.ckbA4_1Check7.AutoSize = true;
            this.ckbA4_1Check7.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check7.Location = new System.Drawing.Point(251, 394);
            this.ckbA4_1Check7.Name = "ckbA4_1Check7";
            this.ckbA4_1Check7.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check7.TabIndex = 65;
            this.ckbA4_1Check7.UseVisualStyleBackColor = false;
            // 
            // ckbA4_1Check6
            // 
            this.ckbA4_1Check6.AutoSize = true;
            this.ckbA4_1Check6.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check6.Location = new System.Drawing.Point(251, 351);
            this.ckbA4_1Check6.Name = "ckbA4_1Check6";
            this.ckbA4_1Check6.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check6.TabIndex = 64;
            this.ckbA4_1Check6.UseVisualStyleBackColor = false;
            // 
            // ckbA4_1Check5
            // 
            this.ckbA4_1Check5.AutoSize = true;
            this.ckbA4_1Check5.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check5.Location = new System.Drawing.Point(251, 315);
            this.ckbA4_1Check5.Name = "ckbA4_1Check5";
            this.ckbA4_1Check5.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check5.TabIndex = 63;
            this.ckbA4_1Check5.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check6
            // 
            this.ckbA4Check6.AutoSize = true;
            this.ckbA4Check6.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check6.Location = new System.Drawing.Point(566, 351);
            this.ckbA4Check6.Name = "ckbA4Check6";
            this.ckbA4Check6.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check6.TabIndex = 62;
            this.ckbA4Check6.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check5
            // 
            this.ckbA4Check5.AutoSize = true;
            this.ckbA4Check5.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check5.Location = new System.Drawing.Point(566, 315);
            this.ckbA4Check5.Name = "ckbA4Check5";
            this.ckbA4Check5.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check5.TabIndex = 61;
            this.ckbA4Check5.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check15
            // 
            this.ckbA4Check15.AutoSize = true;
            this.ckbA4Check15.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check15.Location = new System.Drawing.Point(566, 674);
            this.ckbA4Check15.Name = "ckbA4Check15";
            this.ckbA4Check15.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check15.TabIndex = 60;
            this.ckbA4Check15.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check4
            // 
            this.ckbA4Check4.AutoSize = true;
            this.ckbA4Check4.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check4.Location = new System.Drawing.Point(566, 283);
            this.ckbA4Check4.Name = "ckbA4Check4";
            this.ckbA4Check4.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check4.TabIndex = 59;
            this.ckbA4Check4.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check2
            // 
            this.ckbA4Check2.AutoSize = true;
            this.ckbA4Check2.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check2.Location = new System.Drawing.Point(566, 218);
            this.ckbA4Check2.Name = "ckbA4Check2";
            this.ckbA4Check2.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check2.TabIndex = 58;
            this.ckbA4Check2.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check3
            // 
            this.ckbA4Check3.AutoSize = true;
            this.ckbA4Check3.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check3.Location = new System.Drawing.Point(566, 245);
            this.ckbA4Check3.Name = "ckbA4Check3";
            this.ckbA4Check3.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check3.TabIndex = 57;
            this.ckbA4Check3.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check9
            // 
            this.ckbA4Check9.AutoSize = true;
            this.ckbA4Check9.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check9.Location = new System.Drawing.Point(566, 460);
            this.ckbA4Check9.Name = "ckbA4Check9";
            this.ckbA4Check9.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check9.TabIndex = 56;
            this.ckbA4Check9.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check14
            // 
            this.ckbA4Check14.AutoSize = true;
            this.ckbA4Check14.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check14.Location = new System.Drawing.Point(568, 643);
            this.ckbA4Check14.Name = "ckbA4Check14";
            this.ckbA4Check14.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check14.TabIndex = 55;
            this.ckbA4Check14.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check13
            // 
            this.ckbA4Check13.AutoSize = true;
            this.ckbA4Check13.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check13.Location = new System.Drawing.Point(568, 608);
            this.ckbA4Check13.Name = "ckbA4Check13";
            this.ckbA4Check13.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check13.TabIndex = 54;
            this.ckbA4Check13.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check11
            // 
            this.ckbA4Check11.AutoSize = true;
            this.ckbA4Check11.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check11.Location = new System.Drawing.Point(566, 530);
            this.ckbA4Check11.Name = "ckbA4Check11";
            this.ckbA4Check11.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check11.TabIndex = 53;
            this.ckbA4Check11.UseVisualStyleBackColor = false;
            // 
            // ckbA4_1Check12
            // 
            this.ckbA4_1Check12.AutoSize = true;
            this.ckbA4_1Check12.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4_1Check12.Location = new System.Drawing.Point(251, 569);
            this.ckbA4_1Check12.Name = "ckbA4_1Check12";
            this.ckbA4_1Check12.Size = new System.Drawing.Size(15, 14);
            this.ckbA4_1Check12.TabIndex = 52;
            this.ckbA4_1Check12.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check10
            // 
            this.ckbA4Check10.AutoSize = true;
            this.ckbA4Check10.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check10.Location = new System.Drawing.Point(566, 494);
            this.ckbA4Check10.Name = "ckbA4Check10";
            this.ckbA4Check10.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check10.TabIndex = 51;
            this.ckbA4Check10.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check8
            // 
            this.ckbA4Check8.AutoSize = true;
            this.ckbA4Check8.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check8.Location = new System.Drawing.Point(566, 426);
            this.ckbA4Check8.Name = "ckbA4Check8";
            this.ckbA4Check8.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check8.TabIndex = 49;
            this.ckbA4Check8.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check12
            // 
            this.ckbA4Check12.AutoSize = true;
            this.ckbA4Check12.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check12.Location = new System.Drawing.Point(568, 573);
            this.ckbA4Check12.Name = "ckbA4Check12";
            this.ckbA4Check12.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check12.TabIndex = 45;
            this.ckbA4Check12.UseVisualStyleBackColor = false;
            // 
            // ckbA4Check7
            // 
            this.ckbA4Check7.AutoSize = true;
            this.ckbA4Check7.BackColor = System.Drawing.Color.Transparent;
            this.ckbA4Check7.Location = new System.Drawing.Point(568, 388);
            this.ckbA4Check7.Name = "ckbA4Check7";
            this.ckbA4Check7.Size = new System.Drawing.Size(15, 14);
            this.ckbA4Check7.TabIndex = 44;
            this.ckbA4Check7.UseVisualStyleBackColor = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.flowLayoutPanel1.Controls.Add(this.btnBack);
            this.flowLayoutPanel1.Controls.Add(this.btnForw);
            this.flowLayoutPanel1.Controls.Add(this.btnPrint);
            this.flowLayoutPanel1.Controls.Add(this.btnSave);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(826, 48);
            this.flowLayoutPanel1.TabIndex = 96;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.BackColor = System.Drawing.Color.Crimson;
            this.btnBack.BackgroundImage = global::PanelAnchise.Properties.Resources.prev;
            this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnBack.FlatAppearance.BorderSize = 0;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.ForeColor = System.Drawing.Color.White;
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(40, 40);
            this.btnBack.TabIndex = 199;
            this.btnBack.Tag = "1";
            this.btnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnForw
            // 
            this.btnForw.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnForw.BackColor = System.Drawing.Color.Crimson;
            this.btnForw.BackgroundImage = global::PanelAnchise.Properties.Resources.next1;
            this.btnForw.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnForw.FlatAppearance.BorderSize = 0;
            this.btnForw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForw.ForeColor = System.Drawing.Color.White;
            this.btnForw.Location = new System.Drawing.Point(49, 3);
            this.btnForw.Name = "btnForw";
            this.btnForw.Size = new System.Drawing.Size(40, 40);
            this.btnForw.TabIndex = 200;
            this.btnForw.Tag = "1";
            this.btnForw.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnForw.UseVisualStyleBackColor = false;
            this.btnForw.Click += new System.EventHandler(this.btnForw_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrint.BackColor = System.Drawing.Color.Crimson;
            this.btnPrint.BackgroundImage = global::PanelAnchise.Properties.Resources.StampaWH;
            this.btnPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(95, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(40, 40);
            this.btnPrint.TabIndex = 201;
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSave.BackColor = System.Drawing.Color.Crimson;
            this.btnSave.BackgroundImage = global::PanelAnchise.Properties.Resources.SalvaWH;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(141, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(40, 40);
            this.btnSave.TabIndex = 202;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExit.FlatAppearance.BorderSize = 0;
            this.btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(798, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(25, 25);
            this.btnExit.TabIndex = 204;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.Controls.Add(this.flpDoc);
            this.mainPanel.Controls.Add(this.flowLayoutPanel1);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(828, 711);
            this.mainPanel.TabIndex = 97;
            // 
            // flpDoc
            // 
            this.flpDoc.AutoScroll = true;
            this.flpDoc.Controls.Add(this.panel3);
            this.flpDoc.Controls.Add(this.panel2);
            this.flpDoc.Controls.Add(this.panel1);
            this.flpDoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpDoc.Location = new System.Drawing.Point(0, 48);
            this.flpDoc.Name = "flpDoc";
            this.flpDoc.Size = new System.Drawing.Size(826, 661);
            this.flpDoc.TabIndex = 0;
            // 
            // FormB1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(828, 711);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.mainPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormB1";
            this.Text = "FormB1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormB1_FormClosed);
            this.Load += new System.EventHandler(this.FormB1_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormB1_KeyPress);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.flpDoc.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        private Panel panel1;
        private Panel mainPanel;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel2;
        private TextBox txtNote1;
        private TextBox txtNomeDoc6;
        private TextBox txtNomeDoc5;
        private TextBox txtNomeDoc4;
        private TextBox txtNomeDoc3;
        private TextBox txtNomeDoc2;
        private TextBox txtNomeDoc1;
        private TextBox txtCommUbicazione;
        private TextBox txtCommIndirizzo;
        private TextBox txtCommRag;
        private CheckBox ckbInfoCommNo;
        private CheckBox ckbSoluzioneDiffNo;
        private CheckBox ckbDifformitaNo;
        private CheckBox ckbInfoCommSi;
        private CheckBox ckbSoluzioneDiffSi;
        private CheckBox ckbDifformitaSi;
        private CheckBox ckbDoc6;
        private CheckBox ckbDoc5;
        private CheckBox ckbDoc4;
        private CheckBox ckbDoc3;
        private CheckBox ckbDoc2;
        private CheckBox ckbDoc1;
        private CheckBox ckbEstinzione;
        private CheckBox ckbRischio;
        private CheckBox ckbIndustriale;
        private CheckBox ckbCivile;
        private CheckBox ckbAsd;
        private CheckBox ckbIndirizzata;
        private CheckBox ckbCollettiva;
        private CheckBox ckbPaginaA3;
        private CheckBox ckbPaginaA2;
        private CheckBox ckbPaginaA4;
        private TextBox txtA2NoteAzioni13;
        private TextBox txtA2NoteAzioni12;
        private TextBox txtA2NoteAzioni11;
        private TextBox txtA2NoteAzioni9;
        private TextBox txtA2NoteAzioni4;
        private TextBox txtA2NoteAzioni3;
        private TextBox txtA2NoteAzioni2;
        private TextBox txtA2NoteAzioni1;
        private CheckBox ckbA2Check1;
        private CheckBox ckbA2Check2;
        private TextBox txt2GruppoVerificaFunz4;
        private TextBox txt2GruppoVerificaFunz3;
        private TextBox txt2GruppoVerificaFunz2;
        private TextBox txt2GruppoVerificaFunz1;
        private TextBox txt2GruppoVerificaNome4;
        private TextBox txt2GruppoVerificaNome3;
        private TextBox txt2GruppoVerificaNome2;
        private TextBox txt2GruppoVerificaNome1;
        private TextBox txtDataIntervento2;
        private TextBox txtNote2;
        private CheckBox ckbA2Check7;
        private CheckBox ckbA2Check6;
        private CheckBox ckbA2Check5;
        private CheckBox ckbA2Check3;
        private CheckBox ckbA2Check4;
        private CheckBox ckbA2Check10;
        private CheckBox ckbA2Check13;
        private CheckBox ckbA2Check12;
        private CheckBox ckbA2Check11;
        private CheckBox ckbA2Check9;
        private CheckBox ckbA2_1Check6;
        private CheckBox ckbA2_1Check5;
        private CheckBox ckbA2Check8;
        private Panel panel3;
        private CheckBox ckbA4_1Check14;
        private CheckBox ckbA4_1Check13;
        private TextBox txtA4NoteAzioni2;
        private TextBox txtA4NoteAzioni12;
        private TextBox txtA4NoteAzioni11;
        private TextBox txtA4NoteAzioni10;
        private TextBox txtA4NoteAzioni9;
        private TextBox txtA4NoteAzioni8;
        private TextBox txtA4NoteAzioni7;
        private TextBox txtA4NoteAzioni3;
        private TextBox txtA4NoteAzioni4;
        private TextBox txtA4NoteAzioni1;
        private CheckBox ckbA4AsdTime3;
        private CheckBox ckbA4Check1;
        private CheckBox ckbA4AsdTime2;
        private TextBox txt4GruppoVerificaFunz4;
        private TextBox txt4GruppoVerificaFunz3;
        private TextBox txt4GruppoVerificaFunz2;
        private TextBox txt4GruppoVerificaFunz1;
        private TextBox txt4GruppoVerificaNome4;
        private TextBox txt4GruppoVerificaNome3;
        private TextBox txt4GruppoVerificaNome2;
        private TextBox txt4GruppoVerificaNome1;
        private TextBox txtDataIntervento4;
        private TextBox txtNote4;
        private CheckBox ckbA4AsdTime1;
        private CheckBox ckbA4_1Check8;
        private CheckBox ckbA4_1Check10;
        private CheckBox ckbA4_1Check7;
        private CheckBox ckbA4_1Check6;
        private CheckBox ckbA4_1Check5;
        private CheckBox ckbA4Check6;
        private CheckBox ckbA4Check5;
        private CheckBox ckbA4Check15;
        private CheckBox ckbA4Check4;
        private CheckBox ckbA4Check2;
        private CheckBox ckbA4Check3;
        private CheckBox ckbA4Check9;
        private CheckBox ckbA4Check14;
        private CheckBox ckbA4Check13;
        private CheckBox ckbA4Check11;
        private CheckBox ckbA4_1Check12;
        private CheckBox ckbA4Check10;
        private CheckBox ckbA4Check8;
        private CheckBox ckbA4Check12;
        private CheckBox ckbA4Check7;
        private Button btnBack;
        private Button btnForw;
        private Button btnPrint;
        private Button btnSave;
        private Button btnExit;
        private FlowLayoutPanel flpDoc;
        private ToolTip ttMenuButton;


        //we import some functions from other libraries
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        // user32 has no ReleaseCapture under Mono (EntryPointNotFoundException on every click): the form lets the
        // mouse go itself; Mono answers the SendMessage below without moving the window.
        public bool ReleaseCapture() { Capture = false; return true; }

        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        public globaldatatype _DatiGlobali = new globaldatatype();
        public int index = 0;
        public bool LoadDB = false;
    }
}
