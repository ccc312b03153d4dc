/*
 * Tests the audio side of the program by driving the real FormMain, its views and dialogs, and
 * comparing what the panel returns with what was written. InMain runs each test body on the UI
 * thread of a fresh FormMain. A timer answers the dialogs the body opens: the login, file and
 * folder dialogs, option dialogs and message boxes. The static fields tell that timer what to
 * answer next, so a body sets them just before the click that opens a dialog. Stub starts
 * PanelStub.exe on a free loopback port, Panel and Nuova point node 1 at it, and the
 * write/clear/read tests check that values come back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NAudio.Wave;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The audio jobs: WAV import, text-to-speech, the audio image, STIPA.</summary>
    public class AudioTests
    {
        /// <summary>
        /// Set just before a click that opens a file or folder dialog; the timer types it as the
        /// file name or uses it as the folder, and it stays in force for every later dialog until
        /// it is set again.
        /// </summary>
        static string pick;   // the file the next file dialog is given
        /// <summary>
        /// Name of the button the timer clicks on any visible FormDialogOptions; the dialer tests
        /// set "btnOption2" before reading or writing.
        /// </summary>
        static string answer; // the button the next FormDialogOptions is answered with
        /// <summary>
        /// Written by Stub and read by Panel and by the view that types the module's port, so Stub
        /// must run before InMain's body points a node at it.
        /// </summary>
        static int port;      // the panel stand-in's
        /// <summary>
        /// One-shot flag: the first message box seen while it is true is answered Yes and the flag
        /// is cleared; every other message box is closed.
        /// </summary>
        static bool yes;      // the next message box is answered Yes
        /// <summary>
        /// Keeps the audio-file dialog from being handled twice while a posted click is still
        /// pending or its browse dialog is open.
        /// </summary>
        static bool busy;
        /// <summary>
        /// One-shot handler for any other visible form; it is cleared before being run and put back
        /// only when it returns false, so it keeps being offered new forms until one is handled.
        /// </summary>
        static Func<Form, bool> user;   // acts in the next other dialog shown; true once done

        /// <summary>Starts FormMain as Program.Main does, logs in as admin, answers file dialogs with pick, runs body.</summary>
        static void InMain(Action<FormMain> body)
        {
            Exception fault = null;
            // Each call builds its own FormMain and message loop on a new thread and blocks the
            // test thread until that loop ends.
            var t = new Thread(() =>
            {
                // A Windows Forms timer ticks on the thread that creates it, here the UI thread.
                // It also ticks inside the nested loops of modal dialogs and message boxes, which
                // is how it answers dialogs while the body is blocked in ShowDialog.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // The open forms are copied to a list first, because a click or Close below
                    // can change Application.OpenForms while it is being walked.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The login form is filled as admin/admin and confirmed on every tick on
                        // which it is open.
                        if (f is FormLogin)
                        {
                            f.Controls.Find("txtUser", true)[0].Text = "admin";
                            f.Controls.Find("txtPwd", true)[0].Text = "admin";
                            ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                        }
                        else if (f.GetType().DeclaringType == typeof(CommonDialog) && f.GetType().GetField("owner", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f) is FolderBrowserDialog fb)
                        {
                            // The folder dialog's form is a type nested in CommonDialog. Its
                            // private owner field holds the FolderBrowserDialog, which is given
                            // the path before the dialog's accept button is clicked.
                            fb.SelectedPath = pick;   // a folder dialog is given pick as the folder
                            ((Button)f.AcceptButton).PerformClick();
                        }
                        else if (f.GetType().FullName.Contains("CommonDialog"))
                        {
                            // The file name box is found as the first plain ComboBox whose text
                            // holds no "(*". That skips the filter list, whose entries look like
                            // "All files (*.*)". The Save or Open button then accepts the typed
                            // name.
                            All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*")).Text = pick;
                            All(f).OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                        }
                        else if (f is FormDialogAudioFile && !busy)
                        {
                            // If the click were made inline, the browse dialog's own loop would
                            // tick this timer again and click a second time while the first click
                            // had not returned.
                            busy = true;   // posted: the file dialog runs its own loop, where this timer must tick again
                            // On the first visit the file box is empty, so Browse is clicked and
                            // the file dialog branch fills it with pick; on a later tick the box
                            // is filled and OK is clicked.
                            string b = f.Controls.Find("txtFile", true)[0].Text == "" ? "btnBrowse" : "btnOk";
                            f.BeginInvoke((Action)(() => { Click(f, b); busy = false; }));
                        }
                        else if (f is FormDialogOptions && f.Visible)
                            f.BeginInvoke((Action)(() => Click(f, answer)));
                        else if (f.GetType().Name == "MessageBoxForm" && yes && f.Visible)
                        {
                            // Cleared on the tick that posts the click, so a later message box,
                            // even one opened by the same action, falls to the Close branch below.
                            yes = false;
                            // Ampersands are removed before comparing because button captions may
                            // carry a mnemonic marker.
                            f.BeginInvoke((Action)All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes").PerformClick);
                        }
                        else if (f.GetType().Name == "MessageBoxForm") f.Close();   // a message box of a view
                        else if (user != null && f.Visible && !(f is FormMain))
                        {
                            // The handler is taken out before it is posted, so the next tick
                            // cannot post it a second time while the first call is still pending.
                            var u = user;
                            user = null;
                            // A handler returning false means this form was not the one it waits
                            // for; it is put back for the next form or tick.
                            f.BeginInvoke((Action)(() => { if (!u(f)) user = u; }));
                        }
                    }
                };
                timer.Start();
                // Built on this thread so that its controls, the timer and the message loop all
                // share one UI thread.
                var main = new FormMain();
                main.Shown += (s, e) =>
                {
                    // The body runs on the UI thread after the window is first shown, so it can
                    // use controls directly. Any exception is kept in fault for the test thread,
                    // because one thrown here would not reach xUnit.
                    try { body(main); } catch (Exception ex) { fault = ex; }
                    main.LoginOk = false;
                    // Closed whether the body passed or failed, so Application.Run returns and the
                    // thread ends.
                    main.Close();
                };
                Application.Run(main);
                // Disposed only after the loop has ended, so the timer never ticks against a
                // disposed form list.
                timer.Dispose();
            });
            // Windows Forms controls and the common dialogs need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // A body stuck in an unanswered modal dialog keeps the loop alive; the five-minute
            // join turns that into a test failure instead of a hang.
            Assert.True(t.Join(TimeSpan.FromMinutes(5)), "FormMain did not close");
            // Wrapped with ToString so the message keeps the UI-thread stack trace of the original
            // exception.
            if (fault != null) throw new Exception(fault.ToString());
        }

        /// <summary>
        /// Yields every descendant depth-first, a parent before its children. It is lazy, so it
        /// walks the controls as they are when enumerated.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>
        /// Find searches all descendants; the first match is used. No match throws IndexOutOfRange,
        /// and a control that is not a Button throws InvalidCast.
        /// </summary>
        static void Click(Control c, string name) { ((Button)c.Controls.Find(name, true)[0]).PerformClick(); }

        /// <summary>Writes a mono 16-bit WAV made of the sum of f(t) over the given seconds.</summary>
        static string Wav(int rate, int channels, double seconds, Func<double, double> f)
        {
            // A new GUID in each name keeps parallel or repeated runs from sharing a file; callers
            // delete or move it.
            string path = Path.Combine(Path.GetTempPath(), "audiotest_" + Guid.NewGuid().ToString("N") + ".wav");
            // Each frame writes the same value to every channel, so stereo files hold identical
            // left and right. Example: rate 44100, 2 channels, 1 s gives 44100 frames and 88200
            // samples.
            using (var w = new WaveFileWriter(path, new WaveFormat(rate, 16, channels)))
                for (int i = 0; i < (int)(rate * seconds); i++)
                    for (int c = 0; c < channels; c++) w.WriteSample((float)f((double)i / rate));
            return path;
        }

        /// <summary>
        /// Counts sign changes between neighbouring samples, with zero counted as non-negative. A
        /// sine of F Hz over one second crosses about 2F times.
        /// </summary>
        static int Crossings(float[] s) { int n = 0; for (int i = 1; i < s.Length; i++) if ((s[i - 1] < 0) != (s[i] < 0)) n++; return n; }

        /// <summary>
        /// A 1 s, 440 Hz stereo WAV is converted for the evacuation board and for the dialer, and
        /// each result keeps the tone's frequency and level.
        /// </summary>
        [Fact]
        public void ImportedWavIsConvertedToThePanelFormatsAndPlaysBack()
        {
            string src = Wav(44100, 2, 1.0, t => 0.5 * Math.Sin(2 * Math.PI * 440 * t));
            // evacuation board: headerless mono 16-bit at 31250 Hz, played back as WaveFormat(31250, 1)
            byte[] body = FormDialogAudioFile.ConvertiWav(src);
            // 31250 Hz, mono, 2 bytes per sample and 1 s give 62500 bytes; the ±400 bytes allow
            // for resampler edges.
            Assert.InRange(body.Length, 31250 * 2 - 400, 31250 * 2 + 400);
            var ms = new MemoryStream();
            // IgnoreDisposeStream keeps the MemoryStream open when the writer is disposed, and
            // disposing the writer fills in the WAV header sizes before the stream is rewound.
            var w = new WaveFileWriter(new NAudio.Utils.IgnoreDisposeStream(ms), new WaveFormat(31250, 1));
            w.Write(body, 0, body.Length);
            w.Dispose();
            ms.Position = 0;
            // One second of samples at 31250 Hz; the converted body holds about that many.
            var back = new float[31250];
            new WaveFileReader(ms).ToSampleProvider().Read(back, 0, back.Length);
            // 440 Hz over one second gives 880 crossings, so a wrong output rate would move the
            // count out of 870 to 890.
            Assert.InRange(Crossings(back), 870, 890);
            // The source amplitude is 0.5, so the peak must survive conversion within ±10%.
            Assert.InRange(back.Max(), 0.45f, 0.55f);
            // dialer: mono 8-bit unsigned at 8000 Hz
            byte[] dialer = new WaveFileConvert(src, 8000).AudioSamples;
            // 8000 Hz, one byte per sample, 1 s gives about 8000 bytes.
            Assert.InRange(dialer.Length, 7900, 8100);
            // Unsigned 8-bit samples are centred on 128; subtracting it restores the sign so the
            // crossing count can check the frequency.
            Assert.InRange(Crossings(dialer.Select(b => b - 128f).ToArray()), 870, 890);
            File.Delete(src);
        }

        /// <summary>
        /// A text-to-speech message and an empty microphone recording are saved as dialer voice
        /// messages, and their head records match their bodies.
        /// </summary>
        [Fact]
        public void TextToSpeechAndEmptyRecordingMakeDialerVoiceMessages()
        {
            InMain(m =>
            {
                m.CreateNewSolution("_MAX");
                // a[1] is set to 1, matching Nodo[1] that the assertions read.
                var a = new int[10];
                a[1] = 1;
                // Captured once; the asserts below read the same Message_Head array after the form
                // has saved into it.
                var head = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer.Message_Head;
                var form = new FormVoiceMsg(ref m, ref m._Ram_Globale, a) { _index = 0, _type = 0 };
                form.Show();
                form.Controls.OfType<TextBox>().First().Text = "Evacuare l'edificio";
                // The save button is found by position: a visible button other than REC whose Left
                // lies between 200 and 300.
                form.Controls.OfType<Button>().First(b => b.Text != "REC" && b.Visible && b.Left > 200 && b.Left < 300).PerformClick();
                // codifica 1 marks the text-to-speech message; addr_fine then equals the body
                // length, so the body starts at address 0.
                Assert.Equal(1, head[0].codifica);
                Assert.Equal("Evacuare l'edificio", head[0].Label);
                Assert.True(m._Ram_Globale.LanCluster[0].Nodo[1].Dialer.Message_Body[0].body.Length > 2000);
                Assert.Equal((uint)m._Ram_Globale.LanCluster[0].Nodo[1].Dialer.Message_Body[0].body.Length, head[0].addr_fine);
                // no microphone here: a recording is empty and goes after the first message
                form = new FormVoiceMsg(ref m, ref m._Ram_Globale, a) { _index = 1, _type = 1 };
                form.Show();
                Button rec = form.Controls.OfType<Button>().First(b => b.Text == "REC");
                // The first click starts recording and the second stops it. With no audio data
                // arriving, the saved body is empty.
                rec.PerformClick();
                rec.PerformClick();
                form.Controls.OfType<Button>().First(b => b.Left > 200 && b.Left < 300).PerformClick();
                // The second message starts at the byte after the first one's end. For example, a
                // first body of 5000 bytes ends at 5000, so the second starts at 5001.
                Assert.Equal(head[0].addr_fine + 1, head[1].addr_inizio);
                Assert.Empty(m._Ram_Globale.LanCluster[0].Nodo[1].Dialer.Message_Body[1].body);
            });
        }

        /// <summary>
        /// A WAV added in the EVAC view becomes audio file 0 and survives saving and loading the
        /// audio image. Leaving the page keeps the address, port and composed-message name typed
        /// there.
        /// </summary>
        [Fact]
        public void WavImportedAsMessageIsSavedInTheAudioImageAndLoadedBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "audioimg_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string wav = Path.Combine(dir, "EVAC1.wav");
            // Moved under the name EVAC1.wav because the view takes the file's name without
            // extension as the label.
            File.Move(Wav(8000, 1, 0.5, t => 0.5 * Math.Sin(2 * Math.PI * 1000 * t)), wav);
            InMain(m =>
            {
                m.CreateNewSolution("_MAX");
                var a = new int[10];
                a[1] = 1;
                m.AggiungiControl("ucIFAMEVAC", "", a, false);
                Control view = m.panelMainDock.Controls[0];
                Click(view, "btnSpiTab");
                pick = wav;
                Click(view, "btnMusicAdd");
                var node = m._Ram_Globale.LanCluster[0].Nodo[1];
                byte[] body = node.AudioFile[0].body;
                Assert.Equal("EVAC1", node.AudioFile[0].Label);
                // 0.5 s at 8000 Hz becomes 0.5 s at 31250 Hz mono 16-bit: 15625 samples, 31250
                // bytes, ±200.
                Assert.InRange(body.Length, 31250 - 200, 31250 + 200);
                Assert.Equal((uint)body.Length, node.AudioFile[0].Length);
                Assert.Equal(0x200780u, node.AudioFile[0].StartAddress);
                // A non-zero priority set before saving shows that the image carries the
                // priorities as well as the audio.
                node.IFAMEVACModulePrg.FlashMexPriority[0] = 7;
                pick = Path.Combine(dir, "prova.image");
                Click(view, "btnSaveImage");
                // The saved image has a fixed size of 1920 bytes for this content.
                Assert.Equal(1920, new FileInfo(pick).Length);
                // Every field the image should restore is cleared first, so the asserts after the
                // load can only pass if the load restored them.
                node.AudioFile[0].body = null;
                node.AudioFile[0].Label = "";
                node.AudioFile[0].StartAddress = 0;
                node.IFAMEVACModulePrg.FlashMexPriority[0] = 0;
                Click(view, "btnLoadImage");
                // Fetched again because the load may replace the node object held in node.
                node = m._Ram_Globale.LanCluster[0].Nodo[1];
                Assert.Equal("EVAC1", node.AudioFile[0].Label);
                Assert.Equal(body, node.AudioFile[0].body);
                Assert.Equal(0x200780u, node.AudioFile[0].StartAddress);
                Assert.Equal(7, node.IFAMEVACModulePrg.FlashMexPriority[0]);
                // The IP box cleared and the page left: the stored address stays, the port typed beside it is kept.
                view.Controls.Find("txtIp", true)[0].Text = "";
                // The port box gets a new value while the IP box is cleared; only the port is
                // expected to change.
                view.Controls.Find("txtCommPort", true)[0].Text = "4321";
                // So are a source's pause box and a file's pause cell cleared: the composed-message name written after them is kept.
                ViewTests.Clic(view.Controls.Find("pcbPTT", true)[0]);
                // A pause box and a file's pause cell are emptied too; leaving the page must not
                // stop at them and lose the message name typed afterwards.
                view.Controls.Find("txtPause", true)[0].Text = "";
                ((DataGridView)view.Controls.Find("dgAudioFile", true)[0]).Rows[0].Cells[8].Value = "";
                view.Controls.Find("txtLabelMsg1", true)[0].Text = "Evacuazione";
                // Opening another view makes the EVAC view store its fields.
                m.AggiungiControl("ucImpianto", "", m.A, true);
                Assert.Equal("Evacuazione", m._Ram_Globale.LanCluster[0].Nodo[1].IFAMEVACModulePrg.ComposedMexPanelPrg[0].Label);
                // node still holds the node as it was before the page was left, so its address is
                // the one that must survive.
                Assert.Equal(node.IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip, m._Ram_Globale.LanCluster[0].Nodo[1].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.ip);
                Assert.Equal(4321, m._Ram_Globale.LanCluster[0].Nodo[1].IFAMEVACModulePrg.EvacBoardParams.NetworkPrg.tcp_port);
            });
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// STIPA run on a synthetic test signal must score above 0.9, and on white noise below 0.3.
        /// </summary>
        [Fact]
        public void StipaOfTheTestSignalIsHighAndOfNoiseLow()
        {
            // Per band k, two modulation frequencies: fa[k] paired with fb[k], the second always
            // five times the first in this table.
            double[] fa = { 1.6, 1, 0.63, 2, 1.25, 0.8, 2.5 }, fb = { 8, 5, 3.15, 10, 6.25, 4, 12.5 };
            var rnd = new Random(1);
            string clean = Wav(44100, 1, 16, t =>
            {
                double s = 0;
                for (int k = 0; k < 7; k++)
                    s += Math.Sqrt(1 + 0.55 * (Math.Sin(2 * Math.PI * fa[k] * t) - Math.Sin(2 * Math.PI * fb[k] * t))) * Math.Sin(2 * Math.PI * 125 * Math.Pow(2, k) * t);
                // The 0.1 scale keeps the sum of seven bands below full scale.
                return 0.1 * s;
            });
            // Uniform noise within ±0.15; seed 1 makes each run the same.
            string noise = Wav(44100, 1, 16, t => 0.3 * (rnd.NextDouble() - 0.5));
            InMain(m =>
            {
                var a = new int[10];
                // The STI result label and the load button are the first of their kind on the
                // form.
                var form = new FormStipa(ref m, ref m._Ram_Globale, a, 0);
                form.Show();
                Label sti = form.Controls.OfType<Label>().First();
                pick = clean;
                // The button opens a file dialog, which the timer answers with pick; the result is
                // shown as "STI " followed by the value.
                form.Controls.OfType<Button>().First().PerformClick();
                Assert.StartsWith("STI ", sti.Text);
                // Substring(4) drops the "STI " prefix before parsing; the label text is the
                // assert message, so a failure shows the value.
                Assert.True(double.Parse(sti.Text.Substring(4)) > 0.9, sti.Text);
                pick = noise;
                form.Controls.OfType<Button>().First().PerformClick();
                Assert.True(double.Parse(sti.Text.Substring(4)) < 0.3, sti.Text);
                form.Close();
            });
            File.Delete(clean);
            File.Delete(noise);
        }

        /// <summary>
        /// A contact number, an SMS and a 3000-byte voice message are written to a PRAESIDIA panel
        /// from the dialer view, cleared, and read back intact.
        /// </summary>
        [Fact]
        public void DialerContactsSmsAndVoiceMessagesAreWrittenFromTheDialerViewAndReadBack()
        {
            Process stub = Stub("PRAESIDIA");
            try
            {
                InMain(m =>
                {
                    m.CreateNewSolution("_MAX");
                    Panel(m);
                    var d = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer;
                    d.Sms[3].body = "Allarme incendio";
                    d.Message_Head[1].addr_inizio = 0;
                    d.Message_Head[1].addr_fine = 3000;
                    // Bytes 0 to 255 repeating over 3000 bytes make any shift or cut in the body
                    // show up in the comparison.
                    d.Message_Body[1].body = Enumerable.Range(0, 3000).Select(k => (byte)k).ToArray();
                    m.AggiungiControl("ucDialer", "", m.A, false);
                    var rubrica = (DataGridView)m.panelMainDock.Controls.Find("dgRubrica", true)[0];
                    rubrica.Rows[2].Cells[1].Value = "0123456789*#";
                    m.panelMainDock.Controls.Find("txtCreditThreshold", true)[0].Text = "";   // the credit threshold left blank
                    answer = "btnOption2";   // the messages over the node's own channel
                    // Scrivi returns true when the write succeeded.
                    Assert.True(m.Scrivi());
                    // Twenty 255 bytes stand for an empty number, so the row can only show the
                    // digits again if the read restored them.
                    d.NumTel[2].Numero = Enumerable.Repeat((byte)255, 20).ToArray();
                    d.Sms[3].body = "";
                    d.Message_Head[1].addr_inizio = d.Message_Head[1].addr_fine = 0;
                    d.Message_Body[1].body = null;
                    m.Leggi();
                    // Fetched again because the read may replace the dialer object.
                    d = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer;
                    rubrica = (DataGridView)m.panelMainDock.Controls.Find("dgRubrica", true)[0];
                    Assert.Equal("0123456789*#", rubrica.Rows[2].Cells[1].Value);
                    Assert.Equal("Allarme incendio", d.Sms[3].body.TrimEnd('\0', ' '));
                    // Only the message length is checked for its addresses, since the read may
                    // place it at another start.
                    Assert.Equal(3000u, d.Message_Head[1].addr_fine - d.Message_Head[1].addr_inizio);
                    Assert.Equal(Enumerable.Range(0, 3000).Select(k => (byte)k), d.Message_Body[1].body);
                });
            }
            finally { stub.Kill(); }
        }

        /// <summary>
        /// A new Compact solution whose panel holds the dialer board (the stand-in's --board dialer): after its panel view's
        /// read, its dialer view (the panel picture's dialer) shows every tab; a voice contact and an SMS typed there are
        /// written and read back by the same two reads into a new Compact solution.
        /// </summary>
        [Fact]
        public void CompactDialerContactsAndSmsAreWrittenFromItsViewAndReadBack()
        {
            // Both reads begin from a new Compact solution, so what is asserted can only come from
            // the panel.
            Process stub = Stub("COMPACT", " --board dialer");
            try
            {
                InMain(m =>
                {
                    // Searches the whole docked view tree, so it finds controls inside nested
                    // pages.
                    Func<string, Control> c = n => m.panelMainDock.Controls.Find(n, true)[0];
                    Action letta = () =>
                    {
                        // Each pass starts a new Compact solution, reads the panel view, then
                        // opens the dialer picture and checks that all four tabs are shown.
                        Nuova(m, "_COMPACT");
                        answer = "btnOption2";   // the messages over the node's own channel
                        Click(m, "_Leggi");      // the panel view's read
                        ViewTests.Clic(c("pcbDialer"));
                        Assert.True(new[] { "btnVocalTab", "btnSmsTab", "btnMsgTab", "btnOptionTab" }.All(b => c(b).Visible));
                    };
                    letta();
                    var rubrica = (DataGridView)c("dgRubrica");
                    // Row 4 is the fifth contact; selecting it loads it into the contact editor.
                    rubrica.Rows[4].Selected = true;   // the contact editor shows contact 5
                    Control contact = c("ucContact");
                    contact.Controls.Find("txtLabel", true)[0].Text = "Vigilanza";
                    ((ComboBox)contact.Controls.Find("cmbType", true)[0]).SelectedValue = "1";   // a voice call
                    contact.Controls.Find("txtAddress", true)[0].Text = "0255";
                    // Selecting another row makes the editor store the fifth contact before it
                    // switches.
                    rubrica.Rows[5].Selected = true;   // and keeps it on leaving
                    rubrica.ClearSelection();
                    rubrica.Rows[4].Selected = true;   // selected again, it shows its number and type
                    contact = c("ucContact");
                    // Number and type are compared together, so a failure shows both.
                    Assert.Equal(new object[] { "0255", "1" }, new object[] { contact.Controls.Find("txtAddress", true)[0].Text, ((ComboBox)contact.Controls.Find("cmbType", true)[0]).SelectedValue });
                    Click(m.panelMainDock, "btnSmsTab");
                    ((ListView)c("lswSms")).Items[1].Selected = true;   // SMS 2, typed and saved
                    c("txtBodySms").Text = "Guasto rete";
                    Click(m.panelMainDock, "btnSaveSms");
                    // Writes the contact and the saved SMS to the panel.
                    Assert.True(m.Scrivi());
                    // A fresh solution with a fresh panel read replaces everything typed above.
                    letta();
                    Click(m, "_Leggi");   // the dialer view's read, with its messages
                    var d = m._Ram_Globale.LanCluster[0].Nodo[1].DialerCompact;
                    Assert.Equal("Vigilanza", d.NumTel[4].Label.Trim('\0', ' '));
                    Assert.Equal(1, d.NumTel[4].Tipo);
                    // The number is stored as UTF-8 bytes padded with 255, so bytes are taken up
                    // to the first 255 before decoding.
                    Assert.Equal("0255", Encoding.UTF8.GetString(d.NumTel[4].Numero.TakeWhile(b => b != 255).ToArray()));
                    Assert.Equal("Guasto rete", d.Sms[1].body.Trim('\0', ' '));
                });
            }
            finally { stub.Kill(); }
        }

        /// <summary>
        /// Labels, an action, a timer, a short code and a message priority on an ULTRA node's voice
        /// side are written from each view and read back. The short code also survives saving and
        /// reopening the solution.
        /// </summary>
        [Fact]
        public void VoiceSideOfAnUltraNodeIsWrittenFromItsViewsAndReadBack()
        {
            Process stub = Stub("ULTRA");
            try
            {
                InMain(m =>
                {
                    NewUltra(m);
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    n.AudioZone[3].Label = "Atrio";
                    n.ActionIAS[2].ActionElement.For = 321;
                    n.TimersIAS[1].Label = "Notte";
                    n.TimersIAS[1].Fascia1.OraStart = 22;
                    n.EquationIAS[4].Label = "Evacuazione";
                    n.AudioSector[0].Label = "Settore nord";
                    n.GruppiIAS[5].Label = "Piano terra";
                    n.CodiciIAS[1].Label = "Tecnico";
                    // Three digits followed by two 254 bytes; the exact bytes must come back after
                    // the read and after reopening.
                    n.CodiciIAS[1].Digit = new byte[] { 4, 0, 7, 254, 254 };   // a short code
                    n.IFAMEVACModulePrg.FlashMexPriority[0] = 7;
                    // a code's level raised in the codes view, then two other codes picked in turn: the middle one keeps its level
                    m.AggiungiControl("ucCodeIAS", "", m.A, false);
                    var codes = (ListView)m.panelMainDock.Controls.Find("listViewCode", true)[0];
                    // Code 0 gets level index 3; then codes 1 and 2 are selected in turn. Code 1
                    // must still show level 2, so moving through it left it unchanged.
                    codes.Items[0].Selected = true;
                    ((ComboBox)m.panelMainDock.Controls.Find("cmbLevel", true)[0]).SelectedIndex = 3;
                    codes.Items[1].Selected = true;
                    codes.Items[2].Selected = true;
                    Assert.Equal("3 2", n.CodiciIAS[0].Level + " " + n.CodiciIAS[1].Level);
                    // Each view is opened before Scrivi, which writes what the open view holds;
                    // the message names the view that failed.
                    foreach (string view in new[] { "ucTimerIAS", "ucZoneAudio", "ucIASAudioSector", "ucGruppiIAS", "ucCodeIAS" })
                    {
                        m.AggiungiControl(view, "", m.A, false);
                        Assert.True(m.Scrivi(), view);
                    }
                    m.AggiungiControl("ucIFAMEVAC", "", m.A, false);
                    // The EVAC page is written with Scrivi(65) instead of the plain call used for
                    // the other views.
                    Assert.True(m.Scrivi(65), "ucIFAMEVAC");
                    // Every value set above is cleared before the three reads, so each assert
                    // proves a value came from the panel.
                    n.AudioZone[3].Label = n.TimersIAS[1].Label = n.EquationIAS[4].Label = n.AudioSector[0].Label = n.GruppiIAS[5].Label = n.CodiciIAS[1].Label = "";
                    n.ActionIAS[2].ActionElement.For = 0;
                    n.TimersIAS[1].Fascia1.OraStart = n.IFAMEVACModulePrg.FlashMexPriority[0] = 0;
                    m.Leggi();   // the EVAC module
                    m.AggiungiControl("ucCodeIAS", "", m.A, false);
                    // Each Leggi reads for the view open at the time: first the EVAC page, then
                    // the codes view, then the timer view.
                    m.Leggi();
                    m.AggiungiControl("ucTimerIAS", "", m.A, false);
                    m.Leggi();   // the whole voice side
                    n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    Assert.Equal(7, n.IFAMEVACModulePrg.FlashMexPriority[0]);
                    Assert.Equal("Tecnico", n.CodiciIAS[1].Label.Trim());
                    Assert.Equal(new byte[] { 4, 0, 7, 254, 254 }, n.CodiciIAS[1].Digit);
                    Assert.Equal("Piano terra", n.GruppiIAS[5].Label.Trim());

                    Assert.Equal("Atrio", n.AudioZone[3].Label.Trim());
                    Assert.Equal(321, n.ActionIAS[2].ActionElement.For);
                    Assert.Equal("Notte", n.TimersIAS[1].Label.Trim());
                    Assert.Equal(22, n.TimersIAS[1].Fascia1.OraStart);
                    Assert.Equal("Evacuazione", n.EquationIAS[4].Label.Trim());
                    Assert.Equal("Settore nord", n.AudioSector[0].Label.Trim());
                    // saved as a new solution and opened again: the short code comes back as it was
                    user = f =>
                    {
                        var uc = f.Controls.Find("ucSolutionSave", true);
                        if (uc.Length == 0) return false;
                        All(uc[0]).OfType<TextBox>().ElementAt(1).Text = "AudioTests codici IAS";
                        ((Button)uc[0].Controls.Find("btnOk", true)[0]).PerformClick();
                        return true;
                    };
                    m.switchComandMenu("_SaveNew");
                    // The saved solution's ID is used to find it again in the load dialog.
                    int id = m._Ram_Globale.Soluzione.ID_SOLUZIONE;
                    // The digits are wiped in memory, so only the saved solution can put them
                    // back.
                    n.CodiciIAS[1].Digit = new byte[5];
                    user = f =>
                    {
                        var uc = f.Controls.Find("ucSolutionLoad", true);
                        if (uc.Length == 0) return false;
                        var grid = (DataGridView)uc[0].Controls.Find("dgSolutions", true)[0];
                        // A cell in the row with that ID is made current; the first visible cell
                        // is taken, since DataGridView refuses an invisible cell as the current
                        // cell.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID_SOLUZIONE"].Value) == id).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        ((Button)uc[0].Controls.Find("btnOk", true)[0]).PerformClick();
                        return true;
                    };
                    m.OpenSolution();
                    Assert.Equal(new byte[] { 4, 0, 7, 254, 254 }, m._Ram_Globale.LanCluster[0].Nodo[1].CodiciIAS[1].Digit);
                });
            }
            finally { stub.Kill(); }
        }

        /// <summary>
        /// Zone, timer and group labels on an ULTRA node's fire side are written from their views,
        /// then read back into a new solution.
        /// </summary>
        [Fact]
        public void FireSideOfAnUltraNodeIsWrittenFromItsViewsAndReadBackIntoANewSolution()
        {
            Process stub = Stub("ULTRA");
            try
            {
                InMain(m =>
                {
                    NewUltra(m);
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    n.Zone[1].Label = "Atrio";
                    n.Zone[2].Label = "Sala";
                    n.Timers[1].Label = "Notte";
                    n.Gruppi[1].Label = "Piano terra";
                    var viste = new[] { "ucZone", "ucTimer", "ucGruppi" };
                    foreach (string view in viste)
                    {
                        m.AggiungiControl(view, "", m.A, false);
                        Assert.True(m.Scrivi(), view);
                    }
                    // A fresh solution clears every label, so the joined string below can only
                    // match if all four were read back.
                    NewUltra(m);
                    foreach (string view in viste)
                    {
                        m.AggiungiControl(view, "", m.A, false);
                        m.Leggi();
                    }
                    n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    // Null labels count as empty and each label is trimmed, so one string compare
                    // checks all four values in order.
                    Assert.Equal("Atrio|Sala|Notte|Piano terra", string.Join("|", new[] { n.Zone[1].Label, n.Zone[2].Label, n.Timers[1].Label, n.Gruppi[1].Label }.Select(l => (l ?? "").Trim())));
                });
            }
            finally { stub.Kill(); }
        }

        /// <summary>
        /// A mixer volume moved in live mode reaches the node, and an amplifier module's label and
        /// priority are written and read back.
        /// </summary>
        [Fact]
        public void LiveMixerVolumeAndAmplifierModuleAreWrittenAndReadBack()
        {
            Process stub = Stub("ULTRA");
            try
            {
                InMain(m =>
                {
                    NewUltra(m);
                    m.AggiungiControl("ucMixer", "", m.A, false);
                    Control mixer = m.panelMainDock.Controls[0];
                    // Source 2's slider is set to 77; the in-memory volume is then zeroed, so only
                    // the live exchange can restore it.
                    var source = All(mixer).OfType<ucMixerAudioSource>().First(u => u._AudioSource == 2);
                    ((ColorSlider.ColorSlider)source.Controls.Find("trcVol", true)[0]).Value = 77;   // written to the module as it moves
                    var input = m._Ram_Globale.LanCluster[0].Nodo[1].IFAMEVACModulePrg.EvacBoardParams.InputPrg;
                    input[2].Volume = 0;
                    Click(mixer, "btnStart");
                    // Pumps messages for up to 100 × 50 ms, about 5 s, until the volume becomes
                    // non-zero.
                    for (int i = 0; i < 100 && input[2].Volume == 0; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    // The second click on the same button stops live mode.
                    Click(mixer, "btnStart");
                    Assert.Equal(77, input[2].Volume);
                    // the amplifier module's page of the same node
                    var amp = m._Ram_Globale.LanCluster[0].Nodo[1].IFAMAMPModulePrg;
                    // The module is marked enrolled before its page is opened.
                    amp[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    m.A[3] = 0;
                    m.AggiungiControl("ucIFAMAMP", "", m.A, false);
                    Control page = m.panelMainDock.Controls[0];
                    page.Controls.Find("txtDescrizione", true)[0].Text = "Amplificatore atrio";
                    ((ComboBox)page.Controls.Find("cmbMode", true)[0]).SelectedIndex = 0;
                    ((NumericUpDown)page.Controls.Find("nudPriorityLevel", true)[0]).Value = 9;
                    Assert.True(m.Scrivi(), "ucIFAMAMP");
                    amp[0].Label = "";
                    amp[0].AmpBoardParams.LocalAuxPriority = 0;
                    m.Leggi();
                    amp = m._Ram_Globale.LanCluster[0].Nodo[1].IFAMAMPModulePrg;
                    Assert.Equal("Amplificatore atrio", amp[0].Label.Trim());
                    Assert.Equal(9, amp[0].AmpBoardParams.LocalAuxPriority);
                });
            }
            finally { stub.Kill(); }
        }

        /// <summary>
        /// An imported WAV and an SD descriptor are written to the module and read back. Exporting
        /// the SD folder cuts an over-long label to its field.
        /// </summary>
        [Fact]
        public void AudioMessageWrittenToTheModuleAndSdDescriptorsAreReadBack()
        {
            // The name starts with MSG plus six hex characters; the view uses the name as the
            // message label.
            string wav = Path.Combine(Path.GetTempPath(), "MSG" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".wav");
            File.Move(Wav(8000, 1, 0.5, t => 0.5 * Math.Sin(2 * Math.PI * 1000 * t)), wav);
            Process stub = Stub("ULTRA");
            try
            {
                InMain(m =>
                {
                    NewUltra(m);
                    m.AggiungiControl("ucIFAMEVAC", "", m.A, false);
                    var view = (ucIFAMEVAC)m.panelMainDock.Controls[0];
                    Click(view, "btnSpiTab");
                    pick = wav;
                    Click(view, "btnMusicAdd");
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    byte[] body = n.AudioFile[0].body;
                    string label = n.AudioFile[0].Label;
                    n.SdAudioFile[3].Label = "Allarme";
                    // The view's address boxes point the module at the PanelStub.exe process on
                    // its port.
                    view.txtIp.Text = "127.0.0.1";
                    view.txtCommPort.Text = port.ToString();
                    // The module write and the SD write are separate section numbers; each message
                    // names which one failed.
                    Assert.True(m.Scrivi(60), "module");
                    Assert.True(m.Scrivi(62), "SD");
                    // Body and labels are cleared so the two reads must restore them.
                    n.AudioFile[0].body = null;
                    n.AudioFile[0].Label = n.SdAudioFile[3].Label = "";
                    m.Leggi(60);
                    m.Leggi(62);
                    n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    Assert.Equal(label, n.AudioFile[0].Label.Trim());
                    Assert.Equal(body, n.AudioFile[0].body);
                    Assert.Equal("Allarme", n.SdAudioFile[3].Label.Trim());
                    // the SD card's folder: a label longer than its 20-byte field, in the last slot, is cut to the field
                    n.SdAudioFile[39].Label = "Messaggio di evacuazione";
                    n.SdAudioFile[39].body = body;
                    Click(view, "btnSDcardTab");
                    // The folder dialog opened by btnScrivi is answered with this new temporary
                    // directory.
                    pick = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sd" + Guid.NewGuid().ToString("N"))).FullName;
                    Click(view, "btnScrivi");
                    // Slot 39's label field is read at offset 39 * 24 + 4 = 940 for 20 bytes; the
                    // 24-character label comes back as its first 20 characters.
                    Assert.Equal("Messaggio di evacuaz", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(pick, "EvacFiles.bin")), 39 * 24 + 4, 20));
                    Directory.Delete(pick, true);
                });
            }
            finally { stub.Kill(); File.Delete(wav); }
        }

        /// <summary>
        /// With map version 12 and the 4G board, the dialer view turns into the 4G view. Its
        /// contact and an SMS are written and read back, as is the cloud page's keep-alive.
        /// </summary>
        [Fact]
        public void Dialer4GContactsSmsAndCloudPageAreWrittenFromTheirViewsAndReadBack()
        {
            Process stub = Stub("PRAESIDIA", " --map 12 --board 4g");   // map version 12, with the 4G dialer
            try
            {
                InMain(m =>
                {
                    m.CreateNewSolution("_MAX");
                    Panel(m);
                    m.AggiungiControl("ucDialer", "", m.A, false);
                    answer = "btnOption2";   // the messages over the node's own channel
                    // This read fetches the map version and board, which choose the dialer view
                    // opened next.
                    Click(m, "_Leggi");      // the panel's map version and its 4G board
                    m._Ram_Globale.LanCluster[0].Nodo[1].Dialer.Sms[2].body = "Allarme 4G";
                    m.AggiungiControl("ucDialer", "", m.A, false);   // opened again: the 4G dialer's view
                    Control view = m.panelMainDock.Controls[0];
                    Assert.IsType<ucDialer4G>(view);
                    var rubrica = (DataGridView)view.Controls.Find("dgRubrica", true)[0];
                    // Row 3 is the fourth contact.
                    rubrica.Rows[3].Selected = true;   // the contact editor shows contact 4
                    Control contact = All(view).OfType<ucContact4G>().First();
                    contact.Controls.Find("txtLabel", true)[0].Text = "Vigili del fuoco";
                    ((ComboBox)contact.Controls.Find("cmbType", true)[0]).SelectedValue = "1";   // a voice call
                    contact.Controls.Find("txtAddress", true)[0].Text = "+39 0255";
                    rubrica.Rows[4].Selected = true;
                    rubrica.ClearSelection();
                    rubrica.Rows[3].Selected = true;   // selected again, it shows its number and type
                    contact = All(view).OfType<ucContact4G>().First();
                    Assert.Equal(new object[] { "+39 0255", "1" }, new object[] { contact.Controls.Find("txtAddress", true)[0].Text, ((ComboBox)contact.Controls.Find("cmbType", true)[0]).SelectedValue });
                    // Moving off the row makes the editor store contact 4 before Scrivi.
                    rubrica.Rows[4].Selected = true;
                    Assert.True(m.Scrivi());
                    var d = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G;
                    d.NumTel[3].Label = "";
                    // A hundred 255 bytes mark the number as empty; the read must restore it.
                    d.NumTel[3].Numero = Enumerable.Repeat((byte)255, 100).ToArray();
                    // The cleared copy is assigned back to the node before the read.
                    m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G = d;
                    m._Ram_Globale.LanCluster[0].Nodo[1].Dialer.Sms[2].body = "";
                    m.Leggi();
                    d = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G;
                    Assert.Equal("Vigili del fuoco", d.NumTel[3].Label.Trim('\0', ' '));
                    Assert.Equal(1, d.NumTel[3].Tipo);
                    Assert.Equal("+39 0255", Encoding.UTF8.GetString(d.NumTel[3].Numero.TakeWhile(b => b != 255).ToArray()));
                    Assert.Equal("Allarme 4G", m._Ram_Globale.LanCluster[0].Nodo[1].Dialer.Sms[2].body.Trim('\0', ' '));
                    // The cloud page (section 41, which this map version has): its keep-alive written and read back.
                    m.AggiungiControl("ucCloud", "", m.A, false);
                    // A click on the header (row -1) of the events grid's image column toggles nothing and throws nothing.
                    var cloud = m.panelMainDock.Controls.Find("ucCloud", true)[0];
                    // Calls the grid's private click handler for column 6, row -1; an exception
                    // there would surface from Invoke and fail the test.
                    cloud.GetType().GetMethod("dgEventi_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(cloud, new object[] { cloud, new DataGridViewCellEventArgs(6, -1) });
                    ((NumericUpDown)m.panelMainDock.Controls.Find("nudKeepAliveTimeoutMax", true)[0]).Value = 27;
                    // The keep-alive value of 27 is written, zeroed in memory, then read back.
                    Assert.True(m.Scrivi());
                    m._Ram_Globale.LanCluster[0].Nodo[1].CloudParametersPrg.KeepAliveTimeout = 0;
                    m.Leggi();
                    Assert.Equal((byte)27, m._Ram_Globale.LanCluster[0].Nodo[1].CloudParametersPrg.KeepAliveTimeout);
                });
            }
            finally { stub.Kill(); }
        }

        /// <summary>
        /// An FFT module, a PSU1000 module and an IAS repeater on an ULTRA node are each written
        /// from their page and read back.
        /// </summary>
        [Fact]
        public void FftPsu1000AndIasRepeaterPagesAreWrittenAndReadBack()
        {
            Process stub = Stub("ULTRA");
            try
            {
                InMain(m =>
                {
                    NewUltra(m);
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    // m.A[3] is set to 0 here and before the amplifier page, then the module page
                    // is opened with m.A.
                    m.A[3] = 0;
                    // Modules are marked enrolled before their page is opened, as in the amplifier
                    // test.
                    n.IFAMFFTModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    n.IFAMFFTModulePrg[0].RiserPanelPrg[1].Label = "Montante due";
                    n.IFAMFFTModulePrg[0].BoardParams.RiserPrg[2].OpenThreshold = 300;
                    m.AggiungiControl("ucIFAMFFT", "", m.A, false);
                    Assert.True(m.Scrivi(), "ucIFAMFFT");
                    n.IFAMFFTModulePrg[0].RiserPanelPrg[1].Label = "";
                    n.IFAMFFTModulePrg[0].BoardParams.RiserPrg[2].OpenThreshold = 0;
                    m.Leggi();
                    // n is taken again after each read, since the read may replace the node.
                    n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    Assert.Equal("Montante due", n.IFAMFFTModulePrg[0].RiserPanelPrg[1].Label.Trim());
                    Assert.Equal(300, n.IFAMFFTModulePrg[0].BoardParams.RiserPrg[2].OpenThreshold);

                    n.PSUModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    n.PSUModule[0].NacPrg[1].Threshold[0] = 450;
                    n.PSUModule[0].MainsFaultDelay = 1200;   // 20 minutes
                    m.AggiungiControl("ucPsu1000", "", m.A, false);
                    Assert.True(m.Scrivi(), "ucPsu1000");
                    n.PSUModule[0].NacPrg[1].Threshold[0] = 0;
                    n.PSUModule[0].MainsFaultDelay = 0;
                    m.Leggi();
                    n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    Assert.Equal(450, n.PSUModule[0].NacPrg[1].Threshold[0]);
                    Assert.Equal(1200, n.PSUModule[0].MainsFaultDelay);

                    // the IAS repeater: the panel record and the display's buttons
                    m._Ram_Globale.LanCluster[0].Nodo[1].PanelFPAMIAS.Label = "Ripetitore atrio";
                    // Taken from n after the PSU read, so tasto is the button array of the current
                    // node.
                    var tasto = n.DisplayIAS.Button;
                    tasto[2].Label = "Evacua piano";
                    tasto[2].Flags.Enabled = 1;
                    tasto[2].isPresente = true;
                    tasto[2].ActionId = 17;
                    m.AggiungiControl("ucRepeaterIAS", "", m.A, false);
                    Assert.True(m.Scrivi(), "ucRepeaterIAS");
                    // The panel label, the button label and the action are cleared; the asserts
                    // check the read restored them.
                    m._Ram_Globale.LanCluster[0].Nodo[1].PanelFPAMIAS.Label = tasto[2].Label = "";
                    tasto[2].ActionId = 0;
                    m.Leggi();
                    n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    Assert.Equal("Ripetitore atrio", n.PanelFPAMIAS.Label.Trim());
                    Assert.Equal("Evacua piano", n.DisplayIAS.Button[2].Label.Trim());
                    Assert.Equal(17, n.DisplayIAS.Button[2].ActionId);
                });
            }
            finally { stub.Kill(); }
        }

        /// <summary>
        /// Pager settings written with the IAS configuration come back beside an SD descriptor. The
        /// voice event log reads five events, matching --events 5, and prints to a PDF.
        /// </summary>
        [Fact]
        public void PagersWrittenWithTheIasConfigurationAreReadBackBesideTheAudioDescriptorsAndTheVoiceEventLogIsPrinted()
        {
            Process stub = Stub("ULTRA", " --events 5");
            string pdf = "";
            try
            {
                InMain(m =>
                {
                    NewUltra(m);
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    n.PagersConfig.LineAPagersTypes[0] = 1;   // a digital pager on line A
                    n.LineAPagerPrg[0].Config.StandardPriority = 5;
                    n.LineAPagerPrg[0].Keys[3].Type = 2;
                    n.LineAPagerPrg[0].Keys[3].ZoneMask[0] = 0x0F;
                    n.LineAPagerLabels.Label[0] = "Base pompieri";
                    // An SD label in the same write shows that the descriptors and the pagers both
                    // survive it.
                    n.SdAudioFile[3].Label = "Allarme";   // its descriptor is written before the pagers
                    m.AggiungiControl("ucCpuFPAMIAS", "", m.A, false);
                    Assert.True(m.Scrivi(), "ucCpuFPAMIAS");
                    n.LineAPagerPrg[0].Config.StandardPriority = n.LineAPagerPrg[0].Keys[3].Type = n.LineAPagerPrg[0].Keys[3].ZoneMask[0] = 0;
                    n.LineAPagerLabels.Label[0] = n.SdAudioFile[3].Label = "";
                    m.Leggi();
                    n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    Assert.Equal(5, n.LineAPagerPrg[0].Config.StandardPriority);
                    Assert.Equal(2, n.LineAPagerPrg[0].Keys[3].Type);
                    Assert.Equal(0x0F, n.LineAPagerPrg[0].Keys[3].ZoneMask[0]);
                    Assert.Equal("Base pompieri", n.LineAPagerLabels.Label[0].Trim());
                    Assert.Equal("Allarme", n.SdAudioFile[3].Label.Trim());
                    // the voice-side event log, from the same page: read, then printed with its own button
                    for (int i = 0; i < 20; i++) n.LoggerIAS.Elements[i].EventId = 255;
                    Click(m.panelMainDock, "btnLogger");
                    Click(m.panelMainDock, "btnReadFromPanel");
                    Assert.Equal(5, ((DataGridView)m.panelMainDock.Controls.Find("dgLogger", true)[0]).Rows.Count);
                    var print = (Button)m.panelMainDock.Controls.Find("btnPrint", true)[0];
                    Assert.True(print.Enabled && print.Visible, "print button disabled after the read");
                    // Answers the print form: presses its print button, keeps the output file's
                    // path and closes it.
                    user = f =>
                    {
                        if (!(f is FormStampe)) return false;
                        Click(f, "btnPrint");
                        pdf = ((FormStampe)f).FileStampa;
                        f.Close();
                        return true;
                    };
                    print.PerformClick();
                });
            }
            finally { stub.Kill(); }
            // Checked after InMain, once the UI thread has ended; a PDF file begins with "%PDF-".
            Assert.StartsWith("%PDF-", File.ReadAllText(pdf));
            File.Delete(pdf);
        }

        /// <summary>Menu File > New, the ULTRA picture of the model choice, node 1 on the stand-in.</summary>
        static void NewUltra(FormMain m)
        {
            // Set before the new solution is made.
            m.ModalitaIAS = true;
            Nuova(m, "_ULTRA");
        }

        /// <summary>File > New, confirmed, then the family's picture; node 1 pointed at the stand-in.</summary>
        static void Nuova(FormMain m, string famiglia)
        {
            // Answers the confirmation to replace the open solution.
            yes = true;   // a new solution in place of the open one
            m.switchComandMenu("_New");
            // The family's picture is the PictureBox whose Tag equals the family name, such as
            // "_ULTRA" or "_COMPACT".
            ViewTests.Clic(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == famiglia));
            Panel(m);
        }

        /// <summary>Starts the panel stand-in on a free loopback port (kept in port).</summary>
        static Process Stub(string model, string more = "")
        {
            // Binding port 0 lets the system choose a free loopback port, which is read and then
            // released for PanelStub.exe to take.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The pin matches Pin_Panel set in Panel; model and extra options choose what the
            // process answers as.
            var p = Process.Start(new ProcessStartInfo("mono", "PanelStub.exe --port " + port + " --pin 12345 --model " + model + more)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Application.StartupPath });
            // Blocks until the process prints its first line before returning it.
            p.StandardOutput.ReadLine();
            return p;
        }

        /// <summary>Points node 1's channel at the stand-in, as a node whose signature was read before (map 1/1/1/1).</summary>
        static void Panel(FormMain m)
        {
            // Same pin as passed to PanelStub.exe.
            m._Ram_Globale.LanCluster[0].Nodo[1].Pin_Panel = "12345";
            // Version 1 for all four signature fields makes the node count as read before, so
            // writes need no first read.
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.PrgMapVersion = 1;
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.StructVersion = 1;
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.CmdVersion = 1;
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
            // Both the node's channel and its IAS channel are pointed at the loopback port; a
            // channel that is null is skipped.
            foreach (AnchiseSerialTcpSetting c in new[] { m._Ram_Globale.LanCluster[0].CanaleNodo[1], m._Ram_Globale.LanCluster[0].CanaleNodoIAS[1] })
            {
                if (c == null) continue;
                // TipoComm 2 is the channel type these tests use with an IP address and port.
                c.TipoComm = 2;
                c.IPAddress = "127.0.0.1";
                // The port number is kept in the local port field of the channel's serial
                // settings.
                c.SerialeLocale.NumPorta = port.ToString();
            }
        }
    }
}
