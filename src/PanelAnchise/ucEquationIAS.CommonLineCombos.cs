/*
 * Fills the operand combo boxes of the equation editor from the operand button currently marked
 * Crimson in pnlOperandi. updateComboBoxes reads that button's Tag, loads cmbValore with a fixed
 * list of state codes and labels, and fills cmbCommonLine through CaricaCommonLine, through a
 * RiempiCombo helper, or with a table of its own. When the user commits a choice in cmbCommonLine,
 * cmbCommonLine_SelectionChangeCommitted reads the same Tag again. It turns the selected value
 * back into a module index and fills cmbNum with that module's lines, or copies the value into
 * txtNum. The lists built here are DataTables of two string columns bound through DisplayMember
 * and ValueMember, so selected values come back as strings.
 */
using System;

namespace PanelAnchise
{
public partial class ucEquationIAS : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Resets the operand area and rebuilds cmbValore and cmbCommonLine for the operand kind of the
    /// marked button. cmbValore always ends bound to ds2, which stays empty for tags that add no
    /// rows. cmbNum and txtNum start hidden and disabled, and only the branches that need them show
    /// them again. In this file cmbNum is enabled again only when a common line is committed.
    /// </summary>
    private void updateComboBoxes()
    {
        lblValore.BringToFront();
        cmbValore.BringToFront();
        cmbValore.Enabled = true;
        // Unbinding first lets Text be cleared, because while a data source is bound the text
        // follows the bound items.
        cmbValore.DataSource = null;
        cmbValore.Text = "";
        cmbCommonLine.Enabled = false;
        // cmbCommonLine first gets a table with one empty row, so it shows a blank entry. Branches
        // that do not refill it, such as PANEL, NUMBER, DIALER and unknown tags, leave this blank
        // list in place.
        var ds = new System.Data.DataSet();
        ds.Tables.Add();
        var indice = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
        var descrizione = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
        ds.Tables[0].Columns.Add(indice);
        ds.Tables[0].Columns.Add(descrizione);
        object[] r = new object[2];
        ds.Tables[0].Rows.Add(r);
        cmbCommonLine.DataSource = ds.Tables[0];
        cmbCommonLine.DisplayMember = "Descrizione";
        cmbCommonLine.ValueMember = "Indice";
        txtNum.Enabled = false;
        txtNum.Visible = false;
        cmbNum.Enabled = false;
        cmbNum.Visible = false;
        // txtNum goes behind the other controls here; only the NUMBER branch brings it to the
        // front again.
        txtNum.SendToBack();
        lblValore.Visible = true;
        // The active operand is the first Button in pnlOperandi whose BackColor is Crimson. Its
        // Tag text picks the branch below, so one such button has to be marked before this runs.
        System.Windows.Forms.Button pulsanteAttivo = null;
        foreach (System.Windows.Forms.Control cicloControl in pnlOperandi.Controls)
        {
            if (cicloControl is System.Windows.Forms.Button)
            {
                if (cicloControl.BackColor == System.Drawing.Color.Crimson)
                {
                    pulsanteAttivo = (System.Windows.Forms.Button)cicloControl;
                    break;
                }
            }
        }
        // ds2 collects the rows for cmbValore: Indice holds a numeric code and Descrizione the
        // text looked up by StringheFunct.CercaStringa. The codes are stored as strings because
        // both columns are typed System.String.
        var ds2 = new System.Data.DataSet();
        ds2.Tables.Add();
        var indice2 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
        var descrizione2 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
        ds2.Tables[0].Columns.Add(indice2);
        ds2.Tables[0].Columns.Add(descrizione2);
        var c = new object[2];
        // Tags not listed here fall to default, which adds no rows, so cmbValore ends up with an
        // empty list.
        switch (Convert.ToString(pulsanteAttivo.Tag.ToString()))
        {
            // GROUP offers the codes 0 to 5, with labels from two string groups, and fills
            // cmbCommonLine through RiempiComboGruppo.
            case "GROUP":
                    c = new object[2];
                    c[0] = 0;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 136, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 1;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 137, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 2;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 138, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 3;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 104, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 4;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 105, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 5;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 106, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    this.cmbCommonLine.Enabled = true;
                    this.RiempiComboGruppo(ref cmbCommonLine);
                    break;
                // ZONE uses the codes 20, 23 and 48 to 51. Because the codes are not contiguous,
                // the value read back from cmbValore is the code itself, not a position in the
                // list.
                case "ZONE":
                    c = new object[2];
                    c[0] = 20;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 145, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 23;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 148, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 48;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 100, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 49;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 101, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 50;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 102, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 51;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 103, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    this.cmbCommonLine.Enabled = true;
                    this.RiempiComboZona(ref cmbCommonLine);
                    break;
                // FFT offers the codes 64 and 65 and lists the points of enrolled FFT modules
                // through CaricaCommonLine. cmbNum is shown but stays disabled until a common line
                // is committed.
                case "FFT":
                    c = new object[2];
                    c[0] = 64;
                    c[1] = StringheFunct.CercaStringa(523, this._DatiGlobali.StringheGlobali, 116, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 65;
                    c[1] = StringheFunct.CercaStringa(523, this._DatiGlobali.StringheGlobali, 117, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    this.cmbCommonLine.Enabled = true;
                    this.cmbNum.Visible = true;
                    this.CaricaCommonLine(ref cmbCommonLine, "FFT");
                    break;
                // NAC, PSU, RELE, LED and 16IO share the same three codes 32, 35 and 36. They
                // differ in the module list CaricaCommonLine builds for the tag and in which of
                // cmbValore and lblValore they set visible.
                case "NAC":
                    c = new object[2];
                    c[0] = 32;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 136, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 35;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 139, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 36;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 140, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    this.cmbCommonLine.Enabled = true;
                    this.cmbNum.Visible = true;
                    this.CaricaCommonLine(ref cmbCommonLine, "NAC");
                    break;
                case "PSU":
                    c = new object[2];
                    c[0] = 32;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 136, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 35;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 139, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 36;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 140, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    this.cmbCommonLine.Enabled = true;
                    this.cmbNum.Visible = true;
                    this.CaricaCommonLine(ref cmbCommonLine, "PSU");
                    break;
                case "RELE":
                    c = new object[2];
                    c[0] = 32;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 136, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 35;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 139, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 36;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 140, true);
                    ds2.Tables[0].Rows.Add(c);
                    this.cmbCommonLine.Enabled = true;
                    this.cmbNum.Visible = true;
                    this.CaricaCommonLine(ref cmbCommonLine, "RELE");
                    break;
                // For LED, CaricaCommonLine adds no rows, so cmbCommonLine is enabled over an
                // empty list.
                case "LED":
                    c = new object[2];
                    c[0] = 32;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 136, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 35;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 139, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 36;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 140, true);
                    ds2.Tables[0].Rows.Add(c);
                    this.cmbCommonLine.Enabled = true;
                    this.cmbNum.Visible = true;
                    this.CaricaCommonLine(ref cmbCommonLine, "LED");
                    break;
                case "16IO":
                    c = new object[2];
                    c[0] = 32;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 136, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 35;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 139, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 36;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 140, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    lblValore.Visible = true;
                    this.cmbCommonLine.Enabled = true;
                    this.cmbNum.Visible = true;
                    this.CaricaCommonLine(ref cmbCommonLine, "16IO");
                    break;
                case "EXT":
                    // The seven extinguishing states take the codes 0 to 6 in the order of their
                    // strings.
                    int[] statiExt = { 162, 163, 164, 166, 167, 168, 169 };
                    // For example, cont 3 gives the code 3 with the text for entry 166, because
                    // 165 is not in the array.
                    for (int cont = 0; cont < statiExt.Length; cont++)
                    {
                        c = new object[2];
                        c[0] = cont;
                        c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, statiExt[cont], true);
                        ds2.Tables[0].Rows.Add(c);
                    }
                    this.cmbValore.Visible = true;
                    this.lblValore.Visible = true;
                    this.cmbCommonLine.Enabled = true;
                    this.CaricaCommonLine(ref cmbCommonLine, "EXT");
                    break;
                // PANEL uses the codes 0 to 3, 6, 7 and 9 to 12. It hides cmbCommonLine, cmbNum
                // and lblObject, so only cmbValore is left to choose from.
                case "PANEL":
                    c = new object[2];
                    c[0] = 0;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 149, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 1;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 150, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 2;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 151, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 3;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 152, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 6;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 155, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 7;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 156, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 9;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 107, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 10;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 108, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 11;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 109, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 12;
                    c[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 110, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    this.lblValore.Visible = true;
                    this.cmbNum.Visible = false;
                    this.lblObject.Visible = false;
                    this.cmbCommonLine.Visible = false;
                    break;
                // TIMER, EQUATION and FESTIVE hide cmbValore and fill only cmbCommonLine through
                // their own RiempiCombo helper; ds2 stays empty for them.
                case "TIMER":
                    cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.cmbCommonLine.Enabled = true;
                    this.RiempiComboTimer(ref cmbCommonLine);
                    break;
                // PERIODT binds cmbCommonLine to its own table ds3 of five rows: values 0 to 4,
                // each with the same label followed by 1 to 5. The third row is therefore value 2,
                // shown with the number 3.
                case "PERIODT":
                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.cmbCommonLine.Enabled = true;
                    var ds3 = new System.Data.DataSet();
                    ds3.Tables.Add();
                    var indice3 = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
                    var descrizione3 = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
                    ds3.Tables[0].Columns.Add(indice3);
                    ds3.Tables[0].Columns.Add(descrizione3);
                    var i = new object[2];
                    for (int cont = 0; cont < 5; cont++)
                    {
                        i = new object[2];
                        i[0] = cont;
                        i[1] = StringheFunct.CercaStringa(508, this._DatiGlobali.StringheGlobali, 111, true) + " " + (cont + 1).ToString();
                        ds3.Tables[0].Rows.Add(i);
                    }
                    // Binding ds3 replaces the one-row placeholder bound at the top of the method.
                    this.cmbCommonLine.DataSource = ds3.Tables[0];
                    this.cmbCommonLine.DisplayMember = "Descrizione";
                    this.cmbCommonLine.ValueMember = "Indice";
                    break;
                // NUMBER hides both combo boxes and shows txtNum for a typed value; the other
                // branches leave txtNum hidden.
                case "NUMBER":
                    this.cmbNum.Visible = false;
                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.txtNum.Enabled = true;
                    this.txtNum.Visible = true;
                    this.txtNum.BringToFront();
                    this.lblValore.Visible = false;
                    break;
                case "EQUATION":
                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.cmbCommonLine.Enabled = true;
                    this.RiempiComboEquation(ref cmbCommonLine);
                    break;
                case "FESTIVE":
                    this.cmbValore.Visible = false;
                    this.lblValore.Visible = false;
                    this.cmbCommonLine.Enabled = true;
                    this.RiempiComboFestive(ref cmbCommonLine);
                    break;
                // DIALER offers the codes 0 to 2 and hides cmbCommonLine and cmbNum, so only a
                // state is chosen.
                case "DIALER":
                    c = new object[2];
                    c[0] = 0;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 141, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 1;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 145, true);
                    ds2.Tables[0].Rows.Add(c);
                    c = new object[2];
                    c[0] = 2;
                    c[1] = StringheFunct.CercaStringa(206, this._DatiGlobali.StringheGlobali, 148, true);
                    ds2.Tables[0].Rows.Add(c);
                    cmbValore.Visible = true;
                    this.lblValore.Visible = true;
                    this.cmbNum.Visible = false;
                    this.cmbCommonLine.Visible = false;
                    break;
                default:
                    break;
        }
        // cmbValore is bound after the switch for every tag, so a list from an earlier tag never
        // survives a tag change.
        this.cmbValore.DataSource = ds2.Tables[0];
        this.cmbValore.DisplayMember = "Descrizione";
        this.cmbValore.ValueMember = "Indice";
        if (ds2.Tables.Count > 0)
        {
            // With rows present, the first code is preselected. For ZONE the value compared is the
            // string "20", which matches the string column.
            if (ds2.Tables[0].Rows.Count > 0)
                this.cmbValore.SelectedValue = ds2.Tables[0].Rows[0][0].ToString();
        }
    }
    /// <summary>
    /// Builds the list of enrolled modules or points for the given tipo on the node
    /// LanCluster[_A[0]].Nodo[_A[1]] and binds it to cb with ValueMember Valore. Each value encodes
    /// its module so that cmbCommonLine_SelectionChangeCommitted can recover it. NAC, PSU, RELE and
    /// 16IO add a block base constant to the module index, while POINT, FFT and EXT use their own
    /// numbering. Unknown tipo values and LED bind an empty table.
    /// </summary>
    public void CaricaCommonLine(ref System.Windows.Forms.ComboBox cb, string tipo)
    {
        var ds = new System.Data.DataSet();
        ds.Tables.Add();
        var valore = new System.Data.DataColumn("Valore", Type.GetType("System.String"));
        var descrizione = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
        ds.Tables[0].Columns.Add(valore);
        ds.Tables[0].Columns.Add(descrizione);
        object[] r = new object[2];
        // cicloPt holds the offset added to module indices; TotPt is the number of points listed
        // per loop module.
        int cicloPt = 0;
        int TotPt = 0;
        switch (tipo)
        {
            // POINT lists two points per enrolled loop module, or one when the model is not
            // PRAESIDIA and bit 2 of Panel.Model is set. The value is i * 2 + j, so module 3 with
            // two points gives values 6 and 7. With one point per module the values are 0, 2, 4
            // and so on.
            case "POINT":
                    cicloPt = AnchiseFunction.BLOCK_LOOP_BASE;
                    TotPt = 2;
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO != "PRAESIDIA")
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2))
                            TotPt = 1;
                    }
                    // Only the first TotPt entries of LoopPrg are read. Modules not marked
                    // Enrolled == 1 are skipped, so gaps in enrollment leave gaps in the values.
                    for (int i = 0; i < 8; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int j = 0; j < TotPt; j++)
                            {
                                r = new object[2];
                                r[0] = (i * 2) + j;
                                r[1] = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[j].Label;
                                ds.Tables[0].Rows.Add(r);
                            }     
                        }
                    }
                    break;
                // NAC checks 16 modules. The value is the module index plus BLOCK_NAC_MODULE_BASE,
                // and the label is a model-dependent text followed by the 1-based module number,
                // so module 0 is shown as number 1.
                case "NAC":
                    cicloPt = AnchiseFunction.BLOCK_NAC_MODULE_BASE;
                    for (int i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            r = new object[2];
                            r[0] = i + cicloPt;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                                r[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 131, true) + " " + (i + 1).ToString();
                            else
                                r[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 100, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(r);
                        }
                    }
                    break;
                // PSU checks four modules, RELE 16 and 16IO four. Each adds its own base constant
                // to the index and labels the row with a fixed text followed by the 1-based
                // number.
                case "PSU":
                    cicloPt = AnchiseFunction.BLOCK_PSU_MODULE_BASE;
                    for (int i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            r = new object[2];
                            r[0] = i + cicloPt;
                            r[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 132, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(r);
                        }
                    }
                    break;
                case "RELE":
                    cicloPt = AnchiseFunction.BLOCK_RELE_MODULE_BASE;
                    for (int i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            r = new object[2];
                            r[0] = i + cicloPt;
                            r[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 133, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(r);
                        }
                    }
                    break;
                // LED adds no rows, so cb is bound to an empty table.
                case "LED":
                    break;
                case "16IO":
                    cicloPt = AnchiseFunction.BLOCK_16_IO_MODULE_BASE;
                    for (int i = 0; i < 4; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            r = new object[2];
                            r[0] = i + cicloPt;
                            r[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 134, true) + " " + (i + 1).ToString();
                            ds.Tables[0].Rows.Add(r);
                        }
                    }
                    break;
                // FFT lists four points for each enrolled module out of 16. cicloPt grows by 4
                // after every module, enrolled or not, so the value stays j + 4 * i. Module 2,
                // point 1 gives 9 even when modules 0 and 1 are not enrolled.
                case "FFT":
                    cicloPt = 0;
                    for (int i = 0; i < 16; i++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int j = 0; j < 4; j++)
                            {
                                r = new object[2];
                                r[0] = j + cicloPt;
                                r[1] = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 108, true) + " " + (i + 1).ToString();
                                // The label joins the module text and 1-based module number with
                                // the point text and 1-based point number, so module 2, point 1
                                // shows the numbers 3 and 2.
                                r[1] = r[1] + " " + StringheFunct.CercaStringa(523, _DatiGlobali.StringheGlobali, 118, true) + " " + (j + 1).ToString();
                                ds.Tables[0].Rows.Add(r);
                            }
                        }
                        cicloPt = cicloPt + 4;
                    }
                    break;
                // On PRAESIDIA, EXT lists each enrolled unit out of 24 with value i. On other
                // models it adds at most one row, value 0, and only when bit 1 of Panel.Model is
                // set.
                case "EXT":
                    cicloPt = 0;
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA")
                            for (int i = 0; i < 24; i++)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                                {
                                    r = new object[2];
                                    r[0] = i + cicloPt;
                                    r[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 161, true) + " " + (i + 1).ToString();
                                    ds.Tables[0].Rows.Add(r);
                                }
                            }
                        else
                            {
                            if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1))
                            {
                                r = new object[2];
                                r[0] = cicloPt;
                                r[1] = StringheFunct.CercaStringa(252, this._DatiGlobali.StringheGlobali, 132, true) + " " + 1;
                                ds.Tables[0].Rows.Add(r);
                            }
                        }
                    }
                    break;
            }
        // The table is bound even when it has no rows, which clears whatever cb showed before.
        cb.DataSource = ds.Tables[0];
        cb.DisplayMember = "Descrizione";
        cb.ValueMember = "Valore";
    }
    /// <summary>
    /// Copies the committed cmbNum value into txtNum; a null SelectedValue leaves the text
    /// unchanged.
    /// </summary>
    private void cmbNum_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
        if (this.cmbNum.SelectedValue != null)
            this.txtNum.Text = Convert.ToString(cmbNum.SelectedValue);
    }
    /// <summary>
    /// Runs when the user commits a common line. It finds the Crimson button the same way
    /// updateComboBoxes does and reverses the value encoding used by CaricaCommonLine to get a
    /// module index. It then refills cmbNum with that module's lines, or, for tags without modules,
    /// copies the value into txtNum instead.
    /// </summary>
    private void cmbCommonLine_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
        var Get_Point_Cl = -1;
        byte Get_DCL = 0;
        // cmbNum is enabled before the checks below, so it stays enabled even when the handler
        // returns early.
        this.cmbNum.Enabled = true;
        var IdPanello = this._A[1];
        var clusterLan = this._A[0];
        System.Windows.Forms.Button pulsanteAttivo = null;
        foreach (System.Windows.Forms.Control cicloControl in pnlOperandi.Controls)
            if (cicloControl is System.Windows.Forms.Button)
                if (cicloControl.BackColor == System.Drawing.Color.Crimson)
                {
                    pulsanteAttivo = (System.Windows.Forms.Button)cicloControl;
                    break;
                }
        // A button without a Tag leaves the lists as they are.
        if (null == pulsanteAttivo.Tag)
            return;
        // Without a selected value there is nothing to decode, so the handler stops.
        if (null == this.cmbCommonLine.SelectedValue)
            return;
        switch (pulsanteAttivo.Tag.ToString())
        {
            // POINT splits a value built as i * 2 + j: value 5 gives module 2 and position 1,
            // which RiempiComboPoint uses to fill cmbNum.
            case "POINT":
                Get_Point_Cl = Convert.ToByte(cmbCommonLine.SelectedValue);
                    byte nModuloGen = 0;
                    byte nPosz = 0;
                    nModuloGen = Convert.ToByte(Convert.ToByte(Get_Point_Cl) / 2);
                    nPosz = Convert.ToByte(Convert.ToByte(Get_Point_Cl) % 2);
                    RiempiComboPoint(ref cmbNum, nModuloGen, nPosz);
                break;
            // NAC, PSU, RELE, LED and 16IO subtract the same base constant CaricaCommonLine added,
            // giving back the module index, so BLOCK_NAC_MODULE_BASE + 3 gives block 3.
            // Convert.ToByte throws OverflowException if the difference is below 0 or above 255.
            case "NAC":
                    Get_Point_Cl = Convert.ToByte(cmbCommonLine.SelectedValue);
                    Get_DCL = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    // Passing 0 as the last argument lists every line of the module, starting from
                    // the first.
                    RiempiComboNac(ref cmbNum, Convert.ToByte(Get_DCL), Convert.ToByte(clusterLan), Convert.ToByte(IdPanello), 0);
                break;
            case "PSU":
                    Get_Point_Cl = Convert.ToByte(cmbCommonLine.SelectedValue);
                    Get_DCL = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                    RiempiComboPsu(ref cmbNum, Convert.ToByte(Get_DCL), Convert.ToByte(clusterLan), Convert.ToByte(IdPanello), 0);
                break;
            case "RELE":
                Get_Point_Cl = Convert.ToByte(cmbCommonLine.SelectedValue);
                    Get_DCL = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    RiempiComboRele(ref cmbNum, Convert.ToByte(Get_DCL), Convert.ToByte(clusterLan), Convert.ToByte(IdPanello), 0);
                break;
            // LED computes the block index but does not refill cmbNum, so cmbNum keeps the list it
            // already had.
            case "LED":
                    Get_Point_Cl = Convert.ToByte(cmbCommonLine.SelectedValue);
                    Get_DCL = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_LED_MODULE_BASE);
                break;
            case "16IO":
                Get_Point_Cl = Convert.ToByte(cmbCommonLine.SelectedValue);
                    Get_DCL = Convert.ToByte(Convert.ToByte(cmbCommonLine.SelectedValue) - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    RiempiCombo16IO(ref cmbNum, Convert.ToByte(Get_DCL), Convert.ToByte(clusterLan), Convert.ToByte(IdPanello), 0);
                break;
            // EXT has no per-unit list here, so cmbNum is disabled again after being enabled
            // above.
            case "EXT":
                    Get_Point_Cl = Convert.ToByte(cmbCommonLine.SelectedValue);
                    cmbNum.Enabled = false;
                break;
            // Other tags, such as FFT, TIMER, EQUATION, FESTIVE and PERIODT, have no second list,
            // so the common line value goes straight into txtNum. An FFT point value of 9 becomes
            // "9", and PERIODT's third row puts "2" there.
            default:
                if (this.cmbCommonLine.SelectedValue != null)
                    this.txtNum.Text = Convert.ToString(this.cmbCommonLine.SelectedValue);
                break;
        }
    }
    /// <summary>
    /// Fills cb with the four lines of NAC module Block, starting at DaNac, using j as each value.
    /// When Cluster and Panel are both not 255, labels come from that node's
    /// NacPrg[j].CommonLinePrg.Label. If either is 255, a generic text plus the 1-based number is
    /// used and Block is not read. DaNac 1 gives values 1, 2 and 3; DaNac 4 or more gives an empty
    /// list.
    /// </summary>
    public void RiempiComboNac(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
    {
        var ds = new System.Data.DataSet();
        ds.Tables.Add();
        var indice = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
        var descrizione = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
        ds.Tables[0].Columns.Add(indice);
        ds.Tables[0].Columns.Add(descrizione);
        object[] r = new object[2];
        if (Cluster != 255 && Panel != 255)
        {
            for (int j = DaNac; j < 4; j++)
            {
                r = new object[2];
                r[0] = j;
                r[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].NacsModule[Block].NacPrg[j].CommonLinePrg.Label;
                ds.Tables[0].Rows.Add(r);
            }
        }
        else
        {
            for (int j = DaNac; j < 4; j++)
            {
                r = new object[2];
                r[0] = j;
                r[1] = StringheFunct.CercaStringa(206, _DatiGlobali.StringheGlobali, 131, true) + " " + (j + 1).ToString();
                ds.Tables[0].Rows.Add(r);
            }
        }
        cb.DataSource = ds.Tables[0];
        cb.DisplayMember = "Descrizione";
        cb.ValueMember = "Indice";
    }
    /// <summary>
    /// Works like RiempiComboNac for PSU module Block, but lists three lines (j below 3) from the
    /// module's NacPrg entries. When Cluster or Panel is 255 it falls back to "Psu " plus the
    /// 1-based number. DaNac 0 gives values 0, 1 and 2.
    /// </summary>
    public void RiempiComboPsu(ref System.Windows.Forms.ComboBox cb, byte Block, byte Cluster, byte Panel, byte DaNac)
    {
        var ds = new System.Data.DataSet();
        ds.Tables.Add();
        var indice = new System.Data.DataColumn("Indice", Type.GetType("System.String"));
        var descrizione = new System.Data.DataColumn("Descrizione", Type.GetType("System.String"));
        ds.Tables[0].Columns.Add(indice);
        ds.Tables[0].Columns.Add(descrizione);
        object[] r = new object[2];
        if (Cluster != 255 && Panel != 255)
        {
            for (int j = DaNac; j < 3; j++)
            {
                r = new object[2];
                r[0] = j;
                r[1] = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].PSUModule[Block].NacPrg[j].CommonLinePrg.Label;
                ds.Tables[0].Rows.Add(r);
            }
        }
        else
        {
            for (int j = DaNac; j < 3; j++)
            {
                r = new object[2];
                r[0] = j;
                r[1] = "Psu " + (j + 1).ToString();
                ds.Tables[0].Rows.Add(r);
            }
        }
        cb.DataSource = ds.Tables[0];
        cb.DisplayMember = "Descrizione";
        cb.ValueMember = "Indice";
    }
}
}
