/*
 * Builds candidate BACnet object lists (binary output, binary input and zone entries) from the
 * panel configuration held in _Ram_Globale, driven by combo box events on this control. A module
 * or panel selection is turned into a block code, dispatched by BLOCK_ constant ranges to one of
 * the Aggiungi methods, and the resulting list is shown in a grid. Zone candidates take a longer
 * path: CaricaIngressiUscite scans the configured devices into the shared Ingresso list under
 * filter fields, CaricaDeviceinZona turns that into per-zone counts in devInZona, and AggiungiZone
 * keeps the zones whose count is nonzero. The fields filtro, Ingresso, devInZona and the
 * MyBacnet_*App lists are shared state that these handlers overwrite on each call.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    public partial class ucBacnet : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Produces three fixed entries of Type 0xF0 with Counter 0, 2 and 3, each labelled from
        /// the global string table. Cluster, Nac and the Panel argument do not decide the stored
        /// panel, because the BO panel combo overwrites it.
        /// </summary>
        public void AggiungiAction(byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_bo> MyBacnet_boApp)
        {
            // The list is cleared first, so after the call it holds only the entries built here,
            // and the caller's list object passed by ref is reused rather than replaced.
            MyBacnet_boApp.Clear();
            T_Bacnet_bo temp = new T_Bacnet_bo();
            // ACTION
            temp.Type = 0xF0;
            temp.Counter = 0;
            temp.Panel = Panel;
            // The stored panel comes from cmbPanelBO. A null SelectedValue or a value that does
            // not fit a byte throws here; the BO module handler catches and discards that
            // exception.
            byte TempPanel = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
            temp.Panel = TempPanel;

            // The label is looked up through CercaStringa, with a different fixed index for each
            // of the three entries.
            temp.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 108, true);
            // The duplicate scan only compares against entries already added during this call,
            // since the list was cleared at the start.
            bool Esiste = false;
            foreach (T_Bacnet_bo MyElem in MyBacnet_boApp)
                if (MyElem.Equals(temp))
                {
                    Esiste = true;
                    break;
                }
            if (!Esiste) MyBacnet_boApp.Add(temp);
            temp = new T_Bacnet_bo();
            // ON
            temp.Type = 0xF0;
            temp.Counter = 2;
            temp.Panel = Panel;
            TempPanel = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
            temp.Panel = TempPanel;

            temp.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 109, true);
            Esiste = false;
            foreach (T_Bacnet_bo MyElem in MyBacnet_boApp)
                if (MyElem.Equals(temp))
                {
                    Esiste = true;
                    break;
                }
            if (!Esiste) MyBacnet_boApp.Add(temp);
            temp = new T_Bacnet_bo();
            // OFF
            temp.Type = 0xF0;
            temp.Counter = 3;
            temp.Panel = Panel;
            TempPanel = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
            temp.Panel = TempPanel;

            temp.Label = StringheFunct.CercaStringa(241, _DatiGlobali.StringheGlobali, 110, true);
            Esiste = false;
            foreach (T_Bacnet_bo MyElem in MyBacnet_boApp)
                if (MyElem.Equals(temp))
                {
                    Esiste = true;
                    break;
                }
            if (!Esiste) MyBacnet_boApp.Add(temp);
        }

        /// <summary>
        /// Adds one entry, of Type 0x88, for each line of the given 16-line IO block that passes
        /// the enrolled bit test and whose Type is 0. Lines before Nac are skipped. The callers in
        /// this file pass 0, so all 16 lines are checked.
        /// </summary>
        public void Aggiungi16IO(byte Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_bo> MyBacnet_boApp)
        {
            // The list is emptied first, so only lines of this one block end up in it.
            MyBacnet_boApp.Clear();
            for (int j = Nac; j < 16; j++)
            {
                // Enrollment here is a bit test on Flags.Enrolled, made with
                // AnchiseFunction.IsBitSet and argument 4, rather than the == 1 test that board
                // flags get elsewhere in this file.
                if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[j].Flags.Enrolled, 4))
                {
                    if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[Block].LinePrg[j].Type == 0)
                    {
                        T_Bacnet_bo temp = new T_Bacnet_bo();
                        temp.Type = 0x88;
                        temp.Counter = Convert.ToByte(Block * 16 + j);
                        temp.Panel = Panel;
                        byte TempPanel = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                        temp.Panel = TempPanel;
                        // The label is copied from the IO line's own configuration, not from the
                        // string table.
                        temp.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].IOModule16[Block].LinePrg[j].Label;
                        bool Esiste = false;
                        foreach (T_Bacnet_bo MyElem in MyBacnet_boApp)
                            if (MyElem.Equals(temp))
                            {
                                Esiste = true;
                                break;
                            }
                        if (!Esiste) MyBacnet_boApp.Add(temp);
                    }
                }
            }
        }

        /// <summary>
        /// Adds at most one entry, of Type 0x8a, for the whole extinguishing block, and only when
        /// the block's board flag Enrolled equals 1. Counter is the block index itself. If the
        /// board is not enrolled, the list is left empty.
        /// </summary>
        public void AggiungiExtinguish(byte Block, byte Cluster, byte Panel, byte Nac, ref List<T_Bacnet_bo> MyBacnet_boApp)
        {
            MyBacnet_boApp.Clear();

            if (_Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[Block].BoardCfg.BoardCfg_Flags.Enrolled == 1)
            {
                T_Bacnet_bo temp = new T_Bacnet_bo();
                temp.Type = 0x8a;
                temp.Counter = Convert.ToByte(Block);
                temp.Panel = Panel;
                byte TempPanel = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                temp.Panel = TempPanel;
                temp.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Extinguish[Block].Label;
                bool Esiste = false;
                foreach (T_Bacnet_bo MyElem in MyBacnet_boApp)
                    if (MyElem.Equals(temp))
                    {
                        Esiste = true;
                        break;
                    }
                if (!Esiste) MyBacnet_boApp.Add(temp);
            }
        }



        #region Eventi Gestione Cambio Filtri

        /// <summary>
        /// Stores the committed value in the shared field filtro and then refills the object type
        /// combo that belongs to the sender's Tag. A null SelectedValue leaves filtro at whatever
        /// an earlier handler set.
        /// </summary>
        private void cmbFiltroEventi_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (cmb.SelectedValue != null)
                filtro = Convert.ToByte(cmb.SelectedValue.ToString());

            // A zero value is replaced by 1, the same coercion that the panel handlers below apply
            // to their selection.
            if (filtro == 0)
            {
                filtro = 1;
            }

            // Without a Tag, filtro is still updated, but no dependent combo is refilled. The Tag
            // strings "LSP", "BO" and "BI" choose between the three fill routines.
            if (cmb.Tag == null) return;
            if (cmb.Tag.ToString() == "LSP")
                RiempiComboTipoModuli(ref cmbTipoObj, filtro);
            else if (cmb.Tag.ToString() == "BO")
                RiempiComboTipoModuliBo(ref cmbTipoObjBO, filtro);
            else if (cmb.Tag.ToString() == "BI")
                RiempiComboTipoModuliBi(ref cmbTipoObjBI, filtro);
        }
        #endregion


        #region Eventi Grid

        /// <summary>
        /// Handling DataError with an empty body stops the DataGridView from showing its default
        /// error dialog when a cell value cannot be formatted or parsed.
        /// </summary>
        private void dgPanel_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Picks the module combo to fill from the sender's Tag, then fills it with
        /// RiempiComboModuli, passing the committed type value together with the current filtro.
        /// 720 and 738 are the same values that the BO module handler treats as its terminal tipo
        /// cases.
        /// </summary>
        private void cmbTipoObj_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // cmbx starts as the sender itself, so a Tag matching none of the three strings makes
            // the type combo the fill target.
            ComboBox cmbx = (ComboBox)sender;
            if (cmb.Tag.ToString() == "LSP")
                cmbx = cmbModuli;
            else if (cmb.Tag.ToString() == "BO")
                cmbx = cmbModuliBo;
            else if (cmb.Tag.ToString() == "BI")
                cmbx = cmbModuliBi;

            if (cmb.SelectedValue != null)
            {
                // Only the listed string values cause a refill. Any other selected value leaves
                // the target combo unchanged. For example, "168" calls RiempiComboModuli(ref cmbx,
                // filtro, 168).
                switch (cmb.SelectedValue.ToString())
                {
                    case "0":
                        RiempiComboModuli(ref cmbx, filtro, 0);
                        break;
                    case "32":
                        RiempiComboModuli(ref cmbx, filtro, 32);
                        break;
                    case "64":
                        RiempiComboModuli(ref cmbx, filtro, 64);
                        break;
                    case "96":
                        RiempiComboModuli(ref cmbx, filtro, 96);
                        break;
                    case "128":
                        RiempiComboModuli(ref cmbx, filtro, 128);
                        break;
                    case "168":
                        RiempiComboModuli(ref cmbx, filtro, 168);
                        break;
                    case "240":
                        RiempiComboModuli(ref cmbx, filtro, 240);
                        break;
                    case "720":
                        RiempiComboModuli(ref cmbx, filtro, 720);
                        break;
                    case "738":
                        RiempiComboModuli(ref cmbx, filtro, 738);
                        break;
                }
            }
        }

        private void dgAzioni_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        private void dgAzioni_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void cmbCamera_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// The order matters. The current selection is added to MyBacnet_lsp first, dgLSP is then
        /// redrawn from that list, and finally the cmbModuli handler is re-run, as if the user had
        /// committed the same choice again, so the candidate grid is rebuilt.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AggiungiLSP();
            RiempiGridObjToAddLSP(ref dgLSP, MyBacnet_lsp, 0);
            cmbModuli_SelectionChangeCommitted(cmbModuli, new EventArgs());
        }

        /// <summary>
        /// The selected panel is stored in the shared filtro, overwriting any value the filter
        /// combo set, and is used to rebuild the candidate zone grid.
        /// </summary>
        private void cmbPanelLSZ_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                filtro = Convert.ToByte(cmbPanelLSZ.SelectedValue.ToString());
                // Panel 0 is treated as panel 1 before zones are looked up.
                if (filtro == 0)
                    filtro = 1;
                // AggiungiZone takes the cluster from _A[0]. It fills MyBacnet_lszApp, which is
                // then shown in dgObjectLSZ with the mode argument 1.
                AggiungiZone(Convert.ToByte(_A[0]), filtro, ref MyBacnet_lszApp);
                RiempiGridObjToAddLSZ(ref dgObjectLSZ, MyBacnet_lszApp, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills devInZona so that AggiungiZone can tell which zone indexes have anything in them,
        /// since it only tests for a count above zero. The array is reallocated on every call, so
        /// counts from a previous panel do not carry over.
        /// </summary>
        private void CaricaDeviceinZona(byte Panel)
        {
            // 1000 slots cover zone indexes 0 to 999 in the general branch. The other branch uses
            // only indexes 0 to 70.
            devInZona = new int[1000];
            // CASO GENERALE DEI PANNELLI
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                // Each zone runs a full CaricaIngressiUscite scan with no module filter, so the
                // count stored for it is the number of matching devices. That count also depends
                // on the filter fields filtroOggetto, filtroLoop, indiceModulo and filtroType. If
                // filtroOggetto is not "1", the scan adds nothing and every count stays 0.
                for (int i = 0; i < 1000; i++)
                {
                    CaricaIngressiUscite("", i.ToString(), Panel);
                    devInZona[i] = Ingresso.Count;
                }
            }
            // PER IL MICRO
            else if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO == "PRAESIDIA-MICRO")
            {
                // In the MODELLO branch, indexes 0 to 70 are terminal positions rather than zone
                // numbers.
                for (byte i = 0; i < 71; i++)
                {
                    bool lok = false;
                    // Indexes 0 to 10 are always considered. Each further group of 15 indexes
                    // (11–25, 26–40, 41–55 and 56–70) is considered only when the matching
                    // ExpansionPrgs slot, 0 to 3, has a Type other than 0.
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                        lok = true;
                    else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        lok = true;
                    else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        lok = true;
                    else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                        lok = true;
                    else if (i < 11)
                        lok = true;


                    if (lok)
                    {
                        // Only terminals whose configured type equals 3 are counted.
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == 3)
                        {
                            // From index 11 onward the stored indice is shifted down by one. For
                            // example, i = 26 gives indice 25, while i = 5 stays 5.
                            int xx = i;
                            if (i >= 11)
                                xx = i - 1;
                            IngressoUscite temp = new IngressoUscite();
                            temp.cabinet = 0;
                            temp.loopModulo = 0;
                            temp.loopOnModulo = 0;
                            temp.indice = xx;
                            temp.tipo = 1;
                            temp.protocollo = 0;
                            temp.tipoDevice = 0;
                            Ingresso.Add(temp);
                            // Ingresso is not cleared in this branch, so the stored value is the
                            // running list size after the add. It is always at least 1 for an
                            // accepted terminal, which is all that AggiungiZone checks.
                            devInZona[i] = Ingresso.Count;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds Ingresso from the panel's enrolled hardware, keeping entries that match the
        /// filters. The module filter "" means all kinds, and "1" to "5" select one kind; the same
        /// number is stored in tipo. The zone filter, also "", is parsed with Convert.ToUInt16 for
        /// every candidate, so a non-numeric value throws. Nothing at all is added unless the field
        /// filtroOggetto is "1".
        /// </summary>
        public void CaricaIngressiUscite(string FiltroModulo, string filtroZona, byte Panel)
        {
            Ingresso.Clear();
            if (filtroOggetto == "1")
            {
                if (FiltroModulo == "1" || FiltroModulo == "")
                {
                    // There are 8 loop modules, each with 2 loops of 241 device slots. Only
                    // modules whose board flag Enrolled equals 1 are scanned.
                    for (byte j = 0; j < 8; j++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int i = 0; i < 2; i++)
                            {
                                // The last character of filtroLoop is parsed as the loop index, so
                                // a value ending in 1 keeps only loop 1. An empty filtroLoop keeps
                                // both loops.
                                if ((filtroLoop == "") || ((Convert.ToInt32(filtroLoop.Substring(filtroLoop.Length - 1, 1)) == i)))
                                {
                                    for (int z = 0; z < 241; z++)
                                    {
                                        //
                                        // Se è Enrolled
                                        if (AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[j].LoopPrg[i].Device[z].CommonLinePrg.Flags.Enrolled, 4))
                                        {
                                            //
                                            // filtro sulla zona, se corretto mostro altrimenti nulla
                                            if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[j].LoopPrg[i].Device[z].CommonLinePrg.Zona))
                                                && ((indiceModulo == "") || (Convert.ToInt32(indiceModulo) == j))
                                                && (filtroType == ""))
                                            {
                                                // Loop devices are the only entries that also record
                                                // the loop's protocol. They are added only when
                                                // filtroType is empty, because the condition above
                                                // requires it.
                                                IngressoUscite temp = new IngressoUscite();
                                                temp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[j].BoardCfg.SLot;
                                                temp.loopModulo = j;
                                                temp.loopOnModulo = i;
                                                temp.indice = z;
                                                temp.tipo = 1;
                                                temp.protocollo = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[j].LoopPrg[i].Type;
                                                temp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].LoopModulePrg[j].LoopPrg[i].Device[z].CommonLinePrg.Type;
                                                Ingresso.Add(temp);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // NAC outputs, 16 modules of 4 each, are skipped whenever a loop filter is set.
                // Unlike loop devices, they can be narrowed by filtroType, which is compared to
                // each line's Type.
                if ((FiltroModulo == "2" || FiltroModulo == "") && filtroLoop == "")
                {
                    for (byte j = 0; j < 16; j++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[j].NacPrg[i].CommonLinePrg.Zona))
                                && ((indiceModulo == "") || (Convert.ToInt32(indiceModulo) == j))
                                && ((filtroType == "") || (Convert.ToInt32(filtroType) == _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[j].NacPrg[i].CommonLinePrg.Type)))
                                {
                                    IngressoUscite temp = new IngressoUscite();
                                    temp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[j].BoardCfg.SLot;
                                    temp.loopModulo = j;
                                    temp.loopOnModulo = 0;
                                    temp.indice = i;
                                    temp.tipo = 2;
                                    temp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].NacsModule[j].NacPrg[i].CommonLinePrg.Type;
                                    Ingresso.Add(temp);
                                }
                            }
                        }
                    }
                }
                // 16-line IO modules, 4 blocks of 16 lines, are also skipped under a loop filter.
                // They honour the zone and module-index filters, but not filtroType.
                if ((FiltroModulo == "4" || FiltroModulo == "") && filtroLoop == "")
                {
                    for (byte j = 0; j < 4; j++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                if (((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].LinePrg[i].Zona))
                                    && ((indiceModulo == "") || (Convert.ToInt32(indiceModulo) == j)))
                                {
                                    IngressoUscite temp = new IngressoUscite();
                                    temp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].BoardCfg.SLot;
                                    temp.loopModulo = j;
                                    temp.loopOnModulo = 0;
                                    temp.indice = i;
                                    temp.tipo = 4;
                                    temp.tipoDevice = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].IOModule16[j].LinePrg[i].Type;
                                    Ingresso.Add(temp);
                                }
                            }
                        }
                    }
                }

                // Relay outputs, 16 modules of 4, are included even when a loop filter is set, and
                // they ignore indiceModulo and filtroType. tipoDevice is not assigned, so it keeps
                // its default value.
                if (FiltroModulo == "3" || FiltroModulo == "") // R.E.L.E' 
                {
                    for (byte j = 0; j < 16; j++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                if ((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[j].RelePrg[i].Zona))
                                {
                                    IngressoUscite temp = new IngressoUscite();
                                    temp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].RelayModule[j].BoardCfg.SLot;
                                    temp.loopModulo = j;
                                    temp.loopOnModulo = 0;
                                    temp.indice = i;
                                    temp.tipo = 3;
                                    Ingresso.Add(temp);
                                }
                            }
                        }
                    }
                }

                // Power supply lines, 4 modules of 3, follow the same rules as relays: only the
                // zone filter applies, and tipoDevice is left at its default.
                if (FiltroModulo == "5" || FiltroModulo == "") // PSU 
                {
                    for (byte j = 0; j < 4; j++)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[j].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                        {
                            for (int i = 0; i < 3; i++)
                            {
                                if ((filtroZona == "") || (Convert.ToUInt16(filtroZona) == _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[j].NacPrg[i].CommonLinePrg.Zona))
                                {
                                    IngressoUscite temp = new IngressoUscite();
                                    temp.cabinet = _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].PSUModule[j].BoardCfg.SLot;
                                    temp.loopModulo = j;
                                    temp.loopOnModulo = 0;
                                    temp.indice = i;
                                    temp.tipo = 5;
                                    Ingresso.Add(temp);
                                }
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the zone candidate list for one panel. It depends on CaricaDeviceinZona running
        /// first, which it calls itself, because entries are created only where devInZona is
        /// greater than zero.
        /// </summary>
        public void AggiungiZone(byte Cluster, byte Panel, ref List<T_Bacnet_lsz> MyBacnet_lszApp)
        {
            MyBacnet_lszApp.Clear();
            CaricaDeviceinZona(Panel);
            // PER IL CASO GENERALE
            if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].MODELLO != "PRAESIDIA-MICRO")
            {
                // In the general case, each zone index with at least one matching device becomes
                // an entry whose Zona is that index and whose label comes from the panel's Zone
                // table.
                for (int i = 0; i < 1000; i++)
                {
                    if (devInZona[i] > 0)
                    {
                        T_Bacnet_lsz tempZ = new T_Bacnet_lsz();
                        tempZ.Zona = Convert.ToUInt16(i);
                        tempZ.Panel = Panel;
                        // As in the BO builders, the stored panel is taken from the LSZ panel
                        // combo, replacing the Panel argument.
                        byte TempPanel = Convert.ToByte(cmbPanelLSZ.SelectedValue.ToString());

                        tempZ.Panel = TempPanel;
                        tempZ.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].Zone[i].Label;
                        bool Esiste = false;
                        foreach (T_Bacnet_lsz MyElem in MyBacnet_lszApp)
                            if (MyElem.Equals(tempZ))
                            {
                                Esiste = true;
                                break;
                            }
                        if (!Esiste) MyBacnet_lszApp.Add(tempZ);
                    }
                }
            }
            else // PER IL MICRO
            {
                // This branch repeats the expansion-slot and type-3 checks from
                // CaricaDeviceinZona, so devInZona is read at the same index i that was used when
                // the counts were filled.
                for (byte i = 0; i < 71; i++)
                {
                    bool lok = false;
                    if (i >= 11 && i <= 25 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[0].Type != 0)
                        lok = true;
                    else if (i >= 26 && i <= 40 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[1].Type != 0)
                        lok = true;
                    else if (i >= 41 && i <= 55 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[2].Type != 0)
                        lok = true;
                    else if (i >= 56 && i <= 70 && _Ram_Globale.LanCluster[_A[0]].Nodo[Panel].ExpansionPrgs[3].Type != 0)
                        lok = true;
                    else if (i < 11)
                        lok = true;


                    if (lok)
                    {
                        if (_Ram_Globale.LanCluster[_A[0]].Nodo[Panel].TerminalCfg.type[i] == 3)
                        {
                            int xx = i;
                            if (i >= 11)
                                xx = i - 1;
                            if (devInZona[i] > 0)
                            {
                                T_Bacnet_lsz tempZ = new T_Bacnet_lsz();
                                // Zona takes the shifted value rather than i. For example,
                                // terminal index 26 becomes Zona 25. The label comes from
                                // TerminalPrg at the unshifted index i.
                                tempZ.Zona = Convert.ToUInt16(xx);
                                tempZ.Panel = Panel;
                                byte TempPanel = Convert.ToByte(cmbPanelLSZ.SelectedValue.ToString());

                                tempZ.Panel = TempPanel;
                                tempZ.Label = _Ram_Globale.LanCluster[Cluster].Nodo[Panel].TerminalPrg[i].CommonLinePrg.Label;
                                bool Esiste = false;
                                foreach (T_Bacnet_lsz MyElem in MyBacnet_lszApp)
                                    if (MyElem.Equals(tempZ))
                                    {
                                        Esiste = true;
                                        break;
                                    }
                                if (!Esiste) MyBacnet_lszApp.Add(tempZ);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like btnAdd for zones. AggiungiLSZ updates MyBacnet_lsz, dgLSZ is redrawn from it,
        /// and re-running the panel handler rebuilds the candidate zone grid for the same panel.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            AggiungiLSZ();
            RiempiGridObjToAddLSZ(ref dgLSZ, MyBacnet_lsz, 0);
            cmbPanelLSZ_SelectionChangeCommitted(cmbPanelLSZ, new EventArgs());
        }

        private void splitContainerPanel_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Turns the committed module value into a block code and dispatches it to a builder by
        /// BLOCK_ range. Subtracting the range's base gives the module index within that kind. The
        /// result always lands in MyBacnet_boApp and is shown in dgObjectBO.
        /// </summary>
        private void cmbModuliBo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                byte OGGETTO = 0;
                int tipo = 0;
                // A value that parses as a byte is a block code. A larger value, such as 720 or
                // 738, is kept in tipo, and OGGETTO becomes 0xFF so that the terminal branches can
                // be reached.
                if (Byte.TryParse(cmbModuliBo.SelectedValue.ToString(), out OGGETTO))
                {
                }
                else
                {
                    tipo = Convert.ToInt32(cmbModuliBo.SelectedValue.ToString());
                    OGGETTO = 0xFF;
                }
                byte Panel = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                // Panel 0 is coerced to 1, as in the other panel handlers.
                if (Panel == 0)
                    Panel = 1;
                if ((OGGETTO < AnchiseFunction.BLOCK_NAC_MODULE_BASE))
                {
                    byte NumMod = 0;
                    byte NumMod1 = 0;
                    byte Channel = 0;
                    if (OGGETTO != 0xFF)
                    {
                        // Codes below the NAC base address a loop by pairs: module = code / 2 and
                        // channel = code % 2. For example, code 5 gives module 2, channel 1.
                        NumMod = Convert.ToByte((Convert.ToByte(OGGETTO) / 2));
                        NumMod1 = Convert.ToByte(NumMod + 1);
                        Channel = Convert.ToByte((Convert.ToByte(OGGETTO) % 2));
                    }

                    AggiungiPoint(NumMod, Channel,Convert.ToByte(_A[0]), Panel, ref MyBacnet_boApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_PSU_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    AggiungiNac(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_boApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                    AggiungiPsu(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_boApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_RELE_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_Extinguish_MODULE_BASE);
                    AggiungiExtinguish(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_boApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_16_IO_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    AggiungiRele(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_boApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_HORNET))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    Aggiungi16IO(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_boApp);
                }
                else if ((tipo == 720)) // Terminali Locali
                {
                    AggiungiTERMINALI_L(tipo, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_boApp);
                }
                else if ((tipo == 738))
                {
                    AggiungiTERMINALI_T(tipo, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_boApp);
                }
                 else if  ((OGGETTO == AnchiseFunction.BLOCK_ACTION))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_ACTION);
                    Panel = Convert.ToByte(cmbPanelBO.SelectedValue.ToString());
                    if (Panel == 0)
                        Panel = 1;
                    // AggiungiAction takes the panel for its entries from cmbPanelBO itself, so
                    // the Panel passed here does not decide what is stored.
                    AggiungiAction(Convert.ToByte(_A[0]), Panel, 0 , ref MyBacnet_boApp);
                }
                // The grid is refreshed whichever branch ran, including when none matched. Any
                // exception raised earlier skips the refresh and is discarded.
                RiempiGridObjToAddBO(ref dgObjectBO, MyBacnet_boApp, 1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Uses the same range dispatch as the BO handler, but for MyBacnet_biApp and dgObjectBI.
        /// Convert.ToByte is used instead of TryParse, so a value above 255 throws, and that
        /// exception is discarded. For this reason there are no terminal branches here.
        /// </summary>
        private void cmbModuliBi_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                byte OGGETTO = Convert.ToByte(cmbModuliBi.SelectedValue.ToString());
                byte Panel = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                if (Panel == 0)
                    Panel = 1; ;
                if (OGGETTO < AnchiseFunction.BLOCK_NAC_MODULE_BASE)
                {
                    byte NumMod = 0;
                    byte NumMod1 = 0;
                    byte Channel = 0;
                    if (OGGETTO != 0xFF)
                    {
                        // The same pair split applies as for BO: code 5 gives module 2 and channel
                        // 1.
                        NumMod = Convert.ToByte((Convert.ToByte(OGGETTO) / 2));
                        NumMod1 = Convert.ToByte(NumMod + 1);
                        Channel = Convert.ToByte((Convert.ToByte(OGGETTO) % 2));
                    }

                    AggiungiPoint(NumMod, Channel, Convert.ToByte(_A[0]), Panel, ref MyBacnet_biApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_NAC_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_PSU_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_NAC_MODULE_BASE);
                    AggiungiNac(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_biApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_PSU_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_Extinguish_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_PSU_MODULE_BASE);
                    AggiungiPsu(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_biApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_Extinguish_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_RELE_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_Extinguish_MODULE_BASE);
                    AggiungiExtinguish(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_biApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_RELE_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_16_IO_MODULE_BASE))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_RELE_MODULE_BASE);
                    AggiungiRele(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_biApp);
                }
                else if ((OGGETTO >= AnchiseFunction.BLOCK_16_IO_MODULE_BASE) && (OGGETTO < AnchiseFunction.BLOCK_HORNET))
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_16_IO_MODULE_BASE);
                    Aggiungi16IO(OGGETTO, Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_biApp);
                }
                else if (OGGETTO == AnchiseFunction.BLOCK_ACTION)
                {
                    OGGETTO = Convert.ToByte(OGGETTO - AnchiseFunction.BLOCK_ACTION);
                    Panel = Convert.ToByte(cmbPanelBI.SelectedValue.ToString());
                    if (Panel == 0)
                        Panel = 1; 
                    // Action entries for BI come from AggiungiActionBI, not from the BO action
                    // builder.
                    AggiungiActionBI(Convert.ToByte(_A[0]), Panel, 0, ref MyBacnet_biApp); 
                }


                // The refresh is reached only if every conversion above succeeded.
                RiempiGridObjToAddBI(ref dgObjectBI, MyBacnet_biApp, 1);
            }
            catch (Exception)
            {
            }
        }


    }
}
