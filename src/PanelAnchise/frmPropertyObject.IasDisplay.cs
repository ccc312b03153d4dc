/*
 * Loads one stored bitmap entry into this form and keeps the form's image and filter controls in
 * step. StructToFormIAS reads the panel, register and mask of entry _index from _Ram_Globale, from
 * either the repeater display at IndexRepeater or the IAS display as DisplayIAS selects. It then
 * replays the user's steps: it sorts the register into a range, clicks the matching filter button
 * through btnPanel_Click so cmbRegistro is refilled, and sets cmbRegistro, cmbCommonLine and
 * cmbNum in that order. Each selection is followed by its SelectionChangeCommitted handler so the
 * next combo is filled before it is set. The mask goes to MaskToForm last.
 */
using System;
using System.Windows.Forms;

namespace PanelAnchise
{
	public partial class frmPropertyObject
	{
		/// <summary>
		/// Sets cmbPanel before anything else because btnPanel_Click reads cmbPanel.SelectedValue
		/// to pick the model whose operand list fills cmbRegistro. Every register branch calls the
		/// committed handlers itself, because setting SelectedValue in code does not raise
		/// SelectionChangeCommitted. A register outside all the listed ranges changes no combo, and
		/// only the mask is shown.
		/// </summary>
		public void StructToFormIAS()
		{
			if (!DisplayIAS)
				cmbPanel.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsPanel);
			else
				cmbPanel.SelectedValue = Convert.ToString(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsPanel);

