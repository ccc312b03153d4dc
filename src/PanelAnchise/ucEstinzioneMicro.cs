/*
 * Loads one node's extinguishing settings from the shared _Ram_Globale structure into this
 * control's check boxes, numeric fields, combos and point grid, and lets the user edit group and
 * action assignments through modal dialogs. StructToForm fills the controls in a fixed order and
 * ends by calling StructToGruppi, which sets up the eight group rows according to the current
 * user's level. The group and action button handlers write the shared _Main.pubCommnLine fields,
 * open FormGroupList or FormDialogAction, and then re-read the structure or refill a combo so the
 * view matches what the dialog left behind. The two combo fill methods bind DataTables whose
 * Indice column is a string column, which is why this code sets SelectedValue with strings. Node
 * data is read and written through the LanCluster and Nodo entries picked by _A[0] and _A[1].
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;

namespace PanelAnchise
{
    public partial class ucEstinzioneMicro : UserControl 
    {
       
   
        /// <summary>
        /// Copies the selected node's ModuleOnly, PanelModule and PanelOnly values into the
        /// controls, then fills the point grid with one row per used PointToExt entry.
        /// </summary>
        public void StructToForm()
        {
            // Any exception here ends the load at that step and is reported in a message box. The
            // remaining controls keep their old values, and StructToGruppi at the end is skipped.
            try
            {
                // Convert.ToBoolean turns any nonzero flag value into true and zero into false.
                ckbUseConfirm.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.Flag.UseConfirm);
                // Assigning NumericUpDown.Value outside its Minimum..Maximum range throws
                // ArgumentOutOfRangeException, which lands in the catch below, so stored values
                // must fit the ranges set on these controls.
                this.nudAfterCheckWaitTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterCheckWaitTime;
                this.nudAfterExtWaitTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AfterExtWaitTime;
                // The value 65535 is treated as a separate state here. The maximum is raised first
                // so that assigning it at the Value line below cannot throw.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime == 65535)
                    this.nudValveTime.Maximum = 65535;
                // A stored zero is replaced by 5 in the structure itself, not only on screen, so
                // just loading the form changes the data that a later save would write.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime == 0)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime = 5;
                // The check box is unchecked only for 65535. Any other value, including the 5 just
                // substituted for zero, leaves it checked.
                ckbValveTime.Checked=false;
                if(!(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime == 65535))
                    ckbValveTime.Checked = true;
                // Worked cases: stored 0 becomes 5, the box is checked and the field shows 5;
                // stored 65535 gives an unchecked box, a field holding 65535, and a hidden field.
                this.nudValveTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ValveTime;
                nudValveTime.Visible = ckbValveTime.Checked;
                // The string must match an Indice entry of the combo's table. RiempiComboNumero
                // builds "-1" and "0".."255", so Number 7 selects the row "7".
                this.cmbNumero.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.ZonaToExtMicro.Number.ToString();
                // Column headers are set on every load from text that StringheFunct.CercaStringa
                // returns for fixed numeric keys.
                this.dgPointToExt.Columns["DescCommon"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 135, true);
                this.dgPointToExt.Columns["DescIndice"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 169, true);
                this.dgPointToExt.Columns["DescAzione"].HeaderText = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 134, true);
                // Scans the 20 PointToExt slots in order. Each slot that passes the test adds
                // exactly one grid row, so grid rows follow slot order but skipped slots leave no
                // gap.
                for (int iPTE = 0; iPTE < 20; iPTE++)
                {
                    // A slot is shown only when neither Function nor Block equals 255. Either one
                    // at 255 leaves the slot out of the grid.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Function != 255 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Block != 255)
                    {
                        // Rows.Add(1) appends a single row. Each line below addresses it through
                        // RowCount - 1, so no other row may be added between these statements.
                        this.dgPointToExt.Rows.Add(1);
                        // The Point cell is filled first because numBlock and DescCommonline below
                        // take its text as their first argument.
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Point"].Value = tipoBlock(0, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Block);
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Block"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Block;
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Indice"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Point;
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Azione"].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Function;
                        // Function codes 0 to 10 get a text from StringToFunction. Any other code
                        // leaves an empty description.
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescAzione"].Value = StringToFunction(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Function);
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["CommonLine"].Value = this.numBlock(dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Point"].Value.ToString(), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Block);
                        // p1 and p2 start empty and are filled by reference in DescCommonline.
                        // Their final values become the DescCommon and DescIndice cells.
                        string p1 = "";
                        string p2 = "";
                        this.DescCommonline(dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["Point"].Value.ToString(), _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Block, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelModule.PointToExt[iPTE].Point,ref p1,ref p2);
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescCommon"].Value = p1;
                        this.dgPointToExt.Rows[dgPointToExt.RowCount - 1].Cells["DescIndice"].Value = p2;
                    }
                }
                this.nudAutoPreExtinguishTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.AutoPreExtinguishTime;
                this.nudManualPreExtinguishTime.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.ManualPreExtinguishTime;
                // Action numbers are passed as strings to match the string values used by the
                // action combos. A value with no matching item does not throw.
                this.cmbActionOnExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt);
                this.cmbActionOnPreExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt);
                this.cmbActionOnAutoExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt);
                this.cmbActionOnManualExt.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt);
                this.nudMissingConfirmationTests.Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.ModuleOnly.MissingConfirmationTests;

                // Group rows are refreshed last, once every other field has loaded.
                this.StructToGruppi();
            }
            catch (Exception ex) 
            {
                // The control's Name is used as the caption, so the message shows which panel
                // failed.
                MessageBox.Show(ex.Message, this.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Runs the eight group rows in order, 1 to 8. The loop with a switch has the same effect
        /// as the eight blocks written one after another. Each row sets its level combo, except row
        /// 8, which has none. Then it either shows the group number in an editable text box or, for
        /// users who fail the level check, hides the text box and its button and shows a btnViewInG
        /// button whose image reflects the group count.
        /// </summary>
        public void StructToGruppi()
        {
            
            for (int t = 1; t < 9; t++)
            {
                switch (t)
                {
                    case 1:
                        this.cmbLvByExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExt.ToString();
                        // ControllaLivelloUser is called with level argument 0 and the current
                        // user's ID. The same call is repeated in each case, so all eight rows
                        // take the same branch for one user.
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupByExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt);
                        }
                        else
                        {
                            this.txtGroupByExt.Visible = false;
                            this.btnGroupByExt.Visible = false;
                            this.btnViewInG1.Visible = true;
                            // CaricaNumGruppi gets the stored group value. Its result only picks
                            // the icon: 0 gives image 0, 1 gives image 1, and 2 or more gives
                            // image 2.
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt);
                            // The last test, n > 0, is reached only when n is neither 0 nor 1, so
                            // it means n >= 2. A negative n matches none of the tests and leaves
                            // the image unchanged.
                            if (n == 0) this.btnViewInG1.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG1.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG1.ImageIndex = 2;
                        }
                            break;
                    case 2:
                        this.cmbLvByPreExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByPreExt.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupByPreExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt);
                        }
                        else
                        {
                            this.txtGroupByPreExt.Visible = false;
                            this.btnGroupByPreExt.Visible = false;
                            this.btnViewInG2.Visible = true;
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt);
                            if (n == 0) this.btnViewInG2.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG2.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG2.ImageIndex = 2;
                        }
                            break;
                    case 3:
                        this.cmbLvByAutoExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByAutoExt.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupByAutoExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt);
                        }
                        else
                        {
                            this.txtGroupByAutoExt.Visible = false;
                            this.btnGroupByAutoExt.Visible = false;
                            this.btnViewInG3.Visible = true;
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt);
                            if (n == 0) this.btnViewInG3.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG3.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG3.ImageIndex = 2;
                        }
                            break;
                    case 4:
                        this.cmbLvByManualExt.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualExt.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupByManualExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt);
                        }
                        else
                        {
                            this.txtGroupByManualExt.Visible = false;
                            this.btnGroupByManualExt.Visible = false;
                            this.btnViewInG4.Visible = true;
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt);
                            if (n == 0) this.btnViewInG4.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG4.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG4.ImageIndex = 2;
                        }
                            break;
                    case 5:
                        this.cmbLvByManualStop.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualStop.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupByManualStop.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop);
                        }
                        else
                        {
                            this.txtGroupByManualStop.Visible = false;
                            this.btnGroupByManualStop.Visible = false;
                            this.btnViewInG5.Visible = true;
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop);
                            if (n == 0) this.btnViewInG5.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG5.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG5.ImageIndex = 2;
                        }
                            break;
                    case 6:
                        this.cmbLvByExternalStop.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExternalStop.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupByExternalStop.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop);
                        }
                        else
                        {
                            this.txtGroupByExternalStop.Visible = false;
                            this.btnGroupByExternalStop.Visible = false;
                            this.btnViewInG6.Visible = true;
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop);
                            if (n == 0) this.btnViewInG6.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG6.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG6.ImageIndex = 2;
                        }
                            break;
                    case 7:
                        this.cmbLvByFault.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByFault.ToString();
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupByFault.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault);
                        }
                        else
                        {
                            this.txtGroupByFault.Visible = false;
                            this.btnGroupByFault.Visible = false;
                            this.btnViewInG7.Visible = true;
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault);
                            if (n == 0) this.btnViewInG7.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG7.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG7.ImageIndex = 2;
                        }
                            break;
                    // Row 8 has no level combo, so only the group value is shown or the view
                    // button is set.
                    case 8:
                        if (AnchiseFunction.ControllaLivelloUser(_Ram_Globale, 0, _Ram_Globale.CurrentUser.IDUser))
                        {
                            this.txtGroupToExt.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt);
                        }
                        else
                        {
                            this.txtGroupToExt.Visible = false;
                            this.btnGroupToExt.Visible = false;
                            this.btnViewInG8.Visible = true;
                            int n = CaricaNumGruppi(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt);
                            if (n == 0) this.btnViewInG8.ImageIndex = 0;
                            else if (n == 1) this.btnViewInG8.ImageIndex = 1;
                            else if (n > 0) this.btnViewInG8.ImageIndex = 2;
                        }
                            break;
                }
            }

        }
        /// <summary>
        /// Maps a function code to its display text. Codes 0 to 7 use consecutive lookup keys,
        /// codes 8 to 10 use a second run of keys, and any other code, such as 255, returns the
        /// empty string.
        /// </summary>
        public string StringToFunction(byte p)
        {
            string d = "";
            switch (p)
            {
                case 0:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 126, true);
                    break;
                case 1:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 127, true);
                    break;
                case 2:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 128, true);
                    break;
                case 3:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 129, true);
                    break;
                case 4:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 130, true);
                    break;
                case 5:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 131, true);
                    break;
                case 6:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 132, true);
                    break;
                case 7:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 133, true);
                    break;
                case 8:
                    // Code 8 does not continue the first key run: it jumps to key 170, as traced
                    // here.
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 170, true);
                    break;
                case 9:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 171, true);
                    break;
                case 10:
                    d = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 172, true);
                    break;
            }
            return d;
        }

        /// <summary>
        /// Shared click handler for the eight group buttons. The button's Tag, 1 to 8, chooses
        /// which PanelOnly group field is edited in FormGroupList.
        /// </summary>
        private void btnGroupIn_Click(object sender, EventArgs e)
        {
            int tag = 0;
            MetroButton mb = null;
            Button b = null;
            // The sender may be a MetroButton or a plain Button. A null or non-numeric Tag throws
            // here, and nothing in this method catches it.
            if (sender is MetroButton)
            {
                mb = (MetroButton)sender;
                tag = Convert.ToInt32(mb.Tag.ToString());
            }
            else if (sender is Button)
            {
                b = (Button)sender;
                tag = Convert.ToInt32(b.Tag.ToString());
            }
            // numGroup stays 1 and tag stays 0 when the sender is neither button type or its Tag
            // is outside 1..8. The dialog still opens with those values.
            int numGroup = 1;
            switch (tag)
            {
                case 1:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt;
                    break;
                case 2:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt;
                    break;
                case 3:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt;
                    break;
                case 4:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt;
                    break;
                case 5:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop;
                    break;
                case 6:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop;
                    break;
                case 7:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault;
                    break;
                case 8:
                    numGroup = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt;
                    break;
            }
            // The shared _Main.pubCommnLine fields are reset before the dialog is created. Only
            // loopModulo, taken from _A[3], and tipo depend on this control. tipo is tag plus 19,
            // so tag 3 gives 22.
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = _A[3];
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = 0;
            _Main.pubCommnLine.tipo = tag + 19;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;
            // Tags 1 to 7 give dialog type 0 and tag 8 (GroupToExt) gives type 1. Tag 0 also falls
            // to type 0.
            int tipo = tag < 8 ? 0 : 1;
            // _Ram_Globale is passed by reference. After the dialog closes, the code below reads
            // the group fields back from the structure instead of taking a result from the dialog.
            FormGroupList fgl = new FormGroupList(ref _Ram_Globale, _DatiGlobali, numGroup, tipo, _Main, 0);
            fgl._A = _A;
            fgl.indiceCommonline = 0;
            // Left and Top are the button's coordinates inside its parent container, copied as-is
            // into the dialog's Location.
            if (sender is MetroButton) fgl.Location = new Point(mb.Left, mb.Top);
            else if (sender is Button) fgl.Location = new Point(b.Left, b.Top);
            fgl.ShowDialog();
            // Only MetroButton senders refresh a text box. The name is mapped by dropping "btn"
            // and adding "txt", so btnGroupByFault pairs with txtGroupByFault, searched through
            // all nested controls.
            if (sender is MetroButton)
            {
                if (this.Controls.Find("txt" + mb.Name.Replace("btn", ""), true).Length != 0)
                {
                    // The found control is cast to TextBox. A control with that name of another
                    // type throws InvalidCastException here.
                    TextBox tb = (TextBox)this.Controls.Find("txt" + mb.Name.Replace("btn", ""), true)[0];
                    switch (tag)
                    {
                        case 1:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExt);
                            break;
                        case 2:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByPreExt);
                            break;
                        case 3:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByAutoExt);
                            break;
                        case 4:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualExt);
                            break;
                        case 5:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByManualStop);
                            break;
                        case 6:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByExternalStop);
                            break;
                        case 7:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupByFault);
                            break;
                        case 8:
                            tb.Text = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.GroupToExt);
                            break;
                    }
                }
            }

            // Seven level combos are written back into the structure after every group dialog,
            // whatever the dialog result. A combo with a null SelectedValue throws here, and a
            // value outside 0..255 makes Convert.ToByte throw OverflowException.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExt = Convert.ToByte(this.cmbLvByExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByFault = Convert.ToByte(this.cmbLvByFault.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByExternalStop = Convert.ToByte(this.cmbLvByExternalStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualStop = Convert.ToByte(this.cmbLvByManualStop.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByManualExt = Convert.ToByte(this.cmbLvByManualExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByAutoExt = Convert.ToByte(this.cmbLvByAutoExt.SelectedValue.ToString());
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.LevelByPreExt = Convert.ToByte(this.cmbLvByPreExt.SelectedValue.ToString());
            // Re-running StructToGruppi updates the text boxes and the btnViewInG images, so the
            // icons reflect the group values the dialog left in the structure.
            this.StructToGruppi();
        }

        private void lblOnActionID_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Click handler for the four action buttons. Tag 1 to 4 picks the ext, pre-ext, auto-ext
        /// or manual-ext action. The sender is cast straight to Button, so another sender type
        /// throws InvalidCastException.
        /// </summary>
        private void btnOnActionID_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            int idbtn = Convert.ToInt32(btn.Tag.ToString());
            int oldAction = 1;
            switch (idbtn)
            {
                case 1:
                    oldAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnExt;
                    break;
                case 2:
                    oldAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnPreExt;
                    break;
                case 3:
                    oldAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnAutoExt;
                    break;
                case 4:
                    oldAction = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExtinguishCompact.PanelOnly.ActionOnManualExt;
                    break;
            }
            // Same shared pubCommnLine setup as the group handler. tipo is the button tag plus 19,
            // so tag 2 gives 21.
            _Main.pubCommnLine.cabinet = 0;
            _Main.pubCommnLine.loopModulo = _A[3];
            _Main.pubCommnLine.loopOnModulo = 0;
            _Main.pubCommnLine.indice = 0;
            _Main.pubCommnLine.tipo = idbtn + 19;
            _Main.pubCommnLine.protocollo = 0;
            _Main.pubCommnLine.tipoDevice = 0;


            // The current combo value becomes the action index passed to the dialog.
            // Convert.ToInt32 parses the string value, and a null SelectedValue gives 0.
            int indexAction = 0;
            switch (idbtn)
            {
                case 1:
                    indexAction = Convert.ToInt32(cmbActionOnExt.SelectedValue);
                    break;
                case 2:
                    indexAction = Convert.ToInt32(cmbActionOnPreExt.SelectedValue);
                    break;
                case 3:
                    indexAction = Convert.ToInt32(cmbActionOnAutoExt.SelectedValue);
                    break;
                case 4:
                    indexAction = Convert.ToInt32(cmbActionOnManualExt.SelectedValue);
                    break;
            }
            // The dialog gets the structure by reference, the _A indices, the current index and
            // _Main.ModalitaIAS. Its IndexAction is read back after it closes.
            FormDialogAction formDialogAction = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, 0, indexAction, _Main.ModalitaIAS);
            formDialogAction.ShowDialog();
            // Only a Cancel while the index is outside 0..99, such as -1, resets the combo to its
            // first item. Every other outcome, including a Cancel with a valid index such as 12,
            // refills the combo and selects the dialog's IndexAction.
            if (formDialogAction.DialogResult == DialogResult.Cancel && (indexAction < 0 || indexAction >= 100))
            {
                switch (idbtn)
                {
                    case 1:
                        cmbActionOnExt.SelectedIndex = 0;
                        break;
                    case 2:
                        cmbActionOnPreExt.SelectedIndex = 0;
                        break;
                    case 3:
                        cmbActionOnAutoExt.SelectedIndex = 0;
                        break;
                    case 4:
                        cmbActionOnManualExt.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                switch (idbtn)
                {
                    case 1:
                        // The combo is refilled before the selection is set, so the dialog's index
                        // is looked up among the fresh items. An index with no matching item does
                        // not throw.
                        this.RiempiAzione(ref this.cmbActionOnExt);
                        this.cmbActionOnExt.SelectedValue = Convert.ToString(formDialogAction.IndexAction);
                        break;
                    case 2:
                        this.RiempiAzione(ref this.cmbActionOnPreExt);
                        this.cmbActionOnPreExt.SelectedValue = Convert.ToString(formDialogAction.IndexAction);
                        break;
                    case 3:
                        this.RiempiAzione(ref this.cmbActionOnAutoExt);
                        this.cmbActionOnAutoExt.SelectedValue = Convert.ToString(formDialogAction.IndexAction);
                        break;
                    case 4:
                        this.RiempiAzione(ref this.cmbActionOnManualExt);
                        this.cmbActionOnManualExt.SelectedValue = Convert.ToString(formDialogAction.IndexAction);
                        break;
                }
                
            }
        }
        /// <summary>
        /// Builds a two-column string table (Indice, Descrizione) and binds it to the given combo.
        /// The first row is always "-1" with a looked-up label. The remaining rows depend on the
        /// node's MODELLO.
        /// </summary>
        public void RiempiComboZona(ref ComboBox cb)
        {
            DataSet p = new DataSet();
            p.Tables.Add();
            DataColumn index = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn p2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            p.Tables[0].Columns.Add(index);
            p.Tables[0].Columns.Add(p2);

            object[] row = new object[2];
            row = new object[2];
            row[0] = "-1";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            p.Tables[0].Rows.Add(row);
            // This is an exact, case-sensitive match. Any other model lists all 1000 zones, 0 to
            // 999, with their labels, and Zone must have at least 1000 entries.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
            {
                for (int iner = 0; iner < 1000; iner++)
                {
                    row = new object[2];
                    row[0] = iner;
                    row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[iner].Label;
                    p.Tables[0].Rows.Add(row);
                }
            }
            else
            {
                // Terminals 0 to 70 are checked. Terminals 0 to 10 are always considered. Each
                // following block of 15 (11-25, 26-40, 41-55, 56-70) is considered only when its
                // ExpansionPrgs entry, 0 to 3, has a nonzero Type.
                for (byte t = 0; t < 71; t++)
                {
                    bool flagTest = false;
                    if (t >= 11 && t <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                    {
                        flagTest = true;
                    }
                    else if (t >= 26 && t <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                    {
                        flagTest = true;
                    }
                    else if (t >= 41 && t <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                    {
                        flagTest = true;
                    }
                    else if (t >= 56 && t <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                    {
                        flagTest = true;
                    }
                    else if (t < 11)
                    {
                        flagTest = true;
                    }

                    if (flagTest)
                    {
                        // Of the considered terminals, only those whose TerminalCfg type equals 3
                        // become rows.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalCfg.type[t] == 3)
                        {
                            row = new object[2];
                            // The byte index is stored in the string column, so terminal 12
                            // becomes "12", and its text is the CommonLinePrg label followed by
                            // 13, the one-based number.
                            row[0] = t;
                            row[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[t].CommonLinePrg.Label + " " + (t + 1).ToString();
                            p.Tables[0].Rows.Add(row);
                        }
                    }
                }
            }
            // After binding, SelectedValue looks up Indice strings, so callers must set it with
            // string values.
            cb.DataSource = p.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
           
        }
        /// <summary>
        /// Binds a table with "-1" plus the values "0" to "255", 257 rows in all. Each number's
        /// display text is the number itself, and StructToForm selects from this list with
        /// Number.ToString().
        /// </summary>
        public void RiempiComboNumero(ref ComboBox cb)
        {
            DataSet p = new DataSet();
            p.Tables.Add();
            DataColumn index = new DataColumn("Indice", System.Type.GetType("System.String"));
            DataColumn p2 = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            p.Tables[0].Columns.Add(index);
            p.Tables[0].Columns.Add(p2);

            object[] row = new object[2];
            row = new object[2];
            row[0] = "-1";
            row[1] = StringheFunct.CercaStringa(142, _DatiGlobali.StringheGlobali, 158, true);
            p.Tables[0].Rows.Add(row);
            // The integer is stored in the string-typed Indice column, so it is kept as its
            // decimal text, which matches the strings used when selecting.
            for (int iner = 0; iner < 256; iner++)
            {
                row = new object[2];
                row[0] = iner;
                row[1] = iner;
                p.Tables[0].Rows.Add(row);
            }
            cb.DataSource = p.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }

        private void cmbOnActionID_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
    
}
