using System;
using System.Data;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class frmPropertyObject : Form
    {
        private FormMain _Main;
        private AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        private globaldatatype _DatiGlobali;
        private int[] _A;
        /// <summary>
        /// Kind of the edited object: "0" button, "1" bitmap, "2" label.
        /// </summary>
        private string _type;
        /// <summary>
        /// Slot of the object in the Button, Bitmap or Label array of the display.
        /// </summary>
        private int _index;
        /// <summary>
        /// Display of the node being edited: Display[IndexRepeater], 0 being the panel's own.
        /// </summary>
        private int IndexRepeater;
        /// <summary>
        /// True when the object belongs to the node's IAS display (DisplayIAS) instead of
        /// Display[IndexRepeater].
        /// </summary>
        private bool DisplayIAS;
        private T_CustomButtonPrg _MapObjectButtun;
        private T_CustomBitmapPrg _MapObjectBitmap;
        private T_CustomLabelPrg _MapObjectLabel;

        /// <summary>
        /// Edits object index of kind type ("0" button, "1" bitmap, "2" label) of the display
        /// IndexRepeater of node _A[1] in cluster _A[0], or of the IAS display when displayIAS is
        /// set. The form shows a copy of the object; Ok writes it back into Ram_Globale.
        /// </summary>
        public frmPropertyObject(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, string type, int index, int indexRepeater, bool displayIAS)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _DatiGlobali = Main._DatiGlobali;
            _A = A;
            _type = type;
            _index = index;
            IndexRepeater = indexRepeater;
            DisplayIAS = displayIAS;
            Icon = _Ram_Globale.Icona;

            T_CustomDisplay display = DisplayIAS ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater];
            if (_type == "0") _MapObjectButtun = display.Button[_index];
            else if (_type == "1") _MapObjectBitmap = display.Bitmap[_index];
            else if (_type == "2") _MapObjectLabel = display.Label[_index];
        }

        private void ImpostaLingua()
        {
            lblHeight.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 101);
            lblWidth.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 102);
            lblPosX.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 103);
            lblPosY.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 104);
            btnOk.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 113);
            btnCancel.Text = StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 114);
            lblPanel.Text = StringheFunct.CercaStringa(223, _DatiGlobali.StringheGlobali, 101, true);
            lblRegistro.Text = StringheFunct.CercaStringa(223, _DatiGlobali.StringheGlobali, 102, true);
            lblCommonLine.Text = StringheFunct.CercaStringa(223, _DatiGlobali.StringheGlobali, 103, true);
            lblNum.Text = StringheFunct.CercaStringa(223, _DatiGlobali.StringheGlobali, 104, true);
        }

        /// <summary>
        /// Panels of the cluster, valued by Hornet address as strings. Row 0 stands for the node
        /// being edited (_A[1]).
        /// </summary>
        public void RiempiComboPanel(ref ComboBox cb, byte cluster)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            ds.Tables[0].Columns.Add(new DataColumn("Indice", Type.GetType("System.String")));
            ds.Tables[0].Columns.Add(new DataColumn("Descrizione", Type.GetType("System.String")));
            ds.Tables[0].Rows.Add(new object[] { 0, StringheFunct.CercaStringa(223, _DatiGlobali.StringheGlobali, 105, true) });
            for (int i = 0; i < 49; i++)
            {
                if (_Ram_Globale.LanCluster[cluster].Nodo[i].IsPresente && _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address != 0)
                    ds.Tables[0].Rows.Add(new object[] { _Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address, _Ram_Globale.LanCluster[cluster].Nodo[i].Panel.Label + " ( " + Convert.ToString(_Ram_Globale.LanCluster[cluster].Nodo[i].Hornet.Address) + ")" });
            }
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }

        /// <summary>
        /// Operand list of the panels other than PRAESIDIA and PRAESIDIA-ULTRA, split by the same
        /// filters as RiempiComboOperandi. On PRAESIDIA-MICRO the line and point buttons carry the
        /// filters "LINE" (terminals of the analog lines, 720) and "TERMINALI" (738).
        /// </summary>
        public void RiempiComboOperandi_COMPACT(ref ComboBox cb, string Filtro)
        {
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add();
            objDataSet.Tables[0].Columns.Add(new DataColumn("Valore", Type.GetType("System.Int32")));
            objDataSet.Tables[0].Columns.Add(new DataColumn("Descrizione", Type.GetType("System.String")));
            DataRowCollection rows = objDataSet.Tables[0].Rows;
            rows.Add(new object[] { 65535, StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120, true) });
            if (Filtro == "PANEL")
            {
                rows.Add(new object[] { 0, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 100, true) });
                rows.Add(new object[] { 1, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 101, true) });
            }
            else if (Filtro == "FAULT")
            {
                rows.Add(new object[] { 2, StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 104, true) });
                rows.Add(new object[] { -5, StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 105, true) });
                rows.Add(new object[] { 3, StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 106, true) });
                rows.Add(new object[] { -6, StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 107, true) });
                rows.Add(new object[] { 6, StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 108, true) });
            }
            else if (Filtro == "TIMER")
            {
                for (int i = 8; i <= 11; i++)
                    rows.Add(new object[] { i, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 106 + i, true) });
            }
            else if (Filtro == "LOOP")
            {
                rows.Add(new object[] { 12, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 118, true) });
                rows.Add(new object[] { 13, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 119, true) });
            }
            else if (Filtro == "LINE")
                rows.Add(new object[] { 720, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 100) });
            else if (Filtro == "TERMINALI")
                rows.Add(new object[] { 738, StringheFunct.CercaStringa(522, _DatiGlobali.StringheGlobali, 101) });
            else if (Filtro == "DIALER")
            {
                rows.Add(new object[] { 20, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 120, true) });
                rows.Add(new object[] { 21, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 121, true) });
            }
            else if (Filtro == "ZONE")
                rows.Add(new object[] { 100, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 122, true) });
            else if (Filtro == "GROUP")
                rows.Add(new object[] { 600, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 123, true) });
            else if (Filtro == "MODULE")
            {
                rows.Add(new object[] { 900, StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true) });
                rows.Add(new object[] { 932, StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true) });
            }
            else if (Filtro == "POINT")
                rows.Add(new object[] { 1001, StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 128, true) });
            cb.DataSource = objDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
            // As in RiempiComboOperandi, POINT starts with the bus already chosen.
            if (Filtro == "POINT")
            {
                cb.SelectedValue = 1001;
                cmbRegistro_SelectionChangeCommitted(cb, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Operand list of the IAS display (PRAESIDIA-ULTRA), shown whole because the filter
        /// buttons are hidden there: every register that RiempiComboOperandi offers (in its order,
        /// texts 222/100-128), then the audio zones (3000, three registers each) and the IAS state
        /// registers 7376-7386, all of which FormToStruct_DisplayIAS writes and StructToFormIAS
        /// reads back.
        /// </summary>
        public void RiempiComboOperandiIAS(ref ComboBox cb)
        {
            DataSet objDataSet = new DataSet();
            objDataSet.Tables.Add();
            objDataSet.Tables[0].Columns.Add(new DataColumn("Valore", Type.GetType("System.Int32")));
            objDataSet.Tables[0].Columns.Add(new DataColumn("Descrizione", Type.GetType("System.String")));
            DataRowCollection rows = objDataSet.Tables[0].Rows;
            rows.Add(new object[] { 65535, StringheFunct.CercaStringa(221, _DatiGlobali.StringheGlobali, 120, true) });
            int[] registri = { 0, 1, 2, -1, -2, -3, -4, -5, 3, 4, -6, 5, 6, 7, 8, 9, 10, 11, 12, 13, 20, 21, 100, 600, 868, 900, 932, 964, 1001 };
            for (int i = 0; i < registri.Length; i++)
                rows.Add(new object[] { registri[i], StringheFunct.CercaStringa(222, _DatiGlobali.StringheGlobali, 100 + i, true) });
            rows.Add(new object[] { 3000, StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, 113, true) });
            // 7376-7379: 515/101-104; 7383-7386: 515/105-108; 7380-7382: 515/109-111.
            for (int i = 7376; i <= 7379; i++)
                rows.Add(new object[] { i, StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, i - 7275, true) });
            for (int i = 7380; i <= 7382; i++)
                rows.Add(new object[] { i, StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, i - 7271, true) });
            for (int i = 7383; i <= 7386; i++)
                rows.Add(new object[] { i, StringheFunct.CercaStringa(515, _DatiGlobali.StringheGlobali, i - 7278, true) });
            cb.DataSource = objDataSet.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Valore";
        }

        /// <summary>
        /// Audio zones of the node, valued 0 to SystemZonesNum - 1.
        /// </summary>
        public void RiempiComboZonaAudio(ref ComboBox cb, byte Panel)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add();
            ds.Tables[0].Columns.Add(new DataColumn("Indice", Type.GetType("System.String")));
            ds.Tables[0].Columns.Add(new DataColumn("Descrizione", Type.GetType("System.String")));
            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].SystemZonesNum; i++)
                ds.Tables[0].Rows.Add(new object[] { i, _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].AudioZone[i].Label + " (" + Convert.ToString(i + 1) + ")" });
            cb.DataSource = ds.Tables[0];
            cb.DisplayMember = "Descrizione";
            cb.ValueMember = "Indice";
        }
    }
}
