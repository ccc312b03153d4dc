/*
 * Links a grouped-event combo to the start/stop event pair of the trigger at
 * _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow]. riempiEventiRaggruppati binds the
 * combo to rows with the values 255 and 0 to 10, each with a looked-up description. Committing a
 * choice writes a fixed start/stop pair into that trigger, while value "10" only enables
 * btnGroupOut. That button opens FormListaEventi preset with the pair for the current choice, then
 * stores whatever start/stop the dialog leaves and passes the new pair to controlloCombo. The
 * remaining handlers lock signal, address and mode combos according to the mode and output block,
 * or move focus.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucTrigger : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs only when the user commits a choice. Each numeric value stands for one fixed
        /// start/stop pair, and the same pairs are repeated in btnGroupOut_Click, so a change to
        /// one table must be made in both. A value with no case leaves the trigger unchanged.
        /// </summary>
        private void cmbEventFast_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The value column is typed String, so the values are compared as text ("255", not
            // 255).
            string Valore = cmbEventFast.SelectedValue.ToString();
            switch (Valore)
            {
                case "255":
                    // The value 255 stores 255 as both ends of the pair.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 255;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 255;
                    break;

                case "0":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 0;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 25;
                    break;
                case "1":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 30;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 35;
                    break;
                case "2":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 40;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 41;
                    break;
                case "3":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 44;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 45;
                    break;
                case "4":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 46;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 47;
                    break;
                case "5":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 48;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 49;
                    break;
                case "6":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 50;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 51;
                    break;
                case "7":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 60;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 117;
                    break;
                case "8":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 140;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 141;
                    break;
                case "9":
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = 150;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = 151;
                    break;
                // Value "10" leaves the stored pair as it is and only enables the button, so the
                // range can be chosen in the list dialog.
                case "10":
                    btnGroupOut.Enabled = true;
                    break;
            }
        }
             
        /// <summary>
        /// The dialog is preset with the pair that belongs to the current combo choice. Whatever
        /// start/stop it holds after closing becomes the trigger's new pair.
        /// </summary>
        private void btnGroupOut_Click(object sender, EventArgs e)
        {
            FormListaEventi _Lista = new FormListaEventi(_Ram_Globale, _DatiGlobali, 0, _Main);
            switch (cmbEventFast.SelectedValue.ToString())
            {
                case "0":
                    _Lista.start = 0;
                    _Lista.stop = 25;
                    break;

                case "1":
                    _Lista.start = 30;
                    _Lista.stop = 35;
                    break;

                case "2":
                    _Lista.start = 40;
                    _Lista.stop = 41;
                    break;

                case "3":
                    _Lista.start = 44;
                    _Lista.stop = 45;
                    break;

                case "4":
                    _Lista.start = 46;
                    _Lista.stop = 47;
                    break;

                case "5":
                    _Lista.start = 48;
                    _Lista.stop = 49;
                    break;

                case "6":
                    _Lista.start = 50;
                    _Lista.stop = 51;
                    break;

                case "7":
                    _Lista.start = 60;
                    _Lista.stop = 117;
                    break;

                case "8":
                    _Lista.start = 140;
                    _Lista.stop = 141;
                    break;

                case "9":
                    _Lista.start = 150;
                    _Lista.stop = 151;
                    break;

                // For "10" the dialog opens on the trigger's current stored pair rather than on a
                // fixed one, so a custom range is edited from its existing values.
                case "10":
                    _Lista.start = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start;
                    _Lista.stop = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop;
                    break;

                case "255":
                    _Lista.start = 255;
                    _Lista.stop = 255;
                    break;
            }
             // ShowDialog blocks until the form closes. The write-back below runs however the
             // dialog was closed, so the preset values are stored if the dialog leaves start/stop
             // unchanged.
             _Lista.ShowDialog();
            // Convert.ToByte throws OverflowException if start or stop is outside 0 to 255.
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start = Convert.ToByte(_Lista.start);
            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop = Convert.ToByte(_Lista.stop);
            // The combo is passed by ref together with the newly stored pair.
            controlloCombo(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_start, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Triggers[oldRow].Event_stop, ref cmbEventFast);
            // After the dialog the trigger controls are enabled and the cluster trigger controls
            // are disabled.
            AbilitaDisabilitaTrigger(true);
            AbilitaDisabilitaTriggerCluster(false);

        }

        /// <summary>
        /// Builds a two-column DataTable in memory, with one row per grouped choice, and binds it
        /// to the given combo.
        /// </summary>
        public void riempiEventiRaggruppati(ref ComboBox cmb)
        {
            cmb.Items.Clear();
            cmb.Items.Clear();

            DataSet WorkingSet = new DataSet();
            WorkingSet.Tables.Add();
            // Both columns are String, so the integers put in the "N°" column are stored as text.
            // This is why the handlers call SelectedValue.ToString() and compare it with string
            // literals.
            DataColumn NumCol = new DataColumn("N°", System.Type.GetType("System.String"));
            DataColumn DescrizioneCol = new DataColumn("Descrizione", System.Type.GetType("System.String"));
            WorkingSet.Tables[0].Columns.Add(NumCol);
            WorkingSet.Tables[0].Columns.Add(DescrizioneCol);

            // Rows.Add copies the array's values into a new row, so one array is refilled for
            // every row.
            object[] myArray = new object[2];
            myArray[0] = 255;
            // Each description comes from CercaStringa over _DatiGlobali.StringheGlobali. The 255
            // row uses key 122, and rows 0 to 10 use keys 144 to 154 in order.
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 122, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 0;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 144, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 1;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 145, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 2;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 146, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 3;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 147, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 4;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 148, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 5;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 149, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 6;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 150, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 7;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 151, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 8;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 152, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 9;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 153, true);
            WorkingSet.Tables[0].Rows.Add(myArray);
            myArray[0] = 10;
            myArray[1] = StringheFunct.CercaStringa(143, _DatiGlobali.StringheGlobali, 154, true);
            WorkingSet.Tables[0].Rows.Add(myArray);

            // Binding the table makes SelectedValue return the "N°" text while the list shows
            // "Descrizione".
            cmb.DataSource = WorkingSet.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "N°";
        }

        /// <summary>
        /// Setting mode above 0 forces cmbSignal to "1" and locks it, and mode 0 unlocks it. The
        /// output-block checks run afterwards, so for block "240" or "239" they lock cmbSignal
        /// again even when mode is 0.
        /// </summary>
        private void cmbMode_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbMode.SelectedValue != null)
            {
                // Convert.ToInt32 on the value's text throws FormatException if the mode value is
                // not numeric.
                if (Convert.ToInt32(cmbMode.SelectedValue.ToString()) > 0)
                {
                    cmbSignal.SelectedValue = "1";
                    cmbSignal.Enabled = false;

                }
                else
                    cmbSignal.Enabled = true;
                
                // Block "240" locks mode, signal and address, while block "239" locks only signal
                // and address. These branches never re-enable anything.
                if (cmbOutBlock.SelectedValue.ToString() == "240")
                {
                    cmbMode.Enabled = false;
                    cmbSignal.Enabled = false;
                    cmbOutAddress.Enabled = false;
                }
                else if (cmbOutBlock.SelectedValue.ToString() == "239")
                {
                    cmbSignal.Enabled = false;
                    cmbOutAddress.Enabled = false;
                }
            }

        }

        /// <summary>
        /// Its only effect is to move focus to txtLabel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            txtLabel.Focus();

        }

        /// <summary>
        /// Releasing the mouse over listView1 moves focus to pnlAlert.
        /// </summary>
        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            pnlAlert.Focus();
        }

    }
}
