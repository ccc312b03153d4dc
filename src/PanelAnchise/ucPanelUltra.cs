/*
 * Paints one cabinet's view for the node at _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]], finding
 * controls by names built from the cabinet number C and a slot position N plus one, such as
 * btnUpCase_C, btnBordN_C and lblStatoN_C. structToformCabinet works in a fixed order: CPU case
 * buttons, FPMnull markers, LedModule entries, the CanStatusIAS presence list, then each enrolled
 * module family, so later steps overwrite earlier ones on a shared button. Its results stay in
 * shared state: IsFull, which it only sets to true, and the Image, Tag and AccessibleName left on
 * each button. It also writes the Hornet slot and position back into the node data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PanelAnchise;
using PanelAnchise.Properties;
using System.Runtime.InteropServices;
using System.Threading;
using NLog;
using System.Net.Sockets;
using System.Collections.Concurrent;
using Timer = System.Threading.Timer;
namespace PanelAnchise
{
    public partial class ucPanelUltra : UserControl
    {




        /// <summary>
        /// Cabinet is used both to build control names and to compare against each module's cabinet
        /// or SLot field, so IsFull[Cabinet] must be a valid index and the named controls must
        /// exist for that number. Nothing here first clears a button, label or IsFull entry, so any
        /// control the data does not match keeps the look it had before the call. Every step
        /// touches controls directly, so the call has to come from the thread that owns this
        /// control.
        /// </summary>
        private void structToformCabinet(byte Cabinet)
        {
            // Any failure inside, such as a missing control name (Controls.Find returning an empty
            // array), an out-of-range Address or Position, or a cast of the wrong control type, is
            // caught and its message is shown. Everything painted before the failing step stays on
            // screen, and everything after it is skipped.
            try
            {

                // Cabinet 0 is marked full before any module is checked, whatever the data holds.
                // Other cabinets are marked only when one of the steps below finds something
                // placed in them.
                if (Cabinet == 0)
                {
                    IsFull[0] = true;
                }
                // cpuPlaced can be set by the prescan below before anything is drawn, and
                // afterwards it only gates the two fallbacks that draw on btnUpCase_0.
                bool cpuPlaced = false;
                // h is the Position of the last PSU found in the CanStatusIAS pass for this
                // cabinet. It stays 0 when there is none and later picks between the two PSUModule
                // loops.
                byte h = 0;
                // The prescan tries cabinet values 0 to 3 and checks whether either panel record
                // names cabinet i, but it tests only slots, not the cabinet passed in. So
                // cpuPlaced becomes true when a CPU sits in slot 0 or 1 of any cabinet in that
                // range. Example: PanelFPAMIAS.Info.Cabinet 2 with Slot 1, with MODELLO matching,
                // sets cpuPlaced at i = 2 even when this call paints cabinet 0, and that keeps the
                // btnUpCase_0 fallbacks from drawing.
                for (int i = 0; i < 4; i++)
                {

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Cabinet == i ||
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet == i)
                    {
                        // When MODELLO matches, the PanelFPAMIAS slot is tested first, and the
                        // Panel slot counts only with FPMCPU_present set. Other MODELLO values
                        // look only at the Panel slot. Every match breaks out of the for loop, so
                        // the first i that qualifies ends the prescan.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Slot == 0)
                            {
                                cpuPlaced = true;
                                break;
                            }
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Slot == 1)
                            {
                                cpuPlaced = true;
                                break;
                            }
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_present)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 0)
                                {
                                    cpuPlaced = true;
                                    break;
                                }
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 1)
                                {
                                    cpuPlaced = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 0)
                            {
                                cpuPlaced = true;
                                break;
                            }
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 1)
                            {
                                cpuPlaced = true;
                                break;
                            }
                        }
                    }
                }
                // The CPU is drawn here only when one of the two panel records names this cabinet.
                // Each inner test repeats the cabinet check for its own record, because the outer
                // test passes when either record matches. Slot 0 maps to the upper case button and
                // slot 1 to the lower one, and any other slot value draws nothing.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Cabinet == Cabinet ||
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet == Cabinet)
                {

                    // When MODELLO matches, the PanelFPAMIAS record is drawn first, and then the
                    // Panel record only if FPMCPU_present is set. Other models go straight to the
                    // Panel record.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Slot == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Cabinet == Cabinet)
                        {
                            // Controls.Find with true searches nested containers as well, so the
                            // case button may sit inside any child panel of this control. The
                            // first match found is the one used.
                            Button b = (Button)Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                            b.Image = imgCase.Images[8];
                            b.AccessibleName = "CPUFPAMIAS";
                            cpuPlaced = true;
                            IsFull[Cabinet] = true;

                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Slot == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Cabinet == Cabinet)
                        {
                            // Slot 1 puts the same image 8 and CPUFPAMIAS name on the lower button
                            // instead. Because of the else, one record never draws both buttons.
                            Button b = (Button)Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                            b.Image = imgCase.Images[8];
                            b.AccessibleName = "CPUFPAMIAS";
                            cpuPlaced = true;
                            IsFull[Cabinet] = true;

                        }
                        // The Panel record is drawn after the PanelFPAMIAS one, using image 1 and
                        // AccessibleName CPU. If both records share a cabinet and slot, this later
                        // write wins and the button ends up showing image 1.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_present)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet == Cabinet)
                            {
                                Button b = (Button)Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                                b.Image = imgCase.Images[1];
                                b.AccessibleName = "CPU";
                                cpuPlaced = true;
                                IsFull[Cabinet] = true;

                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet == Cabinet)
                            {
                                Button b = (Button)Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                                b.Image = imgCase.Images[1];
                                b.AccessibleName = "CPU";
                                cpuPlaced = true;
                                IsFull[Cabinet] = true;

                            }
                        }
                    }
                    else
                    {
                        // Other MODELLO values draw only the Panel record, with the same image 1
                        // and CPU name as the FPMCPU_present branch above.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 0 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet == Cabinet)
                        {
                            Button b = (Button)Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                            b.Image = imgCase.Images[1];
                            b.AccessibleName = "CPU";
                            cpuPlaced = true;
                            IsFull[Cabinet] = true;

                        }
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet == Cabinet)
                        {
                            Button b = (Button)Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                            b.Image = imgCase.Images[1];
                            b.AccessibleName = "CPU";
                            cpuPlaced = true;
                            IsFull[Cabinet] = true;

                        }
                    }

                }
                // This fallback writes to btnUpCase_0 by its field, not to the button of the
                // cabinet being painted, so a call for another cabinet can change cabinet 0's
                // upper case. It draws only when neither the prescan nor the drawing above set
                // cpuPlaced.
                if (Cabinet == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PanelFPAMIAS.Info.Cabinet)
                {
                    if (cpuPlaced == false)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // UltraType 3 is left out of this fallback. Any other UltraType, with
                            // MODELLO matching, gets image 8 and CPUFPAMIAS on btnUpCase_0.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].UltraType != 3)
                            {
                                btnUpCase_0.Image = imgCase.Images[8];
                                btnUpCase_0.AccessibleName = "CPUFPAMIAS";
                            }

                        }
                    }
                }
                else
                {
                    // This branch is reached when the cabinet is not the PanelFPAMIAS cabinet. All
                    // four FirmaRom version fields of Repeater[0] must equal 65535 together, and
                    // if any one differs nothing in this branch runs.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion == 65535 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.StructVersion == 65535 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.CmdVersion == 65535 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Repeater[0].Panel.FirmaRom.RtMapVersion == 65535)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // Only UltraType 0 draws here. FPMCPU_present then chooses image 1
                            // with CPU, or image 8 with CPUFPAMIAS, for btnUpCase_0.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].UltraType == 0)
                            {
                                if (cpuPlaced == false)
                                {
                                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_present)
                                    {
                                        btnUpCase_0.Image = imgCase.Images[1];
                                        btnUpCase_0.AccessibleName = "CPU";
                                    }
                                    else
                                    {
                                        btnUpCase_0.Image = imgCase.Images[8];
                                        btnUpCase_0.AccessibleName = "CPUFPAMIAS";
                                    }

                                }

                            }
                        }
                    }
                }
                // Each cabinet owns two FPMnull entries: the upper one at Cabinet*2 and the lower
                // one at Cabinet*2+1, so cabinet 2 reads indices 4 and 5. Because of the else, at
                // most one marker is drawn per call, and the upper one is tried first. This runs
                // after the CPU steps, so a marker replaces a CPU image on the same button. It
                // does not set IsFull, and its Tag is the int 0.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[Cabinet * 2].presente)
                {
                    Button b = (Button)Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                    b.Image = imgCase.Images[7];
                    b.AccessibleName = "FPMNULL";
                    b.Tag = 0;
                }
                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[(Cabinet * 2) + 1].presente)
                {
                    Button b = (Button)Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                    b.Image = imgCase.Images[7];
                    b.AccessibleName = "FPMNULL";
                    b.Tag = 0;
                }
                // Seven LedModule entries are checked. An entry counts for this cabinet when
                // BoardCfg.SLot equals the cabinet number and Enrolled is exactly 1. IsFull is set
                // before the Position test, so an enrolled entry with a Position other than 0 or 1
                // still marks the cabinet full but draws nothing. When several entries share a
                // Position, the highest index is drawn last and stays.
                for (int j = 0; j < 7; j++)
                {

                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[j].BoardCfg.SLot == Cabinet)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            IsFull[Cabinet] = true;
                            // Position 0 uses the upper case button and Position 1 the lower one.
                            // Either may replace a CPU or FPMnull image drawn above, and Tag
                            // carries the LedModule index j as an int.
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[j].BoardCfg.Position == 0)
                            {
                                // With HasPrinter 0, the image is 2 when isLedOrEstinzione returns
                                // true and 4 otherwise. Convert.ToByte throws for values outside 0
                                // to 255, and that would end the call through the catch.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[j].HasPrinter == 0)
                                {
                                    Button b = (Button)Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(j)))
                                    {
                                        b.Image = imgCase.Images[2];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                    else
                                    {
                                        b.Image = imgCase.Images[4];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                }
                                else
                                {
                                    // With HasPrinter nonzero, a true result gives image 3 instead
                                    // of 2. A false result still gives image 4, so HasPrinter
                                    // changes the picture only in the true case.
                                    Button b = (Button)Controls.Find("btnUpCase_" + Cabinet.ToString(), true)[0];
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(j)))
                                    {
                                        b.Image = imgCase.Images[3];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                    else
                                    {
                                        b.Image = imgCase.Images[4];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                }
                            }
                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[j].BoardCfg.Position == 1)
                            {
                                // The lower case button gets the same choice of images as Position
                                // 0, keyed on HasPrinter and isLedOrEstinzione.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[j].HasPrinter == 0)
                                {
                                    Button b = (Button)Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(j)))
                                    {
                                        b.Image = imgCase.Images[2];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                    else
                                    {
                                        b.Image = imgCase.Images[4];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                }
                                else
                                {
                                    Button b = (Button)Controls.Find("btnDownCase_" + Cabinet.ToString(), true)[0];
                                    if (isLedOrEstinzione(Convert.ToByte(_A[0]), Convert.ToByte(_A[1]), Convert.ToByte(j)))
                                    {
                                        b.Image = imgCase.Images[3];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                    else
                                    {
                                        b.Image = imgCase.Images[4];
                                        b.AccessibleName = "LED";
                                        b.Tag = j;
                                    }
                                }
                            }
                        }
                    }
                }
                // h starts at 0 before the CanStatusIAS pass. Each PSU found in this cabinet
                // overwrites it, so only the last one scanned decides where the enrolled PSUModule
                // entries are drawn later.
                h = 0;
                // The CanStatusIAS list has 44 entries. Only entries with Presence exactly 1 and a
                // Cabinet equal to this cabinet are handled, and their reported Position, not any
                // configured position, picks the btnBord, pcbStato and lblStato controls.
                for (int j = 0; j < 44; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].ModuleFlag.Presence == 1)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Cabinet == Cabinet)
                        {
                            // A new, unparented PictureBox and Label are created first, so pc and
                            // s have a target on every path. For Position 0 to 8 they are replaced
                            // by the form controls named with Position+1, so Position 3 in cabinet
                            // 1 finds pcbStato4_1 and lblStato4_1. For Position above 8 they stay
                            // unparented, and text or colour written to them does not reach the
                            // screen.
                            PictureBox pc = new PictureBox();
                            Label s = new Label();
                            if (!((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position) > 8))
                            {
                                pc = (PictureBox)Controls.Find("pcbStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                s = (Label)Controls.Find("lblStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                            }
                            // SerialNumber is passed as a decimal string to ConvertAny2Any with 10
                            // and 16, and the result is left-padded with '0' to eight characters.
                            // A six-character result gets two leading zeros, and a result of eight
                            // or more characters is left unchanged.
                            string sn = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                            sn = sn.PadLeft(8, '0');

                            // Most handled Tipo values write 'SN: ', the padded serial and the
                            // Address in brackets, show the label, draw btnBord at Position+1 with
                            // a type image and a DodgerBlue back colour, store Address-1 as
                            // AccessibleName and mark the cabinet full. Tipo 7 and 9, and values
                            // with no case, change nothing in the switch. Within a case, the
                            // enrolled check only decides the label colour.
                            switch (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Tipo)
                            {
                                // Tipo 1 pairs with LoopModulePrg[Address-1], so Address 1 reads
                                // index 0. Tag '2' and imgBoard image 1 match what the
                                // LoopModulePrg pass writes later, so either source leaves the
                                // same values on the button.
                                case 1:
                                    {//FPA Remote LoopBoard

                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // The configured entry must be enrolled and placed in this
                                        // same cabinet. Future 0 colours the label purple and
                                        // Future 1 green, and any other Future value keeps
                                        // whatever ForeColor the label already had, possibly from
                                        // an earlier call.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                           _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        // This lookup is outside the Position check. A Position
                                        // above 8 therefore builds a name such as btnBord10_C, and
                                        // that control has to exist for the call to continue past
                                        // this point.
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "2";
                                        b.Image = imgBoard.Images[1];
                                        b.BackColor = Color.DodgerBlue;
                                        // Address-1 goes through Convert.ToInt32 before being
                                        // turned into text, so Address 3 stores '2'. That is the
                                        // same array index the LoopModulePrg pass later stores as
                                        // j for that module.
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                // PSU entries are split by Position. Positions 0 to 8 are drawn on
                                // btnBord like the other types. Positions above 8 send their
                                // details to lblStato0_C instead, and no button is drawn for them
                                // in this pass.
                                case 2:
                                    {//PSU

                                        if (!((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position) > 8))
                                        {

                                            s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                            s.Text = "SN: " + sn;
                                            s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                            s.Visible = true;
                                            // PSUModule is indexed by Address-1. Enrollment in
                                            // this cabinet only changes the label colour, and Tag
                                            // '1' with image 0 is written either way, the same
                                            // pair the PSUModule btnBord loop near the end uses.
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                               _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                            {
                                                pc.Visible = false;
                                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                    s.ForeColor = Color.Purple;
                                                else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                    s.ForeColor = Color.MediumSeaGreen;
                                            }
                                            Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                            b.Tag = "1";
                                            b.Image = imgBoard.Images[0];
                                            b.BackColor = Color.DodgerBlue;
                                            b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));

                                        }
                                        else {


                                            // lblStato0_C holds the PSU details for positions
                                            // above 8. The FW line is added here because s stays
                                            // unparented and hidden on this path, so the shared FW
                                            // step after the switch skips it. The colour follows
                                            // Future without the enrollment check used for the
                                            // lower positions.
                                            Label s0 = (Label)Controls.Find("lblStato0_" + Cabinet.ToString(), true)[0];
                                            s0.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                            s0.Text = "SN: " + sn;
                                            s0.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].FirmwareRelease != 0)
                                            {
                                                // AddressUiToByte fills a four-byte buffer, and only
                                                // its first three bytes are shown. Bytes 2, 1 and 5
                                                // would read 'FW 2.1.5' on a new line under the
                                                // serial, and a FirmwareRelease of 0 adds no FW
                                                // line.
                                                byte[] x = new byte[4];
                                                AnchiseFunction.AddressUiToByte(ref x, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].FirmwareRelease);
                                                s0.Text += Environment.NewLine + "FW " + x[0] + "." + x[1] + "." + x[2];
                                            }
                                            s0.Visible = true;


                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s0.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s0.ForeColor = Color.MediumSeaGreen;

                                        }



                                        // h takes this PSU's Position whichever branch ran above.
                                        // Position 9 here later sends the enrolled PSUModule
                                        // entries of this cabinet to btnPSU100_C.
                                        h = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position;
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 3:
                                    {//Dialer
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // The Dialer label colour is set when either the Dialer or
                                        // the Dialer4G entry has an Enrolled of 1 or more in this
                                        // cabinet. The configured pass near the end draws only the
                                        // Dialer entry, not Dialer4G.
                                        if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled >= 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.SLot == Cabinet) ||
                                            (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled >= 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer4G.BoardCfg.SLot == Cabinet))
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        // Tag '7' and image 6 match the configured Dialer pass.
                                        // The button is drawn whether or not either dialer entry
                                        // is enrolled.
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "7";
                                        b.Image = imgBoard.Images[6];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 4:
                                    {//Hornet
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // Hornet enrollment is tested with IsBitSet on bit 0 of
                                        // Enrolled, while the configured Hornet pass later
                                        // requires Enrolled to equal exactly 1. The label colour
                                        // follows FPMCPU_present, purple when set and green when
                                        // not, instead of Future.
                                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled, 0) &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_present)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMCPU_present == false)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "4";
                                        b.Image = imgBoard.Images[3];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        // The reported Position and Cabinet are copied into the
                                        // shared Hornet BoardCfg, and the change outlasts this
                                        // call. Because this runs before the configured Hornet
                                        // pass, that pass then finds SLot equal to this cabinet
                                        // and, when Enrolled is 1, redraws the same btnBord with
                                        // the same Tag '4' and image 3.
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position;
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Cabinet;
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 5:
                                    {//Nac
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // NacsModule[Address-1] decides the colour. Tag '3' with
                                        // image 2 is the same pair the NacsModule pass writes.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "3";
                                        b.Image = imgBoard.Images[2];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 6:
                                    {//Rele
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // RelayModule[Address-1] decides the colour. Tag '5' with
                                        // image 4 matches the RelayModule pass.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "5";
                                        b.Image = imgBoard.Images[4];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                // Tipo 7 leaves the switch with nothing drawn and IsFull
                                // untouched, but pc is still hidden after the switch.
                                case 7:
                                    {
                                        break;
                                    }
                                case 8:
                                    {//Ioexp
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // IOModule16[Address-1] decides the colour, with Tag '8'
                                        // and image 5. The configured pass visits only indices 0
                                        // to 3, so a module at Address 5 or higher is drawn here
                                        // but not redrawn there.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "8";
                                        b.Image = imgBoard.Images[5];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                // Tipo 9, like Tipo 7, draws nothing.
                                case 9:
                                    {
                                        break;
                                    }
                                case 10:
                                    {
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // Tipo 10 checks the single Lan entry, with no Address
                                        // index, and writes Tag '10' with image 8.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "10";
                                        b.Image = imgBoard.Images[8];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 11:
                                    {
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // Tipo 11 uses Extinguish[Address-1], with Tag '11' and
                                        // image 7.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "11";
                                        b.Image = imgBoard.Images[7];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 13:
                                    {
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // Tipo 13 uses the single IFAMEVACModulePrg entry and
                                        // writes Tag '13' with image 10, the same pair as the
                                        // configured IFAMEVACModulePrg step.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "13";
                                        b.Image = imgBoard.Images[10];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                // From here the Tag no longer equals Tipo. Tipo 14 writes Tag '17'
                                // with image 13, Tipo 15 writes '16' with image 14, and Tipo 16
                                // writes '15' with image 12. The IFAMFFTModulePrg,
                                // IFAMIDANETModulePrg and IFAMAMPModulePrg passes below use the
                                // same pairs, so both places have to change together.
                                case 14:
                                    {

                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "17";
                                        b.Image = imgBoard.Images[13];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 15:
                                    {

                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // Tipo 15 reads the single IFAMIDANETModulePrg entry, with
                                        // no Address index.
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "16";
                                        b.Image = imgBoard.Images[14];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                                case 16:
                                    {
                                        s.Text = "SN: " + AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].SerialNumber.ToString(), 10, 16);
                                        s.Text = "SN: " + sn;
                                        s.Text += " (" + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address.ToString() + ")";
                                        s.Visible = true;
                                        // Tipo 16 reads IFAMAMPModulePrg[Address-1].
                                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1].BoardCfg.SLot == Cabinet)
                                        {
                                            pc.Visible = false;
                                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 0)
                                                s.ForeColor = Color.Purple;
                                            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Future == 1)
                                                s.ForeColor = Color.MediumSeaGreen;
                                        }
                                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                                        b.Tag = "15";
                                        b.Image = imgBoard.Images[12];
                                        b.BackColor = Color.DodgerBlue;
                                        b.AccessibleName = Convert.ToString(Convert.ToInt32(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].Address - 1));
                                        IsFull[Cabinet] = true;
                                    }
                                    break;
                            }
                            // s.Visible is read from the label itself, so a form label already
                            // visible from a previous call also gets a FW line appended to its
                            // current text for Tipo 7, 9 or a value with no case. Handled cases
                            // rebuild Text from 'SN: ' first, so the FW line appears once. For a
                            // PSU above Position 8, s is hidden and this step is skipped.
                            if (s.Visible)
                            {
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].FirmwareRelease != 0)
                                {
                                    byte[] x = new byte[4];
                                    AnchiseFunction.AddressUiToByte(ref x, _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CanStatusIAS.Modules[j].FirmwareRelease);
                                    s.Text += Environment.NewLine + "FW " + x[0] + "." + x[1] + "." + x[2];
                                }

                            }
                            // pc is hidden for every present module of this cabinet, whatever its
                            // type or enrollment. Among the per-type checks, therefore, only the
                            // label colour depends on enrollment.
                            pc.Visible = false;



                        }
                    }
                }
                // The configured passes start here. Each scans one module array and draws btnBord
                // at the entry's BoardCfg.Position+1 for entries with Enrolled 1 in this cabinet,
                // storing the array index j as AccessibleName. Running after the CanStatusIAS
                // pass, they win on any button both draw. When a configured position differs from
                // the reported one, both buttons end up drawn.
                for (int j = 0; j < 8; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "2";
                        b.Image = imgBoard.Images[1];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                        Label lb = (Label)Controls.Find("lblStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        // The label is set to green first, so an Arbitraggio other than 0 or 1
                        // stays green, and 0 gives purple. This replaces the Future-based colour
                        // the CanStatusIAS pass may have set for the same position. Refresh
                        // repaints the label at once instead of waiting for the next paint
                        // message.
                        lb.ForeColor = Color.MediumSeaGreen;
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].Arbitraggio == 0)
                            lb.ForeColor = Color.Purple;
                        else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[j].Arbitraggio == 1)
                            lb.ForeColor = Color.MediumSeaGreen;
                        lb.Refresh();
                    }
                }
                // There are sixteen NacsModule entries, drawn with Tag '3' and image 2. No label
                // is touched here, so the colour from the CanStatusIAS pass remains.
                for (int j = 0; j < 16; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[j].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "3";
                        b.Image = imgBoard.Images[2];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                    }
                }
                // Enrolled PSUModule entries go to btnPSU100_C with a WhiteSmoke back colour only
                // when h is above 8. The button name depends only on the cabinet, so several
                // matching entries all write the same button, and the highest index stays in
                // AccessibleName. The loop further down takes h <= 8, so at most one of the two
                // destinations is used per call.
                for (int j = 0; j < 4; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.SLot == Cabinet)
                    {
                        if (h > 8)
                        {
                            IsFull[Cabinet] = true;
                            Button b = (Button)Controls.Find("btnPSU100_" + Cabinet.ToString(), true)[0];
                            b.Tag = "12";
                            b.Image = imgBoard.Images[9];
                            b.BackColor = Color.WhiteSmoke;
                            b.AccessibleName = j.ToString();
                        }
                    }
                }
                // IFAMEVACModulePrg is a single entry, so j is fixed at 0 and AccessibleName is
                // always '0'.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.SLot == Cabinet)
                {
                    int j = 0;
                    IsFull[Cabinet] = true;
                    Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMEVACModulePrg.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                    b.Tag = "13";
                    b.Image = imgBoard.Images[10];
                    b.BackColor = Color.DodgerBlue;
                    b.AccessibleName = j.ToString();
                }
                // IFAMIDANETModulePrg is drawn like the IFAMEVACModulePrg entry. Its label is then
                // forced to green and repainted, overriding any Future colour from the
                // CanStatusIAS pass.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.SLot == Cabinet)
                {
                    int j = 0;
                    IsFull[Cabinet] = true;
                    Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                    b.Tag = "16";
                    b.Image = imgBoard.Images[14];
                    b.BackColor = Color.DodgerBlue;
                    b.AccessibleName = j.ToString();


                    Label lb = (Label)Controls.Find("lblStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMIDANETModulePrg.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                    lb.ForeColor = Color.MediumSeaGreen;

                    lb.Refresh();
                }

                // There are thirty-two IFAMAMPModulePrg entries. Each one drawn also forces its
                // label to green and repaints it, just as the IFAMIDANETModulePrg step does.
                for (int j = 0; j < 32; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[j].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "15";
                        b.Image = imgBoard.Images[12];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                        Label lb = (Label)Controls.Find("lblStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMAMPModulePrg[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        lb.ForeColor = Color.MediumSeaGreen;

                        lb.Refresh();
                    }
                }
                // There are sixteen IFAMFFTModulePrg entries, drawn with Tag '17' and image 13,
                // and given the same green label and repaint.
                for (int j = 0; j < 16; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[j].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "17";
                        b.Image = imgBoard.Images[13];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                        Label lb = (Label)Controls.Find("lblStato" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IFAMFFTModulePrg[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        lb.ForeColor = Color.MediumSeaGreen;

                        lb.Refresh();
                    }
                }
                // This is the btnBord path for PSUModule entries. It is taken when h is 8 or less,
                // which includes the case where the CanStatusIAS pass found no PSU in this
                // cabinet. Here each enrolled entry uses its own configured position, so several
                // entries can fill several slots.
                for (int j = 0; j < 4; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                         _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.SLot == Cabinet)
                    {
                        if (h <= 8)
                        {
                            IsFull[Cabinet] = true;
                            Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                            b.Tag = "1";
                            b.Image = imgBoard.Images[0];
                            b.BackColor = Color.DodgerBlue;
                            b.AccessibleName = j.ToString();
                        }
                    }
                }

                // There are sixteen RelayModule entries, drawn with Tag '5' and image 4.
                for (int j = 0; j < 16; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "5";
                        b.Image = imgBoard.Images[4];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                    }
                }
                // This loop makes one pass over the single Hornet entry, so AccessibleName is '0'.
                // Enrolled must equal exactly 1 here, while the CanStatusIAS pass used IsBitSet on
                // bit 0 instead. An entry can therefore pass one check and fail the other.
                for (int j = 0; j < 1; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Hornet.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "4";
                        b.Image = imgBoard.Images[3];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                    }
                }
                // Only IOModule16 indices 0 to 3 are scanned.
                for (int j = 0; j < 4; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "8";
                        b.Image = imgBoard.Images[5];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                    }
                }
                // The Dialer entry counts with an Enrolled of 1 or more, while the other single
                // entries here need exactly 1. Dialer4G is not drawn by this pass.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.BoardCfg_Flags.Enrolled >= 1 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.SLot == Cabinet)
                {
                    int j = 0;
                    IsFull[Cabinet] = true;
                    Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Dialer.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                    b.Tag = "7";
                    b.Image = imgBoard.Images[6];
                    b.BackColor = Color.DodgerBlue;
                    b.AccessibleName = j.ToString();
                }
                // The single Lan entry is drawn with Tag '10' and image 8, and AccessibleName is
                // fixed at '0'.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.SLot == Cabinet)
                {
                    int j = 0;
                    IsFull[Cabinet] = true;
                    Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                    b.Tag = "10";
                    b.Image = imgBoard.Images[8];
                    b.BackColor = Color.DodgerBlue;
                    b.AccessibleName = j.ToString();
                }
                // There are twenty-four Extinguish entries, drawn with Tag '11' and image 7. This
                // is the last drawing step, so it wins on any button an earlier step also drew.
                for (int j = 0; j < 24; j++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.SLot == Cabinet)
                    {
                        IsFull[Cabinet] = true;
                        Button b = (Button)Controls.Find("btnBord" + (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[j].BoardCfg.Position + 1).ToString() + "_" + Cabinet.ToString(), true)[0];
                        b.Tag = "11";
                        b.Image = imgBoard.Images[7];
                        b.BackColor = Color.DodgerBlue;
                        b.AccessibleName = j.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // MessageBox.Show is modal and blocks until the user closes it. The method then
                // returns normally, so the caller carries on as if painting had finished.
                MessageBox.Show(ex.Message);
            }
        }



    }
}
