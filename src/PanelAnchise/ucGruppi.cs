/*
 * Shows and edits the groups of one panel node, selected in the shared RAM structure by _A[0]
 * (cluster) and _A[1] (node). The constructor stores the shared references and derives the compact
 * flags from the node model. It then builds the controls, localizes and styles them, and sets the
 * visibility of the scenario, evacuation, door-holder and group-output controls from model,
 * firmware version, IAS mode and user level. The Load handler fills the table and list, restores
 * the hide button colour, applies the view mode and scrolls to a group requested through _A[9].
 * Two helpers scan all 1000 group entries to find which groups contain a given input or output.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucGruppi : UserControl
    {
        /// <summary>
        /// Main form; the constructor reads its _DatiGlobali, MultiProgram, hideEmpty and
        /// ModalitaIAS values.
        /// </summary>
        public FormMain _Main;

        /// <summary>
        /// Shared RAM image of the installation; every node lookup here goes through
        /// LanCluster[_A[0]].Nodo[_A[1]].
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index array shared with the caller: _A[0] is the cluster, _A[1] the node, _A[9] a group
        /// to scroll to (0 means none). Because the array is a reference, clearing _A[9] here is
        /// also seen by whoever passed it.
        /// </summary>
        public int[] _A;
        public AnchiseComm _Comm;

        private ImageList listImageList;
        private TextBox txtDescrizione;
        private Label lblDescrizione;
        private Label lblDeactivation_time;
        private TextBox txtActivation_time;
        private ListView listPuntiIn;
        private ListView listPuntOut;
        private ImageList imgLST_Inim_H;
        private DataGridView dgGruppi;
        public Label lblOut;
        public Label lblInput;
        private System.Windows.Forms.Timer timer1;
        private MetroCheckBox ckbProtected;
        private Label lblProtected;
        private FlowLayoutPanel flpTitle;
        private Button btnOpenMultiprogram;
        private PictureBox sp01;
        private Button btnHide;
        private PictureBox sp02;
        private Button btnSelectAll;
        private Button btnInverti;
        public Panel pnlLegend;
        private Label lblBit8;
        private Panel pnlBit8;
        private Label lblBit7;
        private Panel pnlBit7;
        private Label lblBit6;
        private Panel pnlBit6;
        private Label lblBit5;
        private Panel pnlBit5;
        private Label lblBit4;
        private Panel pnlBit4;
        private Label lblBit3;
        private Panel pnlBit3;
        private Label lblBit1;
        private Panel pnlBit1;
        private Panel pnlLeft;
        private Panel pnlAlert;
        private PictureBox imgAlert;
        private Panel pnlLabel;
        private Button btnEditName;
        private PictureBox imgLabel;
        private Label lblHornetGroup;
        private MetroCheckBox ckbClusterGroup;
        private MetroCheckBox ckbHornetGroup;
        private Label lblClusterGroup;
        private FlowLayoutPanel pnlGroupSettings;
        private Panel pnlProtected;
        private PictureBox imgProtected;
        private Panel pnlHornet;
        private PictureBox omgCluster;
        private Panel pnlLampade;
        private PictureBox imgLampade;
        private NumericUpDown nudDimming;
        private TrackBar tcbDimming;
        private Label lblLampDimmer;
        private MetroRadioButton ckbNotest;
        private Label lblNotest;
        private MetroRadioButton ckbLampBattTest;
        private MetroRadioButton ckbLampFuncTest;
        private MetroRadioButton ckbLampRestMode;
        private Label lblLampRestMode;
        private Label lblLampBattTest;
        private Label lblLampFuncTest;
        private MetroCheckBox ckbImpulsiva;
        private TextBox txtDeactivation_time;
        private Button btnAutoAlarmDelay;
        private MetroCheckBox ckbAutoAlarmDelay;
        private TextBox txtAutoAlarmDelay;
        private Label lblAutoAlarmDelay;
        private Label lblActivation_time;
        private Panel panel2;
        private Panel panel4;
        private SplitContainer scGroupPoint;
        private Panel pnlConfirm;
        private Button btnApplyAll;
        private Button btnCancel;
        private Panel pnlNoSelect;
        private PictureBox pbArrow1;
        private Label lblDclick;
        private Label lblSelectZone;
        private PictureBox pbArrow;
        private PictureBox pbLogo;
        private Button btnRealtime;
        private Button btnAttivation;
        private Panel pnlMain;
        private Button btnFind;
        private MetroCheckBox ckbLampDimmer;
        private Label label1;
        private SplitContainer scMainDoc;
        private ToolTip ttMenuButton;
        public ListView listGroup;
        private Label lblLegend;
        private Label lblConnectionStatus;
        private PictureBox pbLogoLegend;
        private FlowLayoutPanel flpLegend;
        private Panel pnlLBit1;
        private Panel pnlLBit2;
        private Label lblBit2;
        private Panel pnlBit2;
        private Panel pnlLBit3;
        private Panel pnlLBit4;
        private Panel pnlLBit5;
        private Panel pnlLBit6;
        private Panel pnlLBit7;
        private Panel pnlLBit8;
        private Label lblLampTitle;
        private Button btnGroupOut;
        private Label lblSharing;
        private Button btnDelete;
        private MetroCheckBox ckbCorrelationB;
        private Label lblCorrelationB;
        private Panel pnlScenario;
        private ComboBox cmbScenario;
        private Label lblScenario;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Button btnInimEvac;
        private ImageList imageListEvac;
        private Label lblN;
        private ComboBox cmbLogicMode;
        private Label lblLogicMode;
        private PictureBox pictureBox8;
        private Button btnLabelImport;
        private Button btnLabelExport;
        private PictureBox pictureBox9;
        private MetroCheckBox ckbDoorHolder;
        private Label lblDoorHolder;


        public bool AggiornaStruttura = true;

        private AnchiseSerialTcpSetting myCanale = new AnchiseSerialTcpSetting();
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so the string lookups in
        /// ImpostaLingua use the main form's StringheGlobali table.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        private bool[] sel = new bool[1];

        public bool isInRealTimeMode = false;

        public AnchiseSerialTcpSetting _Canale = new AnchiseSerialTcpSetting();

        /// <summary>
        /// Passed unchanged to setVisibilitaLegend during construction.
        /// </summary>
        public byte legend = 23;

        /// <summary>
        /// True when the main form's MultiProgram is 1; in this mode ScrollToIndex leaves the
        /// requested group untouched.
        /// </summary>
        private bool isInTableViewMode = false;
        /// <summary>
        /// Copied from the main form's hideEmpty; ResetLoadButton uses it to pick btnHide's colour.
        /// </summary>
        private bool cbHideEmpty_Checked = false;

        public List<IngressoUscite> Uscite = new List<IngressoUscite>();
        public int oldRow = -1;
        public int inStructTuForm = -1;
        /// <summary>
        /// Set to false while the Load handler fills the table and list, then back to true.
        /// </summary>
        private bool updateOnChange = true;

        /// <summary>
        /// True for every model string other than exactly "PRAESIDIA", so PRAESIDIA-ULTRA and
        /// PRAESIDIA-MICRO both count as compact.
        /// </summary>
        private bool isCompact = false;
        /// <summary>
        /// True only when the panel is compact and IsBitSet reports bit 1 of Panel.Model as set.
        /// </summary>
        private bool isExtCompact = false;

        private IContainer components = null;

        /// <summary>
        /// Main and Ram_Globale arrive by ref but are only copied into fields. The whole body is in
        /// one try block, so a failure, for example a bad _A index, logs only the message and
        /// leaves the control partly built, possibly without InitializeComponent having run.
        /// </summary>
        public ucGruppi(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            try
            {
                _Ram_Globale = Ram_Globale;
                _A = A;
                _Main = Main;
                _DatiGlobali = _Main._DatiGlobali;
                // A MultiProgram value other than 1 leaves the list view mode active.
                isInTableViewMode = Main.MultiProgram == 1;
                cbHideEmpty_Checked = Main.hideEmpty;
                this.isCompact = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA";

                // Reads the same node as isCompact; && skips the bit test for "PRAESIDIA".
                this.isExtCompact = this.isCompact && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1);

                // Has to run before the calls below, which all touch controls created here.
                InitializeComponent();

                // Turns on double buffering for the group list and both point lists.
                ImpostaBuffer(listGroup);
                ImpostaBuffer(listPuntiIn);
                ImpostaBuffer(listPuntOut);
                // Text is set first, then colours and styles, then the legend visibility.
                ImpostaLingua();
                ImpostaGrafica();
                setVisibilitaLegend(legend);

                // The scenario and logic-mode combos are filled before any group data is loaded.
                RiempiComboScenario(ref cmbScenario);
                RiempiComboLogicMode(ref cmbLogicMode);

                // Users who fail the level-0 check for the current user ID never see the
                // group-output button.
                if (!AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                {
                    btnGroupOut.Visible = false;
                }

                // Result of isDemoMode for this node, which gates the version branch below.
                bool isPraesidiaOld = AnchiseFunction.isDemoMode(_Ram_Globale, _A[0], _A[1], 0);

                // PRAESIDIA and PRAESIDIA-ULTRA keep 10,10,10,10 as the minimum; every other model
                // is checked against 5,6,4,6.
                byte[] minVer = new byte[4] { 10, 10, 10, 10 };
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                {
                    minVer[0] = Convert.ToByte(5);
                    minVer[1] = Convert.ToByte(6);

                    minVer[2] = Convert.ToByte(4);
                    minVer[3] = Convert.ToByte(6);
                }

                bool isRightVer = AnchiseFunction.isGoodVersion(_Ram_Globale, _A[0], _A[1], minVer, 0);

                // Recomputed from the same model string before the version branch uses it.
                this.isCompact = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA";

                // When isPraesidiaOld holds and the model is exactly "PRAESIDIA", scenario and
                // evacuation visibility stay as the designer set them.
                if (isPraesidiaOld && !this.isCompact)
                {
                }
                else
                {
                    // A supported version shows pnlScenario and btnInimEvac only in IAS mode and
                    // otherwise leaves them as designed. An unsupported version always hides them.
                    // Example: a MICRO panel with a good version and IAS off keeps the designer
                    // visibility.
                    if (isRightVer)
                    {
                        if (this._Main.ModalitaIAS)
                        {
                            this.pnlScenario.Visible = true;
                            this.btnInimEvac.Visible = true;
                        }
                    }
                    else
                    {
                        this.pnlScenario.Visible = false;
                        this.btnInimEvac.Visible = false;
                    }
                }

                // The door-holder option is hidden only for PRAESIDIA-MICRO; every other model
                // keeps the designer visibility.
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                {
                    this.lblDoorHolder.Visible = false;
                    this.ckbDoorHolder.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, without the stack trace.
                logger.Error(ex.Message);
            }

        }

        /// <summary>
        /// The table and list are filled before SelezionaTutti(false), so the deselection acts on
        /// the new items. Scrolling runs last, once the list is filled and the view mode is set.
        /// </summary>
        private void ucGruppi_Load(object sender, EventArgs e)
        {
            updateOnChange = false;
            RiempiTableGroup();
            RiempiListGroup();
            SelezionaTutti(false);
            updateOnChange = true;

            ResetLoadButton();
            SetModeView();
            ScrollToIndex();
        }

        /// <summary>
        /// Applies the shared colours to the main containers and the group list, and the shared
        /// table style to dgGruppi. btnCancel gets the secondary button style; the other listed
        /// buttons get the primary one. Refresh and Invalidate then redraw with the new colours.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this.pnlMain);
            AnchiseGraphics.SetDefaultColor(this.flpTitle);
            AnchiseGraphics.SetDefaultColor(this.pnlLeft);
            AnchiseGraphics.SetDefaultColor(this.listGroup);

            AnchiseGraphics.SetDefaultTable(dgGruppi, false, false);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnHide);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnInverti);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOpenMultiprogram);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnApplyAll);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnAttivation);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnFind);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnSelectAll);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnGroupOut);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnEditName);

            AnchiseGraphics.SetDefaultSecondaryButtonStyle(btnCancel);

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Every caption and tooltip is looked up in StringheGlobali by a pair of numbers, so
        /// changing a number changes the displayed text. The trailing comments name the expected
        /// text.
        /// </summary>
        private void ImpostaLingua()
        {
            lblLampTitle.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 112, true); //DESCRIPTION
            lblLampFuncTest.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 113, true); //Test function
            lblLampBattTest.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 114, true);  //lamp battery test no alarm
            lblLampRestMode.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 115, true);  //Rest mode
            lblDescrizione.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 100, true); //DESCRIZIONE
            lblActivation_time.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 101, true); //Attivazione [s]
            lblDeactivation_time.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 102, true); //Disattivaz. [s]
            lblAutoAlarmDelay.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 103, true); //Auto alarm delay [s]
            ckbHornetGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 105, true); //Group for Hornet displays
            ckbClusterGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 106, true); //Group for Cluster display (*)
            lblInput.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 110, true); //Ingressi del gruppo
            lblOut.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 111, true); //Uscite del gruppo
            ckbImpulsiva.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 138, true); //Impulsiva
            lblNotest.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 143, true); //No test
            lblBit1.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 139, true);
            lblBit2.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 140, true);
            lblBit3.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 141, true);
            lblBit5.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 142, true);
            ckbAutoAlarmDelay.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 148, true);
            lblLampDimmer.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 156, true);
            lblProtected.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 157, true);
            lblSharing.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 131, true);
            lblClusterGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 130, true);
            lblHornetGroup.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 132, true);
            lblSelectZone.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 102, true);
            lblDclick.Text = StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 103, true);
            btnApplyAll.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 100, true);
            btnCancel.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 101, true);
            lblLegend.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 106, true);
            // The range suffix is appended to the localized legend text.
            lblLegend.Text += "(1-240)";
            lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 108, true);
            lblCorrelationB.Text = StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 158, true);

            // Tooltips go through the shared ttMenuButton; btnHide's tooltip comes from the same
            // 125 table as the group labels.
            ttMenuButton.SetToolTip(btnHide, StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 104, true)); // Hide empty items
            ttMenuButton.SetToolTip(btnInverti, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 105, true)); // Invert selection
            ttMenuButton.SetToolTip(btnOpenMultiprogram, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 106, true)); // Open multi group panel
            ttMenuButton.SetToolTip(btnRealtime, StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 104, true)); // Real time status
            ttMenuButton.SetToolTip(btnAttivation, StringheFunct.CercaStringa(303, _DatiGlobali.StringheGlobali, 105, true)); // Force group activation
            ttMenuButton.SetToolTip(btnFind, StringheFunct.CercaStringa(122, _DatiGlobali.StringheGlobali, 121, true)); // Cerca
            ttMenuButton.SetToolTip(btnSelectAll, StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 103, true)); // Select all
            ttMenuButton.SetToolTip(btnDelete, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 111, true)); // Elimina gruppo
            ttMenuButton.SetToolTip(btnLabelImport, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 179, true)); // Import Label
            ttMenuButton.SetToolTip(btnLabelExport, StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 180, true)); // Export Label

            lblScenario.Text = StringheFunct.CercaStringa(511, _DatiGlobali.StringheGlobali, 119, true); // Scenario
            btnInimEvac.Text = StringheFunct.CercaStringa(511, _DatiGlobali.StringheGlobali, 120, true); // EVAC

            this.lblLogicMode.Text = StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 113, true); // LOGIC MODE
            this.lblDoorHolder.Text = StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 105, true); // Electromagnet
        }

        private List<IngressoUscite> Ingresso = new List<IngressoUscite>();

        /// <summary>
        /// DoubleBuffered is a protected Control property, so it is reached through reflection with
        /// the NonPublic and Instance flags and set to true on the given list view.
        /// </summary>
        private void ImpostaBuffer(ListView lv)
        {
            Type type = lv.GetType();
            PropertyInfo p = type.GetProperty("DoubleBuffered",
                                               BindingFlags.Instance | BindingFlags.NonPublic);
            p.SetValue(lv, true, null);
        }

        /// <summary>
        /// btnHide shows the OK colour while empty items are hidden and the secondary colour
        /// otherwise.
        /// </summary>
        private void ResetLoadButton()
        {
            btnHide.BackColor = cbHideEmpty_Checked ? AnchiseGraphics.praesidia_btn_color_OK : AnchiseGraphics.praesidia_color_secondary;
        }

        /// <summary>
        /// Runs only when _A[9] holds a group to show. After selecting it, _A[9] is cleared so
        /// later calls do nothing.
        /// </summary>
        private void ScrollToIndex()
        {
            if (_A[9] > 0)
            {
                if (isInTableViewMode)
                {
                    // In table view the method returns without clearing _A[9], so the request
                    // stays pending.
                    return;
                }

                // Finds the list position for that group, scrolls it into view and selects it.
                int selIndex = AnchiseFunction.ListIndexof(listGroup, _A[9]);
                listGroup.EnsureVisible(selIndex);
                listGroup.Items[selIndex].Selected = true;
                _A[9] = 0;
            }
        }

        /// <summary>
        /// Clears the list, then checks group entries 0 to 999 in order and adds the index of each
        /// group whose GroupOUT contains elem, compared with Equals. The break adds each group at
        /// most once. Example: elem in group 3 and twice in group 17 gives [3, 17].
        /// </summary>
        private void TrovaGruppiUscitePresente(ref List<int> uscitaInGruppi, AnchiseGeneral.T_GroupList_OUT elem)
        {
            uscitaInGruppi.Clear();
            for (int i = 0; i < 1000; i++)
            {
                foreach (T_GroupList_OUT value in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupOUT)
                {
                    if (value.Equals(elem))
                    {
                        uscitaInGruppi.Add(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same scan as the output version but over each group's GroupIN. The list comes back in
        /// ascending group order, and empty if no group holds elem.
        /// </summary>
        private void TrovaGruppiIngressoPresente(ref List<int> ingInGruppi, AnchiseGeneral.T_GroupList_IN elem)
        {
            ingInGruppi.Clear();
            for (int i = 0; i < 1000; i++)
            {
                foreach (T_GroupList_IN value in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[i].GroupIN)
                {
                    if (value.Equals(elem))
                    {
                        ingInGruppi.Add(i);
                        break;
                    }
                }
            }
        }
    }
}
