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
        static DialogResult answer = DialogResult.Yes;

        // Starts FormMain on an STA thread as Program.Main does, logs in as admin and runs job once the window is shown.
        static void WithMain(Action<FormMain> job)
        {
            Exception err = null;
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 150 };
                timer.Tick += (s, e) => Answer();
                timer.Start();
                var main = new FormMain();
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    try { answer = DialogResult.Yes; job(main); }
                    catch (Exception ex) { err = ex; }
                    answer = DialogResult.No;
                    main.Close();
                }));
                Application.Run(main);
                timer.Dispose();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            user = null;
            if (err != null) throw new Exception(err.ToString(), err);
        }

        static void Answer()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (f is FormLogin)
                {
                    Find<TextBox>(f, "txtUser").Text = "admin";
                    Find<TextBox>(f, "txtPwd").Text = "admin";
                    Later(f, Find<Button>(f, "btnOk").PerformClick);
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    var bs = All(f).OfType<Button>().ToList();
                    Later(f, (bs.FirstOrDefault(b => b.Text.Replace("&", "") == answer.ToString()) ?? bs[0]).PerformClick);
                }
                else if (!(f is FormMain) && user != null)
                {
                    var u = user;
                    user = null;
                    Later(f, () => { if (!u(f)) user = u; });
                }
            }
        }

        // Acts once the timer's tick has returned, so that a dialog opened by the action is answered too.
        static void Later(Form f, Action a) { try { f.BeginInvoke(a); } catch (InvalidOperationException) { } }

        static T Find<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }
        static void Click(Control c) { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }); }

        // Menu File > New, then the picture of the family in the model choice.
        static void NewSolution(FormMain main, string family)
        {
            main.ModalitaIAS = family == "_ULTRA";
            main.switchComandMenu("_New");
            Click(All(main.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == family));
        }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        // Save (or Save as new) with the given description, through the save panel's OK.
        static int Save(FormMain main, string descrizione, bool asNew)
        {
            user = f =>
            {
                var uc = f.Controls.Find("ucSolutionSave", true);
                if (uc.Length == 0) return false;
                All(uc[0]).OfType<TextBox>().ElementAt(1).Text = descrizione;
                Find<Button>(uc[0], "btnOk").PerformClick();
                return true;
            };
            main.switchComandMenu(asNew ? "_SaveNew" : "_Save");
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
            Assert.True(r.LanCluster[0].IsPresente && n.IsPresente);
            Assert.Equal(modello, n.MODELLO);
            Assert.Equal("C" + tag, r.LanCluster[0].Label);
            Assert.Equal("Z" + tag, n.Zone[3].Label);
            Assert.Equal("G" + tag, n.Gruppi[2].Label);
            Assert.Equal("L" + tag, n.LoopModulePrg[0].LoopPrg[1].Label);
        }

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
                main.switchComandMenu("_New");
                Open(main, id);
                Assert.Equal(id, main._Ram_Globale.Soluzione.ID_SOLUZIONE);
                Assert.Equal("Sol" + family, main._Ram_Globale.Soluzione.DESCRIZIONE);
                AssertModel(main._Ram_Globale, family, modello);
            });
        }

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
                Assert.Equal(id, Save(main, "Own", false));
                Assert.True(System.IO.File.Exists(OwnFile(id)));
                main.switchComandMenu("_New");
                Open(main, id);
                Assert.Equal(id + "_SOLUTION", main._Ram_Globale.Soluzione.NOME_FILE);
                Assert.Equal("Zown2", main._Ram_Globale.LanCluster[0].Nodo[1].Zone[3].Label);
                main._Ram_Globale.LanCluster[0].Nodo[1].Zone[3].Label = "Zown";
                AssertModel(main._Ram_Globale, "own", "PRAESIDIA");
            });
        }
    }
}
