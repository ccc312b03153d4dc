/*
 * A user control that narrows one panel node's hardware in three linked columns: board types,
 * device kinds and individual modules, each shown as flat toggle buttons. On load it reads the
 * node at LanCluster[_A[0]].Nodo[_A[1]] from the global RAM image. It shows only the type buttons
 * whose boards exist, lists a toggle button per enrolled module, and offers device buttons for the
 * loop device classes found. Checking a type clears the device and module selections and rebuilds
 * both columns. Checking a device clears the module selections and lists only boards holding such
 * devices. Every change raises AggiornaView, and public counting and query methods expose the
 * selection; module buttons carry address Tags built from the cluster, node and board indices.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;

namespace PanelAnchise
{
    public partial class ucModuleFilter : UserControl
    {
        /// <summary>
        /// Raised after filter changes so a subscriber can refresh its view. The empty delegate
        /// initializer means invoking it needs no null check when nobody has subscribed. Inside
        /// this class the name EventHandler resolves to the nested delegate declared at the end,
        /// not to System.EventHandler.
        /// </summary>
        public event EventHandler AggiornaView = delegate {};

        /// <summary>
        /// Context string from the constructor, "zone" by default; only the value "_group" changes
        /// behaviour, enabling the extinguishing type button and module entries.
        /// </summary>
        private string type;

        /// <summary>
        /// True when the node's MODELLO is "PRAESIDIA" or "PRAESIDIA-ULTRA". It selects label
        /// strings and icon indices in UpdateModulePanel and forces is_2Loop. These initial values
        /// are overwritten in the constructor and again on Load.
        /// </summary>
        private bool is_max = true;
        /// <summary>
        /// Whether the second loop (k = 1) of each loop module is listed: always true for the
        /// is_max models, otherwise true only when bit 2 of Panel.Model is clear.
        /// </summary>
        private bool is_2Loop = true;
        /// <summary>
        /// Set when bit 1 of Panel.Model is set and the model is not an is_max model; enables the
        /// single extinguishing entry and the CCCom evacuation check.
        /// </summary>
        private bool have_extinguish = true; 

        /// <summary>
        /// Global RAM image. Every lookup goes through LanCluster[_A[0]].Nodo[_A[1]], so _A must
        /// hold at least two valid indices for as long as the control is used.
        /// </summary>
        public AnchiseGeneral.Tag_RAM_Globale _Ram_Globale;
        public int[] _A;
        public FormMain _Main;

        /// <summary>
        /// Replaced in the constructor by the main form's instance; supplies the string table used
        /// for every label.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        /// <summary>
        /// Module buttons built by AddModule, indexed by the running count in UpdateModulePanel;
        /// that count must stay below 50 or AddModule throws. Rebuilding the panel does not clear
        /// this array, so slots past the current count can still hold buttons from an earlier
        /// build.
        /// </summary>
        private CheckBox[] cbList = new CheckBox[50];
        
        /// <summary>
        /// Static per-class logger: Warn for failed casts and subscriber errors, Debug for board
        /// scan results.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Stores the references, then retags the device buttons, loads label texts and panel
        /// colours, and finally computes the model flags. _DatiGlobali must be taken from Main
        /// before ImpostaLingua runs, because that method reads its string table.
        /// </summary>
        public ucModuleFilter(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A, string type = "zone")
        {
            InitializeComponent();
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            this.type = type;
            
            // Must run after InitializeComponent. It replaces the designer's string Tags on most
            // device buttons with the numeric codes that ClasseChecked and TypeChecked compare
            // against.
            AssignFilterButtonTag();
            ImpostaLingua();
            ImpostaGrafica();
            
            // Example: MODELLO "PRAESIDIA-ULTRA" gives is_max true, is_2Loop true and
            // have_extinguish false whatever the Model bits. Any other model with only bit 1 of
            // Model set gives is_max false, is_2Loop true (bit 2 clear) and have_extinguish true.
            if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") is_max = true; else is_max = false;
            is_2Loop = !is_max ? !AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2) : true;
            have_extinguish = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1) && !is_max;
        }

        /// <summary>
        /// Recomputes the model flags from the current RAM image, then builds the three columns in
        /// an order that matters. UpdatelTypePanel sets the Visible state of the type buttons,
        /// which UpdateDevicePanel then tests. With nothing checked yet, UpdateModulePanel lists
        /// every enrolled board and CountTypeChecked returns zero.
        /// </summary>
        private void ucModuleFilter_Load(object sender, EventArgs e)
        {
            if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" || _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA") is_max = true; else is_max = false;
            is_2Loop = !is_max ? !AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2) : true;
            have_extinguish = AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1) && !is_max;
            
            UpdatelTypePanel();
            UpdateModulePanel();
            // With no type checked this takes the zero branch, which only fills the loop device
            // buttons, and only if a loop board was found.
            UpdateDevicePanel(CountTypeChecked());
        }

        #region Graphics
        /// <summary>
        /// Applies the shared default colour to the three flow panels, then repaints the control.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultPanelColor(flpDevice);
            AnchiseGraphics.SetDefaultPanelColor(flpModule);
            AnchiseGraphics.SetDefaultPanelColor(flpType);
            Refresh();
            Invalidate();
        }

        /// <summary>
        /// Fills the three column titles from the global string table; the designer text is only a
        /// placeholder until this runs.
        /// </summary>
        private void ImpostaLingua()
        {
            lblType.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 115, true);

            lblDevice.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 110, true);

            lblModule.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 111, true);
        }
        #endregion

        #region DEVICE Filter

        /// <summary>
        /// Clears every check box in the given panel. Each box whose state actually changes raises
        /// its own CheckedChanged. Clearing flpDevice therefore re-enters
        /// cbDeviceFilter_CheckedChanged once per box that was checked, and clearing flpModule
        /// raises AggiornaView once per checked module. A child that is not a CheckBox fails the
        /// cast; the failure is only logged and the loop moves on.
        /// </summary>
        void UncheckAllDevice(Panel panel)
        {
            foreach (Control c in panel.Controls)
            {
                try
                {
                    CheckBox cb = (CheckBox)c;
                    cb.Checked = false;
                }
                catch (Exception e)
                {
                    logger.Warn(e.Message);
                }
            }
        }

        /// <summary>
        /// Loop buttons get the byte class codes returned by DeterminaClasse: 1 sensor, 2 input, 3
        /// output, 4 input/output, 5 sounder, 6 call point, 0 for anything else. The NAC buttons
        /// get line Type codes 1, 5, 6 and 7. The 16-I/O buttons get Type 1 for input and 0 for
        /// output. These values match the switches in the *ContainsDeviceChecked methods.
        /// </summary>
        private void AssignFilterButtonTag()
        {
            cbSounder.Tag = (byte) 5;
            cbCallPoint.Tag = (byte) 6;
            cbSensor.Tag = (byte) 1;
            cbOutput.Tag = (byte) 3;
            cbInput.Tag = (byte) 2;
            cbInputOutput.Tag = (byte) 4;
            cbVarius.Tag = (byte) 0;
            
            // These literals are boxed as int, not byte, so ClasseChecked's (byte) unbox fails on
            // them and they can only match through TypeChecked's string comparison.
            // ckbTerminaliDev and the two BESS buttons keep their designer string Tags.
            cbInputNacDev.Tag = 5;
            cbNacDev.Tag = 1;
            cb4_20Dev.Tag = 7;
            cbZonaConvDev.Tag = 6;
            
            cbInputDev.Tag = 1;
            cbOutputDev.Tag = 0;
        }

        /// <summary>
        /// Counts checked module buttons by walking cbList, skipping slots that were never filled.
        /// </summary>
        public int CountModuleChecked()
        {
            int count = 0;
            foreach (CheckBox module in this.cbList)
            {
                if (module != null)
                {
                    count = module.Checked ? count + 1 : count;
                }
            }

            return count;
        }

        /// <summary>
        /// Counts checked type buttons whether visible or not. Zero here together with zero from
        /// CountDeviceChecked is the empty state in which UpdateModulePanel lists every board.
        /// </summary>
        public int CountTypeChecked()
        {
            int count = 0;
            count = cbTypeLoopFilter.Checked ? count + 1 : count;
            count = cbTypeReleFilter.Checked ? count + 1 : count;
            count = cbType16IOFilter.Checked ? count + 1 : count;
            count = cbType4IOFilter.Checked ? count + 1 : count;
            count = cbTypePsuFilter.Checked ? count + 1 : count;
            count = cbTypeExtFilter.Checked ? count + 1 : count;
            count = ckbTypeTerminali.Checked ? count + 1 : count;
            count = ckbTypeBess.Checked ? count + 1 : count;
            return count;
        }

        /// <summary>
        /// Covers all sixteen device buttons, including the terminal and BESS ones that
        /// DeviceChecked ignores.
        /// </summary>
        public int CountDeviceChecked()
        {
            int count = 0;

            count = cbSounder.Checked ? count + 1 : count;
            count = cbCallPoint.Checked ? count + 1 : count;
            count = cbSensor.Checked ? count + 1 : count;
            count = cbOutput.Checked ? count + 1 : count;
            count = cbInput.Checked ? count + 1 : count;
            count = cbInputOutput.Checked ? count + 1 : count;
            count = cbVarius.Checked ? count + 1 : count;

            count = cbInputNacDev.Checked ? count + 1 : count;
            count = cbNacDev.Checked ? count + 1 : count;
            count = cb4_20Dev.Checked ? count + 1 : count;
            count = cbZonaConvDev.Checked ? count + 1 : count;

            count = cbInputDev.Checked ? count + 1 : count;
            count = cbOutputDev.Checked ? count + 1 : count;
            count = ckbTerminaliDev.Checked ? count + 1 : count;
            
            count = ckbBessLineIN.Checked ? count + 1 : count;
            count = ckbBessLineOUT.Checked ? count + 1 : count;

            return count;
        }

        /// <summary>
        /// True if a checked device button carries the given byte class. Only the seven loop
        /// buttons hold byte Tags. For every other button the unbox throws, is logged, and the loop
        /// continues. So classe 5, for example, matches only a checked cbSounder.
        /// </summary>
        public bool ClasseChecked(byte classe)
        {
            foreach (Control c in flpDevice.Controls)
            {
                try
                {
                    CheckBox cb = (CheckBox)c;
                    if (cb.Checked)
                        if((byte)cb.Tag == classe)
                            return true;
                }
                catch (Exception e)
                {
                    logger.Warn(e.Message);
                }
            }
            return false;
        }
        
        /// <summary>
        /// Compares the Tag's string form, so byte and int Tags read as digits such as "5" or "1".
        /// "_BessLineIN" matches only the BESS input button, and "_loop" only ckbTerminaliDev,
        /// which still has its designer Tag. The parameter hides the type field.
        /// </summary>
        public bool TypeChecked(string type)
        {
            foreach (Control c in flpDevice.Controls)
            {
                try
                {
                    CheckBox cb = (CheckBox)c;
                    if (cb.Checked)
                        if(cb.Tag.ToString() == type)
                            return true;
                }
                catch (Exception e)
                {
                    logger.Warn(e.Message);
                }
            }
            return false;
        }

        /// <summary>
        /// Reports whether any device button of one board family is checked; the family names match
        /// the type buttons' designer Tags. Any string other than these three returns false.
        /// </summary>
        public bool DeviceChecked(string type = "_loop")
        {
            switch (type)
            {
                case "_loop":
                {
                    if (!cbSensor.Checked && !cbSounder.Checked && !cbInput.Checked && !cbOutput.Checked &&
                        !cbInputOutput.Checked && !cbVarius.Checked && !cbCallPoint.Checked) return false;

                    return true;
                }
                case "_16io":
                {
                    if (!cbInputDev.Checked && !cbOutputDev.Checked) return false;

                    return true;
                }
                case "_4io":
                {
                    if (!cbNacDev.Checked && !cbInputNacDev.Checked && !cbZonaConvDev.Checked && !cb4_20Dev.Checked) return false;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when at least one enrolled device on the loop has a class whose button is checked;
        /// devices with Enrolled 0 are skipped. Example: a loop with an enrolled sounder (class 5)
        /// and a call point (class 6) returns true if cbSounder or cbCallPoint is checked, and
        /// false if only cbSensor is.
        /// </summary>
        private bool LoopContainsDeviceChecked(AnchiseGeneral.T_LoopPrg loop)
        {
            foreach (AnchiseGeneral.T_LoopDevPrg dev in loop.Device)
            {
                if (dev.CommonLinePrg.Flags.Enrolled == 0) continue;
                byte classe = 0;
                    classe = AnchiseGeneral.DeterminaClasse(dev, loop.Type);
                switch (classe)
                {
                    case 1:
                        if (cbSensor.Checked) return true;
                        break;
                    case 2:
                        if (cbInput.Checked) return true;
                        break;
                    case 3:
                        if (cbOutput.Checked) return true;
                        break;
                    case 4:
                        if (cbInputOutput.Checked) return true;
                        break;
                    case 5:
                        if (cbSounder.Checked) return true;
                        break;
                    case 6:
                        if (cbCallPoint.Checked) return true;
                        break;
                    // Class 0 and any code above 6 land here and are matched by the generic
                    // button.
                    default:
                        if (cbVarius.Checked) return true;
                        break;
                }
            }

            return false;
        }
        
        /// <summary>
        /// True when any line of the NAC module has a Type whose button is checked. Types other
        /// than 1, 5, 6 and 7 are ignored, and lines are not filtered by enrolment.
        /// </summary>
        private bool NacContainsDeviceChecked(AnchiseGeneral.T_NacModulePrg nac)
        {
            foreach (AnchiseGeneral.T_LinePrg line in nac.NacPrg)
            {
                AnchiseGeneral.T_LinePrg line_ = line;

                if (line_.CommonLinePrg.Type == 1)
                {
                    if (cbNacDev.Checked) return true;
                }

                if (line_.CommonLinePrg.Type == 5)
                {
                    if (cbInputNacDev.Checked) return true;
                }

                if (line_.CommonLinePrg.Type == 6)
                {
                    if (cbZonaConvDev.Checked) return true;
                }

                if (line_.CommonLinePrg.Type == 7)
                {
                    if (cb4_20Dev.Checked) return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Same test for a 16-I/O module: line Type 1 matches the input button and Type 0 matches
        /// the output button.
        /// </summary>
        private bool Mod16ioContainsDeviceChecked(AnchiseGeneral.T_16_IO_ModulePrg nac)
        {
            foreach (AnchiseGeneral.T_CommonLinePrg line in nac.LinePrg)
            {
                if (line.Type == 1)
                {
                    if (cbInputDev.Checked) return true;
                }

                if (line.Type == 0)
                {
                    if (cbOutputDev.Checked) return true;
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Attached to every module button by AddModule; it only forwards the change, catching and
        /// logging anything a subscriber throws.
        /// </summary>
        private void cbModuleSelected_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                AggiornaView(this, new EventArgs());
            }
            catch (Exception exception)
            {
                logger.Warn(exception.Message);
            }
        }
        /// <summary>
        /// A device change invalidates the module selection. Modules are unchecked first, raising
        /// AggiornaView for each one that was checked, and the list is then rebuilt for the new
        /// device filter. There is no try here, so a subscriber exception propagates to the check
        /// box.
        /// </summary>
        private void cbDeviceFilter_CheckedChanged(object sender, EventArgs e)
        {
            UncheckAllDevice(flpModule);
            UpdateModulePanel();
            AggiornaView(this, new EventArgs());
        }

        /// <summary>
        /// A type change resets the columns to its right. Unchecking device buttons re-enters
        /// cbDeviceFilter_CheckedChanged for each checked one. The device column is then reshaped
        /// for the number of checked types, and the module list is rebuilt once more with every
        /// device filter clear.
        /// </summary>
        private void cbTypeFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                UncheckAllDevice(flpDevice);
                UncheckAllDevice(flpModule);

                // Counted after the resets, so the value includes the type button whose change
                // triggered this call.
                UpdateDevicePanel(CountTypeChecked());
                UpdateModulePanel();

                AggiornaView(this, new EventArgs());
            }
            catch (Exception exception)
            {
                logger.Warn(exception.Message);
            }
        }

        /// <summary>
        /// Hides every type button, then shows each one whose family has at least one enrolled
        /// board with Arbitraggio 0. Each family scan stops at the first match. An exception while
        /// indexing a slot is logged at Debug and ends only that family's scan.
        /// </summary>
        public void UpdatelTypePanel()
        {
            cbTypeLoopFilter.Visible = false;
            cbType4IOFilter.Visible = false;
            cbTypeReleFilter.Visible = false;
            cbTypePsuFilter.Visible = false;
            cbType16IOFilter.Visible = false;
            cbTypeExtFilter.Visible = false;
            ckbTypeTerminali.Visible = false;
            ckbTypeBess.Visible = false;

            // Slot limits per family are 8 loop modules, 16 NAC, 16 relay, 4 PSU and 4 16-I/O, the
            // same limits UpdateModulePanel uses.
            for (byte i = 0; i < 8; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].Arbitraggio == 0)
                    {
                        logger.Debug("find LOOP with address: {0}", i);
                        cbTypeLoopFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                    break;
                }
            }

            for (byte i = 0; i < 16; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[(i)].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[(i)].Arbitraggio == 0)
                    {
                        logger.Debug("find NAC with address: {0}", i);
                        cbType4IOFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                    break;
                }
            }

            for (byte i = 0; i < 16; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[(i)].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[(i)].Arbitraggio == 0)
                    {
                        logger.Debug("find RELE with address: {0}", i);
                        cbTypeReleFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                    break;
                }
            }
            
            for (byte i = 0; i < 4; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[(i)].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[(i)].Arbitraggio == 0)
                    {
                        logger.Debug("find PSU with address: {0}", i);
                        cbTypePsuFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                    break;
                }
            }
            
            for (byte i = 0; i < 4; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[(i)].BoardCfg.BoardCfg_Flags.Enrolled == 1 && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[(i)].Arbitraggio == 0)
                    {
                        logger.Debug("find 16_IO with address: {0}", i);
                        cbType16IOFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                    break;
                }
            }

            // Extinguishing is offered only in the "_group" context.
            if (type == "_group")
            {
                for (byte i = 0; i < 24; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            logger.Debug("find Extinguish with address: {0}", i);
                            cbTypeExtFilter.Visible = true;
                            break;
                        }
                        // have_extinguish already excludes is_max. So whenever have_extinguish is
                        // set and the first slot is not enrolled, this shows the button at once
                        // without looking further.
                        if (have_extinguish && !is_max)
                        {
                            logger.Debug("find Extinguish with address: {0}", i);
                            cbTypeExtFilter.Visible = true;
                            break;
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Debug("no device on board " + exception.Message);
                        break;
                    }
                }

                // The button can also come from an evacuation programme. That is the LAN board's
                // when it is enrolled, otherwise, on have_extinguish nodes, CCCom's when its
                // Presence is 3. In both cases only a ZoneNumber above 0 counts.
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0)
                        {
                            logger.Debug("find Extinguish on lan");
                            cbTypeExtFilter.Visible = true;
                        }
                    }
                    else if (have_extinguish)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence == 3)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber > 0)
                            {
                                logger.Debug("find Extinguish on lan");
                                cbTypeExtFilter.Visible = true;
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                }
            }

            // The terminal type appears only on PRAESIDIA-MICRO nodes, whatever boards are
            // enrolled.
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
            {
                ckbTypeTerminali.Visible = true;
            }

            // Unlike the scans above, this loop has no try and no break, so BessPrg must hold at
            // least 50 entries. Any entry with IsPresent above 0 shows the BESS button.
            for (int i = 0; i < 50; i++)
            {
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].BessPrg[i].IsPresent > 0)
                {
                    ckbTypeBess.Visible = true;
                }
            }
        }

        /// <summary>
        /// Reshapes the device column for the number of checked types. Zero: the panel stays
        /// visible, loop buttons are refreshed if loop boards exist, and the rest keep their
        /// visibility. One: all device buttons are hidden, then loop shows its own set, relay,
        /// 4-I/O, 16-I/O, PSU and extinguishing hide the panel, and BESS or terminal leave it
        /// visible but empty. More than one: the panel is hidden.
        /// </summary>
        public void UpdateDevicePanel(int module_count = 0)
        {
            pnlFilterDev.Visible = true;
            if (module_count == 0)
            {
                if(cbTypeLoopFilter.Visible)
                    CheckLoopDevice();
            }
            else if (module_count == 1)
            {
                cbCallPoint.Visible = false;
                cbSounder.Visible = false;
                cbSensor.Visible = false;
                cbOutput.Visible = false;
                cbInput.Visible = false;
                cbInputOutput.Visible = false;
                cbVarius.Visible = false;
                cbInputNacDev.Visible = false;
                cbNacDev.Visible = false;
                cb4_20Dev.Visible = false;
                cbZonaConvDev.Visible = false;
                cbInputDev.Visible = false;
                cbOutputDev.Visible = false;
                ckbTerminaliDev.Visible = false;
                ckbBessLineIN.Visible = false;
                ckbBessLineOUT.Visible = false;

                if (cbTypeLoopFilter.Checked)
                {
                    CheckLoopDevice();
                }
                else if (cbTypeReleFilter.Checked)
                {
                    pnlFilterDev.Visible = false;
                }
                else if (cbType4IOFilter.Checked)
                {
                    pnlFilterDev.Visible = false;
                }
                else if (cbType16IOFilter.Checked)
                {
                    pnlFilterDev.Visible = false;
                }
                else if (cbTypePsuFilter.Checked)
                {
                    pnlFilterDev.Visible = false;
                }
                else if (cbTypeExtFilter.Checked)
                {
                    pnlFilterDev.Visible = false;
                }
                else if (ckbTypeBess.Checked)
                {
                }
            }
            else if (module_count > 1)
            {
                pnlFilterDev.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds the module column from scratch. A board family is listed when its type button
        /// is checked, when one of its device buttons is checked, or when nothing at all is
        /// checked. Relay and PSU have no device buttons, so they depend only on their type button
        /// or the empty state. count numbers buttons in order of addition and feeds AddModule's
        /// cbList index and tab order.
        /// </summary>
        public void UpdateModulePanel()
        {
            int count = 0;
            flpModule.Controls.Clear();
            // Example: with cbTypeLoopFilter checked and no device checked, DeviceChecked("_loop")
            // is false, so every enrolled loop passes. Checking cbSensor instead keeps only loops
            // that hold an enrolled sensor.
            if (((cbTypeLoopFilter.Checked || DeviceChecked("_loop")) ||
                 ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0))))
            {
                for (byte i = 0; i < 8; i++)
                {
                    try
                    {
                        // Only enrolled boards with Arbitraggio 0 are listed, the same test that
                        // shows the loop type button.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].BoardCfg.BoardCfg_Flags.Enrolled ==
                            1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].Arbitraggio == 0)
                        {
                            // Each loop module carries two loops, k 0 and 1; the second is dropped
                            // when is_2Loop is false.
                            for (int k = 0; k < 2; k++)
                            {
                                if (DeviceChecked("_loop") &&
                                    !LoopContainsDeviceChecked(
                                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[k]))
                                    continue;
                                if (!is_2Loop && k > 0)
                                    continue;
                                logger.Debug("find LOOP with address: {0}", i);
                                // Tag format is cluster-node-module-loop; for example, _A {0, 2},
                                // i 3 and k 1 give "0-2-3-1". The other families use three parts
                                // without a loop index.
                                var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + i.ToString() + "-" +
                                           k.ToString());
                                var str = "";
                                if (is_max)
                                {
                                    // Text is the module word, the one-based module number in two
                                    // digits, the loop word, and the zero-based loop number in two
                                    // digits, with the loop label on a second line. For i 3 and k
                                    // 1 the numbers read "04" and "01". Non-max models use a
                                    // different module word.
                                    str = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 118, true) + " " + (i + 1).ToString("00") + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + k.ToString("00") + "\n" +
                                          _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[k].Label
                                              .ToString();
                                }
                                else
                                {
                                    str = StringheFunct.CercaStringa(210, _DatiGlobali.StringheGlobali, 132, true) + " " + (i + 1).ToString("00") + " " + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 107, true) + " " + k.ToString("00") + "\n" +
                                          _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[i].LoopPrg[k].Label
                                              .ToString();
                                }

                                // Icon indices refer to imgModule; non-max models use the
                                // alternative icons 6, 7 and 8 in place of 0, 1 and 3.
                                int img_index = is_max ? 0 : 6;
                                AddModule(str, count, img_index, tag);
                                count++;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // An exception on one slot ends the whole loop-module scan, so later slots
                        // are not listed.
                        logger.Debug("no device on board " + exception.Message);
                        break;
                    }
                }
            }

            if (((cbType4IOFilter.Checked || DeviceChecked("_4io")) ||
                 ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0))))
            {
                for (byte i = 0; i < 16; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[(i)].BoardCfg.BoardCfg_Flags.Enrolled ==
                            1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[(i)].Arbitraggio == 0)
                        {
                            // With a NAC device filter active, modules without a matching line are
                            // skipped.
                            if (DeviceChecked("_4io") && !NacContainsDeviceChecked(
                                    _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[(i)])) continue;
                            logger.Debug("find NAC with address: {0}", i);
                            var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + i.ToString());
                            var str = "";
                            // Non-max models get one fixed label with no module number.
                            if (is_max)
                                str = str + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102, true) +
                                      " " + (i + 1).ToString("00");
                            else str += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100, true);
                            int img_index = is_max ? 1 : 7;
                            AddModule(str, count, img_index, tag);
                            count++;
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Debug("no device on board " + exception.Message);
                        break;
                    }
                }
            }

            if (((cbType16IOFilter.Checked || DeviceChecked("_16io")) ||
                 ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0))))
            {
                for (byte i = 0; i < 4; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[(i)].BoardCfg.BoardCfg_Flags
                                .Enrolled ==
                            1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[(i)].Arbitraggio == 0)
                        {
                            if (DeviceChecked("_16io") &&
                                !Mod16ioContainsDeviceChecked(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[
                                    (i)])) continue;
                            logger.Debug("find 16_IO with address: {0}", i);
                            var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + i.ToString());
                            var str = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104, true) + " " +
                                      (i + 1).ToString("00");
                            AddModule(str, count, 2, tag);
                            count++;
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Debug("no device on board " + exception.Message);
                        break;
                    }
                }
            }

            // Relay boards are not filtered by device. Any checked device button hides them unless
            // the relay type is also checked.
            if (cbTypeReleFilter.Checked || ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0)))
            {
                for (byte i = 0; i < 16; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[(i)].BoardCfg.BoardCfg_Flags
                                .Enrolled ==
                            1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[(i)].Arbitraggio == 0)
                        {
                            logger.Debug("find RELE with address: {0}", i);
                            var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + i.ToString());
                            var str = "";

                            if (is_max) str = str + StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 103, true) + " " + (i + 1).ToString("00");
                            else str += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true);
                            int img_index = is_max ? 3 : 8;

                            AddModule(str, count, img_index, tag);
                            count++;
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Debug("no device on board " + exception.Message);
                        break;
                    }
                }
            }

            if (cbTypePsuFilter.Checked || ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0)))
            {
                for (byte i = 0; i < 4; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[(i)].BoardCfg.BoardCfg_Flags.Enrolled ==
                            1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[(i)].Arbitraggio == 0)
                        {
                            logger.Debug("find PSU with address: {0}", i);
                            var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + i.ToString());
                            var str = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 105, true) + " " +
                                      (i + 1).ToString("00");
                            AddModule(str, count, 4, tag);
                            count++;
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Debug("no device on board " + exception.Message);
                        break;
                    }
                }
            }

            // Extinguishing entries need both the filter condition and the "_group" context.
            if ((cbTypeExtFilter.Checked || ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0))) &&
                (type == "_group"))
            {
                for (byte i = 0; i < 24; i++)
                {
                    try
                    {
                        // Unlike the other families, extinguishing boards are listed without an
                        // Arbitraggio test.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[(i)].BoardCfg.BoardCfg_Flags
                                .Enrolled ==
                            1)
                        {
                            logger.Debug("find EXTING with address: {0}", i);
                            var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + i.ToString());
                            var str = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106, true) + " " +
                                      (i + 1).ToString("00");
                            AddModule(str, count, 5, tag);
                            count++;
                        }
                        else if (have_extinguish && !is_max)
                        {
                            logger.Debug("find EXTING with address: {0}", 0);
                            var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + 0.ToString());
                            var str = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103, true);
                            AddModule(str, count, 10, tag);
                            count++;
                            break;
                        }
                    }
                    catch (Exception exception)
                    {
                        logger.Debug("no device on board " + exception.Message);
                        break;
                    }
                }
                
                try
                {
                    // LAN evacuation entry: its text is chosen by RemoteEvacPrg.Type 1 or 2 and
                    // stays empty for other types. It uses icon 9 and board index 0 in its Tag.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0)
                        {
                            logger.Debug("find EXTING on LAN");
                            var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + 0.ToString());
                            var str = "";
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 1)
                                str = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 119,
                                    true);
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 2)
                                str = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 120,
                                    true);
                            AddModule(str, count, 9, tag);
                        }
                    }
                    else if (have_extinguish)
                    {
                        // Without an enrolled LAN board, have_extinguish nodes look at CCCom
                        // instead, requiring Presence 3 and at least one evacuation zone; this
                        // entry uses icon 11.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence == 3)
                        {
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber > 0)
                            {
                                logger.Debug("find EXTING on LAN");
                                var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + 0.ToString());
                                var str = "";
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 1)
                                    str = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 119,
                                        true);
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 2)
                                    str = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 120,
                                        true);
                                AddModule(str, count, 11, tag);
                            }
                        }
                    }
                    // Independent of the branches above, a node with system zones gets one more
                    // entry, with icon 9 and board index 0.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].SystemZonesNum > 0)
                    {
                        logger.Debug("find EXTING on LAN");
                        var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + 0.ToString());
                        var str = "";
                        str = StringheFunct.CercaStringa(512, _DatiGlobali.StringheGlobali, 124, true);
                        AddModule(str, count, 9, tag);
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                }
            }
            
            // Terminal entry for PRAESIDIA-MICRO nodes only; its Tag has 60 in the board position.
            // It reuses the label and icon 8 of the non-max relay entry.
            if (ckbTypeTerminali.Checked || ckbTerminaliDev.Checked || ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0)))
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                    {
                        logger.Debug("find RELE with address: {0}", 0);
                        var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + 60.ToString());
                        var str = "";
                        str += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101, true);
                        AddModule(str, count, 8, tag);
                        count++;
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                }
            }
            
            // BESS entry, also PRAESIDIA-MICRO only, with 6 in the board position and icon 12; any
            // of the three BESS buttons selects it.
            if (ckbTypeBess.Checked || ckbBessLineIN.Checked || ckbBessLineOUT.Checked || ((CountDeviceChecked() == 0) && (CountTypeChecked() == 0)))
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-MICRO")
                    {
                        logger.Debug("find RELE with address: {0}", 0);
                        var tag = (_A[0].ToString() + "-" + _A[1].ToString() + "-" + 6.ToString());
                        var str = "";
                        str += StringheFunct.CercaStringa(525, _DatiGlobali.StringheGlobali, 100, true);
                        AddModule(str, count, 12, tag);
                        count++;
                    }
                }
                catch (Exception exception)
                {
                    logger.Debug("no device on board " + exception.Message);
                }
            }
        }
        /// <summary>
        /// Shows each loop device button only if some enrolled device on an enrolled loop module
        /// has that class. The flags accumulate and are never reset, and the Visible assignments
        /// run after each enrolled module. The final state therefore reflects all enrolled modules.
        /// If no module is enrolled, the buttons keep their previous visibility. Arbitraggio is not
        /// tested, and every slot of LoopModulePrg is walked.
        /// </summary>
        private void CheckLoopDevice()
        {
            bool resSounder = false;
            bool resCallpoint = false;
            bool resSensor = false;
            bool resOutput = false;
            bool resInput = false;
            bool resInputOutput = false;
            bool resOther = false;
            foreach (AnchiseGeneral.T_LoopModulePrg module_ in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg)
            {
                AnchiseGeneral.T_LoopModulePrg module = module_;
                if (module.BoardCfg.BoardCfg_Flags.Enrolled == 0) continue;
                foreach (AnchiseGeneral.T_LoopPrg loop in module.LoopPrg)
                {
                    foreach (AnchiseGeneral.T_LoopDevPrg loop_device_ in loop.Device)
                    {
                        AnchiseGeneral.T_LoopDevPrg loop_device = loop_device_;
                        if (loop_device.CommonLinePrg.Flags.Enrolled == 0)
                        {
                            continue;
                        }

                        byte classe = 0;
                        classe = AnchiseGeneral.DeterminaClasse(loop_device, loop.Type);


                        switch (classe)
                        {
                            case 1:
                            {
                                resSensor = true;
                                break;
                            }
                            case 2:
                            {
                                resInput = true;
                                break;
                            }
                            case 3:
                            {
                                resOutput = true;
                                break;
                            }
                            case 4:
                            {
                                resInputOutput = true;
                                break;
                            }
                            case 5:
                            {
                                resSounder = true;
                                break;
                            }
                            case 6:
                            {
                                resCallpoint = true;
                                break;
                            }
                            default:
                            {
                                resOther = true;
                                break;
                            }
                        }
                    }
                }

                cbCallPoint.Visible = resCallpoint;
                cbSounder.Visible = resSounder;
                cbSensor.Visible = resSensor;
                cbOutput.Visible = resOutput;
                cbInput.Visible = resInput;
                cbInputOutput.Visible = resInputOutput;
                cbVarius.Visible = resOther;
            }
        }
        /// <summary>
        /// Sets the 16-I/O device buttons from line types across every IOModule16 entry, without an
        /// enrolment test. Both loops stop once an input (Type 1) and an output (Type 0) have been
        /// seen.
        /// </summary>
        private void Check16IODevice()
        {
            bool resInput = false;
            bool resOutput = false;

            foreach (AnchiseGeneral.T_16_IO_ModulePrg module in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].IOModule16)
            {
                foreach (AnchiseGeneral.T_CommonLinePrg line in module.LinePrg)
                {
                    if (line.Type == 1)
                    {
                        resInput = true;
                    }
                    if (line.Type == 0)
                    {
                        resOutput = true;
                    }

                    if (resInput && resOutput)
                    {
                        break;
                    }
                }

                if (resInput && resOutput)
                {
                    break;
                }
            }

            this.cbInputDev.Visible = resInput;
            this.cbOutputDev.Visible = resOutput;
        }
        /// <summary>
        /// Same approach for NAC modules: each of the four buttons is shown when any line of any
        /// NacsModule entry has its Type (1, 5, 6 or 7). The scan stops once all four have been
        /// found.
        /// </summary>
        private void Check4IODevice()
        {
            bool resInputNac = false;
            bool resNac = false;
            bool resZonaConvender = false;
            bool res4_20 = false;
            foreach (AnchiseGeneral.T_NacModulePrg t_NacModulePrg_ in this._Ram_Globale.LanCluster[this._A[0]].Nodo[this._A[1]].NacsModule)
            {
                foreach (AnchiseGeneral.T_LinePrg line in t_NacModulePrg_.NacPrg)
                {
                    AnchiseGeneral.T_LinePrg line_ = line;
                    if (line_.CommonLinePrg.Type == 1)
                    {
                        resNac = true;
                    }
                    if (line_.CommonLinePrg.Type == 5)
                    {
                        resInputNac = true;
                    }
                    if (line_.CommonLinePrg.Type == 6)
                    {
                        resZonaConvender = true;
                    }
                    if (line_.CommonLinePrg.Type == 7)
                    {
                        res4_20 = true;
                    }

                    if (resInputNac && resNac && resZonaConvender && res4_20)
                    {
                        break;
                    }
                }

                if (resInputNac && resNac && resZonaConvender && res4_20)
                {
                    break;
                }
            }

            this.cbInputNacDev.Visible = resInputNac;
            this.cbNacDev.Visible = resNac;
            this.cb4_20Dev.Visible = res4_20;
            this.cbZonaConvDev.Visible = resZonaConvender;
        }
        /// <summary>
        /// Creates one module toggle button in cbList[count] and adds it to flpModule, whose flow
        /// layout positions it, so the fixed Location has no effect. Name and Text both hold the
        /// label, Tag holds the address string from UpdateModulePanel, and TabIndex is 20 plus
        /// count.
        /// </summary>
        private void AddModule(string text, int count, int img_index, string tag)
        {
            cbList[count] = new System.Windows.Forms.CheckBox();
            cbList[count].Anchor = System.Windows.Forms.AnchorStyles.Top;
            cbList[count].Appearance = System.Windows.Forms.Appearance.Button;
            cbList[count].BackColor = System.Drawing.Color.Transparent;
            cbList[count].FlatAppearance.BorderSize = 0;
            cbList[count].FlatAppearance.CheckedBackColor = System.Drawing.Color.Crimson;
            cbList[count].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cbList[count].ForeColor = System.Drawing.Color.DimGray;
            cbList[count].ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            cbList[count].ImageIndex = img_index;
            cbList[count].ImageList = imgModule;
            cbList[count].Location = new System.Drawing.Point(3, 3);
            cbList[count].Name = text;
            cbList[count].Size = new System.Drawing.Size(130, 65);
            cbList[count].TabIndex = 20 + count;
            cbList[count].Tag = tag;
            cbList[count].Text = text;
            cbList[count].TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            cbList[count].UseVisualStyleBackColor = false;

            flpModule.Controls.Add(cbList[count]);
            // The handler is attached after the button is set up. Checked is never set here, so
            // building the list raises no events.
            cbList[count].CheckedChanged += new System.EventHandler(this.cbModuleSelected_CheckedChanged);
            // Redraws the panel after each added button.
            flpModule.Refresh();
        }

        /// <summary>
        /// Same shape as System.EventHandler. Because it is nested here, the unqualified
        /// EventHandler in this class refers to it, as AggiornaView's declaration does.
        /// </summary>
        public delegate void EventHandler(object sender, System.EventArgs args);
    }

    
}
