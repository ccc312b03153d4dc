/*
 * Fills a borderless dialog with a grid of configuration items related to the action number in
 * _id, reading the shared panel image in _Ram_Globale at the cluster and node chosen by _A[0] and
 * _A[1]. The value of ListaDiPuntati picks what the grid shows: the NextAction chain starting at
 * _id, candidate next actions, actions that point to _id, the sources that trigger _id, the items
 * that reference the element described by _Main.pubCommnLine, or the enrolled repeaters. The
 * caller sets _A, ListaDiPuntati, IndexRepeater and OnOff after construction and before the form
 * loads, because the Load handler and the click handlers read them. The hidden ID column holds
 * either an action or repeater index, or an index into listaoggetti, depending on the mode.
 * Double-click and the delete buttons then write back: they edit _Ram_Globale, move _Main to the
 * action editor, or leave the chosen action in _nextAction for the caller.
 */
#pragma warning disable CA2200

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PanelAnchise {
    public partial class FormActionList : Form {
        public byte _FromPanel;
        /// <summary>
        /// Main window. pubCommnLine describes the element being edited and is read by the trigger,
        /// action, equation and group searches and by btnDel_Click, and navigation state is written
        /// back into it on double-click and on add.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Panel configuration read by every search method and changed in place by btnDel_Click,
        /// where links are reset to 0xFFFF or the repeater enrolled bit is cleared.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Source of StringheGlobali for every CercaStringa lookup; the constructor replaces this
        /// initial empty instance with the one passed in.
        /// </summary>
        public globaldatatype _DatiGlobali = new();
        /// <summary>
        /// Selects which link btnDel_Click clears: 0 for the On or Start side, 1 for the Off or
        /// Stop side. Other values clear nothing there. It is also copied to _Main.OnOff before
        /// navigating.
        /// </summary>
        public int OnOff = 0;
        /// <summary>
        /// Mode selector read by the Load, double-click and delete handlers. Load handles 0, 1, 2,
        /// 3, 4, 5, 6, 33 and 111; any other value leaves the grid empty.
        /// </summary>
        public int ListaDiPuntati = 0;
        /// <summary>
        /// In modes 1, 111 and 4 each grid row's hidden cell holds the position of the matching
        /// entry in this list, so row n and listaoggetti[n] describe the same source. The list is
        /// cleared before those searches refill it.
        /// </summary>
        public List<IngressoUscite> listaoggetti = new();
        /// <summary>
        /// Index path into the configuration: [0] selects the cluster and [1] the node for every
        /// lookup. [9] is overwritten with the chosen action before navigating, so the array needs
        /// at least ten elements on those paths. If it is null, Load throws and the grid stays
        /// empty.
        /// </summary>
        public int[] _A;
        /// <summary>
        /// Picks the ActionOfAction set used by modes 0, 2 and 3 and by CercainAction, and the
        /// Display searched by CercainButton. It is copied to _Main.IndexRepeater before
        /// navigation.
        /// </summary>
        public int IndexRepeater = 0;
        /// <summary>
        /// Result of modes 2 and 6. It stays 0xFFFF if the form closes without a double-click, the
        /// same value this file uses to end a NextAction chain.
        /// </summary>
        public ushort _nextAction = 0xFFFF;
        /// <summary>
        /// Action number passed to the constructor. The search methods take it as a parameter of
        /// the same name, and CercainGruppi replaces its own copy with a group start index.
        /// </summary>
        private int _id;
        /// <summary>
        /// Lowest equation-item itype that CercainEquation treats as a point reference; for such an
        /// item, ivalue packs a block in the high byte and a device address in the low byte.
        /// </summary>
        public const byte EQU_TYPE_POINT = 32;
        /// <summary>
        /// Highest itype of that point-reference range, inclusive, so items with types 32 to 36 are
        /// decoded.
        /// </summary>
        public const byte EQU_TYPE_POINT_Fault = 36;

        /// <summary>
        /// InitializeComponent must run first so that lblTitle and dgAction exist before
        /// ImpostaLingua and ImpostaGrafica touch them. The mode fields are not parameters, so the
        /// caller assigns them between construction and Show.
        /// </summary>
        public FormActionList(AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, int id, FormMain Main) {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _id = id;
            // Reads the icon from the configuration just stored, so it must come after the
            // assignment of _Ram_Globale.
            Icon = _Ram_Globale.Icona;
            _DatiGlobali = DatiGlobali;
            // Runs after _DatiGlobali is replaced; called earlier, the lookup would search the
            // empty default instance created by the field initializer.
            ImpostaLingua();
            ImpostaGrafica();
        }

        /// <summary>
        /// Applies the shared colour scheme to the form and the grid through AnchiseGraphics.
        /// Refresh repaints at once and Invalidate queues one more paint. It is public so it can be
        /// reapplied from outside after a theme change.
        /// </summary>
        public void ImpostaGrafica() {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgAction, false, false);
            Refresh();
            Invalidate();
        }

        private void ImpostaLingua() {
            // Default title; modes 1, 111, 3, 33 and 4 overwrite it in the Load handler with a
            // mode-specific string.
            lblTitle.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 115, true);
        }

        /// <summary>
        /// Fills the grid once, on Load, according to ListaDiPuntati. Everything runs inside a try
        /// with an empty catch, so an index or null error stops filling part-way: the rows already
        /// added stay and the form still opens.
        /// </summary>
        private void FormGroupPropag_Load(object sender, EventArgs e) {
            try {
                if (ListaDiPuntati == 0) {
                    #region //Azione
                    // Mode 0 lists the chain of actions reachable from _id through NextAction, in
                    // chain order.
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 100, true);//Ingressi e Punti

                    // Walks the linked list: id starts at _id, each step adds the row and follows
                    // NextAction, and 0xFFFF ends the walk. Example: _id 3, Action[3].NextAction
                    // 7, Action[7].NextAction 0xFFFF gives rows for actions 3 and 7, then stops on
                    // the third pass.
                    bool loop = true;
                    int id = _id;
                    int a = 0;
                    while (loop) {
                        if (id != 0xFFFF) {
                            // The hidden cell receives the action index itself, which
                            // dataGridView1_CellDoubleClick reads back as the action to open.
                            dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[id].Label, id);
                            id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[id].NextAction;
                        } else {
                            loop = false;
                        }
                        a++;
                        // Caps the walk at 100 passes, so a chain that loops back on itself shows
                        // at most 100 rows, with repeats, instead of hanging the form.
                        if (a >= 100) loop = false;
                    }
                    #endregion
                } else if (ListaDiPuntati == 1) {
                    #region //Cerca negli ingressi
                    // Mode 1 lists every source whose On, Off, Start, Stop or button link points
                    // at action _id.
                    lblTitle.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 108, true);//Seleziona Azione
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 101, true);//Funzionalità

                    // Repeater 0 runs the full search, and any other repeater only checks its own
                    // display buttons. The order of the calls fixes the row order: command-line
                    // inputs, timers, equations, extinction, then buttons.
                    if (IndexRepeater == 0) {
                        btnAdd.Visible = false;
                        listaoggetti.Clear();
                        //**********************************************************************
                        CaricaActionInCommnLine();

                        // Timer rows follow the command-line input rows; each timer can add a
                        // Start row and a Stop row.
                        CercainTimer(_id);
                        CercaInEquation();
                        // Extinction links are searched only on this repeater-0 path.
                        CercaInEstinzione(_id);
                        CercainButton(_id);
                    } else {
                        btnAdd.Visible = false;
                        listaoggetti.Clear();
                        // For repeaters other than 0 only the buttons of Display[IndexRepeater]
                        // are searched.
                        CercainButton(_id);
                    }
                    #endregion
                } else if (ListaDiPuntati == 111) {
                    #region //Cerca negli ingressi
                    // Mode 111 repeats mode 1 against the IAS structures: arbitrated modules,
                    // TimersIAS, EquationIAS and DisplayIAS. It has no extinction search and no
                    // split by IndexRepeater.
                    lblTitle.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 108, true);//Seleziona Azione
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 101, true);//Funzionalità

                    btnAdd.Visible = false;
                    listaoggetti.Clear();
                    //**********************************************************************
                    CaricaActionInCommnLineIAS();

                    CercainTimerIAS(_id);
                    CercaInEquationIAS();
                    CercainButtonIAS(_id);
                    #endregion
                } else if (ListaDiPuntati == 2) {
                    #region //NextAction
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 100, true);//Ingressi e Punti

                    // Mode 2 offers candidates for the next action of _id. It first collects every
                    // defined action slot (What not 0xFF) among the 100, leaving out _id itself.
                    List<int> default_ = new();
                    for (int a = 0; a < 100; a++) {
                        if (a != _id) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[a].ActionElement.What != 0xFF) {
                                default_.Add(a);
                            }
                        }
                    }
                    foreach (var item in default_) {
                        // Drops actions whose NextAction already points at _id. Example: _id 4,
                        // action 2 defined with NextAction 4 and action 5 defined with NextAction
                        // 0xFFFF; only action 5 is listed, and its hidden cell holds 5.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[item].NextAction != _id)
                            dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[item].Label, item);
                    }
                    btnAdd.Visible = false;
                    #endregion
                } else if (ListaDiPuntati == 3) {
                    #region //NextAction 2 (per eliminare associazione)
                    // Mode 3 lists the defined actions whose NextAction is _id, so that
                    // btnDel_Click can break the selected link.
                    lblTitle.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 109, true);//Cancella Punatmento
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 100, true);//Ingressi e Punti
                    for (int a = 0; a < 100; a++) {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[a].ActionElement.What != 0xFF) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[a].NextAction == _id) {
                                dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[a].Label, a);
                            }
                        }
                    }
                    btnAdd.Visible = false;
                    #endregion
                } else if (ListaDiPuntati == 4) {
                    #region //Equazioni
                    // Mode 4 lists the groups, triggers, actions and equations tied to the element
                    // described by _Main.pubCommnLine.
                    lblTitle.Text = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 142, true);//Equazioni
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 102, true);//Equation

                    // Both header buttons are hidden in this mode, so the grid is for viewing only
                    // and double-click does nothing for mode 4.
                    btnAdd.Visible = false;
                    btnDel.Visible = false;

                    // Cleared so that the hidden indices written by the four searches below start
                    // from 0.
                    listaoggetti.Clear();
                    //**********************************************************************
                    CercainGruppi(_id);
                    // Runs after CercainGruppi, so trigger rows follow the group rows; actions and
                    // then equations come after them.
                    CercainTrigger(_id);
                    CercainAction(_id);
                    CercainEquation(_id);
                    #endregion
                } else if (ListaDiPuntati == 5) {
                    #region //Repeater
                    // Mode 5 lists the enrolled repeaters, and btnDel is shown so one can be
                    // removed.
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 108, true);//Repeater
                    btnAdd.Visible = false;
                    btnDel.Visible = true;

                    listaoggetti.Clear();
                    //**********************************************************************
                    for (int i = 1; i < 15; i++) {
                        // Scans indices 1 to 14 only, so repeater slot 0 is never listed; a
                        // repeater counts as enrolled when bit 0 of Flag.Enrolled is set.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[i].Flag.Enrolled, 0)) {
                            string name = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[i].Label;
                            // An empty label falls back to the localized repeater word plus the
                            // number, and the number is then prefixed. Example: i 3 with label ""
                            // gives "3 - <word> 3", and the hidden cell holds 3 for btnDel_Click.
                            if (name == "")
                                name = StringheFunct.CercaStringa(101, _DatiGlobali.StringheGlobali, 108, true) + " " + Convert.ToString(i);

                            name = Convert.ToString(i) + " - " + name;
                            dgAction.Rows.Add(name, i);
                        }
                    }
                    #endregion
                } else if (ListaDiPuntati == 6) {
                    #region //NextAction
                    // Mode 6 is mode 2 applied to ActionIAS: it lists defined IAS actions other
                    // than _id that do not already point at _id. It does not depend on
                    // IndexRepeater.
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 100, true);//Ingressi e Punti

                    List<int> default_ = new();
                    for (int a = 0; a < 100; a++) {
                        if (a != _id) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[a].ActionElement.What != 0xFF) {
                                default_.Add(a);
                            }
                        }
                    }
                    foreach (var item in default_) {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[item].NextAction != _id)
                            dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[item].Label, item);
                    }
                    btnAdd.Visible = false;
                    #endregion
                } else if (ListaDiPuntati == 33) {
                    #region //NextAction 2 (per eliminare associazione)
                    // Mode 33 is mode 3 applied to ActionIAS: it lists the IAS actions whose
                    // NextAction is _id, for btnDel_Click to unlink.
                    lblTitle.Text = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 109, true);//Cancella Punatmento
                    dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 100, true);//Ingressi e Punti
                    for (int a = 0; a < 100; a++) {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[a].ActionElement.What != 0xFF) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[a].NextAction == _id) {
                                dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[a].Label, a);
                            }
                        }
                    }
                    btnAdd.Visible = false;
                    #endregion
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Adds a row for each extinction link (extinguish, pre-extinguish, automatic start, manual
        /// start) that holds action _id, with tipo 20 to 23 in that order. The "PRAESIDIA" model
        /// checks up to 24 enrolled Extinguish boards. Other models check the single
        /// ExtinguishCompact block, and only when bit 1 of Panel.Model is set.
        /// </summary>
        private void CercaInEstinzione(int _id) {
            // The test is an exact string match, so any other MODELLO value takes the compact
            // branch.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") { //modello evoluto
                for (int n = 0; n < 24; n++) {
                    // Boards whose enrolled flag is not exactly 1 are skipped, even if their links
                    // hold _id.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                        //**********************
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].PanelOnly.ActionOnExt == _id) {
                            // Records the board slot as cabinet and the board number as
                            // loopModulo; the four link checks below differ only in tipo and in
                            // the localized row text.
                            IngressoUscite unIngresso = new() {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.SLot,
                                loopModulo = n,
                                loopOnModulo = 0,
                                indice = 0,
                                tipo = 20
                            };
                            listaoggetti.Add(unIngresso);
                            // The row shows only the localized link name, without the board
                            // number; the hidden cell is the position of the entry just added,
                            // Count - 1.
                            dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 103, true), listaoggetti.Count - 1);   //Ingressi e Punti
                        }
                        //**********************
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].PanelOnly.ActionOnPreExt == _id) {
                            IngressoUscite unIngresso = new() {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.SLot,
                                loopModulo = n,
                                loopOnModulo = 0,
                                indice = 0,
                                tipo = 21
                            };
                            listaoggetti.Add(unIngresso);
                            dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 104, true), listaoggetti.Count - 1);   //Ingressi e Punti
                        }
                        //**********************
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].PanelOnly.ActionOnAutoExt == _id) {
                            IngressoUscite unIngresso = new() {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.SLot,
                                loopModulo = n,
                                loopOnModulo = 0,
                                indice = 0,
                                tipo = 22
                            };
                            listaoggetti.Add(unIngresso);
                            dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 105, true), listaoggetti.Count - 1);   //Ingressi e Punti
                        }
                        //**********************
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].PanelOnly.ActionOnManualExt == _id) {
                            IngressoUscite unIngresso = new() {
                                cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.SLot,
                                loopModulo = n,
                                loopOnModulo = 0,
                                indice = 0,
                                tipo = 23
                            };
                            listaoggetti.Add(unIngresso);
                            dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 106, true), listaoggetti.Count - 1);   //Ingressi e Punti
                        }
                        //**********************
                    }
                }
            } else {
                // Compact branch: the extinction links are read only when bit 1 of the panel model
                // byte is set, otherwise nothing is added.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1)) {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt == _id) {
                        // The compact block is unique, so cabinet and loopModulo are 0.
                        IngressoUscite unIngresso = new() {
                            cabinet = 0,
                            loopModulo = 0,
                            loopOnModulo = 0,
                            indice = 0,
                            tipo = 20
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 103, true), listaoggetti.Count - 1);   //Ingressi e Punti
                    }
                    //**********************
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt == _id) {
                        IngressoUscite unIngresso = new() {
                            cabinet = 0,
                            loopModulo = 0,
                            loopOnModulo = 0,
                            indice = 0,
                            tipo = 21
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 104, true), listaoggetti.Count - 1);   //Ingressi e Punti
                    }
                    //**********************
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt == _id) {
                        IngressoUscite unIngresso = new() {
                            cabinet = 0,
                            loopModulo = 0,
                            loopOnModulo = 0,
                            indice = 0,
                            tipo = 22
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 105, true), listaoggetti.Count - 1);   //Ingressi e Punti
                    }
                    //**********************
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt == _id) {
                        IngressoUscite unIngresso = new() {
                            cabinet = 0,
                            loopModulo = 0,
                            loopOnModulo = 0,
                            indice = 0,
                            tipo = 23
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 106, true), listaoggetti.Count - 1);   //Ingressi e Punti
                    }
                    //**********************
                }
            }
        }

        /// <summary>
        /// Adds a row for each equation whose OnActionId or OffActionId equals the _id field,
        /// tagged " - On" or " - Off". If both match, the same equation gives two rows with
        /// identical tipo 7 and indice.
        /// </summary>
        private void CercaInEquation() {
            int equNum;
            // Models other than "PRAESIDIA" are limited to 64 equations.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA") {
                equNum = 64;
            } else {
                // 256 equations apply only when all four version numbers in the firmware signature
                // of Repeater[0] are at least 4, 4, 4 and 5. Example: versions 4, 4, 4, 4 fail on
                // RtMapVersion and keep the count at 64.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion >= 0x5) {
                    equNum = 256;
                } else {
                    equNum = 64;
                }
            }
            // equNum bounds the scan; the Equation array must hold at least that many entries or
            // the scan throws into the Load handler's catch.
            for (int i = 0; i < equNum; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].OnActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 7,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].OffActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 7,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].Label + " - Off", listaoggetti.Count - 1); //Ingressi e Punti
                }
            }
        }

        /// <summary>
        /// Same search as CercaInEquation over EquationIAS, with the same 64 or 256 count taken
        /// from the same firmware signature.
        /// </summary>
        private void CercaInEquationIAS() {
            int equNum;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA") {
                equNum = 64;
            } else {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion >= 0x5) {
                    equNum = 256;
                } else {
                    equNum = 64;
                }
            }
            // Both checks run for each slot, so an equation whose On and Off links both hold _id
            // adds two rows.
            for (int i = 0; i < equNum; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].OnActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 7,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].OffActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 7,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].EquationIAS[i].Label + " - Off", listaoggetti.Count - 1); //Ingressi e Punti
                }
            }
        }

        /// <summary>
        /// Checks the 10 buttons of Display[IndexRepeater] and adds an entry with tipo 10 for each
        /// enabled button whose ActionId equals _id. The row text is a localized prefix followed by
        /// the button label.
        /// </summary>
        private void CercainButton(int _id) {
            for (int i = 0; i < 10; i++) {
                // Only buttons whose Enabled flag is exactly 1 are considered.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Button[i].Flags.Enabled == 1) {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Button[i].ActionId == _id) {
                        IngressoUscite unIngresso = new() {
                            tipo = 10,
                            indice = i
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 107, true) + " " +
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Button[i].Label + "", listaoggetti.Count - 1); //Ingressi e Punti
                    }
                }
            }
        }

        /// <summary>
        /// Same as CercainButton, but over the single DisplayIAS, which does not depend on
        /// IndexRepeater.
        /// </summary>
        private void CercainButtonIAS(int _id) {
            for (int i = 0; i < 10; i++) {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Button[i].Flags.Enabled == 1) {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Button[i].ActionId == _id) {
                        IngressoUscite unIngresso = new() {
                            tipo = 10,
                            indice = i
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(235, _DatiGlobali.StringheGlobali, 107, true) + " " +
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Button[i].Label + "", listaoggetti.Count - 1); //Ingressi e Punti
                    }
                }
            }
        }

        /// <summary>
        /// Scans 500 triggers and keeps those whose output block and address match the element in
        /// _Main.pubCommnLine. How the block is decoded depends on the page type. Each match adds
        /// an entry with tipo 40 and a row titled with the trigger label or a numbered fallback.
        /// </summary>
        private void CercainTrigger(int _id) {
            for (int i = 0; i < 500; i++) {
                object[] item = new object[2];
                int n = i + 1;
                // n is the 1-based trigger number formatted to three digits; only the fallback
                // label uses it, e.g. i 4 gives "005".
                item[0] = n.ToString("000");
                //***************************
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Event_start != 255) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Event_stop != 255)) {
                    byte __block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Uscita.block;
                    bool @event = false;

                    //uscite SA
                    if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageLoopMod) {
                        // Blocks below BLOCK_NAC_MODULE_BASE encode a loop: block / 2 is the
                        // module and block % 2 the loop on it. Example: block 5 gives module 2,
                        // loop 1. This branch compares pubCommnLine.indice with the trigger's
                        // address, not with _id.
                        if (__block < AnchiseFunction.BLOCK_NAC_MODULE_BASE) {
                            byte a = 0, b = 0;
                            a = Convert.ToByte(Convert.ToByte(__block) / 2);             // loop number
                            b = Convert.ToByte(Convert.ToByte(__block) % 2);             // on Module loop
                            if ((_Main.pubCommnLine.loopModulo == a) && (_Main.pubCommnLine.loopOnModulo == b) && (_Main.pubCommnLine.indice == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Uscita.address)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageNac) {
                        // NAC outputs use blocks from BLOCK_NAC_MODULE_BASE up to, but not
                        // including, BLOCK_PSU_MODULE_BASE, and subtracting the base gives the
                        // module number.
                        if ((__block >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_PSU_MODULE_BASE)) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                            // In the non-loop branches, a match needs the module offset,
                            // indice == _id and the trigger's own Uscita.address equal to _id,
                            // as in the loop branch.
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Uscita.address == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageRele) {
                        // Relay outputs use blocks from BLOCK_RELE_MODULE_BASE up to, but not
                        // including, BLOCK_LED_MODULE_BASE, rebased in the same way.
                        if ((__block >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_LED_MODULE_BASE)) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Uscita.address == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPage16Io) {
                        // 16-line I/O outputs use every block from BLOCK_16_IO_MODULE_BASE upward
                        // except 255, which is excluded before the base is subtracted.
                        if (__block >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && __block != 255) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Uscita.address == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePsu) {
                        // PSU outputs use blocks from BLOCK_PSU_MODULE_BASE up to, but not
                        // including, BLOCK_RELE_MODULE_BASE.
                        if ((__block >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_RELE_MODULE_BASE)) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Uscita.address == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePoint) {
                        // For the point page any block from the NAC base up to BLOCK_T_TERM
                        // qualifies. Neither the module nor the trigger's own address is compared,
                        // only pubCommnLine.indice against _id.
                        if ((__block >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_T_TERM)) {
                            if ((_Main.pubCommnLine.indice == _id)) {
                                @event = true;
                            }
                        }
                    }
                    //******************
                    if (@event) {
                        // A null or empty label falls back to the localized trigger word plus the
                        // three-digit number.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label != null) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label != "") {
                                item[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[i].Label;
                            } else {
                                item[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 121, true) + " " + n.ToString("000");    //Trigger
                            }
                        } else {
                            item[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 121, true) + " " + n.ToString("000");    //Trigger
                        }
                        //****************
                        IngressoUscite unIngresso = new() {
                            tipo = 40,
                            indice = i
                        };
                        // The row repeats the localized trigger word before the name, so an
                        // unnamed trigger reads as the word, a colon, the word again and the
                        // number.
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 121, true) + ": " + item[1], listaoggetti.Count - 1); //Ingressi e Punti
                    }
                }
            }
        }

        /// <summary>
        /// Scans the 100 action slots of ActionOfAction[IndexRepeater] and keeps the defined ones
        /// whose target (Where.Block and Where.Idx) matches the element in _Main.pubCommnLine. It
        /// decodes blocks the same way as CercainTrigger, adds a branch for the misc page, and tags
        /// each match with tipo 41.
        /// </summary>
        private void CercainAction(int _id) {
            for (int i = 0; i < 100; i++) {
                object[] item = new object[2];
                int n = i + 1;
                item[0] = n.ToString("000");
                //***************************
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].ActionElement.What != 0xFF) {
                    // Block and index of the element the action acts on; id is the device or line
                    // index compared with _id in the branches below.
                    byte __block = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].ActionElement.Where.Block;
                    ushort id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].ActionElement.Where.Idx;
                    bool @event = false;

                    //uscite SA
                    if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageLoopMod) {
                        if (__block < AnchiseFunction.BLOCK_NAC_MODULE_BASE) {
                            byte a = 0, b = 0;
                            a = Convert.ToByte(Convert.ToByte(__block) / 2);             // loop number
                            b = Convert.ToByte(Convert.ToByte(__block) % 2);             // on Module loop
                            // Unlike the trigger loop branch, both pubCommnLine.indice and the
                            // action's own Idx must equal _id here.
                            if ((_Main.pubCommnLine.loopModulo == a) && (_Main.pubCommnLine.loopOnModulo == b) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageNac) {
                        if ((__block >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_PSU_MODULE_BASE)) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageRele) {
                        if ((__block >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_LED_MODULE_BASE)) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPage16Io) {
                        if (__block >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE && __block != 255) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePsu) {
                        if ((__block >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_RELE_MODULE_BASE)) {
                            __block = Convert.ToByte(__block - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                            if ((_Main.pubCommnLine.loopModulo == __block) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePoint) {
                        // As in the other searches, the point page skips the module and Idx checks
                        // and requires only pubCommnLine.indice == _id.
                        if ((__block >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_T_TERM)) {
                            if ((_Main.pubCommnLine.indice == _id)) {
                                @event = true;
                            }
                        }
                    } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageMisc) {
                        // The misc page reuses the relay block range without rebasing it and
                        // checks only pubCommnLine.indice against _id.
                        if ((__block >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (__block < AnchiseFunction.BLOCK_LED_MODULE_BASE)) {
                            if ((_Main.pubCommnLine.indice == _id)) {
                                @event = true;
                            }
                        }
                    }
                    //******************
                    if (@event) {
                        // A null or empty label falls back to the localized action word plus the
                        // three-digit number, e.g. slot 0 gives "001".
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].Label != null) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].Label != "") {
                                item[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[i].Label;
                            } else {
                                item[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + n.ToString("000"); //Azioni
                            }
                        } else {
                            item[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + n.ToString("000"); //Azioni
                        }
                        //****************
                        IngressoUscite unIngresso = new() {
                            tipo = 41,
                            indice = i
                        };
                        // Each match adds one entry with tipo 41 and indice set to the action
                        // slot.
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + ": " + item[1], listaoggetti.Count - 1); //Ingressi e Punti
                    }
                }
            }
        }

        /// <summary>
        /// Finds equations whose items reference the current point, unlike CercaInEquation, which
        /// looks at equation On and Off links. It uses the same 64 or 256 equation count, examines
        /// up to 100 items per equation, and adds one row for each matching item, so an equation
        /// that names the point several times appears several times.
        /// </summary>
        private void CercainEquation(int _id) {
            int equNum;
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA") {
                equNum = 64;
            } else {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion >= 0x4 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion >= 0x5) {
                    equNum = 256;
                } else {
                    equNum = 64;
                }
            }
            for (int i = 0; i < equNum; i++) {
                object[] item = new object[2];
                int n = i + 1;
                item[0] = n.ToString("000");
                //***************************
                for (int j = 0; j < 100; j++) {
                    // An item is in use when itype is not 255 and ivalue is not 0xFFFF; only types
                    // 32 to 36 carry a point reference.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].itype != 255 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].ivalue != 0xFFFF) {
                        if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].itype >= EQU_TYPE_POINT) &&
                            (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].itype <= EQU_TYPE_POINT_Fault)) {//codici relativi alla selezione del punto: type da 32 a 36
                            //valore: 0xffFF (uint16): (0xff loop module number)(0xff device address)
                            byte __block = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].ivalue / 256),//loop module number; rx; equation[_eqNum].item[i].idx[2]
                                id = (byte)(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].ivalue % 256);//device number; rx; equation[_eqNum].item[i].idx[3]
                            // Overwrites id and __block with the low byte and the next byte of
                            // ivalue. Example: ivalue 0x0312 gives block 3 and device 18, which
                            // the loop branch reads as module 1, loop 1.
                            id = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].ivalue & 0xFF);//device number; rx; equation[_eqNum].item[i].idx[3]
                            __block = Convert.ToByte(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].EquationItem[j].ivalue >> 8 & 0xFF);//loop module number; rx; equation[_eqNum].item[i].idx[2]

                            // Reset for each item, so one match never carries over into the next
                            // item.
                            bool @event = false;
                            // xx starts as the block byte, and the non-loop branches test it
                            // against module ranges. The loop branch uses __block directly.
                            byte xx = __block;
                            //uscite SA
                            if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageLoopMod) {
                                if (__block < AnchiseFunction.BLOCK_NAC_MODULE_BASE) {
                                    byte a = 0, b = 0;
                                    a = Convert.ToByte(Convert.ToByte(__block) / 2);             // loop number
                                    b = Convert.ToByte(Convert.ToByte(__block) % 2);             // on Module loop
                                    // The loop branch here checks the decoded device against _id
                                    // but does not compare pubCommnLine.indice.
                                    if ((_Main.pubCommnLine.loopModulo == a) && (_Main.pubCommnLine.loopOnModulo == b) && (id == _id)) {
                                        @event = true;
                                    }
                                }
                            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageNac) {
                                // The non-loop branches rebase xx and leave __block untouched; the
                                // ranges are the same as in CercainTrigger.
                                if ((xx >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (xx < AnchiseFunction.BLOCK_PSU_MODULE_BASE)) {
                                    xx = Convert.ToByte(xx - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                                    if ((_Main.pubCommnLine.loopModulo == xx) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                        @event = true;
                                    }
                                }
                            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageRele) {
                                if ((xx >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (xx < AnchiseFunction.BLOCK_LED_MODULE_BASE)) {
                                    xx = Convert.ToByte(xx - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                                    if ((_Main.pubCommnLine.loopModulo == xx) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                        @event = true;
                                    }
                                }
                            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPage16Io) {
                                if ((xx >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE) && (xx != 255)) {
                                    xx = Convert.ToByte(xx - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                                    if ((_Main.pubCommnLine.loopModulo == xx) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                        @event = true;
                                    }
                                }
                            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePsu) {
                                if ((xx >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (xx < AnchiseFunction.BLOCK_RELE_MODULE_BASE)) {
                                    xx = Convert.ToByte(xx - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                                    if ((_Main.pubCommnLine.loopModulo == xx) && (_Main.pubCommnLine.indice == _id) && (id == _id)) {
                                        @event = true;
                                    }
                                }
                            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePoint) {
                                if ((xx >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (xx < AnchiseFunction.BLOCK_T_TERM)) {
                                    if ((_Main.pubCommnLine.indice == _id)) {
                                        @event = true;
                                    }
                                }
                            }
                            //******************
                            if (@event) {
                                // A null or empty equation label falls back to the localized
                                // equation word plus the three-digit number.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].Label != null) {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].Label != "") {
                                        item[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[i].Label;
                                    } else {
                                        item[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 101, true) + " " + n.ToString("000"); //Equation
                                    }
                                } else {
                                    item[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 101, true) + " " + n.ToString("000"); //Equation
                                }
                                //****************
                                IngressoUscite unIngresso = new() {
                                    tipo = 42,
                                    indice = i
                                };
                                // Entries carry tipo 42 and the equation index, so matches from
                                // different items of the same equation look identical in
                                // listaoggetti.
                                listaoggetti.Add(unIngresso);
                                dgAction.Rows.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 101, true) + ": " + item[1], listaoggetti.Count - 1); //Ingressi e Punti
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the incoming _id with the OutputGroup of the element in _Main.pubCommnLine,
        /// chosen by page type. It then walks the GrupList chain from there and adds one row per
        /// group with tipo 43. If the page type matches none of the branches, the passed-in _id is
        /// used as the chain start.
        /// </summary>
        private void CercainGruppi(int _id) {
            if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageLoopMod) {
                _id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OutputGroup;
            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageNac) {
                _id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OutputGroup;
            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageRele) {
                _id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_Main.pubCommnLine.loopModulo].RelePrg[_Main.pubCommnLine.indice].OutputGroup;
            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPage16Io) {
                _id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OutputGroup;
            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePsu) {
                _id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OutputGroup;
            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPagePoint) {
                _id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[_Main.pubCommnLine.indice].CommonLinePrg.OutputGroup;
            } else if (_Main.pubCommnLine.tipo == (byte)AnchiseGeneral.TipoCommandPage.CommandPageMisc) {
                _id = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.OutputGroup;
            }
            //**********************
            bool loop = true;
            // Each GrupList entry gives a group id and the next entry, and 0xFFFF ends the chain.
            // Example: start 2, GrupList[2] {GroupId 7, NextGroup 5}, GrupList[5] {GroupId 1,
            // NextGroup 0xFFFF} gives rows for groups 7 and 1.
            int strt = _id;
            int a = 0;
            while (loop) {
                if (strt != 0xFFFF) {
                    // The group id, not the list position, indexes Gruppi for the label and is
                    // stored as indice.
                    int gid2 = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[strt].GroupId;
                    IngressoUscite unIngresso = new() {
                        tipo = 43,
                        indice = gid2
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(StringheFunct.CercaStringa(125, _DatiGlobali.StringheGlobali, 112, true) + ": " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi[gid2].Label, listaoggetti.Count - 1); //Gruppi
                    strt = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GrupList[strt].NextGroup;
                } else {
                    loop = false;
                }
                a++;
                // Caps the walk at 10000 passes, so a cyclic chain ends instead of hanging the
                // form.
                if (a >= 10000) loop = false;
            }
        }

        /// <summary>
        /// Checks the 32 timers and adds an entry with tipo 10 for each timer whose StartActionId
        /// or StopActionId equals _id. The rows are tagged " - Start" or " - Stop", so a timer with
        /// both links adds two rows.
        /// </summary>
        private void CercainTimer(int _id) {
            for (int i = 0; i < 32; i++) {
                //**********************************************
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].StartActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 10,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].Label + " - Start", listaoggetti.Count - 1);   //Ingressi e Punti
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].StopActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 10,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[i].Label + " - Stop", listaoggetti.Count - 1);   //Ingressi e Punti
                }
            }
        }

        /// <summary>
        /// Same as CercainTimer over the 32 TimersIAS entries, with the same tipo and row text.
        /// </summary>
        private void CercainTimerIAS(int _id) {
            for (int i = 0; i < 32; i++) {
                //**********************************************
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TimersIAS[i].StartActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 10,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TimersIAS[i].Label + " - Start", listaoggetti.Count - 1);   //Ingressi e Punti
                }
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TimersIAS[i].StopActionId == _id) {
                    IngressoUscite unIngresso = new() {
                        tipo = 10,
                        indice = i
                    };
                    listaoggetti.Add(unIngresso);
                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TimersIAS[i].Label + " - Stop", listaoggetti.Count - 1);   //Ingressi e Punti
                }
            }
        }

        /// <summary>
        /// Collects every input whose On or Off action is _id. Sources, in row order: mimic board
        /// inputs (tipo 14), addressable loop devices (tipo 1), NAC lines (tipo 2), 16-line I/O
        /// lines (tipo 4), and for the "PRAESIDIA-MICRO" model the terminals (tipo 60). Each match
        /// adds an entry to listaoggetti and a row whose hidden cell is that entry's position.
        /// </summary>
        public void CaricaActionInCommnLine() {
            //*************************Mimici
            for (int m = 0; m < 64; m++) { //passo scheda per scheda
                // Boards with IsPresent 0 are skipped whole.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[m].IsPresent != 0) {  //controllo se mimica attiva
                    for (int i = 0; i < 5; i++) { //passo input per input
                        // Only inputs whose Function is 2 are examined; the other five-input slots
                        // are ignored even if they hold _id.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[m].MimicInputPrg[i].Function == 2) { //mostro solo gestione ingresso (fun!=null) //11/04/2011
                            //**********************************************
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[m].MimicInputPrg[i].OnActionId == _id) {
                                // The mimic board number goes into loopOnModulo and the input into
                                // indice; btnDel_Click's mimic case reads
                                // MimicPrg[pubCommnLine.loopOnModulo] in the same way.
                                IngressoUscite unIngresso = new() {
                                    cabinet = 0,
                                    loopModulo = 0,
                                    loopOnModulo = m,
                                    indice = i,
                                    tipo = 14,
                                    protocollo = 0,
                                    tipoDevice = 0
                                };
                                listaoggetti.Add(unIngresso);
                                // Inputs are shown 1-based: input i 0 appears as "IN 1".
                                dgAction.Rows.Add(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 187, true) + " IN " + Convert.ToString(i + 1) + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                            }
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[m].MimicInputPrg[i].OffActionId == _id) {
                                IngressoUscite unIngresso = new() {
                                    cabinet = 0,
                                    loopModulo = 0,
                                    loopOnModulo = m,
                                    indice = i,
                                    tipo = 14,
                                    protocollo = 0,
                                    tipoDevice = 0
                                };
                                listaoggetti.Add(unIngresso);
                                dgAction.Rows.Add(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 187, true) + " IN " + Convert.ToString(i + 1) + " - Off", listaoggetti.Count - 1);   //Ingressi e Punti
                            }
                        }
                    }
                }
            }

            //****************************Loop addressabile
            for (int mo = 0; mo < 8; mo++) { //cerca su tutti i moduli
                // Only loop modules whose enrolled flag is exactly 1 are scanned, each with two
                // loops.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    //ciclo sui due loop
                    for (int loopOnModulo = 0; loopOnModulo < 2; loopOnModulo++) {
                        // Device addresses 0 to 240 are checked on each loop.
                        for (int id = 0; id < 241; id++) {
                            // A device counts as enrolled when bit 4 of its flags is set.
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Device[id].CommonLinePrg.Flags.Enrolled, 4)) {
                                //**********************************************
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Device[id].CommonLinePrg.OnActionID == _id) {
                                    // Besides position and slot, the entry keeps the loop protocol
                                    // (the loop's Type) and the device type.
                                    IngressoUscite unIngresso = new() {
                                        cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].BoardCfg.SLot,
                                        loopModulo = mo,
                                        loopOnModulo = loopOnModulo,
                                        indice = id,
                                        tipo = 1,
                                        protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Type,
                                        tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Device[id].CommonLinePrg.Type
                                    };
                                    listaoggetti.Add(unIngresso);
                                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Device[id].CommonLinePrg.Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                                }
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Device[id].CommonLinePrg.OffActionID == _id) {
                                    IngressoUscite unIngresso = new() {
                                        cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].BoardCfg.SLot,
                                        loopModulo = mo,
                                        loopOnModulo = loopOnModulo,
                                        indice = id,
                                        tipo = 1,
                                        protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Type,
                                        tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Device[id].CommonLinePrg.Type
                                    };
                                    listaoggetti.Add(unIngresso);
                                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[mo].LoopPrg[loopOnModulo].Device[id].CommonLinePrg.Label + " - Off", listaoggetti.Count - 1);   //Ingressi e Punti
                                }
                            }
                        }
                    }
                }
            }

            //****************************NAC
            for (int mo = 0; mo < 16; mo++) { //cerca su tutti i moduli
                // Up to 16 NAC modules with 4 lines each; lines need bit 4 of their enrolled
                // flags.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    for (int i = 0; i < 4; i++) {
                        // The same bit-4 enrollment test is used for NAC and 16-line I/O lines as
                        // for loop devices.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.Flags.Enrolled, 4)) {
                            //**********************************************
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.OnActionID == _id) {
                                IngressoUscite unIngresso = new() {
                                    cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].BoardCfg.SLot,
                                    loopModulo = mo,
                                    loopOnModulo = 0,
                                    indice = i,
                                    tipo = 2
                                };
                                listaoggetti.Add(unIngresso);
                                dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                            }
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.OffActionID == _id) {
                                IngressoUscite unIngresso = new() {
                                    cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].BoardCfg.SLot,
                                    loopModulo = mo,
                                    loopOnModulo = 0,
                                    indice = i,
                                    tipo = 2
                                };
                                listaoggetti.Add(unIngresso);
                                dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.Label + " - Off", listaoggetti.Count - 1);   //Ingressi e Punti
                            }
                        }
                    }
                }
            }

            //****************************16 in, 16 out config
            for (int mo = 0; mo < 4; mo++) { //cerca su tutti i moduli
                // Up to 4 16-line I/O modules, of which only the first 4 lines are examined.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    for (int i = 0; i < 4; i++) {
                        // Lines need bit 4 of their enrolled flags.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].Flags.Enrolled, 4)) {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].OnActionID == _id) {
                                IngressoUscite unIngresso = new() {
                                    cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].BoardCfg.SLot,
                                    loopModulo = mo,
                                    loopOnModulo = 0,
                                    indice = i,
                                    tipo = 4
                                };
                                listaoggetti.Add(unIngresso);
                                dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                            }
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].OffActionID == _id) {
                                IngressoUscite unIngresso = new() {
                                    cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].BoardCfg.SLot,
                                    loopModulo = mo,
                                    loopOnModulo = 0,
                                    indice = i,
                                    tipo = 4
                                };
                                listaoggetti.Add(unIngresso);
                                dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].Label + " - Off", listaoggetti.Count - 1);   //Ingressi e Punti
                            }
                        }
                    }
                }
            }

            //****************************Terminali PM
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO") {
                // Terminals 0 to 70 are checked with no enrollment test, and cabinet and module
                // are 0.
                for (int id = 0; id < 71; id++) {
                    //**********************************************
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[id].CommonLinePrg.OnActionID == _id) {
                        IngressoUscite unIngresso = new() {
                            cabinet = 0,
                            loopModulo = 0,
                            loopOnModulo = 0,
                            indice = id,
                            tipo = 60
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[id].CommonLinePrg.Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                    }
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[id].CommonLinePrg.OffActionID == _id) {
                        IngressoUscite unIngresso = new() {
                            cabinet = 0,
                            loopModulo = 0,
                            loopOnModulo = 0,
                            indice = id,
                            tipo = 60
                        };
                        listaoggetti.Add(unIngresso);
                        dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[id].CommonLinePrg.Label + " - Off", listaoggetti.Count - 1);   //Ingressi e Punti
                    }
                }
            }
        }

        /// <summary>
        /// IAS variant of CaricaActionInCommnLine: only enrolled NAC and 16-line I/O modules with
        /// Arbitraggio equal to 1 are searched, using the same 4 lines and bit-4 test. The entries
        /// keep tipo 2 and 4.
        /// </summary>
        public void CaricaActionInCommnLineIAS() {
            //****************************IAS
            for (int mo = 0; mo < 16; mo++) { //cerca su tutti i moduli
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    // Modules with Arbitraggio other than 1 are skipped even when enrolled.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].Arbitraggio == 1) {
                        for (int i = 0; i < 4; i++) {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.Flags.Enrolled, 4)) {
                                //**********************************************
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.OnActionID == _id) {
                                    IngressoUscite unIngresso = new() {
                                        cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].BoardCfg.SLot,
                                        loopModulo = mo,
                                        loopOnModulo = 0,
                                        indice = i,
                                        tipo = 2
                                    };
                                    listaoggetti.Add(unIngresso);
                                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                                }
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.OffActionID == _id) {
                                    IngressoUscite unIngresso = new() {
                                        cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].BoardCfg.SLot,
                                        loopModulo = mo,
                                        loopOnModulo = 0,
                                        indice = i,
                                        tipo = 2
                                    };
                                    listaoggetti.Add(unIngresso);
                                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[mo].NacPrg[i].CommonLinePrg.Label + " - Off", listaoggetti.Count - 1);   //Ingressi e Punti
                                }
                            }
                        }
                    }
                }
            }

            //****************************16 in 16 out config
            for (int mo = 0; mo < 4; mo++) { //cerca su tutti i moduli
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].BoardCfg.BoardCfg_Flags.Enrolled == 1) {
                    // Same arbitration filter for the 16-line I/O modules.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].Arbitraggio == 1) {
                        for (int i = 0; i < 4; i++) {
                            if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].Flags.Enrolled, 4)) {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].OnActionID == _id) {
                                    IngressoUscite unIngresso = new() {
                                        cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].BoardCfg.SLot,
                                        loopModulo = mo,
                                        loopOnModulo = 0,
                                        indice = i,
                                        tipo = 4
                                    };
                                    listaoggetti.Add(unIngresso);
                                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].Label + " - On", listaoggetti.Count - 1);   //Ingressi e Punti
                                }
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].OffActionID == _id) {
                                    IngressoUscite unIngresso = new() {
                                        cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].BoardCfg.SLot,
                                        loopModulo = mo,
                                        loopOnModulo = 0,
                                        indice = i,
                                        tipo = 4
                                    };
                                    listaoggetti.Add(unIngresso);
                                    dgAction.Rows.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[mo].LinePrg[i].Label + " - Off", listaoggetti.Count - 1);   //Ingressi e Punti
                                }
                            }
                        }
                    }
                }
            }
        }

        private void GroupPropag_FormClosing(object sender, FormClosingEventArgs e) {
        }

        private void GroupPropag_Deactivate(object sender, EventArgs e) {
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
        }

        /// <summary>
        /// Closes without writing anything back, so in modes 2 and 6 _nextAction stays 0xFFFF. The
        /// Escape key reuses this handler.
        /// </summary>
        private void btnEsci_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// With any handler attached the grid does not show its own error dialog, so with this
        /// empty body data errors are dropped silently.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e) {
        }

        /// <summary>
        /// Mode 0 opens the clicked action in the action editor of _Main. Modes 2 and 6 store the
        /// clicked action in _nextAction and close. Other modes do nothing. A header double-click
        /// gives RowIndex -1, which throws and is swallowed by the catch, so the form stays open.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            try {
                if (ListaDiPuntati == 0) {
                    #region //Azione
                    // The hidden cell holds the action index, as written by the chain walk in
                    // Load.
                    int index = Convert.ToInt32(dgAction.Rows[e.RowIndex].Cells[1].Value.ToString());
                    // The current page tag is pushed onto _Main.percorso before navigating, so
                    // _Main can come back to this page.
                    _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                    //*************************
                    if (_Main.panelMainDock.Tag.ToString() == "ucRepeaterDisplay") {
                        ucRepeater ucRpt = (ucRepeater)_Main.panelMainDock.Controls.Find("ucRepeater", true)[0];
                        ucRpt.AggiornaStruttura = false;
                        _Main.IndexRepeater = IndexRepeater;
                        // The break stops after the first matching form, so only one property
                        // window is saved.
                        foreach (Form item in Application.OpenForms) {
                            if (item.Tag != null) {
                                if (item.Tag.ToString() == "frmPropertyObject") {
                                    frmPropertyObject _controllo = (frmPropertyObject)item;
                                    _controllo.SaveObject();
                                    break;
                                }
                            }
                        }
                    } else if (_Main.panelMainDock.Tag.ToString() == "ucRepeater") {
                        ucRepeater ucRpt = (ucRepeater)_Main.panelMainDock.Controls.Find("ucRepeater", true)[0];
                        ucRpt.AggiornaStruttura = false;
                        _Main.IndexRepeater = IndexRepeater;
                        foreach (Form item in Application.OpenForms) {
                            if (item.Tag != null) {
                                if (item.Tag.ToString() == "frmPropertyObject") {
                                    frmPropertyObject _controllo = (frmPropertyObject)item;
                                    _controllo.SaveObject();
                                    break;
                                }
                            }
                        }
                    }
                    // _A[9] carries the chosen action; arrays are reference types, so _Main.A and
                    // _A are the same array after the next line.
                    _A[9] = index;
                    _Main.A = _A;
                    // isQuickNew, backElements and OnOff are set for AggiungiControl to read when
                    // it builds the action page.
                    _Main.isQuickNew = 1;
                    _Main.backElements = index;
                    _Main.OnOff = OnOff;
                    // Navigates to the action editor with the updated path, then this dialog
                    // closes.
                    _Main.AggiungiControl("ucAction", "ucModuleLoop", _A, false);
                    Close();
                    //***********************
                    #endregion
                } else if (ListaDiPuntati == 2) {
                    #region //StepId punto
                    // Convert.ToUInt16 throws for values outside 0 to 65535; the indices listed in
                    // mode 2 run from 0 to 99.
                    int StepId = Convert.ToUInt16(dgAction.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _nextAction = (ushort)StepId;
                    Close();
                    #endregion
                } else if (ListaDiPuntati == 6) {
                    #region //StepId punto
                    // Same as mode 2, but the index refers to ActionIAS.
                    int StepId = Convert.ToUInt16(dgAction.Rows[e.RowIndex].Cells[1].Value.ToString());
                    _nextAction = (ushort)StepId;
                    Close();
                    #endregion
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Same navigation as mode 0 of the double-click, with index 0 in _A[9] and backElements.
        /// It also calls _Main.Aggiungi and closes. There is no try block, so an exception here
        /// reaches the caller.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
            //*************************
            if (_Main.panelMainDock.Tag.ToString() == "ucRepeaterDisplay") {
                _Main.IndexRepeater = IndexRepeater;
                foreach (Form item in Application.OpenForms) {
                    if (item.Tag != null) {
                        if (item.Tag.ToString() == "frmPropertyObject") {
                            frmPropertyObject _controllo = (frmPropertyObject)item;
                            _controllo.SaveObject();
                            break;
                        }
                    }
                }
            } else if (_Main.panelMainDock.Tag.ToString() == "ucRepeater") {
                _Main.IndexRepeater = IndexRepeater;
                foreach (Form item in Application.OpenForms) {
                    if (item.Tag != null) {
                        if (item.Tag.ToString() == "frmPropertyObject") {
                            frmPropertyObject _controllo = (frmPropertyObject)item;
                            _controllo.SaveObject();
                            break;
                        }
                    }
                }
            }
            // 0 is written in place of a selected action.
            _A[9] = 0;
            _Main.A = _A;
            _Main.isQuickNew = 1;
            _Main.backElements = 0;
            _Main.OnOff = OnOff;
            _Main.AggiungiControl("ucAction", "ucModuleLoop", _A, false);
            // Aggiungi runs after the action page is placed by AggiungiControl.
            _Main.Aggiungi(EventArgs.Empty);
            Close();
        }

        /// <summary>
        /// Wired to both btnDel and btnDelete. Modes 3 and 33 clear the selected predecessor's
        /// NextAction. Mode 5 clears the repeater's enrolled bit 0. In any mode other than 3, 33
        /// and 5, the On/Off link of the element in _Main.pubCommnLine is
        /// reset to 0xFFFF by page type. The form closes whenever no exception occurs.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e) {
            // The whole body is in a try with an empty catch, so an error leaves the form open
            // without reporting it.
            try {
                if (ListaDiPuntati == 3) {
                    #region//NextAction 2  (per eliminare associazione)
                    // With no current row, for example an empty grid, nothing is cleared but the
                    // form still closes.
                    if (dgAction.CurrentRow != null) {
                        if (dgAction.CurrentRow.Index >= 0) {
                            // The hidden cell holds the predecessor action index written by mode 3
                            // in Load.
                            int index = Convert.ToUInt16(dgAction.Rows[dgAction.CurrentRow.Index].Cells[1].Value.ToString());
                            // 0xFFFF is the chain terminator, so the predecessor's chain now ends
                            // at itself, as the walk in Load reads it.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[index].NextAction = 0xFFFF;
                        }
                    }
                    #endregion
                }
                //*********************************
                if (ListaDiPuntati == 33) {
                    #region//NextAction 2  (per eliminare associazione)
                    if (dgAction.CurrentRow != null) {
                        if (dgAction.CurrentRow.Index >= 0) {
                            int index = Convert.ToUInt16(dgAction.Rows[dgAction.CurrentRow.Index].Cells[1].Value.ToString());
                            // Same unlink for the IAS action list.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[index].NextAction = 0xFFFF;
                        }
                    }
                    #endregion
                }
                //*********************************
                if (ListaDiPuntati == 5) {
                    #region//Repeater elimina funzione
                    if (dgAction.CurrentRow != null) {
                        if (dgAction.CurrentRow.Index >= 0) {
                            int index = Convert.ToUInt16(dgAction.Rows[dgAction.CurrentRow.Index].Cells[1].Value.ToString());
                            // Only bit 0 is cleared, the bit mode 5 tests, so the repeater
                            // disappears from that list while its other flag bits stay as they
                            // were.
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[index].Flag.Enrolled = AnchiseFunction.SetBit(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[index].Flag.Enrolled, 0, false);
                        }
                    }
                    #endregion
                } else if (ListaDiPuntati != 3 && ListaDiPuntati != 33) {
                    // Resets the link of the element in _Main.pubCommnLine to 0xFFFF. The element
                    // is found by page type, and OnOff chooses the On or Off field. Page types
                    // without a case change nothing.
                    switch (_Main.pubCommnLine.tipo) {
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageLoopMod: //loop rilevatori
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID = 0xFFFF;
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID = 0xFFFF;
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageNac: //NAC
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID = 0xFFFF;
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID = 0xFFFF;
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPage16Io://16 IN 16 OUT
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OnActionID = 0xFFFF;
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OffActionID = 0xFFFF;
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageEquation://Equazioni
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OnActionId = 0xFFFF;
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OffActionId = 0xFFFF;
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageTimer://Timer
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StartActionId = 0xFFFF;
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StopActionId = 0xFFFF;
                            break;
                        // Only OnOff 0 clears here, and the display index comes from
                        // _Main.IndexRepeater, not from this form's IndexRepeater.
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageRepeater://Display Page
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[_Main.IndexRepeater].Button[_Main.pubCommnLine.indice].ActionId = 0xFFFF;
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageMimic://Mimici
                            // The mimic board comes from pubCommnLine.loopOnModulo, matching the
                            // layout of the entries built in CaricaActionInCommnLine.
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_Main.pubCommnLine.loopOnModulo].MimicInputPrg[_Main.pubCommnLine.indice].OnActionId = 0xFFFF;
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_Main.pubCommnLine.loopOnModulo].MimicInputPrg[_Main.pubCommnLine.indice].OffActionId = 0xFFFF;
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageEstinction://Estinzione
                            // The "PRAESIDIA" model addresses the Extinguish board given by
                            // pubCommnLine.loopModulo; other models write the single
                            // ExtinguishCompact block.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt = 0xFFFF;
                            } else { //modello compact
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = 0xFFFF;
                            }
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPagePreEstinction://PreEstinzione
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt = 0xFFFF;
                            } else { //modello compact
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = 0xFFFF;
                            }
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageAutomaticStart://Estinzione automatica
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt = 0xFFFF;
                            } else { //modello compact
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = 0xFFFF;
                            }
                            break;
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageManualStart://Estinzione manuale
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA") {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt = 0xFFFF;
                            } else { //modello compact
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = 0xFFFF;
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = 0xFFFF;
                            }
                            break;
                        // Clears the NextAction of the action in pubCommnLine.indice within
                        // ActionOfAction[_Main.IndexRepeater], and only when OnOff is 0.
                        case (byte)AnchiseGeneral.TipoCommandPage.CommandPageAction://Azione
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[_Main.IndexRepeater].Action[_Main.pubCommnLine.indice].NextAction = 0xFFFF;
                            break;
                        default:
                            break;
                    }
                }
                // Reached after any branch unless an exception was thrown, so the form closes even
                // when nothing was changed.
                Close();
            } catch (Exception) {
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so the form sees the key before the grid does; Escape
        /// closes exactly as the close button does.
        /// </summary>
        private void FormActionList_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == (char)Keys.Escape) btnEsci_Click(sender, e);
        }
    }
}
