/*
 * Prints the loop map by slicing an image into page-sized tiles, and drives the loop's real-time
 * view. A toggle opens a connection and a timer that repeatedly calls pollaPoint, which reads
 * status bytes for the loop and hands them to SetRealTimeView to colour map labels or table rows
 * by legend bit. Outside real-time mode the same pollaPoint instead sends output and LED commands
 * for the current table row, using the Output and Led flags that the context-menu handlers set
 * just before calling it. Shared state includes isInRealTimeMode, _Comm, pageIndex and the tile
 * list, and the indexes in _A select the cluster, node, module and loop inside _Ram_Globale. Other
 * handlers edit labels, import labels or addresses, and capture panels to image files.
 */
using static PanelAnchise.AnchiseGeneral;
using InimOnvifCTRL_2010;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {


        //
        //Stampa loopmap
        //

        private void printImageLoop(Image image_PctrBx)
        {
            // Cuts the image into a grid of tiles no larger than 595 by 841 pixels, drops tiles
            // that are entirely white, and opens a print preview whose pages are the remaining
            // tiles. Any exception ends the method silently without a preview.
            try
            {
                // list is replaced here and read later by PrintDocument_PrintPage, so the preview
                // prints only the tiles made by this call.
                list = new List<Image>();

                Graphics g = Graphics.FromImage(image_PctrBx);

                decimal propW = image_PctrBx.Width / (decimal)595;
                // The column count is the width ratio rounded up: a 1200 by 900 image gives
                // 1200/595 ≈ 2.02, so 3 columns, and 900/841 ≈ 1.07, so 2 rows, for 6 tiles of 400
                // by 450.
                int parBolW = Convert.ToInt32(Math.Ceiling(propW));

                decimal propH = image_PctrBx.Height / (decimal)841;
                int parBolH = Convert.ToInt32(Math.Ceiling(propH));
                // Columns are the outer loop, so tiles are stored top to bottom within a column,
                // then column by column left to right; this is also the page order.
                for (int i = 0; i < parBolW; i++)
                {
                    for (int b = 0; b < parBolH; b++)
                    {
                        Rectangle cropArea;
                        try
                        {
                            // Tile size comes from integer division of the image size by the
                            // column and row counts, so no tile is wider than 595 or taller than
                            // 841 pixels.
                            cropArea = new Rectangle(i * Convert.ToInt32(image_PctrBx.Width / parBolW), b * Convert.ToInt32(image_PctrBx.Height / parBolH), image_PctrBx.Width / parBolW, image_PctrBx.Height / parBolH);
                        }
                        catch (Exception)
                        {
                            cropArea = new Rectangle(i * Convert.ToInt32(image_PctrBx.Width / parBolW), b * Convert.ToInt32(image_PctrBx.Height), image_PctrBx.Width / parBolW, image_PctrBx.Height);
                        }

                        list.Add(cropImage(image_PctrBx, cropArea));
                        GC.Collect();
                    }
                }
                List<int> lstRemove = new List<int>();
                // Indexes are collected from the highest down, so removing them in list order
                // below never shifts an index still waiting to be removed; with tiles 1 and 4
                // empty, lstRemove is [4, 1].
                for (int k = list.Count - 1; k >= 0; k--)
                {
                    Bitmap image = new Bitmap(list[k]);
                    if (IsEmpty(image))
                        lstRemove.Add(k);
                }
                for (int p = 0; p < lstRemove.Count; p++)
                {
                    list.RemoveAt(lstRemove[p]);
                }
                g.Dispose();
                GC.Collect();
                // Each call builds a new document wired to PrintDocument_PrintPage, which walks
                // the tile list using pageIndex, starting from zero.
                printDoc = new PrintDocument();
                printDoc.PrintPage += PrintDocument_PrintPage;
                printDoc.BeginPrint += printDoc_BeginPrint; ;
                printPreviewDialog1 = new PrintPreviewDialog();
                printPreviewDialog1.Click += printPreviewDialog1_Click;
                printPreviewDialog1.Document = printDoc; ;
                pageIndex = 0;
                // ShowDialog blocks until the preview closes, so the PrintPage handler is detached
                // only after the preview is done.
                printPreviewDialog1.ShowDialog();
                printDoc.PrintPage -= PrintDocument_PrintPage;
            }
            catch (Exception)
            {

            }
            GC.Collect();
        }

        private void printDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // The preview renders the pages and printing from it renders them again; resetting
            // here makes each run start at the first tile.
            pageIndex = 0;
        }

        private bool IsEmpty(Bitmap image)
        {

            // A tile counts as empty only when every pixel is opaque white, whose Color.Name from
            // GetPixel is the ARGB hex string ffffffff; the scan goes column by column and returns
            // false at the first other pixel.
            bool isempty = true;
            for (int i = 0; i < image.Width; i++)
            {
                for (int j = 0; j < image.Height; j++)
                {
                    if (image.GetPixel(i, j).Name != "ffffffff")
                    {
                        isempty = false;
                        return isempty;
                    }
                }
            }
            return isempty;
        }

        internal string tempPath { get; set; }
        /// <summary>
        /// Tiles produced by printImageLoop; each entry becomes one printed page.
        /// </summary>
        internal List<Image> list { get; set; }

        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each call prints one tile unscaled at the page's top-left corner and sets
            // HasMorePages while tiles remain; an empty list ends the job after one blank page.
            if (list.Count == 0)
            {
                e.HasMorePages = false;
                return;
            }
            e.Graphics.DrawImageUnscaled(list[pageIndex], e.PageBounds.X, e.PageBounds.Y);
            // pageIndex is incremented before the page number is drawn, so the label is one-based:
            // the first tile prints as Page No: 1.
            pageIndex++;
            e.HasMorePages = pageIndex < list.Count;
            Font printFont = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Point);
            float lineHeight = printFont.GetHeight(e.Graphics) + 4;
            float yPos = 1000;
            // The page number is drawn at a fixed y of 1000 page units, starting at the right
            // margin's x.
            e.Graphics.DrawString("Page No: " + pageIndex.ToString(), printFont, Brushes.Black,
                                     new PointF(e.MarginBounds.Right, yPos));
        }

        /// <summary>
        /// Copies the whole source into a new Bitmap for every tile and clones cropArea from that
        /// copy, keeping the source's pixel format; cropArea must lie inside the image bounds.
        /// </summary>
        private static Image cropImage(Image img, Rectangle cropArea)
        {
            Bitmap bmpImage = new Bitmap(img);

            Bitmap cropped = bmpImage.Clone(cropArea, System.Drawing.Imaging.PixelFormat.Undefined);

            return cropped;
        }

        private void printDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints the file named by filenameLoop as one image fitted to 90% of the page,
            // keeping its aspect ratio, drawn 30 units in from the top-left; the default paper
            // size is first set to the fifth entry of the printer's PaperSizes.
            printDoc.DefaultPageSettings.PaperSize = printDoc.PrinterSettings.PaperSizes[4];
            Image img = Image.FromFile(filenameLoop);
            Rectangle Area = e.PageBounds;
            int top = 30;
            int left = 30;
            int widthImage = img.Width;
            int heightImage = img.Height;

            int maxWidth = Area.Width * 9 / 10;
            int maxHeight = Area.Height * 9 / 10;

            int w, h;
            // Example: page bounds 850 by 1100 and a 2000 by 1000 image give maxWidth 765, so w =
            // 735 and h = 735 × 1000 / 2000 = 367 after integer division; an image at least as
            // tall as it is wide is fitted to maxHeight minus 30 instead.
            if (widthImage > heightImage) // horizontal image
            {
                w = maxWidth - top;
                h = (w * heightImage) / widthImage;
            }
            else // vertical image
            {
                h = maxHeight - left;
                w = (h * widthImage) / heightImage;
            }

            Size resizedIMage = new Size(w, h);
            Image cloneImage = (Image)img.Clone();
            e.Graphics.DrawImage(cloneImage, new Rectangle(new Point(top, left), resizedIMage));
        }

        private void btnRealtime_Click(object sender, EventArgs e)
        {
            // In table view with exactly one selected row the user is asked how to show real time:
            // Cancel does nothing, Yes shows the whole loop here, and any other answer opens the
            // ucRealTime control for that device. In every other case the button toggles the
            // loop's real-time mode.
            if ((isInTableViewMode) && (dgDevice.SelectedRows.Count == 1))
            {
                string strMess = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 108, true);
                string strDlg1 = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 109, true);
                string strDlg2 = StringheFunct.CercaStringa(217, _DatiGlobali.StringheGlobali, 110, true);

                FormDialogQuestion _Form = new FormDialogQuestion(strMess, strDlg1, strDlg2);
                _Form.ShowDialog();
                if (_Form.DialogResult == DialogResult.Cancel)
                    return;
                else if (_Form.DialogResult == DialogResult.Yes)
                {
                    // Selection is cleared before RunRealTimeMode, which hides the settings panels
                    // and shows the legend.
                    SelezionaTutti(false);
                    RunRealTimeMode();
                }
                else
                {
                    // The current dock tag is pushed onto _Main.percorso before switching
                    // controls, and oldRow, when it is a valid row, is passed on through
                    // pubCommnLine.indice.
                    _Main.percorso.Add(_Main.panelMainDock.Tag.ToString());
                    if (oldRow >= 0)
                        _Main.pubCommnLine.indice = oldRow;
                    _Main.AggiungiControl("ucRealTime", _Main.panelMainDock.Tag.ToString(), _A, false);
                }
            }
            else // display all loop
            {
                SelezionaTutti(false);
                RunRealTimeMode();
            }

        }

        private void btnChangeModeView_Click(object sender, EventArgs e)
        {
            // Flips between map and table view; the selection is cleared and DisplaySettings(0)
            // runs before SetModeView applies the new mode.
            isInTableViewMode = !isInTableViewMode;
            SelezionaTutti(false);
            DisplaySettings(0);
            SetModeView();
        }

        private void btnMultiprogram_Click(object sender, EventArgs e)
        {
            // Opens the multi-program dialog for the devices selected in the table, identified by
            // their Logico values; rows whose value won't convert are logged and skipped, and with
            // no valid rows the dialog isn't shown.
            try
            {
                // _A[5] is set to zero before _A is handed to FormMultiProgram.
                _A[5] = 0;
                FormMultiProgram _Form = new FormMultiProgram(_A, ref _Ram_Globale, _DatiGlobali, 0, _Main);
                // The form receives the previous MultiProgram value; _Main.MultiProgram is then
                // held at 1 while the dialog may be open and reset to 0 afterward.
                _Form.MultiProgram = _Main.MultiProgram;
                List<int> list = new List<int>();
                foreach (DataGridViewRow item in dgDevice.SelectedRows)
                {
                    try
                    {
                        list.Add(Convert.ToInt32(item.Cells["Logico"].Value));
                    }
                    catch (Exception e1)
                    {
                        logger.Error(e1.Message);
                    }
                }
                _Form.list = list;
                _Main.MultiProgram = 1;
                if (list.Count > 0)
                    _Form.ShowDialog();
                _Main.MultiProgram = 0;
            }
            catch (Exception e1)
            {
                logger.Error(e1.Message);
            }
        }

        private void btnLabelImport_Click(object sender, EventArgs e)
        {
            bool rc = importLabel();
            string strMessage = rc ? "Import ok" : "Import fail";
            if (rc)
            {
                // After a successful import AggiornaStruttura is cleared before the loop control
                // is reloaded, so OnHandleDestroyed won't call FormToStruct on this instance; the
                // result message is shown in either case.
                AggiornaStruttura = false;
                _Main.AggiungiControl("ucLoop", "ucModuleLoop", _A, true);
            }
            FormDialogMessage _Form1 = new FormDialogMessage(strMessage, 0);
            _Form1.ShowDialog();
        }

        private void btnLabelExport_Click(object sender, EventArgs e)
        {
            exportLabel();
        }

        private void dgDevice_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //update loop label as in form device label, unless label max chars exceed.
            if (e.ColumnIndex == 1)
            {
                //label is 20 chars
                if (dgDevice[e.ColumnIndex, e.RowIndex].Value.ToString().Length > 20)
                {
                    // The device is found by converting the row's Logico cell to a byte; the
                    // stored label keeps the first 20 characters and the cell is rewritten with
                    // it, so a 23-character entry shows as its first 20 after editing.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToByte(dgDevice["Logico", e.RowIndex].Value.ToString())].CommonLinePrg.Label = dgDevice[e.ColumnIndex, e.RowIndex].Value.ToString().Substring(0, 20);
                    dgDevice[e.ColumnIndex, e.RowIndex].Value = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToByte(dgDevice["Logico", e.RowIndex].Value.ToString())].CommonLinePrg.Label;
                }
                else
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToByte(dgDevice["Logico", e.RowIndex].Value.ToString())].CommonLinePrg.Label = dgDevice[e.ColumnIndex, e.RowIndex].Value.ToString();
                //update form device label
                if (pnlLoopSettings.Controls.Count == 1)
                {
                    // When the settings panel holds the device editor, its index is switched to
                    // this row's device and its label box refreshed, so both views show the same
                    // text.
                    comm_line.indiceCommonline = Convert.ToByte(dgDevice["Logico", e.RowIndex].Value.ToString());
                    comm_line._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[comm_line.indiceCommonline].CommonLinePrg.Label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[Convert.ToByte(dgDevice["Logico", e.RowIndex].Value.ToString())].CommonLinePrg.Label;
                    comm_line.txtLabel.Text = comm_line._Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[comm_line.indiceCommonline].CommonLinePrg.Label;
                    comm_line.txtLabel.Refresh();
                }
            }
        }

        private void tsOUTPUT_Click(object sender, EventArgs e)
        {
            // 255 marks that no table row is current; otherwise indice is the current row's Logico
            // value.
            byte indice = 255;
            if (dgDevice.CurrentRow != null)
                if (dgDevice.CurrentRow.Index >= 0)
                {
                    indice = Convert.ToByte(dgDevice["Logico", dgDevice.CurrentRow.Index].Value.ToString());
                }
            if (indice != 255)
            {
                // This marks the device's output for toggling; the LED's flag is cleared, so pollaPoint
                // sends the LED the state it already has. The command is sent at once only outside
                // real-time mode, through a short-lived connection.
                Output[indice] = true;
                Led[indice] = false;
                if (!isInRealTimeMode)
                {
                    _Comm = new AnchiseComm(_Canale);
                    pollaPoint();
                    byte status = Convert.ToByte(tsOUTPUT.Tag.ToString());
                    if (status == 0) status = 1; else status = 0;
                    _Comm.close();
                }
            }
        }

        private void tsLED_Click(object sender, EventArgs e)
        {
            // Mirror of tsOUTPUT_Click: the LED flag is set and the output flag cleared, so
            // outside real-time mode pollaPoint toggles the LED and resends the output state shown
            // by tsOUTPUT.Tag.
            byte indice = 255;
            if (dgDevice.CurrentRow != null)
                if (dgDevice.CurrentRow.Index >= 0)
                {
                    indice = Convert.ToByte(dgDevice["Logico", dgDevice.CurrentRow.Index].Value.ToString());
                }
            if (indice != 255)
            {
                Led[indice] = true;
                Output[indice] = false;
                if (!isInRealTimeMode)
                {
                    _Comm = new AnchiseComm(_Canale);
                    pollaPoint();
                    byte status = Convert.ToByte(tsLED.Tag.ToString());
                    if (status == 0) status = 1; else status = 0;
                    _Comm.close();
                }
            }
        }

        //imposto alcuni parametri della parte real-time
        public void RunRealTimeMode()
        {
            // Toggles real-time mode: when off, it opens _Comm, sets isInRealTimeMode, shows the
            // legend and starts the timer only if the first poll succeeds; when on, it calls
            // switchOffRealtime.
            try
            {
                if (!isInRealTimeMode)
                {
                    // set gui
                    btnRealtime.BackColor = AnchiseGraphics.praesidia_btn_color_OK;
                    _Comm = new AnchiseComm(_Canale);
                    // The flag must be set before pollaPoint, which reads status only in real-time
                    // mode; with the flag still false, the poll would send output and LED commands
                    // instead.
                    isInRealTimeMode = true;
                    pnlLoopSettings.Visible = false;
                    pnlMultipleSelected.Visible = false;
                    pnlLegend.Visible = true;
                    pnlNoSelect.Visible = false;
                    if (pollaPoint())
                    {
                        timer1.Enabled = true;
                    }
                    else
                    {
                        // After a failed first poll the timer stays off but the mode stays on, so
                        // the next click runs switchOffRealtime and closes _Comm.
                        lblConnectionStatus.Text = StringheFunct.CercaStringa(309, _DatiGlobali.StringheGlobali, 110, true);
                        pbLogoLegend.BackgroundImage = PanelAnchise.Properties.Resources.previdia_unconnected;
                    }
                }
                else
                {
                    switchOffRealtime();
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
            }
        }

        private void switchOffRealtime()
        {
            // update GUI
            btnRealtime.BackColor = AnchiseGraphics.praesidia_btn_color_primary;
            // Restores the panels and colours, clears the mode flag, then closes _Comm and stops
            // the timer; it expects _Comm to have been created by RunRealTimeMode.
            pnlLoopSettings.Visible = false;
            pnlMultipleSelected.Visible = false;
            pnlLegend.Visible = false;
            pnlNoSelect.Visible = true;
            SetOFFRealTime();
            isInRealTimeMode = false;

            _Comm.close();
            timer1.Stop();
            timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped during the poll so a slow connection doesn't let further ticks
            // pile up, and the interval counts from the end of each poll; it restarts whatever the
            // poll returns.
            timer1.Stop();
            timer1.Enabled = false;
            if (pollaPoint())
            {
            }
            timer1.Start();
            timer1.Enabled = true;
        }

        public bool pollaPoint()
        {
            // Returns true only when real-time status was read; the command path outside real-time
            // mode leaves rc false even when commands are sent.
            bool rc = false;

            //imposto lo stato dei punti
            try
            {
                byte idNode = 0;
                // For a node reached through a gateway, the connection settings come from the
                // cluster's channel at indexCanaleNodo and requests are addressed to the node's
                // Hornet address; otherwise the node's own channel is used with node id 0.
                if (_Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway == true)
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_Ram_Globale.LanCluster[_A[0]].indexCanaleNodo].FirmwareVer;
                    _Comm._myCanale.Panel = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                    idNode = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.Address;
                }
                else
                {
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].SerialeLocale;
                    _Comm._myCanale.FirmwareVer = _Ram_Globale.LanCluster[_A[0]].CanaleNodo[_A[1]].FirmwareVer;
                    idNode = 0;
                }
                _Comm._myCanale.MaxTent = 3;
                // A new channel is built on every poll from the copied settings plus the session
                // values held in _Ram_Globale.
                _Comm.channel = new AnchiseChannel(_Comm._myCanale.TipoComm, _Comm._myCanale);
                _Comm.channel.Token = _Ram_Globale.Token;
                _Comm.channel.ClientID = _Ram_Globale.ClientID;
                _Comm.channel.ID_Panel = _Ram_Globale.ID_Panel;
                _Comm.channel.Tunneling = _Ram_Globale.Tunneling;

                if (_Comm.openSenzaClose() >= 0)
                {
                    // Over the cloud a direct session is also opened, and any non-zero result ends
                    // the poll with false.
                    if (_Comm._myCanale.TipoComm == (int)AnchiseTipoComm.Cloud)
                    {
                        MyCloud cloud = new MyCloud();
                        int rc_cloud = cloud.DirectOpen(AnchiseGeneral.Url_Direct_Cloud(), _Comm.channel.ClientID, _Comm.channel.Token, _Comm.channel.ID_Panel, ref _Comm.channel.Handle);
                        if (rc_cloud != 0)
                            return false;

                    }
                    // The buffer holds 482 bytes, matching the read length used below.
                    const UInt16 k_LunghArr = 241 + 241;
                    byte[] buffer = new byte[k_LunghArr];
                    byte module = Convert.ToByte(_A[3]);
                    byte loop = Convert.ToByte(_A[4]);
                    // Each module spans 240 positions and each loop 120 after 1001: module 1, loop
                    // 1 reads from 1001 + 240 + 120 = 1361. This uses the module value before it
                    // is reassigned below.
                    UInt32 POSIZIONE = Convert.ToUInt32(1001 + module * 240 + loop * 120);
                    if (!isInRealTimeMode)
                    {
                        //set output led
                        byte indice = 255;
                        if (dgDevice.CurrentRow != null)
                            if (dgDevice.CurrentRow.Index >= 0)
                            {
                                indice = Convert.ToByte(dgDevice["Logico", dgDevice.CurrentRow.Index].Value.ToString());
                            }
                        if (indice != 255)
                        {
                            // Example: module 1, loop 1 gives module = 1 × 2 + 1 = 3 for the
                            // command.
                            module = Convert.ToByte(_A[3] * 2 + _A[4]);
                            byte status = Convert.ToByte(tsOUTPUT.Tag.ToString());
                            // Output trace: after tsOUTPUT_Click sets Output true, a tag of 0
                            // differs, so Output stays true and status 3 is sent; a tag of 1
                            // matches, so Output becomes false and status 15 is sent. The menu
                            // button's tag thus decides which value goes out.
                            if (Output[indice] != Convert.ToBoolean(status))
                            {
                                Output[indice] = true;
                                status = 3;
                            }
                            else
                            {
                                Output[indice] = false;
                                status = 15;
                            }
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref buffer, Convert.ToByte(_A[3]), module, indice, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]),
                            false, _Comm._myCanale.hornetGateway, 0, 132, 1, status, 0);
                            module = Convert.ToByte(_A[3] * 2 + _A[4]);
                            status = Convert.ToByte(tsLED.Tag.ToString());
                            // Same rule for the LED with values 1 and 0; after tsOUTPUT_Click
                            // cleared Led, a tag of 1 sends 1 and a tag of 0 sends 0, repeating
                            // the state shown.
                            if (Led[indice] != Convert.ToBoolean(status))
                            {
                                Led[indice] = true;
                                status = 1;
                            }
                            else
                            {
                                Led[indice] = false;
                                status = 0;
                            }
                            _Comm.cmdSetobjectStatus(ref _Ram_Globale, ref buffer, Convert.ToByte(_A[3]), module, indice, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]),
                            false, _Comm._myCanale.hornetGateway, 0, 132, 2, status, 0);
                        }
                    }
                    else
                    {
                        const UInt16 lunghezza = 1 + 240 + 240 + 1; //la lunghezza del messaggio HornetC0, uguale al MAXLEN specificato in configurazione
                        // Only a positive read count marks success and updates the view; the
                        // connection is left open for the next tick.
                        int rcRd = _Comm.LeggiRegisterObject(ref buffer, POSIZIONE, lunghezza, 0, 0, 241, 0, 0, idNode);
                        if (rcRd > 0)
                        {
                            rc = true;
                            SetRealTimeView(buffer);
                        }
                    }
                }

                return rc;
            }
            catch (Exception e)
            {
                // On any exception the connection is closed and false returned, which
                // RunRealTimeMode treats as not connected.
                logger.Warn(e.Message);
                _Comm.close();
                return false;
            }
        }

        public void SetOFFRealTime()
        {
            // Returns the table rows and each enrolled device's map label to their default
            // colours, over device slots 0 to 240.
            try
            {
                //Aggiorno tabella
                foreach (DataGridViewRow item in dgDevice.Rows)
                {
                    item.DefaultCellStyle.BackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;
                }
                // icona mappa loop
                for (int i = 0; i < 241; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0)
                        continue;

                    // Labels are found by the name btDevice plus the slot number, searching nested
                    // controls; slots without a label are skipped.
                    if (loop_map.pnlMain.Controls.Find("btDevice" + i.ToString(), true).Length > 0)
                    {
                        Label btn = (Label)(loop_map.pnlMain.Controls.Find("btDevice" + i.ToString(), true)[0]);
                        if (btn.BackColor != pnlMain.BackColor)
                            btn.BackColor = pnlMain.BackColor;
                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
            }
        }

        public void SetRealTimeView(byte[] bufferTem)
        {
            // Colours enrolled devices from the status bytes: slot i reads bufferTem[i - 1], and
            // only bits also set in legend count. Each qualifying bit k paints with the colour of
            // the panel pnlBit(k+1).
            try
            {
                for (int i = 0; i < 241; i++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == 0)
                        continue;
                    if (loop_map.pnlMain.Controls.Find("btDevice" + i.ToString(), true).Length > 0)
                    {
                        if (!isInTableViewMode)
                        {
                            Label btn = (Label)(loop_map.pnlMain.Controls.Find("btDevice" + i.ToString(), true)[0]);
                            // default
                            if (btn.BackColor != pnlMain.BackColor)
                                btn.BackColor = pnlMain.BackColor;
                            // Bits run from 7 down to 0 and each match overwrites the colour, so
                            // the lowest qualifying bit wins: with legend 0b101 and status 0b111,
                            // bit 2 paints with pnlBit3, then bit 0 repaints with pnlBit1.
                            for (int k = 7; k >= 0; k--)
                            {
                                if (!AnchiseFunction.IsBitSet(legend, Convert.ToByte(k)))
                                    continue;
                                if (!AnchiseFunction.IsBitSet(bufferTem[i - 1], Convert.ToByte(k)))
                                    continue;
                                if (Controls.Find("pnlBit" + (k + 1).ToString(), true).Length == 0)
                                    continue;
                                Panel pnl = (Panel)((Controls.Find("pnlBit" + (k + 1).ToString(), true)[0]));
                                if (panelMainSx.Controls.Find("ucLoopMap", true).Length == 0)
                                continue;
                                if (loop_map.pnlMain.Controls.Find("btDevice" + i.ToString(), true).Length == 0)
                                continue;
                                btn.BackColor = pnl.BackColor;
                            }
                        }
                        else
                        {
                            // display table loop
                            int row = 0;
                            // The table row is located by matching its Logico value to the slot
                            // number.
                            foreach (DataGridViewRow item in dgDevice.Rows)
                            {
                                if (Convert.ToByte(i) == Convert.ToByte(item.Cells["Logico"].Value))
                                {
                                    row = item.Index;
                                    break;
                                }
                            }
                            Boolean set = false;
                            // Until a qualifying bit is found, each legend bit that is clear in
                            // the status resets the row to the default colour; once set is true,
                            // clear bits leave it alone and later set bits repaint it, so as on
                            // the map the lowest qualifying bit decides the colour.
                            for (int k = 7; k >= 0; k--)
                            {
                                if (!AnchiseFunction.IsBitSet(legend, Convert.ToByte(k)))
                                    continue;
                                if (!AnchiseFunction.IsBitSet(bufferTem[i - 1], Convert.ToByte(k)))
                                {
                                    //default color
                                    if (!set)
                                    {
                                        if (dgDevice.Rows[row].DefaultCellStyle.BackColor != AnchiseGraphics.praesidia_bk_color_light_secondary)
                                        {
                                            dgDevice.Rows[row].DefaultCellStyle.BackColor = AnchiseGraphics.praesidia_bk_color_light_secondary;
                                            continue;
                                        }
                                    }
                                    continue;
                                }
                                set = true;
                                if (Controls.Find("pnlBit" + (k + 1).ToString(), true).Length == 0)
                                    continue;
                                Panel pnl = (Panel)((Controls.Find("pnlBit" + (k + 1).ToString(), true)[0]));
                                // The colour is assigned only when it differs from the current
                                // one.
                                if (dgDevice.Rows[row].DefaultCellStyle.BackColor != pnl.BackColor)
                                {
                                    dgDevice.Rows[row].DefaultCellStyle.BackColor = pnl.BackColor;
                                    continue;
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception e)
            {
                logger.Error(e.Message);
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // When the control's window goes away, edits are written back through FormToStruct
            // unless AggiornaStruttura was cleared, and a running real-time timer is stopped.
            if (AggiornaStruttura)
                FormToStruct();
            if (isInRealTimeMode)
            {
                isInRealTimeMode = false;
                timer1.Stop();
                timer1.Enabled = false;
            }
            base.OnHandleDestroyed(e);
        }

        private void flpRight_Resize(object sender, EventArgs e)
        {
            // Mono lays the view out at the end of InitializeComponent, before the line editor exists.
            if (comm_line == null) return;
            comm_line.pnlIn.Height = flpRight.Height;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // After confirmation, every device whose Enrolled byte has bit 4 set gets
            // setLogicalAddress, preceded by a progress dialog numbered count of maxCount; for
            // example, flagged slots 5, 9 and 12 show 1, 2 and 3 of 3.
            if (DialogResult.Yes == MessageBox.Show(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 142, true) + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                try
                {
                    // updateOnChange and AggiornaStruttura stay off during the import and are
                    // turned back on only after the table, map and settings panel have been
                    // refreshed.
                    updateOnChange = false;
                    AggiornaStruttura = false;
                    int maxCount = 0;
                    for (int idx = 0; idx < 241; idx++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[idx].CommonLinePrg.Flags.Enrolled, 4))
                        {
                            maxCount += 1;
                        }
                    }
                    int count = 1;
                    for (int idx = 0; idx < 241; idx++)
                    {
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[idx].CommonLinePrg.Flags.Enrolled, 4))
                        {
                            //ask asym
                            try
                            {
                                // A failure showing the progress dialog is ignored and the address
                                // is still set.
                                FormProgres frm = new FormProgres(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 142, true) + " " + count.ToString() + " " + StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 145, true) + " " + maxCount.ToString(), count, maxCount, true, _DatiGlobali);
                                frm.ShowDialog();
                            }
                            catch (Exception) { };
                            //end ask asym
                            setLogicalAddress((Byte)idx);
                            count++;
                        }
                    }
                    RiempiTableLoop();
                    loop_map.StructToForm();
                    //fix bug 0004225
                    oldRow = -1;
                    dgDevice.ClearSelection();
                    DisplaySettings(0);

                    //end fix
                    updateOnChange = true;
                    oldRow = -1;
                    AggiornaStruttura = true;
                }
                catch (Exception) { }
            }

        }

        private void tsmMenu_Opening(object sender, CancelEventArgs e)
        {
            // Before the context menu opens, the LED and output buttons are set from the flags of
            // the current row's device; with no current row they keep their previous state.
            byte indice = 255;
            if (dgDevice.CurrentRow != null)
                if (dgDevice.CurrentRow.Index >= 0)
                {
                    indice = Convert.ToByte(dgDevice["Logico", dgDevice.CurrentRow.Index].Value.ToString());
                }
            if (indice != 255)
            {
                btnLedSet(Led[indice]);
                btnOutSet(Output[indice]);
            }
        }

        public void GetPrintArea(Panel pnl)
        {
            // Saves a bitmap the size of the panel, created against the panel's Graphics, as
            // printscreen.jpg in the current working directory, replacing any file there.
            Rectangle bounds = new Rectangle(pnl.Location.X,
                                             pnl.Location.Y,
                                             pnl.Width,
                                             pnl.Height);
            Graphics g = pnl.CreateGraphics();
            Size s = pnl.PreferredSize;

            Bitmap image = new Bitmap(pnl.Width, pnl.Height, g);
            Graphics g2 = Graphics.FromImage(image);
            image.Save(Environment.CurrentDirectory + "\\printscreen.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);


        }

        public void GetImage(Panel pnl)
        {
            // Copies the panel's client area from its on-screen device context into a bitmap of
            // the panel's size with BitBlt and saves it as printscreen.jpg in the working
            // directory; as a screen copy, it holds whatever is visible over the panel at that
            // moment.
            Bitmap image = null;
            Graphics g = pnl.CreateGraphics();
            Size s = pnl.Size;
            image = new Bitmap(s.Width, s.Height, g);
            Graphics g2 = Graphics.FromImage(image);

            IntPtr dc1 = g.GetHdc();
            IntPtr dc2 = g2.GetHdc();

            BitBlt(dc2, 0, 0, pnl.ClientRectangle.Width, pnl.ClientRectangle.Height, dc1, 0, 0, 13369376);

            // Each handle taken with GetHdc is released before the bitmap is saved.
            g.ReleaseHdc(dc1);
            g2.ReleaseHdc(dc2);

            image.Save(Environment.CurrentDirectory + "\\printscreen.jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        public static void TakeScreenshot(Panel panel, string filePath)
        {
            // Captures a panel's whole display area, including parts scrolled out of view: the
            // parent form is moved above the screen and enlarged, the panel is grown to its
            // display size, DrawToBitmap renders it, and the finally block restores both sizes and
            // the form's position even if drawing or saving fails.
            if (panel == null) throw new ArgumentNullException("panel");
            if (filePath == null) throw new ArgumentNullException("filePath");

            var parentForm = panel.FindForm();
            if (parentForm == null) throw new ArgumentException(null, "panel");

            // Step one: store the bounds of the parent form,
            // and then resize it to fit the tab's size.
            int originalWidth = parentForm.Width;
            int originalHeight = parentForm.Height;
            int originalLeft = parentForm.Left;
            int originalTop = parentForm.Top;

            var originalPanelArea = panel.DisplayRectangle;
            var panelTopLeft = panel.PointToScreen(panel.Location);
            // frameSize is the offset from the form's corner to the panel's screen point; a form
            // at (100, 100), a point at (120, 150) and a display area of 800 by 2000 give a form
            // of 820 by 2050 placed at (0, -2050).
            var frameSize = new Size(panelTopLeft.X - parentForm.Location.X,
                                     panelTopLeft.Y - parentForm.Location.Y);
            var neededWidth = frameSize.Width + originalPanelArea.Width;
            var neededHeight = frameSize.Height + originalPanelArea.Height;
            parentForm.SetBounds(0, -neededHeight, neededWidth, neededHeight,
                                BoundsSpecified.All);

            // Step two: store the bounds of the panel,
            // and then resize it to fit it's contents.
            var originalWidthPanel = panel.Width;
            var originalHeightPanel = panel.Height;
            // Only the size changes here; BoundsSpecified.Size makes SetBounds ignore the 0, 0
            // position.
            panel.SetBounds(0, 0, originalPanelArea.Width,
                                  originalPanelArea.Height, BoundsSpecified.Size);

            // Step three: create a bitmap and draw the panel.
            try
            {
                var temp = new Bitmap(originalPanelArea.Width,
                                      originalPanelArea.Height);
                panel.DrawToBitmap(temp, originalPanelArea);
                temp.Save(filePath);
            }
            finally
            {
                // Step four: Put everything back where it was.
                panel.SetBounds(0, 0, originalWidthPanel,
                                      originalHeightPanel,
                                      BoundsSpecified.Size);

                parentForm.SetBounds(originalLeft, originalTop,
                                    originalWidth, originalHeight,
                                    BoundsSpecified.All);
            }
        }

        private static void saveLargeFormVertical(Panel form, string fileName)
        {
            // Builds one tall image of a scrolling panel: it scrolls down from the top by
            // LargeChange, each step draws the whole panel and copies the ClientBounds area into
            // bmp at the distance scrolled so far, and the result is saved as PNG. Any exception
            // abandons the capture without saving.
            try
            {
                form.Cursor = Cursors.WaitCursor;
                Bitmap bmp = new Bitmap(form.DisplayRectangle.Width, form.DisplayRectangle.Height);
                Bitmap bmptmp = new Bitmap(form.Width, form.Height);
                int total = 0;
                VScrollProperties vp = form.VerticalScroll;
                vp.Value = 0;
                form.AutoScrollPosition = new Point(0, 0);
                int largeChange = vp.LargeChange;
                Rectangle srcRect = ClientBounds(form);
                Rectangle destRect = Rectangle.Empty;
                bool lastPart = false;
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    while (!lastPart)
                    {
                        try
                        {
                            destRect = new Rectangle(0, total, srcRect.Width, srcRect.Height);

                            form.DrawToBitmap(bmptmp, new Rectangle(0, 0, form.Width, form.Height));
                            g.DrawImage(bmptmp, destRect, srcRect, GraphicsUnit.Pixel);

                            // change is the distance actually scrolled, and a step is taken only
                            // while Value + LargeChange stays below Maximum. With Maximum 1000 and
                            // LargeChange 300, parts are drawn at 0, 300, 600 and 900, and the
                            // fourth pass scrolls 0, ending the loop with total 900.
                            int value = vp.Value;
                            if ((vp.Value + largeChange) < vp.Maximum)
                                vp.Value += largeChange;
                            form.AutoScrollPosition = new Point(form.AutoScrollPosition.X, vp.Value);

                            int change = vp.Value - value;
                            // If an exception occurs before lastPart is set, the loop ends.
                            lastPart = change < largeChange;
                            total += change;
                        }
                        catch (Exception)
                        {
                            lastPart = true;
                        }
                    }
                    // The final part is drawn at the last total and scroll position reached by the
                    // loop.
                    destRect = new Rectangle(0, total, srcRect.Width, srcRect.Height);
                    form.DrawToBitmap(bmptmp, new Rectangle(0, 0, form.Width, form.Height));
                    g.DrawImage(bmptmp, destRect, srcRect, GraphicsUnit.Pixel);
                }
                // bmp is sized to the panel's DisplayRectangle, so anything drawn past its height
                // is clipped.
                bmp.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                bmp.Dispose();
                bmptmp.Dispose();
                GC.Collect();
                form.Cursor = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }
    }
}
