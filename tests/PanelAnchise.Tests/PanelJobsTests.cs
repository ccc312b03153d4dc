using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The panel jobs from FormMain, against the panel stand-in (stubs/PanelStub) on a free loopback port.</summary>
    public class PanelJobsTests
    {
        [Fact]
        public void DiscoveryFindsThePanelAndAllPanelsEnterAndLeaveProgrammingWithTheirPin() => ScopertaEProgrammazione();

        static void ScopertaEProgrammazione()
        {
            var righe = new List<string>();
            int porta;
            Process stub = Avvia("PRAESIDIA", righe, out porta);
            var testi = new List<string>();
            try
            {
                ComeUtente(testi,
                    (m => Aperta<FormLogin>() != null, m => Accedi()),
                    (m => Agganciata(m) == "ucImpianto", m => Nuova(m, "_MAX")),
                    (m => Agganciata(m) == "ucPanel", m => m.btnIndietro_Click(m, EventArgs.Empty)),
                    (m => Agganciata(m) == "ucImpianto", m =>
                    {
                        Canale(m, porta);
                        testi.Clear();
                        m._Ram_Globale.LanCluster[0].Nodo[5].IsPresente = true;     // a panel the network no longer has
                        ((Button)m.panelMainDock.Controls.Find("btnDiscovery", true)[0]).PerformClick();
                    }),
                    (m => true, m =>
                    {
                        Assert.True(testi.Count == 0, string.Join("|", testi));
                        Assert.True(m._Ram_Globale.LanCluster[0].IsPresente);
                        int[] nodi = Enumerable.Range(0, 49).Where(n => m._Ram_Globale.LanCluster[0].Nodo[n].IsPresente).ToArray();
                        Assert.Equal(new[] { 1 }, nodi);    // the network rebuilt from what the panel answers
                        Assert.Equal("PRAESIDIA", m._Ram_Globale.LanCluster[0].Nodo[1].MODELLO);
                        // A wrong node PIN: the panel refuses it, with the program's message, and stays out of programming.
                        foreach (int n in nodi) m._Ram_Globale.LanCluster[0].Nodo[n].Pin_Panel = "99999";
                        m.Leggi(65000);
                        m.Leggi(65001);
                        Assert.Contains(StringheFunct.CercaStringa(243, m._DatiGlobali.StringheGlobali, 105, true), testi);
                        lock (righe) Assert.DoesNotContain(righe, r => r.EndsWith(" on"));
                        testi.Clear();
                        foreach (int n in nodi) m._Ram_Globale.LanCluster[0].Nodo[n].Pin_Panel = "12345";
                        m.Leggi(65000);
                        lock (righe) Assert.Equal(new[] { "program 0.0 on" }, righe);
                        m.Leggi(65001);
                        lock (righe) Assert.Equal(new[] { "program 0.0 on", "program 0.0 off" }, righe);
                        Assert.True(testi.Count == 0, string.Join("|", testi));
                        Chiudi(m);
                    }));
            }
            finally { stub.Kill(); stub.WaitForExit(); }
        }

        /// <summary>
        /// The panel view's _Scrivi on a new MAX node writes the whole node (Write 4: the program image that
        /// ScriviToBufferMax builds, the panel record, the network, the boards and, on a map with the C-COM areas,
        /// the AC+LVE board's files to the LAN board at the node's LAN address) with no message, and the panel
        /// view's _Leggi (Read 4) in a new solution reads the node's edits back.
        /// </summary>
        [Fact]
        public void WholeNodeWrittenFromThePanelViewIsReadBackIntoANewSolution()
        {
            var righe = new List<string>();
            int porta;
            Process stub = Avvia("PRAESIDIA --map 12", righe, out porta);
            string root = Path.Combine(Path.GetTempPath(), "nodo-" + Guid.NewGuid().ToString("N"));
            var ip = (IPAddress)Lan("FreeBoardAddress");
            var board = (Process)Lan("Start", "stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            var testi = new List<string>();
            Func<AnchiseGeneral.T_Nodo, string> modello = n => string.Join("|", new[] { n.Panel.Label, n.Zone[1].Label, n.Timers[1].Label,
                n.Gruppi[1].Label, n.Equation[1].Label, n.CodiciList.CodeOfCode[0].Codici[5].Label, n.ActionList.ActionOfAction[0].Action[1].Label }.Select(l => (l ?? "").Trim()));
            const string scritto = "Centrale|Zona|Timer|Gruppo|Equazione|Codice|Azione";
            try
            {
                ComeUtente(testi,
                    (m => Aperta<FormLogin>() != null, m => Accedi()),
                    (m => Agganciata(m) == "ucImpianto", m => Nuova(m, "_MAX")),
                    (m => Agganciata(m) == "ucPanel", m =>
                    {
                        Canale(m, porta);
                        var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                        n.Lan.LanConfig.ip = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);     // as the LAN view sets it
                        n.Panel.Label = "Centrale";
                        n.Zone[1].Label = "Zona";
                        n.Timers[1].Label = "Timer";
                        n.Gruppi[1].Label = "Gruppo";
                        n.Equation[1].Label = "Equazione";
                        n.CodiciList.CodeOfCode[0].Codici[5].Label = "Codice";
                        n.ActionList.ActionOfAction[0].Action[1].Label = "Azione";
                        m._Ram_Globale.LanCluster[0].Nodo[1] = n;
                        testi.Clear();
                        Comando(m, "_Scrivi");
                        Assert.True(testi.Count == 0, string.Join("|", testi));
                        Assert.True(File.Exists(Path.Combine(root, "etc/conf.pccom/address_book")));
                        Nuova(m, "_MAX");
                        Assert.NotEqual(scritto, modello(m._Ram_Globale.LanCluster[0].Nodo[1]));
                        Canale(m, porta);
                        testi.Clear();
                        Comando(m, "_Leggi");
                        Assert.True(testi.Count == 0, string.Join("|", testi));
                        Assert.Equal(scritto, modello(m._Ram_Globale.LanCluster[0].Nodo[1]));
                        Chiudi(m);
                    }));
            }
            finally { stub.Kill(); stub.WaitForExit(); Lan("Stop", board); Directory.Delete(root, true); }
        }

        /// <summary>
        /// The plant view's _Scrivi, confirmed, writes every node's network and Hornet settings (Write 0, in IAS mode
        /// 1000) with no other message; the cluster view's _Leggi (Read 9) in a new solution reads the cluster's name
        /// back, and an Ultra's voice-side network. The cluster is named in its label's box and the channel set in
        /// Settings from the plant view, as a user does: an Ultra's FPAM channel and its FPMCPU's own channel. In a
        /// domain of its own, where the settings dialog reads the program's version (see StartTests.NelDominio).
        /// </summary>
        [Theory]
        [InlineData("_MAX", "PRAESIDIA", "ucPanel")]
        [InlineData("_COMPACT", "COMPACT", "ucPanelCompact")]
        [InlineData("_ULTRA", "ULTRA", "ucPanelUltra")]
        public void PlantWrittenFromThePlantViewIsReadBackByTheClusterView(string famiglia, string modello, string vista) =>
            StartTests.NelDominio(Impianto, new[] { famiglia, modello, vista });

        static void Impianto()
        {
            string[] f = (string[])AppDomain.CurrentDomain.GetData("dati");
            string famiglia = f[0], vista = f[2];
            var righe = new List<string>();
            int porta;
            Process stub = Avvia(f[1], righe, out porta);
            var testi = new List<string>();
            rispondi = g =>
            {
                if (!(g is FormSetting)) return;
                Func<string, Control> c = n => g.Controls.Find(n, true)[0];
                bool ias = c("pnlComIAS").Visible;
                if (ias) ((CheckBox)c("ckbFPMCPU_canale")).Checked = true;
                ((RadioButton)c("rdbIP")).Checked = true;
                foreach (string lato in ias ? new[] { "", "_IAS" } : new[] { "" })
                    for (int i = 1; i <= 4; i++) c("txtIP" + i + lato).Text = new[] { "127", "0", "0", "1" }[i - 1];
                c("txtPort").Text = c("txtPortIAS").Text = porta.ToString();
                ((Button)c("btnOk")).PerformClick();
            };
            try
            {
                ComeUtente(testi,
                    (m => Aperta<FormLogin>() != null, m => Accedi()),
                    (m => Agganciata(m) == "ucImpianto", m => Nuova(m, famiglia)),
                    (m => Agganciata(m) == vista, m => m.btnIndietro_Click(m, EventArgs.Empty)),
                    (m => Agganciata(m) == "ucImpianto", m => Comando(m, "_Setting")),
                    (m => Agganciata(m) == "ucImpianto" && Aperta<FormSetting>() == null, m =>
                    {
                        typeof(Control).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                            .Invoke(m.panelMainDock.Controls.Find("lblInfoCluster", true)[0], new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                        Control info = m.panelMainDock.Controls.Find("ucInfoCluster", true)[0];
                        info.Controls.Find("txtDescrizione", true)[0].Text = "Sede";
                        ((Button)info.Controls.Find("btnOk", true)[0]).PerformClick();
                        testi.Clear();
                        si = true;
                        Comando(m, "_Scrivi");
                        si = false;
                        Assert.Equal(new[] { StringheFunct.CercaStringa(243, m._DatiGlobali.StringheGlobali, 115) }, testi);
                        Nuova(m, famiglia);
                    }),
                    (m => Agganciata(m) == vista, m => m.btnIndietro_Click(m, EventArgs.Empty)),
                    (m => Agganciata(m) == "ucImpianto", m => Comando(m, "_Setting")),
                    (m => Agganciata(m) == "ucImpianto" && Aperta<FormSetting>() == null, m => ((Button)m.panelMainDock.Controls.Find("btnStatusEdit", true)[0]).PerformClick()),
                    (m => Agganciata(m) == "ucCluster", m =>
                    {
                        Assert.NotEqual("Sede", m._Ram_Globale.LanCluster[0].NetworkPrg[1].ClusterPrg[0].Label?.Trim());
                        // the cluster view's own Read (9898) of a node never read reads its network alone, no full panel read
                        var cl = (ucCluster)m.panelMainDock.Controls.Find("ucCluster", true)[0];
                        ((ToolStripMenuItem)cl.GetType().GetField("tsmRead", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(cl)).PerformClick();
                        if (famiglia != "_ULTRA") Assert.Equal(65535, m._Ram_Globale.LanCluster[cl._A[0]].Nodo[cl._A[1]].Repeater[0].Panel.FirmaRom.PrgMapVersion);
                        testi.Clear();
                        Comando(m, "_Leggi");
                        Assert.True(testi.Count == 0, string.Join("|", testi));
                        Assert.Equal("Sede", m._Ram_Globale.LanCluster[0].NetworkPrg[1].ClusterPrg[0].Label.Trim());
                        Assert.Equal(famiglia == "_ULTRA" ? 1 : 0, m._Ram_Globale.LanCluster[0].Nodo[1].NetWorkIASPrg.MyCluster);
                        Chiudi(m);
                    }));
            }
            finally { rispondi = null; stub.Kill(); stub.WaitForExit(); }
        }

        /// <summary>A toolbar command, through its button.</summary>
        static void Comando(FormMain m, string nome) => ((Button)m.Controls.Find(nome, true)[0]).PerformClick();

        /// <summary>LanCloudTests' helpers that start the LAN board stand-in on a free loopback address.</summary>
        static object Lan(string nome, params object[] a) =>
            typeof(LanCloudTests).GetMethod(nome, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, a);

        /// <summary>
        /// A free case of a new MAX node's panel view, answered Yes, takes a backup CPU; its button, answered Yes, asks for
        /// the backup CPU's port (the stand-in's serial line, picked from the dialog's list) and writes the node to it
        /// (Write 222) with no message, the button then showing it written; the CPU view's _Leggi in a new solution
        /// reads the panel record back, and the module firmware (read 99, as the Hornet and loop views ask it). In a
        /// domain of its own, where the channel dialog reads the program's version (see StartTests.NelDominio).
        /// </summary>
        [Fact]
        public void BackupCpuTakenInAFreeCaseIsWrittenThroughItsSerialPortAndReadBack() => StartTests.NelDominio(CpuDiRiserva);

        static void CpuDiRiserva()
        {
            string linea = "/dev/ttyUSB" + Process.GetCurrentProcess().Id;     // in the serial list of the machine
            var righe = new List<string>();
            int porta;
            Process stub = Avvia("PRAESIDIA --serial " + linea, righe, out porta);
            var testi = new List<string>();
            Func<FormMain, string, Button> caso = (m, nome) => Enumerable.Range(0, 4)
                .SelectMany(c => m.panelMainDock.Controls.Find("btnUpCase_" + c, true).Concat(m.panelMainDock.Controls.Find("btnDownCase_" + c, true))).OfType<Button>()
                .First(b => b.AccessibleName == nome && b.Visible && b.Enabled);
            rispondi = f =>
            {
                if (f is FormDialogQuestion) f.DialogResult = DialogResult.Yes;
                else if (f is FormAddObject)
                {
                    ((ListView)f.Controls.Find("lswObject", true)[0]).Items[4].Selected = true;     // CPU di riserva
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                }
                else if (f is FormSetting)
                {
                    var c = (ComboBox)f.Controls.Find("cbComPort", true)[0];
                    c.SelectedItem = linea;
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
                    ((Button)f.Controls.Find("btnWrite", true)[0]).PerformClick();
                }
            };
            try
            {
                ComeUtente(testi,
                    (m => Aperta<FormLogin>() != null, m => Accedi()),
                    (m => Agganciata(m) == "ucImpianto", m => Nuova(m, "_MAX")),
                    (m => Agganciata(m) == "ucPanel", m =>
                    {
                        Canale(m, porta);
                        m._Ram_Globale.LanCluster[0].Nodo[1].Panel.Label = "Centrale di riserva";
                        caso(m, "Cieca").PerformClick();
                    }),
                    (m => Agganciata(m) == "ucPanel" && m._Ram_Globale.LanCluster[0].Nodo[1].cpuBck.isPresente, m =>
                    {
                        testi.Clear();
                        caso(m, "CPUBCK").PerformClick();
                        Assert.True(testi.Count == 0, string.Join("|", testi));
                        Assert.True(m._Ram_Globale.LanCluster[0].Nodo[1].cpuBck.WriteProgram);
                        Nuova(m, "_MAX");
                    }),
                    (m => Agganciata(m) == "ucPanel", m => caso(m, "CPU").PerformClick()),
                    (m => Agganciata(m) == "ucCpu", m =>
                    {
                        Assert.NotEqual("Centrale di riserva", m._Ram_Globale.LanCluster[0].Nodo[1].Panel.Label?.Trim());
                        Canale(m, porta);
                        testi.Clear();
                        Comando(m, "_Leggi");
                        Assert.True(testi.Count == 0, string.Join("|", testi));
                        Assert.Equal("Centrale di riserva", m._Ram_Globale.LanCluster[0].Nodo[1].Panel.Label.Trim());
                        var pb = new MetroFramework.Controls.MetroProgressBar();
                        var lbl = new Label();
                        Assert.True(m._Comm.ReadAggiorna(99, ref m._Ram_Globale, ref pb, 13, 0, 0, 0, 1, 0, ref lbl));
                        Assert.Equal("1.0.12", m._Ram_Globale.LanCluster[0].Nodo[1].FW_MODULO);
                        Chiudi(m);
                    }));
            }
            finally { rispondi = null; stub.Kill(); stub.WaitForExit(); File.Delete(linea); }
        }

        /// <summary>
        /// The Compact and Micro views' SD button: No exports the solution to "&lt;serial&gt;.dat" in the folder picked
        /// (FolderBrowserDialog), Yes reads such a file (OpenFileDialog) into the node; a fresh solution gets the model back.
        /// The node holds the map versions a read of the panel gives (the stand-in's: Compact 1/1/1/1, Micro 5/6/5/6).
        /// </summary>
        [Theory]
        [InlineData("_COMPACT", "ucPanelCompact", 1, 1)]
        [InlineData("_MICRO", "ucPanelMicro", 5, 6)]
        public void ProgrammingExportedToTheSdImageIsImportedIntoAFreshSolution(string famiglia, string vista, ushort prg, ushort struttura)
        {
            string cartella = Path.Combine(Path.GetTempPath(), "sd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(cartella);
            var testi = new List<string>();
            DialogResult domanda = DialogResult.No;
            string nuovo = null;
            Func<AnchiseGeneral.Tag_RAM_Globale, string> modello = r => string.Join("|", new[] { r.LanCluster[0].Nodo[1].Panel.Label,
                r.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Label, r.LanCluster[0].Nodo[1].Zone[1].Label }.Select(l => (l ?? "").Trim()));
            rispondi = f =>
            {
                if (f is FormDialogQuestion) f.DialogResult = domanda;
                else if (f.GetType().DeclaringType == typeof(CommonDialog))
                {
                    object d = f.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                    if (d is FolderBrowserDialog fb) { fb.SelectedPath = cartella; ((Button)f.AcceptButton).PerformClick(); }
                    else
                    {       // the file name box, then Open
                        f.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = Directory.GetFiles(cartella, "*.dat").Single();
                        f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                    }
                }
            };
            Action<FormMain> sd = m => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(m.panelMainDock.Controls.Find("pcbSd", true)[0], new object[] { EventArgs.Empty });
            try
            {
                ComeUtente(testi,
                    (m => Aperta<FormLogin>() != null, m => Accedi()),
                    (m => Agganciata(m) == "ucImpianto", m => Nuova(m, famiglia)),
                    (m => Agganciata(m) == vista, m =>
                    {
                        nuovo = modello(m._Ram_Globale);
                        m._Ram_Globale.LanCluster[0].Nodo[1].Hornet.BoardCfg.SerialNumber = 0x0A0B0C0D;
                        Versioni(m, prg, struttura);
                        m._Ram_Globale.LanCluster[0].Nodo[1].Panel.Label = "Centrale SD";
                        m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Label = "Linea SD";
                        m._Ram_Globale.LanCluster[0].Nodo[1].Zone[1].Label = "Zona SD";
                        m._Ram_Globale.LanCluster[0].Nodo[1].Hornet.PanelConfig[1] = 0x5A;     // the CAN channel follows the six config bytes
                        m._Ram_Globale.LanCluster[0].Nodo[1].Hornet.CanChannel = 7;
                        m._Ram_Globale.LanCluster[0].Nodo[1].BmsPrg[1] = 0x21;     // the BMS block stands at its own place in the map
                        sd(m);
                        Assert.Equal(new[] { "0D0C0B0A.dat" }, Directory.GetFiles(cartella).Select(Path.GetFileName));
                        Nuova(m, famiglia);
                        Assert.Equal(nuovo, modello(m._Ram_Globale));
                        Versioni(m, prg, struttura);
                        domanda = DialogResult.Yes;
                        sd(m);
                    }),
                    (m => Agganciata(m) == vista, m =>
                    {
                        Assert.Equal("Centrale SD|Linea SD|Zona SD", modello(m._Ram_Globale));
                        Assert.Equal(0x5A, m._Ram_Globale.LanCluster[0].Nodo[1].Hornet.PanelConfig[1]);
                        Assert.Equal(7, m._Ram_Globale.LanCluster[0].Nodo[1].Hornet.CanChannel);
                        Assert.Equal(0x21, m._Ram_Globale.LanCluster[0].Nodo[1].BmsPrg[1]);
                        Assert.Contains("Importazione da file eseguita con successo!", testi);     // every section read, the mimic block too
                        Chiudi(m);
                    }));
            }
            finally { rispondi = null; Directory.Delete(cartella, true); }
        }

        static void Versioni(FormMain m, ushort prg, ushort struttura)
        {
            var f = m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom;
            f.PrgMapVersion = f.CmdVersion = prg;
            f.StructVersion = f.RtMapVersion = struttura;
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom = f;
        }

        static Process Avvia(string modello, List<string> righe, out int porta)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var p = Process.Start(new ProcessStartInfo("mono", "PanelStub.exe --port " + porta + " --pin 12345 --model " + modello)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Application.StartupPath });
            p.OutputDataReceived += (o, e) => { if (e.Data != null) lock (righe) righe.Add(e.Data); };
            p.BeginOutputReadLine();
            for (int i = 0; i < 100 && righe.Count == 0; i++) Thread.Sleep(100);
            righe.Clear();
            return p;
        }

        /// <summary>Points every node channel of cluster 0 at the stand-in, as the settings dialog would.</summary>
        static void Canale(FormMain m, int porta)
        {
            foreach (AnchiseSerialTcpSetting c in m._Ram_Globale.LanCluster[0].CanaleNodo)
            {
                c.TipoComm = 2;
                c.IPAddress = "127.0.0.1";
                c.SerialeLocale.NumPorta = porta.ToString();
            }
        }

        static bool si;

        /// <summary>Answers each other visible dialog once (posted, as its modal loop runs).</summary>
        static Action<Form> rispondi;

        /// <summary>
        /// File > New, confirmed, then the family's picture (its click calls CreateNewSolution); an Ultra's in IAS mode,
        /// as the new-solution dialog's IAS choice sets it.
        /// </summary>
        static void Nuova(FormMain m, string famiglia)
        {
            m.ModalitaIAS = famiglia == "_ULTRA";
            m._Ram_Globale.RequestSaveDB = "1";     // no save prompt on closing
            si = true;
            m.switchComandMenu("_New");
            si = false;
            m._Ram_Globale.RequestSaveDB = "1";
            if (famiglia != "_ULTRA") m.CreateNewSolution(famiglia);
            else ViewTests.Clic(m.panelMainDock.Controls.Find("btnUltra", true)[0]);
        }

        static void Chiudi(FormMain m)
        {
            m.LoginOk = false;      // no save prompt
            m.Close();
            Application.ExitThread();
        }

        static string Agganciata(FormMain m) => m.panelMainDock.Tag as string;

        static T Aperta<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        static void Accedi()
        {
            Form login = Aperta<FormLogin>();
            login.Controls.Find("txtUser", true)[0].Text = "admin";
            login.Controls.Find("txtPwd", true)[0].Text = "admin";
            ((Button)login.Controls.Find("btnOk", true)[0]).PerformClick();
        }

        /// <summary>
        /// Runs FormMain on an STA thread as Program.Main does (see StartTests); a timer plays the user,
        /// closes message boxes keeping their texts in testi, and posts each step once its condition holds.
        /// </summary>
        static void ComeUtente(List<string> testi, params (Func<FormMain, bool> quando, Action<FormMain> fai)[] passi)
        {
            Exception errore = null;
            var t = new Thread(() =>
            {
                try
                {
                    FormMain main = null;
                    int i = 0;
                    bool inCorso = false;
                    var timer = new System.Windows.Forms.Timer { Interval = 150 };
                    var risposte = new HashSet<Form>();
                    var posta = new Control();     // posts the steps (FormMain's handle may be remade meanwhile)
                    posta.CreateControl();
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                var c = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                                testi.Add(c == null ? f.Text : (string)c.GetValue(f));
                                f.Controls.OfType<Button>().OrderBy(b => b.DialogResult != (si ? DialogResult.Yes : DialogResult.No)).FirstOrDefault()?.PerformClick();
                            }
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (rispondi != null && f.Visible && f != main && f.GetType().Name != "MessageBoxForm" && risposte.Add(f))
                                f.BeginInvoke(rispondi, f);
                        if (main == null || errore != null || inCorso || i >= passi.Length || !passi[i].quando(main)) return;
                        var passo = passi[i++];
                        inCorso = true;
                        posta.BeginInvoke((Action)(() =>
                        {
                            try { passo.fai(main); }
                            catch (Exception ex)
                            {
                                errore = ex;
                                main.LoginOk = false;
                                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
                                Application.ExitThread();
                            }
                            inCorso = false;    // after the step: the program's reads pump messages (DoEvents) meanwhile
                        }));
                    };
                    timer.Start();
                    main = new FormMain();
                    Application.Run(main);
                    timer.Dispose();
                }
                catch (Exception ex) { errore = errore ?? ex; }
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(120000)) throw new Exception("the main window did not close");
            if (errore != null) throw new Exception(errore.ToString());
        }
    }
}
