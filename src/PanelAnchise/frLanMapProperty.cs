/*
 * Edits one map element in a dialog: a point marker, a link or a button, depending on the
 * constructor used. Load picks the configuration through the cluster and node indices in _A, fills
 * the panel, action and type combos, shows the group boxes the element needs and copies the record
 * into the controls. For buttons the combo handlers form a chain: the action refills the panels,
 * the panel refills zones and types, the type refills the items, and a loop item refills the
 * devices. On confirm the controls are written back into the same record object, and the image can
 * be copied to other markers of the node.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using PanelAnchise.Properties;
using System.Diagnostics;
using System.IO;
using PictureBox = System.Windows.Forms.PictureBox;
using Label = System.Windows.Forms.Label;

namespace PanelAnchise
{
    /// <summary>
    /// The record given to a constructor is changed in place by the save methods, so the caller
    /// sees the new values through its own reference once the dialog closes with OK. Nothing is
    /// copied out or returned.
    /// </summary>
    public class frLanMapProperty : Form
    {
        /// <summary>
        /// Shared by all instances. Caught exceptions in this form are logged here at Debug level,
        /// apart from the panel change handler, which logs at Warn.
        /// </summary>
        static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The configuration tree. Every lookup goes through LanCluster[_A[0]].Nodo[...], and
        /// copying an image to other markers writes straight into the records held here.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Read on every lookup, never cached, so any later save uses whatever cluster and node _A
        /// holds at that moment. It must hold at least two entries.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// One of these three record fields is set per instance and the other two stay null. Load
        /// and btnOk_Click test them in the order object, link, button.
        /// </summary>
        public AnchiseGeneral.T_LanMap_Object lan_object;
        public AnchiseGeneral.T_LanMap_Link lan_link;
        public AnchiseGeneral.T_LanMap_Button lan_button;
        /// <summary>
        /// Replaced in every constructor by the main form's instance. Its string table supplies
        /// every translated text and tooltip in this dialog.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        
        /// <summary>
        /// The eight state icon boxes in on-screen order, left to right. MostraToolTip uses a box's
        /// position in this array as the state slot for the tooltip lookup.
        /// </summary>
        public PictureBox[] images_box_list = new PictureBox[8];
        /// <summary>
        /// Built by maskObject with exactly one entry per image slot of the edited object. It stays
        /// null for links and buttons, so only the object loaders may touch it.
        /// </summary>
        public PictureBox[] images_box;
        /// <summary>
        /// The coloured strips above the state icons. Entry j sits above images_box_list[j], and
        /// maskObject hides both together.
        /// </summary>
        public PictureBox[] label_box = new PictureBox[8];

        /// <summary>
        /// Every image name kept in a Tag or a record is a bare file name, and each reader joins it
        /// to this folder under the application's start-up path.
        /// </summary>
        private string OFFLINE_FILE_PATH = Application.StartupPath + "\\map\\";
        /// <summary>
        /// Grows only in setToBtn_Click, in step with the rows of pointListBox, and is never
        /// cleared. Rows added by earlier clicks therefore keep their index.
        /// </summary>
        private List<AnchiseGeneral.T_LanMap_Object> map_obj_list = new List<AnchiseGeneral.T_LanMap_Object>();
        private List<AnchiseGeneral.T_LanMap_Button> map_btn_list = new List<AnchiseGeneral.T_LanMap_Button>();
        /// <summary>
        /// Maps a zone number to the zone record of the working panel. loadZoneList rebuilds it;
        /// the ZONE row of the type list and the zone item list both read it.
        /// </summary>
        private Dictionary<int, AnchiseGeneral.T_ZonaPrg> active_zone = new Dictionary<int, AnchiseGeneral.T_ZonaPrg>();
        /// <summary>
        /// Node index of the panel whose items fill the type and item combos. Load starts it at
        /// _A[1], and the panel combo's change handler moves it.
        /// </summary>
        private int current_panel;
        /// <summary>
        /// Network address of current_panel. This, and not the node index, is what a saved button
        /// stores in its Panel field.
        /// </summary>
        private int current_panel_address;

        private List<int> custom_index = new List<int>() { 1, 2, 3, 4, 5, 6, 7 };
        /// <summary>
        /// Action positions 1 to 4, which target a single item and so need the type, item and, for
        /// loop devices, device combos.
        /// </summary>
        private List<int> single_index = new List<int>() { 1, 2, 3, 4 };
        /// <summary>
        /// Action positions 3 and 4. For them the type list leaves out the zone and loop rows.
        /// </summary>
        private List<int> notest_index = new List<int>() { 3, 4 };

        /// <summary>
        /// Owns the image list and the tooltip created in InitializeComponent. Dispose releases
        /// them together with the form.
        /// </summary>
        private IContainer components = null;
        private NumericUpDown nudY;
        private NumericUpDown nudX;
        private Label lblPosX;
        private Label lblPosY;
        private PictureBox icon_state_6;
        private PictureBox icon_state_2;
        private PictureBox icon_state_5;
        private PictureBox icon_state_3;
        private PictureBox icon_state_4;
        private PictureBox icon_state_1;
        private GroupBox stateIconGroupBox;
        private GroupBox markerGroupBox;
        private PictureBox iconBox;
        private PictureBox borderIcon;
        private Label markerInfoLbl;
        private Label lblDimH;
        private Label lblDimW;
        private NumericUpDown numW;
        private NumericUpDown numH;
        private GroupBox setToGroupBox;
        private Panel panelPointList;
        private CheckedListBox pointListBox;
        private Button setToBtn;
        private Label quietLbl;
        private PictureBox state_1;
        private PictureBox state_4;
        private PictureBox state_3;
        private PictureBox state_5;
        private PictureBox state_2;
        private PictureBox state_6;
        private GroupBox linkSetToGroupBox;
        private CheckBox linkSetToOther;
        private CheckBox linkSetToCurrent;
        private GroupBox buttonGroupBox;
        private Label lblAction;
        private ComboBox cmbStandard;
        private ComboBox cmbCounter;
        private Label lblType;
        private ComboBox cmbType;
        private TextBox txtLabel;
        private Label lblName;
        private Label lblLoop;
        private ComboBox cmbLoop;
        private Panel pnlStandardAction;
        private Label lblActionSet;
        private ComboBox cmbActionSet;
        private Panel pnlCustomAction;
        private Label lblCounter;
        /// <summary>
        /// Built-in state images with 196 entries. getIconFromType returns a base index into it,
        /// and the slot number is added to that base.
        /// </summary>
        private ImageList imgLST_HRES;
        private Label lblPannel;
        private ComboBox cmbPanel;
        private PictureBox icon_state_8;
        private PictureBox icon_state_7;
        private PictureBox state_7;
        private PictureBox state_8;
        /// <summary>
        /// Shows the state name of the state icon under the mouse. Filled only through the hover
        /// handlers that maskObject attaches.
        /// </summary>
        private ToolTip ttState;
        private Label lblDisabled;

        /// <summary>
        /// Swaps the placeholder designer texts for translated strings. Each text is found in the
        /// global string table by a fixed pair of numbers. The items of cmbActionSet are not set
        /// here and keep their designer strings.
        /// </summary>
        private void ImpostaLingua()
        {
            lblPosX.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 103);
            lblPosY.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 104);
            btnOk.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 113);
            btnCancel.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 114);
            markerGroupBox.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 104);
            stateIconGroupBox.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 105);
            setToBtn.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 106);
            lblDimH.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 101);
            lblDimW.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 102);
            setToGroupBox.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 109);
            // Point markers and links use the same title for their apply-to group, since only one
            // of the two groups is ever shown.
            linkSetToGroupBox.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 109);
            linkSetToCurrent.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 110);
            linkSetToOther.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 111);
            quietLbl.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 112);
            buttonGroupBox.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 113);
            lblName.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 114);
            lblActionSet.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 115);
            lblAction.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 116);
            lblPannel.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 117);
            lblType.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 118);
            lblCounter.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 119);
            lblLoop.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 121);
            // The read-only notice stays hidden until StructMapObjectToForm finds a button it
            // cannot edit.
            lblDisabled.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 137);
        }

        #region Form management
        /// <summary>
        /// The outer frame. maskLink and maskButton resize it along with the form, so the two sizes
        /// must be changed together.
        /// </summary>
        private Panel pnlMain;
        private Button btnCancel;
        private Button btnOk;
        private Button btnClose;
        private Panel pnlTitle;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel panel1;
        private Panel panel2;

        /// <summary>
        /// Constructor for point markers. Only this variant fills images_box_list and label_box,
        /// which maskObject and the tooltips rely on.
        /// </summary>
        public frLanMapProperty(ref FormMain Main,ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, AnchiseGeneral.T_LanMap_Object lan_object)
        {
            // Must run first: the controls assigned to the arrays below exist only after this
            // call.
            InitializeComponent();
            // The array reference is kept, not copied, so the caller and this form share the same
            // index pair.
            _A = A;
            this.lan_object = lan_object;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = Main._DatiGlobali;
            // Replaces the icon loaded from resources in InitializeComponent with the application
            // icon kept in the configuration.
            Icon = _Ram_Globale.Icona;

            // The slot order here matches the on-screen order, which the tooltip lookup and
            // maskObject's slot binding both depend on.
            images_box_list[0] = icon_state_1;
            images_box_list[1] = icon_state_2;
            images_box_list[2] = icon_state_3;
            images_box_list[3] = icon_state_4;
            images_box_list[4] = icon_state_5;
            images_box_list[5] = icon_state_6;
            images_box_list[6] = icon_state_7;
            images_box_list[7] = icon_state_8;

            // Same order as the icon boxes, so label_box[j] is always the strip above
            // images_box_list[j].
            label_box[0] = state_1;
            label_box[1] = state_2;
            label_box[2] = state_3;
            label_box[3] = state_4;
            label_box[4] = state_5;
            label_box[5] = state_6;
            label_box[6] = state_7;
            label_box[7] = state_8;
        }

        /// <summary>
        /// Constructor for links. The state icon arrays stay empty, because maskLink hides that
        /// group.
        /// </summary>
        public frLanMapProperty(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, AnchiseGeneral.T_LanMap_Link lan_link)
        {
            InitializeComponent();
            _A = A;
            this.lan_link = lan_link;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = Main._DatiGlobali;
            Icon = _Ram_Globale.Icona;
        }

        /// <summary>
        /// Constructor for map buttons.
        /// </summary>
        public frLanMapProperty(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, AnchiseGeneral.T_LanMap_Button lan_button)
        {
            InitializeComponent();
            _A = A;
            // With lan_object and lan_link left null, Load and btnOk_Click take the button branch
            // for this instance.
            this.lan_button = lan_button;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = Main._DatiGlobali;
            Icon = _Ram_Globale.Icona;
        }
        #endregion


        #region Form init
        /// <summary>
        /// Order matters. current_panel must be set before RiempiComboType, which reads it. All
        /// combos are bound before StructMapObjectToForm sets their SelectedValue. Exactly one of
        /// lan_object, lan_link and lan_button is expected to be non-null. Any exception is logged
        /// and leaves the dialog partly filled.
        /// </summary>
        private void frLanMapProperty_Load(object sender, EventArgs e)
        {
            try
            {
                // _A[0] is used as the cluster index and _A[1] as the node index throughout this
                // form.
                current_panel = _A[1];
                current_panel_address = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Hornet.Address;
                ImpostaLingua();
                // The panel and type lists are built for every element kind, although only the
                // button layout shows them. The panel list must exist before the type list is
                // built.
                RiempiComboPanel(cmbPanel);
                // Standard actions are read from node _A[1], not from whichever panel the panel
                // combo later selects.
                RiempiComboAction(cmbStandard);
                RiempiComboType(cmbType);
                // The mask call comes first in each branch, because maskObject creates images_box,
                // which the object loader then writes into.
                if (lan_object != null)
                {
                    maskObject();
                    StructMapObjectToForm(lan_object);
                }
                else if (lan_link != null)
                {
                    maskLink();
                    StructMapObjectToForm(lan_link);
                }
                else if (lan_button != null)
                {
                    maskButton();
                    StructMapObjectToForm(lan_button);
                }
            }
            catch (Exception exc)
            {
                // Only the message is logged, not the stack trace, so the failing step has to be
                // found from the message text.
                logger.Debug(exc.Message);
            }
        }

        /// <summary>
        /// Fills the header and icons for a point marker. Must run after maskObject, which builds
        /// images_box.
        /// </summary>
        private void StructMapObjectToForm(AnchiseGeneral.T_LanMap_Object MapObj)
        {
            // The header combines label, type, loop, counter and panel number, separated by bars,
            // with two of the captions taken from the string table.
            markerInfoLbl.Text = MapObj.Label + " | ";
            markerInfoLbl.Text += StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 106) + " #";
            markerInfoLbl.Text += MapObj.Type.ToString() + " | ";
            markerInfoLbl.Text += StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 143) + " #";
            markerInfoLbl.Text += MapObj.Loop.ToString() + " | ";
            markerInfoLbl.Text += " COUNTER #"; //STAMPA ADDRESS DEVICE
            markerInfoLbl.Text += MapObj.Counter.ToString();
            markerInfoLbl.Text += " PANEL #";
            markerInfoLbl.Text += MapObj.Panel.ToString();//STAMPA PANEL
            // Position and size are shown before any image file is opened, so a missing file still
            // leaves them filled when the exception reaches Load.
            rectToForm(MapObj.Rect);
            // A named file wins. Otherwise the built-in list image is taken at the type's base
            // index plus the slot. Example: type 0x81 has base 3, so slots 0 to 6 show images 3 to
            // 9.
            for (int i=0; i<MapObj.ImgFileName.Length; i++)
            {
                if (!string.IsNullOrEmpty(MapObj.ImgFileName[i]))
                {
                    // The Tag keeps the stored name, so saving without picking a new image writes
                    // the same name back for this slot.
                    images_box[i].Tag = MapObj.ImgFileName[i];
                    // Image.FromFile keeps the file open until disposed, so the image is scaled
                    // into a new bitmap and the source is disposed at once.
                    Image img = Image.FromFile(OFFLINE_FILE_PATH + MapObj.ImgFileName[i]);
                    // 34 by 34 fits inside the 50 by 50 boxes, which centre their image, so every
                    // preview has the same size whatever its source.
                    images_box[i].Image = (Bitmap)Resize(img, 34, 34, false);
                    img.Dispose();
                }
                else
                {
                    // The base index comes from getIconFromType. The added slot offset must stay
                    // inside imgLST_HRES, which has 196 entries.
                    int icon = getIconFromType(MapObj) + i;
                    // The Tag stays null on this path, so saving leaves this slot's stored file
                    // name untouched.
                    images_box[i].Image = (Bitmap)Resize(imgLST_HRES.Images[icon], 34, 34, false);
                }                
            }
        }

        /// <summary>
        /// Fills the header and icon for a link. Without a file name, the embedded FileData bytes
        /// are shown instead.
        /// </summary>
        private void StructMapObjectToForm(AnchiseGeneral.T_LanMap_Link MapLink)
        {
            // The link header shows only a caption from the string table and the link's counter.
            markerInfoLbl.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 108) + ":";
            markerInfoLbl.Text += MapLink.Counter.ToString() + ";";
            rectToForm(MapLink.Rect);
            // The Tag may be null or blank. The link saver copies it straight back as the file
            // name, so a blank Tag clears the name.
            iconBox.Tag = MapLink.ImgFileName;
            if (string.IsNullOrWhiteSpace(MapLink.ImgFileName))
            {
                // With no file name, the image stored in the record is shown instead, scaled to
                // the same 34 by 34 preview.
                iconBox.Image = Resize(AnchiseFunction.ByteToImage(MapLink.FileData), 34, 34, false);
            }
            else
            {
                Image img = Image.FromFile(OFFLINE_FILE_PATH + MapLink.ImgFileName);
                iconBox.Image = (Bitmap)Resize(img, 34, 34, false);
                img.Dispose();
            }           
        }

        /// <summary>
        /// Loads a button into the editor. The order of the assignments matters, because each
        /// combo's change handler refills the next combo.
        /// </summary>
        private void StructMapObjectToForm(AnchiseGeneral.T_LanMap_Button MapButton)
        {
            // The header lists action, type, counter, loop and panel as stored, before any combo
            // selection is made.
            markerInfoLbl.Text = StringheFunct.CercaStringa(244, _DatiGlobali.StringheGlobali, 109) + "#";
            markerInfoLbl.Text += MapButton.Action.ToString() + ", ";
            markerInfoLbl.Text += StringheFunct.CercaStringa(228, _DatiGlobali.StringheGlobali, 106) + ":";
            markerInfoLbl.Text += MapButton.Type.ToString() + ", ";
            markerInfoLbl.Text += " COUNTER: ";//STAMPA ADDRESS DEVICE
            markerInfoLbl.Text += MapButton.Counter.ToString() + ", ";
            markerInfoLbl.Text += StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 143) + ": ";
            markerInfoLbl.Text += MapButton.Loop.ToString() + ";";
            markerInfoLbl.Text += "PANEL: ";
            markerInfoLbl.Text += MapButton.Panel.ToString() + ";";//STAMPA PANEL

            // Rebinds the field to the instance being shown, so later reads of lan_button use it.
            lan_button = MapButton;
            rectToForm(MapButton.Rect);
            // Carrying the stored name in the Tag means that saving re-reads that file and
            // re-encodes FileData at the current size even when no new image is picked.
            iconBox.Tag = MapButton.ImgFileName;
            if (!string.IsNullOrEmpty(MapButton.ImgFileName))
            {
                Image img = Image.FromFile(OFFLINE_FILE_PATH + MapButton.ImgFileName);
                iconBox.Image = (Bitmap)Resize(img, 34, 34, false);
                img.Dispose();
            }
            else
            {
                iconBox.Image = (Bitmap)Resize(AnchiseFunction.ByteToImage(MapButton.FileData), 34, 34, false);
            }
            // The label is also the key by which the apply-to list matches other buttons, so
            // renaming a button changes which buttons share its label.
            txtLabel.Text = MapButton.Label;
            // Setting the action first raises cmbActionSet_SelectedIndexChanged. That sets the
            // visible panels and refills cmbPanel before the panel is chosen below.
            cmbActionSet.SelectedIndex = MapButton.Action;

            //recupero posizione del panel partendo dai suoi
            int panel_pos = AnchiseFunction.getPanelIndex(_Ram_Globale.LanCluster[_A[0]], MapButton.Panel);
            // Choosing the panel rebuilds the type list for that panel, so the type can only be
            // set after this.
            cmbPanel.SelectedValue = panel_pos;
            // For action 0 the record's Counter holds the standard action index chosen in
            // cmbStandard.
            if (MapButton.Action == 0)
            {
                cmbStandard.SelectedValue = MapButton.Counter;
            }
            if (single_index.Contains(MapButton.Action))
            {
                // Setting the type fills cmbCounter through cmbType_SelectedIndexChanged before
                // the counter is picked.
                cmbType.SelectedValue = MapButton.Type;
                if (MapButton.Type == 132)
                {
                    // For 132 the record's Loop holds the loop number, and Counter holds the
                    // device position shown in cmbLoop.
                    cmbCounter.SelectedValue = MapButton.Loop;
                    // Refilled explicitly so cmbLoop matches the loop just chosen before its value
                    // is set.
                    RiempiComboLoop(cmbLoop);
                    cmbLoop.SelectedValue = MapButton.Counter;
                }
                else if(MapButton.Type == 131)
                {
                    // Type 131 keeps the loop number in the record's Loop field, mirroring the
                    // save side.
                    cmbCounter.SelectedValue = MapButton.Loop;
                }
                else
                {
                    // Every other type keeps the item index in Counter. Example: timer slot 4 is
                    // stored as Counter 4.
                    cmbCounter.SelectedValue = MapButton.Counter;
                }
            }
            // A button whose panel, type or device cannot be found in the current configuration is
            // shown read-only with a notice. btnOk_Click then discards it.
            if(!isEditableAction())
            {
                buttonGroupBox.Enabled = false;
                lblDisabled.Visible = true;
            }
        }

        /// <summary>
        /// Writes position, size and state icons back to the object. A slot whose box Tag is null
        /// keeps its previous file name.
        /// </summary>
        private void FormToStructMapObject(AnchiseGeneral.T_LanMap_Object MapObj)
        {
            // Position and size are written first so that the FileData encoded below is scaled to
            // the new rectangle.
            formToRect(MapObj.Rect);

            for (int i = 0; i < MapObj.ImgFileName.Length; i++)
            {
                if (images_box[i].Tag != null)
                {
                    MapObj.ImgFileName[i] = (string)images_box[i].Tag;
                }
            }

            // Skipped only when every file name slot is the empty string. A null slot counts as
            // changed.
            if (isChangedImage(MapObj))
            {
                // iconBox holds the last image slot, so FileData is rebuilt only from the main
                // marker image, never from a state image.
                if (iconBox.Tag != null)
                {
                    Image img = Image.FromFile(OFFLINE_FILE_PATH + (string)iconBox.Tag);
                    // The icon is stored pre-scaled to the marker's rectangle. Changing width or
                    // height without re-picking the image leaves the stored bytes at the old size.
                    MapObj.FileData = AnchiseFunction.ImageToByte((Bitmap)Resize(img, MapObj.Rect.width, MapObj.Rect.height, false));
                    img.Dispose();
                }

                // Copies go only to rows ticked in the apply-to list. If the list was never
                // opened, Items is empty and no other object changes.
                for (int i = 0; i < pointListBox.Items.Count; i++)
                {
                    if (pointListBox.GetItemCheckState(i) == CheckState.Checked)
                    {
                        // A ticked label is matched against every object on every map of node
                        // _A[1], including objects of another type that share the label.
                        foreach (AnchiseGeneral.T_LanMap map in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps)
                        {
                            foreach (AnchiseGeneral.T_LanMap_Object obj in map.LanObj)
                            {
                                // Copies by label across all maps of the panel. Clones give each
                                // target its own array rather than a shared one.
                                if (obj.Label == map_obj_list[i].Label)
                                {
                                    obj.ImgFileName = (string[])MapObj.ImgFileName.Clone();
                                    obj.FileData = (byte[])MapObj.FileData.Clone();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes a link back. FileData is rebuilt only when a file name is set; otherwise the
        /// existing bytes stay.
        /// </summary>
        private void FormToStructMapObject(AnchiseGeneral.T_LanMap_Link MapLink)
        {
            formToRect(MapLink.Rect);
            // A null or blank Tag clears the name here, and the check below then leaves the
            // existing FileData as it was.
            MapLink.ImgFileName = (string)iconBox.Tag;
            if (!string.IsNullOrWhiteSpace(MapLink.ImgFileName))
            {
                Image img = Image.FromFile(OFFLINE_FILE_PATH + MapLink.ImgFileName);
                MapLink.FileData = AnchiseFunction.ImageToByte((Bitmap)Resize(img, MapLink.Rect.width, MapLink.Rect.height, false));
                img.Dispose();
            }
            // "All maps" takes precedence: when both boxes are checked, the current-map branch
            // never runs.
            if (linkSetToOther.CheckState == CheckState.Checked)
            {
                // Every link on every map of the node is overwritten, with no label or type
                // filter. A null name or byte array is copied as null.
                foreach (AnchiseGeneral.T_LanMap map in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps)
                {
                    foreach (AnchiseGeneral.T_LanMap_Link link in map.LanLink)
                    {
                        link.ImgFileName = (string)MapLink.ImgFileName?.Clone();
                        link.FileData = (byte[])MapLink.FileData?.Clone();
                    }
                }
            }
            else if (linkSetToCurrent.CheckState == CheckState.Checked)
            {
                // The map is found by reference identity, so MapLink must be the very instance
                // held in the maps list.
                AnchiseGeneral.T_LanMap map = getCurrentMap(MapLink);
                // If MapLink is not held in any map, no other link is changed and only MapLink
                // itself has been updated.
                if (map != null)
                {
                    foreach (AnchiseGeneral.T_LanMap_Link link in map.LanLink)
                    {
                        link.ImgFileName = (string)MapLink.ImgFileName?.Clone();
                        link.FileData = (byte[])MapLink.FileData?.Clone();
                    }
                }
                    
            }
        }

        /// <summary>
        /// Reads the button editor back into the record. The save order is the mirror image of the
        /// load order: the record's Loop field receives the cmbCounter choice for types 131 and
        /// 132. The record's Counter field receives the cmbLoop choice for 132, the cmbCounter
        /// choice for other types, or the standard-action index for action 0.
        /// </summary>
        private void FormToStructMapObject(AnchiseGeneral.T_LanMap_Button MapButton)
        {
            // -1 marks a field the chosen action does not use. With type -1 ("none") all three
            // values stay -1.
            int newType = -1;
            int newLoop = -1;
            int newCounter = -1;
            // The action is the combo position, so the order of cmbActionSet items fixes the
            // stored action numbers.
            int newAction = int.Parse(cmbActionSet.SelectedIndex.ToString());

            if (single_index.Contains(newAction))
            {
                // A type combo with no selection makes this parse throw before any record field
                // has been written.
                newType = int.Parse(cmbType.SelectedValue.ToString());
                if (newType == 132)
                {
                    // For type 132, cmbCounter holds the loop number (two per module slot) and
                    // cmbLoop the device position on that loop.
                    newCounter = int.Parse(cmbCounter.SelectedValue.ToString());
                    newLoop = int.Parse(cmbLoop.SelectedValue.ToString());
                }
                else if(newType == 131)
                {
                    newCounter = int.Parse(cmbCounter.SelectedValue.ToString());
                }
                else if (newType > 0)
                {
                    newLoop = int.Parse(cmbCounter.SelectedValue.ToString());
                }
            }
            else if (newAction == 0 && cmbStandard.Items.Count > 0)
            {
                newLoop = int.Parse(cmbStandard.SelectedValue.ToString());
            }
            MapButton.Label = txtLabel.Text;
            MapButton.Action = newAction;
            // Crossed on purpose: newLoop goes to Counter and newCounter goes to Loop.
            // StructMapObjectToForm reads them back the same way, so both must change together.
            MapButton.Counter = newLoop;
            MapButton.Type = newType;
            MapButton.Loop = newCounter;
            // The panel is stored as its network address, not its node index. The load side
            // converts it back through getPanelIndex.
            MapButton.Panel = current_panel_address;
            // The rectangle is written before the image, so the encoded bytes match the saved
            // width and height.
            formToRect(MapButton.Rect);
            // An empty Tag means no new file was picked, so the stored image name and bytes are
            // kept.
            if (!string.IsNullOrWhiteSpace((string)iconBox.Tag))
            {
                MapButton.ImgFileName = (string)iconBox.Tag;
                Image img = Image.FromFile(OFFLINE_FILE_PATH + MapButton.ImgFileName);
                MapButton.FileData = AnchiseFunction.ImageToByte((Bitmap)Resize(img, MapButton.Rect.width, MapButton.Rect.height, false));
                img.Dispose();
            }              

            // Check-list rows line up one-to-one with map_btn_list, because setToBtn_Click adds to
            // both together.
            for (int i = 0; i < pointListBox.Items.Count; i++)
            {
                if (pointListBox.GetItemCheckState(i) == CheckState.Checked)
                {
                    foreach (AnchiseGeneral.T_LanMap map in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps)
                    {
                        foreach(AnchiseGeneral.T_LanMap_Button btn in map.LanBtn)
                        {
                            // Matching is by label, so every button on every map of this panel
                            // that shares the checked label gets the image.
                            if (btn.Label == map_btn_list[i].Label)
                            {
                                btn.ImgFileName = (string)MapButton.ImgFileName.Clone();
                                btn.FileData = (byte[])MapButton.FileData.Clone();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Binds the object's file name slots to picture boxes. The last slot is the main marker
        /// icon (iconBox); the others are state icons. Example: 7 slots give state boxes 0 to 5,
        /// iconBox for slot 6, and hide boxes 6 and 7.
        /// </summary>
        private void maskObject()
        {
            markerGroupBox.Visible = true;
            stateIconGroupBox.Visible = true;
            // Sized from the object, not fixed at 8, so loops over ImgFileName and images_box stay
            // in step.
            images_box = new PictureBox[lan_object.ImgFileName.Length];
            // All slots but the last are bound to state boxes, and each gets hover handlers that
            // show and hide its state name.
            for (int i = 0; i < lan_object.ImgFileName.Length - 1; i++)
            {
                images_box[i] = images_box_list[i];
                images_box[i].MouseEnter += MostraToolTip;
                images_box[i].MouseLeave += NascondiToolTip;
            }
            images_box[lan_object.ImgFileName.Length - 1] = iconBox;
            //nascondi box non usati
            for (int j = lan_object.ImgFileName.Length - 1; j < images_box_list.Length; j++)
            {
                images_box_list[j].Visible = false;
                label_box[j].Visible = false;
            }

            // Only point markers show this apply-to list; for links maskLink shows the two check
            // boxes instead.
            setToGroupBox.Visible = true;
        }

        /// <summary>
        /// Link layout: the state icons are hidden and the dialog is shrunk to fit the marker and
        /// apply-to groups.
        /// </summary>
        private void maskLink()
        {
            markerGroupBox.Visible = true;
            linkSetToGroupBox.Visible = true;
            stateIconGroupBox.Visible = false;
            // pnlMain keeps its 12-pixel margin on both sides of the 526-wide client area. The
            // height drops from the designer's 518 to 400.
            this.ClientSize = new Size(526, 400);
            pnlMain.Size = new Size(502, 380);
        }

        /// <summary>
        /// Button layout: the state icons and apply-to groups are hidden, and the action editor is
        /// shown.
        /// </summary>
        private void maskButton()
        {
            markerGroupBox.Visible = true;
            stateIconGroupBox.Visible = false;
            setToGroupBox.Visible = false;
            buttonGroupBox.Visible = true;

            // Taller than the link layout, 460 against 400, to make room for the action editor.
            this.ClientSize = new Size(526, 460);
            pnlMain.Size = new Size(502, 440);
        }

        /// <summary>
        /// Shows the state name for a state icon box. The box's position in images_box_list picks
        /// the entry from POINT_STATE for this marker type.
        /// </summary>
        private void MostraToolTip(object sender, EventArgs e)
        {
            try
            {
                PictureBox pb = (PictureBox)sender;
                // Any tooltip still shown for this box is hidden before the new text is shown.
                ttState.Hide(pb);
                int img_index = Array.IndexOf(images_box_list, pb);
                int markerType = lan_object.Type;
                // POINT_STATE is indexed first by marker type and then by state slot; the entry is
                // a string number looked up in the table.
                string tooltip = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, AnchiseGeneral.POINT_STATE[markerType][img_index]);
                // The text appears just right of the box, level with its top edge.
                ttState.Show(tooltip, pb, pb.Size.Width, 0);
            }
            catch (Exception exc)
            {
                logger.Debug(exc.Message);
            }
        }

        /// <summary>
        /// Attached to MouseLeave of each state box by maskObject, paired with MostraToolTip on
        /// MouseEnter.
        /// </summary>
        private void NascondiToolTip(object sender, EventArgs e)
        {
            try
            {
                PictureBox pb = (PictureBox)sender;
                ttState.Hide(pb);
            }
            catch (Exception exc)
            {
                logger.Debug(exc.Message);
            }
        }

        /// <summary>
        /// Copies the rectangle into the spinners. Negative fields are set to 0 in the record
        /// itself as well as on screen.
        /// </summary>
        private void rectToForm (AnchiseGeneral.T_LanMap_Size rect)
        {
            // The clamping writes to the record itself, so the record keeps 0 even if the dialog
            // is later cancelled. Values must also stay within the spinner maximums, because
            // NumericUpDown throws for a value outside its range.
            if (rect.x < 0) rect.x = 0;
            nudX.Value = Convert.ToDecimal(rect.x);
            if (rect.y < 0) rect.y = 0;
            nudY.Value = Convert.ToDecimal(rect.y);
            if (rect.width < 0) rect.width = 0;
            numW.Value = Convert.ToDecimal(rect.width);
            if (rect.height < 0) rect.height = 0;
            numH.Value = Convert.ToDecimal(rect.height);
        }

        /// <summary>
        /// Stored as UInt16. The spinner maximums (800, 600, 1000) keep values in range.
        /// </summary>
        private void formToRect(AnchiseGeneral.T_LanMap_Size rect)
        {
            // The spinners have no decimal places, so each value is a whole number between 0 and
            // its maximum, and the UInt16 conversion never overflows.
            rect.x = Convert.ToUInt16(nudX.Value);
            rect.y = Convert.ToUInt16(nudY.Value);
            rect.width = Convert.ToUInt16(numW.Value);
            rect.height = Convert.ToUInt16(numH.Value);
        }

        //bottoni a fondo pagina

        private void btnOk_Click(object sender, EventArgs e)
        {
            // DialogResult is set first. The button branch below may still change it to Cancel.
            DialogResult = DialogResult.OK;
            if (lan_object != null)
            {
                FormToStructMapObject(lan_object);
            }
            else if (lan_link != null)
            {
                FormToStructMapObject(lan_link);
            }
            else if (lan_button != null)
            {
                // A read-only button closes as Cancel without writing, so the record keeps its
                // stored values.
                if (!isEditableAction())
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
                FormToStructMapObject(lan_button);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written back from the controls. Loading may already have changed the
            // record: negative rectangle fields set to 0, and Classe cached by getIconFromType.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs for keys typed anywhere on the form because KeyPreview is true. Return confirms and
        /// Escape cancels.
        /// </summary>
        private void frLanMapProperty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ((char)Keys.Escape)) btnCancel_Click(sender, e);
            // Because the form sees the key before the focused control, Return saves even while
            // typing in txtLabel or with a combo focused.
            if (e.KeyChar == ((char)Keys.Return)) btnOk_Click(sender, e);
        }
        #endregion

        #region Form functions

        /// <summary>
        /// Returns the map of this node that holds the exact marker instance, or null. Equality is
        /// by reference, not by content.
        /// </summary>
        private AnchiseGeneral.T_LanMap getCurrentMap(AnchiseGeneral.T_LanMap_Marker marker)
        {
            foreach (AnchiseGeneral.T_LanMap map in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps)
            {
                // Objects, links and buttons are all searched, so a marker of any kind can be
                // passed in. The first map found is returned.
                foreach (AnchiseGeneral.T_LanMap_Object obj in map.LanObj)
                    if (obj == marker) return map;
                foreach (AnchiseGeneral.T_LanMap_Link obj in map.LanLink)
                    if (obj == marker) return map;
                foreach (AnchiseGeneral.T_LanMap_Button obj in map.LanBtn)
                    if (obj == marker) return map;
            }
            return null;
        }

        /// <summary>
        /// Decides whether the button editor may be saved. No action selected, or the standard
        /// action, is always editable. Any other action needs a panel. Actions 1 to 4 also need a
        /// type other than -1, and type 132 also needs a device in cmbLoop.
        /// </summary>
        private bool isEditableAction()
        {
            if (cmbActionSet.SelectedItem == null) return true; 
            else if (cmbActionSet.SelectedIndex == 0) return true;
            else if (cmbActionSet.SelectedIndex > 0 && cmbPanel.SelectedValue == null) return false;
            else if (single_index.Contains(cmbActionSet.SelectedIndex) && Convert.ToInt32(cmbType.SelectedValue) == -1) return false;
            else if (single_index.Contains(cmbActionSet.SelectedIndex) 
                && Convert.ToInt32(cmbType.SelectedValue) == 132 
                && (Convert.ToInt32(cmbLoop.SelectedValue) == -1 || cmbLoop.SelectedValue == null)) return false;
            return true;
        }
        
        /// <summary>
        /// True when any file name slot is not the empty string. null entries count as set.
        /// </summary>
        private bool isChangedImage(AnchiseGeneral.T_LanMap_Object MapObj)
        {
            foreach (string s in MapObj.ImgFileName)
            {
                if (s != "") return true;
            }
            return false;
        }

        /// <summary>
        /// Always draws to exactly newWidth by newHeight, ignoring aspect ratio, and never uses
        /// onlyResizeIfWider. The caller owns the returned bitmap, and the source image is left for
        /// the caller to dispose.
        /// </summary>
        public static Image Resize(Image image, int newWidth, int maxHeight, bool onlyResizeIfWider)
        {
            // maxHeight is used as the exact height, not as a limit.
            int newHeight = maxHeight;

            // A Bitmap made from a width and a height uses 32-bit ARGB, so transparent parts of
            // the source stay transparent.
            var newImage = new Bitmap(newWidth, newHeight);
            using (var graphics = Graphics.FromImage(newImage))
            {
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                // Example: a 68 by 34 source drawn at 34 by 34 is halved in width and keeps its
                // height.
                graphics.DrawImage(image, 0, 0, newWidth, newHeight);
            }
            return newImage;
        }

        /// <summary>
        /// Rebuilds active_zone from every enrolled loop, NAC, 16 IO, relay and PSU module of the
        /// working panel, current_panel, with the labels of that panel's zones. Each zone number at
        /// most 1000 is added once, keeping the first one found. Errors are logged and leave the
        /// dictionary partly filled.
        /// </summary>
        public void loadZoneList()
        {
            try
            {
                // The panel the type list is built for, also on first load when the combo may
                // still show another panel.
                int cur_panel = current_panel;
                active_zone.Clear();
                // A module whose board is not enrolled is skipped together with all its loops and
                // devices.
                foreach (AnchiseGeneral.T_LoopModulePrg loop in _Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg)
                {
                    AnchiseGeneral.T_LoopModulePrg loopModule = loop;
                    if (loopModule.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        foreach (AnchiseGeneral.T_LoopPrg ls in loopModule.LoopPrg)
                        {
                            foreach (AnchiseGeneral.T_LoopDevPrg devPrg in ls.Device)
                            {
                                AnchiseGeneral.T_LoopDevPrg device = devPrg;
                                int zone_pos = device.CommonLinePrg.Zona;
                                // Example: devices in zones 5, 5 and 12 give two entries, 5 and
                                // 12; a device in zone 1001 adds nothing.
                                if (zone_pos <= 1000 && !active_zone.ContainsKey(zone_pos))
                                    active_zone.Add(zone_pos, _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Zone[zone_pos]);
                            }
                                
                        }
                    }
                }
                // NAC lines take their zone from their common line settings.
                foreach (AnchiseGeneral.T_NacModulePrg nacs in _Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].NacsModule)
                {
                    AnchiseGeneral.T_NacModulePrg nac_module = nacs;
                    if (nac_module.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        foreach (AnchiseGeneral.T_LinePrg nac in nac_module.NacPrg)
                        {
                            AnchiseGeneral.T_LinePrg device = nac;
                            int zone_pos = device.CommonLinePrg.Zona;
                            if (zone_pos <= 1000 && !active_zone.ContainsKey(zone_pos))
                                active_zone.Add(zone_pos, _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Zone[zone_pos]);
                        }
                        
                    }
                }
                // 16 IO lines carry the zone field directly.
                foreach (AnchiseGeneral.T_16_IO_ModulePrg ios in _Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].IOModule16)
                {
                    AnchiseGeneral.T_16_IO_ModulePrg io_module = ios;
                    if (io_module.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        foreach (AnchiseGeneral.T_CommonLinePrg io in io_module.LinePrg)
                        {
                            int zone_pos = io.Zona;
                            if (zone_pos <= 1000 && !active_zone.ContainsKey(zone_pos))
                                active_zone.Add(zone_pos, _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Zone[zone_pos]);
                        }
                        
                    }
                }
                // Relay lines also carry the zone field directly.
                foreach (AnchiseGeneral.T_Relay_ModulePrg reles in _Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].RelayModule)
                {
                    AnchiseGeneral.T_Relay_ModulePrg rele_module = reles;
                    if (rele_module.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        foreach (AnchiseGeneral.T_CommonLinePrg rele in rele_module.RelePrg)
                        {
                            int zone_pos = rele.Zona;
                            if (zone_pos <= 1000 && !active_zone.ContainsKey(zone_pos))
                                active_zone.Add(zone_pos, _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Zone[zone_pos]);
                        }
                        
                    }
                }
                // PSU outputs are read like NAC lines, through their common line settings.
                foreach (AnchiseGeneral.T_PSUModulePrg psus in _Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].PSUModule)
                {
                    AnchiseGeneral.T_PSUModulePrg psu_module = psus;
                    if (psu_module.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        foreach (AnchiseGeneral.T_LinePrg nac in psu_module.NacPrg)
                        {
                            AnchiseGeneral.T_LinePrg device = nac;
                            int zone_pos = device.CommonLinePrg.Zona;
                            if (zone_pos <= 1000 && !active_zone.ContainsKey(zone_pos))
                                active_zone.Add(zone_pos, _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Zone[zone_pos]);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                logger.Debug(exc.Message);
            }
        }

        /// <summary>
        /// The main icon box. For point markers it holds the last image slot; for links and buttons
        /// it is the only image.
        /// </summary>
        private void iconBox_Click(object sender, EventArgs e)
        {
            getIconFromFile(iconBox);
        }

        /// <summary>
        /// Each state box opens the same picker on itself; the chosen name goes into that box's
        /// Tag.
        /// </summary>
        private void icon_state_1_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_1);
        }

        private void icon_state_2_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_2);
        }

        private void icon_state_3_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_3);
        }

        private void icon_state_4_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_4);
        }

        private void icon_state_5_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_5);
        }

        private void icon_state_6_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_6);
        }

        private void icon_state_7_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_7);
        }

        private void icon_state_8_Click(object sender, EventArgs e)
        {
            getIconFromFile(icon_state_8);
        }

        /// <summary>
        /// Lets the user pick an image for a box. Non-square images go through the crop dialog
        /// first. The box Tag gets a bare file name, which readers prefix with the map folder. The
        /// box shows a 34x34 preview.
        /// </summary>
        private void getIconFromFile(PictureBox box)
        {
            // A new dialog each time, so FileName starts empty; an empty FileName after ShowDialog
            // is how a cancel is detected.
            OpenFileDialog ofd = new OpenFileDialog();
            string newPath;
            // The filter text comes from the string table; the pattern part allows five image
            // extensions.
            ofd.Filter = StringheFunct.CercaStringa(213, _DatiGlobali.StringheGlobali, 110) + "(*.bmp);(*.jpeg);(*.jpg);(*.gif);(*.png)|*.bmp;*.jpeg;*.jpg;*.gif;*.png";
            ofd.ShowDialog();
            // An empty FileName means the dialog was cancelled, and the box is left as it was.
            if (ofd.FileName != "")
            {
                // Loaded only to test whether the image is square. The variable is reused for the
                // preview further down.
                Bitmap bmp = (Bitmap)Image.FromFile(ofd.FileName, true);

                if (bmp.Width != bmp.Height)
                {
                    ImageCropForm imgForm = new ImageCropForm(Icon, "PRAESIDIA", 3, 4);
                    imgForm.ExternalLoad(ofd.FileName);
                    imgForm.ShowDialog();
                    // newPath becomes the file that the crop dialog wrote, which is then treated
                    // like a square pick.
                    newPath = imgForm.filename;
                }
                else
                {
                    newPath = ofd.FileName;
                }
                Image img = Image.FromFile(newPath);
                // The stored name comes from moveUniqueImg, not from the file picked, so the Tag
                // points at the copy of the (cropped) image under that name.
                newPath = AnchiseComm.moveUniqueImg((Bitmap)img);
                // The preview is made from the picked or cropped image at the same 34 by 34 size
                // used on load.
                bmp = (Bitmap) Resize(img, 34, 34, false);
                img.Dispose();
                
                // Only the file name is kept. Every reader prepends OFFLINE_FILE_PATH.
                box.Tag = Path.GetFileName(newPath); ;
                box.Image = bmp;
            }
        }

        /// <summary>
        /// Maps a marker type to the first imgLST_HRES index of its state images. Unknown types
        /// give 0. Types 0x80 to 0x8b are the same codes as the 128 to 139 values in the type
        /// combo.
        /// </summary>
        private int getIconFromType(AnchiseGeneral.T_LanMap_Object obj)
        {
            // Any type without a case keeps 0, the same base as timers.
            int icon = 0;
            switch(obj.Type)
            {
                case (0x80):
                    icon = 0;
                    break;
                case (0x81):
                    icon = 3;
                    break;
                case (0x82):
                    icon = 10;
                    break;
                case (0x83):
                    icon = 15;
                    break;
                // Loop devices pick their image set from the device class and its MoreInfo flags
                // on the marker's own panel.
                case (0x84):
                    // Module and loop come from the object itself and index LoopModulePrg and
                    // LoopPrg below.
                    int module = obj.getRealModule();
                    int loop = obj.getRealLoop();
                    byte classe = 0;
                    // The panel is the one stored in the object, turned from an address into a
                    // node index, not the node being edited.
                    int cur_panel = AnchiseFunction.getPanelIndex(_Ram_Globale.LanCluster[_A[0]], obj.Panel);
                    // A negative Classe means not yet known. It is worked out from the
                    // configuration once and cached on the object.
                    if (obj.Classe < 0)
                    {
                        try
                        {
                            // The device is found by module, loop and the object's Counter. A
                            // missing module, loop or position throws and is caught below.
                            classe = AnchiseGeneral.DeterminaClasseMap(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter],
                                _Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Type);
                            // Only a successful lookup is cached. The 255 fallback is not stored,
                            // so the lookup runs again on the next call.
                            obj.Classe = classe;
                        }
                        catch (Exception exc)
                        {
                            logger.Debug("{0} : PANEL {}  - - point not find on this configuration", obj.Label, obj.Panel);
                            // A device missing from this configuration gets class 255, which
                            // selects set 105 below.
                            classe = 255;
                        }
                        
                    }
                    else
                    {
                        // The cached class is cast back to a byte, so it falls in 0 to 255.
                        classe = (byte)obj.Classe;
                    }

                    // Newer firmware on this node with MoreInfo bit 5 set chooses by the line type
                    // instead of the class.
                    if (AnchiseFunction.IsNewMoreInfo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO))
                    {
                        // The firmware test reads node _A[1], while the device flags come from the
                        // marker's own panel cur_panel.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 5))
                        {
                            // On this path the choice follows the device's line type, and the
                            // class worked out above is not used.
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Type)
                            {
                                // Line type 1 with MoreInfo bit 0 gives 140. Without bit 0, bit 4
                                // gives 182, otherwise 133.
                                case (1):
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 0))
                                    {
                                        icon = 140;
                                    }
                                    else
                                    {
                                        icon = 133;
                                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 4))
                                        {
                                            icon = 182;
                                        }
                                    }
                                    break;
                                case (2):
                                    icon = 133;
                                    break;
                                case (3):
                                    icon = 133;
                                    break;
                                // Types 4 to 12 each have their own base. A line type with no case
                                // leaves icon at 0.
                                case (4):
                                    icon = 189;
                                    break;
                                case (5):
                                    icon = 147;
                                    break;
                                case (6):
                                    icon = 161;
                                    break;
                                case (7):
                                    icon = 168;
                                    break;
                                case (12):
                                    icon = 175;
                                    break;
                            }
                        }
                        else
                        {
                            // Class rule for devices without MoreInfo bit 5. Class 1 starts at 63
                            // and moves to 140 or 182 by bits 0 and 4; an unknown class gives 18.
                            switch (classe)
                            {
                                case (1):
                                    icon = 63;
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 0))
                                    {
                                        icon = 140;
                                    }else if(AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 4))
                                    {
                                        icon = 182;
                                    }
                                    break;
                                case (2):
                                    icon = 91;
                                    break;
                                case (3):
                                    icon = 98;
                                    break;
                                case (4):
                                    icon = 77;
                                    break;
                                case (5):
                                    icon = 84;
                                    break;
                                case (6):
                                    icon = 70;
                                    break;
                                case (13):
                                    icon = 112;
                                    break;
                                case (11):
                                    icon = 119;
                                    break;
                                case (12):
                                    icon = 126;
                                    break;
                                case (255):
                                    icon = 105;
                                    break;
                                default:
                                    icon = 18;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // The same class table as above, used when IsNewMoreInfo is false for node
                        // _A[1].
                        switch (classe)
                        {
                            case (1):
                                icon = 63;
                                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 0))
                                {
                                    icon = 140;
                                }
                                else if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[cur_panel].LoopModulePrg[module].LoopPrg[loop].Device[obj.Counter].CommonLinePrg.Flags.MoreInfo, 4))
                                {
                                    icon = 182;
                                }
                                break;
                            case (2):
                                icon = 91;
                                break;
                            case (3):
                                icon = 98;
                                break;
                            case (4):
                                icon = 77;
                                break;
                            case (5):
                                icon = 84;
                                break;
                            case (6):
                                icon = 70;
                                break;
                            case (13):
                                icon = 112;
                                break;
                            case (11):
                                icon = 119;
                                break;
                            case (12):
                                icon = 126;
                                break;
                            case (255):
                                icon = 105;
                                break;
                            default:
                                icon = 18;
                                break;
                        }
                    }
                    break;
                // 0x85, 0x91 and 0x92 share base 25, so their markers show the same built-in
                // images.
                case (0x85):
                    icon = 25;
                    break;
                case (0x86):
                    icon = 32;
                    break;
                case (0x87):
                    icon = 35;
                    break;
                case (0x88):
                    icon = 42;
                    break;
                case (0x89):
                    icon = 47;
                    break;
                // There is no case for 0x8a, so it gives 0 like any other unlisted type.
                case (0x8b):
                    icon = 54;
                    break;
                case (0x92):
                    icon = 25;
                    break;
                case (0x91):
                    icon = 25;
                    break;
            }
            return icon;
        }

        /// <summary>
        /// Toggles the apply-to list and fills it with same-type objects, or any buttons, from
        /// every map of this node. Entries are keyed by label, and an already listed label is not
        /// added again, so repeated clicks do not duplicate rows. Each check-list row index equals
        /// its index in map_obj_list or map_btn_list.
        /// </summary>
        private void setToBtn_Click(object sender, EventArgs e)
        {
            // The first click shows the list and the next hides it. The list is filled on every
            // click, whether it is being shown or hidden.
            panelPointList.Visible = !panelPointList.Visible;
            if (lan_object != null)
            {
                foreach (AnchiseGeneral.T_LanMap map in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps)
                {
                    foreach (AnchiseGeneral.T_LanMap_Object obj in map.LanObj)
                    {
                        // Only objects of the same type are offered, and the edited object itself
                        // is left out. Two objects with the same label appear once, under the
                        // first one found.
                        if (!pointListBox.Items.Contains(obj.Label) && obj != lan_object && obj.Type == lan_object.Type)
                        {
                            pointListBox.Items.Add(obj.Label, false);
                            map_obj_list.Add(obj);
                        }
                    }
                }
            }
            if (lan_button != null)
            {
                foreach (AnchiseGeneral.T_LanMap map in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps)
                {
                    foreach (AnchiseGeneral.T_LanMap_Button btn in map.LanBtn)
                    {
                        // Buttons are offered whatever their type or action; only the edited
                        // button is left out.
                        if (!pointListBox.Items.Contains(btn.Label) && btn != lan_button)
                        {
                            pointListBox.Items.Add(btn.Label, false);
                            map_btn_list.Add(btn);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Hides the list and unchecks everything, so the next save copies to no other marker.
        /// </summary>
        private void setToCancelBtn_Click(object sender, EventArgs e)
        {
            // Uses the same visibility toggle as setToBtn_Click.
            panelPointList.Visible = !panelPointList.Visible;
            foreach (int i in pointListBox.CheckedIndices)
            {
                pointListBox.SetItemCheckState(i, CheckState.Unchecked);
            }
        }

        /// <summary>
        /// Hides the list but keeps the checks, which are applied on save.
        /// </summary>
        private void setToConfirmBtn_Click(object sender, EventArgs e)
        {
            panelPointList.Visible = !panelPointList.Visible;
        }

        #endregion

        #region ComboBox

        /// <summary>
        /// Reconfigures the button panel for the chosen action. Index 0 shows only the
        /// standard-action list. Indices 1 to 4 (single_index) show panel, type, counter and loop.
        /// Indices 5 to 7 show only the panel. RiempiComboPanel runs last: rebinding cmbPanel
        /// raises its change event, which rebuilds the type list against the newly filtered action.
        /// </summary>
        private void cmbActionSet_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every item control is made visible first, so each branch only hides what it does not
            // use.
            cmbType.Visible = true;
            cmbCounter.Visible = true;
            cmbLoop.Visible = true;
            lblType.Visible = true;
            lblCounter.Visible = true;
            lblLoop.Visible = true;
            if (cmbActionSet.SelectedIndex == 0)
            {
                pnlCustomAction.Visible = false;
                pnlStandardAction.Visible = true;
                // Heights fit the standard-action panel (117) or the custom-action panel (197).
                buttonGroupBox.Size = new Size(372, 117);
            }
            else if(single_index.Contains(cmbActionSet.SelectedIndex))
            {
                pnlCustomAction.Visible = true;
                pnlStandardAction.Visible = false;
                buttonGroupBox.Size = new Size(372, 197);
            }
            else
            {
                // Actions 5 to 7 act on a whole panel, so only the panel choice stays visible.
                cmbPanel.Visible = true;
                cmbType.Visible = false;
                cmbCounter.Visible = false;
                cmbLoop.Visible = false;
                lblType.Visible = false;
                lblCounter.Visible = false;
                lblLoop.Visible = false;
                pnlCustomAction.Visible = true;
                pnlStandardAction.Visible = false;
                buttonGroupBox.Size = new Size(372, 197);
            }
            RiempiComboPanel(cmbPanel);
        }

        /// <summary>
        /// Updates the working panel index and network address, then rebuilds the type list for
        /// that panel. A null selection during rebinding throws, and the handler logs it as a
        /// warning.
        /// </summary>
        private void cmbPanel_SelectedIndexChanged(object sender, EventArgs e)
        {
            //AGGIORNA LISTA DEI TIPI IN BASE AL PANNELLO ATTIVO
            try
            {
                // SelectedValue is the node index from the Indice column of the panel table.
                current_panel = Convert.ToInt32(((System.Windows.Forms.ComboBox)sender).SelectedValue);
                current_panel_address = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Hornet.Address;
                // Rebinding cmbType raises its change event. That refills cmbCounter for the first
                // row, the -1 "none" row, which binds an empty list.
                RiempiComboType(cmbType);
            }
            catch(Exception exc)
            {
                logger.Warn(exc.Message);
            }
            
        }

        /// <summary>
        /// Fills cmbCounter with the items of the chosen type. Each row's value is the number later
        /// saved in the record, so numbering must agree with RiempiComboLoop and getIconFromType.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int i;
                object[] myRow;
                // The type code comes from RiempiComboType's Indice column: -1, or one of 128 to
                // 136 and 139.
                int type = int.Parse(cmbType.SelectedValue.ToString());
                // A new table on every call; binding it replaces the previous item list.
                System.Data.DataSet cSet = new System.Data.DataSet();
                cSet.Tables.Add();
                DataColumn myCol = new DataColumn("Label", System.Type.GetType("System.String"));
                DataColumn myCol2 = new DataColumn("Counter", System.Type.GetType("System.String"));
                cSet.Tables[0].Columns.Add(myCol);
                cSet.Tables[0].Columns.Add(myCol2);

                // The device combo only applies to loop devices (132).
                cmbLoop.Visible = type == 132;
                lblLoop.Visible = type == 132;
                switch (type)
                {
                    case (0x80): //TIMER
                        // Timer slots 0 to 31. Only enabled timers are listed, each valued by its
                        // slot.
                        for (i = 0; i < 32; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Timers[i].DayOfWeek.Enabled == 1)
                            {
                                myRow = new object[2];
                                myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Timers[i].Label;
                                myRow[1] = i;
                                cSet.Tables[0].Rows.Add(myRow);
                            }
                        }
                        break;
                    case (0x81): //ZONE 
                        // Zones come from active_zone, so this list reflects the last panel for
                        // which RiempiComboType ran loadZoneList.
                        foreach (KeyValuePair<int, AnchiseGeneral.T_ZonaPrg> localZone in active_zone)
                        {
                            myRow = new object[2];
                            myRow[0] = localZone.Value.Label;
                            myRow[1] = localZone.Key;
                            cSet.Tables[0].Rows.Add(myRow);
                        }
                        break;
                    case (0x82): //GRUPPI
                        // Groups 0 to 239 with any input or output member are listed, each valued
                        // by its index.
                        for (i = 0; i < 240; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MyGrupList[i].GroupOUT.Count > 0)
                            {
                                myRow = new object[2];
                                myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Gruppi[i].Label;
                                myRow[1] = i;
                                cSet.Tables[0].Rows.Add(myRow);
                            }
                        }
                        break;
                    case (0x83): //LOOP
                        // Loop numbers count two per module slot, including slots not enrolled.
                        // Example: module 2, loop 1 gives 5.
                        int sum = 0;
                        for (i = 0; i < 8; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 2; j++)
                                {
                                    myRow = new object[2];
                                    myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[i].LoopPrg[j].Label;
                                    myRow[1] = sum;
                                    cSet.Tables[0].Rows.Add(myRow);
                                    sum++;
                                    // On these models only the first loop of a module is listed,
                                    // and sum advances by one for that module.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA-ULTRA"
                                        && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Panel.Model, 2))
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                sum += 2;
                            }
                        }
                        break;
                    case (0x84): //COUNTER
                        // Same two-per-slot numbering as RiempiComboLoop expects: module = value /
                        // 2 and loop = value % 2.
                        sum = 0;
                        for (i = 0; i < 8; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 2; j++)
                                {
                                    myRow = new object[2];
                                    myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[i].LoopPrg[j].Label;
                                    myRow[1] = sum;
                                    cSet.Tables[0].Rows.Add(myRow);
                                    sum++;
                                }
                            }
                            else
                            {
                                sum += 2;
                            }
                        }
                        break;
                    case (0x85): //NAC
                        sum = 0;
                        // An enrolled module adds four values, one per line, and a module not
                        // enrolled moves the count on by 16. Example: module 0 not enrolled and
                        // module 1 enrolled give values 16 to 19.
                        for (i = 0; i < 16; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    myRow = new object[2];
                                    myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].NacsModule[i].NacPrg[j].CommonLinePrg.Label;
                                    myRow[1] = sum;
                                    cSet.Tables[0].Rows.Add(myRow);
                                    sum++;
                                }
                            }
                            else
                            {
                                sum += 16;
                            }
                        }
                        break;
                    case (0x86): //RELE
                        sum = 0;
                        // On the two named models, modules 0 and 1 enrolled give 0 to 3 and 4 to
                        // 7. On other models only the first relay of each module is listed, so
                        // they give 0 and 1.
                        for (i = 0; i < 16; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 4; j++)
                                {
                                    myRow = new object[2];
                                    myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].RelayModule[i].RelePrg[j].Label;
                                    myRow[1] = sum;
                                    cSet.Tables[0].Rows.Add(myRow);
                                    sum++;
                                    // Models other than the two named list only the first relay of
                                    // each module.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA-ULTRA")
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                sum += 16;
                            }
                        }
                        break;
                    case (0x87): //PSU
                        sum = 0;
                        // Three lines per enrolled module; a module not enrolled moves the count
                        // on by 4. Example: modules 0 and 1 enrolled give 0 to 2 and then 3 to 5.
                        for (i = 0; i < 4; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 3; j++)
                                {
                                    myRow = new object[2];
                                    myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].PSUModule[i].NacPrg[j].CommonLinePrg.Label;
                                    myRow[1] = sum;
                                    sum++;
                                    cSet.Tables[0].Rows.Add(myRow);
                                }
                            }
                            else
                            {
                                sum += 4;
                            }
                        }
                        break;
                    case (0x88): //16_IO
                        sum = 0;
                        // Sixteen lines per enrolled module; a module not enrolled moves the count
                        // on by 4. Example: module 0 enrolled gives 0 to 15, and module 1 starts
                        // at 16.
                        for (i = 0; i < 4; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                for (int j = 0; j < 16; j++)
                                {
                                    myRow = new object[2];
                                    myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].IOModule16[i].LinePrg[j].Label;
                                    myRow[1] = sum;
                                    cSet.Tables[0].Rows.Add(myRow);
                                    sum++;
                                }
                            }
                            else
                            {
                                sum += 4;
                            }
                        }
                        break;
                    case (0x8b): //EXTINGUISH
                        // Slots 0 to 23, valued by slot. On other models, with bit 1 of node
                        // _A[1]'s model set, slot 0 is listed even when not enrolled, and the loop
                        // stops there.
                        for (i = 0; i < 24; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1
                                || (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA-ULTRA"
                                && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1)))
                            {
                                myRow = new object[2];
                                myRow[0] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Extinguish[i].Label;
                                myRow[1] = i;
                                cSet.Tables[0].Rows.Add(myRow);
                                // Models other than the two named list only one extinguish entry.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA-ULTRA")
                                {
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        // Clears the counter choice. An empty table is still bound below.
                        cmbCounter.SelectedIndex = -1;
                        break;

                }
                // Loop and loop-device types use a different label text for the second combo.
                if (type == 0x84 || type == 0x83)
                {
                    lblCounter.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 120);
                }
                else
                {
                    lblCounter.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 119);
                }
                cmbCounter.DataSource = cSet.Tables[0];
                cmbCounter.DisplayMember = "Label";
                cmbCounter.ValueMember = "Counter";

            }
            catch(Exception exc)
            {
                logger.Debug(exc.Message);
            }
        }

        /// <summary>
        /// Refills the device list whenever the chosen loop changes, for the loop-device type only.
        /// </summary>
        private void cmbCounter_SelectedIndexChanged(object sender, EventArgs e)
        {
            int type = int.Parse(cmbType.SelectedValue.ToString());
            // 0x84 is 132, the loop device type. No other type has a device combo to fill.
            if (type == 0x84) //LOOP DEVICE
            {
                RiempiComboLoop(cmbLoop);
            }
        }

        /// <summary>
        /// Lists the nodes of cluster _A[0] that are present and flagged as panels. The value is
        /// the node index (0 to 48), and the text shows the label and network address.
        /// </summary>
        public void RiempiComboPanel(ComboBox cb)
        {
            logger.Debug("RiempiComboPanel for cluster - {0}", _A[0]);
            // The variable named panel holds the cluster index _A[0], not a panel index.
            int panel = _A[0];
            System.Data.DataSet cSet = new System.Data.DataSet();
            cSet.Tables.Add();
            DataColumn myCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn myCol2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            cSet.Tables[0].Columns.Add(myCol);
            cSet.Tables[0].Columns.Add(myCol2);

            for (int i = 0; i < 49; i++)
            {
                if (_Ram_Globale.LanCluster[panel].Nodo[i].IsPresente == true && _Ram_Globale.LanCluster[panel].Nodo[i].Panel.Flag.IsPanel == 1)
                {
                    logger.Debug("find PANEL {0} with HORNET ADDRESS {1}", i, _Ram_Globale.LanCluster[panel].Nodo[i].Hornet.Address);
                    object[] myRow = new object[2];
                    myRow[0] = i;
                    // Example: a node labelled "Hall" with address 3 is shown as "Hall (ID:3)".
                    myRow[1] = _Ram_Globale.LanCluster[panel].Nodo[i].Panel.Label + " (ID:" + Convert.ToString(_Ram_Globale.LanCluster[panel].Nodo[i].Hornet.Address) + ")";
                    cSet.Tables[0].Rows.Add(myRow);
                }
            }
            cb.DataSource = cSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the standard actions 0 to 99 of this node whose What is not 255. The value is the
        /// action index.
        /// </summary>
        public void RiempiComboAction(ComboBox cb)
        {
            System.Data.DataSet cSet = new System.Data.DataSet();
            cSet.Tables.Add();
            DataColumn myCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn myCol2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            cSet.Tables[0].Columns.Add(myCol);
            cSet.Tables[0].Columns.Add(myCol2);
            object[] myRow = new object[2];
            for (int i = 0; i < 100; i++)
            {
                // Only the first ActionOfAction block is read, from node _A[1], whatever panel is
                // selected.
                AnchiseGeneral.T_ActionPRG action = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i];
                if (action.ActionElement.What != 255)
                {
                    myRow = new object[2];
                    myRow[0] = i;
                    myRow[1] = action.Label;
                    cSet.Tables[0].Rows.Add(myRow);
                }
            }
            cb.DataSource = cSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the type list for current_panel. It starts with a -1 row shown as "none", then
        /// adds one row per type only if the panel has at least one such item. Zones are recomputed
        /// first so the ZONE row reflects this panel.
        /// </summary>
        public void RiempiComboType(ComboBox cb)
        {
            loadZoneList();
            System.Data.DataSet cSet = new System.Data.DataSet();
            cSet.Tables.Add();
            DataColumn myCol = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn myCol2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            cSet.Tables[0].Columns.Add(myCol);
            cSet.Tables[0].Columns.Add(myCol2);
            object[] myRow = new object[2];

            //init value
            myRow = new object[2];
            myRow[0] = -1;
            // The text of the -1 row comes from the string table.
            myRow[1] = StringheFunct.CercaStringa(213, _DatiGlobali.StringheGlobali, 108);
            cSet.Tables[0].Rows.Add(myRow);

            bool isEnrolled;

            // A single TIMER row if any of the 32 timers is enabled; the break stops at the first
            // one.
            for (int i = 0; i < 32; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Timers[i].DayOfWeek.Enabled == 1)
                {
                    myRow = new object[2];
                    myRow[0] = 128;
                    myRow[1] = "TIMER";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }
            // Actions 3 and 4 (notest_index) never offer ZONE or LOOP.
            if (active_zone.Count > 0 && !notest_index.Contains(cmbActionSet.SelectedIndex))
            {
                myRow = new object[2];
                myRow[0] = 129;
                myRow[1] = "ZONE";
                cSet.Tables[0].Rows.Add(myRow);
            }
            // A single GROUP row if any of the 240 groups has members.
            for (int i = 0; i < 240; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MyGrupList[i].GroupIN.Count > 0 || _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MyGrupList[i].GroupOUT.Count > 0)
                {
                    myRow = new object[2];
                    myRow[0] = 130;
                    myRow[1] = "GROUP";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }
            for (int i = 0; i < 8; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 && !notest_index.Contains(cmbActionSet.SelectedIndex))
                {
                    myRow = new object[2];
                    myRow[0] = 131;
                    myRow[1] = "LOOP";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }

            // NAC, relay, PSU and 16 IO rows each appear once, as soon as one module of that kind
            // is enrolled.
            for (int i = 0; i < 16; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    myRow = new object[2];
                    myRow[0] = 133;
                    myRow[1] = "NAC";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }
            for (int i = 0; i < 16; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    myRow = new object[2];
                    myRow[0] = 134;
                    myRow[1] = "RELE";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }
            for (int i = 0; i < 4; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    myRow = new object[2];
                    myRow[0] = 135;
                    myRow[1] = "PSU";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }

            for (int i = 0; i < 4; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    myRow = new object[2];
                    myRow[0] = 136;
                    myRow[1] = "16_IO";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }
            for (int i = 0; i < 24; i++)
            {
                // Same extinguish rule as the item list uses, so this row appears exactly when
                // that list would hold at least one entry.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1
                    || (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].MODELLO != "PRAESIDIA-ULTRA"
                    && AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1)))
                {
                    myRow = new object[2];
                    myRow[0] = 139;
                    myRow[1] = "EXTINGUISH";
                    cSet.Tables[0].Rows.Add(myRow);
                    break;
                }
            }

            isEnrolled = false;

            // LOOP DEVICE is offered once, as soon as any enrolled module has a device with
            // Enrolled bit 4 set. isEnrolled stops the search at the first match.
            for (int i = 0; i < 8; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 && !isEnrolled)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        if (isEnrolled)
                        {
                            break;
                        }
                        // Positions 0 to 240 on each loop, the same range RiempiComboLoop lists.
                        for (int l = 0; l < 241; l++)
                        {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[i].LoopPrg[j].Device[l].CommonLinePrg.Flags.Enrolled, 4)) //controllo se enrolled.FA
                            {
                                myRow = new object[2];
                                myRow[0] = 132;
                                myRow[1] = "LOOP DEVICE";
                                cSet.Tables[0].Rows.Add(myRow);
                                isEnrolled = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Binding raises cmbType's change event, which refills cmbCounter for the first row.
            cb.DataSource = cSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Lists the enrolled devices on the loop chosen in cmbCounter. Example: counter 5 is
        /// module 2, loop 1.
        /// </summary>
        public void RiempiComboLoop(ComboBox cb)
        {
            try
            {
                // Cleared first, so if building the new list throws, no rows from the previous
                // loop remain.
                cb.DataSource = null;
                System.Data.DataSet cSet = new System.Data.DataSet();
                cSet.Tables.Add();
                DataColumn myCol = new DataColumn("Indice", System.Type.GetType("System.String"));
                DataColumn myCol2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
                cSet.Tables[0].Columns.Add(myCol);
                cSet.Tables[0].Columns.Add(myCol2);
                object[] myRow = new object[2];

                int selectedCounter = int.Parse(cmbCounter.SelectedValue.ToString());
                int module = selectedCounter / 2;
                int loop = selectedCounter % 2;
                // index advances for every position, including empty ones, so each value is the
                // device's position on the loop and not its row number.
                int index = 0;
                // Example: devices enrolled at positions 0, 3 and 7 give three rows valued 0, 3
                // and 7.
                for (int i = 0; i < 241; i++)
                {
                    // Here any non-zero Enrolled counts, unlike the bit-4 test used when offering
                    // the type.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[module].LoopPrg[loop].Device[i].CommonLinePrg.Flags.Enrolled > 0)
                    {
                        myRow = new object[2];
                        myRow[0] = index;
                        myRow[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[current_panel].LoopModulePrg[module].LoopPrg[loop].Device[i].CommonLinePrg.Label;
                        cSet.Tables[0].Rows.Add(myRow);
                    }
                    index++;
                }
                cb.DataSource = cSet.Tables[0];
                cb.DisplayMember = "Descrizione";
                cb.ValueMember = "Indice";
            }
            catch(Exception exc)
            {
                logger.Debug(exc.Message);
            }
        }

        #endregion


        #region designer
        /// <summary>
        /// Releases the image list and tooltip held in components, then the controls through the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The marker, state, apply-to, link and button group boxes start hidden
        /// and the mask methods show the ones the element needs. flowLayoutPanel1 stacks its
        /// children top to bottom and skips hidden ones, so the dialog closes up around them.
        /// imgLST_HRES is loaded from resources with 196 images keyed by file name, and
        /// getIconFromType indexes into it. KeyPreview sends keys to frLanMapProperty_KeyPress
        /// before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frLanMapProperty));
            this.nudY = new System.Windows.Forms.NumericUpDown();
            this.nudX = new System.Windows.Forms.NumericUpDown();
            this.lblPosX = new System.Windows.Forms.Label();
            this.lblPosY = new System.Windows.Forms.Label();
            this.lblDisabled = new System.Windows.Forms.Label();
            this.markerInfoLbl = new System.Windows.Forms.Label();
            this.markerGroupBox = new System.Windows.Forms.GroupBox();
            this.quietLbl = new System.Windows.Forms.Label();
            this.iconBox = new System.Windows.Forms.PictureBox();
            this.borderIcon = new System.Windows.Forms.PictureBox();
            this.lblDimH = new System.Windows.Forms.Label();
            this.numW = new System.Windows.Forms.NumericUpDown();
            this.numH = new System.Windows.Forms.NumericUpDown();
            this.lblDimW = new System.Windows.Forms.Label();
            this.buttonGroupBox = new System.Windows.Forms.GroupBox();
            this.pnlCustomAction = new System.Windows.Forms.Panel();
            this.lblType = new System.Windows.Forms.Label();
            this.lblLoop = new System.Windows.Forms.Label();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.lblPannel = new System.Windows.Forms.Label();
            this.lblCounter = new System.Windows.Forms.Label();
            this.cmbCounter = new System.Windows.Forms.ComboBox();
            this.cmbLoop = new System.Windows.Forms.ComboBox();
            this.cmbPanel = new System.Windows.Forms.ComboBox();
            this.lblActionSet = new System.Windows.Forms.Label();
            this.cmbActionSet = new System.Windows.Forms.ComboBox();
            this.txtLabel = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlStandardAction = new System.Windows.Forms.Panel();
            this.cmbStandard = new System.Windows.Forms.ComboBox();
            this.lblAction = new System.Windows.Forms.Label();
            this.stateIconGroupBox = new System.Windows.Forms.GroupBox();
            this.icon_state_8 = new System.Windows.Forms.PictureBox();
            this.icon_state_7 = new System.Windows.Forms.PictureBox();
            this.state_7 = new System.Windows.Forms.PictureBox();
            this.state_8 = new System.Windows.Forms.PictureBox();
            this.icon_state_1 = new System.Windows.Forms.PictureBox();
            this.icon_state_6 = new System.Windows.Forms.PictureBox();
            this.icon_state_2 = new System.Windows.Forms.PictureBox();
            this.state_1 = new System.Windows.Forms.PictureBox();
            this.icon_state_5 = new System.Windows.Forms.PictureBox();
            this.state_4 = new System.Windows.Forms.PictureBox();
            this.icon_state_3 = new System.Windows.Forms.PictureBox();
            this.state_3 = new System.Windows.Forms.PictureBox();
            this.icon_state_4 = new System.Windows.Forms.PictureBox();
            this.state_5 = new System.Windows.Forms.PictureBox();
            this.state_2 = new System.Windows.Forms.PictureBox();
            this.state_6 = new System.Windows.Forms.PictureBox();
            this.setToGroupBox = new System.Windows.Forms.GroupBox();
            this.panelPointList = new System.Windows.Forms.Panel();
            this.pointListBox = new System.Windows.Forms.CheckedListBox();
            this.setToBtn = new System.Windows.Forms.Button();
            this.linkSetToGroupBox = new System.Windows.Forms.GroupBox();
            this.linkSetToOther = new System.Windows.Forms.CheckBox();
            this.linkSetToCurrent = new System.Windows.Forms.CheckBox();
            this.imgLST_HRES = new System.Windows.Forms.ImageList(this.components);
            this.ttState = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            this.markerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).BeginInit();
            this.buttonGroupBox.SuspendLayout();
            this.pnlCustomAction.SuspendLayout();
            this.pnlStandardAction.SuspendLayout();
            this.stateIconGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_6)).BeginInit();
            this.setToGroupBox.SuspendLayout();
            this.panelPointList.SuspendLayout();
            this.linkSetToGroupBox.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nudY
            // 
            this.nudY.Font = new System.Drawing.Font("Arial", 8.25F);
            this.nudY.Location = new System.Drawing.Point(199, 37);
            this.nudY.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
            this.nudY.Name = "nudY";
            this.nudY.Size = new System.Drawing.Size(49, 20);
            this.nudY.TabIndex = 3;
            this.nudY.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // nudX
            // 
            this.nudX.Font = new System.Drawing.Font("Arial", 8.25F);
            this.nudX.Location = new System.Drawing.Point(199, 14);
            this.nudX.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
            this.nudX.Name = "nudX";
            this.nudX.Size = new System.Drawing.Size(49, 20);
            this.nudX.TabIndex = 1;
            this.nudX.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // lblPosX
            // 
            this.lblPosX.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPosX.Location = new System.Drawing.Point(98, 16);
            this.lblPosX.Name = "lblPosX";
            this.lblPosX.Size = new System.Drawing.Size(95, 13);
            this.lblPosX.TabIndex = 4;
            this.lblPosX.Text = "_Posizione X";
            this.lblPosX.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPosY
            // 
            this.lblPosY.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblPosY.Location = new System.Drawing.Point(98, 40);
            this.lblPosY.Name = "lblPosY";
            this.lblPosY.Size = new System.Drawing.Size(95, 13);
            this.lblPosY.TabIndex = 5;
            this.lblPosY.Text = "_Posizione Y";
            this.lblPosY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDisabled
            // 
            this.lblDisabled.ForeColor = System.Drawing.Color.Crimson;
            this.lblDisabled.Location = new System.Drawing.Point(6, 14);
            this.lblDisabled.Name = "lblDisabled";
            this.lblDisabled.Size = new System.Drawing.Size(360, 30);
            this.lblDisabled.TabIndex = 36;
            this.lblDisabled.Text = "_is not possible edit map action";
            this.lblDisabled.Visible = false;
            // 
            // markerInfoLbl
            // 
            this.markerInfoLbl.BackColor = System.Drawing.Color.Transparent;
            this.markerInfoLbl.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.markerInfoLbl.ForeColor = System.Drawing.Color.Crimson;
            this.markerInfoLbl.Location = new System.Drawing.Point(32, 6);
            this.markerInfoLbl.MaximumSize = new System.Drawing.Size(450, 0);
            this.markerInfoLbl.Name = "markerInfoLbl";
            this.markerInfoLbl.Size = new System.Drawing.Size(434, 0);
            this.markerInfoLbl.TabIndex = 28;
            this.markerInfoLbl.Text = "_info";
            this.markerInfoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // markerGroupBox
            // 
            this.markerGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.markerGroupBox.Controls.Add(this.quietLbl);
            this.markerGroupBox.Controls.Add(this.lblPosX);
            this.markerGroupBox.Controls.Add(this.nudY);
            this.markerGroupBox.Controls.Add(this.iconBox);
            this.markerGroupBox.Controls.Add(this.nudX);
            this.markerGroupBox.Controls.Add(this.borderIcon);
            this.markerGroupBox.Controls.Add(this.lblDimH);
            this.markerGroupBox.Controls.Add(this.numW);
            this.markerGroupBox.Controls.Add(this.lblPosY);
            this.markerGroupBox.Controls.Add(this.numH);
            this.markerGroupBox.Controls.Add(this.lblDimW);
            this.markerGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.markerGroupBox.Location = new System.Drawing.Point(52, 14);
            this.markerGroupBox.Name = "markerGroupBox";
            this.markerGroupBox.Size = new System.Drawing.Size(372, 121);
            this.markerGroupBox.TabIndex = 21;
            this.markerGroupBox.TabStop = false;
            this.markerGroupBox.Text = "_Marker";
            this.markerGroupBox.Visible = false;
            // 
            // quietLbl
            // 
            this.quietLbl.AutoSize = true;
            this.quietLbl.Font = new System.Drawing.Font("Arial", 8.25F);
            this.quietLbl.Location = new System.Drawing.Point(28, 90);
            this.quietLbl.MaximumSize = new System.Drawing.Size(450, 0);
            this.quietLbl.Name = "quietLbl";
            this.quietLbl.Size = new System.Drawing.Size(36, 14);
            this.quietLbl.TabIndex = 29;
            this.quietLbl.Text = "_quiet";
            // 
            // iconBox
            // 
            this.iconBox.BackColor = System.Drawing.Color.Gainsboro;
            this.iconBox.Location = new System.Drawing.Point(27, 27);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(50, 50);
            this.iconBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.iconBox.TabIndex = 14;
            this.iconBox.TabStop = false;
            this.iconBox.Click += new System.EventHandler(this.iconBox_Click);
            // 
            // borderIcon
            // 
            this.borderIcon.BackColor = System.Drawing.Color.GreenYellow;
            this.borderIcon.Location = new System.Drawing.Point(22, 22);
            this.borderIcon.Name = "borderIcon";
            this.borderIcon.Size = new System.Drawing.Size(60, 60);
            this.borderIcon.TabIndex = 13;
            this.borderIcon.TabStop = false;
            // 
            // lblDimH
            // 
            this.lblDimH.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDimH.Location = new System.Drawing.Point(98, 93);
            this.lblDimH.Name = "lblDimH";
            this.lblDimH.Size = new System.Drawing.Size(95, 13);
            this.lblDimH.TabIndex = 27;
            this.lblDimH.Text = "_DimensioneH";
            this.lblDimH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numW
            // 
            this.numW.Font = new System.Drawing.Font("Arial", 8.25F);
            this.numW.Location = new System.Drawing.Point(199, 67);
            this.numW.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numW.Name = "numW";
            this.numW.Size = new System.Drawing.Size(49, 20);
            this.numW.TabIndex = 24;
            this.numW.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // numH
            // 
            this.numH.Font = new System.Drawing.Font("Arial", 8.25F);
            this.numH.Location = new System.Drawing.Point(199, 90);
            this.numH.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numH.Name = "numH";
            this.numH.Size = new System.Drawing.Size(49, 20);
            this.numH.TabIndex = 25;
            this.numH.Value = new decimal(new int[] {
            48,
            0,
            0,
            0});
            // 
            // lblDimW
            // 
            this.lblDimW.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblDimW.Location = new System.Drawing.Point(98, 69);
            this.lblDimW.Name = "lblDimW";
            this.lblDimW.Size = new System.Drawing.Size(95, 13);
            this.lblDimW.TabIndex = 26;
            this.lblDimW.Text = "_DimensioneW";
            this.lblDimW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonGroupBox
            // 
            this.buttonGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonGroupBox.Controls.Add(this.lblDisabled);
            this.buttonGroupBox.Controls.Add(this.pnlCustomAction);
            this.buttonGroupBox.Controls.Add(this.lblActionSet);
            this.buttonGroupBox.Controls.Add(this.cmbActionSet);
            this.buttonGroupBox.Controls.Add(this.txtLabel);
            this.buttonGroupBox.Controls.Add(this.lblName);
            this.buttonGroupBox.Controls.Add(this.pnlStandardAction);
            this.buttonGroupBox.Location = new System.Drawing.Point(479, 146);
            this.buttonGroupBox.Name = "buttonGroupBox";
            this.buttonGroupBox.Size = new System.Drawing.Size(372, 235);
            this.buttonGroupBox.TabIndex = 35;
            this.buttonGroupBox.TabStop = false;
            this.buttonGroupBox.Text = "groupBox1";
            this.buttonGroupBox.Visible = false;
            // 
            // pnlCustomAction
            // 
            this.pnlCustomAction.Controls.Add(this.lblType);
            this.pnlCustomAction.Controls.Add(this.lblLoop);
            this.pnlCustomAction.Controls.Add(this.cmbType);
            this.pnlCustomAction.Controls.Add(this.lblPannel);
            this.pnlCustomAction.Controls.Add(this.lblCounter);
            this.pnlCustomAction.Controls.Add(this.cmbCounter);
            this.pnlCustomAction.Controls.Add(this.cmbLoop);
            this.pnlCustomAction.Controls.Add(this.cmbPanel);
            this.pnlCustomAction.Location = new System.Drawing.Point(6, 101);
            this.pnlCustomAction.Name = "pnlCustomAction";
            this.pnlCustomAction.Size = new System.Drawing.Size(340, 112);
            this.pnlCustomAction.TabIndex = 36;
            this.pnlCustomAction.Visible = false;
            // 
            // lblType
            // 
            this.lblType.ForeColor = System.Drawing.Color.DimGray;
            this.lblType.Location = new System.Drawing.Point(29, 31);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(75, 14);
            this.lblType.TabIndex = 178;
            this.lblType.Text = "_Tipo";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLoop
            // 
            this.lblLoop.ForeColor = System.Drawing.Color.DimGray;
            this.lblLoop.Location = new System.Drawing.Point(29, 87);
            this.lblLoop.Name = "lblLoop";
            this.lblLoop.Size = new System.Drawing.Size(75, 14);
            this.lblLoop.TabIndex = 175;
            this.lblLoop.Text = "_Counter";
            this.lblLoop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLoop.Visible = false;
            // 
            // cmbType
            // 
            this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(110, 28);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(230, 22);
            this.cmbType.TabIndex = 177;
            this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // lblPannel
            // 
            this.lblPannel.ForeColor = System.Drawing.Color.DimGray;
            this.lblPannel.Location = new System.Drawing.Point(29, 3);
            this.lblPannel.Name = "lblPannel";
            this.lblPannel.Size = new System.Drawing.Size(75, 14);
            this.lblPannel.TabIndex = 185;
            this.lblPannel.Text = "_Pannel";
            this.lblPannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCounter
            // 
            this.lblCounter.BackColor = System.Drawing.Color.Transparent;
            this.lblCounter.ForeColor = System.Drawing.Color.DimGray;
            this.lblCounter.Location = new System.Drawing.Point(29, 59);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(75, 14);
            this.lblCounter.TabIndex = 179;
            this.lblCounter.Text = "_Counter";
            this.lblCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbCounter
            // 
            this.cmbCounter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCounter.FormattingEnabled = true;
            this.cmbCounter.Location = new System.Drawing.Point(110, 56);
            this.cmbCounter.Name = "cmbCounter";
            this.cmbCounter.Size = new System.Drawing.Size(230, 22);
            this.cmbCounter.TabIndex = 180;
            this.cmbCounter.SelectedIndexChanged += new System.EventHandler(this.cmbCounter_SelectedIndexChanged);
            // 
            // cmbLoop
            // 
            this.cmbLoop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLoop.FormattingEnabled = true;
            this.cmbLoop.Location = new System.Drawing.Point(110, 84);
            this.cmbLoop.Name = "cmbLoop";
            this.cmbLoop.Size = new System.Drawing.Size(230, 22);
            this.cmbLoop.TabIndex = 183;
            this.cmbLoop.Visible = false;
            // 
            // cmbPanel
            // 
            this.cmbPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPanel.FormattingEnabled = true;
            this.cmbPanel.Location = new System.Drawing.Point(110, 0);
            this.cmbPanel.Name = "cmbPanel";
            this.cmbPanel.Size = new System.Drawing.Size(230, 22);
            this.cmbPanel.TabIndex = 184;
            this.cmbPanel.SelectedIndexChanged += new System.EventHandler(this.cmbPanel_SelectedIndexChanged);
            // 
            // lblActionSet
            // 
            this.lblActionSet.ForeColor = System.Drawing.Color.DimGray;
            this.lblActionSet.Location = new System.Drawing.Point(35, 76);
            this.lblActionSet.Name = "lblActionSet";
            this.lblActionSet.Size = new System.Drawing.Size(75, 14);
            this.lblActionSet.TabIndex = 187;
            this.lblActionSet.Text = "_Standard Action";
            this.lblActionSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbActionSet
            // 
            this.cmbActionSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActionSet.FormattingEnabled = true;
            this.cmbActionSet.Items.AddRange(new object[] {
            "0 - Azione Standard",
            "1 - Abilita",
            "2 - Disabilita",
            "3 - Attiva ",
            "4 - Disattiva",
            "5 - Riarma",
            "6 - Silenzia",
            "7 - Riattiva sirene"});
            this.cmbActionSet.Location = new System.Drawing.Point(116, 73);
            this.cmbActionSet.Name = "cmbActionSet";
            this.cmbActionSet.Size = new System.Drawing.Size(230, 22);
            this.cmbActionSet.TabIndex = 186;
            this.cmbActionSet.SelectedIndexChanged += new System.EventHandler(this.cmbActionSet_SelectedIndexChanged);
            // 
            // txtLabel
            // 
            this.txtLabel.Location = new System.Drawing.Point(116, 47);
            this.txtLabel.Name = "txtLabel";
            this.txtLabel.Size = new System.Drawing.Size(230, 20);
            this.txtLabel.TabIndex = 173;
            // 
            // lblName
            // 
            this.lblName.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Location = new System.Drawing.Point(35, 50);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(75, 14);
            this.lblName.TabIndex = 176;
            this.lblName.Text = "LABEL";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlStandardAction
            // 
            this.pnlStandardAction.Controls.Add(this.cmbStandard);
            this.pnlStandardAction.Controls.Add(this.lblAction);
            this.pnlStandardAction.Location = new System.Drawing.Point(6, 97);
            this.pnlStandardAction.Name = "pnlStandardAction";
            this.pnlStandardAction.Size = new System.Drawing.Size(340, 28);
            this.pnlStandardAction.TabIndex = 186;
            this.pnlStandardAction.Visible = false;
            // 
            // cmbStandard
            // 
            this.cmbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandard.FormattingEnabled = true;
            this.cmbStandard.Location = new System.Drawing.Point(110, 0);
            this.cmbStandard.Name = "cmbStandard";
            this.cmbStandard.Size = new System.Drawing.Size(230, 22);
            this.cmbStandard.TabIndex = 181;
            // 
            // lblAction
            // 
            this.lblAction.ForeColor = System.Drawing.Color.DimGray;
            this.lblAction.Location = new System.Drawing.Point(29, 3);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(75, 14);
            this.lblAction.TabIndex = 182;
            this.lblAction.Text = "_Standard Action";
            this.lblAction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stateIconGroupBox
            // 
            this.stateIconGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.stateIconGroupBox.Controls.Add(this.icon_state_8);
            this.stateIconGroupBox.Controls.Add(this.icon_state_7);
            this.stateIconGroupBox.Controls.Add(this.state_7);
            this.stateIconGroupBox.Controls.Add(this.state_8);
            this.stateIconGroupBox.Controls.Add(this.icon_state_1);
            this.stateIconGroupBox.Controls.Add(this.icon_state_6);
            this.stateIconGroupBox.Controls.Add(this.icon_state_2);
            this.stateIconGroupBox.Controls.Add(this.state_1);
            this.stateIconGroupBox.Controls.Add(this.icon_state_5);
            this.stateIconGroupBox.Controls.Add(this.state_4);
            this.stateIconGroupBox.Controls.Add(this.icon_state_3);
            this.stateIconGroupBox.Controls.Add(this.state_3);
            this.stateIconGroupBox.Controls.Add(this.icon_state_4);
            this.stateIconGroupBox.Controls.Add(this.state_5);
            this.stateIconGroupBox.Controls.Add(this.state_2);
            this.stateIconGroupBox.Controls.Add(this.state_6);
            this.stateIconGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.stateIconGroupBox.Location = new System.Drawing.Point(3, 141);
            this.stateIconGroupBox.Name = "stateIconGroupBox";
            this.stateIconGroupBox.Size = new System.Drawing.Size(470, 117);
            this.stateIconGroupBox.TabIndex = 20;
            this.stateIconGroupBox.TabStop = false;
            this.stateIconGroupBox.Text = "_Icone Stati";
            this.stateIconGroupBox.Visible = false;
            // 
            // icon_state_8
            // 
            this.icon_state_8.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_8.Location = new System.Drawing.Point(408, 39);
            this.icon_state_8.Name = "icon_state_8";
            this.icon_state_8.Size = new System.Drawing.Size(50, 50);
            this.icon_state_8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_8.TabIndex = 23;
            this.icon_state_8.TabStop = false;
            this.icon_state_8.Click += new System.EventHandler(this.icon_state_8_Click);
            // 
            // icon_state_7
            // 
            this.icon_state_7.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_7.Location = new System.Drawing.Point(352, 39);
            this.icon_state_7.Name = "icon_state_7";
            this.icon_state_7.Size = new System.Drawing.Size(50, 50);
            this.icon_state_7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_7.TabIndex = 22;
            this.icon_state_7.TabStop = false;
            this.icon_state_7.Click += new System.EventHandler(this.icon_state_7_Click);
            // 
            // state_7
            // 
            this.state_7.BackColor = System.Drawing.Color.Red;
            this.state_7.Location = new System.Drawing.Point(352, 23);
            this.state_7.Name = "state_7";
            this.state_7.Size = new System.Drawing.Size(50, 10);
            this.state_7.TabIndex = 20;
            this.state_7.TabStop = false;
            this.state_7.Visible = false;
            // 
            // state_8
            // 
            this.state_8.BackColor = System.Drawing.Color.GreenYellow;
            this.state_8.Location = new System.Drawing.Point(408, 23);
            this.state_8.Name = "state_8";
            this.state_8.Size = new System.Drawing.Size(50, 10);
            this.state_8.TabIndex = 21;
            this.state_8.TabStop = false;
            this.state_8.Visible = false;
            // 
            // icon_state_1
            // 
            this.icon_state_1.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_1.Location = new System.Drawing.Point(16, 39);
            this.icon_state_1.Name = "icon_state_1";
            this.icon_state_1.Size = new System.Drawing.Size(50, 50);
            this.icon_state_1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_1.TabIndex = 14;
            this.icon_state_1.TabStop = false;
            this.icon_state_1.Click += new System.EventHandler(this.icon_state_1_Click);
            // 
            // icon_state_6
            // 
            this.icon_state_6.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_6.Location = new System.Drawing.Point(296, 39);
            this.icon_state_6.Name = "icon_state_6";
            this.icon_state_6.Size = new System.Drawing.Size(50, 50);
            this.icon_state_6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_6.TabIndex = 19;
            this.icon_state_6.TabStop = false;
            this.icon_state_6.Click += new System.EventHandler(this.icon_state_6_Click);
            // 
            // icon_state_2
            // 
            this.icon_state_2.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_2.Location = new System.Drawing.Point(72, 39);
            this.icon_state_2.Name = "icon_state_2";
            this.icon_state_2.Size = new System.Drawing.Size(50, 50);
            this.icon_state_2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_2.TabIndex = 18;
            this.icon_state_2.TabStop = false;
            this.icon_state_2.Click += new System.EventHandler(this.icon_state_2_Click);
            // 
            // state_1
            // 
            this.state_1.BackColor = System.Drawing.Color.Red;
            this.state_1.Location = new System.Drawing.Point(16, 23);
            this.state_1.Name = "state_1";
            this.state_1.Size = new System.Drawing.Size(50, 10);
            this.state_1.TabIndex = 8;
            this.state_1.TabStop = false;
            this.state_1.Visible = false;
            // 
            // icon_state_5
            // 
            this.icon_state_5.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_5.Location = new System.Drawing.Point(240, 39);
            this.icon_state_5.Name = "icon_state_5";
            this.icon_state_5.Size = new System.Drawing.Size(50, 50);
            this.icon_state_5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_5.TabIndex = 17;
            this.icon_state_5.TabStop = false;
            this.icon_state_5.Click += new System.EventHandler(this.icon_state_5_Click);
            // 
            // state_4
            // 
            this.state_4.BackColor = System.Drawing.Color.Gold;
            this.state_4.Location = new System.Drawing.Point(184, 23);
            this.state_4.Name = "state_4";
            this.state_4.Size = new System.Drawing.Size(50, 10);
            this.state_4.TabIndex = 9;
            this.state_4.TabStop = false;
            this.state_4.Visible = false;
            // 
            // icon_state_3
            // 
            this.icon_state_3.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_3.Location = new System.Drawing.Point(128, 39);
            this.icon_state_3.Name = "icon_state_3";
            this.icon_state_3.Size = new System.Drawing.Size(50, 50);
            this.icon_state_3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_3.TabIndex = 16;
            this.icon_state_3.TabStop = false;
            this.icon_state_3.Click += new System.EventHandler(this.icon_state_3_Click);
            // 
            // state_3
            // 
            this.state_3.BackColor = System.Drawing.Color.Gold;
            this.state_3.Location = new System.Drawing.Point(128, 23);
            this.state_3.Name = "state_3";
            this.state_3.Size = new System.Drawing.Size(50, 10);
            this.state_3.TabIndex = 10;
            this.state_3.TabStop = false;
            this.state_3.Visible = false;
            // 
            // icon_state_4
            // 
            this.icon_state_4.BackColor = System.Drawing.Color.Gainsboro;
            this.icon_state_4.Location = new System.Drawing.Point(184, 39);
            this.icon_state_4.Name = "icon_state_4";
            this.icon_state_4.Size = new System.Drawing.Size(50, 50);
            this.icon_state_4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.icon_state_4.TabIndex = 15;
            this.icon_state_4.TabStop = false;
            this.icon_state_4.Click += new System.EventHandler(this.icon_state_4_Click);
            // 
            // state_5
            // 
            this.state_5.BackColor = System.Drawing.Color.GreenYellow;
            this.state_5.Location = new System.Drawing.Point(240, 23);
            this.state_5.Name = "state_5";
            this.state_5.Size = new System.Drawing.Size(50, 10);
            this.state_5.TabIndex = 11;
            this.state_5.TabStop = false;
            this.state_5.Visible = false;
            // 
            // state_2
            // 
            this.state_2.BackColor = System.Drawing.Color.Orange;
            this.state_2.Location = new System.Drawing.Point(72, 23);
            this.state_2.Name = "state_2";
            this.state_2.Size = new System.Drawing.Size(50, 10);
            this.state_2.TabIndex = 12;
            this.state_2.TabStop = false;
            this.state_2.Visible = false;
            // 
            // state_6
            // 
            this.state_6.BackColor = System.Drawing.Color.GreenYellow;
            this.state_6.Location = new System.Drawing.Point(296, 23);
            this.state_6.Name = "state_6";
            this.state_6.Size = new System.Drawing.Size(50, 10);
            this.state_6.TabIndex = 13;
            this.state_6.TabStop = false;
            this.state_6.Visible = false;
            // 
            // setToGroupBox
            // 
            this.setToGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.setToGroupBox.Controls.Add(this.panelPointList);
            this.setToGroupBox.Controls.Add(this.setToBtn);
            this.setToGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.setToGroupBox.Location = new System.Drawing.Point(479, 3);
            this.setToGroupBox.Name = "setToGroupBox";
            this.setToGroupBox.Size = new System.Drawing.Size(372, 137);
            this.setToGroupBox.TabIndex = 28;
            this.setToGroupBox.TabStop = false;
            this.setToGroupBox.Text = "_Applica a ";
            this.setToGroupBox.Visible = false;
            // 
            // panelPointList
            // 
            this.panelPointList.Controls.Add(this.pointListBox);
            this.panelPointList.Location = new System.Drawing.Point(116, 19);
            this.panelPointList.Name = "panelPointList";
            this.panelPointList.Size = new System.Drawing.Size(236, 112);
            this.panelPointList.TabIndex = 33;
            this.panelPointList.Visible = false;
            // 
            // pointListBox
            // 
            this.pointListBox.ForeColor = System.Drawing.Color.DimGray;
            this.pointListBox.FormattingEnabled = true;
            this.pointListBox.Location = new System.Drawing.Point(0, 0);
            this.pointListBox.Name = "pointListBox";
            this.pointListBox.Size = new System.Drawing.Size(233, 109);
            this.pointListBox.TabIndex = 23;
            // 
            // setToBtn
            // 
            this.setToBtn.Location = new System.Drawing.Point(22, 19);
            this.setToBtn.Name = "setToBtn";
            this.setToBtn.Size = new System.Drawing.Size(91, 23);
            this.setToBtn.TabIndex = 32;
            this.setToBtn.Text = "_setToPoint";
            this.setToBtn.UseVisualStyleBackColor = true;
            this.setToBtn.Click += new System.EventHandler(this.setToBtn_Click);
            // 
            // linkSetToGroupBox
            // 
            this.linkSetToGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.linkSetToGroupBox.Controls.Add(this.linkSetToOther);
            this.linkSetToGroupBox.Controls.Add(this.linkSetToCurrent);
            this.linkSetToGroupBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.linkSetToGroupBox.Location = new System.Drawing.Point(52, 264);
            this.linkSetToGroupBox.Name = "linkSetToGroupBox";
            this.linkSetToGroupBox.Size = new System.Drawing.Size(372, 137);
            this.linkSetToGroupBox.TabIndex = 34;
            this.linkSetToGroupBox.TabStop = false;
            this.linkSetToGroupBox.Text = "_Applica a ";
            this.linkSetToGroupBox.Visible = false;
            // 
            // linkSetToOther
            // 
            this.linkSetToOther.AutoSize = true;
            this.linkSetToOther.Location = new System.Drawing.Point(23, 49);
            this.linkSetToOther.Name = "linkSetToOther";
            this.linkSetToOther.Size = new System.Drawing.Size(88, 18);
            this.linkSetToOther.TabIndex = 1;
            this.linkSetToOther.Text = "setToOther";
            this.linkSetToOther.UseVisualStyleBackColor = true;
            // 
            // linkSetToCurrent
            // 
            this.linkSetToCurrent.AutoSize = true;
            this.linkSetToCurrent.Location = new System.Drawing.Point(23, 22);
            this.linkSetToCurrent.Name = "linkSetToCurrent";
            this.linkSetToCurrent.Size = new System.Drawing.Size(80, 18);
            this.linkSetToCurrent.TabIndex = 0;
            this.linkSetToCurrent.Text = "_setToMe";
            this.linkSetToCurrent.UseVisualStyleBackColor = true;
            // 
            // imgLST_HRES
            // 
            this.imgLST_HRES.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLST_HRES.ImageStream")));
            this.imgLST_HRES.TransparentColor = System.Drawing.Color.Transparent;
            this.imgLST_HRES.Images.SetKeyName(0, "128_1.png");
            this.imgLST_HRES.Images.SetKeyName(1, "128_2.png");
            this.imgLST_HRES.Images.SetKeyName(2, "128_3.png");
            this.imgLST_HRES.Images.SetKeyName(3, "129_1.png");
            this.imgLST_HRES.Images.SetKeyName(4, "129_2.png");
            this.imgLST_HRES.Images.SetKeyName(5, "129_3.png");
            this.imgLST_HRES.Images.SetKeyName(6, "129_4.png");
            this.imgLST_HRES.Images.SetKeyName(7, "129_5.png");
            this.imgLST_HRES.Images.SetKeyName(8, "129_6.png");
            this.imgLST_HRES.Images.SetKeyName(9, "129_7.png");
            this.imgLST_HRES.Images.SetKeyName(10, "130_1.png");
            this.imgLST_HRES.Images.SetKeyName(11, "130_2.png");
            this.imgLST_HRES.Images.SetKeyName(12, "130_3.png");
            this.imgLST_HRES.Images.SetKeyName(13, "130_4.png");
            this.imgLST_HRES.Images.SetKeyName(14, "130_5.png");
            this.imgLST_HRES.Images.SetKeyName(15, "131_1.png");
            this.imgLST_HRES.Images.SetKeyName(16, "131_2.png");
            this.imgLST_HRES.Images.SetKeyName(17, "131_3.png");
            this.imgLST_HRES.Images.SetKeyName(18, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(19, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(20, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(21, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(22, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(23, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(24, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(25, "133_1.png");
            this.imgLST_HRES.Images.SetKeyName(26, "133_2.png");
            this.imgLST_HRES.Images.SetKeyName(27, "133_3.png");
            this.imgLST_HRES.Images.SetKeyName(28, "133_4.png");
            this.imgLST_HRES.Images.SetKeyName(29, "133_5.png");
            this.imgLST_HRES.Images.SetKeyName(30, "133_6.png");
            this.imgLST_HRES.Images.SetKeyName(31, "133_7.png");
            this.imgLST_HRES.Images.SetKeyName(32, "134_1.png");
            this.imgLST_HRES.Images.SetKeyName(33, "134_2.png");
            this.imgLST_HRES.Images.SetKeyName(34, "134_3.png");
            this.imgLST_HRES.Images.SetKeyName(35, "135_1.png");
            this.imgLST_HRES.Images.SetKeyName(36, "135_2.png");
            this.imgLST_HRES.Images.SetKeyName(37, "135_3.png");
            this.imgLST_HRES.Images.SetKeyName(38, "135_4.png");
            this.imgLST_HRES.Images.SetKeyName(39, "135_5.png");
            this.imgLST_HRES.Images.SetKeyName(40, "135_6.png");
            this.imgLST_HRES.Images.SetKeyName(41, "135_7.png");
            this.imgLST_HRES.Images.SetKeyName(42, "136_1.png");
            this.imgLST_HRES.Images.SetKeyName(43, "136_2.png");
            this.imgLST_HRES.Images.SetKeyName(44, "136_3.png");
            this.imgLST_HRES.Images.SetKeyName(45, "136_4.png");
            this.imgLST_HRES.Images.SetKeyName(46, "136_5.png");
            this.imgLST_HRES.Images.SetKeyName(47, "137_1.png");
            this.imgLST_HRES.Images.SetKeyName(48, "137_2.png");
            this.imgLST_HRES.Images.SetKeyName(49, "137_3.png");
            this.imgLST_HRES.Images.SetKeyName(50, "137_4.png");
            this.imgLST_HRES.Images.SetKeyName(51, "137_5.png");
            this.imgLST_HRES.Images.SetKeyName(52, "137_6.png");
            this.imgLST_HRES.Images.SetKeyName(53, "137_7.png");
            this.imgLST_HRES.Images.SetKeyName(54, "139_1.png");
            this.imgLST_HRES.Images.SetKeyName(55, "139_2.png");
            this.imgLST_HRES.Images.SetKeyName(56, "139_3.png");
            this.imgLST_HRES.Images.SetKeyName(57, "139_4.png");
            this.imgLST_HRES.Images.SetKeyName(58, "139_5.png");
            this.imgLST_HRES.Images.SetKeyName(59, "139_6.png");
            this.imgLST_HRES.Images.SetKeyName(60, "139_7.png");
            this.imgLST_HRES.Images.SetKeyName(61, "139_8.png");
            this.imgLST_HRES.Images.SetKeyName(62, "139_9.png");
            this.imgLST_HRES.Images.SetKeyName(63, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(64, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(65, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(66, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(67, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(68, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(69, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(70, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(71, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(72, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(73, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(74, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(75, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(76, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(77, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(78, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(79, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(80, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(81, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(82, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(83, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(84, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(85, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(86, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(87, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(88, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(89, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(90, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(91, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(92, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(93, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(94, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(95, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(96, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(97, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(98, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(99, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(100, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(101, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(102, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(103, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(104, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(105, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(106, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(107, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(108, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(109, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(110, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(111, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(112, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(113, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(114, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(115, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(116, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(117, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(118, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(119, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(120, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(121, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(122, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(123, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(124, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(125, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(126, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(127, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(128, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(129, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(130, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(131, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(132, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(133, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(134, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(135, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(136, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(137, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(138, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(139, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(140, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(141, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(142, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(143, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(144, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(145, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(146, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(147, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(148, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(149, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(150, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(151, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(152, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(153, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(154, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(155, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(156, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(157, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(158, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(159, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(160, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(161, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(162, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(163, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(164, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(165, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(166, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(167, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(168, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(169, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(170, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(171, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(172, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(173, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(174, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(175, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(176, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(177, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(178, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(179, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(180, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(181, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(182, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(183, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(184, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(185, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(186, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(187, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(188, "132_7.png");
            this.imgLST_HRES.Images.SetKeyName(189, "132_1.png");
            this.imgLST_HRES.Images.SetKeyName(190, "132_2.png");
            this.imgLST_HRES.Images.SetKeyName(191, "132_3.png");
            this.imgLST_HRES.Images.SetKeyName(192, "132_4.png");
            this.imgLST_HRES.Images.SetKeyName(193, "132_5.png");
            this.imgLST_HRES.Images.SetKeyName(194, "132_6.png");
            this.imgLST_HRES.Images.SetKeyName(195, "132_7.png");
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.btnClose);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Controls.Add(this.pnlTitle);
            this.pnlMain.Controls.Add(this.panel1);
            this.pnlMain.Location = new System.Drawing.Point(12, 12);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(502, 493);
            this.pnlMain.TabIndex = 9;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClose.BackgroundImage = global::PanelAnchise.Properties.Resources.close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(472, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(25, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.markerGroupBox);
            this.flowLayoutPanel1.Controls.Add(this.stateIconGroupBox);
            this.flowLayoutPanel1.Controls.Add(this.linkSetToGroupBox);
            this.flowLayoutPanel1.Controls.Add(this.setToGroupBox);
            this.flowLayoutPanel1.Controls.Add(this.buttonGroupBox);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 31);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(500, 407);
            this.flowLayoutPanel1.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(470, 5);
            this.panel2.TabIndex = 36;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlTitle.BackgroundImage = global::PanelAnchise.Properties.Resources.shadow;
            this.pnlTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlTitle.Controls.Add(this.markerInfoLbl);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(500, 31);
            this.pnlTitle.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 438);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 53);
            this.panel1.TabIndex = 38;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnCancel.BackColor = System.Drawing.Color.DimGray;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(253, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(150, 40);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "_cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnOk.BackColor = System.Drawing.Color.Crimson;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Arial", 9F);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.Location = new System.Drawing.Point(97, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(150, 40);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "_confirm";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frLanMapProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(526, 518);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.DimGray;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frLanMapProperty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "frmPropertyObject";
            this.Load += new System.EventHandler(this.frLanMapProperty_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frLanMapProperty_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            this.markerGroupBox.ResumeLayout(false);
            this.markerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numH)).EndInit();
            this.buttonGroupBox.ResumeLayout(false);
            this.buttonGroupBox.PerformLayout();
            this.pnlCustomAction.ResumeLayout(false);
            this.pnlStandardAction.ResumeLayout(false);
            this.stateIconGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_state_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.state_6)).EndInit();
            this.setToGroupBox.ResumeLayout(false);
            this.panelPointList.ResumeLayout(false);
            this.linkSetToGroupBox.ResumeLayout(false);
            this.linkSetToGroupBox.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
