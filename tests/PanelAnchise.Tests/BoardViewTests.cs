/*
 * Tests that settings on board, extinguishing, output, mimic, LED, Hornet, loop-load and group
 * views reach the model `m._Ram_Globale` or come back from it. Each test puts values in the model
 * or in a view's controls, passes through the view with `Open` and `Leave`, and then reads the
 * model. Mismatches go into an error list through `Atteso` and `Uscite` rather than stopping the
 * test. The entries of `Thrown` are added after `InMain` returns, and a single assertion at the
 * end reports every problem together. One test saves the solution, opens it again by its id and
 * repeats the checks on the reopened model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PanelAnchise;
using Xunit;
using static PanelAnchise.Tests.ViewTests;

namespace PanelAnchise.Tests
{
    /// <summary>Board, output, extinguishing and mimic views: each shows the stored setting and an edit reaches _Ram_Globale.</summary>
    public class BoardViewTests
    {
        /// <summary>
        /// Records a mismatch without failing at once, so one run lists every wrong field. The
        /// message starts with `ViewTests.current`, for example "save and open LevelByExt: 0".
        /// </summary>
        static void Atteso(List<string> errors, int atteso, int valore, string cosa)
        {
            if (valore != atteso) errors.Add(ViewTests.current + " " + cosa + ": " + valore);
        }

        [Fact]
        public void ExtinguishingAndTerminalSettingsSurviveTheirViews()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                m.AggiungiModuloCanInPosition(7, 0, 0);   // an extinguishing board, as the panel view adds it
                m._Ram_Globale.LanCluster[0].Nodo[1].Extinguish[0].ModuleOnly.Flag.LocalStopMode = 2;
                // Zone 8 is extinguished; the four lines of NAC modules 1 and 2 sit in it.
                m._Ram_Globale.LanCluster[0].Nodo[1].Extinguish[0].PanelModule.ZoneToExt[0].Zona = 7;
                m._Ram_Globale.LanCluster[0].Nodo[1].Extinguish[0].PanelModule.ZoneToExt[0].Number = 1;
                for (int modulo = 0; modulo < 2; modulo++)
                {
                    m._Ram_Globale.LanCluster[0].Nodo[1].NacsModule[modulo].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                    for (int linea = 0; linea < 4; linea++)
                    {
                        m._Ram_Globale.LanCluster[0].Nodo[1].NacsModule[modulo].NacPrg[linea].CommonLinePrg.Zona = 7;
                        m._Ram_Globale.LanCluster[0].Nodo[1].NacsModule[modulo].NacPrg[linea].CommonLinePrg.Mode = 0;
                    }
                }
                Open(m, "ucEstinzione", errors);
                Clic(Trova(m.panelMainDock, c => c is PictureBox && "2".Equals(Convert.ToString(c.Tag))));   // the local stop input
                // `Convert.ToInt32(null)` gives 0, so `?? -1` keeps a combo with nothing selected
                // from passing as the value 0.
                Atteso(errors, 2, Convert.ToInt32(Ctl<ComboBox>(m, "cmbLocalStopMode").SelectedValue ?? -1), "local stop mode shown");
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].Extinguish[0].ModuleOnly.Flag.LocalStopMode, "LocalStopMode");
                // Each NAC line is its module's block (32, 33) and its line as the point.
                var nac = m._Ram_Globale.LanCluster[0].Nodo[1].Extinguish[0].ModuleOnly.PointToZoneExt
                    .Where(p => p.Zona == 7 && p.Block >= 32 && p.Block < 64).Select(p => p.Block * 10 + p.Point).OrderBy(x => x);
                // The eight expected codes are the two NAC modules (blocks 32 and 33) times their
                // four lines (points 0 to 3).
                Assert.Equal(new[] { 320, 321, 322, 323, 330, 331, 332, 333 }, nac);

                Open(m, "ucBess", errors);
                Ctl<ComboBox>(m, "cmbLvByExt").SelectedValue = "2";
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].BessPrg[0].PanelOnly.LevelByExt, "LevelByExt");

                // The compact board is set only in the model. Opening and leaving its view with no
                // edit must leave `LevelByExt` at 2.
                Nuova(m, "btnNewCompact");
                m._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.PanelOnly.LevelByExt = 2;
                Open(m, "ucEstinzioneCompact", errors);
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.PanelOnly.LevelByExt, "LevelByExt");

                // The micro view writes the same `ExtinguishCompact.PanelOnly.LevelByExt` field
                // that the compact check above reads.
                Nuova(m, "btnMicro");
                Open(m, "ucEstinzioneMicro", errors);
                Ctl<ComboBox>(m, "cmbLvByExt").SelectedValue = "2";
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.PanelOnly.LevelByExt, "LevelByExt");

                // `PreactiveMode` is set before the view opens and is not touched in it. Editing
                // only the label must not reset it.
                m._Ram_Globale.LanCluster[0].Nodo[1].TerminalPrg[0].CommonLinePrg.Flags.PreactiveMode = 2;
                Open(m, "ucTerminaliPrg", errors);
                Ctl<TextBox>(m, "txtLabel").Text = "Porta nord";
                Leave(m);
                Assert.Equal("Porta nord", m._Ram_Globale.LanCluster[0].Nodo[1].TerminalPrg[0].CommonLinePrg.Label);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].TerminalPrg[0].CommonLinePrg.Flags.PreactiveMode, "PreactiveMode");
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        /// <summary>
        /// The order of these views sets the order of the label edits below. Each name also forms
        /// the key "Uscita " plus the name in `Uscite`.
        /// </summary>
        static readonly string[] Schede = { "ucNac", "ucRele", "ucIO16", "ucPsu" };

        /// <summary>The output board, mimic, LED and Hornet edits made below, as found in the model.</summary>
        static List<string> Uscite(AnchiseGeneral.Tag_RAM_Globale r)
        {
            var nodo = r.LanCluster[0].Nodo[1];
            var trovati = new Dictionary<string, object>
            {
                { "Uscita ucNac", nodo.NacsModule[0].NacPrg[0].CommonLinePrg.Label },
                { "Uscita ucRele", nodo.RelayModule[0].RelePrg[0].Label },
                { "Uscita ucIO16", nodo.IOModule16[0].LinePrg[0].Label },
                { "Uscita ucPsu", nodo.PSUModule[0].NacPrg[0].CommonLinePrg.Label },
                { "mimic input function 3", nodo.MimicPrg[0].MimicInputPrg[0].Function },
                { "mimic output register 150", nodo.MimicPrg[0].MimicOutput[0].BmsRegister },
                { "LED panel 3", nodo.LedModule[0].LedPrg[0].BmsPanel },
                { "Hornet presence filter 3", nodo.Hornet.PresenceFilter },
            };
            // Returns only the entries that do not match, as "key: value", so an empty list means
            // every edit is present.
            return trovati.Where(t => !t.Key.EndsWith(" " + t.Value) && t.Key != Convert.ToString(t.Value)).Select(t => t.Key + ": " + t.Value).ToList();
        }

        [Fact]
        public void OutputBoardEditsSurviveSaveAndOpen()
        {
            var errors = new List<string>();
            // The first eight hex digits of a new GUID make the saved description unique to this
            // run.
            string descrizione = "boards6-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                foreach (int scheda in new[] { 0, 2, 4, 5 })   // PSU, NAC, relay and 16 I/O boards, as the panel view adds them
                    m.AggiungiModuloCanInPosition(scheda, 0, (byte)scheda);
                foreach (string v in Schede)
                {
                    Open(m, v, errors);
                    Ctl<TextBox>(m, "txtLabel").Text = "Uscita " + v;
                    Leave(m);
                }

                // Mimic panel: a loop device of the mimic type is linked to mimic board 1, whose button opens it;
                // the input shown first and the first output (zone register 150, its upper half) keep their settings.
                m.AggiungiModuloCanInPosition(1, 0, 6);
                Open(m, "ucLoop", errors);
                m.AggiungiOggetto("ucLoop", "device", "1", 255);
                m._Ram_Globale.LanCluster[0].Nodo[1].LoopModulePrg[0].LoopPrg[0].Device[1].CommonLinePrg.Type = 14;
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicInputPrg[0].Function = 3;
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[0].BmsRegister = 150;
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[0].Mask = 0x40;
                // The view is opened again after the model changes above, so the device grid and
                // mimic combo show the mimic-type device.
                Open(m, "ucLoop", errors);
                var righe = Ctl<DataGridView>(m, "dgDevice");
                righe.ClearSelection();
                // Only the first device row is selected, so the mimic link and `btnMimic` act on
                // it.
                righe.Rows[0].Selected = true;
                var mimic = Ctl<ComboBox>(m, "cmbMimic");
                mimic.SelectedValue = 0;
                // Setting `SelectedValue` in code does not raise `SelectionChangeCommitted`. The
                // protected `OnSelectionChangeCommitted` is called through reflection to raise it
                // as a user pick would.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(mimic, new object[] { EventArgs.Empty });
                Ctl<Button>(m, "btnMimic").PerformClick();
                // The button must have replaced the docked view with `ucMimic`.
                Assert.Equal("ucMimic", m.panelMainDock.Controls[0].Name);
                Leave(m);
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[0].Option.IgnoreForBuzzer = 1;
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].Buzzer.BeepInFault = 1;
                Open(m, "ucMimic", errors);
                Clic(Ctl<PictureBox>(m, "pcbOut1"));
                // `?? -1` sets an empty selection apart from a real value, as in the extinguishing
                // test.
                Atteso(errors, 101, Convert.ToInt32(Ctl<ComboBox>(m, "cmbNum").SelectedValue ?? -1), "output zone shown");
                // Copied to mimic board 2, the options stay set as the writers read them (bit 0).
                object vista = m.panelMainDock.Controls[0];
                // The private `CopyTo` is called through reflection with board indexes 0 and 1,
                // which copies mimic board 1 to board 2.
                vista.GetType().GetMethod("CopyTo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(vista, new object[] { (byte)0, (byte)1 });
                Atteso(errors, 1, m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[1].MimicOutput[0].Option.IgnoreForBuzzer, "copied IgnoreForBuzzer");
                Atteso(errors, 1, m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[1].Buzzer.BeepInFault, "copied BeepInFault");
                // An activation output (register 3) with a bit of its upper byte keeps its register once shown and left.
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[1].BmsRegister = 3;
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[1].Mask = 0x100;
                Clic(Ctl<PictureBox>(m, "pcbOut2"));
                // Showing output 2 and then going back to output 1 makes the view leave output 2.
                // Its register must still read 3 in the model afterwards.
                Clic(Ctl<PictureBox>(m, "pcbOut1"));
                Atteso(errors, 3, m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[1].BmsRegister, "activation register kept");
                Leave(m);

                // Marking the LED board enrolled is done before `ucLed` opens, so the view has a
                // board whose grid can be edited.
                m._Ram_Globale.LanCluster[0].Nodo[1].LedModule[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;   // a LED board, as read from the panel
                Open(m, "ucLed", errors);
                Ctl<DataGridView>(m, "dgLed").Rows[0].Cells[1].Value = "3";
                Leave(m);

                Open(m, "ucHornet", errors);
                Ctl<NumericUpDown>(m, "nudPresenceFilter").Value = 3;
                Leave(m);
                // The edits are checked here in memory, and again after the save and reopen, where
                // each line is prefixed "after open: ".
                errors.AddRange(Uscite(m._Ram_Globale));

                current = "save and open";
                // The description box is a private field of the save panel, so it is reached
                // through reflection and filled with the unique description.
                Pannello("ucSolutionSave", uc => ((TextBox)uc.GetType().GetField("txtDescrizione", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(uc)).Text = descrizione);
                m.switchComandMenu("_Save");
                int id = m._Ram_Globale.Soluzione.ID_SOLUZIONE;
                // A zero id means the save did not store the solution.
                Assert.True(id > 0, "not saved");
                Nuova(m, "btnNewMax");
                Pannello("ucSolutionLoad", uc =>
                {
                    var grid = (DataGridView)uc.Controls.Find("dgSolutions", true)[0];
                    // `First` throws if the saved id is not in the load grid.
                    var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(r.Cells["ID_SOLUZIONE"].Value) == id);
                    // The DataGridView throws when `CurrentCell` is set to a hidden cell, so the
                    // first visible cell of the row is used.
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                });
                m.OpenSolution();
                // The id matching confirms that the row chosen above is the solution that was
                // opened.
                Assert.Equal(id, m._Ram_Globale.Soluzione.ID_SOLUZIONE);
                errors.AddRange(Uscite(m._Ram_Globale).Select(f => "after open: " + f));
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        [Fact]
        public void LoopLoadIsWorkedOutFromTheDeviceCounts()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                m.AggiungiModuloCanInPosition(1, 0, 0);   // a loop board, as the panel view adds it
                Open(m, "ucConsumiLoop", errors);
                var sezione = Ctl<ComboBox>(m, "cmbSezione");
                sezione.SelectedIndex = 3;   // 1 mm2, picked as the user picks it
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sezione, new object[] { EventArgs.Empty });
                Ctl<NumericUpDown>(m, "nudLungezza").Value = 500;
                Ctl<DataGridView>(m, "dgLoop").Rows[0].Cells[2].Value = "2";   // two detectors, typed in as no panel has been read
                Ctl<Button>(m, "btnVerifica").PerformClick();
                // The expected stand-by text is 0.35 per detector times 2, which gives 0.7. It is
                // formatted with the current culture.
                Assert.Equal(Math.Round(0.35 * 2, 2).ToString(), Ctl<Label>(m, "lblRis1").Text);   // their stand-by current
                Assert.True(double.Parse(Ctl<Label>(m, "lblRis2").Text) > 0, "loop resistance: " + Ctl<Label>(m, "lblRis2").Text);
                // A count cleared by the user is taken as 0 when the edit ends.
                var grid = Ctl<DataGridView>(m, "dgLoop");
                grid.Rows[0].Cells[2].Value = "";
                // `OnCellEndEdit` is called through reflection to raise `CellEndEdit` as if the
                // user ended the edit of column 2, row 0.
                typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(2, 0) });
                Assert.Equal("0", Convert.ToString(grid.Rows[0].Cells[2].Value));

                // A sounder (type 7, MoreInfo 3) is counted while the device at the view's address 0 is a special one (MoreInfo bit 5).
                var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                // The four firmware version fields of `Repeater[0]` get the same value.
                nodo.Repeater[0].Panel.FirmaRom.PrgMapVersion = nodo.Repeater[0].Panel.FirmaRom.StructVersion = 11;
                nodo.Repeater[0].Panel.FirmaRom.CmdVersion = nodo.Repeater[0].Panel.FirmaRom.RtMapVersion = 11;
                nodo.LoopModulePrg[0].BoardCfg.BoardCfg_Flags.Enrolled = 1;
                nodo.LoopModulePrg[0].LoopPrg[0].Type = 4;
                // Both devices are of type 7. Device 0 has `MoreInfo` 0x20 (bit 5 set) and device
                // 1 has `MoreInfo` 3.
                for (int d = 0; d < 2; d++)
                {
                    nodo.LoopModulePrg[0].LoopPrg[0].Device[d].CommonLinePrg.Flags.Enrolled = 16;
                    nodo.LoopModulePrg[0].LoopPrg[0].Device[d].CommonLinePrg.Type = 7;
                    nodo.LoopModulePrg[0].LoopPrg[0].Device[d].CommonLinePrg.Flags.MoreInfo = (byte)(d == 0 ? 0x20 : 3);
                }
                // The changed node is written back into the cluster before the view reopens.
                m._Ram_Globale.LanCluster[0].Nodo[1] = nodo;
                Open(m, "ucConsumiLoop", errors);
                // `Single` throws unless exactly one grid row has "17" in column 5.
                var sirene = Ctl<DataGridView>(m, "dgLoop").Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[5].Value) == "17");
                // Of the two type 7 devices, only device 1 has `MoreInfo` 3, so the expected count
                // is 1.
                Assert.Equal("1", Convert.ToString(sirene.Cells[2].Value));
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }

        [Fact]
        public void GroupViewListButtonOpensTheGroupLists()
        {
            string titolo = null;
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                Open(m, "ucGruppi", new List<string>());
                // The callback records the dialog's title and queues `Close` with `BeginInvoke`,
                // so the form closes from its message loop after the callback returns.
                OnDialog = f => { titolo = f.Text; f.BeginInvoke(new Action(f.Close)); };
                Clic(Ctl<Button>(m, "btnGroupOut"));
            });
            // The title is checked after `InMain` returns, because `titolo` is only set inside the
            // callback.
            Assert.Equal("Liste di gruppi", titolo);
        }
    }
}
