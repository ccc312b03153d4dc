/*
 * A user control that edits one mimic input record inside the shared global RAM structure, reached
 * through LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]]. The constructor
 * fills the combo boxes from localized strings and from the node's action list, then copies the
 * record into the controls with StructToForm. When the control's handle is destroyed, FormToStruct
 * writes the control values back unless AggiornaStruttura is false. The two action pickers and
 * their edit buttons are enabled only while function value 2 is selected. Each edit button opens
 * an action dialog and then rebuilds its list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucMimicInput : UserControl
    {


        public FormMain _Main;
        public int[] _A;
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;

        public globaldatatype _DatiGlobali = new globaldatatype();

        public int indiceCommonline = -1;
        public bool AggiornaStruttura = true;

        public ucMimicInput(int[] A, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, globaldatatype DatiGlobali, FormMain Main)
        {
            _Main = Main;
            // The index array comes from the main form, so every read and write below follows
            // _Main.A.
            _A = _Main.A;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = DatiGlobali;
            InitializeComponent();

            // Shows the input number one-based, so _A[8] = 0 displays as 1.
            lblNumLed.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 113, true) + " " + Convert.ToString(_A[8] + 1);
            // The combos must be bound before StructToForm runs, because SelectedValue only
            // selects a row once DataSource and ValueMember are set.
            RiempiComboFunction(ref cmbFunction);
            RiempiAzione(ref cmbOnActionID);
            RiempiAzione(ref cmbOffActionID);
            StructToForm();

            ImpostaLingua();
            ImpostaGrafica();

        }

        private void ImpostaGrafica()
        {

            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOffActionID);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnOnActionID);
            lblNumLed.ForeColor = AnchiseGraphics.praesidia_font_color_title;
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Builds a two-column table and binds it to cb. It starts with a row of value 65535,
        /// followed by rows 0 to 99 taken from ActionOfAction[0] of the current node.
        /// </summary>
        public void RiempiAzione(ref ComboBox cb)
        {

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Indice", typeof(System.String));
            DataColumn c2 = new DataColumn("Descrizione", typeof(System.String));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] newrow = new object[2];
            newrow = new object[2];
            // 65535 is the largest UInt16, so FormToStruct can store this row's value unchanged in
            // OnActionId or OffActionId.
            newrow[0] = "65535";
            newrow[1] = StringheFunct.CercaStringa(121, _DatiGlobali.StringheGlobali, 159, true);
            ds.Tables[0].Rows.Add(newrow);
            
            for (int i = 0; i < 100; i++)
            {
                newrow = new object[2];
                // The integer is stored as text because the Indice column is a string column, so
                // lookups elsewhere must use Convert.ToString.
                newrow[0] = i;
                // When What is 255, a localized prefix is put before the label; otherwise the
                // description is the label alone.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].ActionElement.What == 255)
                {
                    newrow[1] = StringheFunct.CercaStringa(300, _DatiGlobali.StringheGlobali, 112, true) + " ";
                }

                newrow[1] += _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ActionList.ActionOfAction[0].Action[i].Label;
                ds.Tables[0].Rows.Add(newrow);
            }
            
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";

        }


        /// <summary>
        /// Replaces the designer's fixed item list with ten localized rows valued 0 to 9. The
        /// Valore column is Int32, which matches the Convert.ToInt32 used in StructToForm.
        /// </summary>
        public void RiempiComboFunction(ref ComboBox cb)
        {

            DataSet ds = new DataSet();
            ds.Tables.Add();
            DataColumn c1 = new DataColumn("Valore", typeof(System.Int32));
            DataColumn c2 = new DataColumn("Descrizione", typeof(System.String));
            ds.Tables[0].Columns.Add(c1);
            ds.Tables[0].Columns.Add(c2);
            object[] newrow = new object[2];
            newrow = new object[2];
            newrow[0] = Convert.ToByte(0);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 123, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(1);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 124, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(2);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 125, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(3);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 126, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(4);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 127, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(5);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 128, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(6);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 129, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(7);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 130, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(8);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 131, true);
            ds.Tables[0].Rows.Add(newrow);
            newrow = new object[2];
            newrow[0] = Convert.ToByte(9);
            newrow[1] = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 132, true);
            ds.Tables[0].Rows.Add(newrow);

            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";

        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Writes back on handle destruction so edits are kept when the control is closed;
            // clear AggiornaStruttura first to discard them.
            if (AggiornaStruttura) { FormToStruct(); }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Copies the control values into the current mimic input record. Convert.ToByte on a null
        /// SelectedValue gives 0, so an unselected function is stored as 0.
        /// </summary>
        public void FormToStruct()
        {

            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].Option.L2Required = Convert.ToByte(ckbL2Required.Checked);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].Function = Convert.ToByte(cmbFunction.SelectedValue);
            // Action IDs are written only when a row is selected; otherwise the stored value is
            // left as it was.
            if (cmbOnActionID.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].OnActionId = Convert.ToUInt16(cmbOnActionID.SelectedValue);
            if (cmbOffActionID.SelectedValue != null)
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].OffActionId = Convert.ToUInt16(cmbOffActionID.SelectedValue);
        }

        /// <summary>
        /// Loads the record into the controls; the values are converted to match each bound
        /// column's type.
        /// </summary>
        public void StructToForm()
        {

            ckbL2Required.Checked = Convert.ToBoolean(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].Option.L2Required);
            cmbFunction.SelectedValue = Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].Function);

            // Setting SelectedValue from code does not raise SelectionChangeCommitted, so the
            // handler is called here to set the enabled state of the action controls.
            cmbFunction_SelectionChangeCommitted(cmbFunction, EventArgs.Empty);

            // The ID is turned into a string to match the string Indice column, for example 7
            // becomes "7" and selects action row 7.
            cmbOnActionID.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].OnActionId);
            cmbOffActionID.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MimicPrg[_A[9]].MimicInputPrg[_A[8]].OffActionId);

        }

        private void ImpostaLingua()
        {
            lblFunction.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 118, true);
            lblOnActionID.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 119, true);
            lblOffActionID.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 120, true);
            ckbL2Required.Text = StringheFunct.CercaStringa(251, _DatiGlobali.StringheGlobali, 121, true);
            
        }

        /// <summary>
        /// Runs on a user's selection and from StructToForm. Selecting value 2 enables the action
        /// controls; any other value disables them.
        /// </summary>
        private void cmbFunction_SelectionChangeCommitted(object sender, EventArgs e)
        {

            // Abilita o meno il campo Action
            if (Convert.ToByte(cmbFunction.SelectedValue) == 2)
            {
                AbilitaAzione(true);
            }
            else
                AbilitaAzione(false);

        }

        private void AbilitaAzione(bool abilita)
        {
            
            cmbOnActionID.Enabled = abilita;
            cmbOffActionID.Enabled = abilita;
            lblOffActionID.Enabled = abilita;
            lblOnActionID.Enabled = abilita;
            btnOffActionID.Enabled = abilita;
            btnOnActionID.Enabled = abilita;

        }

        /// <summary>
        /// Opens the action dialog on the currently selected on-action. If the value cannot be
        /// converted, the index stays 0. A value above 100, such as the 65535 row, is also reset to
        /// 0, so the dialog opens on action 0.
        /// </summary>
        private void btnOnActionID_Click(object sender, EventArgs e)
        {
            int IndexActDef = 0;
            try
            {
                IndexActDef = Convert.ToInt32(cmbOnActionID.SelectedValue);
            }
            catch (Exception)
            {
                ;
            }
            if (IndexActDef > 100)
            {
                IndexActDef = 0;
            }
            // The dialog receives the shared RAM structure by reference, so actions it edits
            // change the same data this control reads.
            FormDialogAction F = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, 0, IndexActDef, true);
            F.ShowDialog();
            // The list is rebuilt after the dialog closes so that changed labels appear. The
            // selection is then set to the dialog's IndexAction as a string to match the Indice
            // column.
            RiempiAzione(ref cmbOnActionID);
            cmbOnActionID.SelectedValue = Convert.ToString(F.IndexAction);

        }

        /// <summary>
        /// Mirrors btnOnActionID_Click for the off-action combo, with the same fallback to 0 when
        /// conversion fails or the value is above 100.
        /// </summary>
        private void btnOffActionID_Click(object sender, EventArgs e)
        {
            int IndexActDef = 0;
            try
            {
                IndexActDef = Convert.ToInt32(cmbOffActionID.SelectedValue);
            }
            catch (Exception)
            {
                ;
            }
            if (IndexActDef > 100)
            {
                IndexActDef = 0;
            }
            FormDialogAction F = new FormDialogAction(ref _Ram_Globale, _A, _DatiGlobali, 0, IndexActDef, true);
            F.ShowDialog();
            RiempiAzione(ref cmbOffActionID);
            cmbOffActionID.SelectedValue = Convert.ToString(F.IndexAction);

        }
    }
}
