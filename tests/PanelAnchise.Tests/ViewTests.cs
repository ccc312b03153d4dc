/*
 * Drives the configuration views of FormMain end to end. Each test starts the real main window on
 * its own STA thread through InMain, where a WinForms timer logs in and answers the dialogs the
 * program opens; the test then docks views with Open, edits their controls, and leaves them with
 * Leave so that the view writes its edits into _Ram_Globale, which it then checks. Static fields
 * carry state between the test body, the timer and the views: current labels the step under way,
 * DialogFile and OnDialog are one-shot answers the timer consumes and clears, and Thrown and
 * Messaggi collect exceptions and message-box texts. An answer must be set before the call that
 * opens its modal dialog, since that call returns only once the dialog is answered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The configuration views: each opens as the program's buttons open it and an edit reaches _Ram_Globale.</summary>
    public class ViewTests
    {
        /// <summary>Exceptions the views threw inside the message loop (Load, events), with the view being opened.</summary>
        internal static readonly List<string> Thrown = new List<string>();
        /// <summary>
        /// Name of the view or step being worked on. Registra and the timer put it in front of what
        /// they record, so a failure names its view. Open sets it, and code that docks a view
        /// without Open sets it by hand.
        /// </summary>
        internal static string current = "";
        /// <summary>File a file dialog shown by the program is answered with.</summary>
        internal static string DialogFile;
        /// <summary>Answers the next dialog of another kind, as the user would.</summary>
        internal static Action<Form> OnDialog;

        /// <summary>
        /// Handler for Application.ThreadException, attached by InMain only while its message loop
        /// runs. An exception thrown in a view's Load or in an event handler is recorded here
        /// instead of ending Application.Run, so a test keeps going and reports all such failures
        /// together at its end through Thrown.
        /// </summary>
        static void Registra(object s, ThreadExceptionEventArgs e)
        {
            Thrown.Add(current + ": " + e.Exception);
        }

        /// <summary>Starts FormMain as Program.Main does, logs in as admin through FormLogin, runs body once the main window is shown.</summary>
        internal static void InMain(Action<FormMain> body)
        {
            // Set by the Shown handler when body throws, and read back on the test thread after
            // Join, so a failure on the UI thread becomes this test's failure.
            Exception fault = null;
            // Thrown is static and shared by the tests, so each run starts it empty; the caller
            // copies it into its own errors after InMain returns.
            Thrown.Clear();
            // The window, the timer and the dialogs share one STA thread with its own message
            // loop, as Program.Main gives them; the test thread only waits for it.
            var t = new Thread(() =>
            {
                // The timer belongs to this thread, so its ticks come from this thread's message
                // loop and keep coming while a modal dialog runs its own loop. Each 200 ms tick
                // looks at the open forms and answers the ones it knows.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // ToList copies OpenForms first: the answers below close forms, and changing
                    // the collection while enumerating it would throw.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The login form is filled with admin/admin and confirmed whenever it is
                        // open on a tick.
                        if (f is FormLogin)
                        {
                            f.Controls.Find("txtUser", true)[0].Text = "admin";
                            f.Controls.Find("txtPwd", true)[0].Text = "admin";
                            ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                        }
                        else if (DialogFile != null && f.GetType().FullName.Contains("CommonDialog"))
                        {
                            // The file dialog is recognised by its type name, and its file-name
                            // box is taken as the first editable drop-down combo box in
                            // depth-first order. The path goes there and the dialog's accept
                            // button confirms it, as a user typing a path would.
                            Control nome = Trova(f, c => c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                            nome.Text = DialogFile;
                            // Cleared before the click, so one path answers exactly one file
                            // dialog; the next one waits for a new DialogFile.
                            DialogFile = null;
                            ((Button)f.AcceptButton).PerformClick();
                        }
                        else if (OnDialog != null && !(f is FormMain))
                        {
                            // OnDialog is taken and cleared before it runs, so the next tick
                            // cannot hand the same answer to a second window opened by it. An
                            // answer that throws is recorded and its form closed, so the modal
                            // dialog does not stay open and stop the body from going on.
                            Action<Form> risposta = OnDialog;
                            OnDialog = null;
                            try { risposta(f); } catch (Exception ex) { Thrown.Add("dialog " + f.GetType().Name + ": " + ex); f.Close(); }
                        }
                        else if (!(f is FormMain)) { Messaggi.Add(current + ": " + string.Join(" | ", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)))); f.Close(); }   // a message box left open by a view
                    }
                };
                // Started before the loop runs; ticks begin once Application.Run pumps messages,
                // in time for the login.
                timer.Start();
                // Subscribed only for the span of Application.Run and removed right after it.
                // Because Thrown is static, a handler left attached would record twice in a later
                // test.
                Application.ThreadException += Registra;
                var main = new FormMain();
                // Shown fires once the main window is on screen. Body runs inside the message loop
                // on the UI thread, so its control calls need no Invoke and the modal dialogs it
                // opens are answered by the timer.
                main.Shown += (s, e) =>
                {
                    // The catch keeps a failing body from skipping the close below:
                    // Application.Run still returns and the fault is rethrown on the test thread.
                    try { body(main); } catch (Exception ex) { fault = ex; }
                    // The window is closed with LoginOk set false; closing the main form ends
                    // Application.Run and with it this thread.
                    main.LoginOk = false;
                    main.Close();
                };
                Application.Run(main);
                Application.ThreadException -= Registra;
                timer.Dispose();
            });
            // SetApartmentState has to come before Start; WinForms controls and the file dialogs
            // need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // Four minutes bound a run that hangs on a dialog that no answer matched; the assert
            // then fails the test instead of waiting without end.
            Assert.True(t.Join(TimeSpan.FromMinutes(4)), "FormMain did not close");
            // The fault is wrapped in a new Exception holding its full text, stack trace included,
            // as it passes from the UI thread to the test thread.
            if (fault != null) throw new Exception(fault.ToString());
        }

        /// <summary>Texts of the message boxes closed by the timer, with the view last opened.</summary>
        internal static readonly List<string> Messaggi = new List<string>();
        /// <summary>
        /// Depth-first search of a control tree: each child is tested before its own children, so
        /// the first match in control order is returned. Returns null when nothing matches.
        /// </summary>
        internal static Control Trova(Control c, Func<Control, bool> cond)
        {
            foreach (Control x in c.Controls)
            {
                if (cond(x)) return x;
                Control y = Trova(x, cond);
                if (y != null) return y;
            }
            return null;
        }

        /// <summary>
        /// Raises Click by calling the protected OnClick through reflection. It works on any
        /// Control, and unlike Button.PerformClick it does not need the control to be visible and
        /// enabled.
        /// </summary>
        internal static void Clic(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>New solution as the _New command makes it: confirm, then pick the model's picture.</summary>
        internal static void Nuova(FormMain m, string modello)
        {
            // Set before NewSolutions because the confirm dialog is modal: NewSolutions returns
            // only once the timer has pressed that dialog's AcceptButton.
            OnDialog = f => ((Button)f.AcceptButton).PerformClick();
            m.NewSolutions();
            // After NewSolutions the dock shows the model pictures. A click on the one named
            // modello picks that model; the tests use btnNewMax, btnNewCompact, btnMicro and
            // btnUltra.
            Clic(m.panelMainDock.Controls.Find(modello, true)[0]);
        }

        /// <summary>Opens a view of the first board/loop of node 1, as the panel views do.</summary>
        internal static void Open(FormMain m, string view, List<string> errors)
        {
            // A ten-entry address with only entry 1 set, to 1. The tests then find the view's data
            // under LanCluster[0].Nodo[1].
            var addr = new int[10];
            addr[1] = 1;
            // Set before docking, so an exception from the view's Load, recorded by Registra,
            // carries this view's name.
            current = view;
            try
            {
                // Docks the view in panelMainDock as the program's buttons do; Leave calls the
                // same method with true as the last argument to go back to the plant view.
                m.AggiungiControl(view, "", addr, false);
                // Exactly one control must be docked, and its type name must equal the view name.
                // Anything else is reported, not thrown, so the remaining views of a test still
                // get opened.
                if (m.panelMainDock.Controls.Count != 1 || m.panelMainDock.Controls[0].GetType().Name != view)
                    errors.Add(view + ": not docked");
                // DoEvents runs the messages queued while docking (layout, posted calls), so the
                // view is filled before the test reads its controls.
                Application.DoEvents();
            }
            catch (Exception ex) { errors.Add(view + ": " + ex); }
        }

        /// <summary>
        /// Docks the configuration views one model at a time. Views that need no solution come
        /// first; then each model is made new with Nuova and its own views opened, so each view
        /// sees a solution of the model it belongs to. Errors from all views are gathered, and the
        /// test fails once at the end, listing each of them.
        /// </summary>
        [Fact]
        public void EveryConfigurationViewDocks()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Open(m, "ucImpianto", errors);
                Open(m, "ucCluster", errors);
                Open(m, "ucHornet", errors);
                Open(m, "ucUsers", errors);
                // The Max model's views. Nuova replaces the solution, so each list below runs
                // against a fresh panel of its model.
                Nuova(m, "btnNewMax");
                foreach (string v in new[] { "ucPanel", "ucCpu", "ucRepeater", "ucRepeaterDisplay", "ucModuleLoop", "ucLoop",
                    "ucZone", "ucAssegnaZone", "ucGruppi", "ucWizardGruppi", "ucMatriceEvac", "ucMatrixEv", "ucAction", "ucCode",
                    "ucEquation", "ucTrigger", "ucTimer", "ucFestivita", "ucDataOra", "ucFiltroEventi", "ucLed", "ucMimic", "ucNac",
                    "ucRele", "ucIO16", "ucPsu", "ucPsu1000", "ucBess", "ucEstinzione", "ucCaricoElettrico", "ucElettricParam",
                    "ucConsumiLoop" })
                    Open(m, v, errors);
                // The Compact model; ucModuleLoop and ucNac are opened again, this time on a
                // Compact panel.
                Nuova(m, "btnNewCompact");
                foreach (string v in new[] { "ucPanelCompact", "ucLedCompact", "ucEstinzioneCompact", "ucModuleLoop", "ucNac" })
                    Open(m, v, errors);
                // The Micro model, with its own panel, zone and terminal views.
                Nuova(m, "btnMicro");
                foreach (string v in new[] { "ucPanelMicro", "ucExpModule", "ucMicroZone", "ucEstinzioneMicro", "ucLedCompact", "ucTerminaliPrg" })
                    Open(m, v, errors);
                m.ModalitaIAS = true;   // as after opening a voice-alarm solution: new solutions offer the Ultra
                Nuova(m, "btnUltra");
                foreach (string v in new[] { "ucPanelUltra", "ucCpuFPAMIAS", "ucCpu", "ucNac" })
                    Open(m, v, errors);
            });
            // Thrown is read only after InMain has returned, when the UI thread has finished and
            // can add nothing more.
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    
        /// <summary>
        /// Finds a control of the docked view by name, searching the whole tree under
        /// panelMainDock. When no control has that Name, it falls back to the field of that name on
        /// the first docked control, read by reflection whether public or private. A missing field
        /// or a wrong T throws, which ends the body as a failure.
        /// </summary>
        internal static T Ctl<T>(FormMain m, string name) where T : Control
        {
            Control[] trovati = m.panelMainDock.Controls.Find(name, true);
            if (trovati.Length > 0) return (T)trovati[0];
            object vista = m.panelMainDock.Controls[0];   // a control the designer left without a Name
            return (T)vista.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(vista);
        }

        /// <summary>Leaves the docked view as the breadcrumb does: the view writes its edits back when it closes.</summary>
        internal static void Leave(FormMain m)
        {
            // Docks the plant view again at the current address m.A. Since leaving is what makes
            // the view write back, assertions on the model must come after this call.
            m.AggiungiControl("ucImpianto", "", m.A, true);
        }

        /// <summary>
        /// Three views edited in turn, each read back from the model right after Leave: a zone
        /// label in the grid, a group's activation time and a timer's description.
        /// </summary>
        [Fact]
        public void ZoneGroupAndTimerEditsReachTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                Open(m, "ucZone", errors);
                // Row 2, cell 1 of the zone grid is the label column of zone index 2: the assert
                // reads Zone[2].Label.
                Ctl<DataGridView>(m, "dgZone").Rows[2].Cells[1].Value = "Zona nord";
                Leave(m);
                Assert.Equal("Zona nord", m._Ram_Globale.LanCluster[0].Nodo[1].Zone[2].Label);

                m._Ram_Globale.LanCluster[0].Nodo[1].Gruppi[0].EvacScenario = 3;   // the stored scenario is shown and kept
                Open(m, "ucGruppi", errors);
                // The group is selected before the text is typed, so the edit goes to the first
                // group's fields.
                Ctl<ListView>(m, "listGroup").Items[0].Selected = true;
                Ctl<TextBox>(m, "txtActivation_time").Text = "17";
                Leave(m);
                Assert.Equal(17, m._Ram_Globale.LanCluster[0].Nodo[1].Gruppi[0].activation_time);
                // EvacScenario was set straight in the model and is not edited in the view; it
                // must still be 3 after Leave.
                Assert.Equal(3, m._Ram_Globale.LanCluster[0].Nodo[1].Gruppi[0].EvacScenario);

                Open(m, "ucTimer", errors);
                // No timer is selected first; the description typed is expected on Timers[0], the
                // first timer.
                Ctl<TextBox>(m, "txtDescrizione").Text = "Notte";
                Leave(m);
                Assert.Equal("Notte", m._Ram_Globale.LanCluster[0].Nodo[1].Timers[0].Label);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        /// <summary>
        /// Two edits followed by a count change before leaving. On the LAN board, a message picked
        /// for evac zone 1 must survive the zone number going from 2 to 3. On an Ultra, an
        /// amplifier ticked for a voice zone must stay set after the zone count goes from 2 to 3.
        /// </summary>
        [Fact]
        public void EvacZoneEditsOfTheLanBoardSurviveAZoneCountChange()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                // The remote evac program starts as type 1 with 2 zones, and zone 1's active
                // message as 2, so each of the three values the test changes or keeps has a known
                // start.
                m._Ram_Globale.LanCluster[0].Nodo[1].Lan.RemoteEvacPrg.Type = 1;
                m._Ram_Globale.LanCluster[0].Nodo[1].Lan.RemoteEvacPrg.ZoneNumber = 2;
                m._Ram_Globale.LanCluster[0].Nodo[1].Lan.EvacPrg.EvacZonePrg[1].Message.MsgForActive = 2;
                Open(m, "ucLan", errors);
                // The evac tab is opened and DoEvents lets it fill before its zone list is used.
                Clic(Ctl<Button>(m, "btnEvacTab"));
                Application.DoEvents();
                Ctl<ListView>(m, "listZone").Items[1].Selected = true;
                // Zone 1 gets message 1 in place of 2, then the zone count goes to 3. The expected
                // string "1 3 1" is the type unchanged, the new count and the new message.
                Ctl<ComboBox>(m, "cmbMsgForActive").SelectedValue = "1";
                Ctl<NumericUpDown>(m, "nudZoneNumber").Value = 3;
                Leave(m);
                var lan = m._Ram_Globale.LanCluster[0].Nodo[1].Lan;
                Assert.Equal("1 3 1", lan.RemoteEvacPrg.Type + " " + lan.RemoteEvacPrg.ZoneNumber + " " + lan.EvacPrg.EvacZonePrg[1].Message.MsgForActive);
                // the Ultra's voice zones: an amplifier ticked for zone 2, then the zone count raised before leaving
                m.ModalitaIAS = true;
                Nuova(m, "btnUltra");
                // The first amplifier board is enrolled straight in the model, so the voice-zone
                // view has an amplifier to show.
                m._Ram_Globale.LanCluster[0].Nodo[1].IFAMAMPModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                Open(m, "ucZoneAudio", errors);
                Ctl<NumericUpDown>(m, "cmbNum").Value = 2;
                // The protected OnCellContentDoubleClick is raised through reflection on column 2,
                // row 1 of dgZone. The assert after Leave expects AmpBoardParams.Zone of amplifier
                // 0 to be 1, kept although cmbNum went to 3 in between.
                typeof(DataGridView).GetMethod("OnCellContentDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Ctl<DataGridView>(m, "dgZone"), new object[] { new DataGridViewCellEventArgs(2, 1) });
                Ctl<NumericUpDown>(m, "cmbNum").Value = 3;
                Leave(m);
                Assert.Equal(1, m._Ram_Globale.LanCluster[0].Nodo[1].IFAMAMPModulePrg[0].AmpBoardParams.Zone);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        /// <summary>
        /// A device added to the first loop is checked as enrolled and renamed through the view. A
        /// second device is then added and the loop printed from the other view mode, to find the
        /// arrow picture in the report data.
        /// </summary>
        [Fact]
        public void LoopDeviceAddedAndEditedReachesTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                Open(m, "ucLoop", errors);
                // Adds a device to loop "1" with 255 as last argument. The assert that follows
                // finds it at Device[1], with bit 4 of its Enrolled flags set.
                m.AggiungiOggetto("ucLoop", "device", "1", 255);
                var dev = m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[1];
                Assert.True(AnchiseFunction.IsBitSet(dev.CommonLinePrg.Flags.Enrolled, 4));
                Ctl<TextBox>(m, "txtLabel").Text = "Rivelatore sala";
                Leave(m);
                Assert.Equal("Rivelatore sala", m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[1].CommonLinePrg.Label);
                // A device chained after it: the loop's report, printed from the map view, carries the arrow picture between them.
                m.AggiungiModuloCanInPosition(1, 0, 0);   // a loop board, as the panel view adds it
                Open(m, "ucLoop", errors);
                // The second device is added with 1 as last argument, where the first one used
                // 255.
                m.AggiungiOggetto("ucLoop", "device", "1", 1);
                // The view switches to its other mode before printing; its print button there
                // opens FormStampe.
                Clic(Ctl<Button>(m, "btnChangeModeView"));
                object freccia = null;
                // The print preview is answered by reading its dataset: the first row of its first
                // table must hold picture bytes in column frecciaD_2, not DBNull, for the assert
                // below.
                OnDialog = f => { freccia = ((FormStampe)f).dsMain.Tables[0].Rows[0]["frecciaD_2"]; f.Close(); };
                Clic(Ctl<Button>(m, "btnPrint"));
                Assert.IsType<byte[]>(freccia);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    
        /// <summary>
        /// Device labels are exported to a CSV, overwritten in the model, then imported back from
        /// the file. The label with a semicolon in it comes back as only the part before the
        /// semicolon.
        /// </summary>
        [Fact]
        public void LoopLabelsExportedToCsvComeBackOnImport()
        {
            // A unique file in the temp folder, so repeated runs never read another run's export;
            // it is deleted once InMain returns.
            string csv = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "views6-labels-" + Guid.NewGuid().ToString("N") + ".csv");
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                Open(m, "ucLoop", errors);
                m.AggiungiOggetto("ucLoop", "device", "1", 255);
                m.AggiungiOggetto("ucLoop", "device", "1", 255);
                var loop = m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0];
                loop.Device[1].CommonLinePrg.Label = "Sala riunioni";
                loop.Device[2].CommonLinePrg.Label = "Corridoio;nord";
                // DialogFile must be set before the click: the export command opens a file dialog
                // that blocks until the timer types this path and accepts it.
                DialogFile = csv;
                ((Button)m.Controls.Find("_ExportLabel", true)[0]).PerformClick();
                Assert.True(System.IO.File.Exists(csv), "no CSV written");
                // The labels are overwritten, so the import has to restore them from the file.
                loop.Device[1].CommonLinePrg.Label = "x";
                loop.Device[2].CommonLinePrg.Label = "y";
                // Set again, because the timer cleared it after answering the export's dialog.
                DialogFile = csv;
                ((Button)m.Controls.Find("_ImportLabel", true)[0]).PerformClick();
                Assert.Equal("Sala riunioni", loop.Device[1].CommonLinePrg.Label);
                // The stored label was "Corridoio;nord"; after the round trip only "Corridoio" is
                // expected.
                Assert.Equal("Corridoio", loop.Device[2].CommonLinePrg.Label);
            });
            System.IO.File.Delete(csv);
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    
        /// <summary>
        /// Several areas in one run: a link of the activation matrix made and then removed in the
        /// compact view, an access code's label and digits, a voice code kept through a copy to all
        /// panels, the PSU fan temperature, and the evacuation matrix listing a networked panel's
        /// groups.
        /// </summary>
        [Fact]
        public void MatrixCodeAndBoardEditsReachTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                // Activation matrix: a double click on row 1, column of group 2 asks for the link.
                Open(m, "ucMatrixEv", errors);
                // The link dialog opened by the double click is answered by ticking its first
                // check box and pressing its first button, in Trova's depth-first order.
                OnDialog = f =>
                {
                    ((CheckBox)Trova(f, c => c is CheckBox)).Checked = true;
                    ((Button)Trova(f, c => c is Button)).PerformClick();
                };
                var dg = Ctl<DataGridView>(m, "dgMatrix");
                // OnCellDoubleClick is protected, so it is raised through reflection. Column 2,
                // row 0 here ends up as GrupMatrix[0].Row[1] in the assert below.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dg, new object[] { new DataGridViewCellEventArgs(2, 0) });
                Leave(m);
                // A value other than 0 in Row[1] means the link was stored.
                Assert.NotEqual(0, m._Ram_Globale.LanCluster[0].Nodo[1].GrupMatrix[0].Row[1]);
                // Compact view: only group 0's row and group 1's column remain; that link can be removed there.
                Open(m, "ucMatrixEv", errors);
                // btnFill switches to the compact view; there the same link sits in column 1, row
                // 0, and the dialog is answered with the box unticked.
                Clic(Ctl<Button>(m, "btnFill"));
                OnDialog = f =>
                {
                    ((CheckBox)Trova(f, c => c is CheckBox)).Checked = false;
                    ((Button)Trova(f, c => c is Button)).PerformClick();
                };
                dg = Ctl<DataGridView>(m, "dgMatrix");
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dg, new object[] { new DataGridViewCellEventArgs(1, 0) });
                // Cleared so that a dialog opened by Leave is not answered with this handler.
                OnDialog = null;
                Leave(m);
                // Row[1] back to 0 shows the link was removed from the compact view.
                Assert.Equal(0, m._Ram_Globale.LanCluster[0].Nodo[1].GrupMatrix[0].Row[1]);

                // Access code: the first code gets a label and new digits, its level stays.
                byte livello = m._Ram_Globale.LanCluster[0].Nodo[1].CodiciList.CodeOfCode[0].Codici[0].Level;
                // Level is read before the edit, since the view shows it but the test does not
                // change it.
                Open(m, "ucCode", errors);
                Ctl<ListView>(m, "listViewCode").Items[0].Selected = true;
                Ctl<TextBox>(m, "txtLabel").Text = "Manutentore";
                // Typing "407" is expected to store the digits 4, 0 and 7 and fill the remaining
                // two of the five places with 254, as the assert below states.
                Ctl<TextBox>(m, "txtDigit").Text = "407";
                Leave(m);
                var codice = m._Ram_Globale.LanCluster[0].Nodo[1].CodiciList.CodeOfCode[0].Codici[0];
                Assert.Equal("Manutentore", codice.Label);
                Assert.Equal(new byte[] { 4, 0, 7, 254, 254 }, codice.Digit);
                Assert.Equal(livello, codice.Level);

                // Voice codes with empty codes hidden: code 1, at level 0, has no tile; copying the codes to all panels opens it, and leaving keeps its digits.
                m.hideEmpty = true;
                // Digits and level are set in the model before the view opens, so the assert after
                // Leave compares with the same array.
                nodo.CodiciIAS[0].Digit = new byte[] { 4, 0, 7, 254, 254 };
                nodo.CodiciIAS[0].Level = 0;
                Open(m, "ucCodeIAS", errors);
                Clic(Ctl<Button>(m, "btnCopyToAll"));
                Leave(m);
                // hideEmpty is put back to false on the main form before going on, so later steps
                // see all code tiles.
                m.hideEmpty = false;
                Assert.Equal(new byte[] { 4, 0, 7, 254, 254 }, m._Ram_Globale.LanCluster[0].Nodo[1].CodiciIAS[0].Digit);

                // PSU board of the panel.
                Open(m, "ucPsu1000", errors);
                // 55 set on the spin box must appear as FanActivationTemperature of the first PSU
                // module.
                Ctl<NumericUpDown>(m, "nudFanOn").Value = 55;
                Leave(m);
                Assert.Equal(55, m._Ram_Globale.LanCluster[0].Nodo[1].PSUModule[0].FanActivationTemperature);

                // Evacuation matrix, zones and equations by panel: a networked panel with no bus address shows its own groups.
                Open(m, "ucImpianto", errors);
                // The plant view's add dialog lists objects in lswObject; picking the first adds a
                // panel at Nodo[2], as PlantViewAddsZoomsAndRemovesPanels checks.
                OnDialog = f =>
                {
                    ((ListView)f.Controls.Find("lswObject", true)[0]).Items[0].Selected = true;
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                };
                Ctl<Button>(m, "btnAdd").PerformClick();
                // The new panel gets a label so the panel combo below can find it by text.
                m._Ram_Globale.LanCluster[0].Nodo[2].Panel.Label = "Scala B";
                m._Ram_Globale.LanCluster[0].Nodo[2].Hornet.Address = 0;   // as a panel read off the bus leaves it
                // Its first group is flagged HornetGroup; the assert below expects column G0 for
                // it.
                m._Ram_Globale.LanCluster[0].Nodo[2].Gruppi[0].Flags.HornetGroup = 1;
                Open(m, "ucMatriceEvac", errors);
                var tipo = Ctl<ComboBox>(m, "cmbType");
                tipo.SelectedValue = "10";
                // Setting SelectedValue does not raise SelectionChangeCommitted, which WinForms
                // raises only for user picks. The protected OnSelectionChangeCommitted is invoked
                // through reflection so the view's handler runs as after a user's choice.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tipo, new object[] { EventArgs.Empty });
                var pannello = Ctl<ComboBox>(m, "cmbPanel");
                pannello.SelectedIndex = pannello.FindString("Scala B");
                // The same for the panel combo, once the panel has been found by its label.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pannello, new object[] { EventArgs.Empty });
                // Column G0 stands for group 1 of the chosen panel, as the assert message says.
                Assert.True(Ctl<DataGridView>(m, "dgMatrix").Columns.Contains("G0"), "group 1 of the chosen panel not shown");
                Leave(m);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    
        /// <summary>
        /// The plant view adds a panel, zooms out and removes the panel from its context menu.
        /// Then, on the Ultra and Max panel views, a board deleted from its menu stays gone when
        /// the view is drawn again, and case picks that were cancelled or refused leave no mark
        /// that would misplace the next LED board.
        /// </summary>
        [Fact]
        public void PlantViewAddsZoomsAndRemovesPanels()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                Open(m, "ucImpianto", errors);
                // The add dialog is answered with its first object, which adds the panel checked
                // at Nodo[2].
                OnDialog = f =>
                {
                    ((ListView)f.Controls.Find("lswObject", true)[0]).Items[0].Selected = true;
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                };
                Ctl<Button>(m, "btnAdd").PerformClick();
                Assert.True(m._Ram_Globale.LanCluster[0].Nodo[2].IsPresente, "panel not added");

                // The zoom is read before the click, so the assert can check that zoom out made it
                // smaller.
                double zoom = m._zoom;
                Ctl<Button>(m, "btnZoomOut").PerformClick();
                Assert.True(m._zoom < zoom);

                // The label with Tag "2|0" is taken as the panel just added; its context menu
                // holds the delete entry.
                Label pannello = (Label)Trova(m.panelMainDock, c => c is Label && "2|0".Equals(c.Tag));
                // A right click on the panel opens its menu with the panel as source (Mono's internal call).
                typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pannello.ContextMenuStrip, new object[] { pannello });
                // The menu is shown at the label before its item is clicked, as a right click
                // would.
                pannello.ContextMenuStrip.Show(pannello, 1, 1);
                // The delete asks for confirmation; OnDialog must be set before the click, since
                // the question is modal.
                OnDialog = f => ((Button)f.Controls.Find("btnYes", true)[0]).PerformClick();
                pannello.ContextMenuStrip.Items["tsmPanelElimina"].PerformClick();
                Assert.False(m._Ram_Globale.LanCluster[0].Nodo[2].IsPresente, "panel not removed");

                // An amplifier board in a free slot of the panel view, deleted from its menu, stays gone when the view is drawn again (Ultra and Max views).
                foreach (string vista in new[] { "ucPanelUltra", "ucPanel" })
                {
                    // ModalitaIAS is true only in the Ultra pass, so Nuova picks btnUltra there
                    // and btnNewMax in the Max pass; the last pass leaves it false.
                    m.ModalitaIAS = vista == "ucPanelUltra";
                    Nuova(m, m.ModalitaIAS ? "btnUltra" : "btnNewMax");
                    // The board is put in the model, then the panel view is docked to draw it. Its
                    // button btnBord6_0 must carry Tag "15" then, and "0" after the delete and the
                    // redraw.
                    m.AggiungiModuloCanInPosition(10, 0, 5);
                    m.AggiungiControl(vista, "", m.A, true);
                    Button scheda = Ctl<Button>(m, "btnBord6_0");
                    Assert.Equal("15", scheda.Tag);
                    typeof(ContextMenuStrip).GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scheda.ContextMenuStrip, new object[] { scheda });
                    scheda.ContextMenuStrip.Items["tsmModuleElimina"].PerformClick();
                    // Docking the view again redraws it from the model, so the check below shows
                    // the delete reached the model and not only the button.
                    m.AggiungiControl(vista, "", m.A, true);
                    Assert.True("0".Equals(Ctl<Button>(m, "btnBord6_0").Tag), vista + ": deleted board drawn again");

                    // An empty case picked and its add cancelled keeps no mark: the LED board added next goes in the case picked then.
                    Clic(Ctl<Button>(m, "addCabinet1"));
                    // btnUpCase_1 opens the add dialog, which is cancelled. The next pick, through
                    // btnDownCase_1, must then put the LED board at SLot 1, Position 1, as the
                    // assert checks.
                    OnDialog = f => ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
                    Clic(Ctl<Button>(m, "btnUpCase_1"));
                    OnDialog = f =>
                    {
                        ((ListView)f.Controls.Find("lswObject", true)[0]).Items[0].Selected = true;
                        ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    };
                    // The first object of lswObject is the one the assert then looks for among the
                    // LED modules.
                    Clic(Ctl<Button>(m, "btnDownCase_1"));
                    // m.A addresses the panel shown, so the check reads that panel's LED modules
                    // for one enrolled at SLot 1, Position 1.
                    Assert.True(m._Ram_Globale.LanCluster[m.A[0]].Nodo[m.A[1]].LedModule.Any(l => l.BoardCfg.BoardCfg_Flags.Enrolled == 1 && l.BoardCfg.SLot == 1 && l.BoardCfg.Position == 1), vista + ": LED board not in the case picked");
                    // A backup CPU case opened and its write refused keeps no mark either: the LED board added next goes in the case picked then.
                    OnDialog = f =>
                    {
                        ((ListView)f.Controls.Find("lswObject", true)[0]).Items[4].Selected = true;
                        ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    };
                    // Item 4 of the same list is the backup CPU case; btnUpCase_1 opens it.
                    Clic(Ctl<Button>(m, "btnUpCase_1"));
                    // A second click on the same case brings a question, answered with btnNo: the
                    // write is refused.
                    OnDialog = f => ((Button)f.Controls.Find("btnNo", true)[0]).PerformClick();
                    Clic(Ctl<Button>(m, "btnUpCase_1"));
                    // Cabinet 2 is added, and a LED board added through btnDownCase_2 must land at
                    // SLot 2, Position 1.
                    Clic(Ctl<Button>(m, "addCabinet2"));
                    OnDialog = f =>
                    {
                        ((ListView)f.Controls.Find("lswObject", true)[0]).Items[0].Selected = true;
                        ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    };
                    Clic(Ctl<Button>(m, "btnDownCase_2"));
                    Assert.True(m._Ram_Globale.LanCluster[m.A[0]].Nodo[m.A[1]].LedModule.Any(l => l.BoardCfg.BoardCfg_Flags.Enrolled == 1 && l.BoardCfg.SLot == 2 && l.BoardCfg.Position == 1), vista + ": LED board not in the case picked after a backup CPU case");
                    // A CPU picked for an empty case of the next cabinet goes there, not to the empty case before it
                    // (the Max view of a new panel draws its CPU back in cabinet 0).
                    if (!m.ModalitaIAS) continue;
                    // Reached only in the Ultra pass: the continue above skips the CPU check for
                    // the Max view.
                    Clic(Ctl<Button>(m, "addCabinet2"));
                    OnDialog = f =>
                    {
                        ((ListView)f.Controls.Find("lswObject", true)[0]).Items[2].Selected = true;
                        ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    };
                    // Item 2 of the list is the CPU; Panel.Info must then show cabinet 2, slot 0,
                    // the case just picked.
                    Clic(Ctl<Button>(m, "btnUpCase_2"));
                    var info = m._Ram_Globale.LanCluster[m.A[0]].Nodo[m.A[1]].Panel.Info;
                    Assert.True(info.Cabinet == 2 && info.Slot == 0, "CPU in case " + info.Cabinet + "." + info.Slot);
                }
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    
        /// <summary>Answers the save or open panel (a view inside a dialog) once the timer's tick has returned.</summary>
        internal static void Pannello(string vista, Action<Control> azione)
        {
            // OnDialog runs inside a timer tick; BeginInvoke posts the answer so it runs after the
            // tick returns, inside the dialog's own modal loop. A dialog with no control named
            // vista is closed unanswered; otherwise azione fills the panel and the panel's own
            // btnOk confirms it. An exception in the posted answer reaches Registra, not the
            // timer's catch.
            OnDialog = f => f.BeginInvoke(new Action(() =>
            {
                var uc = f.Controls.Find(vista, true);
                if (uc.Length == 0) { f.Close(); return; }
                azione(uc[0]);
                ((Button)uc[0].Controls.Find("btnOk", true)[0]).PerformClick();
            }));
        }

        /// <summary>
        /// Lists each edit of ViewEditsSurviveSaveAndOpen that the model no longer holds, one line
        /// each with the value found; an empty list means all of them are there. It runs before the
        /// save and again after the open, so a failure after the open points at the save or the
        /// load. riga is the matrix value read before saving, since the test does not fix its
        /// number.
        /// </summary>
        static List<string> Controlla(AnchiseGeneral.Tag_RAM_Globale r, ushort riga)
        {
            var nodo = r.LanCluster[0].Nodo[1];
            var fallite = new List<string>();
            if (nodo.Zone[2].Label != "Zona nord") fallite.Add("zone label: " + nodo.Zone[2].Label);
            if (nodo.Gruppi[0].activation_time != 17) fallite.Add("group activation time: " + nodo.Gruppi[0].activation_time);
            if (nodo.Timers[0].Label != "Notte") fallite.Add("timer label: " + nodo.Timers[0].Label);
            var dev = nodo.LoopModulePrg[0].LoopPrg[0].Device[1].CommonLinePrg;
            // Bit 4 of Enrolled is the bit that the loop device test also checks after
            // AggiungiOggetto.
            if (!AnchiseFunction.IsBitSet(dev.Flags.Enrolled, 4)) fallite.Add("loop device not enrolled");
            if (dev.Label != "Rivelatore sala") fallite.Add("loop device label: " + dev.Label);
            if (dev.Flags.PreactiveMode != 2) fallite.Add("loop device preactive mode: " + dev.Flags.PreactiveMode);
            if (nodo.GrupMatrix[0].Row[1] != riga) fallite.Add("matrix row: " + nodo.GrupMatrix[0].Row[1]);
            var codice = nodo.CodiciList.CodeOfCode[0].Codici[0];
            if (codice.Label != "Manutentore") fallite.Add("code label: " + codice.Label);
            // The digits are compared as a sequence; the five bytes are what typing "407" in
            // ucCode produced.
            if (!new byte[] { 4, 0, 7, 254, 254 }.SequenceEqual(codice.Digit)) fallite.Add("code digits: " + string.Join(",", codice.Digit));
            if (nodo.PSUModule[0].FanActivationTemperature != 55) fallite.Add("PSU fan: " + nodo.PSUModule[0].FanActivationTemperature);
            return fallite;
        }

        /// <summary>
        /// Makes the edits of the tests above through their views, checks them with Controlla,
        /// saves the solution under a unique description, replaces it with a new one and opens the
        /// saved one by its ID, then checks again. The message boxes the timer closed are added to
        /// the failure text, since a view that did not save would show one.
        /// </summary>
        [Fact]
        public void ViewEditsSurviveSaveAndOpen()
        {
            var errors = new List<string>();
            // A unique description makes each run's save a new entry; the load panel then finds it
            // by ID, not by this text.
            string descrizione = "views6-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Messaggi is static and InMain does not clear it; cleared here so the failure text
            // holds only this run's message boxes.
            Messaggi.Clear();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                m.AggiungiModuloCanInPosition(1, 0, 0);   // a loop board and a PSU board, as the panel view adds them
                m.AggiungiModuloCanInPosition(9, 0, 1);
                Open(m, "ucZone", errors);
                Ctl<DataGridView>(m, "dgZone").Rows[2].Cells[1].Value = "Zona nord";
                Leave(m);
                Open(m, "ucGruppi", errors);
                Ctl<ListView>(m, "listGroup").Items[0].Selected = true;
                Ctl<TextBox>(m, "txtActivation_time").Text = "17";
                Leave(m);
                Open(m, "ucTimer", errors);
                Ctl<TextBox>(m, "txtDescrizione").Text = "Notte";
                Leave(m);
                Open(m, "ucLoop", errors);
                m.AggiungiOggetto("ucLoop", "device", "1", 255);
                Ctl<TextBox>(m, "txtLabel").Text = "Rivelatore sala";
                Leave(m);
                // The device's panel shows the stored settings in its lists and writes them back as they were.
                m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[1].CommonLinePrg.Flags.PreactiveMode = 2;
                Open(m, "ucLoop", errors);
                var righe = Ctl<DataGridView>(m, "dgDevice");
                righe.ClearSelection();
                righe.Rows[0].Selected = true;
                // The combo must show the PreactiveMode 2 set in the model; Controlla later checks
                // that leaving the view kept it.
                Assert.Equal("2", Ctl<ComboBox>(m, "cmbPreactiveMode").SelectedValue);
                Leave(m);
                Open(m, "ucMatrixEv", errors);
                OnDialog = f =>
                {
                    ((CheckBox)Trova(f, c => c is CheckBox)).Checked = true;
                    ((Button)Trova(f, c => c is Button)).PerformClick();
                };
                var dg = Ctl<DataGridView>(m, "dgMatrix");
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dg, new object[] { new DataGridViewCellEventArgs(2, 0) });
                Leave(m);
                Open(m, "ucCode", errors);
                Ctl<ListView>(m, "listViewCode").Items[0].Selected = true;
                Ctl<TextBox>(m, "txtLabel").Text = "Manutentore";
                Ctl<TextBox>(m, "txtDigit").Text = "407";
                Leave(m);
                Open(m, "ucPsu1000", errors);
                Ctl<NumericUpDown>(m, "nudFanOn").Value = 55;
                Leave(m);
                // The matrix value is taken after the link is made, and used as the expected value
                // after the open.
                ushort riga = m._Ram_Globale.LanCluster[0].Nodo[1].GrupMatrix[0].Row[1];
                Assert.NotEqual(0, riga);

                Assert.Empty(Controlla(m._Ram_Globale, riga));
                // current changes so that anything thrown during save and open is labelled with
                // that step.
                current = "save and open";
                // The save panel's description box is a private field, so it is reached by
                // reflection.
                Pannello("ucSolutionSave", uc => ((TextBox)uc.GetType().GetField("txtDescrizione", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc)).Text = descrizione);
                // _Save opens the save panel modally; Pannello's answer confirms it, and on return
                // the solution must have a positive ID.
                m.switchComandMenu("_Save");
                int id = m._Ram_Globale.Soluzione.ID_SOLUZIONE;
                Assert.True(id > 0, "not saved");
                // A new solution replaces the saved one in memory, so the values checked next can
                // only come from what was saved.
                Nuova(m, "btnNewMax");
                Pannello("ucSolutionLoad", uc =>
                {
                    var grid = (DataGridView)uc.Controls.Find("dgSolutions", true)[0];
                    // The load grid is searched for the row with the saved ID; First throws when
                    // it is missing, and that exception reaches Registra.
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID_SOLUZIONE"].Value) == id);
                    // CurrentCell cannot be set to a hidden cell, so the first visible cell of the
                    // row is chosen.
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                });
                m.OpenSolution();
                Assert.Equal(id, m._Ram_Globale.Soluzione.ID_SOLUZIONE);

                var fallite = Controlla(m._Ram_Globale, riga);
                // Messaggi is appended so that any message a view showed about a refused save
                // appears next to the values that are missing.
                Assert.True(fallite.Count == 0, string.Join("\n", fallite) + "\n" + string.Join("\n", Messaggi));
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    

        /// <summary>Saves the solution under a new name with the _Save command, makes a new one and opens the saved one again, as the user does.</summary>
        static void SalvaERiapri(FormMain m)
        {
            // The save-and-open steps of ViewEditsSurviveSaveAndOpen, for tests that check their
            // own values after it. Its callers read nodo again from _Ram_Globale afterwards.
            current = "save and open";
            string descrizione = "views6-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Pannello("ucSolutionSave", uc => ((TextBox)uc.GetType().GetField("txtDescrizione", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc)).Text = descrizione);
            m.switchComandMenu("_Save");
            int id = m._Ram_Globale.Soluzione.ID_SOLUZIONE;
            Assert.True(id > 0, "not saved");
            Nuova(m, "btnNewMax");
            Pannello("ucSolutionLoad", uc =>
            {
                var grid = (DataGridView)uc.Controls.Find("dgSolutions", true)[0];
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID_SOLUZIONE"].Value) == id);
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            });
            m.OpenSolution();
            Assert.Equal(id, m._Ram_Globale.Soluzione.ID_SOLUZIONE);
        }

        /// <summary>
        /// An action, a trigger and an equation are set in the model, shown and renamed in their
        /// views, and kept through save and open. Further steps check a group index above a byte,
        /// the delete and the New of actions, the action dialog opened from an equation, and two
        /// cases on a Micro panel.
        /// </summary>
        [Fact]
        public void ActionTriggerAndEquationEditsReachTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                // Action 1 switches on group 4 for 30 s; the view shows it in its lists and writes it back with the new label.
                nodo.ActionList.ActionOfAction[0].Action[0].ActionElement.What = 0;
                nodo.ActionList.ActionOfAction[0].Action[0].ActionElement.How = 1;
                // Where pairs a block with an index: block BLOCK_GROUP with Idx 3 is the group 4
                // of the comment above, listed under value "3" in cmbCommonLine.
                nodo.ActionList.ActionOfAction[0].Action[0].ActionElement.Where.Block = AnchiseFunction.BLOCK_GROUP;
                nodo.ActionList.ActionOfAction[0].Action[0].ActionElement.Where.Idx = 3;
                nodo.ActionList.ActionOfAction[0].Action[0].ActionElement.For = 30;
                Open(m, "ucAction", errors);
                Assert.Equal("3", Ctl<ComboBox>(m, "cmbCommonLine").SelectedValue);
                Ctl<TextBox>(m, "txtLabel").Text = "Sirene piano";
                Leave(m);
                var azione = m._Ram_Globale.LanCluster[0].Nodo[1].ActionList.ActionOfAction[0].Action[0];
                Assert.Equal("Sirene piano", azione.Label);
                // The five fields are compared at once as one int array, so a single failure
                // message shows them all.
                Assert.Equal(new int[] { 0, 1, AnchiseFunction.BLOCK_GROUP, 3, 30 }, new int[] { azione.ActionElement.What, azione.ActionElement.How, azione.ActionElement.Where.Block, azione.ActionElement.Where.Idx, azione.ActionElement.For });

                // Trigger 1: fire events of zones 3 to 6 start action 1 (listed because it is programmed).
                nodo.Triggers[0].Event_start = 0;
                // Zona.Start 2 and End 5 are zones 3 to 6; the output points at BLOCK_ACTION index
                // 0, action 1.
                nodo.Triggers[0].Event_stop = 25;
                nodo.Triggers[0].Zona.Start = 2;
                nodo.Triggers[0].Zona.End = 5;
                nodo.Triggers[0].Uscita.block = AnchiseFunction.BLOCK_ACTION;
                nodo.Triggers[0].Uscita.address = 0;
                Open(m, "ucTrigger", errors);
                Ctl<TextBox>(m, "txtLabel").Text = "Incendio nord";
                Leave(m);
                var t = m._Ram_Globale.LanCluster[0].Nodo[1].Triggers[0];
                Assert.Equal("Incendio nord", t.Label);
                Assert.Equal(new int[] { 0, 25, 2, 5, AnchiseFunction.BLOCK_ACTION, 0 }, new int[] { t.Event_start, t.Event_stop, t.Zona.Start, t.Zona.End, t.Uscita.block, t.Uscita.address });

                // Equation 1 keeps its actions and takes the new name.
                nodo.Equation[0].OnActionId = 0;
                // Both actions of equation 1 point at action index 0, shown as "0" in
                // cmbActionID_ON.
                nodo.Equation[0].OffActionId = 0;
                Open(m, "ucEquation", errors);
                Assert.Equal("0", Ctl<ComboBox>(m, "cmbActionID_ON").SelectedValue);
                Ctl<TextBox>(m, "txtDescrizione").Text = "Doppio consenso";
                // Its ON action opens in the action dialog, which shows group 4 and saves a new label.
                string linea = null;
                // The action dialog is answered by reading the line it shows and renaming the
                // action before btnAvanti saves it.
                OnDialog = f =>
                {
                    linea = Convert.ToString(((ComboBox)f.Controls.Find("cmbCommonLine", true)[0]).SelectedValue);
                    f.Controls.Find("txtLabel", true)[0].Text = "Sirene tutte";
                    ((Button)f.Controls.Find("btnAvanti", true)[0]).PerformClick();
                };
                Ctl<Button>(m, "btnStartActionID").PerformClick();
                Assert.Equal("3", linea);
                // The equation's own ON action stays 0 after the dialog.
                Assert.Equal("0", Ctl<ComboBox>(m, "cmbActionID_ON").SelectedValue);
                // Saved on the NAC block with no line picked, the dialog says that the save stopped.
                Messaggi.Clear();
                // The block is switched to NAC and committed, which leaves no line picked.
                // btnAvanti is posted with BeginInvoke so it runs after the tick returns, inside
                // the dialog's loop; the message box it opens is closed by a later tick and
                // recorded in Messaggi.
                OnDialog = f =>
                {
                    var blocco = (ComboBox)f.Controls.Find("cmbBlock", true)[0];
                    blocco.SelectedValue = "NAC";
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(blocco, new object[] { EventArgs.Empty });
                    f.BeginInvoke((Action)((Button)f.Controls.Find("btnAvanti", true)[0]).PerformClick);
                };
                Ctl<Button>(m, "btnStartActionID").PerformClick();
                Assert.NotEmpty(Messaggi);
                Leave(m);
                var eq = m._Ram_Globale.LanCluster[0].Nodo[1].Equation[0];
                Assert.Equal("Doppio consenso", eq.Label.TrimEnd());
                Assert.Equal(0, eq.OnActionId);
                // The action is read again from the model: the refused second save must leave the
                // label and Idx of the first save.
                azione = m._Ram_Globale.LanCluster[0].Nodo[1].ActionList.ActionOfAction[0].Action[0];
                Assert.Equal("Sirene tutte", azione.Label);
                Assert.Equal(3, azione.ActionElement.Where.Idx);

                // Equation 3, whose status group lies past the list, still shows its times.
                nodo.Equation[2].StatusToGroup = 5;
                // Status group 5 lies past the group list; the view must still show ValidationTime
                // 7 once equation 3 is selected.
                nodo.Equation[2].ValidationTime = 7;
                Open(m, "ucEquation", errors);
                Ctl<ListView>(m, "lswEquation").Items[2].Selected = true;
                Assert.Equal("7", Ctl<TextBox>(m, "txtValidationTime").Text);
                Leave(m);

                // The three survive save and open.
                SalvaERiapri(m);
                // nodo and the other locals are read again from _Ram_Globale, now holding the
                // reopened solution.
                nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                azione = nodo.ActionList.ActionOfAction[0].Action[0];
                t = nodo.Triggers[0];
                // Each actual value is cast to int because the model fields are narrower types,
                // and boxed values of different types are not equal.
                Assert.Equal(new object[] { "Sirene tutte", 0, 1, (int)AnchiseFunction.BLOCK_GROUP, 3, 30, "Incendio nord", 2, 5, (int)AnchiseFunction.BLOCK_ACTION, 0, "Doppio consenso", 0 },
                    new object[] { azione.Label, (int)azione.ActionElement.What, (int)azione.ActionElement.How, (int)azione.ActionElement.Where.Block, (int)azione.ActionElement.Where.Idx, (int)azione.ActionElement.For,
                        t.Label, (int)t.Zona.Start, (int)t.Zona.End, (int)t.Uscita.block, (int)t.Uscita.address, nodo.Equation[0].Label.TrimEnd(), (int)nodo.Equation[0].OnActionId });

                // A bypass of group 300 keeps its group, which does not fit in a byte.
                nodo.ActionList.ActionOfAction[0].Action[0].ActionElement.What = 4;
                // Picking "300" in the list must store Idx 300; earlier, Idx 3 was shown as value
                // "3", so the combo's value is the stored index.
                nodo.ActionList.ActionOfAction[0].Action[0].ActionElement.Where.Idx = 299;
                Open(m, "ucAction", errors);
                Ctl<ComboBox>(m, "cmbCommonLine").SelectedValue = "300";
                Leave(m);
                Assert.Equal(300, m._Ram_Globale.LanCluster[0].Nodo[1].ActionList.ActionOfAction[0].Action[0].ActionElement.Where.Idx);

                // The last action, opened from its own line, is deleted.
                nodo.ActionList.ActionOfAction[0].Action[99].Label = "Ultima";
                // tipo and indice set before docking make the view open on entry 99; indice is set
                // back to -1 once it is docked.
                m.pubCommnLine.tipo = 80;
                m.pubCommnLine.indice = 99;
                Open(m, "ucAction", errors);
                m.pubCommnLine.indice = -1;
                Clic(Ctl<Button>(m, "btnDelete"));
                Leave(m);
                // After the delete the action carries the label "Action 100" that the assert
                // expects, not "Ultima".
                Assert.Equal("Action 100", m._Ram_Globale.LanCluster[0].Nodo[1].ActionList.ActionOfAction[0].Action[99].Label);

                // New takes the first empty action that no action chains to: 2 and 3 are chained, so it is 4.
                nodo.ActionList.ActionOfAction[0].Action[98].NextAction = 1;
                // Actions 99 and 98 chain to indices 1 and 2, that is actions 2 and 3, so those
                // count as taken although empty. New must then pick index 3, shown as "4" in lblN.
                nodo.ActionList.ActionOfAction[0].Action[97].NextAction = 2;
                Open(m, "ucAction", errors);
                // Any dialog New opens is closed unanswered.
                OnDialog = f => f.Close();
                Clic(Ctl<Button>(m, "btnNew"));
                Assert.Equal("4", Ctl<Label>(m, "lblN").Text);
                Leave(m);

                // On a Micro panel an action on the zone of base terminal 3 shows that zone.
                Nuova(m, "btnMicro");
                var micro = m._Ram_Globale.LanCluster[0].Nodo[1];
                // Terminal 3 of the base gets type 3, and the action points at BLOCK_ZONE index 2;
                // the view must show that zone as value "2".
                micro.TerminalCfg.type[2] = 3;
                micro.ActionList.ActionOfAction[0].Action[0].ActionElement.What = 0;
                micro.ActionList.ActionOfAction[0].Action[0].ActionElement.Where.Block = AnchiseFunction.BLOCK_ZONE;
                micro.ActionList.ActionOfAction[0].Action[0].ActionElement.Where.Idx = 2;
                Open(m, "ucAction", errors);
                Assert.Equal("2", Ctl<ComboBox>(m, "cmbCommonLine").SelectedValue);
                Leave(m);
                // Its equation 3 takes the relay picked in the I/O list as the relay itself.
                Open(m, "ucEquation", errors);
                Ctl<ListView>(m, "lswEquation").Items[2].Selected = true;
                // btnLoop fills cmbCommonLine with the I/O list; its last item is picked and
                // committed, then btnAdd adds it to equation 3.
                Ctl<Button>(m, "btnLoop").PerformClick();
                var io = Ctl<ComboBox>(m, "cmbCommonLine");
                io.SelectedIndex = io.Items.Count - 1;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(io, new object[] { EventArgs.Empty });
                Ctl<Button>(m, "btnAdd").PerformClick();
                // The expected ivalue is BLOCK_RELE_MODULE_1 times 256: the block in the high byte
                // and index 0 in the low byte.
                Assert.Equal(AnchiseFunction.BLOCK_RELE_MODULE_1 * 256, (int)m._Ram_Globale.LanCluster[0].Nodo[1].Equation[2].EquationItem[0].ivalue);
                Leave(m);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    

        /// <summary>
        /// A periodic action, a holiday, a programmed fault date, an event filter bit and an event
        /// priority are set through their views, checked in the model, and checked again after save
        /// and open.
        /// </summary>
        [Fact]
        public void PeriodicHolidayDateFilterAndPriorityEditsReachTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                // Periodic action 1 runs action 3 every 60 s; the timer view shows it and takes a new period.
                nodo.PeriodicAction[0].Flag.Enabled = 1;
                nodo.PeriodicAction[0].ActionIdx = 2;
                nodo.PeriodicAction[0].Period = 60;
                Open(m, "ucTimer", errors);
                // a timer chosen first, then the periodics: the periodic's action opens for editing
                Ctl<ListView>(m, "listViewTimer").Items[0].Selected = true;
                Clic(Ctl<Button>(m, "btnPreriodiche"));
                Ctl<ListView>(m, "listViewPeriodics").Items[0].Selected = true;
                string azione = null;
                // The dialog is only identified by its type name and closed; the assert wants
                // FormDialogAction.
                OnDialog = f => { azione = f.GetType().Name; f.Close(); };
                Clic(Ctl<Button>(m, "btnPeriodicAction"));
                // Cleared so later dialogs are not closed by this handler.
                OnDialog = null;
                Assert.Equal("FormDialogAction", azione);
                // The period goes from 60 to 90; the action index 2 must stay as it was.
                Ctl<NumericUpDown>(m, "nudlblPeriodicPeriod").Value = 90;
                Leave(m);
                var periodica = m._Ram_Globale.LanCluster[0].Nodo[1].PeriodicAction[0];
                Assert.Equal(new int[] { 2, 90 }, new int[] { periodica.ActionIdx, periodica.Period });

                // Holiday 1: 25 December 2027, renamed.
                nodo.Festivita[0].Year = 27;
                // The year is held as 27, beside month 12 and day 25; all three must be unchanged
                // by the rename.
                nodo.Festivita[0].Month = 12;
                nodo.Festivita[0].Day = 25;
                Open(m, "ucFestivita", errors);
                Ctl<ListView>(m, "listViewHoliday").Items[0].Selected = true;
                Ctl<TextBox>(m, "txtDescrizione").Text = "Natale";
                Leave(m);
                var festa = m._Ram_Globale.LanCluster[0].Nodo[1].Festivita[0];
                Assert.Equal("Natale", festa.Label);
                Assert.Equal(new int[] { 27, 12, 25 }, new int[] { festa.Year, festa.Month, festa.Day });

                // Date and time: a programmed fault date.
                Open(m, "ucDataOra", errors);
                Ctl<CheckBox>(m, "ckbFaultDataPrg").Checked = true;
                // The date text uses the current culture's short date pattern, as a user on this
                // machine would type it.
                Ctl<TextBox>(m, "txtFaultDataPrg").Text = new DateTime(2027, 6, 1).ToString("d");
                Ctl<TextBox>(m, "txtFaultTimePrg").Text = "10:30";
                Leave(m);
                // FaultDataPrg holds seconds; SecondsToDateTime turns the stored value back into
                // the date and time typed.
                Assert.Equal(new DateTime(2027, 6, 1, 10, 30, 0), AnchiseFunction.SecondsToDateTime(1, m._Ram_Globale.LanCluster[0].Nodo[1].FaultDataPrg));

                // Event filter 1: the first event row is switched; the priority dialog moves the second event to the top.
                Open(m, "ucFiltroEventi", errors);
                var eventi = Ctl<DataGridView>(m, "dgEventi");
                // Cell 3 of the first row holds the event number. Its bit in the mask is byte
                // evento / 8, bit evento % 8: event 13, say, is byte 1, bit 5. prima keeps the
                // bit's state before the click.
                int evento = Convert.ToInt32(eventi.Rows[0].Cells[3].Value);
                bool prima = AnchiseFunction.IsBitSet(nodo.FilterAcceptEvent[0].MskEvent[evento / 8], Convert.ToByte(evento % 8));
                // A click on cell 4 of row 0, raised through the protected OnCellClick, switches
                // that event; the assert after Leave expects the opposite of prima.
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(eventi, new object[] { new DataGridViewCellEventArgs(4, 0) });
                int primo = -1;
                // In the priority dialog the second row's event number is kept in primo, the
                // selection moves from row 0 to row 1, btnOk applies it and btnClose closes the
                // dialog; ActiveEvtPriority[primo] is then expected to be 11.
                OnDialog = f =>
                {
                    var righe = (DataGridView)f.Controls.Find("dgEvent", true)[0];
                    primo = Convert.ToInt32(righe.Rows[1].Cells[0].Value);
                    righe.Rows[0].Selected = false;
                    righe.Rows[1].Selected = true;
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                    ((Button)f.Controls.Find("btnClose", true)[0]).PerformClick();
                };
                Ctl<Button>(m, "btnEvenPriority").PerformClick();
                Leave(m);
                // nodo is read again after Leave before the bit and the priority are checked.
                nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                Assert.NotEqual(prima, AnchiseFunction.IsBitSet(nodo.FilterAcceptEvent[0].MskEvent[evento / 8], Convert.ToByte(evento % 8)));
                Assert.Equal(11, nodo.Panel.ActiveEvtPriority[primo]);

                // They survive save and open.
                SalvaERiapri(m);
                nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                // After save and open the values are compared in one array, the filter bit
                // expected as !prima.
                Assert.Equal(new object[] { 2, 90, "Natale", 27, 12, 25, new DateTime(2027, 6, 1, 10, 30, 0), !prima },
                    new object[] { (int)nodo.PeriodicAction[0].ActionIdx, (int)nodo.PeriodicAction[0].Period, nodo.Festivita[0].Label, (int)nodo.Festivita[0].Year, (int)nodo.Festivita[0].Month, (int)nodo.Festivita[0].Day,
                        AnchiseFunction.SecondsToDateTime(1, nodo.FaultDataPrg), AnchiseFunction.IsBitSet(nodo.FilterAcceptEvent[0].MskEvent[evento / 8], Convert.ToByte(evento % 8)) });
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    

        /// <summary>
        /// The loop board's electric parameters: a grid row that does not parse keeps its stored
        /// value, while the valid row, the enrolment toggle and the resistance threshold are
        /// written.
        /// </summary>
        [Fact]
        public void LoopElectricParametersReachTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                m.AggiungiModuloCanInPosition(1, 0, 0);   // a loop board, as the panel view adds it
                Open(m, "ucModuleLoop", errors);
                Clic(Ctl<Button>(m, "btnParametriElectr1"));
                // A bad first row keeps its stored value; the rows after it, the enrolment and the threshold are still written.
                var righe = Ctl<DataGridView>(m, "dgParam");
                var loop = m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0];
                // TH1 and the enrolment bit are read before the edit, as the values the assert
                // expects kept or flipped.
                ushort th1 = loop.InimPhy.TH1;
                bool iscritto = AnchiseFunction.IsBitSet(loop.LoopFlags.Enrolled, 0);
                // Row 0, cell 1 maps to TH1 and row 1, cell 1 to TH0 in the assert below: "x" must
                // leave TH1 at th1, and 77 must reach TH0.
                righe.Rows[0].Cells[1].Value = "x";
                righe.Rows[1].Cells[1].Value = "77";
                // ckbEnrolled is a MetroToggle, not a CheckBox, so Ctl is asked for that type.
                Ctl<MetroFramework.Controls.MetroToggle>(m, "ckbEnrolled").Checked = !iscritto;
                Ctl<NumericUpDown>(m, "nudResistenceThreshold").Value = 42;
                Leave(m);
                var salvato = m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0];
                // Expected values are typed as the fields they are compared with, ushort and byte,
                // because boxed values of different types are not equal.
                Assert.Equal(new object[] { th1, (ushort)77, !iscritto, (byte)42 },
                    new object[] { salvato.LoopPrg[0].InimPhy.TH1, salvato.LoopPrg[0].InimPhy.TH0, AnchiseFunction.IsBitSet(salvato.LoopPrg[0].LoopFlags.Enrolled, 0), salvato.ResistenceThreshold1 });
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        /// <summary>
        /// Voice equations and actions on an Ultra: a NAC operand shows in the equation text, a
        /// constant above 255 is kept, and a voice action with a value above a byte stops the save
        /// with a message, both in the view and in the dialog opened from an equation.
        /// </summary>
        [Fact]
        public void AVoiceEquationShowsTheNacLineAddedToIt()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                // Voice equation 3 of an Ultra: a NAC line picked from the operand buttons is shown as that line and its state.
                m.ModalitaIAS = true;
                Nuova(m, "btnUltra");
                // The same call that gives ucNac a NAC board in
                // BulkEditAndGroupWizardReachTheModel.
                m.AggiungiModuloCanInPosition(2, 0, 2);
                // Equation 1 holds a constant above 255, which its text does not parse back to: it keeps its items.
                var uno = m._Ram_Globale.LanCluster[0].Nodo[1].EquationIAS[0];
                // A number item of 300 set only in the model; the assert after Leave wants both
                // itype and ivalue unchanged.
                uno.EquationItem[0].itype = ucEquationIAS.EQU_TYPE_NUMBER;
                uno.EquationItem[0].ivalue = 300;
                Open(m, "ucEquationIAS", errors);
                // Equation 3 is selected, btnNac fills the operand list and btnAdd adds the first
                // NAC line; the text must end with " NAC 1 ACTIVE".
                Ctl<ListView>(m, "lswEquation").Items[2].Selected = true;
                Ctl<Button>(m, "btnNac").PerformClick();
                Ctl<Button>(m, "btnAdd").PerformClick();
                Assert.EndsWith(" NAC 1 ACTIVE", Ctl<RichTextBox>(m, "txtEquation").Text);
                Leave(m);
                uno = m._Ram_Globale.LanCluster[0].Nodo[1].EquationIAS[0];
                Assert.Equal(new int[] { ucEquationIAS.EQU_TYPE_NUMBER, 300 }, new int[] { uno.EquationItem[0].itype, uno.EquationItem[0].ivalue });

                // Voice action 1 set to action 16 with a value above a byte: the save stops and says so.
                Open(m, "ucActionIAS", errors);
                Messaggi.Clear();
                // Leave tries to save What "16" with For 300; a message box closed by the timer
                // into Messaggi is the sign the save stopped.
                Ctl<ComboBox>(m, "cmbWhat").SelectedValue = "16";
                Ctl<NumericUpDown>(m, "nudFor").Value = 300;
                Leave(m);
                Assert.NotEmpty(Messaggi);

                // The same in the action dialog opened from a voice equation.
                Open(m, "ucEquationIAS", errors);
                Ctl<ListView>(m, "lswEquation").Items[0].Selected = true;
                Messaggi.Clear();
                OnDialog = f =>
                {
                    ((ComboBox)f.Controls.Find("cmbWhat", true)[0]).SelectedValue = "16";
                    ((NumericUpDown)f.Controls.Find("nudFor", true)[0]).Value = 300;
                    // btnAvanti is posted so it runs inside the dialog's loop after the tick
                    // returns, where its message box can be closed and recorded.
                    f.BeginInvoke((Action)((Button)f.Controls.Find("btnAvanti", true)[0]).PerformClick);
                };
                Ctl<Button>(m, "btnStartActionID").PerformClick();
                Assert.NotEmpty(Messaggi);
                Leave(m);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    
        /// <summary>
        /// Bulk edits of two loop devices through the loop view and through FormMultiProgram, the
        /// dialog's point copy and group editor, the group wizard, group inputs from a network
        /// panel line, a mimic address, a NAC line's group, and the voice group wizard.
        /// </summary>
        [Fact]
        public void BulkEditAndGroupWizardReachTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                m.AggiungiModuloCanInPosition(1, 0, 0);   // a loop board, as the panel view adds it
                Open(m, "ucLoop", errors);
                m.AggiungiOggetto("ucLoop", "device", "1", 255);
                m.AggiungiOggetto("ucLoop", "device", "1", 255);
                // Bulk edit: both devices selected in the loop grid, a zone chosen in the device panel and applied to all.
                Ctl<DataGridView>(m, "dgDevice").SelectAll();
                // SelectAll has selected both device rows, so btnApplyAll writes the chosen zone
                // to both.
                var zone = Ctl<ComboBox>(m, "cmbZona");
                zone.SelectedIndex = 3;
                // Item 3's value, read after selecting it, is the zone expected on both devices;
                // the first assert below requires it not to be "0".
                string zona = Convert.ToString(zone.SelectedValue);
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(zone, new object[] { EventArgs.Empty });
                Ctl<Button>(m, "btnApplyAll").PerformClick();
                Leave(m);
                var loop = m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0];
                Assert.NotEqual("0", zona);
                Assert.Equal(new[] { zona, zona }, new[] { Convert.ToString(loop.Device[1].CommonLinePrg.Zona), Convert.ToString(loop.Device[2].CommonLinePrg.Zona) });
                // Only the input supervision changed for both: each keeps its own output supervision (bit 7).
                loop.Device[1].CommonLinePrg.Flags.OutNoSupervision = 0x80;
                // Device 1 has bit 7 of OutNoSupervision set and device 2 has it clear; switching
                // only the input supervision for both must leave 0x80 and 0 as they are.
                loop.Device[2].CommonLinePrg.Flags.OutNoSupervision = 0;
                Open(m, "ucLoop", errors);
                Ctl<DataGridView>(m, "dgDevice").SelectAll();
                var supervisione = Ctl<CheckBox>(m, "ckbNoSupervision");
                supervisione.Checked = !supervisione.Checked;
                Ctl<Button>(m, "btnApplyAll").PerformClick();
                Leave(m);
                Assert.Equal(new[] { 0x80, 0 }, new[] { (int)loop.Device[1].CommonLinePrg.Flags.OutNoSupervision, (int)loop.Device[2].CommonLinePrg.Flags.OutNoSupervision });

                // The same through the bulk-edit dialog (FormMultiProgram): another zone and the LED blink set there reach both on OK.
                Open(m, "ucLoop", errors);
                Ctl<DataGridView>(m, "dgDevice").SelectAll();
                OnDialog = f =>
                {
                    var lista = (ComboBox)f.Controls.Find("cmbZona", true)[0];
                    lista.SelectedIndex = 5;
                    // zona is updated inside the answer, so the assert below uses the zone
                    // actually picked in the dialog.
                    zona = Convert.ToString(lista.SelectedValue);
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lista, new object[] { EventArgs.Empty });
                    ((CheckBox)f.Controls.Find("ckbLedBlink", true)[0]).Checked = true;
                    ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
                };
                Ctl<Button>(m, "btnOpenMultiprogram").PerformClick();
                Leave(m);
                Assert.Equal(new[] { zona, zona }, new[] { Convert.ToString(loop.Device[1].CommonLinePrg.Zona), Convert.ToString(loop.Device[2].CommonLinePrg.Zona) });
                // LED blink is bit 6 of Options.LedBlink, checked on each of the two devices.
                Assert.True(AnchiseFunction.IsBitSet(loop.Device[1].Options.LedBlink, 6) && AnchiseFunction.IsBitSet(loop.Device[2].Options.LedBlink, 6), "LED blink not applied");
                // The dialog's copy of a point of another loop lands in slot 0 of the loop being edited, not of the source loop.
                var sorgente = m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[1];
                // Source loop 1 gets zone 7 on device 3 and zone 9 on device 0. After the copy,
                // loop 0's device 0 must hold 7 and the source's device 0 must still hold 9.
                sorgente.Device[3].CommonLinePrg.Zona = 7;
                sorgente.Device[0].CommonLinePrg.Zona = 9;
                // The dialog is built directly and AggiornaStruct called without showing it; the
                // using disposes it.
                using (var multi = new FormMultiProgram(new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, ref m._Ram_Globale, m._DatiGlobali, 0, m))
                    multi.AggiornaStruct(3, 0, 0, 1, 0, 1);
                Assert.Equal(new[] { 7, 9 }, new int[] { loop.Device[0].CommonLinePrg.Zona, sorgente.Device[0].CommonLinePrg.Zona });
                // The dialog's group editor closed with one time box left empty: the other time typed reaches the group.
                using (var multi = new FormMultiProgram(new[] { 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 }, ref m._Ram_Globale, m._DatiGlobali, 0, m) { tipoMulti = 2 })
                {
                    // With tipoMulti 2 and group 4 in its list, the dialog shows the group editor.
                    // The activation box is emptied and the deactivation box set to 9; the dialog
                    // is closed when the using disposes it, and Gruppi[4] must then hold 9.
                    multi.list.Add(4);
                    multi.Show();
                    multi.Controls.Find("txtActivation_time", true)[0].Text = "";
                    multi.Controls.Find("txtDeactivation_time", true)[0].Text = "9";
                }
                Assert.Equal(9, m._Ram_Globale.LanCluster[0].Nodo[1].Gruppi[4].deactivation_time);

                // Group wizard of group 3: the first loop device becomes one of its inputs.
                var gruppo = new int[10];
                gruppo[1] = 1;
                gruppo[8] = -1;
                // With entry 9 set to 2, the wizard must open showing "2" in cmbGruppo.
                gruppo[9] = 2;
                m.OnOff = 0;
                // Set by hand because this view is docked with its own address rather than through
                // Open.
                current = "ucWizardGruppi";
                m.AggiungiControl("ucWizardGruppi", "", gruppo, false);
                Application.DoEvents();
                Assert.Equal("2", Ctl<ComboBox>(m, "cmbGruppo").SelectedValue);
                var punti = Ctl<ListView>(m, "lsvPoint");
                Assert.True(punti.Items.Count > 0, "no points listed");
                punti.Items[0].Selected = true;
                // The first listed point is added to the group: the asserts after Leave expect a
                // single input with indice_IN 1, the device at Device[1].
                Ctl<Button>(m, "btnAddToGroup").PerformClick();
                // A name typed for group 3 is kept when group 4 is chosen next.
                Ctl<TextBox>(m, "lblLabel").Text = "Sirene nord";
                var gruppi = Ctl<ComboBox>(m, "cmbGruppo");
                gruppi.SelectedValue = "3";
                // Committing "3" is the change of group after which the name typed must still be
                // stored on Gruppi[2].
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gruppi, new object[] { EventArgs.Empty });
                Leave(m);
                Assert.Equal("Sirene nord", m._Ram_Globale.LanCluster[0].Nodo[1].Gruppi[2].Label);
                var ingressi = m._Ram_Globale.LanCluster[0].Nodo[1].MyGrupList[2].GroupIN;
                Assert.Single(ingressi);
                Assert.Equal(1, ingressi[0].indice_IN);
                // A network panel line linked to the same group is one of its inputs (tipo 6), not an output.
                var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                // A line of BessPrg module 4 takes the InputGroups of the device already among the
                // inputs, so it is linked to the same group.
                nodo.BessPrg[4].LinePrg[3].InputGroups = nodo.LoopModulePrg[ingressi[0].Modulo_IN].LoopPrg[ingressi[0].Loop_IN].Device[ingressi[0].indice_IN].CommonLinePrg.InputGroups;
                // Rebuilds the inputs of group index 2; the line must be listed with A_tipo_IN 6,
                // module 4, index 3.
                AnchiseFunction.CaricaIngressiInMyGrupList(ref m._Ram_Globale, gruppo, 2);
                Assert.Contains(nodo.MyGrupList[2].GroupIN, g => g.A_tipo_IN == 6 && g.Modulo_IN == 4 && g.indice_IN == 3);

                // A mimic output on a loop of type 4 shows its stored mimic address in the device panel.
                m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Type = 4;
                m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[1].CommonLinePrg.Type = 14;
                // ExtendedDataIndex 5 is the stored mimic address the combo must show once the
                // device's row is selected.
                m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[1].ExtendedDataIndex = 5;
                Open(m, "ucLoop", errors);
                var righe = Ctl<DataGridView>(m, "dgDevice");
                righe.ClearSelection();
                righe.Rows[0].Selected = true;
                // The combo's value is compared with the int 5 here, not with a string as for the
                // other combos.
                Assert.Equal(5, Ctl<ComboBox>(m, "cmbMimic").SelectedValue);

                // A NAC line already in group 1 keeps it when mode 0 is chosen again, and no group list opens.
                m.AggiungiModuloCanInPosition(2, 0, 2);
                Open(m, "ucNac", errors);
                // A group input on panel 1 with the NAC line's common type is put in group 0
                // before mode 0 is chosen.
                var linea = new AnchiseGeneral.T_GroupList_IN { A_panel_IN = 1, A_tipo_IN = 2, commontype_IN = m._Ram_Globale.LanCluster[0].Nodo[1].NacsModule[0].NacPrg[0].CommonLinePrg.Type };
                m._Ram_Globale.LanCluster[0].Nodo[1].MyGrupList[0].GroupIN.Add(linea);
                string aperta = null;
                // aperta records the type of any dialog that does open; the test needs it to stay
                // null.
                OnDialog = f => { aperta = f.GetType().Name; f.Close(); };
                var modo = Ctl<ComboBox>(m, "cmbMode");
                modo.SelectedIndex = 0;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(modo, new object[] { EventArgs.Empty });
                OnDialog = null;
                Assert.Contains(linea, m._Ram_Globale.LanCluster[0].Nodo[1].MyGrupList[0].GroupIN);
                Assert.Null(aperta);
                Leave(m);

                // In voice mode a double-click on the group table opens the voice group wizard, as the icons do.
                m.ModalitaIAS = true;
                Nuova(m, "btnUltra");
                Open(m, "ucGruppiIAS", errors);
                Ctl<Button>(m, "btnOpenMultiprogram").PerformClick();
                var tabella = Ctl<DataGridView>(m, "dgGruppi");
                tabella.CurrentCell = tabella.Rows[2].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // A double click on row 2, raised through OnCellDoubleClick with a visible current
                // cell, must dock ucWizardGruppiIAS.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tabella, new object[] { new DataGridViewCellEventArgs(tabella.CurrentCell.ColumnIndex, 2) });
                Assert.Equal("ucWizardGruppiIAS", m.panelMainDock.Controls[0].GetType().Name);
                Leave(m);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    
        /// <summary>
        /// The body of dialer action 1, edited through the ucBodyAction inside ucDialer: the zone
        /// range is changed for the local cluster and for all clusters, and an event code that is
        /// no number stops the save with a message. The Compact dialer keeps its check period and
        /// SMS redirect when the credit threshold is not a number.
        /// </summary>
        [Fact]
        public void DialerActionBodyEditReachesTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                // Action 1 calls the first phone, so the dialer view lists it; its body: local cluster and panel, zones 3 to 6.
                var azione = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G.Action[0];
                azione.MaskNumeri = 1;
                azione.BodyAction.Cluster = 0;
                azione.BodyAction.Panel = 0;
                azione.BodyAction.FromZone = 2;
                azione.BodyAction.ToZone = 5;
                m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G.Action[0] = azione;
                // Set by hand because ucDialer is docked at m.A rather than through Open.
                current = "ucDialer";
                m.AggiungiControl("ucDialer", "", m.A, false);
                Application.DoEvents();
                // ucBodyAction is found by type inside the docked dialer; its combos are private
                // fields, read by reflection through lista.
                Control corpo = Trova(m.panelMainDock, c => c is ucBodyAction);
                Func<string, ComboBox> lista = n => (ComboBox)corpo.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(corpo);
                Assert.Equal(new object[] { "0", "0", "2", "5" }, new object[] { lista("cmbCluster").SelectedValue, lista("cmbPanel").SelectedValue, lista("cmbZonaStart").SelectedValue, lista("cmbZonaStop").SelectedValue });
                lista("cmbZonaStop").SelectedValue = "7";
                Leave(m);
                var corpoAzione = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G.Action[0].BodyAction;
                Assert.Equal(new[] { 0, 0, 2, 7 }, new[] { (int)corpoAzione.Cluster, (int)corpoAzione.Panel, (int)corpoAzione.FromZone, (int)corpoAzione.ToZone });
                // All clusters with a zone range: the range lists are still filled and the edit is kept.
                azione = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G.Action[0];
                // The cluster becomes 255 while the range set before, 2 to 7, stays in the model.
                azione.BodyAction.Cluster = 255;
                m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G.Action[0] = azione;
                m.AggiungiControl("ucDialer", "", m.A, false);
                Application.DoEvents();
                // corpo is looked up again, because the docked view now has a new ucBodyAction;
                // lista captured the variable corpo, so it reads the new one.
                corpo = Trova(m.panelMainDock, c => c is ucBodyAction);
                Assert.Equal(new object[] { "255", "2", "7" }, new object[] { lista("cmbCluster").SelectedValue, lista("cmbZonaStart").SelectedValue, lista("cmbZonaStop").SelectedValue });
                lista("cmbZonaStop").SelectedValue = "8";
                Leave(m);
                corpoAzione = m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G.Action[0].BodyAction;
                Assert.Equal(new[] { 255, 2, 8 }, new[] { (int)corpoAzione.Cluster, (int)corpoAzione.FromZone, (int)corpoAzione.ToZone });
                // Its phone sends a typed event code: a code that is no number stops the save, and the view says so.
                m._Ram_Globale.LanCluster[0].Nodo[1].Dialer4G.NumTel[0].Tipo = 2;
                // The first phone gets Tipo 2, the case where the view takes the typed event code.
                m.AggiungiControl("ucDialer", "", m.A, false);
                Application.DoEvents();
                corpo = Trova(m.panelMainDock, c => c is ucBodyAction);
                ((TextBox)corpo.GetType().GetField("txtCodiceEventoInviato", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(corpo)).Text = "1A";
                // Cleared just before Leave, so only the save's message counts.
                Messaggi.Clear();
                Leave(m);
                Assert.NotEmpty(Messaggi);

                // The Compact dialer: a credit threshold that is no number still lets the check period through, and the SMS redirect stays.
                Nuova(m, "btnNewCompact");
                // NumSmsRedirect is set only in the model and must still be 3 after the view
                // saves.
                m._Ram_Globale.LanCluster[0].Nodo[1].DialerCompact.Gsm.NumSmsRedirect = 3;
                Open(m, "ucDialerCompact", errors);
                Ctl<TextBox>(m, "txtCreditThreshold").Text = "abc";
                Ctl<NumericUpDown>(m, "nudCreditCheckPeriod").Value = 30;
                Leave(m);
                var gsm = m._Ram_Globale.LanCluster[0].Nodo[1].DialerCompact.Gsm;
                Assert.Equal(30, gsm.CreditCheckPeriod);
                Assert.Equal(3, gsm.NumSmsRedirect);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    }
}
