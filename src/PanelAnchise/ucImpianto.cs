/*
 * Draws the installation as a map of clusters and their nodes, and lets the user open, select or
 * delete nodes from it. On load the code picks one of two layout builders: structToFormIAS when
 * the main form is in IAS mode and at least one node is a PRAESIDIA-ULTRA, structToForm otherwise.
 * The builder fills pnlImpianto with node, repeater, cluster-name and alert labels, and it also
 * sets the shared state the paint handler reads: startNetwork, endNetwork, ListaHornet and
 * ListaIdanet. Each label carries a Tag of the form "node|cluster", which the mouse and menu
 * handlers split to fill _Main.A before opening another view through _Main.AggiungiControl.
 * Deleting a node or hiding the cluster settings panel runs the same builder again, so the map and
 * its drawing stay in step with _Ram_Globale.
 */
using static PanelAnchise.AnchiseGeneral;
using NLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucImpianto : UserControl
    {
        #region Variabili Globali Private
        /// <summary>
        /// Class-wide NLog logger; every catch block in this control only logs the exception
        /// message and carries on.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();//Logger da utilizzare    
        /// <summary>
        /// Main form that owns this control; it supplies zoom, mode, selection state and the
        /// navigation calls used by the handlers.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared installation data: the handlers read and change LanCluster entries in place
        /// through this reference.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index array passed in by the creator; Load writes the first present cluster into slot 0,
        /// its first present node into slot 1, and zeroes slots 2 and 3.
        /// </summary>
        public int[] A;
        /// <summary>
        /// Local copy of the main form's zoom factor, read again at the start of each rebuild;
        /// every pixel size and offset in the layout is multiplied by it.
        /// </summary>
        public double _zoom;
        /// <summary>
        /// Designer label lblStato1, reused as the network button that the rebuild places at a
        /// fixed spot whenever at least one node is drawn.
        /// </summary>
        public Label myNetworkBtn;
        public Color Carattere = AnchiseGraphics.praesidia_font_color_dark;
        /// <summary>
        /// Start of the dashed connector, set to a gateway node's bottom-right corner; while X or Y
        /// is 0 the plain layout draws no connector.
        /// </summary>
        public Point startNetwork = new Point(0, 0);
        /// <summary>
        /// End of the dashed connector: the centre of the network button, set by the rebuild when
        /// the button is shown.
        /// </summary>
        public Point endNetwork;
        /// <summary>
        /// Replaced in the constructor by the main form's instance; used here only for localized
        /// string lookups.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        //Global
        private Label selectedLabel;

        //Stats
        public List<List<Point>> ListaHornet = new List<List<Point>>();
        /// <summary>
        /// Same layout as ListaHornet but for Idanet nodes; both lists are cleared and refilled by
        /// structToFormIAS.
        /// </summary>
        public List<List<Point>> ListaIdanet = new List<List<Point>>();
        /// <summary>
        /// Set in Load when a PRAESIDIA-ULTRA node is found; the paint handler and every rebuild
        /// read it to choose the IAS layout in IAS mode.
        /// </summary>
        private bool Ultrapresent = false;
        #endregion

        /// <summary>
        /// The ref parameters are copied into fields, so the control keeps the caller's objects
        /// rather than copies of them.
        /// </summary>
        public ucImpianto(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] _A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            // Overwrites the field initializer so string lookups use the main form's globals.
            _DatiGlobali = _Main._DatiGlobali;
            A = _A;
            _zoom = _Main._zoom;
            // Reuses the hidden cloud label from the designer as the network button; structToForm
            // positions it and shows it.
            myNetworkBtn = lblStato1;
            // Localized texts are set here, before Load runs, so the context menu and legend
            // labels never show their designer placeholders.
            ImpostaLingua();
        }
        /// <summary>
        /// Sets the context menu and network legend texts from the global string table by section
        /// and id; the true argument is passed on to StringheFunct.CercaStringa unchanged.
        /// </summary>
        public void ImpostaLingua() {
            tsmPanelApri.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 195, true);
            tsmPanelElimina.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 111, true);
            tsmPanelSetting.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 112, true);
            lblHornetNet.Text = StringheFunct.CercaStringa(511, _DatiGlobali.StringheGlobali, 117, true);
            lblIdaNet.Text = StringheFunct.CercaStringa(511, _DatiGlobali.StringheGlobali, 118, true);
        }//Imposta Lingua
        /// <summary>
        /// Builds the map once the control loads, then records the first present cluster and node
        /// as the current selection in A.
        /// </summary>
        private void ucImpianto_Load(object sender, EventArgs e)
        {
            try
            {
                lblCurrent.Text = "";
                //Controllo l'impianto
                if (!_Main.ModalitaIAS) structToForm();
                else
                {
                    //Controllo se sono in IAS e non trovo nessun praesidia Ultra allora uso struct 2000
                    for (int i = 0; i < 20; i++)
                    {
                        if (_Ram_Globale.LanCluster.Length != 0)
                        {
                            if (_Ram_Globale.LanCluster[i].IsPresente)//rilevo se ci sono cluster
                            {
                                for (int x = 0; x < 49; x++)
                                {
                                    if (_Ram_Globale.LanCluster[i].Nodo[x].IsPresente)//rilevo se ci sono nodi
                                    {
                                        if (_Ram_Globale.LanCluster[i].Nodo[x].MODELLO == "PRAESIDIA-ULTRA")//rilevo se ci sono praesidi Ultra 
                                        {
                                            Ultrapresent = true;
                                            break;
                                        }
                                    }
                                }
                                if (Ultrapresent) {
                                    break;
                                }
                            }
                        }
                    }
                    // The same choice is repeated in the paint handler, in the settings-panel hide
                    // handler and after deletion, so all four must be changed together.
                    if (Ultrapresent) structToFormIAS();
                    else structToForm();
                }

                // Clears A slots 2 and 3 before the selection defaults are written below.
                A[2] = 0;
                A[3] = 0;

                ImpostaGrafica();

                // Stores the first present cluster in A[0]; if no cluster is present A[0] keeps
                // whatever the caller passed.
                for (int i = 0; i < 20; i++) {
                    if (_Ram_Globale.LanCluster.Length != 0)
                    {
                        if (_Ram_Globale.LanCluster[i].IsPresente)
                        {
                            A[0] = i;
                            break;
                        }
                    }
                }
                // Picks the first present node of the cluster in A[0]; when none is present A[1]
                // is left unchanged.
                for (int i = 0; i < 49; i++)
                {
                    if (_Ram_Globale.LanCluster[A[0]].Nodo[i].IsPresente) {
                        A[1] = i;
                        break;
                    }
                }
            }
            catch (Exception ex) {
                // Any failure during load, including index errors from the fixed 20 and 49 slot
                // loops, is only logged and the control stays visible.
                logger.Error(ex.Message);
            }
        }
        #region Grafica
        //Imposta Grafica
        public void ImpostaGrafica()
        {

            // Applies the shared colours to the control and the primary button style to five
            // toolbar buttons; btnAllProgram is not restyled here.
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAdd);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDiscovery);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnStatusEdit);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZoomIn);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnZoomOut);

            // Refresh repaints at once and Invalidate queues a further paint, so the circles are
            // drawn over the new colours.
            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Chooses the drawing with the same rule Load used for the layout, so circles or network
        /// outlines line up with the labels already placed.
        /// </summary>
        private void pnlImpianto_Paint(object sender, PaintEventArgs e)
        {
            if (!_Main.ModalitaIAS) DrawImpianto(e);
            else if (Ultrapresent) DrawImpiantoIAS(e);
            else DrawImpianto(e);
        }
        //Disegna Network
        public void DrawImpianto(PaintEventArgs e) {
            // Clears with the control's background and shifts the origin by the panel's scroll
            // offset, so drawn shapes scroll with the labels.
            e.Graphics.Clear(this.BackColor);

            e.Graphics.TranslateTransform(pnlImpianto.AutoScrollPosition.X, pnlImpianto.AutoScrollPosition.Y);
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Pen width is 5 times the zoom rounded by Convert.ToInt32, which rounds halves to
            // even: zoom 0.5 gives 2.5, so a 2-pixel pen.
            Pen p = new Pen(Carattere);
            p.Width = Convert.ToInt32(5 * _zoom);

            // Draws an L-shaped dashed connector: across at the start height to the end's X, then
            // down or up to the end point.
            if (startNetwork.X != 0 && startNetwork.Y != 0) {
                // lineNetwork is the same Pen object as p, so the dash settings change p as well;
                // that is why p is set back to Solid before the circles.
                Pen lineNetwork = p;
                lineNetwork.DashPattern = new float[] { 5, 2, 5, 2 };
                lineNetwork.DashStyle = DashStyle.Dash;
                g.DrawLine(lineNetwork, startNetwork.X, startNetwork.Y, endNetwork.X, startNetwork.Y);
                g.DrawLine(lineNetwork, endNetwork.X, startNetwork.Y, endNetwork.X, endNetwork.Y);
            }

            p.DashStyle = DashStyle.Solid;
            // Cluster origins follow the same sequence as structToForm so each circle encloses its
            // ring of node labels.
            int StartX = Convert.ToInt32(40 * _zoom);
            int StartY = Convert.ToInt32(40 * _zoom);

            //Draw Grey Cerchi
            for (int i = 0; i < _Ram_Globale.LanCluster.Length; i++)
            {
                if (_Ram_Globale.LanCluster.Length != 0)
                {
                    if (_Ram_Globale.LanCluster[i].IsPresente)
                    {
                        // Counts present nodes and stops at two; a circle is drawn only for a
                        // non-repeater cluster with more than one node.
                        int Stelle = 0;
                        for (int y = 0; y < _Ram_Globale.LanCluster[i].Nodo.Length; y++) {
                            if (_Ram_Globale.LanCluster[i].Nodo[y].IsPresente) {
                                Stelle++;
                                if (Stelle > 1)
                                {
                                    break;
                                }
                            }
                        }
                        if (Stelle > 1)
                        {
                            if (!_Ram_Globale.LanCluster[i].IsRepeater)
                                g.DrawEllipse(p, StartX, StartY, Convert.ToInt32(350 * _zoom), Convert.ToInt32(350 * _zoom));
                        }
                    }
                    // Every non-repeater slot moves the origin down, present or not, so the rows
                    // match the label layout. At zoom 1 the origins are y 40, 470, 900 and so on;
                    // both branches of the parity test do the same.
                    if (!_Ram_Globale.LanCluster[i].IsRepeater)
                    {
                        if (i % 2 == 0)
                        {
                            StartX = Convert.ToInt32(40 * _zoom);
                            StartY = StartY + Convert.ToInt32(80 * _zoom) + Convert.ToInt32(350 * _zoom);
                        }
                        else
                        {
                            StartX = Convert.ToInt32(40 * _zoom);
                            StartY = StartY + Convert.ToInt32(80 * _zoom) + Convert.ToInt32(350 * _zoom);
                        }
                    }
                }
            }
        }//Disegna Network Hornet
        /// <summary>
        /// Draws each cluster's Hornet and Idanet node positions as closed outlines, using the
        /// lists filled by structToFormIAS.
        /// </summary>
        public void DrawImpiantoIAS(PaintEventArgs e) {
            e.Graphics.Clear(this.BackColor);

            e.Graphics.TranslateTransform(pnlImpianto.AutoScrollPosition.X, pnlImpianto.AutoScrollPosition.Y);
            base.OnPaint(e);
            // Both names refer to the same Graphics object; the two colours come from the yellow
            // and blue pens that match the legend boxes.
            Graphics hornet = e.Graphics;
            Graphics idanet = e.Graphics;
            Pen ph = new Pen(Color.Yellow);
            Pen pi = new Pen(Color.Blue);
            ph.Width = Convert.ToInt32(5 * _zoom);
            pi.Width = Convert.ToInt32(5 * _zoom);

            ph.DashStyle = DashStyle.Solid;
            pi.DashStyle = DashStyle.Solid;

            // Declared for parity with DrawImpianto; the outlines use the stored label corners
            // directly.
            int StartX = Convert.ToInt32(40 * _zoom);
            int StartY = Convert.ToInt32(40 * _zoom);

            //Draw Hornet
            for (int q = 0; q < ListaHornet.Count; q++) {
                // Joins each point to the next and the last back to the first. Three points draw a
                // triangle; a single point draws a zero-length line to itself.
                for (int w = 0; w < ListaHornet[q].Count; w++) {
                    if (w < ListaHornet[q].Count - 1) {
                        hornet.DrawLine(ph, ListaHornet[q][w].X, ListaHornet[q][w].Y, ListaHornet[q][w + 1].X, ListaHornet[q][w + 1].Y);
                    }
                    else hornet.DrawLine(ph, ListaHornet[q][w].X, ListaHornet[q][w].Y, ListaHornet[q][0].X, ListaHornet[q][0].Y);
                }
            }
            //Draw Idanet
            for (int q = 0; q < ListaIdanet.Count; q++) {
                for (int w = 0; w < ListaIdanet[q].Count; w++) {
                    if (w < ListaIdanet[q].Count - 1) {
                        // Idanet segments are shifted 15 pixels right and down so they stay
                        // visible where they run alongside Hornet segments.
                        idanet.DrawLine(pi, ListaIdanet[q][w].X + 15, ListaIdanet[q][w].Y + 15, ListaIdanet[q][w + 1].X + 15, ListaIdanet[q][w + 1].Y + 15);
                    }
                    else idanet.DrawLine(pi, ListaIdanet[q][w].X + 15, ListaIdanet[q][w].Y + 15, ListaIdanet[q][0].X + 15, ListaIdanet[q][0].Y + 15);
                }
            }
        }
        #endregion
        #region DesignPanel
        /// <summary>
        /// Shows a tooltip label beside the hovered node with its Hornet address and panel names;
        /// NodoMouseLeft removes it by the same name.
        /// </summary>
        private void NodoMouseHover(object sender, EventArgs e)
        {
            Label currentLabel = (Label)sender;

            Label infoOpen = new Label();
            infoOpen.AutoSize = true;
            infoOpen.BackColor = AnchiseGraphics.praesidia_bk_color_light;
            infoOpen.ForeColor = AnchiseGraphics.praesidia_font_color_dark;
            lblCurrent.BringToFront();
            infoOpen.BringToFront();
            // Tags are "node|cluster", as set in addNodo; for tag "3|1" the tooltip is named
            // "lblInfo1|3".
            string[] myTag = currentLabel.Tag.ToString().Split('|'); //Ricavo il cluster e il nodo
            int indice = 0;
            string strName = "lblInfo";
            // The cluster part only goes into the name when it parses as an integer, and
            // NodoMouseLeft builds the name the same way.
            if (int.TryParse(myTag[1], out indice)) strName = strName + myTag[1] + "|";
            strName += myTag[0];
            //controllo cluster
            if (numCluster() > 1)
            {
                //Aggiungo il cluster
                infoOpen.Text = _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Label + " " + _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].Hornet.Address.ToString() + " ";
                // The panel label is added only when the FPMCPU board is present, and the FPAM
                // label goes on a second line only when FPAM is present.
                if (_Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].FPMCPU_present) infoOpen.Text += _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].Panel.Label;
                if (_Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].FPAM_present) infoOpen.Text = infoOpen.Text + Environment.NewLine + _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].PanelFPAMIAS.Label;
            }
            else
            {
                // With a single cluster the tooltip starts straight from the Hornet address.
                infoOpen.Text = _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].Hornet.Address.ToString() + " ";
                if (_Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].FPMCPU_present) infoOpen.Text += _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].Panel.Label;
                if (_Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].FPAM_present) infoOpen.Text = infoOpen.Text + Environment.NewLine + _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].PanelFPAMIAS.Label;
            }

            // Placed at the node's top edge and just past its right edge, then brought forward so
            // other node labels do not cover it.
            infoOpen.Name = strName;
            pnlImpianto.Controls.Add(infoOpen);
            infoOpen.Top = currentLabel.Top;
            infoOpen.Left = currentLabel.Left + currentLabel.Width;
            infoOpen.BringToFront();
        }//mouse hover sui nodi
        /// <summary>
        /// Removes and disposes every tooltip with the matching name. The hover handler creates a
        /// new label each time.
        /// </summary>
        private void NodoMouseLeft(object sender, EventArgs e)
        {
            // Builds the tooltip name exactly as NodoMouseHover does; any change to one must be
            // made in the other.
            Label currentLabel = (Label)sender;
            string strName = "lblInfo";
            string[] myTag = currentLabel.Tag.ToString().Split('|');
            int indice = 0;
            if (int.TryParse(myTag[1], out indice)) strName = strName + myTag[1] + "|";
            strName += myTag[0];

            // Works on a copied list because disposing a control removes it from
            // pnlImpianto.Controls during the loop.
            foreach (Control ctrl in pnlImpianto.Controls.Cast<Control>().ToList())
            {
                if (ctrl.Name == strName)
                    ctrl.Dispose();
            }
        }//mouse left sui nodi
        //
        private void NodoMouseDown(object sender, MouseEventArgs e)
        {
            Label currentLabel = (Label)sender;

            //Seleziona
            if (_Main._select == 0)
            {
                // Clears the highlight from every control in the panel so only one node looks
                // selected.
                foreach (Control c in pnlImpianto.Controls)
                    c.BackColor = Color.Transparent;

                currentLabel.BackColor = AnchiseGraphics.praesidia_color_secondary;

                Control s = sender as Control;
                Label labelselected = (Label)sender;
                string[] myTag = s.Tag.ToString().Split('|'); //Ricavo il cluster e il nodo
                int indice = 0;
                // Writes the tag's cluster and node into the main form's A, which btnStatusEdit
                // and the network button pass on when opening views.
                if (int.TryParse(myTag[1], out indice)) _Main.A[0] = Convert.ToInt32(myTag[1]);      //Cluster
                _Main.A[1] = Convert.ToInt32(myTag[0]);      //Nodo
            }
            //Connetti
            else if (_Main._select == 1)
            {
                currentLabel.BackColor = Color.Red;
            }
        }//mouse down sui nodi
        /// <summary>
        /// Opens the cluster view for the selection held in _Main.A; it is attached to the network
        /// button's double-click.
        /// </summary>
        private void NetworkMouseClick(object sender, MouseEventArgs e)
        {
            Control s = sender as Control;
            _Main.AggiungiControl("ucCluster", "", _Main.A, false);
        }//mouse click sui lblNetwork
        //
        //
        private void Module_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Label selected = (Label)sender;
            apriNodo(selected);
        }//DoubleClick sulla label del nodo (cluster o panel)
        /// <summary>
        /// The button Tag is the command key passed to the main form; the toolbar buttons carry
        /// "_Aggiungi", "_ZoomIn" or "_ZoomOut", and an empty Tag does nothing.
        /// </summary>
        private void btnCommand_Click(object sender, EventArgs e)
        {
            Button btnSender = (Button)sender;
            if (!String.IsNullOrEmpty(btnSender.Tag.ToString()))
            {
                _Main.switchComandMenu(btnSender.Tag.ToString(), null, null);
            }
        }
        //
        private void tsmPanelApri_Click(object sender, EventArgs e)
        {
            ToolStripItem menuItem = sender as ToolStripItem;
            if (menuItem != null)
            {
                var ctxMenu = menuItem.Owner as ContextMenuStrip;
                if (ctxMenu != null)
                {
                    try
                    {
                        selectedLabel = (Label)ctxMenu.SourceControl;
                        apriNodo(selectedLabel);
                    }
                    catch (Exception ex) {
                        logger.Error(ex.Message);
                    }
                }
            }
        }//seleziona il nodo sul context menu
        /// <summary>
        /// Asks for confirmation with a dialog and deletes the node only when the answer is Yes;
        /// errors are logged.
        /// </summary>
        private void tsmPanelElimina_Click(object sender, EventArgs e)
        {
            ToolStripItem menuItem = sender as ToolStripItem;
            if (menuItem != null)
            {
                var ctxMenu = menuItem.Owner as ContextMenuStrip;
                if (ctxMenu != null)
                {
                    try
                    {
                        selectedLabel = (Label)ctxMenu.SourceControl;

                        // Title, question and button texts come from the global string table.
                        FormDialogQuestion _frmQuestion = new FormDialogQuestion(
                            StringheFunct.CercaStringa(254, _DatiGlobali.StringheGlobali, 108, true), 
                            StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 105, true),
                            StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 106, true)
                            );
                        _frmQuestion.ShowDialog();
                        if (System.Windows.Forms.DialogResult.Yes == _frmQuestion.DialogResult)
                            eliminaNodo(selectedLabel);
                    }
                    catch (Exception ex) {
                        logger.Error(ex.Message);
                    }
                }
            }
        }//seleziona il nodo sul context menu
        /// <summary>
        /// Clicking an empty part of the map hides the cluster settings panel, which triggers the
        /// rebuild in the next handler.
        /// </summary>
        private void pnlImpianto_Click(object sender, EventArgs e)
        {
            pnlClusterSettings.Visible = false;
        }
        /// <summary>
        /// When the settings panel is hidden the map is rebuilt, so changes made in the embedded
        /// ucInfoCluster show up; the layout choice matches Load.
        /// </summary>
        private void pnlClusterSettings_VisibleChanged(object sender, EventArgs e)
        {
            Panel pnlDummy = (Panel)sender;
            if (!pnlDummy.Visible)
            {

                if (!_Main.ModalitaIAS)  structToForm();
                else
                {
                    if (Ultrapresent) structToFormIAS();
                    else structToForm();
                }
            }

            
        }
        //alert su network
        private void alert_MouseHover(object sender, EventArgs e)
        {
            try
            {
                Label list = (Label)sender;
                string[] myTag = list.Tag.ToString().Split('|'); //Ricavo il cluster e il nodo
                int indice = 0;
                // Like the other handlers, hovering an alert also makes its cluster and node the
                // current selection in _Main.A.
                if (int.TryParse(myTag[1], out indice))  _Main.A[0] = Convert.ToInt32(myTag[1]);      //Cluster
                _Main.A[1] = Convert.ToInt32(myTag[0]);      //Nodo
                //Ricavo il messaggio di errore
                string myMessaggio = ElaboraMessaggi(myTag[1], myTag[0]);
                if (myMessaggio != "")
                {
                    myMessaggio += " Write networkprg!";
                    lblMsg.Text = myMessaggio;
                    // The message panel opens 10 pixels to the right of the icon, level with its
                    // top.
                    pnlMsg.Left = list.Location.X + list.Size.Width + 10;
                    pnlMsg.Top = list.Location.Y;
                    pnlMsg.Visible = true;
                }
            }
            catch (Exception ex) {
                logger.Error(ex.Message);
            }
        }//alert su MouseHover
        /// <summary>
        /// Hides the warning panel as soon as the pointer leaves the alert icon.
        /// </summary>
        private void alert_MouseLeave(object sender, EventArgs e)
        {
            pnlMsg.Visible = false;
        }//alert su MouseLeave

        #endregion
        /// <summary>
        /// Opens the cluster view for the current selection in _Main.A, the same call the network
        /// button makes.
        /// </summary>
        private void btnStatusEdit_Click(object sender, EventArgs e)
        {
            _Main.AggiungiControl("ucCluster", "", _Main.A, false);
        }
        /// <summary>
        /// Opens the view that matches a clicked label, chosen by a substring of its Name, after
        /// copying the tag's cluster and node into _Main.A.
        /// </summary>
        private void apriNodo(Label list) {
            string[] myTag = list.Tag.ToString().Split('|'); //Ricavo il cluster e il nodo
            int indice = 0;
            if (int.TryParse(myTag[1], out indice)) _Main.A[0] = Convert.ToInt32(myTag[1]);      //Cluster
            _Main.A[1] = Convert.ToInt32(myTag[0]);      //Nodo
            // Node labels are routed by model. The order counts: a node whose panel flag IsPanel
            // is 0 opens the repeater display even if its model is ULTRA or MICRO, and any model
            // not listed opens the compact panel view.
            if (list.Name.Contains("lblNodo"))
            {
                if (_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].MODELLO == "PRAESIDIA") _Main.AggiungiControl("ucPanel", "", _Main.A, false);
                else if (_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].MODELLO == "REPEATER-HORNET" || _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Panel.Flag.IsPanel == 0) _Main.AggiungiControl("ucRepeaterDisplay", "ucImpianto", _Main.A, false);
                else if (_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].MODELLO == "PRAESIDIA-ULTRA") _Main.AggiungiControl("ucPanelUltra", "", _Main.A, false);
                else if (_Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].MODELLO == "PRAESIDIA-MICRO") _Main.AggiungiControl("ucPanelMicro", "", _Main.A, false);
                else _Main.AggiungiControl("ucPanelCompact", "", _Main.A, false);
            }
            else if (list.Name.Contains("lblRepeater")) {
                _Main.AggiungiControl("ucRepeaterDisplay", "ucImpianto", _Main.A, false);
            }
            else if (list.Name.Contains("lblHornet"))
            {
                _Main.AggiungiControl("ucHornet", "ucImpianto", _Main.A, false);
            }
            else if (list.Name.Contains("lblClusterPrg"))
            {
                //Ricavo il messaggio di errore
                string myMessaggio = ElaboraMessaggi(myTag[1], myTag[0]);
                if (myMessaggio != "")
                {
                    myMessaggio += " Write networkprg!";
                    MessageBox.Show(myMessaggio, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
                }
            }
            else if (list.Name.Contains("lblInfoCluster"))
            {
                Control c = new ucInfoCluster(ref _Main, ref _Ram_Globale, A);
                c.Dock = DockStyle.Fill;
                pnlClusterSettings.Controls.Clear();
                pnlClusterSettings.Controls.Add(c);
                pnlClusterSettings.Visible = true;
                // The panel sits above the label, is clamped to the top edge, and starts at the
                // label's horizontal midpoint; a label at y 100 with the 155-pixel panel gives Top
                // -55, clamped to 0.
                pnlClusterSettings.Top = list.Top - pnlClusterSettings.Height;
                if (pnlClusterSettings.Top < 0) pnlClusterSettings.Top = 0;
                pnlClusterSettings.Left = list.Left + (list.Size.Width) / 2;
            }
        }
        /// <summary>
        /// Runs when the control's window is destroyed, before the base handling: it stops the
        /// embedded ucInfoCluster from updating and leaves the all-in-program mode.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Searches child controls recursively for one named "ucInfoCluster".
            if (this.Controls.Find("ucInfoCluster", true).Length > 0)
            {
                ucInfoCluster oldInfoCluster = (ucInfoCluster)this.Controls.Find("ucInfoCluster", true)[0];
                oldInfoCluster.AggiornaStruttura = false;
            }
            // If the toggle is on ("1"), it is reset and the exit code is sent to the main form,
            // the same way btnAllProgram_Click turns the mode off.
            if (btnAllProgram.Tag.ToString() == "1") {
                btnAllProgram.Tag = "0";
                btnAllProgram.BackColor = Color.Crimson;
                _Main.Leggi(65001);
                btnAllProgram.Text = "_ALL IN PROGRAM";              
            }
                
            base.OnHandleDestroyed(e);
        }
        #region Design Struttura
        /// <summary>
        /// Marks the node as absent; if no present node remains, the cluster is marked absent too,
        /// and the map is rebuilt.
        /// </summary>
        private void eliminaNodo(Label list) {
            string[] myTag = list.Tag.ToString().Split('|'); //Ricavo il cluster e il nodo
            if (_Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].IsPresente) _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[Convert.ToInt32(myTag[0])].IsPresente = false;
            int indice = 0;
            // The loop stops at the first present node, so indice ends as 0 when the cluster is
            // now empty and 1 otherwise.
            for (int i = 0; i < _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo.Length; i++)
            {
                if (_Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].Nodo[i].IsPresente)
                {
                    indice++;
                    break;
                }
            }
            if (indice == 0)
                _Ram_Globale.LanCluster[Convert.ToInt32(myTag[1])].IsPresente = false;
            // The rebuild uses the same layout choice as Load, so the deleted node disappears at
            // once.
            if (!_Main.ModalitaIAS)  structToForm();
            else
            {
                if (Ultrapresent) structToFormIAS();
                else structToForm();
            }
        }//Elimina nodo
        //Aggiungi Nodo
        public Label addNodo(int index, int ClusterPrg, float pStartX, float pStartY, ref float cWidtt, ref float cHeight, int angle, int numNodi, string tipoNodo, int IndexImg, bool isPresente) {
            Label lbl = new Label();
            Image img = null;
            // Under 10 slots labels are 64 pixels times the zoom, 10 to 19 use 48, and 20 or more
            // use 32; each picks its icon from the matching list.
            if (numNodi < 10)
            {
                lbl.Width = Convert.ToInt32(64 * _zoom);
                lbl.Height = Convert.ToInt32(64 * _zoom);
                angle = 36;
                img = imgNodi64.Images[IndexImg];
                // The thumbnail keeps the icon's proportions against the list's base size: a 64 by
                // 64 icon at zoom 0.5 becomes 32 by 32.
                img = img.GetThumbnailImage(lbl.Width, lbl.Width * (img.Height) / 64, null, IntPtr.Zero);
            }
            else if (numNodi >= 10 && numNodi < 20)
            {
                lbl.Width = Convert.ToInt32(48 * _zoom);
                lbl.Height = Convert.ToInt32(48 * _zoom);
                angle = 18;
                img = imgNodi48.Images[IndexImg];
                img = img.GetThumbnailImage(lbl.Width, lbl.Width * (img.Height) / 48, null, IntPtr.Zero);
            }
            else
            {
                lbl.Width = Convert.ToInt32(32 * _zoom);
                lbl.Height = Convert.ToInt32(32 * _zoom);
                angle = 12;
                img = imgNodi32.Images[IndexImg];
                img = img.GetThumbnailImage(lbl.Width, lbl.Width * (img.Height) / 32, null, IntPtr.Zero);
            }
            // Every branch's angle is replaced here by 360 divided by the slot count in integer
            // division, then multiplied by the node's own slot number; callers always pass a count
            // of at least one.
            angle = 360 / numNodi;
            lbl.Image = img;
            lbl.ImageAlign = ContentAlignment.TopLeft;
            angle = angle * index;
            // Slot 0 would sit at angle 0 and a full turn at 360, so they are moved to 15 and 345
            // degrees.
            if (angle == 0) angle = 15; else if (angle == 360) angle = 345;
            lbl.Name = tipoNodo;
            lbl.Font = new Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            lbl.ForeColor = Color.DimGray;
            lbl.BackColor = Color.Transparent;
            lbl.Top = Convert.ToInt32(Convert.ToInt32(30 * _zoom));
            lbl.Left = Convert.ToInt32(Convert.ToInt32(320 * _zoom));
            // Tag format "node|cluster", which every handler splits on '|'.
            lbl.Tag = index.ToString() + "|" + ClusterPrg;
            lbl.ContextMenuStrip = this.contextMenuPanel;
            lbl.MouseDoubleClick += new MouseEventHandler(Module_MouseDoubleClick);
            lbl.MouseDown += new MouseEventHandler(NodoMouseDown);
            lbl.MouseHover += new EventHandler(NodoMouseHover);
            lbl.MouseLeave += new EventHandler(NodoMouseLeft);

            // Uses WPF's RotateTransform to turn the point (100, 0) about (160, 160), both times
            // the zoom. At zoom 1 and angle 180 the result is (220, 320).
            System.Windows.Point cPoint = new System.Windows.Point(Convert.ToInt32(160 * _zoom), Convert.ToInt32(160 * _zoom));
            System.Windows.Media.Matrix matrix = new System.Windows.Media.RotateTransform(angle, cPoint.X, cPoint.Y).Value;
            System.Windows.Point pPoint = new System.Windows.Point(Convert.ToInt32(100 * _zoom), 0);
            System.Windows.Point p = System.Windows.Point.Multiply(pPoint, matrix);

            // The added and removed 40 times the zoom cancel out, so the label goes at the rotated
            // point plus the cluster origin: origin (40, 40) with angle 180 gives Left 260 and Top
            // 360.
            lbl.Top = Convert.ToInt32(p.Y + Convert.ToInt32(40 * _zoom)) + (Convert.ToInt32(pStartY) - Convert.ToInt32(40 * _zoom));
            lbl.Left = Convert.ToInt32(p.X + Convert.ToInt32(40 * _zoom)) + (Convert.ToInt32(pStartX) - Convert.ToInt32(40 * _zoom));

            pStartX = lbl.Left;
            pStartY = lbl.Top;
            // The label size goes back to the caller, which uses it to find the bottom-right
            // corner for the network connector.
            cWidtt = lbl.Width;
            cHeight = lbl.Height;
            lbl.BringToFront();
            pnlImpianto.Controls.Add(lbl);
            // Gap placeholders are still created but hidden, so they take their angle slot without
            // being seen.
            lbl.Visible = isPresente;
            return lbl;
        }
        //Aggiungi Cluster Allarm
        private void addClusterPrg(int index, int ClusterPrg, float pStartX, float pStartY, float cWidtt, float cHeight, string msgWarning) {
            Label lbl = new Label();
            double zoom = _zoom;
            lbl.Cursor = Cursors.Hand;
            lbl.Width = Convert.ToInt32(50 * zoom);
            lbl.Height = Convert.ToInt32(50 * zoom);
            lbl.Name = "lblClusterPrg";
            lbl.BackColor = Color.Transparent;
            lbl.Image = imgCluster.Images[3];
            Image img = imgCluster.Images[3];
            // This first thumbnail is replaced below by the alert icon from the node list that
            // matches the zoom tier.
            img = img.GetThumbnailImage(lbl.Width, lbl.Width * (img.Height) / lbl.Height, null, IntPtr.Zero);
            // Zoom above 0.75 uses the 64-pixel list, 0.5 to 0.75 the 48-pixel list, and lower
            // zooms the 32-pixel list, each at index 5.
            if (_zoom > 0.75)
            {
                img = imgNodi64.Images[5];
                img = img.GetThumbnailImage(lbl.Width, lbl.Width * (img.Height) / 64, null, IntPtr.Zero);
            }
            else if (_zoom >= 0.5 && _zoom <= 0.75)
            {
                img = imgNodi48.Images[5];
                img = img.GetThumbnailImage(lbl.Width, lbl.Width * (img.Height) / 48, null, IntPtr.Zero);
            }
            else
            {
                img = imgNodi32.Images[5];
                img = img.GetThumbnailImage(lbl.Width, lbl.Width * (img.Height) / 32, null, IntPtr.Zero);
            }
            lbl.Image = img;
            lbl.MouseHover += new EventHandler(alert_MouseHover);
            lbl.MouseLeave += new EventHandler(alert_MouseLeave);
            lbl.Tag = index.ToString() + "|" + ClusterPrg;
            pnlImpianto.Controls.Add(lbl);
            
            // Every alert of a cluster goes to the same spot, 150 right and 105 down from the
            // cluster origin, at zoom 1 (190, 145) for origin (40, 40); SendToBack keeps node
            // labels above it.
            lbl.Top = Convert.ToInt32(pStartY) + Convert.ToInt32(105 * zoom);
            lbl.Left = Convert.ToInt32(pStartX) + Convert.ToInt32(150 * zoom);
            lbl.SendToBack();
        }
        //Aggiungi Label del cluster
        private Label addClusterLabel(int index, int ClusterPrg, float pStartX, float pStartY, float cWidth, float cHeight, bool isRepeater) {
            Label lbl = new Label();
            lbl.Width = Convert.ToInt32(cWidth * _zoom);
            lbl.Height = Convert.ToInt32(cHeight * _zoom);
            lbl.Cursor = Cursors.Hand;
            lbl.Text = _Ram_Globale.LanCluster[ClusterPrg].Label;
            // NUL characters from the fixed-length cluster name are stripped, and an empty name
            // falls back to a localized default.
            if (lbl.Text.Contains('\0')) lbl.Text = lbl.Text.Replace("\0", "");
            if (lbl.Text == "") lbl.Text = StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 100, true);
            lbl.Name = "lblInfoCluster";
            lbl.Font = AnchiseGraphics.praesidia_font_style_m;
            lbl.Font = ChangeFontSize(lbl.Font, 6);
            lbl.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            lbl.TextAlign = !isRepeater ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            // Repeater names size to their text and sit on the left; cluster names fill the fixed
            // 250 by 30 box, times the zoom, centred.
            lbl.AutoSize = isRepeater;
            // The size set to 6 just above is replaced here by 14, 10 or 6 points, using the same
            // zoom tiers as the alert icon.
            if (_zoom > 0.75)
            {
               lbl.Font = ChangeFontSize(lbl.Font, 14);
            }
            else if (_zoom >= 0.5 && _zoom <= 0.75)
            {
                lbl.Font = ChangeFontSize(lbl.Font, 10);
            }
            else
            {
                lbl.Font = ChangeFontSize(lbl.Font, 6);
            }
            lbl.BackColor = Color.Transparent;
            lbl.MouseDoubleClick += new MouseEventHandler(Module_MouseDoubleClick);
            lbl.Tag = index.ToString() + "|" + ClusterPrg;
            pnlImpianto.Controls.Add(lbl);
            // Placed 160 down and 50 right of the cluster origin, times the zoom, near the middle
            // of the ring; callers for repeaters move it right after.
            lbl.Top = Convert.ToInt32(pStartY) + Convert.ToInt32(160 * _zoom);
            lbl.Left = Convert.ToInt32(pStartX + Convert.ToInt32(50 * _zoom));
            return lbl;
        }//Aggiungi Label del cluster
        /// <summary>
        /// Returns the same Font when it is null or already the requested size; otherwise a new
        /// Font with the same name, style, unit and character set.
        /// </summary>
        public static Font ChangeFontSize(Font font, float fontSize)
        {
            if (font != null)
            {
                float sz = font.Size;
                if (!sz.Equals(fontSize))
                {
                    font = new Font(font.Name, fontSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                }
            }
            return font;
        }
        /// <summary>
        /// Counts present clusters among the first 20 slots; the tooltip uses it to decide whether
        /// to show cluster names.
        /// </summary>
        public int numCluster() {
            int cluster = 0;
            for (int i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    cluster++;
                }
            }
            return cluster;
        }//Cerca il numero di Cluster
        /// <summary>
        /// Recomputes each cluster's "B" and "C" warning tokens in WarningCluster: old ones are
        /// removed first, then added again for each present node with an FPMCPU board whose network
        /// programme fails a check.
        /// </summary>
        public void ControllaClusterIndex() {
            try
            {
                int numCluster = 0;
                for (int i = 0; i < 20; i++)
                {
                    // Removes only this slot's "i-B" and "i-C" tokens so other warnings stay; an
                    // empty string stays empty after the split and join.
                    _Ram_Globale.LanCluster[i].WarningCluster = string.Join("|", _Ram_Globale.LanCluster[i].WarningCluster.Split('|').Where(w => w != i + "-B" && w != i + "-C"));
                    if (_Ram_Globale.LanCluster[i].IsPresente) numCluster++;
                }
                for (int i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster[i].IsPresente)
                    {
                        for (int x = 0; x < 49; x++)
                        {
                            if (_Ram_Globale.LanCluster[i].Nodo[x].IsPresente)
                            {
                                if (_Ram_Globale.LanCluster[i].Nodo[x].FPMCPU_present)
                                {
                                    //Controllo Cluster assegnato
                                    if (_Ram_Globale.LanCluster[i].NetworkPrg[x].MyCluster != i + 1 && !_Ram_Globale.LanCluster[i].WarningCluster.Split('|').Contains(i + "-B"))
                                    {
                                        if (_Ram_Globale.LanCluster[i].WarningCluster != "") _Ram_Globale.LanCluster[i].WarningCluster += "|";
                                        _Ram_Globale.LanCluster[i].WarningCluster += i + "-B";
                                    }
                                    //controllo networkprg ClusterPrg[20]
                                    int ClusterPresenti = 0;
                                    // "C": counts clusters with a non-zero IP in the node's
                                    // programme, at least one, and compares with the present
                                    // clusters. Three clusters present but two IPs listed in slot
                                    // 2 adds "2-C".
                                    for (int z = 0; z < 20; z++)
                                    {
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[x].ClusterPrg[z].IP != 0) ClusterPresenti++;
                                    }
                                    if (ClusterPresenti == 0) ClusterPresenti++;
                                    if (numCluster != ClusterPresenti && !_Ram_Globale.LanCluster[i].WarningCluster.Split('|').Contains(i + "-C"))
                                    {
                                        if (_Ram_Globale.LanCluster[i].WarningCluster != "") _Ram_Globale.LanCluster[i].WarningCluster += "|";
                                        _Ram_Globale.LanCluster[i].WarningCluster += i + "-C";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                logger.Error(ex.Message);
            }
        }//Controlla di avere lo stesso numero di cluster in programma
        /// <summary>
        /// Maps a network cluster number and panel address to slot indexes; if several match the
        /// last one wins, and with no match the ref values stay as the caller set them.
        /// </summary>
        private void FindIndiceByNetwork(byte Cluster, byte Panel, ref byte ClusterIndex, ref byte PanelIndex) {
            for (byte i = 0; i < 20; i++)
            {
                if (_Ram_Globale.LanCluster[i].IsPresente)
                {
                    // Compares with the MyCluster of the NetworkPrg entry whose index equals the
                    // cluster slot number.
                    if (Cluster == _Ram_Globale.LanCluster[i].NetworkPrg[i].MyCluster) ClusterIndex = i;
                    for (byte i1 = 0; i1 < 49; i1++)
                    {
                        if (_Ram_Globale.LanCluster[i].Nodo[i1].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[i].Nodo[i1].Hornet.Address == Panel) PanelIndex = i1;
                        }
                    }
                }
            }
        }//Trova indice lista per cluster
        /// <summary>
        /// Builds the warning text for one cluster: its own tokens first, then each present node's
        /// WarningNodo tokens. Node warnings are reported only when the cluster has warnings of its
        /// own.
        /// </summary>
        private string ElaboraMessaggi(string Cluster, string Panel) {
            string msgBox = "";
            // The start and end are the same value, so this loop runs once, for the given cluster.
            for (int i1 = Convert.ToByte(Cluster); i1 <= Convert.ToByte(Cluster); i1++)
            {
                if (_Ram_Globale.LanCluster[i1].WarningCluster != "")
                {
                    string[] vWarnings = _Ram_Globale.LanCluster[i1].WarningCluster.Split('|');
                    foreach (string v in vWarnings)
                    {
                        // Cluster tokens are "cluster-code"; the first part is passed as the
                        // cluster and the panel is left empty, giving the cluster wording.
                        string[] problema = v.Split('-');
                        msgBox += DescrioneMessaggio(problema[0], "", problema[1]);
                    }
                    for (int i4 = 0; i4 < 49; i4++)
                    {
                        if (_Ram_Globale.LanCluster[i1].Nodo[i4].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[i1].Nodo[i4].WarningNodo != "")
                            {
                                vWarnings = _Ram_Globale.LanCluster[i1].Nodo[i4].WarningNodo.Split('|');
                                foreach (string v in vWarnings)
                                {
                                    // Node tokens are "panel-code" and are described against this
                                    // cluster, giving the panel wording.
                                    string[] problema = v.Split('-');
                                    msgBox += DescrioneMessaggio(i1.ToString(), problema[0], problema[1]);
                                }
                            }
                        }
                    }
                }
            }
            return msgBox;
        }//Controlla messaggi memorizzati
        /// <summary>
        /// Turns one warning code into a localized line. Cluster warnings handle A, B and C; panel
        /// warnings handle A and B. An unknown code gives the prefix without a newline, and an
        /// empty cluster gives an empty string.
        /// </summary>
        private string DescrioneMessaggio(string Cluster, string Panel, string problema) {
            string description = "";
            if (Cluster != "" && Panel == "")
            {
                // For token "2-B" the result is the cluster word, the label of cluster 2, then the
                // text for B and a newline; the two added spaces leave a double space before the
                // code text.
                description = StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 100, true) + " " + _Ram_Globale.LanCluster[Convert.ToByte(Cluster)].Label;
                description += " ";
                switch (problema)
                {
                    case "A":
                        description = description + " " + StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine;
                        break;
                    case "B":
                        description = description + " " + StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine;
                        break;
                    case "C":
                        description = description + " " + StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 103, true) + Environment.NewLine;
                        break;
                }
            }
            else if (Cluster != "" && Panel != "")
            {
                // The panel wording uses the node's Panel.Label for the given cluster and node
                // slot.
                description = StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 104, true) + " " + _Ram_Globale.LanCluster[Convert.ToByte(Cluster)].Nodo[Convert.ToByte(Panel)].Panel.Label;
                description += " ";
                switch (problema)
                {
                    case "A":
                        description = description + " " + StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 101, true) + Environment.NewLine;
                        break;
                    case "B":
                        description = description + " " + StringheFunct.CercaStringa(233, _DatiGlobali.StringheGlobali, 102, true) + Environment.NewLine;
                        break;
                }
            }
            return description;
        }//Descrisco problema"
        //Imposta la struttura su form
        //
        public void structToForm() {
            // Rebuilds the plain layout. Warnings are refreshed first so alerts are up to date;
            // then every label is cleared and the clusters, their nodes, repeaters and the network
            // button are placed again.
            try
            {
                ControllaClusterIndex();
                _zoom = _Main._zoom;
                // Removes every label, the network button included, which is added back at the end
                // when any node was drawn.
                pnlImpianto.Controls.Clear();
                pnlImpianto.Invalidate();
                // Counts drawn nodes; when it stays 0 the network button is hidden.
                int count = 0; //Cho bisogno per MyNetwork

                float StartX = Convert.ToInt32(40 * _zoom);
                float StartY = Convert.ToInt32(40 * _zoom);
                float XEnd = 0;
                float YEnd = 0;
                // RepX and RepY record each cluster slot's origin, so repeaters can later be
                // stacked beside the cluster they belong to.
                float[] RepX = new float[20];
                float[] RepY = new float[20];

                //
                string[] RepPanel = new string[20];

                //
                for (int i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster.Length != 0)
                    {
                        if (_Ram_Globale.LanCluster[i].IsPresente)// se il nodo è un cluster
                        {
                            if (!_Ram_Globale.LanCluster[i].IsRepeater)
                            {
                                // Each non-repeater cluster gets its name label at the origin
                                // before its nodes are placed.
                                addClusterLabel(0 + 1, i, StartX, StartY, 250, 30, _Ram_Globale.LanCluster[i].IsRepeater);
                                //Controllo ci siano prima dei nodi
                                List<int> vNodo = new List<int>();
                                // Builds the ring slots: present node numbers, with a 255
                                // placeholder for each gap after the first present node. Present
                                // nodes 0, 1 and 4 give [0, 1, 255, 255, 4] once trailing gaps are
                                // cut.
                                for (int h = 0; h < 49; h++)
                                {
                                    if (_Ram_Globale.LanCluster[i].Nodo[h].IsPresente)
                                    {
                                        vNodo.Add(h);
                                    }
                                    else
                                    {
                                        if (vNodo.Count > 0) vNodo.Add(255);
                                    }
                                }
                                int posJolly = -1;
                                // Finds the last real node so trailing placeholders can be
                                // dropped; with no present node the list is empty and nothing is
                                // drawn.
                                for (int h = vNodo.Count - 1; h >= 0; h--)
                                {
                                    if (vNodo[h] != 255)
                                    {
                                        posJolly = h;
                                        break;
                                    }
                                }
                                if (posJolly >= 0)
                                {
                                    for (int h = vNodo.Count - 1; h > posJolly; h--)
                                    {
                                        vNodo.RemoveAt(h);
                                    }
                                }
                                for (int h = 0; h < vNodo.Count; h++)
                                {
                                    float cW = 0;
                                    float cH = 0;
                                    // Icon index choice: 1 by default, 4 with an IP, 3 with a
                                    // Hornet gateway. Non-PRAESIDIA models become 13 for ULTRA,
                                    // otherwise 8 or 6 for panels depending on the gateway, and 7
                                    // for other nodes.
                                    int IndexImg = 1;
                                    if (vNodo[h] != 255)
                                    {
                                        bool isDemoMode = AnchiseFunction.isDemoMode(_Ram_Globale, i, vNodo[h], 0);
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].MyIP != 0) IndexImg = 4;
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0) IndexImg = 3;
                                        if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].MODELLO != "PRAESIDIA")
                                        {
                                            if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].MODELLO == "PRAESIDIA-ULTRA")
                                            {
                                                IndexImg = 13;                                              
                                            }
                                            else
                                            {
                                                if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].Panel.Flag.IsPanel == 1)
                                                {
                                                    if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0) IndexImg = 8;
                                                    else IndexImg = 6;
                                                }
                                                else
                                                {
                                                    if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0) IndexImg = 7;
                                                    else IndexImg = 7;
                                                }
                                            }
                                        }
                                        //Cambio normale
                                        if ((IndexImg == 1 || IndexImg == 3 || IndexImg == 4) & isDemoMode) IndexImg = 9;
                                        else if ((IndexImg == 6 || IndexImg == 8) & isDemoMode) IndexImg = 10;
                                        else if (IndexImg == 2 & isDemoMode) IndexImg = 11;
                                        else if (IndexImg == 7 & isDemoMode) IndexImg = 12;

                                        //
                                        Label lblTemp = addNodo(vNodo[h], i, StartX, StartY, ref cW, ref cH, 12, vNodo.Count, "lblNodo", IndexImg, _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].IsPresente);
                                        //Memorizzo il network
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0)
                                        {
                                            // A gateway node of a cluster with RW_Totale becomes
                                            // the connector start at its bottom-right corner; a
                                            // later such node replaces an earlier one.
                                            if (_Ram_Globale.LanCluster[i].RW_Totale)
                                            {
                                                startNetwork.X = lblTemp.Left + Convert.ToInt32(cW);
                                                startNetwork.Y = lblTemp.Top + Convert.ToInt32(cH);
                                            }
                                        }
                                        count++;

                                        //Alert Cluster in Programma
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].MyCluster != i + 1 || _Ram_Globale.LanCluster[i].WarningCluster != "" || _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].WarningNodo != "")
                                        {
                                            string myMsg = _Ram_Globale.LanCluster[i].WarningCluster;
                                            myMsg += "*" + _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].WarningNodo;
                                            addClusterPrg(0, i, StartX, StartY, Convert.ToInt32(350 * _zoom), Convert.ToInt32(350 * _zoom), myMsg);
                                        }
                                    }
                                    else
                                    {
                                        // Gap placeholders pass index 255 and are created hidden.
                                        Label lblTemp = addNodo(vNodo[h], i, StartX, StartY, ref cW, ref cH, 12, vNodo.Count, "lblNodo", IndexImg, false);
                                    }
                                }
                            }
                        }
                        //Bottone Cluster Coordinate Predefinite
                        if (!_Ram_Globale.LanCluster[i].IsRepeater)
                        {
                            RepX[i] = StartX;
                            RepY[i] = StartY;

                            if (i % 2 == 0)
                            {
                                StartX = Convert.ToInt32(40 * _zoom);
                                StartY = StartY + Convert.ToInt32(80 * _zoom) + Convert.ToInt32(350 * _zoom);
                            }
                            else
                            {
                                StartX = Convert.ToInt32(40 * _zoom);
                                StartY = StartY + Convert.ToInt32(80 * _zoom) + Convert.ToInt32(350 * _zoom);
                            }
                        }
                    }
                }
                //Aggiungi repeater
                for (int i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster.Length != 0)
                    {
                        if (_Ram_Globale.LanCluster[i].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[i].IsRepeater)
                            {
                                float cW = 0;
                                float cH = 0;
                                // The host cluster and panel are read from node slot 1's
                                // programme, at the entry for this repeater's own slot.
                                byte myCluster = _Ram_Globale.LanCluster[i].NetworkPrg[1].ClusterPrg[i].RepeaterOf.Cluster;
                                byte myPanel = _Ram_Globale.LanCluster[i].NetworkPrg[1].ClusterPrg[i].RepeaterOf.Panels;
                                byte ClusterIndex = 0, PanelIndex = 0;
                                bool isDemoMode;
                                isDemoMode = AnchiseFunction.isDemoMode(_Ram_Globale, i, 1, 0);
                                FindIndiceByNetwork(myCluster, myPanel, ref ClusterIndex, ref PanelIndex);
                                //Cambio Immagine
                                byte imgIndex = 2;
                                // Repeater icon: 2 for PRAESIDIA, otherwise 6 for panels and 7 for
                                // other nodes, with demo-mode variants 10, 11 and 12.
                                if (_Ram_Globale.LanCluster[i].Nodo[1].MODELLO != "PRAESIDIA") if (_Ram_Globale.LanCluster[i].Nodo[1].Panel.Flag.IsPanel == 1) imgIndex = 6; else imgIndex = 7;
                                if (imgIndex == 6 & isDemoMode) imgIndex = 10;
                                else if (imgIndex == 2 & isDemoMode) imgIndex = 11;
                                else if (imgIndex == 7 & isDemoMode) imgIndex = 12;

                                //Aggiungo label repeater
                                Label lblRep = addNodo(1, i, RepX[ClusterIndex], RepY[ClusterIndex], ref cW, ref cH, 12, 1, "lblRepeater", imgIndex, true);
                                RepPanel[i] = ClusterIndex.ToString() + "," + PanelIndex.ToString();

                                //Aggiungo Repeater Label
                                if (RepPanel[i] != "") RepX[ClusterIndex] = Convert.ToInt32(Convert.ToInt32(520 * _zoom));
                                RepY[ClusterIndex] = RepY[ClusterIndex] + Convert.ToInt32(Convert.ToInt32(30 * _zoom));
                                lblRep.Top = Convert.ToInt32(RepY[ClusterIndex]);
                                lblRep.Left = Convert.ToInt32(RepX[ClusterIndex]);

                                //Memorizzo il network
                                if (_Ram_Globale.LanCluster[i].NetworkPrg[1].HornetGateway != 0)
                                {
                                    if (_Ram_Globale.LanCluster[i].RW_Totale)
                                    {
                                        startNetwork.X = lblRep.Left + Convert.ToInt32(cW);
                                        startNetwork.Y = lblRep.Top + Convert.ToInt32(cH);
                                    }
                                }
                                //
                                Label lblRepCluster = addClusterLabel(1, i, lblRep.Top + lblRep.Height, lblRep.Left, 150, 25, _Ram_Globale.LanCluster[i].IsRepeater);
                                lblRepCluster.Top = lblRep.Top + lblRep.Height;
                                lblRepCluster.Left = lblRep.Left;
                                YEnd = lblRepCluster.Top + Convert.ToInt32(15 * _zoom);
                                XEnd = lblRepCluster.Left;
                                RepY[ClusterIndex] = RepY[ClusterIndex] + lblRep.Height + lblRepCluster.Height;
                            }
                        }
                    }
                }

                // The network button goes at a fixed (700, 150), and the connector ends at its
                // centre.
                if (count > 0)
                {
                    myNetworkBtn.Top = 150;
                    myNetworkBtn.Left = 700;
                    endNetwork.X = myNetworkBtn.Left + (myNetworkBtn.Width) / 2;
                    endNetwork.Y = myNetworkBtn.Top + (myNetworkBtn.Height) / 2;
                    myNetworkBtn.Visible = true;
                    myNetworkBtn.MouseDoubleClick += new MouseEventHandler(NetworkMouseClick);
                    pnlImpianto.Controls.Add(myNetworkBtn);
                }
                else
                    myNetworkBtn.Visible = false;
            }
            catch (Exception ex) {
                // Any error stops the rebuild where it failed and is only logged, which can leave
                // the map partly drawn.
                logger.Error(ex.Message);
            }
        }//Imposta la struttura su form
        /// <summary>
        /// Builds the IAS layout: the same cluster, node and repeater placement as structToForm,
        /// plus Hornet and Idanet membership lists for the outline drawing, extra icons for ULTRA
        /// and unknown models, and alerts only for nodes with an FPMCPU board.
        /// </summary>
        public void structToFormIAS()
        {
            try
            {
                // The outline lists are rebuilt from scratch each time, so list index i always
                // matches cluster slot i.
                ListaHornet.Clear();
                ListaIdanet.Clear();

                //VISIBLE
                lblHornetNet.Visible = true;
                lblIdaNet.Visible = true;
                pcbHornetNet.Visible = true;
                pcbIdaNet.Visible = true;

                ControllaClusterIndex();
                _zoom = _Main._zoom;
                pnlImpianto.Controls.Clear();
                pnlImpianto.Invalidate();
                int count = 0; //Cho bisogno per MyNetwork

                float StartX = Convert.ToInt32(40 * _zoom);
                float StartY = Convert.ToInt32(40 * _zoom);
                float XEnd = 0;
                float YEnd = 0;
                float[] RepX = new float[20];
                float[] RepY = new float[20];

                //
                string[] RepPanel = new string[20];

                //
                for (int i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster.Length != 0)
                    {
                        //Prelevo Lista Hornet e Idanet IAS
                        if (_Ram_Globale.LanCluster[i].IsPresente)
                        {
                            // Present clusters, repeaters included, get one empty list of each
                            // kind before any node is added, so ListaHornet[i] exists for every
                            // slot.
                            List<Point> tempListHornet = new List<Point>();
                            ListaHornet.Add(tempListHornet);
                            List<Point> tempListIdanet = new List<Point>();
                            ListaIdanet.Add(tempListIdanet);
                            if (!_Ram_Globale.LanCluster[i].IsRepeater)
                            {
                                addClusterLabel(0 + 1, i, StartX, StartY, 250, 30, _Ram_Globale.LanCluster[i].IsRepeater);
                                //Controllo ci siano prima dei nodi
                                List<int> vNodo = new List<int>();
                                for (int h = 0; h < 49; h++)
                                {
                                    if (_Ram_Globale.LanCluster[i].Nodo[h].IsPresente)
                                    {
                                        vNodo.Add(h);
                                    }
                                    else
                                    {
                                        if (vNodo.Count > 0) vNodo.Add(255);
                                    }
                                }
                                int posJolly = -1;
                                for (int h = vNodo.Count - 1; h >= 0; h--)
                                {
                                    if (vNodo[h] != 255)
                                    {
                                        posJolly = h;
                                        break;
                                    }
                                }
                                if (posJolly >= 0)
                                {
                                    for (int h = vNodo.Count - 1; h > posJolly; h--)
                                    {
                                        vNodo.RemoveAt(h);
                                    }
                                }
                                for (int h = 0; h < vNodo.Count; h++)
                                {
                                    float cW = 0;
                                    float cH = 0;
                                    int IndexImg = 1;
                                    if (vNodo[h] != 255)
                                    {
                                        bool isDemoMode = AnchiseFunction.isDemoMode(_Ram_Globale, i, vNodo[h], 0);

                                        // Same icon rules as structToForm, plus 14 for
                                        // SCONOSCIUTA, and 9 instead of 7 for a non-panel node
                                        // with a gateway.
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].MyIP != 0) IndexImg = 4;
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0) IndexImg = 3;
                                        if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].MODELLO != "PRAESIDIA")
                                        {
                                            if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].MODELLO == "PRAESIDIA-ULTRA")
                                            {
                                                IndexImg = 13;                                   
                                            }
                                            else if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].MODELLO == "SCONOSCIUTA")
                                            {
                                                IndexImg = 14;
                                            }
                                            else
                                            {
                                                if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].Panel.Flag.IsPanel == 1)
                                                {
                                                    if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0) IndexImg = 8;
                                                    else IndexImg = 6;
                                                }
                                                else
                                                {
                                                    if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0) IndexImg = 9;
                                                    else IndexImg = 7;
                                                }
                                            }
                                        }
                                        //Cambio normale
                                        if ((IndexImg == 1 || IndexImg == 3 || IndexImg == 4) & isDemoMode) IndexImg = 9;
                                        else if ((IndexImg == 6 || IndexImg == 8) & isDemoMode) IndexImg = 10;
                                        else if ((IndexImg == 2) & isDemoMode) IndexImg = 11;
                                        else if ((IndexImg == 7) & isDemoMode) IndexImg = 12;
                                        else if ((IndexImg == 13) & isDemoMode) IndexImg = 15;

                                        //
                                        Label lblTemp = addNodo(vNodo[h], i, StartX, StartY, ref cW, ref cH, 12, vNodo.Count, "lblNodo", IndexImg, _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].IsPresente);

                                        //Memorizzo lista Hornet e Idanet
                                        if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled != 0)
                                        {
                                            Point p1 = new Point(Convert.ToInt32(lblTemp.Left), Convert.ToInt32(lblTemp.Top));
                                            ListaHornet[i].Add(p1);
                                        }
                                        else if (vNodo[h] > 0 && vNodo[h] < 48)
                                        {
                                            if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].NodeCfg[vNodo[h] - 1].Presence > 0 && _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].NodeCfg[vNodo[h] - 1].HasHornet > 0)
                                            {
                                                Point p1 = new Point(Convert.ToInt32(lblTemp.Left), Convert.ToInt32(lblTemp.Top));
                                                ListaHornet[i].Add(p1);
                                            }
                                        }
                                        // Idanet membership uses the same two tests, with the
                                        // Idanet module's enrolment and the HasIdanet flag.
                                        if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled!=0)
                                        {
                                            Point p2 = new Point(Convert.ToInt32(lblTemp.Left), Convert.ToInt32(lblTemp.Top));
                                            ListaIdanet[i].Add(p2);
                                        } else if (vNodo[h] > 0 && vNodo[h] < 48)
                                        {
                                            if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].NodeCfg[vNodo[h] - 1].Presence > 0 && _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].NodeCfg[vNodo[h] - 1].HasIdanet > 0)
                                            {
                                                Point p2 = new Point(Convert.ToInt32(lblTemp.Left), Convert.ToInt32(lblTemp.Top));
                                                ListaIdanet[i].Add(p2);
                                            }
                                        }

                                        //Memorizzo il network
                                        if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].HornetGateway != 0)
                                        {
                                            if (_Ram_Globale.LanCluster[i].RW_Totale)
                                            {
                                                startNetwork.X = lblTemp.Left + Convert.ToInt32(cW);
                                                startNetwork.Y = lblTemp.Top + Convert.ToInt32(cH);
                                            }
                                        }
                                        count++;
                                        // Only nodes with an FPMCPU board can add an alert icon in
                                        // this layout.
                                        if (_Ram_Globale.LanCluster[i].Nodo[vNodo[h]].FPMCPU_present) {
                                            //Alert Cluster in Programma
                                            if (_Ram_Globale.LanCluster[i].NetworkPrg[vNodo[h]].MyCluster != i + 1 || _Ram_Globale.LanCluster[i].WarningCluster != "" || _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].WarningNodo != "")
                                            {
                                                string myMsg = _Ram_Globale.LanCluster[i].WarningCluster;
                                                myMsg += "*" + _Ram_Globale.LanCluster[i].Nodo[vNodo[h]].WarningNodo;
                                                addClusterPrg(0, i, StartX, StartY, Convert.ToInt32(350 * _zoom), Convert.ToInt32(350 * _zoom), myMsg);
                                            }
                                        }
                                        
                                    }
                                    else
                                    {
                                        Label lblTemp = addNodo(vNodo[h], i, StartX, StartY, ref cW, ref cH, 12, vNodo.Count, "lblNodo", IndexImg, false);
                                    }
                                }
                            }
                        } else {
                            //Creo Lista nulla
                            List<Point> tempListHornet = new List<Point>();
                            ListaHornet.Add(tempListHornet);
                            List<Point> tempListIdanet = new List<Point>();
                            ListaIdanet.Add(tempListIdanet);
                        }
                        //Bottone Cluster Coordinate Predefinite
                        if (!_Ram_Globale.LanCluster[i].IsRepeater)
                        {
                            RepX[i] = StartX;
                            RepY[i] = StartY;

                            if (i % 2 == 0)
                            {
                                StartX = Convert.ToInt32(40 * _zoom);
                                StartY = StartY + Convert.ToInt32(80 * _zoom) + Convert.ToInt32(350 * _zoom);
                            }
                            else
                            {
                                StartX = Convert.ToInt32(40 * _zoom);
                                StartY = StartY + Convert.ToInt32(80 * _zoom) + Convert.ToInt32(350 * _zoom);
                            }
                        }
                    }
                }
                //Aggiungi repeater
                for (int i = 0; i < 20; i++)
                {
                    if (_Ram_Globale.LanCluster.Length != 0)
                    {
                        if (_Ram_Globale.LanCluster[i].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[i].IsRepeater)
                            {
                                float cW = 0;
                                float cH = 0;
                                byte myCluster = _Ram_Globale.LanCluster[i].NetworkPrg[1].ClusterPrg[i].RepeaterOf.Cluster;
                                byte myPanel = _Ram_Globale.LanCluster[i].NetworkPrg[1].ClusterPrg[i].RepeaterOf.Panels;
                                byte ClusterIndex = 0, PanelIndex = 0;
                                bool isDemoMode;
                                isDemoMode = AnchiseFunction.isDemoMode(_Ram_Globale, i, 1, 0);
                                FindIndiceByNetwork(myCluster, myPanel, ref ClusterIndex, ref PanelIndex);
                                //Cambio Immagine
                                byte imgIndex = 2;
                                if (_Ram_Globale.LanCluster[i].Nodo[1].MODELLO != "PRAESIDIA") if (_Ram_Globale.LanCluster[i].Nodo[1].Panel.Flag.IsPanel == 1) imgIndex = 6; else imgIndex = 7;
                                //Cambio normale  
                                if (imgIndex == 6 & isDemoMode) imgIndex = 10;
                                else if (imgIndex == 2 & isDemoMode) imgIndex = 11;
                                else if (imgIndex == 7 & isDemoMode) imgIndex = 12;

                                //Aggiungo label repeater
                                Label lblRep = addNodo(1, i, RepX[ClusterIndex], RepY[ClusterIndex], ref cW, ref cH, 12, 1, "lblRepeater", imgIndex, true);
                                RepPanel[i] = ClusterIndex.ToString() + "," + PanelIndex.ToString();

                                //Aggiungo Repeater Label
                                if (RepPanel[i] != "") RepX[ClusterIndex] = Convert.ToInt32(Convert.ToInt32(520 * _zoom));
                                RepY[ClusterIndex] = RepY[ClusterIndex] + Convert.ToInt32(Convert.ToInt32(30 * _zoom));
                                lblRep.Top = Convert.ToInt32(RepY[ClusterIndex]);
                                lblRep.Left = Convert.ToInt32(RepX[ClusterIndex]);

                                //Memorizzo il network
                                if (_Ram_Globale.LanCluster[i].NetworkPrg[1].HornetGateway != 0)
                                {
                                    if (_Ram_Globale.LanCluster[i].RW_Totale)
                                    {
                                        startNetwork.X = lblRep.Left + Convert.ToInt32(cW);
                                        startNetwork.Y = lblRep.Top + Convert.ToInt32(cH);
                                    }
                                }
                                //
                                Label lblRepCluster = addClusterLabel(1, i, lblRep.Top + lblRep.Height, lblRep.Left, 150, 25, _Ram_Globale.LanCluster[i].IsRepeater);
                                lblRepCluster.Top = lblRep.Top + lblRep.Height;
                                lblRepCluster.Left = lblRep.Left;
                                YEnd = lblRepCluster.Top + Convert.ToInt32(15 * _zoom);
                                XEnd = lblRepCluster.Left;
                                RepY[ClusterIndex] = RepY[ClusterIndex] + lblRep.Height + lblRepCluster.Height;
                            }
                        }
                    }
                }

                // Network button handling is the same as in structToForm.
                if (count > 0)
                {
                    myNetworkBtn.Top = 150;
                    myNetworkBtn.Left = 700;
                    endNetwork.X = myNetworkBtn.Left + (myNetworkBtn.Width) / 2;
                    endNetwork.Y = myNetworkBtn.Top + (myNetworkBtn.Height) / 2;
                    myNetworkBtn.Visible = true;
                    myNetworkBtn.MouseDoubleClick += new MouseEventHandler(NetworkMouseClick);
                    pnlImpianto.Controls.Add(myNetworkBtn);
                }
                else
                    myNetworkBtn.Visible = false;
            }
            catch (Exception ex) {
                logger.Error(ex.Message);
            }
        }//Imposta la struttura su form
        #endregion

        /// <summary>
        /// Asks the main form to run the network discovery scan.
        /// </summary>
        private void btnDiscovery_Click(object sender, EventArgs e)
        {
            _Main.NetDiscovery();
        }//Scan Hornet
        /// <summary>
        /// Opens the main form's settings for the context-menu Setting item.
        /// </summary>
        private void tsmPanelSetting_Click(object sender, EventArgs e)
        {
            _Main.Setting();
        }
        /// <summary>
        /// Toggles all-in-program mode, tracked by the button's Tag ("0" off, "1" on): each change
        /// sends the main form the matching enter or exit code and updates the colour and text.
        /// OnHandleDestroyed sends the exit code if the mode is still on.
        /// </summary>
        private void btnAllProgram_Click(object sender, EventArgs e)
        {
            if (btnAllProgram.Tag.ToString() == "0")
            {
                btnAllProgram.Tag = "1";
                btnAllProgram.BackColor = Color.Green;
                _Main.Leggi(65000);
                btnAllProgram.Text = "_EXIT ALL FROM PROGRAM";
            }
            else if (btnAllProgram.Tag.ToString() == "1")
            {
                btnAllProgram.Tag = "0";
                btnAllProgram.BackColor = Color.Crimson;
                _Main.Leggi(65001);
                btnAllProgram.Text = "_ALL IN PROGRAM";
            }
        }
    }
}
