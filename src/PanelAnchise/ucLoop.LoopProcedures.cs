/*
 * Runs the loop maintenance procedures of the ucLoop control and holds the helpers they use. The
 * button handler lets the user pick PROCEDURA_AGGIORNA, a readdress with code 106 or an acquire
 * with code 104. Each procedure switches programming mode on with commandInOutPrg(1), sends its
 * commands through commandToLoopAggiorna and switches the mode off again. If anything throws, the
 * procedure ends in ChiudiProceduraFallita. PROCEDURA_AGGIORNA snapshots the 241 device slots with
 * BckLoop and puts them back with RestoreLoop when the result is rejected or cannot be confirmed.
 * The two clearRamLoop methods rebuild the device slots from TempLoop[0].Tpoint by matching each
 * entry's Logical field, and the capture helpers stitch a horizontally scrolled panel into one
 * PNG.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class ucLoop : UserControl
    {
        /// <summary>
        /// Works out where the client area sits inside the panel's outer bounds. The width
        /// difference, minus a visible vertical scroll bar, is split evenly into two side borders,
        /// and what is left of the height difference after two borders becomes the top offset.
        /// Example: bounds 204×104, client 200×100, no scroll bar: border (204−200)/2 = 2, top
        /// 104−100−4 = 0, giving (2, 2, 200, 100). Integer division drops an odd leftover pixel.
        /// </summary>
        private static Rectangle ClientBounds(Panel f) //Returns the size of the form as is without scrolling.
        {
            Rectangle sc = f.ClientRectangle;
            Rectangle r = f.Bounds;

            int scrollBarWidth = SystemInformation.VerticalScrollBarWidth;
            var f1 = f.VerticalScroll;
            int borderWidth = (r.Width - sc.Width - (f1.Visible ? scrollBarWidth : 0)) / 2;
            int titleHeight = r.Height - sc.Height - borderWidth * 2;

            return new Rectangle(borderWidth, titleHeight + borderWidth, sc.Width, sc.Height);
        }

        /// <summary>
        /// Mirror of ClientBounds with the axes swapped. The height difference, minus a visible
        /// horizontal scroll bar, is split into top and bottom borders, and what is left of the
        /// width difference after two borders becomes an extra left offset. Example: bounds
        /// 204×121, client 200×100 and a 17-pixel horizontal bar give a border of (121−100−17)/2 =
        /// 2 and a left offset of 204−200−4 = 0, so the result is (2, 2, 200, 100).
        /// saveLargeFormOrizzontal uses it as the source rectangle cut from each full-panel
        /// capture.
        /// </summary>
        private static Rectangle ClientBoundsOrizzontal(Panel f) //Returns the size of the form as is without scrolling.
        {
            Rectangle sc = f.ClientRectangle;
            Rectangle r = f.Bounds;

            int scrollBarHeight = SystemInformation.HorizontalScrollBarHeight;
            var f2 = f.HorizontalScroll;
            int borderHeight = (r.Height - sc.Height - (f2.Visible ? scrollBarHeight : 0)) / 2;
            int titleWidth = r.Width - sc.Width - borderHeight * 2;

            return new Rectangle(titleWidth + borderHeight, borderHeight, sc.Width, sc.Height);
        }

        /// <summary>
        /// Captures the whole horizontally scrollable content of a panel as one PNG. It scrolls the
        /// panel one page at a time and pastes the visible client strip of each capture side by
        /// side. The panel's scroll position is changed and left wherever the last step stopped.
        /// Any exception in setup, drawing or saving is caught and swallowed, so the caller gets no
        /// sign that a save failed.
        /// </summary>
        private static void saveLargeFormOrizzontal(Panel form, string fileName) //Saves whole form - unscrolled.
        {
            try
            {
                form.Cursor = Cursors.WaitCursor;
                // We create an image the same size as the Size of the control/panel scrollable area
                using (Bitmap b = new Bitmap(form.DisplayRectangle.Width, form.DisplayRectangle.Height))
                using (Bitmap frame = new Bitmap(form.Width, form.Height))
                {
                    // Horizontal pixel offset in the output bitmap where the next strip is pasted.
                    // It moves by exactly as far as the scroll bar really moved, so the strips
                    // line up with the content.
                    var source = 0;
                    var f2 = form.HorizontalScroll;
                    // Start from the left edge so that the strip pasted at offset 0 shows the
                    // start of the content.
                    f2.Value = 0;

                    // Here, I'm resetting the virtual scroll position of the controls/panel
                    // If this line is not added, we will just keep the initial scroll position
                    // when taking a snapshot of the client area.
                    form.AutoScrollPosition = new Point(0, 0);

                    // Each step tries to scroll by one page, the scroll bar's LargeChange.
                    // Example: with LargeChange 100 and Maximum 350 the value goes 0, 100, 200,
                    // 300. At 300 the next page would reach 400, which is not below 350, so the
                    // value stays put, the step measures 0 and the loop stops. Strips end up
                    // pasted at x = 0, 100, 200 and 300.
                    int widthIncrease = f2.LargeChange;

                    // Computed once before scrolling, so every capture is cut with the same
                    // borders and offsets.
                    var orig = ClientBoundsOrizzontal(form); //Target part of the image to show
                    var rect = Rectangle.Empty;
                    // Set to true to leave the capture loop.
                    bool redraw = false;
                    //Then I'm drawing the control
                    using (var bg = Graphics.FromImage(b))
                    {
                        // Ends once the scroll bar can no longer move a full page, or when a
                        // step throws.
                        while (!redraw)
                        {
                            try
                            {
                                rect = new Rectangle(source, 0, orig.Width, orig.Height);

                                // The whole panel is rendered into frame each time and only the
                                // orig part is copied into b, so the border offsets are left out
                                // of the output.
                                form.DrawToBitmap(frame, new Rectangle(0, 0, form.Width, form.Height));
                                bg.DrawImage(frame, rect, orig, GraphicsUnit.Pixel);
                                int previousScroll = f2.Value;
                                if (f2.Value + widthIncrease < f2.Maximum) f2.Value += widthIncrease;
                                // AutoScrollPosition reads back negative coordinates but is set
                                // with positive ones. The Y term is negated so the vertical
                                // position stays where it was while the horizontal one follows the
                                // scroll bar.
                                form.AutoScrollPosition = new Point(f2.Value, -form.AutoScrollPosition.Y);
                                // Measured from what the scroll bar reports rather than assumed to
                                // equal widthIncrease, so a value that reads back smaller ends the
                                // loop.
                                int scrollIncrease = f2.Value - previousScroll;
                                redraw = scrollIncrease < widthIncrease;
                                source += scrollIncrease;
                            }
                            catch (Exception Ex)
                            {
                                // A failed step only ends the loop; the final capture and the save
                                // after it still run.
                                redraw = true;
                            }
                        }
                        // Captures once more at the offset reached. After a normal end this
                        // repeats the last strip at the same place. After a step that threw, it
                        // paints the position where that step stopped.
                        rect = new Rectangle(source, 0, orig.Width, orig.Height);
                        form.DrawToBitmap(frame, new Rectangle(0, 0, form.Width, form.Height));
                        bg.DrawImage(frame, rect, orig, GraphicsUnit.Pixel);
                    }
                    // Always saved as PNG, whatever extension fileName has. Parts of b that no
                    // strip covered keep the new bitmap's transparent pixels.
                    b.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                    b.Dispose(); frame.Dispose();
                    GC.Collect();
                }
                form.Cursor = Cursors.Default;
            }
            catch (Exception Ex) { }
        }

        /// <summary>
        /// Takes the snapshot that RestoreLoop puts back, replacing any earlier one with a fresh
        /// 241-entry array for device slots 0 to 240 of the live Device array. Disegnato, X and Y
        /// are copied field by field. The rest of each slot is copied by serializing the live
        /// device with ScriviDevice into a 100-byte buffer and then parsing that buffer with
        /// leggiDeviceCOMMONLINE into the snapshot. The snapshot therefore holds only what that
        /// byte format carries.
        /// </summary>
        public void BckLoop()
        {
            _appoggioLoop = new AnchiseGeneral.T_LoopDevPrg[241];
            for (int i = 0; i < 241; i++)
            {
                // CommonLinePrg, the sensitivities and Options start at their defaults and are
                // filled by leggiDeviceCOMMONLINE below.
                _appoggioLoop[i] = new AnchiseGeneral.T_LoopDevPrg
                {
                    CommonLinePrg = default,
                    MainSensitivity = default,
                    SecondSensitivity = default,
                    Options = default,
                    Disegnato = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Disegnato,
                    X = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].X,
                    Y = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Y,
                };
                byte[] AppoggioComm = new byte[100];
                int TotArray = 0;
                // The same flag, taken from the first repeater's FirmaRom and the node's MODELLO,
                // is passed to both the writer and the reader so they use the same layout.
                bool new_cmm_line = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO);//controllo se repearter è vecchio 2017 - nuovo da versione 2018
                // For the last slot, i + 1 = 241 still fits in a byte, so Convert.ToByte does not
                // throw.
                AnchiseComm.ScriviDevice(ref _Ram_Globale, ref AppoggioComm, ref TotArray, 0, Convert.ToByte(i), Convert.ToByte(i + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), new_cmm_line);//popolo variabile di ricezione
                // The writer takes TotArray by ref and may advance it. Resetting it makes the
                // reader start from the first byte of the buffer that was just filled.
                TotArray = 0;
                AnchiseComm.leggiDeviceCOMMONLINE(ref _appoggioLoop, AppoggioComm, ref TotArray, 0, Convert.ToByte(i), Convert.ToByte(i + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), new_cmm_line);
            }
        }
        /// <summary>
        /// Writes the snapshot back into the live device slots. Disegnato, X and Y are copied
        /// directly, and the rest by serializing each snapshot entry with ScriviDeviceCommonLine
        /// and parsing it into the live Device array. The snapshot is created by BckLoop, so
        /// BckLoop must have run first; PROCEDURA_AGGIORNA calls this only after it.
        /// </summary>
        public void RestoreLoop()
        {
            for (int i = 0; i < 241; i++)
            {
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Disegnato = _appoggioLoop[i].Disegnato;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].X = _appoggioLoop[i].X;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Y = _appoggioLoop[i].Y;

                byte[] AppoggioComm = new byte[100];
                int TotArray = 0;
                bool new_cmm_line = AnchiseFunction.IsNewCommonLine(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO);//controllo se repearter è vecchio 2017 - nuovo da versione 2018
                AnchiseComm.ScriviDeviceCommonLine(ref _appoggioLoop, ref AppoggioComm, ref TotArray, 0, Convert.ToByte(i), Convert.ToByte(i + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), new_cmm_line);//popolo variabile di ricezione
                // Same reset as in BckLoop: parsing must begin at the first byte the writer
                // produced.
                TotArray = 0;
                AnchiseComm.leggiDeviceCOMMONLINE(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device, AppoggioComm, ref TotArray, 0, Convert.ToByte(i), Convert.ToByte(i + 1), _A[3], Convert.ToByte(_A[4]), Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), new_cmm_line);
            }
        }
        /// <summary>
        /// Offers the three loop procedures in one dialog with four texts and runs the one that
        /// matches the returned DialogResult. Yes runs PROCEDURA_AGGIORNA, No runs code 106 and
        /// Ignore runs code 104. Any other result, such as closing the dialog, runs none of them.
        /// </summary>
        private void btnAggiorna_Click(object sender, EventArgs e)
        {
            FormDialogOptions f2 = new FormDialogOptions(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 149, true), StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 150, true),
              StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 151, true), StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 152, true));
            f2.ShowDialog();
            if (DialogResult.Yes == f2.DialogResult)
		    {
			    PROCEDURA_AGGIORNA();
		    }
		    else if (DialogResult.No == f2.DialogResult)
			{
				PROCEDURA_AQUISISCI_REINDIRIZZA(106);    //REINDIRIZZA
		    }
            else if (DialogResult.Ignore == f2.DialogResult)
            {
                PROCEDURA_AQUISISCI_REINDIRIZZA(104);    //ACQUISISCI ALAOGO AGGIORNA
            }
            // Runs after every choice, including one that started no procedure.
            AggiornaMyGruopList(ref _Ram_Globale, Convert.ToByte(_A[0]), Convert.ToByte(_A[1]));
        }
        /// <summary>
        /// Rebuilds all 241 device slots from TempLoop[0].Tpoint. First every slot is emptied and
        /// disabled. Then each slot j takes the first Tpoint entry whose Logical equals j, so slots
        /// without such an entry stay empty, and a Logical value used twice fills its slot only
        /// from its first entry. The search is a plain scan of up to 241 × 241 comparisons.
        /// </summary>
        public void clearRamLoop_READDRESS_FROM_VARIUS()
        {
            for (byte i = 0; i < 241; i++)
            {
                // The clearing pass covers every slot before any slot is refilled. A slot without
                // a matching entry keeps an empty label, Enrolled 0, type SOLOIN and whatever
                // inizializzaDeviceLoop sets for DISABILITATO; its SerialNumber and Father are not
                // touched.
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = "";
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = 0;
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = (byte)AnchiseGeneral.Enum_TIPO.SOLOIN;
                AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], Convert.ToByte(AnchiseGeneral.Enum_TIPO.DISABILITATO));
            }      
            for (byte j = 0; j < 241; j++)
            {
                bool aVarius = false;
                int index = 0;
                // Linear scan; break keeps the first match.
                for (int i = 0; i < 241; i++)
                {
                    if (_Ram_Globale.TempLoop[0].Tpoint[i].Logical == j)
                    {
                        aVarius = true;
                        index = i;
                        break;
                    }
                }
                if (aVarius)
                {
                    // The default label is the table 324 text at index 100 plus the device type;
                    // for example, a Type of 5 looks up entry 105.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.TempLoop[0].Tpoint[index].Type, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].SerialNumber = _Ram_Globale.TempLoop[0].Tpoint[index].SerialNumeber;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].Father = _Ram_Globale.TempLoop[0].Tpoint[index].Father;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Type = _Ram_Globale.TempLoop[0].Tpoint[index].Type;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Flags.Enrolled = (byte)AnchiseGeneral.Enum_DEV_MAP.PRESENTE;
                    // VariusToMoreInfo returns the MoreInfo bits and also writes IsMultiModule
                    // through its ref argument. The two label overrides below read MoreInfo, so
                    // this call must come before them.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(_Ram_Globale.TempLoop[0].Tpoint[index], ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Flags.IsMultiModule);
                    // Bit 0 together with type SOLOIN switches the label to entry 116, and bit 5
                    // together with type COMMANDZONE_LED switches it to entry 117. Otherwise the
                    // type-based label stays.
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Flags.MoreInfo, 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Type == (byte)AnchiseGeneral.Enum_TIPO.SOLOIN))
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Flags.MoreInfo, 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Type == (byte)AnchiseGeneral.Enum_TIPO.COMMANDZONE_LED))
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117, true);
                    // The slot number is appended to whichever label was chosen, padded to three
                    // digits: slot 7 gives " 007" and slot 240 gives " 240".
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j].CommonLinePrg.Label += " " + j.ToString("000");
                    // The device is initialized again after the fill, with the same DISABILITATO
                    // argument as in the clearing pass.
                    AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[j], Convert.ToByte(AnchiseGeneral.Enum_TIPO.DISABILITATO));
                }
            }
        }
        /// <summary>
        /// Merges TempLoop[0].Tpoint into the existing device slots instead of clearing them. For
        /// each slot i it looks up the first entry whose Logical equals i. A PRESENTE slot with no
        /// entry becomes ASSENTE and is cleared, and an entry over an ASSENTE slot fills that slot
        /// completely. An entry over any other slot is compared by type. A slot that has no entry
        /// and is not PRESENTE is left untouched.
        /// </summary>
        public void clearRamLoop_ACQUIRE_FROM_VARIUS()
        {
            for (byte i = 0; i < 241; i++)
            {
                bool aVarius = false;
                int index = 0;
                for (int j = 0; j < 241; j++)
                {
                    if (_Ram_Globale.TempLoop[0].Tpoint[j].Logical == i)
                    {
                        aVarius = true;
                        index = j;
                        break;
                    }
                }
                if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == (byte)AnchiseGeneral.Enum_DEV_MAP.PRESENTE) && (!aVarius))
                {
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = (byte)AnchiseGeneral.Enum_DEV_MAP.ASSENTE;
                    // Label and type are reset, but SerialNumber and Father keep their old values.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = "";
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = (byte)AnchiseGeneral.Enum_TIPO.SOLOIN;
                    AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], Convert.ToByte(AnchiseGeneral.Enum_TIPO.DISABILITATO));
                }
                // The order of these blocks matters. This block ends by setting Enrolled to
                // PRESENTE, so the same slot then also meets the next block's condition. Its Type
                // now matches the entry, so only the else branch of that block runs and copies
                // SerialNumber, Father and MoreInfo again.
                if ((aVarius) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled == (byte)AnchiseGeneral.Enum_DEV_MAP.ASSENTE))
                {
                    // Enrolled is already ASSENTE here. The fill then follows the same steps as in
                    // clearRamLoop_READDRESS_FROM_VARIUS, with the device initialized both before
                    // and after.
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = (byte)AnchiseGeneral.Enum_DEV_MAP.ASSENTE;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = (byte)AnchiseGeneral.Enum_TIPO.SOLOIN;
                    AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], Convert.ToByte(AnchiseGeneral.Enum_TIPO.DISABILITATO));
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.TempLoop[0].Tpoint[index].Type, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber = _Ram_Globale.TempLoop[0].Tpoint[index].SerialNumeber;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = _Ram_Globale.TempLoop[0].Tpoint[index].Father;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = (byte)AnchiseGeneral.Enum_DEV_MAP.PRESENTE;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = _Ram_Globale.TempLoop[0].Tpoint[index].Type;
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(_Ram_Globale.TempLoop[0].Tpoint[index], ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == (byte)AnchiseGeneral.Enum_TIPO.SOLOIN))
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116, true);
                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == (byte)AnchiseGeneral.Enum_TIPO.COMMANDZONE_LED))
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117, true);
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label += " " + i.ToString("000");
                    AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], Convert.ToByte(AnchiseGeneral.Enum_TIPO.DISABILITATO));
                }
                if ((aVarius) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled != (byte)AnchiseGeneral.Enum_DEV_MAP.ASSENTE))
                {
                    // A type change is handled like a new device: the slot is reinitialized, its
                    // label is rebuilt and it is refilled exactly as in the block above.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type != _Ram_Globale.TempLoop[0].Tpoint[index].Type)
                    {
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = (byte)AnchiseGeneral.Enum_DEV_MAP.ASSENTE;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = (byte)AnchiseGeneral.Enum_TIPO.SOLOIN;
                        AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], Convert.ToByte(AnchiseGeneral.Enum_TIPO.DISABILITATO));
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 100 + _Ram_Globale.TempLoop[0].Tpoint[index].Type, true);
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber = _Ram_Globale.TempLoop[0].Tpoint[index].SerialNumeber;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = _Ram_Globale.TempLoop[0].Tpoint[index].Father;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.Enrolled = (byte)AnchiseGeneral.Enum_DEV_MAP.PRESENTE;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type = _Ram_Globale.TempLoop[0].Tpoint[index].Type;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(_Ram_Globale.TempLoop[0].Tpoint[index], ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == (byte)AnchiseGeneral.Enum_TIPO.SOLOIN))
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 116, true);
                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo, 5) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Type == (byte)AnchiseGeneral.Enum_TIPO.COMMANDZONE_LED))
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label = StringheFunct.CercaStringa(324, _DatiGlobali.StringheGlobali, 117, true);           
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Label += " " + i.ToString("000");
                        AnchiseGeneral.inizializzaDeviceLoop(ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i], Convert.ToByte(AnchiseGeneral.Enum_TIPO.DISABILITATO));
                    }
                    else
                    {
                        // Same type: label, type and the rest of the slot stay as they were. Only
                        // SerialNumber, Father and the MoreInfo bits, with IsMultiModule, are
                        // refreshed from the entry.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].SerialNumber = _Ram_Globale.TempLoop[0].Tpoint[index].SerialNumeber;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].Father = _Ram_Globale.TempLoop[0].Tpoint[index].Father;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.MoreInfo = AnchiseFunction.VariusToMoreInfo(_Ram_Globale.TempLoop[0].Tpoint[index], ref _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[i].CommonLinePrg.Flags.IsMultiModule);
                    }
                }
            }
        }
        /// <summary>
        /// Sends readdress (106) or acquire (104) to the loop after the user confirms. Any other
        /// code sends neither flag. On success the view is rebuilt by loading ucModuleLoop again.
        /// All exceptions are caught and reported to the user.
        /// </summary>
        public void PROCEDURA_AQUISISCI_REINDIRIZZA(ushort type_op)
        {
            // Tells the catch block whether programming mode must be switched off again. It is
            // true only between the two commandInOutPrg calls.
            bool prgOn = false;
            try
            {
                FormDialogQuestion f2 = new FormDialogQuestion(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 153, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 105, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 106, true));
                f2.ShowDialog();
                if (DialogResult.Yes == f2.DialogResult)
                {
                    // Switched on before the command and switched off after it, on both the
                    // success path and the failure path.
                    commandInOutPrg(1);
                    prgOn = true;
                    bool REINDIRIZZA = false;
                    bool ACQUISISCI = false;
                    // Only 106 and 104 set a flag. type_op itself is also passed on as the command
                    // code.
                    if (type_op == 106) REINDIRIZZA = true;
                    else if (type_op == 104) ACQUISISCI = true;
                    if (commandToLoopAggiorna(type_op, 0, false, REINDIRIZZA, ACQUISISCI))
                    {
                        AggiornaStruttura = false; //faccio ritornare false perchè mi serve per l'acquisisci
                        oldRow = -1;
                        // comm_line is released only when pnlLoopSettings holds exactly one
                        // control, before AggiungiControl loads ucModuleLoop again.
                        if (pnlLoopSettings.Controls.Count == 1)
                        {
                            comm_line.CommonLinePrgDestroyed();
                            comm_line.Dispose();
                        }
                        _Main.AggiungiControl("ucLoop", "ucModuleLoop", _A, true); //FINE FORZATO PER BLOCCARE DOPO AQUISISCI OPZIONI COMP...CENTRALE LA SCELTA DELLE OPZIONI RIMANE COMPRESA ERA IL SOLITO BUG
                    }
                    else
                    {
                        // A failed command shows message 143 of table 323; programming mode is
                        // still switched off below.
                        FormDialogMessage f3 = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 143, true), 0);
                        f3.ShowDialog();
                    }
                    commandInOutPrg(0);
                    prgOn = false;

                    this.Cursor = Cursors.Default;
                }
                // lblReW is hidden whether or not the user confirmed.
                _Main.lblReW.Visible = false;
            }
            catch (Exception Ex)
            {
                ChiudiProceduraFallita(prgOn);
            }
        }
        /// <summary>
        /// Ends a loop procedure that threw: programming mode is switched off again if it was
        /// switched on, and the user is told that the procedure failed.
        /// </summary>
        private void ChiudiProceduraFallita(bool prgOn)
        {
            try
            {
                // Wrapped in its own try, so a failure while switching programming mode off still
                // lets the cursor reset and the message appear.
                if (prgOn) commandInOutPrg(0);
            }
            catch { }
            this.Cursor = Cursors.Default;
            _Main.lblReW.Visible = false;
            FormDialogMessage f = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 143, true), 0);
            f.ShowDialog();
        }
        /// <summary>
        /// Runs the update with a rollback. After confirmation, programming mode is switched on and
        /// command 104 is sent. Then the current slots are snapshotted and the result is shown in
        /// FormConfrontoLoop. Accepting sends command 105 and rebuilds the view. Rejecting, or a
        /// failed 105, restores the snapshot with RestoreLoop and RestoreVarius and sends 105 again
        /// with its third argument set to true. bckDone marks the window in which a thrown
        /// exception must trigger that same rollback in the catch block.
        /// </summary>
        public void PROCEDURA_AGGIORNA()
        {
            bool prgOn = false;
            bool bckDone = false;
            try
            {
                FormDialogQuestion f2 = new FormDialogQuestion(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 146, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 105, true), StringheFunct.CercaStringa(301, _Main._DatiGlobali.StringheGlobali, 106, true));
                f2.ShowDialog();
                if (DialogResult.Yes == f2.DialogResult)
                {
                    commandInOutPrg(1);
                    prgOn = true;
                    // Same code 104 as the acquire path, but with both flags false.
                    if (commandToLoopAggiorna(104, 0, false, false, false))
                    {
                        // bckDone is set right after the snapshot, so any exception from here on
                        // restores the snapshot in the catch block.
                        BckLoop();
                        bckDone = true;
                        // AddLogTemp, OrdinaTemp and the two riempiStrutPaint calls run in this
                        // order, all before FormConfrontoLoop is shown.
                        AddLogTemp(0, 0, 104);
                        {
                            OrdinaTemp(0, 0);
                            riempiStrutPaintLoopAggiorna(0, 0);
                            riempiStrutPaintLoop(0, 0);
                            FormConfrontoLoop f3 = new FormConfrontoLoop(ref _Ram_Globale, _DatiGlobali, _A, 0, 0, CentraliGrigliaLoops, AggiornaGrigliaLoops);
                            f3.ShowDialog();
                            // fatto stays true only when the user accepted and command 105
                            // succeeded. Every other outcome leads to the rollback below.
                            bool fatto = true;
                            if (f3.ok)
                            {
                                if (commandToLoopAggiorna(105, 0, false, false, false))
                                {
                                    // Cleared once the commit succeeds, so a later exception no
                                    // longer restores the snapshot.
                                    bckDone = false;
                                    FormDialogMessage f5 = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 104, true), 2);
                                    f5.ShowDialog();
                                    AggiornaStruttura = false; //faccio ritornare false perchè mi serve per l'acquisisci
                                    oldRow = -1;
                                    if (pnlLoopSettings.Controls.Count == 1)
                                    {
                                        comm_line.CommonLinePrgDestroyed();
                                        comm_line.Dispose();
                                    }
                                    _Main.AggiungiControl("ucLoop", "ucModuleLoop", _A, true); //FINE FORZATO PER BLOCCARE DOPO AQUISISCI OPZIONI COMP...CENTRALE LA SCELTA DELLE OPZIONI RIMANE COMPRESA ERA IL SOLITO BUG
                                }
                                else
                                {
                                    FormDialogMessage f4 = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 143, true), 0);
                                    f4.ShowDialog();
                                    fatto = false;
                                }

                            }
                            else fatto = false;
                            if (!fatto)
                            {
                                // The snapshot is written back before command 105 is sent again
                                // with its third argument true. If that command fails, the failure
                                // is only reported.
                                RestoreLoop();
                                RestoreVarius();
                                if (!commandToLoopAggiorna(105, 0, true, false, false))
                                {
                                    FormDialogMessage f6 = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 143, true), 0);
                                    f6.ShowDialog();
                                }
                                // Cleared once the rollback has run, so the catch block does not
                                // run it a second time.
                                bckDone = false;
                            }
                        }
                    }
                    else
                    {
                        // If the first command 104 fails, no snapshot exists yet and nothing is
                        // restored.
                        FormDialogMessage f4 = new FormDialogMessage(StringheFunct.CercaStringa(323, _DatiGlobali.StringheGlobali, 143, true), 0);
                        f4.ShowDialog();
                    }
                    commandInOutPrg(0);
                    prgOn = false;
                    this.Cursor = Cursors.Default;
                }
                _Main.lblReW.Visible = false;
            }
            catch (Exception Ex)
            {
                try
                {
                    // The rollback here runs only inside the bckDone window and swallows its own
                    // exceptions, so ChiudiProceduraFallita still runs afterwards.
                    if (bckDone)
                    {
                        RestoreLoop();
                        RestoreVarius();
                        commandToLoopAggiorna(105, 0, true, false, false);
                    }
                }
                catch { }
                ChiudiProceduraFallita(prgOn);
            }
        }
    }
}
