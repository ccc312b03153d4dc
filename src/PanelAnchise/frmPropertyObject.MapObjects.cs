/*
 * Copies one map object of a display (a bitmap, a label or a button) between the shared
 * configuration structure `_Ram_Globale` and this property dialog's controls, and fills the
 * dialog's combo boxes. Loading goes through the `StructMapObjectToForm` overloads. Saving goes
 * through the `FormToStructMapObject` overloads, which `btnOk_Click`, `SaveObject` and
 * `btnStartActionID_Click` call with a `ref` to the element picked by `_A`, `IndexRepeater` and
 * `_index`. `_type` and `DisplayIAS` choose the kind of object and whether the standard display or
 * the IAS display is targeted. Label colours are stored as a uint with red in the low byte, and
 * the two colour helpers pack and unpack it in that order.
 */
using static PanelAnchise.AnchiseGeneral;
using MetroFramework.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class frmPropertyObject : Form
    {
        /// <summary>
        /// Loads a bitmap object into the form: size, clamped position, the "set" image, then the
        /// fix-image and mask state. The empty catch means any exception silently skips every step
        /// after it. Programmatic `SelectedValue` changes do not raise `SelectionChangeCommitted`,
        /// so the handlers are called by hand to run their side effects.
        /// </summary>
        private void StructMapObjectToForm(T_CustomBitmapPrg MapObj)
        {
            try
            {
                nudH.Value = Convert.ToDecimal(MapObj.ySize);
                nudW.Value = Convert.ToDecimal(MapObj.xSize);

                // A negative stored position is shown as 0 in the spinner.
                if (MapObj.xPos < 0) MapObj.xPos = 0;

                nudX.Value = Convert.ToDecimal(MapObj.xPos);

                if (MapObj.yPos < 0) MapObj.yPos = 0;

                nudY.Value = Convert.ToDecimal(MapObj.yPos);

                cmbIdBmpSet.SelectedValue = MapObj.IdBmpSet;
                cmbIdBmpSet_SelectionChangeCommitted(cmbIdBmpSet, EventArgs.Empty);

                metroRadioButton2.Checked = true;

                if (!DisplayIAS)
                {
                    // On a repeater display (`IndexRepeater` > 0) only the fix-image box is
                    // checked, and the early return skips `StructToForm` and the unset image. A
                    // negative `IndexRepeater` matches neither branch and goes straight to
                    // `StructToForm`.
                    if (IndexRepeater > 0)
                    {
                        ckbFixImage.Checked = true;
                        return;
                    }
                    else if (IndexRepeater == 0)
                    {
                        cmbIdBmpUnset.SelectedValue = MapObj.IdBmpUnset;
                        cmbIdBmpUnset_SelectionChangeCommitted(cmbIdBmpUnset, EventArgs.Empty);

                        // The mask test reads the bitmap at `_index` in `_Ram_Globale`, not the
                        // `MapObj` parameter. The image is treated as fixed only when both
                        // `BmsRegister` and `Mask` are 0. Example: `IsPanel` = 1 with
                        // `BmsRegister` = 0 and `Mask` = 5 leaves the box as it was.
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 1)
                        {
                            if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister == 0 && this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask == 0)
                            {
                                visibilitaMask(0);
                                ckbFixImage.Checked = true;
                            }
                        }
                        else
                        {
                            if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "REPEATER-HORNET")
                            {
                                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister == 0 && this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask == 0)
                                {
                                    visibilitaMask(0);
                                    ckbFixImage.Checked = true;
                                }
                            }
                            else
                            {
                                ckbFixImage.Checked = true;
                            }

                        }


                    }

                    StructToForm();

                    // `StructToForm` runs before this, so the mask is hidden again whenever the
                    // box ended up checked.
                    if (ckbFixImage.Checked) visibilitaMask(0);
                }
                else
                {
                    // The IAS display has no repeater split: the unset image is always loaded and
                    // the fix-image box is set both ways, from the IAS bitmap's `BmsRegister` and
                    // `Mask`.
                    cmbIdBmpUnset.SelectedValue = MapObj.IdBmpUnset;
                    cmbIdBmpUnset_SelectionChangeCommitted(cmbIdBmpUnset, EventArgs.Empty);

                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister == 0 && this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask == 0)
                    {
                        visibilitaMask(0);
                        ckbFixImage.Checked = true;
                    }
                    else
                    {
                        ckbFixImage.Checked = false;
                    }

                    StructToFormIAS();
                    return;

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Loads a label's position, text, font-size index and colour. A `Stile.Font` value outside
        /// `cmbDimension`'s item range throws, and the catch then skips the colour.
        /// </summary>
        private void StructMapObjectToForm(T_CustomLabelPrg MapObj)
        {
            try
            {
                if (MapObj.xPos < 0) MapObj.xPos = 0;

                nudX.Value = Convert.ToDecimal(MapObj.xPos);

                if (MapObj.yPos < 0) MapObj.yPos = 0;

                nudY.Value = Convert.ToDecimal(MapObj.yPos);
                txtTesto.Text = MapObj.Label;

                cmbDimension.SelectedIndex = MapObj.Stile.Font;
                pnlColor.BackColor = UIntToColor(MapObj.Color);
                pnlColor.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Packs the colour as A in bits 24–31, B in 16–23, G in 8–15 and R in 0–7. Example: opaque
        /// red (A 255, R 255) gives 0xFF0000FF.
        /// </summary>
        private uint ColorToUInt(Color color)
        {
            return (uint)((color.A << 24) | (color.B << 16) | (color.G << 8) | (color.R << 0));
        }

        /// <summary>
        /// Converte un intero in un colore.
        /// </summary>
        /// <param name="color">Colore in uint da convertire.</param>
        /// <returns>Ritorna System.Drawing.Color a partire da quel uint.</returns>
        private Color UIntToColor(uint color)
        {
            // Despite the local names, `r` holds the blue byte and `b` the red byte. Passing them
            // as `(a, b, g, r)` to `FromArgb` reverses `ColorToUInt` exactly. Example: 0xFF0000FF
            // gives a = 255 and b = 255, so the result is opaque red.
            byte a = (byte)(color >> 24);
            byte r = (byte)(color >> 16);
            byte g = (byte)(color >> 8);
            byte b = (byte)(color >> 0);
            return Color.FromArgb(a, b, g, r);
        }

        /// <summary>
        /// Writes a button's fields from the form. A null `SelectedValue` converts to 0. No
        /// selection in `cmbLevel` (index -1) makes `Convert.ToByte` throw, and the catch then
        /// leaves the earlier fields written and `Flags.Level` unchanged.
        /// </summary>
        private void FormToStructMapObject(ref T_CustomButtonPrg MapObj)
        {
            try
            {
                MapObj.ySize = Convert.ToUInt16(nudH.Value);
                MapObj.xSize = Convert.ToUInt16(nudW.Value);
                MapObj.xPos = Convert.ToUInt16(nudX.Value);
                MapObj.yPos = Convert.ToUInt16(nudY.Value);
                MapObj.Label = txtTesto.Text;
                MapObj.ActionId = Convert.ToUInt16(cmbActionID_ON.SelectedValue);

                MapObj.BitMapNumber = Convert.ToUInt16(cmbBitMapNumber.SelectedValue);
                MapObj.Flags.Level = Convert.ToByte(cmbLevel.SelectedIndex);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Trasferisce da Form a Struttura
        /// </summary>
        /// <param name="MapObj"></param>
        private void FormToStructMapObject(ref T_CustomBitmapPrg MapObj)
        {
            // There is no try here, so a conversion failure goes to the caller. `btnOk_Click`
            // catches it; `SaveObject` does not.
            MapObj.ySize = Convert.ToUInt16(nudH.Value);
            MapObj.xSize = Convert.ToUInt16(nudW.Value);
            MapObj.xPos = Convert.ToUInt16(nudX.Value);
            MapObj.yPos = Convert.ToUInt16(nudY.Value);
            MapObj.IdBmpSet = Convert.ToByte(cmbIdBmpSet.SelectedValue);

            // On a repeater display the unset image is forced to equal the set image.
            if (IndexRepeater > 0)
                MapObj.IdBmpUnset = Convert.ToByte(cmbIdBmpSet.SelectedValue);
            else
            {
                MapObj.IdBmpUnset = Convert.ToByte(cmbIdBmpUnset.SelectedValue);
                // Example: a non-panel node of model "REPEATER-HORNET" keeps the separate unset
                // image. Any other model on a non-panel node or a repeater cluster gets unset =
                // set.
                if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 0 || this._Ram_Globale.LanCluster[_A[0]].IsRepeater)
                {
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "REPEATER-HORNET")
                    {
                        MapObj.IdBmpUnset = Convert.ToByte(cmbIdBmpSet.SelectedValue);
                    }
                }
            }
            // The rest of the form is stored after the map fields, through the helper for the
            // display that matches `DisplayIAS`.
            if (!DisplayIAS) FormToStruct();
            else FormToStruct_DisplayIAS();
        }

        /// <summary>
        /// Trasferisce da Form a Struttura
        /// </summary>
        /// <param name="MapObj"></param>
        private void FormToStructMapObject(ref T_CustomLabelPrg MapObj)
        {
            MapObj.xPos = Convert.ToUInt16(nudX.Value);
            MapObj.yPos = Convert.ToUInt16(nudY.Value);
            MapObj.Label = txtTesto.Text;
            MapObj.Color = ColorToUInt(pnlColor.BackColor);
            // A selection index of -1 (nothing chosen) keeps the previous font.
            if (cmbDimension.SelectedIndex >= 0) MapObj.Stile.Font = Convert.ToByte(cmbDimension.SelectedIndex);
        }

        /// <summary>
        /// Ok!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // `_type` "0", "1" and "2" pick button, bitmap and label. Any other value writes
            // nothing. Each element is passed by `ref`, so it is updated in place inside
            // `_Ram_Globale`.
            try
            {
                if (!DisplayIAS)
                {
                    if (_type == "0")
                    {
                        FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Button[_index]);
                    }
                    else if (_type == "1")
                    {
                        FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index]);
                    }
                    else if (_type == "2")
                    {
                        FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Label[_index]);
                    }

                }
                else
                {
                    if (_type == "0")
                    {
                        FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Button[_index]);
                    }
                    else if (_type == "1")
                    {
                        FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index]);
                    }
                    else if (_type == "2")
                    {
                        FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Label[_index]);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Runs even when the save threw inside the try, so the dialog still returns OK.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// Same dispatch as `btnOk_Click`, but it writes into `_Main._Ram_Globale`, has no try, and
        /// closes with `DialogResult.Cancel`.
        /// </summary>
        public void SaveObject()
        {
            if (!DisplayIAS)
            {
                if (_type == "0")
                {
                    FormToStructMapObject(ref _Main._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Button[_index]);
                }
                else if (_type == "1")
                {
                    FormToStructMapObject(ref _Main._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index]);
                }
                else if (_type == "2")
                {
                    FormToStructMapObject(ref _Main._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Label[_index]);
                }
            }
            else
            {
                if (_type == "0")
                {
                    FormToStructMapObject(ref _Main._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Button[_index]);
                }
                else if (_type == "1")
                {
                    FormToStructMapObject(ref _Main._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index]);
                }
                else if (_type == "2")
                {
                    FormToStructMapObject(ref _Main._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Label[_index]);
                }
            }
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            this.Close();
        }

        /// <summary>
        /// Delete Stato 1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelStato1_Click(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            // The target text box is named after the button's last character. Example:
            // "btnDelStato1" clears "txtImgStato1". The search includes nested controls and takes
            // the first match, so that text box must exist.
            TextBox txt = (TextBox)Controls.Find("txtImgStato" + bt.Name.ToString().Substring((bt.Name.ToString().Length - 1), 1), true)[0];
            txt.Text = "";
        }

        private void frmPropertyObject_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) this.Close();
        }

        /// <summary>
        /// Edit action ID in use
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartActionID_Click(object sender, EventArgs e)
        {
            // Stays -1 only when the conversion throws; a null selection converts to 0.
            int i = -1;
            try
            {
                i = Convert.ToInt32(cmbActionID_ON.SelectedValue);
            }
            catch (Exception)
            {
            }
            if (!DisplayIAS)
            {
                // The button's current form values are stored into `_Ram_Globale` before the
                // action dialog, which is given that structure by `ref`, opens.
                FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Button[_index]);

                var form = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, IndexRepeater, i, _Main.ModalitaIAS);
                form.ShowDialog();

                // `RiempiAzione` runs on the combo before the dialog's `IndexAction` is selected
                // in it, so that index must be among the combo's values.
                RiempiAzione(ref cmbActionID_ON);
                cmbActionID_ON.SelectedValue = form.IndexAction;
            }
            else
            {
                FormToStructMapObject(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Button[_index]);

                var form = new FormDialogActionIAS(ref _Ram_Globale, _A, _DatiGlobali, IndexRepeater, i);
                form.ShowDialog();

                RiempiAzione(ref cmbActionID_ON);
                cmbActionID_ON.SelectedValue = form.IndexAction;
            }
        }

        /// <summary>
        /// Select Text Color!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlColor_Click(object sender, EventArgs e)
        {
            ColorDialog frm = new ColorDialog();
            frm.Color = pnlColor.BackColor;
            // The dialog result is not checked. The panel is assigned `frm.Color`, which starts as
            // the current panel colour.
            frm.ShowDialog();
            pnlColor.BackColor = frm.Color;
            pnlColor.Refresh();
        }

        private void cmbPanel_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The first assignment is overwritten. `_A[1]` is used only as a fallback when the
            // selected value is 0 or null, which converts to 0. A value above 255 throws
            // `OverflowException`.
            byte _P = Convert.ToByte(_A[1]);
            _P = Convert.ToByte(cmbPanel.SelectedValue);
            if (_P == 0) _P = Convert.ToByte(_A[1]);

            // PRAESIDIA and PRAESIDIA-ULTRA nodes get the full operand list, other models the
            // COMPACT one, and the IAS display its own list.
            if ((this._Ram_Globale.LanCluster[_A[0]].Nodo[_P].MODELLO == "PRAESIDIA" || this._Ram_Globale.LanCluster[_A[0]].Nodo[_P].MODELLO == "PRAESIDIA-ULTRA") && DisplayIAS == false)
                RiempiComboOperandi(ref cmbRegistro, "");
            else if (DisplayIAS == false) RiempiComboOperandi_COMPACT(ref cmbRegistro, "");
            else RiempiComboOperandiIAS(ref cmbRegistro);

            // Preselects the entry whose value is "65535", if the list has one.
            cmbRegistro.SelectedValue = "65535";

            // A PRAESIDIA-MICRO node retags the two buttons to "TERMINALI" and "LINE" and swaps
            // their images. Other models keep whatever tags and images were already set.
            if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_P].MODELLO == "PRAESIDIA-MICRO")
            {
                btnPunti.Tag = "TERMINALI";
                btnPunti.BackgroundImage = imgButton.Images[9];

                btnLoop.Tag = "LINE";
                btnLoop.BackgroundImage = imgButton.Images[8];

            }

            // Updates the dependent combo boxes from the preselected register, then calls the
            // register handler by hand, since setting `SelectedValue` in code does not raise
            // `SelectionChangeCommitted`.
            updateComboBoxes(Convert.ToInt32(cmbRegistro.SelectedValue));
            cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
        }

        /// <summary>
        /// Both columns are string-typed, so integer indices are stored as text. `SelectedValue`
        /// then returns a string such as "5".
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            System.Data.DataColumn dc = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn dc1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);

            object[] o = new object[2];
            // Nodes of any model other than PRAESIDIA-MICRO list all 1000 zones, 0–999, by label,
            // with no filtering.
            if (this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                for (int i = 0; i < 1000; i++)
                {
                    o = new object[2];
                    o[0] = i;
                    o[1] = this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Zone[i].Label;

                    ds.Tables[0].Rows.Add(o);
                }
            }
            else
            {
                // On PRAESIDIA-MICRO, indices 0–10 are always candidates. Each further block of 15
                // (11–25, 26–40, 41–55, 56–70) needs its expansion slot 0–3 to have a nonzero
                // Type.
                for (byte i = 0; i < 71; i++)
                {
                    bool VisZona = false;
                    if (i >= 11 && i <= 25 && this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                    {
                        VisZona = true;
                    }
                    else if (i >= 26 && i <= 40 && this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                    {
                        VisZona = true;
                    }
                    else if (i >= 41 && i <= 55 && this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                    {
                        VisZona = true;
                    }
                    else if (i >= 56 && i <= 70 && this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                    {
                        VisZona = true;
                    }
                    else if (i < 11)
                    {
                        VisZona = true;
                    }

                    if (VisZona)
                    {
                        // Only candidates whose terminal type is 3 are added, labelled with a
                        // 1-based number. Example: i = 12, with expansion 0 present and type 3,
                        // adds value "12" shown as the line label followed by " 13".
                        if (this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == 3)
                        {
                            o = new object[2];
                            o[0] = i;
                            o[1] = this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(o);
                        }
                    }
                }
            }

            // `DataSource` is set before `DisplayMember` and `ValueMember`. Binding code can then
            // rely on the "Indice" values.
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Builds the same two-column string table as `RiempiComboZona`, one row per group of the
        /// chosen panel, with no model-specific filtering.
        /// </summary>
        public void RiempiComboGruppo(ref ComboBox cb, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            System.Data.DataColumn dc = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn dc1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));

            ds.Tables[0].Columns.Add(dc);
            ds.Tables[0].Columns.Add(dc1);

            object[] o = new object[2];
            // Groups take registers 600..719, two a register, so 240 groups are listed.
            for (int i = 0; i < 240; i++)
            {
                o = new object[2];
                o[0] = i;
                o[1] = this._Ram_Globale.LanCluster[_A[0]].Nodo[Panel].Gruppi[i].Label;

                ds.Tables[0].Rows.Add(o);
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
