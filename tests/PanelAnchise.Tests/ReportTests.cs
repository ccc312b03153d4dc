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
        static string saveAs = "", printed = "";

        static void Click(Control c) { typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty }); }

        static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        // The user: logs in as admin, answers Yes, prints the check list and the print window, types saveAs in the Save As dialog.
        static void Answer(Form f)
        {
            if (f is FormLogin)
            {
                f.Controls.Find("txtUser", true)[0].Text = "admin";
                f.Controls.Find("txtPwd", true)[0].Text = "admin";
                ((Button)f.Controls.Find("btnOk", true)[0]).PerformClick();
            }
            else if (f.GetType().Name == "MessageBoxForm")
            {
                var bs = All(f).OfType<Button>().ToList();
                if (bs.Count > 0) f.BeginInvoke(new Action((bs.FirstOrDefault(b => b.Text.Replace("&", "") == "Yes") ?? bs[0]).PerformClick));
            }
            else if (f is FormDialogQuestion)
                Click(f.Controls.Find("btnNo", true)[0]);
            else if (f is FormA1 && f.Tag == null)
            {
                f.Tag = "printed";
                f.BeginInvoke(new Action(() => { Click(f.Controls.Find("btnPrint", true)[0]); f.Close(); }));
            }
            else if (f is FormStampe && f.Tag == null)
            {
                f.Tag = "printed";
                f.BeginInvoke(new Action(() => { Click(f.Controls.Find("btnPrint", true)[0]); printed = ((FormStampe)f).FileStampa; f.Close(); }));
            }
            else if (f.Text == "Save As" && saveAs != "")
            {
                string path = saveAs;
                saveAs = "";
                f.BeginInvoke(new Action(() =>
                {
                    All(f).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Text.Contains("(*.")).Text = path;
                    All(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                }));
            }
        }

        static void InMain(Action<FormMain> job)
        {
            Exception fault = null;
            var t = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (!(f is FormMain) && f.Visible) Answer(f); };
                timer.Start();
                var main = new FormMain();
                main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                {
                    try { job(main); } catch (Exception ex) { fault = ex; }
                    main.LoginOk = false;
                    main.Close();
                }));
                Application.Run(main);
                timer.Dispose();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(TimeSpan.FromMinutes(3)), "FormMain did not close");
            if (fault != null) throw new Exception(fault.ToString());
        }

        [Fact]
        public void ReportCommandsOpenTheirViewsOnTheNewPanel()
        {
            InMain(m =>
            {
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                foreach (string cmd in new[] { "_Diag", "_Lamp", "_Doc", "_NewWT", "_OpenWT" })
                {
                    m.switchComandMenu(cmd);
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
                m.AggiungiControl("ucLoop", "ucPanel", a, false);
                m.switchComandMenu("_RealTime");
                Assert.Equal("ucRealTime", m.panelMainDock.Tag);
                Application.DoEvents();
                var chart = (System.Windows.Forms.DataVisualization.Charting.Chart)m.panelMainDock.Controls.Find("chart1", true)[0];
                Assert.Equal(301, chart.Series[0].Points.Count);
            });
        }

        [Fact]
        public void CheckListAIsPrintedToAPdfFile()
        {
            printed = "";
            InMain(m =>
            {
                m.switchComandMenu("_Doc");
                Assert.Equal("ucReportDoc", m.panelMainDock.Tag);
                Click(m.panelMainDock.Controls.Find("btnNewA", true)[0]);
            });
            Assert.True(File.Exists(printed), "no print file");
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(printed));
            File.Delete(printed);
            Assert.StartsWith("%PDF-", pdf);
            Assert.Contains("/Type /Page ", pdf);
            Assert.Contains("%%EOF", pdf);
        }

        [Fact]
        public void SmartLookExportWritesTheClusterAsXmlWithSchema()
        {
            string path = Path.Combine(Path.GetTempPath(), "sl_" + Guid.NewGuid().ToString("N") + ".XML");
            InMain(m =>
            {
                m.switchComandMenu("_New");
                Click(All(m.panelMainDock).OfType<PictureBox>().First(p => (p.Tag as string) == "_MAX"));
                saveAs = path;
                m.switchComandMenu("_ExportSmartLook");
            });
            Assert.True(File.Exists(path), "no XML");
            var ds = new System.Data.DataSet();
            ds.ReadXml(path);
            File.Delete(path);
            Assert.True(ds.Tables[0].Rows.Count > 0);
        }

        [Fact]
        public void PowerBiWorkbookIsWrittenWithItsNineteenSheets()
        {
            string path = Path.Combine(Path.GetTempPath(), "bi_" + Guid.NewGuid().ToString("N") + ".xlsx");
            saveAs = path;
            InMain(m => m.switchComandMenu("_ExportBI"));
            Assert.True(File.Exists(path), "no workbook");
            using (var wb = new ClosedXML.Excel.XLWorkbook(path))
            {
                Assert.Equal(19, wb.Worksheets.Count);
                Assert.Equal("LoopDevice", wb.Worksheet(1).Name);
                Assert.Equal("EquationsItem", wb.Worksheet(19).Name);
                Assert.False(wb.Worksheet(1).Row(1).IsEmpty());
            }
            File.Delete(path);
        }
    }
}
