/*
 * Exercises the program's jobs that talk to a LAN board over FTP, to a cloud over HTTP and to an
 * update server, each against a local process on loopback. Helpers start the Python board, camera
 * and cloud scripts, or PanelStub.exe as the panel, on a free port and wait until it answers. Each
 * test then frees its processes, temporary folders and the program-folder files it replaced in
 * finally. Models are built by Nodo with node 1 of cluster 0 pointing at the panel, then written
 * with AnchiseComm and read back into a reset node, so every assertion checks a round trip. UI
 * tests run inside forms driven through the ViewTests and SolutionTests helpers.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The jobs that talk to the LAN board (FTP), the cloud (HTTP JSON) and the update server, each against its stand-in on loopback.</summary>
    public class LanCloudTests
    {
        /// <summary>
        /// Finds the repository root from this source file's own path, which CallerFilePath fills
        /// in at the call site: two folders up from tests/PanelAnchise.Tests. The script paths
        /// given to Start are relative to that root, so moving this file changes where the scripts
        /// are looked for.
        /// </summary>
        static string Repo([CallerFilePath] string here = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", ".."));
        }

        /// <summary>Starts a stand-in script and waits until host:port answers.</summary>
        static Process Start(string script, string args, string host, int port)
        {
            // python3 is run directly, without a shell. The script path and its arguments are
            // joined with spaces into one command line.
            var p = Process.Start(new ProcessStartInfo("/usr/bin/python3", Path.Combine(Repo(), script) + " " + args)
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            // Output and error are redirected and drained asynchronously. Reading both pipes keeps
            // the child from blocking on a full pipe buffer during a long test.
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            // Polls up to 100 times, 100 ms apart, which gives a script about ten seconds to bind.
            // A refused connection raises SocketException and the loop sleeps and retries. The
            // first successful connect is closed at once by the using block, and the process is
            // returned.
            for (int i = 0; i < 100; i++)
            {
                try { using (var c = new TcpClient(host, port)) return p; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            // The child is killed before the throw so that a script which never bound does not
            // outlive the failed test.
            p.Kill();
            throw new Exception(script + " did not start");
        }

        /// <summary>
        /// Kills the process only if it is still running, then waits for it to exit, so the caller
        /// goes on only once the process is gone. Callers do this before deleting the folder the
        /// process served.
        /// </summary>
        static void Stop(Process p)
        {
            if (!p.HasExited) p.Kill();
            p.WaitForExit();
        }

        /// <summary>
        /// Binding a listener to port 0 lets the operating system pick an unused port. The number
        /// is read back and the listener stopped, which leaves the port for the script or panel
        /// process started next.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>A loopback address whose FTP port is free: the board's address is an IP only, so the board listens on port 21.</summary>
        static IPAddress FreeBoardAddress()
        {
            // Tests that need a board cannot share one FTP port, so they differ by address
            // instead. n starts at a random value in 2–201 and counts up, so concurrent tests tend
            // to start at different 127.0.0.n addresses. The loop ends only when port 21 binds on
            // one of them.
            for (int n = 2 + new Random().Next(200); ; n++)
            {
                var ip = new IPAddress(new byte[] { 127, 0, 0, (byte)n });
                // A successful Start shows port 21 is free on this address. The listener is
                // stopped at once so the board script can take the port.
                try { var l = new TcpListener(ip, 21); l.Start(); l.Stop(); return ip; }
                catch (SocketException) { }
            }
        }

        /// <summary>
        /// Each call gives a fresh folder under the system temp path, named with a GUID in N format
        /// (32 hex digits, no dashes), so repeated or concurrent runs never share a root. Callers
        /// delete it recursively in finally.
        /// </summary>
        static string TempDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "lan8-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// Writes a node's BACnet identity and one binary input to the board's FTP root, clears
        /// both in memory and reads them back. It then checks that a password the board refuses
        /// makes the read fail.
        /// </summary>
        [Fact]
        public void BacnetTablesAndIdentityAreWrittenToTheBoardAndReadBack()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            // The board script serves root over FTP on ip:21 and accepts the password pass. Files
            // the program uploads land under root, where the test checks them directly on disk.
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            try
            {
                // All the work is on node 1 of cluster 0. The node is taken into a local, changed
                // and stored back before each call, so the call sees the changes.
                var ram = new AnchiseGeneral.Tag_RAM_Globale(new globaldatatype());
                var nodo = ram.LanCluster[0].Nodo[1];
                nodo.Lan.LanConfig.ip = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
                nodo.Lan.LanConfig.Old_ip = 0;
                nodo.Lan.device_id = 4242;
                nodo.Lan.device_name = "Impianto";
                nodo.Bacnet_bi.Add(new AnchiseGeneral.T_Bacnet_bi { index = 300, Type = 2, Counter = 7, Panel = 1, Label = "Ingresso" });
                ram.LanCluster[0].Nodo[1] = nodo;
                // ScriviBacnet is called with cluster 0 and node 1 and must report success. The
                // two files asserted next must then exist under etc/bacnet in the board root.
                Assert.True(new AnchiseComm().ScriviBacnet(ref ram, new globaldatatype(), false, 0, 1));
                Assert.True(File.Exists(Path.Combine(root, "etc/bacnet/bacbinin")));
                Assert.True(File.Exists(Path.Combine(root, "etc/bacnet/bacnet_identity")));

                // The BACnet list and the device ID are emptied in memory, so the values asserted
                // after LeggiBacnet can only have come from the board's files.
                nodo = ram.LanCluster[0].Nodo[1];
                nodo.Bacnet_bi.Clear();
                nodo.Lan.device_id = 0;
                ram.LanCluster[0].Nodo[1] = nodo;
                Assert.True(new AnchiseComm().LeggiBacnet(ref ram, new globaldatatype(), false, 0, 1));
                nodo = ram.LanCluster[0].Nodo[1];
                Assert.Equal(4242, nodo.Lan.device_id);
                Assert.Equal("Impianto", nodo.Lan.device_name);
                // Assert.Single fails unless exactly one binary input was read back, and returns
                // it for the field checks below.
                var bi = Assert.Single(nodo.Bacnet_bi);
                Assert.Equal(300, bi.index);
                Assert.Equal(7, bi.Counter);
                // The label comes back padded with NUL characters up to its field size, so it is
                // trimmed before the comparison.
                Assert.Equal("Ingresso", bi.Label.TrimEnd('\0'));

                // The node's password is replaced with one the board does not accept, so the
                // read's login is refused and LeggiBacnet must return false.
                nodo.Lan.LanServices.auth.pass = new byte[50];
                ram.LanCluster[0].Nodo[1] = nodo;
                Assert.False(new AnchiseComm().LeggiBacnet(ref ram, new globaldatatype(), false, 0, 1));
            }
            finally { Stop(board); Directory.Delete(root, true); }
        }

        /// <summary>Runs body on an STA thread inside a shown form; message boxes that open meanwhile are closed and their texts collected.</summary>
        static string InForm(Action<Form> body)
        {
            // fault and boxes are written on the form thread and read here only after Join has
            // returned, which orders these accesses.
            Exception fault = null;
            string boxes = "";
            var t = new Thread(() =>
            {
                var form = new Form();
                // The WinForms timer ticks on the form's thread every 200 ms. It also ticks while
                // body sits in a modal message box, because the box pumps its own message loop.
                // Each tick records the text of every other open form's controls, one line per
                // form, and closes that form.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        boxes += string.Join(" ", f.Controls.Cast<Control>().Select(x => x.Text)) + "\n";
                        f.Close();
                    }
                };
                timer.Start();
                // body runs only once the form is shown, so its controls have handles. An
                // exception is kept for the test thread, and the form is closed either way, which
                // ends Application.Run.
                form.Shown += (s, e) =>
                {
                    try { body(form); } catch (Exception ex) { fault = ex; }
                    form.Close();
                };
                Application.Run(form);
                timer.Dispose();
            });
            // WinForms controls and their message loop need a single-threaded apartment thread.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // A body that hangs fails the test after three minutes instead of blocking the run. A
            // fault is rethrown with its full ToString, so the form thread's stack trace stays in
            // the message.
            Assert.True(t.Join(TimeSpan.FromMinutes(3)), "the form did not close");
            if (fault != null) throw new Exception(fault.ToString());
            return boxes;
        }

        /// <summary>Runs posted callbacks (the snapshot download's completion) on the form's own thread: Mono's
        /// WindowsFormsSynchronizationContext posts to the first UI thread of the process, ended by an earlier test.</summary>
        class FormContext : SynchronizationContext
        {
            /// <summary>
            /// The control whose thread runs posted callbacks; BeginInvoke needs its handle to
            /// exist, so the form must already be shown.
            /// </summary>
            readonly Control form;
            public FormContext(Control form) { this.form = form; }
            /// <summary>
            /// Post queues the callback with BeginInvoke, so it runs on the control's thread the
            /// next time that thread pumps messages. Send is not overridden and keeps the base
            /// class's synchronous call.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { form.BeginInvoke(d, state); }
        }

        /// <summary>
        /// Drives the ONVIF view as a user would, against the camera script. Profiles, the snapshot
        /// URI and the presets are read, and a snapshot is fetched. The camera list is then written
        /// to the board, where it must appear as etc/onvif.xml.
        /// </summary>
        [Fact]
        public void OnvifCameraIsAddedReadAndItsListWrittenToTheBoard()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            int port = FreePort();
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            Process camera = Start("stubs/Camera/camera.py", "--port " + port + " --user admin --password pw --preset 1:Ingresso", "127.0.0.1", port);
            var ram = new AnchiseGeneral.Tag_RAM_Globale(new globaldatatype());
            // Only the board address is set in the model; the camera's address, port and login
            // come from the view's fields below.
            ram.LanCluster[0].Nodo[1].Lan.LanConfig.ip = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
            try
            {
                string boxes = InForm(form =>
                {
                    // The address array has 1 in element 1, the same shape AggiungiControl gets
                    // for node 1 in the licence test.
                    var onvif = new ucConfOnvif(ref ram, new globaldatatype(), new int[10] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 });
                    form.Controls.Add(onvif);
                    onvif.NewCamera();
                    // Controls.Find with searchAllChildren true also finds nested controls.
                    // Indexing [0] throws when a name is missing, which fails the test at that
                    // step.
                    Func<string, Control> c = name => onvif.Controls.Find(name, true)[0];
                    c("txtIP").Text = "127.0.0.1";
                    ((NumericUpDown)c("nudPorta")).Value = port;
                    c("txtNomeUtente").Text = "admin";
                    c("txtNomePassword").Text = "pw";
                    ((Button)c("btnLeggiProfili")).PerformClick();
                    var profili = (ComboBox)c("cmbProfili");
                    // Two profiles are expected. Index 0 is then the profile whose snapshot URI
                    // must end in profile_1.jpg.
                    Assert.Equal(2, profili.Items.Count);
                    profili.SelectedIndex = 0;
                    ((Button)c("btnLeggiUri")).PerformClick();
                    Assert.Equal("http://127.0.0.1:" + port + "/snapshot/profile_1.jpg", c("txtSnapshotURI").Text);
                    ((Button)c("btnLeggiPreset")).PerformClick();
                    Assert.Contains("Ingresso", ((ListBox)c("lbPreset")).Items.Cast<object>().Select(o => o.ToString()));
                    // The snapshot download completes through the thread's current
                    // SynchronizationContext. Installing FormContext here makes that completion
                    // run on this form's own loop, which the DoEvents loop below pumps.
                    SynchronizationContext.SetSynchronizationContext(new FormContext(form));
                    ((Button)c("btnRefreshImmagine")).PerformClick();
                    var foto = (PictureBox)c("pbSnapshot");
                    // Waits up to 100 × 50 ms, about five seconds. DoEvents pumps messages
                    // meanwhile, so the posted completion can set the image.
                    for (int i = 0; i < 100 && foto.Image == null; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Assert.NotNull(foto.Image);

                    Assert.True(onvif.ScriviOnvifCam());
                });
                // No message box may have opened during the whole sequence; the text of any box
                // would show up in boxes.
                Assert.Equal("", boxes);
                // The written camera list must name the profile chosen above.
                Assert.Contains("profile_1", File.ReadAllText(Path.Combine(root, "etc/onvif.xml")));
            }
            finally { Stop(camera); Stop(board); Directory.Delete(root, true); }
        }

        /// <summary>
        /// Logs in to the cloud script with a wrong and then a right password, then lists the
        /// installer's panels. Of the two panels configured, only Sede is expected back.
        /// </summary>
        [Fact]
        public void CloudLoginRefusesAWrongPasswordAndListsTheInstallersPanels()
        {
            int port = FreePort();
            Process cloud = Start("stubs/Cloud/cloud.py", "--port " + port + " --user inst:segreta --panel 11:Sede:MAX:1 --panel 12:Deposito:MICRO:1", "127.0.0.1", port);
            // API_URL.ini in the program folder holds the cloud URLs. Its old content is kept, or
            // null when the file is absent, so finally can restore it or delete it.
            string ini = Path.Combine(Application.StartupPath, "API_URL.ini");
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            try
            {
                // The URL is stored encrypted by EncryptString. The {0} in req={0} is left as a
                // format placeholder for the request.
                string url = AnchiseFunction.EncryptString("http://127.0.0.1:" + port + "/?req={0}");
                // The same URL goes under all three sections PATH1–PATH3, so every cloud call
                // reaches the script whichever section it reads.
                File.WriteAllText(ini, "[PATH1]\nurl=" + url + "\n[PATH2]\nurl=" + url + "\n[PATH3]\nurl=" + url + "\n");
                var cloudApi = new MyCloud();
                Assert.Equal(0, cloudApi.test(AnchiseGeneral.Url_Test_Cloud()));
                string token = "";
                // Login returns 4 for the wrong password and leaves the token empty. It returns 0
                // for the right one, together with a non-empty token that authorises the panel
                // list.
                Assert.Equal(4, cloudApi.Login(AnchiseGeneral.Url_Login_Cloud(), "inst", "sbagliata", "PC1", ref token));
                Assert.Equal("", token);
                Assert.Equal(0, cloudApi.Login(AnchiseGeneral.Url_Login_Cloud(), "inst", "segreta", "PC1", ref token));
                Assert.NotEqual("", token);
                MyCloud.CentraliAssociateCloud[] centrali = null;
                // The panel list is requested with the token from the successful login. centrali
                // starts as null and is filled through ref.
                Assert.Equal(0, cloudApi.LeggiCentraliCliente(AnchiseGeneral.Url_Login_Cloud(), "PC1", token, 0, ref centrali));
                Assert.Equal("Sede", Assert.Single(centrali).Name);
            }
            finally
            {
                Stop(cloud);
                // A null saved content means the file did not exist before the test, so it is
                // deleted rather than rewritten.
                if (saved == null) File.Delete(ini); else File.WriteAllText(ini, saved);
            }
        }

        [Fact]
        public void LiveUpdateTellsANewerVersionOnTheServerFromTheSameOne()
        {
            // The expected string holds btnUpdate's Visible for each version CheckForUpdate puts
            // on the server, in order: newer, same, older.
            Assert.Equal("True False False", OnUpdateServer("update", CheckForUpdate));
        }

        /// <summary>
        /// Runs body in a domain of its own with UPPATH.pth pointing at the board stand-in as update server; body finds
        /// the server's UM.txt in the domain's data "um" and leaves its result in "result". The forms read the program's
        /// version (Application.ProductVersion, from the entry assembly): in a domain of its own the entry is not the test
        /// runner, so the version read is the program's. The domain is not unloaded (see StartTests.NelDominio).
        /// </summary>
        static object OnUpdateServer(string name, CrossAppDomainDelegate body)
        {
            // public_html in the temporary root is the folder the update URL points at. body
            // writes UM.txt there.
            string root = TempDir();
            Directory.CreateDirectory(Path.Combine(root, "public_html"));
            int port = FreePort();
            // The board script runs here on a free port with anonymous login, unlike the board
            // tests, which use port 21 and a password.
            Process server = Start("stubs/Board/board.py", "--root " + root + " --port " + port + " --anonymous", "127.0.0.1", port);
            string pth = Path.Combine(Application.StartupPath, "UPPATH.pth");
            string saved = File.Exists(pth) ? File.ReadAllText(pth) : null;
            // The new domain copies this domain's setup, so it loads the same assemblies from the
            // same base folder.
            AppDomain domain = AppDomain.CreateDomain(name, null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // UPPATH.pth is rewritten before the callback runs, so the forms created in the
                // new domain find the server's FTP URL there.
                File.WriteAllText(pth, "ftp://127.0.0.1:" + port + "/public_html/\n");
                // Only strings cross the domain boundary: the UM.txt path goes in through SetData
                // and the result comes out through GetData. DoCallBack runs body synchronously in
                // the new domain.
                domain.SetData("um", Path.Combine(root, "public_html/UM.txt"));
                domain.DoCallBack(body);
                return domain.GetData("result");
            }
            finally
            {
                Stop(server);
                // As with API_URL.ini, a file that did not exist before the test is deleted and an
                // existing one is restored.
                if (saved == null) File.Delete(pth); else File.WriteAllText(pth, saved);
                Directory.Delete(root, true);
            }
        }

        /// <summary>Opens the live update form with a newer, the same and an older version (second part 11) on the server, and notes whether it offers the update.</summary>
        static void CheckForUpdate()
        {
            // The UM.txt path comes from the data the calling domain set. result builds the
            // space-separated answer read back by OnUpdateServer.
            string um = (string)AppDomain.CurrentDomain.GetData("um"), result = "";
            foreach (int newer in new[] { 1, 0, -1 })
                using (var f = new FormLiveUpdate(new globaldatatype()))
                {
                    f.Show();
                    // The version is taken from the form's own txtVersion, so the test follows
                    // whatever version the program reports.
                    string[] v = f.Controls.Find("txtVersion", true)[0].Text.Split('.');
                    v[0] = (int.Parse(v[0]) + newer).ToString();
                    if (newer < 0) v[1] = "11";
                    // UM.txt holds, one per line: the program name, the version, an empty line,
                    // the package folder URL and the package file name.
                    File.WriteAllText(um, "PanelAnchise\n" + string.Join(".", v) + "\n\nftp://127.0.0.1/public_html/\nsetup.zip\n");
                    ((Button)f.Controls.Find("btnCheckForUpdate", true)[0]).PerformClick();
                    // btnUpdate's Visible is appended after a space, except for the first try. The
                    // three tries give a string such as "True False False".
                    result += (result == "" ? "" : " ") + f.Controls.Find("btnUpdate", true)[0].Visible;
                }
            // The result is handed back to the calling domain, which reads it with GetData once
            // DoCallBack returns.
            AppDomain.CurrentDomain.SetData("result", result);
        }
    
        /// <summary>
        /// Starts the panel stand-in on a free loopback port and makes a node 1 (cluster 0) of the model whose channel points
        /// at it; pannello is the stand-in's model and boards where they differ (e.g. "MICRO --board ccom").
        /// </summary>
        static Process Panel(string modello, ref AnchiseGeneral.Tag_RAM_Globale ram, out AnchiseComm comm, string pannello = null)
        {
            // PanelStub.exe runs under mono from the program folder on a free port, with PIN 12345
            // and the model pannello, or modello when pannello is null. ReadLine blocks until the
            // process prints its first line, and only then is the node built.
            int porta = FreePort();
            var p = Process.Start(new ProcessStartInfo("mono", "PanelStub.exe --port " + porta + " --pin 12345 --model " + (pannello ?? modello))
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Application.StartupPath });
            p.StandardOutput.ReadLine();
            comm = Nodo(ref ram, modello, porta);
            return p;
        }

        static AnchiseComm Nodo(ref AnchiseGeneral.Tag_RAM_Globale ram, string modello, int porta)
        {
            var dati = new globaldatatype();
            StringheFunct.CaricaFile(Application.StartupPath + "/Language/italiano.str", dati.StringheGlobali);
            ram = new AnchiseGeneral.Tag_RAM_Globale(dati);
            AnchiseGeneral.inizailizzaNodo(ref ram.LanCluster[0].Nodo[1], dati, modello);
            AnchiseGeneral.inizializzaCanale(ref ram.LanCluster[0].CanaleNodo[1]);
            // The PIN is set on the user and on the node, matching the --pin the panel process was
            // started with.
            ram.CurrentUser.Pin_Panel = "12345";
            ram.LanCluster[0].IsPresente = true;
            ram.LanCluster[0].Nodo[1].IsPresente = true;
            ram.LanCluster[0].Nodo[1].Pin_Panel = "12345";
            // AnchiseSerialTcpSetting is a reference type, since the foreach loops below assign
            // its fields. The changes made through c therefore reach the model's channel.
            AnchiseSerialTcpSetting c = ram.LanCluster[0].CanaleNodo[1];
            c.TipoComm = 2;
            c.IPAddress = "127.0.0.1";
            c.SerialeLocale.NumPorta = porta.ToString();
            var comm = new AnchiseComm(c);
            // The comm shares this model's global data; later code reinitialises nodes with
            // comm._DatiGlobali.
            comm._DatiGlobali = dati;
            return comm;
        }

        /// <summary>
        /// Makes a fixed-length ASCII field: the text is copied to the front of n zero bytes. A
        /// text longer than n makes CopyTo throw. Testo("pass", 50) gives p, a, s, s followed by 46
        /// zeros.
        /// </summary>
        static byte[] Testo(string s, int n)
        {
            var b = new byte[n];
            System.Text.Encoding.ASCII.GetBytes(s).CopyTo(b, 0);
            return b;
        }

        /// <summary>
        /// The reverse conversion: decodes ASCII and drops trailing NULs, so a field made by the
        /// other overload compares equal to its text.
        /// </summary>
        static string Testo(byte[] b)
        {
            return System.Text.Encoding.ASCII.GetString(b).TrimEnd('\0');
        }

        /// <summary>
        /// Writes LAN, C-COM and Modbus settings through the panel, with the board files going over
        /// FTP. It then reads all three into a reinitialised node and compares them field by field.
        /// </summary>
        [Fact]
        public void LanAndCcomSettingsAndTheModbusMapAreWrittenAndReadBack()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            uint ipBoard = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            AnchiseGeneral.Tag_RAM_Globale ram = null;
            AnchiseComm comm;
            Process panel = Panel("PRAESIDIA", ref ram, out comm, "PRAESIDIA --board ccom-ip");     // a C-COM with its IP board
            // Write and Read report progress in pb and their status in lbl. lbl.Text is put into
            // each assert message.
            var pb = new MetroFramework.Controls.MetroProgressBar();
            var lbl = new Label();
            try
            {
                var n = ram.LanCluster[0].Nodo[1];
                // BmsPrg[1] is given a value that is checked after the read-back at the end.
                n.BmsPrg[1] = 5;
                n.Lan.LanConfig.ip = ipBoard;
                n.Lan.LanServices.auth.pass = Testo("pass", 50);
                n.Lan.LanServices.email.smtp = Testo("smtp.prova.it", 100);
                n.Lan.LanServices.email.smtp_port = 587;
                n.Lan.LanServices.ddns.domain = Testo("impianto.ddns.it", 100);
                n.Lan.LanServices.ntp.server = Testo("ntp.prova.it", 100);
                n.Lan.Espa444.MyAddress = "7";
                n.Lan.Espa444.PagerAddress = "9";
                n.Lan.Espa444.Flag.Parity = 2;
                n.Lan.AddressBook.Recipient[0].Tipo = 2;
                n.Lan.AddressBook.Recipient[0].Address = Testo("10.0.0.9", 100);
                ram.LanCluster[0].Nodo[1] = n;
                // open() returns a negative number on failure. The && then skips the write, and
                // the assert fails with the label's text.
                Assert.True(comm.open() >= 0 && comm.Write(24, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "LAN write " + lbl.Text);
                // The C-COM as the panel reports it; the board's own files are not there yet (the list of failed transfers is cleared, as before each command).
                Assert.True(comm.open() >= 0 && comm.Read(32, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "C-COM read " + lbl.Text);
                ram.ReadWriteByFTP.Clear();
                n = ram.LanCluster[0].Nodo[1];
                n.CCCom.ComServices.EthernetPrg.ip = ipBoard;
                n.CCCom.ComServices.Espa444.Flag.Parity = 2;
                n.DialerCompact.NumTel[0].Tipo = (byte)AnchiseGeneral.AddressType.IP;
                n.DialerCompact.NumTel[0].CodCliente = Testo("123456", 6);
                n.DialerCompact.NumTel[0].Port = 3061;
                ram.LanCluster[0].Nodo[1] = n;
                Assert.True(comm.open() >= 0 && comm.Write(32, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "C-COM write " + lbl.Text);
                Assert.True(comm.open() >= 0 && comm.Write(26, ref ram, ref pb, 0, 1, 0, 0, 1, 0, ref lbl), "Modbus write " + lbl.Text);
                // The list is still empty after the three writes, so none of their board transfers
                // failed.
                Assert.Empty(ram.ReadWriteByFTP);
                Assert.True(File.Exists(Path.Combine(root, "etc/conf.pccom/address_book")));
                Assert.True(File.Exists(Path.Combine(root, "etc/conf.pccom/ntpclient_parameter")));

                // The values are changed in memory, then read back from the panel and the board.
                var letto = ram;
                // The panel signature is saved before inizailizzaNodo resets the node, and put
                // back afterwards, together with presence, PIN, board address and password.
                var firma = ram.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom;
                AnchiseGeneral.inizailizzaNodo(ref letto.LanCluster[0].Nodo[1], comm._DatiGlobali, "PRAESIDIA");
                letto.LanCluster[0].Nodo[1].IsPresente = true;
                letto.LanCluster[0].Nodo[1].Pin_Panel = "12345";
                letto.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom = firma;
                letto.LanCluster[0].Nodo[1].Lan.LanConfig.ip = ipBoard;
                letto.LanCluster[0].Nodo[1].Lan.LanServices.auth.pass = Testo("pass", 50);
                // Read codes 24, 32 and 26 match the writes above. Code 26 again has 1 in its
                // fourth argument, as its write did.
                Assert.True(comm.open() >= 0 && comm.Read(24, ref letto, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "LAN read " + lbl.Text);
                Assert.True(comm.open() >= 0 && comm.Read(32, ref letto, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "C-COM read " + lbl.Text);
                Assert.True(comm.open() >= 0 && comm.Read(26, ref letto, ref pb, 0, 1, 0, 0, 1, 0, ref lbl), "Modbus read " + lbl.Text);
                n = letto.LanCluster[0].Nodo[1];
                Assert.Empty(letto.ReadWriteByFTP);
                Assert.Equal("smtp.prova.it", Testo(n.Lan.LanServices.email.smtp));
                Assert.Equal(587, n.Lan.LanServices.email.smtp_port);
                Assert.Equal("impianto.ddns.it", Testo(n.Lan.LanServices.ddns.domain));
                Assert.Equal("ntp.prova.it", Testo(n.Lan.LanServices.ntp.server));
                Assert.Equal("7", n.Lan.Espa444.MyAddress);
                Assert.Equal("9", n.Lan.Espa444.PagerAddress);
                Assert.Equal(2, n.Lan.Espa444.Flag.Parity);
                Assert.Equal(2, n.CCCom.ComServices.Espa444.Flag.Parity);
                Assert.Equal(3, n.CCCom.CCOMLocalPrg.Presence);
                Assert.Equal("10.0.0.9", Testo(n.Lan.AddressBook.Recipient[0].Address));
                Assert.Equal("123456", Testo(n.DialerCompact.NumTel[0].CodCliente));
                Assert.Equal(3061, n.DialerCompact.NumTel[0].Port);
                Assert.Equal(5, n.BmsPrg[1]);
            }
            finally { panel.Kill(); Stop(board); Directory.Delete(root, true); }
        }

        /// <summary>
        /// A new Micro solution whose panel holds the C-COM (the stand-in's --board ccom): its C-COM LAN view (the panel
        /// picture's C-COM button), read, shows its address tab; an e-mail contact typed in row 1 shows its address and
        /// type when selected again, and is written and read back into a new Micro solution.
        /// </summary>
        [Fact]
        public void AMicroCcomTakesAnEmailContactWrittenAndReadBackIntoANewSolution()
        {
            // The Micro's panel process is started with the ccom board; its channel port is copied
            // into each solution that letta opens.
            AnchiseGeneral.Tag_RAM_Globale ram = null;
            AnchiseComm comm;
            Process panel = Panel("PRAESIDIA-MICRO", ref ram, out comm, "MICRO --board ccom");
            try
            {
                ViewTests.InMain(m =>
                {
                    Func<string, Control> c = n => m.panelMainDock.Controls.Find(n, true)[0];
                    // letta opens a new Micro solution, points every channel of cluster 0 at the
                    // panel process, opens the C-COM view from the panel picture and reads. It
                    // runs once before the edit and once after the write, so the second run starts
                    // from a fresh solution.
                    Action letta = () =>
                    {
                        ViewTests.Nuova(m, "btnMicro");
                        foreach (AnchiseSerialTcpSetting s in m._Ram_Globale.LanCluster[0].CanaleNodo)
                        {
                            s.TipoComm = 2;
                            s.IPAddress = "127.0.0.1";
                            s.SerialeLocale.NumPorta = ram.LanCluster[0].CanaleNodo[1].SerialeLocale.NumPorta;
                        }
                        ViewTests.Clic(c("pcbCCom"));
                        Comando(m, "_Leggi");
                        Assert.True(c("btnAddressTab").Visible);
                        ViewTests.Clic(c("btnAddressTab"));
                    };
                    Func<string, Control> e = n => c("ucContact").Controls.Find(n, true)[0];     // the contact editor's
                    // riga selects only row r of the address book and returns the address and type
                    // the contact editor then shows for it.
                    Func<int, object[]> riga = r =>
                    {
                        var rubrica = (DataGridView)c("dgRubrica");
                        rubrica.ClearSelection();
                        rubrica.Rows[r].Selected = true;
                        return new object[] { e("txtAddress").Text, ((ComboBox)e("cmbType")).SelectedValue };
                    };
                    letta();
                    // Row 0 is selected so that the editor fields set below belong to it.
                    riga(0);
                    e("txtLabel").Text = "Vigilanza";
                    // The type is chosen by finding the DataSource row whose first column is "4",
                    // not by a fixed position. Scegli then raises the commit event as a user's
                    // choice would.
                    Scegli(e("cmbType"), ((System.Data.DataTable)((ComboBox)e("cmbType")).DataSource).Rows.Cast<System.Data.DataRow>().ToList().FindIndex(x => (string)x[0] == "4"));   // e-mail
                    e("txtAddress").Text = "vigilanza@prova.it";
                    // Selecting row 2 and then row 0 again shows that the edit was kept on the
                    // row, not only in the editor's fields.
                    riga(2);
                    Assert.Equal(new object[] { "vigilanza@prova.it", "4" }, riga(0));   // selected again
                    // Messages are cleared just before the write, so any message the write raises
                    // fails the next assert.
                    ViewTests.Messaggi.Clear();
                    Comando(m, "_Scrivi");
                    Assert.Empty(ViewTests.Messaggi);
                    letta();
                    Assert.Equal(new object[] { "vigilanza@prova.it", "4" }, riga(0));
                    Assert.Equal("Vigilanza", e("txtLabel").Text.Trim('\0', ' '));
                    // A smart-level output's flag, ticked on the serial tab, is kept when another level is ticked.
                    ViewTests.Clic(c("btnSerial"));
                    ViewTests.Clic(c("btnAdvSmart"));
                    // ckbSmartLAdd1 is clicked only when it is not already ticked, since each
                    // click toggles it.
                    if (!((CheckBox)c("ckbSmartLAdd1")).Checked) ViewTests.Clic(c("ckbSmartLAdd1"));
                    Scegli(c("cmbCurrentSmartLevel"), 1);
                    // tacitabile is the state the next click on ckbTacitabile gives. After
                    // ckbSmartLAdd2 is ticked, bit 0 of the Tacitabile flags of level 0's first
                    // output must still hold that state.
                    bool tacitabile = !((CheckBox)c("ckbTacitabile")).Checked;
                    ViewTests.Clic(c("ckbTacitabile"));
                    ViewTests.Clic(c("ckbSmartLAdd2"));
                    Assert.Equal(tacitabile, AnchiseFunction.IsBitSet(m._Ram_Globale.LanCluster[0].Nodo[1].CCCom.CCOMLocalPrg.LocalSmartLevel[0].Outputs[0].Flags.Tacitabile, 0));
                });
                Assert.Empty(ViewTests.Thrown);
            }
            finally { panel.Kill(); }
        }

        /// <summary>Points API_URL.ini at a cloud stand-in on port; returns what was there before.</summary>
        static string CloudUrl(int port)
        {
            string ini = Path.Combine(Application.StartupPath, "API_URL.ini");
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            // The same encrypted URL with its format placeholder goes under the three sections, as
            // in the login test.
            string url = AnchiseFunction.EncryptString("http://127.0.0.1:" + port + "/?req={0}");
            File.WriteAllText(ini, "[PATH1]\nurl=" + url + "\n[PATH2]\nurl=" + url + "\n[PATH3]\nurl=" + url + "\n");
            return saved;
        }

        static void RestoreCloudUrl(string saved)
        {
            string ini = Path.Combine(Application.StartupPath, "API_URL.ini");
            // A null saved content stands for a file that did not exist, so it is deleted instead
            // of rewritten.
            if (saved == null) File.Delete(ini); else File.WriteAllText(ini, saved);
        }

        [Fact]
        public void APanelIsProgrammedThroughTheCloud()
        {
            AnchiseGeneral.Tag_RAM_Globale ram = null;
            AnchiseComm comm;
            Process panel = Panel("PRAESIDIA", ref ram, out comm);
            int port = FreePort();
            // The last field of --panel is the panel process's port here, whereas the login test
            // passes 1. Panel 11 is the ID the cloud channel asks for below.
            Process cloud = Start("stubs/Cloud/cloud.py", "--port " + port + " --user inst:segreta --panel 11:Sede:MAX:" + ram.LanCluster[0].CanaleNodo[1].SerialeLocale.NumPorta, "127.0.0.1", port);
            string saved = CloudUrl(port);
            var pb = new MetroFramework.Controls.MetroProgressBar();
            var lbl = new Label();
            try
            {
                string token = "";
                Assert.Equal(0, new MyCloud().Login(AnchiseGeneral.Url_Login_Cloud(), "inst", "segreta", "PC1", ref token));
                // viaCloud builds a comm whose channel is type 4 and carries the cloud login: the
                // token, client ID PC1 and panel ID 11.
                Func<AnchiseGeneral.Tag_RAM_Globale, AnchiseComm> viaCloud = r =>
                {
                    AnchiseSerialTcpSetting c = r.LanCluster[0].CanaleNodo[1];
                    c.TipoComm = 4;
                    c.SerialeLocale.NumPorta = "1";   // only the cloud knows the panel
                    var k = new AnchiseComm(c);
                    k._DatiGlobali = comm._DatiGlobali;
                    // A channel is set explicitly after construction with AnchiseChannel(4, c), so
                    // that the token and IDs can be put on it.
                    k.channel = new AnchiseChannel(4, c);
                    k.channel.Token = token;
                    k.channel.ClientID = "PC1";
                    k.channel.ID_Panel = "11";
                    return k;
                };
                // The holidays (ucFestivita, write and read code 7) go to the panel and come back through the cloud.
                ram.LanCluster[0].Nodo[1].Festivita[0].Day = 25;
                ram.LanCluster[0].Nodo[1].Festivita[0].Month = 12;
                AnchiseComm cc = viaCloud(ram);
                Assert.True(cc.open() >= 0 && cc.Write(7, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "write " + lbl.Text);

                AnchiseGeneral.Tag_RAM_Globale letto = null;
                // A fresh model for the read. Its channel is overwritten by viaCloud, so the port
                // given here does not matter.
                Nodo(ref letto, "PRAESIDIA", 1);
                // The read model takes the panel signature held in ram, as the other round-trip
                // tests do.
                letto.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom = ram.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom;
                cc = viaCloud(letto);
                Assert.True(cc.open() >= 0 && cc.Read(7, ref letto, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "read " + lbl.Text);
                Assert.Equal(25, letto.LanCluster[0].Nodo[1].Festivita[0].Day);
                Assert.Equal(12, letto.LanCluster[0].Nodo[1].Festivita[0].Month);
                // the whole memory image (write code 4) goes in 64000-byte blocks, the last one shorter
                cc = viaCloud(ram);
                // Only success is checked for code 4; no read follows it.
                Assert.True(cc.open() >= 0 && cc.Write(4, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "write 4 " + lbl.Text);
            }
            finally { Stop(cloud); panel.Kill(); RestoreCloudUrl(saved); }
        }

        [Fact]
        public void ABacnetLicenceFileIsSentToTheBoard()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            string licenza = Path.Combine(root, "licenza.blf");
            File.WriteAllText(licenza, "LICENZA BACNET 42");
            // InMain, Clic and DialogFile of ViewTests are reached by reflection as non-public
            // static members.
            var viste = typeof(ViewTests);
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            try
            {
                // FormMain started and answered as the view tests do; the file dialog is answered with the licence file.
                viste.GetMethod("InMain", flags).Invoke(null, new object[] { (Action<FormMain>)(m =>
                {
                    var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                    // ip and Old_ip both hold the board's address, so the view starts with the
                    // address of the board that answers.
                    nodo.Lan.LanConfig.ip = nodo.Lan.LanConfig.Old_ip = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
                    nodo.Lan.LanServices.auth.pass = Testo("pass", 50);
                    m._Ram_Globale.LanCluster[0].Nodo[1] = nodo;
                    var addr = new int[10];
                    addr[1] = 1;
                    // AggiungiControl opens ucLan with the node address in addr.
                    m.AggiungiControl("ucLan", "", addr, false);
                    Func<string, Button> tasto = nome => (Button)m.panelMainDock.Controls.Find(nome, true)[0];
                    Action<string> clic = nome => viste.GetMethod("Clic", flags).Invoke(null, new object[] { tasto(nome) });
                    clic("btnBacnetTab");
                    // DialogFile is set before the click, so the file dialog the button opens gets
                    // the licence path.
                    viste.GetField("DialogFile", flags).SetValue(null, licenza);
                    clic("btnCaricaFileLic");
                    var attiva = tasto("btnActive");
                    // btnActive becoming enabled shows the file was taken. Its click then sends
                    // the licence to the board.
                    Assert.True(attiva.Enabled, "licence not taken");
                    clic("btnActive");
                }) });
                // Checked after InMain returns: the board root holds the licence content as
                // etc/blf_new, and a tmp/reset file exists.
                Assert.Equal("LICENZA BACNET 42", File.ReadAllText(Path.Combine(root, "etc/blf_new")));
                Assert.True(File.Exists(Path.Combine(root, "tmp/reset")));
            }
            finally
            {
                Stop(board);
                Directory.Delete(root, true);
                // The licence steps leave an appLicenza folder in the program folder.
                // Directory.Delete throws if it is absent, so the folder is expected to exist.
                Directory.Delete(Path.Combine(Application.StartupPath, "appLicenza"), true);
            }
        }
    

        [Fact]
        public void MapsAndCameraSnapshotsAreWrittenAndReadBack()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            // The map transfer logs in with the FTP client's own default password, the other files with the board's.
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass --password " + new AnchiseFTP("").janus_pass_default, ip.ToString(), 21);
            AnchiseGeneral.Tag_RAM_Globale ram = null;
            AnchiseComm comm;
            Process panel = Panel("PRAESIDIA", ref ram, out comm);
            var pb = new MetroFramework.Controls.MetroProgressBar();
            var lbl = new Label();
            // scheda gives a model the board's address and password and sets the board's Enrolled
            // flag to 1. It is applied to the written model and the reading one alike.
            Action<AnchiseGeneral.Tag_RAM_Globale> scheda = r =>
            {
                r.LanCluster[0].Nodo[1].Lan.LanConfig.ip = BitConverter.ToUInt32(ip.GetAddressBytes(), 0);
                r.LanCluster[0].Nodo[1].Lan.LanServices.auth.pass = Testo("pass", 50);
                r.LanCluster[0].Nodo[1].Lan.BoardCfg.BoardCfg_Flags.Enrolled = 1;
            };
            try
            {
                scheda(ram);
                var mappa = new AnchiseGeneral.T_LanMap(1, "piano.png", "Piano terra");
                // An 8×6 blank bitmap serves as the map picture, and ImageToByte gives its bytes.
                // The bitmap is disposed once the bytes are taken.
                using (var bmp = new System.Drawing.Bitmap(8, 6)) mappa.FileData = AnchiseFunction.ImageToByte(bmp);
                ram.LanCluster[0].Nodo[1].Lan.Maps = new System.Collections.Generic.List<AnchiseGeneral.T_LanMap> { mappa };
                // Snapshot entry 0 gets values that the read must return with the same types: a
                // uint IP, port 8080, preset 3 and zone 12.
                ram.LanCluster[0].Nodo[1].SnapshotInfo[0].IP = 0xC0A8010A;
                ram.LanCluster[0].Nodo[1].SnapshotInfo[0].Port = 8080;
                ram.LanCluster[0].Nodo[1].SnapshotInfo[0].Preset = 3;
                ram.LanCluster[0].Nodo[1].SnapshotInfo[0].Zone = 12;
                // Code 28 is written first, then code 24. The map's label must appear in
                // etc/map.xml, and its picture as the only file under mnt/card/maps.
                Assert.True(comm.open() >= 0 && comm.Write(28, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "snapshot write " + lbl.Text);
                Assert.True(comm.open() >= 0 && comm.Write(24, ref ram, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "LAN write " + lbl.Text);
                Assert.Empty(ram.ReadWriteByFTP);
                Assert.Contains("Piano terra", File.ReadAllText(Path.Combine(root, "etc/map.xml")));
                Assert.Single(Directory.GetFiles(Path.Combine(root, "mnt/card/maps")));

                AnchiseGeneral.Tag_RAM_Globale letto = null;
                // A fresh model on the same panel port, so nothing from the writes is left in it.
                // It gets the same signature and board settings as ram.
                Nodo(ref letto, "PRAESIDIA", int.Parse(ram.LanCluster[0].CanaleNodo[1].SerialeLocale.NumPorta));
                letto.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom = ram.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom;
                scheda(letto);
                Assert.True(comm.open() >= 0 && comm.Read(28, ref letto, ref pb, 0, 0, 0, 0, 1, 0, ref lbl), "read " + lbl.Text);
                Assert.Empty(letto.ReadWriteByFTP);
                var s = letto.LanCluster[0].Nodo[1].SnapshotInfo[0];
                // Comparing object arrays compares boxed values, so uint, ushort, byte and ushort
                // must also match the fields' types for Equal to pass.
                Assert.Equal(new object[] { 0xC0A8010AU, (ushort)8080, (byte)3, (ushort)12 }, new object[] { s.IP, s.Port, s.Preset, s.Zone });
                var m = Assert.Single(letto.LanCluster[0].Nodo[1].Lan.Maps);
                Assert.Equal("Piano terra", m.Label);
                Assert.NotNull(m.FileData);
            }
            finally { panel.Kill(); Stop(board); Directory.Delete(root, true); }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ALoopIsReaddressedFromAMobileAppSurvey(bool daCloud)
        {
            string dir = TempDir();
            // With daCloud false the view reads the survey from this file. With true the file is
            // first uploaded to the cloud under /class, and the view fetches it from there.
            string survey = Path.Combine(dir, "rilievo.json");
            // The survey (from a file, or from the cloud) puts the detector A1B2C3D4 at address 5; on the loop it answers at address 1.
            File.WriteAllText(survey, "{\"systems\":[{\"cloud_id\":0,\"label\":\"Impianto\",\"panels\":[{\"id\":\"1\",\"label\":\"Centrale\"}]," +
                "\"zones\":[{\"id\":\"1\",\"index\":\"1\",\"label\":\"Atrio\",\"panel\":\"1\"},{\"id\":\"2\",\"index\":\"2\",\"label\":\"Scale\",\"panel\":\"1\"}]," +
                "\"loops\":[{\"label\":\"Loop 1\",\"panel\":1,\"points\":{\"add\":[{\"logic_addr\":5,\"serial\":\"A1B2C3D4\",\"label\":\"Rivelatore atrio\",\"zone\":1,\"description\":\"\"}],\"swap\":[],\"delete\":[],\"list\":[]}}]}]}");
            int porta = FreePort();
            // The panel process is started by hand rather than through Panel, so that its output
            // lines can be collected for the command asserted at the end.
            var panel = Process.Start(new ProcessStartInfo("mono", "PanelStub.exe --port " + porta + " --pin 12345 --model PRAESIDIA --module-fw 1.0.17 --device 0:A1B2C3D4:1:1")
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Application.StartupPath });
            var righe = new System.Collections.Generic.List<string>();
            // The lock guards righe, since output events arrive on another thread while the test
            // waits on it.
            panel.OutputDataReceived += (o, e) => { if (e.Data != null) lock (righe) righe.Add(e.Data); };
            panel.BeginOutputReadLine();
            // Waits up to ten seconds for the first output line before the view talks to the
            // panel.
            for (int i = 0; i < 100 && righe.Count == 0; i++) Thread.Sleep(100);
            // From the cloud: the survey stored under /class as the loop view's export stores it, the installer logged in.
            int portaCloud = FreePort();
            Process cloud = daCloud ? Start("stubs/Cloud/cloud.py", "--port " + portaCloud + " --user inst:segreta --panel 11:Sede:MAX:1", "127.0.0.1", portaCloud) : null;
            string saved = daCloud ? CloudUrl(portaCloud) : null;
            string token = "";
            if (daCloud)
            {
                // The login token is used twice: for the upload here, and in the model for the
                // view's cloud access.
                Assert.Equal(0, new MyCloud().Login(AnchiseGeneral.Url_Login_Cloud(), "inst", "segreta", "PC1", ref token));
                Assert.Equal(0, new MyCloud_CFG().SaveConfiguration(AnchiseGeneral.Url_Direct_Cloud(), "11", "PC1", token, survey, "rilievo.json", "", "/class"));
            }
            var viste = typeof(ViewTests);
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            Action<string, Action<Form>> poi = null;
            // poi sets OnDialog to a handler that calls r on a visible form whose type name
            // contains tipo. For any other form it sets itself again, so it keeps waiting across
            // unrelated dialogs.
            poi = (tipo, r) => viste.GetField("OnDialog", flags).SetValue(null, (Action<Form>)(f => { if (f.GetType().Name.Contains(tipo) && f.Visible) r(f); else poi(tipo, r); }));
            var indirizzi = new System.Collections.Generic.List<int>();
            var messaggi = new System.Collections.Generic.List<string>();
            int zona = -1;
            try
            {
                viste.GetMethod("InMain", flags).Invoke(null, new object[] { (Action<FormMain>)(m =>
                {
                    viste.GetMethod("Nuova", flags).Invoke(null, new object[] { m, "btnNewMax" });
                    foreach (AnchiseSerialTcpSetting c in m._Ram_Globale.LanCluster[0].CanaleNodo)
                    {
                        c.TipoComm = 2;
                        c.IPAddress = "127.0.0.1";
                        c.SerialeLocale.NumPorta = porta.ToString();
                    }
                    // The panel as a read of it leaves the node: its signature (versions 1) and PIN.
                    var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                    nodo.Repeater[0].Panel.FirmaRom.PrgMapVersion = nodo.Repeater[0].Panel.FirmaRom.StructVersion = 1;
                    nodo.Repeater[0].Panel.FirmaRom.CmdVersion = nodo.Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
                    nodo.Pin_Panel = "12345";
                    // The survey's zone "Atrio" (app zone 1) is panel zone 3 (0-based) here.
                    nodo.Zone[3].Label = "Atrio";
                    nodo.LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    m._Ram_Globale.LanCluster[0].Nodo[1] = nodo;
                    // The cloud login goes into the model only for the cloud run.
                    if (daCloud) { m._Ram_Globale.ClientID = "PC1"; m._Ram_Globale.Token = token; m._Ram_Globale.ID_Panel = "11"; }
                    var addr = new int[10];
                    addr[1] = 1;
                    m.AggiungiControl("ucLoop", "", addr, false);
                    // The handlers are nested in the order the dialogs appear: the options, then
                    // the panel list, then the questions, messages and readdress form. Each
                    // handler sets the next one before its own click opens the next dialog.
                    poi("FormDialogOptions", f =>
                    {
                        poi("FormListaAppCentrali", l =>
                        {
                            var dg = (DataGridView)l.Controls.Find("dgCluster", true)[0];
                            var avanti = (Button)l.Controls.Find("btnForward", true)[0];
                            // With row 0 selected, Forward is pressed three times in the panel
                            // list.
                            for (int passo = 0; passo < 3; passo++) { dg.Rows[0].Selected = true; avanti.PerformClick(); }
                            // From here on the questions ("the loop data will be replaced", "panel and survey still differ")
                            // are answered Yes and the messages closed.
                            Action<Form> si = null;
                            si = b =>
                            {
                                // For a MessageBoxForm the buttons are sorted so that Yes comes
                                // first (false sorts before true), and that button is clicked.
                                if (b.GetType().Name == "MessageBoxForm") b.Controls.OfType<Button>().OrderBy(x => x.DialogResult != DialogResult.Yes).First().PerformClick();
                                else if (b is FormDialogMessage) { messaggi.AddRange(b.Controls.Cast<Control>().SelectMany(x => x.Controls.Cast<Control>().Concat(new[] { x })).Select(x => x.Text).Where(x => x != "" && x != "OK")); b.Close(); }
                                else if (b is FormReaddressFromApp && b.Visible && b.Tag == null)
                                {
                                    // The zone pairs, panel zones found by their labels, confirmed with each app zone chosen in its row;
                                    // forward: the panel scans the loop; forward again: the result is confirmed.
                                    b.Tag = "";
                                    var passo = (Button)b.Controls.Find("btnForward", true)[0];
                                    // BeginInvoke runs the steps after this handler has returned,
                                    // so the dialog handling is free to answer what they open.
                                    b.BeginInvoke(new Action(() =>
                                    {
                                        ((Button)b.Controls.Find("btnZoneConfig", true)[0]).PerformClick();
                                        // App zone z is chosen in row z for z = 0 and 1, pairing
                                        // both survey zones.
                                        for (int z = 0; z < 2; z++) ((ComboBox)b.Controls.Find("cmbApp" + z, true)[0]).SelectedIndex = z;
                                        ((Button)b.Controls.Find("btnOk", true)[0]).PerformClick();
                                        passo.PerformClick();
                                        passo.PerformClick();
                                    }));
                                }
                                // si sets itself again on every call, so it answers every later
                                // dialog until the view exits.
                                viste.GetField("OnDialog", flags).SetValue(null, si);
                            };
                            viste.GetField("OnDialog", flags).SetValue(null, si);
                        });
                        ((Button)f.Controls.Find(daCloud ? "btnOption1" : "btnOption2", true)[0]).PerformClick();
                    });
                    // Only the file run answers the file dialog; the cloud run takes option 1
                    // instead.
                    if (!daCloud) viste.GetField("DialogFile", flags).SetValue(null, survey);
                    viste.GetMethod("Clic", flags).Invoke(null, new object[] { m.panelMainDock.Controls.Find("btnReaddressApp", true)[0] });
                    var loop = m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0];
                    // Each device slot holding the serial is recorded, together with its zone. A
                    // single entry 5 shows that no other slot, address 1 included, still holds it.
                    for (int d = 0; d < loop.Device.Length; d++)
                        if (loop.Device[d].SerialNumber == 0xA1B2C3D4) { indirizzi.Add(d); zona = loop.Device[d].CommonLinePrg.Zona; }
                    // ExitThread is posted so the form's loop ends after this body returns.
                    m.BeginInvoke(new Action(Application.ExitThread));
                }) });
            }
            finally
            {
                panel.Kill();
                Directory.Delete(dir, true);
                if (daCloud) { Stop(cloud); RestoreCloudUrl(saved); File.Delete(Path.Combine(Application.StartupPath, "rilievo.json")); }
            }
            // The panel moved the detector to 5, the program read it back there and reported success.
            Assert.Contains("loop command 105: A1B2C3D4@5", righe);
            Assert.Equal(new[] { 5 }, indirizzi);
            Assert.Equal(3, zona);
            Assert.Equal(new[] { "Operazione completata" }, messaggi);
        }

        [Fact]
        public void ASolutionOnTheCloudIsListedRestoredAndDeleted()
        {
            int port = FreePort();
            Process cloud = Start("stubs/Cloud/cloud.py", "--port " + port + " --user inst:segreta --panel 11:Sede:MAX:1", "127.0.0.1", port);
            string saved = CloudUrl(port), dir = TempDir(), bck = Path.Combine(dir, "nuvola.bck"), zip = Path.Combine(dir, "nuvola.zip");
            var sol = typeof(SolutionTests);
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // call invokes SolutionTests' non-public static methods by name, and user sets its
            // non-public static user field to the handler given.
            Func<string, object[], object> call = (nome, a) => sol.GetMethod(nome, flags).Invoke(null, a);
            Action<Func<Form, bool>> user = u => sol.GetField("user", flags).SetValue(null, u);
            // In the solution list: the cloud switch, then the act on the row named "Nuvola"; gives whether that row is still listed.
            Func<FormMain, string, bool> lista = (main, tasto) =>
            {
                bool still = true;
                // The handler returns false for a form without ucSolutionLoad, and true once it
                // has acted on the solution list.
                user(f =>
                {
                    var uc = f.Controls.Find("ucSolutionLoad", true);
                    if (uc.Length == 0) return false;
                    Func<string, Button> b = n => (Button)uc[0].Controls.Find(n, true)[0];
                    call("Click", new object[] { b("btnSwitchToCloud") });
                    var grid = (DataGridView)uc[0].Controls.Find("dgSolutions", true)[0];
                    Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["DESCRIZIONE"].Value == "Nuvola");
                    // Setting CurrentCell to the first visible cell of the row named Nuvola
                    // selects that row; a hidden cell cannot be made current.
                    grid.CurrentCell = row().Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    call("Click", new object[] { b(tasto) });
                    // After a delete the row's presence is sampled. A handler for the following
                    // FormDialogSolution clicks its close button through Later, and the list is
                    // cancelled.
                    if (tasto == "btnElimina")
                    {
                        still = row() != null;
                        user(g => g is FormDialogSolution && (bool)call("Later", new object[] { g, (Action)((Button)g.Controls.Find("btnClose", true)[0]).PerformClick }));
                        b("btnCancel").PerformClick();
                    }
                    return true;
                });
                // OpenSolution opens the list that the handler above acts on; still is read only
                // after it returns.
                main.OpenSolution();
                return still;
            };
            try
            {
                string token = "";
                Assert.Equal(0, new MyCloud().Login(AnchiseGeneral.Url_Login_Cloud(), "inst", "segreta", "PC1", ref token));
                call("WithMain", new object[] { (Action<FormMain>)(main =>
                {
                    // A solution saved and exported by the program, zipped and put on the cloud (the program has no upload of its own).
                    call("NewSolution", new object[] { main, "_COMPACT" });
                    call("SetModel", new object[] { main._Ram_Globale, "cld" });
                    call("Save", new object[] { main, "Cld", false });
                    user((Func<Form, bool>)call("FileDialog", new object[] { "Save As", bck }));
                    main.switchComandMenu("_ExportSolution");
                    // The zip holds the exported .bck at its top level, since the empty directory
                    // path puts it at the archive root.
                    using (var z = new Ionic.Zip.ZipFile()) { z.AddFile(bck, ""); z.Save(zip); }
                    // Off the form's thread, as the upload waits for its own completion.
                    Assert.Equal(0, System.Threading.Tasks.Task.Run(() => new MyCloud_CFG().SaveConfiguration(AnchiseGeneral.Url_Direct_Cloud(), "11", "PC1", token, zip, "Nuvola", "FIRE_PV_SOL")).Result);
                    Action login = () => { main._Ram_Globale.ClientID = "PC1"; main._Ram_Globale.Token = token; main._Ram_Globale.ID_Panel = "11"; };
                    // The cloud login is put into the model before the list is opened from the
                    // cloud.
                    login();
                    main.switchComandMenu("_New");
                    main._Ram_Globale.LanCluster[0].Nodo[1].Zone[3].Label = "";
                    lista(main, "btnSaveOnCloud");
                    // AssertModel checks the restored model under the name cld against the model
                    // name given.
                    call("AssertModel", new object[] { main._Ram_Globale, "cld", "PRAESIDIA-C200xZE" });
                    // The import leaves a fresh model with no cloud login (as opening a solution does): logged in again.
                    login();
                    // After the delete the Nuvola row must be gone from the cloud list.
                    Assert.False(lista(main, "btnElimina"));
                }) });
                // A name (kept whole under /class, as the survey export stores it) and a search holding '&' and '+' reach the cloud whole.
                string nota = Path.Combine(dir, "nota.txt");
                File.WriteAllText(nota, "nota");
                Assert.Equal(0, System.Threading.Tasks.Task.Run(() => new MyCloud_CFG().SaveConfiguration(AnchiseGeneral.Url_Direct_Cloud(), "11", "PC1", token, nota, "Sede & uffici + 1", "", "/class")).Result);
                var trovate = new MyCloud_CFG.Lista_Soluzioni_PATH[0];
                // The search holds & and +, which change the meaning of a query string unless
                // escaped. Exactly one match is expected, with the full name that was uploaded.
                Assert.Equal(0, new MyCloud_CFG().ListConfigurations(AnchiseGeneral.Url_Direct_Cloud(), "11", "PC1", token, "& uffici +", ref trovate));
                Assert.Equal("Sede & uffici + 1", Assert.Single(trovate).Name);
            }
            finally
            {
                Stop(cloud);
                RestoreCloudUrl(saved);
                Directory.Delete(dir, true);
                // Files that the export and cloud steps leave in the program folder are removed.
                File.Delete(Path.Combine(Application.StartupPath, "nuvola.bck"));
                File.Delete(Path.Combine(Application.StartupPath, "MyArchive.zip"));
            }
        }

        /// <summary>FormMain with a new MAX solution whose node talks to a panel stand-in. The body gets the node's LAN
        /// view opener (the LAN board put in the first slot of the panel picture, then clicked) and a finder of the view's controls.</summary>
        static void LanView(Action<FormMain, Action, Func<string, Control>> body)
        {
            AnchiseGeneral.Tag_RAM_Globale ram = null;
            AnchiseComm comm;
            // One panel process serves the whole view session; it is killed in finally however
            // body ends.
            Process panel = Panel("PRAESIDIA", ref ram, out comm);
            try
            {
                ViewTests.InMain(m =>
                {
                    ViewTests.Nuova(m, "btnNewMax");
                    foreach (AnchiseSerialTcpSetting c in m._Ram_Globale.LanCluster[0].CanaleNodo)
                    {
                        c.TipoComm = 2;
                        c.IPAddress = "127.0.0.1";
                        c.SerialeLocale.NumPorta = ram.LanCluster[0].CanaleNodo[1].SerialeLocale.NumPorta;
                    }
                    // The panel as a read of it leaves the node: its signature (versions 1) and PIN.
                    ref var firma = ref m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom;
                    firma.PrgMapVersion = firma.StructVersion = firma.CmdVersion = firma.RtMapVersion = 1;
                    m._Ram_Globale.LanCluster[0].Nodo[1].Pin_Panel = "12345";
                    Action apri = () =>
                    {
                        // When another view is on top, Back returns to the panel view first, so
                        // the slot button exists.
                        if (m.panelMainDock.Tag.ToString() != "ucPanel") m.btnIndietro_Click(m, EventArgs.Empty);
                        // An empty slot asks for the board: the LAN board is entry 8 of the list.
                        ViewTests.OnDialog = f =>
                        {
                            ((ListView)f.Controls.Find("lswObject", true)[0]).Items[8].Selected = true;
                            ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                        };
                        Func<Control> slot = () => m.panelMainDock.Controls.Find("btnBord1_0", true)[0];
                        // A Tag of "0" marks an empty slot. Only then does a first click add the
                        // board through the dialog answered above. The handler is cleared before
                        // the second click, which opens the LAN view.
                        if ((string)slot().Tag == "0") ViewTests.Clic(slot());
                        ViewTests.OnDialog = null;
                        ViewTests.Clic(slot());
                        // The dock's Tag names the view on top, and it must now be ucLan.
                        Assert.Equal("ucLan", m.panelMainDock.Tag.ToString());
                    };
                    apri();
                    body(m, apri, name => m.panelMainDock.Controls.Find(name, true)[0]);
                });
            }
            finally { panel.Kill(); }
        }

        static void Comando(FormMain m, string nome)
        {
            ((Button)m.Controls.Find(nome, true)[0]).PerformClick();
        }

        [Fact]
        public void TheLanViewShowsEveryFieldOfANewNodeAndOfOneReadBack()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            try
            {
                LanView((m, apri, c) =>
                {
                    // The first field after the web user and the last one.
                    Assert.Equal(new[] { "25", "0" }, new[] { c("txtSmtpPort").Text, c("txtDeviceID").Text });
                    // The board's address, taken by the view when it opens again (a write sends the board's files to the address the view had).
                    c("txtIp").Text = ip.ToString();
                    apri();
                    c("txtSmtpServer").Text = "smtp.prova.it";
                    c("txtSmtpPort").Text = "587";
                    c("txtNtpServer").Text = "ntp.prova.it";
                    c("txtCommPort").Text = "porta";     // a port that is not a number keeps its own field only
                    ViewTests.Messaggi.Clear();
                    // Write, overwrite the SMTP server in the view, then read. The read must bring
                    // back the written values, and the second write must raise no message.
                    Comando(m, "_Scrivi");
                    c("txtSmtpServer").Text = "altro";
                    Comando(m, "_Leggi");
                    Assert.Equal(new[] { "587", "smtp.prova.it", "ntp.prova.it" }, new[] { "txtSmtpPort", "txtSmtpServer", "txtNtpServer" }.Select(n => c(n).Text.TrimEnd('\0')));
                    Comando(m, "_Scrivi");
                    Assert.Empty(ViewTests.Messaggi);
                    // A map's new action button, on a panel with a 16 I/O board: the I/O type lists the board's 16 lines.
                    m.AggiungiModuloCanInPosition(5, 0, 1);
                    var mappa = new AnchiseGeneral.T_LanMap(1, "piano.png", "Piano terra");
                    using (var bmp = new System.Drawing.Bitmap(8, 6)) mappa.FileData = AnchiseFunction.ImageToByte(bmp);
                    mappa.LanObj.Add(new AnchiseGeneral.T_LanMap_Object(0, 129, m._Ram_Globale.LanCluster[0].Nodo[1].Hornet.Address, 0, -1, "Zona 1"));
                    mappa.LanLink.Add(new AnchiseGeneral.T_LanMap_Link { Label = "Piano 1", FileData = mappa.FileData });
                    m._Ram_Globale.LanCluster[0].Nodo[1].Lan.Maps = new System.Collections.Generic.List<AnchiseGeneral.T_LanMap> { mappa };
                    apri();
                    ViewTests.Clic(c("btnMapTab"));
                    int linee = -1;
                    // The action dialog's line count is captured before it closes. linee stays -1
                    // if the dialog never opened.
                    ViewTests.OnDialog = f =>
                    {
                        ((ComboBox)f.Controls.Find("cmbActionSet", true)[0]).SelectedIndex = 1;     // an action on one item
                        ((ComboBox)f.Controls.Find("cmbType", true)[0]).SelectedValue = "136";
                        linee = ((ComboBox)f.Controls.Find("cmbCounter", true)[0]).Items.Count;
                        f.Close();
                    };
                    ViewTests.Clic(c("btnAddAction"));
                    Assert.Equal(16, linee);
                    // The zone marker's first state picture: a wide image, cropped in the crop dialog, is stored cropped.
                    string largo = Path.Combine(root, "largo.png"), salvata = null;
                    using (var bmp = new System.Drawing.Bitmap(300, 100)) bmp.Save(largo);
                    Action<Form> ritaglio = null;
                    ritaglio = f =>
                    {
                        // Any other form, such as the file dialog, is passed over by setting the
                        // handler again.
                        if (!(f is ImageCropForm)) { ViewTests.OnDialog = ritaglio; return; }
                        Control foto = f.Controls[0];
                        var mouse = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        // A drag from 30, 40 left of and above the picture's centre to 30, 40
                        // right of and below it marks a 60×80 rectangle. The form's second
                        // control, a button, is then clicked.
                        mouse.Invoke(foto, new object[] { new MouseEventArgs(MouseButtons.Left, 1, foto.Width / 2 - 30, foto.Height / 2 - 40, 0) });
                        typeof(Control).GetMethod("OnMouseMove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(foto, new object[] { new MouseEventArgs(MouseButtons.Left, 0, foto.Width / 2 + 30, foto.Height / 2 + 40, 0) });
                        ((Button)f.Controls[1]).PerformClick();
                    };
                    ViewTests.OnDialog = f =>
                    {
                        ViewTests.DialogFile = largo;
                        ViewTests.OnDialog = ritaglio;
                        Control stato = f.Controls.Find("icon_state_1", true)[0];
                        // Clicked once the dialog watcher is free again, so that it answers the file and crop dialogs.
                        f.BeginInvoke(new Action(() => { ViewTests.Clic(stato); salvata = (string)stato.Tag; f.Close(); }));
                    };
                    // OnDoubleClick is protected, so it is invoked by reflection on the control
                    // whose Tag is a map object.
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ViewTests.Trova(m, x => x.Tag is AnchiseGeneral.T_LanMap_Object), new object[] { EventArgs.Empty });
                    // The stored picture sits under map in the program folder, named by the state
                    // control's Tag. Both sides smaller than the 300×100 source show it was
                    // cropped.
                    using (var img = new System.Drawing.Bitmap(Application.StartupPath + "\\map\\" + salvata))
                        Assert.True(img.Width < 300 && img.Height < 100, img.Size.ToString());
                    // A link with no picture file, given to the links of every map: the dialog saves and closes.
                    ViewTests.OnDialog = f => { ((CheckBox)f.Controls.Find("linkSetToOther", true)[0]).Checked = true; ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick(); };
                    // The link's double click opens the dialog answered just above, which ticks
                    // linkSetToOther and presses OK.
                    typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(ViewTests.Trova(m, x => x.Tag is AnchiseGeneral.T_LanMap_Link), new object[] { EventArgs.Empty });
                });
                Assert.Empty(ViewTests.Thrown);
            }
            finally { Stop(board); Directory.Delete(root, true); }
        }

        [Fact]
        public void AfterAWriteTheBoardFilesGoToTheAddressNowSet()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            // vecchio is a second free loopback address where nothing listens on port 21.
            IPAddress vecchio = FreeBoardAddress();
            try
            {
                LanView((m, apri, c) =>
                {
                    // The view opens with an address where nothing answers; a camera is added, the board's address typed and written twice.
                    c("txtIp").Text = vecchio.ToString();
                    apri();
                    c("txtIp").Text = ip.ToString();
                    ViewTests.Clic(c("btnOnvifTab"));
                    ViewTests.Clic(c("btnOnvifAdd"));
                    // The first write still goes to the address the view opened with, where
                    // nothing answers, so no onvif.xml appears. The second goes to the address
                    // typed after the view opened.
                    Comando(m, "_Scrivi");
                    Assert.False(File.Exists(Path.Combine(root, "etc/onvif.xml")));
                    Comando(m, "_Scrivi");
                    Assert.True(File.Exists(Path.Combine(root, "etc/onvif.xml")));
                });
            }
            finally { Stop(board); Directory.Delete(root, true); }
        }

        /// <summary>A choice in a combo, as the user makes it.</summary>
        static void Scegli(Control combo, int indice)
        {
            ((ComboBox)combo).SelectedIndex = indice;
            // Setting SelectedIndex alone does not raise SelectionChangeCommitted, which is meant
            // for user choices. The protected On method is invoked by reflection, so handlers
            // bound to that event run.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void BacnetObjectsChosenInTheLanViewGoToTheBoardAndComeBack()
        {
            string root = TempDir();
            IPAddress ip = FreeBoardAddress();
            Process board = Start("stubs/Board/board.py", "--root " + root + " --host " + ip + " --port 21 --password pass", ip.ToString(), 21);
            try
            {
                LanView((m, apri, c) =>
                {
                    c("txtIp").Text = ip.ToString();
                    ((CheckBox)c("ckbBacnet")).Checked = true;
                    c("txtDeviceID").Text = "4242";
                    apri();
                    // The binary inputs: the node's panel, the zones, then the first row's object is selected and added.
                    ViewTests.Clic(c("btnBacnetTab"));
                    // Index 1 is chosen in the object type and module combos, which fills
                    // dgObjectBI with objects to pick from.
                    Scegli(c("cmbTipoObjBI"), 1);
                    Scegli(c("cmbModuliBi"), 1);
                    var oggetti = (DataGridView)c("dgObjectBI");
                    Assert.NotEqual(0, oggetti.Rows.Count);
                    oggetti.Rows[0].Selected = true;
                    ViewTests.Clic(c("btnAddBI"));
                    Assert.Equal(1, ((DataGridView)c("dgBI")).Rows.Count);
                    Comando(m, "_Scrivi");
                    Assert.True(File.Exists(Path.Combine(root, "etc/bacnet/bacbinin")) && File.Exists(Path.Combine(root, "etc/bacnet/bacnet_identity")));
                    // The device ID is changed in the view before the read, so 4242 coming back
                    // can only have come from the board.
                    c("txtDeviceID").Text = "1";
                    Comando(m, "_Leggi");
                    Assert.Equal("4242", c("txtDeviceID").Text);
                    Assert.Equal(1, ((DataGridView)c("dgBI")).Rows.Count);
                });
                Assert.Empty(ViewTests.Thrown);
            }
            finally { Stop(board); Directory.Delete(root, true); }
        }

        [Fact]
        public void SettingsCheckForUpdateTellsANewerVersionFromTheSameOneAndOpensTheLiveUpdate()
        {
            // Each try adds btnUpdate's Visible and whether the result box shows the up-to-date
            // text, then a bar. A newer version gives "True False|", the same one "False True|",
            // and the name of the form opened from the package picture ends the string.
            Assert.Equal("True False|False True|FormLiveUpdate", OnUpdateServer("impostazioni", AggiornamentoDalleImpostazioni));
        }

        /// <summary>Settings › update, with a newer (last part + 1) and with the same version on the server; then the live update from the package picture.</summary>
        static void AggiornamentoDalleImpostazioni()
        {
            string um = (string)AppDomain.CurrentDomain.GetData("um"), result = "";
            ViewTests.InMain(m =>
            {
                foreach (bool newer in new[] { true, false })
                {
                    // Answered once the timer's tick has returned, as the live update is a dialog of its own.
                    ViewTests.OnDialog = f => f.BeginInvoke(new Action(() =>
                    {
                        Func<string, Control> c = n => f.Controls.Find(n, true)[0];
                        ((TabControl)c("mtbImpostazioni")).SelectedTab = (TabPage)c("mtbUpdate");
                        string[] v = c("txtVersion").Text.Split('.');
                        if (newer) v[3] = (int.Parse(v[3]) + 1).ToString();
                        File.WriteAllText(um, "PanelAnchise\n" + string.Join(".", v) + "\n\nftp://127.0.0.1/public_html/\nsetup.zip\n");
                        ((Button)c("btnCheckForUpdate")).PerformClick();
                        // updateCurrent is the form's private up-to-date text. The result box
                        // counts as showing the up-to-date state only when it is visible and holds
                        // that text.
                        string aggiornato = (string)typeof(FormSetting).GetField("updateCurrent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(f);
                        result += c("btnUpdate").Visible + " " + (c("txtUpdateResult").Visible && c("txtUpdateResult").Text == aggiornato) + "|";
                        if (!newer)
                        {
                            ((TabControl)c("mtbImpostazioni")).SelectedTab = (TabPage)c("mtbSetting");
                            Action<Form> live = null;
                            // live passes over a FormSetting by setting itself again. The first
                            // other form's type name is appended to result, and that form is
                            // closed.
                            live = g => { if (g is FormSetting) ViewTests.OnDialog = live; else { result += g.GetType().Name; g.Close(); } };
                            ViewTests.OnDialog = live;
                            // pbPacket is double-clicked only when it is visible. Otherwise no
                            // form name is appended, and the expected string does not match.
                            if (c("pbPacket").Visible) typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c("pbPacket"), new object[] { EventArgs.Empty });
                        }
                        f.Close();
                    }));
                    // _Setting opens the settings form, which the handler above answers on each
                    // pass.
                    ViewTests.Clic(m.Controls.Find("_Setting", true)[0]);
                }
            });
            // The result is handed back to the calling domain through its data slot.
            AppDomain.CurrentDomain.SetData("result", result);
        }
    }
}
