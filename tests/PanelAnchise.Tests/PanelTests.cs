using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The panel jobs against the panel stand-in (stubs/PanelStub) started on a free loopback port.</summary>
    public class PanelTests
    {
        static Process Avvia(string modello, out int porta)
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var p = Process.Start(new ProcessStartInfo("mono", "PanelStub.exe --port " + porta + " --pin 12345 --model " + modello)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Application.StartupPath });
            p.StandardOutput.ReadLine();
            return p;
        }

        /// <summary>Closes the program's message boxes as a user would, keeping their texts.</summary>
        static Timer Messaggi(System.Collections.Generic.List<string> testi)
        {
            var t = new Timer { Interval = 200 };
            t.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        var c = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        testi.Add(c == null ? f.Text : (string)c.GetValue(f));
                        f.Close();
                        break;
                    }
            };
            t.Start();
            return t;
        }

        static AnchiseComm Nodo(ref AnchiseGeneral.Tag_RAM_Globale ram, string modello, int porta, int n)
        {
            const string pin = "12345";
            var dati = new globaldatatype();
            StringheFunct.CaricaFile(Application.StartupPath + "/Language/italiano.str", dati.StringheGlobali);
            ram = new AnchiseGeneral.Tag_RAM_Globale(dati);
            AnchiseGeneral.inizailizzaNodo(ref ram.LanCluster[0].Nodo[n], dati, modello);
            AnchiseGeneral.inizializzaCanale(ref ram.LanCluster[0].CanaleNodo[n]);
            ram.CurrentUser.Pin_Panel = pin;
            ram.LanCluster[0].IsPresente = true;
            ram.LanCluster[0].Nodo[n].IsPresente = true;
            ram.LanCluster[0].Nodo[n].Pin_Panel = pin;
            AnchiseSerialTcpSetting c = ram.LanCluster[0].CanaleNodo[n];
            c.TipoComm = 2;
            c.IPAddress = "127.0.0.1";
            c.SerialeLocale.NumPorta = porta.ToString();
            return new AnchiseComm(c);
        }

        /// <summary>
        /// Every section of a family's views (read code, write code; the network last, as it closes the
        /// session) written to node 1 from a model with one edit per area and read back into a fresh
        /// model: each pair succeeds with no message and its edit, and every earlier one, comes back.
        /// The group list is written first, as a programmed panel holds it.
        /// The panel holds a C-COM without its IP board (--board ccom), read before a Micro's full write:
        /// that write then uploads nothing to the board's own address.
        /// </summary>
        [Theory]
        [InlineData("PRAESIDIA", "PRAESIDIA", "1,1 2,2 3,3 4,4 5,5 6,6 7,7 8,8 10,10 11,11 12,12 14,13 15,14 16,15 17,16 18,17 25,17 19,18 20,19 21,20 22,21 23,22 26,26 28,28 31,31 73,74 9,9")]
        [InlineData("COMPACT", "PRAESIDIA-C200xZE", "1,1 2,2 3,3 4,4 5,5 6,6 7,7 8,8 10,10 11,11 12,12 14,13 15,14 16,15 17,16 18,17 25,17 20,19 22,21 23,22 31,31")]
        [InlineData("MICRO", "PRAESIDIA-MICRO", "101,101 31,31")]
        [InlineData("ULTRA", "PRAESIDIA-ULTRA", "200,200 201,201 202,202 200,73 200,75 200,77 200,186 116,115 72,72 70,70 205,3")]
        public void EverySectionOfTheFamilyWrittenIsReadBackUnchanged(string stand, string modello, string sezioni)
        {
            int porta;
            Process stub = Avvia(stand + " --board ccom", out porta);
            try
            {
                var testi = new System.Collections.Generic.List<string>();
                Timer t = Messaggi(testi);
                AnchiseGeneral.Tag_RAM_Globale ram = null, letto = null;
                AnchiseComm comm = Nodo(ref ram, modello, porta, 1);
                Nodo(ref letto, modello, porta, 1);
                var pb = new MetroFramework.Controls.MetroProgressBar();
                var lbl = new Label();
                ram.LanCluster[0].Nodo[1].Panel.Model = letto.LanCluster[0].Nodo[1].Panel.Model = (byte)(stand == "PRAESIDIA" ? 0xFF : 3);
                ram.LanCluster[0].Nodo[1].Panel.Flag.IsPanel = 1;      // as CreateNewSolution
                letto.LanCluster[0].Nodo[1].Triggers[1].Option.ActivationEvt = 1;   // a flag the panel no longer holds is cleared on read
                letto.LanCluster[0].Nodo[1].InimEvacPrg.BoardCfg.BoardCfg_Flags.Enrolled = (byte)(stand == "ULTRA" ? 1 : 0);    // so is an evacuation board's enrolment
                // write code -> the edit that section carries and where it is read back
                var modifiche = new System.Collections.Generic.Dictionary<int, Func<AnchiseGeneral.Tag_RAM_Globale, bool, string>>
                {
                    [1] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].Zone[1].Label, s, "Zona"),
                    [2] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].Panel.Label, s, "Centrale"),
                    [3] = (r, s) => r.LanCluster[0].Nodo[1].InimEvacPrg.BoardCfg.BoardCfg_Flags.Enrolled.ToString(),
                    [6] = (r, s) => { if (s) r.LanCluster[0].Nodo[1].PeriodicAction[1].ActionIdx = 65535; return Testo(ref r.LanCluster[0].Nodo[1].Timers[1].Label, s, "Timer") + r.LanCluster[0].Nodo[1].PeriodicAction[1].ActionIdx; },
                    [7] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].Festivita[1].Label, s, "Festa"),
                    [11] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].Gruppi[1].Label, s, "Gruppo"),
                    [12] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].Equation[1].Label, s, "Equazione"),
                    [13] = (r, s) => { if (s) r.LanCluster[0].Nodo[1].GrupMatrix[1].Row[2] = 1; return r.LanCluster[0].Nodo[1].GrupMatrix[1].Row[2].ToString(); },
                    [14] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].Triggers[1].Label, s, "Trigger") + r.LanCluster[0].Nodo[1].Triggers[1].Option.ActivationEvt,
                    [15] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].CodiciList.CodeOfCode[0].Codici[5].Label, s, "Codice"),
                    [16] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].ActionList.ActionOfAction[0].Action[1].Label, s, "Azione"),
                    [101] = (r, s) => string.Join("|", Testo(ref r.LanCluster[0].Nodo[1].Panel.Label, s, "Centrale"), Testo(ref r.LanCluster[0].Nodo[1].Gruppi[1].Label, s, "Gruppo"),
                        Testo(ref r.LanCluster[0].Nodo[1].Timers[1].Label, s, "Timer"), Testo(ref r.LanCluster[0].Nodo[1].Festivita[1].Label, s, "Festa"),
                        Testo(ref r.LanCluster[0].Nodo[1].CodiciList.CodeOfCode[0].Codici[5].Label, s, "Codice"), r.LanCluster[0].Nodo[1].CCCom.ComServices.EvacPrg.Address.IP.ToString("X")),
                    [200] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].PanelFPAMIAS.Label, s, "Centrale"),
                    [201] = (r, s) => Testo(ref r.LanCluster[0].Nodo[1].Zone[2].Label, s, "Zona Praesidia"),
                };
                var coppie = sezioni.Split(' ').Select(c => c.Split(',').Select(int.Parse).ToArray()).ToArray();
                foreach (var c in coppie)
                    if (modifiche.ContainsKey(c[1])) modifiche[c[1]](ram, true);
                // The group list and the panel record (its IsPanel flag picks what the logic reads decode) first;
                // before a Micro's full write (101), the C-COM read from the panel.
                bool micro = coppie.Any(c => c[1] == 101);
                foreach (int w in new[] { 11, 2 }.Where(w => coppie.Any(c => c[1] == w)))
                {
                    comm.open();
                    Assert.True(comm.Write(w, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "write " + w + " " + string.Join("|", testi));
                }
                Assert.True(!micro || (comm.open() >= 0 && comm.Read(32, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl)), "read 32 " + string.Join("|", testi));
                if (micro) ram.LanCluster[0].Nodo[1].CCCom.ComServices.EvacPrg.Address.IP = 0xC800000A;    // 10.0.0.200: its high byte above 127
                foreach (var c in coppie)
                {
                    comm.open();
                    if (c[1] == 201 || c[1] == 202) ram.LanCluster[0].Nodo[1].MODELLO = "PRAESIDIA";    // as FormMain writes an Ultra's Praesidia part
                    Assert.True(comm.Write(c[1], ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "write " + c[1] + " " + string.Join("|", testi));
                    ram.LanCluster[0].Nodo[1].MODELLO = modello;
                    comm.open();
                    Assert.True(comm.Read(c[0], ref letto, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "read " + c[0] + " " + string.Join("|", testi));
                    foreach (var k in coppie.TakeWhile(k => k != c).Concat(new[] { c }).Where(k => modifiche.ContainsKey(k[1])))
                        Assert.True(modifiche[k[1]](ram, false) == modifiche[k[1]](letto, false), "section " + k[1] + " after " + c[0] + ": " + modifiche[k[1]](letto, false));
                }
                t.Stop();
                Assert.Empty(testi);
            }
            finally { stub.Kill(); }
        }

        static string Testo(ref string campo, bool scrivi, string valore)
        {
            if (scrivi) campo = valore;
            return (campo ?? "").Trim();
        }
    }
}
