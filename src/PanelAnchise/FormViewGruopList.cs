/*
 * Shows, for the node picked by _A[0] and _A[1], every input and output attached to each group
 * list entry. It takes the IAS lists when the caller string is exactly "ucGruppiIAS" and the
 * ordinary lists otherwise. The grid is built once when the form loads and is not refreshed
 * afterwards.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Read-only list of what drives and what is driven by each output group: for every entry of
    /// MyGrupList (or MyGrupListIAS when opened from ucGruppiIAS) one row per input and per output
    /// with panel, type, module, loop and index.
    /// </summary>
    public class FormViewGruopList : Form
    {
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        private string _chiamante;
        private DataGridView dgList = new DataGridView();

        public FormViewGruopList(FormMain Main, Tag_RAM_Globale Ram_Globale, int[] A, string chiamante)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            _chiamante = chiamante;
            dgList.Dock = DockStyle.Fill;
            dgList.ReadOnly = true;
            dgList.AllowUserToAddRows = false;
            dgList.RowHeadersVisible = false;
            foreach (string c in new string[] { "Group", "Label", "IN/OUT", "Panel", "Type", "Module", "Loop", "Index" })
                dgList.Columns.Add(c, c);
            Controls.Add(dgList);
            Size = new Size(800, 500);
            StartPosition = FormStartPosition.CenterParent;
            Icon = _Main.Icon;
            Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 141);
            AnchiseGraphics.SetDefaultTable(dgList, false, true);
            // Filling waits for Load, so the caller can create the form first and the data is read
            // only when the form is first shown.
            Load += (s, e) => Riempi();
        }

        private void Riempi()
        {
            bool ias = _chiamante == "ucGruppiIAS";
            T_MyGroupList[] list = ias ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupListIAS : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList;
            T_GroupPrg[] gruppi = ias ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].GruppiIAS : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Gruppi;
            dgList.Rows.Clear();
            // A null list leaves the grid empty; gruppi is used only for labels, so a null or
            // short gruppi just gives blank labels.
            for (int i = 0; list != null && i < list.Length; i++)
            {
                // GroupId indexes gruppi directly: an entry with GroupId 3 takes the label of
                // gruppi[3] and is shown as group 4.
                string label = gruppi != null && list[i].GroupId < gruppi.Length ? gruppi[list[i].GroupId].Label : "";
                // An entry whose IN and OUT arrays are both null or empty produces no row at all.
                if (list[i].GroupIN != null)
                    foreach (T_GroupList_IN g in list[i].GroupIN)
                        dgList.Rows.Add(list[i].GroupId + 1, label, "IN", g.A_panel_IN, g.A_tipo_IN, g.Modulo_IN, g.Loop_IN, g.indice_IN);
                if (list[i].GroupOUT != null)
                    foreach (T_GroupList_OUT g in list[i].GroupOUT)
                        dgList.Rows.Add(list[i].GroupId + 1, label, "OUT", g.A_panel_OUT, g.A_tipo_OUT, g.Modulo_OUT, g.Loop_OUT, g.indice_OUT);
            }
        }
    }
}
