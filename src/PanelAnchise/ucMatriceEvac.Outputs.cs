/*
 * Builds the list of programmable outputs of one panel node for an evacuation matrix user control,
 * and sets up that control's labels, styling and combo boxes. The constructor takes the main form,
 * the RAM image and an index array whose first two entries select the LAN cluster and the node. It
 * then fills the UI in a fixed order. CaricaUsciteApparteneti walks the enrolled board families
 * chosen by a module filter and applies zone, module, loop and type filters. It writes each
 * surviving output once into UsciteNOGruppo, and once per matching group into Uscite, tagged with
 * that group's index.
 */
using Ionic.Zip;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Windows.Media;
using System.Xml.Serialization;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using Point = System.Drawing.Point;


namespace PanelAnchise
{
    public partial class ucMatriceEvac : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Owning main form. The constructor takes its _DatiGlobali, so label strings come from the
        /// form's shared data and not from the default instance created on the field below.
        /// </summary>
        public FormMain _Main;

        private Label lblType;
        private ComboBox cmbType;
        public DataGridView dgMatrix;
        private Label lblLegend;
        private Panel pnlMain;
        private FlowLayoutPanel flpTitle;
        private PictureBox sp01;
        private Button btnPrint;
        private Button btnCsv;
        private Label lblPanel;
        /// <summary>
        /// Filled at construction by RiempiComboPanel with the LAN cluster index taken from _A[0].
        /// </summary>
        private ComboBox cmbPanel;

        public bool AggiornaStruttura = true; // x ottimizzare le chiamate standard della form
        /// <summary>
        /// The constructor replaces this default instance with the main form's instance.
        /// ImpostaLingua reads strings from whichever instance is held when it runs.
        /// </summary>
        public globaldatatype _DatiGlobali = new globaldatatype();

        public byte _PanelFilter = 255; // x alla matrice default procedo senza filtro

        /// <summary>
        /// Rebuilt by CaricaUsciteApparteneti with one entry per output and requested group it
        /// belongs to. An output found in three of the requested groups appears three times, each
        /// copy with gruppo set to a different group index.
        /// </summary>
        public List<IngressoUscite> Uscite = new List<IngressoUscite>();
        public List<IngressoUscite> Ingressi = new List<IngressoUscite>();
        /// <summary>
        /// Rebuilt by CaricaUsciteApparteneti with exactly one entry per output that passes the
        /// filters. Every entry has gruppo -1, whatever its group membership.
        /// </summary>
        public List<IngressoUscite> UsciteNOGruppo = new List<IngressoUscite>();
        public List<IngressoUscite> IngressiNoGruppo = new List<IngressoUscite>();
        public List<IngressoUscite> UsciteHornet = new List<IngressoUscite>();
        public int IndexVertical = 1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The shared references are stored before anything else because later steps read them:
        /// ImpostaLingua needs _DatiGlobali and RiempiComboPanel needs _A. CaricaUsciteApparteneti
        /// indexes LanCluster with A[0] and Nodo with A[1], so A must hold at least two entries.
        /// </summary>
        public ucMatriceEvac(ref FormMain Main, ref AnchiseGeneral.Tag_RAM_Globale Ram_Globale, int[] A)
        {
            _Ram_Globale = Ram_Globale;
            _A = A;
            _Main = Main;
            // Must run before ImpostaLingua, which looks up its texts in this object's string
            // table.
            _DatiGlobali = _Main._DatiGlobali;

            // Creates the child controls. Every following step touches lblType, pnlMain, dgMatrix
            // or the combos, which stay null until this call.
            InitializeComponent();

            ImpostaLingua();

            ImpostaGrafica();

            RiempiComboType(ref cmbType);
            // Convert.ToByte throws OverflowException if _A[0] lies outside 0–255.
            RiempiComboPanel(ref cmbPanel, Convert.ToByte(_A[0]));
        }

        /// <summary>
        /// Applies the shared look: default colours on the two containers, the default table style
        /// on the grid and the primary button style on btnPrint. btnCsv is not styled here. Refresh
        /// repaints at once and Invalidate queues one more repaint.
        /// </summary>
        private void ImpostaGrafica()
        {
            AnchiseGraphics.SetDefaultColor(pnlMain);
            AnchiseGraphics.SetDefaultColor(flpTitle);

            AnchiseGraphics.SetDefaultTable(dgMatrix, false, false);

            AnchiseGraphics.SetDefaultPrimaryButtonStyle(btnPrint);

            this.Refresh();
            this.Invalidate();
        }

