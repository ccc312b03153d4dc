/*
 * Edits the list of actions stored for one node of the global RAM structure, addressed as
 * LanCluster[_A[0]].Nodo[_A[1]]. The constructor copies the main form's state and fills the zone
 * grid. RiempiListAction lists the node's 100 action slots. Selecting a row saves the form into
 * the previously edited slot with FormToStruct and loads the new one with StructToForm, and oldRow
 * holds the slot being edited between those calls. The same save runs when the handle is destroyed
 * or the parent form closes. AssegnaAction writes oldRow into the object that the main form's
 * pubCommnLine points at, and riempiComboHow fills combo boxes with value/description pairs chosen
 * by a key string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucActionIAS : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// When true, OnHandleDestroyed writes the row being edited back into the structure; when
        /// false, leaving the control discards unsaved form values.
        /// </summary>
        public bool AggiornaStruttura = true;
        /// <summary>
        /// This instance is replaced in the constructor by the main form's object, so string
        /// lookups use the main form's string table.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A carries the indices: A[0] selects the cluster and A[1] the node within it, and every
        /// structure access here goes through them. The ref parameters are read once into fields,
        /// and the control works through those fields afterwards.
        /// </summary>
        public ucActionIAS(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();

            _Main = Main;

            _Ram_Globale = Ram_Globale;

            _A = A;


            // Copied once at construction; it decides whether AssegnaAction writes the on/start
            // field (0) or the off/stop field (1).
            OnOff = _Main.OnOff;

            _DatiGlobali = _Main._DatiGlobali;

            // Language strings and styling are applied before the zone grid is filled with the
            // node's SystemZonesNum.
            ImpostaLingua();
            setGraphics();

            RiempiGridMatrix(ref dgZone, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum);
        }

        /// <summary>
        /// Applies the shared default colours, button style and table style to the panels, list and
        /// both grids, then refreshes and invalidates so the new look is painted at once.
        /// </summary>
        private void setGraphics()
        {
            AnchiseGraphics.SetDefaultColor(this.pnlMain);
            AnchiseGraphics.SetDefaultColor(this.flpTitle);
            AnchiseGraphics.SetDefaultColor(this.pnlLeft);
            AnchiseGraphics.SetDefaultColor(this.listAction);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnNew);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnDelete);

            AnchiseGraphics.SetDefaultTable(dgAction, true, false);
            AnchiseGraphics.SetDefaultTable(dgZone, true, false);

            this.Refresh();
            this.Invalidate();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The check oldRow >= 0 skips the save when no row has ever been selected, because
            // FormToStruct needs a valid slot index.
            if (AggiornaStruttura) if (!(oldRow < 0)) { FormToStruct(oldRow); } // Return current values before leaving  (only by exit from panel)
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Writes the current action number (oldRow) into the object that started a quick creation.
        /// It runs only when isQuickNew is 1 and pubCommnLine.indice is not negative.
        /// pubCommnLine.tipo picks the object type, and loopModulo, loopOnModulo and indice index
        /// into it. For example, oldRow 4 with OnOff 1 on a timer sets StopActionId to 4.
        /// Convert.ToUInt16 throws OverflowException if oldRow is still -1, so a row must have been
        /// selected first.
        /// </summary>
        public void AssegnaAction()
        {
            if (isQuickNew == 1)
            {
                if (!(_Main.pubCommnLine.indice < 0))
                {
                    switch (_Main.pubCommnLine.tipo)
                    {
                        // Loop devices take three indices: loopModulo selects the module,
                        // loopOnModulo the loop on it, and indice the device.
                        case TypePanel.tpObj_LAN_CommLine_Loop:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID = System.Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Main.pubCommnLine.loopModulo].LoopPrg[_Main.pubCommnLine.loopOnModulo].Device[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID = System.Convert.ToUInt16(oldRow);
                            break;
                        // NAC and I/O lines take only the module (loopModulo) and the line
                        // (indice).
                        case TypePanel.tpObj_LAN_CommLine_Nac:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OnActionID = System.Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Main.pubCommnLine.loopModulo].NacPrg[_Main.pubCommnLine.indice].CommonLinePrg.OffActionID = System.Convert.ToUInt16(oldRow);
                            break;
                        case TypePanel.tpObj_LAN_CommLine_Io:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OnActionID = System.Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Main.pubCommnLine.loopModulo].LinePrg[_Main.pubCommnLine.indice].OffActionID = System.Convert.ToUInt16(oldRow);
                            break;
                        // Equations and timers sit directly on the node, so indice alone picks the
                        // entry.
                        case TypePanel.tpObj_LAN_CommLine_Equation:
                            if (OnOff == 0)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OnActionId = System.Convert.ToUInt16(oldRow);
                            }
                            if (OnOff == 1)
                            {
                                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Equation[_Main.pubCommnLine.indice].OffActionId = System.Convert.ToUInt16(oldRow);
                            }
                            break;
                        case TypePanel.tpObj_LAN_CommLine_Timer:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StartActionId = System.Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Timers[_Main.pubCommnLine.indice].StopActionId = System.Convert.ToUInt16(oldRow);
                            break;
                        // Buttons have a single action field, so only OnOff 0 writes. The display
                        // index comes from _Main.IndexRepeater, not from this control's
                        // IndexRepeater field.
                        case TypePanel.tpObj_LAN_CommLine_Button:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[_Main.IndexRepeater].Button[_Main.pubCommnLine.indice].ActionId = System.Convert.ToUInt16(oldRow);
                            break;
                        // Mimic inputs use loopOnModulo for the mimic board and indice for the
                        // input.
                        case TypePanel.tpObj_LAN_CommLine_Mimic:
                            if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_Main.pubCommnLine.loopOnModulo].MimicInputPrg[_Main.pubCommnLine.indice].OnActionId = System.Convert.ToUInt16(oldRow);
                            if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_Main.pubCommnLine.loopOnModulo].MimicInputPrg[_Main.pubCommnLine.indice].OffActionId = System.Convert.ToUInt16(oldRow);
                            break;
                        // The model string decides the target. The two listed models use the
                        // Extinguish array indexed by loopModulo, and any other model uses the
                        // single ExtinguishCompact. Both OnOff values write ActionOnExt.
                        case TypePanel.tpObj_LAN_CommLine_Estinguenti:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnExt = System.Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt = System.Convert.ToUInt16(oldRow);
                            }
                            break;
                        // Same model switch as above, writing the ActionOnPreExt field for either
                        // OnOff value.
                        case TypePanel.tpObj_LAN_CommLine_Estinguenti_PreAllarme:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnPreExt = System.Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt = System.Convert.ToUInt16(oldRow);
                            }
                            break;
                        // Same model switch, writing ActionOnAutoExt.
                        case TypePanel.tpObj_LAN_CommLine_Estinguenti_AutoEstinzione:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnAutoExt = System.Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt = System.Convert.ToUInt16(oldRow);
                            }
                            break;
                        // Same model switch, writing ActionOnManualExt.
                        case TypePanel.tpObj_LAN_CommLine_Estinguenti_AzManualeInAllarme:
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Main.pubCommnLine.loopModulo].PanelOnly.ActionOnManualExt = System.Convert.ToUInt16(oldRow);
                            }
                            else
                            {
                                if (OnOff == 0) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = System.Convert.ToUInt16(oldRow);
                                if (OnOff == 1) _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt = System.Convert.ToUInt16(oldRow);
                            }
                            break;
                        // These types take no action assignment here, so the structure is left
                        // unchanged for them.
                        case TypePanel.tpObj_LAN_CommLine_OnDelay:
                            break;
                        case TypePanel.tpObj_LAN_CommLine_OffDelay:
                            break;
                        case TypePanel.tpObj_LAN_CommLine_Sender:
                            break;
                        case TypePanel.tpObj_LAN_CommLine_Receiver:
                            break;
                        case TypePanel.tpObj_LAN_CommLine_Corse:
                            break;
                        case TypePanel.tpObj_LAN_CommLine_CielNode:
                            break;
                        case TypePanel.tpObj_LAN_CommLine_GroupOut:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Must be 1 for AssegnaAction to write anything; any other value makes that method do
        /// nothing.
        /// </summary>
        public int isQuickNew = 0;
        public int OnOff = 0;
        public int IndexRepeater = 0;

        private bool isZoneSelected = false;

        //Analizza se ho aggiunto la action o meno
        public List<int> nextAction = new List<int>();

        //parametri x gestione switch tra le due liste
        public int oldRow = -1;
        /// <summary>
        /// Set around the Add call in AddList so that listView1_SelectedIndexChanged ignores
        /// selection events raised while the item is inserted.
        /// </summary>
        public bool inAdd = false;

        public int freeAction = -1;

        /// <summary>
        /// Closing the parent form runs the same save path as handle destruction, so the edited row
        /// is written back even if the handle outlives the form.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e) { OnHandleDestroyed(new EventArgs()); }

        /// <summary>
        /// Measures the text on a throwaway 1x1 bitmap, then draws it on a bitmap of the measured
        /// size, with sizes truncated (52.7 becomes 52). The returned image belongs to the caller,
        /// who must dispose it.
        /// </summary>
        private Image DrawText(String text, System.Drawing.Font font, System.Drawing.Color textColor, System.Drawing.Color backColor)
        {
            //first, create a dummy bitmap just to get a graphics object
            Image img = new Bitmap(1, 1);
            Graphics drawing = Graphics.FromImage(img);
            //measure the string to see how big the image needs to be
            SizeF textSize = drawing.MeasureString(text, font);
            //free up the dummy image and old graphics object
            img.Dispose();
            drawing.Dispose();
            //create a new image of the right size
            img = new Bitmap((int)textSize.Width, (int)textSize.Height);
            drawing = Graphics.FromImage(img);
            //paint the background
            drawing.Clear(backColor);
            //create a brush for the text
            Brush textBrush = new SolidBrush(textColor);
            drawing.DrawString(text, font, textBrush, 0, 0);
            drawing.Save();
            textBrush.Dispose();
            drawing.Dispose();
            return img;
        }

        /// <summary>
        /// Clears the list and adds one item for each of the 100 ActionIAS slots, indices 0 to 99.
        /// The text is the slot's label, or a localized default followed by the three-digit slot
        /// number. Each slot's NextAction is also appended to nextAction, which is not cleared
        /// here, so repeated calls add to it.
        /// </summary>
        public void RiempiListAction(ref System.Windows.Forms.ListView lw, byte nCent, byte LoopNum)
        {
            lw.Items.Clear();

            for (int i = 0; i < 100; i++)
            {
                Object[] array = new Object[2];
                // The display number is one-based: slot i = 6 shows as "007".
                int sonIndex = i + 1;
                array[0] = sonIndex.ToString("000");
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label != null))
                {
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label != ""))
                    {
                        // A labelled slot shows its label followed by its one-based number, so
                        // label "Pump" in slot 2 gives "Pump (3)".
                        array[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label + " (" + Convert.ToString(i + 1) + ")";
                    }
                    else
                    {
                        array[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + sonIndex.ToString("000");
                    }
                }
                else array[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + sonIndex.ToString("000");


                int ImgIndex = 1;
                // Image 3 marks slots whose action type is NOTUSED; every other slot gets image 1.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].ActionElement.What == StructAction.Azione.NOTUSED) ImgIndex = 3;


                ListViewItem itemx = new ListViewItem(array[1].ToString(), ImgIndex);

                // The Tag keeps the zero-based slot index as a string, and the handlers parse it
                // back with Convert.ToInt32 to find the slot.
                itemx.Tag = i.ToString();

                lw.Items.Add(itemx);


                // NextAction values of 65535 are not collected, so only slots that point onward
                // add to nextAction.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction != 65535)
                    nextAction.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction);
            }
            // Fallback for an empty list: only slot 0 is added. Its text has no "(n)" suffix, and
            // its image index is i + 1, which is 2.
            if (listAction.Items.Count == 0)
            {
                int i = 0;
                Object[] array = new Object[2];
                int sonIndex = i + 1;
                array[0] = sonIndex.ToString("000");
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label != "")
                    {
                        array[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label;
                    }
                    else
                    {
                        array[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + sonIndex.ToString("000");
                    }
                }
                else array[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + sonIndex.ToString("000");


                ListViewItem itemx = new ListViewItem(array[1].ToString(), i + 1);

                itemx.Tag = i.ToString();

                lw.Items.Add(itemx);
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction != 65535)
                    nextAction.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].NextAction);
            }
        }

        //new per evitare che il sistema apra le action
        public void AddList(ref System.Windows.Forms.ListView lw, int index)
        {
            // Looks for an item whose Tag equals index, so the check is by slot number and not by
            // list position.
            bool esiste = false;
            foreach (ListViewItem litem in lw.Items)
            {
                if (Convert.ToInt32(litem.Tag.ToString()) == index) { esiste = true; break; }
            }

            // Every item is reset to a white background and image 1, whether or not the slot was
            // found.
            foreach (ListViewItem lt in lw.Items)
            {
                lt.BackColor = Color.White;
                lt.ImageIndex = 1;
            }

            // Only a missing slot is added. For example, index 9 gives Tag "9", and with no label
            // the text ends in "010".
            if (!esiste)
            {
                int i = index;
                Object[] array = new Object[2];
                int sonIndex = i + 1;
                array[0] = sonIndex.ToString("000");
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label != null)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label != "")
                    {
                        array[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label;
                    }
                    else
                    {
                        array[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + sonIndex.ToString("000");
                    }
                }
                else array[1] = StringheFunct.CercaStringa(204, _DatiGlobali.StringheGlobali, 110, true) + " " + sonIndex.ToString("000");

                ListViewItem itemx = new ListViewItem(array[1].ToString(), 1);

                itemx.Tag = index.ToString();
                itemx.Selected = true;
                // The new item is marked selected before insertion, and inAdd keeps the selection
                // handler from saving or loading while it goes in.
                inAdd = true;
                lw.Items.Add(itemx);
                inAdd = false;

            }
        }

        /// <summary>
        /// Handles a selection change while no AddList insertion is under way. It takes the first
        /// selected item and reads its slot from the Tag, overwriting the list position just read.
        /// If nothing is selected, it does nothing.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inAdd)
            {
                ListView lw = (ListView)sender;
                //metto in apri la scelta (solo x le action così ho coscienza della riepetutizzata)
                int selitems = -1;
                foreach (ListViewItem litem in lw.Items)
                {
                    if (litem.Selected) { selitems = litem.Index; selitems = Convert.ToInt32(litem.Tag.ToString()); break; }
                }
                if (!(selitems < 0))
                {
                    // The order matters: FormToStruct runs before oldRow changes, so edits land in
                    // the previous slot. For example, while editing slot 3, clicking slot 7 runs
                    // FormToStruct(3), sets oldRow to 7, then calls StructToForm(7).
                    if (!(oldRow < 0)) { FormToStruct(oldRow); oldRow = selitems; }
                    else oldRow = selitems;

                    StructToForm(selitems);
                }
            }
        }

        /// <summary>
        /// Builds a two-column table (Valore, Descrizione) for the key What and binds it to cmb.
        /// Integer values are stored as strings because the Valore column is typed string. An
        /// unrecognised key binds an empty table.
        /// </summary>
        public void riempiComboHow(ref System.Windows.Forms.ComboBox cmb, string What)
        {
            DataTable tabella = new DataTable();
            tabella.Columns.Add(new DataColumn("Valore", typeof(string)));
            tabella.Columns.Add(new DataColumn("Descrizione", typeof(string)));

            // aggiungi appends one value/description row, and testo looks up a localized string by
            // section and id.
            Action<object, string> aggiungi = (valore, descrizione) => tabella.Rows.Add(new object[] { valore, descrizione });
            Func<int, int, string> testo = (sezione, id) => StringheFunct.CercaStringa(sezione, _DatiGlobali.StringheGlobali, id, true);

            // Uses the panel chosen in cmbPanel. When nothing is chosen or the value is 0, it
            // falls back to this control's node, _A[1]. Convert.ToByte throws on a value above 255
            // or a non-numeric one.
            Func<byte> pannelloSelezionato = () =>
            {
                byte pannello = 0;
                if (cmbPanel.SelectedValue != null) pannello = System.Convert.ToByte(cmbPanel.SelectedValue.ToString());
                if (pannello == 0) pannello = System.Convert.ToByte(_A[1]);
                return pannello;
            };

            // The values "0" and "255" are used as the cluster index directly. Any other value is
            // mapped through indiceClusterFromCombo. With no selection, cluster 0 is returned.
            Func<byte> clusterSelezionato = () =>
            {
                byte cluster = 0;
                if (cmbCluster.SelectedValue != null)
                {
                    string valore = cmbCluster.SelectedValue.ToString();
                    if (valore == "0" || valore == "255") cluster = System.Convert.ToByte(valore);
                    else cluster = indiceClusterFromCombo(System.Convert.ToByte(valore));
                }
                return cluster;
            };

            if (What == "For")
            {
                // The first entry carries the value 65535, the same value RiempiListAction skips
                // when collecting NextAction.
                aggiungi("65535", testo(204, 120));
                aggiungi("0", testo(204, 121));
            }
            else if (What == "0" || What == "EXT-0")
            {
                aggiungi("0", testo(204, 122));
                aggiungi("1", testo(204, 123));
            }
            else if (What == "4")
            {
                aggiungi("0", testo(204, 124));
                aggiungi("1", testo(204, 125));
                aggiungi("2", testo(204, 126));
            }
            else if (What == "5")
            {
                // The first entry has value 15 and is followed by 0 to 3, so list position does
                // not match value here.
                aggiungi("15", testo(204, 124));
                aggiungi("0", testo(204, 127));
                aggiungi("1", testo(204, 128));
                aggiungi("2", testo(204, 129));
                aggiungi("3", testo(204, 130));
            }
            else if (What == "5-G>240" || What == "5-G<240")
            {
                aggiungi("0", testo(204, 124));
                aggiungi("1", testo(204, 131));
            }
            else if (What == "13")
            {
                aggiungi("0", testo(204, 133));
                aggiungi("1", testo(204, 134));
            }
            else if (What == "14" || What == "15")
            {
                aggiungi("0", testo(204, 135));
                aggiungi("1", testo(204, 136));
                aggiungi("2", testo(204, 137));
                aggiungi("3", testo(204, 138));
            }
            else if (What == "ForCODE")
            {
                aggiungi("CONTACTID", testo(204, 139));
                aggiungi("SIA-IP", testo(204, 140));
            }
            else if (What == "16-IDX")
            {
                byte pannello = pannelloSelezionato();
                byte cluster = clusterSelezionato();
                // Only enrolled modules are listed, and each value is the module index, so gaps
                // can appear. With modules 0 and 2 enrolled, the values are 0 and 2 and the labels
                // end in "1" and "3".
                for (int id = 0; id < AnchiseGeneral.MAX_NUM_IFAMAMP_MODULE; id++)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[pannello].IFAMAMPModulePrg[id].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        aggiungi(id, _Ram_Globale.LanCluster[cluster].Nodo[pannello].IFAMAMPModulePrg[id].Label + " " + testo(512, 106) + " " + (id + 1).ToString());
                    }
                }
            }
            else if (What == "16-FOR")
            {
                aggiungi("0", testo(509, 105));
                aggiungi("1", testo(509, 106));
                aggiungi("2", testo(509, 107));
            }
            else if (What == "17-HOW")
            {
                // Lists value 1 before value 0, so the first position holds value 1.
                aggiungi("1", testo(509, 108));
                aggiungi("0", testo(509, 109));
            }
            else if (What == "18-HOW")
            {
                aggiungi("0", testo(509, 110));
                aggiungi("1", testo(509, 111));
            }
            else if (What == "18-IDX-TIMER")
            {
                byte pannello = pannelloSelezionato();
                byte cluster = clusterSelezionato();
                // Lists every timer of the chosen cluster and panel, with no enrollment check,
                // shown one-based after the timer's label.
                for (int timer = 0; timer < AnchiseGeneral.MAX_NUM_TIMER; timer++)
                {
                    aggiungi(timer, _Ram_Globale.LanCluster[cluster].Nodo[pannello].TimersIAS[timer].Label + " " + (timer + 1).ToString());
                }
            }
            else if (What == "18-IDX-PERTIMER")
            {
                // Five periods, values 0 to 4, shown as 1 to 5.
                for (int periodo = 0; periodo < 5; periodo++)
                {
                    aggiungi(periodo, testo(508, 111) + " " + (periodo + 1).ToString());
                }
            }
            else if (What == "19-HOW")
            {
                aggiungi("0", testo(509, 112));
                aggiungi("1", testo(509, 113));
                aggiungi("2", testo(509, 114));
                aggiungi("3", testo(509, 115));
            }
            else if (What == "19-IDX")
            {
                aggiungi("0", testo(509, 116));
                aggiungi("1", testo(509, 117));
                aggiungi("2", testo(509, 118));
                aggiungi("3", testo(509, 119));
            }

            // Binding shows Descrizione to the user, while SelectedValue returns the matching
            // Valore string.
            cmb.DataSource = tabella;
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }
    }
}
