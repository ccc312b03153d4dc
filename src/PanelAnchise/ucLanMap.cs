using static PanelAnchise.AnchiseGeneral;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PanelAnchise
{
    /// <summary>
    /// Graphic maps of the LAN board of node _A[1] in cluster _A[0] (Lan.Maps). It shows the
    /// chosen map image with its points, links and action buttons; a marker is moved by dragging,
    /// edited in frLanMapProperty by double click and removed from its right-click menu. The map
    /// buttons of ucLan and ucLanCcom call the public handlers.
    /// </summary>
    public partial class ucLanMap : UserControl
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public FormMain _Main;
        public Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public bool AggiornaStruttura = true;
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// The map on screen, null when the board has no maps.
        /// </summary>
        public T_LanMap CurrentMap;

        private string OFFLINE_FILE_PATH = Application.StartupPath + "\\map\\";
        private const int DIM_MARKER = 34;
        private Point puntoPresa;
        private bool onLoad = false;

        public ucLanMap(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            InitializeComponent();
            ImpostaLingua();
            ImpostaGrafica();
            RiempiComboMappe(0);
        }

        private void ImpostaLingua()
        {
            lblMap.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 110);
            lblLabel.Text = StringheFunct.CercaStringa(252, _DatiGlobali.StringheGlobali, 114);
            tsmElimina.Text = StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 111, true);
        }

        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(this);
            AnchiseGraphics.SetDefaultTextStyle(lblMap);
            AnchiseGraphics.SetDefaultTextStyle(lblLabel);
            AnchiseGraphics.SetDefaultTextBoxStyle(txtLabel);
            pnlMap.BackColor = AnchiseGraphics.praesidia_bk_color_light;
        }

        /// <summary>
        /// The board's map list; a board read without maps holds null, so it is created here.
        /// </summary>
        private List<T_LanMap> Mappe
        {
            get
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps == null)
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps = new List<T_LanMap>();
                return _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.Maps;
            }
        }

        /// <summary>
        /// Lists the maps by label and shows the one at indice (the last one if indice is past the
        /// end).
        /// </summary>
        private void RiempiComboMappe(int indice)
        {
            onLoad = true;
            cmbMaps.Items.Clear();
            foreach (T_LanMap map in Mappe) cmbMaps.Items.Add(map.Label);
            onLoad = false;
            if (cmbMaps.Items.Count > 0) cmbMaps.SelectedIndex = Math.Min(indice, cmbMaps.Items.Count - 1);
            else MostraMappa(null);
        }

        private void cmbMaps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (onLoad || cmbMaps.SelectedIndex < 0) return;
            updateMarkerMap(CurrentMap);
            MostraMappa(Mappe[cmbMaps.SelectedIndex]);
        }

        private void txtLabel_TextChanged(object sender, EventArgs e)
        {
            if (onLoad || CurrentMap == null || cmbMaps.SelectedIndex < 0) return;
            CurrentMap.Label = txtLabel.Text;
            onLoad = true;
            cmbMaps.Items[cmbMaps.SelectedIndex] = txtLabel.Text;
            onLoad = false;
        }

        /// <summary>
        /// Draws map: its image (FileData, else the file ImgFileName) and one marker per object,
        /// link and button at its Rect.
        /// </summary>
        private void MostraMappa(T_LanMap map)
        {
            CurrentMap = map;
            while (pbMap.Controls.Count > 0) pbMap.Controls[0].Dispose();
            if (pbMap.Image != null)
            {
                pbMap.Image.Dispose();
                pbMap.Image = null;
            }
            onLoad = true;
            txtLabel.Text = map == null ? "" : map.Label;
            txtLabel.Enabled = map != null;
            onLoad = false;
            if (map == null) return;

            pbMap.Image = CaricaImmagine(map.FileData, map.ImgFileName);
            foreach (T_LanMap_Object obj in map.LanObj)
                AggiungiMarker(obj, CaricaImmagine(obj.FileData, obj.ImgFileName.Length > 0 ? OFFLINE_FILE_PATH + obj.ImgFileName[obj.ImgFileName.Length - 1] : null), AnchiseGraphics.praesidia_color_secondary);
            foreach (T_LanMap_Link link in map.LanLink)
                AggiungiMarker(link, CaricaImmagine(link.FileData, OFFLINE_FILE_PATH + link.ImgFileName), AnchiseGraphics.praesidia_btn_color_primary);
            foreach (T_LanMap_Button btn in map.LanBtn)
                AggiungiMarker(btn, CaricaImmagine(btn.FileData, OFFLINE_FILE_PATH + btn.ImgFileName), AnchiseGraphics.praesidia_btn_color_OK);
        }

        private Image CaricaImmagine(byte[] data, string file)
        {
            Image img = null;
            if (data != null && data.Length > 1) img = AnchiseFunction.ByteToImage(data);
            if (img == null && !string.IsNullOrEmpty(file) && File.Exists(file)) img = AnchiseFunction.ByteToImage(File.ReadAllBytes(file));
            return img;
        }

        private void AggiungiMarker(T_LanMap_Marker marker, Image img, Color colore)
        {
            Label lbl = new Label();
            lbl.Tag = marker;
            lbl.Bounds = new Rectangle(marker.Rect.x, marker.Rect.y,
                marker.Rect.width > 0 ? marker.Rect.width : DIM_MARKER, marker.Rect.height > 0 ? marker.Rect.height : DIM_MARKER);
            lbl.BorderStyle = BorderStyle.FixedSingle;
            lbl.BackColor = colore;
            lbl.ForeColor = Color.White;
            lbl.BackgroundImage = img;
            lbl.BackgroundImageLayout = ImageLayout.Zoom;
            lbl.TextAlign = ContentAlignment.MiddleCenter;
            if (img == null) lbl.Text = marker.Label;
            lbl.ContextMenuStrip = cmsMarker;
            ttMarker.SetToolTip(lbl, marker.Label);
            lbl.MouseDown += marker_MouseDown;
            lbl.MouseMove += marker_MouseMove;
            lbl.DoubleClick += marker_DoubleClick;
            pbMap.Controls.Add(lbl);
        }

        private void marker_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) puntoPresa = e.Location;
        }

        /// <summary>
        /// Drags the marker; positions are unsigned in T_LanMap_Size, so it stops at 0.
        /// </summary>
        private void marker_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            Control c = (Control)sender;
            c.Left = Math.Max(0, c.Left + e.X - puntoPresa.X);
            c.Top = Math.Max(0, c.Top + e.Y - puntoPresa.Y);
        }

        private void marker_DoubleClick(object sender, EventArgs e)
        {
            updateMarkerMap(CurrentMap);
            object marker = ((Control)sender).Tag;
            frLanMapProperty frm;
            if (marker is T_LanMap_Object) frm = new frLanMapProperty(ref _Main, ref _Ram_Globale, _A, (T_LanMap_Object)marker);
            else if (marker is T_LanMap_Link) frm = new frLanMapProperty(ref _Main, ref _Ram_Globale, _A, (T_LanMap_Link)marker);
            else frm = new frLanMapProperty(ref _Main, ref _Ram_Globale, _A, (T_LanMap_Button)marker);
            if (frm.ShowDialog() == DialogResult.OK) MostraMappa(CurrentMap);
        }

        private void tsmElimina_Click(object sender, EventArgs e)
        {
            Control c = cmsMarker.SourceControl;
            if (c == null || CurrentMap == null) return;
            updateMarkerMap(CurrentMap);
            if (c.Tag is T_LanMap_Object) CurrentMap.LanObj.Remove((T_LanMap_Object)c.Tag);
            else if (c.Tag is T_LanMap_Link) CurrentMap.LanLink.Remove((T_LanMap_Link)c.Tag);
            else CurrentMap.LanBtn.Remove((T_LanMap_Button)c.Tag);
            MostraMappa(CurrentMap);
        }

        /// <summary>
        /// Copies the position and size of the markers on screen into their Rect. Only the map on
        /// screen has markers, so any other map is left as it is.
        /// </summary>
        public void updateMarkerMap(T_LanMap map)
        {
            if (map == null || map != CurrentMap) return;
            foreach (Control c in pbMap.Controls)
            {
                T_LanMap_Marker marker = c.Tag as T_LanMap_Marker;
                if (marker == null) continue;
                marker.Rect.x = (ushort)c.Left;
                marker.Rect.y = (ushort)c.Top;
                marker.Rect.width = (ushort)c.Width;
                marker.Rect.height = (ushort)c.Height;
            }
        }

        /// <summary>
        /// Saves the marker positions when the page closes, unless AggiornaStruttura was cleared.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (AggiornaStruttura) updateMarkerMap(CurrentMap);
            base.OnHandleDestroyed(e);
        }

        #region Map buttons of the LAN page

        /// <summary>
        /// Adds a map with an image chosen by the user, with the next free id, and shows it.
        /// </summary>
        public void tsNewMap_Click(object sender, EventArgs e)
        {
            Image img = ScegliImmagine();
            if (img == null) return;
            int id = 0;
            foreach (T_LanMap m in Mappe) if (m.Id >= id) id = m.Id + 1;
            T_LanMap map = new T_LanMap(id, null);
            SalvaImmagine(map, img);
            Mappe.Add(map);
            updateMarkerMap(CurrentMap);
            RiempiComboMappe(Mappe.Count - 1);
        }

        /// <summary>
        /// Replaces the image of the current map; its markers stay.
        /// </summary>
        public void tsImage_Click(object sender, EventArgs e)
        {
            if (CurrentMap == null) return;
            Image img = ScegliImmagine();
            if (img == null) return;
            updateMarkerMap(CurrentMap);
            SalvaImmagine(CurrentMap, img);
            MostraMappa(CurrentMap);
        }

        /// <summary>
        /// Deletes the current map, after confirmation.
        /// </summary>
        public void txEliminaMenu_Click(object sender, EventArgs e)
        {
            if (CurrentMap == null) return;
            if (MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 111, true) + " " + CurrentMap.Label + "?", "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            int indice = cmbMaps.SelectedIndex;
            Mappe.Remove(CurrentMap);
            CurrentMap = null;
            RiempiComboMappe(Math.Max(0, indice - 1));
        }

        /// <summary>
        /// Offers the zones and enrolled loop devices of each panel of the cluster; the one chosen
        /// becomes a point of the current map.
        /// </summary>
        public void btnAddPoint_Click(object sender, EventArgs e)
        {
            if (CurrentMap == null) return;
            ContextMenuStrip cms = new ContextMenuStrip();
            for (int i = 0; i < _Ram_Globale.LanCluster[_A[0]].Nodo.Length; i++)
            {
                T_Nodo nodo = _Ram_Globale.LanCluster[_A[0]].Nodo[i];
                if (!nodo.IsPresente || nodo.Panel.Flag.IsPanel != 1) continue;
                ToolStripMenuItem pan = new ToolStripMenuItem(nodo.Panel.Label + " (ID:" + nodo.Hornet.Address + ")");
                RiempiMenuPunti(pan, nodo);
                if (pan.DropDownItems.Count > 0) cms.Items.Add(pan);
            }
            cms.Show(Cursor.Position);
        }

        /// <summary>
        /// Zones are the ones used by the panel's loop devices (type 129, counter = zone); loop
        /// devices are type 132 with counter = device and loop = module * 2 + loop.
        /// </summary>
        private void RiempiMenuPunti(ToolStripMenuItem pan, T_Nodo nodo)
        {
            List<int> zoneUsate = new List<int>();
            for (int m = 0; m < nodo.LoopModulePrg.Length; m++)
            {
                if (nodo.LoopModulePrg[m].BoardCfg.BoardCfg_Flags.Enrolled != 1) continue;
                for (int l = 0; l < nodo.LoopModulePrg[m].LoopPrg.Length; l++)
                {
                    ToolStripMenuItem loop = new ToolStripMenuItem("LOOP " + (m * 2 + l + 1));
                    T_LoopDevPrg[] dev = nodo.LoopModulePrg[m].LoopPrg[l].Device;
                    for (int d = 0; d < dev.Length; d++)
                    {
                        if (!AnchiseFunction.IsBitSet(dev[d].CommonLinePrg.Flags.Enrolled, 4)) continue;
                        loop.DropDownItems.Add(VocePunto(d.ToString(), dev[d].CommonLinePrg.Label, 132, nodo.Hornet.Address, d, m * 2 + l));
                        int z = dev[d].CommonLinePrg.Zona;
                        if (z < nodo.Zone.Length && !zoneUsate.Contains(z)) zoneUsate.Add(z);
                    }
                    if (loop.DropDownItems.Count > 0) pan.DropDownItems.Add(loop);
                }
            }
            zoneUsate.Sort();
            ToolStripMenuItem zone = new ToolStripMenuItem("ZONE");
            foreach (int z in zoneUsate) zone.DropDownItems.Add(VocePunto(z.ToString(), nodo.Zone[z].Label, 129, nodo.Hornet.Address, z, -1));
            if (zone.DropDownItems.Count > 0) pan.DropDownItems.Insert(0, zone);
        }

        private ToolStripMenuItem VocePunto(string numero, string label, int tipo, int panel, int counter, int loop)
        {
            label = (label ?? "").Trim('\0', ' ');
            ToolStripMenuItem voce = new ToolStripMenuItem(numero + " " + label);
            voce.Click += (s, e) =>
            {
                updateMarkerMap(CurrentMap);
                int id = 0;
                foreach (T_LanMap_Object o in CurrentMap.LanObj) if (o.Id >= id) id = o.Id + 1;
                T_LanMap_Object obj = new T_LanMap_Object(id, tipo, panel, counter, loop, label);
                PosizionaNuovo(obj.Rect);
                CurrentMap.LanObj.Add(obj);
                MostraMappa(CurrentMap);
            };
            return voce;
        }

        /// <summary>
        /// Offers the other maps; the one chosen gets a link (counter = its id) on the current map.
        /// </summary>
        public void onAddLink(object sender, EventArgs e)
        {
            if (CurrentMap == null) return;
            ContextMenuStrip cms = new ContextMenuStrip();
            foreach (T_LanMap map in Mappe)
            {
                if (map == CurrentMap) continue;
                T_LanMap destinazione = map;
                cms.Items.Add(map.Label, null, (s, a) =>
                {
                    updateMarkerMap(CurrentMap);
                    T_LanMap_Link link = new T_LanMap_Link();
                    link.Counter = destinazione.Id;
                    link.Label = destinazione.Label;
                    link.FileData = IconaVuota(AnchiseGraphics.praesidia_btn_color_primary);
                    PosizionaNuovo(link.Rect);
                    CurrentMap.LanLink.Add(link);
                    MostraMappa(CurrentMap);
                });
            }
            cms.Show(Cursor.Position);
        }

        /// <summary>
        /// Creates an action button of this panel and opens it in frLanMapProperty; it is added to
        /// the current map only when confirmed.
        /// </summary>
        public void addActionBtn_Click(object sender, EventArgs e)
        {
            if (CurrentMap == null) return;
            updateMarkerMap(CurrentMap);
            T_LanMap_Button btn = new T_LanMap_Button(0, -1, -1, 0, "");
            // The constructor leaves Panel at 0; buttons keep the panel's network address.
            btn.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
            btn.FileData = IconaVuota(AnchiseGraphics.praesidia_btn_color_OK);
            PosizionaNuovo(btn.Rect);
            frLanMapProperty frm = new frLanMapProperty(ref _Main, ref _Ram_Globale, _A, btn);
            if (frm.ShowDialog() != DialogResult.OK) return;
            CurrentMap.LanBtn.Add(btn);
            MostraMappa(CurrentMap);
        }

        #endregion

        /// <summary>
        /// New markers go to the top left corner of the visible part of the map.
        /// </summary>
        private void PosizionaNuovo(T_LanMap_Size rect)
        {
            rect.x = (ushort)(10 - pnlMap.AutoScrollPosition.X);
            rect.y = (ushort)(10 - pnlMap.AutoScrollPosition.Y);
            rect.width = DIM_MARKER;
            rect.height = DIM_MARKER;
        }

        /// <summary>
        /// Blank icon (PNG bytes) for links and buttons that have no image yet.
        /// </summary>
        private byte[] IconaVuota(Color colore)
        {
            using (Bitmap bmp = new Bitmap(DIM_MARKER, DIM_MARKER))
            using (MemoryStream ms = new MemoryStream())
            {
                using (Graphics g = Graphics.FromImage(bmp)) g.Clear(colore);
                bmp.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        private Image ScegliImmagine()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Image|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (ofd.ShowDialog() != DialogResult.OK) return null;
                Image img = AnchiseFunction.ByteToImage(File.ReadAllBytes(ofd.FileName));
                if (img == null) logger.Warn("Not an image: " + ofd.FileName);
                return img;
            }
        }

        /// <summary>
        /// Stores img as a new PNG in the offline map folder, as the upload expects: ImgFileName is
        /// the local path and FileData its bytes. A new name makes the upload send it again.
        /// </summary>
        private void SalvaImmagine(T_LanMap map, Image img)
        {
            Directory.CreateDirectory(OFFLINE_FILE_PATH);
            map.ImgFileName = OFFLINE_FILE_PATH + Guid.NewGuid().ToString() + ".png";
            img.Save(map.ImgFileName, ImageFormat.Png);
            img.Dispose();
            map.FileData = File.ReadAllBytes(map.ImgFileName);
        }
    }
}
