/*
 * Reads the highlight state of this panel's cabinet buttons and turns it into changes on the
 * shared configuration in _Ram_Globale, at the node indexed by _A[0] and _A[1]. A button counts as
 * selected when its BackColor equals AnchiseGraphics.praesidia_color_secondary. Each delete method
 * scans cabinets 0 to 3, upper slot before lower. It stops at the first selected slot, clears the
 * matching structure and returns that cabinet and slot (0 = upper, 1 = lower) through its ref
 * parameters. The file also builds the one-row dataset used for printing and handles handle
 * destruction and disposal.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
	public partial class ucPanelUltra : UserControl
	{
		// Conta oggetti aggiunti nel pannello
		public int contaAggiungiOggetto()
		{
			// Only case buttons and border buttons that share the selection colour are counted.
			int addCount = 0;

			// Upper/Lower case
			for (byte i = 0; i < 4; i++)
			{
				// The break leaves the whole for loop, so the case buttons add at most 1. If an
				// upper slot is selected, the lower slot of that cabinet is never checked.
				string sUp = "btnUpCase_" + i.ToString();
				if (Controls.Find(sUp, true).Length != 0)
				{
					var upButton = (Button)Controls.Find(sUp, true)[0];
					if (upButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						addCount++;
						break;
					}
				}

				string sDown = "btnDownCase_" + i.ToString();
				if (Controls.Find(sDown, true).Length != 0)
				{
					var downButton = (Button)Controls.Find(sDown, true)[0];
					if (downButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						addCount++;
						break;
					}
				}
			}

			// bordi
			foreach (Panel col in Controls)
			{
				// Only direct children of each top-level panel are searched. The break stops after
				// the first selected border button in that panel, so each panel adds at most 1.
				// For example, one selected case plus selected borders in two panels returns 3.
				foreach (object x in col.Controls)
				{
					if (x is Button bt)
					{
						string name = bt.Name;
						if (name != null && name.Contains("btnBord"))
						{
							if (bt.BackColor == AnchiseGraphics.praesidia_color_secondary)
							{
								addCount++;
								break;
							}
						}
					}
				}
			}

			return addCount;
		}

		// Cancellazione Fpm null…
		public void deleteFPMNULL(ref byte Cabinet, ref byte Slot)
		{
			// Nothing is cleared and Cabinet and Slot keep their incoming values when no case
			// button is selected.
			for (byte i = 0; i < 4; i++)
			{
				string sUp = "btnUpCase_" + i.ToString();
				if (Controls.Find(sUp, true).Length != 0)
				{
					var upButton = (Button)Controls.Find(sUp, true)[0];
					if (upButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						// FPMnull holds two entries per cabinet: upper slot at i*2, lower slot at
						// i*2+1. A selected lower slot in cabinet 2 clears entry 5.
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2].presente = false;
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2].Slot = 0;
						Cabinet = i; Slot = 0;
						return;
					}
				}

				string sDown = "btnDownCase_" + i.ToString();
				if (Controls.Find(sDown, true).Length != 0)
				{
					var downButton = (Button)Controls.Find(sDown, true)[0];
					if (downButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2 + 1].presente = false;
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].FPMnull[i * 2 + 1].Slot = 0;
						Cabinet = i; Slot = 1;
						return;
					}
				}
			}
		}

		// Cancellazione CPU BCK
		public void deleteCpuBck(ref byte Cabinet, ref byte Slot)
		{
			bool found = false;

			// Unlike deleteFPMNULL, a selected slot whose AccessibleName is not "CPUBCK" does not
			// end the search; scanning goes on to the next button.
			for (byte i = 0; i < 4; i++)
			{
				string sUp = "btnUpCase_" + i.ToString();
				if (Controls.Find(sUp, true).Length != 0)
				{
					var upButton = (Button)Controls.Find(sUp, true)[0];
					if (upButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						if (upButton.AccessibleName == "CPUBCK")
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = false;
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
							// The backup CPU keeps the position it was removed from. Cabinet is
							// set to i and Slot to 0 or 1 rather than zeroed.
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = i;
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 0;
							Cabinet = i; Slot = 0; found = true;
							return;
						}
					}
				}

				string sDown = "btnDownCase_" + i.ToString();
				if (Controls.Find(sDown, true).Length != 0)
				{
					var downButton = (Button)Controls.Find(sDown, true)[0];
					if (downButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						if (downButton.AccessibleName == "CPUBCK")
						{
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.isPresente = false;
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.WriteProgram = false;
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Cabinet = i;
							_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].cpuBck.Slot = 1;
							Cabinet = i; Slot = 1; found = true;
							return;
						}
					}
				}
			}
		}

		// Cancellazione LED
		public void deleteLed(ref byte Cabinet, ref byte Slot, bool printer)
		{
			bool found = false;

			// The break leaves the loop at the first selected "LED" slot, so Cabinet and Slot hold
			// that match when the module table is searched.
			for (byte i = 0; i < 4; i++)
			{
				string sUp = "btnUpCase_" + i.ToString();
				if (Controls.Find(sUp, true).Length != 0)
				{
					var upButton = (Button)Controls.Find(sUp, true)[0];
					if (upButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						if (upButton.AccessibleName == "LED")
						{
							Cabinet = i; Slot = 0; found = true;
							break;
						}
					}
				}

				string sDown = "btnDownCase_" + i.ToString();
				if (Controls.Find(sDown, true).Length != 0)
				{
					var downButton = (Button)Controls.Find(sDown, true)[0];
					if (downButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						if (downButton.AccessibleName == "LED")
						{
							Cabinet = i; Slot = 1; found = true;
							break;
						}
					}
				}
			}

			// The slot found above fills Cabinet and Slot. The entry cleared below is the enrolled
			// LedModule entry whose SLot and Position match that cabinet and slot.
			if (found)
			{
				// Only the first matching entry of the 7 is cleared. If none matches, the table is
				// left as it was even though Cabinet and Slot were updated.
				for (int k = 0; k < 7; k++)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[k].BoardCfg.BoardCfg_Flags.Enrolled == 1
						&& _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[k].BoardCfg.SLot == Cabinet
						&& _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[k].BoardCfg.Position == Slot)
					{
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[k].BoardCfg.SLot = 0;
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[k].BoardCfg.BoardCfg_Flags.Enrolled = 0;
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[k].BoardCfg.Position = 0;
						_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LedModule[k].HasPrinter = 0;
						break;
					}
				}
			}
		}

		// Cancellazione CPU
		public void deleteCPU(ref byte Cabinet, ref byte Slot)
		{
			bool found = false;

			// Same scan as deleteLed, matching AccessibleName "CPU".
			for (byte i = 0; i < 4; i++)
			{
				string sUp = "btnUpCase_" + i.ToString();
				if (Controls.Find(sUp, true).Length != 0)
				{
					var upButton = (Button)Controls.Find(sUp, true)[0];
					if (upButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						if (upButton.AccessibleName == "CPU")
						{
							Cabinet = i; Slot = 0; found = true;
							break;
						}
					}
				}

				string sDown = "btnDownCase_" + i.ToString();
				if (Controls.Find(sDown, true).Length != 0)
				{
					var downButton = (Button)Controls.Find(sDown, true)[0];
					if (downButton.BackColor == AnchiseGraphics.praesidia_color_secondary)
					{
						if (downButton.AccessibleName == "CPU")
						{
							Cabinet = i; Slot = 1; found = true;
							break;
						}
					}
				}
			}

			if (found)
			{
				// The panel's CPU position is reset to cabinet 0, slot 0, whichever slot held the
				// selected CPU.
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Cabinet = 0;
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Panel.Info.Slot = 0;
			}
		}

		// Form->Struttura
		public void FormToStruct()
		{
		}

		// Numero cluster presenti
		public int numCluster()
		{
			int clusterNum = 0;
			// Only the first 20 LanCluster entries are examined.
			for (int i = 0; i < 20; i++)
			{
				if (_Ram_Globale.LanCluster[i].IsPresente)
					clusterNum++;
			}
			return clusterNum;
		}

		// Struttura->Form
		public void StructToForm()
		{
			Label lable = new Label();
			// With two or more present clusters, the text is the cluster label, the Hornet address
			// and the panel label. With one cluster, the cluster label is left out.
			if (numCluster() > 1)                                                                                // controllo se ci sono più cluster
				lable.Text = _Ram_Globale.LanCluster[_Main.A[0]].Label + " " + _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Hornet.Address + " " + _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Panel.Label;
			else
				lable.Text = _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Hornet.Address + " " + _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]].Panel.Label;
			// The label text is built but the only visible effect here is refreshRepeater.
			refreshRepeater();

		}

		// OnHandleDestroyed
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// FormToStruct runs before base.OnHandleDestroyed, while the child controls still
			// exist.
			if (AggiornaStruttura)
				FormToStruct();

			// Forces a full collection and waits for finalizers each time the handle is destroyed.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			base.OnHandleDestroyed(e);
		}

		// Eventi cabinet
		private void addCabinet_MouseMove(object sender, MouseEventArgs e) { }
		private void btnAddRepeater_Click(object sender, EventArgs e) { addRepeater(); }

		private void board_MouseEnter(object sender, MouseEventArgs e)
		{
			// sender must be a Button; hovering replaces its background with the add-module
			// cabinet image.
			var bcBoardCfg = (Button)sender;
			bcBoardCfg.BackgroundImage = Properties.Resources.cabinet_add_module;
		}

		// Stampa
		public void Stampa()
		{
			try
			{
				// Opens the report dialog for this panel, using the dataset built by CreaDataset.
				FormStampe printForm = new FormStampe(_Ram_Globale, _Main._DatiGlobali);
				System.Data.DataSet printData = new System.Data.DataSet();
				CreaDataset(ref printData);

				// CreaDataset always adds one row, so the dialog is shown whenever dataset
				// creation succeeds.
				if (printData.Tables[0].Rows.Count > 0)
				{
					printForm.dsMain = printData.Copy();
					printForm.tipo = 16;
					// The title joins an uppercased entry from the global string table with the
					// label of the loop program at _A[3], _A[4].
					printForm.Titolo = StringheFunct.CercaStringa(240, _Main._DatiGlobali.StringheGlobali, 130, true).ToUpper()
						+ " " + _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].LoopModulePrg[_A[3]].LoopPrg[_A[4]].Label;
					printForm.ShowDialog();
				}

				printForm.Dispose();
				GC.Collect();
			}
			catch (Exception)
			{
			}
		}

		public void CreaDataset(ref System.Data.DataSet ds)
		{
			// ds must start with no tables, because the new table is read back as Tables[0].
			// Stampa passes a fresh DataSet.
			ds.Tables.Add("Panel");
			System.Data.DataTable panelTable = ds.Tables[0];

			panelTable.Columns.Add("Modello");
			panelTable.Columns.Add("Label");
			// The Cabinet value is fixed at 1 in the row below, and the images come only from
			// cabinet 0's buttons.
			panelTable.Columns.Add("Cabinet");
			panelTable.Columns.Add("Slot1", typeof(byte[]));
			panelTable.Columns.Add("Slot2", typeof(byte[]));
			panelTable.Columns.Add("Psu1000", typeof(byte[]));
			panelTable.Columns.Add("Modulo1", typeof(byte[]));
			panelTable.Columns.Add("Modulo2", typeof(byte[]));
			panelTable.Columns.Add("Modulo3", typeof(byte[]));
			panelTable.Columns.Add("Modulo4", typeof(byte[]));
			panelTable.Columns.Add("Modulo5", typeof(byte[]));
			panelTable.Columns.Add("Modulo6", typeof(byte[]));
			panelTable.Columns.Add("Modulo7", typeof(byte[]));
			panelTable.Columns.Add("Modulo8", typeof(byte[]));

			var nodo = _Ram_Globale.LanCluster[_Main.A[0]].Nodo[_Main.A[1]];
			// Column order must match the values: model, label, cabinet, two slot images, power
			// supply image and eight board images.
			panelTable.Rows.Add(new object[]
			{
				nodo.MODELLO,
				nodo.Panel.Label,
				1,
				converterDemo(btnUpCase_0.BackgroundImage),
				converterDemo(btnDownCase_0.BackgroundImage),
				converterDemo(btnPSU100_0.BackgroundImage),
				converterDemo(btnBord1_0.BackgroundImage),
				converterDemo(btnBord2_0.BackgroundImage),
				converterDemo(btnBord3_0.BackgroundImage),
				converterDemo(btnBord4_0.BackgroundImage),
				converterDemo(btnBord5_0.BackgroundImage),
				converterDemo(btnBord6_0.BackgroundImage),
				converterDemo(btnBord7_0.BackgroundImage),
				converterDemo(btnBord8_0.BackgroundImage)
			});
		}

		public static byte[] converterDemo(Image x)
		{
			// ImageConverter serializes the Image into a byte array, which the byte[] columns of
			// the print table store.
			ImageConverter converter = new ImageConverter();
			return ((byte[])converter.ConvertTo(x, typeof(byte[])));
		}

		// Handler del bottone
		private void btnPrint_Click(object sender, EventArgs e)
		{
			Stampa();
		}

		// Dispose contenitore
		protected override void Dispose(bool disposing)
		{
			// components is the designer container; it is disposed only on an explicit Dispose
			// call before the base UserControl releases its own resources.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
