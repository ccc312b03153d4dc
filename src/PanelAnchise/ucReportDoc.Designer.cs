using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace PanelAnchise
{
  public class ucReportDoc : System.Windows.Forms.UserControl
  {
        public FormMain      _Main           = null;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale  = null;
        public int[]         _A              = null;
        public AnchiseComm   _Comm           = null;
        public globaldatatype _DatiGlobali   = new globaldatatype();
        public AnchiseSerialTcpSetting _Canale    = new AnchiseSerialTcpSetting();
        public string        TipoReport      = "1";
        MetroFramework.Controls.MetroRadioButton rdbRptE6;
          #region inizializzazione
            public ucReportDoc(ref FormMain Main,ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale,int[] A)
            {
              this._Main=Main;
              this._Ram_Globale=Ram_Globale;
              this._A=A;
              this._DatiGlobali=_Main._DatiGlobali;
              InitializeComponent();
              ImpostaGrafica();
              ImpostaLingua();
            }
              private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
            private void ImpostaGrafica()
            {
              AnchiseGraphics.SetDefaultColor(this);
              AnchiseGraphics.SetDefaultPanelColor(mainPanel);
              this.lblTitle.Font = AnchiseGraphics.sydatro_font_style_xl;
              this.lblTitle.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
              this.Invalidate();
              this.Refresh();
            }
            private void ImpostaLingua()
            {
              this.lblTitle.Text  = StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 109, true); // "Documents"
              this.lblRptT2.Text  = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 114, true); // "lista di controllo inziale"  
              this.lblRptT3.Text  = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 115, true); // "check result of the control list"  

              this.ttMenuButton.SetToolTip(this.btnOpenA, StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 112, true)); // 'Open old document
              this.ttMenuButton.SetToolTip(this.btnOpenB, StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 112, true)); // 'Open old document
              this.ttMenuButton.SetToolTip(this.btnNewA,  StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 113, true)); // 'Open new document
              this.ttMenuButton.SetToolTip(this.btnNewB,  StringheFunct.CercaStringa(308, _DatiGlobali.StringheGlobali, 113, true)); // 'Open new document
            }
            #endregion inizializzazione

            #region Metodi
               public void RiempiComboGruppoRpt(ref ComboBox cb)
                {
                  //col0
                  DataSet ds = new DataSet();
                  ds.Tables.Add("tabella");
                  System.Data.DataColumn col1 = new System.Data.DataColumn("Indice",typeof(System.String));
                  System.Data.DataColumn col2 = new System.Data.DataColumn("Descrizione",typeof(System.String));          
                  //creo le colonne
                  ds.Tables["tabella"].Columns.Add(col1);
                  ds.Tables["tabella"].Columns.Add(col2);
                  object[] riga;
                  riga = new object[2];
                  riga[0] = 0;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 101, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = 1;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 102, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = 2;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 103, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = 3;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 104, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  cb.DataSource = ds.Tables[0];
                  cb.SelectedIndex = 0;
                  cb.DisplayMember = "Descrizione";
                  cb.ValueMember = "Indice";
                }
                public byte indiceClusterFromCombo(byte cluster)
                {
                  byte indice = 0;
                  if (cluster != 255)
                  {
                    for (byte f = 0; f < 20; f++)
                    {
                      if (_Ram_Globale.LanCluster[f].IsPresente)
                      {
                        int indiceNodo = FormDialogAction.IndiceNodoCluster(_Ram_Globale, f);
                        if (indiceNodo >= 0 && cluster == _Ram_Globale.LanCluster[f].NetworkPrg[indiceNodo].MyCluster)
                        {
                          indice = f;
                          break;
                        }
                      }
                    }
                  }
                  else indice = 255;
                  return indice;
                }
                public void RiempiComboDalAlTest(ref ComboBox cb, int Start)
                {
                  //col0
                  DataSet ds = new DataSet();
                  ds.Tables.Add("tabella");
                  System.Data.DataColumn col1 = new System.Data.DataColumn("Indice", typeof(System.String));
                  System.Data.DataColumn col2 = new System.Data.DataColumn("Descrizione", typeof(System.String));
                  //creo le colonne
                  ds.Tables["tabella"].Columns.Add(col1);
                  ds.Tables["tabella"].Columns.Add(col2);
                  object[] riga;
                  riga = new object[2];
                  riga[0] = 0;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 101, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  byte myCluster = _Ram_Globale.LanCluster[_A[0]].NetworkPrg[_A[1]].MyCluster;
                  for (int m = 0; m < 20000; m++)
                  {
                    if (myCluster == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[m].Cluster)
                    {
                      if (Start == 1)
                      {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[m].EventId == 152)
                        {
                          riga[0] = m;
                          DateTime dataInizio = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[m].TimeDate);
                          riga[1] = dataInizio.ToShortDateString() + " " + dataInizio.ToString("t");
                          ds.Tables["tabella"].Rows.Add(riga);
                        }
                      }
                      if (Start == 0)
                      {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[m].EventId == 153)
                        {
                          riga[0] = m;
                          DateTime dataFine = AnchiseFunction.SecondsToDateTime(1, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Logger.Elements[m].TimeDate);
                          riga[1] = dataFine.ToShortDateString() + " " + dataFine.ToString("t");
                          ds.Tables["tabella"].Rows.Add(riga);
                        }
                      }
                    }
                  }
                  cb.DataSource = ds.Tables[0];
                  cb.SelectedIndex = 0;
                  cb.DisplayMember = "Descrizione";
                  cb.ValueMember = "Indice";
                }
              public void RiempiComboLampade(ref ComboBox cb)
                {
                  //col0
                  DataSet ds = new DataSet();
                  ds.Tables.Add("tabella");
                  System.Data.DataColumn col1 = new System.Data.DataColumn("Indice", typeof(System.String));
                  System.Data.DataColumn col2 = new System.Data.DataColumn("Descrizione", typeof(System.String));
                  //creo le colonne
                  ds.Tables["tabella"].Columns.Add(col1);
                  ds.Tables["tabella"].Columns.Add(col2);
                  object[] riga;
                  riga = new object[2];
                  riga[0] = "0";
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 101, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = "1";

                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 106, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = "2";
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 107, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = "3";
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 108, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = "4";
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 109, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = "5";
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 110, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = "6";
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 111, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = "7";
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 112, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  cb.DataSource = ds.Tables[0];
                  cb.SelectedIndex = 0;
                  cb.DisplayMember = "Descrizione";
                  cb.ValueMember = "Indice";
                }
                public void RiempiComboTestRpt(ref ComboBox cb)
                {
                  //col0
                  DataSet ds = new DataSet();
                  ds.Tables.Add("tabella");
                  System.Data.DataColumn col1 = new System.Data.DataColumn("Indice", typeof(System.String));
                  System.Data.DataColumn col2 = new System.Data.DataColumn("Descrizione", typeof(System.String));
                  //creo le colonne
                  ds.Tables["tabella"].Columns.Add(col1);
                  ds.Tables["tabella"].Columns.Add(col2);
                  object[] riga;
                  riga = new object[2];
                  riga[0] = 0;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 101, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = 1;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 113, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = 2;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 114, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = 3;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 115, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  riga = new object[2];
                  riga[0] = 4;
                  riga[1] = StringheFunct.CercaStringa(240, _DatiGlobali.StringheGlobali, 154, true);
                  ds.Tables["tabella"].Rows.Add(riga);
                  cb.DataSource = ds.Tables[0];
                  cb.SelectedIndex = 0;
                  cb.DisplayMember = "Descrizione";
                  cb.ValueMember = "Indice";
                }
                public void LoadListaControlloDB(int index)
                {
                  FormA1 form = new FormA1(ref _Ram_Globale,_DatiGlobali,_A);
                  form.index = (index);
                  form.LoadDB = true;
                  form.ShowDialog();
                }
                public void LoadListaControllo_B_DB(int index)
                {
                  FormB1 form = new FormB1(ref _Ram_Globale,_DatiGlobali,_A);
                  form.index = (index);
                  form.LoadDB = true;
                  form.ShowDialog();
                }
                public bool LeggiLogger()
                {
                    bool _return = false;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        _Comm = new AnchiseComm(_Canale);

                        if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway)
                        {
                            _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                            _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                            _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                            _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                            _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                            _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                        }
                        else
                        {
                            _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                            _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                            _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                            _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                            _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                            _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                        }
                        _Comm._myCanale.MaxTent = 3;
                        if (_Comm.open() >= 0)
                        {
                            _Main.pbbReW.Value = 0;
                            _Main.pbbReW.Visible = true;
                            _Main.pbbReW.Refresh();
                            _Main.lblReW.Visible = true;
                            _Main.lblReW.Refresh();
                            _return = _Comm.Read((byte)13, ref _Ram_Globale, ref _Main.pbbReW, 0, 0, 0, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), 0, ref _Main.lblReW);
                            _Comm.close();
                            _Main.pbbReW.Visible = false;
                            _Main.pbbReW.Refresh();
                            _Main.lblReW.Visible = false;
                            _Main.lblReW.Refresh();

                        }
                        this.Cursor = Cursors.Default;
                    }
                    catch (Exception)
                    {
                        this.Cursor = Cursors.Default;
                        return false;
                    }
                    return _return;
                }
            #endregion metodi

            #region EventHandler

                private void button2_Click(System.Object sender, System.EventArgs e)
                    {
                      try
                      {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.presente=1;
                        if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica==1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica=1;
                        FormA1 form = new FormA1(ref _Ram_Globale,_DatiGlobali,_A);
                        form.ShowDialog();
                      }
                      catch (Exception) {}
                    }
                private void newDocA_Click(object sender, EventArgs e)
                    {
                      try
                      {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.presente=1;
                        if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica==1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialePrg.TipoVerifica=1;
                        FormA1 form = new FormA1(ref _Ram_Globale,_DatiGlobali,_A);
                        form.ShowDialog();
                      }
                      catch (Exception ex) { logger.Error(ex.Message); }
                    }
                  private void newDocB_Click(object sender, EventArgs e)
                    {
                      try
                      {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.presente = 1;
                        if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.TipoVerifica==1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ListaControlloInizialeBPrg.TipoVerifica=1;
                        FormB1 form = new FormB1(ref _Ram_Globale,_DatiGlobali,_A);
                        form.ShowDialog();
                      }
                      catch (Exception ex) { logger.Error(ex.Message); }
                    }
                   void ClearValueRead(int indexCommonLine)
                    {
                     byte AA = 0;
                      byte BB = 0;
                      byte CC = Convert.ToByte(8);
                      byte DD = Convert.ToByte(2);
                      if (indexCommonLine != 255)
                      {
                        if (indexCommonLine > 0)
                        {
                          AA = Convert.ToByte((Convert.ToByte(indexCommonLine) / 2));
                          BB = Convert.ToByte((Convert.ToByte(indexCommonLine) % 2));

                          CC = Convert.ToByte(AA + 1);
                          DD = Convert.ToByte(BB + 1);
                        }
                        else
                        {
                          AA = 0;
                          BB = 0;
                          CC = Convert.ToByte(8);
                          DD = Convert.ToByte(2);
                        }
                      }
                      for (int x = AA; x < CC; x++)
                      {
                        for (int y = BB; y < DD; y++)
                        {
                          for (int k = 0; k < 241; k++)
                          {
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[x].PassingCmd[y].Bytes.ByDirty.Data[k] = 0;
                          }
                        }
                      }
                    }
                private void rdbRptT3_CheckedChanged(System.Object sender, System.EventArgs e)
                    {
                      MetroFramework.Controls.MetroRadioButton btn = (MetroFramework.Controls.MetroRadioButton)sender;
                      TipoReport = btn.Tag.ToString();
                    }
                 private void btnOpen_Click(object sender, EventArgs e)
                    {
                      FormSolution form;
                      Button btn = (Button)sender;
                      if (btn.Name == "btnOpenA") form = new FormSolution(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, "_openDocA"); else form = new FormSolution(ref _Main, ref _Ram_Globale, _A, _DatiGlobali, "_openDocB");
                      form.ShowDialog();
                      if (form.Seconds > 0 && form.TIPOTEST > 0) { if (btn.Name == "btnOpenA") LoadListaControlloDB(form.TIPOTEST); else LoadListaControllo_B_DB(form.TIPOTEST); }
                    }
                    private void new_MouseLeave(object sender, EventArgs e)
                    {
                      PictureBox pct = (PictureBox)sender;
                      if (pct.Name == "btnNewA") { pct.Image = PanelAnchise.Properties.Resources.A1_thumb; }
                      else if (pct.Name == "btnNewB") { pct.Image = PanelAnchise.Properties.Resources.B1_thumb; }
                    }
                    private void new_MouseHover(object sender, MouseEventArgs e)
                    {
                      PictureBox pct = (PictureBox)sender;
                      if (pct.Name == "btnNewA") { pct.Image = PanelAnchise.Properties.Resources.A1_thumbnew; }
                      else if (pct.Name == "btnNewB") { pct.Image = PanelAnchise.Properties.Resources.B1_thumbnew; }
                    }
            #endregion

            #region Dispose
                protected override void Dispose(bool disposing)
                {
                     if (disposing && (components != null))
                     {
                         components.Dispose();
                     }
                     base.Dispose(disposing);
                }
            #endregion Dispose
    #region "Component Designer generated code "
   
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Button btnOpenA;
        private System.Windows.Forms.PictureBox btnNewA;
        private System.Windows.Forms.Label lblRptT3;
        private System.Windows.Forms.Label lblRptT2;
        private System.Windows.Forms.Button btnOpenB;
        private System.Windows.Forms.PictureBox btnNewB;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ToolTip ttMenuButton;
    private System.Windows.Forms.Panel pnlRptT2;
    private System.Windows.Forms.Panel pnlRpt3;

    private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.pnlRpt3 = new System.Windows.Forms.Panel();
            this.pnlRptT2 = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ttMenuButton = new System.Windows.Forms.ToolTip(this.components);
            this.btnOpenA = new System.Windows.Forms.Button();
            this.lblRptT3 = new System.Windows.Forms.Label();
            this.lblRptT2 = new System.Windows.Forms.Label();
            this.btnOpenB = new System.Windows.Forms.Button();
            this.btnNewB = new System.Windows.Forms.PictureBox();
            this.btnNewA = new System.Windows.Forms.PictureBox();
            this.mainPanel.SuspendLayout();
            this.pnlRpt3.SuspendLayout();
            this.pnlRptT2.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewA)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.mainPanel.Controls.Add(this.pnlRpt3);
            this.mainPanel.Controls.Add(this.pnlRptT2);
            this.mainPanel.Controls.Add(this.pnlTitle);
            this.mainPanel.Controls.Add(this.btnOpenB);
            this.mainPanel.Controls.Add(this.btnOpenA);
            this.mainPanel.Controls.Add(this.btnNewB);
            this.mainPanel.Controls.Add(this.btnNewA);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(870, 791);
            this.mainPanel.TabIndex = 210;
            // 
            // pnlRpt3
            // 
            this.pnlRpt3.BackColor = System.Drawing.Color.Crimson;
            this.pnlRpt3.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow_red;
            this.pnlRpt3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlRpt3.Controls.Add(this.lblRptT3);
            this.pnlRpt3.Location = new System.Drawing.Point(359, 58);
            this.pnlRpt3.Name = "pnlRpt3";
            this.pnlRpt3.Size = new System.Drawing.Size(300, 40);
            this.pnlRpt3.TabIndex = 222;
            // 
            // pnlRptT2
            // 
            this.pnlRptT2.BackColor = System.Drawing.Color.Crimson;
            this.pnlRptT2.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow_red;
            this.pnlRptT2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlRptT2.Controls.Add(this.lblRptT2);
            this.pnlRptT2.Location = new System.Drawing.Point(29, 58);
            this.pnlRptT2.Name = "pnlRptT2";
            this.pnlRptT2.Size = new System.Drawing.Size(300, 40);
            this.pnlRptT2.TabIndex = 221;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(870, 54);
            this.pnlTitle.TabIndex = 220;
            this.pnlTitle.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.DimGray;
            this.lblTitle.Location = new System.Drawing.Point(29, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(630, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "_Doc Managment";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOpenA
            // 
            this.btnOpenA.BackColor = System.Drawing.Color.DimGray;
            this.btnOpenA.BackgroundImage = global::PanelAnchise.Properties.Resources.ApriWH;
            this.btnOpenA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpenA.FlatAppearance.BorderSize = 0;
            this.btnOpenA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenA.ForeColor = System.Drawing.Color.White;
            this.btnOpenA.Location = new System.Drawing.Point(29, 397);
            this.btnOpenA.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenA.Name = "btnOpenA";
            this.btnOpenA.Size = new System.Drawing.Size(300, 40);
            this.btnOpenA.TabIndex = 214;
            this.btnOpenA.UseVisualStyleBackColor = false;
            this.btnOpenA.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // lblRptT3
            // 
            this.lblRptT3.BackColor = System.Drawing.Color.Transparent;
            this.lblRptT3.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblRptT3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRptT3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptT3.ForeColor = System.Drawing.Color.White;
            this.lblRptT3.Location = new System.Drawing.Point(0, 0);
            this.lblRptT3.Name = "lblRptT3";
            this.lblRptT3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblRptT3.Size = new System.Drawing.Size(300, 40);
            this.lblRptT3.TabIndex = 219;
            this.lblRptT3.Text = "_Lista Iniziale";
            this.lblRptT3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRptT2
            // 
            this.lblRptT2.BackColor = System.Drawing.Color.Transparent;
            this.lblRptT2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRptT2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptT2.ForeColor = System.Drawing.Color.White;
            this.lblRptT2.Location = new System.Drawing.Point(0, 0);
            this.lblRptT2.Name = "lblRptT2";
            this.lblRptT2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblRptT2.Size = new System.Drawing.Size(300, 40);
            this.lblRptT2.TabIndex = 218;
            this.lblRptT2.Text = "_Lista Iniziale";
            this.lblRptT2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenB
            // 
            this.btnOpenB.BackColor = System.Drawing.Color.DimGray;
            this.btnOpenB.BackgroundImage = global::PanelAnchise.Properties.Resources.ApriWH;
            this.btnOpenB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpenB.FlatAppearance.BorderSize = 0;
            this.btnOpenB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenB.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenB.ForeColor = System.Drawing.Color.White;
            this.btnOpenB.Location = new System.Drawing.Point(359, 397);
            this.btnOpenB.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnOpenB.Name = "btnOpenB";
            this.btnOpenB.Size = new System.Drawing.Size(300, 40);
            this.btnOpenB.TabIndex = 216;
            this.btnOpenB.UseVisualStyleBackColor = false;
            this.btnOpenB.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnNewB
            // 
            this.btnNewB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnNewB.Image = global::PanelAnchise.Properties.Resources.B1_thumb;
            this.btnNewB.Location = new System.Drawing.Point(359, 97);
            this.btnNewB.Name = "btnNewB";
            this.btnNewB.Size = new System.Drawing.Size(300, 300);
            this.btnNewB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnNewB.TabIndex = 212;
            this.btnNewB.TabStop = false;
            this.btnNewB.Click += new System.EventHandler(this.newDocB_Click);
            this.btnNewB.MouseLeave += new System.EventHandler(this.new_MouseLeave);
            this.btnNewB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.new_MouseHover);
            // 
            // btnNewA
            // 
            this.btnNewA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnNewA.Image = global::PanelAnchise.Properties.Resources.A1_thumb;
            this.btnNewA.Location = new System.Drawing.Point(29, 97);
            this.btnNewA.Name = "btnNewA";
            this.btnNewA.Size = new System.Drawing.Size(300, 300);
            this.btnNewA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnNewA.TabIndex = 211;
            this.btnNewA.TabStop = false;
            this.btnNewA.Click += new System.EventHandler(this.newDocA_Click);
            this.btnNewA.MouseLeave += new System.EventHandler(this.new_MouseLeave);
            this.btnNewA.MouseMove += new System.Windows.Forms.MouseEventHandler(this.new_MouseHover);
            // 
            // ucReportDoc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ucReportDoc";
            this.Size = new System.Drawing.Size(870, 791);
            this.mainPanel.ResumeLayout(false);
            this.pnlRpt3.ResumeLayout(false);
            this.pnlRptT2.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnNewB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnNewA)).EndInit();
            this.ResumeLayout(false);

    }
#endregion
  }
}
