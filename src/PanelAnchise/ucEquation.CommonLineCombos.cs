/*
 * Sets up the operand editor of ucEquation for the operand type whose button in pnlOperandi is
 * painted Crimson. updateComboBoxes first puts every input back to a default state. It then fills
 * cmbValore with the states allowed for that type, shows or hides cmbNum and txtNum, and fills
 * cmbCommonLine with the objects of that type. Most module types fill the object list through
 * CaricaCommonLine, which reads the configuration of the node selected by _A[0] and _A[1] in
 * _Ram_Globale, so _A must point at an existing cluster and node before either method runs.
 * Display texts come from StringheFunct.CercaStringa over _DatiGlobali.StringheGlobali, and
 * cmbNum_SelectionChangeCommitted copies a number picked in cmbNum into txtNum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

// Graph


namespace PanelAnchise
{
    public partial class ucEquation : UserControl
    {
        /// <summary>
        /// Works in two phases: it resets the state list, the object list and the number controls,
        /// then switches on the Tag of the highlighted operand button, where each case turns on
        /// only what its type needs. The reset must come first, because no case turns off
        /// everything that another case may have turned on.
        /// </summary>
        private void updateComboBoxes()
        {
            // Valore
            this.lblValore.BringToFront();
            // Bringing the state label and list forward puts them back over txtNum, which the
            // NUMBER case brings to the front in the same area.
            this.cmbValore.BringToFront();
            // No case disables cmbValore, so every operand type starts with an enabled state list
            // even when the case then hides it.
            this.cmbValore.Enabled = true;
            // Clear the state list and its text before the switch, because every case only adds
            // items; without this the states of the previous operand type would pile up.
            this.cmbValore.Items.Clear();
            this.cmbValore.Text = "";

            // Lista
            this.cmbCommonLine.Enabled = false;
            // Bind a table with a single empty row so the object list is cleared when the new
            // operand type has no objects, for example NUMBER. The cases below that fill the list
            // replace this binding.
            System.Data.DataSet ds = new System.Data.DataSet();
            // The placeholder table is rebuilt on every call, so nothing from the previous operand
            // type's binding stays attached to cmbCommonLine.
            ds.Tables.Add();
            // This placeholder names its value column Indice, while CaricaCommonLine binds a
            // column named Valore; the ValueMember set below follows whichever table is bound.
            System.Data.DataColumn dc0 = new System.Data.DataColumn("Indice", System.Type.GetType("System.String"));
            System.Data.DataColumn dc1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc0);
            ds.Tables[0].Columns.Add(dc1);
            object[] linea = new object[2];
            // An object array of two nulls adds a row with empty cells, which shows as one blank
            // entry in the object list.
            ds.Tables[0].Rows.Add(linea);
            // Binding the DataSource first and then setting DisplayMember and ValueMember keeps
            // the same order used by CaricaCommonLine.
            this.cmbCommonLine.DataSource = ds.Tables[0];
            this.cmbCommonLine.DisplayMember = "Descrizione";
            this.cmbCommonLine.ValueMember = "Indice";

            // Numero
            this.txtNum.Enabled = false;
            // txtNum and cmbNum are hidden and disabled for every type by default; later cases
            // show cmbNum again, and only NUMBER shows txtNum.
            this.txtNum.Visible = false;
            this.cmbNum.Enabled = false;
            this.cmbNum.Visible = false;

            // txtNum is hidden and pushed behind by default; only the NUMBER case brings it
            // forward, since it shares its place with the state list.
            this.txtNum.SendToBack();
            // The state label starts visible; TIMER, NUMBER, EQUATION and FESTIVE hide it again.
            this.lblValore.Visible = true;

            // Scans the controls of pnlOperandi in collection order and stops at the first Button
            // painted Crimson. If more than one is Crimson, the first in Controls order decides
            // the operand type. Controls of other types are skipped.
            Button current = null;
            foreach (Control ctr in pnlOperandi.Controls)
            {
                if (ctr is Button)
                {
                    if (ctr.BackColor == Color.Crimson)
                    {
                        current = (Button)ctr;
                        break;
                    }
                }
            }

            // The operand button currently selected is the one painted Crimson; if none is,
            // current stays null and reading its Tag throws, so exactly one button in pnlOperandi
            // must carry that colour before this runs.
            switch (Convert.ToString(current.Tag.ToString()))
            {
                // Tags are compared exactly and with case, for example "I/O" or "16IO". A Tag that
                // matches no case leaves the controls as the reset above left them: an empty state
                // list and one blank object row.
                case "GROUP":

                    // GROUP lists six states, three from table 206 and three from table 508. Each
                    // entry's position is its SelectedIndex, so adding or reordering entries
                    // shifts the index of every entry after it.
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 138, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(508, _DatiGlobali.StringheGlobali, 104, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(508, _DatiGlobali.StringheGlobali, 105, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(508, _DatiGlobali.StringheGlobali, 106, true));

                    // Selecting index 0 needs at least one item, which the six Items.Add calls
                    // above supply.
                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    // RiempiComboGruppo rebinds the object list, replacing the blank placeholder
                    // row.
                    RiempiComboGruppo(ref cmbCommonLine);
                    break;

                case "ZONE":

                    // ZONE lists ten states: entries 141 to 148 of table 206 take indices 0 to 7,
                    // and the two entries of table 523 take indices 8 and 9.
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 141, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 142, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 143, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 144, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 145, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 146, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 147, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 148, true));

                    cmbValore.Items.Add(StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    // The zone list comes from RiempiComboZona rather than from CaricaCommonLine.
                    RiempiComboZona(ref cmbCommonLine);
                    break;

                case "POINT":

                    // Valore
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 138, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 139, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 140, true));

                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;

                    // CaricaCommonLine lists two rows for each enrolled loop module, or one on
                    // models where bit 2 of Panel.Model is set.
                    CaricaCommonLine(ref cmbCommonLine, "POINT");
                    // POINT is the only case that enables cmbNum. NAC, PSU, RELE, LED and 16IO
                    // make it visible but leave it disabled from the reset.
                    cmbNum.Enabled = true;
                    cmbNum.Visible = true;
                    break;

                case "NAC":
                    // NAC shows the same five states as POINT, so a given index means the same
                    // text for both types.
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 138, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 139, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 140, true));

                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    cmbNum.Visible = true;
                    // The NAC object rows carry values offset by BLOCK_NAC_MODULE_BASE, one row
                    // for each enrolled NAC module.
                    CaricaCommonLine(ref cmbCommonLine, "NAC");
                    break;

                case "PSU":

                    // Valore
                    cmbValore.Items.Add("ACTIVE");
                    cmbValore.Items.Add("PRE-ACTIVE");
                    cmbValore.Items.Add("ALERT");
                    cmbValore.Items.Add("DISABLED");
                    cmbValore.Items.Add("FAULT");

                    // Unlike RELE and LED, PSU starts with the first state, ACTIVE, selected.
                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    // PSU leaves lblValore as set earlier in this method, which is already
                    // visible.
                    cmbCommonLine.Enabled = true;
                    cmbNum.Visible = true;
                    // Lists the enrolled PSU modules, up to four, with values from
                    // BLOCK_PSU_MODULE_BASE upward.
                    CaricaCommonLine(ref cmbCommonLine, "PSU");
                    break;

                case "RELE":

                    // Valore
                    cmbValore.Items.Add("ACTIVE");
                    cmbValore.Items.Add("PRE-ACTIVE");
                    cmbValore.Items.Add("ALERT");
                    cmbValore.Items.Add("DISABLED");
                    cmbValore.Items.Add("FAULT");

                    // RELE and LED set no SelectedIndex, so the state list starts with nothing
                    // selected, unlike PSU.
                    cmbCommonLine.Enabled = true;
                    cmbNum.Visible = true;

                    // Lists the enrolled relay modules, up to sixteen, with values from
                    // BLOCK_RELE_MODULE_BASE upward.
                    CaricaCommonLine(ref cmbCommonLine, "RELE");
                    break;

                case "LED":

                    // Valore
                    cmbValore.Items.Add("ACTIVE");
                    cmbValore.Items.Add("PRE-ACTIVE");
                    cmbValore.Items.Add("ALERT");
                    cmbValore.Items.Add("DISABLED");
                    cmbValore.Items.Add("FAULT");

                    cmbCommonLine.Enabled = true;
                    cmbNum.Visible = true;

                    // LED passes its own tipo to CaricaCommonLine. The switch there has no LED
                    // case, so the object list is bound to an empty table.
                    CaricaCommonLine(ref cmbCommonLine, "LED");
                    break;

                case "16IO":
                    // 16IO lists three states and leaves out entry 138, so index 2 here shows text
                    // 139, where POINT shows 138 at that index.
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 139, true));

                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    cmbNum.Visible = true;
                    // Lists the enrolled 16-channel I/O modules, up to four, with values from
                    // BLOCK_16_IO_MODULE_BASE upward.
                    CaricaCommonLine(ref cmbCommonLine, "16IO");
                    break;

                case "LINE":

                    // Valore
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 138, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 139, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 140, true));

                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    // LINE, TERMINALI and I/O hide cmbNum explicitly, although the reset at the
                    // top has already hidden it.
                    cmbNum.Visible = false;
                    // The LINE object rows come from the terminal scan in CaricaCommonLine
                    // filtered by AnchiseFunction.IsLine.
                    CaricaCommonLine(ref cmbCommonLine, "LINE");
                    break;

                case "TERMINALI":

                    // Valore
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 138, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 139, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 140, true));

                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    cmbNum.Visible = false;
                    // The object rows come from the same terminal scan as LINE but filtered by
                    // AnchiseFunction.IsTerminal.
                    CaricaCommonLine(ref cmbCommonLine, "TERMINALI");
                    break;

                case "I/O":

                    // Valore
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 136, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 137, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 138, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 139, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 140, true));

                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    cmbNum.Visible = false;
                    // The I/O object list ends with one extra row for the relay common line after
                    // the filtered terminals.
                    CaricaCommonLine(ref cmbCommonLine, "I/O");
                    break;

                case "LOOP":

                    // On PRAESIDIA-MICRO the LOOP case adds no state and enables nothing, so the
                    // state list stays empty and the object list keeps the empty row bound above.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-MICRO")
                    {
                        // Outside the PRAESIDIA-MICRO model, LOOP offers a single state, entry 100
                        // of table 523, which is selected at once.
                        cmbValore.Items.Add(StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 100, true));
                        cmbValore.SelectedIndex = 0;
                        cmbValore.Visible = true;
                        lblValore.Visible = true;
                        cmbCommonLine.Enabled = true;
                        // LOOP fills its object list with the same loop entries as POINT, but
                        // hides cmbNum.
                        CaricaCommonLine(ref cmbCommonLine, "POINT");
                        // Disabling and hiding cmbNum here repeats the reset, so LOOP shows the
                        // loop list without a number picker even though it shares POINT's rows.
                        cmbNum.Enabled = false;
                        cmbNum.Visible = false;
                    }


                    break;

                case "EXT":
                    // EXT lists seven states and leaves out entry 165, so indices 0 to 2 show 162
                    // to 164 and indices 3 to 6 show 166 to 169.
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 162, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 163, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 164, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 166, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 167, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 168, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 169, true));


                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbCommonLine.Enabled = true;
                    // On PRAESIDIA and PRAESIDIA-ULTRA this lists the enrolled extinguishing
                    // boards; on other models it lists at most one entry, depending on bit 1 of
                    // Panel.Model.
                    CaricaCommonLine(ref cmbCommonLine, "EXT");
                    break;

                case "PANEL":

                    // PANEL lists nine states, entries 149 to 157 of table 206, at indices 0 to 8.
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 149, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 150, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 151, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 152, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 153, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 154, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 155, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 156, true));
                    cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 157, true));

                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbNum.Visible = false;
                    // PANEL, COUNTER and DIALER hide the object list entirely and rely only on the
                    // chosen state.
                    lblObject.Visible = false;
                    // No other case sets cmbCommonLine.Visible or lblObject.Visible back to true,
                    // so the visibility set here stays in place for later calls.
                    cmbCommonLine.Visible = false;
                    break;

                case "COUNTER":

                    // The counter entries are numbered one-based, 1 to 100, so the selected index
                    // is the counter number minus one.
                    for (int i = 0; i < 100; i++)
                    {
                        // Each entry joins text 104 of table 516, a space and the counter number.
                        // For example, i = 0 gives that text followed by " 1", and i = 99 gives it
                        // followed by " 100".
                        cmbValore.Items.Add(StringheFunct.CercaStringa(516, _DatiGlobali.StringheGlobali, 104, true) + " " + Convert.ToString(i + 1));
                    }

                    // With 100 entries present, index 0 selects counter 1.
                    cmbValore.SelectedIndex = 0;
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    cmbNum.Visible = false;
                    lblObject.Visible = false;
                    cmbCommonLine.Visible = false;

                    break;

                case "TIMER":
                    // TIMER, EQUATION and FESTIVE hide the state list; the object chosen in
                    // cmbCommonLine is the whole operand.
                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.cmbCommonLine.Enabled = true;
                    // RiempiComboTimer rebinds the object list with the timers; the state list
                    // stays hidden, with no items.
                    RiempiComboTimer(ref this.cmbCommonLine);
                    break;

                case "NUMBER":
                    // NUMBER leaves cmbCommonLine disabled and bound to the blank placeholder row,
                    // since the operand is only the typed value.
                    this.cmbNum.Visible = false;
                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    // NUMBER takes a free value typed into txtNum instead of a choice from a list.
                    this.txtNum.Enabled = true;
                    this.txtNum.Visible = true;
                    // Bringing txtNum forward puts it above cmbValore and lblValore, which the
                    // first lines of the next call bring back to the front.
                    this.txtNum.BringToFront();

                    this.lblValore.Visible = false;
                    break;

                case "EQUATION":

                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.cmbCommonLine.Enabled = true;
                    // RiempiComboEquation supplies the equations that can be chosen as operands.
                    RiempiComboEquation(ref this.cmbCommonLine);
                    break;

                case "FESTIVE":

                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.cmbCommonLine.Enabled = true;
                    // RiempiComboFestive supplies the festive entries for the object list.
                    RiempiComboFestive(ref this.cmbCommonLine);
                    break;

                case "DIALER":

                    // DIALER reuses three of the ZONE state strings, 141, 145 and 148. Its index 1
                    // therefore shows text 145, while ZONE shows 142 at index 1.
                    this.cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 141, true));
                    this.cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 145, true));
                    this.cmbValore.Items.Add(StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 148, true));

                    this.cmbValore.SelectedIndex = 0;
                    this.cmbValore.Visible = true;
                    this.lblValore.Visible = true;
                    this.cmbNum.Visible = false;
                    // The object list keeps the blank placeholder row but is hidden, so DIALER
                    // relies on the chosen state alone.
                    this.cmbCommonLine.Visible = false;

                    break;
            }

        }

        /// <summary>
        /// Rebuilds the object list of cb for the operand type in tipo from the modules marked
        /// enrolled on the current node (_A[0], _A[1]). Values are numeric block indices stored in
        /// a string column. An unknown tipo, or no enrolled module, leaves cb bound to an empty
        /// table.
        /// </summary>
        public void CaricaCommonLine(ref ComboBox cb, string tipo)
        {
            // A new DataSet is built on each call, and binding it at the end replaces whatever cb
            // showed before, including the placeholder from updateComboBoxes.
            System.Data.DataSet ds = new System.Data.DataSet();
            ds.Tables.Add();
            // Both columns are typed as String, so the integer values stored below are held as
            // text and SelectedValue returns text such as "7".
            System.Data.DataColumn dc0 = new System.Data.DataColumn("Valore", System.Type.GetType("System.String"));
            System.Data.DataColumn dc1 = new System.Data.DataColumn("Descrizione", System.Type.GetType("System.String"));
            ds.Tables[0].Columns.Add(dc0);
            ds.Tables[0].Columns.Add(dc1);

            object[] linea = new object[2];
            // num holds the block base of the current case; most cases add it to the module index
            // to form the row value.
            int num = 0;

            switch (tipo)
            {
                case "POINT":
                    num = AnchiseFunction.BLOCK_LOOP_BASE;
                    // num is set here but never added to the row values below, so POINT values
                    // start from zero rather than from BLOCK_LOOP_BASE.
                    int packageInput = 2;

                    // The single-loop limit is checked only on models other than PRAESIDIA and
                    // PRAESIDIA-ULTRA; on those two, packageInput stays 2.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA-ULTRA")
                    {
                        // On models other than PRAESIDIA and PRAESIDIA-ULTRA, bit 2 of Panel.Model
                        // limits each enrolled loop module to a single loop; otherwise two loops
                        // per module are listed.
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2)) packageInput = 1;
                    }

                    // Loop modules 0 to 7 are scanned, so POINT values range from 0 to 15, and
                    // only enrolled modules (Enrolled == 1) produce rows.
                    for (int i = 0; i < 8; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int j = 0; j < packageInput; j++)
                            {
                                linea = new object[2];
                                // The row value is the loop module index times two plus the loop
                                // number, so loop 1 of module 3 gives 3 * 2 + 1 = 7. This holds
                                // even when packageInput is 1, which leaves the odd values unused.
                                linea[0] = (i * 2) + j;
                                // Each loop row shows the label stored for that loop in LoopPrg[j]
                                // rather than a text from the string table.
                                linea[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Label;
                                ds.Tables[0].Rows.Add(linea);
                            }
                        }
                    }
                    break;

                case "NAC":
                    num = AnchiseFunction.BLOCK_NAC_MODULE_BASE;

                    // Sixteen NAC module slots are scanned; module i = 0 gives value
                    // BLOCK_NAC_MODULE_BASE and display number 1.
                    for (int i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            linea = new object[2];
                            linea[0] = i + num;
                            // The label text for NAC modules depends on the panel model, but the
                            // row value i + BLOCK_NAC_MODULE_BASE is the same for every model.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                linea[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 131, true) + " " + (i + 1).ToString();
                            else
                                linea[1] = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(linea);
                        }
                    }
                    break;

                case "PSU":
                    num = AnchiseFunction.BLOCK_PSU_MODULE_BASE;

                    // Four PSU slots are scanned; for example, enrolled slot 2 gives value
                    // BLOCK_PSU_MODULE_BASE + 2 and is shown with number 3.
                    for (int i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            linea = new object[2];
                            linea[0] = i + num;
                            linea[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 132, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(linea);
                        }
                    }
                    break;

                case "RELE":
                    num = AnchiseFunction.BLOCK_RELE_MODULE_BASE;

                    // Sixteen relay module slots are scanned, each enrolled one giving value i +
                    // BLOCK_RELE_MODULE_BASE.
                    for (int i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            linea = new object[2];
                            linea[0] = i + num;
                            linea[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 133, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(linea);
                        }
                    }
                    break;

                case "16IO":
                    num = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;

                    // Four 16-channel I/O slots are scanned, each enrolled one giving value i +
                    // BLOCK_16_IO_MODULE_BASE.
                    for (int i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            linea = new object[2];
                            linea[0] = i + num;
                            linea[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 134, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(linea);
                        }
                    }
                    break;

                case "EXT":
                    // EXT uses no block base, so its values are the plain board index.
                    num = 0;

                    // PRAESIDIA and PRAESIDIA-ULTRA list up to 24 enrolled extinguishing boards
                    // with values 0 to 23; other models show at most one entry with value 0,
                    // present only when bit 1 of Panel.Model is set.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        for (int i = 0; i < 24; i++)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                            {
                                linea = new object[2];
                                linea[0] = i + num;
                                linea[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 161, true) + " " + (i + 1).ToString();
                                ds.Tables[0].Rows.Add(linea);
                            }
                        }
                    }
                    else
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                        {
                            linea = new object[2];
                            linea[0] = num;
                            // The single entry on other models always shows number 1, because
                            // there is only one board position.
                            linea[1] = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 132, true) + " " + (1).ToString();
                            ds.Tables[0].Rows.Add(linea);
                        }
                    }
                    break;

                case "LINE":
                    num = AnchiseFunction.BLOCK_L_TERM;

                    bool line;
                    // i is a byte running over terminals 0 to 70, which are 71 positions; the same
                    // range is used by TERMINALI and I/O.
                    for (byte i = 0; i < 71; i++)
                    {
                        line = false;
                        // Terminals 0 to 10 are always listed; each later band of 15 (11-25,
                        // 26-40, 41-55, 56-70) is listed only when the matching ExpansionPrgs
                        // entry 0 to 3 has a non-zero Type. This band check is repeated in the
                        // TERMINALI and I/O cases, so a change to it must be made in all three.
                        if (i >= 11 && i <= 25)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                                line = true;
                        }
                        else if (i >= 26 && i <= 40)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                                line = true;
                        }
                        else if (i >= 41 && i <= 55)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                                line = true;
                        }
                        else if (i >= 56 && i <= 70)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                                line = true;
                        }
                        else if (i < 11)
                            line = true;

                        if (line)
                        {
                            // index starts at -1 and is read only when IsLine returns true.
                            int index = -1;

                            // IsLine decides whether terminal i acts as a line and returns its
                            // position in index; the row value is that index plus BLOCK_L_TERM,
                            // while the label shows the one-based terminal number i + 1.
                            if (AnchiseFunction.IsLine(i, ref index))
                            {
                                linea = new object[2];
                                linea[0] = index + num;
                                // For example, terminal i = 11 shows its CommonLinePrg label
                                // followed by " 12".
                                linea[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                                ds.Tables[0].Rows.Add(linea);
                            }
                        }
                    }
                    break;

                case "TERMINALI":
                    // TERMINALI values are offset by BLOCK_T_TERM, so a terminal that IsLine and
                    // IsTerminal both accept would get different values in the two lists.
                    num = AnchiseFunction.BLOCK_T_TERM;

                    bool term;
                    // The same 71-terminal scan with the same band filter on ExpansionPrgs as
                    // LINE.
                    for (byte i = 0; i < 71; i++)
                    {
                        term = false;
                        if (i >= 11 && i <= 25)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                                term = true;
                        }
                        else if (i >= 26 && i <= 40)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                                term = true;
                        }
                        else if (i >= 41 && i <= 55)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                                term = true;
                        }
                        else if (i >= 56 && i <= 70)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                                term = true;
                        }
                        else if (i < 11)
                            term = true;

                        if (term)
                        {
                            int index = -1;

                            // Same filter as LINE but through IsTerminal, with the value offset by
                            // BLOCK_T_TERM.
                            if (AnchiseFunction.IsTerminal(i, ref index))
                            {
                                linea = new object[2];
                                // The label has the same form as in LINE: the terminal's
                                // CommonLinePrg label and its one-based number.
                                linea[0] = index + num;
                                linea[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                                ds.Tables[0].Rows.Add(linea);
                            }
                        }
                    }
                    break;

                case "I/O":
                    num = AnchiseFunction.BLOCK_NAC_MODULE_1;

                    bool tio;
                    // The same 71-terminal band filter as LINE and TERMINALI, here followed by the
                    // IsIO check.
                    for (byte i = 0; i < 71; i++)
                    {
                        tio = false;
                        if (i >= 11 && i <= 25)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[0].Type != 0)
                                tio = true;
                        }
                        else if (i >= 26 && i <= 40)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[1].Type != 0)
                                tio = true;
                        }
                        else if (i >= 41 && i <= 55)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[2].Type != 0)
                                tio = true;
                        }
                        else if (i >= 56 && i <= 70)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ExpansionPrgs[3].Type != 0)
                                tio = true;
                        }
                        else if (i < 11)
                            tio = true;

                        if (tio)
                        {
                            int index = -1;
                            // A terminal appears in the I/O list only if it passes both the
                            // expansion band filter and IsIO.
                            if (AnchiseFunction.IsIO(i, ref index))
                            {
                                linea = new object[2];
                                // The I/O rows take index as it comes from IsIO, without adding
                                // num, unlike LINE and TERMINALI which add their block base.
                                linea[0] = index;
                                linea[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].TerminalPrg[i].CommonLinePrg.Label + " " + (i + 1).ToString();
                                ds.Tables[0].Rows.Add(linea);
                            }
                        }
                    }

                    // After the terminals, one row for the relay common line is always appended
                    // with value BLOCK_RELE_MODULE_1, whether or not any terminal passed the
                    // filter.
                    linea = new object[2];
                    linea[0] = AnchiseFunction.BLOCK_RELE_MODULE_1;
                    // The relay row shows only the RelePrg label, with no number added.
                    linea[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelePrg.CommonLinePrg.Label;
                    ds.Tables[0].Rows.Add(linea);

                    break;
            }

            // DataSource is set before DisplayMember and ValueMember, as in updateComboBoxes, so
            // SelectedValue returns the Valore column once binding is complete.
            cb.DataSource = ds.Tables[0];
            // The same display column name, Descrizione, is used by the placeholder table in
            // updateComboBoxes, so switching between the two bindings keeps the shown text column.
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
      
        }

        /// <summary>
        /// Copies the chosen number into txtNum only when a value is selected, so a commit with no
        /// selection keeps the text as it was.
        /// </summary>
        private void cmbNum_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted is raised for a selection made by the user, not for one set
            // from code, so txtNum follows only the user's picks; Convert.ToString turns a value
            // such as 5 into "5".
            if (this.cmbNum.SelectedValue != null)
                this.txtNum.Text = Convert.ToString(this.cmbNum.SelectedValue);
        }
    }
}
