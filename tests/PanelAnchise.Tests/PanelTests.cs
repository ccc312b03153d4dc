using System;
using System.Diagnostics;
using System.IO;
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

        static AnchiseComm Nodo(ref AnchiseGeneral.Tag_RAM_Globale ram, string modello, int porta, string pin)
        {
            var dati = new globaldatatype();
            StringheFunct.CaricaFile(Application.StartupPath + "/Language/italiano.str", dati.StringheGlobali);
            ram = new AnchiseGeneral.Tag_RAM_Globale(dati);
            AnchiseGeneral.inizailizzaNodo(ref ram.LanCluster[0].Nodo[0], dati, modello);
            AnchiseGeneral.inizializzaCanale(ref ram.LanCluster[0].CanaleNodo[0]);
            ram.CurrentUser.Pin_Panel = pin;
            ram.LanCluster[0].IsPresente = true;
            ram.LanCluster[0].Nodo[0].IsPresente = true;
            ram.LanCluster[0].Nodo[0].Pin_Panel = pin;
            AnchiseSerialTcpSetting c = ram.LanCluster[0].CanaleNodo[0];
            c.TipoComm = 2;
            c.IPAddress = "127.0.0.1";
            c.SerialeLocale.NumPorta = porta.ToString();
            return new AnchiseComm(c);
        }

        /// <summary>
        /// The panel view of a MAX and a Compact (section 4), a Micro (101) and an Ultra (200, its FPAM
        /// panel) written and read back: the stand-in's signature picks the family's own FW\*.fw map.
        /// </summary>
        [Theory]
        [InlineData("PRAESIDIA", "PRAESIDIA", 4)]
        [InlineData("COMPACT", "PRAESIDIA-C200xZE", 4)]
        [InlineData("MICRO", "PRAESIDIA-MICRO", 101)]
        [InlineData("ULTRA", "PRAESIDIA-ULTRA", 200)]
        public void FamilyPanelViewWrittenIsReadBackUnchanged(string stand, string modello, int sezione)
        {
            int porta;
            Process stub = Avvia(stand, out porta);
            try
            {
                var testi = new System.Collections.Generic.List<string>();
                Timer t = Messaggi(testi);
                AnchiseGeneral.Tag_RAM_Globale ram = null, letto = null;
                AnchiseComm comm = Nodo(ref ram, modello, porta, "12345");
                Nodo(ref letto, modello, porta, "12345");
                var pb = new MetroFramework.Controls.MetroProgressBar();
                var lbl = new Label();
                var nodo = ram.LanCluster[0].Nodo[0];
                nodo.Panel.Model = letto.LanCluster[0].Nodo[0].Panel.Model = (byte)(stand == "PRAESIDIA" ? 0xFF : 3);   // as CreateNewSolution
                nodo.Panel.Flag.IsPanel = 1;
                nodo.Panel.Label = nodo.PanelFPAMIAS.Label = "Centrale " + stand;
                nodo.Panel.ClearSilenceTime = nodo.PanelFPAMIAS.ClearSilenceTime = 77;
                nodo.CodiciList.CodeOfCode[0].Codici[5].Label = "Codice " + stand;   // the Compact's packed image
                ram.LanCluster[0].Nodo[0] = nodo;
                Assert.True(comm.open() >= 0);
                // A MAX's section 4 leaves its group list alone: it is written first (section 11), as
                // on a programmed panel; blank memory would chain group 0 to itself 10 000 times.
                if (stand == "PRAESIDIA") Assert.True(comm.Write(11, ref ram, ref pb, 0, 0, 0, 0, 0, 0, ref lbl));
                Assert.True(comm.open() >= 0);
                Assert.True(comm.Write(sezione, ref ram, ref pb, 0, 0, 0, 0, 0, 0, ref lbl), "write " + lbl.Text + string.Join("|", testi));
                Assert.True(comm.open() >= 0);
                Assert.True(comm.Read(sezione, ref letto, ref pb, 0, 0, 0, 0, 0, 0, ref lbl), "read " + lbl.Text + string.Join("|", testi));
                t.Stop();
                Assert.Empty(testi);
                var l = letto.LanCluster[0].Nodo[0];
                Assert.Equal("Centrale " + stand, (sezione == 200 ? l.PanelFPAMIAS.Label : l.Panel.Label).Trim());
                Assert.Equal(77, sezione == 200 ? l.PanelFPAMIAS.ClearSilenceTime : l.Panel.ClearSilenceTime);
                if (stand == "COMPACT") Assert.Equal("Codice " + stand, l.CodiciList.CodeOfCode[0].Codici[5].Label.Trim());
            }
            finally { stub.Kill(); }
        }
    }
}
