/*
 * Searches the device tree of one loop on the panel node chosen by _A for the descendants of a
 * given father device, and exports that loop's devices as a JSON system. Each search variant
 * clears its own list field (FigliDiFigli, Figli0XFF, figliPrimoGrado with figliDelfratello, or
 * Figli) and then fills it from _Ram_Globale, so callers read the list after the call and only the
 * latest call's result remains. The export handler gets a target path from the cloud, an existing
 * file or a new file. It merges the new system into any JSON already there, writes the file and,
 * for the cloud target, uploads it if quota allows.
 */
using static PanelAnchise.AnchiseFTP;
using Ionic.Zip;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class ucLoop : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Makes a single ascending pass over device slots 0 to 240 and considers any device whose
		/// Enrolled flags are nonzero. A device is added if its father is Padre, or if the list
		/// already holds more than one entry and includes its father. For example, with Padre 5,
		/// children 10 and 12, and 20 a child of 10, the result is [10, 12, 20]. If 10 were the
		/// only child, 20 would be skipped because the count is still 1. A descendant stored at a
		/// lower index than its father is not reached.
		/// </summary>
		public void trova(int Padre, byte Loop)
		{
			FigliDiFigli.Clear();
			for (var c = 0; c < 241; c++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father == Padre) FigliDiFigli.Add(c);
					if (FigliDiFigli.Count > 1)
					{
						if (FigliDiFigli.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father))
						{
							FigliDiFigli.Add(c);
						}
					}
				}
			}
		}

		/// <summary>
		/// Same single-pass rule as trova, with results in Figli0XFF. trovaFigliDelFigli0XFF also
		/// fills this list, so whichever of the two runs last decides its content.
		/// </summary>
		public void trovaFigli0XFF(int Padre, byte Loop)
		{
			Figli0XFF.Clear();
			for (var c = 0; c < 241; c++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father == Padre) Figli0XFF.Add(c);
					if (Figli0XFF.Count > 1) if (Figli0XFF.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father)) Figli0XFF.Add(c);
				}
			}
		}

		/// <summary>
		/// Same single-pass rule as trova, with results in figliPrimoGrado.
		/// trovaFigliPrimoGradoPlus also clears and refills this list.
		/// </summary>
		public void trovaFigliPrimoGrado(int Padre, byte Loop)
		{
			figliPrimoGrado.Clear();
			for (var c = 0; c < 241; c++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father == Padre) figliPrimoGrado.Add(c);
					if (figliPrimoGrado.Count > 1) if (figliPrimoGrado.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father)) figliPrimoGrado.Add(c);
				}
			}
		}

		/// <summary>
		/// The list is cleared once here, so the recursive calls below add to one shared result.
		/// </summary>
		public void trovaFigliDelFigli0XFF(int padre, byte loop)
		{
			Figli0XFF.Clear();
			TrovaFigliRicorsivo(padre, loop);
		}

		/// <summary>
		/// Walks the tree depth-first in slot order. The Contains check keeps a slot from being
		/// visited twice, which also ends the recursion if father links form a cycle. Each level
		/// has its own try block, so an error in a nested call is logged and the outer loop carries
		/// on.
		/// </summary>
		private void TrovaFigliRicorsivo(int padre, byte loop)
		{
			try
			{
				for (var c = 0; c < 241; c++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
					{
						if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[loop].Device[c].Father == padre)
						{
							if (!Figli0XFF.Contains(c))
							{
								Figli0XFF.Add(c);
								// Each child's subtree is recorded before the next sibling. With
								// Padre 5, children 10 and 12, and 20 under 10, the list becomes
								// [10, 20, 12].
								TrovaFigliRicorsivo(c, loop);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Error(ex.Message);
			}
		}

		/// <summary>
		/// Builds a single chain in figliPrimoGrado: Padre's first child, then that child's first
		/// child found later in the scan, and so on. Other descendants of chain members or of
		/// figliDelfratello entries go to figliDelfratello. For example, Padre 5 with 10 and 12
		/// under 5 and 20 and 22 under 10 gives [10, 20] and [22]. Slot 12 lands in neither list.
		/// </summary>
		public void trovaFigliPrimoGradoPlus(int Padre, byte Loop)
		{
			figliPrimoGrado.Clear();
			figliDelfratello.Clear();
			var usedFathers = new List<int>();
			for (var c = 0; c < 241; c++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
				{
					// usedFathers holds fathers already represented. Only the first child found for Padre
					// enters figliPrimoGrado.
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father == Padre && !usedFathers.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father))
					{
						figliPrimoGrado.Add(c);
						usedFathers.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father);
					}

					if (figliPrimoGrado.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father) || figliDelfratello.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father))
					{
						// A device joins the chain only when its father is the chain's current
						// last element and that father has not yet supplied a child.
						if (figliPrimoGrado.Count > 0 && figliPrimoGrado[figliPrimoGrado.Count - 1] == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father)
						{
							if (!usedFathers.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father))
							{
								figliPrimoGrado.Add(c);
								usedFathers.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father);
							}
						}
						else figliDelfratello.Add(c);
					}
				}
			}
		}

		/// <summary>
		/// Resets both lists before the recursive walk fills Figli.
		/// </summary>
		public void TrovaAll(int padre, byte loop)
		{
			Figli.Clear();
			primoGrado.Clear();
			TrovaFigliRecursivo(padre, loop);
		}

		private void TrovaFigliRecursivo(int padre, byte loop)
		{
			for (var c = 0; c < 241; c++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[loop].Device[c].Father == padre)
					{
						if (!Figli.Contains(c))
						{
							Figli.Add(c);
							TrovaFigliRecursivo(c, loop);
							// After a subtree under the first found child is walked, the list is
							// cut back to that first child. For example, with A and B under padre
							// and A1 and A2 under A, the result is [A, B].
							if (Figli[0] == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[loop].Device[c].Father) Figli.RemoveRange(1, Figli.Count - 1);
						}
					}
				}
			}
		}

		/// <summary>
		/// Export has three targets picked in the dialog. Yes means cloud (exportMode 0): the chosen cloud
		/// file is downloaded, extended and uploaded back. No means append to a local file (exportMode 1).
		/// Ignore means write a new file (exportMode 2). Any other result leaves exportPath empty and nothing is
		/// written.
		/// </summary>
		private void btnExportJson_Click(object sender, EventArgs e)
		{
			var exportPath = "";
			var exportMode = 0;
			// The four dialog texts come from string table 524, entries 111 to 114.
			var dialogOptions = new FormDialogOptions(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 111, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 112, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 113, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 114, true));
			dialogOptions.ShowDialog();
			if (dialogOptions.DialogResult == DialogResult.Yes)
			{
				exportMode = 0;
				var loggedIn = false;
				// The login form is shown only when the client ID or the token is empty. If it
				// closes without logging in, exportPath stays empty and nothing is exported.
				if (_Ram_Globale.ClientID == "" || _Ram_Globale.Token == "")
				{
					var formLoginCloud = new FormLoginCloud(ref _Ram_Globale, _DatiGlobali);
					formLoginCloud.ShowDialog();
					if (formLoginCloud.log) loggedIn = true;
				}
				else loggedIn = true;
				if (loggedIn)
				{
					Cursor = Cursors.WaitCursor;
					var dataSet = new DataSet();
					dataSet.Tables.Add("Data");
					dataSet.Tables[0].Columns.Add("ID", Type.GetType("System.Int32"));
					dataSet.Tables[0].Columns.Add("FILE", Type.GetType("System.String"));
					MyCloud_CFG.Lista_Soluzioni_PATH[] cloudFiles = null;
					byte listResult = 0;
					var myCloud_CFG = new MyCloud_CFG();
					// A nonzero result leaves the table without rows, which are otherwise filled
					// by ScriviFileClass_Cloud.
					listResult = myCloud_CFG.ListConfigurations(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, "", ref cloudFiles, "/class/");
					if (listResult == 0) ScriviFileClass_Cloud(cloudFiles, ref dataSet);
					var formQuickLink = new FormQuickLink(ref _Main, ref _Ram_Globale, ref _A, "Class", dataSet);
					// The first grid row's two cells are passed to ImportaFileDaCloud. The local
					// path it returns is read, extended and written back below.
					if (formQuickLink.dgParam.RowCount > 0) exportPath = ImportaFileDaCloud(formQuickLink.dgParam.Rows[0].Cells[0].Value.ToString(), formQuickLink.dgParam.Rows[0].Cells[1].Value.ToString());
					Cursor = Cursors.Default;
				}
			}
			else if (dialogOptions.DialogResult == DialogResult.No)
			{
				exportMode = 1;
				var openFileDialog = new OpenFileDialog();
				openFileDialog.ShowDialog();
				// A cancelled dialog leaves FileName empty, which skips the export.
				if (openFileDialog.FileName != "") exportPath = openFileDialog.FileName;
			}
			else if (dialogOptions.DialogResult == DialogResult.Ignore)
			{
				exportMode = 2;
				var saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "Json Files (*.json)|*.json";
				saveFileDialog.DefaultExt = "json";
				saveFileDialog.AddExtension = true;
				saveFileDialog.ShowDialog();
				if (saveFileDialog.FileName != "") exportPath = saveFileDialog.FileName;
			}

			if (exportPath != "")
			{
				try
				{
					var root = new Root();
					var systemLabel = "";
					systemLabel = _Ram_Globale.LanCluster[_A[0]].Label;
					// Only the targets that extend an existing file parse it. In mode 2, root
					// stays empty and is replaced by newRoot.
					if (exportMode == 1 || exportMode == 0)
						using (var streamReader = new StreamReader(exportPath))
						{
							var fileJson = streamReader.ReadToEnd();
							var parsedRoot = new Root();
							var memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(fileJson));
							var dataContractJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(parsedRoot.GetType());
							parsedRoot = dataContractJsonSerializer.ReadObject(memoryStream) as Root;
							root = parsedRoot;
							var k = 1;
							var candidateLabel = systemLabel;
							// Appends an increasing number until the label is unused, restarting
							// the scan after each clash. With existing "Plant" and "Plant 1", the
							// label "Plant" becomes "Plant 2".
							for (var j = 0; j < root.systems.Count; j++)
							{
								if (!(root.systems[j].label == candidateLabel)) continue;
								candidateLabel = systemLabel + " " + k;
								++k;
								j = -1;
							}

							systemLabel = candidateLabel;
						}

					var newRoot = new Root();
					newRoot.author_id = 0L;
					newRoot.version = "1.0.1";
					// This one UTC timestamp is reused as the system's created and updated time.
					newRoot.updated_at = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
					var newSystem = new Systems();
					newSystem.cloud_id = 0;
					newSystem.label = systemLabel;
					newSystem.updated_at = newRoot.updated_at;
					newSystem.created_at = newRoot.updated_at;
					// Panel 0 is a fixed default entry. The node's own panel uses the node index
					// as its id, and the loop refers to it by that id.
					var defaultPanel = new panels();
					defaultPanel.id = 0;
					defaultPanel.label = "Default Panel";
					var nodePanel = new panels();
					nodePanel.id = _A[1];
					nodePanel.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
					newSystem.panels = new List<panels>();
					newSystem.panels.Add(defaultPanel);
					newSystem.panels.Add(nodePanel);
					newSystem.zones = new List<zones>();
					newSystem.loops = new List<loops>();
					var exportLoop = new loops();
					exportLoop.panel = _A[1];
					exportLoop.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label;
					var loopPoints = new AnchiseFTP.Points();
					loopPoints.list = new List<List>();
					loopPoints.add = new List<Add>();
					loopPoints.swap = new List<Swap>();
					loopPoints.delete = new List<Delete>();
					var zoneIds = new List<int>();
					for (var l = 0; l < 241; l++)
					{
						// Here a device is exported only when bit 4 of Enrolled is set, which is
						// narrower than the nonzero test the search methods use.
						if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].CommonLinePrg.Flags.Enrolled, 4)) continue;
						var pointEntry = new List();
						pointEntry.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].CommonLinePrg.Label;
						pointEntry.logic_addr = l;
						// Zones are shifted up by one so that JSON zone 0 can stand for unassigned
						// points. Stored zone 0 becomes 1.
						pointEntry.zone = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].CommonLinePrg.Zona + 1;
						pointEntry.cloud_uid = 0;
						var serialHex = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].SerialNumber.ToString(), 10, 16);
						// Only one zero is prepended, so a six-character result such as "1A2B3C"
						// becomes "01A2B3C".
						if (serialHex.Length < 8) serialHex = "0" + serialHex;
						pointEntry.serial = serialHex;
						loopPoints.list.Add(pointEntry);
						// Holds each zone once, in the order it is first seen, so each zone entry
						// is emitted once.
						if (!zoneIds.Contains(pointEntry.zone)) zoneIds.Add(pointEntry.zone);
					}

					var unassignedZone = new zones();
					unassignedZone.id = 0;
					unassignedZone.index = 0;
					unassignedZone.label = "Unassigned Points";
					unassignedZone.panel = 0;
					newSystem.zones.Add(unassignedZone);
					for (var m = 0; m < zoneIds.Count; m++)
					{
						var exportZone = new zones();
						exportZone.id = zoneIds[m];
						exportZone.index = zoneIds[m];
						// The minus one undoes the shift above to index the node's zone table.
						exportZone.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[zoneIds[m] - 1].Label;
						exportZone.panel = _A[1];
						newSystem.zones.Add(exportZone);
					}

					exportLoop.points = new AnchiseFTP.Points();
					exportLoop.points = loopPoints;
					newSystem.loops.Add(exportLoop);
					var jsonText = "";
					// A new file holds only this system. Otherwise the parsed file keeps its own
					// author and version, gains the system, and gets a fresh timestamp.
					if (exportMode == 2)
					{
						newRoot.systems = new List<Systems>();
						newRoot.systems.Add(newSystem);
						jsonText = Newtonsoft.Json.JsonConvert.SerializeObject(newRoot, Newtonsoft.Json.Formatting.Indented);
					}
					else
					{
						root.systems.Add(newSystem);
						root.updated_at = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
						jsonText = Newtonsoft.Json.JsonConvert.SerializeObject(root, Newtonsoft.Json.Formatting.Indented);
					}

					if (exportMode == 2)
					{
						File.WriteAllText(exportPath, jsonText);
					}
					else
					{
						// The merged JSON is saved first, because the cloud upload sends this same
						// file path.
						File.WriteAllText(exportPath, jsonText);
						if (exportMode == 0)
						{
							// A leftover archive is removed first so that its old entries are not
							// carried into the new zip.
							if (File.Exists(Application.StartupPath + "\\MyArchive.zip")) File.Delete(Application.StartupPath + "\\MyArchive.zip");
							using (var zipFile = new ZipFile(Application.StartupPath + "\\MyArchive.zip"))
							{
								zipFile.AddFile(exportPath);
								zipFile.Save(Application.StartupPath + "\\MyArchive.zip");
							}

							long length = new FileInfo(exportPath).Length;
							new MyCloud().LeggiQuotaInstallatore(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ClientID, _Ram_Globale.Token, ref _Ram_Globale.QuotaAssigned, ref _Ram_Globale.QuotaUsed);
							Thread.Sleep(1500);
							// Quota figures are multiplied by 1,000,000 to compare them with the
							// byte length. With 50 assigned and 48 used, the file must be under
							// 2,000,000 bytes.
							if (length < (_Ram_Globale.QuotaAssigned - _Ram_Globale.QuotaUsed) * 1000000)
							{
								_Main.pbbReW.Visible = true;
								_Main.pbbReW.Minimum = 0;
								_Main.pbbReW.Maximum = 100;
								_Main.pbbReW.Refresh();
								byte bRes = 0;
								var myCloud_CFG = new MyCloud_CFG();
								// The upload runs on a worker task. bRes is written there and read
								// only after the task completes.
								var task = Task.Factory.StartNew(delegate
								{
									bRes = myCloud_CFG.SaveConfiguration(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, exportPath, Path.GetFileName(exportPath), "", "/class");
								});
								// Pumps UI messages while waiting and steps the bar by one per
								// pass until it stops at 100. Its position follows elapsed passes,
								// not upload progress.
								while (!task.IsCompleted)
								{
									Application.DoEvents();
									Thread.Sleep(1);
									if (_Main.pbbReW.Value < _Main.pbbReW.Maximum) _Main.pbbReW.Value += 1;
								}

								// A result of 0 shows success message 104. Any other value shows
								// message 105.
								if (bRes == 0)
								{
									_Main.pbbReW.Visible = false;
									var formDialogMessage = new FormDialogMessage(StringheFunct.CercaStringa(320, _DatiGlobali.StringheGlobali, 104, true), 2);
									formDialogMessage.ShowDialog();
								}
								else
								{
									_Main.pbbReW.Visible = false;
									var formDialogMessage2 = new FormDialogMessage(StringheFunct.CercaStringa(320, _DatiGlobali.StringheGlobali, 105, true), 0);
									formDialogMessage2.ShowDialog();
								}
							}
							else MessageBox.Show(StringheFunct.CercaStringa(320, _DatiGlobali.StringheGlobali, 103, true));
						}
					}
				}
				catch (Exception ex)
				{
					// Any error from reading, parsing, writing or uploading ends the export here.
					// The file may already have been written by then.
					logger.Error(ex.Message);
					MessageBox.Show(ex.Message);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not during
			// finalization.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
	}
}
