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
		/// Collects enrolled devices 0 to 240 whose Father is Padre. In the same forward pass it
		/// adds devices whose father is already in the list, but only once two or more entries
		/// exist. A descendant is found only if it comes after its father in index order.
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

		public void trovaFigliDelFigli0XFF(int padre, byte loop)
		{
			Figli0XFF.Clear();
			TrovaFigliRicorsivo(padre, loop);
		}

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
							// The Contains check stops a device from being visited twice. This
							// keeps a cycle in Father links from recursing forever.
							if (!Figli0XFF.Contains(c))
							{
								Figli0XFF.Add(c);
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

		public void trovaFigliPrimoGradoPlus(int Padre, byte Loop)
		{
			figliPrimoGrado.Clear();
			figliDelfratello.Clear();
			var list = new List<int>();
			for (var c = 0; c < 241; c++)
			{
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].CommonLinePrg.Flags.Enrolled != 0)
				{
					// list holds fathers already represented. Only the first child found for Padre
					// enters figliPrimoGrado.
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father == Padre && !list.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father))
					{
						figliPrimoGrado.Add(c);
						list.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father);
					}

					// A device whose father is already collected goes on as the next first-degree
					// entry only if its father is the last one added and not yet used. Otherwise
					// it goes to figliDelfratello.
					if (figliPrimoGrado.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father) || figliDelfratello.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father))
					{
						if (figliPrimoGrado.Count > 0 && figliPrimoGrado[figliPrimoGrado.Count - 1] == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father)
						{
							if (!list.Contains(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father))
							{
								figliPrimoGrado.Add(c);
								list.Add(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[Loop].Device[c].Father);
							}
						}
						else figliDelfratello.Add(c);
					}
				}
			}
		}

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
							// When a device finishes whose father is the first collected device,
							// the list is cut back to that first entry. Only Figli[0] is then sure
							// to survive.
							if (Figli[0] == _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[loop].Device[c].Father) Figli.RemoveRange(1, Figli.Count - 1);
						}
					}
				}
			}
		}

		/// <summary>
		/// Export has three targets picked in the dialog. Yes means cloud (num 0): the chosen cloud
		/// file is downloaded, extended and uploaded back. No means append to a local file (num 1).
		/// Ignore means write a new file (num 2). Any other result leaves text empty and nothing is
		/// written.
		/// </summary>
		private void btnExportJson_Click(object sender, EventArgs e)
		{
			var text = "";
			var num = 0;
			var dialogOptions = new FormDialogOptions(StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 111, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 112, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 113, true), StringheFunct.CercaStringa(524, _DatiGlobali.StringheGlobali, 114, true));
			dialogOptions.ShowDialog();
			if (dialogOptions.DialogResult == DialogResult.Yes)
			{
				num = 0;
				var flag = false;
				// A login is only asked for when ClientID or Token is empty. The export goes on
				// only if it succeeds.
				if (_Ram_Globale.ClientID == "" || _Ram_Globale.Token == "")
				{
					var formLoginCloud = new FormLoginCloud(ref _Ram_Globale, _DatiGlobali);
					formLoginCloud.ShowDialog();
					if (formLoginCloud.log) flag = true;
				}
				else flag = true;
				if (flag)
				{
					Cursor = Cursors.WaitCursor;
					var dataSet = new DataSet();
					dataSet.Tables.Add("Data");
					dataSet.Tables[0].Columns.Add("ID", Type.GetType("System.Int32"));
					dataSet.Tables[0].Columns.Add("FILE", Type.GetType("System.String"));
					MyCloud_CFG.Lista_Soluzioni_PATH[] array = null;
					byte b = 0;
					var myCloud_CFG = new MyCloud_CFG();
					b = myCloud_CFG.ListConfigurations(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, "", ref array, "/class/");
					// The grid is filled only when the listing returns 0. Otherwise FormQuickLink
					// gets an empty table and nothing is imported.
					if (b == 0) ScriviFileClass_Cloud(array, ref dataSet);
					var formQuickLink = new FormQuickLink(ref _Main, ref _Ram_Globale, ref _A, "Class", dataSet);
					// The first grid row picks the cloud file. Its local path becomes the file
					// that is read, rewritten and uploaded.
					if (formQuickLink.dgParam.RowCount > 0) text = ImportaFileDaCloud(formQuickLink.dgParam.Rows[0].Cells[0].Value.ToString(), formQuickLink.dgParam.Rows[0].Cells[1].Value.ToString());
					Cursor = Cursors.Default;
				}
			}
			else if (dialogOptions.DialogResult == DialogResult.No)
			{
				num = 1;
				var openFileDialog = new OpenFileDialog();
				openFileDialog.ShowDialog();
				if (openFileDialog.FileName != "") text = openFileDialog.FileName;
			}
			else if (dialogOptions.DialogResult == DialogResult.Ignore)
			{
				num = 2;
				var saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "Json Files (*.json)|*.json";
				saveFileDialog.DefaultExt = "json";
				saveFileDialog.AddExtension = true;
				saveFileDialog.ShowDialog();
				if (saveFileDialog.FileName != "") text = saveFileDialog.FileName;
			}

			if (text != "")
			{
				try
				{
					var root = new Root();
					var text2 = "";
					text2 = _Ram_Globale.LanCluster[_A[0]].Label;
					// Both append modes parse the existing file first, so the new system is added
					// beside the ones already there.
					if (num == 1 || num == 0)
						using (var streamReader = new StreamReader(text))
						{
							var text3 = streamReader.ReadToEnd();
							var root2 = new Root();
							var memoryStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(text3));
							var dataContractJsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(root2.GetType());
							root2 = dataContractJsonSerializer.ReadObject(memoryStream) as Root;
							root = root2;
							var k = 1;
							var i = text2;
							// Setting j to -1 restarts the scan, so each new candidate is checked
							// against every system. Example: with "Loop" and "Loop 1" already
							// present, the label becomes "Loop 2".
							for (var j = 0; j < root.systems.Count; j++)
							{
								if (!(root.systems[j].label == i)) continue;
								i = text2 + " " + k;
								++k;
								j = -1;
							}

							text2 = i;
						}

					var obj2 = new Root();
					obj2.author_id = 0L;
					obj2.version = "1.0.1";
					obj2.updated_at = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
					var obj3 = new Systems();
					obj3.cloud_id = 0;
					obj3.label = text2;
					obj3.updated_at = obj2.updated_at;
					obj3.created_at = obj2.updated_at;
					var obj = new panels();
					obj.id = 0;
					obj.label = "Default Panel";
					// Each system always lists a placeholder panel with id 0, followed by this
					// node's panel.
					var obj4 = new panels();
					obj4.id = _A[1];
					obj4.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Label;
					obj3.panels = new List<panels>();
					obj3.panels.Add(obj);
					obj3.panels.Add(obj4);
					obj3.zones = new List<zones>();
					obj3.loops = new List<loops>();
					var obj5 = new loops();
					obj5.panel = _A[1];
					obj5.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label;
					var obj6 = new AnchiseFTP.Points();
					obj6.list = new List<List>();
					obj6.add = new List<Add>();
					obj6.swap = new List<Swap>();
					obj6.delete = new List<Delete>();
					var list = new List<int>();
					for (var l = 0; l < 241; l++)
					{
						// Only devices with bit 4 of Enrolled set are exported. The tree searches
						// above accept any nonzero Enrolled value.
						if (!AnchiseFunction.IsBitSet(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].CommonLinePrg.Flags.Enrolled, 4)) continue;
						var obj7 = new List();
						obj7.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].CommonLinePrg.Label;
						obj7.logic_addr = l;
						// Zona is stored 0-based, but zone ids in the file start at 1. Id 0 is
						// kept for the "Unassigned Points" zone added below.
						obj7.zone = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].CommonLinePrg.Zona + 1;
						obj7.cloud_uid = 0;
						var text4 = AnchiseFunction.ConvertAny2Any(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Device[l].SerialNumber.ToString(), 10, 16);
						// This adds one leading zero only. A 7-digit hex serial becomes 8 digits;
						// shorter ones stay shorter than 8.
						if (text4.Length < 8) text4 = "0" + text4;
						obj7.serial = text4;
						obj6.list.Add(obj7);
						if (!list.Contains(obj7.zone)) list.Add(obj7.zone);
					}

					var obj8 = new zones();
					obj8.id = 0;
					obj8.index = 0;
					obj8.label = "Unassigned Points";
					obj8.panel = 0;
					obj3.zones.Add(obj8);
					for (var m = 0; m < list.Count; m++)
					{
						var obj9 = new zones();
						obj9.id = list[m];
						obj9.index = list[m];
						// The id is turned back into a 0-based index here, so zone id 1 reads
						// Zone[0].
						obj9.label = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Zone[list[m] - 1].Label;
						obj9.panel = _A[1];
						obj3.zones.Add(obj9);
					}

					obj5.points = new AnchiseFTP.Points();
					obj5.points = obj6;
					obj3.loops.Add(obj5);
					var text5 = "";
					if (num == 2)
					{
						obj2.systems = new List<Systems>();
						obj2.systems.Add(obj3);
						text5 = Newtonsoft.Json.JsonConvert.SerializeObject(obj2, Newtonsoft.Json.Formatting.Indented);
					}
					else
					{
						root.systems.Add(obj3);
						root.updated_at = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
						text5 = Newtonsoft.Json.JsonConvert.SerializeObject(root, Newtonsoft.Json.Formatting.Indented);
					}

					if (num == 2)
					{
						File.WriteAllText(text, text5);
					}
					else
					{
						File.WriteAllText(text, text5);
						if (num == 0)
						{
							// The old archive is deleted first, so the zip holds only this export.
							if (File.Exists(Application.StartupPath + "\\MyArchive.zip")) File.Delete(Application.StartupPath + "\\MyArchive.zip");
							using (var zipFile = new ZipFile(Application.StartupPath + "\\MyArchive.zip"))
							{
								zipFile.AddFile(text);
								zipFile.Save(Application.StartupPath + "\\MyArchive.zip");
							}

							long length = new FileInfo(text).Length;
							new MyCloud().LeggiQuotaInstallatore(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ClientID, _Ram_Globale.Token, ref _Ram_Globale.QuotaAssigned, ref _Ram_Globale.QuotaUsed);
							Thread.Sleep(1500);
							// Quota is in units of 1,000,000 bytes and is checked against the JSON
							// file's size. Example: 50 assigned and 49.5 used allows files under
							// 500,000 bytes.
							if (length < (_Ram_Globale.QuotaAssigned - _Ram_Globale.QuotaUsed) * 1000000)
							{
								_Main.pbbReW.Visible = true;
								_Main.pbbReW.Minimum = 0;
								_Main.pbbReW.Maximum = 100;
								_Main.pbbReW.Refresh();
								byte bRes = 0;
								var myCloud_CFG = new MyCloud_CFG();
								var task = Task.Factory.StartNew(delegate
								{
									bRes = myCloud_CFG.SaveConfiguration(AnchiseGeneral.Url_Direct_Cloud(), _Ram_Globale.ID_Panel, _Ram_Globale.ClientID, _Ram_Globale.Token, text, Path.GetFileName(text), "", "/class");
								});
								// DoEvents keeps the form responsive while the upload runs on
								// another thread. The bar steps by 1 per pass and stops at
								// Maximum, so it shows elapsed time, not upload progress.
								while (!task.IsCompleted)
								{
									Application.DoEvents();
									Thread.Sleep(1);
									if (_Main.pbbReW.Value < _Main.pbbReW.Maximum) _Main.pbbReW.Value += 1;
								}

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
					logger.Error(ex.Message);
					MessageBox.Show(ex.Message);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}
	}
}