        /// <summary>
        /// Sets both labels by numeric string id from _DatiGlobali.StringheGlobali. The text
        /// therefore follows whatever string table the main form's global data holds at call time.
        /// </summary>
        public void ImpostaLingua()
        {
            lblType.Text = StringheFunct.CercaStringa(247, _DatiGlobali.StringheGlobali, 102, true);
            lblPanel.Text = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 118, true);
            
        }

        /// <summary>
        /// Every filter is a string in which "" turns that filter off. FiltroModulo chooses the
        /// families: "1" loop modules, "2" NAC, "3" relay, "4" IO16, "5" PSU aux, "8" extinguish,
        /// "50" LAN, and "" means all of them; any other value adds nothing. A non-empty filter
        /// that is not numeric makes Convert throw FormatException. indiceGruppi lists indexes into
        /// the node's MyGrupList; if it is empty, Uscite stays empty while UsciteNOGruppo still
        /// fills.
        /// </summary>
        public void CaricaUsciteApparteneti(string FiltroModulo, string filtroZona, string indiceModulo, string filtroLoop, string filtroType, int myGruppo, List<int> indiceGruppi, ref DataSet dt)
        {
            // Both lists are cleared first, so repeated calls replace the previous result instead
            // of adding to it.
            Uscite.Clear();
            UsciteNOGruppo.Clear();

            if ((FiltroModulo == "1") || (FiltroModulo == ""))
            {
                //Cicli + ripetitori
                for (byte icNum = 0; icNum < 8; icNum++)
                {
                    // Eight loop module slots are scanned, and a board counts only when its
                    // Enrolled flag equals exactly 1.
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (byte icLoop = 0; icLoop < 2; icLoop++)
                        {
                            // Only the last character of filtroLoop is parsed and compared with
                            // the loop index 0 or 1. For example, "Loop1" keeps only the second
                            // loop. A last digit other than 0 or 1 matches no loop, and a
                            // non-digit throws FormatException.
                            if ((filtroLoop == "") || Convert.ToInt32(filtroLoop.Substring(filtroLoop.Length - 1, 1)) == icLoop)
                            {
                                // Each loop has 241 device addresses, 0 to 240.
                                for (int icAdd = 0; icAdd < 241; icAdd++)
                                {
                                    // Device enrollment is tested as bit 4 of the flags byte,
                                    // unlike boards, whose whole flag is compared with 1.
                                    if ((AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Flags.Enrolled, 4)))
                                    {
                                        byte mClassRet = 0;
                                        // The class comes from the device together with its loop's
                                        // protocol type. For loop devices, this class is the value
                                        // that filtroType is compared against further down.
                                        mClassRet = AnchiseGeneral.DeterminaClasse(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd], _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Type);
                                        // A device is taken when its class is 3, 4 or 5, or when
                                        // its line Type is 13 whatever its class.
                                        if ((mClassRet == 3) || (mClassRet == 4) || (mClassRet == 5) || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Type == 13))
                                        {
                                            // Devices of line Type 11 stay only when IsMultiModule
                                            // is non-zero. A Type 11 device with IsMultiModule 0
                                            // is dropped, and one with 1 is kept.
                                            if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Type != 11) || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Flags.IsMultiModule != 0))
                                            {
                                                // The zone filter is compared with the device's
                                                // Zona, the module filter with the loop module
                                                // index, and filtroType with the class. A Type 13
                                                // device that passed the check above is still
                                                // dropped here when its class differs from
                                                // filtroType.
                                                if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Zona)) && ((indiceModulo == "") || Convert.ToInt32(indiceModulo) == icNum) && ((filtroType == "") || Convert.ToInt32(filtroType) == mClassRet))
                                                {
                                                    // tipo 1 marks a loop device. cabinet carries the
                                                    // device zone, and gruppo -1 means the entry is not
                                                    // tied to a group.
                                                    IngressoUscite mTemp = new IngressoUscite();
                                                    mTemp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Zona;
                                                    mTemp.loopModulo = icNum;
                                                    mTemp.loopOnModulo = icLoop;
                                                    mTemp.indice = icAdd;
                                                    mTemp.tipo = 1;
                                                    mTemp.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Type;
                                                    mTemp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Type;
                                                    mTemp.gruppo = -1;

                                                    UsciteNOGruppo.Add(mTemp);

                                                    // For each requested group, the group's GroupOUT
                                                    // list is searched for this output. The break stops
                                                    // the search after the first hit, so a group adds at
                                                    // most one copy, and the outer loop moves on to the
                                                    // next group. For example, with indiceGruppi {2,5,7}
                                                    // and the output listed in groups 2 and 5, Uscite
                                                    // gets two entries, with gruppo 2 and 5.
                                                    foreach (var indGruppi in indiceGruppi)
                                                    {
                                                        foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                                                        {
                                                            // A fresh candidate is built for each group entry,
                                                            // so the gruppo set on a match belongs only to that
                                                            // Uscite item.
                                                            IngressoUscite mTemp2 = new IngressoUscite();
                                                            mTemp2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Zona;
                                                            mTemp2.loopModulo = icNum;
                                                            mTemp2.loopOnModulo = icLoop;
                                                            mTemp2.indice = icAdd;
                                                            mTemp2.tipo = 1;
                                                            mTemp2.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Type;
                                                            mTemp2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[icNum].LoopPrg[icLoop].Device[icAdd].CommonLinePrg.Type;
                                                            mTemp2.gruppo = -1;
                                                            // The match needs all six fields equal: family tipo,
                                                            // index, module, loop, protocol and line type. The
                                                            // zone in cabinet is not compared.
                                                            if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                                            {
                                                                // gruppo records the MyGrupList index taken from
                                                                // indiceGruppi, not a position inside Uscite.
                                                                mTemp2.gruppo = indGruppi;
                                                                Uscite.Add(mTemp2);
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //NAC
            if ((FiltroModulo == "2") || (FiltroModulo == ""))
            {
                // Sixteen NAC module slots are scanned, with four outputs each.
                for (byte icNum = 0; icNum < 16; icNum++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (byte iNasPrg = 0; iNasPrg < 4; iNasPrg++)
                        {
                            // Here filtroType is compared with the raw line Type, not a class.
                            // Combined with the Type 1 check below, any filtroType other than "1"
                            // leaves every NAC output out.
                            if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].NacPrg[iNasPrg].CommonLinePrg.Zona)) && ((indiceModulo == "") || Convert.ToInt32(indiceModulo) == icNum) && ((filtroType == "") || Convert.ToInt32(filtroType) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].NacPrg[iNasPrg].CommonLinePrg.Type))
                            {
                                // Only NAC outputs whose line Type is 1 are listed.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].NacPrg[iNasPrg].CommonLinePrg.Type == 1)
                                {
                                    IngressoUscite mTemp = new IngressoUscite();
                                    mTemp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].NacPrg[iNasPrg].CommonLinePrg.Zona;
                                    mTemp.loopModulo = icNum;
                                    // loopOnModulo and protocollo are fixed at 0 for NAC outputs.
                                    // A group entry must also carry 0 in Loop_OUT and
                                    // protocollo_OUT to match.
                                    mTemp.loopOnModulo = 0;
                                    mTemp.indice = iNasPrg;
                                    // tipo 2 marks a NAC output, with indice the output number 0–3
                                    // on its module.
                                    mTemp.tipo = 2;
                                    mTemp.protocollo = 0;
                                    mTemp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].NacPrg[iNasPrg].CommonLinePrg.Type;
                                    mTemp.gruppo = -1;

                                    UsciteNOGruppo.Add(mTemp);

                                    foreach (var indGruppi in indiceGruppi)
                                    {
                                        foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                                        {
                                            IngressoUscite mTemp2 = new IngressoUscite();
                                            mTemp2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].NacPrg[iNasPrg].CommonLinePrg.Zona;
                                            mTemp2.loopModulo = icNum;
                                            mTemp2.loopOnModulo = 0;
                                            mTemp2.indice = iNasPrg;
                                            mTemp2.tipo = 2;
                                            mTemp2.protocollo = 0;
                                            mTemp2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].NacsModule[icNum].NacPrg[iNasPrg].CommonLinePrg.Type;
                                            mTemp2.gruppo = -1;
                                            // Same six-field match as for loop devices, using the
                                            // NAC fields set above.
                                            if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                            {
                                                mTemp2.gruppo = indGruppi;
                                                Uscite.Add(mTemp2);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //IO16
            if ((FiltroModulo == "4") || (FiltroModulo == ""))
            {
                // Four IO16 boards are scanned, with sixteen lines each.
                for (byte iIO16 = 0; iIO16 < 4; iIO16++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (byte iIO16Prg = 0; iIO16Prg < 16; iIO16Prg++)
                        {
                            // Only the zone and module filters apply to IO16 lines; filtroType is
                            // not checked.
                            if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16].LinePrg[iIO16Prg].Zona)) && ((indiceModulo == "") || Convert.ToInt32(indiceModulo) == iIO16))
                            {
                                // Only lines whose Type is 0 are listed. tipoDevice is therefore
                                // always 0 for IO16 entries.
                                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16].LinePrg[iIO16Prg].Type == 0)
                                {
                                    IngressoUscite mTemp = new IngressoUscite();
                                    mTemp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16].LinePrg[iIO16Prg].Zona;
                                    mTemp.loopModulo = iIO16;
                                    mTemp.loopOnModulo = 0;
                                    mTemp.indice = iIO16Prg;
                                    // tipo 4 marks an IO16 line, with indice the line number 0–15.
                                    mTemp.tipo = 4;
                                    mTemp.protocollo = 0;
                                    mTemp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16].LinePrg[iIO16Prg].Type;
                                    mTemp.gruppo = -1;

                                    UsciteNOGruppo.Add(mTemp);

                                    foreach (var indGruppi in indiceGruppi)
                                    {
                                        foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                                        {
                                            IngressoUscite mTemp2 = new IngressoUscite();
                                            mTemp2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16].LinePrg[iIO16Prg].Zona;
                                            mTemp2.loopModulo = iIO16;
                                            mTemp2.loopOnModulo = 0;
                                            mTemp2.indice = iIO16Prg;
                                            mTemp2.tipo = 4;
                                            mTemp2.protocollo = 0;
                                            mTemp2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].IOModule16[iIO16].LinePrg[iIO16Prg].Type;
                                            mTemp2.gruppo = -1;
                                            if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                            {
                                                mTemp2.gruppo = indGruppi;
                                                Uscite.Add(mTemp2);
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Relè
            if ((FiltroModulo == "3") || (FiltroModulo == ""))
            {
                // Sixteen relay boards are scanned, with four relays each. Every relay passing the
                // zone and module filters is listed, with no line type restriction and no
                // filtroType check.
                for (byte iRele = 0; iRele < 16; iRele++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iRele].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (byte iRelePrg = 0; iRelePrg < 4; iRelePrg++)
                        {
                            if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iRele].RelePrg[iRelePrg].Zona)) && ((indiceModulo == "") || Convert.ToInt32(indiceModulo) == iRele))
                            {
                                IngressoUscite mTemp = new IngressoUscite();
                                mTemp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iRele].RelePrg[iRelePrg].Zona;
                                mTemp.loopModulo = iRele;
                                mTemp.loopOnModulo = 0;
                                mTemp.indice = iRelePrg;
                                // tipo 3 marks a relay. tipoDevice copies the relay's own Type, so
                                // a group entry must carry the same value to match.
                                mTemp.tipo = 3;
                                mTemp.protocollo = 0;
                                mTemp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iRele].RelePrg[iRelePrg].Type;
                                mTemp.gruppo = -1;

                                UsciteNOGruppo.Add(mTemp);
                                foreach (var indGruppi in indiceGruppi)
                                {
                                    foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                                    {
                                        IngressoUscite mTemp2 = new IngressoUscite();
                                        mTemp2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iRele].RelePrg[iRelePrg].Zona;
                                        mTemp2.loopModulo = iRele;
                                        mTemp2.loopOnModulo = 0;
                                        mTemp2.indice = iRelePrg;
                                        mTemp2.tipo = 3;
                                        mTemp2.protocollo = 0;
                                        mTemp2.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].RelayModule[iRele].RelePrg[iRelePrg].Type;
                                        mTemp2.gruppo = -1;
                                        if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                        {
                                            mTemp2.gruppo = indGruppi;
                                            Uscite.Add(mTemp2);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Psu Aux
            if ((FiltroModulo == "5") || (FiltroModulo == ""))
            {
                // Four PSU boards are scanned, with three outputs each read from their NacPrg
                // entries. Only the zone and module filters apply.
                for (byte iPsuNum = 0; iPsuNum < 4; iPsuNum++)
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iPsuNum].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        for (byte iPsuPrg = 0; iPsuPrg < 3; iPsuPrg++)
                        {
                            if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iPsuNum].NacPrg[iPsuPrg].CommonLinePrg.Zona)) && ((indiceModulo == "") || Convert.ToInt32(indiceModulo) == iPsuNum))
                            {
                                IngressoUscite mTemp = new IngressoUscite();
                                mTemp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iPsuNum].NacPrg[iPsuPrg].CommonLinePrg.Zona;
                                mTemp.loopModulo = iPsuNum;
                                mTemp.loopOnModulo = 0;
                                mTemp.indice = iPsuPrg;
                                // tipo 5 marks a PSU auxiliary output, with indice 0–2.
                                mTemp.tipo = 5;
                                mTemp.protocollo = 0;
                                // tipoDevice is fixed at 1 and not read from configuration, so a
                                // group entry matches only if its commontype_OUT is 1.
                                mTemp.tipoDevice = 1;
                                mTemp.gruppo = -1;

                                UsciteNOGruppo.Add(mTemp);
                                foreach (var indGruppi in indiceGruppi)
                                {
                                    foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                                    {
                                        IngressoUscite mTemp2 = new IngressoUscite();
                                        mTemp2.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].PSUModule[iPsuNum].NacPrg[iPsuPrg].CommonLinePrg.Zona;
                                        mTemp2.loopModulo = iPsuNum;
                                        mTemp2.loopOnModulo = 0;
                                        mTemp2.indice = iPsuPrg;
                                        mTemp2.tipo = 5;
                                        mTemp2.protocollo = 0;
                                        mTemp2.tipoDevice = 1;
                                        mTemp2.gruppo = -1;
                                        if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                        {
                                            mTemp2.gruppo = indGruppi;
                                            Uscite.Add(mTemp2);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            //Remota e Extinguish

            if ((FiltroModulo == "8") || (FiltroModulo == ""))
            {
                // Each of the 24 enrolled extinguish boards gives a single entry. The zone, module
                // and type filters are not applied, so with FiltroModulo "" these entries appear
                // even when filtroZona is set.
                for (byte iEx = 0; iEx < 24; iEx++)
                {
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Extinguish[iEx].BoardCfg.BoardCfg_Flags.Enrolled == 1))
                    {
                        IngressoUscite mTemp = new IngressoUscite();
                        // cabinet is set to the fixed value 65535 and not to a zone read from
                        // configuration.
                        mTemp.cabinet = 65535;
                        mTemp.loopModulo = iEx;
                        mTemp.loopOnModulo = 0;
                        mTemp.indice = 0;
                        // tipo 27 with indice 0. A group entry matches only on Modulo_OUT equal to
                        // the board number 0–23 and zeros in the other fields.
                        mTemp.tipo = 27;
                        mTemp.protocollo = 0;
                        mTemp.tipoDevice = 0;
                        mTemp.gruppo = -1;
                        UsciteNOGruppo.Add(mTemp);  
                        foreach (var indGruppi in indiceGruppi)
                        {
                            foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                            {
                                IngressoUscite mTemp2 = new IngressoUscite();
                                mTemp2.cabinet = 65535;
                                mTemp2.loopModulo = iEx;
                                mTemp2.loopOnModulo = 0;
                                mTemp2.indice = 0;
                                mTemp2.tipo = 27;
                                mTemp2.protocollo = 0;
                                mTemp2.tipoDevice = 0;
                                mTemp2.gruppo = -1;
                                // Same six-field match; only the board number varies between
                                // candidates.
                                if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                {
                                    mTemp2.gruppo = indGruppi;
                                    Uscite.Add(mTemp2);
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // "50" selects the LAN board. As with extinguish, the zone, module and type filters
            // are not applied.
            if ((FiltroModulo == "50") || (FiltroModulo == ""))
            {
                // Nothing in this section is listed unless the node's LAN board is enrolled.
                if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.BoardCfg.BoardCfg_Flags.Enrolled == 1)
                {
                    //LAN
                    for (var lanNum = 0; lanNum < _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber; lanNum += 1)
                    {
                        // One entry per remote evacuation zone, with indice running from 0 to
                        // ZoneNumber - 1. For example, ZoneNumber 3 gives indice 0, 1 and 2, and
                        // ZoneNumber 0 gives none.
                        IngressoUscite mTemp = new IngressoUscite();
                        mTemp.cabinet = 65535;
                        mTemp.loopModulo = 0;
                        mTemp.loopOnModulo = 0;
                        mTemp.indice = lanNum;
                        // tipo 50 marks a LAN zone output. The module and loop fields are fixed at
                        // 0, so matching depends on indice alone.
                        mTemp.tipo = 50;
                        mTemp.protocollo = 0;
                        mTemp.tipoDevice = 0;
                        mTemp.gruppo = -1;
                        UsciteNOGruppo.Add(mTemp);
                        foreach (var indGruppi in indiceGruppi)
                        {
                            foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                            {
                                IngressoUscite mTemp2 = new IngressoUscite();
                                mTemp2.cabinet = 65535;
                                mTemp2.loopModulo = 0;
                                mTemp2.loopOnModulo = 0;
                                mTemp2.indice = lanNum;
                                mTemp2.tipo = 50;
                                mTemp2.protocollo = 0;
                                mTemp2.tipoDevice = 0;
                                mTemp2.gruppo = -1;
                                // A group entry matches a LAN zone only when its indice_OUT equals
                                // the zone index and its other fields are zero.
                                if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                {
                                    mTemp2.gruppo = indGruppi;
                                    Uscite.Add(mTemp2);
                                    break;
                                }
                            }
                        }
                    }

                    // One extra entry is added when RemoteEvacPrg.Type is not 2 and at least one
                    // zone exists. For example, ZoneNumber 3 with Type 1 gives three tipo 50
                    // entries plus one tipo 51 entry. Type 2 or ZoneNumber 0 gives no tipo 51
                    // entry.
                    if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.Type != 2) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Lan.RemoteEvacPrg.ZoneNumber > 0))
                    {
                        //Operatore NO SLAVE NO END DEVICE
                        IngressoUscite mTemp = new IngressoUscite();
                        mTemp.cabinet = 65535;
                        mTemp.loopModulo = 0;
                        mTemp.loopOnModulo = 0;
                        mTemp.indice = 0;
                        // tipo 51 always uses indice 0, so each call lists at most one such
                        // output.
                        mTemp.tipo = 51;
                        mTemp.protocollo = 0;
                        mTemp.tipoDevice = 0;
                        mTemp.gruppo = -1;
                        UsciteNOGruppo.Add(mTemp);
                        foreach (var indGruppi in indiceGruppi)
                        {
                            foreach (var G in _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MyGrupList[indGruppi].GroupOUT)
                            {
                                IngressoUscite mTemp2 = new IngressoUscite();
                                mTemp2.cabinet = 65535;
                                mTemp2.loopModulo = 0;
                                mTemp2.loopOnModulo = 0;
                                mTemp2.indice = 0;
                                mTemp2.tipo = 51;
                                mTemp2.protocollo = 0;
                                mTemp2.tipoDevice = 0;
                                mTemp2.gruppo = -1;
                                // Same six-field match; only a group entry with A_tipo_OUT 51 and
                                // all other fields zero selects this output.
                                if ((G.A_tipo_OUT == mTemp2.tipo) && (G.indice_OUT == mTemp2.indice) && (G.Modulo_OUT == mTemp2.loopModulo) && (G.Loop_OUT == mTemp2.loopOnModulo) && (G.protocollo_OUT == mTemp2.protocollo) && (G.commontype_OUT == mTemp2.tipoDevice))
                                {
                                    mTemp2.gruppo = indGruppi;
                                    Uscite.Add(mTemp2);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
