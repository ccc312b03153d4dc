/*
 * Draws one cabinet of the panel view from the global RAM image of the node picked by _A[0] and
 * _A[1]. It marks the cabinet's upper and lower case buttons as CPU, FPM-null or LED module, then
 * its board buttons, status pictures and labels. Every control is looked up by a name built from a
 * prefix, a one-based position and the cabinet number, so the form must hold such controls for
 * each cabinet drawn. Sections run in a fixed order, and a later section overwrites the same
 * button: CPU, FPM-null, LED modules, CAN-detected boards, then enrolled board settings. Each
 * drawn item sets IsFull[Cabinet], and the method also writes back into the RAM image in the CPU
 * and 230 converter cases.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PanelAnchise
{
    public partial class ucPanel : UserControl
    {
        /// <summary>
        /// Cabinet is both an index into IsFull and the suffix of every control name, so it must be
        /// within IsFull's range and match a cabinet present on the form. Nothing is cleared first:
        /// the method only adds images, tags and texts on top of what the controls already show.
        /// </summary>
        private void structToformCabinet(byte Cabinet)
        {
            // Any exception, including an index out of range from Controls.Find(...)[0] when no
            // control with the built name exists, is caught and its message is shown. The cabinet
            // then stays partly drawn.
            try
            {
                // Cabinet 0 is marked full even when nothing below is found in it. Any other
                // cabinet is marked only by the items actually drawn in it.
                if (Cabinet == 0)
                {
                    IsFull[0] = true;
                }
                // isCpu records that the CPU was placed in this cabinet's upper or lower case. It
                // decides whether the fallbacks below move the CPU picture to cabinet 0.
                bool isCpu = false;
                // Firmware holds the reference version that is handed to isGoodVersion in the
                // boards section.
                byte[] Firmware = new byte[4];
                bool isFwOK;
                int NumModules;

                #region cpu
                // The panel's own Info gives the cabinet and slot of the CPU. Per the inline note,
                // Slot 0 puts it in the upper case and Slot 1 in the lower case.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet == Cabinet)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 0) //0=altorack 1=sottorack
                    {
                        // Image 1 of imgCase is the CPU picture. AccessibleName "CPU" tells this
                        // button apart from the FPMNULL and LED uses of the same case buttons.
                        Button btnCpu = (Button)this.Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                        btnCpu.Image = imgCase.Images[1];
                        btnCpu.AccessibleName = "CPU";
                        isCpu = true;
                        IsFull[Cabinet] = true;
                    }
                    else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 1)
                    {
                        Button btnCpu = (Button)this.Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                        btnCpu.Image = imgCase.Images[1];
                        btnCpu.AccessibleName = "CPU";
                        isCpu = true;
                        IsFull[Cabinet] = true;
                    }
                }

                // Repeats the cabinet test to catch a Slot other than 0 or 1. In that case isCpu
                // is still false, so the CPU is drawn on cabinet 0's upper case and Info is reset.
                // Example: Cabinet 2 with Info.Cabinet 2 and Slot 5 draws nothing in cabinet 2 and
                // sets Info to cabinet 0, slot 0.
                if (Cabinet == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet)
                {
                    if (!isCpu)
                    {
                        btnUpCase_0.Image = imgCase.Images[1];
                        btnUpCase_0.AccessibleName = "CPU";
                        // This write changes the shared data that later calls read. Once
                        // Info.Cabinet is 0, drawing cabinet 2 again no longer matches the CPU
                        // test above.
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0;
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 0;
                    }
                }
                else
                {
                    // A cabinet that does not hold the CPU still forces the CPU onto cabinet 0's
                    // upper case when all four version words of repeater 0's FirmaRom read 0xffff.
                    // On this path isCpu can only be false, so the inner test always passes and
                    // Info is reset to 0/0 as well.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion == 0xffff) &&
                     (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion == 0xffff) &&
                                               (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion == 0xffff) &&
                                               (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion == 0xffff))
                    {
                        if (!isCpu){
                            btnUpCase_0.Image = imgCase.Images[1];
                            btnUpCase_0.AccessibleName = "CPU";
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0;
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 0;
                        }
                    }
                }
                #endregion

                #region FPMNULL

                // Each cabinet owns two FPMnull entries: Cabinet*2 for the upper case and
                // Cabinet*2+1 for the lower one, so cabinet 3 uses entries 6 and 7. At most one is
                // drawn, because the lower entry is checked only when the upper one is absent.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[Cabinet * 2].presente)
                {
                    Button btnMod = (Button)this.Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                    // Image 7 and Tag 0 replace whatever the CPU section put on this button. A
                    // present FPMnull in the CPU's case therefore hides the CPU picture and
                    // renames the button to FPMNULL.
                    btnMod.Image = imgCase.Images[7];
                    btnMod.AccessibleName = "FPMNULL";
                    btnMod.Tag = 0;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(Cabinet * 2) + 1].presente)
                {
                    Button btnMod = (Button)this.Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                    btnMod.Image = imgCase.Images[7];
                    btnMod.AccessibleName = "FPMNULL";
                    btnMod.Tag = 0;
                }


                #endregion
                #region led

                // Seven LED module entries are scanned. Each enrolled entry whose SLot equals
                // Cabinet is drawn in the upper case for Position 0 or the lower case for Position
                // 1; other positions only mark the cabinet full. When two entries share a case,
                // the higher n wins because it is written last, and this section also overwrites
                // the CPU and FPMNULL pictures.
                for (int n = 0; n < 7; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[n].BoardCfg.SLot == Cabinet)
                    {
                        // Only Enrolled equal to 1 counts. Any other value leaves the module
                        // undrawn and does not mark the cabinet.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[n].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            IsFull[Cabinet] = true;
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[n].BoardCfg.Position == 0)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[n].HasPrinter == 0)
                                {
                                    // The picture depends on isLedOrEstinzione and HasPrinter:
                                    // true with no printer gives image 2, true with a printer
                                    // gives image 3, and false gives image 4 whatever HasPrinter
                                    // is. Tag holds n as an int, mapping the button back to
                                    // LedModule[n].
                                    Button btnMod = (Button)this.Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                                    // Convert.ToByte throws OverflowException for an _A value
                                    // above 255, which ends the method through the catch.
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(n)))
                                    {
                                        btnMod.Image = imgCase.Images[2];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                    else
                                    {
                                        btnMod.Image = imgCase.Images[4];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                }
                                else
                                {
                                    // Printer variant of the upper case; only the image index for
                                    // a true isLedOrEstinzione differs from the branch above.
                                    Button btnMod = (Button)this.Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(n)))
                                    {
                                        btnMod.Image = imgCase.Images[3];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                    else
                                    {

                                        btnMod.Image = imgCase.Images[4];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                }
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[n].BoardCfg.Position == 1)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[n].HasPrinter == 0)
                                {
                                    // Position 1 uses this cabinet's btnDownCase button, with the
                                    // same image choice as the upper case.
                                    Button btnMod = (Button)this.Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(n)))
                                    {
                                        btnMod.Image = imgCase.Images[2];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                    else
                                    {
                                        btnMod.Image = imgCase.Images[4];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                }
                                else
                                {
                                    // Printer variant of the lower case, mirroring the upper-case
                                    // printer branch.
                                    Button btnMod = (Button)this.Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(n)))
                                    {
                                        btnMod.Image = imgCase.Images[3];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                    else
                                    {
                                        btnMod.Image = imgCase.Images[4];
                                        btnMod.AccessibleName = "LED";
                                        btnMod.Tag = n;
                                    }
                                }
                            }
                        }
                    }

                #endregion

                #region boards

                // The four equal bytes form the reference version passed to isGoodVersion together
                // with the node indexes and 0.
                Firmware[0] = 10;  //inizializzo in 2.3.0
                Firmware[1] = 10;
                Firmware[2] = 10;
                Firmware[3] = 10;
                isFwOK = AnchiseFunction.isGoodVersion(_Ram_Globale, _A[0], _A[1], Firmware, 0);

                // NumModules bounds the CAN status scan: 39 entries by default, 44 when
                // isGoodVersion returned true. For that second case the Modules array must hold at
                // least 44 entries.
                NumModules = 39;    //per i vecchi firmware,fw precedenti al 2.3

                if (isFwOK == true) NumModules = 44;    //dalla 2.3 in poi

                // First pass: boards that the CAN status reports as present. Each present entry
                // whose Cabinet equals this one is drawn at its Position, and entries for other
                // cabinets are skipped.
                for (int n = 0; n < NumModules; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].ModuleFlag.Presence == 1)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Cabinet == Cabinet)
                        {
                            // These are fresh placeholders. When Position is 15 or more they are
                            // not replaced by form controls, so the switch writes into an
                            // unattached picture and label whose changes show nowhere.
                            PictureBox pcb = new PictureBox();
                            Label l = new Label();

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position < 15)
                            {
                                // Control names are one-based: Position 0 in cabinet 1 finds
                                // pcbStato1_1 and lblStato1_1.
                                pcb = (PictureBox)this.Controls.Find("pcbStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                l = (Label)this.Controls.Find("lblStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                            }

                            // The serial number's decimal text is passed to ConvertAny2Any with 10
                            // and 16. The result is padded with leading zeros to eight characters,
                            // so 1A2B becomes 00001A2B; a longer result is kept whole.
                            string Osn = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].SerialNumber.ToString(), 10, 16);
                            Osn = Osn.PadLeft(8, '0');

                            // Each handled type fills the label with serial and address and finds
                            // btnBord<Position+1>_<Cabinet>. It then sets Tag to a type code, an
                            // image from imgBoard, a DodgerBlue background and AccessibleName to
                            // Address minus 1. Address is thus one-based and indexes the matching
                            // config array at Address-1, so address 3 checks entry 2; address 0
                            // gives index -1 and throws into the catch.
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Tipo)
                            {
                                //scheda SR
                                case (byte)e_ModuleType.COM_MODULE_SOUNDER_GENERATOR:
                                    // The status picture is shown first, then hidden when the
                                    // matching loop config is enrolled in this same cabinet. The
                                    // step after the switch hides it for every module anyway.
                                    pcb.Visible = true;

                                    l.Text = "SN: " + Osn;
                                    // The label then reads, for example, "SN: 00001A2B (3)" for
                                    // address 3.
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    // The CAN address selects the LoopModulePrg entry. That config
                                    // counts only when Enrolled is 1 and its SLot is this cabinet.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnLoop = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    // Tag "2" and image 1 match what the enrolled loop pass below
                                    // uses, so both passes mark loop boards the same way.
                                    btnLoop.Tag = "2";
                                    btnLoop.Image = imgBoard.Images[1];
                                    btnLoop.BackColor = Color.DodgerBlue;
                                    btnLoop.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                //Alimentatore
                                case (byte)e_ModuleType.COM_MODULE_PSU:
                                    // Power supply: same label and status-picture handling,
                                    // checked against PSUModule at Address-1.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    // A PSU at Position 15 or more is not placed on a btnBord
                                    // slot. It goes on this cabinet's btnPSU100 button with Tag
                                    // "12" and image 9, and that button is brought to the front
                                    // and made visible.
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position < 15)
                                    {
                                        Button btnPsu = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                        btnPsu.Tag = "1";
                                        btnPsu.Image = imgBoard.Images[0];
                                        btnPsu.BackColor = Color.DodgerBlue;
                                        btnPsu.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));
                                    }
                                    else
                                    {
                                        Button btnPsu = (Button)this.Controls.Find("btnPSU100_" + Cabinet.ToString(), true)[0];

                                        btnPsu.Tag = "12";
                                        btnPsu.Image = imgBoard.Images[9];
                                        btnPsu.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));
                                        btnPsu.BringToFront();
                                        btnPsu.Visible = true;
                                    }

                                    IsFull[Cabinet] = true;

                                    break;

                                //scheda RS485
                                case (byte)e_ModuleType.COM_MODULE_485_CONV:
                                    // RS485 converter: the Dialer config is a single entry, not an
                                    // array, and counts when Enrolled is 1 or more rather than
                                    // exactly 1.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled >= 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    // Tag "7" and image 6 are shared with the Dialer pass below.
                                    Button btn485 = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btn485.Tag = "7";
                                    btn485.Image = imgBoard.Images[6];
                                    btn485.BackColor = Color.DodgerBlue;
                                    btn485.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                //Borchia
                                case (byte)e_ModuleType.COM_MODULE_230_CONV:
                                    // 230 converter, checked against the single Hornet config.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    // Here Hornet's Enrolled is tested on bit 0 through IsBitSet,
                                    // so any odd value counts. The enrolled pass below requires
                                    // the value to equal exactly 1.
                                    if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled, 0) == true &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btn230 = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btn230.Tag = "4";
                                    btn230.Image = imgBoard.Images[3];
                                    btn230.BackColor = Color.DodgerBlue;
                                    btn230.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    //Aggiornamento per gestione position.
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position;
                                    // The CAN position, copied just before, and the CAN cabinet
                                    // are written into Hornet's config in the shared RAM image.
                                    // The Hornet pass below picks its button from these values, so
                                    // this write must come before it.
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Cabinet;

                                    IsFull[Cabinet] = true;

                                    break;

                                //Led Nac(FIRE)
                                case (byte)e_ModuleType.COM_MODULE_NAC_CONV:
                                    // NAC converter, checked against NacsModule at Address-1 and
                                    // drawn with Tag "3" and image 2.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;


                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnNAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnNAC.Tag = "3";
                                    btnNAC.Image = imgBoard.Images[2];
                                    btnNAC.BackColor = Color.DodgerBlue;
                                    btnNAC.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                //Relè
                                case (byte)e_ModuleType.COM_MODULE_RELE_CONV:
                                    // Relay converter, checked against RelayModule at Address-1
                                    // and drawn with Tag "5" and image 4.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnRele = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnRele.Tag = "5";
                                    btnRele.Image = imgBoard.Images[4];
                                    btnRele.BackColor = Color.DodgerBlue;
                                    btnRele.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                //Led Nac(Estinguish)
                                case (byte)e_ModuleType.COM_MODULE_NAC_18V_CONV:
                                    //non lo gestisco
                                    break;

                                //Input/Output
                                case (byte)e_ModuleType.COM_MODULE_IO_16_CONV:
                                    // 16-channel I/O board, checked against IOModule16 at
                                    // Address-1 and drawn with Tag "8" and image 5.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnIO16 = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnIO16.Tag = "8";
                                    btnIO16.Image = imgBoard.Images[5];
                                    btnIO16.BackColor = Color.DodgerBlue;
                                    btnIO16.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                //input/output 8ch
                                case (byte)e_ModuleType.COM_MODULE_IO_CONV:

                                    //non lo gestisco
                                    break;

                                //LAN Master
                                case (byte)e_ModuleType.COM_MODULE_LAN_MASTER:
                                    // LAN master: Lan is a single config, counted when Enrolled is
                                    // 1 and SLot is this cabinet; Tag "10" and image 8.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnLan = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnLan.Tag = "10";
                                    btnLan.Image = imgBoard.Images[8];
                                    btnLan.BackColor = Color.DodgerBlue;
                                    btnLan.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                //Estinguente
                                case (byte)e_ModuleType.COM_MODULE_EXT_CONV:
                                    // Extinguishing board, checked against Extinguish at Address-1
                                    // and drawn with Tag "11" and image 7.
                                    pcb.Visible = true;
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnProgEvac = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnProgEvac.Tag = "11";
                                    btnProgEvac.Image = imgBoard.Images[7];
                                    btnProgEvac.BackColor = Color.DodgerBlue;
                                    btnProgEvac.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                // Interfaccia verso Evac speciale.
                                case (byte)e_ModuleType.COM_MODULE_IFAM_EVAC_V0:
                                    // The IFAM types fill only the label and can only hide the
                                    // status picture, never show it. IFAMEVACModulePrg and
                                    // IFAMIDANETModulePrg are single configs, while the FFT and
                                    // AMP configs are arrays indexed by Address-1.
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnIFAMEvac = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnIFAMEvac.Tag = "13";
                                    btnIFAMEvac.Image = imgBoard.Images[10];
                                    btnIFAMEvac.BackColor = Color.DodgerBlue;
                                    btnIFAMEvac.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                // FFT interface: Tag "17" and image 13, matching the FFT enrolled
                                // pass below.
                                case (byte)e_ModuleType.COM_MODULE_IFAM_FFT_V0:
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnIFAMFFT = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnIFAMFFT.Tag = "17";
                                    btnIFAMFFT.Image = imgBoard.Images[13];
                                    btnIFAMFFT.BackColor = Color.DodgerBlue;
                                    btnIFAMFFT.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                // AMP interface: Tag "15" and image 12, matching the AMP enrolled
                                // pass below.
                                case (byte)e_ModuleType.COM_MODULE_IFAM_AMP_V0:
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1].BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnIFAMAMP = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnIFAMAMP.Tag = "15";
                                    btnIFAMAMP.Image = imgBoard.Images[12];
                                    btnIFAMAMP.BackColor = Color.DodgerBlue;
                                    btnIFAMAMP.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;

                                // IDANET interface: Tag "16" and image 14, matching the single
                                // IDANET config pass below.
                                case (byte)e_ModuleType.COM_MODULE_IFAM_IDANET_V0:
                                    l.Text = "SN: " + Osn;
                                    l.Text = l.Text + " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address.ToString() + ")";
                                    l.Visible = true;

                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.SLot == Cabinet)
                                        pcb.Visible = false;

                                    Button btnIDANeT = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                                    btnIDANeT.Tag = "16";
                                    btnIDANeT.Image = imgBoard.Images[14];
                                    btnIDANeT.BackColor = Color.DodgerBlue;
                                    btnIDANeT.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].Address - 1));

                                    IsFull[Cabinet] = true;

                                    break;
                            }

                            // Firmware text is added only to a label that is visible at this
                            // point. For the two types the switch skips, the label keeps whatever
                            // visibility it already had. A FirmwareRelease of 0 adds nothing.
                            if (l.Visible)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].FirmwareRelease != 0)
                                {
                                    byte[] fw = new byte[4];
                                    // AddressUiToByte fills fw from FirmwareRelease, and only the
                                    // first three bytes are shown. For example, fw {2,3,1,0}
                                    // appends a new line "FW 2.3.1".
                                    AnchiseFunction.AddressUiToByte(ref fw, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatus.Modules[n].FirmwareRelease);

                                    l.Text += Environment.NewLine + "FW " + fw[0].ToString() + "." + fw[1].ToString() + "." + fw[2].ToString();
                                }
                            }

                            // This runs for every module drawn in this pass, so the status picture
                            // ends hidden whatever the switch set.
                            pcb.Visible = false;
                        }
                    }

                // Second pass: boards enrolled in the node's configuration whose SLot is this
                // cabinet, drawn whether or not they were found on CAN. Because it runs after the
                // CAN pass, its Tag, image and AccessibleName win on a shared position.
                // AccessibleName is the array index n, the same value as Address-1 in the CAN
                // pass.
                for (int n = 0; n < 8; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        // Position is zero-based here too: Position 4 in cabinet 0 finds
                        // btnBord5_0.
                        Button btnLoop = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        btnLoop.Tag = "2";
                        btnLoop.Image = imgBoard.Images[1];
                        btnLoop.BackColor = Color.DodgerBlue;
                        btnLoop.AccessibleName = n.ToString();
                    }
                // Sixteen NAC configs, drawn with Tag "3" and image 2.
                for (int n = 0; n < 16; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "3";
                        NAC.Image = imgBoard.Images[2];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }
                // Four PSU configs. Unlike the CAN pass, these always go to a btnBord slot, even
                // at Position 15 or more, and never to btnPSU100.
                for (int n = 0; n < 4; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "1";
                        NAC.Image = imgBoard.Images[0];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }
                // Sixteen relay configs, drawn with Tag "5" and image 4.
                for (int n = 0; n < 16; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "5";
                        NAC.Image = imgBoard.Images[4];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }
                // A loop of one over the single Hornet config, giving AccessibleName "0". Its
                // Position and SLot may have just been copied from the CAN status above.
                for (int n = 0; n < 1; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "4";
                        NAC.Image = imgBoard.Images[3];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }
                // Four 16-channel I/O configs, drawn with Tag "8" and image 5.
                for (int n = 0; n < 4; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "8";
                        NAC.Image = imgBoard.Images[5];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }
                // The single Dialer config is accepted at Enrolled 1 or more, matching the CAN
                // check; the local n only supplies AccessibleName "0".
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled >= 1 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.SLot == Cabinet)
                {
                    int n = 0;

                    IsFull[Cabinet] = true;

                    Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                    NAC.Tag = "7";
                    NAC.Image = imgBoard.Images[6];
                    NAC.BackColor = Color.DodgerBlue;
                    NAC.AccessibleName = n.ToString();
                }

                // The single Lan config is drawn with Tag "10" and AccessibleName "0".
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot == Cabinet)
                {
                    int n = 0;

                    IsFull[Cabinet] = true;
                    Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                    NAC.Tag = "10";
                    NAC.Image = imgBoard.Images[8];
                    NAC.BackColor = Color.DodgerBlue;
                    NAC.AccessibleName = n.ToString();
                }
                // Twenty-four extinguishing configs, drawn with Tag "11" and image 7.
                for (int n = 0; n < 24; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "11";
                        NAC.Image = imgBoard.Images[7];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }

                // The single IDANET interface config is drawn with Tag "16" and AccessibleName
                // "0".
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.SLot == Cabinet)
                {
                    int n = 0;

                    IsFull[Cabinet] = true;
                    Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                    NAC.Tag = "16";
                    NAC.Image = imgBoard.Images[14];
                    NAC.BackColor = Color.DodgerBlue;
                    NAC.AccessibleName = n.ToString();
                }

                // Thirty-two AMP interface configs, drawn with Tag "15" and image 12.
                for (int n = 0; n < 32; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "15";
                        NAC.Image = imgBoard.Images[12];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }

                // Sixteen FFT interface configs, drawn with Tag "17" and image 13.
                for (int n = 0; n < 16; n++)
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[n].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[n].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;

                        Button NAC = (Button)this.Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[n].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];

                        NAC.Tag = "17";
                        NAC.Image = imgBoard.Images[13];
                        NAC.BackColor = Color.DodgerBlue;
                        NAC.AccessibleName = n.ToString();
                    }
                #endregion  //boards
            }
            catch (Exception ex)
            {
                // Nothing is rethrown, so the caller returns normally after the message box and
                // cannot tell that drawing stopped early.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
