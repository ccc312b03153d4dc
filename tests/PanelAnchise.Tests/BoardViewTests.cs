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
                Open(m, "ucEstinzione", errors);
                Clic(Trova(m.panelMainDock, c => c is PictureBox && "2".Equals(Convert.ToString(c.Tag))));   // the local stop input
                Atteso(errors, 2, Convert.ToInt32(Ctl<ComboBox>(m, "cmbLocalStopMode").SelectedValue ?? -1), "local stop mode shown");
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].Extinguish[0].ModuleOnly.Flag.LocalStopMode, "LocalStopMode");

                Open(m, "ucBess", errors);
                Ctl<ComboBox>(m, "cmbLvByExt").SelectedValue = "2";
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].BessPrg[0].PanelOnly.LevelByExt, "LevelByExt");

                Nuova(m, "btnNewCompact");
                m._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.PanelOnly.LevelByExt = 2;
                Open(m, "ucEstinzioneCompact", errors);
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.PanelOnly.LevelByExt, "LevelByExt");

                Nuova(m, "btnMicro");
                Open(m, "ucEstinzioneMicro", errors);
                Ctl<ComboBox>(m, "cmbLvByExt").SelectedValue = "2";
                Leave(m);
                Atteso(errors, 2, m._Ram_Globale.LanCluster[0].Nodo[1].ExtinguishCompact.PanelOnly.LevelByExt, "LevelByExt");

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

        [Fact]
        public void OutputBoardAndMimicEditsReachTheModel()
        {
            var errors = new List<string>();
            InMain(m =>
            {
                Nuova(m, "btnNewMax");
                var nodo = m._Ram_Globale.LanCluster[0].Nodo[1];
                foreach (int scheda in new[] { 0, 2, 4, 5 })   // PSU, NAC, relay and 16 I/O boards
                    m.AggiungiModuloCanInPosition(scheda, 0, (byte)scheda);
                var viste = new Dictionary<string, Func<string>>
                {
                    { "ucNac", () => m._Ram_Globale.LanCluster[0].Nodo[1].NacsModule[0].NacPrg[0].CommonLinePrg.Label },
                    { "ucRele", () => m._Ram_Globale.LanCluster[0].Nodo[1].RelayModule[0].RelePrg[0].Label },
                    { "ucIO16", () => m._Ram_Globale.LanCluster[0].Nodo[1].IOModule16[0].LinePrg[0].Label },
                    { "ucPsu", () => m._Ram_Globale.LanCluster[0].Nodo[1].PSUModule[0].NacPrg[0].CommonLinePrg.Label },
                };
                foreach (var v in viste)
                {
                    Open(m, v.Key, errors);
                    Ctl<TextBox>(m, "txtLabel").Text = "Uscita " + v.Key;
                    Leave(m);
                    Assert.Equal("Uscita " + v.Key, v.Value());
                }

                // Mimic panel: the input opened first and the first output (zone register 150, its upper half) keep their settings.
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicInputPrg[0].Function = 3;
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[0].BmsRegister = 150;
                m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[0].Mask = 0x40;
                Open(m, "ucMimic", errors);
                Leave(m);
                Atteso(errors, 3, m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicInputPrg[0].Function, "input function");
                Open(m, "ucMimic", errors);
                Clic(Ctl<PictureBox>(m, "pcbOut1"));
                Atteso(errors, 101, Convert.ToInt32(Ctl<ComboBox>(m, "cmbNum").SelectedValue ?? -1), "output zone shown");
                Leave(m);
                Atteso(errors, 150, m._Ram_Globale.LanCluster[0].Nodo[1].MimicPrg[0].MimicOutput[0].BmsRegister, "output register");

                Open(m, "ucLed", errors);
                Ctl<DataGridView>(m, "dgLed").Rows[0].Cells[1].Value = "3";
                Leave(m);
                Atteso(errors, 3, m._Ram_Globale.LanCluster[0].Nodo[1].LedModule[0].LedPrg[0].BmsPanel, "LED panel");

                Open(m, "ucHornet", errors);
                Ctl<NumericUpDown>(m, "nudPresenceFilter").Value = 3;
                Leave(m);
                Atteso(errors, 3, m._Ram_Globale.LanCluster[0].Nodo[1].Hornet.PresenceFilter, "Hornet presence filter");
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
                Assert.Equal(Math.Round(0.35 * 2, 2).ToString(), Ctl<Label>(m, "lblRis1").Text);   // their stand-by current
                Assert.True(double.Parse(Ctl<Label>(m, "lblRis2").Text) > 0, "loop resistance: " + Ctl<Label>(m, "lblRis2").Text);
            });
            errors.AddRange(Thrown);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
    }
}
