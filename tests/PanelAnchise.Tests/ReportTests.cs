/*
 * Drives the program's report, print, export, realtime and log views end to end through FormMain,
 * and checks the views they dock, the files they write and the values they read back. InMain runs
 * each job on its own STA thread with a real message loop. On that thread a 200 ms Windows Forms
 * timer passes every other visible form to Answer, which plays the user: it logs in, accepts
 * message boxes, prints check lists and print windows, and types a path into Save As. Tests that
 * need a particular answer queue predicates in passi before the action that opens the dialog; the
 * head of the queue is tried first on each form and is removed once it accepts one. The static
 * fields saveAs and printed carry a path into Save As and the print file name out of the print
 * window, and the panel tests start PanelStub.exe on a free loopback port through Pannello and
 * kill it in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The report, print and export jobs, from their menu commands, with the user's answers given by a timer.</summary>
    public class ReportTests
    {
        /// <summary>
        /// saveAs holds the one path the next Save As dialog will be given and is emptied once it
        /// is used; printed receives the file name read from the print window. Both fields, and the
        /// step queue below, are static, so they carry over between tests. xUnit runs the tests of
        /// one class one after another, so each test resets what it reads: printed is set to ""
        /// before printing, and passi.Clear() is called after queued steps.
        /// </summary>
        static string saveAs = "", printed = "";
        // The user's next steps, each one taken on the first shown form it applies to.
        static readonly System.Collections.Generic.Queue<Func<Form, bool>> passi = new System.Collections.Generic.Queue<Func<Form, bool>>();

        /// <summary>
        /// Raises Click by calling the protected OnClick through reflection, which runs the Click
        /// handlers directly. Unlike Button.PerformClick, it does not need the control to be
        /// selectable, and it also works on controls that have no PerformClick, such as PictureBox.
        /// </summary>
        static void Click(Control c) { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }); }

        /// <summary>
        /// Walks the tree depth first and lazily, yielding each child before that child's own
        /// descendants; the root itself is not yielded. Indexes such as ElementAt(1) count controls
        /// in this order.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        // The user: logs in as admin, answers Yes, prints the check list and the print window, types saveAs in the Save As dialog.
        static void Answer(Form f)
        {
            // Queued steps get the first chance at every form except the login form. If the head
            // step declines a form, the form falls through to the default answers below. Only the
            // head is tried, so steps act strictly in queue order: a step meant for a later dialog
            // waits until every earlier step has matched.
            if (passi.Count > 0 && !f.IsDisposed && !(f is FormLogin))
            {
                // A form that a step has already taken is left alone on later ticks while the
                // step's posted action runs. Without this, the next queued step could act on the
                // same form again.
                if (f.Tag as string == "step") return;
                var p = passi.Peek();
                // Dequeued only when the step accepts the form, so a step stays pending across
                // ticks until its dialog appears.
                if (p(f)) { passi.Dequeue(); return; }
            }
            if (f is FormLogin)
            {
                // Both fields are filled and OK is clicked at once, inside the tick, rather than
                // through BeginInvoke.
                f.Controls.Find("txtUser", true)[0].Text = "admin";
                f.Controls.Find("txtPwd", true)[0].Text = "admin";
                ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
            }
            else if (f.GetType().Name == "MessageBoxForm")
            {
                // Matched by type name rather than type. The buttons are gathered from the whole
                // tree, and the one reading Yes once the & mnemonic marker is stripped is chosen;
                // otherwise the first button is used, so a box that only offers OK still closes.
                var bs = All(f).OfType<Button>().ToList();
                // The click is posted with BeginInvoke, so it runs from the thread's message loop
                // after this tick's handler has returned.
                if (bs.Count > 0) f.BeginInvoke(new Action((bs.FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") ?? bs[0]).PerformClick));
            }
            else if (f is FormDialogMessage)
                f.BeginInvoke(new Action(() => Click(f.Controls.Find("btnOk", true)[0])));
            else if (f is FormDialogQuestion)
                Click(f.Controls.Find("btnNo", true)[0]);
            else if (f is FormA1 && f.Tag == null)
            {
                // Tag is set before the click is posted. Later ticks handle these forms only while
                // Tag is null, so the same check list is not printed twice. A form tagged "step"
                // by a queued step never reaches this branch either.
                f.Tag = "printed";
                // Prints and then closes the check list, both in one posted action.
                f.BeginInvoke(new Action(() => { Click(f.Controls.Find("btnPrint", true)[0]); f.Close(); }));
            }
            else if (f is FormStampe && f.Tag == null)
            {
                f.Tag = "printed";
                // FileStampa is read after btnPrint's handlers have run and is stored in printed,
                // where the tests look for the PDF once FormMain has closed.
                f.BeginInvoke(new Action(() => { Click(f.Controls.Find("btnPrint", true)[0]); printed = ((FormStampe)f).FileStampa; f.Close(); }));
            }
            else if (f.Text == "Save As" && saveAs != "")
            {
                // The path is taken and saveAs is emptied at once, so a dialog still open on the
                // next tick, or a second Save As, is not filled again.
                string path = saveAs;
                saveAs = "";
                f.BeginInvoke(new Action(() =>
                {
                    // The file-name box is the combo of exactly the ComboBox type whose text has
                    // no "(*." pattern. This excludes the file-type filter box and any derived
                    // combo types. First throws if nothing matches.
                    All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = path;
                    // Save is found by its text with the & marker stripped, the same way as the
                    // Yes button above.
                    All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }));
            }
        }

        /// <summary>
        /// Runs job against a real FormMain on a fresh STA thread with its own message loop. It
        /// returns only after that form has closed, and it rethrows any exception the job raised.
        /// </summary>
        static void InMain(Action<FormMain> job)
        {
            // fault is written on the UI thread and read here only after Join has returned.
            Exception fault = null;
            var t = new Thread(() =>
            {
                // A Windows Forms timer ticks through this thread's message loop, so it still
                // fires while a modal dialog runs its own loop, and every Answer call runs on the
                // UI thread.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                // Each tick takes a ToList snapshot of OpenForms, because answering can open or
                // close forms and would change the collection. FormMain, hidden forms and forms
                // that need Invoke are skipped.
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (!(f is FormMain) && f.Visible && !f.InvokeRequired) Answer(f); };
                timer.Start();
                // FormMain is created on the same thread that runs its loop.
                var main = new FormMain();
                // The job is posted from Shown, so it starts only once the main window is
                // displayed and its loop is running. Calls inside the job can then block in modal
                // loops while the timer answers their dialogs.
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    // The exception is caught here so it does not escape into the message loop,
                    // and it is kept for the calling thread.
                    try { job(main); } catch (Exception ex) { fault = ex; }
                    // Set before Close whether the job passed or failed, so every test ends the
                    // loop the same way.
                    main.LoginOk = false;
                    main.Close();
                }));
                // Blocks until FormMain closes; the timer is disposed afterwards on the same
                // thread.
                Application.Run(main);
                timer.Dispose();
            });
            // Windows Forms windows and dialogs need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Three minutes bound a test whose dialog is never answered; on timeout the assertion
            // fails while the STA thread may still be running.
            Assert.True(t.Join(TimeSpan.FromMinutes(3)), "FormMain did not close");
            // Wrapped through ToString, so the message carries the UI thread's stack trace.
            if (fault != null) throw new Exception(fault.ToString());
        }

        [Fact]
        public void ReportCommandsOpenTheirViewsOnTheNewPanel()
        {
            InMain(m =>
            {
                // _New opens the choice of a new solution, and clicking the picture box tagged
                // _MAX picks one. Several tests below start the same way.
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                foreach (string cmd in new[] { "_Diag", "_Lamp", "_Doc", "_NewWT", "_OpenWT" })
                {
                    m.switchComandMenu(cmd);
                    // Each command must dock a view whose name is ucReport plus the command
                    // without its underscore, and that name is held in panelMainDock.Tag. For
                    // example, _Diag gives ucReportDiag and _OpenWT gives ucReportOpenWT.
                    Assert.Equal("ucReport" + cmd.Substring(1), m.panelMainDock.Tag);
                }
            });
        }

        [Fact]
        public void RealTimeFromALoopShowsItsChart()
        {
            InMain(m =>
            {
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                int[] a = { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 };
                // The same ten-element array with 1 at index 1 is passed by the panel tests below;
                // loading the loop view this way comes before the realtime command.
                m.AggiungiControl("ucLoop", "ucPanel", a, false);
                m.switchComandMenu("_RealTime");
                Assert.Equal("ucRealTime", m.panelMainDock.Tag);
                // Lets pending messages run, so any work the view posted while loading is done
                // before the chart's points are counted.
                Application.DoEvents();
                var chart = (System.Windows.Forms.DataVisualization.Charting.Chart)m.panelMainDock.Controls.Find("chart1", true)[0];
                Assert.Equal(301, chart.Series[0].Points.Count);
                // the placeholder row picked in the module selector leaves the view as it was
                var mod = (ComboBox)m.panelMainDock.Controls.Find("cmbModulo", true)[0];
                mod.SelectedIndex = 0;
                // Setting SelectedIndex in code raises SelectedIndexChanged but not
                // SelectionChangeCommitted. The committed event is therefore raised through its
                // protected method, as a user's choice would raise it; the tests below do the
                // same.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mod, new object[] { EventArgs.Empty });
                Assert.Equal(301, chart.Series[0].Points.Count);
            });
        }

        [Fact]
        public void CheckListAIsPrintedToAPdfFile()
        {
            // Reset so a file name left over from another test is not taken for this test's file.
            printed = "";
            InMain(m =>
            {
                m.switchComandMenu("_Doc");
                Assert.Equal("ucReportDoc", m.panelMainDock.Tag);
                // The new check list opens as FormA1. Answer prints it and closes it, and stores
                // the print window's file in printed.
                Click(m.panelMainDock.Controls.Find("btnNewA", true)[0]);
            });
            Assert.True(File.Exists(printed), "no print file");
            // Read as ASCII: the PDF markers checked below are ASCII, and any other byte becomes a
            // question mark without hiding them.
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(printed));
            File.Delete(printed);
            // Only the header, one page object and the end-of-file marker are checked; the page
            // content is not.
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("/Type /Page ", pdf);
            Assert.Contains("%%EOF", pdf);
        }

        [Fact]
        public void SmartLookExportWritesTheClusterAsXmlWithSchema()
        {
            // A fresh name in the temp folder for each run, so no earlier file can pass the
            // existence check.
            string path = Path.Combine(Path.GetTempPath(), "sl_" + Guid.NewGuid().ToString("N") + ".XML");
            InMain(m =>
            {
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                // Set inside the job after the new solution exists, so no Save As shown earlier
                // can use up the path.
                saveAs = path;
                m.switchComandMenu("_ExportSmartLook");
            });
            Assert.True(File.Exists(path), "no XML");
            var ds = new System.Data.DataSet();
            // ReadXml reads the schema written in the file together with the data, so Tables[0] is
            // the first table that schema defines.
            ds.ReadXml(path);
            File.Delete(path);
            Assert.True(ds.Tables[0].Rows.Count > 0);
        }

        [Fact]
        public void PowerBiWorkbookIsWrittenWithItsNineteenSheets()
        {
            string path = Path.Combine(Path.GetTempPath(), "bi_" + Guid.NewGuid().ToString("N") + ".xlsx");
            // Set before InMain; the export runs on whatever solution FormMain starts with,
            // without a new solution being made.
            saveAs = path;
            InMain(m => m.switchComandMenu("_ExportBI"));
            Assert.True(File.Exists(path), "no workbook");
            using (var wb = new ClosedXML.Excel.XLWorkbook(path))
            {
                // Nineteen sheets in order, with LoopDevice first and EquationsItem last, and the
                // first sheet's first row must hold something.
                Assert.Equal(19, wb.Worksheets.Count);
                Assert.Equal("LoopDevice", wb.Worksheet(1).Name);
                Assert.Equal("EquationsItem", wb.Worksheet(19).Name);
                Assert.False(wb.Worksheet(1).Row(1).IsEmpty());
            }
            // Deleted only after the using block has disposed the workbook and released the file.
            File.Delete(path);
        }

        static System.Diagnostics.Process Pannello(string modello, out int porta)
        {
            // A free loopback port is found by binding port 0 and reading the port the system
            // chose. The listener is stopped so the stub process can bind that port itself.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            porta = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // Starts PanelStub.exe under mono in the test program's folder, with that port, pin
            // 12345, five events and the given model. The ULTRA test sets Pin_Panel to the same
            // 12345.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "PanelStub.exe --port " + porta + " --pin 12345 --events 5 --model " + modello)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Application.StartupPath });
            // Blocks until the stub writes its first line, so callers do not connect before it is
            // ready. ReadLine returns null if the stub exits first.
            p.StandardOutput.ReadLine();
            return p;
        }

        /// <summary>New solution with a PRAESIDIA node whose channel points at the panel stand-in.</summary>
        static void NuovoNodo(FormMain m, int porta)
        {
            m.switchComandMenu("_New");
            Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
            // Channel 1 of the first cluster gets communication type 2, the loopback address and
            // the stub's port as text.
            var c = m._Ram_Globale.LanCluster[0].CanaleNodo[1];
            c.TipoComm = 2;
            c.IPAddress = "127.0.0.1";
            c.SerialeLocale.NumPorta = porta.ToString();
            // the signature of a node read before (the stand-in's versions), so that a read is of the view's own block
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.PrgMapVersion = 1;
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.StructVersion = 1;
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.CmdVersion = 1;
            m._Ram_Globale.LanCluster[0].Nodo[1].Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
        }

        [Fact]
        public void RealTimeCommandsAreSentAndReadBackFromThePanel()
        {
            int porta;
            var stub = Pannello("PRAESIDIA", out porta);
            // Results are collected in locals inside the job and checked only after InMain has
            // returned and the stub has been killed.
            string uscita = null, disabilita = null, tabella = null, mappa = null;
            string altro = null;
            int punti = 0;
            try
            {
                InMain(m =>
                {
                    NuovoNodo(m, porta);
                    // Device 3 of module 0, loop 0 is given flag value 16 and type 6, so the
                    // realtime view has an enrolled point to act on.
                    m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[3].CommonLinePrg.Flags.Enrolled = 16;
                    m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[3].CommonLinePrg.Type = 6;
                    m.AggiungiControl("ucLoop", "ucPanel", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                    m.switchComandMenu("_RealTime");
                    var uc = m.panelMainDock.Controls.Find("ucRealTime", true)[0];
                    // f searches under the current uc. The lambda captures the variable itself, so
                    // reassigning uc later makes f search the newly opened view.
                    Func<string, Control> f = n => uc.Controls.Find(n, true)[0];
                    // The clicks on btnRealtime come in pairs in this test: the first starts the
                    // realtime run and the second, after the read, stops it.
                    Click(f("btnRealtime"));
                    // The button's Tag holds the output's state as text. It is "0" before anything
                    // is sent, and the checks below expect "1" once the panel has reported it.
                    Assert.Equal("0", f("btnOut").Tag);
                    // output on and point disabled: sent on the next poll, then shown as the panel reads them back
                    Click(f("btnOut"));
                    Click(f("btnDisablePoint"));
                    // The view's private timer handler is called through reflection, so one poll
                    // runs now instead of waiting for the timer.
                    uc.GetType().GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, EventArgs.Empty });
                    uscita = f("btnOut").Tag as string;
                    disabilita = f("btnDisablePoint").Tag as string;
                    Click(f("btnRealtime"));
                    // in the loop's table, then on its map: a device's output switched on, then its LED; the output stays on
                    m.AggiungiControl("ucLoop", "ucPanel", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                    var lp = m.panelMainDock.Controls.Find("ucLoop", true)[0];
                    var dg = (DataGridView)lp.Controls.Find("dgDevice", true)[0];
                    dg.CurrentCell = dg.Rows[0].Cells["Logico"];
                    foreach (string voce in new[] { "tsOUTPUT", "tsLED" })
                    {
                        // The grid's context menu is shown at the grid's top-left corner with the
                        // first row's Logico cell current, each item is clicked, and the menu is
                        // closed again.
                        dg.ContextMenuStrip.Show(dg, 0, 0);
                        dg.ContextMenuStrip.Items[voce].PerformClick();
                        dg.ContextMenuStrip.Close();
                    }
                    m.switchComandMenu("_RealTime");
                    uc = m.panelMainDock.Controls.Find("ucRealTime", true)[0];
                    Click(f("btnRealtime"));
                    // Realtime is restarted and one poll is run, to read back the state set from
                    // the table's menu.
                    uc.GetType().GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, EventArgs.Empty });
                    tabella = f("btnOut").Tag as string;
                    Click(f("btnRealtime"));
                    m.AggiungiControl("ucLoop", "ucPanel", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                    lp = m.panelMainDock.Controls.Find("ucLoop", true)[0];
                    // Switches the loop view to its map, where btDevice3 is then found by name and
                    // clicked.
                    Click(lp.Controls.Find("btnChangeModeView", true)[0]);
                    var dev = lp.Controls.Find("btDevice3", true)[0];
                    Click(dev);
                    foreach (string voce in new[] { "tsOUTPUT", "tsLED" })
                    {
                        // a right-click on the device (the context-menu message) opens its menu
                        typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dev, new object[] { Message.Create(dev.Handle, 0x7B, dev.Handle, (IntPtr)(-1)) });
                        dev.ContextMenuStrip.Items[voce].PerformClick();
                        dev.ContextMenuStrip.Close();
                    }
                    m.switchComandMenu("_RealTime");
                    uc = m.panelMainDock.Controls.Find("ucRealTime", true)[0];
                    Click(f("btnRealtime"));
                    // One more poll reads back the state set from the map's menu.
                    uc.GetType().GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { null, EventArgs.Empty });
                    mappa = f("btnOut").Tag as string;
                    Click(f("btnRealtime"));
                    // the other loop chosen, no point picked: the output goes to its first point, and realtime charts it
                    m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    // Module 0's board and device 5 of loop 1 are enrolled, so that loop has a
                    // point to choose.
                    m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[1].Device[5].CommonLinePrg.Flags.Enrolled = 16;
                    m.AggiungiControl("ucLoop", "ucPanel", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                    m.switchComandMenu("_RealTime");
                    uc = m.panelMainDock.Controls.Find("ucRealTime", true)[0];
                    var commit = typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance);
                    var mod = (ComboBox)f("cmbModulo");
                    // The module selector is set by value to "1" and committed before btnOut is
                    // clicked with no point chosen.
                    mod.SelectedValue = "1";
                    commit.Invoke(mod, new object[] { EventArgs.Empty });
                    Click(f("btnOut"));
                    Click(f("btnRealtime"));
                    // The chart is read while realtime is running and must again hold 301 points.
                    punti = ((System.Windows.Forms.DataVisualization.Charting.Chart)f("chart1")).Series[0].Points.Count;
                    Click(f("btnRealtime"));
                    var pt = (ComboBox)f("cmbPoint");
                    // Point "5" is then chosen by value and committed, and the next realtime run
                    // must read that point's output back as "1".
                    pt.SelectedValue = "5";
                    commit.Invoke(pt, new object[] { EventArgs.Empty });
                    Click(f("btnRealtime"));
                    altro = f("btnOut").Tag as string;
                    Click(f("btnRealtime"));
                });
            }
            finally { stub.Kill(); }
            Assert.Equal("1", uscita);
            Assert.Equal("1", disabilita);
            Assert.Equal("1", tabella);
            Assert.Equal("1", mappa);
            // Every state read back must be "1", and the chart taken from the other loop must hold
            // 301 points.
            Assert.Equal(301, punti);
            Assert.Equal("1", altro);
        }

        [Fact]
        public void EventLogIsReadFromThePanelAndPrinted()
        {
            int porta;
            var stub = Pannello("PRAESIDIA", out porta);
            printed = "";
            int righe = 0, ultimo = 0;
            try
            {
                InMain(m =>
                {
                    NuovoNodo(m, porta);
                    // The logger view is docked for node 1 before Leggi(0) runs, and
                    // btnDataFromPanel then fills dgLogger from the stub.
                    m.AggiungiControl("ucLogger", "ucPanel", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                    m.Leggi(0);
                    var uc = m.panelMainDock.Controls.Find("ucLogger", true)[0];
                    Click(uc.Controls.Find("btnDataFromPanel", true)[0]);
                    righe = ((DataGridView)uc.Controls.Find("dgLogger", true)[0]).Rows.Count;
                    // LastEvent is taken from the node's logger after the read, to compare with
                    // the grid's row count.
                    ultimo = m._Ram_Globale.LanCluster[0].Nodo[1].Logger.LastEvent;
                    // The print window opened by btnPrint is answered by Answer, which stores its
                    // PDF name in printed.
                    Click(uc.Controls.Find("btnPrint", true)[0]);
                });
            }
            finally { stub.Kill(); }
            // the 5 events the stand-in started with and the access of this read, no empty slot
            Assert.True(righe > 5, "rows " + righe);
            // The grid must run from the first event up to LastEvent, counted from zero, so a
            // LastEvent of 5 gives six rows. One row more would be an empty slot, and one row
            // fewer would be a lost event.
            Assert.Equal(ultimo + 1, righe);
            Assert.True(File.Exists(printed), "no print file");
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(printed));
            File.Delete(printed);
            Assert.StartsWith("%PDF-", pdf);
        }

        [Fact]
        public void LoopLoadCalculationIsPrinted()
        {
            printed = "";
            string[] ris = null;
            InMain(m =>
            {
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                m.AggiungiControl("ucConsumiLoop", "ucModuleLoop", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                var uc = m.panelMainDock.Controls.Find("ucConsumiLoop", true)[0];
                // These controls are reached as the view's private fields through reflection, not
                // through Find.
                Func<string, Control> f = n => (Control)uc.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc);
                // 20 detectors (type 1), 2 of them in alarm, on 500 m of 1.5 mm2 cable
                var dg = (DataGridView)f("dgLoop");
                dg.Rows[0].Cells[2].Value = "20";
                // Row 0, columns 2 and 3, take twenty devices with two of them in alarm, both as
                // text.
                dg.Rows[0].Cells[3].Value = "2";
                ((ComboBox)f("cmbSezione")).SelectedValue = 1.5.ToString();
                ((NumericUpDown)f("nudLungezza")).Value = 500;
                // The cable section is chosen as 1.5.ToString(), so it follows the current
                // culture's decimal separator, as the combo's values must. btnVerifica then fills
                // the five result labels, which are read below in this order.
                Click(f("btnVerifica"));
                // Worked numbers: 20 × 0.35 = 7 mA, and 14 + 18 × 0.35 = 20.3 mA. Each segment is
                // 17.5 / 30 ≈ 0.583 Ω plus 0.18, about 0.763 Ω, and twenty segments make 15.27 Ω.
                // The expected values go through double.ToString, so 7.0 is compared as "7" in the
                // current culture's format.
                ris = new[] { "lblRis1", "lblRis1_2", "lblRis2", "lblRis3", "lblRis4" }.Select(n => f(n).Text).ToArray();
                Click(f("btnPrint"));
            });
            // stand-by 20 x 0.35 mA; alarm 2 x 7 + 18 x 0.35 mA; 20 segments of 2 x 0.0175 x 500 / (1.5 x 20) ohm plus 0.18 each;
            // minimum voltages 27.5 V less the drop of the current shared along the loop
            Assert.Equal(new[] { 7.0, 20.3, 15.27, 27.44, 27.34 }.Select(v => v.ToString()).ToArray(), ris);
            Assert.True(File.Exists(printed), "no print file");
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(printed));
            File.Delete(printed);
            Assert.StartsWith("%PDF-", pdf);
        }

        /// <summary>Saves the solution through its save panel, with the given description.</summary>
        static void Salva(FormMain m, string descrizione)
        {
            // The step is queued before _Save so it is waiting when the save form appears. It
            // accepts only a form holding ucSolutionSave; any other form gets the default answers.
            passi.Enqueue(f =>
            {
                var uc = f.Controls.Find("ucSolutionSave", true);
                if (uc.Length == 0) return false;
                f.Tag = "step";
                f.BeginInvoke(new Action(() =>
                {
                    // The second TextBox under the panel, in depth-first order, takes the
                    // description.
                    All(uc[0]).OfType<TextBox>().ElementAt(1).Text = descrizione;
                    ((Button)uc[0].Controls.Find("btnOk", true)[0]).PerformClick();
                }));
                return true;
            });
            m.switchComandMenu("_Save");
        }

        [Fact]
        public void WalkTestFromTheLogIsSavedAndReopened()
        {
            // A name made unique per run from eight hex digits of a new Guid.
            string nome = "WT" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int letti = -1, aperti = -1, senzaZona = -1;
            string punto = null;
            InMain(m =>
            {
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                Salva(m, nome);
                // the node's log: walk test started, point 5 of loop 1 activated, walk test ended
                var log = m._Ram_Globale.LanCluster[0].Nodo[1].Logger.Elements;
                // cl is the cluster value held in node 1's network settings. The first three log
                // entries get it, along with the current time in the form DateTimeToSeconds gives.
                byte cl = m._Ram_Globale.LanCluster[0].NetworkPrg[1].MyCluster;
                uint ora = AnchiseFunction.DateTimeToSeconds(1, DateTime.Now);
                byte[] eventi = { 152, 232, 153 };
                for (int i = 0; i < 3; i++) { log[i].EventId = eventi[i]; log[i].Cluster = cl; log[i].TimeDate = ora; }
                log[1].Point = 5;
                // All later entries get cl + 1, which differs from cl, so only the first three
                // carry the node's cluster; as a byte, a cl of 255 would wrap to 0.
                for (int i = 3; i < log.Length; i++) log[i].Cluster = (byte)(cl + 1);
                m.switchComandMenu("_NewWT");
                var uc = m.panelMainDock.Controls.Find("ucReportNewWT", true)[0];
                var dal = (ComboBox)uc.Controls.Find("cmbDal", true)[0];
                var al = (ComboBox)uc.Controls.Find("cmbAl", true)[0];
                // Both date selectors are set to their second entry, and only the second selector
                // is committed.
                dal.SelectedIndex = 1;
                al.SelectedIndex = 1;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(al, new object[] { EventArgs.Empty });
                // One row is expected: the point activation between the start and end events.
                letti = ((DataGridView)uc.Controls.Find("dgWalkTest", true)[0]).Rows.Count;
                // the same log when the point's device has no zone (65535)
                m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[5].CommonLinePrg.Zona = 65535;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(al, new object[] { EventArgs.Empty });
                senzaZona = ((DataGridView)uc.Controls.Find("dgWalkTest", true)[0]).Rows.Count;
                // saved under a name typed in
                passi.Enqueue(f =>
                {
                    // Accepts only the name prompt, types the generated name and presses OK, so
                    // the walk test is saved under that name.
                    if (!(f is FormDialogStringa)) return false;
                    f.Tag = "step";
                    f.BeginInvoke(new Action(() => { f.Controls.Find("txtVal1", true)[0].Text = nome; Click(f.Controls.Find("btnOk", true)[0]); }));
                    return true;
                });
                Click(uc.Controls.Find("btnSave", true)[0]);
                // opened again: the newest saved test
                m.switchComandMenu("_OpenWT");
                uc = m.panelMainDock.Controls.Find("ucReportOpenWT", true)[0];
                passi.Enqueue(f =>
                {
                    var ul = f.Controls.Find("ucSolutionLoad", true);
                    if (ul.Length == 0) return false;
                    f.Tag = "step";
                    f.BeginInvoke(new Action(() =>
                    {
                        var grid = (DataGridView)ul[0].Controls.Find("dgSolutions", true)[0];
                        // CurrentCell is set to the row's first visible cell, because DataGridView
                        // rejects a hidden cell as the current cell.
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        ((Button)ul[0].Controls.Find("btnOk", true)[0]).PerformClick();
                    }));
                    return true;
                });
                Click(uc.Controls.Find("btnOpen", true)[0]);
                var dg = (DataGridView)uc.Controls.Find("dgWalkTest", true)[0];
                aperti = dg.Rows.Count;
                // Cell 2 of the first row holds the point as loop/point, so point 5 of loop 1
                // shows as 1/005.
                if (aperti > 0) punto = dg.Rows[0].Cells[2].Value as string;
            });
            // Leftover steps are cleared, since passi is static and would otherwise act on forms
            // in the next test.
            passi.Clear();
            Assert.Equal(1, letti);
            Assert.Equal(1, senzaZona);
            Assert.Equal(1, aperti);
            Assert.Equal("1/005", punto);
        }

        [Fact]
        public void CheckListsSavedAreReopenedWithTheirData()
        {
            var letti = new System.Collections.Generic.List<string>();
            string nome = "CL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            InMain(m =>
            {
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                Salva(m, nome);
                // Saving must have given the solution an ID other than -1 before any document is
                // saved with it.
                Assert.NotEqual(-1, m._Ram_Globale.Soluzione.ID_SOLUZIONE);
                m.switchComandMenu("_Doc");
                var doc = m.panelMainDock.Controls.Find("ucReportDoc", true)[0];
                foreach (string d in new[] { "A", "B" })
                {
                // modulo accepts FormA1 on the A pass and FormB1 on the B pass. Each foreach pass
                // has its own d, so each queued lambda keeps the value of its own pass.
                Func<Form, bool> modulo = f => d == "A" ? f is FormA1 : f is FormB1;
                // new document: the customer typed in, saved, closed
                passi.Enqueue(f =>
                {
                    if (!modulo(f)) return false;
                    f.Tag = "step";
                    f.BeginInvoke(new Action(() =>
                    {
                        f.Controls.Find("txtCommRag", true)[0].Text = nome;
                        // Find returns an empty array when the form has no such box, and the box
                        // is then left alone.
                        var item17 = f.Controls.Find("ckbA2Check17", true);
                        if (item17.Length > 0) ((CheckBox)item17[0]).Checked = true;
                        var doc1 = (CheckBox)f.Controls.Find("ckbDoc1", true)[0];
                        doc1.Checked = true;
                        // The document is saved with the boxes ticked, then they are unticked
                        // before closing. The model must then hold 0 for them, as checked after
                        // btnNew.
                        Click(f.Controls.Find("btnSave", true)[0]);
                        // unticked after the save: closing keeps what the form shows
                        if (item17.Length > 0) ((CheckBox)item17[0]).Checked = false;
                        doc1.Checked = false;
                        f.Close();
                    }));
                    return true;
                });
                Click(doc.Controls.Find("btnNew" + d, true)[0]);
                // These checks run after btnNew's click has returned, that is, after the queued
                // step has closed the form.
                if (d == "A") Assert.Equal(0, m._Ram_Globale.LanCluster[0].Nodo[1].ListaControlloInizialePrg.A2Check17);
                Assert.Equal(0, d == "A" ? m._Ram_Globale.LanCluster[0].Nodo[1].ListaControlloInizialePrg.doc1 : m._Ram_Globale.LanCluster[0].Nodo[1].ListaControlloInizialeBPrg.doc1);
                // The customer name is cleared in memory, so the name read back after opening must
                // come from the saved document.
                m._Ram_Globale.LanCluster[0].Nodo[1].ListaControlloInizialePrg.CommRag = "";
                m._Ram_Globale.LanCluster[0].Nodo[1].ListaControlloInizialeBPrg.CommRag = "";
                // open the document: the newest row of the list, then the form shows what was saved
                passi.Enqueue(f =>
                {
                    var uc = f.Controls.Find("ucSolutionLoad", true);
                    if (uc.Length == 0) return false;
                    f.Tag = "step";
                    f.BeginInvoke(new Action(() =>
                    {
                        var grid = (DataGridView)uc[0].Controls.Find("dgSolutions", true)[0];
                        // The last row is made current through its first visible cell, as in the
                        // walk-test load above.
                        grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                        ((Button)uc[0].Controls.Find("btnOk", true)[0]).PerformClick();
                    }));
                    return true;
                });
                // Queued behind the load step, this step waits until the document form opens, then
                // records its customer name and closes the form.
                passi.Enqueue(f =>
                {
                    if (!modulo(f)) return false;
                    f.Tag = "step";
                    f.BeginInvoke(new Action(() => { letti.Add(f.Controls.Find("txtCommRag", true)[0].Text); f.Close(); }));
                    return true;
                });
                Click(doc.Controls.Find("btnOpen" + d, true)[0]);
                }
            });
            passi.Clear();
            // One name per document type, both equal to the generated name.
            Assert.Equal(new[] { nome, nome }, letti);
        }
            [Fact]
        public void ManualAsksTheManualsServerForTheShownScreenAndEndsQuietlyWhenItIsMissing()
        {
            // the manual's server on loopback, answering 404 (no local PDF beside the program either)
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // The port is found as in Pannello and then given to HttpListener on loopback.
            l.Start();
            int porta = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var server = new System.Net.HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            server.Start();
            var chiesti = new System.Collections.Concurrent.ConcurrentQueue<string>();
            // The background thread answers each request with 404 and records its path. When
            // server.Close is called, GetContext throws and the loop ends inside the catch.
            new Thread(() => { try { while (true) { var c = server.GetContext(); chiesti.Enqueue(c.Request.Url.AbsolutePath); c.Response.StatusCode = 404; c.Response.Close(); } } catch (Exception) { } }) { IsBackground = true }.Start();
            string it = AnchiseGeneral.ItalianManual, en = AnchiseGeneral.EnglishManual;
            // Both static manual addresses point at this server during the test and are restored
            // in finally, so later tests do not see them.
            AnchiseGeneral.ItalianManual = AnchiseGeneral.EnglishManual = "http://127.0.0.1:" + porta + "/manual";
            try
            {
                InMain(m =>
                {
                    m.switchComandMenu("_New");
                    Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                    // With the loop-load view docked, _Manual must make exactly one request and
                    // must return after the 404.
                    m.AggiungiControl("ucConsumiLoop", "ucModuleLoop", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                    m.switchComandMenu("_Manual");
                });
            }
            finally
            {
                server.Close();
                AnchiseGeneral.ItalianManual = it;
                AnchiseGeneral.EnglishManual = en;
            }
            // AbsolutePath leaves out any query string, so only the path is compared, and a single
            // entry means a single request.
            Assert.Equal(new[] { "/manual" }, chiesti.ToArray());
        }

        [Fact]
        public void VoiceEventLogOfAnUltraIsReadPrintedAndSavedWithTheSolution()
        {
            int porta;
            var stub = Pannello("ULTRA", out porta);
            printed = "";
            string nome = "LI" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int letti = 0, riaperti = 0;
            try
            {
                InMain(m =>
                {
                    // ModalitaIAS is set before the new solution, and the solution is picked
                    // through the picture box tagged _ULTRA.
                    m.ModalitaIAS = true;
                    m.switchComandMenu("_New");
                    Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_ULTRA"));
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    // The same pin the stub was started with.
                    n.Pin_Panel = "12345";
                    n.Repeater[0].Panel.FirmaRom.PrgMapVersion = n.Repeater[0].Panel.FirmaRom.StructVersion = 1;
                    n.Repeater[0].Panel.FirmaRom.CmdVersion = n.Repeater[0].Panel.FirmaRom.RtMapVersion = 1;
                    // Both the node's channel and its IAS channel point at the stub.
                    foreach (var c in new[] { m._Ram_Globale.LanCluster[0].CanaleNodo[1], m._Ram_Globale.LanCluster[0].CanaleNodoIAS[1] })
                    {
                        c.TipoComm = 2;
                        c.IPAddress = "127.0.0.1";
                        c.SerialeLocale.NumPorta = porta.ToString();
                    }
                    m.AggiungiControl("ucLoggerIAS", "", m.A, false);
                    Click(m.panelMainDock.Controls.Find("btnReadFromPanel", true)[0]);
                    var uc = m.panelMainDock.Controls.Find("ucLoggerIAS", true)[0];
                    // Five rows are expected, one for each of the five events the stub was started
                    // with.
                    letti = ((DataGridView)uc.Controls.Find("dgLogger", true)[0]).Rows.Count;
                    Click(uc.Controls.Find("btnPrint", true)[0]);
                    Salva(m, nome);
                    // the solution opened again: its log comes from the database
                    int id = m._Ram_Globale.Soluzione.ID_SOLUZIONE;
                    // After the save, the first 20 in-memory entries get event id 255, so the five
                    // rows expected after reopening cannot be the entries left in memory.
                    for (int i = 0; i < 20; i++) m._Ram_Globale.LanCluster[0].Nodo[1].LoggerIAS.Elements[i].EventId = 255;
                    passi.Enqueue(f =>
                    {
                        var ul = f.Controls.Find("ucSolutionLoad", true);
                        if (ul.Length == 0) return false;
                        f.Tag = "step";
                        f.BeginInvoke(new Action(() =>
                        {
                            var grid = (DataGridView)ul[0].Controls.Find("dgSolutions", true)[0];
                            // The row is found by an ID_SOLUZIONE equal to the saved solution's
                            // ID, rather than by its position in the grid.
                            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID_SOLUZIONE"].Value) == id).Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                            ((Button)ul[0].Controls.Find("btnOk", true)[0]).PerformClick();
                        }));
                        return true;
                    });
                    // OpenSolution shows the load form, and the queued step answers it.
                    m.OpenSolution();
                    m.AggiungiControl("ucLoggerIAS", "", m.A, false);
                    uc = m.panelMainDock.Controls.Find("ucLoggerIAS", true)[0];
                    riaperti = ((DataGridView)uc.Controls.Find("dgLogger", true)[0]).Rows.Count;
                });
            }
            finally { stub.Kill(); passi.Clear(); }
            Assert.Equal(5, letti);
            Assert.True(File.Exists(printed), "no print file");
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(printed));
            File.Delete(printed);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Equal(5, riaperti);
        }
            [Fact]
        public void DeviceDiagnosticsWriteTheServiceDateReadItBackWithTheErrorCountersAndArePrinted()
        {
            int porta;
            var stub = Pannello("PRAESIDIA", out porta);
            printed = "";
            string data = null, errori = null, sporco = null;
            int righe = 0;
            // giorno is the service date written to the module and expected back from it.
            var giorno = new DateTime(2027, 5, 20);
            try
            {
                InMain(m =>
                {
                    NuovoNodo(m, porta);
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    // Module 0 and device 3 of its loop 0 are enrolled, with type 1, so the grid
                    // is expected to hold exactly one row.
                    n.LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    n.LoopModulePrg[0].LoopPrg[0].Device[3].CommonLinePrg.Flags.Enrolled = 16;
                    n.LoopModulePrg[0].LoopPrg[0].Device[3].CommonLinePrg.Type = 1;
                    m.switchComandMenu("_Diag");
                    var uc = m.panelMainDock.Controls.Find("ucReportDiag", true)[0];
                    var cmb = (ComboBox)uc.Controls.Find("cmbLoop", true)[0];
                    cmb.SelectedIndex = 1;   // module 1, loop 1
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmb, new object[] { EventArgs.Empty });
                    var dg = (DataGridView)uc.Controls.Find("dgPoint", true)[0];
                    righe = dg.Rows.Count;
                    // the service date set in the grid and written to the module
                    dg.Rows[0].Cells[6].Value = giorno.ToString("dd/MM/yyyy");
                    Click(uc.Controls.Find("btnWriteCal", true)[0]);
                    // The in-memory date is zeroed after the write, so only the read from the
                    // module can bring it back.
                    n.LoopModulePrg[0].DeviceInfoBackup[0].Lamp[3].DeployDateTime = 0;
                    // a count left from before: the read shows the module's own (none)
                    n.LoopModulePrg[0].DeviceInfoBackup[0].Lamp[3].ErrorCounter = 99;
                    // a contamination left from before: the passing command reads the module's (none)
                    n.LoopModulePrg[0].PassingCmd[0].Bytes.ByDirty.Data[3] = 99;
                    ((CheckBox)uc.Controls.Find("cbContaminaione", true)[0]).Checked = true;
                    ((CheckBox)uc.Controls.Find("cbErrori", true)[0]).Checked = true;
                    ((CheckBox)uc.Controls.Find("cbNextDate", true)[0]).Checked = true;
                    // The three ticked boxes choose what btnReadLogger reads.
                    Click(uc.Controls.Find("btnReadLogger", true)[0]);
                    // Cells 6, 10 and 7 hold the service date, the error count and the
                    // contamination, all as text.
                    data = dg.Rows[0].Cells[6].Value as string;
                    errori = dg.Rows[0].Cells[10].Value as string;
                    sporco = dg.Rows[0].Cells[7].Value as string;
                    // Every row is marked selected, then printed and confirmed. Answer stores the
                    // print window's file in printed.
                    foreach (DataGridViewRow r in dg.Rows) r.Cells["selected"].Value = true;
                    Click(uc.Controls.Find("btnPrint", true)[0]);
                    Click(uc.Controls.Find("btnConfirmPrint", true)[0]);
                });
            }
            finally { stub.Kill(); }
            Assert.Equal(1, righe);
            // giorno has no time part, so the expected text is the culture's short date followed
            // by midnight in the culture's short-time form.
            Assert.Equal(giorno.ToShortDateString() + " " + giorno.ToString("t"), data);
            Assert.Equal("0", errori);
            Assert.Equal("0", sporco);
            Assert.True(File.Exists(printed), "no print file");
            File.Delete(printed);
        }

        [Fact]
        public void EmergencyLampTestIsReadFromTheModuleAndPrinted()
        {
            int porta;
            var stub = Pannello("PRAESIDIA", out porta);
            printed = "";
            string autonomia = null, secondo = null;
            int righe = 0;
            // calendario starts true and sesto starts false, so each must be changed by the job
            // for the checks to pass.
            bool calendario = true, sesto = false;
            Cursor cursore = null;
            try
            {
                InMain(m =>
                {
                    NuovoNodo(m, porta);
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    n.LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    n.LoopModulePrg[0].LoopPrg[0].Device[3].CommonLinePrg.Flags.Enrolled = 16;
                    // Device 3 here gets type 13, with the same enrolment as in the other panel
                    // tests.
                    n.LoopModulePrg[0].LoopPrg[0].Device[3].CommonLinePrg.Type = 13;
                    // a test left from before: the read shows the module's own (none)
                    n.LoopModulePrg[0].DeviceInfoBackup[0].Lamp[3].Autonomy = 45;
                    m.switchComandMenu("_Lamp");
                    var uc = m.panelMainDock.Controls.Find("ucReportLamp", true)[0];
                    var cmb = (ComboBox)uc.Controls.Find("cmbModulo", true)[0];
                    cmb.SelectedIndex = 0;   // module 1, loop 1
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmb, new object[] { EventArgs.Empty });
                    Click(uc.Controls.Find("btnReadLogger", true)[0]);
                    var dg = (DataGridView)uc.Controls.Find("dgLampade", true)[0];
                    righe = dg.Rows.Count;
                    // Cell 12 holds the autonomy; it is read only when a row exists.
                    if (righe > 0) autonomia = dg.Rows[0].Cells[12].Value as string;
                    // all modules read while the first is not enrolled: the next one is read still
                    n.LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                    n.LoopModulePrg[1].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    n.LoopModulePrg[1].LoopPrg[0].Device[3].CommonLinePrg.Flags.Enrolled = 16;
                    n.LoopModulePrg[1].LoopPrg[0].Device[3].CommonLinePrg.Type = 13;
                    n.LoopModulePrg[1].DeviceInfoBackup[0].Lamp[3].Autonomy = 45;
                    // The selector is set by value to "255", without a commit, before the read.
                    cmb.SelectedValue = "255";
                    Click(uc.Controls.Find("btnReadLogger", true)[0]);
                    // The grid's last row must be module 1's device, with its autonomy read as
                    // "0".
                    secondo = dg.Rows[dg.Rows.Count - 1].Cells[12].Value as string;
                    // a double-click on a date column's header opens no calendar
                    if (righe > 0) dg.CurrentCell = dg.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    // A row index of -1 in DataGridViewCellEventArgs stands for the column header,
                    // so the handler runs as if DataServizio's header had been double-clicked.
                    uc.GetType().GetMethod("dgPoint_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(uc, new object[] { dg, new DataGridViewCellEventArgs(dg.Columns["DataServizio"].Index, -1) });
                    // mocLampade must stay hidden after that call.
                    calendario = uc.Controls.Find("mocLampade", true)[0].Visible;
                    foreach (DataGridViewRow r in dg.Rows) r.Cells["selected"].Value = true;
                    Click(uc.Controls.Find("btnPrint", true)[0]);
                    Click(uc.Controls.Find("btnConfirmPrint", true)[0]);
                    // the sixth report type chosen: the grid takes its columns
                    ((RadioButton)uc.Controls.Find("rdbRptE6", true)[0]).Checked = true;
                    // Checking the sixth report radio button must make the Sorveglianza column
                    // visible.
                    sesto = dg.Columns["Sorveglianza"].Visible;
                    // through the cloud, a session that does not open leaves the screen's cursor as it was
                    string ini = Path.Combine(Application.StartupPath, "API_URL.ini"), salvato = File.Exists(ini) ? File.ReadAllText(ini) : null;
                    var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
                    l.Start();
                    // The [PATH3] url is written through AnchiseFunction.EncryptString and points
                    // at a loopback port whose listener is stopped on the next line, so nothing
                    // answers there.
                    File.WriteAllText(ini, "[PATH3]\nurl=" + AnchiseFunction.EncryptString("http://127.0.0.1:" + ((System.Net.IPEndPoint)l.LocalEndpoint).Port + "/?req={0}") + "\n");
                    l.Stop();
                    // TipoComm 4 and ID_Panel "11" are set before the read.
                    m._Ram_Globale.LanCluster[0].CanaleNodo[1].TipoComm = 4;
                    m._Ram_Globale.ID_Panel = "11";
                    try { Click(uc.Controls.Find("btnReadLogger", true)[0]); }
                    finally { if (salvato == null) File.Delete(ini); else File.WriteAllText(ini, salvato); }
                    // The cursor is read after the failed session and must be Cursors.Default.
                    cursore = uc.Cursor;
                });
            }
            finally { stub.Kill(); }
            Assert.Equal(1, righe);
            Assert.Equal("0", autonomia);
            Assert.Equal("0", secondo);
            Assert.Equal(Cursors.Default, cursore);
            Assert.False(calendario, "calendar opened from the header");
            Assert.True(sesto, "sixth report type not shown");
            Assert.True(File.Exists(printed), "no print file");
            File.Delete(printed);
        }
            [Fact]
        public void HornetRealTimeChecksTheModuleFirmwareAndShowsTheLinkFaultCounters()
        {
            int porta;
            var stub = Pannello("PRAESIDIA", out porta);
            string fw = null, guastiA = null;
            try
            {
                InMain(m =>
                {
                    NuovoNodo(m, porta);
                    var n = m._Ram_Globale.LanCluster[0].Nodo[1];
                    // counters left from before: the view shows the panel's own (none)
                    n.Hornet.HornetLinkFaultCounter[0] = 99;
                    m.AggiungiControl("ucHornet", "", new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, false);
                    var uc = m.panelMainDock.Controls.Find("ucHornet", true)[0];
                    // A single realtime click, with no stop, must fill FW_MODULO with the module
                    // firmware and lblValAckA with the counter.
                    Click(uc.Controls.Find("btnRealtime", true)[0]);
                    fw = m._Ram_Globale.LanCluster[0].Nodo[1].FW_MODULO;
                    guastiA = uc.Controls.Find("lblValAckA", true)[0].Text;
                });
            }
            finally { stub.Kill(); }
            // The firmware string expected from the stub.
            Assert.Equal("1.0.12", fw);
            Assert.Equal("0", guastiA);
        }
    }
}
