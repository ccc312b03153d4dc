/*
 * Unit tests for the shared helpers: bit and base conversion, field encryption, language-file
 * loading and lookup, IMA ADPCM coding and an FFT. They also cover two jobs that need more setup.
 * One drives an evacuation-module write and read over TCP against an external stub process and
 * checks the status label. The other fills a terminal form's output grid on a FormMain built
 * without its constructor. The language tables come from a temporary file or from the installed
 * Italian file, and expected captions are looked up by the same numbers the code uses.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Windows.Forms;
using PanelAnchise;
using WAV;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The helpers the jobs rest on: bits, conversions, the users' encryption, strings, audio.</summary>
    public class RulesTests
    {
        [Fact]
        public void SetBitAndIsBitSetWorkOnTheNamedBit()
        {
            // Setting bit 3 of 0 gives 8 (1 << 3), so bit numbers count from the least significant
            // bit.
            byte b = AnchiseFunction.SetBit(0, (byte)3, true);
            Assert.Equal(8, b);
            Assert.True(AnchiseFunction.IsBitSet(b, 3));
            Assert.False(AnchiseFunction.IsBitSet(b, 2));
            // Clearing bit 3 of 0xFF removes the value 8, which leaves 0xF7.
            Assert.Equal(0xF7, AnchiseFunction.SetBit(0xFF, (byte)3, false));
            // The first argument becomes the high byte and the second the low byte.
            Assert.Equal(0x1234, AnchiseFunction.ToShort(0x12, 0x34));
        }

        [Fact]
        public void ConvertAny2AnyChangesBaseAndRefusesBadBases()
        {
            // Output digits above 9 come back upper case, and lower-case input is accepted.
            Assert.Equal("FF", AnchiseFunction.ConvertAny2Any("255", 10, 16));
            Assert.Equal("255", AnchiseFunction.ConvertAny2Any("ff", 16, 10));
            // A base of 1 and a blank number both yield "-" rather than throwing.
            Assert.Equal("-", AnchiseFunction.ConvertAny2Any("12", 1, 10));
            Assert.Equal("-", AnchiseFunction.ConvertAny2Any(" ", 10, 16));
        }

        [Fact]
        public void UserFieldsEncryptWithTheProgramKeyAndDecryptBack()
        {
            string stored = AnchiseFunction.EncryptString("000admin");
            Assert.NotEqual("000admin", stored);
            // Only a prefix is checked, so extra characters after the decrypted text are
            // tolerated.
            Assert.StartsWith("000admin", AnchiseFunction.DecryptString(stored));
        }

        [Fact]
        public void LanguageFileIsLoadedAndLookedUp()
        {
            string path = Path.GetTempFileName();
            // The file mixes a ';' line, numbered keys "id.sub", a named key and a line without a
            // tab, and loading must still succeed.
            File.WriteAllText(path, "; comment\n243.105\tPIN errato\n138.100\tTitolo\npnlLoopItem\tLoop\nriga senza tab\n");
            var dati = new globaldatatype();
            Assert.True(StringheFunct.CaricaFile(path, dati.StringheGlobali));
            Assert.Equal("PIN errato", StringheFunct.CercaStringa(243, dati.StringheGlobali, 105));
            // The overload without a second number finds the entry stored as 138.100.
            Assert.Equal("Titolo", StringheFunct.CercaStringa(138, dati.StringheGlobali));
            Assert.Equal("Loop", StringheFunct.CercaStringa(dati.StringheGlobali, StringheGuiLang.pnlLoopItem));
            // An unknown sub-number gives an empty string, not null or an exception.
            Assert.Equal("", StringheFunct.CercaStringa(243, dati.StringheGlobali, 999));
            Assert.False(StringheFunct.CaricaFile(path + ".none", dati.StringheGlobali));
            File.Delete(path);
        }

        [Fact]
        public void ImaAdpcmRoundTripFollowsTheSignal()
        {
            // The encoder and the decoder each keep their own state, which advances in step
            // through the ref parameters.
            var enc = new IMAADPCM.ADPCMState();
            var dec = new IMAADPCM.ADPCMState();
            double err = 0;
            for (int i = 0; i < 800; i++)
            {
                // Unsigned 8-bit samples centred on 128 with amplitude 100 and a 40-sample period.
                byte sample = (byte)(128 + 100 * Math.Sin(2 * Math.PI * i / 40.0));
                short back = IMAADPCM.decodeADPCM(IMAADPCM.encodeADPCM(sample, ref enc), ref dec);
                // The 8-bit input is scaled to 16-bit signed ((s − 128) × 256) to match the
                // decoder output. The first 100 samples are skipped so the adaptive step size has
                // time to settle.
                if (i > 100) err = Math.Max(err, Math.Abs(back - (sample - 128) * 256));
            }
            Assert.True(err < 4000, "max error " + err);
        }

        [Fact]
        public void FftPeaksAtTheSineBin()
        {
            // FrameSize_Out is read after FrameSize_In is set, so it is sized from the input
            // frame.
            var fft = new T_FFT { FrameSize_In = 1024 };
            var input = new double[1024];
            // The sine makes exactly 100 cycles in 1024 samples, so its energy falls in bin 100.
            for (int i = 0; i < input.Length; i++) input[i] = Math.Sin(2 * Math.PI * 100 * i / 1024.0);
            var output = new double[fft.FrameSize_Out];
            Assert.True(fft.Process(input, 0, output, 0));
            int peak = 0;
            for (int i = 1; i < output.Length; i++) if (output[i] > output[peak]) peak = i;
            Assert.Equal(100, peak);
        }

        static globaldatatype Italiano()
        {
            var dati = new globaldatatype();
            // The load result is not checked, and lookups simply return what the tables hold.
            StringheFunct.CaricaFile(Application.StartupPath + "/Language/italiano.str", dati.StringheGlobali);
            return dati;
        }

        /// <summary>The status line of a voice-evacuation module's write and read names the module (512.107), on an ULTRA stand-in.</summary>
        [Fact]
        public void EvacuationModuleWriteAndReadNameTheModuleInTheStatusLine()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped
            // straight away so the stub can take that port.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var stub = Process.Start(new ProcessStartInfo("mono", "PanelStub.exe --port " + porta + " --pin 12345 --model ULTRA")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Application.StartupPath });
            try
            {
                // Blocks until the stub writes its first output line, before any connection
                // attempt.
                stub.StandardOutput.ReadLine();
                var dati = Italiano();
                var ram = new AnchiseGeneral.Tag_RAM_Globale(dati);
                AnchiseGeneral.inizailizzaNodo(ref ram.LanCluster[0].Nodo[1], dati, "PRAESIDIA-ULTRA");
                AnchiseGeneral.inizializzaCanale(ref ram.LanCluster[0].CanaleNodo[1]);
                AnchiseSerialTcpSetting c = ram.LanCluster[0].CanaleNodo[1];
                // A network channel: the port goes into SerialeLocale.NumPorta as text.
                c.TipoComm = 2;
                c.IPAddress = "127.0.0.1";
                c.SerialeLocale.NumPorta = porta.ToString();
                // The comm object writes its progress to lblRW and pb, so both get fresh controls.
                var comm = new AnchiseComm(c) { _DatiGlobali = dati, lblRW = new Label(), pb = new MetroFramework.Controls.MetroProgressBar() };
                // A space is put in front because the status line must end with " " plus the
                // module name.
                string modulo = " " + StringheFunct.CercaStringa(512, dati.StringheGlobali, 107, true);
                Assert.True(comm.open() >= 0);
                comm.ScriviIFAMEVAC(ref ram, 0, 255, 0, 1, false, false, 0);
                Assert.EndsWith(modulo, comm.lblRW.Text);
                comm.LeggiIFAMEVAC(ref ram, 0, 255, 0, 1, false, false, 0);
                Assert.EndsWith(modulo, comm.lblRW.Text);
                comm.close();
            }
            finally { stub.Kill(); }
        }

        /// <summary>The output list of a terminal command heads its columns "output" and "label", as the input and zone lists do.</summary>
        [Fact]
        public void TerminalOutputListHeadsTheOutputAndTheLabelColumns()
        {
            var dati = Italiano();
            // GetUninitializedObject skips FormMain's constructor, so no window or login starts.
            // Only _DatiGlobali is set for the terminal form to read.
            var main = (FormMain)FormatterServices.GetUninitializedObject(typeof(FormMain));
            main._DatiGlobali = dati;
            var ram = new AnchiseGeneral.Tag_RAM_Globale(dati);
            using (var f = new FormTerminalSignal(ref main, ref ram, new int[10]))
            {
                var dg = new DataGridView();
                // The grid is filled by the form's own column setup, and the headers are then
                // compared with the language strings.
                f.dgSET_OUTPUT(ref dg);
                Assert.Equal(StringheFunct.CercaStringa(522, dati.StringheGlobali, 114, true), dg.Columns["Output"].HeaderText);
                Assert.Equal(StringheFunct.CercaStringa(520, dati.StringheGlobali, 101, true), dg.Columns["Label"].HeaderText);
            }
        }
    }
}
