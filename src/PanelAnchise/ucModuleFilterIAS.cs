/*
 * Builds a three-column filter for one node of the shared RAM image: module-type buttons,
 * device-class buttons and a list of module buttons created at run time. The constructor stores
 * the node reference and sets tags, texts and colours. Load then reads the node model, shows only
 * the type buttons whose modules exist, and fills the module and device columns. Clicking a type
 * clears the device and module selections and rebuilds both columns. Clicking a device clears the
 * module selection and rebuilds the module list. Every change ends by raising AggiornaView, and
 * the public Count and Checked methods report the current selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PanelAnchise
{
    using static PanelAnchise.AnchiseGeneral;

    public partial class ucModuleFilterIAS : UserControl
    {
        /// <summary>
        /// One logger for every instance; every exception caught below is written here as Warn or
        /// Debug and then swallowed.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Inside this class the short name EventHandler means this nested delegate, not
        /// System.EventHandler.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs args);
        /// <summary>
        /// Starting with an empty lambda means AggiornaView can be invoked with no subscribers
        /// without a null check.
        /// </summary>
        public event EventHandler AggiornaView = (c, e) => { };

        /// <summary>
        /// This instance is replaced in the constructor by the one held by _Main.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();
        /// <summary>
        /// Node data read by every scan below through LanCluster[_A[0]].Nodo[_A[1]]; this control
        /// only reads it.
        /// </summary>
        public Tag_RAM_Globale _Ram_Globale;
        /// <summary>
        /// Must hold at least two valid indices: [0] selects the LanCluster entry and [1] the Nodo
        /// entry. Both are also the first two fields of every module link tag.
        /// </summary>
        public int[] _A;
        public FormMain _Main;

        /// <summary>
        /// Only the value "_group" enables the extinguish type button and extinguish modules; the
        /// constructor default "zone" leaves them out.
        /// </summary>
        string type;
        /// <summary>
        /// Slot storage for the module checkboxes built by AddModule. Each rebuild writes again
        /// from slot 0, so slots past the current count can still hold checkboxes from an earlier,
        /// longer list.
        /// </summary>
        CheckBox[] cbList = new CheckBox[50];
        /// <summary>
        /// These three flags start as true and get their real values only in Load, before any panel
        /// is filled.
        /// </summary>
        bool is_max = true;
        bool is_2Loop = true;
        bool have_extinguish = true;

        /// <summary>
        /// Node-dependent content is not built here. It waits for Load, which first computes the
        /// model flags that the panel builders read.
        /// </summary>
        public ucModuleFilterIAS(ref FormMain Main, ref Tag_RAM_Globale Ram_Globale, int[] A, string type = "zone")
        {
            InitializeComponent();

            // init locale
            _Main = Main;
            _Ram_Globale = Ram_Globale;
            _A = A;
            _DatiGlobali = _Main._DatiGlobali;
            this.type = type;

            // Must run after InitializeComponent, because it overwrites the "_loop" string tags
            // that the designer sets on the device buttons.
            AssignFilterButtonTag();
            ImpostaLingua();
            ImpostaGrafica();
        }

        #region control

        /// <summary>
        /// Computes the model flags first, because UpdatelTypePanel and UpdateModulePanel branch on
        /// is_max and have_extinguish.
        /// </summary>
        private void ucModuleFilter_Load(object sender, EventArgs e)
        {
            // is_max is true only for an exact match on one of these two MODELLO strings.
            is_max = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA" ||
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA";

            // is_2Loop is true on is_max models, or when IsBitSet reports bit 2 of Panel.Model as
            // not set.
            is_2Loop = is_max || !AnchiseFunction.IsBitSet(
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 2);

            // have_extinguish needs IsBitSet true for bit 1 of Panel.Model and is forced false on
            // is_max models.
            have_extinguish = AnchiseFunction.IsBitSet(
                _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Model, 1) && !is_max;


            // Type buttons are shown first because UpdateDevicePanel tests
            // cbTypeLoopFilter.Visible.
            UpdatelTypePanel();
            UpdateModulePanel();
            // When the control loads with no type checked, the count is 0 and UpdateDevicePanel
            // takes its first-initialization branch.
            UpdateDevicePanel(CountTypeChecked());
        }

        #endregion

        #region grafica e lingua

        /// <summary>
        /// Applies the AnchiseGraphics default colour to the three flow panels. Refresh then
        /// repaints at once, and Invalidate queues one more repaint.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultPanelColor(flpDevice);
            AnchiseGraphics.SetDefaultPanelColor(flpModule);
            AnchiseGraphics.SetDefaultPanelColor(flpType);

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Fills the three column titles from the global string table that was copied from _Main.
        /// </summary>
        private void ImpostaLingua()
        {


            lblType.Text = StringheFunct.CercaStringa(124, _DatiGlobali.StringheGlobali, 115); // tipo
            lblDevice.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 110); // dispositivo
            lblModule.Text = StringheFunct.CercaStringa(302, _DatiGlobali.StringheGlobali, 111); // modulo
        }

        #endregion

        /// <summary>
        /// FlowLayoutPanel derives from Panel, so the flow panels are passed in here. A child that
        /// is not a CheckBox makes the cast throw, and it is logged and skipped.
        /// </summary>
        private void UncheckAllDevice(Panel panel)
        {
            foreach(Control cont in panel.Controls)
            {
                try
                {
                    CheckBox cb = (CheckBox)cont;
                    // This raises CheckedChanged only when the box was checked, and the handlers
                    // attached to that box then run in turn.
                    cb.Checked = false;
                }
                catch(Exception ex) { logger.Warn(ex.Message); }
            }
        }

        /// <summary>
        /// The loop-device buttons get boxed byte values. The 4IO and 16IO buttons get boxed int
        /// values equal to the line Type codes that NacContainsDeviceChecked and
        /// Mod16ioContainsDeviceChecked compare against.
        /// </summary>
        private void AssignFilterButtonTag()
        {
            cbSounder.Tag = (byte)5;
            cbCallPoint.Tag = (byte)6;
            cbSensor.Tag = (byte)1;
            cbOutput.Tag = (byte)3;
            cbInput.Tag = (byte)2;
            cbInputOutput.Tag = (byte)4;
            cbVarius.Tag = (byte)0;
            // cbNacDev, cbInputNacDev, cbZonaConvDev and cb4_20Dev carry 1, 5, 6 and 7, the same
            // Type codes as in NacContainsDeviceChecked and Check4IODevice.
            cbInputNacDev.Tag = 5;
            cbNacDev.Tag = 1;
            cb4_20Dev.Tag = 7;
            cbZonaConvDev.Tag = 6;
            // cbInputDev and cbOutputDev carry 1 and 0, the 16IO line Type codes for input and
            // output.
            cbInputDev.Tag = 1;
            cbOutputDev.Tag = 0;
        }

        /// <summary>
        /// Counts every non-null slot of cbList that is checked, including slots left over from an
        /// earlier, longer module list.
        /// </summary>
        public int CountModuleChecked()
        {
            int count = 0;
            foreach (CheckBox module in cbList)
                if (module != null) count = (module.Checked) ? count + 1 : count;

            return count;
        }

        /// <summary>
        /// Counts six type buttons; cbTypePsu1000Filter is not among them. UpdateDevicePanel uses
        /// the result to choose its branch.
        /// </summary>
        public int CountTypeChecked()
        {
            int count = 0;
            count = (cbTypeLoopFilter.Checked) ? count + 1 : count;
            count = (cbTypeReleFilter.Checked) ? count + 1 : count;
            count = (cbType16IOFilter.Checked) ? count + 1 : count;
            count = (cbType4IOFilter.Checked) ? count + 1 : count;
            count = (cbTypePsuFilter.Checked) ? count + 1 : count;
            count = (cbTypeExtFilter.Checked) ? count + 1 : count;

            return count;
        }

        /// <summary>
        /// Counts all thirteen device buttons. A result of zero, together with zero types, makes
        /// UpdateModulePanel list every category.
        /// </summary>
        public int CountDeviceChecked()
        {
            int count = 0;
            count = (cbSounder.Checked) ? count + 1 : count;
            count = (cbCallPoint.Checked) ? count + 1 : count;
            count = (cbSensor.Checked) ? count + 1 : count;
            count = (cbOutput.Checked) ? count + 1 : count;
            count = (cbInput.Checked) ? count + 1 : count;
            count = (cbInputOutput.Checked) ? count + 1 : count;
            count = (cbVarius.Checked) ? count + 1 : count;
            count = (cbInputNacDev.Checked) ? count + 1 : count;
            count = (cbNacDev.Checked) ? count + 1 : count;
            count = (cb4_20Dev.Checked) ? count + 1 : count;
            count = (cbZonaConvDev.Checked) ? count + 1 : count;
            count = (cbInputDev.Checked) ? count + 1 : count;
            count = (cbOutputDev.Checked) ? count + 1 : count;


            return count;
        }

        /// <summary>
        /// Returns true at the first checked device button whose tag equals classe. Returns false
        /// if none matches or the panel is empty.
        /// </summary>
        public bool ClasseChecked(byte classe)
        {
            foreach(Control cont in flpDevice.Controls)
            {
                try
                {
                    CheckBox cb = (CheckBox)cont;
                    // Unboxing with (byte) needs the Tag to hold a boxed byte. Any other Tag type
                    // throws, and the catch logs it and moves to the next control.
                    if (cb.Checked) { if ((byte)cb.Tag == classe) return true; }
                }
                catch (Exception ex) { logger.Warn(ex.Message); }
            }
            return false;
        }

        /// <summary>
        /// Compares the string form of each checked device button's Tag with type, scanning
        /// flpDevice. It returns on the first match.
        /// </summary>
        public bool TypeChecked(string type)
        {
            foreach (Control cont in flpDevice.Controls)
            {
                try
                {
                    CheckBox cb = (CheckBox)cont;
                    if (cb.Checked) { if (cb.Tag.ToString() == type) return true; }
                }
                catch (Exception ex) { logger.Warn(ex.Message); }
            }
            return false;
        }

        /// <summary>
        /// Reports whether any device button of one group is checked. UpdateModulePanel calls it
        /// with "_4io" and "_16io" to decide whether to list, and to filter, those module kinds.
        /// </summary>
        public bool DeviceChecked(string type = "_loop")
        {

            switch (type)
            {
                case "_loop":
                    // The "_loop" group is the seven buttons that CheckLoopDevice shows or hides.
                    if (!cbSensor.Checked && !cbSounder.Checked &&
                        !cbInput.Checked && !cbOutput.Checked &&
                        !cbInputOutput.Checked && !cbVarius.Checked &&
                        !cbCallPoint.Checked)
                        return false;
                    else
                        return true;

                case "_16io":
                    if (!cbInputDev.Checked && !cbOutputDev.Checked)
                        return false;
                    else
                        return true;

                case "_4io":
                    if (!cbNacDev.Checked && !cbInputNacDev.Checked &&
                        !cbZonaConvDev.Checked && !cb4_20Dev.Checked)
                        return false;
                    else
                        return true;

            }
            // Any type string outside the three cases counts as nothing checked.
            return false;
        }

        /// <summary>
        /// True as soon as one device of the loop has a class whose button is checked. It
        /// classifies each device with DeterminaClasse, passing the loop's Type.
        /// </summary>
        private bool LoopContainsDeviceChecked(T_LoopPrg loop)
        {
            foreach (T_LoopDevPrg device in loop.Device)
            {
                byte classe = 0;
                classe = DeterminaClasse(device, loop.Type);

                switch (classe)
                {
                    case (byte)DEVICE_TYPE.SENSOR:
                        if (cbSensor.Checked) return true;
                        break;

                    case (byte)DEVICE_TYPE.INPUT:
                        if (cbInput.Checked) return true;
                        break;

                    case (byte)DEVICE_TYPE.OUTPUT:
                        if (cbOutput.Checked) return true;
                        break;

                    case (byte)DEVICE_TYPE.INPUTOUTPUT:
                        if (cbInputOutput.Checked) return true;
                        break;

                    case (byte)DEVICE_TYPE.SOUNDER:
                        if (cbSounder.Checked) return true;
                        break;

                    case (byte)DEVICE_TYPE.CALLPOINT:
                        if (cbCallPoint.Checked) return true;
                        break;

                    // Any class not listed above is matched against cbVarius, so unrecognised
                    // devices share that one button.
                    default:
                        if (cbVarius.Checked) return true;
                        break;
                }
            }
            return false;
        }

        /// <summary>
        /// True if any line of the NAC module has a Type whose button is checked, for example a
        /// line of Type 6 with cbZonaConvDev checked. An empty NacPrg gives false.
        /// </summary>
        private bool NacContainsDeviceChecked(T_NacModulePrg nac)
        {
            foreach (T_LinePrg line in nac.NacPrg)
            {
                T_LinePrg nac_line = line;
                if (nac_line.CommonLinePrg.Type == 1 && cbNacDev.Checked) return true;
                if (nac_line.CommonLinePrg.Type == 5 && cbInputNacDev.Checked) return true;
                if (nac_line.CommonLinePrg.Type == 6 && cbZonaConvDev.Checked) return true;
                if (nac_line.CommonLinePrg.Type == 7 && cb4_20Dev.Checked) return true;
            }

            return false;
        }

        /// <summary>
        /// Same test for a 16IO module: Type 1 matches cbInputDev and Type 0 matches cbOutputDev.
        /// </summary>
        private bool Mod16ioContainsDeviceChecked(T_16_IO_ModulePrg nac)
        {
            foreach (T_CommonLinePrg line in nac.LinePrg)
            {
                if (line.Type == 1 && cbInputDev.Checked) return true;
                if (line.Type == 0 && cbOutputDev.Checked) return true;
            }

            return false;
        }

        /// <summary>
        /// A module click changes no other column; it only notifies listeners. An exception thrown
        /// by a listener is logged here instead of reaching the checkbox.
        /// </summary>
        private void cbModuleSelected_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                AggiornaView(this, new EventArgs());
            }
            catch (Exception ex) 
            { 
                logger.Warn(ex.Message);
            }
        }

        // filtro per le device
        private void cbDeviceFilter_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking each selected module fires cbModuleSelected_CheckedChanged, so listeners
            // can get one AggiornaView per previously checked module before the final one below.
            UncheckAllDevice(flpModule);
            // The module list is rebuilt so that only modules holding a checked device class
            // remain.
            UpdateModulePanel();
            AggiornaView(this, new EventArgs());
        }

        // filtro per tipo di modulo
        private void cbTypeFilter_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking a checked device button runs cbDeviceFilter_CheckedChanged for it,
                // which rebuilds the module list and raises AggiornaView before this handler goes
                // on.
                UncheckAllDevice(flpDevice);
                UncheckAllDevice(flpModule);
                // The number of checked types picks the device column layout: 0 means first setup,
                // 1 means show that type's devices, and more than 1 hides the column.
                UpdateDevicePanel(CountTypeChecked());
                UpdateModulePanel();
                AggiornaView(this, new EventArgs());
            }
            catch (Exception ex) 
            { 
                logger.Warn(ex.Message);
            }
        }


        /// <summary>
        /// Hides all six counted type buttons, then shows each one that has at least one matching
        /// module on the node.
        /// </summary>
        public void UpdatelTypePanel()
        {
            cbTypeLoopFilter.Visible = false;
            cbType4IOFilter.Visible = false;
            cbTypeReleFilter.Visible = false;
            cbTypePsuFilter.Visible = false;
            cbType16IOFilter.Visible = false;
            cbTypeExtFilter.Visible = false;

            // NAC
            for (int i = 0; i < 16; i++)
            {
                // A module counts only when it is both enrolled and has Arbitraggio equal to 1.
                // The first match shows the button and ends the scan.
                try
                {
                    // An exception, for example an index past the array end, is logged at Debug
                    // and stops this category's scan without showing the button.
                    if(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].Arbitraggio == 1)
                    {
                        logger.Debug("find NAC with address: {0}", i);
                        cbType4IOFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
            }

            // RELE
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_RELAY_MODULE; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].Arbitraggio == 1)
                    {
                        logger.Debug("find RELE with address: {0}", i);
                        cbTypeReleFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
            }

            // PSU
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].Arbitraggio == 1)
                    {
                        logger.Debug("find PSU with address: {0}", i);
                        cbTypePsuFilter.Visible = true;
                        break;
                    }
                }
                catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
            }

            // 16IO
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                        _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].Arbitraggio == 1)
                    {
                        logger.Debug("find 16_IO with address: {0}", i);
                        cbType16IOFilter.Visible = true;
                        break;
                    }

                }
                catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
            }

            // EXTINGUISH
            if(type == "_group")
            { 
                // Extinguish is checked only for "_group" filters and, unlike the other kinds,
                // needs enrollment alone without Arbitraggio.
                for(int i = 0; i < 24; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            logger.Debug("find Extinguish with address: {0}", i);
                            cbTypeExtFilter.Visible = true;
                            break;
                        }
                        else if(have_extinguish && !is_max)
                        {
                            // Because this is the else branch, a node with have_extinguish true
                            // shows the button at i = 0 even when no Extinguish slot is enrolled.
                            logger.Debug("find Extinguish with address: {0}", i);
                            cbTypeExtFilter.Visible = true;
                            break;
                        }
                    }
                    catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
                }
                try
                {
                    // The LAN board can also supply extinguish. When it is enrolled, a positive
                    // RemoteEvacPrg.ZoneNumber shows the button; otherwise, with have_extinguish,
                    // CCCom presence value 3 and a positive EvacPrg.ZoneNumber do.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0)
                        {
                            logger.Debug("find Extinguish on lan");
                            cbTypeExtFilter.Visible = true;
                        }
                    }
                    else if(have_extinguish && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence == 3)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber > 0)
                        {
                            logger.Debug("find Extinguish on lan");
                            cbTypeExtFilter.Visible = true;
                        }
                    }

                }
                catch (Exception ex) { logger.Debug("no device on board " + ex.Message); }

            }
        }

        /// <summary>
        /// module_count is the number of checked type buttons. The device column is made visible
        /// first, and the later branches may hide it again.
        /// </summary>
        public void UpdateDevicePanel(int module_count = 0)
        {
            pnlFilterDev.Visible = true;
            // With no type checked, loop devices are offered only if the loop type button is
            // visible. Otherwise the device buttons keep their current visibility, which is hidden
            // as set in the designer.
            if (module_count == 0) // prima inizializzazione
            {
                if(cbTypeLoopFilter.Visible) CheckLoopDevice();
            }

            else if (module_count == 1) // ne ho selezionato uno specifico
            {
                // disabilito tutto prima di selezionare i device

                cbCallPoint.Visible = false;
                // All thirteen device buttons are hidden first, so only the buttons re-shown below
                // can be clicked.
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

                // Only the loop type has device buttons. Every other single type hides the whole
                // device column and returns.
                if (cbTypeLoopFilter.Checked) { CheckLoopDevice(); return; }
                if (cbTypeReleFilter.Checked) { pnlFilterDev.Visible = false; return; }
                if (cbType4IOFilter.Checked) { pnlFilterDev.Visible = false; return; }
                if (cbType16IOFilter.Checked) { pnlFilterDev.Visible = false; return; }
                if (cbTypePsuFilter.Checked) { pnlFilterDev.Visible = false; return; }
                if (cbTypeExtFilter.Checked) { pnlFilterDev.Visible = false; return; }
            }

            else if (module_count > 1) // ne ho selezionati piu di uno
            {
                // With two or more types checked, device filtering is not offered.
                pnlFilterDev.Visible = false;  //non mostro la sezione delle device
            }
        }

        /// <summary>
        /// Rebuilds the module column from scratch. count is the next free cbList slot and TabIndex
        /// offset, shared across all categories in the order NAC, 16IO, relay, PSU, extinguish.
        /// </summary>
        public void UpdateModulePanel()
        {
            int count = 0;
            // Removes the previous buttons from the panel. Their cbList slots are overwritten as
            // count grows again from 0.
            flpModule.Controls.Clear();

            // && binds tighter than ||, so NAC modules are listed when the 4IO type is checked,
            // when any 4IO device is checked, or when no type and no device is checked at all.
            // With only the relay type checked, this block is skipped.
            if (cbType4IOFilter.Checked || DeviceChecked("_4io") || CountDeviceChecked() == 0 && CountTypeChecked() == 0)
            {
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_NAC_MODULE; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i].Arbitraggio == 1)
                        {
                            // With a 4IO device filter active, NAC modules that have no line of a
                            // checked Type are left out.
                            if (DeviceChecked("_4io") && !NacContainsDeviceChecked(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[i]))
                                continue;

                            logger.Debug("find NAC with address: {0}", i);
                            // The link tag is "cluster-node-index". For example, _A = {0, 2} and i
                            // = 3 give "0-2-3".
                            string nac_link = _A[0] + "-" +
                                _A[1] + "-" + i;

                            string mod = "";
                            // On is_max models each NAC gets a numbered label; i = 0 gives the
                            // suffix " 01". Other models get one fixed string with no number.
                            if(is_max) mod += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 102) + " " + (i + 1).ToString("00");
                            else mod += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 100);

                            // These are imgModule indices: 1 for is_max models and 7 otherwise.
                            int index = (is_max) ? 1 : 7;

                            AddModule(mod, count, index, nac_link);

                            count++;
                        }
                    }
                    catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
                }
            }

            // Same rule as the NAC block, using the 16IO type button and the "_16io" device group.
            if (cbType16IOFilter.Checked || DeviceChecked("_16io") || CountDeviceChecked() == 0 && CountTypeChecked() == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i].Arbitraggio == 1)
                        {
                            if (DeviceChecked("_16io") && !Mod16ioContainsDeviceChecked(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[i]))
                                continue;

                            logger.Debug("find 16_IO with address: {0}", i);
                            string _16io_link = _A[0] + "-" +
                                _A[1] + "-" + i;

                            string mod = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 104) + " " + (i + 1).ToString("00");


                            AddModule(mod, count, 2, _16io_link);

                            count++;
                        }
                    }
                    catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
                }
            }

            // Relay and PSU modules have no device buttons, so only their type button, or an empty
            // selection, lists them.
            if (cbTypeReleFilter.Checked || CountDeviceChecked() == 0 && CountTypeChecked() == 0)
            {
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_RELAY_MODULE; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[i].Arbitraggio == 1)
                        {
                            logger.Debug("find RELE with address: {0}", i);
                            string rele_link = _A[0] + "-" +
                                _A[1] + "-" + i;

                            string mod = "";
                            if(is_max) mod += StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 103) + " " + (i + 1).ToString("00");
                            else mod += StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 101);
                            // The relay image is imgModule index 3 on is_max models and 8
                            // otherwise.
                            int index = (is_max) ? 3 : 8;
                            
                            AddModule(mod, count, index, rele_link);

                            count++;
                        }
                    }
                    catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
                }
            }

            if (cbTypePsuFilter.Checked || CountDeviceChecked() == 0 && CountTypeChecked() == 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].BoardCfg.BoardCfg_Flags.Enrolled == 1 &&
                            _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[i].Arbitraggio == 1)
                        {
                            logger.Debug("find PSU with address: {0}", i);
                            string psu_link = _A[0] + "-" +
                                _A[1] + "-" + i;

                            string mod = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 105) + " " + (i + 1).ToString("00");

                            AddModule(mod, count, 4, psu_link);

                            count++;
                        }
                    }
                    catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
                }
            }

            // Extinguish modules also need the control to have been built with type "_group".
            if ( (cbTypeExtFilter.Checked || CountDeviceChecked() == 0 && CountTypeChecked() == 0) && type == "_group" )
            {
                for (int i = 0; i < AnchiseGeneral.MAX_NUM_EXTING_MODULE; i++)
                {
                    try
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[i].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            logger.Debug("find EXTING with address: {0}", i);
                            string e_link = _A[0] + "-" +
                                _A[1] + "-" + i;

                            string mod = StringheFunct.CercaStringa(203, _DatiGlobali.StringheGlobali, 106) + " " + (i + 1).ToString("00");

                            AddModule(mod, count, 5, e_link);

                            count++;
                        }else if (have_extinguish && !is_max) {
                            logger.Debug("find EXTING with address: {0}", 0);

                            string e_link = _A[0] + "-" +
                                _A[1] + "-" + 0;

                            string mod = StringheFunct.CercaStringa(253, _DatiGlobali.StringheGlobali, 103);

                            AddModule(mod, count, 10, e_link);

                            count++;
                            break;
                        }
                    }
                    catch (Exception ex) { logger.Debug("no device on board " + ex.Message); break; }
                }
                try
                {
                    // LAN-sourced extinguish follows the same conditions as in UpdatelTypePanel.
                    // The label depends on Type 1 or 2, and any other Type leaves the button text
                    // empty.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0)
                        {
                            logger.Debug("find EXTING on LAN");
                            string e_link = _A[0] + "-" +
                                _A[1] + "-" + 0;

                            string mod = "";
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 1)
                                mod = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 119);

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type == 2)
                                mod = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 120);

                            // count is not advanced after this entry, because nothing else is
                            // added after the LAN check.
                            AddModule(mod, count, 9, e_link);
                        }
                    }
                    else if (have_extinguish && _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.CCOMLocalPrg.Presence == 3)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.ZoneNumber > 0)
                        {
                            logger.Debug("find EXTING on LAN");
                            string e_link = _A[0] + "-" +
                                _A[1] + "-" + 0;

                            string mod = "";
                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 1)
                                mod = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 119);

                            if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].CCCom.ComServices.EvacPrg.Type == 2)
                                mod = StringheFunct.CercaStringa(245, _DatiGlobali.StringheGlobali, 120);

                            AddModule(mod, count, 11, e_link);
                        }
                    }

                }
                catch (Exception ex) { logger.Debug("no device on board " + ex.Message); }

            }
        }


        /// <summary>
        /// Shows one loop-device button for each class found among enrolled devices on enrolled
        /// loop boards. Buttons for absent classes are hidden.
        /// </summary>
        private void CheckLoopDevice()
        {
            bool Sounder = false;
            bool CallPoint = false;
            bool Sensor = false;
            bool Input = false;
            bool Output = false;
            bool InputOutput = false;
            bool Varius = false;

            // The seven flags are declared outside this loop, so they keep every class found so
            // far across boards.
            foreach (T_LoopModulePrg loop_mod in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg)
            {
                T_LoopModulePrg loop = loop_mod;

                // skip loop not enrolled
                if (loop.BoardCfg.BoardCfg_Flags.Enrolled == 0) { continue; }

                foreach (T_LoopPrg type_loop in loop.LoopPrg)
                {
                    foreach (T_LoopDevPrg type_device in type_loop.Device)
                    {
                        T_LoopDevPrg device = type_device;

                        // Devices that are not enrolled are ignored, so they never make a button
                        // visible.
                        if (device.CommonLinePrg.Flags.Enrolled == 0) { continue; }

                        byte type = 0;
                        type = DeterminaClasse(device, type_loop.Type);

                        switch ((DEVICE_TYPE)type)
                        {
                            case DEVICE_TYPE.SENSOR:
                                Sensor = true;
                                break;

                            case DEVICE_TYPE.INPUT:
                                Input = true;
                                break;

                            case DEVICE_TYPE.OUTPUT:
                                Output = true;
                                break;

                            case DEVICE_TYPE.INPUTOUTPUT:
                                InputOutput = true;
                                break;

                            case DEVICE_TYPE.SOUNDER:
                                Sounder = true;
                                break;

                            case DEVICE_TYPE.CALLPOINT:
                                CallPoint = true;
                                break;

                            default:
                                Varius = true;
                                break;
                        }
                    }
                }
                // This runs once per enrolled board. Since flags only change from false to true,
                // the last run shows the union over all enrolled boards.
                cbCallPoint.Visible = CallPoint;
                cbSounder.Visible = Sounder;
                cbSensor.Visible = Sensor;
                cbOutput.Visible = Output;
                cbInput.Visible = Input;
                cbInputOutput.Visible = InputOutput;
                cbVarius.Visible = Varius;
            }
        }

        /// <summary>
        /// Shows cbInputDev and cbOutputDev according to whether any 16IO line has Type 1 or Type
        /// 0. Enrollment is not checked here.
        /// </summary>
        private void Check16IODevice()
        {
            bool Input = false;
            bool Output = false;

            foreach (T_16_IO_ModulePrg mod16_io in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16)
            {
                foreach (T_CommonLinePrg line in mod16_io.LinePrg)
                {
                    if (line.Type == 1) Input = true;
                    if (line.Type == 0) Output = true;

                    // Once both types are found, further lines cannot change the result, so both
                    // loops stop.
                    if (Input && Output) break;
                }
                if (Input && Output) break;
            }
            cbInputDev.Visible = Input;
            cbOutputDev.Visible = Output;
        }

        /// <summary>
        /// Sets the four NAC device buttons from the line Types found on every NAC module: 1, 5, 6
        /// and 7. Scanning stops once all four have been found.
        /// </summary>
        private void Check4IODevice()
        {
            bool Input = false;
            bool Output = false;
            bool Zone = false;
            bool C4_20 = false;

            foreach (T_NacModulePrg nac in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule)
            {
                foreach (T_LinePrg line in nac.NacPrg)
                {
                    T_LinePrg nac_line = line;

                    if (nac_line.CommonLinePrg.Type == 1) Output = true;
                    if (nac_line.CommonLinePrg.Type == 5) Input = true;
                    if (nac_line.CommonLinePrg.Type == 6) Zone = true;
                    if (nac_line.CommonLinePrg.Type == 7) C4_20 = true;

                    if (Input && Output && Zone && C4_20) break;
                }
                if (Input && Output && Zone && C4_20) break;
            }
            cbInputNacDev.Visible = Input;
            cbNacDev.Visible = Output;
            cb4_20Dev.Visible = C4_20;
            cbZonaConvDev.Visible = Zone;
        }

        /// <summary>
        /// count selects the cbList slot and gives TabIndex 20 + count. img_index indexes
        /// imgModule, and tag carries the module link string.
        /// </summary>
        private void AddModule(string text,int count, int img_index, string tag)
        {
            // cbList has 50 slots, so a count of 50 or more throws here. The caller's catch then
            // logs it and ends that category's scan.
            cbList[count] = new CheckBox();
            cbList[count].Anchor = AnchorStyles.Top;
            cbList[count].Appearance = Appearance.Button;
            cbList[count].BackColor = Color.Transparent;
            cbList[count].FlatAppearance.BorderSize = 0;
            cbList[count].FlatAppearance.CheckedBackColor = Color.Crimson;
            cbList[count].FlatStyle = FlatStyle.Flat;
            cbList[count].ForeColor = Color.DimGray;
            cbList[count].ImageAlign = ContentAlignment.TopCenter;
            cbList[count].ImageIndex = img_index;
            cbList[count].ImageList = imgModule;
            // The FlowLayoutPanel positions its children itself, so this location is replaced once
            // the box is added.
            cbList[count].Location = new Point(3, 3);
            cbList[count].Name = text;
            cbList[count].Size = new Size(130, 65);
            cbList[count].TabIndex = 20 + count;
            cbList[count].Tag = tag;
            cbList[count].Text = text;
            cbList[count].TextAlign = ContentAlignment.BottomCenter;
            cbList[count].UseVisualStyleBackColor = false;

            flpModule.Controls.Add(cbList[count]);
            // The handler is attached after the box is created unchecked, so building the list
            // raises no AggiornaView. Only later clicks do.
            cbList[count].CheckedChanged += cbModuleSelected_CheckedChanged; //assegno l'evento
            flpModule.Refresh();
        }



    }
}
