/*
 * Fills a WinForms property dialog for one map object (a button, bitmap or label) on the node
 * picked by _A[0] and _A[1] in _Ram_Globale. Each combo filler builds a two-column DataTable, adds
 * a fixed first row and binds it as DataSource, with one column shown as text and the other used
 * as the value. Load fills these combos first and only then copies the stored object into the
 * controls, because SelectedValue can only pick a row that is already bound. Which lists are built
 * depends on the node's MODELLO string and on DisplayIAS. SetVisibilityRow and HidePnlMask then
 * hide the rows that do not apply to _type and resize the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class frmPropertyObject : Form
    {
        /// <summary>
        /// Builds the operand list for cb: a first row with value 65535, then a group of rows
        /// chosen by Filtro. Texts come from StringheFunct.CercaStringa (group 221 for the first
        /// row, group 222 with keys 100 to 128 for the rest). Filtro is compared exactly and is
        /// case sensitive, so an empty or unknown filter leaves only the first row; Load calls it
        /// with "".
        /// </summary>
        public void RiempiComboOperandi(ref ComboBox cb, string Filtro)
        {
            // The table has no name and is reached by index 0 from here on. The DataSet is created
            // on every call, so refilling replaces the combo's DataSource and does not add to it.
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add();
            // Valore is an Int32 column, so SelectedValue must later be set with an int; a string
            // such as "1001" would not match a row.
            DataColumn colValore = new DataColumn("Valore", Type.GetType("System.Int32"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            objDataSet.Tables[0].Columns.Add(colValore);
            objDataSet.Tables[0].Columns.Add(colDescrizione);
            object[] row;

            // This row is added before the filter is checked, so every result starts with value
            // 65535 and has at least one entry.
            row = new object[2];
            row[0] = 65535;
            row[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120, true);
            objDataSet.Tables[0].Rows.Add(row);

            // Each branch adds its own fixed values: PANEL 0 and 1, FAULT twelve values between -6
            // and 7, TIMER 8 to 11, LOOP 12 and 13, DIALER 20 and 21, ZONE 100, GROUP 600, MODULE
            // 868/900/932/964 (steps of 32), POINT 1001. The values in the FAULT branch are not in
            // order, and their rows keep the order in which they are added.
            if (Filtro == "PANEL")
            {
                row = new object[2];
                row[0] = 0;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 100, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 1;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 101, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "FAULT")
            {
                row = new object[2];
                row[0] = 2;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 102, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = -1;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 103, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = -2;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 104, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = -3;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 105, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = -4;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 106, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = -5;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 107, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 3;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 108, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 4;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 109, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = -6;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 110, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 5;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 111, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 6;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 112, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 7;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 113, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "TIMER")
            {
                row = new object[2];
                row[0] = 8;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 114, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 9;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 115, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 10;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 116, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 11;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 117, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "LOOP")
            {
                row = new object[2];
                row[0] = 12;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 118, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 13;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 119, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "DIALER")
            {
                row = new object[2];
                row[0] = 20;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 120, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 21;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 121, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "ZONE")
            {
                row = new object[2];
                row[0] = 100;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 122, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "GROUP")
            {
                row = new object[2];
                row[0] = 600;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 123, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "MODULE")
            {
                row = new object[2];
                row[0] = 868;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 124, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 900;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 125, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 932;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 126, true);
                objDataSet.Tables[0].Rows.Add(row);
                row = new object[2];
                row[0] = 964;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 127, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            else if (Filtro == "POINT")
            {
                row = new object[2];
                row[0] = 1001;
                row[1] = StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 128, true);
                objDataSet.Tables[0].Rows.Add(row);
            }
            // DataSource is set before DisplayMember and ValueMember, so the bound columns take
            // effect on the table that was just built.
            cb.DataSource = objDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";

            // Only the POINT list gets a preselected value; the other filters leave the combo on
            // whatever row binding selects.
            if (Filtro == "POINT")
            {
                // Setting SelectedValue from code does not raise SelectionChangeCommitted, which
                // WinForms raises only for user changes. The handler is therefore called by hand
                // so that whatever it updates follows the preselected 1001. It receives cb as
                // sender, which may be a different control from cmbRegistro.
                cb.SelectedValue = 1001;
                cmbRegistro_SelectionChangeCommitted(cb, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Any exception in the steps below is caught and ignored, so the dialog still opens and
        /// keeps whatever controls were filled before the failure.
        /// </summary>
        private void frmPropertyObject_Load(object sender, EventArgs e)
        {
            try
            {
                // Language strings are applied first, so the lookups made by the fillers that
                // follow run after it.
                ImpostaLingua();

                // _A[0] goes through Convert.ToByte, which throws OverflowException for values
                // above 255; the catch below would then skip every later step.
                RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));

                // The register list depends on the model: the first name and the second name
                // without DisplayIAS use RiempiComboOperandi with an empty filter, the second name
                // with DisplayIAS uses the IAS variant, and any other model uses the compact
                // variant. An empty filter gives only the 65535 row from RiempiComboOperandi.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                    RiempiComboOperandi(ref cmbRegistro, "");
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA" && DisplayIAS)
                    RiempiComboOperandiIAS(ref cmbRegistro);
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA" && !DisplayIAS)
                    RiempiComboOperandi(ref cmbRegistro, "");
                else
                    RiempiComboOperandi_COMPACT(ref cmbRegistro, "");

                // The action combo must be bound before StructMapObjectToForm sets
                // cmbActionID_ON.SelectedValue, or the stored ActionId would match no row.
                RiempiAzione(ref cmbActionID_ON);

                // Only models other than the two names checked above lose the third dimension
                // item. RemoveAt(2) needs at least three items already in cmbDimension, or it
                // throws and ends Load.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA"
                    && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                {
                    cmbDimension.Items.RemoveAt(2);// elimino Grande
                }
                // _type is a string compared with "0", "1" and "2"; any other value skips all
                // object-specific setup, and the controls keep their designer state.
                if (_type == "0")
                {
                    StructMapObjectToForm(_MapObjectButtun);
                    SetVisibilityRow("_button");
                    visibilitaMask(0);
                }

                else if (_type == "1")
                {
                    // Both image combos are filled before the bitmap object is copied in, so their
                    // stored image indices can be selected.
                    RiempiImagineFromStruct(ref cmbIdBmpSet);
                    RiempiImagineFromStruct(ref cmbIdBmpUnset);
                    // The overload is picked by the declared type of _MapObjectBitmap.
                    StructMapObjectToForm(_MapObjectBitmap);
                    // The repeater layout is applied when the node is not flagged as a panel or
                    // the cluster is a repeater, unless the model is the excluded repeater name;
                    // both nested conditions must hold.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Flag.IsPanel == 0 || _Ram_Globale.LanCluster[_A[0]].IsRepeater)
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "REPEATER-HORNET")
                            SetVisibilityRow("_repeater_bitmap");

                    // _bitmap runs after _repeater_bitmap in every case, so any setting it makes
                    // wins over the one the repeater layout made for the same control.
                    SetVisibilityRow("_bitmap");
                }
                else if (_type == "2")
                {
                    // Labels get the same mask handling as buttons (visibilitaMask(0)) but a
                    // shorter dialog height.
                    StructMapObjectToForm(_MapObjectLabel);
                    SetVisibilityRow("_label");
                    visibilitaMask(0);
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Lists the actions the object can trigger. The value column Indice is a string column, so
        /// the int index i is stored as text (5 becomes "5"), and callers must set SelectedValue
        /// with a string. The first row is "65535", with text from group 221, key 122.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb)
        {
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add();
            DataColumn colValore = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            objDataSet.Tables[0].Columns.Add(colValore);
            objDataSet.Tables[0].Columns.Add(colDescrizione);
            object[] row;
            row = new object[2];
            row[0] = "65535";
            row[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 122, true);
            objDataSet.Tables[0].Rows.Add(row);

            // Without DisplayIAS it reads 100 actions from ActionOfAction[IndexRepeater]; with
            // DisplayIAS it reads 1000 from ActionIAS. Both arrays must hold at least that many
            // entries, or indexing throws.
            if (DisplayIAS == false) { 
                for (int i = 0; i < 100; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    // When What equals 255, the text starts with a lookup string (group 300, key
                    // 112) and a space. Otherwise row[1] is still null here.
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[i].ActionElement.What == 255)
                    {
                        row[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " ";
                    }
                    // The object += string operator concatenates and treats null as empty, so the
                    // text is either the label alone or prefix + " " + label; a null label adds
                    // nothing.
                    row[1] += (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[this.IndexRepeater].Action[i].Label);
                    objDataSet.Tables[0].Rows.Add(row);
                }
            }
            else //IAS STAND
            {
                // Same row building as the branch above, over the 1000 IAS actions of the node and
                // with no IndexRepeater level.
                for (int i = 0; i < 1000; i++)
                {
                    row = new object[2];
                    row[0] = i;
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].ActionElement.What == 255)
                    {
                        row[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " ";
                    }
                    row[1] += (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionIAS[i].Label);
                    objDataSet.Tables[0].Rows.Add(row);
                }

            }
            // Indice is the value member, which matches the Convert.ToString(MapObj.ActionId)
            // lookup used when a button is loaded.
            cb.DataSource = objDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Lists only the image slots that hold data, under a first row "255". Rows are skipped for
        /// empty slots, so row position and slot number can differ; the value column keeps the slot
        /// index.
        /// </summary>
        public void RiempiImagineFromStruct(ref ComboBox cb)
        {
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add();
            DataColumn colValore = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            objDataSet.Tables[0].Columns.Add(colValore);
            objDataSet.Tables[0].Columns.Add(colDescrizione);
            object[] row;
            row = new object[2];
            row[0] = "255";
            row[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120, true);
            objDataSet.Tables[0].Rows.Add(row);
            // There are always 100 slots, whichever source is used. DisplayIAS is checked inside
            // the loop on each pass, so its value picks the image store slot by slot.
            for (int i = 0; i < 100; i++)
            {
                if (DisplayIAS == false)
                {
                    // A slot is listed only if its descriptor length is non-zero and its file
                    // entry is not null; a zero length hides the slot even when the file is
                    // present.
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[IndexRepeater].Descrittore[i].lenImg != 0 && this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[IndexRepeater].File[i].file != null)
                    {
                        row = new object[2];
                        row[0] = i;
                        // The label counts from one while the value counts from zero: slot index 0
                        // shows as "<text> 1" with value "0".
                        row[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 110, true) + " " + (i + 1).ToString();
                        objDataSet.Tables[0].Rows.Add(row);
                    }
                }
                else
                {
                    // This branch reads the node's single ImgIAS store, with no IndexRepeater
                    // index.
                    if (this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[i].lenImg != 0 && this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[i].file != null)
                    {
                        row = new object[2];
                        row[0] = i;
                        row[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 110, true) + " " + (i + 1).ToString();
                        objDataSet.Tables[0].Rows.Add(row);
                    }
                }
            }
            cb.DataSource = objDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
        /// <summary>
        /// Builds a fixed list of built-in bitmaps: a first row "0" followed by 71 rows numbered
        /// 129 to 199 in order, each showing its file name. Indice is a string column, so each int
        /// becomes text such as "129".
        /// </summary>
        public void RiempiImagine(ref ComboBox cb)
        {
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add();
            DataColumn colValore = new DataColumn("Indice", Type.GetType("System.String"));
            DataColumn colDescrizione = new DataColumn("Descrizione", Type.GetType("System.String"));
            objDataSet.Tables[0].Columns.Add(colValore);
            objDataSet.Tables[0].Columns.Add(colDescrizione);
            object[] row;
            row = new object[2];
            // This first row has value "0", unlike the "255" first row of RiempiImagineFromStruct,
            // so the two lists use different first values.
            row[0] = "0";
            row[1] = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120, true);
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 129;
            row[1] = "AlarmDiallerActive.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 130;
            row[1] = "AlarmDiallerDisabled.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 131;
            row[1] = "AlarmDiallerFault.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 132;
            row[1] = "AlarmDiallerOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 133;
            row[1] = "FaultDiallerActive.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 134;
            row[1] = "FaultDiallerDisabled.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 135;
            row[1] = "FaultDiallerFault.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 136;
            row[1] = "FaultDiallerOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 137;
            row[1] = "SounderActive.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 138;
            row[1] = "SounderDisabled.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 139;
            row[1] = "SounderFault.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 140;
            row[1] = "SounderOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 141;
            row[1] = "BoxBackGround.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 142;
            row[1] = "BoxEmpty.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 143;
            row[1] = "BoxEmptyBig.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 144;
            row[1] = "BoxPanel.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 145;
            row[1] = "BoxPanelBig.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 146;
            row[1] = "BoxPrinter.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 147;
            row[1] = "BoxPrinterBig.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 148;
            row[1] = "CanMod16IO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 149;
            row[1] = "CanMod2Loop.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 150;
            row[1] = "CanMod4IO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 151;
            row[1] = "CanMod4Rele.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 152;
            row[1] = "CanModDialler.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 153;
            row[1] = "CanModEmpty.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 154;
            row[1] = "CanModHornet.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 155;
            row[1] = "CanModPSU.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 156;
            row[1] = "ConfigFault.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 157;
            row[1] = "ConfigOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 158;
            row[1] = "DayModeDay.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 159;
            row[1] = "DayModeNight.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 160;
            row[1] = "DeviceGeneric.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 161;
            row[1] = "DeviceSensore.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 162;
            row[1] = "DeviceCallPoint.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 163;
            row[1] = "DeviceSounder.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 164;
            row[1] = "DeviceModulo.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 165;
            row[1] = "DeviceMultiModulo.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 166;
            row[1] = "DeviceMicroModulo.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 167;
            row[1] = "DeviceGas.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 168;
            row[1] = "Home.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 169;
            row[1] = "MainsFault.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 170;
            row[1] = "MainsOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 171;
            row[1] = "LanguageEnglish.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 172;
            row[1] = "LanguageItalian.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 173;
            row[1] = "PSU_BatteryKO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 174;
            row[1] = "PSU_BatteryOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 175;
            row[1] = "PSU_ChargerKO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 176;
            row[1] = "PSU_ChargerOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 177;
            row[1] = "PSU_I_KO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 178;
            row[1] = "PSU_I_OK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 179;
            row[1] = "PSU_MainsKO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 180;
            row[1] = "PSU_MainsOK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 181;
            row[1] = "PSU_Module.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 182;
            row[1] = "PSU_Out.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 183;
            row[1] = "PSU_Res_KO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 184;
            row[1] = "PSU_Res_OK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 185;
            row[1] = "PSU_Sink_Mode.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 186;
            row[1] = "PSU_SW_KO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 187;
            row[1] = "PSU_SW_OK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 188;
            row[1] = "PSU_Termometro_KO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 189;
            row[1] = "PSU_Termometro_OK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 190;
            row[1] = "PSU_Termometro_RED.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 191;
            row[1] = "PSU_V_KO.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 192;
            row[1] = "PSU_V_OK.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 193;
            row[1] = "DevicePSU.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 194;
            row[1] = "DeviceLamp.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 195;
            row[1] = "LanguageArabic.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 196;
            row[1] = "CanModExt.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 197;
            row[1] = "CanModLan.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 198;
            row[1] = "AlarmDiallerAck.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            row = new object[2];
            row[0] = 199;
            row[1] = "FaultDiallerAck.bmp";
            objDataSet.Tables[0].Rows.Add(row);
            // The binding is the same as in the other fillers, so a caller can select an image by
            // passing its number as a string.
            cb.DataSource = objDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        //Legge x,y 
        private void StructMapObjectToForm(AnchiseGeneral.T_MapRow MapObj)
        {
            // Hides the size fields and nearly every editing control and shows only the position,
            // so an object loaded through this overload can only be moved.
            try
            {
                lblHeight.Visible = false;
                lblWidth.Visible = false;
                nudH.Visible = false;
                nudW.Visible = false;

                // A negative stored position is set to 0 before it reaches the up-down control, so
                // nudX and nudY never get a value below zero; xPos -12 shows as 0.
                if (MapObj.xPos < 0) MapObj.xPos = 0;
                nudX.Value = Convert.ToDecimal(MapObj.xPos);
                if (MapObj.yPos < 0) MapObj.yPos = 0;
                nudY.Value = Convert.ToDecimal(MapObj.yPos);
                // This hides single controls, not their rows; the panels around them are handled
                // by SetVisibilityRow.
                txtTesto.Visible = false;
                lblTesto.Visible = false;
                btnStartActionID.Visible = false;
                cmbActionID_ON.Visible = false;
                lblActionID.Visible = false;
                cmbLevel.Visible = false;
                lblLevel.Visible = false;
                lblDimension.Visible = false;
                cmbDimension.Visible = false;
                // lblColor is made visible while pnlColor is hidden.
                lblColor.Visible = true;
                pnlColor.Visible = false;
                cmbIdBmpSet.Visible = false;
                cmbIdBmpUnset.Visible = false;
                cmbPanel.Visible = false;
                cmbRegistro.Visible = false;
                cmbNum.Visible = false;
                cmbCommonLine.Visible = false;
                lblIdBmpSet.Visible = false;
                lblIdBmpUnset.Visible = false;
                lblPanel.Visible = false;
                lblRegistro.Visible = false;
                lblNum.Visible = false;
                lblCommonLine.Visible = false;
                // HidePnlMask hides the mask rows, and visibilitaMask(0) is then applied on top of
                // that.
                HidePnlMask();
                visibilitaMask(0);
            }
            catch (Exception)
            {
            }
        }
        //Scrive x,y
        private void StructMapObjectToForm(AnchiseGeneral.T_CustomButtonPrg MapObj)
        {
            // Fills the button fields in order. An exception in the outer try stops the remaining
            // assignments, so the fields after the one that failed keep their previous values.
            try
            {
                //Leggo H,L
                nudH.Value = Convert.ToDecimal(MapObj.ySize);
                // Height comes from ySize and width from xSize. A size outside the up-down range
                // makes the Value setter throw and ends the copy before the position is set.
                nudW.Value = Convert.ToDecimal(MapObj.xSize);
                if (MapObj.xPos < 0) MapObj.xPos = 0;
                nudX.Value = Convert.ToDecimal(MapObj.xPos);
                if (MapObj.yPos < 0) MapObj.yPos = 0;
                nudY.Value = Convert.ToDecimal(MapObj.yPos);
                // The stored label goes into the text box as is, with no trimming or length check.
                txtTesto.Text = MapObj.Label;
                // The action id is converted to a string because cmbActionID_ON is bound to the
                // string Indice column; ActionId 7 selects the row "7", and an id with no row
                // leaves the selection unchanged.
                cmbActionID_ON.SelectedValue = Convert.ToString(MapObj.ActionId);
                cmbBitMapNumber.SelectedValue = MapObj.BitMapNumber;
                // An inner try guards the level so that a bad value falls back to the first item
                // instead of reaching the outer catch.
                try
                {
                    // Level is used as a position in the list, not as a bound value: with three
                    // items, Level 2 picks the third item, and Level 5 throws
                    // ArgumentOutOfRangeException.
                    cmbLevel.SelectedIndex = MapObj.Flags.Level;
                }
                catch (Exception)
                {
                    // Any out-of-range level ends up as index 0, which needs cmbLevel to hold at
                    // least one item.
                    cmbLevel.SelectedIndex = 0;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Hides the rows that do not apply to the given object kind and, for most kinds, sets a
        /// fixed dialog height. Unknown strings fall to default and change nothing. Nothing is ever
        /// shown again here, so calling it for two kinds adds up their hidden rows.
        /// </summary>
        private void SetVisibilityRow(string type)
        {
            switch (type)
            {
                case "_button":
                    pnlBitMapNumber.Visible = false;
                    pnlFilter.Visible = false;
                    pnlColor.Visible = false;
                    pnlFont.Visible = false;
                    pnlColor.Visible = false;
                    pnlIdBmpSet.Visible = false;
                    pnlPanel.Visible = false;
                    pnlRegistro.Visible = false;
                    pnlNum.Visible = false;
                    pnlCommonLine.Visible = false;
                    pnlIdBmpSet.Visible = false;
                    pnlIdBmpUnset.Visible = false;
                    HidePnlMask();
                    ckbFixImage.Visible = false;
                    // The button layout keeps text, action, level and size rows and needs the
                    // tallest dialog of the three fixed heights (325 against 275 and 225).
                    this.Height = 325;
                    break;

                // The bitmap layout shows the set-mode row; the image rows and the height are
                // changed only when IndexRepeater is above zero.
                case "_bitmap":
                    pnlTesto.Visible = false;
                    pnlFont.Visible = false;
                    pnlActionID.Visible = false;
                    pnlLevel.Visible = false;
                    pnlBitMapNumber.Visible = false;
                    pnlSetMode.Visible = true;
                    // With a repeater index, only the set-image row is kept (its label hidden),
                    // the unset row is hidden and metroRadioButton2 is disabled, the same as the
                    // _repeater_bitmap layout.
                    if (IndexRepeater > 0)
                    {
                        pnlIdBmpSet.Visible = true;
                        lblIdBmpSet.Visible = false;
                        pnlIdBmpUnset.Visible = false;
                        metroRadioButton2.Enabled = false;
                        this.Height = 275;
                    }
                    break;

                // Applied by Load before _bitmap for repeater nodes; it disables metroRadioButton2
                // and keeps only the set-image row, whatever IndexRepeater is.
                case "_repeater_bitmap":
                    metroRadioButton2.Enabled = false;
                    pnlTesto.Visible = false;
                    pnlFont.Visible = false;
                    pnlActionID.Visible = false;
                    pnlLevel.Visible = false;
                    pnlBitMapNumber.Visible = false;
                    pnlSetMode.Visible = true;
                    pnlIdBmpSet.Visible = true;
                    pnlIdBmpUnset.Visible = false;
                    lblIdBmpSet.Visible = false;
                    this.Height = 275;
                    break;

                // The label layout hides action, image, register and level rows and the mask, and
                // gives the smallest height, 225.
                case "_label":
                    ckbFixImage.Visible = false;
                    pnlFilter.Visible = false;
                    pnlDimension.Visible = false;
                    pnlActionID.Visible = false;
                    pnlIdBmpSet.Visible = false;
                    pnlIdBmpUnset.Visible = false;
                    pnlPanel.Visible = false;
                    pnlRegistro.Visible = false;
                    pnlNum.Visible = false;
                    pnlCommonLine.Visible = false;
                    pnlLevel.Visible = false;
                    HidePnlMask();
                    this.Height = 225;
                    break;

                // Unknown type strings leave visibility and height unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// Nasconde la maschera nel caso di VESTA/PRAESIDIA
        /// </summary>
        private void HidePnlMask()
        {
            // The title row and all sixteen pnlV rows are hidden; it only hides them and never
            // shows them again.
            pnlVTitle.Visible = false;
            pnlV1.Visible = false;
            pnlV2.Visible = false;
            pnlV3.Visible = false;
            pnlV4.Visible = false;
            pnlV5.Visible = false;
            pnlV6.Visible = false;
            pnlV7.Visible = false;
            pnlV8.Visible = false;
            pnlV9.Visible = false;
            pnlV10.Visible = false;
            pnlV11.Visible = false;
            pnlV12.Visible = false;
            pnlV13.Visible = false;
            pnlV14.Visible = false;
            pnlV15.Visible = false;
            pnlV16.Visible = false;
        }
    }
}
