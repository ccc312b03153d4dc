/*
 * Moves large memory blocks and custom-button tables between the in-memory panel model and a
 * panel. When the channel is of cloud type, data goes in 64000-byte chunks through the MyCloud
 * direct-fire calls; otherwise it goes through ScriviPacketStruct, LeggiPacketStruct and their IAS
 * variants. Each public method first points the shared _myCanale at the Hornet gateway address or
 * at 0, optionally switches its cluster, then sizes its buffer from the node's MODELLO and
 * firmware. Reads land in LongBuffer or are decoded into the _SP_RAM node passed by reference,
 * while writes take bytes from LongBufferCloud or encode them from _SP_RAM. Every method catches
 * any exception, shows its message in a MessageBox and returns false.
 */
using MetroFramework.Controls;
using NLog;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.IO.Ports;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;

namespace PanelAnchise {
	public partial class AnchiseComm {

		/// <summary>
		/// Sends LongBufferCloud to panel memory starting at MappaRam.LoopModulePrg and returns
		/// true when the transfer count is not negative. LongBufferCloud must hold at least as many
		/// bytes as the chosen size, otherwise Array.Copy throws and the catch returns false.
		/// </summary>
		public bool ScriviLongBuffer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway) {
			try {
				AssegnaLabel(1, 18, Cluster, Panel, _SP_RAM, 0);
				bool AxErrState = true;
				bool AxSkipError = HowManyPanel != 0;
				// A count of 0 is treated as 1, so the later range is never empty.
				HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
				bool flag_Es50 = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
				// 600000 bytes, raised to 700000 when IsNewCommonLine accepts the node's FirmaRom
				// and MODELLO; only PRAESIDIA nodes keep this size, other models get the span from
				// LoopModulePrg to MimicPrg plus 14336.
				uint bufferSize = 600000;
				if (flag_Es50) {
					bufferSize = 700000;
				}
				byte[] array = new byte[bufferSize];
				if(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") {
					array = new byte[bufferSize];
				}
				else {
					array = new byte[(MappaRam.MimicPrg - (MappaRam.LoopModulePrg) + 14336)];
				}
				
				System.Text.ASCIIEncoding ASCIIEncoding = new System.Text.ASCIIEncoding();
				int AxFrom = 0;
				// Outside the gateway path the channel panel is 0 and FromPanel is forced to 0;
				// _myCanale keeps these values after the method returns.
				if (DaHornetGateway) {
					_myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
				} else {
					_myCanale.Panel = 0;
					FromPanel = 0;
				}
				if (HowManyPanel == 255) {
					AxFrom = 676;
				} else {
					AxFrom = (byte)(FromPanel + HowManyPanel);
				}
				// Start address of the transfer; the cloud loop advances it by each block's
				// length.
				uint blockAddress = MappaRam.LoopModulePrg;
				int byteCount = 0;
				int num4 = 0;
				if (CambiaClusterCanele) {
					_myCanale.Cluster = Cluster;
				}
				// Cloud path: the buffer is reallocated to the exact transfer size and filled from
				// LongBufferCloud, replacing the array allocated above.
				if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud) {
					MyCloud myCloud = new MyCloud();
					int i = 0;
					if(_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") {
						i = Convert.ToInt32(bufferSize);
					} else {
						i = (int)(MappaRam.MimicPrg - (MappaRam.LoopModulePrg)) + 14336;
					}
					
					array = new byte[i];
					Array.Copy(this.LongBufferCloud, array, array.Length);

					int bytesSent = 0;
					int transferSize = i;
					// The last block only overwrites its first remainder bytes, leaving the
					// previous block's tail behind them, but only blockLength bytes are passed to
					// the write call.
					byte[] blockBuffer = new byte[64000];
					int blockSize = blockBuffer.Length;
					int blockLength = blockSize;
					this.pb.Maximum = transferSize;
					this.pb.Value = 0;
					// Example with 600000 bytes: nine full blocks bring bytesSent to 576000. On
					// the tenth, 576000 + 64000 exceeds 600000, so 24000 bytes are copied,
					// blockLength becomes 24000 and bytesSent ends at exactly 600000 after ten
					// writes.
					while (bytesSent < transferSize) {
						try {
							if (bytesSent + blockLength < transferSize) {
								Array.Copy(array, bytesSent, blockBuffer, 0, blockLength);
							} else {
								Array.Copy(array, bytesSent, blockBuffer, 0, transferSize - bytesSent);
							}
						} catch (Exception) {
						}
						// The counter advances before the write call, so a block is counted as
						// sent until the -1 below overrides it on failure.
						if (bytesSent + blockLength <= transferSize) {
							bytesSent += Convert.ToUInt16(blockLength);
							blockLength = blockSize;
						} else {
							blockLength = transferSize - bytesSent;
							bytesSent += Convert.ToUInt16(blockLength);
						}
						// A nonzero return from DirectFireWrite aborts with -1, which makes the
						// method return false; writes get no retry, unlike the cloud reads.
						if (myCloud.DirectFireWrite(AnchiseGeneral.Url_Direct_Cloud(), AnchiseGeneral.Url_Direct_Cloud(), ref blockBuffer, blockAddress, blockLength, 160, Convert.ToByte(this._myCanale.Panel), this.channel.ID_Panel, ref this.channel.Handle, this.channel.ClientID, this.channel.Token, this.channel.Tunneling, 1) != 0) {
							bytesSent = -1;
							break;
						}
						// Address and progress bar move by the length just sent. Exceptions from
						// the progress bar, such as Value passing Maximum, are swallowed so they
						// cannot stop the transfer.
						if (blockLength > 0) {
							try {
								blockAddress += Convert.ToUInt32(blockLength);
								this.pb.Value += blockLength;
								this.pb.Refresh();
							} catch (Exception) {
							}
						}
					}
					byteCount = bytesSent;
				} else {
					// Serial/IP path: PRAESIDIA sends bufferSize bytes, while other models have
					// their array truncated or zero-padded to 300000 bytes before sending.
					Array.Copy(this.LongBufferCloud, array, array.Length);
					if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") {
						byteCount = ScriviPacketStruct(array, blockAddress, Convert.ToInt32(bufferSize));
					} else {
						Array.Resize(ref array, 300000);
						byteCount = ScriviPacketStruct(array, blockAddress, array.Length);
					}
				}
				bool result;
				// Any non-negative count counts as success, including zero from
				// ScriviPacketStruct.
				if (byteCount >= 0) {
					result = true;
				} else {
					result = false;
				}
				return result;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads panel memory from LoopModulePrg into a fresh buffer and copies it into LongBuffer
		/// only if the full buffer length came back. On a short read, LongBuffer becomes a one-byte
		/// array and the method returns false.
		/// </summary>
		public bool LeggiLongBuffer(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway) {
			try {
				AssegnaLabel(0, 18, Cluster, Panel, _SP_RAM, 0);
				bool AxErrState = true;
				bool AxSkipError = HowManyPanel != 0;
				HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
				bool flag_Es50 = AnchiseFunction.IsNewCommonLine(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Repeater[0].Panel.FirmaRom, _SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO);
				// PRAESIDIA and PRAESIDIA-ULTRA read 600000 bytes, or 700000 when IsNewCommonLine
				// is true; every other model reads 300000.
				byte[] array = new byte[600000];
				if (flag_Es50) {
					array = new byte[700000];
				}
				System.Text.ASCIIEncoding ASCIIEncoding = new System.Text.ASCIIEncoding();
				int AxFrom = 0;
				if (DaHornetGateway) {
					_myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
				} else {
					_myCanale.Panel = 0;
					FromPanel = 0;
				}
				if (HowManyPanel == 255) {
					AxFrom = 676;
				} else {
					AxFrom = (byte)(FromPanel + HowManyPanel);
				}
				uint blockAddress = MappaRam.LoopModulePrg;
				int byteCount = 0;
				int num3 = 0;
				if (CambiaClusterCanele) {
					_myCanale.Cluster = Cluster;
				}
				if (_myCanale.TipoComm == (int)AnchiseGeneral.TipoComunicazione.Cloud) {
					MyCloud myCloud = new MyCloud();
					int bufferSize = 0;
					if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") {
						bufferSize = array.Length;
					} else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
						bufferSize = array.Length;
					} else {
						bufferSize = 300000;
					}
					array = new byte[bufferSize];
					int bytesRead = 0;
					int transferSize = bufferSize;
					byte[] blockBuffer = new byte[64000];
					int blockSize = blockBuffer.Length;
					int blockLength = blockSize;
					this.pb.Maximum = transferSize;
					this.pb.Value = 0;
					while (bytesRead < transferSize) {
						bool blockRead = false;
						// Each block is tried up to channel.opt.tries times, and the first zero
						// return from DirectFireRead accepts it and leaves the retry loop. If
						// tries is 0 or every attempt fails, bytesRead is reset to 0, which makes
						// the final length check fail.
						for (int i = 0; i < channel.opt.tries; i++) {
							if (myCloud.DirectFireRead(AnchiseGeneral.Url_Direct_Cloud(), AnchiseGeneral.Url_Direct_Cloud(), ref blockBuffer, blockAddress, blockLength, 160, Convert.ToByte(this._myCanale.Panel), this.channel.ID_Panel, ref this.channel.Handle, this.channel.ClientID, this.channel.Token, this.channel.Tunneling, 1) == 0) {
								blockRead = true;
								try {
									if (bytesRead + blockLength < transferSize) {
										Array.Copy(blockBuffer, 0, array, bytesRead, blockLength);
									} else {
										Array.Copy(blockBuffer, 0, array, bytesRead, transferSize - bytesRead);
									}
								} catch (Exception) {
								}
								// Unlike the write loop, the last block is requested at the full
								// 64000 length and only the part that fits is copied, so bytesRead
								// overshoots. Example with 300000: four blocks reach 256000 and
								// the fifth copies 44000 bytes. bytesRead becomes 320000 and
								// blockLength becomes -20000, so the address update is skipped and
								// the loop ends.
								if (bytesRead + blockLength <= transferSize) {
									bytesRead += Convert.ToUInt16(blockLength);
									blockLength = blockSize;
								} else {
									bytesRead += Convert.ToUInt16(blockLength);
									blockLength = transferSize - bytesRead;
								}
								if (blockLength > 0) {
									try {
										blockAddress += Convert.ToUInt32(blockLength);
										this.pb.Value += blockLength;
										this.pb.Refresh();
									} catch (Exception) {
									}
								}
								break;
							}
						}
						if (!blockRead) {
							bytesRead = 0;
							break;
						}
					}
					byteCount = bytesRead;
				} else {
					if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA") {
						byteCount = LeggiPacketStruct(ref array, blockAddress, Convert.ToUInt32(array.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
					} else if (_SP_RAM.LanCluster[Cluster].Nodo[Panel].MODELLO == "PRAESIDIA-ULTRA") {
						byteCount = LeggiPacketStruct(ref array, blockAddress, Convert.ToUInt32(array.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
					} else {
						array = new byte[300000];
						byteCount = LeggiPacketStruct(ref array, blockAddress, Convert.ToUInt32(array.Length), _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
					}
				}
				bool result;
				// An overshooting count still passes this check. On the serial/IP path, byteCount
				// is whatever LeggiPacketStruct reports for the requested length.
				if (byteCount >= array.Length) {
					this.LongBuffer = new byte[array.Length];
					array.CopyTo(this.LongBuffer, 0);
					result = AxErrState;
				} else {
					// On failure callers still get a non-null, one-byte LongBuffer rather than the
					// partial data.
					this.LongBuffer = new byte[1];
					result = false;
				}
				return result;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads a 10-byte record per index from MappaRam.PanelRt + i and decodes its first byte
		/// into the Cabinet and Slot of node Panel, returning false at the first short read. Every
		/// iteration writes the same node's Info, so with several indices the last record read
		/// wins.
		/// </summary>
		public bool LeggiPanelCpu(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway) {
			try {
				bool AxErrState = true;
				bool AxSkipError = HowManyPanel != 0;
				HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
				byte[] array = new byte[10];
				System.Text.ASCIIEncoding ASCIIEncoding = new System.Text.ASCIIEncoding();
				int AxFrom = 0;
				if (DaHornetGateway) {
					_myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
				} else {
					_myCanale.Panel = 0;
					FromPanel = 0;
				}
				// 255 stretches the range to 676 indices; otherwise the byte cast wraps the sum,
				// e.g. FromPanel 200 plus 100 gives 44, and the loop body never runs.
				if (HowManyPanel == 255) {
					AxFrom = 676;
				} else {
					AxFrom = (byte)(FromPanel + HowManyPanel);
				}
				uint recordAddress = 0;
				int byteCount = 0;
				int num3 = 0;
				if (CambiaClusterCanele) {
					_myCanale.Cluster = Cluster;
				}
				for (int i = FromPanel; i < AxFrom; i++) {
					// The read address steps by one per index while each read asks for 10 bytes.
					recordAddress = (uint)(MappaRam.PanelRt + (ulong)(long)i);
					byteCount = LeggiPacketStruct(ref array, recordAddress, 10, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
					if (byteCount >= array.Length) {
						byte b = 0;
						// Cabinet ends up equal to the value of the low two bits of byte 0.
						// Example: 0x06 (bits 1 and 2 set) gives Cabinet 2 and Slot 1.
						if (AnchiseFunction.IsBitSet(array[0], 0) && AnchiseFunction.IsBitSet(array[0], 1)) {
							b = 3;
						}
						if (AnchiseFunction.IsBitSet(array[0], 0) && !AnchiseFunction.IsBitSet(array[0], 1)) {
							b = 1;
						}
						if (!AnchiseFunction.IsBitSet(array[0], 0) && AnchiseFunction.IsBitSet(array[0], 1)) {
							b = 2;
						}
						_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Info.Cabinet = b;
						if (AnchiseFunction.IsBitSet(array[0], 2)) {
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Info.Slot = 1;
						} else {
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Panel.Info.Slot = 0;
						}
					} else {
						bool result = false;
						return result;
					}
				}
				return AxErrState;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Reads the 340-byte custom-button table at CustomButtonPrg and decodes it into
		/// Display[IndexRepeater], or into DisplayIAS when IndexRepeater is 100. IndexRepeater
		/// outside 0..255 makes Convert.ToByte throw, which ends in the catch.
		/// </summary>
		public bool LeggiCustomButton(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater) {
			try {
				AssegnaLabel(0, 36, Cluster, Panel, _SP_RAM, 0);
				bool AxErrState = true;
				bool AxSkipError = HowManyPanel != 0;
				HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
				// 340 bytes = 10 records of 34 bytes: a 20-byte label, six little-endian 16-bit
				// values, a flags byte and one byte that is not decoded.
				byte[] array = new byte[340];
				System.Text.ASCIIEncoding ASCIIEncoding = new System.Text.ASCIIEncoding();
				int AxFrom = 0;
				if (DaHornetGateway) {
					_myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
				} else {
					_myCanale.Panel = 0;
					FromPanel = 0;
				}
				if (HowManyPanel == 255) {
					// 255 selects all 10 button records.
					AxFrom = 10;
				} else {
					AxFrom = (byte)(FromPanel + HowManyPanel);
				}
				uint blockAddress = 0;
				int byteCount = 0;
				int recordOffset = 0;
				if (CambiaClusterCanele) {
					_myCanale.Cluster = Cluster;
				}
				blockAddress = MappaRam.CustomButtonPrg;
				if (IndexRepeater != 100) {
					//NORMAL REPEATER
					byteCount = LeggiPacketStruct(ref array, blockAddress, (uint)array.Length, 0, Convert.ToByte(IndexRepeater), _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
					// Records are decoded only if the full 340 bytes came back; otherwise the
					// method returns false before touching this repeater's buttons.
					if (byteCount >= array.Length) {
						// recordOffset starts at 0 whatever FromPanel is, so with FromPanel above
						// 0 (possible only on the gateway path) button i is filled from record i
						// minus FromPanel.
						for (int i = FromPanel; i < AxFrom; i++) {
							LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Label, array, recordOffset);
							recordOffset += 20;
							// Little-endian pairs: bytes 44 and 1 give 44 + 1 * 256 = 300.
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].ActionId = (ushort)(array[recordOffset] + array[recordOffset + 1] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].xPos = (ushort)(array[recordOffset + 2] + array[recordOffset + 3] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].yPos = (ushort)(array[recordOffset + 4] + array[recordOffset + 5] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].xSize = (ushort)(array[recordOffset + 6] + array[recordOffset + 7] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].ySize = (ushort)(array[recordOffset + 8] + array[recordOffset + 9] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].BitMapNumber = (ushort)(array[recordOffset + 10] + array[recordOffset + 11] * 256);
							// Bit 0 sets both Enabled and isPresente; bits 1 to 4 are shifted down
							// into a 4-bit Level. Example: flags 0x0B gives Enabled 1 and Level 5
							// (bits 1 and 3 become level bits 0 and 2).
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 0)) {
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Enabled = 1;
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].isPresente = true;
							} else {
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Enabled = 0;
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].isPresente = false;
							}
							byte level = 0;
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 1)) level = AnchiseFunction.SetBit(level, 0, true);
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 2)) level = AnchiseFunction.SetBit(level, 1, true);
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 3)) level = AnchiseFunction.SetBit(level, 2, true);
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 4)) level = AnchiseFunction.SetBit(level, 3, true);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Level = level;
							// 14 covers the 12 value bytes, the flags byte and the undecoded byte,
							// landing on the next record's label.
							recordOffset += 14;
						}
					} else {
						bool result = false;
						return result;
					}
				} else {
					//REPEATER IAS

					byteCount = LeggiPacketStructIAS(ref array, blockAddress, (uint)array.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
					// The IAS table is read with LeggiPacketStructIAS using 0 and 4 in place of
					// the repeater index; layout and decoding match the normal repeater branch.
					if (byteCount >= array.Length) {
						for (int i = FromPanel; i < AxFrom; i++) {
							LeggiStringa(ref _SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Label, array, recordOffset);
							recordOffset += 20;
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].ActionId = (ushort)(array[recordOffset] + array[recordOffset + 1] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].xPos = (ushort)(array[recordOffset + 2] + array[recordOffset + 3] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].yPos = (ushort)(array[recordOffset + 4] + array[recordOffset + 5] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].xSize = (ushort)(array[recordOffset + 6] + array[recordOffset + 7] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].ySize = (ushort)(array[recordOffset + 8] + array[recordOffset + 9] * 256);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].BitMapNumber = (ushort)(array[recordOffset + 10] + array[recordOffset + 11] * 256);
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 0)) {
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Enabled = 1;
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].isPresente = true;
							} else {
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Enabled = 0;
								_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].isPresente = false;
							}
							byte level = 0;
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 1)) level = AnchiseFunction.SetBit(level, 0, true);
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 2)) level = AnchiseFunction.SetBit(level, 1, true);
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 3)) level = AnchiseFunction.SetBit(level, 2, true);
							if (AnchiseFunction.IsBitSet(array[recordOffset + 12], 4)) level = AnchiseFunction.SetBit(level, 3, true);
							_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Level = level;
							recordOffset += 14;
						}
					} else {
						bool result = false;
						return result;
					}
				}
				return AxErrState;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Encodes buttons from _SP_RAM into the same 34-byte record layout that LeggiCustomButton
		/// decodes, then writes all 340 bytes in one call. Records outside FromPanel..AxTo stay
		/// zero in the fresh buffer and are sent as zeros.
		/// </summary>
		public bool ScriviCustomButton(ref AnchiseGeneral.Tag_RAM_Globale _SP_RAM, byte FromPanel, byte HowManyPanel, byte Cluster, byte Panel, bool CambiaClusterCanele, bool DaHornetGateway, byte HornetGateway, int IndexRepeater) {
			try {
				AssegnaLabel(1, 36, Cluster, Panel, _SP_RAM, 0);
				bool AxErrState = true;
				bool AxSkipError = HowManyPanel != 0;
				System.Text.ASCIIEncoding ASCIIEncoding = new System.Text.ASCIIEncoding();
				HowManyPanel = (HowManyPanel == 0 ? (byte)1 : HowManyPanel);
				byte[] array = new byte[340];
				System.Text.ASCIIEncoding ASCIIEncoding2 = new System.Text.ASCIIEncoding();
				byte AxTo = 0;
				if (DaHornetGateway) {
					_myCanale.Panel = _SP_RAM.LanCluster[Cluster].Nodo[Panel].Hornet.Address;
				} else {
					_myCanale.Panel = 0;
					FromPanel = 0;
				}
				if (HowManyPanel == 255) {
					AxTo = 10;
				} else {
					AxTo = (byte)(FromPanel + HowManyPanel);
				}
				if (CambiaClusterCanele) {
					_myCanale.Cluster = Cluster;
				}
				uint blockAddress = 0;
				int byteCount = 0;
				int recordOffset = 0;
				if (IndexRepeater != 100) {
					// Record i goes to offset (i - FromPanel) * 34, mirroring the read.
					for (int i = FromPanel; i < AxTo; i++) {
						// questo è il comando per scrivere i bottoni di un reppetitore tradizionale
						ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Label, ref array, recordOffset);
						recordOffset += 20;
						// Low byte first, matching the read: ActionId 300 is stored as 44 then 1.
						array[recordOffset] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].ActionId % 256);
						array[recordOffset + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].ActionId / 256);
						array[recordOffset + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].xPos % 256);
						array[recordOffset + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].xPos / 256);
						array[recordOffset + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].yPos % 256);
						array[recordOffset + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].yPos / 256);
						array[recordOffset + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].xSize % 256);
						array[recordOffset + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].xSize / 256);
						array[recordOffset + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].ySize % 256);
						array[recordOffset + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].ySize / 256);
						array[recordOffset + 10] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].BitMapNumber % 256);
						array[recordOffset + 11] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].BitMapNumber / 256);
						// The flags byte starts at 0 in the fresh array, so only set bits are
						// written. Only bit 0 of Enabled and bits 0 to 3 of Level are kept, e.g.
						// Enabled 1 with Level 5 produces 0x0B, the inverse of the read.
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Enabled, 0)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 0, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Level, 0)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 1, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Level, 1)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 2, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Level, 2)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 3, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].Display[IndexRepeater].Button[i].Flags.Level, 3)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 4, true);
						recordOffset += 14;
					}
					blockAddress = MappaRam.CustomButtonPrg;
					// The normal repeater is addressed by passing IndexRepeater as a byte; values
					// outside 0..255 throw OverflowException and the catch returns false.
					byteCount = ScriviPacketStruct(array, blockAddress, 340, 0, Convert.ToByte(IndexRepeater));
				} else {
					for (int i = FromPanel; i < AxTo; i++) {
						// questo è il comando per scrivere i bottoni del reppetitore IAS
						ScriviStringa(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Label, ref array, recordOffset);
						recordOffset += 20;
						array[recordOffset] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].ActionId % 256);
						array[recordOffset + 1] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].ActionId / 256);
						array[recordOffset + 2] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].xPos % 256);
						array[recordOffset + 3] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].xPos / 256);
						array[recordOffset + 4] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].yPos % 256);
						array[recordOffset + 5] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].yPos / 256);
						array[recordOffset + 6] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].xSize % 256);
						array[recordOffset + 7] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].xSize / 256);
						array[recordOffset + 8] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].ySize % 256);
						array[recordOffset + 9] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].ySize / 256);
						array[recordOffset + 10] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].BitMapNumber % 256);
						array[recordOffset + 11] = (byte)(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].BitMapNumber / 256);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Enabled, 0)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 0, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Level, 0)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 1, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Level, 1)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 2, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Level, 2)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 3, true);
						if (AnchiseFunction.IsBitSet(_SP_RAM.LanCluster[Cluster].Nodo[Panel].DisplayIAS.Button[i].Flags.Level, 3)) array[recordOffset + 12] = AnchiseFunction.SetBit(array[recordOffset + 12], 4, true);
						recordOffset += 14;
					}
					blockAddress = MappaRam.CustomButtonPrg;
					// The IAS table is written with 0 and 4 plus the packet length and timeouts
					// from _SP_RAM, mirroring LeggiPacketStructIAS.
					byteCount = ScriviPacketStructIAS(array, blockAddress, array.Length, 0, 4, _SP_RAM.LenPacket, _SP_RAM.TimeOUTSeriale, _SP_RAM.TimeOutIP);
				}
				// A write succeeds on any positive count, stricter than ScriviLongBuffer's
				// non-negative test but looser than the reads, which need the full length back.
				AxErrState &= (byteCount > 0);
				return AxErrState;
			} catch (Exception ex) {
				MessageBox.Show(ex.Message);
				return false;
			}
		}
	}
}
