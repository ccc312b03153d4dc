using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;

namespace PanelAnchise.Tests
{
    /// <summary>The start: FormMain as Program.Main runs it, the login, the toolbar commands, the settings.</summary>
    public class StartTests
    {
        [Fact]
        public void StartRefusesAWrongPasswordLogsInAndDocksThePlantView() => NelDominio(AccessoEVistaImpianto);

        [Fact]
        public void SettingsSavedByTheDialogAreThereAtTheNextStart() => NelDominio(ImpostazioniAlRiavvio);

        [Fact]
        public void EveryMenuCommandHasAButtonThatReachesIt() => NelDominio(ComandiDaiPulsanti);

        /// <summary>
        /// Board names in two lists of a MAX: a PSU output in the zone assignment table is described
        /// as a PSU ("Alimentatore", not the 16 I/O board's name), and an extinguishing output in a
        /// group's output list starts with its board, as the board's inputs do.
        /// </summary>
        [Fact]
        public void ZoneAndGroupListsNameThePsuAndExtinguishingBoards()
        {
            var errors = new List<string>();
            ViewTests.InMain(m =>
            {
                ViewTests.Nuova(m, "btnNewMax");
                m.AggiungiModuloCanInPosition(0, 0, 0);   // a PSU board and an extinguishing board, as the panel view adds them
                m.AggiungiModuloCanInPosition(7, 0, 1);
                ViewTests.Open(m, "ucAssegnaZone", errors);
                ViewTests.Clic(ViewTests.Ctl<Button>(m, "btnPointAll"));
                var tabella = ViewTests.Ctl<DataGridView>(m, "dgZone");
                if (!tabella.Visible) ViewTests.Clic(ViewTests.Ctl<Button>(m, "btnChangeModeView"));
                var psu = tabella.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Index"].Value.ToString().StartsWith("Alimentatore 01"));
                Assert.StartsWith("Alimentatore ", psu.Cells["Descrizione"].Value.ToString());
                ViewTests.Leave(m);

                m._Ram_Globale.LanCluster[0].Nodo[1].MyGrupList[0].GroupOUT.Add(new AnchiseGeneral.T_GroupList_OUT { A_panel_OUT = 1, A_tipo_OUT = 27 });
                ViewTests.Open(m, "ucGruppi", errors);
                ViewTests.Ctl<ListView>(m, "listGroup").Items[0].Selected = true;
                Assert.Equal("Modulo estinzione 1 blocco", ViewTests.Ctl<ListView>(m, "listPuntOut").Items[0].Text.Trim());

                // A PSU that would land past cabinet 3 is refused and its entry stays free.
                var alimentatori = m._Ram_Globale.LanCluster[0].Nodo[1].PSUModule;
                alimentatori[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                alimentatori[0].BoardCfg.SLot = 3;
                for (int i = 1; i < 4; i++) alimentatori[i].BoardCfg.BoardCfg_Flags.Enrolled = 0;
                m.AggiungiModuloCanInPosition(0, 3, 0);
                Assert.False(AnchiseFunction.IsBitSet(alimentatori[1].BoardCfg.BoardCfg_Flags.Enrolled, 0));
            });
            errors.AddRange(ViewTests.Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        static void AccessoEVistaImpianto()
        {
            ComeUtente(
                (m => Aperta<FormLogin>() != null, m => Accedi("admin", "sbagliata")),
                (m => Aperta<FormDialogMessage>() != null, m =>
                {
                    Assert.True(Aperta<FormLogin>() != null && !m.LoginOk);
                    Clic(Aperta<FormDialogMessage>(), "btnOk");
                }),
                (m => Aperta<FormDialogMessage>() == null, m => Accedi("admin", "admin")),
                (m => Agganciata(m) == "ucImpianto", m =>
                {
                    Assert.True(m.LoginOk);
                    Assert.IsType<ucImpianto>(m.panelMainDock.Controls[0]);
                    Assert.Contains("1.0.0.0", m.Text);
                    Assert.Equal("Nessuna soluzione", m.lblLocation.Text);
                    Clic(m, "_User");
                }),
                (m => Agganciata(m) == "ucUsers", m => m.Close()));
        }

        static void ImpostazioniAlRiavvio()
        {
            string intestazione = "Impianto " + DateTime.Now.Ticks, vecchia = null;
            ComeUtente(
                (m => Aperta<FormLogin>() != null, m => Accedi("admin", "admin")),
                (m => Agganciata(m) == "ucImpianto", m => { vecchia = m._Ram_Globale.Report_Int.Int1; Clic(m, "_Setting"); }),
                (m => Aperta<FormSetting>() != null, m =>
                {
                    Form f = Aperta<FormSetting>();
                    f.Controls.Find("txtInt1", true)[0].Text = intestazione;
                    ((CheckBox)f.Controls.Find("ckbRequestSaveDB", true)[0]).Checked = true;
                    f.Controls.Find("txtTimeOutSerial", true)[0].Text = "";     // an empty timeout box: the other settings are saved all the same
                    Clic(f, "btnOk");
                }),
                (m => Aperta<FormSetting>() == null && Agganciata(m) == "ucImpianto", m => m.Close()));

            ComeUtente(
                (m => Aperta<FormLogin>() != null, m => Accedi("admin", "admin")),
                (m => Agganciata(m) == "ucImpianto", m =>
                {
                    Assert.Equal(intestazione, m._Ram_Globale.Report_Int.Int1);
                    Assert.Equal("1", m._Ram_Globale.RequestSaveDB);
                    Clic(m, "_Setting");
                }),
                // Back as the shipped database has it, through the same dialog.
                (m => Aperta<FormSetting>() != null, m =>
                {
                    Form f = Aperta<FormSetting>();
                    f.Controls.Find("txtInt1", true)[0].Text = vecchia;
                    ((CheckBox)f.Controls.Find("ckbRequestSaveDB", true)[0]).Checked = false;
                    Clic(f, "btnOk");
                }),
                (m => Aperta<FormSetting>() == null && Agganciata(m) == "ucImpianto", m => m.Close()));
        }

        /// <summary>
        /// Every button that hands its command to switchComandMenu, checked by its Click handler:
        /// the toolbar of each view (btn_Click sends the Name), the plant view's buttons and the
        /// solution, database and report dialogs (their Tag). The login button is clicked.
        /// </summary>
        static void ComandiDaiPulsanti()
        {
            const BindingFlags np = BindingFlags.NonPublic | BindingFlags.Instance;
            var casi = Letterali(typeof(FormMain).GetMethod("switchComandMenu")).Where(c => c.StartsWith("_")).ToList();
            var raggiunti = new HashSet<string>();
            // Shown windows: only the buttons the user sees; the dialogs are only built.
            void Pulsanti(Control c, string gestore, bool perNome)
            {
                foreach (Button b in Tutti(c).OfType<Button>())
                    if ((b.Visible || !c.Visible) && Gestori(b).Any(m => m.Name == gestore))
                    {
                        string comando = perNome ? b.Name : b.Tag?.ToString();
                        Assert.True(casi.Contains(comando), b.Name + " sends " + comando);
                        raggiunti.Add(comando);
                    }
            }
            ComeUtente(
                (m => Aperta<FormLogin>() != null, m => Accedi("admin", "admin")),
                (m => Agganciata(m) == "ucImpianto", m =>
                {
                    MethodInfo menu = typeof(FormMain).GetMethod("ImpostaMenu", np);
                    foreach (string vista in Letterali(menu).Where(v => v.StartsWith("uc")).Concat(new[] { "ucImpianto" }))
                    {
                        menu.Invoke(m, new object[] { vista });
                        Pulsanti(m.Controls.Find("panelButtonMenu", true)[0], "btn_Click", true);
                    }
                    Pulsanti(m.panelMainDock, "btnCommand_Click", false);
                    var ram = m._Ram_Globale;
                    foreach (Form d in new Form[] { new FormDialogSolution(ref ram, m._DatiGlobali, "_soluzione"),
                        new FormDialogSolution(ref ram, m._DatiGlobali, "_database"), new FormDialogReport(ref ram, m._DatiGlobali) })
                        using (d) Pulsanti(d, "btnOk_Click", false);
                    // _ChangeUser comes from the login button, clicked below; _Close and
                    // _OpenWTandUpdate have no button in the program.
                    Assert.Equal(new[] { "_ChangeUser", "_Close", "_OpenWTandUpdate" }, casi.Except(raggiunti).OrderBy(c => c));
                    Clic(m, "btnLogin");
                }),
                (m => Aperta<FormLogin>() != null, m => Accedi("admin", "admin")),
                (m => Aperta<FormLogin>() == null && m.LoginOk, m => m.Close()));
        }

        static IEnumerable<Control> Tutti(Control c) => c.Controls.Cast<Control>().SelectMany(f => new[] { f }.Concat(Tutti(f)));

        /// <summary>Methods on a control's Click event (the key is ClickEvent in Mono, EventClick in .NET).</summary>
        static IEnumerable<MethodInfo> Gestori(Control c)
        {
            const BindingFlags nps = BindingFlags.NonPublic | BindingFlags.Static;
            object chiave = (typeof(Control).GetField("ClickEvent", nps) ?? typeof(Control).GetField("EventClick", nps)).GetValue(null);
            var eventi = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            return eventi[chiave]?.GetInvocationList().Select(d => d.Method) ?? Enumerable.Empty<MethodInfo>();
        }

        /// <summary>The string literals of a method (ldstr in its IL): a string switch's case labels.</summary>
        static IEnumerable<string> Letterali(MethodInfo metodo)
        {
            byte[] il = metodo.GetMethodBody().GetILAsByteArray();
            for (int i = 0; i + 4 < il.Length; i++)
                if (il[i] == 0x72 && il[i + 4] == 0x70)
                {
                    yield return metodo.Module.ResolveString(BitConverter.ToInt32(il, i + 1));
                    i += 4;
                }
        }

        /// <summary>
        /// Runs a test in a new application domain, which has no entry assembly: there the program's
        /// Application.ProductVersion is its own, as when it runs, and not the test runner's; dati is there
        /// under the name "dati".
        /// </summary>
        internal static void NelDominio(CrossAppDomainDelegate test, object dati = null)
        {
            // Not unloaded: Mono can crash later in the run when a domain that ran WinForms is unloaded.
            AppDomain d = AppDomain.CreateDomain("PanelAnchise", null, AppDomain.CurrentDomain.SetupInformation);
            d.SetData("dati", dati);
            d.DoCallBack(test);
        }

        static string Agganciata(FormMain m) => m.panelMainDock.Tag as string;

        static T Aperta<T>() where T : Form => Application.OpenForms.OfType<T>().LastOrDefault();

        static void Clic(Form f, string nome) => ((Button)f.Controls.Find(nome, true)[0]).PerformClick();

        static void Accedi(string utente, string password)
        {
            Form login = Aperta<FormLogin>();
            login.Controls.Find("txtUser", true)[0].Text = utente;
            login.Controls.Find("txtPwd", true)[0].Text = password;
            Clic(login, "btnOk");
        }

        /// <summary>
        /// Runs FormMain on an STA thread as Program.Main does. A timer on that thread plays the user:
        /// each tick answers an open save prompt with No and, when the next step's condition holds,
        /// does that step (modal dialogs keep the timer ticking). A failure closes every window.
        /// </summary>
        static void ComeUtente(params (Func<FormMain, bool> quando, Action<FormMain> fai)[] passi)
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
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                            if (f.GetType().Name == "MessageBoxForm")
                                f.Controls.OfType<Button>().OrderBy(b => b.DialogResult != DialogResult.No).FirstOrDefault()?.PerformClick();
                        if (main == null || errore != null || inCorso || i >= passi.Length || !passi[i].quando(main)) return;
                        // Posted, not run in the tick: Mono fires no tick while a tick handler
                        // waits in a modal dialog.
                        var passo = passi[i++];
                        inCorso = true;
                        main.BeginInvoke((Action)(() =>
                        {
                            inCorso = false;
                            try { passo.fai(main); }
                            catch (Exception ex)
                            {
                                errore = ex;
                                foreach (Form f in Application.OpenForms.Cast<Form>().Reverse().ToList()) f.Close();
                            }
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
            // Plain exceptions: the test's own do not cross back from its application domain.
            if (!t.Join(120000)) throw new Exception("the main window did not close");
            if (errore != null) throw new Exception(errore.ToString());
        }
    }
}
