/*
 * Rebuilds the cluster network table kept in _Ram_Globale and spreads it to every present panel,
 * writes a backup CPU program over a communication channel, and exports a panel's map as binary
 * tables plus 16-bit BMP images. RiorganizzaNetwork picks one gateway node per present cluster and
 * fills the shared GlobalCluster array stored on LanCluster[0]. It then copies that array and a
 * cluster number into each node, and only after that calls RiorganizzaNetworkULTRAVOX, which reads
 * those numbers. ScriviCpuBck and ScriviFileMap both act on the node indexed by A[0] and A[1] and
 * show progress on pbbReW. ScriviFileMap uses Only1Type to decide whether one or two table formats
 * are written, and ResizeImage to scale images for the second format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PanelAnchise
{

    public partial class FormMain : Form
    {

        /// <summary>
        /// Does nothing when Soluzione.ManualNetwork is nonzero. Otherwise it makes ordered passes
        /// over 20 clusters and MAX_NUM_PANELS nodes each: in IAS mode it first resets and then
        /// reassigns HornetGateway, next it rebuilds GlobalCluster from one gateway node per
        /// present cluster, and last it copies that table and a cluster number into every present
        /// node. In this method IpAddress is only compared in the second gateway fallback.
        /// </summary>
        void RiorganizzaNetwork(string IpAddress)
        {
            if (_Ram_Globale.Soluzione.ManualNetwork == 0)
            {
                if (ModalitaIAS)
                {
                    string WhoMasterIAS = "0.0.0.0";
                    // First IAS pass: clears HornetGateway on every present node with an FPMCPU
                    // and on every FPAM-equipped PRAESIDIA-ULTRA. A mark left on those nodes by an
                    // earlier run therefore cannot survive into the choice made by the next pass.
                    for (int cluster = 0; cluster < 20; cluster++)
                    {
                        if (_Ram_Globale.LanCluster[cluster].IsPresente)
                        {
                            for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                            {
                                if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                                {
                                    if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].FPMCPU_present)
                                    {
                                        // After this assignment every present FPMCPU node in a
                                        // present cluster has a non-null IPAddress, so the null
                                        // test in the second pass always passes for such nodes.
                                        if (_Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress == null)
                                            _Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress = "0.0.00";
                                        WhoMasterIAS = _Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress;
                                        _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway = 0;
                                    }
                                    if ((_Ram_Globale.LanCluster[cluster].Nodo[nodo].FPAM_present) && (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA-ULTRA"))
                                    {
                                        _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway = 0;
                                    }
                                }
                            }
                        }
                    }
                    // Second IAS pass: in each present cluster, the first present node that
                    // qualifies gets HornetGateway = 1. PRAESIDIA and PRAESIDIA-ULTRA nodes
                    // qualify only with an FPMCPU and a non-null IP string; other models need only
                    // a non-null IP string.
                    for (int cluster = 0; cluster < 20; cluster++)
                    {
                        if (_Ram_Globale.LanCluster[cluster].IsPresente)
                        {
                            for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                            {
                                if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                                {
                                    if ((_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA-ULTRA"))
                                    {
                                        if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].FPMCPU_present)
                                        {
                                            if (_Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress != null)
                                            {
                                                _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway = 1;
                                                // break leaves only the node loop, so scanning goes
                                                // on with the next cluster and at most one node per
                                                // cluster is marked by this pass.
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (_Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress != null)
                                        {
                                            _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway = 1;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // GlobalCluster is rebuilt from scratch on LanCluster[0] with one entry for each
                // of the 20 clusters, present or not. Entries of absent clusters keep IP 0, port
                // 0, an empty label and a zero RepeaterOf.
                _Ram_Globale.LanCluster[0].GlobalCluster = new AnchiseGeneral.T_ClusterPrg[20];
                for (int cluster = 0; cluster < 20; cluster++)
                {
                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Panels = new byte[5];
                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Label = "";
                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].IP = 0;
                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Port = 0;
                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].RepeaterOf.Cluster = 0;
                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].RepeaterOf.Panels = 0;
                }
                // For each present cluster a gateway node is chosen in up to three steps, stopping
                // at the first that succeeds: a node already marked HornetGateway = 1, then a node
                // whose MyIP formats to the IpAddress argument, then the first present node.
                // panelHornet stays 255, outside any node index, until one is found.
                for (int cluster = 0; cluster < 20; cluster++)
                {
                    if (_Ram_Globale.LanCluster[cluster].IsPresente)
                    {
                        _Ram_Globale.LanCluster[cluster].WarningCluster = "";
                        byte panelHornet = 255;
                        for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                        {
                            if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                            {
                                // WarningNodo is cleared only for nodes visited before the break
                                // below, so nodes after the chosen gateway keep their previous
                                // warning text.
                                _Ram_Globale.LanCluster[cluster].Nodo[nodo].WarningNodo = "";
                                if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway == 1)
                                {
                                    panelHornet = Convert.ToByte(nodo);
                                    string ipsave = "";
                                    // MyIP is turned into its dotted-string form and parsed back
                                    // into the cluster entry's IP, together with the node's port
                                    // and the cluster label.
                                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ref ipsave);
                                    AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[0].GlobalCluster[cluster].IP, ipsave);
                                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Port = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort;
                                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Label = _Ram_Globale.LanCluster[cluster].Label;
                                    // A zero MyIP is filled from the node's channel address. If
                                    // that address is also null, a default of 192.168.1.(121 +
                                    // cluster) is used; for example, cluster index 3 gives
                                    // 192.168.1.124. The value is stored both on the node and in
                                    // GlobalCluster.
                                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP == 0)
                                    {
                                        if (_Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress == null)
                                        {
                                            int t = 121 + cluster;
                                            _Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress = ("192.168.1." + t);
                                        }
                                        ipsave = _Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress;
                                        AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ipsave);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].IP = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP;
                                    }
                                    // A zero port falls back to the local serial port number,
                                    // stored on the node and in GlobalCluster; Convert.ToUInt16
                                    // throws if NumPorta does not fit in 0..65535.
                                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort == 0)
                                    {
                                        _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort = Convert.ToUInt16(_Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].SerialeLocale.NumPorta);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Port = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort;
                                    }
                                    // RepeaterOf is read from the gateway's own ClusterPrg entry
                                    // for this cluster, which still holds the value copied there
                                    // on an earlier run, because the final loop overwrites
                                    // ClusterPrg only afterwards.
                                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].RepeaterOf = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].ClusterPrg[cluster].RepeaterOf;
                                    break;
                                }
                            }
                        }
                        if (panelHornet == 255)
                        {
                            for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                            {
                                if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                                {
                                    string ipsave = "";
                                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ref ipsave);
                                    // Exact string match between IpAddress and the text IntToIp
                                    // produces for this node's MyIP; the first match becomes the
                                    // gateway and is marked HornetGateway = 1.
                                    if (ipsave == IpAddress)
                                    {
                                        panelHornet = Convert.ToByte(nodo);
                                        _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway = 1;
                                        ipsave = "";
                                        AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ref ipsave);
                                        AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[0].GlobalCluster[cluster].IP, ipsave);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Port = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort;
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Label = _Ram_Globale.LanCluster[cluster].Label;
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Label = _Ram_Globale.LanCluster[cluster].Label;
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].RepeaterOf = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].ClusterPrg[cluster].RepeaterOf;
                                        // Here a zero MyIP is filled only from the channel
                                        // IPAddress, with no 192.168.1.x default.
                                        if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP == 0)
                                        {
                                            ipsave = _Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress;
                                            AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ipsave);
                                            _Ram_Globale.LanCluster[0].GlobalCluster[cluster].IP = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP;
                                        }
                                        if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort == 0)
                                        {
                                            _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort = Convert.ToUInt16(_Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].SerialeLocale.NumPorta);
                                            _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Port = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        // Last step: the first present node becomes the gateway. As a result,
                        // every present cluster with at least one present node ends up with a
                        // gateway, while a present cluster without nodes keeps its cleared
                        // GlobalCluster entry.
                        if (panelHornet == 255)
                        {
                            for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                            {
                                if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                                {
                                    panelHornet = Convert.ToByte(nodo);
                                    _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].HornetGateway = 1;
                                    string ipsave = "";
                                    AnchiseFunction.IntToIp(_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ref ipsave);
                                    AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[0].GlobalCluster[cluster].IP, ipsave);
                                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Port = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort;
                                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP == 0)
                                    {
                                        ipsave = _Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].IPAddress;
                                        AnchiseFunction.IpToInt(ref _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP, ipsave);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].IP = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyIP;
                                    }
                                    if (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort == 0)
                                    {
                                        _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort = Convert.ToUInt16(_Ram_Globale.LanCluster[cluster].CanaleNodo[nodo].SerialeLocale.NumPorta);
                                        _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Port = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyPort;
                                    }
                                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].Label = _Ram_Globale.LanCluster[cluster].Label;
                                    _Ram_Globale.LanCluster[0].GlobalCluster[cluster].RepeaterOf = _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].ClusterPrg[cluster].RepeaterOf;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Final pass: every present node gets MyCluster as the 1-based cluster number
                // (index 0 becomes 1, index 19 becomes 20) and a copy of all 20 GlobalCluster
                // entries in its ClusterPrg.
                for (int cluster = 0; cluster < 20; cluster++)
                {
                    if (_Ram_Globale.LanCluster[cluster].IsPresente)
                    {
                        for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                        {
                            if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                            {
                                _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyCluster = Convert.ToByte(cluster + 1);
                                for (int c = 0; c < 20; c++)
                                {
                                    _Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].ClusterPrg[c] = _Ram_Globale.LanCluster[0].GlobalCluster[c];
                                }
                            }
                        }
                    }
                }
                // Called last because it reads the MyCluster values assigned by the loop above.
                RiorganizzaNetworkULTRAVOX(IpAddress);
            }
        }

        /// <summary>
        /// For every FPAM-equipped PRAESIDIA-ULTRA node, sets NetWorkIASPrg.MyCluster to the
        /// cluster number of a node that has an FPMCPU or is not a PRAESIDIA-ULTRA. Other nodes are
        /// read but not written, and IpAddress is not used.
        /// </summary>
        void RiorganizzaNetworkULTRAVOX(string IpAddress)
        {
            for (int cluster = 0; cluster < 20; cluster++)
            {
                if (_Ram_Globale.LanCluster[cluster].IsPresente)
                {
                    for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                    {
                        if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                        {
                            // cl stays 0 when no present node in the cluster qualifies, and the
                            // FPAM node is then given cluster 0.
                            byte cl = 0;
                            // A qualifying node uses its own MyCluster; a PRAESIDIA-ULTRA without
                            // an FPMCPU borrows MyCluster from the first qualifying present node
                            // in the same cluster. After RiorganizzaNetwork both give cluster + 1,
                            // for example 5 for cluster index 4.
                            if ((_Ram_Globale.LanCluster[cluster].Nodo[nodo].FPMCPU_present) || (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO != "PRAESIDIA-ULTRA"))
                            {
                                cl = (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo].MyCluster);
                            }
                            else
                            {
                                for (int nodo1 = 0; nodo1 < AnchiseGeneral.MAX_NUM_PANELS; nodo1++)
                                {
                                    if (_Ram_Globale.LanCluster[cluster].Nodo[nodo1].IsPresente)
                                    {
                                        if ((_Ram_Globale.LanCluster[cluster].Nodo[nodo1].FPMCPU_present) || (_Ram_Globale.LanCluster[cluster].Nodo[nodo1].MODELLO != "PRAESIDIA-ULTRA"))
                                        {
                                            cl = (_Ram_Globale.LanCluster[cluster].NetworkPrg[nodo1].MyCluster);
                                            break;
                                        }
                                    }
                                }

                            }
                            if ((_Ram_Globale.LanCluster[cluster].Nodo[nodo].FPAM_present) && (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA-ULTRA"))
                            {
                                _Ram_Globale.LanCluster[cluster].Nodo[nodo].NetWorkIASPrg.MyCluster = cl;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation, then continues only if ImpostaCanaleMemoriaDialer(1) returns
        /// true. It points _Comm at the node's backup CPU channel, calls _Comm.Write with 222 and,
        /// on success, reopens the panel view. The menu and dock panels are disabled during the
        /// transfer, and both the normal path and the catch block re-enable them and hide the
        /// progress controls.
        /// </summary>
        public void ScriviCpuBck()
        {
            try
            {
                FormDialogQuestion frm = new FormDialogQuestion(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 172, true),
                      StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 105, true), StringheFunct.CercaStringa(301, _DatiGlobali.StringheGlobali, 106, true));
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.Yes)
                {
                    if (ImpostaCanaleMemoriaDialer(1))
                    {
                        pbbReW.Value = 0;
                        pbbReW.Visible = true;
                        pbbReW.Refresh();
                        bool result = false;
                        panelMainDock.Enabled = false;
                        panelButtonMenu.Enabled = false;
                        // Channel settings are copied one field at a time from the node's
                        // cpuBck.CanaleBck, and Cluster and Panel are set to 0 for this
                        // connection.
                        _Comm._myCanale.IPAddress = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].cpuBck.CanaleBck.IPAddress;
                        _Comm._myCanale.SerialeLocale.NumPorta = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].cpuBck.CanaleBck.SerialeLocale.NumPorta;
                        _Comm._myCanale.hornetGateway = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].cpuBck.CanaleBck.hornetGateway;
                        _Comm._myCanale.TipoComm = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].cpuBck.CanaleBck.TipoComm;
                        _Comm._myCanale.SerialeLocale = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].cpuBck.CanaleBck.SerialeLocale;
                        _Comm._myCanale.Cluster = 0;
                        _Comm._myCanale.Panel = 0;
                        _Comm._DatiGlobali = _DatiGlobali;
                        // A negative open() result skips the write and leaves result false, so the
                        // failure message is shown; close() runs in either case.
                        if (_Comm.open() >= 0)
                        {
                            Thread.Sleep(100);
                            // BackupPanel is set to 1 only for the duration of Write and is
                            // cleared right after; if Write throws, the catch block clears it
                            // instead.
                            _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Panel.Flag.BackupPanel = 1;
                            result = _Comm.Write(222, ref _Ram_Globale, ref pbbReW, 0, 0, 0, Convert.ToByte(A[0]), Convert.ToByte(A[1]), 0, ref lblReW);
                            _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Panel.Flag.BackupPanel = 0;
                        }
                        _Comm.close();
                        if (!result)
                            MessageBox.Show(StringheFunct.CercaStringa(100, _DatiGlobali.StringheGlobali, 169, true), "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        else
                        {

                            // WriteProgram is set only after a successful write. The view is
                            // rebuilt with ucPanel or ucPanelUltra according to MODELLO, and other
                            // models get no new control.
                            _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].cpuBck.WriteProgram = true;
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA")
                                AggiungiControl("ucPanel", "", A, true);
                            else if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA")
                                AggiungiControl("ucPanelUltra", "", A, true);

                        }
                        lblReW.Visible = false;
                        pbbReW.Visible = false;
                        pbbReW.Refresh();
                        panelMainDock.Enabled = true;
                        panelButtonMenu.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Restores the same UI and flag state as the normal path; the exception is
                // discarded without any message.
                _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Panel.Flag.BackupPanel = 0;
                panelMainDock.Enabled = true;
                panelButtonMenu.Enabled = true;
                _Comm.close();
                lblReW.Visible = false;
                pbbReW.Visible = false;
                pbbReW.Refresh();
            }
        }

        /// <summary>
        /// Returns a new width × height bitmap holding the whole source image stretched to fit
        /// exactly, without keeping the aspect ratio. The caller owns the result, and the source
        /// resolution is copied so the output reports the same DPI.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy replaces destination pixels instead of blending them with the blank
                // new bitmap.
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    // TileFlipXY mirrors the image at its edges while sampling, which keeps the
                    // bicubic filter from pulling outside pixels into the border rows and columns.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }
            return destImage;
        }
        //true se solo un tipo
        public bool Only1Type(ref int max, ref int compact)
        {
            // Counts present nodes in all 20 clusters without checking the cluster's IsPresente
            // flag: PRAESIDIA and PRAESIDIA-ULTRA add to max, every other model adds to compact.
            // Returns false once both counts are nonzero, so 3 and 0 give true while 2 and 1 give
            // false. With no present nodes both counts are 0 and the result is true.
            bool ret = true;
            max = 0;
            compact = 0;
            for (int cluster = 0; cluster < 20; cluster++)
            {
                for (int nodo = 0; nodo < AnchiseGeneral.MAX_NUM_PANELS; nodo++)
                {
                    if (_Ram_Globale.LanCluster[cluster].Nodo[nodo].IsPresente)
                    {
                        if ((_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[cluster].Nodo[nodo].MODELLO == "PRAESIDIA-ULTRA"))
                        {
                            max = max + 1;
                        }
                        else
                            compact = compact + 1;
                        if ((max > 0) && (compact > 0))
                            ret = false;
                    }
                }
            }
            return ret;
        }


        void ScriviFileMap()
        {
            // Writes the map of the node at A[0], A[1] into a folder the user picks. It writes a
            // primary table in the format of the node's own model family and, when the
            // installation mixes families, a second table in the other format with rescaled
            // coordinates and images. Any exception, including a failed file operation, is shown
            // in a message box.
            try
            {
                int pmax = 0;
                int pcompact = 0;
                bool only1 = Only1Type(ref pmax, ref pcompact);
                FolderBrowserDialog flb = new FolderBrowserDialog();
                flb.ShowDialog();
                // SelectedPath stays empty if the user closes the dialog without choosing a
                // folder, and then nothing is written.
                if (flb.SelectedPath != "")
                {
                    List<string> filem = new List<string>();
                    List<string> fileM = new List<string>();
                    string pc = "00";
                    // MyCluster 255 counts as unassigned and gives "00"; otherwise it is formatted
                    // as two digits. For example, cluster 3 with Hornet address 5 gives
                    // TableMax_03_05.bin and TableBmp_03_05.bin.
                    if (_Ram_Globale.LanCluster[A[0]].NetworkPrg[A[1]].MyCluster != 255)
                        pc = _Ram_Globale.LanCluster[A[0]].NetworkPrg[A[1]].MyCluster.ToString("00");
                    string np = "00";
                    np = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Hornet.Address.ToString("00");
                    string fileNameBmp = flb.SelectedPath + @"\TableBmp_" + pc + "_" + np + ".bin";
                    // Both tables and TableBmp.bin are deleted first. A run that writes only one
                    // format then leaves no stale file of the other, and the later File.Copy,
                    // which does not overwrite, does not fail on an existing TableBmp.bin.
                    if (System.IO.File.Exists(fileNameBmp)) System.IO.File.Delete(fileNameBmp);
                    string fileNameMax = flb.SelectedPath + @"\TableMax_" + pc + "_" + np + ".bin";
                    if (System.IO.File.Exists(fileNameMax)) System.IO.File.Delete(fileNameMax);
                    if (System.IO.File.Exists(flb.SelectedPath + @"\TableBmp.bin")) System.IO.File.Delete(@flb.SelectedPath + @"\TableBmp.bin");
                    string tbn = "";
                    // With a single family, the Max table is chosen when there are no compact
                    // nodes and the Bmp table when there are no PRAESIDIA-family nodes. If no node
                    // is present at all, tbn stays empty, File.Open throws and the catch shows the
                    // error. In a mixed installation the node's own MODELLO decides.
                    if (only1)
                    {
                        if (pcompact == 0)
                            tbn = fileNameMax;
                        else
                            if (pmax == 0)
                            tbn = fileNameBmp;
                    }
                    else
                    {
                        if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                            tbn = fileNameMax;
                        else
                            tbn = fileNameBmp;
                    }
                    using (BinaryWriter binWriter = new BinaryWriter(File.Open(tbn, FileMode.Create)))
                    {
                        // 9192 rows of 100 bytes each give 919200 bytes; rows that are not
                        // enrolled stay all zero because a new byte array starts zeroed.
                        byte[] fileData = new byte[919200];
                        int x = 0;
                        pbbReW.Maximum = fileData.Length;
                        pbbReW.Value = 0;
                        // Progress advances by 100 only for enrolled rows, so the bar can stop
                        // short of its maximum.
                        for (int i = 0; i < 9192; i++)
                        {
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].Enrolled == 0)
                                continue;
                            // Each record starts at i * 100. Bytes 0-1 and 2-3 hold xPos + 17 and
                            // yPos + 17 with the high byte first, byte 4 holds Color, byte 5
                            // Enrolled, bytes 6-19 are zero, and the file name starts at byte 20.
                            // For example, xPos 300 gives 317, stored as 1 and 61.
                            x = i * 100;
                            fileData[x] = (byte)((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].xPos + 17) / 256);
                            x++;
                            fileData[x] = (byte)((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].xPos + 17) % 256);
                            x++;
                            fileData[x] = (byte)((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].yPos + 17) / 256);
                            x++;
                            fileData[x] = (byte)((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].yPos + 17) % 256);
                            x++;
                            fileData[x] = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].Color;
                            x++;
                            fileData[x] = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].Enrolled;
                            x++;
                            // The extension is taken from the stored name before that name is
                            // rewritten below.
                            string extension = System.IO.Path.GetExtension(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName.ToString());
                            string fileNameMp = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName;
                            // The name is cut to 13 characters and then suffixed with C, the
                            // cluster digits, P, the panel digits, MAX or CMT by model, and the
                            // extension. For example, "plan.bmp" on cluster 03, panel 05 of a
                            // PRAESIDIA becomes "plan.bmpC03P05MAX.bmp".
                            if (fileNameMp.Length > 13)
                            {
                                fileNameMp = fileNameMp.Substring(0, 13);
                            }
                            if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                                fileNameMp = fileNameMp + "C" + pc + "P" + np + "MAX" + extension;
                            else
                                fileNameMp = fileNameMp + "C" + pc + "P" + np + "CMT" + extension;
                            // The rewritten name is stored back in Map.Row[i].FileName, so the
                            // second table below starts from this suffixed name for enrolled rows.
                            _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName = fileNameMp;
                            // The byte buffer is one byte longer than the name and is copied whole
                            // right after the 14 zero bytes.
                            byte[] fnmp = new byte[_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName.Length + 1];
                            AnchiseComm.ScriviStringa(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName, ref fnmp, 0, fnmp.Length);
                            for (int n = 6; n < 20; n++)
                            {
                                fileData[x] = 0;
                                x++;
                            }
                            foreach (byte bb in fnmp)
                            {
                                fileData[x] = bb;
                                x++;
                            }
                            for (int n = x; n < 100; n++)
                            {
                                fileData[x] = 0;
                                x++;
                            }
                            // filem makes each distinct image name be saved only once, even when
                            // many rows share it. The image is redrawn into a Format16bppRgb565
                            // bitmap, so the BMP is written with 16-bit RGB565 pixels at the
                            // image's original size.
                            if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName != "")
                            {
                                if (!filem.Contains(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName))
                                {
                                    filem.Add(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName);
                                    if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileData != null)
                                    {
                                        Bitmap image = (Bitmap)AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileData);
                                        Bitmap image1 = new Bitmap(image.Width, image.Height, PixelFormat.Format16bppRgb565);
                                        using (Graphics g = Graphics.FromImage(image1))
                                        {
                                            g.DrawImage(image, 0, 0);
                                        }
                                        image1.Save(flb.SelectedPath + @"\" + _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                    }
                                }
                            }
                            pbbReW.Value += 100;
                        }
                        // The writer is closed before File.Copy, so the table is fully flushed and
                        // its handle released by the time TableBmp.bin is copied from it.
                        binWriter.Write(fileData, 0, fileData.Length);
                        binWriter.Close();
                        System.IO.File.Copy(tbn, flb.SelectedPath + @"\TableBmp.bin"); ;
                    }
                    //stampo anche le altre se necessario
                    if (!only1)
                    {
                        // Second table, only for mixed installations: it uses the other family's
                        // file name and format and is not copied to TableBmp.bin.
                        filem.Clear();
                        fileM.Clear();
                        if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                            tbn = fileNameBmp;
                        else
                            tbn = fileNameMax;
                        using (BinaryWriter binWriter = new BinaryWriter(File.Open(tbn, FileMode.Create)))
                        {
                            byte[] fileData = new byte[919200];
                            int x = 0;
                            pbbReW.Maximum = fileData.Length;
                            pbbReW.Value = 0;
                            // Unlike the first table, every row is written whether it is enrolled
                            // or not, and the coordinates get no + 17 offset.
                            for (int i = 0; i < 9192; i++)
                            {
                                x = i * 100;
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].xPos != 0)
                                {
                                    x = i * 100;
                                }

                                ushort xp = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].xPos;
                                ushort yp = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].yPos;
                                // Coordinates are scaled to the image size used below. For a
                                // PRAESIDIA-family node, x is multiplied by 0.6076 and y by
                                // 0.5692, so 790, 390 becomes 480, 222; for other models, x is
                                // multiplied by 1.6458 and y by 1.7567, so 480, 222 becomes 790,
                                // 390. Convert.ToUInt16 rounds to the nearest integer and throws
                                // above 65535.
                                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                                {
                                    double m;
                                    m = xp;
                                    m = (m * 60.76) / 100;
                                    xp = Convert.ToUInt16(m);
                                    m = yp;
                                    m = (m * 56.92) / 100;
                                    yp = Convert.ToUInt16(m);

                                }
                                else
                                {
                                    double m;
                                    m = xp;
                                    m = (m * 164.58) / 100;
                                    xp = Convert.ToUInt16(m);
                                    m = yp;
                                    m = (m * 175.67) / 100;
                                    yp = Convert.ToUInt16(m);
                                }

                                fileData[x] = (byte)(xp / 256);
                                x++;
                                fileData[x] = (byte)(xp % 256);
                                x++;
                                fileData[x] = (byte)(yp / 256);
                                x++;
                                fileData[x] = (byte)(yp % 256);
                                x++;
                                fileData[x] = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].Color;
                                x++;
                                fileData[x] = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].Enrolled;
                                x++;
                                // For enrolled rows this reads the name the first pass stored,
                                // suffix included. It is cut to 13 characters and given the
                                // opposite tag: CMT for PRAESIDIA-family nodes, MAX for others.
                                string extension = System.IO.Path.GetExtension(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName.ToString());
                                string fileNameMp = _Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName;
                                if (fileNameMp.Length > 13)
                                {
                                    fileNameMp = fileNameMp.Substring(0, 13);
                                }
                                if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                                    fileNameMp = fileNameMp + "C" + pc + "P" + np + "CMT" + extension;
                                else
                                    fileNameMp = fileNameMp + "C" + pc + "P" + np + "MAX" + extension;
                                // Unlike the first pass, this name is not written back to the map
                                // row.
                                byte[] fnmp = new byte[fileNameMp.Length + 1];
                                AnchiseComm.ScriviStringa(fileNameMp, ref fnmp, 0, fnmp.Length);
                                for (int n = 6; n < 20; n++)
                                {
                                    fileData[x] = 0;
                                    x++;
                                }
                                foreach (byte bb in fnmp)
                                {
                                    fileData[x] = bb;
                                    x++;
                                }
                                for (int n = x; n < 100; n++)
                                {
                                    fileData[x] = 0;
                                    x++;
                                }
                                if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileName != "")
                                {
                                    // Images are deduplicated by the new name. Each one is resized
                                    // with ResizeImage to 480 × 222 for PRAESIDIA-family nodes or
                                    // 790 × 390 otherwise, then converted to 16-bit RGB565 before
                                    // being saved under that name.
                                    if (!filem.Contains(fileNameMp))
                                    {
                                        filem.Add(fileNameMp);
                                        if (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileData != null)
                                        {
                                            Bitmap image = (Bitmap)AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileData);
                                            if ((_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA") || (_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].MODELLO == "PRAESIDIA-ULTRA"))
                                                image = ResizeImage(AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileData), 480, 222);
                                            else
                                                image = ResizeImage(AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[A[0]].Nodo[A[1]].Map.Row[i].FileData), 790, 390);
                                            Bitmap image1 = new Bitmap(image.Width, image.Height, PixelFormat.Format16bppRgb565);
                                            using (Graphics g = Graphics.FromImage(image1))
                                            {
                                                g.DrawImage(image, 0, 0);
                                            }
                                            image1.Save(flb.SelectedPath + @"\" + fileNameMp, System.Drawing.Imaging.ImageFormat.Bmp);
                                        }
                                    }
                                }
                                pbbReW.Value += 100;
                            }
                            binWriter.Write(fileData, 0, fileData.Length);
                            binWriter.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows only the exception text; the progress bar and any file already written are
                // left as they are.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
