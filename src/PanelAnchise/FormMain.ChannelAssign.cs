/*
 * Points the shared _Comm._myCanale channel at a panel chosen from the cluster tables in
 * _Ram_Globale, and reports whether an editor page uses the IAS channel. The page name in
 * panelMainDock.Tag, or the CurrentUc argument, picks the case, and the A index array picks the
 * cluster, node or module entry. AssegnaCanale and AssegnaCanaleNew both copy IP address, serial
 * port, gateway flag and comm type from one CanaleNodo entry into _myCanale, so a later call
 * replaces what an earlier one set. AssegnaCanale searches each cluster's NetworkPrg for a node
 * flagged HornetGateway, while AssegnaCanaleNew follows each cluster's indexCanaleNodo.
 * AssegnaNumAudioZone gives one zone count to all present nodes of a cluster, and
 * ImpostaCanaleMemoriaDialer edits a channel in a modal FormSetting and reports whether it was
 * confirmed.
 */
using System;
using System.Management;
using System.Net;
using System.Windows.Forms;

namespace PanelAnchise
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Copies one zone count to the present nodes of cluster i; i must be a valid LanCluster
        /// index. The source is the first present node, in slot order, that is PRAESIDIA-ULTRA or
        /// has FPAM_present. Example: slots 0 and 4 present, slot 4 has FPAM with SystemZonesNum 64
        /// and another model: numZone becomes 64, slot 0 is set to 64, and slot 4 is rewritten with
        /// its own 64.
        /// </summary>
        private void AssegnaNumAudioZone(int i)
        {
            // Stays 0 when no present node qualifies, and also when the qualifying node itself
            // reports 0 zones.
            ushort numZone = 0;
            for (int j = 0; j < AnchiseGeneral.MAX_NUM_PANELS; j++)
                if (_Ram_Globale.LanCluster[i].Nodo[j].IsPresente)
                    if (_Ram_Globale.LanCluster[i].Nodo[j].MODELLO == "PRAESIDIA-ULTRA" || _Ram_Globale.LanCluster[i].Nodo[j].FPAM_present)
                    {
                        // The break keeps the first match, so later qualifying nodes with a
                        // different count are not used as the source.
                        numZone = _Ram_Globale.LanCluster[i].Nodo[j].SystemZonesNum;
                        break;
                    }

            // Both cases that leave numZone at 0 (no source node, or a source reporting zero)
            // reach the same fallback.
            if (numZone == 0)
            {
                numZone = 1000;
            }
            for (int j = 0; j < AnchiseGeneral.MAX_NUM_PANELS; j++)

                if (_Ram_Globale.LanCluster[i].Nodo[j].IsPresente)
                {
                    // Only a node that is both PRAESIDIA-ULTRA and FPAM_present keeps its own
                    // count. An ULTRA node without FPAM, or an FPAM node of another model, is
                    // overwritten. Slots that are not present are left untouched.
                    if (_Ram_Globale.LanCluster[i].Nodo[j].MODELLO != "PRAESIDIA-ULTRA" || !_Ram_Globale.LanCluster[i].Nodo[j].FPAM_present)
                        _Ram_Globale.LanCluster[i].Nodo[j].SystemZonesNum = numZone;
                }
        }
        /// <summary>
        /// Returns true when the page named CurrentUc works over the IAS channel; page names not
        /// listed return false. Every case evaluates its array indexes before it assigns Ret, so an
        /// index that is out of range throws before Ret changes, and the empty catch then returns
        /// false.
        /// </summary>
        public bool UsaCanaleIAS(string CurrentUc, int NumSezione)
        {
            bool Ret = false;
            try
            {
                // A switch on a string compares ordinally and is case sensitive, so the names must
                // match exactly.
                switch (CurrentUc)
                {
                    case "ucIFAMAMP":
                    case "ucPanelUltra":
                    case "ucIFAMFFT":
                    case "ucIFAMEVAC":
                    case "ucZoneAudio":
                    case "ucRepeaterIAS":
                    case "ucCpuFPAMIAS":
                    case "ucActionIAS":
                    case "ucTimerIAS":
                    case "ucEquationIAS":
                    case "ucGruppiIAS":
                    case "ucLoggerIAS":
                    case "ucCodeIAS":
                        Ret = true;
                        // NumSezione 201 overrides true only for this group of pages; the other
                        // cases ignore NumSezione.
                        if (NumSezione == 201) Ret = false;
                        break;

                    // True only when ModalitaIAS is set and the node at indexCanaleNodoIAS in
                    // cluster A[0] is PRAESIDIA-ULTRA. Without ModalitaIAS the node is not read at
                    // all.
                    case "ucImpianto":
                        if (ModalitaIAS)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodoIAS].MODELLO == "PRAESIDIA-ULTRA")
                                Ret = true;
                            else
                                Ret = false;
                        }
                        else
                            Ret = false;
                        break;

                    // The module pages below return true only when Arbitraggio of the selected
                    // module equals exactly 1; any other value leaves false. The module is indexed
                    // with A[3] under node A[1] of cluster A[0].
                    case "ucIO16":
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].IOModule16[A[3]].Arbitraggio == 1)
                            Ret = true;
                        break;

                    case "ucRele":
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].RelayModule[A[3]].Arbitraggio == 1)
                            Ret = true;
                        break;

                    case "ucNac":
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].NacsModule[A[3]].Arbitraggio == 1)
                            Ret = true;
                        break;

                    case "ucPsu":
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[A[3]].Arbitraggio == 1)
                            Ret = true;
                        break;
                    // ucPsu1000 reads the same PSUModule array and index as ucPsu, so the two
                    // pages always give the same answer.
                    case "ucPsu1000":
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].PSUModule[A[3]].Arbitraggio == 1)
                            Ret = true;
                        break;

                    // ucLed takes the module index from A[2], while the module pages above take it
                    // from A[3].
                    case "ucLed":
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].LedModule[A[2]].Arbitraggio == 1)
                            Ret = true;
                        break;
                }
            }
            catch (Exception)
            { }

            return Ret;
        }
        /// <summary>
        /// Opens a modal FormSetting on one of three channels chosen by type: 0 the node's
        /// Dialer.CanaleDailer, 1 its cpuBck.CanaleBck, both for node A[1] in cluster A[0], and 2
        /// the CanaleModulo field. Returns true only when the dialog closes with OK. Any other type
        /// shows nothing and returns false.
        /// </summary>
        private bool ImpostaCanaleMemoriaDialer(int type)
        {
            bool flag = false;

            if (type == 0)
            {
                // Both results of the NumPorta null check build and show the same dialog, so a
                // channel with no port set opens the same editor as one that has a port.
                if (this._Ram_Globale.LanCluster[this.A[0]].Nodo[this.A[1]].Dialer.CanaleDailer.SerialeLocale.NumPorta == null)
                {
                    // The channel goes in by ref, so the constructor can write to the table
                    // element itself rather than to a local copy; a ref parameter is only usable
                    // during that constructor call.
                    FormSetting formSetting = new FormSetting(ref this._Ram_Globale.LanCluster[this.A[0]].Nodo[this.A[1]].Dialer.CanaleDailer, ref this._Comm, ref this._Ram_Globale, this._DatiGlobali, this);
                    formSetting._A = this.A;
                    formSetting.chimante = "ucDialer";
                    // ShowDialog blocks until the dialog closes, so DialogResult is final when it
                    // is read on the next line.
                    formSetting.ShowDialog();
                    if (formSetting.DialogResult == DialogResult.OK)
                        flag = true;
                }
                else
                {
                    FormSetting formSetting = new FormSetting(ref this._Ram_Globale.LanCluster[this.A[0]].Nodo[this.A[1]].Dialer.CanaleDailer, ref this._Comm, ref this._Ram_Globale, this._DatiGlobali, this);
                    formSetting._A = this.A;
                    formSetting.chimante = "ucDialer";
                    formSetting.ShowDialog();
                    if (formSetting.DialogResult == DialogResult.OK)
                        flag = true;
                }
            }
            else if (type == 1)
            {
                if (this._Ram_Globale.LanCluster[this.A[0]].Nodo[this.A[1]].cpuBck.CanaleBck.SerialeLocale.NumPorta == null)
                {
                    FormSetting formSetting = new FormSetting(ref this._Ram_Globale.LanCluster[this.A[0]].Nodo[this.A[1]].cpuBck.CanaleBck, ref this._Comm, ref this._Ram_Globale, this._DatiGlobali, this);
                    formSetting._A = this.A;
                    // Same flow as the dialer branch, but on the backup CPU channel and with the
                    // caller tag CPUBCK.
                    formSetting.chimante = "CPUBCK";
                    formSetting.ShowDialog();
                    if (formSetting.DialogResult == DialogResult.OK)
                        flag = true;
                }
                else
                {
                    FormSetting formSetting = new FormSetting(ref this._Ram_Globale.LanCluster[this.A[0]].Nodo[this.A[1]].cpuBck.CanaleBck, ref this._Comm, ref this._Ram_Globale, this._DatiGlobali, this);
                    formSetting._A = this.A;
                    formSetting.chimante = "CPUBCK";
                    formSetting.ShowDialog();
                    if (formSetting.DialogResult == DialogResult.OK)
                        flag = true;
                }
            }
            else if (type == 2)
            {
                // Both branches again build the same dialog; when CanaleModulo is null, the ref
                // lets the constructor assign a channel to the field.
                if (this.CanaleModulo == null)
                {
                    FormSetting formSetting = new FormSetting(ref this.CanaleModulo, ref this._Comm, ref this._Ram_Globale, this._DatiGlobali, this);
                    formSetting._A = this.A;
                    formSetting.chimante = "MODULOCAN";
                    formSetting.ShowDialog();
                    if (formSetting.DialogResult == DialogResult.OK)
                        flag = true;
                }
                else
                {
                    FormSetting formSetting = new FormSetting(ref this.CanaleModulo, ref this._Comm, ref this._Ram_Globale, this._DatiGlobali, this);
                    formSetting._A = this.A;
                    formSetting.chimante = "MODULOCAN";
                    formSetting.ShowDialog();
                    if (formSetting.DialogResult == DialogResult.OK)
                        flag = true;
                }
            }


            return flag;
        }

        /// <summary>
        /// Points _myCanale at the first present node of cluster 0 whose NetworkPrg entry has
        /// HornetGateway 1. Gateway is in and out: on a match it receives that node's index, and
        /// with no match it keeps the caller's value, which is then used for the copy. Example:
        /// caller passes 0, slots 2 and 7 are flagged: Gateway becomes 2 and node 2's channel is
        /// copied.
        /// </summary>
        private void AssegnaCanaleLetturaTotale(ref byte Gateway)
        {
            //ricerca gateway su canale 0
            for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
            {
                // Checking presence first means a gateway flag left in an absent slot is ignored.
                if (_Ram_Globale.LanCluster[0].Nodo[i].IsPresente)
                {
                    if (_Ram_Globale.LanCluster[0].NetworkPrg[i].HornetGateway == 1)
                    {
                        Gateway = Convert.ToByte(i);
                        break;
                    }
                }
            }
            //ho individuato il gateway parlante
            _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[0].CanaleNodo[Gateway].IPAddress;
            // The copy goes field by field into the existing _myCanale, so any of its fields not
            // assigned here keep their previous values.
            _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[0].CanaleNodo[Gateway].SerialeLocale.NumPorta;
            _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[0].CanaleNodo[Gateway].hornetGateway;
            _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[0].CanaleNodo[Gateway].TipoComm;

        }
        /// <summary>
        /// Sets _myCanale for the page whose name is in panelMainDock.Tag; Tag must be non-null
        /// because ToString is called on it. Pages with no case of their own fall to the default,
        /// which copies from node A[1] of cluster A[0].
        /// </summary>
        private void AssegnaCanale(string p)
        {
            switch (panelMainDock.Tag.ToString())
            {
                // The plant-wide page first picks a cluster, then a node in it, with a fallback at
                // each step.
                case "ucImpianto":
                    // The first of the 20 clusters flagged RW_Totale is the cluster searched.
                    // Without one, clusterNumber is 0; for example, cluster 3 gives clusterNumber 3.
                    int newCluster = -1;
                    int networkprg = -1;
                    //individuo il cluster con la ram_totale
                    for (int i = 0; i < 20; i++)
                    {
                        if (_Ram_Globale.LanCluster[i].RW_Totale)
                        {
                            newCluster = i;
                            break;
                        }
                    }
                    byte clusterNumber;
                    if (newCluster == -1)
                    {
                        clusterNumber = 0;
                    }
                    else
                    {
                        clusterNumber = Convert.ToByte(newCluster);
                    }
                    // Tells the gateway search apart from the fallback scan that follows it.
                    bool trovato = false;
                    // The loop scans the 49 node slots of clusterNumber, and the channel data is
                    // read from that same cluster.
                    for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                    {
                        // First pass: the first present node whose NetworkPrg entry has
                        // HornetGateway 1.
                        if (_Ram_Globale.LanCluster[clusterNumber].Nodo[i].IsPresente)
                            if (_Ram_Globale.LanCluster[clusterNumber].NetworkPrg[i].HornetGateway == 1)
                            {
                                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].IPAddress;
                                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].SerialeLocale.NumPorta;
                                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].hornetGateway;
                                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].TipoComm;

                                trovato = true;
                                break;
                            }
                    }
                    // Fallback: the first present node, with no regard to the gateway flag. If the
                    // cluster has no present node at all, _myCanale keeps whatever it held before.
                    if (!trovato)
                    {
                        for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                        {
                            if (_Ram_Globale.LanCluster[clusterNumber].Nodo[i].IsPresente)
                            {
                                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].IPAddress;
                                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].SerialeLocale.NumPorta;
                                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].hornetGateway;
                                _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[i].TipoComm;
                                break;
                            }
                        }
                    }
                    break;
                // This case and the ones through ucRele copy from node A[1] of cluster A[0], just
                // as the default does. Indexes in A outside the tables throw, and nothing here
                // catches it.
                case "ucZone":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;


                    break;
                case "ucCpu":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
                case "ucModuleLoop":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
                case "ucPanel":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
                case "ucNac":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
                case "ucTimer":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
                case "ucFestivita":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
                case "ucRele":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
                // The cluster page searches cluster A[0] for its first present node flagged
                // HornetGateway 1; A[1] plays no part in choosing that node. If none is flagged,
                // _myCanale is left as it was.
                case "ucCluster":
                    for (int i = 0; i < AnchiseGeneral.MAX_NUM_PANELS; i++)
                    {
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[i].IsPresente)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].NetworkPrg[i].HornetGateway == 1)
                            {
                                _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[i].IPAddress;
                                _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[i].SerialeLocale.NumPorta;
                                _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[i].hornetGateway;
                                _Comm._myCanale.TipoComm =
                                _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                                break;
                            }
                        }
                    }
                    break;
                // Every page name not listed above uses the node selected by A[0] and A[1].
                default:
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    break;
            }
        }
        /// <summary>
        /// Takes each cluster's indexCanaleNodo entry instead of searching for a gateway flag.
        /// After copying the four fields, each case also assigns SerialeLocale as a whole from the
        /// cluster table.
        /// </summary>
        private void AssegnaCanaleNew(string p)
        {
            switch (panelMainDock.Tag.ToString())
            {
                case "ucImpianto":
                    // The cluster search below works as in AssegnaCanale: the first of clusters 0
                    // to 19 with RW_Totale set.
                    int newCluster = -1;
                    int networkprg = -1;
                    //individuo il cluster con la ram_totale
                    for (int i = 0; i < 20; i++)
                    {
                        if (_Ram_Globale.LanCluster[i].RW_Totale)
                        {
                            newCluster = i;
                            break;
                        }
                    }
                    byte clusterNumber;
                    byte clusterTo;
                    // With no RW_Totale cluster, the range covers clusters 0 to 19. With one, it
                    // covers only that cluster: cluster 3 gives clusterNumber 3 and clusterTo 4.
                    if (newCluster == -1)
                    {
                        clusterNumber = 0;
                        clusterTo = 20;
                    }
                    else
                    {
                        clusterNumber = Convert.ToByte(newCluster);
                        clusterTo = Convert.ToByte(Convert.ToByte(newCluster) + 1);
                    }
                    bool trovato = false;
                    // The loop variable is an int, so clusterNumber and clusterTo are widened from
                    // byte for the comparison.
                    for (int i = clusterNumber; i < clusterTo; i++)
                    {
                        // The first cluster in range whose indexCanaleNodo node is present wins.
                        // Example: no cluster flagged, cluster 0's indexed node absent, cluster
                        // 1's present: cluster 1's channel is copied.
                        if (_Ram_Globale.LanCluster[i].Nodo[_Ram_Globale.LanCluster[i].indexCanaleNodo].IsPresente)
                        {
                            _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[i].CanaleNodo[_Ram_Globale.LanCluster[i].indexCanaleNodo].IPAddress;
                            _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[i].CanaleNodo[_Ram_Globale.LanCluster[i].indexCanaleNodo].SerialeLocale.NumPorta;
                            _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[i].CanaleNodo[_Ram_Globale.LanCluster[i].indexCanaleNodo].hornetGateway;
                            _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[i].CanaleNodo[_Ram_Globale.LanCluster[i].indexCanaleNodo].TipoComm;

                            _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[_Ram_Globale.LanCluster[clusterNumber].indexCanaleNodo].SerialeLocale;

                            trovato = true;
                            break;
                        }
                    }
                    // The fallback copies clusterNumber's indexCanaleNodo entry even when that
                    // node is not present, so on this page _myCanale is always overwritten.
                    if (!trovato)
                    {
                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[_Ram_Globale.LanCluster[clusterNumber].indexCanaleNodo].IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[_Ram_Globale.LanCluster[clusterNumber].indexCanaleNodo].SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[_Ram_Globale.LanCluster[clusterNumber].indexCanaleNodo].hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[_Ram_Globale.LanCluster[clusterNumber].indexCanaleNodo].TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[clusterNumber].CanaleNodo[_Ram_Globale.LanCluster[clusterNumber].indexCanaleNodo].SerialeLocale;
                        trovato = true;
                    }
                    break;
                // The cases from here through ucRele, and the default, copy node A[1] of cluster
                // A[0] into _myCanale, including its whole SerialeLocale.
                case "ucZone":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                case "ucCpu":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                case "ucModuleLoop":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                case "ucPanel":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                case "ucNac":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                case "ucTimer":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                case "ucFestivita":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                case "ucRele":
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
                // The test depends only on A[0] and its indexCanaleNodo, not on i, so the first
                // pass decides the result. When that node is absent, _myCanale keeps its previous
                // values.
                case "ucCluster":
                    for (int i = 0; i < 49; i++)
                    {
                        if (_Ram_Globale.LanCluster[A[0]].Nodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IsPresente)
                        {
                            _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].IPAddress;
                            _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].SerialeLocale.NumPorta;
                            _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[_Ram_Globale.LanCluster[A[0]].indexCanaleNodo].hornetGateway;
                            _Comm._myCanale.TipoComm =
                                _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                            _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                            break;
                        }
                    }
                    break;
                // Page names not listed fall here and take node A[1] of cluster A[0], like the
                // named cases above.
                default:
                    _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].IPAddress;
                    _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale.NumPorta;
                    _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].hornetGateway;
                    _Comm._myCanale.TipoComm =
                        _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].TipoComm;
                    _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].CanaleNodo[A[1]].SerialeLocale;
                    break;
            }
        }
    }
}
