/*
 * Lets the user edit the action list of one panel node held in _Ram_Globale, where _A[0] picks the
 * LAN cluster, _A[1] the node and IndexRepeater the ActionOfAction entry. RiempiListAction fills a
 * ListView with one entry per action slot, and AddList adds a single slot if it is missing. Each
 * ListView item's Tag carries the 0-based slot index as text, which the selection handler parses.
 * On a selection change, the slot shown so far (oldRow) is written back with FormToStruct before
 * the newly selected slot is loaded with StructToForm, and the same write-back runs when the
 * handle is destroyed. AssegnaAction then stores oldRow as the action id of the item described by
 * _Main.pubCommnLine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using static PanelAnchise.AnchiseGeneral;
using NLog.Filters;
using static PanelAnchise.FormMain;
using System.Drawing;

namespace PanelAnchise
{
    public partial class ucAction : UserControl
    {
        #region Properties

        /// <summary>
        /// When false, OnHandleDestroyed skips the final FormToStruct, so edits to the slot on
        /// screen are not written back when the control goes away.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// Replaced in the constructor by the main form's instance, so the object created here is
        /// only held until then.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Only the value 1 makes AssegnaAction write anything; any other value leaves the
        /// structure untouched.
        /// </summary>
        public int isQuickNew = 0;
        /// <summary>
        /// Copied once from _Main.OnOff in the constructor. A value of 0 selects the On/Start
        /// action id fields in AssegnaAction, and 1 selects the Off/Stop fields.
        /// </summary>
        public int OnOff = 0;
        /// <summary>
        /// Index into ActionOfAction used by the list methods; AssegnaAction's display case reads
        /// _Main.IndexRepeater instead.
        /// </summary>
        public int IndexRepeater = 0;
        /// <summary>
        /// RiempiListAction appends every NextAction that differs from 65535 and does not clear the
        /// list first, so entries from earlier calls stay.
        /// </summary>
        public List<int> nextAction = new List<int>();
        /// <summary>
        /// Slot index currently loaded into the editor; -1 means none has been loaded yet, which
        /// both the selection handler and OnHandleDestroyed test before writing back.
        /// </summary>
        public int oldRow = -1;
        /// <summary>
        /// Set only around the Items.Add in AddList so the SelectedIndexChanged handler ignores the
        /// selection that adding a pre-selected item raises.
        /// </summary>
        public bool inAdd = false;
        public int freeAction = -1;

        #endregion Properties

        /// <summary>
        /// Keeps the main form, the RAM image and the cluster/node index pair, then copies OnOff
        /// and the global data from the main form before setting up texts and colours. Because
        /// OnOff is an int, later changes to _Main.OnOff are not seen here.
        /// </summary>
        public ucAction(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            OnOff = _Main.OnOff;
            _DatiGlobali = _Main._DatiGlobali;
            ImpostaLingua();
            setGraphics();

        }

        /// <summary>
        /// Builds a two-column table (Valore, Descrizione) and binds it to the combo, so
        /// SelectedValue is always a string. What picks the rows; an unrecognised value leaves the
        /// table empty. For example, "5" yields five rows, the first with value "15".
        /// </summary>
        public void riempiComboHow(ref ComboBox cmb, string What)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            ds.Tables[0].Columns.Add(new DataColumn("Valore", typeof(string)));
            ds.Tables[0].Columns.Add(new DataColumn("Descrizione", typeof(string)));

            // Adds one row whose description is the localised string found by page and index in
            // the global string table.
            void AggiungiRiga(string valore, int pagina, int indice)
            {
                ds.Tables[0].Rows.Add(new object[] { valore, StringheFunct.CercaStringa(pagina, _DatiGlobali.StringheGlobali, indice, true) });
            }

            if (What == "For")
            {
                AggiungiRiga("65535", 204, 120);
                AggiungiRiga("0", 204, 121);
            }
            else if (What == "0" || What == "EXT-0")
            {
                AggiungiRiga("0", 204, 122);
                AggiungiRiga("1", 204, 123);
            }
            else if (What == "4")
            {
                AggiungiRiga("0", 204, 124);
                AggiungiRiga("1", 204, 125);
                AggiungiRiga("2", 204, 126);
            }
            else if (What == "5")
            {
                AggiungiRiga("15", 204, 124);
                AggiungiRiga("0", 204, 127);
                AggiungiRiga("1", 204, 128);
                AggiungiRiga("2", 204, 129);
                AggiungiRiga("3", 204, 130);
            }
            else if (What == "5-G>240" || What == "5-G<240")
            {
                AggiungiRiga("0", 204, 124);
                AggiungiRiga("1", 204, 131);
            }
            else if (What == "13")
            {
                AggiungiRiga("0", 204, 133);
                AggiungiRiga("1", 204, 134);
            }
            else if (What == "14" || What == "15")
            {
                AggiungiRiga("0", 204, 135);
                AggiungiRiga("1", 204, 136);
                AggiungiRiga("2", 204, 137);
                AggiungiRiga("3", 204, 138);
            }
            else if (What == "ForCODE")
            {
                AggiungiRiga("CONTACTID", 204, 139);
                AggiungiRiga("SIA-IP", 204, 140);
            }
            else if (What == "17")
            {
                AggiungiRiga("0", 516, 105);
                AggiungiRiga("1", 516, 106);
                AggiungiRiga("2", 516, 107);
            }

            // DataSource is assigned before DisplayMember and ValueMember, and both name columns
            // created above.
            cmb.DataSource = ds.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Applies the shared colour and button styles to the panels, list, buttons and grid, then
        /// repaints so the new colours show at once.
        /// </summary>
        void setGraphics()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);
            AnchiseGraphics.SetDefaultColor(pnlLeft);
            AnchiseGraphics.SetDefaultColor(this.listAction);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnNew);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDelete);
            AnchiseGraphics.SetDefaultTable(dgAction, true, false);
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Writes the slot currently on screen back into the structure before the base handler
        /// runs, but only if AggiornaStruttura is true and a slot was loaded (oldRow &gt;= 0).
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura)
                if (oldRow >= 0)
                {
                    FormToStruct(oldRow);
                }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs only when isQuickNew is 1 and _Main.pubCommnLine.indice is not negative. tipo
        /// chooses which structure receives oldRow, and loopModulo, loopOnModulo and indice locate
        /// the element inside it. oldRow has to fit in 0..65535, because Convert.ToUInt16 throws
        /// OverflowException for -1 or larger values.
        /// </summary>
        public void AssegnaAction()
        {
            if (isQuickNew == 1)
            {
                if (_Main.pubCommnLine.indice >= 0)
                {
                    switch (_Main.pubCommnLine.tipo)
                    {
                        // Loop device: loopModulo picks the loop module, loopOnModulo the loop and
                        // indice the device.
                        case 1:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID = Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID = Convert.ToUInt16(oldRow);
                            break;
                        // NAC output: loopModulo picks the module and indice the output.
                        case 2:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID = Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID = Convert.ToUInt16(oldRow);
                            break;
                        // Line on a 16-way I/O module: loopModulo picks the module and indice the
                        // line.
                        case 4:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OnActionID = Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OffActionID = Convert.ToUInt16(oldRow);
                            break;
                        // Equation addressed by indice alone; OnOff 0 sets OnActionId, 1 sets
                        // OffActionId.
                        case 7:
                            if (OnOff == 0)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OnActionId = Convert.ToUInt16(oldRow);
                            }
                            if (OnOff == 1)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OffActionId = Convert.ToUInt16(oldRow);
                            }
                            break;
                        // Timer: OnOff 0 sets the start action and 1 sets the stop action.
                        case 10:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StartActionId = Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StopActionId = Convert.ToUInt16(oldRow);
                            break;
                        // Display button: the display comes from _Main.IndexRepeater, not from
                        // this control's field, and only OnOff 0 writes anything.
                        case 12:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[_Main.IndexRepeater].Button[_Main.pubCommnLine.indice].ActionId = Convert.ToUInt16(oldRow);
                            break;
                        // Mimic input: loopOnModulo picks the mimic and indice the input.
                        case 14:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_Main.pubCommnLine.loopOnModulo].MimicInputPrg[_Main.pubCommnLine.indice].OnActionId = Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_Main.pubCommnLine.loopOnModulo].MimicInputPrg[_Main.pubCommnLine.indice].OffActionId = Convert.ToUInt16(oldRow);
                            break;
                        // On PRAESIDIA and PRAESIDIA-ULTRA models the extinguishing block is an
                        // array indexed by loopModulo; other models use the single
                        // ExtinguishCompact block. In cases 20 to 23 the field written does not
                        // depend on OnOff.
                        case 20:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                 _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt = Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = Convert.ToUInt16(oldRow);
                            }
                            break;
                        case 21:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                 _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt = Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = Convert.ToUInt16(oldRow);
                            }
                            break;
                        case 22:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                 _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt = Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = Convert.ToUInt16(oldRow);
                            }
                            break;
                        case 23:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                                 _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt = Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = Convert.ToUInt16(oldRow);
                            }
                            break;
                        // These tipo values, and any not listed, leave the structure unchanged.
                        case 3:
                            break;
                        case 5:
                            break;
                        case 6:
                            break;
                        case 11:
                            break;
                        case 13:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Calls OnHandleDestroyed directly so the write-back of the current slot also happens when
        /// the parent form starts closing.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.OnHandleDestroyed(new EventArgs());
        }

        /// <summary>
        /// Measures the text on a 1x1 bitmap first, because a Graphics object is needed to measure.
        /// It then creates a bitmap of the measured size, truncated to whole pixels, and draws the
        /// text at its top-left corner. The caller owns the returned image and must dispose it.
        /// </summary>
        Image DrawText(String text, Font font, Color textColor, Color backColor)
        {
            // Crea un nuovo bitmap delle dimensioni richieste
            Image img = new Bitmap(1, 1);
            Graphics drawing = Graphics.FromImage(img);
            // Misura il test con il font scelto nell'oggetto drawing e applica
            // le dimensioni del testo alla bitmap immagine
            SizeF textSize = drawing.MeasureString(text, font);
            // The measuring bitmap and its Graphics are released before the correctly sized pair
            // replaces them.
            img.Dispose();
            drawing.Dispose();
            img = new Bitmap((int)textSize.Width, (int)textSize.Height);
            drawing = Graphics.FromImage(img);
            // Pulisce l'immagine e setta il colore di sfondo
            drawing.Clear(backColor);
            // Crea un oggetto brush per disegnare il testo
            Brush textBrush = new SolidBrush(textColor);
            drawing.DrawString(text, font, textBrush, 0, 0);
            drawing.Save();
            textBrush.Dispose();
            drawing.Dispose();
            return img;
        }

        /// <summary>
        /// Clears lw and adds one item for each of the slots 0..99. A slot with a non-empty Label
        /// shows it followed by its 1-based number in brackets; a null or empty Label shows the
        /// localised default text and the number padded to three digits, so slot 6 ends in "007".
        /// Slots whose What is 255 use image 3 and all others use image 1.
        /// </summary>
        public void RiempiListAction(ref ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();
            for (int h = 0; h < 100; h++)
            {
                object[] objar = new object[2];
                objar[0] = (h + 1).ToString("000");

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label != "")
                    {
                        objar[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label + " (" + Convert.ToString(h + 1) + ")";
                    }
                    else
                    {
                        objar[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110) + " " + (h + 1).ToString("000");
                    }
                }
                else
                    objar[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110) + " " + (h + 1).ToString("000");

                int image_index = 1;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].ActionElement.What == 255)
                    image_index = 3;
                ListViewItem list_item = new ListViewItem(objar[1].ToString(), image_index);
                // The Tag keeps the 0-based index as a string; AddList and the selection handler
                // convert it back with Convert.ToInt32.
                list_item.Tag = h.ToString();
                lw.Items.Add(list_item);

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].NextAction != 65535)
                    nextAction.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].NextAction);
            }
            // Tests listAction rather than lw. If it is still empty, slot 0 is added on its own,
            // with its Label and no bracketed number, and with image index h + 1, which is 1.
            if (listAction.Items.Count == 0)
            {
                int h = 0;
                object[] objar = new object[2];
                objar[0] = (h + 1).ToString("000");

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label != "")
                    {
                        objar[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label;
                    }
                    else
                    {
                        objar[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110) + " " + (h + 1).ToString("000");
                    }
                }
                else
                    objar[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110) + " " + (h + 1).ToString("000");

                ListViewItem list_item = new ListViewItem(objar[1].ToString(), h + 1);
                list_item.Tag = h.ToString();
                lw.Items.Add(list_item);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].NextAction != 65535)
                    nextAction.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].NextAction);
            }
        }

        /// <summary>
        /// Adds slot index to lw only when no item's Tag already equals it. Every existing item is
        /// first reset to a white background and image 1, which drops the image-3 marks set by
        /// RiempiListAction. A new item gets its label without the bracketed number.
        /// </summary>
        public void AddList(ref ListView lw, int index)
        {
            bool check = false;
            foreach (ListViewItem item in lw.Items)
            {
                if (Convert.ToInt32(item.Tag.ToString()) == index)
                {
                    check = true;
                    break;
                }
            }

            // Aggiorna tutti gli indici
            foreach (ListViewItem item in lw.Items)
            {
                item.BackColor = Color.White;
                item.ImageIndex = 1;
            }

            if (!check)
            {
                int h = index;
                object[] objar = new object[2];
                objar[0] = (h + 1).ToString("000");

                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label != "")
                    {
                        objar[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].Label;
                    }
                    else
                    {
                        objar[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110) + " " + (h + 1).ToString("000");
                    }
                }
                else
                    objar[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110) + " " + (h + 1).ToString("000");

                int image_index = 1;
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[IndexRepeater].Action[h].ActionElement.What == 255)
                    image_index = 3;
                var list_item = new ListViewItem(objar[1].ToString(), image_index);
                list_item.Tag = index.ToString();
                // The item is marked selected before it is added, and inAdd is held true during
                // the Add. The handler therefore returns early, so oldRow stays unchanged and
                // neither FormToStruct nor StructToForm runs.
                list_item.Selected = true;
                inAdd = true;
                lw.Items.Add(list_item);
                inAdd = false;
            }

        }

        /// <summary>
        /// Takes the first selected item and reads its slot index from the Tag. A change that
        /// leaves nothing selected keeps i at -1 and does nothing. Going from slot 4 to slot 9
        /// calls FormToStruct(4), sets oldRow to 9, then calls StructToForm(9).
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inAdd)
            {
                ListView tx = (ListView)sender;
                int i = -1;
                foreach (ListViewItem item in tx.Items)
                {
                    if (item.Selected)
                    {
                        i = item.Index;
                        i = Convert.ToInt32(item.Tag);
                        break;
                    }
                }
                if (i >= 0)
                {
                    if (oldRow >= 0)
                    {
                        // Saving must come before StructToForm(i), otherwise the edits to the old
                        // slot would be lost when the form shows the new slot's data.
                        FormToStruct(oldRow);
                        oldRow = i;
                    }
                    else
                        oldRow = i;

                    StructToForm(i);

                }

            }


        }

    }
}
