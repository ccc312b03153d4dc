/*
 * End-to-end tests of the solution and user jobs, run in the real FormMain on its own STA thread.
 * A WinForms timer polls the open forms. It logs in as admin, answers message boxes with the
 * button named by `answer`, and hands the next other visible dialog to the `user` callback. A test
 * sets `user` before the menu command that opens a modal dialog; when the callback returns false
 * it stays pending for a later form. Helpers combine these steps into File-menu jobs (new, save,
 * open, delete, export, backup, restore, import) and user-list edits. Exceptions from the job or
 * from a callback are carried back to the test thread and rethrown.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The solution jobs of the File and Database menus, run in FormMain behind the login, and the users.</summary>
    public class SolutionTests
    {
        // What the user does in the next modal form that is not a message box (null: nothing).
        static Func<Form, bool> user;
        /// <summary>
        /// Yes while a job runs, switched to No just before the main window closes.
        /// </summary>
        static DialogResult answer = DialogResult.Yes;
        /// <summary>
        /// Set when a `user` callback throws on the UI thread; WithMain rethrows it once the thread
        /// has ended.
        /// </summary>
        static Exception fault;

        // Starts FormMain on an STA thread as Program.Main does, logs in as admin and runs job once the window is shown.
        static void WithMain(Action<FormMain> job)
        {
            // Written on the UI thread and read only after Join.
            Exception err = null;
            var t = new Thread(() =>
            {
                // Created on the STA thread before Application.Run, so its ticks keep arriving
                // inside modal dialog loops, which also pump messages.
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                var main = new FormMain();
                // Posting the job with BeginInvoke runs it only after the Shown handlers have
                // returned.
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    try { answer = DialogResult.Yes; job(main); }
                    catch (Exception ex) { err = ex; }
                    // Any question raised while closing is answered No.
                    answer = DialogResult.No;
                    main.Close();
                }));
                Application.Run(main);
                timer.Dispose();
            });
            // WinForms and its common dialogs need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            user = null;
            // An exception from the job takes priority over one recorded from a callback.
            err = err ?? fault;
            fault = null;
            // The inner exception's full text goes into the message so the UI-thread stack trace
            // is kept.
            if (err != null) throw new Exception(err.ToString(), err);
        }

        /// <summary>
        /// Runs on every tick; it posts its clicks rather than making them, so each tick returns at
        /// once.
        /// </summary>
        static void Answer()
        {
            // Newest first: the user acts in the dialog on top.
            foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                // Filled in again on every tick while the login form stays open.
                if (f is FormLogin)
                {
                    Find<TextBox>(f, "txtUser").Text = "admin";
                    Find<TextBox>(f, "txtPwd").Text = "admin";
                    Later(f, Find<Button>(f, "btnOk").PerformClick);
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    // The button whose text, with the '&' mnemonic removed, equals the answer's
                    // name (e.g. "Yes"); the first button if none matches.
                    var bs = All(f).OfType<Button>().ToList();
                    Later(f, (bs.FirstOrDefault(b => b.Text.Replace("&", "") == answer.ToString()) ?? bs[0]).PerformClick);
                }
                else if (!(f is FormMain) && f.Visible && user != null)
                {
                    // Cleared before posting so later ticks do not hand the same callback to
                    // another form. If the callback returns false, it is put back for the next
                    // form.
                    var u = user;
                    user = null;
                    Later(f, () =>
                    {
                        try { if (!u(f)) user = u; }
                        catch (Exception ex) { fault = ex; f.Close(); }
                    });
                }
            }
        }

        // Acts once the timer's tick has returned, so that a dialog opened by the action is answered too.
        static bool Later(Form f, Action a) { try { f.BeginInvoke(a); } catch (InvalidOperationException) { } return true; }

        /// <summary>
        /// Searches all descendants and takes the first match; throws when none is found.
        /// </summary>
        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }
        /// <summary>
        /// PictureBox has no PerformClick, so its protected OnClick is invoked through reflection.
        /// </summary>
        static void Click(Control c) { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }); }

        // Menu File > New, then the picture of the family in the model choice.
        static void NewSolution(FormMain main, string family)
        {
            // Set before the command so the New job sees it; true only for the _ULTRA family.
            main.ModalitaIAS = family == "_ULTRA";
            main.switchComandMenu("_New");
            // The model picture whose Tag equals the family string, e.g. "_MAX".
            Click(All(main.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == family));
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth-first, each parent before its children.
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        // Save (or Save as new) with the given description, through the save panel's OK.
        static int Save(FormMain main, string descrizione, bool asNew)
        {
            // Waits for the form that holds ucSolutionSave. The description goes into that
            // control's second TextBox.
            user = f =>
            {
                var uc = f.Controls.Find("ucSolutionSave", true);
                if (uc.Length == 0) return false;
                All(uc[0]).OfType<TextBox>().ElementAt(1).Text = descrizione;
                Find<Button>(uc[0], "btnOk").PerformClick();
                return true;
            };
            main.switchComandMenu(asNew ? "_SaveNew" : "_Save");
            // Read after the command returns, once the modal save has closed.
            return main._Ram_Globale.Soluzione.ID_SOLUZIONE;
        }

        // Open with the row of solution id chosen in the list.
        static void Open(FormMain main, int id)
        {
            user = f =>
            {
                var uc = f.Controls.Find("ucSolutionLoad", true);
                if (uc.Length == 0) return false;
                var grid = Find<DataGridView>(uc[0], "dgSolutions");
                // The row is matched on its ID_SOLUZIONE cell. CurrentCell is set to the first
                // visible cell because a DataGridView refuses a hidden cell as current.
                var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID_SOLUZIONE"].Value) == id);
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Find<Button>(uc[0], "btnOk").PerformClick();
                return true;
            };
            main.OpenSolution();
        }

        static void SetModel(AnchiseGeneral.Tag_RAM_Globale r, string tag)
        {
            var n = r.LanCluster[0].Nodo[1];
            // Each label gets a prefix (C, Z, G, L) plus the tag, so AssertModel can tell which
            // run wrote it.
            r.LanCluster[0].Label = "C" + tag;
            // as the panel and loop module pages do when the panel and its loop board are added
            r.LanCluster[0].Nodo[1].Panel.Flag.IsPanel = 1;
            r.LanCluster[0].Nodo[1].LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
            n.Zone[3].Label = "Z" + tag;
            n.Gruppi[2].Label = "G" + tag;
            n.LoopModulePrg[0].LoopPrg[1].Label = "L" + tag;
        }

        static void AssertModel(AnchiseGeneral.Tag_RAM_Globale r, string tag, string modello)
        {
            var n = r.LanCluster[0].Nodo[1];
            // Both flags are set by the New job.
            Assert.True(r.LanCluster[0].IsPresente && n.IsPresente);
            Assert.Equal(modello, n.MODELLO);
            Assert.Equal("C" + tag, r.LanCluster[0].Label);
            Assert.Equal("Z" + tag, n.Zone[3].Label);
            Assert.Equal("G" + tag, n.Gruppi[2].Label);
            Assert.Equal("L" + tag, n.LoopModulePrg[0].LoopPrg[1].Label);
        }

        /// <summary>
        /// Each family tag is paired with the model string expected after reopening.
        /// </summary>
        [Theory]
        [InlineData("_MAX", "PRAESIDIA")]
        [InlineData("_COMPACT", "PRAESIDIA-C200xZE")]
        [InlineData("_MICRO", "PRAESIDIA-MICRO")]
        [InlineData("_ULTRA", "PRAESIDIA-ULTRA")]
        public void NewSolutionOfEachFamilySavedOpensAgainWithTheSameModel(string family, string modello)
        {
            WithMain(main =>
            {
                NewSolution(main, family);
                SetModel(main._Ram_Globale, family);
                int id = Save(main, "Sol" + family, false);
                Assert.True(id > 0);
                // New resets the RAM image, so the later Open has to read the stored data back.
                main.switchComandMenu("_New");
                Open(main, id);
                Assert.Equal(id, main._Ram_Globale.Soluzione.ID_SOLUZIONE);
                Assert.Equal("Sol" + family, main._Ram_Globale.Soluzione.DESCRIZIONE);
                AssertModel(main._Ram_Globale, family, modello);
            });
        }

        /// <summary>
        /// For example, id 7 gives Data/7_SOLUTION.mdb under the startup folder.
        /// </summary>
        static string OwnFile(int id) { return Application.StartupPath + "/Data/" + id + "_SOLUTION.mdb"; }

        [Fact]
        public void StoredSolutionSavedAgainGoesToItsOwnFileAndOpensFromIt()
        {
            WithMain(main =>
            {
                NewSolution(main, "_MAX");
                SetModel(main._Ram_Globale, "own");
                int id = Save(main, "Own", false);
                main._Ram_Globale.LanCluster[0].Nodo[1].Zone[3].Label = "Zown2";
                // Saving an already stored solution keeps its id and writes its own file.
                Assert.Equal(id, Save(main, "Own", false));
                Assert.True(System.IO.File.Exists(OwnFile(id)));
                main.switchComandMenu("_New");
                Open(main, id);
                // NOME_FILE holds the file name without its extension.
                Assert.Equal(id + "_SOLUTION", main._Ram_Globale.Soluzione.NOME_FILE);
                Assert.Equal("Zown2", main._Ram_Globale.LanCluster[0].Nodo[1].Zone[3].Label);
                // Restored so the Z-label check in AssertModel matches the "own" tag.
                main._Ram_Globale.LanCluster[0].Nodo[1].Zone[3].Label = "Zown";
                AssertModel(main._Ram_Globale, "own", "PRAESIDIA");
            });
        }

        // The file dialog titled title (Mono's "Save As" or "Open"): types path and confirms.
        static Func<Form, bool> FileDialog(string title, string path)
        {
            return f =>
            {
                // Forms with another title are left alone, and the callback stays pending.
                if (f.Text != title) return false;
                // The file-name box: a plain ComboBox whose text is not a filter such as "(*.".
                All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = path;
                // "Open" for the open dialog, "Save" for every other title.
                All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == (title == "Open" ? "Open" : "Save")).PerformClick();
                return true;
            };
        }

        // Open, the row of solution id, the delete button, Yes, then the list's cancel and the new-solution
        // choice that follows it closed; gives whether the list still holds id after the delete.
        static bool DeleteFromList(FormMain main, int id)
        {
            // Stays true if the callback never runs.
            bool still = true;
            user = f =>
            {
                var uc = f.Controls.Find("ucSolutionLoad", true);
                if (uc.Length == 0) return false;
                var grid = Find<DataGridView>(uc[0], "dgSolutions");
                Func<DataGridViewRow> row = () => grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToInt32(r.Cells["ID_SOLUZIONE"].Value) == id);
                grid.CurrentCell = row().Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Find<Button>(uc[0], "btnElimina").PerformClick();
                // Checked after the delete, while the list is still open.
                still = row() != null;
                // Later always returns true, so this callback succeeds only when g is the
                // FormDialogSolution, which it then closes.
                user = g => g is FormDialogSolution && Later(g, Find<Button>(g, "btnClose").PerformClick);
                Find<Button>(uc[0], "btnCancel").PerformClick();
                return true;
            };
            main.OpenSolution();
            return still;
        }

        [Fact]
        public void ConfirmedDeleteRemovesTheChosenSolutionAfterANewSaveAndAfterOpeningFromTheDefaultDatabase()
        {
            WithMain(main =>
            {
                NewSolution(main, "_MAX");
                int first = Save(main, "Del1", false);
                NewSolution(main, "_MAX");
                int second = Save(main, "Del2", false);
                // False means the row is gone from the list.
                Assert.False(DeleteFromList(main, first));
                Open(main, second);
                // An empty NOME_FILE marks a solution opened from the default database.
                Assert.Equal("", main._Ram_Globale.Soluzione.NOME_FILE);
                Assert.False(DeleteFromList(main, second));
            });
        }

        // A click on a visible, enabled button of the program.
        static void Press(Control c, string name)
        {
            var b = Find<Button>(c, name);
            // The button name is the failure message.
            Assert.True(b.Visible && b.Enabled, name);
            b.PerformClick();
        }

        [Fact]
        public void EventPrioritiesOfAMaxSurviveSaveAndOpenFromTheDefaultDatabaseAndFromItsOwnFile()
        {
            WithMain(main =>
            {
                NewSolution(main, "_MAX");
                Press(main.panelMainDock, "btnUpCase_0");
                Press(main.panelMainDock, "btnFiltriEventi");
                int moved = -1;
                user = f =>
                {
                    if (!(f is FormEventPriority)) return false;
                    var rows = Find<DataGridView>(f, "dgEvent").Rows;
                    // The event number in the second row's first cell is the entry being moved.
                    // Selecting only that row before OK applies the change to it.
                    moved = Convert.ToInt32(rows[1].Cells[0].Value);
                    rows[0].Selected = false;
                    rows[1].Selected = true;
                    Find<Button>(f, "btnOk").PerformClick();
                    Find<Button>(f, "btnClose").PerformClick();
                    return true;
                };
                Press(main.panelMainDock, "btnEvenPriority");
                var edited = (byte[])main._Ram_Globale.LanCluster[0].Nodo[1].Panel.ActiveEvtPriority.Clone();
                // After the edit, that event's priority must be 11.
                Assert.Equal(11, edited[moved]);
                int id = Save(main, "Priorities", false);
                main.switchComandMenu("_New");
                Open(main, id);
                Assert.Equal(edited, main._Ram_Globale.LanCluster[0].Nodo[1].Panel.ActiveEvtPriority);
                // The second save of a stored solution goes to its own file. The reopen below then
                // checks NOME_FILE and the priorities again.
                Save(main, "Priorities", false);
                main.switchComandMenu("_New");
                Open(main, id);
                Assert.Equal(id + "_SOLUTION", main._Ram_Globale.Soluzione.NOME_FILE);
                Assert.Equal(edited, main._Ram_Globale.LanCluster[0].Nodo[1].Panel.ActiveEvtPriority);
            });
        }

        // The next FormAddObject: picks the item of its list and confirms.
        static Func<Form, bool> AddObject(int item)
        {
            return f =>
            {
                if (!(f is FormAddObject)) return false;
                Find<ListView>(f, "lswObject").Items[item].Selected = true;
                Find<Button>(f, "btnOk").PerformClick();
                return true;
            };
        }

        static string[] Labels(FormMain main)
        {
            // The first loop of the first loop module; Labels returns the labels of devices 1 and
            // 2.
            var loop = main._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0];
            return new[] { loop.Device[1].CommonLinePrg.Label, loop.Device[2].CommonLinePrg.Label };
        }

        [Fact]
        public void LoopLabelsImportedFromTheToolbarAndFromTheViewSurviveLeavingItAndSaving()
        {
            string csv = Temp(".csv");
            // A header row, then rows 001 and 002 with the label in the third ';' field. The
            // trailing empty string ends the file with a newline.
            Action<string, string> write = (a, b) => System.IO.File.WriteAllText(csv, string.Join(Environment.NewLine,
                "LOGIC ADDRRESS;SERIAL NUMBER;DESCRIPTION;MAX LEN 19 CHAR;", "001;;" + a + ";MAX LEN 19 CHAR;", "002;;" + b + ";MAX LEN 19 CHAR;", ""));
            try
            {
                WithMain(main =>
                {
                    NewSolution(main, "_MAX");
                    // Each `user` assignment answers only the next FormAddObject.
                    user = AddObject(1);    // a loop board in the panel's first slot
                    Press(main.panelMainDock, "btnBord1_0");
                    Press(main.panelMainDock, "btnBord1_0");
                    Press(main.panelMainDock, "btnEditLoop1");
                    // Two devices are added, each one choosing the first item of the list.
                    for (int i = 0; i < 2; i++)
                    {
                        user = AddObject(0);
                        Press(main, "_Aggiungi");
                    }
                    // The first device chosen by a click on its label.
                    var grid = Find<DataGridView>(main.panelMainDock, "dgDevice");
                    grid.ClearSelection();
                    // Column 1 holds the label, which makes row 0 the current device.
                    grid.CurrentCell = grid.Rows[0].Cells[1];
                    write("Ingresso", "Scala");
                    user = FileDialog("Open", csv);
                    Press(main, "_ImportLabel");
                    // The imported label appears both in the grid cell and in the txtLabel editor.
                    Assert.Equal(new[] { "Ingresso", "Ingresso" }, new[] { Convert.ToString(grid.Rows[0].Cells[1].Value), Find<TextBox>(main.panelMainDock, "txtLabel").Text });
                    Press(main, "btnIndietro");
                    // After leaving the view, both devices hold the labels from the file.
                    Assert.Equal(new[] { "Ingresso", "Scala" }, Labels(main));

                    Press(main.panelMainDock, "btnEditLoop1");
                    grid = Find<DataGridView>(main.panelMainDock, "dgDevice");
                    grid.ClearSelection();
                    grid.CurrentCell = grid.Rows[1].Cells[1];
                    write("Uscita", "Cantina");
                    var open = FileDialog("Open", csv);
                    // After the file dialog, the next callback presses OK on the FormDialogMessage
                    // that this import raises.
                    user = f =>
                    {
                        if (!open(f)) return false;
                        user = g => g is FormDialogMessage && Later(g, Find<Button>(g, "btnOk").PerformClick);
                        return true;
                    };
                    Press(main.panelMainDock, "btnLabelImport");
                    Press(main, "btnIndietro");
                    // The second import replaced both labels.
                    Assert.Equal(new[] { "Uscita", "Cantina" }, Labels(main));
                    int id = Save(main, "Labels", false);
                    main.switchComandMenu("_New");
                    Open(main, id);
                    Assert.Equal(new[] { "Uscita", "Cantina" }, Labels(main));
                });
            }
            finally { System.IO.File.Delete(csv); }
        }

        /// <summary>
        /// Clock ticks make each name distinct between calls.
        /// </summary>
        static string Temp(string ext) { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sol" + DateTime.Now.Ticks + ext); }

        [Fact]
        public void SolutionExportedAndDatabaseBackedUpAreBackAfterDeleteByRestoreAndImport()
        {
            string bck = Temp(".bck"), zip = Temp(".zip");
            try
            {
                WithMain(main =>
                {
                    NewSolution(main, "_COMPACT");
                    SetModel(main._Ram_Globale, "bck");
                    // A compact-only field, checked after restore to show that deeper data
                    // survives.
                    main._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.ModuleOnly.MissingConfirmationTests = 3;
                    int id = Save(main, "Bck", false);
                    user = FileDialog("Save As", bck);
                    main.switchComandMenu("_ExportSolution");
                    Assert.True(System.IO.File.Exists(bck) && System.IO.File.Exists(OwnFile(id)));
                    user = FileDialog("Save As", zip);
                    main.switchComandMenu("_BackupDB");
                    using (var z = Ionic.Zip.ZipFile.Read(zip))
                        Assert.Equal(2, z.EntryFileNames.Count(n => n == "DB.mdb" || n == id + "_SOLUTION.mdb"));
                    Assert.False(DeleteFromList(main, id));
                    // Deleting the solution also removes its own file.
                    Assert.False(System.IO.File.Exists(OwnFile(id)));
                    user = FileDialog("Open", zip);
                    main.switchComandMenu("_RestoreDB");
                    // The restore brings the own file back from the zip.
                    Assert.True(System.IO.File.Exists(OwnFile(id)));
                    main.switchComandMenu("_New");
                    Open(main, id);
                    AssertModel(main._Ram_Globale, "bck", "PRAESIDIA-C200xZE");
                    Assert.Equal(3, main._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.ModuleOnly.MissingConfirmationTests);
                    main.switchComandMenu("_New");
                    user = FileDialog("Open", bck);
                    main.switchComandMenu("_ImportSolution");
                    // An imported solution is not stored, so its id is -1.
                    Assert.Equal(-1, main._Ram_Globale.Soluzione.ID_SOLUZIONE);
                    AssertModel(main._Ram_Globale, "bck", "PRAESIDIA-C200xZE");
                });
            }
            finally
            {
                System.IO.File.Delete(bck);
                System.IO.File.Delete(zip);
                // Also removes a folder named after the zip without its extension, if one is left.
                if (System.IO.Directory.Exists(zip.Substring(0, zip.Length - 4))) System.IO.Directory.Delete(zip.Substring(0, zip.Length - 4), true);
            }
        }

        // A click in the user list of ucUsers on the item tagged tag (the "new user" item is tagged "_new").
        static void Pick(Control uc, string tag)
        {
            var lw = Find<ListView>(uc, "lwUser");
            // Cleared first so that only the picked item ends up selected.
            lw.SelectedItems.Clear();
            lw.Items.Cast<ListViewItem>().First(i => (string)i.Tag == tag).Selected = true;
        }

        // Menu User, "new user", then the new entry, typed in as the user does; gives its slot.
        static int AddUser(FormMain main, string name, string pwd, string level, string pin)
        {
            main.switchComandMenu("_User");
            var uc = main.panelMainDock.Controls.Find("ucUsers", true)[0];
            var lw = Find<ListView>(uc, "lwUser");
            var before = lw.Items.Cast<ListViewItem>().Select(i => (string)i.Tag).ToList();
            Pick(uc, "_new");
            // The new slot is the one tag that was not in the list before "new user".
            string slot = lw.Items.Cast<ListViewItem>().Select(i => (string)i.Tag).First(t => !before.Contains(t));
            Pick(uc, slot);
            Find<TextBox>(uc, "txtUsername").Text = name;
            Find<TextBox>(uc, "txtPassword").Text = pwd;
            Find<ComboBox>(uc, "cmbLevel").SelectedValue = level;
            Find<TextBox>(uc, "txtDigit").Text = pin;
            // Leaving the view stores the edits, as the next start shows.
            main.btnIndietro_Click(null, EventArgs.Empty);
            return int.Parse(slot);
        }

        [Fact]
        public void UsersAddedChangedAndDeletedInTheUserViewAreThereAtTheNextStart()
        {
            // Slots are kept across three separate program starts.
            int a = -1, b = -1;
            WithMain(main =>
            {
                a = AddUser(main, "Tecnico", "pa", "MN", "11111");
                b = AddUser(main, "Ospite", "pb", "UB", "22222");
            });
            WithMain(main =>
            {
                var u = main._Ram_Globale.User;
                Assert.True(u[a].isPresent && u[b].isPresent);
                Assert.Equal(new[] { "Tecnico", "pa", "MN", "11111" }, new[] { u[a].Username, u[a].Password, u[a].LVLUSER, u[a].Pin_Panel });
                Assert.Equal("Ospite", u[b].Username);
                main.switchComandMenu("_User");
                var uc = main.panelMainDock.Controls.Find("ucUsers", true)[0];
                Pick(uc, a.ToString());
                // Changed in the editor, then saved on leaving the view.
                Find<TextBox>(uc, "txtUsername").Text = "Tecnico2";
                Pick(uc, b.ToString());
                // Deletes b, which is the selected user at this point.
                main.switchComandMenu("_Delete");
                main.btnIndietro_Click(null, EventArgs.Empty);
            });
            WithMain(main =>
            {
                var u = main._Ram_Globale.User;
                Assert.Equal("Tecnico2", u[a].Username);
                Assert.False(u[b].isPresent);
                main.switchComandMenu("_User");
                Pick(main.panelMainDock.Controls.Find("ucUsers", true)[0], a.ToString());
                // Removes the remaining test user so later runs start from the same list.
                main.switchComandMenu("_Delete");
            });
        }
    }
}
