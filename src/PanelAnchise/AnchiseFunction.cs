/*
 * Parses a text map file into the fields of a RamMap passed by reference, and reports whether the
 * file holds every entry its file name calls for. Each line is tested against a fixed list of
 * names, most of them with a space in front. On a match, the line's first token loses its first
 * two characters, goes through ConvertAny2Any with 16 and 10 and then Convert.ToUInt32, and is
 * stored in the matching field, while a local flag records that the name was seen. After all
 * lines, the path is compared with known file names such as fw1_00.fw, fw_compact2_01.fw,
 * fw_IAS_1_00.fw and fw_micro1_00.fw, and true comes back only if every flag required for the
 * first name found is set. Fields are written during parsing, so the caller's RamMap can be partly
 * updated even when the result is false or an exception ends the call.
 */
using System;
using System.IO;
using System.Linq;

namespace PanelAnchise {
	public partial class AnchiseFunction {

		/// <summary>
		/// Metodo per la lettura del file Map
		/// </summary>
		/// <param name="path">Percorso file di mappa</param>
		public static bool CaricaFileMap(string path, ref AnchiseComm.RamMap MappaRam) {
			// Everything below runs inside this try, so any exception, from opening the file
			// through to number conversion, becomes a false result in the catch at the end. Values
			// already written into MappaRam before the failure are not rolled back.
			try {
				// Constructing the StreamReader opens path, so a missing or inaccessible file
				// throws here and ends in the catch. The reader is disposed when the using block
				// ends, on the early returns inside it as well.
				using (StreamReader m_StreamReaderMapPath = new StreamReader(path)) {
					// Set only by the EventLogger block, whose match rule differs from the other
					// blocks. Every check except the two IAS ones requires it.
					bool EventLogger_flag = false;

					// flag -> se true i valori son stati caricati correttamente
					bool LoopModulePrg = false;
					bool Codes = false;
					bool ZonePrg = false;
					bool TimerPrg = false;
					bool FestivePrg = false;
					bool NacModulePrg = false;
					bool PSUModulePrg = false;
					bool GroupsPrg = false;
					bool GroupsMatrix = false;
					bool EquationPrg = false;
					bool CloudParametersPrg = false;
					bool CloudPrg = false;
					bool TriggerPrg = false;
					bool ActionList = false;
					bool PanelPrg = false;
					bool PanelRt = false;
					bool CustomButtonPrg = false;
					bool HornetModulePrg = false;
					bool NetWorkPrg = false;
					bool BMSPrg = false;
					bool LedModulePrg = false;
					bool ReleModulePrg = false;
					bool RepeaterPrg = false;
					bool CustomBmpPrg = false;
					bool CustomLabelPrg = false;
					bool HornetLinkFaultCounter = false;
					bool GroupsList = false;
					bool IOModulePrg = false;
					bool DialModulePrg = false;
					bool FilterAcceptEvent = false;
					bool LanModulePrg = false;
					bool ExtinguishModulePrg = false;
					bool IdanetModulePrg = false;
					bool MimicPrg = false;
					bool ExtinguishPrg = false;
					bool SnapShotInfo = false;
					bool FaultDatePrg = false;
					bool PeriodicActionPrg = false;
					bool DaylightSavingItem = false;
					bool CCOMModulePrg = false;
					bool CCOMLocalPrg = false;
					bool ComUart = false;
					bool UpdateCanModule = false;
					bool CustomButtonRt = false;
					bool LoopModuleRt = false;
					bool NacModuleRt = false;
					bool PsuModuleRt = false;
					bool HornetModuleRt = false;
					bool LedModuleRt = false;
					bool TimerRt = false;
					bool GroupsRt = false;
					bool EquationRt = false;
					bool ZoneRt = false;
					bool CanStatus = false;
					bool TcpCom = false;
					bool ModbusTcpCom = false;
					bool UsbCom = false;
					bool BMS_Image = false;
					bool working_modbus_map = false;
					bool MODBUS = false;
					bool working_modbusTCPIP_map = false;
					bool MODBUS_TCPIP = false;
					bool RepeaterRt = false;
					bool ReleModuleRt = false;
					bool IOModuleRt = false;
					bool MemDescriptor = false;
					bool MemMirror = false;
					bool GuiRawData = false;

					bool Checksum = false;
					bool AmpModulePrg = false, EvacModulePrg = false, FFTModulePrg = false;
					bool SystemZonesNum = false;
					bool SDMexDescriptorTable = false, FlashMexDescriptorTable = false;
					bool GuiStylePrg = false;
					bool DialActionLabels = false;
					bool ContactLabels = false;
					bool AudioTimerPrg = false, AudioSectorPrg = false;
					bool SystemSectorsNum = false;
					bool ActionListIAS = false;
					bool EquationPrgIAS = false;
					bool PeriodicActionPrgIAS = false;
					bool NodeCfg = false;
					bool ManEmergPrg = false;
					bool AudioZonePrg = false;
					bool PagersConfig = false;
					bool LineAPagerPrg = false, LineBPagerPrg = false;
					bool LineAPagerLabels = false, LineBPagerLabels = false;
					bool InimEvacPrg = false;
					bool UnlockCode = false, DNSServer = false;
					bool TerminalsCfg = false, TerminalsPrg = false;
					bool RelePrg = false;

					bool ExpansionPrg = false;
					bool OntruimingAlarmPrg = false;
					bool Bes3Prg = false;
					bool RealTimeGasListPrg = false;
					bool StrOraData = false;

					// The file is read into memory as an array of lines. An empty file leaves
					// every flag false, so each of the checks after the loop fails and the method
					// returns false.
					string[] lines = System.IO.File.ReadAllLines(path);
					// Every block below is tested against each line in turn, with no else between
					// them. A line containing several names therefore updates several fields, and
					// when two lines match the same name, the later line's value is the one kept.
					foreach (string line1 in lines) {
						// The foreach variable cannot be assigned, so this copy is what the blocks
						// trim. Once one block trims it, every later block on the same line sees
						// the trimmed text, which still contains each name with its leading space.
						string line = line1;
						// All blocks share this pattern. A name preceded by a space marks the
						// line, and the value comes from the line's first token. Contains is an
						// ordinal, case-sensitive substring test. The leading space stops longer
						// names that only end with the searched name, such as AudioTimerPrg for
						// TimerPrg, from matching. Names that merely start with it still match.
						if (line.Contains(" Checksum")) {
							if (line.Contains(" Checksum")) {
								Checksum = true;
								// Trimming removes leading whitespace so that data_vet[0] is the
								// address token rather than an empty string. If a tab rather than
								// a space separates the token from the name, the first token runs
								// on into the name.
								line = line.Trim();
								// Splitting on single spaces yields empty entries for runs of
								// spaces. Only index 0 is read, so the amount of spacing between
								// the address and the name does not matter.
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											// The first two characters of the token are dropped,
											// whatever they are, and the rest goes to
											// ConvertAny2Any with 16 and 10 before
											// Convert.ToUInt32. For the token 0x1F40, Substring(2,
											// 4) gives 1F40, which read as hexadecimal is 8000. A
											// token shorter than two characters makes Substring
											// throw, and a value above UInt32.MaxValue makes
											// ToUInt32 throw; either ends in the catch with false.
											MappaRam.Checksum = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// MappaRam.RealTimeGasListPrg is filled whenever such a line exists. Its
						// flag is read only by the fw_micro1_00.fw check.
						if (line.Contains(" RealTimeGasListPrg")) {
							if (line.Contains(" RealTimeGasListPrg")) {
								RealTimeGasListPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.RealTimeGasListPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// Bes3Prg is required only by fw6_00.fw and fw_compact4_00.fw. A map
						// without this line can still pass every other check.
						if (line.Contains(" Bes3Prg")) {
							if (line.Contains(" Bes3Prg")) {
								Bes3Prg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.Bes3Prg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// Required only by fw_compact4_00.fw, which adds it and Bes3Prg to the
						// fw_compact3_00.fw set.
						if (line.Contains(" OntruimingAlarmPrg")) {
							if (line.Contains(" OntruimingAlarmPrg")) {
								OntruimingAlarmPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.OntruimingAlarmPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// ExpansionPrg is required only by the fw_micro1_00.fw check. That check
						// does not require LoopModulePrg, ZonePrg or NacModulePrg.
						if (line.Contains(" ExpansionPrg")) {
							if (line.Contains(" ExpansionPrg")) {
								ExpansionPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.ExpansionPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// TerminalsPrg and TerminalsCfg share a prefix but differ after it, so a
						// line fills only the field it names. Both are required only for
						// fw_micro1_00.fw.
						if (line.Contains(" TerminalsPrg")) {
							if (line.Contains(" TerminalsPrg")) {
								TerminalsPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.TerminalsPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// " RelePrg" does not occur in lines naming ReleModulePrg or ReleModuleRt,
						// since the searched text needs a space directly before Rele followed by
						// Prg. The three fields are therefore filled from different lines.
						if (line.Contains(" RelePrg")) {
							if (line.Contains(" RelePrg")) {
								RelePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.RelePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" TerminalsCfg")) {
							if (line.Contains(" TerminalsCfg")) {
								TerminalsCfg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.TerminalsCfg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// DNSServer, UnlockCode and Checksum are first required together by
						// fw_compact2_01.fw, and every compact check after it keeps all three.
						if (line.Contains(" DNSServer")) {
							if (line.Contains(" DNSServer")) {
								DNSServer = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.DNSServer = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// With no UnlockCode line in the file, this block never runs and
						// MappaRam.UnlockCode keeps whatever value the caller passed in. The same
						// holds for every field in this loop.
						if (line.Contains(" UnlockCode")) {
							if (line.Contains(" UnlockCode")) {
								UnlockCode = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.UnlockCode = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// A line containing " PeriodicActionPrgIAS" fills the IAS field here. The
						// PeriodicActionPrg block further down skips such a line, and stores the
						// plain entry's address in MappaRam.PeriodicActionPrg and sets its
						// flag.
						if (line.Contains(" PeriodicActionPrgIAS")) {
							if (line.Contains(" PeriodicActionPrgIAS")) {
								PeriodicActionPrgIAS = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.PeriodicActionPrgIAS = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// The TimerPrg block further down does not fire on this line, because it
						// needs a space directly before Timer and a line naming AudioTimerPrg has
						// "o" there.
						if (line.Contains(" AudioTimerPrg")) {
							if (line.Contains(" AudioTimerPrg")) {
								AudioTimerPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.AudioTimerPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" AudioSectorPrg")) {
							if (line.Contains(" AudioSectorPrg")) {
								AudioSectorPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.AudioSectorPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// Parsed exactly like the address blocks: the first token, less its first
						// two characters, becomes the stored UInt32.
						if (line.Contains(" SystemSectorsNum")) {
							if (line.Contains(" SystemSectorsNum")) {
								SystemSectorsNum = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.SystemSectorsNum = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// A line containing " ActionListIAS" fills ActionListIAS here, and the
						// ActionList block further down skips it and stores the plain address.
						// Only ActionList is required by the version checks.
						if (line.Contains(" ActionListIAS")) {
							if (line.Contains(" ActionListIAS")) {
								ActionListIAS = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.ActionListIAS = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// A line containing " EquationPrgIAS" fills EquationPrgIAS here, and the
						// EquationPrg block below skips it and stores the plain address. Only
						// EquationPrg is required by the version checks.
						if (line.Contains(" EquationPrgIAS")) {
							if (line.Contains(" EquationPrgIAS")) {
								EquationPrgIAS = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.EquationPrgIAS = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" NodeCfg")) {
							if (line.Contains(" NodeCfg")) {
								NodeCfg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.NodeCfg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" ManEmergPrg")) {
							if (line.Contains(" ManEmergPrg")) {
								ManEmergPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.ManEmergPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// The ZonePrg block further down skips this line, because AudioZonePrg has
						// no space directly before Zone. MappaRam.ZonePrg and
						// MappaRam.AudioZonePrg are filled from different lines.
						if (line.Contains(" AudioZonePrg")) {
							if (line.Contains(" AudioZonePrg")) {
								AudioZonePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.AudioZonePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" PagersConfig")) {
							if (line.Contains(" PagersConfig")) {
								PagersConfig = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.PagersConfig = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// LineAPagerPrg and LineAPagerLabels differ only after the shared
						// LineAPager text, so each line matches just one of these blocks. The
						// LineB pair below works the same way.
						if (line.Contains(" LineAPagerPrg")) {
							if (line.Contains(" LineAPagerPrg")) {
								LineAPagerPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.LineAPagerPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" LineBPagerPrg")) {
							if (line.Contains(" LineBPagerPrg")) {
								LineBPagerPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.LineBPagerPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" LineAPagerLabels")) {
							if (line.Contains(" LineAPagerLabels")) {
								LineAPagerLabels = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.LineAPagerLabels = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" LineBPagerLabels")) {
							if (line.Contains(" LineBPagerLabels")) {
								LineBPagerLabels = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.LineBPagerLabels = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// TalmenexEvacPrg is required by fw3_00.fw through fw6_00.fw only.
						if (line.Contains(" TalmenexEvacPrg")) {
							if (line.Contains(" TalmenexEvacPrg")) {
								// The flag and the field written for a TalmenexEvacPrg line are
								// both named InimEvacPrg, and no other block sets them.
								InimEvacPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.InimEvacPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" IdanetModulePrg")) {
							if (line.Contains(" IdanetModulePrg")) {
								IdanetModulePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.IdanetModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// AmpModulePrg, EvacModulePrg and FFTModulePrg are required only by the
						// two fw_IAS checks, together with FlashMexDescriptorTable and
						// SDMexDescriptorTable.
						if (line.Contains(" AmpModulePrg")) {
							if (line.Contains(" AmpModulePrg")) {
								AmpModulePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.AmpModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" EvacModulePrg")) {
							if (line.Contains(" EvacModulePrg")) {
								EvacModulePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.EvacModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" FFTModulePrg")) {
							if (line.Contains(" FFTModulePrg")) {
								FFTModulePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.FFTModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// Stored through the same hex-token parse as the other entries. No block
						// treats this value as a count.
						if (line.Contains(" SystemZonesNum")) {
							if (line.Contains(" SystemZonesNum")) {
								SystemZonesNum = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.SystemZonesNum = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// SDMexDescriptorTable and FlashMexDescriptorTable differ right after the
						// space, so each line fills one of them. Both are required only by the IAS
						// checks.
						if (line.Contains(" SDMexDescriptorTable")) {
							if (line.Contains(" SDMexDescriptorTable")) {
								SDMexDescriptorTable = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.SDMexDescriptorTable = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" FlashMexDescriptorTable")) {
							if (line.Contains(" FlashMexDescriptorTable")) {
								FlashMexDescriptorTable = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.FlashMexDescriptorTable = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// GuiStylePrg, DialActionLabels and ContactLabels join the checks with
						// fw_compact1_00.fw. They are required by every compact check and by
						// fw_micro1_00.fw, but by none of fw1_00.fw to fw6_00.fw.
						if (line.Contains(" GuiStylePrg")) {
							if (line.Contains(" GuiStylePrg")) {
								GuiStylePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.GuiStylePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" DialActionLabels")) {
							if (line.Contains(" DialActionLabels")) {
								DialActionLabels = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.DialActionLabels = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" ContactLabels")) {
							if (line.Contains(" ContactLabels")) {
								ContactLabels = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.ContactLabels = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// This name is parsed again by a second block near the end of the loop, so
						// the same line writes MappaRam.CloudParametersPrg twice. Its flag is
						// required by fw2_01.fw through fw6_00.fw.
						if (line.Contains(" CloudParametersPrg")) {
							if (line.Contains(" CloudParametersPrg")) {
								CloudParametersPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.CloudParametersPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// " CloudPrg" does not occur in a line naming CloudParametersPrg, so the
						// two blocks never share a line. CloudPrg is required from
						// fw_compact2_00.fw on, together with CCOMModulePrg and CCOMLocalPrg.
						if (line.Contains(" CloudPrg")) {
							if (line.Contains(" CloudPrg")) {
								CloudPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.CloudPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// Required by fw_compact2_03.fw, fw_compact3_00.fw and fw_compact4_00.fw.
						// Lines naming HornetModulePrg or HornetModuleRt do not contain this text.
						if (line.Contains(" HornetLinkFaultCounter")) {
							if (line.Contains(" HornetLinkFaultCounter")) {
								HornetLinkFaultCounter = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.HornetLinkFaultCounter = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// CCOMModulePrg and CCOMLocalPrg share the CCOM prefix but differ after
						// it, so neither block matches the other's line. Both join the checks at
						// fw_compact2_00.fw.
						if (line.Contains(" CCOMModulePrg")) {
							if (line.Contains(" CCOMModulePrg")) {
								CCOMModulePrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.CCOMModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						if (line.Contains(" CCOMLocalPrg")) {
							if (line.Contains(" CCOMLocalPrg")) {
								CCOMLocalPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.CCOMLocalPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// A second MimicPrg block near the end of the loop parses the same line
						// again. MimicPrg is first required by fw2_00.fw and then by every later
						// fw check and every compact check, but not by IAS or micro.
						if (line.Contains(" MimicPrg")) {
							if (line.Contains(" MimicPrg")) {
								MimicPrg = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.MimicPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// Unlike the other blocks, this one trims only a temporary copy and leaves
						// line as it was. Later blocks on this line see the original spacing until
						// one of them trims it. LoopModulePrg is required by every check except
						// fw_micro1_00.fw.
						if (line.Contains(" LoopModulePrg")) {
							LoopModulePrg = true;
							string[] data_vet = line.Trim().Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.LoopModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Codes is one of six flags that every check requires, IAS and micro
						// included; the others are FestivePrg, PSUModulePrg, GroupsPrg,
						// GroupsMatrix and EquationPrg. Any line whose name starts with Codes also
						// lands here, and the last such line in the file sets the value.
						if (line.Contains(" Codes")) {
							Codes = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.Codes = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check except the IAS and micro ones.
						if (line.Contains(" ZonePrg")) {
							ZonePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ZonePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check except the two IAS ones.
						if (line.Contains(" TimerPrg")) {
							TimerPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.TimerPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// FestivePrg is required by every check.
						if (line.Contains(" FestivePrg")) {
							FestivePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.FestivePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check except fw_micro1_00.fw. Lines naming NacModuleRt
						// are filled by their own block further down.
						if (line.Contains(" NacModulePrg")) {
							NacModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.NacModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Contains is case-sensitive, so this block and the PsuModuleRt block
						// further down never fire on each other's lines.
						if (line.Contains(" PSUModulePrg")) {
							PSUModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.PSUModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Lines naming GroupsMatrix, GroupsList or GroupsRt do not contain "
						// GroupsPrg", so each goes to its own field.
						if (line.Contains(" GroupsPrg")) {
							GroupsPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.GroupsPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// GroupsMatrix is required by every check.
						if (line.Contains(" GroupsMatrix")) {
							GroupsMatrix = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.GroupsMatrix = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check. A line naming EquationRt does not contain "
						// EquationPrg" and is left to its own block.
						if (line.Contains(" EquationPrg") && !line.Contains(" EquationPrgIAS")) {
							EquationPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.EquationPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// TriggerPrg is required by every check except the two IAS ones, as are
						// ActionList, PeriodicActionPrg and CustomButtonPrg.
						if (line.Contains(" TriggerPrg")) {
							TriggerPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.TriggerPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" ActionList") && !line.Contains(" ActionListIAS")) {
							ActionList = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ActionList = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check except the IAS ones.
						if (line.Contains(" PanelPrg")) {
							PanelPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.PanelPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// PanelRt is required by every fw and compact check, but by neither IAS
						// nor micro.
						if (line.Contains(" PanelRt")) {
							PanelRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.PanelRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" CustomButtonPrg")) {
							CustomButtonPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.CustomButtonPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// HornetModulePrg is required by every check except IAS. HornetModuleRt,
						// filled by a separate block, is not required by fw_micro1_00.fw either.
						if (line.Contains(" HornetModulePrg")) {
							HornetModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.HornetModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// NetWorkPrg, BMSPrg and LedModulePrg are required by every check except
						// the two IAS ones.
						if (line.Contains(" NetWorkPrg")) {
							NetWorkPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.NetWorkPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// " BMSPrg" does not occur in lines naming BMS_Image, so the two fields
						// come from different lines.
						if (line.Contains(" BMSPrg")) {
							BMSPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.BMSPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" LedModulePrg")) {
							LedModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.LedModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// ReleModulePrg and RepeaterPrg are required by the fw and compact checks,
						// but by neither IAS nor micro.
						if (line.Contains(" ReleModulePrg")) {
							ReleModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ReleModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" RepeaterPrg")) {
							RepeaterPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.RepeaterPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// CustomBmpPrg, CustomLabelPrg and GroupsList are required by every check
						// except IAS, micro included.
						if (line.Contains(" CustomBmpPrg")) {
							CustomBmpPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.CustomBmpPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" CustomLabelPrg")) {
							CustomLabelPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.CustomLabelPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" GroupsList")) {
							GroupsList = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.GroupsList = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by the fw and compact checks only.
						if (line.Contains(" IOModulePrg")) {
							IOModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.IOModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// DialModulePrg and FilterAcceptEvent are required by every check except
						// IAS, and fw_micro1_00.fw includes both.
						if (line.Contains(" DialModulePrg")) {
							DialModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.DialModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" FilterAcceptEvent")) {
							FilterAcceptEvent = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.FilterAcceptEvent = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// LanModulePrg and ExtinguishModulePrg are required by every fw and
						// compact check, but not by IAS or micro.
						if (line.Contains(" LanModulePrg")) {
							LanModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.LanModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" ExtinguishModulePrg")) {
							ExtinguishModulePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ExtinguishModulePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// " ExtinguishPrg" does not occur in lines naming ExtinguishModulePrg, so
						// the two fields are filled from different lines.
						if (line.Contains(" ExtinguishPrg")) {
							ExtinguishPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ExtinguishPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" SnapShotInfo")) {
							SnapShotInfo = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.SnapShotInfo = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// FaultDatePrg and DaylightSavingItem are required by every check except
						// IAS.
						if (line.Contains(" FaultDatePrg")) {
							FaultDatePrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.FaultDatePrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" PeriodicActionPrg") && !line.Contains(" PeriodicActionPrgIAS")) {
							PeriodicActionPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.PeriodicActionPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}

						if (line.Contains(" DaylightSavingItem")) {
							DaylightSavingItem = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.DaylightSavingItem = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// ComUart is required by every check except IAS. UpdateCanModule below is
						// required by the fw and compact checks only.
						if (line.Contains(" ComUart")) {
							ComUart = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ComUart = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" UpdateCanModule")) {
							UpdateCanModule = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.UpdateCanModule = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check except IAS. Unlike LoopModuleRt and the other
						// module Rt flags further down, fw_micro1_00.fw needs it.
						if (line.Contains(" CustomButtonRt")) {
							CustomButtonRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.CustomButtonRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// LoopModuleRt and NacModuleRt are required by fw1_00.fw to fw6_00.fw and
						// by fw_compact1_00.fw to fw_compact2_03.fw. fw_compact3_00.fw,
						// fw_compact4_00.fw, IAS and micro do not require them.
						if (line.Contains(" LoopModuleRt")) {
							LoopModuleRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.LoopModuleRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" NacModuleRt")) {
							NacModuleRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.NacModuleRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// PsuModuleRt, HornetModuleRt and LedModuleRt stay required in every fw
						// and compact check, compact3 and compact4 included, but not in IAS or
						// micro.
						if (line.Contains(" PsuModuleRt")) {
							PsuModuleRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.PsuModuleRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" HornetModuleRt")) {
							HornetModuleRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.HornetModuleRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" LedModuleRt")) {
							LedModuleRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.LedModuleRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// TimerRt, GroupsRt, EquationRt and ZoneRt are required by every check
						// except the two IAS ones. fw_micro1_00.fw requires these and
						// CustomButtonRt, and no other Rt flag.
						if (line.Contains(" TimerRt")) {
							TimerRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.TimerRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" GroupsRt")) {
							GroupsRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.GroupsRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" EquationRt")) {
							EquationRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.EquationRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" ZoneRt")) {
							ZoneRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ZoneRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by the fw and compact checks only.
						if (line.Contains(" CanStatus")) {
							CanStatus = true;
							line = line.Trim();
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.CanStatus = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Lines naming ModbusTcpCom do not match here, because "s", not a space,
						// comes before TcpCom. Each value goes to its own field.
						if (line.Contains(" TcpCom")) {
							TcpCom = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.TcpCom = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" ModbusTcpCom")) {
							ModbusTcpCom = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ModbusTcpCom = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// TcpCom, ModbusTcpCom and UsbCom are required by every check except IAS.
						if (line.Contains(" UsbCom")) {
							UsbCom = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.UsbCom = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check except IAS.
						if (line.Contains(" BMS_Image")) {
							BMS_Image = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.BMS_Image = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by the fw and compact checks, but not by fw_micro1_00.fw. That
						// check does require MODBUS, working_modbusTCPIP_map and MODBUS_TCPIP.
						if (line.Contains(" working_modbus_map")) {
							working_modbus_map = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.working_modbus_map = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// The second test keeps MODBUS_TCPIP lines out, as " MODBUS" is a prefix
						// of them. The case-sensitive match also means lines naming
						// working_modbus_map or working_modbusTCPIP_map never reach this block.
						if (line.Contains(" MODBUS") && !line.Contains(" MODBUS_TCPIP")) {
							MODBUS = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.MODBUS = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Required by every check except IAS.
						if (line.Contains(" working_modbusTCPIP_map")) {
							working_modbusTCPIP_map = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.working_modbusTCPIP_map = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// working_modbusTCPIP_map spells TCPIP after lowercase modbus with no
						// space before it, so those lines do not reach this block.
						if (line.Contains(" MODBUS_TCPIP")) {
							MODBUS_TCPIP = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.MODBUS_TCPIP = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// RepeaterRt, ReleModuleRt and IOModuleRt are required by the fw checks
						// and by fw_compact1_00.fw to fw_compact2_03.fw. They are not required
						// from fw_compact3_00.fw on, nor by IAS or micro.
						if (line.Contains(" RepeaterRt")) {
							RepeaterRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.RepeaterRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" ReleModuleRt")) {
							ReleModuleRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.ReleModuleRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						if (line.Contains(" IOModuleRt")) {
							IOModuleRt = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.IOModuleRt = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// This match needs no leading space, so any line containing EventLogger
						// anywhere, even inside a longer name, is taken, unless it also contains
						// _EventLogger. The value goes to MappaRam.EventLogger, and the last such
						// line wins.
						if (line.Contains("EventLogger")) {
							if (!line.Contains("_EventLogger")) {
								EventLogger_flag = true;
								line = line.Trim();
								string[] data_vet = line.Split(new char[] { ' ' });
								if (data_vet != null) {
									if (data_vet.Length != 0) {
										if (data_vet[0] != "") {
											MappaRam.EventLogger = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
										}
									}
								}
							}
						}
						// MemDescriptor and MemMirror are required by every check except IAS.
						if (line.Contains(" MemDescriptor")) {
							MemDescriptor = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.MemDescriptor = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// No leading space is needed, so any line containing MemMirror anywhere in
						// its text sets this field.
						if (line.Contains("MemMirror")) {
							MemMirror = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.MemMirror = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// This is the second MimicPrg block. A line naming MimicPrg is parsed
						// again here after the earlier block, so this block's result is the value
						// left in the field.
						if (line.Contains(" MimicPrg")) {
							MimicPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.MimicPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
						// Second CloudParametersPrg block. It reparses the same line after the
						// earlier block, so the value stored here is the one that remains.
						if (line.Contains(" CloudParametersPrg")) {
							CloudParametersPrg = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.CloudParametersPrg = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}

						// The search text ends with a space, so this matches only when something,
						// such as trailing whitespace, follows the name on the line. A longer name
						// that starts with GuiRawData does not match.
						if (line.Contains(" GuiRawData ")) {
							GuiRawData = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.GuiRawData = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}

						if (line.Contains(" StrOraData")) {
							StrOraData = true;
							line = line.Trim();
							string[] data_vet = line.Split(new char[] { ' ' });
							if (data_vet != null) {
								if (data_vet.Length != 0) {
									if (data_vet[0] != "") {
										MappaRam.StrOraData = Convert.ToUInt32(ConvertAny2Any(data_vet[0].Substring(2, data_vet[0].Length - 2), 16, 10));
									}
								}
							}
						}
					}
					// fw1_00.fw, 2_00.fw ... non prevedevano altri valori oltre quelli indicati nella prima condizione
					if (path.Contains("fw1_00.fw")) {
						// path.Contains tests the whole path, folder names included, and the
						// else-if chain stops at the first file name found. The & operator on bool
						// evaluates every operand but gives the same result as &&. These 59 flags
						// are the base that the later fw and compact checks extend.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg
						   )
							return true;
					} else if (path.Contains("fw2_00.fw")) {
						// The fw1_00.fw set plus MimicPrg, 60 flags.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg
						   )
							return true;
					} else if (path.Contains("fw2_01.fw")) {
						// Adds CloudParametersPrg to the fw2_00.fw set. fw2_02.fw, fw2_03.fw and
						// fw2_04.fw below require exactly the same 61 flags.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg
						   )
							return true;
					} else if (path.Contains("fw2_02.fw")) {
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg
						   )
							return true;
					} else if (path.Contains("fw2_03.fw")) {
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg
						   )
							return true;
					} else if (path.Contains("fw2_04.fw")) {
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg
						   )
							return true;
					} else if (path.Contains("fw3_00.fw")) {
						// The fw2_01.fw set plus TalmenexEvacPrg. fw4_00.fw and fw5_00.fw below
						// require the same set.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg & InimEvacPrg
						   )
							return true;
					} else if (path.Contains("fw4_00.fw")) {
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg & InimEvacPrg
						   )
							return true;
					} else if (path.Contains("fw5_00.fw")) {
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg & InimEvacPrg
						   )
							return true;
					} else if (path.Contains("fw6_00.fw")) {
						// The fw5_00.fw set plus Bes3Prg, 63 flags in all.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							CloudParametersPrg & InimEvacPrg & Bes3Prg
						   )
							return true;
					} else if (path.Contains("fw_compact1_00.fw")) {
						// The fw2_00.fw set plus ContactLabels, DialActionLabels and GuiStylePrg.
						// CloudParametersPrg and TalmenexEvacPrg are not required by any compact
						// check.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							ContactLabels & DialActionLabels & GuiStylePrg
						   )
							return true;
					} else if (path.Contains("fw_compact2_00.fw")) {
						// Adds CloudPrg, CCOMModulePrg and CCOMLocalPrg to the fw_compact1_00.fw
						// set.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							ContactLabels & DialActionLabels & GuiStylePrg &
							CloudPrg & CCOMModulePrg & CCOMLocalPrg
						   )
							return true;
					} else if (path.Contains("fw_compact2_01.fw")) {
						// Adds Checksum, DNSServer and UnlockCode. fw_compact2_02.fw below repeats
						// this set unchanged.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							ContactLabels & DialActionLabels & GuiStylePrg &
							CloudPrg & CCOMModulePrg & CCOMLocalPrg &
							Checksum & DNSServer & UnlockCode
						   )
							return true;
					} else if (path.Contains("fw_compact2_02.fw")) {
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							ContactLabels & DialActionLabels & GuiStylePrg &
							CloudPrg & CCOMModulePrg & CCOMLocalPrg &
							Checksum & DNSServer & UnlockCode
						   )
							return true;
					} else if (path.Contains("fw_compact2_03.fw")) {
						// Adds HornetLinkFaultCounter, 70 flags in all.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & LoopModuleRt & NacModuleRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							RepeaterRt & ReleModuleRt & IOModuleRt & EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							ContactLabels & DialActionLabels & GuiStylePrg &
							CloudPrg & CCOMModulePrg & CCOMLocalPrg &
							Checksum & DNSServer & UnlockCode & HornetLinkFaultCounter
						   )
							return true;
					} else if (path.Contains("fw_compact3_00.fw")) {
						// The fw_compact2_03.fw set without LoopModuleRt, NacModuleRt, RepeaterRt,
						// ReleModuleRt and IOModuleRt, so a map lacking those five lines can still
						// pass.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							ContactLabels & DialActionLabels & GuiStylePrg &
							CloudPrg & CCOMModulePrg & CCOMLocalPrg &
							Checksum & DNSServer & UnlockCode & HornetLinkFaultCounter
						   )
							return true;
					} else if (path.Contains("fw_compact4_00.fw")) {
						// Adds Bes3Prg and OntruimingAlarmPrg to the fw_compact3_00.fw set.
						if (LoopModulePrg & Codes & ZonePrg & TimerPrg & FestivePrg &
							NacModulePrg & PSUModulePrg & GroupsPrg & GroupsMatrix & EquationPrg &
							FilterAcceptEvent & LanModulePrg & ExtinguishModulePrg & TriggerPrg & ActionList &
							PeriodicActionPrg & PanelPrg & CustomButtonPrg & HornetModulePrg & NetWorkPrg &
							BMSPrg & LedModulePrg & ReleModulePrg & RepeaterPrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & IOModulePrg & DialModulePrg & ComUart &
							UpdateCanModule & CustomButtonRt & PsuModuleRt &
							HornetModuleRt & LedModuleRt & TimerRt & GroupsRt & EquationRt &
							ZoneRt & CanStatus & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & working_modbus_map & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP &
							EventLogger_flag & MemDescriptor &
							MemMirror & PanelRt & DaylightSavingItem & FaultDatePrg & MimicPrg &
							ContactLabels & DialActionLabels & GuiStylePrg &
							CloudPrg & CCOMModulePrg & CCOMLocalPrg &
							Checksum & DNSServer & UnlockCode & HornetLinkFaultCounter &
							Bes3Prg & OntruimingAlarmPrg
						   )
							return true;
					} else if (path.Contains("fw_IAS_1_00.fw")) {
						// Both IAS names require the same 13 flags. ZonePrg, TimerPrg, every Rt
						// flag and the three IAS-suffixed flags are not among them.
						if (LoopModulePrg & Codes & FestivePrg & NacModulePrg & PSUModulePrg & GroupsPrg &
							GroupsMatrix & EquationPrg & FlashMexDescriptorTable & SDMexDescriptorTable &
							AmpModulePrg & EvacModulePrg & FFTModulePrg) {
							return true;
						}
					} else if (path.Contains("fw_IAS_1_01.fw")) {
						if (LoopModulePrg & Codes & FestivePrg & NacModulePrg & PSUModulePrg & GroupsPrg &
							GroupsMatrix & EquationPrg & FlashMexDescriptorTable & SDMexDescriptorTable &
							AmpModulePrg & EvacModulePrg & FFTModulePrg) {
							return true;
						}
					} else if (path.Contains("fw_micro1_00.fw")) {
						// Does not require LoopModulePrg, ZonePrg, NacModulePrg, PanelRt or
						// working_modbus_map. It adds ExpansionPrg, TerminalsCfg, TerminalsPrg,
						// RelePrg, RealTimeGasListPrg and the label and style flags of the compact
						// checks.
						if (ExpansionPrg & Codes & ExpansionPrg & TerminalsCfg & TerminalsPrg & RelePrg &
							RealTimeGasListPrg & TimerPrg & FestivePrg & PSUModulePrg & GroupsPrg & GroupsMatrix &
							EquationPrg & FilterAcceptEvent & TriggerPrg & ActionList & PeriodicActionPrg & PanelPrg &
							CustomButtonPrg & HornetModulePrg & NetWorkPrg & BMSPrg & LedModulePrg & CustomBmpPrg &
							CustomLabelPrg & GroupsList & DialModulePrg & ComUart & CustomButtonRt & TimerRt &
							GroupsRt & EquationRt & ZoneRt & TcpCom & ModbusTcpCom & UsbCom &
							BMS_Image & MODBUS & working_modbusTCPIP_map & MODBUS_TCPIP & EventLogger_flag &
							MemDescriptor & MemMirror & DaylightSavingItem & FaultDatePrg & ContactLabels &
							DialActionLabels & GuiStylePrg) {
							return true;
						}
					}
					// Reached when the path contains none of the listed names, or when the branch
					// it matched found a required flag false. Fields parsed in the loop remain in
					// MappaRam.
					return false;
				}
			} catch (Exception) {
				// Covers every exception raised in the try: a missing file, a token shorter than
				// two characters, or a failure in ConvertAny2Any or ToUInt32. Lines before the
				// failing one have already written their fields.
				return false;
			}
		}


	}
}
