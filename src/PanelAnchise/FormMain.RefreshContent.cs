/*
 * Refreshes the editor control currently hosted somewhere inside panelMainDock, selected by its
 * control name. AggiornaContenuto finds the named control and clears its AggiornaStruttura flag,
 * along with the flags of some nested panels for the dialer and LAN views. It then passes the name
 * to AggiungiControl together with the form field A, while report views are only asked to reload
 * through AggiornaReport. AggiornaStrutturaContenuto looks the same control up by the same rules
 * and calls that type's own FormToStruct-style method, sometimes followed by a reload step, and it
 * never calls AggiungiControl. Both methods need the string to equal the control's Name and one of
 * the case labels. Any other string falls through with no effect, except for the ucRepeater
 * fallback in AggiornaContenuto.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{

    public partial class FormMain : Form
    {
        /// <summary>
        /// Takes the Name of a hosted user control and refreshes that control. The case label picks
        /// which concrete type the found control is cast to. The usual path clears the control's
        /// AggiornaStruttura flag and then calls AggiungiControl(ucRefresh, "", A, false) for the
        /// same name.
        /// </summary>
        public void AggiornaContenuto(string ucRefresh)
        {
            // Controls.Find with true searches all descendants, not only direct children, and
            // matches names without regard to case, while the switch below is case-sensitive. For
            // example, "ucpanel" passes this check but matches no label, so nothing happens. A
            // null name makes Find throw ArgumentNullException.
            if (panelMainDock.Controls.Find(ucRefresh, true).Length > 0)
            {
                // Each case runs Find again and takes element [0], which cannot be out of range
                // because the check above found at least one match. If several descendants share
                // the name, only the first is used. The cast throws InvalidCastException if that
                // control is not of the case's type.
                switch (ucRefresh)
                {
                    case "ucCpuFPAMIAS":
                        // The flag is set to false before AggiungiControl runs, so it already
                        // holds false during that call. Most of the following cases repeat this
                        // cast, clear and call sequence with their own type.
                        ucCpuFPAMIAS ucCpuF1 = (ucCpuFPAMIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucCpuF1.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucPanelMicro":
                        ucPanelMicro ucPMic = (ucPanelMicro)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucPMic.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucTerminaliPrg":
                        ucTerminaliPrg ucI1 = (ucTerminaliPrg)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucI1.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucIASAudioSector":
                        ucIASAudioSector ucAudioS = (ucIASAudioSector)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucAudioS.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucGruppiIAS":
                        ucGruppiIAS ucGr2 = (ucGruppiIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucGr2.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucEquationIAS":
                        ucEquationIAS ucisseq = (ucEquationIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucisseq.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucTimerIAS":
                        ucTimerIAS ucIsst = (ucTimerIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucIsst.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucActionIAS":
                        ucActionIAS ucIsact = (ucActionIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucIsact.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucPsu1000":
                        ucPsu1000 ucIsps = (ucPsu1000)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucIsps.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucPanelUltra":
                        ucPanelUltra ucIspu = (ucPanelUltra)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucIspu.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucZoneAudio":
                        ucZoneAudio ucako2 = (ucZoneAudio)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucako2.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucRepeaterIAS":
                        ucRepeaterIAS ucisr = (ucRepeaterIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucisr.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucIasEvac":
                        ucIasEvac ucisev = (ucIasEvac)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucisev.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucIFAMFFT":
                        ucIFAMFFT ucifmfft = (ucIFAMFFT)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucifmfft.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucIFAMAMP":
                        ucIFAMAMP ucifamamp = (ucIFAMAMP)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucifamamp.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucIFAMEVAC":
                        ucIFAMEVAC ucIfamEvac = (ucIFAMEVAC)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucIfamEvac.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucImpianto":
                        // Unlike its neighbours, ucImpianto does not touch AggiornaStruttura. The
                        // cast is kept only as a type check, and it still throws if the named
                        // control is not a ucImpianto.
                        ucImpianto ucIm = (ucImpianto)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucZone":
                        ucZone ucz = (ucZone)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucz.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucPanel":
                        ucPanel ucp = (ucPanel)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucp.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucPanelCompact":
                        ucPanelCompact ucpc = (ucPanelCompact)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucpc.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucDataOra":
                        ucDataOra ucDO = (ucDataOra)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucDO.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucModuleLoop":
                        ucModuleLoop ucml = (ucModuleLoop)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucml.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucLoop":
                        ucLoop ucl = (ucLoop)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucl.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucCpu":
                        ucCpu uccpu = (ucCpu)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uccpu.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucNac":
                        ucNac ucnc = (ucNac)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucnc.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucTimer":
                        ucTimer uctim = (ucTimer)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uctim.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucRele":
                        ucRele ucRl = (ucRele)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucRl.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucCluster":
                        ucCluster uccl = (ucCluster)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uccl.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucFiltroEventi":
                        ucFiltroEventi ucfe = (ucFiltroEventi)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucfe.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucGruppi":
                        ucGruppi ucgr = (ucGruppi)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucgr.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucEquation":
                        ucEquation uceq = (ucEquation)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uceq.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucLogger":
                        ucLogger uclgr = (ucLogger)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uclgr.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucLoggerIAS":
                        ucLoggerIAS ucisl = (ucLoggerIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucisl.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucMatrixEv":
                        ucMatrixEv ucmtev = (ucMatrixEv)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucmtev.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucTrigger":
                        ucTrigger uctrg = (ucTrigger)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uctrg.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucCode":
                        ucCode uccode = (ucCode)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uccode.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucCodeIAS":
                        ucCodeIAS ucisCode = (ucCodeIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucisCode.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucAction":
                        ucAction ucac = (ucAction)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // isQuickNew is read before AggiungiControl so that its value survives the
                        // call.
                        int isqck = ucac.isQuickNew;
                        ucac.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        // The control is looked up again after AggiungiControl, so the saved
                        // isQuickNew goes to whichever control carries the name at that point,
                        // whether or not it is the same instance. If no control with that name is
                        // left, [0] throws here.
                        ucac = (ucAction)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucac.isQuickNew = isqck;
                        break;
                    case "ucDialer":
                        ucDialer ucd = (ucDialer)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucd.AggiornaStruttura = false;
                        // The nested body action is cleared only when pnlActionList has exactly
                        // one child. With zero or two or more children it is left alone. The
                        // single child is cast without a catch, so it must be a ucBodyAction.
                        if (ucd.pnlActionList.Controls.Count == 1)
                        {
                            ucBodyAction ucba = (ucBodyAction)ucd.pnlActionList.Controls[0];
                            ucba.AggiornaStruttura = false;
                        }
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucDialer4G":
                        ucDialer4G ucd4 = (ucDialer4G)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucd4.AggiornaStruttura = false;
                        if (ucd4.pnlActionList.Controls.Count == 1)
                        {
                            ucBodyAction ucba = (ucBodyAction)ucd4.pnlActionList.Controls[0];
                            ucba.AggiornaStruttura = false;
                        }
                        // The string indexer searches only direct children of pnlCloudTab and
                        // returns null when no child has that name. Setting the property on null
                        // throws NullReferenceException, and a wrong-type cast throws
                        // InvalidCastException. The empty catch swallows both, so a missing cloud
                        // tab is simply skipped.
                        try
                        {
                            ucCloud uccla = (ucCloud)ucd4.pnlCloudTab.Controls["ucCloud"];
                            uccla.AggiornaStruttura = false;
                        }
                        catch(Exception ex)
                        { }
                        // This call passes the literal "ucDialer", not ucRefresh. For a refresh of
                        // "ucDialer4G", AggiungiControl receives "ucDialer".
                        AggiungiControl("ucDialer", "", A, false);
                        break;
                    case "ucDialerCompact":
                        ucDialerCompact ucdc = (ucDialerCompact)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucdc.AggiornaStruttura = false;
                        // Any child at all lets the recursive Find run. If the tab has children
                        // but none named ucBodyAction, Find returns an empty array and [0] throws
                        // IndexOutOfRangeException, which is not caught here.
                        if (ucdc.pnlActionTab.Controls.Count >= 1)
                        {
                            ucBodyAction ucba = (ucBodyAction)ucdc.pnlActionTab.Controls.Find("ucBodyAction", true)[0];
                            ucba.AggiornaStruttura = false;
                        }
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucIO16":
                        ucIO16 ucio = (ucIO16)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucio.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucPsu":
                        ucPsu ucps = (ucPsu)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucps.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucHornet":
                        ucHornet ucho = (ucHornet)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucho.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucLed":
                        ucLed ucled = (ucLed)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucled.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucEstinzione":
                        ucEstinzione ucest = (ucEstinzione)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucest.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucCloud":
                        ucCloud uclo = (ucCloud)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uclo.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucLan":
                        ucLan ucl1 = (ucLan)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucl1.AggiornaStruttura = false;
                        // The five sub-panels are dereferenced without a null check, so each of
                        // them must exist before this case runs.
                        ucl1.pnl_bacnet.AggiornaStruttura = false;
                        ucl1.pnl_cloud.AggiornaStruttura = false;
                        ucl1.pnl_evac.AggiornaStruttura = false;
                        ucl1.pnl_map.AggiornaStruttura = false;
                        ucl1.pnl_onvif.AggiornaStruttura = false;
                        // Count > 0 only guards the lookup. The indexer below searches direct
                        // children of pnlActionList by name and yields null if none matches, and
                        // the resulting exception is swallowed.
                        if (ucl1.pnlActionList.Controls.Count > 0)
                        {
                            try
                            {
                                ucBodyAction ucba = (ucBodyAction)ucl1.pnlActionList.Controls["ucBodyAction"];
                                ucba.AggiornaStruttura = false;
                            }
                            catch (Exception e1)
                            {
                            }
                        }
                        try
                        {
                            // Same direct-child lookup as in the ucDialer4G case. A missing or
                            // differently typed ucCloud is ignored, and AggiungiControl still runs
                            // afterwards.
                            ucCloud uccla = (ucCloud)ucl1.pnlCloudTab.Controls["ucCloud"];
                            uccla.AggiornaStruttura = false;
                        }
                        catch (Exception ex)
                        { }
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    // ucLanCcom follows the ucLan case step for step: the control, its five
                    // sub-panels, an optional body action, then an optional cloud tab.
                    case "ucLanCcom":
                        ucLanCcom uccl1 = (ucLanCcom)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uccl1.AggiornaStruttura = false;
                        uccl1.pnl_bacnet.AggiornaStruttura = false;
                        uccl1.pnl_cloud.AggiornaStruttura = false;
                        uccl1.pnl_evac.AggiornaStruttura = false;
                        uccl1.pnl_map.AggiornaStruttura = false;
                        uccl1.pnl_onvif.AggiornaStruttura = false;
                        if (uccl1.pnlActionList.Controls.Count > 0)
                        {
                            try
                            {
                                ucBodyAction ucba = (ucBodyAction)uccl1.pnlActionList.Controls["ucBodyAction"];
                                ucba.AggiornaStruttura = false;
                            }
                            catch (Exception e1)
                            {
                            }
                        }
                        try
                        {
                            ucCloud uccla = (ucCloud)uccl1.pnlCloudTab.Controls["ucCloud"];
                            uccla.AggiornaStruttura = false;
                        }
                        catch (Exception ex)
                        { }
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucRepeater":
                        ucRepeater ucrep = (ucRepeater)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucrep.AggiornaStruttura = false;
                        // The repeater's indexRepeater is copied into the form's IndexRepeater
                        // before AggiungiControl, so the form field already holds the current
                        // index during that call.
                        IndexRepeater = ucrep.indexRepeater;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucRepeaterDisplay":
                        // The name "ucRepeaterDisplay" is still cast to ucRepeater, so a control
                        // with that name must be a ucRepeater instance.
                        ucRepeater ucRepD = (ucRepeater)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucRepD.AggiornaStruttura = false;
                        IndexRepeater = ucRepD.indexRepeater;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucMapsCam":
                        ucMapsCam ucmp = (ucMapsCam)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucmp.AggiornaStruttura = false;
                        AggiungiControl(ucRefresh, "", A, false);
                        break;
                    case "ucReport":
                        ucReport ucrp = (ucReport)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // Report views only call AggiornaReport. They neither clear a flag nor
                        // call AggiungiControl, so they stay in place.
                        ucrp.AggiornaReport();
                        break;
                    case "ucReportDiag":
                        ucReportDiag ucrpd = (ucReportDiag)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucrpd.AggiornaReport();
                        break;
                    case "ucReportLamp":
                        ucReportLamp ucrpl = (ucReportLamp)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucrpl.AggiornaReport();
                        break;
                }
            }
            else
            if (panelMainDock.Controls.Find("ucRepeater", true).Length > 0)
            {
                // This is reached only when no control matches ucRefresh but a control named
                // "ucRepeater" exists. That repeater's flag and index are used, yet
                // AggiungiControl receives the originally requested name. For example, a request
                // for "ucRepeaterDisplay" while the hosted repeater is named "ucRepeater" lands
                // here. If neither name is found, the method does nothing.
                ucRepeater ucrep = (ucRepeater)panelMainDock.Controls.Find("ucRepeater", true)[0];
                ucrep.AggiornaStruttura = false;
                IndexRepeater = ucrep.indexRepeater;
                AggiungiControl(ucRefresh, "", A, false);
            }
        }


        /// <summary>
        /// This companion of AggiornaContenuto calls the named control's FormToStruct-style method,
        /// and for some types a reload or reset afterwards. It has no repeater fallback: an unknown
        /// or absent name does nothing.
        /// </summary>
        void AggiornaStrutturaContenuto(string ucRefresh)
        {
            // The lookup rules are the same as above: recursive, case-insensitive Find, a
            // case-sensitive switch, and the first match cast to the case's type.
            if (panelMainDock.Controls.Find(ucRefresh, true).Length > 0)
            {
                switch (ucRefresh)
                {
                    case "ucTerminaliPrg":
                        ucTerminaliPrg ucI1 = (ucTerminaliPrg)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // ucTerminaliPrg is the only control here whose method is named
                        // FormToStructGeneral.
                        ucI1.FormToStructGeneral();
                        break;
                    case "ucIASAudioSector":
                        ucIASAudioSector ucAudioS = (ucIASAudioSector)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // A negative oldRow skips the call entirely, so this path never passes
                        // FormToStruct a negative row. For example, oldRow -1 writes nothing,
                        // while oldRow 3 calls FormToStruct(3).
                        if(ucAudioS.oldRow >= 0)
                            ucAudioS.FormToStruct(ucAudioS.oldRow);
                        break;
                    case "ucTimerIAS":
                        ucTimerIAS ucIsst = (ucTimerIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucIsst.FormToStruct();
                        break;
                    case "ucActionIAS":
                        ucActionIAS ucIsact = (ucActionIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // Unlike the audio sector case, oldRow is passed through with no range
                        // check.
                        ucIsact.FormToStruct(ucIsact.oldRow);
                        break;
                    case "ucRepeaterIAS":
                        ucRepeaterIAS ucisr = (ucRepeaterIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // ucRepeaterIAS uses SwitchFormToStruct instead of a plain FormToStruct.
                        ucisr.SwitchFormToStruct();
                        break;
                    case "ucIasEvac":
                        ucIasEvac ucisev = (ucIasEvac)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucisev.FormToStruct();
                        break;
                    case "ucZone":
                        ucZone ucz = (ucZone)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucz.FormToStruct();
                        break;
                    case "ucDataOra":
                        ucDataOra ucDO = (ucDataOra)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucDO.FormToStruct();
                        break;
                    case "ucPanel":
                        ucPanel ucp = (ucPanel)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucp.FormToStruct();
                        break;
                    case "ucPanelUltra":
                        ucPanelUltra ucpu = (ucPanelUltra)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucpu.FormToStruct();
                        break;
                    case "ucCpu":
                        ucCpu uccpu = (ucCpu)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // ucCpu and ucCpuFPAMIAS expose the method with the lowercase spelling
                        // formTostruct.
                        uccpu.formTostruct();
                        break;
                    case "ucCpuFPAMIAS":
                        ucCpuFPAMIAS ucCpuF1 = (ucCpuFPAMIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucCpuF1.formTostruct();
                        break;
                    case "ucModuleLoop":
                        ucModuleLoop ucml = (ucModuleLoop)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucml.FormToStruct();
                        break;
                    case "ucLoop":
                        ucLoop ucl = (ucLoop)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucl.FormToStruct();
                        // The form is written to the structure and then immediately refilled from
                        // it. The order matters: reversing it would reload the old data over the
                        // user's edits before they were written.
                        ucl.StructToForm();
                        break;
                    case "ucNac":
                        ucNac ucnc = (ucNac)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucnc.FormToStruct();
                        break;
                    case "ucTimer":
                        ucTimer uctimer = (ucTimer)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uctimer.FormToStruct();
                        break;
                    // ucFestivita appears only in this switch. AggiornaContenuto has no case for
                    // it.
                    case "ucFestivita":
                        ucFestivita ucfest = (ucFestivita)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucfest.FormToStruct();
                        break;
                    case "ucRele":
                        ucRele ucReles = (ucRele)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucReles.FormToStruct();
                        break;
                    case "ucCluster":
                        ucCluster uccl = (ucCluster)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // The cluster is written first. Then the selection is reset to row 0 with
                        // oldRow -1, the grid is rebuilt through the ref to dgCluster, and row 0
                        // is shown. Running the reset before FormToStruct would change
                        // selectedIndex and oldRow before the write happens.
                        uccl.FormToStruct();
                        uccl.selectedIndex = 0;
                        uccl.oldRow = -1;
                        uccl.SetGridCluster(ref uccl.dgCluster);
                        uccl.StructToForm(0);
                        break;
                    case "ucFiltroEventi":
                        ucFiltroEventi ucfev = (ucFiltroEventi)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucfev.FormToStruct();
                        break;
                    case "ucGruppi":
                        ucGruppi ucgruppi = (ucGruppi)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucgruppi.FormToStruct();
                        break;
                    case "ucGruppiIAS":
                        ucGruppiIAS ucgruppis = (ucGruppiIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucgruppis.FormToStruct();
                        break;
                    case "ucEquation":
                        ucEquation uceq = (ucEquation)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // Convert.ToByte turns oldRow into the row number. A value in 0–255, such
                        // as 5, becomes byte 5. A value outside that range, such as -1 or 300,
                        // throws OverflowException, which this method does not catch.
                        uceq.FormToStructEquation(Convert.ToByte(uceq.oldRow));
                        // to_pstfixTotale runs only after the current row has been written.
                        uceq.to_pstfixTotale();
                        break;
                    case "ucEquationIAS":
                        ucEquationIAS uceqs = (ucEquationIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uceqs.FormToStructEquation(Convert.ToByte(uceqs.oldRow));
                        // The IAS equation view repeats the same two steps with the same 0–255
                        // limit on oldRow.
                        uceqs.to_pstfixTotale();
                        break;
                    case "ucMatrixEv":
                        ucMatrixEv ucmat = (ucMatrixEv)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // ucMatrixEv is not written here. It is only redisplayed through ShowPrg
                        // with its own view_all value.
                        ucmat.ShowPrg(ucmat.view_all);
                        break;
                    case "ucTrigger":
                        ucTrigger uct = (ucTrigger)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // The same byte conversion applies: the trigger's oldRow must be within
                        // 0–255 or the call throws.
                        uct.FormToStruct(Convert.ToByte(uct.oldRow));
                        break;
                    case "ucCode":
                        ucCode uccode = (ucCode)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        uccode.FormToStruct();
                        break;
                    case "ucCodeIAS":
                        ucCodeIAS ucicode = (ucCodeIAS)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucicode.FormToStruct();
                        break;
                    case "ucAction":
                        ucAction ucac = (ucAction)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // ucAction's oldRow is converted the same way before FormToStruct. Its
                        // isQuickNew handling exists only in AggiornaContenuto.
                        ucac.FormToStruct(Convert.ToByte(ucac.oldRow));
                        break;
                    case "ucDialer":
                        ucDialer ucd = (ucDialer)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // All three dialer views call formToStructAction. The nested ucBodyAction
                        // and ucCloud flags cleared in AggiornaContenuto are not touched here.
                        ucd.formToStructAction();
                        break;
                    case "ucDialer4G":
                        ucDialer4G ucd4 = (ucDialer4G)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucd4.formToStructAction();
                        break;
                    case "ucDialerCompact":
                        ucDialerCompact ucdc = (ucDialerCompact)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucdc.formToStructAction();
                        break;
                    case "ucIO16":
                        ucIO16 ucio = (ucIO16)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucio.FormToStruct();
                        break;
                    case "ucPsu":
                        ucPsu ucps = (ucPsu)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucps.FormToStruct();
                        break;
                    case "ucPsu1000":
                        ucPsu1000 ucpsa = (ucPsu1000)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucpsa.FormToStruct();
                        break;
                    case "ucHornet":
                        ucHornet ucho = (ucHornet)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucho.FormToStruct();
                        break;
                    case "ucLed":
                        ucLed ucled = (ucLed)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucled.FormToStruct();
                        // ucLed performs the same write-then-reload round trip as ucLoop, in the
                        // same order.
                        ucled.StructToForm();
                        break;
                    case "ucEstinzione":
                        ucEstinzione ucest = (ucEstinzione)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucest.FormToStruct();
                        break;
                    case "ucLan":
                        ucLan ucl1 = (ucLan)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucl1.FormToStruct();
                        // ucLan is written and then refreshed through StructToForm_Afterwrite
                        // rather than the plain StructToForm.
                        ucl1.StructToForm_Afterwrite();
                        break;
                    case "ucLanCcom":
                        ucLanCcom ucl1a = (ucLanCcom)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucl1a.FormToStruct();
                        // ucLanCcom repeats the ucLan pair in the same order.
                        ucl1a.StructToForm_Afterwrite();
                        break;
                    case "ucCloud":
                        ucCloud ucl2 = (ucCloud)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucl2.FormToStruct();
                        break;
                    case "ucRepeater":
                        ucRepeater ucrep = (ucRepeater)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucrep.SwitchFormToStruct();
                        // IndexRepeater is updated after SwitchFormToStruct, so it takes whatever
                        // indexRepeater holds once the write has finished.
                        IndexRepeater = ucrep.indexRepeater;
                        break;
                    case "ucRepeaterDisplay":
                        // As in AggiornaContenuto, the display variant must be a ucRepeater
                        // instance for this cast to succeed.
                        ucRepeater ucRepD = (ucRepeater)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucRepD.SwitchFormToStruct();
                        IndexRepeater = ucRepD.indexRepeater;
                        break;
                    case "ucMapsCam":
                        ucMapsCam ucmap = (ucMapsCam)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // ucMapsCam spells its method FormTostruct.
                        ucmap.FormTostruct();
                        break;
                    case "ucIFAMEVAC":
                        ucIFAMEVAC ucifamevac = (ucIFAMEVAC)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucifamevac.FormToStruct();
                        break;
                    case "ucIFAMAMP":
                        ucIFAMAMP ucifamamp = (ucIFAMAMP)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // ucIFAMAMP and ucIFAMFFT spell their method formToStruct, with a
                        // lowercase initial.
                        ucifamamp.formToStruct();
                        break;
                    case "ucIFAMFFT":
                        ucIFAMFFT ucifamifft = (ucIFAMFFT)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        ucifamifft.formToStruct();
                        break;
                    case "ucZoneAudio":
                        ucZoneAudio ucfam = (ucZoneAudio)panelMainDock.Controls.Find(ucRefresh, true)[0];
                        // This is the last case. Names handled only by AggiornaContenuto, such as
                        // ucPanelMicro, ucPanelCompact, ucImpianto, ucLogger, ucLoggerIAS and the
                        // report views, have no case here and therefore do nothing in this method.
                        ucfam.FormToStruct();
                        break;
                }
            }
        }

    }
}
