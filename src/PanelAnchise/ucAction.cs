/*
 * Fills the labels and drop-down lists of the action editor from the global string table, and
 * picks which options each list offers from the model recorded for a cluster node in the shared
 * RAM image. ImpostaLingua only sets captions. The riempiCombo methods each build a two-column
 * table ("Valore" for the stored code, "Descrizione" for the shown text), add rows in a fixed
 * order and bind it to the combo the caller passes. The rows they offer depend on the node's
 * MODELLO string, on _Main.ModalitaIAS and, for one option, on a bit of the panel's Model value.
 * So _Ram_Globale, _Main and the string data must be set before any of them is called.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace PanelAnchise {
    public partial class ucAction : UserControl {
        /// <summary>
        /// Owning form. The combo builders read only its ModalitaIAS flag, which decides whether
        /// option "16" is offered, so it must be set before riempiComboWhat runs.
        /// </summary>
        public FormMain _Main;
        /// <summary>
        /// Shared configuration image: LanCluster[c].Nodo[n] gives a node whose MODELLO string and
        /// Panel.Model value drive which options every combo builder offers.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Index pair for the node being edited: _A[0] picks the cluster and _A[1] the node.
        /// riempiComboWhat reads it for option "17", so it needs at least two entries that are
        /// valid indexes into LanCluster and Nodo.
        /// </summary>
        public int[] _A;

        /// <summary>
        /// Replaces the designer captions with strings looked up in the global string table. Each
        /// lookup uses two numeric keys plus the shared table, so _DatiGlobali must already be
        /// loaded.
        /// </summary>
        private void ImpostaLingua() {
            // All captions use the same first key and differ only in the second, e.g. 101 for the
            // action label and 102 for the cluster label.
            this.lblLabel.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 101, true);
            this.lblCluster.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 102, true);
            this.lblPanel.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 103, true);
            this.lblWhat.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 104, true);
            this.lblListOBJAction.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 108, true);
            this.lblListAction.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 109, true);
            this.lblActionSilence.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 110, true);
            this.lblBlock.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 150, true);
            this.lblLoop.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 151, true);
            this.lblPuntoStart.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 152, true);
            this.lblHow.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 153, true);
            this.lblFor.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 154, true);
            this.lblEventCode.Text = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 155, true);
            // The grid header is set by column position, so column 0 must stay the visible text
            // column; the hidden ID column comes second.
            this.dgAction.Columns[0].HeaderText = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 156, true);
        }

        /// <summary>
        /// Binds cmb to the list of "what" options for the node at LanCluster[Cluster].Nodo[Panel].
        /// Stored values are numeric strings and the shown text is localized. The caller's combo is
        /// changed in place and never reassigned.
        /// </summary>
        public void riempiComboWhat(ref ComboBox cmb, byte Cluster, byte Panel) {
            // A fresh table is built on every call, so calling again replaces the previous
            // DataSource instead of appending to it.
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add();
            DataColumn column = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(column);
            dataSet.Tables[0].Columns.Add(column2);

            object[] item = new object[2];
            item = new object[2];
            // Row "255" comes first and so is selected by default after binding. Its text uses the
            // same lookup keys as the "<seleziona>" row of the block combos.
            item[0] = "255";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 105, true);
            dataSet.Tables[0].Rows.Add(item);
            // Values "0" to "13" are offered for every model. Each has its own text, taken from
            // consecutive second keys 101 to 114 under the same first key.
            item = new object[2];
            item[0] = "0";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 101, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "1";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 102, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "2";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 103, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "3";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 104, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "4";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 105, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "5";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 106, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "6";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 107, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "7";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 108, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "8";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 109, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "9";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 110, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "10";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 111, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "11";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 112, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "12";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 113, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "13";
            item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 114, true);
            dataSet.Tables[0].Rows.Add(item);
            // The two model names tested together get two rows, "14" and "15". Any other model
            // gets only "14", with different text (key 117). So value "14" means the same code but
            // shows a different description depending on the model.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                item = new object[2];
                item[0] = "14";
                item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 115, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "15";
                item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 116, true);
                dataSet.Tables[0].Rows.Add(item);
            } else {
                item = new object[2];
                item[0] = "14";
                item[1] = StringheFunct.CercaStringa(205, this._DatiGlobali.StringheGlobali, 117, true);
                dataSet.Tables[0].Rows.Add(item);
            }
            // Option "16" is added only when the owning form is in ModalitaIAS mode. Without it
            // the list jumps from "14" or "15" straight to "17".
            if (this._Main.ModalitaIAS) {
                item = new object[2];
                item[0] = "16";
                item[1] = StringheFunct.CercaStringa(509, this._DatiGlobali.StringheGlobali, 122, true);
                dataSet.Tables[0].Rows.Add(item);
            }
            // Option "17" is always added last. Example: a node with one of the two paired model
            // names in IAS mode ends with 19 rows (1 + 14 + 2 + 1 + 1). Another model without IAS
            // ends with 17 rows (1 + 14 + 1 + 1).
            item = new object[2];
            item[0] = "17";
            item[1] = StringheFunct.CercaStringa(516, this._DatiGlobali.StringheGlobali, 103, true);
            // This suffix is chosen from the node at _A, not from the Cluster/Panel arguments, so
            // the two can disagree when a caller passes a different node.
            if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO == "PRAESIDIA-ULTRA") {
                item[1] += " (" + StringheFunct.CercaStringa(523, this._DatiGlobali.StringheGlobali, 103, true) + " 2.03)";
            } else if (_Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].MODELLO != "PRAESIDIA-MICRO") {
                item[1] += " (" + StringheFunct.CercaStringa(523, this._DatiGlobali.StringheGlobali, 103, true) + " 4.03)";
            }
            // The row is added after its text is complete, because item[1] is extended with +=
            // above before the row is created.
            dataSet.Tables[0].Rows.Add(item);
            // With ValueMember set to "Valore", SelectedValue returns the code string (e.g. "14")
            // rather than the shown text.
            cmb.DataSource = dataSet.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
        }

        /// <summary>
        /// Binds cmb to the full list of block types for the node at
        /// LanCluster[Cluster].Nodo[Panel]. Values are fixed code strings such as "ZONE" or
        /// "POINT", and the shown text is localized.
        /// </summary>
        public void riempiComboBlock_0(ref ComboBox cmb, byte Cluster, byte Panel) {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add();
            DataColumn column = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(column);
            dataSet.Tables[0].Columns.Add(column2);

            object[] item = new object[2];
            item = new object[2];
            // "<seleziona>" is both the stored value and the first row, so an untouched combo
            // reports it as SelectedValue. Callers can test for it.
            item[0] = "<seleziona>";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 105, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "GROUP";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 111, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "ZONE";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 112, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "TIMER";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 113, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "EQUATION";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 114, true);
            dataSet.Tables[0].Rows.Add(item);

            // The model name tested here with != splits the list. Every other model gets device
            // rows (POINT, NAC, RELE, …), while this one gets the four rows LINE, TERMINALI, IO
            // and RELE-M in the else branch.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO") {
                item = new object[2];
                item[0] = "POINT";
                // POINT, NAC and RELE are offered for all models outside the excluded one. Only
                // their text differs: the paired models use first key 204, other models use first
                // key 253.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 115, true);
                } else {
                    item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 102, true);
                }
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "NAC";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 116, true);
                } else {
                    item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 100, true);
                }
                dataSet.Tables[0].Rows.Add(item);
                // PSU and 16IO are added only for the two paired model names, so other models skip
                // them without leaving a gap in the list.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item = new object[2];
                    item[0] = "PSU";
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 117, true);
                    dataSet.Tables[0].Rows.Add(item);
                }
                item = new object[2];
                item[0] = "RELE";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 118, true);
                } else {
                    item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 101, true);
                }
                dataSet.Tables[0].Rows.Add(item);
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item = new object[2];
                    item[0] = "16IO";
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 119, true);
                    dataSet.Tables[0].Rows.Add(item);
                }
                // Both branches add an identical BESS row, so BESS is offered for every model
                // except the excluded one, always with the same text.
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item = new object[2];
                    item[0] = "BESS";
                    item[1] = StringheFunct.CercaStringa(525, this._DatiGlobali.StringheGlobali, 100, true);
                    dataSet.Tables[0].Rows.Add(item);
                } else {
                    item = new object[2];
                    item[0] = "BESS";
                    item[1] = StringheFunct.CercaStringa(525, this._DatiGlobali.StringheGlobali, 100, true);
                    dataSet.Tables[0].Rows.Add(item);
                }
            } else {
                // Rows for the excluded model only. The stored codes differ from the other branch,
                // so a saved code such as "RELE-M" has no match in the list built for a different
                // model.
                item = new object[2];
                item[0] = "LINE";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 100, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "TERMINALI";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 101, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "IO";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 102, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "RELE-M";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 103, true);
                dataSet.Tables[0].Rows.Add(item);
            }
            // EXT is always offered for the paired model names. For any other model, including the
            // excluded one, it is offered only when AnchiseFunction.IsBitSet reports bit 1 of
            // Panel.Model.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                item = new object[2];
                item[0] = "EXT";
                item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 159, true);
                dataSet.Tables[0].Rows.Add(item);
            } else if (AnchiseFunction.IsBitSet(this._Ram_Globale.LanCluster[Cluster].Nodo[Panel].Panel.Model, 1)) {
                item = new object[2];
                item[0] = "EXT";
                item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 103, true);
                dataSet.Tables[0].Rows.Add(item);
            }
            // The two conditions cover every model, so DIALER is always the last row; only its
            // text changes. Totals: paired models give 13 rows; other models give 10 rows, or 11
            // with the EXT bit set.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA" && _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-ULTRA") {
                item = new object[2];
                item[0] = "DIALER";
                item[1] = StringheFunct.CercaStringa(210, this._DatiGlobali.StringheGlobali, 133, true);
                dataSet.Tables[0].Rows.Add(item);
            } else if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                item = new object[2];
                item[0] = "DIALER";
                item[1] = StringheFunct.CercaStringa(101, this._DatiGlobali.StringheGlobali, 113, true);
                dataSet.Tables[0].Rows.Add(item);
            }
            cmb.DataSource = dataSet.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            // Enabled is set after binding, so a combo that was disabled while it had no options
            // becomes usable once filled.
            cmb.Enabled = true;
        }

        /// <summary>
        /// Binds a shorter block-type list: "&lt;seleziona&gt;", GROUP, then the device or line
        /// rows for the model. ZONE, TIMER, EQUATION, BESS, EXT and DIALER are never offered here.
        /// </summary>
        public void riempiComboBlock_5(ref ComboBox cmb, byte Cluster, byte Panel) {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add();
            DataColumn column = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(column);
            dataSet.Tables[0].Columns.Add(column2);

            object[] item = new object[2];
            item = new object[2];
            // Same default row and lookup as riempiComboBlock_0, so both lists share a code for
            // "nothing selected".
            item[0] = "<seleziona>";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 105, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "GROUP";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 111, true);
            dataSet.Tables[0].Rows.Add(item);

            // Example counts: the paired model names give 7 rows (with PSU and 16IO), other models
            // outside the excluded one give 5, and the excluded model gives 6.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO") {
                item = new object[2];
                item[0] = "POINT";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 115, true);
                } else {
                    item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 102, true);
                }
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "NAC";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 116, true);
                } else {
                    item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 100, true);
                }
                dataSet.Tables[0].Rows.Add(item);
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item = new object[2];
                    item[0] = "PSU";
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 117, true);
                    dataSet.Tables[0].Rows.Add(item);
                }
                item = new object[2];
                item[0] = "RELE";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 118, true);
                } else {
                    item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 101, true);
                }
                dataSet.Tables[0].Rows.Add(item);
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item = new object[2];
                    item[0] = "16IO";
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 119, true);
                    dataSet.Tables[0].Rows.Add(item);
                }
            } else {
                // Same four rows and codes as the excluded-model branch of riempiComboBlock_0, so
                // a code picked here matches there.
                item = new object[2];
                item[0] = "LINE";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 100, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "TERMINALI";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 101, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "IO";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 102, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "RELE-M";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 103, true);
                dataSet.Tables[0].Rows.Add(item);
            }
            // As in the other builders, binding a new table replaces any earlier list in cmb.
            cmb.DataSource = dataSet.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
        }

        /// <summary>
        /// Binds the smallest block-type list: "&lt;seleziona&gt;", ZONE, then POINT for any model
        /// outside the excluded one (3 rows), or the four line rows for the excluded model (6
        /// rows).
        /// </summary>
        public void riempiComboBlock_9(ref ComboBox cmb, byte Cluster, byte Panel) {
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add();
            DataColumn column = new DataColumn("Valore", Type.GetType("System.String"));
            DataColumn column2 = new DataColumn("Descrizione", Type.GetType("System.String"));
            dataSet.Tables[0].Columns.Add(column);
            dataSet.Tables[0].Columns.Add(column2);

            object[] item = new object[2];
            item = new object[2];
            item[0] = "<seleziona>";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 105, true);
            dataSet.Tables[0].Rows.Add(item);
            item = new object[2];
            item[0] = "ZONE";
            item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 112, true);
            dataSet.Tables[0].Rows.Add(item);
            // Only POINT comes from the device set here. NAC, RELE and the model-only rows are
            // left out, though its text still follows the paired-model/other split.
            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO") {
                item = new object[2];
                item[0] = "POINT";
                if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
                    item[1] = StringheFunct.CercaStringa(204, this._DatiGlobali.StringheGlobali, 115, true);
                } else {
                    item[1] = StringheFunct.CercaStringa(253, this._DatiGlobali.StringheGlobali, 102, true);
                }
                dataSet.Tables[0].Rows.Add(item);
            } else {
                item = new object[2];
                item[0] = "LINE";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 100, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "TERMINALI";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 101, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "IO";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 102, true);
                dataSet.Tables[0].Rows.Add(item);
                item = new object[2];
                item[0] = "RELE-M";
                item[1] = StringheFunct.CercaStringa(522, this._DatiGlobali.StringheGlobali, 103, true);
                dataSet.Tables[0].Rows.Add(item);
            }
            // The bind and Enable steps are the same as in the other builders, so callers read the
            // choice the same way through SelectedValue.
            cmb.DataSource = dataSet.Tables[0];
            cmb.DisplayMember = "Descrizione";
            cmb.ValueMember = "Valore";
            cmb.Enabled = true;
        }
    }
}
