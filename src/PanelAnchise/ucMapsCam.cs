/*
 * Copies one panel's map rows and camera snapshot table from the shared RAM image into two grids,
 * and writes grid edits back into the same arrays. _A picks the cluster and node inside
 * _Ram_Globale. StructToForm fills both grids on Load. FormTostruct reads them back in place,
 * matching rows to array slots by the index or position StructToForm gave them, so it relies on
 * the grids still holding what StructToForm loaded. The two buttons only switch which view is
 * visible.
 */
using static PanelAnchise.AnchiseGeneral;
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Maps and cameras of the panel. The map tab (mtbMappe, with pnlS) lists the used rows of
    /// LanCluster[A0].Nodo[A1].Map.Row (image file, position, colour, module/loop/point); while
    /// it is shown FormMain reads the maps from a map file. The camera grid edits the snapshot
    /// table Nodo.SnapshotInfo (camera IP, port, preset and the zone or point it follows), read
    /// from the panel with section 28.
    /// </summary>
    public partial class ucMapsCam : UserControl
    {
        public FormMain _Main;
        /// <summary>
        /// Shared RAM image; both grids read from and write to the map and snapshot arrays inside
        /// it directly, with no copy in between.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// _A[0] selects the LanCluster and _A[1] the Nodo whose maps and cameras are shown.
        /// </summary>
        public int[] _A;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// When false, FormTostruct returns at once and leaves the RAM image untouched.
        /// </summary>
        public bool AggiornaStruttura = true;

        /// <summary>
        /// Only the references passed in are stored; _DatiGlobali is replaced by Main's instance,
        /// so the object made by the field initialiser is dropped.
        /// </summary>
        public ucMapsCam(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTable(dgMap, false, true);
            AnchiseGraphics.SetDefaultTable(dgCam, false, true);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnMappe);
            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnCamere);
        }

        private void ucMapsCam_Load(object sender, EventArgs e)
        {
            StructToForm();
        }

        public void StructToForm()
        {
            dgMap.Rows.Clear();
            T_MapRow[] row = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Map.Row;
            for (int i = 0; row != null && i < row.Length; i++)
            {
                // Slots that are neither enrolled nor given a file are hidden. Column 0 keeps the
                // array index i, not a running count, so after skipping, visible rows such as 0, 4
                // and 9 still point at slots 0, 4 and 9.
                if (row[i].Enrolled == 0 && string.IsNullOrEmpty(row[i].FileName)) continue;
                dgMap.Rows.Add(i.ToString(), row[i].Enrolled == 1, row[i].FileName ?? "", row[i].xPos, row[i].yPos,
                    row[i].Color, row[i].Modulo, row[i].Loop, row[i].Punto);
            }
            dgCam.Rows.Clear();
            T_SnapshotInfo[] s = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo;
            for (int i = 0; s != null && i < s.Length; i++)
            {
                // IP is kept big endian: 192.168.1.10 is 0xC0A8010A.
                string ip = ((s[i].IP >> 24) & 255) + "." + ((s[i].IP >> 16) & 255) + "." + ((s[i].IP >> 8) & 255) + "." + (s[i].IP & 255);
                // Cameras are numbered from 1 for display, but FormTostruct pairs grid row i with
                // s[i] by position, so the grid order must match the array.
                dgCam.Rows.Add((i + 1).ToString(), ip, s[i].Port, s[i].Camera, s[i].Preset, s[i].Zone, s[i].Cluster,
                    s[i].Panel, s[i].Block, s[i].Point);
            }
        }

        public void FormTostruct()
        {
            if (!AggiornaStruttura) return;
            // EndEdit commits a cell that is still being edited, so its value is in Cells before
            // it is read below.
            dgMap.EndEdit();
            dgCam.EndEdit();
            T_MapRow[] row = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Map.Row;
            foreach (DataGridViewRow r in dgMap.Rows)
            {
                // Writes back to the slot named in column 0, so slots hidden by StructToForm keep
                // their values.
                int i = Convert.ToInt32(r.Cells[0].Value);
                row[i].Enrolled = Convert.ToBoolean(r.Cells[1].Value) ? (byte)1 : (byte)0;
                row[i].FileName = Convert.ToString(r.Cells[2].Value) ?? "";
                // W and B keep the old value when the text does not parse: "70000" fails for a
                // UInt16, and "300" or "-1" fails for a byte.
                row[i].xPos = W(r.Cells[3].Value, row[i].xPos);
                row[i].yPos = W(r.Cells[4].Value, row[i].yPos);
                row[i].Color = B(r.Cells[5].Value, row[i].Color);
                row[i].Modulo = B(r.Cells[6].Value, row[i].Modulo);
                row[i].Loop = B(r.Cells[7].Value, row[i].Loop);
                row[i].Punto = B(r.Cells[8].Value, row[i].Punto);
            }
            T_SnapshotInfo[] s = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SnapshotInfo;
            // Stops at the shorter of the array and the grid, so extra entries on either side are
            // ignored.
            for (int i = 0; s != null && i < s.Length && i < dgCam.Rows.Count; i++)
            {
                DataGridViewCellCollection c = dgCam.Rows[i].Cells;
                System.Net.IPAddress ip;
                if (System.Net.IPAddress.TryParse(Convert.ToString(c[1].Value), out ip) && ip.GetAddressBytes().Length == 4)
                {
                    byte[] b = ip.GetAddressBytes();
                    s[i].IP = ((UInt32)b[0] << 24) | ((UInt32)b[1] << 16) | ((UInt32)b[2] << 8) | b[3];
                }
                s[i].Port = W(c[2].Value, s[i].Port);
                s[i].Camera = B(c[3].Value, s[i].Camera);
                s[i].Preset = B(c[4].Value, s[i].Preset);
                s[i].Zone = W(c[5].Value, s[i].Zone);
                s[i].Cluster = B(c[6].Value, s[i].Cluster);
                s[i].Panel = B(c[7].Value, s[i].Panel);
                s[i].Block = B(c[8].Value, s[i].Block);
                s[i].Point = B(c[9].Value, s[i].Point);
            }
        }

        /// <summary>
        /// Parses the cell's text and returns old on failure; an empty cell converts to an empty
        /// string, which fails to parse and keeps old.
        /// </summary>
        private static UInt16 W(object v, UInt16 old)
        {
            UInt16 r;
            return UInt16.TryParse(Convert.ToString(v), out r) ? r : old;
        }

        private static byte B(object v, byte old)
        {
            byte r;
            return byte.TryParse(Convert.ToString(v), out r) ? r : old;
        }

        private void btnMappe_Click(object sender, EventArgs e)
        {
            // The map tab and its panel are shown and hidden together, so after either click
            // exactly one of the two views is visible.
            dgCam.Visible = false;
            mtbMappe.Visible = true;
            pnlS.Visible = true;
        }

        private void btnCamere_Click(object sender, EventArgs e)
        {
            mtbMappe.Visible = false;
            pnlS.Visible = false;
            dgCam.Visible = true;
        }
    }
}