			int j = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].BmsRegister;
			if (DisplayIAS) j = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister;
			// Registers 100 to 599 map to pairs of numbers in cmbNum. A mask above 31 selects the
			// odd member of the pair and any other mask the even one. For example, j = 105 gives
			// 2*105-199 = 11 or 2*105-200 = 10, and j = 100 gives 1 or 0.
			if ((j >= 100) && (j <= 599))
			{
				btnPanel_Click(btnZone, EventArgs.Empty);

				cmbRegistro.SelectedValue = 100;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				if ((DisplayIAS ? _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask : _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask) > 31)
				{
					cmbNum.SelectedValue = ((j * 2) - 199);
				}
				else
				{
					cmbNum.SelectedValue = ((j * 2) - 200);
				}
				cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
			}
			else if ((j >= 3000) && (j <= 5997))
			{
				// No filter button is clicked in this branch, so 3000 is looked up in whatever
				// list cmbRegistro already holds.
				cmbRegistro.SelectedValue = 3000;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 0)
				{
					// Integer division maps three registers to one number: j = 3007 gives (7)/3 =
					// 2. With a mask of 0, cmbNum keeps its current value, but its handler still
					// runs.
					cmbNum.SelectedValue = ((j - 3000) / 3);
				}
				cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
			}
			else if ((j >= 600) && (j <= 719))
			{
				btnPanel_Click(btnGruppi, EventArgs.Empty);

				cmbRegistro.SelectedValue = 600;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				// Same pairing as the 100 to 599 branch, with the odd and even split at a mask
				// above 23. j = 600 gives 1 or 0, and j = 719 gives 239 or 238.
				if (!DisplayIAS)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask > 23)
					{
						cmbNum.SelectedValue = ((j * 2) - 1199);
					}
					else
					{
						cmbNum.SelectedValue = ((j * 2) - 1200);
					}
				}
				else
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 23)
					{
						cmbNum.SelectedValue = ((j * 2) - 1199);
					}
					else
					{
						cmbNum.SelectedValue = ((j * 2) - 1200);
					}
				}
				cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
			}
			else if ((j >= 0) && (j <= 1))
			{
				btnPanel_Click(btnPanel, EventArgs.Empty);
				// In the small single-register branches, the register is written back to the IAS
				// entry and then selected by its string form.
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if ((j >= 4) && (j <= 5))
			{
				btnPanel_Click(btnGuasti, EventArgs.Empty);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if (j == 6)
			{
				btnPanel_Click(btnGuasti, EventArgs.Empty);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				// A mask of 256 or more selects the combo item keyed -6 in place of register 6.
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask >= 256)
				{
					cmbRegistro.SelectedValue = -6;
					cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				}
				else
				{
					cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister;
					cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				}
			}
			else if ((j >= 7) && (j <= 13))
			{
				// Registers 7 to 13 share the same selection steps but use three filter groups: 7
				// goes to btnGuasti, 8 to 11 to btnTimer, and 12 to 13 to btnLoop.
				if (j == 7)
				{
					btnPanel_Click(btnGuasti, EventArgs.Empty);
				}
				else if ((j >= 8) && (j <= 11))
				{
					btnPanel_Click(btnTimer, EventArgs.Empty);
				}
				else if ((j >= 12) && (j <= 13))
				{
					btnPanel_Click(btnLoop, EventArgs.Empty);
				}
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if ((j >= 20) && (j <= 21))
			{
				btnPanel_Click(btnComm, EventArgs.Empty);
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if ((j >= 868) && (j <= 899))
			{
				btnPanel_Click(btnModuli, EventArgs.Empty);
				cmbRegistro.SelectedValue = 868;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				// For module registers, cmbCommonLine is first set to j itself. A mask above the
				// range's threshold then moves the selection one item down the list. The
				// thresholds are 119 for 868 to 899, 63 for 900 to 931 and 48 for 932 to 963.
				cmbCommonLine.SelectedValue = j;
				cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 119)
				{
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 119)
				{
					cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				}
			}
			else if ((j >= 900) && (j <= 931))
			{
				btnPanel_Click(btnModuli, EventArgs.Empty);
				cmbRegistro.SelectedValue = 900;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				cmbCommonLine.SelectedValue = j;
				cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 63)
				{
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 63)
				{
					cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				}
			}
			else if ((j >= 932) && (j <= 963))
			{
				btnPanel_Click(btnModuli, EventArgs.Empty);
				cmbRegistro.SelectedValue = 932;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				cmbCommonLine.SelectedValue = j;
				cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 48)
				{
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 48)
				{
					cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				}
			}
			else if ((j >= 964) && (j <= 969))
			{
				btnPanel_Click(btnModuli, EventArgs.Empty);
				cmbRegistro.SelectedValue = 964;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				cmbCommonLine.SelectedValue = j;
				cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				// Each of the six registers 964 to 969 has its own threshold for stepping to the
				// next item. 964, 966, 967 and 969 use 63, and 965 and 968 use 48.
				if (j == 964)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 63)
					{
						cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
					}
				}
				else if (j == 965)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 48)
					{
						cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
					}
				}
				else if (j == 966)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 63)
					{
						cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
					}
				}
				else if (j == 967)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 63)
					{
						cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
					}
				}
				else if (j == 968)
				{
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 48)
					{
						cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
					}
				}
				else if (j == 969)
					if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 63)
					{
						cmbCommonLine.SelectedIndex += 1; cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
					}
			}
			else if ((j >= 1001) && (j <= 2920))
			{
				btnPanel_Click(btnPunti, EventArgs.Empty);
				cmbRegistro.SelectedValue = 1001;
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
				// Registers 1001 to 2920 are split into lines of 120 registers each. For j = 1250,
				// the line is 249/120 = 2.
				cmbCommonLine.SelectedValue = ((j - 1001) / 120);
				cmbCommonLine_SelectionChangeCommitted(cmbCommonLine, EventArgs.Empty);
				// The line is read back from the combo, not reused from the calculation, so the
				// offset is taken against the line actually selected.
				int ll = Convert.ToInt32(cmbCommonLine.SelectedValue);
				int lm = (j - 1001) - (ll * 120);

				lm = lm * 2;
				lm = lm + 1;
				if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 63)
				{
					cmbNum.SelectedValue = lm;
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask > 63)
				{
					cmbNum.SelectedValue = lm + 1;
				}
				cmbNum_SelectionChangeCommitted(cmbNum, EventArgs.Empty);
			}
			else if (j == 2)
			{
				// For register 2 the mask decides the cmbRegistro item: 0 to 255 selects "2", 256
				// to 3840 selects -1, and the single bits 4096, 8192, 16384 and 32768 select -2 to
				// -5. Any other mask leaves the selection as it was, but the handler below still
				// runs.
				if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask >= 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 255))
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 2;
					cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				}
				else if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask >= 256) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 3840))
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 2;
					cmbRegistro.SelectedValue = -1;
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask == 4096)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 2;
					cmbRegistro.SelectedValue = -2;
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask == 8192)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 2;
					cmbRegistro.SelectedValue = -3;
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask == 16384)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 2;
					cmbRegistro.SelectedValue = -4;
				}
				else if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask == 32768)
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 2;
					cmbRegistro.SelectedValue = -5;
				}
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if (j == 3)
			{
				// For register 3, a mask of 0 to 15 selects the string "3" and a mask of 256 to
				// 3840 selects the integer 3. Other masks keep the current selection.
				if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask >= 0) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 15))
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 3;
					cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				}
				else if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask >= 256) && (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask <= 3840))
				{
					_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = 3;
					cmbRegistro.SelectedValue = 3;
				}
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if ((j >= 7376) && (j <= 7379))
			{
				// Registers 7376 to 7386 are covered by three ranges that all do the same steps,
				// none of which clicks a filter button.
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if ((j >= 7383) && (j <= 7386))
			{
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}
			else if ((j >= 7380) && (j <= 7382))
			{
				_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister = Convert.ToUInt16(j);
				cmbRegistro.SelectedValue = _Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].BmsRegister.ToString();
				cmbRegistro_SelectionChangeCommitted(cmbRegistro, EventArgs.Empty);
			}

			// The mask is applied after all combos are set, reading from the same display source
			// that supplied the panel.
			if (!DisplayIAS)
				MaskToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Display[IndexRepeater].Bitmap[_index].Mask, 0);
			else
				MaskToForm(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].DisplayIAS.Bitmap[_index].Mask, 0);
		}

		/// <summary>
		/// Shows stored image number index as the background of pcb, taken from the repeater's Img
		/// table or from ImgIAS as DisplayIAS selects. Any exception, such as an index outside the
		/// tables or bytes that do not convert to an image, is caught and ignored, leaving the
		/// picture unchanged.
		/// </summary>
		private void ImageToForm(int index, ref PictureBox pcb)
		{
			try
			{
				if (!DisplayIAS)
				{
					// An index of 255 returns at once, leaving the current background image in
					// place.
					if (index == 255)
						return;

					// An image with no recorded length or no stored bytes is skipped the same way,
					// so an empty slot never replaces a shown image.
					if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[IndexRepeater].Descrittore[index].lenImg == 0) || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[IndexRepeater].File[index].file == null))
						return;

					pcb.BackgroundImage = AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].Img[IndexRepeater].File[index].file);
				}
				else
				{
					if (index == 255)
						return;

					if ((_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.Descrittore[index].lenImg == 0) || (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[index].file == null))
						return;
					pcb.BackgroundImage = AnchiseFunction.byteArrayToImage(_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].ImgIAS.File[index].file);
				}

				// Repaints right away so the new background shows without waiting for the next
				// paint.
				pcb.Refresh();
				
			}
			catch (Exception)
			{

			}
		}

		/// <summary>
		/// A committed choice in either image combo loads the matching picture box. The selected
		/// value is converted to the image index.
		/// </summary>
		private void cmbIdBmpUnset_SelectionChangeCommitted(object sender, EventArgs e)
		{
				ImageToForm(Convert.ToInt32(cmbIdBmpUnset.SelectedValue), ref pcbBmpUnset);
		}

		private void cmbIdBmpSet_SelectionChangeCommitted(object sender, EventArgs e)
		{
				ImageToForm(Convert.ToInt32(cmbIdBmpSet.SelectedValue), ref pcbBmpSet);
		}
		/// <summary>
		/// A checked box hides every selection panel and shrinks the form to 275 pixels, and an
		/// unchecked box shows the panels again. In the unchecked layout the height is 800, or the
		/// screen height minus 30 when the primary screen is under 800 pixels tall.
		/// </summary>
		private void ckbFixImage_CheckedChanged(object sender, EventArgs e)
		{
			this.pnlIdBmpSet.Visible = !this.ckbFixImage.Checked;
			this.pnlPanel.Visible = !this.ckbFixImage.Checked;
			this.pnlRegistro.Visible = !this.ckbFixImage.Checked;
			this.pnlCommonLine.Visible = !this.ckbFixImage.Checked;
			this.pnlNum.Visible = !this.ckbFixImage.Checked;
			this.pnlVTitle.Visible = !this.ckbFixImage.Checked;
			this.pnlFilter.Visible = !this.ckbFixImage.Checked;
			// On a PRAESIDIA-ULTRA node in IAS mode, the filter buttons stay hidden whatever the
			// check box state.
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[_A[1]].MODELLO == "PRAESIDIA-ULTRA" && DisplayIAS)
				this.pnlFilter.Visible = false;
			// Resets the register selection to the "65535" item whenever the box changes.
			this.cmbRegistro.SelectedValue = "65535";
			this.Height = this.ckbFixImage.Checked ? 275 : 800;
			if (Screen.PrimaryScreen.Bounds.Height < 800)
				this.Height = this.ckbFixImage.Checked ? 275 : Screen.PrimaryScreen.Bounds.Height - 30;
			visibilitaMask(0);
		}

		/// <summary>
		/// Runs for a click on any filter button and when StructToFormIAS calls it with a chosen
		/// button. sender must be a Button, because it is cast directly.
		/// </summary>
		private void btnPanel_Click(object sender, EventArgs e)
		{
			// Resets the dependent combos through updateComboBoxes(-1) before the register list is
			// rebuilt.
			updateComboBoxes(-1);
			Button itemClicked;
			// Clears the border of every filter button. A control in pnlFilter that is not a
			// Button fails the cast, and the empty catch skips it.
			foreach (Control item in pnlFilter.Controls)
			{
				try
				{
					itemClicked = (Button)item;
					itemClicked.FlatAppearance.BorderSize = 0;
				}
				catch (Exception)
				{
				}
			}

			itemClicked = (Button)sender;
			// Marks the chosen button with a thick border, so exactly one filter appears selected.
			itemClicked.FlatAppearance.BorderSize = 3;
			byte nPannello = Convert.ToByte(_A[1]);
			// The node comes from cmbPanel. A panel value of 0 falls back to the form's own node
			// _A[1].
			nPannello = Convert.ToByte(cmbPanel.SelectedValue);
			if (nPannello == 0)
				nPannello = Convert.ToByte(_A[1]);
			// The node's model picks how cmbRegistro is filled. PRAESIDIA, and PRAESIDIA-ULTRA
			// outside IAS mode, use the button's Tag as the group. PRAESIDIA-ULTRA in IAS mode
			// loads the IAS list and ignores the Tag. Any other model uses the compact list with
			// the Tag.
			if (_Ram_Globale.LanCluster[_A[0]].Nodo[nPannello].MODELLO == "PRAESIDIA")
				RiempiComboOperandi(ref cmbRegistro, itemClicked.Tag.ToString());
			else if (_Ram_Globale.LanCluster[_A[0]].Nodo[nPannello].MODELLO == "PRAESIDIA-ULTRA" && !DisplayIAS)
				RiempiComboOperandi(ref cmbRegistro, itemClicked.Tag.ToString());
			else if (_Ram_Globale.LanCluster[_A[0]].Nodo[nPannello].MODELLO == "PRAESIDIA-ULTRA" && DisplayIAS)
				RiempiComboOperandiIAS(ref cmbRegistro);
			else
				RiempiComboOperandi_COMPACT(ref cmbRegistro, itemClicked.Tag.ToString());
			// Mask controls are refreshed last, after the register list has changed.
			visibilitaMask(0);
		}

		/// <summary>
		///clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The component container is released only on an explicit dispose, not during
			// finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
